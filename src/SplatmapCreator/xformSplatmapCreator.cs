/*
 * Builds a splatmap from up to four grayscale masks: masks 1 to 3 feed the red, green and blue
 * planes of the output, and the fourth plane is either computed by a blend call or, in the RGBAK
 * format, loaded from its own file. Each load, delete, flip, rotate or mode change disables the
 * form, attaches a DoWork and RunWorkerCompleted pair to one shared BackgroundWorker and starts
 * it. DoWork rebuilds every output plane through CreateSplatmap; the completion handler detaches
 * the pair, refreshes the display copies and re-enables the form. Format and blend mode are static
 * settings on Common and decide which controls show and how channels combine.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.FileSystem;
using QUAMERA.HMES.GDIDrawing;
using QUAMERA.HMES.WinForms;

namespace QUAMERA.HMES.SplatmapCreator
{
    /// <summary>
    /// Owns every mask, output and display bitmap for as long as it is open and releases them in
    /// FormClosed. Each background operation disables the inputs that could start another one until
    /// its completion handler runs, so the shared worker is idle whenever a new operation begins.
    /// </summary>
    internal class xformSplatmapCreator : XtraForm
    {
        #region Constructor

        /// <summary>
        /// InitializeComponent must run first, because InitializeFormContent configures controls
        /// that exist only after the designer code has created them.
        /// </summary>
        public xformSplatmapCreator()
        {
            InitializeComponent();

            // Extra initializations
            this.InitializeFormContent();
        }

        #endregion

        #region Constants

        /// <summary>
        /// Slot of the single EditorButton the designer adds to every ButtonEdit; on the mask
        /// editors it opens a file dialog, on the output editor it opens Save As.
        /// </summary>
        private const int BUTTONEDIT_BUTTONINDEX_ELLIPSES = 0;
        /// <summary>
        /// Slot of the extra button that ButtonEditx.AddButtonDelete adds to each mask editor; the
        /// click handlers route it to the matching MaskNDelete method.
        /// </summary>
        private const int BUTTONEDIT_BUTTONINDEX_DELETE = 1;

        /// <summary>
        /// Shares slot 1 with the delete button because the output editor gets a disk button from
        /// AddButtonDisk there instead; it saves to the current output path.
        /// </summary>
        private const int BUTTONEDIT_BUTTONINDEX_DISK = 1;

        #endregion

        #region Private Fields

        /// <summary>
        /// Working copy of mask 1, loaded as 32bpp grayscale and copied into the red plane of the
        /// output. Background handlers read and replace it, so the preview shows
        /// m_bitmapBufferMask1 rather than this bitmap.
        /// </summary>
        private Bitmap m_bitmapMask1;
        /// <summary>
        /// Working copy of mask 2, copied into the green plane of the output in every format.
        /// </summary>
        private Bitmap m_bitmapMask2;
        /// <summary>
        /// Working copy of mask 3, copied into the blue plane in RGBA and RGBAK; its group is
        /// hidden in the 24-bit RGB format, where blue comes from the blend plane.
        /// </summary>
        private Bitmap m_bitmapMask3;
        /// <summary>
        /// In RGB and RGBA this holds a clone of the computed blend plane, replaced by
        /// CreateSplatmap on every rebuild and used only for its preview. In RGBAK it is the user's
        /// fourth mask, whose red values are spread into the blend bitmap before blending.
        /// </summary>
        private Bitmap m_bitmapMask4;
        /// <summary>
        /// Colour result sized to the first mask loaded; its presence is what CreateSplatmap and
        /// ShowMemoryUsage test to decide whether there is anything to rebuild or count.
        /// </summary>
        private Bitmap m_bitmapOutput;
        /// <summary>
        /// Blend plane written by the splat blend calls; it becomes the blue channel in RGB and the
        /// alpha channel in RGBA and RGBAK, and the A view shows it.
        /// </summary>
        private Bitmap m_bitmapOutputA;
        /// <summary>
        /// K plane, written only by SplatBlendRGBA in the RGBAK format and shown by the K view.
        /// </summary>
        private Bitmap m_bitmapOutputK;
        /// <summary>
        /// Display copy of mask 1 handed to pictureEditMask1, so the control never paints the
        /// working bitmap that background code edits or replaces.
        /// </summary>
        private Bitmap m_bitmapBufferMask1;
        private Bitmap m_bitmapBufferMask2;
        private Bitmap m_bitmapBufferMask3;
        /// <summary>
        /// Display copy for mask 4; ViewMask4 refreshes it from a loaded file in RGBAK and
        /// ViewMask4Splat refreshes it from the computed plane in the other formats.
        /// </summary>
        private Bitmap m_bitmapBufferMask4;
        /// <summary>
        /// Display copy of whichever output bitmap m_eOutputViewMode selects; rebuilt by
        /// ViewOutputBitmap after each operation or view change.
        /// </summary>
        private Bitmap m_bitmapBufferOutput;
        /// <summary>
        /// Set while the code itself changes combobox selections or check states, so their change
        /// handlers return at once instead of rebuilding the output or resetting the form.
        /// </summary>
        private bool m_nDoBlockEvents;
        /// <summary>
        /// Loaded flags are cleared before a load starts and set only in its completion handler
        /// after success. NumberOfMasksLoaded counts these flags, not the bitmaps, so the computed
        /// mask 4 of RGB and RGBA never counts as loaded.
        /// </summary>
        private bool m_nMask1Loaded;
        private bool m_nMask2Loaded;
        private bool m_nMask3Loaded;
        private bool m_nMask4Loaded;
        /// <summary>
        /// Selects which output bitmap ViewOutputBitmap copies for display; ResetForm puts it back
        /// to RGB.
        /// </summary>
        private EViewMode m_eOutputViewMode;
        /// <summary>
        /// Path for mask 1; stored before the load starts so the DoWork handler can read it, and
        /// written into the edit box by the completion handler only after success.
        /// </summary>
        private string m_zMask1Filespec;
        private string m_zMask2Filespec;
        private string m_zMask3Filespec;
        private string m_zMask4Filespec;
        /// <summary>
        /// Current save path; while it is null or empty the disk button falls back to Save As.
        /// </summary>
        private string m_zOutputFilespec;
        /// <summary>
        /// Design-time top of the mask 3 group, captured in Load; the RGB format moves the mask 4
        /// group up to this position.
        /// </summary>
        private int m_iGroup3TopCoordinate;
        /// <summary>
        /// Design-time top of the mask 4 group, used to put it back for the formats that show mask
        /// 3.
        /// </summary>
        private int m_iGroup4TopCoordinate;
        /// <summary>
        /// One worker serves every operation; handlers are attached per operation and detached in
        /// the matching completion handler, so a later RunWorkerAsync does not rerun an earlier
        /// operation's DoWork.
        /// </summary>
        private BackgroundWorker m_backgroundWorker = new BackgroundWorker();

        #endregion

        #region Init

        /// <summary>
        /// Runs once from the constructor with events blocked, so setting the combobox indexes here
        /// does not fire the format handler's reset before the form has even loaded.
        /// </summary>
        private void InitializeFormContent()
        {
            // Change cursor to hourglass
            System.Windows.Forms.Cursor.Current = Cursors.AppStarting;

            // Set flags
            m_nDoBlockEvents = true;

            // Setup form
            XtraFormx.SetFixedDialogHelpProperties(this);

            // Set form buttons
            SimpleButtonx.DialogResult(simpleButtonClose, simpleButtonClose);

            // Setup comboboxes
            ComboBoxEditx.DisableTextEditor(comboBoxEditSettingsFormat);
            // The selected index is taken straight from the enum value, so the list order must
            // match EBitmapFileFormat; the mode list below relies on the same match with
            // ESplatBlendMode.
            ComboBoxEditx.AddRange(comboBoxEditSettingsFormat, Common.BitmapFileFormatList);
            comboBoxEditSettingsFormat.SelectedIndex = (int)Common.eBitmapFileFormat;
            ComboBoxEditx.DisableTextEditor(comboBoxEditSettingsMode);
            // Fills the mode list from the RGBX set at start; the format handler replaces it with
            // the list that fits each format when the format changes.
            ComboBoxEditx.AddRange(comboBoxEditSettingsMode, QUAMERA.HMES.Splatmap.Common.SplatBlendModeListRGBX);
            comboBoxEditSettingsMode.SelectedIndex = (int)Common.eSplatmapMode;

            // Setup ButtonEdit
            ButtonEditx.AddButtonDelete(buttonEditMask1File);
            // Tooltip slots assume AddButtonDelete has just placed the delete button at index 1
            // next to the designer's button at index 0.
            ButtonEditx.ButtonToolTip(buttonEditMask1File, BUTTONEDIT_BUTTONINDEX_ELLIPSES, QUAMERA.HMES.Properties.Resources.z_ToolTip_FileOpen);
            ButtonEditx.ButtonToolTip(buttonEditMask1File, BUTTONEDIT_BUTTONINDEX_DELETE, QUAMERA.HMES.Properties.Resources.z_ToolTip_FileDelete);
            // Applies the same path length limit to every file editor, mask and output alike.
            ButtonEditx.SetMaxLengthToPathMaximum(buttonEditMask1File);

            // Setup PictureEdit
            PictureEditx.CenterAndZoomAndHidePopupMenu(pictureEditMask1);
            // Drops are accepted on the mask previews; SetControlsToFormFormat turns this back off
            // for pictureEditMask4 in every format except RGBAK.
            pictureEditMask1.AllowDrop = true;
            ButtonEditx.AddButtonDelete(buttonEditMask2File);
            ButtonEditx.ButtonToolTip(buttonEditMask2File, BUTTONEDIT_BUTTONINDEX_ELLIPSES, QUAMERA.HMES.Properties.Resources.z_ToolTip_FileOpen);
            ButtonEditx.ButtonToolTip(buttonEditMask2File, BUTTONEDIT_BUTTONINDEX_DELETE, QUAMERA.HMES.Properties.Resources.z_ToolTip_FileDelete);
            ButtonEditx.SetMaxLengthToPathMaximum(buttonEditMask2File);
            PictureEditx.CenterAndZoomAndHidePopupMenu(pictureEditMask2);
            pictureEditMask2.AllowDrop = true;

            // Setup PictureEdit
            ButtonEditx.AddButtonDelete(buttonEditMask3File);
            ButtonEditx.ButtonToolTip(buttonEditMask3File, BUTTONEDIT_BUTTONINDEX_ELLIPSES, QUAMERA.HMES.Properties.Resources.z_ToolTip_FileOpen);
            ButtonEditx.ButtonToolTip(buttonEditMask3File, BUTTONEDIT_BUTTONINDEX_DELETE, QUAMERA.HMES.Properties.Resources.z_ToolTip_FileDelete);
            ButtonEditx.SetMaxLengthToPathMaximum(buttonEditMask3File);
            PictureEditx.CenterAndZoomAndHidePopupMenu(pictureEditMask3);
            pictureEditMask3.AllowDrop = true;

            // Setup PictureEdit
            ButtonEditx.AddButtonDelete(buttonEditMask4File);
            ButtonEditx.ButtonToolTip(buttonEditMask4File, BUTTONEDIT_BUTTONINDEX_ELLIPSES, QUAMERA.HMES.Properties.Resources.z_ToolTip_FileOpen);
            ButtonEditx.ButtonToolTip(buttonEditMask4File, BUTTONEDIT_BUTTONINDEX_DELETE, QUAMERA.HMES.Properties.Resources.z_ToolTip_FileDelete);
            ButtonEditx.SetMaxLengthToPathMaximum(buttonEditMask4File);
            // Places the information label exactly where the mask 4 File label sits, so it fills
            // that row when the file controls are hidden for a computed mask 4.
            labelControlMask4Information.Location = new System.Drawing.Point(labelControlMask4File.Location.X, labelControlMask4File.Location.Y);
            PictureEditx.CenterAndZoomAndHidePopupMenu(pictureEditMask4);
            pictureEditMask4.AllowDrop = true;

            // Setup PictureEdit
            ButtonEditx.AddButtonDisk(buttonEditOutputFile);
            // Output editor: slot 0 opens Save As and the disk button in slot 1 saves to the
            // current path.
            ButtonEditx.ButtonToolTip(buttonEditOutputFile, BUTTONEDIT_BUTTONINDEX_ELLIPSES, QUAMERA.HMES.Properties.Resources.z_ToolTip_FileSaveAs);
            ButtonEditx.ButtonToolTip(buttonEditOutputFile, BUTTONEDIT_BUTTONINDEX_DISK, QUAMERA.HMES.Properties.Resources.z_ToolTip_FileSave);
            ButtonEditx.SetMaxLengthToPathMaximum(buttonEditOutputFile);
            // All three view buttons share group 0, so checking one unchecks the others; the
            // handler of the button losing its check returns early on its Checked test.
            checkButtonOutputViewRGB.GroupIndex = 0;
            checkButtonOutputViewA.GroupIndex = 0;
            checkButtonOutputViewK.GroupIndex = 0;
            // The output preview keeps the library's default setup, without the center-and-zoom
            // call used on the small mask previews.
            PictureEditx.DefaultProperties(pictureEditOutput);

            // Reset filespecs
            FileDialogx.ResetImageOpenFileDialogPersistentProperties();
            FileDialogx.ResetImageSaveFileDialogPersistentProperties();

            // BackgroundWorker
            m_backgroundWorker.WorkerReportsProgress = false;
            // Neither progress nor cancellation is enabled; every started operation runs through
            // to its completion handler, which is the only place the form is re-enabled.
            m_backgroundWorker.WorkerSupportsCancellation = false;

            // Clear flags
            m_nDoBlockEvents = false;
        }

        #endregion

        #region Form Events

        /// <summary>
        /// Blocks events while resetting, because ResetForm sets checkButtonOutputViewRGB.Checked,
        /// which would otherwise run the view handler on an empty output.
        /// </summary>
        private void xformMaskSplatmapCreator_Load(object sender, EventArgs e)
        {
            // Set block event flag
            m_nDoBlockEvents = true;

            // Initialize
            m_iGroup3TopCoordinate = groupControlMask3.Location.Y;
            // Both tops must be read before SetControlsToFormFormat moves the mask 4 group; with
            // the designer layout they are 386 and 529 before any font scaling.
            m_iGroup4TopCoordinate = groupControlMask4.Location.Y;

            // Reset form
            ResetForm();

            // Reset controls to file format
            SetControlsToFormFormat();

            // Clear block event flag
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Restores the normal cursor set to AppStarting in InitializeFormContent, once the form is
        /// actually visible.
        /// </summary>
        private void xformMaskSplatmapCreator_Shown(object sender, EventArgs e)
        {
            // Set cursor to normal
            System.Windows.Forms.Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Detaches the images from all five previews before FormClosed disposes the bitmaps behind
        /// them, so no control paints a disposed image while closing.
        /// </summary>
        private void xformSplatmapCreator_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Release the PictureEdit images
            PictureEditx.ClearImage(pictureEditMask1);
            PictureEditx.ClearImage(pictureEditMask2);
            PictureEditx.ClearImage(pictureEditMask3);
            PictureEditx.ClearImage(pictureEditMask4);
            PictureEditx.ClearImage(pictureEditOutput);
        }

        /// <summary>
        /// Disposes every working, output and display bitmap and then the worker; runs after
        /// FormClosing has already cleared the controls.
        /// </summary>
        private void xformMaskSplatmapCreator_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Cleanup
            Bitmapx.Dispose(ref m_bitmapMask1);
            Bitmapx.Dispose(ref m_bitmapMask2);
            Bitmapx.Dispose(ref m_bitmapMask3);
            Bitmapx.Dispose(ref m_bitmapMask4);
            Bitmapx.Dispose(ref m_bitmapOutput);
            Bitmapx.Dispose(ref m_bitmapOutputA);
            Bitmapx.Dispose(ref m_bitmapOutputK);
            Bitmapx.Dispose(ref m_bitmapBufferMask1);
            Bitmapx.Dispose(ref m_bitmapBufferMask2);
            Bitmapx.Dispose(ref m_bitmapBufferMask3);
            Bitmapx.Dispose(ref m_bitmapBufferMask4);
            Bitmapx.Dispose(ref m_bitmapBufferOutput);
            // The worker is disposed last, after every bitmap its handlers could touch has been
            // released.
            m_backgroundWorker.Dispose();
        }

        #endregion

        #region Button Click Events

        /// <summary>
        /// Closing runs FormClosing and then FormClosed, which release the images and bitmaps.
        /// </summary>
        private void simpleButtonClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Starts over with all masks, previews and paths cleared while keeping the chosen format
        /// and mode; events are blocked so the RGB view re-check does nothing.
        /// </summary>
        private void simpleButtonNew_Click(object sender, EventArgs e)
        {
            // Set block event flag
            m_nDoBlockEvents = true;

            // Reset form
            ResetForm();

            // Clear block event flag
            m_nDoBlockEvents = false;
        }

        #endregion

        #region ComboBoxEdit Events

        /// <summary>
        /// Changing the format discards every mask, because the channel layout, the visible mask
        /// groups and the valid blend modes all differ per format.
        /// </summary>
        private void comboBoxEditSettingsFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Avoid recursive event triggering
            if (m_nDoBlockEvents)
            {
                // Also ignores the change made by InitializeFormContent's own index setting.
                return;
            }

            // Set flag to avoid recursive event triggering
            m_nDoBlockEvents = true;

            // Update settings
            Common.eBitmapFileFormat = (Common.EBitmapFileFormat)comboBoxEditSettingsFormat.SelectedIndex;

            // Update mode combobox
            ComboBoxEditx.Clear(comboBoxEditSettingsMode);
            // Refills the mode list for the new format: RGX for 24-bit RGB, RGBAK for the K
            // format, and RGBX for RGBA and any value not listed.
            switch (Common.eBitmapFileFormat)
            {
                case Common.EBitmapFileFormat.Bpp24RGB:
                    ComboBoxEditx.AddRange(comboBoxEditSettingsMode, QUAMERA.HMES.Splatmap.Common.SplatBlendModeListRGX);
                    break;
                case Common.EBitmapFileFormat.Bpp32RGBA:
                default:
                    ComboBoxEditx.AddRange(comboBoxEditSettingsMode, QUAMERA.HMES.Splatmap.Common.SplatBlendModeListRGBX);
                    break;
                case Common.EBitmapFileFormat.Bpp32RGBAK:
                    // Only RGBAK offers the list that fits a separate K plane.
                    ComboBoxEditx.AddRange(comboBoxEditSettingsMode, QUAMERA.HMES.Splatmap.Common.SplatBlendModeListRGBAK);
                    break;
            }
            // The first entry is selected while events are still blocked, so the mode handler does
            // not start a rebuild; the shared setting is set to Blend directly instead.
            ComboBoxEditx.SelectIndexZero(comboBoxEditSettingsMode);
            Common.eSplatmapMode = QUAMERA.HMES.Splatmap.Common.ESplatBlendMode.Blend;

            // Clear flag
            m_nDoBlockEvents = false;

            // Reset form
            ResetForm();

            // Reset controls to file format
            SetControlsToFormFormat();
        }

        /// <summary>
        /// Stores the new blend mode and, if any mask is loaded, rebuilds all output planes from
        /// the existing masks in the background.
        /// </summary>
        private void comboBoxEditSettingsMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Avoid recursive event triggering
            if (m_nDoBlockEvents)
            {
                return;
            }

            // Update settings
            Common.eSplatmapMode = (QUAMERA.HMES.Splatmap.Common.ESplatBlendMode)comboBoxEditSettingsMode.SelectedIndex;

            // Update output bitmap if there is at least one loaded mask bitmap
            if (NumberOfMasksLoaded() == 0)
            {
                // With no masks loaded the mode is only stored; the next load's rebuild reads it
                // from the shared setting.
                return;
            }

            // Show hourglass cursor
            System.Windows.Forms.Cursor.Current = Cursors.AppStarting;

            // Update UI
            DisableForm();
            // The wait panel stays up until the completion handler hides it.
            ProgressPanelShowBitplaning();

            // Create mask 4 image and output image in background
            m_backgroundWorker.DoWork += new DoWorkEventHandler(backgroundWorker_DoWork_SettingsMode);
            m_backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted_SettingsMode);
            // Runs backgroundWorker_DoWork_SettingsMode on a pool thread; the completion handler
            // detaches both handlers again.
            m_backgroundWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Puts CreateSplatmap's bool into the result; in RGB and RGBA the rebuild also replaces
        /// m_bitmapMask4 with a clone of the new blend plane.
        /// </summary>
        private void backgroundWorker_DoWork_SettingsMode(object sender, DoWorkEventArgs e)
        {
            // Create mask 4 image
            e.Result = CreateSplatmap();
        }

        /// <summary>
        /// Runs on the UI thread after the rebuild: detaches the pair, then refreshes the computed
        /// mask 4 preview and the output view before re-enabling the form.
        /// </summary>
        private void backgroundWorker_RunWorkerCompleted_SettingsMode(object sender, RunWorkerCompletedEventArgs e)
        {
            // Remove handlers
            m_backgroundWorker.DoWork -= new DoWorkEventHandler(backgroundWorker_DoWork_SettingsMode);
            m_backgroundWorker.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted_SettingsMode);

            // Update mask 4 display
            switch (Common.eBitmapFileFormat)
            {
                // Only the formats with a computed mask 4 need a new preview; in RGBAK mask 4 is
                // the user's file and the rebuild leaves it unchanged.
                case Common.EBitmapFileFormat.Bpp24RGB:
                case Common.EBitmapFileFormat.Bpp32RGBA:
                    Bitmapx.Dispose(ref m_bitmapBufferMask4);
                    m_bitmapBufferMask4 = Bitmapx.NewBitmap(m_bitmapMask4);
                    pictureEditMask4.Image = m_bitmapBufferMask4;
                    pictureEditMask4.Refresh();
                    break;
            }

            // Update output display
            ViewOutputBitmap();

            // Update UI
            ProgressPanelHide();
            // The form is re-enabled before any message is shown, so the dialog does not appear
            // over a disabled form.
            EnableForm();

            // Restore cursor
            System.Windows.Forms.Cursor.Current = Cursors.Default;

            // Result
            if (e.Error != null || (bool)e.Result == false)
            {
                // Shown when DoWork threw or the rebuild returned false; e.Error is tested first
                // so e.Result, which throws when an error is set, is never read in that case.
                MessageBoxx.Exclamation(QUAMERA.HMES.Properties.Resources.zFormSplatmapCreator_Error_CreateSplatmap);
            }
        }

        #endregion

        #region Mask1 1 ButtonEdit Events

        /// <summary>
        /// Slot 0 asks for a file with a dialog; slot 1 unloads mask 1 and rebuilds the output
        /// without it.
        /// </summary>
        private void buttonEditMask1File_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            switch (e.Button.Index)
            {
                case BUTTONEDIT_BUTTONINDEX_ELLIPSES:
                    // Load file
                    Mask1Load();
                    break;
                case BUTTONEDIT_BUTTONINDEX_DELETE:
                    // Delete file
                    Mask1Delete();
                    break;
            }
        }

        /// <summary>
        /// Enter loads whatever path is typed; an empty box clears the current mask instead.
        /// </summary>
        private void buttonEditMask1File_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Test for Enter key
            if (e.KeyChar == '\r')
            {
                m_zMask1Filespec = buttonEditMask1File.Text;
                // False only for an empty path; a missing or unreadable file is reported later by
                // the load's completion handler and never reaches this branch.
                if (Mask1LoadFilespec() == false)
                {
                    // Delete file if problem
                    Mask1Delete();
                }
            }
        }

        #endregion

        #region Mask1 1 SimpleButton Events

        /// <summary>
        /// Each edit button hands its operation to Mask1FlipRotate, which edits the mask and
        /// rebuilds the output in the background.
        /// </summary>
        private void simpleButtonMask1FlipHorizontal_Click(object sender, EventArgs e)
        {
            Mask1FlipRotate(EFlipRotateType.FlipHorizontal);
        }

        private void simpleButtonMask1FlipVertical_Click(object sender, EventArgs e)
        {
            Mask1FlipRotate(EFlipRotateType.FlipVertical);
        }

        private void simpleButtonMask1Rotate90_Click(object sender, EventArgs e)
        {
            // Reached only for a square mask or none, since SetControlsEnabledState and the load
            // completion disable this button for any other shape.
            Mask1FlipRotate(EFlipRotateType.Rotate90);
        }

        #endregion

        #region Mask1 1 PictureEdit Events

        /// <summary>
        /// Accepts only the first dropped path, and only when its extension is an image type and
        /// Filespec.Validate passes; any other drop is ignored without a message.
        /// </summary>
        private void pictureEditMask1_DragDrop(object sender, DragEventArgs e)
        {
            // Get file list
            string[] astrFiles = ((string[])e.Data.GetData(DataFormats.FileDrop));
            // GetData gives null when the dropped data holds no file list.
            if (astrFiles == null)
            {
                return;
            }
            if (astrFiles.Length == 0)
            {
                return;
            }

            // Get first filespec
            string strFilespec = astrFiles[0];

            // Test if null string
            if (String.IsNullOrEmpty(strFilespec))
            {
                return;
            }

            // Test if filter extension
            if (FileFilter.IsImageFilter(strFilespec) == false)
            {
                // Rejects paths whose extension is not an image type, before any load starts.
                return;
            }

            // Test if filespec is OK
            if (Filespec.Validate(strFilespec) == false)
            {
                return;
            }

            // Save filespec
            buttonEditMask1File.Text = strFilespec;
            // Box and field are set before loading; if the load fails, the box keeps this text
            // while mask 1 stays unloaded.
            m_zMask1Filespec = strFilespec;

            // Load image
            Mask1LoadFilespec();
        }

        /// <summary>
        /// Shows the copy cursor for file drags only; other data keeps the default effect, so the
        /// drop is refused.
        /// </summary>
        private void pictureEditMask1_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop) == true)
            {
                e.Effect = DragDropEffects.Copy;
            }
        }

        #endregion

        #region Mask2 ButtonEdit Events

        /// <summary>
        /// Same routing as mask 1, for the green-channel mask.
        /// </summary>
        private void buttonEditMask2File_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            switch (e.Button.Index)
            {
                case BUTTONEDIT_BUTTONINDEX_ELLIPSES:
                    // Load file
                    Mask2Load();
                    break;
                case BUTTONEDIT_BUTTONINDEX_DELETE:
                    // Delete file
                    Mask2Delete();
                    break;
            }
        }

        /// <summary>
        /// Same Enter handling as mask 1, for mask 2.
        /// </summary>
        private void buttonEditMask2File_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Test for Enter key
            if (e.KeyChar == '\r')
            {
                m_zMask2Filespec = buttonEditMask2File.Text;
                if (Mask2LoadFilespec() == false)
                {
                    // Delete file if problem
                    Mask2Delete();
                }
            }
        }

        #endregion

        #region Mask2 SimpleButton Events

        /// <summary>
        /// Flip and rotate buttons for mask 2, routed through Mask2FlipRotate.
        /// </summary>
        private void simpleButtonMask2FlipHorizontal_Click(object sender, EventArgs e)
        {
            Mask2FlipRotate(EFlipRotateType.FlipHorizontal);
        }

        private void simpleButtonMask2FlipVertical_Click(object sender, EventArgs e)
        {
            Mask2FlipRotate(EFlipRotateType.FlipVertical);
        }

        private void simpleButtonMask2Rotate90_Click(object sender, EventArgs e)
        {
            Mask2FlipRotate(EFlipRotateType.Rotate90);
        }

        #endregion

        #region Mask2 PictureEdit Events

        /// <summary>
        /// Same drop checks as mask 1, loading into mask 2.
        /// </summary>
        private void pictureEditMask2_DragDrop(object sender, DragEventArgs e)
        {
            // Get file list
            string[] astrFiles = ((string[])e.Data.GetData(DataFormats.FileDrop));
            if (astrFiles == null)
            {
                return;
            }
            if (astrFiles.Length == 0)
            {
                return;
            }

            // Get first filespec
            string strFilespec = astrFiles[0];

            // Test if null string
            if (String.IsNullOrEmpty(strFilespec))
            {
                return;
            }

            // Test if filter extension
            if (FileFilter.IsImageFilter(strFilespec) == false)
            {
                return;
            }

            // Test if filespec is OK
            if (Filespec.Validate(strFilespec) == false)
            {
                return;
            }

            // Save filespec
            buttonEditMask2File.Text = strFilespec;
            m_zMask2Filespec = strFilespec;

            // Load image
            Mask2LoadFilespec();
        }

        private void pictureEditMask2_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop) == true)
            {
                e.Effect = DragDropEffects.Copy;
            }
        }

        #endregion

        #region Mask3 ButtonEdit Events

        /// <summary>
        /// Mask 3 routing; its group is hidden in the RGB format, so these handlers only run in
        /// RGBA and RGBAK.
        /// </summary>
        private void buttonEditMask3File_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            switch (e.Button.Index)
            {
                case BUTTONEDIT_BUTTONINDEX_ELLIPSES:
                    // Load file
                    Mask3Load();
                    break;
                case BUTTONEDIT_BUTTONINDEX_DELETE:
                    // Delete file
                    Mask3Delete();
                    break;
            }
        }

        /// <summary>
        /// Same Enter handling as mask 1, for mask 3.
        /// </summary>
        private void buttonEditMask3File_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Test for Enter key
            if (e.KeyChar == '\r')
            {
                m_zMask3Filespec = buttonEditMask3File.Text;
                if (Mask3LoadFilespec() == false)
                {
                    // Delete file if problem
                    Mask3Delete();
                }
            }
        }

        #endregion

        #region Mask3 SimpleButton Events

        private void simpleButtonMask3FlipHorizontal_Click(object sender, EventArgs e)
        {
            Mask3FlipRotate(EFlipRotateType.FlipHorizontal);
        }

        private void simpleButtonMask3FlipVertical_Click(object sender, EventArgs e)
        {
            Mask3FlipRotate(EFlipRotateType.FlipVertical);
        }

        private void simpleButtonMask3Rotate90_Click(object sender, EventArgs e)
        {
            Mask3FlipRotate(EFlipRotateType.Rotate90);
        }

        #endregion

        #region Mask3 PictureEdit Events

        /// <summary>
        /// Same drop checks as mask 1, loading into mask 3.
        /// </summary>
        private void pictureEditMask3_DragDrop(object sender, DragEventArgs e)
        {
            // Get file list
            string[] astrFiles = ((string[])e.Data.GetData(DataFormats.FileDrop));
            if (astrFiles == null)
            {
                return;
            }
            if (astrFiles.Length == 0)
            {
                return;
            }

            // Get first filespec
            string strFilespec = astrFiles[0];

            // Test if null string
            if (String.IsNullOrEmpty(strFilespec))
            {
                return;
            }

            // Test if filter extension
            if (FileFilter.IsImageFilter(strFilespec) == false)
            {
                return;
            }

            // Test if filespec is OK
            if (Filespec.Validate(strFilespec) == false)
            {
                return;
            }

            // Save filespec
            buttonEditMask3File.Text = strFilespec;
            m_zMask3Filespec = strFilespec;

            // Load image
            Mask3LoadFilespec();
        }

        private void pictureEditMask3_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop) == true)
            {
                e.Effect = DragDropEffects.Copy;
            }
        }

        #endregion

        #region Mask4 ButtonEdit Events

        /// <summary>
        /// The mask 4 file editor is visible only in RGBAK, where mask 4 comes from a file instead
        /// of being computed.
        /// </summary>
        private void buttonEditMask4File_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            switch (e.Button.Index)
            {
                case BUTTONEDIT_BUTTONINDEX_ELLIPSES:
                    // Load file
                    Mask4Load();
                    break;
                case BUTTONEDIT_BUTTONINDEX_DELETE:
                    // Delete file
                    Mask4Delete();
                    break;
            }
        }

        /// <summary>
        /// Enter loads the typed path into mask 4; an empty path clears it.
        /// </summary>
        private void buttonEditMask4File_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Test for Enter key
            if (e.KeyChar == '\r')
            {
                m_zMask4Filespec = buttonEditMask4File.Text;
                if (Mask4LoadFilespec() == false)
                {
                    // Delete file if problem
                    Mask4Delete();
                }
            }
        }

        #endregion

        #region Mask4 SimpleButton Events

        /// <summary>
        /// These buttons are visible only in RGBAK; in the other formats mask 4 is replaced on
        /// every rebuild, so an edit to it would not last.
        /// </summary>
        private void simpleButtonMask4FlipHorizontal_Click(object sender, EventArgs e)
        {
            Mask4FlipRotate(EFlipRotateType.FlipHorizontal);
        }

        private void simpleButtonMask4FlipVertical_Click(object sender, EventArgs e)
        {
            Mask4FlipRotate(EFlipRotateType.FlipVertical);
        }

        private void simpleButtonMask4Rotate90_Click(object sender, EventArgs e)
        {
            Mask4FlipRotate(EFlipRotateType.Rotate90);
        }

        #endregion

        #region Mask4 PictureEdit Events

        /// <summary>
        /// Reachable only in RGBAK, because SetControlsToFormFormat sets AllowDrop on this preview
        /// to false in the other formats.
        /// </summary>
        private void pictureEditMask4_DragDrop(object sender, DragEventArgs e)
        {
            // Get file list
            string[] astrFiles = ((string[])e.Data.GetData(DataFormats.FileDrop));
            if (astrFiles == null)
            {
                return;
            }
            if (astrFiles.Length == 0)
            {
                return;
            }

            // Get first filespec
            string strFilespec = astrFiles[0];

            // Test if null string
            if (String.IsNullOrEmpty(strFilespec))
            {
                return;
            }

            // Test if filter extension
            if (FileFilter.IsImageFilter(strFilespec) == false)
            {
                return;
            }

            // Test if filespec is OK
            if (Filespec.Validate(strFilespec) == false)
            {
                return;
            }

            // Save filespec
            buttonEditMask4File.Text = strFilespec;
            m_zMask4Filespec = strFilespec;

            // Load image
            Mask4LoadFilespec();
        }

        private void pictureEditMask4_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop) == true)
            {
                e.Effect = DragDropEffects.Copy;
            }
        }

        #endregion

        #region Output ButtonEdit Events

        /// <summary>
        /// Slot 0 always asks for a new path; the disk button saves to the current path, or asks
        /// for one when none is set.
        /// </summary>
        private void buttonEditOutputFile_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            switch (e.Button.Index)
            {
                case BUTTONEDIT_BUTTONINDEX_ELLIPSES:
                    // Save as to a different file
                    OutputSaveAs();
                    break;
                case BUTTONEDIT_BUTTONINDEX_DISK:
                    // Update file
                    if (String.IsNullOrEmpty(m_zOutputFilespec))
                    {
                        // Save as to a different file
                        OutputSaveAs();
                    }
                    else
                    {
                        // Update file
                        OutputSave();
                    }
                    break;
            }
        }

        /// <summary>
        /// Enter takes the typed path as it stands and saves without a dialog; OutputSave returns
        /// quietly if the path is empty or no mask is loaded.
        /// </summary>
        private void buttonEditOutputFile_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Test for Enter key
            if (e.KeyChar == '\r')
            {
                m_zOutputFilespec = buttonEditOutputFile.Text;
                // The typed path becomes the remembered save path even if the save that follows
                // fails.
                OutputSave();
            }
        }

        #endregion

        #region Output CheckButton Events

        /// <summary>
        /// View handlers only change which output bitmap is copied to the preview; no rebuild is
        /// needed because CreateSplatmap keeps all three up to date.
        /// </summary>
        private void checkButtonOutputViewRGB_CheckedChanged(object sender, EventArgs e)
        {
            // Avoid recursive event triggering
            if (m_nDoBlockEvents)
            {
                return;
            }

            // Return if button is off
            if (checkButtonOutputViewRGB.Checked == false)
            {
                // The button that lost its check also fires this event; returning here means the
                // preview is redrawn once per switch.
                return;
            }

            // Show hourglass
            System.Windows.Forms.Cursor.Current = Cursors.AppStarting;

            // Update UI
            DisableForm();

            // Set view mode
            m_eOutputViewMode = EViewMode.RGB;

            // Update bitmap for display
            ViewOutputBitmap();

            // Update UI
            EnableForm();

            // Restore cursor
            System.Windows.Forms.Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Shows the blend plane; the button is hidden in the RGB format, where that plane has
        /// already been merged into blue.
        /// </summary>
        private void checkButtonOutputViewA_CheckedChanged(object sender, EventArgs e)
        {
            // Avoid recursive event triggering
            if (m_nDoBlockEvents)
            {
                return;
            }

            // Return if button is off
            if (checkButtonOutputViewA.Checked == false)
            {
                return;
            }

            // Show hourglass
            System.Windows.Forms.Cursor.Current = Cursors.AppStarting;

            // Update UI
            DisableForm();

            // Set view mode
            m_eOutputViewMode = EViewMode.A;

            // Update bitmap for display
            ViewOutputBitmap();

            // Update UI
            EnableForm();

            // Restore cursor
            System.Windows.Forms.Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Shows the K plane; the button is visible only in RGBAK, the one format whose rebuild
        /// fills m_bitmapOutputK.
        /// </summary>
        private void checkButtonOutputViewK_CheckedChanged(object sender, EventArgs e)
        {
            // Avoid recursive event triggering
            if (m_nDoBlockEvents)
            {
                return;
            }

            // Return if button is off
            if (checkButtonOutputViewK.Checked == false)
            {
                return;
            }

            // Show hourglass
            System.Windows.Forms.Cursor.Current = Cursors.AppStarting;

            // Update UI
            DisableForm();

            // Set view mode
            m_eOutputViewMode = EViewMode.K;

            // Update bitmap for display
            ViewOutputBitmap();

            // Update UI
            EnableForm();

            // Restore cursor
            System.Windows.Forms.Cursor.Current = Cursors.Default;
        }

        #endregion

        #region Output SimpleButton Events

        /// <summary>
        /// Zoom buttons act on the output preview only and leave the bitmaps untouched.
        /// </summary>
        private void simpleButtonOutputZoomToFit_Click(object sender, EventArgs e)
        {
            PictureEditx.ZoomToFit(pictureEditOutput);
        }

        private void simpleButtonOutputZoom50_Click(object sender, EventArgs e)
        {
            PictureEditx.Zoom50Percent(pictureEditOutput);
        }

        private void simpleButtonOutputZoom100_Click(object sender, EventArgs e)
        {
            PictureEditx.Zoom100Percent(pictureEditOutput);
        }

        private void simpleButtonOutputZoom200_Click(object sender, EventArgs e)
        {
            PictureEditx.Zoom200Percent(pictureEditOutput);
        }

        #endregion

        #region Form Button Context Help

        /// <summary>
        /// Context help handlers show a popup with a resource text next to the cursor for the
        /// control that asked.
        /// </summary>
        private void simpleButtonClose_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonClose, QUAMERA.HMES.Properties.Resources.zForm_ContextHelp_ButtonClose, Cursor.Position);
        }

        private void simpleButtonNew_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonNew, QUAMERA.HMES.Properties.Resources.zForm_ContextHelp_ButtonNew, Cursor.Position);
        }

        #endregion

        #region Settings ComboBoxEdit Context Help

        private void comboBoxEditSettingsFormat_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(comboBoxEditSettingsFormat, QUAMERA.HMES.Properties.Resources.zFormSplatmapCreator_ContextHelp_Format, Cursor.Position);
        }

        private void comboBoxEditSettingsMode_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(comboBoxEditSettingsMode, QUAMERA.HMES.Properties.Resources.zFormSplatmapCreator_ContextHelp_Mode, Cursor.Position);
        }

        #endregion

        #region Mask1 1 ButtonEdit Context Help

        /// <summary>
        /// All four mask editors share one browse help text.
        /// </summary>
        private void buttonEditMask1File_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(buttonEditMask1File, QUAMERA.HMES.Properties.Resources.zFormSplatmapCreator_ContextHelp_BrowseMask, Cursor.Position);
        }

        #endregion

        #region Mask1 1 SimpleButton Context Help

        /// <summary>
        /// The three edit buttons of each mask share the same three help texts across all masks.
        /// </summary>
        private void simpleButtonMask1FlipHorizontal_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonMask1FlipHorizontal, QUAMERA.HMES.Properties.Resources.zFormSplatmapCreator_ContextHelp_FlipHorizontally, Cursor.Position);
        }

        private void simpleButtonMask1FlipVertical_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonMask1FlipVertical, QUAMERA.HMES.Properties.Resources.zFormSplatmapCreator_ContextHelp_FlipVertically, Cursor.Position);
        }

        private void simpleButtonMask1Rotate90_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonMask1Rotate90, QUAMERA.HMES.Properties.Resources.zFormSplatmapCreator_ContextHelp_Rotate, Cursor.Position);
        }

        #endregion

        #region Mask2 ButtonEdit Context Help

        private void buttonEditMask2File_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(buttonEditMask2File, QUAMERA.HMES.Properties.Resources.zFormSplatmapCreator_ContextHelp_BrowseMask, Cursor.Position);
        }

        #endregion

        #region Mask2 SimpleButton Context Help

        private void simpleButtonMask2FlipHorizontal_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonMask2FlipHorizontal, QUAMERA.HMES.Properties.Resources.zFormSplatmapCreator_ContextHelp_FlipHorizontally, Cursor.Position);
        }

        private void simpleButtonMask2FlipVertical_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonMask2FlipVertical, QUAMERA.HMES.Properties.Resources.zFormSplatmapCreator_ContextHelp_FlipVertically, Cursor.Position);
        }

        private void simpleButtonMask2Rotate90_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonMask2Rotate90, QUAMERA.HMES.Properties.Resources.zFormSplatmapCreator_ContextHelp_Rotate, Cursor.Position);
        }

        #endregion

        #region Mask3 ButtonEdit Context Help

        private void buttonEditMask3File_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(buttonEditMask3File, QUAMERA.HMES.Properties.Resources.zFormSplatmapCreator_ContextHelp_BrowseMask, Cursor.Position);
        }

        #endregion

        #region Mask3 SimpleButton Context Help

        private void simpleButtonMask3FlipHorizontal_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonMask3FlipHorizontal, QUAMERA.HMES.Properties.Resources.zFormSplatmapCreator_ContextHelp_FlipHorizontally, Cursor.Position);
        }

        private void simpleButtonMask3FlipVertical_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonMask3FlipVertical, QUAMERA.HMES.Properties.Resources.zFormSplatmapCreator_ContextHelp_FlipVertically, Cursor.Position);
        }

        private void simpleButtonMask3Rotate90_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonMask3Rotate90, QUAMERA.HMES.Properties.Resources.zFormSplatmapCreator_ContextHelp_Rotate, Cursor.Position);
        }

        #endregion

        #region Mask4 ButtonEdit Context Help

        private void buttonEditMask4File_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(buttonEditMask4File, QUAMERA.HMES.Properties.Resources.zFormSplatmapCreator_ContextHelp_BrowseMask, Cursor.Position);
        }

        #endregion

        #region Mask4 SimpleButton Context Help

        private void simpleButtonMask4FlipHorizontal_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonMask4FlipHorizontal, QUAMERA.HMES.Properties.Resources.zFormSplatmapCreator_ContextHelp_FlipHorizontally, Cursor.Position);
        }

        private void simpleButtonMask4FlipVertical_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonMask4FlipVertical, QUAMERA.HMES.Properties.Resources.zFormSplatmapCreator_ContextHelp_FlipVertically, Cursor.Position);
        }

        private void simpleButtonMask4Rotate90_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonMask4Rotate90, QUAMERA.HMES.Properties.Resources.zFormSplatmapCreator_ContextHelp_Rotate, Cursor.Position);
        }

        #endregion

        #region Output ButtonEdit Context Help

        private void buttonEditOutputFile_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(buttonEditOutputFile, QUAMERA.HMES.Properties.Resources.zFormSplatmapCreator_ContextHelp_BrowseOutput, Cursor.Position);
        }

        #endregion

        #region Output CheckButton Context Help

        /// <summary>
        /// View button help, one text per output plane.
        /// </summary>
        private void checkButtonOutputViewRGB_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(checkButtonOutputViewRGB, QUAMERA.HMES.Properties.Resources.zFormSplatmapCreator_ContextHelp_ViewRGB, Cursor.Position);
        }

        private void checkButtonOutputViewA_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(checkButtonOutputViewA, QUAMERA.HMES.Properties.Resources.zFormSplatmapCreator_ContextHelp_ViewA, Cursor.Position);
        }

        private void checkButtonOutputViewK_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(checkButtonOutputViewK, QUAMERA.HMES.Properties.Resources.zFormSplatmapCreator_ContextHelp_ViewK, Cursor.Position);
        }

        #endregion

        #region Output SimpleButton Context Help

        private void simpleButtonOutputZoomToFit_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonOutputZoomToFit, QUAMERA.HMES.Properties.Resources.zFormSplatmapCreator_ContextHelp_ZoomFit, Cursor.Position);
        }

        private void simpleButtonOutputZoom50_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonOutputZoom50, QUAMERA.HMES.Properties.Resources.zFormSplatmapCreator_ContextHelp_Zoom50, Cursor.Position);
        }

        private void simpleButtonOutputZoom100_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonOutputZoom100, QUAMERA.HMES.Properties.Resources.zFormSplatmapCreator_ContextHelp_Zoom100, Cursor.Position);
        }

        private void simpleButtonOutputZoom200_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonOutputZoom200, QUAMERA.HMES.Properties.Resources.zFormSplatmapCreator_ContextHelp_Zoom200, Cursor.Position);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Used around every background operation and the save; it also disables the form's close
        /// box so the form cannot close while the worker still uses its bitmaps.
        /// </summary>
        private void DisableForm()
        {
            SetControlsEnabledState(false);
            FormCloseButton.Disable(this);
        }

        /// <summary>
        /// Counterpart of DisableForm, called by each completion handler and by the save; focus
        /// moves to the Close button afterwards.
        /// </summary>
        private void EnableForm()
        {
            SetControlsEnabledState(true);
            FormCloseButton.Enable(this);

            // Set form focus
            simpleButtonClose.Focus();
        }

        /// <summary>
        /// Every control follows nEnabled, hidden ones included; only the rotate buttons add a
        /// second condition on the mask's shape.
        /// </summary>
        private void SetControlsEnabledState(bool nEnabled)
        {
            comboBoxEditSettingsFormat.Enabled = nEnabled;
            comboBoxEditSettingsMode.Enabled = nEnabled;
            buttonEditMask1File.Enabled = nEnabled;
            simpleButtonMask1FlipHorizontal.Enabled = nEnabled;
            simpleButtonMask1FlipVertical.Enabled = nEnabled;
            // Rotating a non-square mask would swap its width and height and break the rule that
            // all masks share the output size; a 1024x512 mask therefore keeps Rotate 90 disabled,
            // while 512x512 or no mask enables it.
            simpleButtonMask1Rotate90.Enabled = nEnabled && (m_bitmapMask1 == null || m_bitmapMask1.Width == m_bitmapMask1.Height);
            buttonEditMask2File.Enabled = nEnabled;
            simpleButtonMask2FlipHorizontal.Enabled = nEnabled;
            simpleButtonMask2FlipVertical.Enabled = nEnabled;
            simpleButtonMask2Rotate90.Enabled = nEnabled && (m_bitmapMask2 == null || m_bitmapMask2.Width == m_bitmapMask2.Height);
            buttonEditMask3File.Enabled = nEnabled;
            simpleButtonMask3FlipHorizontal.Enabled = nEnabled;
            simpleButtonMask3FlipVertical.Enabled = nEnabled;
            simpleButtonMask3Rotate90.Enabled = nEnabled && (m_bitmapMask3 == null || m_bitmapMask3.Width == m_bitmapMask3.Height);
            buttonEditMask4File.Enabled = nEnabled;
            simpleButtonMask4FlipHorizontal.Enabled = nEnabled;
            simpleButtonMask4FlipVertical.Enabled = nEnabled;
            simpleButtonMask4Rotate90.Enabled = nEnabled && (m_bitmapMask4 == null || m_bitmapMask4.Width == m_bitmapMask4.Height);
            buttonEditOutputFile.Enabled = nEnabled;
            checkButtonOutputViewRGB.Enabled = nEnabled;
            checkButtonOutputViewA.Enabled = nEnabled;
            checkButtonOutputViewK.Enabled = nEnabled;
            simpleButtonOutputZoomToFit.Enabled = nEnabled;
            simpleButtonOutputZoom50.Enabled = nEnabled;
            simpleButtonOutputZoom100.Enabled = nEnabled;
            simpleButtonOutputZoom200.Enabled = nEnabled;
            simpleButtonClose.Enabled = nEnabled;
            simpleButtonNew.Enabled = nEnabled;
        }

        /// <summary>
        /// Lays out the mask 4 group and the output view buttons for the current format: RGB hides
        /// mask 3 and moves mask 4 up, RGBA shows a computed alpha, RGBAK turns mask 4 into a
        /// loadable file.
        /// </summary>
        private void SetControlsToFormFormat()
        {
            switch (Common.eBitmapFileFormat)
            {
                case Common.EBitmapFileFormat.Bpp24RGB:

                    // Update UI
                    groupControlMask3.Visible = false;
                    // Moves the mask 4 group into the hidden mask 3 slot, so the form shows no
                    // gap.
                    groupControlMask4.Location = new System.Drawing.Point(groupControlMask4.Location.X, m_iGroup3TopCoordinate);
                    groupControlMask4.Text = QUAMERA.HMES.Properties.Resources.zFormSplatmapCreator_GroupControlMask4_BlueBase;
                    // In RGB mask 4 is computed, so every file and edit control of its group is
                    // hidden and only the preview and information label stay.
                    labelControlMask4File.Visible = false;
                    buttonEditMask4File.Visible = false;
                    labelControlMask4Edit.Visible = false;
                    simpleButtonMask4FlipHorizontal.Visible = false;
                    simpleButtonMask4FlipVertical.Visible = false;
                    simpleButtonMask4Rotate90.Visible = false;
                    labelControlMask4Statistics.Visible = false;
                    labelControlMask4StatisticsValue.Visible = false;
                    // Tells the user that mask 4 is computed from masks 1 and 2 in this format.
                    labelControlMask4Information.Text = QUAMERA.HMES.Properties.Resources.zFormSplatmapCreator_LabelInfoMask4_Mask12;
                    labelControlMask4Information.Visible = true;
                    // A computed plane cannot be replaced by dropping a file onto its preview.
                    pictureEditMask4.AllowDrop = false;
                    // There is no separate alpha or K plane to view in 24-bit RGB, so only the RGB
                    // button stays.
                    checkButtonOutputViewA.Visible = false;
                    checkButtonOutputViewK.Visible = false;
                    break;

                // RGBA and any format not listed: masks 1 to 3 are loadable and mask 4 is computed
                // into alpha.
                case Common.EBitmapFileFormat.Bpp32RGBA:
                default:

                    // Update UI
                    groupControlMask3.Visible = true;
                    // Puts the mask 4 group back below mask 3 in case the RGB layout had moved it.
                    groupControlMask4.Location = new System.Drawing.Point(groupControlMask4.Location.X, m_iGroup4TopCoordinate);
                    groupControlMask4.Text = QUAMERA.HMES.Properties.Resources.zFormSplatmapCreator_GroupControlMask4_AlphaBase;
                    labelControlMask4File.Visible = false;
                    buttonEditMask4File.Visible = false;
                    labelControlMask4Edit.Visible = false;
                    simpleButtonMask4FlipHorizontal.Visible = false;
                    simpleButtonMask4FlipVertical.Visible = false;
                    simpleButtonMask4Rotate90.Visible = false;
                    labelControlMask4Statistics.Visible = false;
                    labelControlMask4StatisticsValue.Visible = false;
                    // Tells the user that mask 4 is computed from masks 1, 2 and 3 in this format.
                    labelControlMask4Information.Text = QUAMERA.HMES.Properties.Resources.zFormSplatmapCreator_LabelInfoMask4_Mask123;
                    labelControlMask4Information.Visible = true;
                    pictureEditMask4.AllowDrop = false;
                    checkButtonOutputViewA.Visible = true;
                    checkButtonOutputViewK.Visible = false;
                    break;

                // RGBAK: all four masks come from files, and both the A and K views are offered.
                case Common.EBitmapFileFormat.Bpp32RGBAK:

                    // Update UI
                    groupControlMask3.Visible = true;
                    groupControlMask4.Location = new System.Drawing.Point(groupControlMask4.Location.X, m_iGroup4TopCoordinate);
                    groupControlMask4.Text = QUAMERA.HMES.Properties.Resources.zFormSplatmapCreator_GroupControlMask4_Alpha;
                    labelControlMask4File.Visible = true;
                    buttonEditMask4File.Visible = true;
                    labelControlMask4Edit.Visible = true;
                    simpleButtonMask4FlipHorizontal.Visible = true;
                    simpleButtonMask4FlipVertical.Visible = true;
                    simpleButtonMask4Rotate90.Visible = true;
                    labelControlMask4Statistics.Visible = true;
                    labelControlMask4StatisticsValue.Visible = true;
                    labelControlMask4Information.Visible = false;
                    // Mask 4 accepts dropped files only in this format.
                    pictureEditMask4.AllowDrop = true;
                    checkButtonOutputViewA.Visible = true;
                    checkButtonOutputViewK.Visible = true;
                    break;
            }
        }

        /// <summary>
        /// Unloads all masks and the output and clears every path and statistic; Load and New block
        /// events first because the RGB view button is re-checked here.
        /// </summary>
        private void ResetForm()
        {
            // Show hourglass
            System.Windows.Forms.Cursor.Current = Cursors.AppStarting;

            // Reset mask images
            m_nMask1Loaded = false;
            // Each mask is reset the same way: flag, box text, path, statistics, preview, then the
            // bitmaps, with the preview cleared before its bitmap is disposed.
            buttonEditMask1File.Text = String.Empty;
            m_zMask1Filespec = null;
            labelControlMask1StatisticsValue.Text = StatisticsInformationDefault();
            PictureEditx.ClearImage(pictureEditMask1);
            Bitmapx.Dispose(ref m_bitmapMask1);
            Bitmapx.Dispose(ref m_bitmapBufferMask1);
            m_nMask2Loaded = false;
            buttonEditMask2File.Text = String.Empty;
            m_zMask2Filespec = null;
            labelControlMask2StatisticsValue.Text = StatisticsInformationDefault();
            PictureEditx.ClearImage(pictureEditMask2);
            Bitmapx.Dispose(ref m_bitmapMask2);
            Bitmapx.Dispose(ref m_bitmapBufferMask2);
            m_nMask3Loaded = false;
            buttonEditMask3File.Text = String.Empty;
            m_zMask3Filespec = null;
            labelControlMask3StatisticsValue.Text = StatisticsInformationDefault();
            PictureEditx.ClearImage(pictureEditMask3);
            Bitmapx.Dispose(ref m_bitmapMask3);
            Bitmapx.Dispose(ref m_bitmapBufferMask3);
            m_nMask4Loaded = false;
            buttonEditMask4File.Text = String.Empty;
            m_zMask4Filespec = null;
            labelControlMask4StatisticsValue.Text = StatisticsInformationDefault();
            PictureEditx.ClearImage(pictureEditMask4);
            Bitmapx.Dispose(ref m_bitmapMask4);
            Bitmapx.Dispose(ref m_bitmapBufferMask4);
            buttonEditOutputFile.Text = String.Empty;
            m_zOutputFilespec = null;
            // Setting Checked fires the RGB view handler unless the caller has blocked events.
            checkButtonOutputViewRGB.Checked = true;
            m_eOutputViewMode = EViewMode.RGB;
            // The output bitmaps are released so the next load allocates new ones at that mask's
            // size.
            PictureEditx.ClearImage(pictureEditOutput);
            Bitmapx.Dispose(ref m_bitmapOutput);
            Bitmapx.Dispose(ref m_bitmapBufferOutput);

            // Update memory size information
            ShowMemoryUsage();

            // Restore cursor
            System.Windows.Forms.Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Checks a new mask against the first loaded mask in the order 1, 2, 3, 4; the mask being
        /// loaded has its flag cleared, so it is never compared with itself.
        /// </summary>
        private bool IsMaskDimensionsValid(int iWidth, int iHeight)
        {
            int iWidthTest;
            int iHeightTest;

            // Is there at least one loaded mask
            if (NumberOfMasksLoaded() == 0)
            {
                // The first mask sets the size for all later masks and for the output.
                return true;
            }

            // Get dimensions of at least one loaded mask
            iWidthTest = 0;
            iHeightTest = 0;
            // Only one loaded mask is consulted, since every loaded mask passed this same test.
            // Example: mask 1 loaded at 512x512 and mask 2 offered at 512x256 passes the width
            // check and fails on height.
            if (m_nMask1Loaded == true)
            {
                iWidthTest = m_bitmapMask1.Width;
                iHeightTest = m_bitmapMask1.Height;
            }
            else if (m_nMask2Loaded == true)
            {
                iWidthTest = m_bitmapMask2.Width;
                iHeightTest = m_bitmapMask2.Height;
            }
            else if (m_nMask3Loaded == true)
            {
                iWidthTest = m_bitmapMask3.Width;
                iHeightTest = m_bitmapMask3.Height;
            }
            else if (m_nMask4Loaded == true)
            {
                iWidthTest = m_bitmapMask4.Width;
                iHeightTest = m_bitmapMask4.Height;
            }

            // Test dimensions
            if (iWidth != iWidthTest)
            {
                return false;
            }
            if (iHeight != iHeightTest)
            {
                return false;
            }

            // Passed test
            return true;
        }

        /// <summary>
        /// Counts loaded flags, not bitmaps: a computed mask 4 is never counted, and a mask whose
        /// load is still running counts as not loaded. Result ranges from 0 to 4.
        /// </summary>
        private int NumberOfMasksLoaded()
        {
            int iNumberOfMasksLoaded;
            iNumberOfMasksLoaded = 0;
            if (m_nMask1Loaded == true)
            {
                iNumberOfMasksLoaded = iNumberOfMasksLoaded + 1;
            }
            if (m_nMask2Loaded == true)
            {
                iNumberOfMasksLoaded = iNumberOfMasksLoaded + 1;
            }
            if (m_nMask3Loaded == true)
            {
                iNumberOfMasksLoaded = iNumberOfMasksLoaded + 1;
            }
            if (m_nMask4Loaded == true)
            {
                iNumberOfMasksLoaded = iNumberOfMasksLoaded + 1;
            }
            return iNumberOfMasksLoaded;
        }

        /// <summary>
        /// Unloads mask 1 and rebuilds the output without it; returns at once if there is no mask 1
        /// bitmap.
        /// </summary>
        private void Mask1Delete()
        {
            // If there is no image, then return
            if (m_bitmapMask1 == null)
            {
                return;
            }

            // Show hourglass cursor
            System.Windows.Forms.Cursor.Current = Cursors.AppStarting;

            // Update UI
            DisableForm();
            // The flag is cleared before the count below, so the count reflects the masks that
            // remain.
            ProgressPanelShowDeleting();

            // Clear loaded flag
            m_nMask1Loaded = false;

            // Delete Bitmaps
            PictureEditx.ClearImage(pictureEditMask1);
            // The preview is cleared before its bitmaps are disposed, so the control does not
            // paint a disposed image.
            Bitmapx.Dispose(ref m_bitmapMask1);
            Bitmapx.Dispose(ref m_bitmapBufferMask1);

            // Delete all bitmaps if there are no bitmaps loaded
            if (NumberOfMasksLoaded() == 0)
            {
                // When this was the last loaded mask, the output and the computed mask 4 are
                // released as well, so the next load starts fresh at its own size.
                DeleteAllBitmaps();
            }

            // Update ButtonEdit
            buttonEditMask1File.Text = String.Empty;

            // Update statistics
            labelControlMask1StatisticsValue.Text = StatisticsInformationDefault();

            // Create output image in background
            m_backgroundWorker.DoWork += new DoWorkEventHandler(backgroundWorker_DoWork_Mask1Delete);
            m_backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted_Mask1Delete);
            // Rebuilds the output without mask 1 in the background.
            m_backgroundWorker.RunWorkerAsync();
        }

        /// <summary>
        /// The result is CreateSplatmap's bool, read by the completion handler.
        /// </summary>
        private void backgroundWorker_DoWork_Mask1Delete(object sender, DoWorkEventArgs e)
        {
            // Create output image
            e.Result = CreateSplatmap();
        }

        /// <summary>
        /// Refreshes the computed mask 4 preview and the output view, then the memory figure, since
        /// disposing mask 1 changed the bitmap count.
        /// </summary>
        private void backgroundWorker_RunWorkerCompleted_Mask1Delete(object sender, RunWorkerCompletedEventArgs e)
        {
            // Remove handlers
            m_backgroundWorker.DoWork -= new DoWorkEventHandler(backgroundWorker_DoWork_Mask1Delete);
            m_backgroundWorker.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted_Mask1Delete);

            // Update output display
            ViewMask4Splat();
            ViewOutputBitmap();

            // Update UI
            ProgressPanelHide();
            ShowMemoryUsage();
            EnableForm();

            // Restore cursor
            System.Windows.Forms.Cursor.Current = Cursors.Default;

            // Result
            if (e.Error != null || (bool)e.Result == false)
            {
                MessageBoxx.Exclamation(QUAMERA.HMES.Properties.Resources.zFormSplatmapCreator_Error_CreateSplatmap);
            }
        }

        /// <summary>
        /// Same as Mask1Delete, for mask 2.
        /// </summary>
        private void Mask2Delete()
        {
            // If there is no image, then return
            if (m_bitmapMask2 == null)
            {
                return;
            }

            // Show hourglass cursor
            System.Windows.Forms.Cursor.Current = Cursors.AppStarting;

            // Update UI
            DisableForm();
            ProgressPanelShowDeleting();

            // Clear loaded flag
            m_nMask2Loaded = false;

            // Delete Bitmaps
            PictureEditx.ClearImage(pictureEditMask2);
            Bitmapx.Dispose(ref m_bitmapMask2);
            Bitmapx.Dispose(ref m_bitmapBufferMask2);

            // Delete all bitmaps if there are no bitmaps loaded
            if (NumberOfMasksLoaded() == 0)
            {
                DeleteAllBitmaps();
            }

            // Update ButtonEdit
            buttonEditMask2File.Text = String.Empty;

            // Update statistics
            labelControlMask2StatisticsValue.Text = StatisticsInformationDefault();

            // Create output image in background
            m_backgroundWorker.DoWork += new DoWorkEventHandler(backgroundWorker_DoWork_Mask2Delete);
            m_backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted_Mask2Delete);
            m_backgroundWorker.RunWorkerAsync();
        }

        private void backgroundWorker_DoWork_Mask2Delete(object sender, DoWorkEventArgs e)
        {
            // Create output image
            e.Result = CreateSplatmap();
        }

        /// <summary>
        /// Same completion as mask 1 deletion, for mask 2.
        /// </summary>
        private void backgroundWorker_RunWorkerCompleted_Mask2Delete(object sender, RunWorkerCompletedEventArgs e)
        {
            // Remove handlers
            m_backgroundWorker.DoWork -= new DoWorkEventHandler(backgroundWorker_DoWork_Mask2Delete);
            m_backgroundWorker.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted_Mask2Delete);

            // Update output display
            ViewMask4Splat();
            ViewOutputBitmap();

            // Update UI
            ProgressPanelHide();
            ShowMemoryUsage();
            EnableForm();

            // Restore cursor
            System.Windows.Forms.Cursor.Current = Cursors.Default;

            // Result
            if (e.Error != null || (bool)e.Result == false)
            {
                MessageBoxx.Exclamation(QUAMERA.HMES.Properties.Resources.zFormSplatmapCreator_Error_CreateSplatmap);
            }
        }

        /// <summary>
        /// Same as Mask1Delete, for mask 3.
        /// </summary>
        private void Mask3Delete()
        {
            // If there is no image, then return
            if (m_bitmapMask3 == null)
            {
                return;
            }

            // Show hourglass cursor
            System.Windows.Forms.Cursor.Current = Cursors.AppStarting;

            // Update UI
            DisableForm();
            ProgressPanelShowDeleting();

            // Clear loaded flag
            m_nMask3Loaded = false;

            // Delete Bitmaps
            PictureEditx.ClearImage(pictureEditMask3);
            Bitmapx.Dispose(ref m_bitmapMask3);
            Bitmapx.Dispose(ref m_bitmapBufferMask3);

            // Delete all bitmaps if there are no bitmaps loaded
            if (NumberOfMasksLoaded() == 0)
            {
                DeleteAllBitmaps();
            }

            // Update ButtonEdit
            buttonEditMask3File.Text = String.Empty;

            // Update statistics
            labelControlMask3StatisticsValue.Text = StatisticsInformationDefault();

            // Create output image in background
            m_backgroundWorker.DoWork += new DoWorkEventHandler(backgroundWorker_DoWork_Mask3Delete);
            m_backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted_Mask3Delete);
            m_backgroundWorker.RunWorkerAsync();
        }

        private void backgroundWorker_DoWork_Mask3Delete(object sender, DoWorkEventArgs e)
        {
            // Create output image
            e.Result = CreateSplatmap();
        }

        private void backgroundWorker_RunWorkerCompleted_Mask3Delete(object sender, RunWorkerCompletedEventArgs e)
        {
            // Remove handlers
            m_backgroundWorker.DoWork -= new DoWorkEventHandler(backgroundWorker_DoWork_Mask3Delete);
            m_backgroundWorker.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted_Mask3Delete);

            // Update output display
            ViewMask4Splat();
            ViewOutputBitmap();

            // Update UI
            ProgressPanelHide();
            ShowMemoryUsage();
            EnableForm();

            // Restore cursor
            System.Windows.Forms.Cursor.Current = Cursors.Default;

            // Result
            if (e.Error != null || (bool)e.Result == false)
            {
                MessageBoxx.Exclamation(QUAMERA.HMES.Properties.Resources.zFormSplatmapCreator_Error_CreateSplatmap);
            }
        }

        /// <summary>
        /// Same as Mask1Delete, for mask 4, which has a delete button only in RGBAK where it is a
        /// file.
        /// </summary>
        private void Mask4Delete()
        {
            // If there is no image, then return
            if (m_bitmapMask4 == null)
            {
                return;
            }

            // Show hourglass cursor
            System.Windows.Forms.Cursor.Current = Cursors.AppStarting;

            // Update UI
            DisableForm();
            ProgressPanelShowDeleting();

            // Clear loaded flag
            m_nMask4Loaded = false;

            // Delete Bitmaps
            PictureEditx.ClearImage(pictureEditMask4);
            Bitmapx.Dispose(ref m_bitmapMask4);
            Bitmapx.Dispose(ref m_bitmapBufferMask4);

            // Delete all bitmaps if there are no bitmaps loaded
            if (NumberOfMasksLoaded() == 0)
            {
                DeleteAllBitmaps();
            }

            // Update ButtonEdit
            buttonEditMask4File.Text = String.Empty;

            // Update statistics
            labelControlMask4StatisticsValue.Text = StatisticsInformationDefault();

            // Create output image in background
            m_backgroundWorker.DoWork += new DoWorkEventHandler(backgroundWorker_DoWork_Mask4Delete);
            m_backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted_Mask4Delete);
            m_backgroundWorker.RunWorkerAsync();
        }

        private void backgroundWorker_DoWork_Mask4Delete(object sender, DoWorkEventArgs e)
        {
            // Create output image
            e.Result = CreateSplatmap();
        }

        /// <summary>
        /// No ViewMask4Splat here, because the mask 4 preview was cleared together with the deleted
        /// mask.
        /// </summary>
        private void backgroundWorker_RunWorkerCompleted_Mask4Delete(object sender, RunWorkerCompletedEventArgs e)
        {
            // Remove handlers
            m_backgroundWorker.DoWork -= new DoWorkEventHandler(backgroundWorker_DoWork_Mask4Delete);
            m_backgroundWorker.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted_Mask4Delete);

            // Update output display
            ViewOutputBitmap();

            // Update UI
            ProgressPanelHide();
            ShowMemoryUsage();
            EnableForm();

            // Restore cursor
            System.Windows.Forms.Cursor.Current = Cursors.Default;

            // Result
            if (e.Error != null || (bool)e.Result == false)
            {
                MessageBoxx.Exclamation(QUAMERA.HMES.Properties.Resources.zFormSplatmapCreator_Error_CreateSplatmap);
            }
        }

        /// <summary>
        /// Asks for an image path with the mask filter; a cancelled dialog returns before anything
        /// is loaded or cleared, though m_zMask1Filespec then holds the dialog's empty result.
        /// </summary>
        private void Mask1Load()
        {
            // Get filespec
            m_zMask1Filespec = FileDialogx.GetImageOpenFilespec(QUAMERA.HMES.Properties.Resources.zOpenFileDialog_Title_ImageMask, FileFilter.FilterImageGray8Open);
            if (String.IsNullOrEmpty(m_zMask1Filespec))
            {
                return;
            }

            // Load file
            Mask1LoadFilespec();
        }

        /// <summary>
        /// Clears mask 1 and starts its load in the background; true only means the load started,
        /// not that it succeeded.
        /// </summary>
        private bool Mask1LoadFilespec()
        {
            // Test filespec
            if (String.IsNullOrEmpty(m_zMask1Filespec))
            {
                return false;
            }

            // Show hourglass cursor
            System.Windows.Forms.Cursor.Current = Cursors.AppStarting;

            // Update UI
            DisableForm();
            // The wait panel stays up until the completion handler hides it.
            ProgressPanelShowLoading();

            // Clear loaded flag
            m_nMask1Loaded = false;

            // Clear images
            PictureEditx.ClearImage(pictureEditMask1);
            // The old mask is dropped before loading, so a failed load leaves mask 1 empty rather
            // than restoring the previous image.
            Bitmapx.Dispose(ref m_bitmapMask1);
            Bitmapx.Dispose(ref m_bitmapBufferMask1);

            // Load image and create output image in background
            m_backgroundWorker.DoWork += new DoWorkEventHandler(backgroundWorker_DoWork_Mask1Load);
            m_backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted_Mask1Load);
            m_backgroundWorker.RunWorkerAsync();

            // Return result
            return true;
        }

        /// <summary>
        /// Runs on the worker thread and sets e.Result to null on success or to the message text to
        /// show on failure, which the completion handler reads as a string.
        /// </summary>
        private void backgroundWorker_DoWork_Mask1Load(object sender, DoWorkEventArgs e)
        {
            // Load image
            if (QUAMERA.HMES.GDIImage.Bitmapx.LoadBitmapAs32bppGrayscale(m_zMask1Filespec, ref m_bitmapMask1) == false)
            {
                Bitmapx.Dispose(ref m_bitmapMask1);
                // On a load failure the message joins the resource text and ErrorManager's last
                // error with a line break.
                e.Result = QUAMERA.HMES.Properties.Resources.zFormMaskCreator_Error_LoadingImageFile + "\r\n" + ErrorManager.GetError();
                return;
            }

            // Test dimensions
            if (IsMaskDimensionsValid(m_bitmapMask1.Width, m_bitmapMask1.Height) == false)
            {
                // A size mismatch discards the new bitmap so it cannot take part in the rebuild.
                Bitmapx.Dispose(ref m_bitmapMask1);
                e.Result = QUAMERA.HMES.Properties.Resources.zFormMaskCreator_Error_DimensionsNotEqual;
                return;
            }

            // If there is not at least one loaded mask, then create the alpha mask
            if (NumberOfMasksLoaded() == 0)
            {
                // Create splat channel image
                if (Mask4CreateSplat(m_bitmapMask1.Width, m_bitmapMask1.Height) == false)
                {
                    // For the first mask, the computed mask 4 and the three output bitmaps are
                    // created at this mask's size, which then fixes the size for every later mask.
                    e.Result = QUAMERA.HMES.Properties.Resources.zFormSplatmapCreator_Error_Bitmap4;
                    return;
                }

                // Create output image
                if (OutputCreate(m_bitmapMask1.Width, m_bitmapMask1.Height) == false)
                {
                    e.Result = QUAMERA.HMES.Properties.Resources.zFormMaskCreator_Error_CreateOutputBitmap;
                    return;
                }
            }

            // Create output image
            if (CreateSplatmap() == false)
            {
                // Rebuilds with the new mask; mask 1's flag is still false here, but
                // CreateSplatmap reads the bitmaps, not the flags.
                e.Result = QUAMERA.HMES.Properties.Resources.zFormSplatmapCreator_Error_CreateSplatmap;
                return;
            }

            // Success
            e.Result = null;
        }

        /// <summary>
        /// On the UI thread: a worker exception maps to the generic rebuild message, otherwise
        /// e.Result is the message, or null for success.
        /// </summary>
        private void backgroundWorker_RunWorkerCompleted_Mask1Load(object sender, RunWorkerCompletedEventArgs e)
        {
            // Remove handlers
            m_backgroundWorker.DoWork -= new DoWorkEventHandler(backgroundWorker_DoWork_Mask1Load);
            m_backgroundWorker.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted_Mask1Load);

            // Showing failure message ?
            string strMessage;
            // e.Result is read only when e.Error is null, since reading it after an exception
            // would throw.
            strMessage = (e.Error == null) ? (string)e.Result : QUAMERA.HMES.Properties.Resources.zFormSplatmapCreator_Error_CreateSplatmap;

            // Success
            if (strMessage == null)
            {
                // Update ButtonEdit
                buttonEditMask1File.Text = m_zMask1Filespec;

                // Update RotationSquare button
                if (m_bitmapMask1.Width == m_bitmapMask1.Height)
                {
                    simpleButtonMask1Rotate90.Enabled = true;
                }
                else
                {
                    // A non-square mask cannot be rotated without changing its size, so the button
                    // is disabled.
                    simpleButtonMask1Rotate90.Enabled = false;
                }

                // Update statistics
                labelControlMask1StatisticsValue.Text = StatisticsInformationShow(m_bitmapMask1.Width, m_bitmapMask1.Height);

                // Update displays
                ViewMask1();
                // The loaded flag is set last, after the previews are refreshed, so it is never
                // set for a mask whose load failed.
                ViewMask4Splat();
                ViewOutputBitmap();

                // Set loaded flag
                m_nMask1Loaded = true;
            }

            // Update UI
            ProgressPanelHide();
            // Memory usage is refreshed on success and failure alike, since both change which
            // bitmaps exist.
            ShowMemoryUsage();
            EnableForm();

            // Restore cursor
            System.Windows.Forms.Cursor.Current = Cursors.Default;

            // Show failure message if needed
            if (strMessage != null)
            {
                // The failure message comes after the form is re-enabled and the cursor restored.
                MessageBoxx.Exclamation(strMessage);
            }
        }

        /// <summary>
        /// Same as Mask1Load, for mask 2.
        /// </summary>
        private void Mask2Load()
        {
            // Get filespec
            m_zMask2Filespec = FileDialogx.GetImageOpenFilespec(QUAMERA.HMES.Properties.Resources.zOpenFileDialog_Title_ImageMask, FileFilter.FilterImageGray8Open);
            if (String.IsNullOrEmpty(m_zMask2Filespec))
            {
                return;
            }

            // Load file
            Mask2LoadFilespec();
        }

        /// <summary>
        /// Same as Mask1LoadFilespec, for mask 2.
        /// </summary>
        private bool Mask2LoadFilespec()
        {
            // Test filespec
            if (String.IsNullOrEmpty(m_zMask2Filespec))
            {
                return false;
            }

            // Show hourglass cursor
            System.Windows.Forms.Cursor.Current = Cursors.AppStarting;

            // Update UI
            DisableForm();
            ProgressPanelShowLoading();

            // Clear loaded flag
            m_nMask2Loaded = false;

            // Clear images
            PictureEditx.ClearImage(pictureEditMask2);
            Bitmapx.Dispose(ref m_bitmapMask2);
            Bitmapx.Dispose(ref m_bitmapBufferMask2);

            // Load image and create output image in background
            m_backgroundWorker.DoWork += new DoWorkEventHandler(backgroundWorker_DoWork_Mask2Load);
            m_backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted_Mask2Load);
            m_backgroundWorker.RunWorkerAsync();

            // Return result
            return true;
        }

        /// <summary>
        /// Same load, size check and first-mask setup as mask 1, for mask 2.
        /// </summary>
        private void backgroundWorker_DoWork_Mask2Load(object sender, DoWorkEventArgs e)
        {
            // Load image
            if (QUAMERA.HMES.GDIImage.Bitmapx.LoadBitmapAs32bppGrayscale(m_zMask2Filespec, ref m_bitmapMask2) == false)
            {
                Bitmapx.Dispose(ref m_bitmapMask2);
                e.Result = QUAMERA.HMES.Properties.Resources.zFormMaskCreator_Error_LoadingImageFile + "\r\n" + ErrorManager.GetError();
                return;
            }

            // Test dimensions
            if (IsMaskDimensionsValid(m_bitmapMask2.Width, m_bitmapMask2.Height) == false)
            {
                Bitmapx.Dispose(ref m_bitmapMask2);
                e.Result = QUAMERA.HMES.Properties.Resources.zFormMaskCreator_Error_DimensionsNotEqual;
                return;
            }

            // If there is not at least one loaded mask, then create the alpha mask
            if (NumberOfMasksLoaded() == 0)
            {
                // Create splat channel image
                if (Mask4CreateSplat(m_bitmapMask2.Width, m_bitmapMask2.Height) == false)
                {
                    e.Result = QUAMERA.HMES.Properties.Resources.zFormSplatmapCreator_Error_Bitmap4;
                    return;
                }

                // Create output image
                if (OutputCreate(m_bitmapMask2.Width, m_bitmapMask2.Height) == false)
                {
                    e.Result = QUAMERA.HMES.Properties.Resources.zFormMaskCreator_Error_CreateOutputBitmap;
                    return;
                }
            }

            // Create output image
            if (CreateSplatmap() == false)
            {
                e.Result = QUAMERA.HMES.Properties.Resources.zFormSplatmapCreator_Error_CreateSplatmap;
                return;
            }

            // Success
            e.Result = null;
        }

        /// <summary>
        /// Same completion as mask 1, for mask 2.
        /// </summary>
        private void backgroundWorker_RunWorkerCompleted_Mask2Load(object sender, RunWorkerCompletedEventArgs e)
        {
            // Remove handlers
            m_backgroundWorker.DoWork -= new DoWorkEventHandler(backgroundWorker_DoWork_Mask2Load);
            m_backgroundWorker.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted_Mask2Load);

            // Showing failure message ?
            string strMessage;
            strMessage = (e.Error == null) ? (string)e.Result : QUAMERA.HMES.Properties.Resources.zFormSplatmapCreator_Error_CreateSplatmap;

            // Success
            if (strMessage == null)
            {
                // Update ButtonEdit
                buttonEditMask2File.Text = m_zMask2Filespec;

                // Update RotationSquare button
                if (m_bitmapMask2.Width == m_bitmapMask2.Height)
                {
                    simpleButtonMask2Rotate90.Enabled = true;
                }
                else
                {
                    simpleButtonMask2Rotate90.Enabled = false;
                }

                // Update statistics
                labelControlMask2StatisticsValue.Text = StatisticsInformationShow(m_bitmapMask2.Width, m_bitmapMask2.Height);

                // Update displays
                ViewMask2();
                ViewMask4Splat();
                ViewOutputBitmap();

                // Set loaded flag
                m_nMask2Loaded = true;
            }

            // Update UI
            ProgressPanelHide();
            ShowMemoryUsage();
            EnableForm();

            // Restore cursor
            System.Windows.Forms.Cursor.Current = Cursors.Default;

            // Show failure message if needed
            if (strMessage != null)
            {
                MessageBoxx.Exclamation(strMessage);
            }
        }

        /// <summary>
        /// Same as Mask1Load, for mask 3.
        /// </summary>
        private void Mask3Load()
        {
            // Get filespec
            m_zMask3Filespec = FileDialogx.GetImageOpenFilespec(QUAMERA.HMES.Properties.Resources.zOpenFileDialog_Title_ImageMask, FileFilter.FilterImageGray8Open);
            if (String.IsNullOrEmpty(m_zMask3Filespec))
            {
                return;
            }

            // Load file
            Mask3LoadFilespec();
        }

        /// <summary>
        /// Same as Mask1LoadFilespec, for mask 3.
        /// </summary>
        private bool Mask3LoadFilespec()
        {
            // Test filespec
            if (String.IsNullOrEmpty(m_zMask3Filespec))
            {
                return false;
            }

            // Show hourglass cursor
            System.Windows.Forms.Cursor.Current = Cursors.AppStarting;

            // Update UI
            DisableForm();
            ProgressPanelShowLoading();

            // Clear loaded flag
            m_nMask3Loaded = false;

            // Clear images
            PictureEditx.ClearImage(pictureEditMask3);
            Bitmapx.Dispose(ref m_bitmapMask3);
            Bitmapx.Dispose(ref m_bitmapBufferMask3);

            // Load image and create output image in background
            m_backgroundWorker.DoWork += new DoWorkEventHandler(backgroundWorker_DoWork_Mask3Load);
            m_backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted_Mask3Load);
            m_backgroundWorker.RunWorkerAsync();

            // Return result
            return true;
        }

        /// <summary>
        /// Same load, size check and first-mask setup as mask 1, for mask 3.
        /// </summary>
        private void backgroundWorker_DoWork_Mask3Load(object sender, DoWorkEventArgs e)
        {
            // Load image
            if (QUAMERA.HMES.GDIImage.Bitmapx.LoadBitmapAs32bppGrayscale(m_zMask3Filespec, ref m_bitmapMask3) == false)
            {
                Bitmapx.Dispose(ref m_bitmapMask3);
                e.Result = QUAMERA.HMES.Properties.Resources.zFormMaskCreator_Error_LoadingImageFile + "\r\n" + ErrorManager.GetError();
                return;
            }

            // Test dimensions
            if (IsMaskDimensionsValid(m_bitmapMask3.Width, m_bitmapMask3.Height) == false)
            {
                Bitmapx.Dispose(ref m_bitmapMask3);
                e.Result = QUAMERA.HMES.Properties.Resources.zFormMaskCreator_Error_DimensionsNotEqual;
                return;
            }

            // If there is not at least one loaded mask, then create the alpha mask
            if (NumberOfMasksLoaded() == 0)
            {
                // Create splat channel image
                if (Mask4CreateSplat(m_bitmapMask3.Width, m_bitmapMask3.Height) == false)
                {
                    e.Result = QUAMERA.HMES.Properties.Resources.zFormSplatmapCreator_Error_Bitmap4;
                    return;
                }

                // Create output image
                if (OutputCreate(m_bitmapMask3.Width, m_bitmapMask3.Height) == false)
                {
                    e.Result = QUAMERA.HMES.Properties.Resources.zFormMaskCreator_Error_CreateOutputBitmap;
                    return;
                }
            }

            // Create output image
            if (CreateSplatmap() == false)
            {
                e.Result = QUAMERA.HMES.Properties.Resources.zFormSplatmapCreator_Error_CreateSplatmap;
                return;
            }

            // Success
            e.Result = null;
        }

        /// <summary>
        /// Same completion as mask 1, for mask 3.
        /// </summary>
        private void backgroundWorker_RunWorkerCompleted_Mask3Load(object sender, RunWorkerCompletedEventArgs e)
        {
            // Remove handlers
            m_backgroundWorker.DoWork -= new DoWorkEventHandler(backgroundWorker_DoWork_Mask3Load);
            m_backgroundWorker.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted_Mask3Load);

            // Showing failure message ?
            string strMessage;
            strMessage = (e.Error == null) ? (string)e.Result : QUAMERA.HMES.Properties.Resources.zFormSplatmapCreator_Error_CreateSplatmap;

            // Success
            if (strMessage == null)
            {
                // Update ButtonEdit
                buttonEditMask3File.Text = m_zMask3Filespec;

                // Update RotationSquare button
                if (m_bitmapMask3.Width == m_bitmapMask3.Height)
                {
                    simpleButtonMask3Rotate90.Enabled = true;
                }
                else
                {
                    simpleButtonMask3Rotate90.Enabled = false;
                }

                // Update statistics
                labelControlMask3StatisticsValue.Text = StatisticsInformationShow(m_bitmapMask3.Width, m_bitmapMask3.Height);

                // Update displays
                ViewMask3();
                ViewMask4Splat();
                ViewOutputBitmap();

                // Set loaded flag
                m_nMask3Loaded = true;
            }

            // Update UI
            ProgressPanelHide();
            ShowMemoryUsage();
            EnableForm();

            // Restore cursor
            System.Windows.Forms.Cursor.Current = Cursors.Default;

            // Show failure message if needed
            if (strMessage != null)
            {
                MessageBoxx.Exclamation(strMessage);
            }
        }

        /// <summary>
        /// Reachable only in RGBAK, where mask 4 has a visible file editor.
        /// </summary>
        private void Mask4Load()
        {
            // Get filespec
            m_zMask4Filespec = FileDialogx.GetImageOpenFilespec(QUAMERA.HMES.Properties.Resources.zOpenFileDialog_Title_ImageMask, FileFilter.FilterImageGray8Open);
            if (String.IsNullOrEmpty(m_zMask4Filespec))
            {
                return;
            }

            // Load file
            Mask4LoadFilespec();
        }

        /// <summary>
        /// Same as Mask1LoadFilespec, for mask 4.
        /// </summary>
        private bool Mask4LoadFilespec()
        {
            // Test filespec
            if (String.IsNullOrEmpty(m_zMask4Filespec))
            {
                return false;
            }

            // Show hourglass cursor
            System.Windows.Forms.Cursor.Current = Cursors.AppStarting;

            // Update UI
            DisableForm();
            ProgressPanelShowLoading();

            // Clear loaded flag
            m_nMask4Loaded = false;

            // Clear images
            PictureEditx.ClearImage(pictureEditMask4);
            Bitmapx.Dispose(ref m_bitmapMask4);
            Bitmapx.Dispose(ref m_bitmapBufferMask4);

            // Load image and create output image in background
            m_backgroundWorker.DoWork += new DoWorkEventHandler(backgroundWorker_DoWork_Mask4Load);
            m_backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted_Mask4Load);
            m_backgroundWorker.RunWorkerAsync();

            // Return result
            return true;
        }

        /// <summary>
        /// Unlike masks 1 to 3, no computed mask 4 is created for the first mask, because this file
        /// is the fourth plane itself; only the output bitmaps are made.
        /// </summary>
        private void backgroundWorker_DoWork_Mask4Load(object sender, DoWorkEventArgs e)
        {
            // Load image
            if (QUAMERA.HMES.GDIImage.Bitmapx.LoadBitmapAs32bppGrayscale(m_zMask4Filespec, ref m_bitmapMask4) == false)
            {
                Bitmapx.Dispose(ref m_bitmapMask4);
                e.Result = QUAMERA.HMES.Properties.Resources.zFormMaskCreator_Error_LoadingImageFile + "\r\n" + ErrorManager.GetError();
                return;
            }

            // Test dimensions
            if (IsMaskDimensionsValid(m_bitmapMask4.Width, m_bitmapMask4.Height) == false)
            {
                Bitmapx.Dispose(ref m_bitmapMask4);
                e.Result = QUAMERA.HMES.Properties.Resources.zFormMaskCreator_Error_DimensionsNotEqual;
                return;
            }

            // If there is not at least one loaded mask, then create the output image
            if (NumberOfMasksLoaded() == 0)
            {
                // Create output image
                if (OutputCreate(m_bitmapMask4.Width, m_bitmapMask4.Height) == false)
                {
                    // If the output allocation fails, mask 4 stays loaded in memory but its flag
                    // stays false.
                    e.Result = QUAMERA.HMES.Properties.Resources.zFormMaskCreator_Error_CreateOutputBitmap;
                    return;
                }
            }

            // Create output image
            if (CreateSplatmap() == false)
            {
                e.Result = QUAMERA.HMES.Properties.Resources.zFormSplatmapCreator_Error_CreateSplatmap;
                return;
            }

            // Success
            e.Result = null;
        }

        /// <summary>
        /// Shows mask 4 from the file with ViewMask4 rather than the computed preview used by the
        /// other masks.
        /// </summary>
        private void backgroundWorker_RunWorkerCompleted_Mask4Load(object sender, RunWorkerCompletedEventArgs e)
        {
            // Remove handlers
            m_backgroundWorker.DoWork -= new DoWorkEventHandler(backgroundWorker_DoWork_Mask4Load);
            m_backgroundWorker.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted_Mask4Load);

            // Showing failure message ?
            string strMessage;
            strMessage = (e.Error == null) ? (string)e.Result : QUAMERA.HMES.Properties.Resources.zFormSplatmapCreator_Error_CreateSplatmap;

            // Success
            if (strMessage == null)
            {
                // Update ButtonEdit
                buttonEditMask4File.Text = m_zMask4Filespec;

                // Update RotationSquare button
                if (m_bitmapMask4.Width == m_bitmapMask4.Height)
                {
                    simpleButtonMask4Rotate90.Enabled = true;
                }
                else
                {
                    simpleButtonMask4Rotate90.Enabled = false;
                }

                // Update statistics
                labelControlMask4StatisticsValue.Text = StatisticsInformationShow(m_bitmapMask4.Width, m_bitmapMask4.Height);

                // Update displays
                ViewMask4();
                ViewOutputBitmap();

                // Set loaded flag
                m_nMask4Loaded = true;
            }

            // Update UI
            ProgressPanelHide();
            ShowMemoryUsage();
            EnableForm();

            // Restore cursor
            System.Windows.Forms.Cursor.Current = Cursors.Default;

            // Show failure message if needed
            if (strMessage != null)
            {
                MessageBoxx.Exclamation(strMessage);
            }
        }

        /// <summary>
        /// Creates the empty computed mask 4 at the output size for RGB, RGBA and any format not
        /// listed; in RGBAK it returns true and leaves mask 4 to the file load.
        /// </summary>
        private bool Mask4CreateSplat(int iWidth, int iHeight)
        {
            switch (Common.eBitmapFileFormat)
            {
                case Common.EBitmapFileFormat.Bpp24RGB:
                case Common.EBitmapFileFormat.Bpp32RGBA:
                default:

                    // Test width and height
                    if (iWidth == 0)
                    {
                        // A zero width or height is refused before any allocation.
                        return false;
                    }
                    if (iHeight == 0)
                    {
                        return false;
                    }

                    // Delete any existing bitmap
                    Bitmapx.Dispose(ref m_bitmapMask4);

                    // Create image
                    m_bitmapMask4 = Bitmapx.NewBitmap(iWidth, iHeight, PixelFormat.Format32bppArgb);
                    // A failed allocation is reported by the load handler as the Bitmap4 error.
                    if (m_bitmapMask4 == null)
                    {
                        return false;
                    }

                    // Return result
                    return true;

                // RGBAK needs no computed plane, so this counts as success.
                case Common.EBitmapFileFormat.Bpp32RGBAK:

                    // Return result
                    return true;
            }
        }

        /// <summary>
        /// Starts a flip or rotation of mask 1 in the background, passing the chosen operation as
        /// the worker argument.
        /// </summary>
        private void Mask1FlipRotate(EFlipRotateType eFlipRotateType)
        {
            // If mask not loaded, then return
            if (m_bitmapMask1 == null)
            {
                return;
            }

            // Show hourglass cursor
            System.Windows.Forms.Cursor.Current = Cursors.AppStarting;

            // Update UI
            DisableForm();
            // The wait panel stays up until the completion handler hides it.
            ProgressPanelShowModifying();

            // Perform operation and create new output image in background
            m_backgroundWorker.DoWork += new DoWorkEventHandler(backgroundWorker_DoWork_Mask1FlipRotate);
            m_backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted_Mask1FlipRotate);
            // The enum is boxed into e.Argument and cast back in DoWork.
            m_backgroundWorker.RunWorkerAsync(eFlipRotateType);
        }

        /// <summary>
        /// Edits mask 1 in place on the worker thread and then rebuilds the output from the changed
        /// mask.
        /// </summary>
        private void backgroundWorker_DoWork_Mask1FlipRotate(object sender, DoWorkEventArgs e)
        {
            // Flip/rotate
            switch ((EFlipRotateType)e.Argument)
            {
                case EFlipRotateType.FlipHorizontal:
                    // Flip horizontal
                    Bitmapx.FlipHorizontal(ref m_bitmapMask1);
                    break;
                case EFlipRotateType.FlipVertical:
                    // Flip vertical
                    Bitmapx.FlipVertical(ref m_bitmapMask1);
                    break;
                // Rotate90 arrives here only for square masks, so the size still matches the
                // output.
                case EFlipRotateType.Rotate90:
                    // Rotate 90
                    Bitmapx.Rotate90Clockwise(ref m_bitmapMask1);
                    break;
            }

            // Create output image
            e.Result = CreateSplatmap();
        }

        /// <summary>
        /// Refreshes the mask 1 preview, the computed mask 4 and the output.
        /// </summary>
        private void backgroundWorker_RunWorkerCompleted_Mask1FlipRotate(object sender, RunWorkerCompletedEventArgs e)
        {
            // Remove handlers
            m_backgroundWorker.DoWork -= new DoWorkEventHandler(backgroundWorker_DoWork_Mask1FlipRotate);
            m_backgroundWorker.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted_Mask1FlipRotate);

            // Update output display
            ViewMask1();
            ViewMask4Splat();
            // Memory use is not refreshed here, since a flip or rotation keeps the bitmap count.
            ViewOutputBitmap();

            // Update UI
            ProgressPanelHide();
            EnableForm();

            // Restore cursor
            System.Windows.Forms.Cursor.Current = Cursors.Default;

            // Result
            if (e.Error != null || (bool)e.Result == false)
            {
                MessageBoxx.Exclamation(QUAMERA.HMES.Properties.Resources.zFormSplatmapCreator_Error_CreateSplatmap);
            }
        }

        /// <summary>
        /// Same as Mask1FlipRotate, for mask 2.
        /// </summary>
        private void Mask2FlipRotate(EFlipRotateType eFlipRotateType)
        {
            // If mask not loaded, then return
            if (m_bitmapMask2 == null)
            {
                return;
            }

            // Show hourglass cursor
            System.Windows.Forms.Cursor.Current = Cursors.AppStarting;

            // Update UI
            DisableForm();
            ProgressPanelShowModifying();

            // Perform operation and create new output image in background
            m_backgroundWorker.DoWork += new DoWorkEventHandler(backgroundWorker_DoWork_Mask2FlipRotate);
            m_backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted_Mask2FlipRotate);
            m_backgroundWorker.RunWorkerAsync(eFlipRotateType);
        }

        /// <summary>
        /// Same edit and rebuild as mask 1, for mask 2.
        /// </summary>
        private void backgroundWorker_DoWork_Mask2FlipRotate(object sender, DoWorkEventArgs e)
        {
            // Flip/rotate
            switch ((EFlipRotateType)e.Argument)
            {
                case EFlipRotateType.FlipHorizontal:
                    // Flip horizontal
                    Bitmapx.FlipHorizontal(ref m_bitmapMask2);
                    break;
                case EFlipRotateType.FlipVertical:
                    // Flip vertical
                    Bitmapx.FlipVertical(ref m_bitmapMask2);
                    break;
                case EFlipRotateType.Rotate90:
                    // Rotate 90
                    Bitmapx.Rotate90Clockwise(ref m_bitmapMask2);
                    break;
            }

            // Create output image
            e.Result = CreateSplatmap();
        }

        /// <summary>
        /// Same completion as mask 1, for mask 2.
        /// </summary>
        private void backgroundWorker_RunWorkerCompleted_Mask2FlipRotate(object sender, RunWorkerCompletedEventArgs e)
        {
            // Remove handlers
            m_backgroundWorker.DoWork -= new DoWorkEventHandler(backgroundWorker_DoWork_Mask2FlipRotate);
            m_backgroundWorker.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted_Mask2FlipRotate);

            // Update output display
            ViewMask2();
            ViewMask4Splat();
            ViewOutputBitmap();

            // Update UI
            ProgressPanelHide();
            EnableForm();

            // Restore cursor
            System.Windows.Forms.Cursor.Current = Cursors.Default;

            // Result
            if (e.Error != null || (bool)e.Result == false)
            {
                MessageBoxx.Exclamation(QUAMERA.HMES.Properties.Resources.zFormSplatmapCreator_Error_CreateSplatmap);
            }
        }

        /// <summary>
        /// Same as Mask1FlipRotate, for mask 3.
        /// </summary>
        private void Mask3FlipRotate(EFlipRotateType eFlipRotateType)
        {
            // If mask not loaded, then return
            if (m_bitmapMask3 == null)
            {
                return;
            }

            // Show hourglass cursor
            System.Windows.Forms.Cursor.Current = Cursors.AppStarting;

            // Update UI
            DisableForm();
            ProgressPanelShowModifying();

            // Perform operation and create new output image in background
            m_backgroundWorker.DoWork += new DoWorkEventHandler(backgroundWorker_DoWork_Mask3FlipRotate);
            m_backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted_Mask3FlipRotate);
            m_backgroundWorker.RunWorkerAsync(eFlipRotateType);
        }

        /// <summary>
        /// Same edit and rebuild as mask 1, for mask 3.
        /// </summary>
        private void backgroundWorker_DoWork_Mask3FlipRotate(object sender, DoWorkEventArgs e)
        {
            // Flip/rotate
            switch ((EFlipRotateType)e.Argument)
            {
                case EFlipRotateType.FlipHorizontal:
                    // Flip horizontal
                    Bitmapx.FlipHorizontal(ref m_bitmapMask3);
                    break;
                case EFlipRotateType.FlipVertical:
                    // Flip vertical
                    Bitmapx.FlipVertical(ref m_bitmapMask3);
                    break;
                case EFlipRotateType.Rotate90:
                    // Rotate 90
                    Bitmapx.Rotate90Clockwise(ref m_bitmapMask3);
                    break;
            }

            // Create output image
            e.Result = CreateSplatmap();
        }

        /// <summary>
        /// Same completion as mask 1, for mask 3, with the mask 3 preview rebuilt from the edited
        /// bitmap.
        /// </summary>
        private void backgroundWorker_RunWorkerCompleted_Mask3FlipRotate(object sender, RunWorkerCompletedEventArgs e)
        {
            // Remove handlers
            m_backgroundWorker.DoWork -= new DoWorkEventHandler(backgroundWorker_DoWork_Mask3FlipRotate);
            m_backgroundWorker.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted_Mask3FlipRotate);

            // Create copy for display
            m_bitmapBufferMask3 = Bitmapx.NewBitmap(m_bitmapMask3);
            pictureEditMask3.Image = m_bitmapBufferMask3;
            pictureEditMask3.Refresh();

            // Update output display
            ViewMask3();
            ViewMask4Splat();
            ViewOutputBitmap();

            // Update UI
            ProgressPanelHide();
            EnableForm();

            // Restore cursor
            System.Windows.Forms.Cursor.Current = Cursors.Default;

            // Result
            if (e.Error != null || (bool)e.Result == false)
            {
                MessageBoxx.Exclamation(QUAMERA.HMES.Properties.Resources.zFormSplatmapCreator_Error_CreateSplatmap);
            }
        }

        /// <summary>
        /// Edits the user's mask 4; reachable only in RGBAK, where its edit buttons are visible.
        /// </summary>
        private void Mask4FlipRotate(EFlipRotateType eFlipRotateType)
        {
            // If mask not loaded, then return
            if (m_bitmapMask4 == null)
            {
                return;
            }

            // Show hourglass cursor
            System.Windows.Forms.Cursor.Current = Cursors.AppStarting;

            // Update UI
            DisableForm();
            ProgressPanelShowModifying();

            // Perform operation and create new output image in background
            m_backgroundWorker.DoWork += new DoWorkEventHandler(backgroundWorker_DoWork_Mask4FlipRotate);
            m_backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted_Mask4FlipRotate);
            m_backgroundWorker.RunWorkerAsync(eFlipRotateType);
        }

        /// <summary>
        /// Same edit and rebuild as mask 1, for mask 4.
        /// </summary>
        private void backgroundWorker_DoWork_Mask4FlipRotate(object sender, DoWorkEventArgs e)
        {
            // Flip/rotate
            switch ((EFlipRotateType)e.Argument)
            {
                case EFlipRotateType.FlipHorizontal:
                    // Flip horizontal
                    Bitmapx.FlipHorizontal(ref m_bitmapMask4);
                    break;
                case EFlipRotateType.FlipVertical:
                    // Flip vertical
                    Bitmapx.FlipVertical(ref m_bitmapMask4);
                    break;
                case EFlipRotateType.Rotate90:
                    // Rotate 90
                    Bitmapx.Rotate90Clockwise(ref m_bitmapMask4);
                    break;
            }

            // Create output image
            e.Result = CreateSplatmap();
        }

        /// <summary>
        /// Mask 4 in RGBAK is a file, so ViewMask4 shows it directly and no computed preview is
        /// refreshed.
        /// </summary>
        private void backgroundWorker_RunWorkerCompleted_Mask4FlipRotate(object sender, RunWorkerCompletedEventArgs e)
        {
            // Remove handlers
            m_backgroundWorker.DoWork -= new DoWorkEventHandler(backgroundWorker_DoWork_Mask4FlipRotate);
            m_backgroundWorker.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted_Mask4FlipRotate);

            // Update output display
            ViewMask4();
            ViewOutputBitmap();

            // Update UI
            ProgressPanelHide();
            EnableForm();

            // Restore cursor
            System.Windows.Forms.Cursor.Current = Cursors.Default;

            // Result
            if (e.Error != null || (bool)e.Result == false)
            {
                MessageBoxx.Exclamation(QUAMERA.HMES.Properties.Resources.zFormSplatmapCreator_Error_CreateSplatmap);
            }
        }

        /// <summary>
        /// Allocates the colour, blend and K output bitmaps at the first mask's size, each 32bpp
        /// with its alpha filled to 255; returns false on a zero size or a failed allocation.
        /// </summary>
        private bool OutputCreate(int iWidth, int iHeight)
        {
            // Test width and height
            if (iWidth == 0)
            {
                return false;
            }
            if (iHeight == 0)
            {
                return false;
            }

            // Delete any existing bitmap
            Bitmapx.Dispose(ref m_bitmapOutput);

            // Create composite image
            m_bitmapOutput = Bitmapx.NewBitmap(iWidth, iHeight, PixelFormat.Format32bppArgb);
            if (m_bitmapOutput == null)
            {
                return false;
            }
            if (Bitmapx.FillBitplaneA(ref m_bitmapOutput, 255) == false)
            {
                // The half-built bitmap is disposed and false returned, so the load handler
                // reports the output error.
                Bitmapx.Dispose(ref m_bitmapOutput);
                return false;
            }

            // Create composite image
            Bitmapx.Dispose(ref m_bitmapOutputA);
            m_bitmapOutputA = Bitmapx.NewBitmap(iWidth, iHeight, PixelFormat.Format32bppArgb);
            if (m_bitmapOutputA == null)
            {
                return false;
            }
            if (Bitmapx.FillBitplaneA(ref m_bitmapOutputA, 255) == false)
            {
                Bitmapx.Dispose(ref m_bitmapOutputA);
                return false;
            }

            // Create output image
            Bitmapx.Dispose(ref m_bitmapOutputK);
            // The K bitmap is allocated in every format, although only RGBAK writes into it.
            m_bitmapOutputK = Bitmapx.NewBitmap(iWidth, iHeight, PixelFormat.Format32bppArgb);
            if (m_bitmapOutputK == null)
            {
                return false;
            }
            if (Bitmapx.FillBitplaneA(ref m_bitmapOutputK, 255) == false)
            {
                Bitmapx.Dispose(ref m_bitmapOutputK);
                return false;
            }

            // Return result
            return true;
        }

        /// <summary>
        /// Releases every working and display bitmap and clears the output path box, keeping
        /// m_zOutputFilespec; used when the last loaded mask is deleted.
        /// </summary>
        private void DeleteAllBitmaps()
        {
            // Clear all bitmaps
            PictureEditx.ClearImage(pictureEditMask1);
            Bitmapx.Dispose(ref m_bitmapMask1);
            Bitmapx.Dispose(ref m_bitmapBufferMask1);
            PictureEditx.ClearImage(pictureEditMask2);
            Bitmapx.Dispose(ref m_bitmapMask2);
            Bitmapx.Dispose(ref m_bitmapBufferMask2);
            PictureEditx.ClearImage(pictureEditMask3);
            Bitmapx.Dispose(ref m_bitmapMask3);
            Bitmapx.Dispose(ref m_bitmapBufferMask3);
            PictureEditx.ClearImage(pictureEditMask4);
            Bitmapx.Dispose(ref m_bitmapMask4);
            Bitmapx.Dispose(ref m_bitmapBufferMask4);
            // The output preview is cleared before its bitmaps are disposed, as for the masks.
            PictureEditx.ClearImage(pictureEditOutput);
            Bitmapx.Dispose(ref m_bitmapOutput);
            Bitmapx.Dispose(ref m_bitmapOutputA);
            Bitmapx.Dispose(ref m_bitmapOutputK);
            Bitmapx.Dispose(ref m_bitmapBufferOutput);
            buttonEditOutputFile.Text = String.Empty;
        }

        /// <summary>
        /// Asks for a save path and then saves; does nothing while no mask is loaded.
        /// </summary>
        private void OutputSaveAs()
        {
            // Test if there are no alpha channel masks loaded
            if (NumberOfMasksLoaded() == 0)
            {
                return;
            }

            // Get filespec
            m_zOutputFilespec = FileDialogx.GetImagePlusSaveFilespec(QUAMERA.HMES.Properties.Resources.zFileDialogx_GetSplatmapSaveFilespec_Title, FileFilter.FilterImagePlus32Save, m_zOutputFilespec);
            // A cancelled dialog leaves an empty path, so the box is cleared and nothing is saved.
            if (String.IsNullOrEmpty(m_zOutputFilespec))
            {
                buttonEditOutputFile.Text = null;
                return;
            }

            // Save filespec
            buttonEditOutputFile.Text = m_zOutputFilespec;

            // Save image
            OutputSave();
        }

        /// <summary>
        /// Writes the splatmap for the current format by rebuilding it from the masks into three
        /// new bitmaps, separate from the preview bitmaps, and then writes the K plane to a second
        /// file.
        /// </summary>
        private void OutputSave()
        {
            bool nHasAlphaVerticalFlip;

            // Test filespec
            if (String.IsNullOrEmpty(m_zOutputFilespec))
            {
                return;
            }

            // Test if there is no output image
            if (NumberOfMasksLoaded() == 0)
            {
                return;
            }

            // Show hourglass cursor
            System.Windows.Forms.Cursor.Current = Cursors.AppStarting;

            // Update UI
            DisableForm();
            ProgressPanelShowSaving();

            // Create bitmaps for saving
            Bitmap bitmapSave;
            // All three save bitmaps take the output's size, which every loaded mask shares.
            bitmapSave = Bitmapx.NewBitmap(m_bitmapOutput.Width, m_bitmapOutput.Height, PixelFormat.Format32bppArgb);
            if (bitmapSave == null)
            {
                ProgressPanelHide();
                EnableForm();
                MessageBoxx.Exclamation(QUAMERA.HMES.Properties.Resources.zFormSplatmapCreator_Msg_SaveSplatmapFailure);
                return;
            }

            Bitmap bitmapSaveA;
            bitmapSaveA = Bitmapx.NewBitmap(m_bitmapOutput.Width, m_bitmapOutput.Height, PixelFormat.Format32bppArgb);
            if (bitmapSaveA == null)
            {
                Bitmapx.Dispose(ref bitmapSave);
                ProgressPanelHide();
                EnableForm();
                MessageBoxx.Exclamation(QUAMERA.HMES.Properties.Resources.zFormSplatmapCreator_Msg_SaveSplatmapFailure);
                return;
            }

            Bitmap bitmapSaveK;
            bitmapSaveK = Bitmapx.NewBitmap(m_bitmapOutput.Width, m_bitmapOutput.Height, PixelFormat.Format32bppArgb);
            // Each allocation failure disposes the bitmaps made so far, restores the form and
            // shows the failure message.
            if (bitmapSaveK == null)
            {
                Bitmapx.Dispose(ref bitmapSave);
                Bitmapx.Dispose(ref bitmapSaveA);
                ProgressPanelHide();
                EnableForm();
                MessageBoxx.Exclamation(QUAMERA.HMES.Properties.Resources.zFormSplatmapCreator_Msg_SaveSplatmapFailure);
                return;
            }

            // The colour and blend bitmaps start cleared, so a channel with no mask loaded stays
            // at its cleared value.
            Bitmapx.Clear(ref bitmapSave);
            Bitmapx.Clear(ref bitmapSaveA);

            // The channel layout per format mirrors CreateSplatmap.
            switch (Common.eBitmapFileFormat)
            {
                case Common.EBitmapFileFormat.Bpp24RGB:

                    // Copy individual bitmaps to bitmap
                    if (m_bitmapMask1 != null)
                    {
                        Bitmapx.CopyBitplaneR(m_bitmapMask1, ref bitmapSave);
                    }
                    if (m_bitmapMask2 != null)
                    {
                        Bitmapx.CopyBitplaneG(m_bitmapMask2, ref bitmapSave);
                    }

                    // Update RGB bitmap with blendmap to create splatmap
                    QUAMERA.HMES.Splatmap.Bitmapx.SplatBlendRGB(Common.eSplatmapMode, ref bitmapSave, ref bitmapSaveA);
                    // In 24-bit RGB the blend plane becomes the blue channel, and alpha is set to
                    // 255 throughout.
                    Bitmapx.CopyBitplaneB(bitmapSaveA, ref bitmapSave);
                    Bitmapx.FillBitplaneA(ref bitmapSave, 255);
                    break;

                case Common.EBitmapFileFormat.Bpp32RGBA:
                default:

                    // Copy individual bitmaps to bitmap
                    if (m_bitmapMask1 != null)
                    {
                        Bitmapx.CopyBitplaneR(m_bitmapMask1, ref bitmapSave);
                    }
                    if (m_bitmapMask2 != null)
                    {
                        Bitmapx.CopyBitplaneG(m_bitmapMask2, ref bitmapSave);
                    }
                    if (m_bitmapMask3 != null)
                    {
                        Bitmapx.CopyBitplaneB(m_bitmapMask3, ref bitmapSave);
                    }

                    // Update RGB bitmap with blendmap to create splatmap
                    QUAMERA.HMES.Splatmap.Bitmapx.SplatBlendRGB(Common.eSplatmapMode, ref bitmapSave, ref bitmapSaveA);
                    // In RGBA the blend bitmap's red values become the alpha channel.
                    Bitmapx.CopyBitplaneRtoA(bitmapSaveA, ref bitmapSave);
                    break;

                case Common.EBitmapFileFormat.Bpp32RGBAK:

                    // Copy individual bitmaps to bitmap
                    if (m_bitmapMask1 != null)
                    {
                        Bitmapx.CopyBitplaneR(m_bitmapMask1, ref bitmapSave);
                    }
                    if (m_bitmapMask2 != null)
                    {
                        Bitmapx.CopyBitplaneG(m_bitmapMask2, ref bitmapSave);
                    }
                    if (m_bitmapMask3 != null)
                    {
                        Bitmapx.CopyBitplaneB(m_bitmapMask3, ref bitmapSave);
                    }
                    if (m_bitmapMask4 != null)
                    {
                        // In RGBAK the fourth mask's red plane is spread into the blend bitmap's
                        // RGB, then SplatBlendRGBA combines all planes and fills K.
                        Bitmapx.CopyBitplaneRtoRGB(m_bitmapMask4, ref bitmapSaveA);
                    }

                    // Update RGB bitmap with blendmap to create splatmap
                    QUAMERA.HMES.Splatmap.Bitmapx.SplatBlendRGBA(Common.eSplatmapMode, ref bitmapSave, ref bitmapSaveA, ref bitmapSaveK);
                    Bitmapx.CopyBitplaneRtoA(bitmapSaveA, ref bitmapSave);
                    break;
            }

            // BMP ?
            nHasAlphaVerticalFlip = false;
            // The vertical flip flag is passed as true only for the 24-bit RGB format.
            if (Common.eBitmapFileFormat == Common.EBitmapFileFormat.Bpp24RGB)
            {
                nHasAlphaVerticalFlip = true;
            }

            // Save image
            bool nResult = QUAMERA.HMES.FileFormats.Common.ImagePlusSaveGDI(m_zOutputFilespec, bitmapSave, nHasAlphaVerticalFlip);

            // Save K-plane image
            string strFileExtension = Extension.GetExtension(m_zOutputFilespec);
            // The K plane is written in every format, named from the output path without its
            // extension plus -KPlane and the extension Extension.GetExtension returns; its own
            // save result is not checked.
            QUAMERA.HMES.FileFormats.Common.ImagePlusSaveGDI(Filespec.GetFilespecWithoutExtension(m_zOutputFilespec) + "-KPlane" + strFileExtension, bitmapSaveK, true);

            // Update UI
            Bitmapx.Dispose(ref bitmapSave);
            // The save bitmaps are disposed before the message, whatever the result.
            Bitmapx.Dispose(ref bitmapSaveA);
            Bitmapx.Dispose(ref bitmapSaveK);
            ProgressPanelHide();
            EnableForm();

            // Restore cursor
            System.Windows.Forms.Cursor.Current = Cursors.Default;

            // Result
            if (nResult)
            {
                // Success or failure here reflects the main image only.
                MessageBoxx.Information(QUAMERA.HMES.Properties.Resources.zFormSplatmapCreator_Msg_SaveSplatmapSuccess);
            }
            else
            {
                MessageBoxx.Exclamation(QUAMERA.HMES.Properties.Resources.zFormSplatmapCreator_Msg_SaveSplatmapFailure);
            }
        }

        /// <summary>
        /// Replaces the display copy of mask 1 with a new copy of the working bitmap and repaints.
        /// </summary>
        private void ViewMask1()
        {
            Bitmapx.Dispose(ref m_bitmapBufferMask1);
            m_bitmapBufferMask1 = Bitmapx.NewBitmap(m_bitmapMask1);
            pictureEditMask1.Image = m_bitmapBufferMask1;
            pictureEditMask1.Refresh();
        }

        private void ViewMask2()
        {
            Bitmapx.Dispose(ref m_bitmapBufferMask2);
            m_bitmapBufferMask2 = Bitmapx.NewBitmap(m_bitmapMask2);
            pictureEditMask2.Image = m_bitmapBufferMask2;
            pictureEditMask2.Refresh();
        }

        private void ViewMask3()
        {
            Bitmapx.Dispose(ref m_bitmapBufferMask3);
            m_bitmapBufferMask3 = Bitmapx.NewBitmap(m_bitmapMask3);
            pictureEditMask3.Image = m_bitmapBufferMask3;
            pictureEditMask3.Refresh();
        }

        /// <summary>
        /// Preview of mask 4 as loaded from a file in RGBAK.
        /// </summary>
        private void ViewMask4()
        {
            Bitmapx.Dispose(ref m_bitmapBufferMask4);
            m_bitmapBufferMask4 = Bitmapx.NewBitmap(m_bitmapMask4);
            pictureEditMask4.Image = m_bitmapBufferMask4;
            pictureEditMask4.Refresh();
        }

        /// <summary>
        /// Refreshes the mask 4 preview from the computed plane in RGB and RGBA; does nothing in
        /// RGBAK, where mask 4 is a file shown by ViewMask4.
        /// </summary>
        private void ViewMask4Splat()
        {
            switch (Common.eBitmapFileFormat)
            {
                case Common.EBitmapFileFormat.Bpp24RGB:
                case Common.EBitmapFileFormat.Bpp32RGBA:

                    Bitmapx.Dispose(ref m_bitmapBufferMask4);
                    m_bitmapBufferMask4 = Bitmapx.NewBitmap(m_bitmapMask4);
                    pictureEditMask4.Image = m_bitmapBufferMask4;
                    pictureEditMask4.Refresh();
                    break;
            }
        }

        /// <summary>
        /// Clears the preview, disposes the old copy and shows a new copy of the output bitmap
        /// chosen by m_eOutputViewMode.
        /// </summary>
        private void ViewOutputBitmap()
        {
            // Clear image
            PictureEditx.ClearImage(pictureEditOutput);
            Bitmapx.Dispose(ref m_bitmapBufferOutput);

            // Create bitmap for display based on viewmode
            switch (m_eOutputViewMode)
            {
                case EViewMode.RGB:
                    m_bitmapBufferOutput = Bitmapx.NewBitmap(m_bitmapOutput);
                    break;
                case EViewMode.A:
                    m_bitmapBufferOutput = Bitmapx.NewBitmap(m_bitmapOutputA);
                    break;
                case EViewMode.K:
                    m_bitmapBufferOutput = Bitmapx.NewBitmap(m_bitmapOutputK);
                    break;
            }

            // Set image in pictureedit
            pictureEditOutput.Image = m_bitmapBufferOutput;
            // Refresh repaints at once rather than waiting for the next paint message.
            pictureEditOutput.Refresh();
        }

        /// <summary>
        /// Rebuilds every output plane from the current masks; every DoWork handler calls it on the
        /// worker thread, and it touches only bitmap fields and shared settings, never controls.
        /// </summary>
        private bool CreateSplatmap()
        {
            // Return if necessary bitmap is not loaded
            if (m_bitmapOutput == null)
            {
                // Before the first mask is loaded, or once the last is deleted, there is nothing
                // to rebuild, and this counts as success.
                return true;
            }
            if (m_bitmapOutputA == null)
            {
                return true;
            }
            if (m_bitmapOutputK == null)
            {
                return true;
            }

            // Clear bitmaps
            if (Bitmapx.Clear(ref m_bitmapOutput) == false)
            {
                // Clearing first means a channel whose mask is not loaded ends up cleared instead
                // of keeping the previous rebuild's values.
                return false;
            }
            if (Bitmapx.Clear(ref m_bitmapOutputA) == false)
            {
                return false;
            }
            if (Bitmapx.Clear(ref m_bitmapOutputK) == false)
            {
                return false;
            }

            // Create output image
            switch (Common.eBitmapFileFormat)
            {
                // 24-bit RGB: mask 1 goes to red and mask 2 to green, and the blend plane computed
                // from them goes to blue.
                case Common.EBitmapFileFormat.Bpp24RGB:

                    // Copy individual bitmaps to color bitmap
                    if (m_bitmapMask1 != null)
                    {
                        if (Bitmapx.CopyBitplaneR(m_bitmapMask1, ref m_bitmapOutput) == false)
                        {
                            return false;
                        }
                    }
                    if (m_bitmapMask2 != null)
                    {
                        if (Bitmapx.CopyBitplaneG(m_bitmapMask2, ref m_bitmapOutput) == false)
                        {
                            return false;
                        }
                    }

                    // Update RGB bitmap with blendmap to create splatmap
                    if (QUAMERA.HMES.Splatmap.Bitmapx.SplatBlendRGB(Common.eSplatmapMode, ref m_bitmapOutput, ref m_bitmapOutputA) == false)
                    {
                        return false;
                    }
                    // Copies the blend result into the blue plane of the colour output.
                    if (Bitmapx.CopyBitplaneB(m_bitmapOutputA, ref m_bitmapOutput) == false)
                    {
                        return false;
                    }

                    // Save
                    Bitmapx.Dispose(ref m_bitmapMask4);
                    // Mask 4 becomes a clone of the blend plane for its preview; the previous
                    // clone is disposed first.
                    m_bitmapMask4 = (Bitmap)m_bitmapOutputA.Clone();
                    break;

                // RGBA and any format not listed: masks 1 to 3 fill RGB and the blend plane stays
                // in the blend bitmap, shown by the A view.
                case Common.EBitmapFileFormat.Bpp32RGBA:
                default:

                    // Copy individual bitmaps to color bitmap
                    if (m_bitmapMask1 != null)
                    {
                        if (Bitmapx.CopyBitplaneR(m_bitmapMask1, ref m_bitmapOutput) == false)
                        {
                            return false;
                        }
                    }
                    if (m_bitmapMask2 != null)
                    {
                        if (Bitmapx.CopyBitplaneG(m_bitmapMask2, ref m_bitmapOutput) == false)
                        {
                            return false;
                        }
                    }
                    if (m_bitmapMask3 != null)
                    {
                        if (Bitmapx.CopyBitplaneB(m_bitmapMask3, ref m_bitmapOutput) == false)
                        {
                            return false;
                        }
                    }

                    // Update RGB bitmap with blendmap to create splatmap
                    if (QUAMERA.HMES.Splatmap.Bitmapx.SplatBlendRGB(Common.eSplatmapMode, ref m_bitmapOutput, ref m_bitmapOutputA) == false)
                    {
                        return false;
                    }

                    // Copy A-plane to alpha bitmap
                    Bitmapx.Dispose(ref m_bitmapMask4);
                    m_bitmapMask4 = (Bitmap)m_bitmapOutputA.Clone();
                    break;

                // RGBAK: masks 1 to 3 fill RGB, the user's mask 4 goes into the blend bitmap, and
                // SplatBlendRGBA also fills the K bitmap.
                case Common.EBitmapFileFormat.Bpp32RGBAK:

                    // Copy individual bitmaps to color bitmap
                    if (m_bitmapMask1 != null)
                    {
                        if (Bitmapx.CopyBitplaneR(m_bitmapMask1, ref m_bitmapOutput) == false)
                        {
                            return false;
                        }
                    }
                    if (m_bitmapMask2 != null)
                    {
                        if (Bitmapx.CopyBitplaneG(m_bitmapMask2, ref m_bitmapOutput) == false)
                        {
                            return false;
                        }
                    }
                    if (m_bitmapMask3 != null)
                    {
                        if (Bitmapx.CopyBitplaneB(m_bitmapMask3, ref m_bitmapOutput) == false)
                        {
                            return false;
                        }
                    }

                    // Copy individual bitmaps to output image
                    if (m_bitmapMask4 != null)
                    {
                        // Copies mask 4's red values into all three colour planes of the blend
                        // bitmap before blending.
                        if (Bitmapx.CopyBitplaneRtoRGB(m_bitmapMask4, ref m_bitmapOutputA) == false)
                        {
                            return false;
                        }
                    }

                    // Update RGB bitmap with blendmap to create splatmap
                    if (QUAMERA.HMES.Splatmap.Bitmapx.SplatBlendRGBA(Common.eSplatmapMode, ref m_bitmapOutput, ref m_bitmapOutputA, ref m_bitmapOutputK) == false)
                    {
                        return false;
                    }
                    break;
            }

            // Return result
            return true;
        }

        /// <summary>
        /// Closes the wait form opened by any of the Show methods below.
        /// </summary>
        private void ProgressPanelHide()
        {
            SplashScreenManagerx.CloseWaitForm();
        }

        /// <summary>
        /// The wait methods differ only in their resource text; each shows over this form.
        /// </summary>
        private void ProgressPanelShowBitplaning()
        {
            SplashScreenManagerx.ShowWaitForm(this, QUAMERA.HMES.Properties.Resources.z_Progress_Bitplaning);
        }

        private void ProgressPanelShowDeleting()
        {
            SplashScreenManagerx.ShowWaitForm(this, QUAMERA.HMES.Properties.Resources.z_Progress_Deleting);
        }

        private void ProgressPanelShowLoading()
        {
            SplashScreenManagerx.ShowWaitForm(this, QUAMERA.HMES.Properties.Resources.z_Progress_Loading);
        }

        private void ProgressPanelShowModifying()
        {
            SplashScreenManagerx.ShowWaitForm(this, QUAMERA.HMES.Properties.Resources.z_Progress_Modifying);
        }

        private void ProgressPanelShowSaving()
        {
            SplashScreenManagerx.ShowWaitForm(this, QUAMERA.HMES.Properties.Resources.z_Progress_Saving);
        }

        /// <summary>
        /// Statistics text shown while a mask slot is empty.
        /// </summary>
        private string StatisticsInformationDefault()
        {
            return QUAMERA.HMES.Properties.Resources.zFormMaskCreator_Statistics_Default;
        }

        /// <summary>
        /// Builds a size line from the width, the multiplication symbol resource, the height, a
        /// space and the gray 8 label, for example 512, symbol, 512, label.
        /// </summary>
        private string StatisticsInformationShow(int iWidth, int iHeight)
        {
            return System.Convert.ToString(iWidth) + QUAMERA.HMES.Properties.Resources.z_Symbol_Multiplication + System.Convert.ToString(iHeight) + " " + QUAMERA.HMES.Properties.Resources.zFormMaskCreator_Statistics_Text_Gray8;
        }

        /// <summary>
        /// Estimates memory as one output-sized 32bpp bitmap for each non-null bitmap field, up to
        /// twelve; shows zero when no colour output exists.
        /// </summary>
        private void ShowMemoryUsage()
        {
            long iMagicNumber;
            long iNumberOfMasks;
            long iMemorySize;

            // Test if main bitmap is loaded
            if (m_bitmapOutput == null)
            {
                labelControlMemoryUsage.Text = Stringx.FormatMemorySize(0);
                return;
            }

            // Magic number equals number of bytes used by one output sized image
            iMagicNumber = m_bitmapOutput.Width * m_bitmapOutput.Height * 4;

            // Count the number of masks loaded and the number of output images
            iNumberOfMasks = 0;
            // Each bitmap is counted at the output's size. Example: 1024x1024 gives 4,194,304
            // bytes each; with mask 1 loaded in RGBA there are mask 1, mask 4, three outputs and
            // three display copies, eight in all, for 33,554,432 bytes.
            if (m_bitmapMask1 != null)
            {
                iNumberOfMasks = iNumberOfMasks + 1;
            }
            if (m_bitmapMask2 != null)
            {
                iNumberOfMasks = iNumberOfMasks + 1;
            }
            if (m_bitmapMask3 != null)
            {
                iNumberOfMasks = iNumberOfMasks + 1;
            }
            if (m_bitmapMask4 != null)
            {
                iNumberOfMasks = iNumberOfMasks + 1;
            }
            // The colour output is always counted here, since the method returned early when it
            // was null.
            if (m_bitmapOutput != null)
            {
                iNumberOfMasks = iNumberOfMasks + 1;
            }
            if (m_bitmapOutputA != null)
            {
                iNumberOfMasks = iNumberOfMasks + 1;
            }
            if (m_bitmapOutputK != null)
            {
                iNumberOfMasks = iNumberOfMasks + 1;
            }
            if (m_bitmapBufferMask1 != null)
            {
                iNumberOfMasks = iNumberOfMasks + 1;
            }
            if (m_bitmapBufferMask2 != null)
            {
                iNumberOfMasks = iNumberOfMasks + 1;
            }
            if (m_bitmapBufferMask3 != null)
            {
                iNumberOfMasks = iNumberOfMasks + 1;
            }
            if (m_bitmapBufferMask4 != null)
            {
                iNumberOfMasks = iNumberOfMasks + 1;
            }
            if (m_bitmapBufferOutput != null)
            {
                iNumberOfMasks = iNumberOfMasks + 1;
            }

            // Get total memory size
            iMemorySize = iMagicNumber * iNumberOfMasks;

            // Update display
            labelControlMemoryUsage.Text = Stringx.JoinWithSpace(QUAMERA.HMES.Properties.Resources.zFormSplatmapCreator_MemoryUsed, Stringx.FormatMemorySize(iMemorySize, 2));
        }

        #endregion

        #region Private Type Definitions

        /// <summary>
        /// Edit passed to the FlipRotate methods through the worker argument.
        /// </summary>
        private enum EFlipRotateType
        {
            FlipHorizontal = 0,
            FlipVertical,
            Rotate90
        }

        /// <summary>
        /// Output bitmap shown in the preview; the values match the RGB, A and K check buttons.
        /// </summary>
        private enum EViewMode
        {
            RGB = 0,
            A,
            K
        }

        #endregion

        #region Designer

        /// <summary>
        /// Designer component container, disposed in Dispose; the bitmaps are released separately
        /// in FormClosed.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.GroupControl groupControlMask1;
        private DevExpress.XtraEditors.LabelControl labelControlMask1File;
        private DevExpress.XtraEditors.ButtonEdit buttonEditMask1File;
        private DevExpress.XtraEditors.GroupControl groupControlMask2;
        private DevExpress.XtraEditors.ButtonEdit buttonEditMask2File;
        private DevExpress.XtraEditors.LabelControl labelControlMask2File;
        private DevExpress.XtraEditors.GroupControl groupControlMask3;
        private DevExpress.XtraEditors.ButtonEdit buttonEditMask3File;
        private DevExpress.XtraEditors.LabelControl labelControlMask3File;
        private DevExpress.XtraEditors.GroupControl groupControlMask4;
        private DevExpress.XtraEditors.GroupControl groupControlOutput;
        private DevExpress.XtraEditors.ButtonEdit buttonEditOutputFile;
        private DevExpress.XtraEditors.LabelControl labelControlOutputFile;
        private DevExpress.XtraEditors.SimpleButton simpleButtonClose;
        private DevExpress.XtraEditors.CheckButton checkButtonOutputViewA;
        private DevExpress.XtraEditors.CheckButton checkButtonOutputViewRGB;
        private DevExpress.XtraEditors.LabelControl labelControlOutputView;
        private DevExpress.XtraEditors.SimpleButton simpleButtonMask1Rotate90;
        private DevExpress.XtraEditors.SimpleButton simpleButtonMask1FlipVertical;
        private DevExpress.XtraEditors.SimpleButton simpleButtonMask1FlipHorizontal;
        private DevExpress.XtraEditors.LabelControl labelControlMask1Edit;
        private DevExpress.XtraEditors.SimpleButton simpleButtonMask2Rotate90;
        private DevExpress.XtraEditors.SimpleButton simpleButtonMask2FlipVertical;
        private DevExpress.XtraEditors.SimpleButton simpleButtonMask2FlipHorizontal;
        private DevExpress.XtraEditors.LabelControl labelControlMask2Edit;
        private DevExpress.XtraEditors.SimpleButton simpleButtonMask3Rotate90;
        private DevExpress.XtraEditors.SimpleButton simpleButtonMask3FlipVertical;
        private DevExpress.XtraEditors.SimpleButton simpleButtonMask3FlipHorizontal;
        private DevExpress.XtraEditors.LabelControl labelControlMask3Edit;
        private DevExpress.XtraEditors.LabelControl labelControlMask1StatisticsValue;
        private DevExpress.XtraEditors.LabelControl labelControlMask1Statistics;
        private DevExpress.XtraEditors.LabelControl labelControlMask2StatisticsValue;
        private DevExpress.XtraEditors.LabelControl labelControlMask2Statistics;
        private DevExpress.XtraEditors.LabelControl labelControlMask3StatisticsValue;
        private DevExpress.XtraEditors.LabelControl labelControlMask3Statistics;
        private DevExpress.XtraEditors.SimpleButton simpleButtonNew;
        private DevExpress.XtraEditors.PictureEdit pictureEditMask1;
        private DevExpress.XtraEditors.PictureEdit pictureEditMask2;
        private DevExpress.XtraEditors.PictureEdit pictureEditMask3;
        private DevExpress.XtraEditors.PictureEdit pictureEditMask4;
        private DevExpress.XtraEditors.PictureEdit pictureEditOutput;
        /// <summary>
        /// Its text is set per format in SetControlsToFormFormat, and it is hidden in RGBAK.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl labelControlMask4Information;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditSettingsFormat;
        private DevExpress.XtraEditors.LabelControl labelControlSettingsFormat;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditSettingsMode;
        private DevExpress.XtraEditors.LabelControl labelControlSettingsMode;
        private DevExpress.XtraEditors.GroupControl groupControlSettings;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOutputZoom100;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOutputZoomToFit;
        private DevExpress.XtraEditors.LabelControl labelControlOutputInfo2;
        private DevExpress.XtraEditors.LabelControl labelControlOutputInfo1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOutputZoom200;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOutputZoom50;
        /// <summary>
        /// Shows the designer text of one thread; no code here changes it.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl labelControlThreadCount;
        private DevExpress.XtraEditors.LabelControl labelControlMask4StatisticsValue;
        private DevExpress.XtraEditors.LabelControl labelControlMask4Statistics;
        private DevExpress.XtraEditors.SimpleButton simpleButtonMask4Rotate90;
        private DevExpress.XtraEditors.SimpleButton simpleButtonMask4FlipVertical;
        private DevExpress.XtraEditors.SimpleButton simpleButtonMask4FlipHorizontal;
        private DevExpress.XtraEditors.LabelControl labelControlMask4Edit;
        private DevExpress.XtraEditors.ButtonEdit buttonEditMask4File;
        private DevExpress.XtraEditors.LabelControl labelControlMask4File;
        /// <summary>
        /// Visible only in RGBAK.
        /// </summary>
        private DevExpress.XtraEditors.CheckButton checkButtonOutputViewK;
        /// <summary>
        /// Updated by ShowMemoryUsage after loads, deletes and resets.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl labelControlMemoryUsage;

        /// <summary>
        /// Disposes the designer components only; the bitmaps and the worker are released in
        /// FormClosed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: creates the controls, sets positions and texts, and wires every handler
        /// above, including Load, Shown, FormClosing and FormClosed, and drag events on the four
        /// mask previews but not on the output preview.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupControlMask1 = new DevExpress.XtraEditors.GroupControl();
            this.pictureEditMask1 = new DevExpress.XtraEditors.PictureEdit();
            this.labelControlMask1StatisticsValue = new DevExpress.XtraEditors.LabelControl();
            this.labelControlMask1Statistics = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonMask1Rotate90 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonMask1FlipVertical = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonMask1FlipHorizontal = new DevExpress.XtraEditors.SimpleButton();
            this.labelControlMask1Edit = new DevExpress.XtraEditors.LabelControl();
            this.buttonEditMask1File = new DevExpress.XtraEditors.ButtonEdit();
            this.labelControlMask1File = new DevExpress.XtraEditors.LabelControl();
            this.groupControlMask2 = new DevExpress.XtraEditors.GroupControl();
            this.pictureEditMask2 = new DevExpress.XtraEditors.PictureEdit();
            this.labelControlMask2StatisticsValue = new DevExpress.XtraEditors.LabelControl();
            this.labelControlMask2Statistics = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonMask2Rotate90 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonMask2FlipVertical = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonMask2FlipHorizontal = new DevExpress.XtraEditors.SimpleButton();
            this.labelControlMask2Edit = new DevExpress.XtraEditors.LabelControl();
            this.buttonEditMask2File = new DevExpress.XtraEditors.ButtonEdit();
            this.labelControlMask2File = new DevExpress.XtraEditors.LabelControl();
            this.groupControlMask3 = new DevExpress.XtraEditors.GroupControl();
            this.pictureEditMask3 = new DevExpress.XtraEditors.PictureEdit();
            this.labelControlMask3StatisticsValue = new DevExpress.XtraEditors.LabelControl();
            this.labelControlMask3Statistics = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonMask3Rotate90 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonMask3FlipVertical = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonMask3FlipHorizontal = new DevExpress.XtraEditors.SimpleButton();
            this.labelControlMask3Edit = new DevExpress.XtraEditors.LabelControl();
            this.buttonEditMask3File = new DevExpress.XtraEditors.ButtonEdit();
            this.labelControlMask3File = new DevExpress.XtraEditors.LabelControl();
            this.groupControlMask4 = new DevExpress.XtraEditors.GroupControl();
            this.labelControlMask4StatisticsValue = new DevExpress.XtraEditors.LabelControl();
            this.labelControlMask4Statistics = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonMask4Rotate90 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonMask4FlipVertical = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonMask4FlipHorizontal = new DevExpress.XtraEditors.SimpleButton();
            this.labelControlMask4Edit = new DevExpress.XtraEditors.LabelControl();
            this.buttonEditMask4File = new DevExpress.XtraEditors.ButtonEdit();
            this.labelControlMask4File = new DevExpress.XtraEditors.LabelControl();
            this.labelControlMask4Information = new DevExpress.XtraEditors.LabelControl();
            this.pictureEditMask4 = new DevExpress.XtraEditors.PictureEdit();
            this.groupControlOutput = new DevExpress.XtraEditors.GroupControl();
            this.labelControlMemoryUsage = new DevExpress.XtraEditors.LabelControl();
            this.checkButtonOutputViewK = new DevExpress.XtraEditors.CheckButton();
            this.labelControlThreadCount = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonOutputZoom200 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonOutputZoom50 = new DevExpress.XtraEditors.SimpleButton();
            this.labelControlOutputInfo2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControlOutputInfo1 = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonOutputZoom100 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonOutputZoomToFit = new DevExpress.XtraEditors.SimpleButton();
            this.pictureEditOutput = new DevExpress.XtraEditors.PictureEdit();
            this.checkButtonOutputViewA = new DevExpress.XtraEditors.CheckButton();
            this.checkButtonOutputViewRGB = new DevExpress.XtraEditors.CheckButton();
            this.labelControlOutputView = new DevExpress.XtraEditors.LabelControl();
            this.buttonEditOutputFile = new DevExpress.XtraEditors.ButtonEdit();
            this.labelControlOutputFile = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEditSettingsMode = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControlSettingsMode = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEditSettingsFormat = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControlSettingsFormat = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonClose = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonNew = new DevExpress.XtraEditors.SimpleButton();
            this.groupControlSettings = new DevExpress.XtraEditors.GroupControl();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlMask1)).BeginInit();
            this.groupControlMask1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditMask1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditMask1File.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlMask2)).BeginInit();
            this.groupControlMask2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditMask2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditMask2File.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlMask3)).BeginInit();
            this.groupControlMask3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditMask3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditMask3File.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlMask4)).BeginInit();
            this.groupControlMask4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditMask4File.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditMask4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlOutput)).BeginInit();
            this.groupControlOutput.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditOutput.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditOutputFile.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditSettingsMode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditSettingsFormat.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlSettings)).BeginInit();
            this.groupControlSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupControlMask1
            // 
            this.groupControlMask1.Controls.Add(this.pictureEditMask1);
            this.groupControlMask1.Controls.Add(this.labelControlMask1StatisticsValue);
            this.groupControlMask1.Controls.Add(this.labelControlMask1Statistics);
            this.groupControlMask1.Controls.Add(this.simpleButtonMask1Rotate90);
            this.groupControlMask1.Controls.Add(this.simpleButtonMask1FlipVertical);
            this.groupControlMask1.Controls.Add(this.simpleButtonMask1FlipHorizontal);
            this.groupControlMask1.Controls.Add(this.labelControlMask1Edit);
            this.groupControlMask1.Controls.Add(this.buttonEditMask1File);
            this.groupControlMask1.Controls.Add(this.labelControlMask1File);
            this.groupControlMask1.Location = new System.Drawing.Point(12, 100);
            this.groupControlMask1.Name = "groupControlMask1";
            this.groupControlMask1.Size = new System.Drawing.Size(422, 137);
            this.groupControlMask1.TabIndex = 3;
            this.groupControlMask1.Text = "Mask 1 - Red Channel";
            // 
            // pictureEditMask1
            // 
            this.pictureEditMask1.Cursor = System.Windows.Forms.Cursors.Default;
            this.pictureEditMask1.Location = new System.Drawing.Point(314, 28);
            this.pictureEditMask1.Name = "pictureEditMask1";
            this.pictureEditMask1.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pictureEditMask1.Size = new System.Drawing.Size(100, 100);
            this.pictureEditMask1.TabIndex = 8;
            this.pictureEditMask1.DragDrop += new System.Windows.Forms.DragEventHandler(this.pictureEditMask1_DragDrop);
            this.pictureEditMask1.DragEnter += new System.Windows.Forms.DragEventHandler(this.pictureEditMask1_DragEnter);
            // 
            // labelControlMask1StatisticsValue
            // 
            this.labelControlMask1StatisticsValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlMask1StatisticsValue.Location = new System.Drawing.Point(82, 87);
            this.labelControlMask1StatisticsValue.Margin = new System.Windows.Forms.Padding(3, 7, 3, 3);
            this.labelControlMask1StatisticsValue.Name = "labelControlMask1StatisticsValue";
            this.labelControlMask1StatisticsValue.Size = new System.Drawing.Size(219, 15);
            this.labelControlMask1StatisticsValue.TabIndex = 7;
            this.labelControlMask1StatisticsValue.Text = "-";
            // 
            // labelControlMask1Statistics
            // 
            this.labelControlMask1Statistics.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlMask1Statistics.Location = new System.Drawing.Point(11, 87);
            this.labelControlMask1Statistics.Name = "labelControlMask1Statistics";
            this.labelControlMask1Statistics.Size = new System.Drawing.Size(65, 15);
            this.labelControlMask1Statistics.TabIndex = 6;
            this.labelControlMask1Statistics.Text = "Statistics:";
            // 
            // simpleButtonMask1Rotate90
            // 
            this.simpleButtonMask1Rotate90.Location = new System.Drawing.Point(232, 54);
            this.simpleButtonMask1Rotate90.Name = "simpleButtonMask1Rotate90";
            this.simpleButtonMask1Rotate90.Size = new System.Drawing.Size(69, 23);
            this.simpleButtonMask1Rotate90.TabIndex = 5;
            this.simpleButtonMask1Rotate90.Text = "Rotate 90";
            this.simpleButtonMask1Rotate90.Click += new System.EventHandler(this.simpleButtonMask1Rotate90_Click);
            this.simpleButtonMask1Rotate90.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonMask1Rotate90_HelpRequested);
            // 
            // simpleButtonMask1FlipVertical
            // 
            this.simpleButtonMask1FlipVertical.Location = new System.Drawing.Point(157, 54);
            this.simpleButtonMask1FlipVertical.Name = "simpleButtonMask1FlipVertical";
            this.simpleButtonMask1FlipVertical.Size = new System.Drawing.Size(69, 23);
            this.simpleButtonMask1FlipVertical.TabIndex = 4;
            this.simpleButtonMask1FlipVertical.Text = "Flip Vertical";
            this.simpleButtonMask1FlipVertical.Click += new System.EventHandler(this.simpleButtonMask1FlipVertical_Click);
            this.simpleButtonMask1FlipVertical.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonMask1FlipVertical_HelpRequested);
            // 
            // simpleButtonMask1FlipHorizontal
            // 
            this.simpleButtonMask1FlipHorizontal.Location = new System.Drawing.Point(82, 54);
            this.simpleButtonMask1FlipHorizontal.Name = "simpleButtonMask1FlipHorizontal";
            this.simpleButtonMask1FlipHorizontal.Size = new System.Drawing.Size(69, 23);
            this.simpleButtonMask1FlipHorizontal.TabIndex = 3;
            this.simpleButtonMask1FlipHorizontal.Text = "Flip Horiz";
            this.simpleButtonMask1FlipHorizontal.Click += new System.EventHandler(this.simpleButtonMask1FlipHorizontal_Click);
            this.simpleButtonMask1FlipHorizontal.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonMask1FlipHorizontal_HelpRequested);
            // 
            // labelControlMask1Edit
            // 
            this.labelControlMask1Edit.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlMask1Edit.Location = new System.Drawing.Point(11, 58);
            this.labelControlMask1Edit.Name = "labelControlMask1Edit";
            this.labelControlMask1Edit.Size = new System.Drawing.Size(65, 15);
            this.labelControlMask1Edit.TabIndex = 2;
            this.labelControlMask1Edit.Text = "Edit:";
            // 
            // buttonEditMask1File
            // 
            this.buttonEditMask1File.Location = new System.Drawing.Point(82, 28);
            this.buttonEditMask1File.Name = "buttonEditMask1File";
            this.buttonEditMask1File.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.buttonEditMask1File.Size = new System.Drawing.Size(219, 20);
            this.buttonEditMask1File.TabIndex = 1;
            this.buttonEditMask1File.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEditMask1File_ButtonClick);
            this.buttonEditMask1File.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.buttonEditMask1File_HelpRequested);
            this.buttonEditMask1File.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.buttonEditMask1File_KeyPress);
            // 
            // labelControlMask1File
            // 
            this.labelControlMask1File.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlMask1File.Location = new System.Drawing.Point(11, 30);
            this.labelControlMask1File.Margin = new System.Windows.Forms.Padding(9, 7, 3, 3);
            this.labelControlMask1File.Name = "labelControlMask1File";
            this.labelControlMask1File.Size = new System.Drawing.Size(65, 15);
            this.labelControlMask1File.TabIndex = 0;
            this.labelControlMask1File.Text = "File:";
            // 
            // groupControlMask2
            // 
            this.groupControlMask2.Controls.Add(this.pictureEditMask2);
            this.groupControlMask2.Controls.Add(this.labelControlMask2StatisticsValue);
            this.groupControlMask2.Controls.Add(this.labelControlMask2Statistics);
            this.groupControlMask2.Controls.Add(this.simpleButtonMask2Rotate90);
            this.groupControlMask2.Controls.Add(this.simpleButtonMask2FlipVertical);
            this.groupControlMask2.Controls.Add(this.simpleButtonMask2FlipHorizontal);
            this.groupControlMask2.Controls.Add(this.labelControlMask2Edit);
            this.groupControlMask2.Controls.Add(this.buttonEditMask2File);
            this.groupControlMask2.Controls.Add(this.labelControlMask2File);
            this.groupControlMask2.Location = new System.Drawing.Point(12, 243);
            this.groupControlMask2.Name = "groupControlMask2";
            this.groupControlMask2.Size = new System.Drawing.Size(422, 137);
            this.groupControlMask2.TabIndex = 4;
            this.groupControlMask2.Text = "Mask 2 - Green Channel";
            // 
            // pictureEditMask2
            // 
            this.pictureEditMask2.Cursor = System.Windows.Forms.Cursors.Default;
            this.pictureEditMask2.Location = new System.Drawing.Point(314, 28);
            this.pictureEditMask2.Name = "pictureEditMask2";
            this.pictureEditMask2.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pictureEditMask2.Size = new System.Drawing.Size(100, 100);
            this.pictureEditMask2.TabIndex = 8;
            this.pictureEditMask2.DragDrop += new System.Windows.Forms.DragEventHandler(this.pictureEditMask2_DragDrop);
            this.pictureEditMask2.DragEnter += new System.Windows.Forms.DragEventHandler(this.pictureEditMask2_DragEnter);
            // 
            // labelControlMask2StatisticsValue
            // 
            this.labelControlMask2StatisticsValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlMask2StatisticsValue.Location = new System.Drawing.Point(82, 87);
            this.labelControlMask2StatisticsValue.Margin = new System.Windows.Forms.Padding(3, 7, 3, 3);
            this.labelControlMask2StatisticsValue.Name = "labelControlMask2StatisticsValue";
            this.labelControlMask2StatisticsValue.Size = new System.Drawing.Size(219, 15);
            this.labelControlMask2StatisticsValue.TabIndex = 7;
            this.labelControlMask2StatisticsValue.Text = "-";
            // 
            // labelControlMask2Statistics
            // 
            this.labelControlMask2Statistics.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlMask2Statistics.Location = new System.Drawing.Point(11, 87);
            this.labelControlMask2Statistics.Name = "labelControlMask2Statistics";
            this.labelControlMask2Statistics.Size = new System.Drawing.Size(65, 15);
            this.labelControlMask2Statistics.TabIndex = 6;
            this.labelControlMask2Statistics.Text = "Statistics:";
            // 
            // simpleButtonMask2Rotate90
            // 
            this.simpleButtonMask2Rotate90.Location = new System.Drawing.Point(232, 54);
            this.simpleButtonMask2Rotate90.Name = "simpleButtonMask2Rotate90";
            this.simpleButtonMask2Rotate90.Size = new System.Drawing.Size(69, 23);
            this.simpleButtonMask2Rotate90.TabIndex = 5;
            this.simpleButtonMask2Rotate90.Text = "Rotate 90";
            this.simpleButtonMask2Rotate90.Click += new System.EventHandler(this.simpleButtonMask2Rotate90_Click);
            this.simpleButtonMask2Rotate90.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonMask2Rotate90_HelpRequested);
            // 
            // simpleButtonMask2FlipVertical
            // 
            this.simpleButtonMask2FlipVertical.Location = new System.Drawing.Point(157, 54);
            this.simpleButtonMask2FlipVertical.Name = "simpleButtonMask2FlipVertical";
            this.simpleButtonMask2FlipVertical.Size = new System.Drawing.Size(69, 23);
            this.simpleButtonMask2FlipVertical.TabIndex = 4;
            this.simpleButtonMask2FlipVertical.Text = "Flip Vertical";
            this.simpleButtonMask2FlipVertical.Click += new System.EventHandler(this.simpleButtonMask2FlipVertical_Click);
            this.simpleButtonMask2FlipVertical.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonMask2FlipVertical_HelpRequested);
            // 
            // simpleButtonMask2FlipHorizontal
            // 
            this.simpleButtonMask2FlipHorizontal.Location = new System.Drawing.Point(82, 54);
            this.simpleButtonMask2FlipHorizontal.Name = "simpleButtonMask2FlipHorizontal";
            this.simpleButtonMask2FlipHorizontal.Size = new System.Drawing.Size(69, 23);
            this.simpleButtonMask2FlipHorizontal.TabIndex = 3;
            this.simpleButtonMask2FlipHorizontal.Text = "Flip Horiz";
            this.simpleButtonMask2FlipHorizontal.Click += new System.EventHandler(this.simpleButtonMask2FlipHorizontal_Click);
            this.simpleButtonMask2FlipHorizontal.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonMask2FlipHorizontal_HelpRequested);
            // 
            // labelControlMask2Edit
            // 
            this.labelControlMask2Edit.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlMask2Edit.Location = new System.Drawing.Point(11, 58);
            this.labelControlMask2Edit.Margin = new System.Windows.Forms.Padding(6, 0, 3, 0);
            this.labelControlMask2Edit.Name = "labelControlMask2Edit";
            this.labelControlMask2Edit.Size = new System.Drawing.Size(65, 15);
            this.labelControlMask2Edit.TabIndex = 2;
            this.labelControlMask2Edit.Text = "Edit:";
            // 
            // buttonEditMask2File
            // 
            this.buttonEditMask2File.Location = new System.Drawing.Point(82, 28);
            this.buttonEditMask2File.Name = "buttonEditMask2File";
            this.buttonEditMask2File.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.buttonEditMask2File.Size = new System.Drawing.Size(219, 20);
            this.buttonEditMask2File.TabIndex = 1;
            this.buttonEditMask2File.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEditMask2File_ButtonClick);
            this.buttonEditMask2File.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.buttonEditMask2File_HelpRequested);
            this.buttonEditMask2File.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.buttonEditMask2File_KeyPress);
            // 
            // labelControlMask2File
            // 
            this.labelControlMask2File.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlMask2File.Location = new System.Drawing.Point(11, 30);
            this.labelControlMask2File.Margin = new System.Windows.Forms.Padding(9, 7, 3, 3);
            this.labelControlMask2File.Name = "labelControlMask2File";
            this.labelControlMask2File.Size = new System.Drawing.Size(65, 15);
            this.labelControlMask2File.TabIndex = 0;
            this.labelControlMask2File.Text = "File:";
            // 
            // groupControlMask3
            // 
            this.groupControlMask3.Controls.Add(this.pictureEditMask3);
            this.groupControlMask3.Controls.Add(this.labelControlMask3StatisticsValue);
            this.groupControlMask3.Controls.Add(this.labelControlMask3Statistics);
            this.groupControlMask3.Controls.Add(this.simpleButtonMask3Rotate90);
            this.groupControlMask3.Controls.Add(this.simpleButtonMask3FlipVertical);
            this.groupControlMask3.Controls.Add(this.simpleButtonMask3FlipHorizontal);
            this.groupControlMask3.Controls.Add(this.labelControlMask3Edit);
            this.groupControlMask3.Controls.Add(this.buttonEditMask3File);
            this.groupControlMask3.Controls.Add(this.labelControlMask3File);
            this.groupControlMask3.Location = new System.Drawing.Point(12, 386);
            this.groupControlMask3.Name = "groupControlMask3";
            this.groupControlMask3.Size = new System.Drawing.Size(422, 137);
            this.groupControlMask3.TabIndex = 5;
            this.groupControlMask3.Text = "Mask 3 - Blue Channel";
            // 
            // pictureEditMask3
            // 
            this.pictureEditMask3.Cursor = System.Windows.Forms.Cursors.Default;
            this.pictureEditMask3.Location = new System.Drawing.Point(314, 28);
            this.pictureEditMask3.Name = "pictureEditMask3";
            this.pictureEditMask3.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pictureEditMask3.Size = new System.Drawing.Size(100, 100);
            this.pictureEditMask3.TabIndex = 8;
            this.pictureEditMask3.DragDrop += new System.Windows.Forms.DragEventHandler(this.pictureEditMask3_DragDrop);
            this.pictureEditMask3.DragEnter += new System.Windows.Forms.DragEventHandler(this.pictureEditMask3_DragEnter);
            // 
            // labelControlMask3StatisticsValue
            // 
            this.labelControlMask3StatisticsValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlMask3StatisticsValue.Location = new System.Drawing.Point(82, 87);
            this.labelControlMask3StatisticsValue.Margin = new System.Windows.Forms.Padding(3, 7, 3, 3);
            this.labelControlMask3StatisticsValue.Name = "labelControlMask3StatisticsValue";
            this.labelControlMask3StatisticsValue.Size = new System.Drawing.Size(219, 15);
            this.labelControlMask3StatisticsValue.TabIndex = 7;
            this.labelControlMask3StatisticsValue.Text = "-";
            // 
            // labelControlMask3Statistics
            // 
            this.labelControlMask3Statistics.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlMask3Statistics.Location = new System.Drawing.Point(11, 87);
            this.labelControlMask3Statistics.Name = "labelControlMask3Statistics";
            this.labelControlMask3Statistics.Size = new System.Drawing.Size(65, 15);
            this.labelControlMask3Statistics.TabIndex = 6;
            this.labelControlMask3Statistics.Text = "Statistics:";
            // 
            // simpleButtonMask3Rotate90
            // 
            this.simpleButtonMask3Rotate90.Location = new System.Drawing.Point(232, 54);
            this.simpleButtonMask3Rotate90.Name = "simpleButtonMask3Rotate90";
            this.simpleButtonMask3Rotate90.Size = new System.Drawing.Size(69, 23);
            this.simpleButtonMask3Rotate90.TabIndex = 5;
            this.simpleButtonMask3Rotate90.Text = "Rotate 90";
            this.simpleButtonMask3Rotate90.Click += new System.EventHandler(this.simpleButtonMask3Rotate90_Click);
            this.simpleButtonMask3Rotate90.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonMask3Rotate90_HelpRequested);
            // 
            // simpleButtonMask3FlipVertical
            // 
            this.simpleButtonMask3FlipVertical.Location = new System.Drawing.Point(157, 54);
            this.simpleButtonMask3FlipVertical.Name = "simpleButtonMask3FlipVertical";
            this.simpleButtonMask3FlipVertical.Size = new System.Drawing.Size(69, 23);
            this.simpleButtonMask3FlipVertical.TabIndex = 4;
            this.simpleButtonMask3FlipVertical.Text = "Flip Vertical";
            this.simpleButtonMask3FlipVertical.Click += new System.EventHandler(this.simpleButtonMask3FlipVertical_Click);
            this.simpleButtonMask3FlipVertical.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonMask3FlipVertical_HelpRequested);
            // 
            // simpleButtonMask3FlipHorizontal
            // 
            this.simpleButtonMask3FlipHorizontal.Location = new System.Drawing.Point(82, 54);
            this.simpleButtonMask3FlipHorizontal.Name = "simpleButtonMask3FlipHorizontal";
            this.simpleButtonMask3FlipHorizontal.Size = new System.Drawing.Size(69, 23);
            this.simpleButtonMask3FlipHorizontal.TabIndex = 3;
            this.simpleButtonMask3FlipHorizontal.Text = "Flip Horiz";
            this.simpleButtonMask3FlipHorizontal.Click += new System.EventHandler(this.simpleButtonMask3FlipHorizontal_Click);
            this.simpleButtonMask3FlipHorizontal.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonMask3FlipHorizontal_HelpRequested);
            // 
            // labelControlMask3Edit
            // 
            this.labelControlMask3Edit.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlMask3Edit.Location = new System.Drawing.Point(11, 58);
            this.labelControlMask3Edit.Name = "labelControlMask3Edit";
            this.labelControlMask3Edit.Size = new System.Drawing.Size(65, 15);
            this.labelControlMask3Edit.TabIndex = 2;
            this.labelControlMask3Edit.Text = "Edit:";
            // 
            // buttonEditMask3File
            // 
            this.buttonEditMask3File.Location = new System.Drawing.Point(82, 28);
            this.buttonEditMask3File.Name = "buttonEditMask3File";
            this.buttonEditMask3File.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.buttonEditMask3File.Size = new System.Drawing.Size(219, 20);
            this.buttonEditMask3File.TabIndex = 1;
            this.buttonEditMask3File.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEditMask3File_ButtonClick);
            this.buttonEditMask3File.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.buttonEditMask3File_HelpRequested);
            this.buttonEditMask3File.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.buttonEditMask3File_KeyPress);
            // 
            // labelControlMask3File
            // 
            this.labelControlMask3File.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlMask3File.Location = new System.Drawing.Point(11, 30);
            this.labelControlMask3File.Margin = new System.Windows.Forms.Padding(9, 7, 3, 3);
            this.labelControlMask3File.Name = "labelControlMask3File";
            this.labelControlMask3File.Size = new System.Drawing.Size(65, 15);
            this.labelControlMask3File.TabIndex = 0;
            this.labelControlMask3File.Text = "File:";
            // 
            // groupControlMask4
            // 
            this.groupControlMask4.Controls.Add(this.labelControlMask4StatisticsValue);
            this.groupControlMask4.Controls.Add(this.labelControlMask4Statistics);
            this.groupControlMask4.Controls.Add(this.simpleButtonMask4Rotate90);
            this.groupControlMask4.Controls.Add(this.simpleButtonMask4FlipVertical);
            this.groupControlMask4.Controls.Add(this.simpleButtonMask4FlipHorizontal);
            this.groupControlMask4.Controls.Add(this.labelControlMask4Edit);
            this.groupControlMask4.Controls.Add(this.buttonEditMask4File);
            this.groupControlMask4.Controls.Add(this.labelControlMask4File);
            this.groupControlMask4.Controls.Add(this.labelControlMask4Information);
            this.groupControlMask4.Controls.Add(this.pictureEditMask4);
            this.groupControlMask4.Location = new System.Drawing.Point(12, 529);
            this.groupControlMask4.Name = "groupControlMask4";
            this.groupControlMask4.Size = new System.Drawing.Size(422, 137);
            this.groupControlMask4.TabIndex = 6;
            this.groupControlMask4.Text = "Mask 4 - Alpha Channel - Base Map";
            // 
            // labelControlMask4StatisticsValue
            // 
            this.labelControlMask4StatisticsValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlMask4StatisticsValue.Location = new System.Drawing.Point(82, 90);
            this.labelControlMask4StatisticsValue.Margin = new System.Windows.Forms.Padding(3, 7, 3, 3);
            this.labelControlMask4StatisticsValue.Name = "labelControlMask4StatisticsValue";
            this.labelControlMask4StatisticsValue.Size = new System.Drawing.Size(219, 15);
            this.labelControlMask4StatisticsValue.TabIndex = 7;
            this.labelControlMask4StatisticsValue.Text = "-";
            // 
            // labelControlMask4Statistics
            // 
            this.labelControlMask4Statistics.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlMask4Statistics.Location = new System.Drawing.Point(11, 90);
            this.labelControlMask4Statistics.Name = "labelControlMask4Statistics";
            this.labelControlMask4Statistics.Size = new System.Drawing.Size(65, 15);
            this.labelControlMask4Statistics.TabIndex = 6;
            this.labelControlMask4Statistics.Text = "Statistics:";
            // 
            // simpleButtonMask4Rotate90
            // 
            this.simpleButtonMask4Rotate90.Location = new System.Drawing.Point(232, 57);
            this.simpleButtonMask4Rotate90.Name = "simpleButtonMask4Rotate90";
            this.simpleButtonMask4Rotate90.Size = new System.Drawing.Size(69, 23);
            this.simpleButtonMask4Rotate90.TabIndex = 5;
            this.simpleButtonMask4Rotate90.Text = "Rotate 90";
            this.simpleButtonMask4Rotate90.Click += new System.EventHandler(this.simpleButtonMask4Rotate90_Click);
            this.simpleButtonMask4Rotate90.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonMask4Rotate90_HelpRequested);
            // 
            // simpleButtonMask4FlipVertical
            // 
            this.simpleButtonMask4FlipVertical.Location = new System.Drawing.Point(157, 57);
            this.simpleButtonMask4FlipVertical.Name = "simpleButtonMask4FlipVertical";
            this.simpleButtonMask4FlipVertical.Size = new System.Drawing.Size(69, 23);
            this.simpleButtonMask4FlipVertical.TabIndex = 4;
            this.simpleButtonMask4FlipVertical.Text = "Flip Vertical";
            this.simpleButtonMask4FlipVertical.Click += new System.EventHandler(this.simpleButtonMask4FlipVertical_Click);
            this.simpleButtonMask4FlipVertical.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonMask4FlipVertical_HelpRequested);
            // 
            // simpleButtonMask4FlipHorizontal
            // 
            this.simpleButtonMask4FlipHorizontal.Location = new System.Drawing.Point(82, 57);
            this.simpleButtonMask4FlipHorizontal.Name = "simpleButtonMask4FlipHorizontal";
            this.simpleButtonMask4FlipHorizontal.Size = new System.Drawing.Size(69, 23);
            this.simpleButtonMask4FlipHorizontal.TabIndex = 3;
            this.simpleButtonMask4FlipHorizontal.Text = "Flip Horiz";
            this.simpleButtonMask4FlipHorizontal.Click += new System.EventHandler(this.simpleButtonMask4FlipHorizontal_Click);
            this.simpleButtonMask4FlipHorizontal.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonMask4FlipHorizontal_HelpRequested);
            // 
            // labelControlMask4Edit
            // 
            this.labelControlMask4Edit.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlMask4Edit.Location = new System.Drawing.Point(11, 61);
            this.labelControlMask4Edit.Name = "labelControlMask4Edit";
            this.labelControlMask4Edit.Size = new System.Drawing.Size(65, 15);
            this.labelControlMask4Edit.TabIndex = 2;
            this.labelControlMask4Edit.Text = "Edit:";
            // 
            // buttonEditMask4File
            // 
            this.buttonEditMask4File.Location = new System.Drawing.Point(82, 31);
            this.buttonEditMask4File.Name = "buttonEditMask4File";
            this.buttonEditMask4File.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.buttonEditMask4File.Size = new System.Drawing.Size(219, 20);
            this.buttonEditMask4File.TabIndex = 1;
            this.buttonEditMask4File.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEditMask4File_ButtonClick);
            this.buttonEditMask4File.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.buttonEditMask4File_HelpRequested);
            this.buttonEditMask4File.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.buttonEditMask4File_KeyPress);
            // 
            // labelControlMask4File
            // 
            this.labelControlMask4File.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlMask4File.Location = new System.Drawing.Point(11, 33);
            this.labelControlMask4File.Margin = new System.Windows.Forms.Padding(9, 7, 3, 3);
            this.labelControlMask4File.Name = "labelControlMask4File";
            this.labelControlMask4File.Size = new System.Drawing.Size(65, 15);
            this.labelControlMask4File.TabIndex = 0;
            this.labelControlMask4File.Text = "File:";
            // 
            // labelControlMask4Information
            // 
            this.labelControlMask4Information.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlMask4Information.Location = new System.Drawing.Point(11, 113);
            this.labelControlMask4Information.Name = "labelControlMask4Information";
            this.labelControlMask4Information.Size = new System.Drawing.Size(290, 15);
            this.labelControlMask4Information.TabIndex = 8;
            this.labelControlMask4Information.Text = "This mask is automatically generated from masks 1,2,3.";
            // 
            // pictureEditMask4
            // 
            this.pictureEditMask4.Cursor = System.Windows.Forms.Cursors.Default;
            this.pictureEditMask4.Location = new System.Drawing.Point(314, 28);
            this.pictureEditMask4.Name = "pictureEditMask4";
            this.pictureEditMask4.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pictureEditMask4.Size = new System.Drawing.Size(100, 100);
            this.pictureEditMask4.TabIndex = 9;
            this.pictureEditMask4.DragDrop += new System.Windows.Forms.DragEventHandler(this.pictureEditMask4_DragDrop);
            this.pictureEditMask4.DragEnter += new System.Windows.Forms.DragEventHandler(this.pictureEditMask4_DragEnter);
            // 
            // groupControlOutput
            // 
            this.groupControlOutput.Controls.Add(this.labelControlMemoryUsage);
            this.groupControlOutput.Controls.Add(this.checkButtonOutputViewK);
            this.groupControlOutput.Controls.Add(this.labelControlThreadCount);
            this.groupControlOutput.Controls.Add(this.simpleButtonOutputZoom200);
            this.groupControlOutput.Controls.Add(this.simpleButtonOutputZoom50);
            this.groupControlOutput.Controls.Add(this.labelControlOutputInfo2);
            this.groupControlOutput.Controls.Add(this.labelControlOutputInfo1);
            this.groupControlOutput.Controls.Add(this.simpleButtonOutputZoom100);
            this.groupControlOutput.Controls.Add(this.simpleButtonOutputZoomToFit);
            this.groupControlOutput.Controls.Add(this.pictureEditOutput);
            this.groupControlOutput.Controls.Add(this.checkButtonOutputViewA);
            this.groupControlOutput.Controls.Add(this.checkButtonOutputViewRGB);
            this.groupControlOutput.Controls.Add(this.labelControlOutputView);
            this.groupControlOutput.Controls.Add(this.buttonEditOutputFile);
            this.groupControlOutput.Controls.Add(this.labelControlOutputFile);
            this.groupControlOutput.Location = new System.Drawing.Point(440, 12);
            this.groupControlOutput.Name = "groupControlOutput";
            this.groupControlOutput.Size = new System.Drawing.Size(538, 654);
            this.groupControlOutput.TabIndex = 7;
            this.groupControlOutput.Text = "Output";
            // 
            // labelControlMemoryUsage
            // 
            this.labelControlMemoryUsage.Appearance.Options.UseTextOptions = true;
            this.labelControlMemoryUsage.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControlMemoryUsage.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlMemoryUsage.Location = new System.Drawing.Point(327, 630);
            this.labelControlMemoryUsage.Margin = new System.Windows.Forms.Padding(9, 6, 3, 0);
            this.labelControlMemoryUsage.Name = "labelControlMemoryUsage";
            this.labelControlMemoryUsage.Size = new System.Drawing.Size(200, 15);
            this.labelControlMemoryUsage.TabIndex = 14;
            this.labelControlMemoryUsage.Text = "MB";
            // 
            // checkButtonOutputViewK
            // 
            this.checkButtonOutputViewK.Location = new System.Drawing.Point(160, 54);
            this.checkButtonOutputViewK.Name = "checkButtonOutputViewK";
            this.checkButtonOutputViewK.Size = new System.Drawing.Size(25, 23);
            this.checkButtonOutputViewK.TabIndex = 5;
            this.checkButtonOutputViewK.Text = "K";
            this.checkButtonOutputViewK.CheckedChanged += new System.EventHandler(this.checkButtonOutputViewK_CheckedChanged);
            this.checkButtonOutputViewK.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.checkButtonOutputViewK_HelpRequested);
            // 
            // labelControlThreadCount
            // 
            this.labelControlThreadCount.Appearance.Options.UseTextOptions = true;
            this.labelControlThreadCount.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControlThreadCount.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlThreadCount.Location = new System.Drawing.Point(427, 609);
            this.labelControlThreadCount.Margin = new System.Windows.Forms.Padding(9, 6, 3, 0);
            this.labelControlThreadCount.Name = "labelControlThreadCount";
            this.labelControlThreadCount.Size = new System.Drawing.Size(100, 15);
            this.labelControlThreadCount.TabIndex = 13;
            this.labelControlThreadCount.Text = "1 thread";
            // 
            // simpleButtonOutputZoom200
            // 
            this.simpleButtonOutputZoom200.Location = new System.Drawing.Point(344, 54);
            this.simpleButtonOutputZoom200.Name = "simpleButtonOutputZoom200";
            this.simpleButtonOutputZoom200.Size = new System.Drawing.Size(41, 23);
            this.simpleButtonOutputZoom200.TabIndex = 9;
            this.simpleButtonOutputZoom200.Text = "200%";
            this.simpleButtonOutputZoom200.Click += new System.EventHandler(this.simpleButtonOutputZoom200_Click);
            this.simpleButtonOutputZoom200.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonOutputZoom200_HelpRequested);
            // 
            // simpleButtonOutputZoom50
            // 
            this.simpleButtonOutputZoom50.Location = new System.Drawing.Point(250, 54);
            this.simpleButtonOutputZoom50.Name = "simpleButtonOutputZoom50";
            this.simpleButtonOutputZoom50.Size = new System.Drawing.Size(41, 23);
            this.simpleButtonOutputZoom50.TabIndex = 7;
            this.simpleButtonOutputZoom50.Text = "50%";
            this.simpleButtonOutputZoom50.Click += new System.EventHandler(this.simpleButtonOutputZoom50_Click);
            this.simpleButtonOutputZoom50.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonOutputZoom50_HelpRequested);
            // 
            // labelControlOutputInfo2
            // 
            this.labelControlOutputInfo2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlOutputInfo2.Location = new System.Drawing.Point(11, 630);
            this.labelControlOutputInfo2.Name = "labelControlOutputInfo2";
            this.labelControlOutputInfo2.Size = new System.Drawing.Size(200, 15);
            this.labelControlOutputInfo2.TabIndex = 12;
            this.labelControlOutputInfo2.Text = "Zoom: mouse wheel or keypad + and -";
            // 
            // labelControlOutputInfo1
            // 
            this.labelControlOutputInfo1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlOutputInfo1.Location = new System.Drawing.Point(11, 609);
            this.labelControlOutputInfo1.Margin = new System.Windows.Forms.Padding(9, 6, 3, 0);
            this.labelControlOutputInfo1.Name = "labelControlOutputInfo1";
            this.labelControlOutputInfo1.Size = new System.Drawing.Size(200, 15);
            this.labelControlOutputInfo1.TabIndex = 11;
            this.labelControlOutputInfo1.Text = "Pan: mouse left button";
            // 
            // simpleButtonOutputZoom100
            // 
            this.simpleButtonOutputZoom100.Location = new System.Drawing.Point(297, 54);
            this.simpleButtonOutputZoom100.Name = "simpleButtonOutputZoom100";
            this.simpleButtonOutputZoom100.Size = new System.Drawing.Size(41, 23);
            this.simpleButtonOutputZoom100.TabIndex = 8;
            this.simpleButtonOutputZoom100.Text = "100%";
            this.simpleButtonOutputZoom100.Click += new System.EventHandler(this.simpleButtonOutputZoom100_Click);
            this.simpleButtonOutputZoom100.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonOutputZoom100_HelpRequested);
            // 
            // simpleButtonOutputZoomToFit
            // 
            this.simpleButtonOutputZoomToFit.Location = new System.Drawing.Point(203, 54);
            this.simpleButtonOutputZoomToFit.Margin = new System.Windows.Forms.Padding(15, 3, 3, 3);
            this.simpleButtonOutputZoomToFit.Name = "simpleButtonOutputZoomToFit";
            this.simpleButtonOutputZoomToFit.Size = new System.Drawing.Size(41, 23);
            this.simpleButtonOutputZoomToFit.TabIndex = 6;
            this.simpleButtonOutputZoomToFit.Text = "Fit";
            this.simpleButtonOutputZoomToFit.Click += new System.EventHandler(this.simpleButtonOutputZoomToFit_Click);
            this.simpleButtonOutputZoomToFit.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonOutputZoomToFit_HelpRequested);
            // 
            // pictureEditOutput
            // 
            this.pictureEditOutput.Location = new System.Drawing.Point(11, 84);
            this.pictureEditOutput.Margin = new System.Windows.Forms.Padding(9, 9, 9, 3);
            this.pictureEditOutput.Name = "pictureEditOutput";
            this.pictureEditOutput.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pictureEditOutput.Size = new System.Drawing.Size(516, 516);
            this.pictureEditOutput.TabIndex = 10;
            // 
            // checkButtonOutputViewA
            // 
            this.checkButtonOutputViewA.Location = new System.Drawing.Point(129, 54);
            this.checkButtonOutputViewA.Name = "checkButtonOutputViewA";
            this.checkButtonOutputViewA.Size = new System.Drawing.Size(25, 23);
            this.checkButtonOutputViewA.TabIndex = 4;
            this.checkButtonOutputViewA.Text = "A";
            this.checkButtonOutputViewA.CheckedChanged += new System.EventHandler(this.checkButtonOutputViewA_CheckedChanged);
            this.checkButtonOutputViewA.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.checkButtonOutputViewA_HelpRequested);
            // 
            // checkButtonOutputViewRGB
            // 
            this.checkButtonOutputViewRGB.Location = new System.Drawing.Point(82, 54);
            this.checkButtonOutputViewRGB.Name = "checkButtonOutputViewRGB";
            this.checkButtonOutputViewRGB.Size = new System.Drawing.Size(41, 23);
            this.checkButtonOutputViewRGB.TabIndex = 3;
            this.checkButtonOutputViewRGB.Text = "RGB";
            this.checkButtonOutputViewRGB.CheckedChanged += new System.EventHandler(this.checkButtonOutputViewRGB_CheckedChanged);
            this.checkButtonOutputViewRGB.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.checkButtonOutputViewRGB_HelpRequested);
            // 
            // labelControlOutputView
            // 
            this.labelControlOutputView.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlOutputView.Location = new System.Drawing.Point(11, 58);
            this.labelControlOutputView.Name = "labelControlOutputView";
            this.labelControlOutputView.Size = new System.Drawing.Size(65, 15);
            this.labelControlOutputView.TabIndex = 2;
            this.labelControlOutputView.Text = "View:";
            // 
            // buttonEditOutputFile
            // 
            this.buttonEditOutputFile.Location = new System.Drawing.Point(82, 28);
            this.buttonEditOutputFile.Name = "buttonEditOutputFile";
            this.buttonEditOutputFile.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.buttonEditOutputFile.Size = new System.Drawing.Size(445, 20);
            this.buttonEditOutputFile.TabIndex = 1;
            this.buttonEditOutputFile.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEditOutputFile_ButtonClick);
            this.buttonEditOutputFile.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.buttonEditOutputFile_HelpRequested);
            this.buttonEditOutputFile.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.buttonEditOutputFile_KeyPress);
            // 
            // labelControlOutputFile
            // 
            this.labelControlOutputFile.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlOutputFile.Location = new System.Drawing.Point(11, 30);
            this.labelControlOutputFile.Margin = new System.Windows.Forms.Padding(9, 10, 3, 3);
            this.labelControlOutputFile.Name = "labelControlOutputFile";
            this.labelControlOutputFile.Size = new System.Drawing.Size(65, 15);
            this.labelControlOutputFile.TabIndex = 0;
            this.labelControlOutputFile.Text = "File:";
            // 
            // comboBoxEditSettingsMode
            // 
            this.comboBoxEditSettingsMode.Location = new System.Drawing.Point(82, 54);
            this.comboBoxEditSettingsMode.Name = "comboBoxEditSettingsMode";
            this.comboBoxEditSettingsMode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditSettingsMode.Size = new System.Drawing.Size(219, 20);
            this.comboBoxEditSettingsMode.TabIndex = 3;
            this.comboBoxEditSettingsMode.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditSettingsMode_SelectedIndexChanged);
            this.comboBoxEditSettingsMode.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.comboBoxEditSettingsMode_HelpRequested);
            // 
            // labelControlSettingsMode
            // 
            this.labelControlSettingsMode.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlSettingsMode.Location = new System.Drawing.Point(11, 56);
            this.labelControlSettingsMode.Name = "labelControlSettingsMode";
            this.labelControlSettingsMode.Size = new System.Drawing.Size(65, 15);
            this.labelControlSettingsMode.TabIndex = 2;
            this.labelControlSettingsMode.Text = "Mode:";
            // 
            // comboBoxEditSettingsFormat
            // 
            this.comboBoxEditSettingsFormat.Location = new System.Drawing.Point(82, 28);
            this.comboBoxEditSettingsFormat.Name = "comboBoxEditSettingsFormat";
            this.comboBoxEditSettingsFormat.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditSettingsFormat.Size = new System.Drawing.Size(219, 20);
            this.comboBoxEditSettingsFormat.TabIndex = 1;
            this.comboBoxEditSettingsFormat.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditSettingsFormat_SelectedIndexChanged);
            this.comboBoxEditSettingsFormat.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.comboBoxEditSettingsFormat_HelpRequested);
            // 
            // labelControlSettingsFormat
            // 
            this.labelControlSettingsFormat.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlSettingsFormat.Location = new System.Drawing.Point(11, 30);
            this.labelControlSettingsFormat.Margin = new System.Windows.Forms.Padding(9, 10, 3, 0);
            this.labelControlSettingsFormat.Name = "labelControlSettingsFormat";
            this.labelControlSettingsFormat.Size = new System.Drawing.Size(65, 15);
            this.labelControlSettingsFormat.TabIndex = 0;
            this.labelControlSettingsFormat.Text = "Format:";
            // 
            // simpleButtonClose
            // 
            this.simpleButtonClose.Location = new System.Drawing.Point(996, 18);
            this.simpleButtonClose.Margin = new System.Windows.Forms.Padding(15, 9, 9, 3);
            this.simpleButtonClose.Name = "simpleButtonClose";
            this.simpleButtonClose.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonClose.TabIndex = 0;
            this.simpleButtonClose.Text = "Close";
            this.simpleButtonClose.Click += new System.EventHandler(this.simpleButtonClose_Click);
            this.simpleButtonClose.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonClose_HelpRequested);
            // 
            // simpleButtonNew
            // 
            this.simpleButtonNew.Location = new System.Drawing.Point(996, 53);
            this.simpleButtonNew.Margin = new System.Windows.Forms.Padding(15, 9, 9, 3);
            this.simpleButtonNew.Name = "simpleButtonNew";
            this.simpleButtonNew.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonNew.TabIndex = 1;
            this.simpleButtonNew.Text = "New";
            this.simpleButtonNew.Click += new System.EventHandler(this.simpleButtonNew_Click);
            this.simpleButtonNew.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonNew_HelpRequested);
            // 
            // groupControlSettings
            // 
            this.groupControlSettings.Controls.Add(this.comboBoxEditSettingsMode);
            this.groupControlSettings.Controls.Add(this.labelControlSettingsFormat);
            this.groupControlSettings.Controls.Add(this.labelControlSettingsMode);
            this.groupControlSettings.Controls.Add(this.comboBoxEditSettingsFormat);
            this.groupControlSettings.Location = new System.Drawing.Point(12, 12);
            this.groupControlSettings.Name = "groupControlSettings";
            this.groupControlSettings.Size = new System.Drawing.Size(422, 82);
            this.groupControlSettings.TabIndex = 2;
            this.groupControlSettings.Text = "Settings";
            // 
            // xformSplatmapCreator
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1089, 678);
            this.Controls.Add(this.groupControlSettings);
            this.Controls.Add(this.simpleButtonNew);
            this.Controls.Add(this.simpleButtonClose);
            this.Controls.Add(this.groupControlOutput);
            this.Controls.Add(this.groupControlMask4);
            this.Controls.Add(this.groupControlMask3);
            this.Controls.Add(this.groupControlMask2);
            this.Controls.Add(this.groupControlMask1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "xformSplatmapCreator";
            this.Text = "Splatmap Creator";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.xformSplatmapCreator_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.xformMaskSplatmapCreator_FormClosed);
            this.Load += new System.EventHandler(this.xformMaskSplatmapCreator_Load);
            this.Shown += new System.EventHandler(this.xformMaskSplatmapCreator_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.groupControlMask1)).EndInit();
            this.groupControlMask1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditMask1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditMask1File.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlMask2)).EndInit();
            this.groupControlMask2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditMask2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditMask2File.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlMask3)).EndInit();
            this.groupControlMask3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditMask3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditMask3File.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlMask4)).EndInit();
            this.groupControlMask4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditMask4File.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditMask4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlOutput)).EndInit();
            this.groupControlOutput.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditOutput.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditOutputFile.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditSettingsMode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditSettingsFormat.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlSettings)).EndInit();
            this.groupControlSettings.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
