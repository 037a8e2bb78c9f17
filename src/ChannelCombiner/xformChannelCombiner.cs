/*
 * Combines up to four single-channel mask images, or one colour image plus an alpha mask, into one
 * 32-bit RGBA preview that can be viewed as RGB or as its alpha mask and saved as a 24-bit or
 * 32-bit file. Each slot has a path box, a drop-target picture, flip and rotate buttons and a size
 * label. Every load, delete, flip, rotate or view change follows one pattern: disable the form and
 * show a wait form, attach that operation's handlers to the single shared BackgroundWorker,
 * rebuild the preview through CreateBitplanes on the worker thread, then detach the handlers, show
 * the bitmaps and re-enable the form on completion. The first loaded mask fixes the output size,
 * and later masks must match it. Saving runs on the UI thread and builds its own bitmap from the
 * mask fields, whatever the view mode.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.FileFormats;
using QUAMERA.HMES.FileSystem;
using QUAMERA.HMES.GDIDrawing;
using QUAMERA.HMES.Properties;
using QUAMERA.HMES.WinForms;

namespace QUAMERA.HMES.ChannelCombiner
{
    internal partial class xformChannelCombiner : XtraForm
    {
        #region Constants
        /// <summary>
        /// Index of the browse button that the designer creates on each button edit. It is the only
        /// designer button, so it is always at position 0 on every path editor.
        /// </summary>
        private const int BUTTONEDIT_BUTTONINDEX_ELLIPSES = 0;
        /// <summary>
        /// Index of the delete button that ButtonEditx.AddButtonDelete adds next to the browse
        /// button on the four input editors. The disk constant below has the same value because the
        /// output editor gets a disk button in that position instead, so the two never meet on one
        /// control.
        /// </summary>
        private const int BUTTONEDIT_BUTTONINDEX_DELETE = 1;
        /// <summary>
        /// Used only with buttonEditOutputFile, whose second button comes from
        /// ButtonEditx.AddButtonDisk.
        /// </summary>
        private const int BUTTONEDIT_BUTTONINDEX_DISK = 1;
        #endregion

        #region Data Members
        /// <summary>
        /// Display texts for the format combo box. Their order must match EBitmapFileFormat,
        /// because the selected index is cast straight to that enum: index 0 means 24-bit and index
        /// 1 means 32-bit.
        /// </summary>
        private static string[] BitmapFileFormatList =
        {
            Resources.z_BitmapFileType_24bpp_RGB,
            Resources.z_BitmapFileType_32bpp_RGBA
        };

        /// <summary>
        /// Display texts for the mode combo box, in the same order as EBitmapFileMode, since its
        /// selected index is cast to that enum as well.
        /// </summary>
        private static string[] BitmapFileModeList =
        {
            Resources.zFormBitplaneCreator_FileMode_Individual,
            Resources.zFormBitplaneCreator_FileMode_RGBplusA
        };

        /// <summary>
        /// Chosen output format. Bpp24 hides the alpha group and the A view button and forces
        /// individual-mask mode; Bpp32 keeps all four channels available.
        /// </summary>
        private enum EBitmapFileFormat
        {
            Bpp24 = 0,  // File is 24-bits per pixel RGB bitmap.
            Bpp32 = 1   // File is 32-bits per pixel RGBA bitmap.
        };

        /// <summary>
        /// In RGBPlusAlphaMask only slot 1, now a colour image, and slot 4, the alpha mask, take
        /// part. Slots 2 and 3 are hidden and the format is locked to Bpp32.
        /// </summary>
        private enum EBitmapFileMode
        {
            IndividualMasks = 0,    // Combine 4 individual mask images into single RGBA output image.
            RGBPlusAlphaMask = 1    // Combine RGB image with single Alpha mask (which is red-channel only result in output image).
        }

        /// <summary>
        /// Operation passed as the worker argument to the per-slot flip and rotate workers, which
        /// cast e.Argument back to this type.
        /// </summary>
        private enum EFlipRotateType
        {
            FlipHorizontal = 0,
            FlipVertical = 1,
            Rotate90 = 2
        };

        /// <summary>
        /// Chooses what CreateBitplanes draws into the preview bitmap. It affects only the preview:
        /// OutputSave assembles its file from the mask fields regardless of this value.
        /// </summary>
        private enum EViewMode
        {
            RGB = 0,    // Display RGB info in output image.
            A = 1       // Display output image bitplane A.  This mode is not usable when eBitmapFileFormat = EBitmapFileFormat.Bpp24.
        };

        /// <summary>
        /// Working bitmaps for the four slots, in the order red, green, blue, alpha. The worker
        /// threads read and replace these fields; a null field means the slot holds no image, and
        /// CreateBitplanes and OutputSave both skip null slots.
        /// </summary>
        private Bitmap m_bitmapMask1;
        private Bitmap m_bitmapMask2;
        private Bitmap m_bitmapMask3;
        private Bitmap m_bitmapMask4;
        /// <summary>
        /// Preview bitmap that CreateBitplanes redraws. It is created by the first successful load,
        /// sized to that mask, and is null again once the last mask is deleted.
        /// </summary>
        private Bitmap m_bitmapOutput;
        /// <summary>
        /// Bitmap built by OutputSave only for writing the file; it is disposed straight after the
        /// write.
        /// </summary>
        private Bitmap m_bitmapSave;

        /// <summary>
        /// Bitmaps actually assigned to the picture edits. Each comes from Bitmapx.NewBitmap on the
        /// matching working bitmap after a worker finishes, so the controls are never handed the
        /// fields that worker threads replace.
        /// </summary>
        private Bitmap m_bitmapBufferMask1;
        private Bitmap m_bitmapBufferMask2;
        private Bitmap m_bitmapBufferMask3;
        private Bitmap m_bitmapBufferMask4;
        private Bitmap m_bitmapBufferOutput;

        /// <summary>
        /// Raised while the code itself changes controls, so the combo-box and check-button
        /// handlers return at once instead of resetting the form or starting a worker.
        /// </summary>
        private bool m_nDoBlockEvents;
        /// <summary>
        /// True only once a slot's load worker has completed successfully. Each reload clears it
        /// before the worker starts and each delete clears it, so NumberOfMasksLoaded and
        /// IsMaskDimensionsValid leave out a slot that is being replaced.
        /// </summary>
        private bool m_nMask1Loaded;
        private bool m_nMask2Loaded;
        private bool m_nMask3Loaded;
        private bool m_nMask4Loaded;

        private EBitmapFileFormat m_eBitmapFileFormat;
        private EBitmapFileMode m_eBitmapFileMode;
        private EViewMode m_eOutputViewMode;

        /// <summary>
        /// Mask file paths. Each is set from the open dialog, from the path box on Enter, or from a
        /// drop, before the matching LoadFilespec method starts the worker that reads it.
        /// </summary>
        private string m_zMask1Filespec;
        private string m_zMask2Filespec;
        private string m_zMask3Filespec;
        private string m_zMask4Filespec;
        /// <summary>
        /// Output path. While it is null or empty, the disk button falls back to the Save As
        /// dialog.
        /// </summary>
        private string m_zOutputFilespec;

        /// <summary>
        /// Designer Y positions of the green and alpha groups, read on Load. In RGB-plus-alpha mode
        /// the alpha group is moved to the green position, and in individual-mask mode it goes back
        /// to its own; with the designer layout these are 243 and 529.
        /// </summary>
        private int m_iGroup2TopCoordinate;
        private int m_iGroup4TopCoordinate;

        /// <summary>
        /// Remembered enabled state of the two settings combo boxes. EnableForm first turns every
        /// control on, then restores these two from the flags so a locked combo box stays locked.
        /// </summary>
        private bool m_nSettingsFormatEnabled;
        private bool m_nSettingsModeEnabled;
        #endregion

        #region Constructors
        /// <summary>
        /// The designer controls must exist before InitializeFormContent configures them, so the
        /// two calls cannot swap.
        /// </summary>
        public xformChannelCombiner()
        {
            InitializeComponent();

            InitializeFormContent();
        }
        #endregion

        #region Initialization
        /// <summary>
        /// Sets up what the designer does not: combo-box contents and defaults, the extra delete
        /// and disk buttons with their tool tips, picture-edit behaviour, drop targets and worker
        /// options. Events stay blocked throughout, so assigning SelectedIndex does not run the
        /// settings handlers and reset a form that has not loaded yet.
        /// </summary>
        private void InitializeFormContent()
        {
            // The start-up cursor set here is put back to the default by the Shown handler.
            Cursor.Current = Cursors.AppStarting;

            m_nDoBlockEvents = true;

            XtraFormx.SetFixedDialogHelpProperties(this);

            SimpleButtonx.DialogResult(simpleButtonClose, simpleButtonClose);

            ComboBoxEditx.DisableTextEditor(comboBoxEditSettingsFormat);
            ComboBoxEditx.AddRange(comboBoxEditSettingsFormat, BitmapFileFormatList);
            // Defaults are 32-bit format and individual masks, so all four channel groups start
            // visible and both combo boxes start enabled.
            comboBoxEditSettingsFormat.SelectedIndex = (int)EBitmapFileFormat.Bpp32;
            m_eBitmapFileFormat = EBitmapFileFormat.Bpp32;
            m_nSettingsFormatEnabled = true;
            
            ComboBoxEditx.DisableTextEditor(comboBoxEditSettingsMode);
            ComboBoxEditx.AddRange(comboBoxEditSettingsMode, BitmapFileModeList);
            comboBoxEditSettingsMode.SelectedIndex = (int)EBitmapFileMode.IndividualMasks;
            m_eBitmapFileMode = EBitmapFileMode.IndividualMasks;
            m_nSettingsModeEnabled = true;

            // Each input slot gets a delete button at index 1 beside the browse button, path
            // length limited to the path maximum, a zoomed picture without popup menu, and
            // acceptance of dropped files.
            ButtonEditx.AddButtonDelete(buttonEditRedFile);
            ButtonEditx.ButtonToolTip(buttonEditRedFile, BUTTONEDIT_BUTTONINDEX_ELLIPSES, Resources.z_ToolTip_FileOpen);
            ButtonEditx.ButtonToolTip(buttonEditRedFile, BUTTONEDIT_BUTTONINDEX_DELETE, Resources.z_ToolTip_FileDelete);
            ButtonEditx.SetMaxLengthToPathMaximum(buttonEditRedFile);
            PictureEditx.CenterAndZoomAndHidePopupMenu(pictureEditRed);
            pictureEditRed.AllowDrop = true;

            ButtonEditx.AddButtonDelete(buttonEditGreenFile);
            ButtonEditx.ButtonToolTip(buttonEditGreenFile, BUTTONEDIT_BUTTONINDEX_ELLIPSES, Resources.z_ToolTip_FileOpen);
            ButtonEditx.ButtonToolTip(buttonEditGreenFile, BUTTONEDIT_BUTTONINDEX_DELETE, Resources.z_ToolTip_FileDelete);
            ButtonEditx.SetMaxLengthToPathMaximum(buttonEditGreenFile);
            PictureEditx.CenterAndZoomAndHidePopupMenu(pictureEditGreen);
            pictureEditGreen.AllowDrop = true;

            ButtonEditx.AddButtonDelete(buttonEditBlueFile);
            ButtonEditx.ButtonToolTip(buttonEditBlueFile, BUTTONEDIT_BUTTONINDEX_ELLIPSES, Resources.z_ToolTip_FileOpen);
            ButtonEditx.ButtonToolTip(buttonEditBlueFile, BUTTONEDIT_BUTTONINDEX_DELETE, Resources.z_ToolTip_FileDelete);
            ButtonEditx.SetMaxLengthToPathMaximum(buttonEditBlueFile);
            PictureEditx.CenterAndZoomAndHidePopupMenu(pictureEditBlue);
            pictureEditBlue.AllowDrop = true;

            ButtonEditx.AddButtonDelete(buttonEditAlphaFile);
            ButtonEditx.ButtonToolTip(buttonEditAlphaFile, BUTTONEDIT_BUTTONINDEX_ELLIPSES, Resources.z_ToolTip_FileOpen);
            ButtonEditx.ButtonToolTip(buttonEditAlphaFile, BUTTONEDIT_BUTTONINDEX_DELETE, Resources.z_ToolTip_FileDelete);
            ButtonEditx.SetMaxLengthToPathMaximum(buttonEditAlphaFile);
            PictureEditx.CenterAndZoomAndHidePopupMenu(pictureEditAlpha);
            pictureEditAlpha.AllowDrop = true;

            // The output editor gets a disk button at index 1 instead of a delete button: index 0
            // opens Save As and index 1 saves to the stored path.
            ButtonEditx.AddButtonDisk(buttonEditOutputFile);
            ButtonEditx.ButtonToolTip(buttonEditOutputFile, BUTTONEDIT_BUTTONINDEX_ELLIPSES, Resources.z_ToolTip_FileSaveAs);
            ButtonEditx.ButtonToolTip(buttonEditOutputFile, BUTTONEDIT_BUTTONINDEX_DISK, Resources.z_ToolTip_FileSave);
            ButtonEditx.SetMaxLengthToPathMaximum(buttonEditOutputFile);
            // Both view buttons share one group index, so they act as a pair: checking one
            // unchecks the other, and both raise CheckedChanged when that happens.
            checkButtonOutputViewRGB.GroupIndex = 0;
            checkButtonOutputViewA.GroupIndex = 0;
            PictureEditx.DefaultProperties(pictureEditOutput);

            // Resets the image open and save dialog properties that FileDialogx keeps between
            // uses, before this form opens any dialog.
            FileDialogx.ResetImageOpenFileDialogPersistentProperties();
            FileDialogx.ResetImageSaveFileDialogPersistentProperties();

            // The worker is never cancelled and reports no progress; the wait form shown by the
            // ProgressPanel methods is the only feedback during an operation.
            m_backgroundWorker.WorkerReportsProgress = false;
            m_backgroundWorker.WorkerSupportsCancellation = false;

            m_nDoBlockEvents = false;
        }
        #endregion

        #region Form Events

        #region Form Events - Generic
        /// <summary>
        /// Reads the designer positions of the green and alpha groups before any mode change can
        /// move the alpha group, then empties every slot with events blocked.
        /// </summary>
        private void xformBitplaneCreator_Load(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;

            m_iGroup2TopCoordinate = groupControlGreen.Location.Y;
            m_iGroup4TopCoordinate = groupControlAlpha.Location.Y;

            ResetForm();

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Ends the start-up cursor set in InitializeFormContent.
        /// </summary>
        private void xformBitplaneCreator_Shown(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Removes the images from all five picture edits first, so no control still references a
        /// bitmap when FormClosed disposes them.
        /// </summary>
        private void xformBitplaneCreator_FormClosing(object sender, FormClosingEventArgs e)
        {
            PictureEditx.ClearImage(pictureEditRed);
            PictureEditx.ClearImage(pictureEditGreen);
            PictureEditx.ClearImage(pictureEditBlue);
            PictureEditx.ClearImage(pictureEditAlpha);
            PictureEditx.ClearImage(pictureEditOutput);
        }

        /// <summary>
        /// Disposes every working, buffer and save bitmap through Bitmapx.Dispose, which takes each
        /// field by reference, and then the shared worker.
        /// </summary>
        private void xformBitplaneCreator_FormClosed(object sender, FormClosedEventArgs e)
        {
            Bitmapx.Dispose(ref m_bitmapMask1);
            Bitmapx.Dispose(ref m_bitmapMask2);
            Bitmapx.Dispose(ref m_bitmapMask3);
            Bitmapx.Dispose(ref m_bitmapMask4);
            Bitmapx.Dispose(ref m_bitmapOutput);
            Bitmapx.Dispose(ref m_bitmapSave);

            Bitmapx.Dispose(ref m_bitmapBufferMask1);
            Bitmapx.Dispose(ref m_bitmapBufferMask2);
            Bitmapx.Dispose(ref m_bitmapBufferMask3);
            Bitmapx.Dispose(ref m_bitmapBufferMask4);
            Bitmapx.Dispose(ref m_bitmapBufferOutput);

            m_backgroundWorker.Dispose();
        }
        #endregion

        #region Form Events - Close/New
        /// <summary>
        /// Closing runs FormClosing and FormClosed, which release the images and dispose the
        /// bitmaps and worker.
        /// </summary>
        private void simpleButtonClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Empties all slots and the output path but keeps the chosen format and mode, since
        /// ResetForm touches only slots, output and the view buttons.
        /// </summary>
        private void simpleButtonNew_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;

            ResetForm();

            m_nDoBlockEvents = false;
        }
        #endregion

        #region Form Events - Settings
        /// <summary>
        /// Runs only for user changes. Every slot is cleared first because loaded masks and the
        /// output no longer fit a new format, then the format is stored and the visible controls
        /// are adjusted.
        /// </summary>
        private void comboBoxEditSettingsFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
            {
                return;
            }

            ResetForm();

            // Valid because the list order matches the enum: index 0 gives Bpp24 and index 1 gives
            // Bpp32.
            m_eBitmapFileFormat = (EBitmapFileFormat)comboBoxEditSettingsFormat.SelectedIndex;

            // A 24-bit file has no alpha plane, so individual-mask mode is forced and locked and
            // the alpha group and A view button are hidden. The format box is disabled while in
            // RGB-plus-alpha mode, so this branch is reached with the mode already at individual
            // masks and the index assignment keeps stored and shown values in step.
            if (m_eBitmapFileFormat == EBitmapFileFormat.Bpp24)
            {
                m_eBitmapFileMode = EBitmapFileMode.IndividualMasks;
                comboBoxEditSettingsMode.SelectedIndex = (int)EBitmapFileMode.IndividualMasks;

                comboBoxEditSettingsMode.Enabled = false;
                // Stored so EnableForm, which enables every control first, turns the mode box back
                // off after each worker finishes.
                m_nSettingsModeEnabled = false;

                groupControlAlpha.Visible = false;
                checkButtonOutputViewA.Visible = false;
            }
            else
            {
                // 32-bit output brings back the mode choice, the alpha slot and the A view button.
                comboBoxEditSettingsMode.Enabled = true;
                m_nSettingsModeEnabled = true;

                groupControlAlpha.Visible = true;
                checkButtonOutputViewA.Visible = true;
            }
        }

        /// <summary>
        /// Runs only for user changes. Every slot is cleared, since slot 1 switches between a
        /// grayscale mask and a colour image, then the mode is stored and the groups are
        /// rearranged.
        /// </summary>
        private void comboBoxEditSettingsMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
            {
                return;
            }

            ResetForm();

            // Index 0 is IndividualMasks and index 1 is RGBPlusAlphaMask, matching the order of
            // BitmapFileModeList.
            m_eBitmapFileMode = (EBitmapFileMode)comboBoxEditSettingsMode.SelectedIndex;

            if (m_eBitmapFileMode == EBitmapFileMode.IndividualMasks)
            {
                // Individual masks allow either format again, restore slot 1's red-mask title,
                // re-show the green and blue groups and put the alpha group back at its designer
                // position.
                comboBoxEditSettingsFormat.Enabled = true;
                m_nSettingsFormatEnabled = true;

                groupControlRed.Text = Resources.zFormBitplaneCreator_GroupControlMask1Red;

                groupControlGreen.Visible = true;
                groupControlBlue.Visible = true;

                groupControlAlpha.Location = new Point(groupControlAlpha.Location.X, m_iGroup4TopCoordinate);
            }
            else if (m_eBitmapFileMode == EBitmapFileMode.RGBPlusAlphaMask)
            {
                // RGB plus alpha needs an alpha plane, so the format is forced to 32-bit and
                // locked. The mode box is only enabled while the format is 32-bit, so the format
                // index is already 1 here.
                m_eBitmapFileFormat = EBitmapFileFormat.Bpp32;
                comboBoxEditSettingsFormat.SelectedIndex = (int)EBitmapFileFormat.Bpp32;

                comboBoxEditSettingsFormat.Enabled = false;
                m_nSettingsFormatEnabled = false;

                // Slot 1 now takes a colour bitmap, the green and blue groups are hidden, and the
                // alpha group moves up into the green group's place, from Y 529 to Y 243 with the
                // designer layout.
                groupControlRed.Text = Resources.zFormBitplaneCreator_GroupControlMask1Bitmap;

                groupControlGreen.Visible = false;
                groupControlBlue.Visible = false;

                groupControlAlpha.Location = new Point(groupControlAlpha.Location.X, m_iGroup2TopCoordinate);
            }
        }
        #endregion

        #region Form Events - Mask 1 File
        /// <summary>
        /// Dispatches on the pressed editor button: index 0 browses and loads, index 1 removes the
        /// slot. Slots 2 to 4 repeat this pattern with their own methods.
        /// </summary>
        private void buttonEditMask1File_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            switch (e.Button.Index)
            {
                case BUTTONEDIT_BUTTONINDEX_ELLIPSES:
                {
                    Mask1Load();
                    break;
                }

                case BUTTONEDIT_BUTTONINDEX_DELETE:
                {
                    Mask1Delete();
                    break;
                }
            }
        }

        /// <summary>
        /// Enter takes the typed path as slot 1's file. Mask1LoadFilespec fails only when that path
        /// is empty, so Enter on an empty box removes a loaded mask; a bad path still starts the
        /// worker, which then reports the load error.
        /// </summary>
        private void buttonEditMask1File_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                m_zMask1Filespec = buttonEditRedFile.Text;

                if (!Mask1LoadFilespec())
                {
                    Mask1Delete();
                }
            }
        }

        /// <summary>
        /// The flip and rotate handlers only choose the operation; Mask1FlipRotate does nothing
        /// while slot 1 is empty.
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
            Mask1FlipRotate(EFlipRotateType.Rotate90);
        }

        /// <summary>
        /// Uses only the first dropped file. A null list, an empty list or an empty name is
        /// ignored, as is a file that fails the image filter or the path check. Otherwise the path
        /// is shown and loaded as on Enter, except that a failed start does not clear the slot.
        /// </summary>
        private void pictureEditMask1_DragDrop(object sender, DragEventArgs e)
        {
            string[] zData =
                (string[])e.Data.GetData(DataFormats.FileDrop);

            if (zData == null)
            {
                return;
            }

            if (zData.Length == 0)
            {
                return;
            }

            string zFilespec = zData[0];

            if (string.IsNullOrEmpty(zFilespec))
            {
                return;
            }

            if (FileFilter.IsImageFilter(zFilespec))
            {
                if (Filespec.Validate(zFilespec))
                {
                    buttonEditRedFile.Text = zFilespec;

                    m_zMask1Filespec = zFilespec;

                    Mask1LoadFilespec();
                }
            }
        }

        /// <summary>
        /// Offers a copy effect only for file drops; for other data the effect is left as it was.
        /// </summary>
        private void pictureEditMask1_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.Copy;
            }
        }
        #endregion

        #region Form Events - Mask 2 File
        /// <summary>
        /// Slot 2, the green group, mirrors slot 1's button dispatch with its own load and delete
        /// methods.
        /// </summary>
        private void buttonEditMask2File_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            switch (e.Button.Index)
            {
                case BUTTONEDIT_BUTTONINDEX_ELLIPSES:
                {
                    Mask2Load();
                    break;
                }

                case BUTTONEDIT_BUTTONINDEX_DELETE:
                {
                    Mask2Delete();
                    break;
                }
            }
        }

        /// <summary>
        /// Enter on the green path box loads the typed file, or removes the green mask when the box
        /// is empty.
        /// </summary>
        private void buttonEditMask2File_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                m_zMask2Filespec = buttonEditGreenFile.Text;

                if (!Mask2LoadFilespec())
                {
                    Mask2Delete();
                }
            }
        }

        /// <summary>
        /// Green flip and rotate requests go to Mask2FlipRotate, which ignores them while slot 2 is
        /// empty.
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

        /// <summary>
        /// Same drop handling as slot 1, filling the green path box and loading into slot 2.
        /// </summary>
        private void pictureEditMask2_DragDrop(object sender, DragEventArgs e)
        {
            string[] zData =
                (string[])e.Data.GetData(DataFormats.FileDrop);

            if (zData == null)
            {
                return;
            }

            if (zData.Length == 0)
            {
                return;
            }

            string zFilespec = zData[0];

            if (string.IsNullOrEmpty(zFilespec))
            {
                return;
            }

            if (FileFilter.IsImageFilter(zFilespec))
            {
                if (Filespec.Validate(zFilespec))
                {
                    buttonEditGreenFile.Text = zFilespec;

                    m_zMask2Filespec = zFilespec;

                    Mask2LoadFilespec();
                }
            }
        }

        private void pictureEditMask2_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.Copy;
            }
        }
        #endregion

        #region Form Events - Mask 3 File
        /// <summary>
        /// Slot 3, the blue group, mirrors slot 1's button dispatch with its own load and delete
        /// methods.
        /// </summary>
        private void buttonEditMask3File_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            switch (e.Button.Index)
            {
                case BUTTONEDIT_BUTTONINDEX_ELLIPSES:
                {
                    Mask3Load();
                    break;
                }

                case BUTTONEDIT_BUTTONINDEX_DELETE:
                {
                    Mask3Delete();
                    break;
                }
            }
        }

        /// <summary>
        /// Enter on the blue path box loads the typed file, or removes the blue mask when the box
        /// is empty.
        /// </summary>
        private void buttonEditMask3File_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                m_zMask3Filespec = buttonEditBlueFile.Text;

                if (!Mask3LoadFilespec())
                {
                    Mask3Delete();
                }
            }
        }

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

        /// <summary>
        /// Same drop handling as slot 1, filling the blue path box and loading into slot 3.
        /// </summary>
        private void pictureEditMask3_DragDrop(object sender, DragEventArgs e)
        {
            string[] zData =
                (string[])e.Data.GetData(DataFormats.FileDrop);

            if (zData == null)
            {
                return;
            }

            if (zData.Length == 0)
            {
                return;
            }

            string zFilespec = zData[0];

            if (string.IsNullOrEmpty(zFilespec))
            {
                return;
            }

            if (FileFilter.IsImageFilter(zFilespec))
            {
                if (Filespec.Validate(zFilespec))
                {
                    buttonEditBlueFile.Text = zFilespec;

                    m_zMask3Filespec = zFilespec;

                    Mask3LoadFilespec();
                }
            }
        }

        private void pictureEditMask3_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.Copy;
            }
        }
        #endregion

        #region Form Events - Mask 4 File
        /// <summary>
        /// Slot 4, the alpha group, mirrors slot 1's dispatch; this slot is used in both modes.
        /// </summary>
        private void buttonEditMask4File_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            switch (e.Button.Index)
            {
                case BUTTONEDIT_BUTTONINDEX_ELLIPSES:
                {
                    Mask4Load();
                    break;
                }

                case BUTTONEDIT_BUTTONINDEX_DELETE:
                {
                    Mask4Delete();
                    break;
                }
            }
        }

        /// <summary>
        /// Enter on the alpha path box loads the typed file, or removes the alpha mask when the box
        /// is empty.
        /// </summary>
        private void buttonEditMask4File_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                m_zMask4Filespec = buttonEditAlphaFile.Text;

                if (!Mask4LoadFilespec())
                {
                    Mask4Delete();
                }
            }
        }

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

        /// <summary>
        /// Same drop handling as slot 1, filling the alpha path box and loading into slot 4.
        /// </summary>
        private void pictureEditMask4_DragDrop(object sender, DragEventArgs e)
        {
            string[] zData =
                (string[])e.Data.GetData(DataFormats.FileDrop);

            if (zData == null)
            {
                return;
            }

            if (zData.Length == 0)
            {
                return;
            }

            string zFilespec = zData[0];

            if (string.IsNullOrEmpty(zFilespec))
            {
                return;
            }

            if (FileFilter.IsImageFilter(zFilespec))
            {
                if (Filespec.Validate(zFilespec))
                {
                    buttonEditAlphaFile.Text = zFilespec;

                    m_zMask4Filespec = zFilespec;

                    Mask4LoadFilespec();
                }
            }
        }

        private void pictureEditMask4_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.Copy;
            }
        }
        #endregion

        #region Form Events - Output File
        /// <summary>
        /// Index 0 always opens Save As. The disk button saves to the stored path and falls back to
        /// Save As while no path has been chosen.
        /// </summary>
        private void buttonEditOutputFile_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            switch (e.Button.Index)
            {
                case BUTTONEDIT_BUTTONINDEX_ELLIPSES:
                {
                    OutputSaveAs();
                    break;
                }

                case BUTTONEDIT_BUTTONINDEX_DISK:
                {
                    if (string.IsNullOrEmpty(m_zOutputFilespec))
                    {
                        OutputSaveAs();
                    }
                    else
                    {
                        OutputSave();
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// Enter saves straight to the typed path without a dialog; OutputSave returns silently
        /// when that path is empty or no mask is loaded.
        /// </summary>
        private void buttonEditOutputFile_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                m_zOutputFilespec = buttonEditOutputFile.Text;
                OutputSave();
            }
        }

        /// <summary>
        /// Because the two view buttons form a group, one click raises CheckedChanged on both. Only
        /// the button that became checked acts, so the preview is redrawn once per switch.
        /// </summary>
        private void checkButtonOutputViewRGB_CheckedChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
            {
                return;
            }

            if (!checkButtonOutputViewRGB.Checked)
            {
                return;
            }

            m_eOutputViewMode = EViewMode.RGB;
            OutputViewMode();
        }

        /// <summary>
        /// Choosing A redraws the preview from slot 4's red plane; this button is hidden while the
        /// format is 24-bit.
        /// </summary>
        private void checkButtonOutputViewA_CheckedChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
            {
                return;
            }

            if (!checkButtonOutputViewA.Checked)
            {
                return;
            }

            m_eOutputViewMode = EViewMode.A;
            OutputViewMode();
        }
        #endregion

        #region Form Events - Context Help
        /// <summary>
        /// Each help handler shows a popup at the mouse position with the resource text for its
        /// control; the four slots share the same browse, flip and rotate texts.
        /// </summary>
        private void simpleButtonClose_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonClose, Resources.zForm_ContextHelp_ButtonClose, Cursor.Position);
        }

        private void simpleButtonNew_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonNew, Resources.zForm_ContextHelp_ButtonNew, Cursor.Position);
        }

        private void comboBoxEditSettingsFormat_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(comboBoxEditSettingsFormat, Resources.zFormBitplaneCreator_ContextHelp_SettingsFormat, Cursor.Position);
        }

        private void comboBoxEditSettingsMode_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(comboBoxEditSettingsMode, Resources.zFormBitplaneCreator_ContextHelp_SettingsMode, Cursor.Position);
        }

        private void buttonEditMask1File_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(buttonEditRedFile, Resources.zFormBitplaneCreator_ContextHelp_MaskBrowse, Cursor.Position);
        }

        private void simpleButtonMask1FlipHorizontal_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonRedFlipHorizontal, Resources.zFormBitplaneCreator_ContextHelp_MaskFlipHorizontally, Cursor.Position);
        }

        private void simpleButtonMask1FlipVertical_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonRedFlipVertical, Resources.zFormBitplaneCreator_ContextHelp_MaskFlipVertically, Cursor.Position);
        }

        private void simpleButtonMask1Rotate90_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonRedRotate90, Resources.zFormBitplaneCreator_ContextHelp_MaskRotate, Cursor.Position);
        }

        private void buttonEditMask2File_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(buttonEditGreenFile, Resources.zFormBitplaneCreator_ContextHelp_MaskBrowse, Cursor.Position);
        }

        private void simpleButtonMask2FlipHorizontal_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonGreenFlipHorizontal, Resources.zFormBitplaneCreator_ContextHelp_MaskFlipHorizontally, Cursor.Position);
        }

        private void simpleButtonMask2FlipVertical_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonGreenFlipVertical, Resources.zFormBitplaneCreator_ContextHelp_MaskFlipVertically, Cursor.Position);
        }

        private void simpleButtonMask2Rotate90_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonGreenRotate90, Resources.zFormBitplaneCreator_ContextHelp_MaskRotate, Cursor.Position);
        }

        private void buttonEditMask3File_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(buttonEditBlueFile, Resources.zFormBitplaneCreator_ContextHelp_MaskBrowse, Cursor.Position);
        }

        private void simpleButtonMask3FlipHorizontal_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonBlueFlipHorizontal, Resources.zFormBitplaneCreator_ContextHelp_MaskFlipHorizontally, Cursor.Position);
        }

        private void simpleButtonMask3FlipVertical_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonBlueFlipVertical, Resources.zFormBitplaneCreator_ContextHelp_MaskFlipVertically, Cursor.Position);
        }

        private void simpleButtonMask3Rotate90_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonBlueRotate90, Resources.zFormBitplaneCreator_ContextHelp_MaskRotate, Cursor.Position);
        }

        private void buttonEditMask4File_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(buttonEditAlphaFile, Resources.zFormBitplaneCreator_ContextHelp_MaskBrowse, Cursor.Position);
        }

        private void simpleButtonMask4FlipHorizontal_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonAlphaFlipHorizontal, Resources.zFormBitplaneCreator_ContextHelp_MaskFlipHorizontally, Cursor.Position);
        }

        private void simpleButtonMask4FlipVertical_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonAlphaFlipVertical, Resources.zFormBitplaneCreator_ContextHelp_MaskFlipVertically, Cursor.Position);
        }

        private void simpleButtonMask4Rotate90_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonAlphaRotate90, Resources.zFormBitplaneCreator_ContextHelp_MaskRotate, Cursor.Position);
        }

        private void buttonEditOutputFile_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(buttonEditOutputFile, Resources.zFormBitplaneCreator_ContextHelp_OutputBrowse, Cursor.Position);
        }

        private void checkButtonOutputViewRGB_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(checkButtonOutputViewRGB, Resources.zFormBitplaneCreator_ContextHelp_ViewRGB, Cursor.Position);
        }

        private void checkButtonOutputViewA_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(checkButtonOutputViewA, Resources.zFormBitplaneCreator_ContextHelp_ViewA, Cursor.Position);
        }
        #endregion

        #endregion

        #region Support Methods - User Interface
        /// <summary>
        /// Called before every worker run and before a save. It also disables the title-bar close
        /// button through FormCloseButton.
        /// </summary>
        private void DisableForm()
        {
            SetControlsEnabledState(false);

            FormCloseButton.Disable(this);
        }

        /// <summary>
        /// Enables every control, then restores the two combo boxes from their stored flags, since
        /// a format or mode choice may have locked one of them, and moves focus to Close.
        /// </summary>
        private void EnableForm()
        {
            SetControlsEnabledState(true);

            comboBoxEditSettingsFormat.Enabled = m_nSettingsFormatEnabled;
            comboBoxEditSettingsMode.Enabled = m_nSettingsModeEnabled;

            FormCloseButton.Enable(this);

            simpleButtonClose.Focus();
        }

        /// <summary>
        /// The Rotate 90 buttons keep their square-only state. When enabling, a loaded non-square
        /// mask leaves its Rotate 90 button disabled.
        /// </summary>
        private void SetControlsEnabledState(bool nEnabled)
        {
            comboBoxEditSettingsFormat.Enabled = nEnabled;
            comboBoxEditSettingsMode.Enabled = nEnabled;

            buttonEditRedFile.Enabled = nEnabled;
            simpleButtonRedFlipHorizontal.Enabled = nEnabled;
            simpleButtonRedFlipVertical.Enabled = nEnabled;
            simpleButtonRedRotate90.Enabled = nEnabled && ((m_bitmapMask1 == null) || (m_bitmapMask1.Width == m_bitmapMask1.Height));

            buttonEditGreenFile.Enabled = nEnabled;
            simpleButtonGreenFlipHorizontal.Enabled = nEnabled;
            simpleButtonGreenFlipVertical.Enabled = nEnabled;
            simpleButtonGreenRotate90.Enabled = nEnabled && ((m_bitmapMask2 == null) || (m_bitmapMask2.Width == m_bitmapMask2.Height));

            buttonEditBlueFile.Enabled = nEnabled;
            simpleButtonBlueFlipHorizontal.Enabled = nEnabled;
            simpleButtonBlueFlipVertical.Enabled = nEnabled;
            simpleButtonBlueRotate90.Enabled = nEnabled && ((m_bitmapMask3 == null) || (m_bitmapMask3.Width == m_bitmapMask3.Height));

            buttonEditAlphaFile.Enabled = nEnabled;
            simpleButtonAlphaFlipHorizontal.Enabled = nEnabled;
            simpleButtonAlphaFlipVertical.Enabled = nEnabled;
            simpleButtonAlphaRotate90.Enabled = nEnabled && ((m_bitmapMask4 == null) || (m_bitmapMask4.Width == m_bitmapMask4.Height));

            buttonEditOutputFile.Enabled = nEnabled;
            checkButtonOutputViewRGB.Enabled = nEnabled;
            checkButtonOutputViewA.Enabled = nEnabled;

            simpleButtonClose.Enabled = nEnabled;
            simpleButtonNew.Enabled = nEnabled;
        }

        /// <summary>
        /// Empties all four slots and the output: flags, paths, texts, pictures and bitmaps, and
        /// returns the preview to RGB view. It keeps the format and mode settings and changes no
        /// group visibility.
        /// </summary>
        private void ResetForm()
        {
            Cursor.Current = Cursors.AppStarting;

            // Mask 1 - Red
            m_nMask1Loaded = false;
            buttonEditRedFile.Text = string.Empty;
            m_zMask1Filespec = null;
            labelControlRedStatisticsInformation.Text = StatisticsInformationDefault();
            PictureEditx.ClearImage(pictureEditRed);
            Bitmapx.Dispose(ref m_bitmapMask1);
            Bitmapx.Dispose(ref m_bitmapBufferMask1);

            // Mask 2 - Green
            m_nMask2Loaded = false;
            buttonEditGreenFile.Text = string.Empty;
            m_zMask2Filespec = null;
            labelControlGreenStatisticsInformation.Text = StatisticsInformationDefault();
            PictureEditx.ClearImage(pictureEditGreen);
            Bitmapx.Dispose(ref m_bitmapMask2);
            Bitmapx.Dispose(ref m_bitmapBufferMask2);

            // Mask 3 - Blue
            m_nMask3Loaded = false;
            buttonEditBlueFile.Text = string.Empty;
            m_zMask3Filespec = null;
            labelControlBlueStatisticsInformation.Text = StatisticsInformationDefault();
            PictureEditx.ClearImage(pictureEditBlue);
            Bitmapx.Dispose(ref m_bitmapMask3);
            Bitmapx.Dispose(ref m_bitmapBufferMask3);

            // Mask 4 - Alpha
            m_nMask4Loaded = false;
            buttonEditAlphaFile.Text = string.Empty;
            m_zMask4Filespec = null;
            labelControlAlphaStatisticsInformation.Text = StatisticsInformationDefault();
            PictureEditx.ClearImage(pictureEditAlpha);
            Bitmapx.Dispose(ref m_bitmapMask4);
            Bitmapx.Dispose(ref m_bitmapBufferMask4);

            // Output
            buttonEditOutputFile.Text = string.Empty;
            m_zOutputFilespec = null;
            // Saves the caller's block state so the RGB button can be checked without running its
            // handler, then restores that state instead of forcing it off.
            bool nDoBlockEvents = m_nDoBlockEvents;
            m_nDoBlockEvents = true;
            checkButtonOutputViewRGB.Checked = true;    // Events are blocked here, so the view mode is set on the next lines.
            m_nDoBlockEvents = nDoBlockEvents;
            m_eOutputViewMode = EViewMode.RGB;
            PictureEditx.ClearImage(pictureEditOutput);
            Bitmapx.Dispose(ref m_bitmapOutput);
            Bitmapx.Dispose(ref m_bitmapBufferOutput);

            Cursor.Current = Cursors.Default;
        }
        #endregion

        #region Support Methods - Combining/Creating Support
        /// <summary>
        /// Checks a new mask against the first loaded slot in the order 1, 2, 3, 4; with no loaded
        /// slot any size passes. Each load is checked this way and Rotate 90 is enabled only for
        /// square masks, so all loaded slots share one size and one comparison is enough. With slot
        /// 1 at 512×512, a 512×256 mask returns false.
        /// </summary>
        private bool IsMaskDimensionsValid(int iWidth, int iHeight)
        {
            int iMaskWidth = 0;
            int iMaskHeight = 0;

            if (NumberOfMasksLoaded() == 0)
            {
                return true;
            }

            if (m_nMask1Loaded)
            {
                iMaskWidth = m_bitmapMask1.Width;
                iMaskHeight = m_bitmapMask1.Height;
            }
            else if (m_nMask2Loaded)
            {
                iMaskWidth = m_bitmapMask2.Width;
                iMaskHeight = m_bitmapMask2.Height;
            }
            else if (m_nMask3Loaded)
            {
                iMaskWidth = m_bitmapMask3.Width;
                iMaskHeight = m_bitmapMask3.Height;
            }
            else if (m_nMask4Loaded)
            {
                iMaskWidth = m_bitmapMask4.Width;
                iMaskHeight = m_bitmapMask4.Height;
            }

            if (iWidth != iMaskWidth)
            {
                return false;
            }

            if (iHeight != iMaskHeight)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Counts the loaded flags, not non-null bitmaps, so a slot whose load worker is still
        /// running is not counted.
        /// </summary>
        private int NumberOfMasksLoaded()
        {
            int iCount = 0;

            if (m_nMask1Loaded)
            {
                iCount++;
            }

            if (m_nMask2Loaded)
            {
                iCount++;
            }

            if (m_nMask3Loaded)
            {
                iCount++;
            }

            if (m_nMask4Loaded)
            {
                iCount++;
            }

            return iCount;
        }
        #endregion

        #region Support Methods - Mask 1 Handling
        /// <summary>
        /// Removes slot 1's mask and redraws the preview on the worker. It returns at once when the
        /// slot is empty. When this was the last loaded mask, the preview bitmap and the output
        /// path text are removed too.
        /// </summary>
        private void Mask1Delete()
        {
            if (m_bitmapMask1 == null)
            {
                return;
            }

            Cursor.Current = Cursors.AppStarting;

            DisableForm();
            ProgressPanelShowDeleting();

            m_nMask1Loaded = false;
            PictureEditx.ClearImage(pictureEditRed);
            Bitmapx.Dispose(ref m_bitmapMask1);
            Bitmapx.Dispose(ref m_bitmapBufferMask1);

            // With no mask left the preview is deleted here on the UI thread, and CreateBitplanes
            // then returns true at once because the output is null.
            if (NumberOfMasksLoaded() == 0)
            {
                OutputDelete();
            }

            buttonEditRedFile.Text = string.Empty;
            labelControlRedStatisticsInformation.Text = StatisticsInformationDefault();

            // Handlers are attached for this operation only and detached in its completion
            // handler, so the shared worker runs just this code on this start.
            m_backgroundWorker.DoWork += new DoWorkEventHandler(backgroundWorker_DoWork_Mask1Delete);
            m_backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted_Mask1Delete);
            m_backgroundWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Runs on a worker thread; the bool from CreateBitplanes becomes the result that the
        /// completion handler reads.
        /// </summary>
        private void backgroundWorker_DoWork_Mask1Delete(object sender, DoWorkEventArgs e)
        {
            e.Result = CreateBitplanes();
        }

        /// <summary>
        /// Runs on the UI thread. It detaches this operation's handlers first so a later
        /// RunWorkerAsync does not run them again, then shows the redrawn preview, restores the
        /// form and reports a failed redraw.
        /// </summary>
        private void backgroundWorker_RunWorkerCompleted_Mask1Delete(object sender, RunWorkerCompletedEventArgs e)
        {
            m_backgroundWorker.DoWork -= new DoWorkEventHandler(backgroundWorker_DoWork_Mask1Delete);
            m_backgroundWorker.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted_Mask1Delete);

            // The control gets the bitmap that Bitmapx.NewBitmap returns for the output, kept in
            // the buffer field, not the output field itself.
            m_bitmapBufferOutput = Bitmapx.NewBitmap(m_bitmapOutput);
            pictureEditOutput.Image = m_bitmapBufferOutput;
            pictureEditOutput.Refresh();

            ProgressPanelHide();
            EnableForm();
            Cursor.Current = Cursors.Default;

            // The message comes after EnableForm and the cursor reset, so the form is already
            // usable behind it.
            if (!(bool)e.Result)
            {
                MessageBoxx.Exclamation(Resources.zFormBitplaneCreator_Error_DisplayBitplanes);
            }
        }
        #endregion

        #region Support Methods - Mask 2 Handling
        /// <summary>
        /// Same sequence as Mask1Delete for the green slot, including deleting the preview when no
        /// mask is left.
        /// </summary>
        private void Mask2Delete()
        {
            if (m_bitmapMask2 == null)
            {
                return;
            }

            Cursor.Current = Cursors.AppStarting;

            DisableForm();
            ProgressPanelShowDeleting();
            
            m_nMask2Loaded = false;
            PictureEditx.ClearImage(pictureEditGreen);
            Bitmapx.Dispose(ref m_bitmapMask2);
            Bitmapx.Dispose(ref m_bitmapBufferMask2);
            
            if (NumberOfMasksLoaded() == 0)
            {
                OutputDelete();
            }

            buttonEditGreenFile.Text = string.Empty;
            labelControlGreenStatisticsInformation.Text = StatisticsInformationDefault();

            m_backgroundWorker.DoWork += new DoWorkEventHandler(backgroundWorker_DoWork_Mask2Delete);
            m_backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted_Mask2Delete);
            m_backgroundWorker.RunWorkerAsync();
        }
        
        /// <summary>
        /// Worker step for the green delete: redraws the preview without slot 2.
        /// </summary>
        private void backgroundWorker_DoWork_Mask2Delete(object sender, DoWorkEventArgs e)
        {
            e.Result = CreateBitplanes();
        }

        /// <summary>
        /// Same completion steps as the slot 1 delete, detaching the green delete handlers.
        /// </summary>
        private void backgroundWorker_RunWorkerCompleted_Mask2Delete(object sender, RunWorkerCompletedEventArgs e)
        {
            m_backgroundWorker.DoWork -= new DoWorkEventHandler(backgroundWorker_DoWork_Mask2Delete);
            m_backgroundWorker.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted_Mask2Delete);

            m_bitmapBufferOutput = Bitmapx.NewBitmap(m_bitmapOutput);
            pictureEditOutput.Image = m_bitmapBufferOutput;
            pictureEditOutput.Refresh();

            ProgressPanelHide();
            EnableForm();
            Cursor.Current = Cursors.Default;

            if (!(bool)e.Result)
            {
                MessageBoxx.Exclamation(Resources.zFormBitplaneCreator_Error_DisplayBitplanes);
            }
        }
        #endregion

        #region Support Methods - Mask 3 Handling
        /// <summary>
        /// Same sequence as Mask1Delete for the blue slot.
        /// </summary>
        private void Mask3Delete()
        {
            if (m_bitmapMask3 == null)
            {
                return;
            }

            Cursor.Current = Cursors.AppStarting;

            DisableForm();
            ProgressPanelShowDeleting();
            
            m_nMask3Loaded = false;
            PictureEditx.ClearImage(pictureEditBlue);
            Bitmapx.Dispose(ref m_bitmapMask3);
            Bitmapx.Dispose(ref m_bitmapBufferMask3);
            
            if (NumberOfMasksLoaded() == 0)
            {
                OutputDelete();
            }

            buttonEditBlueFile.Text = string.Empty;
            labelControlBlueStatisticsInformation.Text = StatisticsInformationDefault();

            m_backgroundWorker.DoWork += new DoWorkEventHandler(backgroundWorker_DoWork_Mask3Delete);
            m_backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted_Mask3Delete);
            m_backgroundWorker.RunWorkerAsync();
        }
        
        private void backgroundWorker_DoWork_Mask3Delete(object sender, DoWorkEventArgs e)
        {
            e.Result = CreateBitplanes();
        }

        /// <summary>
        /// Same completion steps as the slot 1 delete, detaching the blue delete handlers.
        /// </summary>
        private void backgroundWorker_RunWorkerCompleted_Mask3Delete(object sender, RunWorkerCompletedEventArgs e)
        {
            m_backgroundWorker.DoWork -= new DoWorkEventHandler(backgroundWorker_DoWork_Mask3Delete);
            m_backgroundWorker.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted_Mask3Delete);

            m_bitmapBufferOutput = Bitmapx.NewBitmap(m_bitmapOutput);
            pictureEditOutput.Image = m_bitmapBufferOutput;
            pictureEditOutput.Refresh();

            ProgressPanelHide();
            EnableForm();
            Cursor.Current = Cursors.Default;

            if (!(bool)e.Result)
            {
                MessageBoxx.Exclamation(Resources.zFormBitplaneCreator_Error_DisplayBitplanes);
            }
        }
        #endregion

        #region Support Methods - Mask 4 Handling
        /// <summary>
        /// Same sequence as Mask1Delete for the alpha slot; in A view this leaves the preview
        /// without any drawn plane.
        /// </summary>
        private void Mask4Delete()
        {
            if (m_bitmapMask4 == null)
            {
                return;
            }

            Cursor.Current = Cursors.AppStarting;

            DisableForm();
            ProgressPanelShowDeleting();
            
            m_nMask4Loaded = false;
            PictureEditx.ClearImage(pictureEditAlpha);
            Bitmapx.Dispose(ref m_bitmapMask4);
            Bitmapx.Dispose(ref m_bitmapBufferMask4);
            
            if (NumberOfMasksLoaded() == 0)
            {
                OutputDelete();
            }

            buttonEditAlphaFile.Text = string.Empty;
            labelControlAlphaStatisticsInformation.Text = StatisticsInformationDefault();

            m_backgroundWorker.DoWork += new DoWorkEventHandler(backgroundWorker_DoWork_Mask4Delete);
            m_backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted_Mask4Delete);
            m_backgroundWorker.RunWorkerAsync();
        }

        private void backgroundWorker_DoWork_Mask4Delete(object sender, DoWorkEventArgs e)
        {
            e.Result = CreateBitplanes();
        }

        /// <summary>
        /// Same completion steps as the slot 1 delete, detaching the alpha delete handlers.
        /// </summary>
        private void backgroundWorker_RunWorkerCompleted_Mask4Delete(object sender, RunWorkerCompletedEventArgs e)
        {
            m_backgroundWorker.DoWork -= new DoWorkEventHandler(backgroundWorker_DoWork_Mask4Delete);
            m_backgroundWorker.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted_Mask4Delete);

            m_bitmapBufferOutput = Bitmapx.NewBitmap(m_bitmapOutput);
            pictureEditOutput.Image = m_bitmapBufferOutput;
            pictureEditOutput.Refresh();

            ProgressPanelHide();
            EnableForm();
            Cursor.Current = Cursors.Default;

            if (!(bool)e.Result)
            {
                MessageBoxx.Exclamation(Resources.zFormBitplaneCreator_Error_DisplayBitplanes);
            }
        }
        #endregion

        #region Support Methods - Mask 1 Loading
        /// <summary>
        /// Slot 1 takes a grayscale mask in individual-mask mode and a 24-bit colour image in
        /// RGB-plus-alpha mode, so the dialog title and filter follow the mode. An empty dialog
        /// result returns without loading and leaves any loaded mask in place.
        /// </summary>
        private void Mask1Load()
        {
            if (m_eBitmapFileMode == EBitmapFileMode.IndividualMasks)
            {
                m_zMask1Filespec =
                    FileDialogx.GetImageOpenFilespec(Resources.zOpenFileDialog_Title_ImageMask,
                                                     FileFilter.FilterImageGray8Open);
            }
            else
            {
                m_zMask1Filespec =
                    FileDialogx.GetImageOpenFilespec(Resources.zOpenFileDialog_Title_Image,
                                                     FileFilter.FilterImageColor24Open);
            }

            if (string.IsNullOrEmpty(m_zMask1Filespec))
            {
                return;
            }

            Mask1LoadFilespec();
        }

        /// <summary>
        /// Clears the slot on the UI thread, then loads on the worker. It returns false only for an
        /// empty path; true means the worker was started, not that the load will succeed.
        /// </summary>
        private bool Mask1LoadFilespec()
        {
            if (string.IsNullOrEmpty(m_zMask1Filespec))
            {
                return false;
            }

            Cursor.Current = Cursors.AppStarting;

            DisableForm();
            ProgressPanelShowLoading();

            // Clearing the loaded flag before the worker runs keeps this slot out of the size
            // check and the count, so reloading the only loaded mask creates a fresh output sized
            // to the new file.
            m_nMask1Loaded = false;
            PictureEditx.ClearImage(pictureEditRed);
            Bitmapx.Dispose(ref m_bitmapMask1);
            Bitmapx.Dispose(ref m_bitmapBufferMask1);

            m_backgroundWorker.DoWork += new DoWorkEventHandler(backgroundWorker_DoWork_Mask1Load);
            m_backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted_Mask1Load);
            m_backgroundWorker.RunWorkerAsync();

            return true;
        }

        /// <summary>
        /// Load workers report through e.Result: null means success, and any string is the message
        /// the completion handler shows.
        /// </summary>
        private void backgroundWorker_DoWork_Mask1Load(object sender, DoWorkEventArgs e)
        {
            // In individual-mask mode the file is read as 32-bit grayscale; in RGB-plus-alpha mode
            // it is read as 32-bit colour.
            if (m_eBitmapFileMode == EBitmapFileMode.IndividualMasks)
            {
                if (!GDIImage.Bitmapx.LoadBitmapAs32bppGrayscale(m_zMask1Filespec, ref m_bitmapMask1))
                {
                    Bitmapx.Dispose(ref m_bitmapMask1);

                    // Joins the fixed load-error text and ErrorManager's last error with a line
                    // break.
                    e.Result = string.Join("\r\n", Resources.zFormMaskCreator_Error_LoadingImageFile,
                                                   ErrorManager.GetError());
                    return;
                }
            }
            else
            {
                if (!GDIImage.Bitmapx.LoadBitmapAs32bpp(m_zMask1Filespec, ref m_bitmapMask1))
                {
                    Bitmapx.Dispose(ref m_bitmapMask1);

                    e.Result = string.Join("\r\n", Resources.zFormMaskCreator_Error_LoadingImageFile,
                                                   ErrorManager.GetError());
                    return;
                }
            }

            // A size mismatch discards only the new bitmap; other slots and the output stay as
            // they were.
            if (!IsMaskDimensionsValid(m_bitmapMask1.Width, m_bitmapMask1.Height))
            {
                Bitmapx.Dispose(ref m_bitmapMask1);

                e.Result = Resources.zFormMaskCreator_Error_DimensionsNotEqual;
                return;
            }

            // Only the first loaded mask creates the output, sized to that mask; later loads draw
            // into the existing one.
            if (NumberOfMasksLoaded() == 0)
            {
                if (!OutputCreate(m_bitmapMask1.Width, m_bitmapMask1.Height))
                {
                    e.Result = Resources.zFormMaskCreator_Error_CreateOutputBitmap;
                    return;
                }
            }

            // On a failed redraw the output is disposed and the slot's flag stays false.
            if (!CreateBitplanes())
            {
                Bitmapx.Dispose(ref m_bitmapOutput);

                e.Result = Resources.zFormBitplaneCreator_Error_DisplayBitplanes;
                return;
            }

            e.Result = null;
        }

        /// <summary>
        /// On success it shows the path, sets the rotate state and size label, shows both pictures
        /// and sets the loaded flag last; on failure it only restores the form and shows the
        /// message.
        /// </summary>
        private void backgroundWorker_RunWorkerCompleted_Mask1Load(object sender, RunWorkerCompletedEventArgs e)
        {
            m_backgroundWorker.DoWork -= new DoWorkEventHandler(backgroundWorker_DoWork_Mask1Load);
            m_backgroundWorker.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted_Mask1Load);

            string zOutcome = e.Result as string;

            if (zOutcome == null)
            {
                buttonEditRedFile.Text = m_zMask1Filespec;

                // Rotate 90 is allowed only for square masks, so rotating can never change a
                // mask's size: 512×512 enables it, 640×480 disables it.
                if (m_bitmapMask1.Width == m_bitmapMask1.Height)
                {
                    simpleButtonRedRotate90.Enabled = true;
                }
                else
                {
                    simpleButtonRedRotate90.Enabled = false;
                }

                // The size label follows the same mode split as the load: grayscale text for
                // masks, RGB text for a colour image.
                if (m_eBitmapFileMode == EBitmapFileMode.IndividualMasks)
                {
                    labelControlRedStatisticsInformation.Text =
                        StatisticsInformationShowGray8(m_bitmapMask1.Width, m_bitmapMask1.Height);
                }
                else
                {
                    labelControlRedStatisticsInformation.Text =
                        StatisticsInformationShowRGB24(m_bitmapMask1.Width, m_bitmapMask1.Height);
                }

                m_bitmapBufferMask1 = Bitmapx.NewBitmap(m_bitmapMask1);
                pictureEditRed.Image = m_bitmapBufferMask1;
                pictureEditRed.Refresh();

                m_bitmapBufferOutput = Bitmapx.NewBitmap(m_bitmapOutput);
                pictureEditOutput.Image = m_bitmapBufferOutput;
                pictureEditOutput.Refresh();

                m_nMask1Loaded = true;
            }

            ProgressPanelHide();
            EnableForm();
            Cursor.Current = Cursors.Default;

            if (zOutcome != null)
            {
                MessageBoxx.Exclamation(zOutcome);
            }
        }
        #endregion

        #region Support Methods - Mask 2 Loading
        /// <summary>
        /// Slots 2 to 4 always take a grayscale mask, whatever the mode.
        /// </summary>
        private void Mask2Load()
        {
            m_zMask2Filespec =
                FileDialogx.GetImageOpenFilespec(Resources.zOpenFileDialog_Title_ImageMask,
                                                 FileFilter.FilterImageGray8Open);

            if (string.IsNullOrEmpty(m_zMask2Filespec))
            {
                return;
            }

            Mask2LoadFilespec();
        }

        /// <summary>
        /// Same start sequence as Mask1LoadFilespec for the green slot, including clearing its flag
        /// first.
        /// </summary>
        private bool Mask2LoadFilespec()
        {
            if (string.IsNullOrEmpty(m_zMask2Filespec))
            {
                return false;
            }

            Cursor.Current = Cursors.AppStarting;

            DisableForm();
            ProgressPanelShowLoading();

            m_nMask2Loaded = false;
            PictureEditx.ClearImage(pictureEditGreen);
            Bitmapx.Dispose(ref m_bitmapMask2);
            Bitmapx.Dispose(ref m_bitmapBufferMask2);

            m_backgroundWorker.DoWork += new DoWorkEventHandler(backgroundWorker_DoWork_Mask2Load);
            m_backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted_Mask2Load);
            m_backgroundWorker.RunWorkerAsync();

            return true;
        }

        /// <summary>
        /// Green load worker: grayscale only, otherwise the same checks, output creation and result
        /// strings as slot 1.
        /// </summary>
        private void backgroundWorker_DoWork_Mask2Load(object sender, DoWorkEventArgs e)
        {
            if (!GDIImage.Bitmapx.LoadBitmapAs32bppGrayscale(m_zMask2Filespec, ref m_bitmapMask2))
            {
                Bitmapx.Dispose(ref m_bitmapMask2);

                e.Result = string.Join("\r\n", Resources.zFormMaskCreator_Error_LoadingImageFile, ErrorManager.GetError());
                return;
            }

            if (!IsMaskDimensionsValid(m_bitmapMask2.Width, m_bitmapMask2.Height))
            {
                Bitmapx.Dispose(ref m_bitmapMask2);

                e.Result = Resources.zFormMaskCreator_Error_DimensionsNotEqual;
                return;
            }

            if (NumberOfMasksLoaded() == 0)
            {
                if (!OutputCreate(m_bitmapMask2.Width, m_bitmapMask2.Height))
                {
                    e.Result = Resources.zFormMaskCreator_Error_CreateOutputBitmap;
                    return;
                }
            }

            if (!CreateBitplanes())
            {
                Bitmapx.Dispose(ref m_bitmapOutput);

                e.Result = Resources.zFormBitplaneCreator_Error_DisplayBitplanes;
                return;
            }

            e.Result = null;
        }

        /// <summary>
        /// Same completion steps as slot 1, always with grayscale statistics.
        /// </summary>
        private void backgroundWorker_RunWorkerCompleted_Mask2Load(object sender, RunWorkerCompletedEventArgs e)
        {
            m_backgroundWorker.DoWork -= new DoWorkEventHandler(backgroundWorker_DoWork_Mask2Load);
            m_backgroundWorker.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted_Mask2Load);

            string zOutcome = e.Result as string;

            if (zOutcome == null)
            {
                buttonEditGreenFile.Text = m_zMask2Filespec;

                if (m_bitmapMask2.Width == m_bitmapMask2.Height)
                {
                    simpleButtonGreenRotate90.Enabled = true;
                }
                else
                {
                    simpleButtonGreenRotate90.Enabled = false;
                }

                labelControlGreenStatisticsInformation.Text = StatisticsInformationShowGray8(m_bitmapMask2.Width, m_bitmapMask2.Height);

                m_bitmapBufferMask2 = Bitmapx.NewBitmap(m_bitmapMask2);
                pictureEditGreen.Image = m_bitmapBufferMask2;
                pictureEditGreen.Refresh();

                m_bitmapBufferOutput = Bitmapx.NewBitmap(m_bitmapOutput);
                pictureEditOutput.Image = m_bitmapBufferOutput;
                pictureEditOutput.Refresh();

                m_nMask2Loaded = true;
            }

            ProgressPanelHide();
            EnableForm();
            Cursor.Current = Cursors.Default;

            if (zOutcome != null)
            {
                MessageBoxx.Exclamation(zOutcome);
            }
        }
        #endregion

        #region Support Methods - Mask 3 Loading
        /// <summary>
        /// Opens the grayscale mask dialog for the blue slot; an empty result loads nothing.
        /// </summary>
        private void Mask3Load()
        {
            m_zMask3Filespec =
                FileDialogx.GetImageOpenFilespec(Resources.zOpenFileDialog_Title_ImageMask,
                                                 FileFilter.FilterImageGray8Open);
            if (string.IsNullOrEmpty(m_zMask3Filespec))
            {
                return;
            }

            Mask3LoadFilespec();
        }

        /// <summary>
        /// Same start sequence as Mask1LoadFilespec for the blue slot.
        /// </summary>
        private bool Mask3LoadFilespec()
        {
            if (string.IsNullOrEmpty(m_zMask3Filespec))
            {
                return false;
            }

            Cursor.Current = Cursors.AppStarting;

            DisableForm();
            ProgressPanelShowLoading();

            m_nMask3Loaded = false;
            PictureEditx.ClearImage(pictureEditBlue);
            Bitmapx.Dispose(ref m_bitmapMask3);
            Bitmapx.Dispose(ref m_bitmapBufferMask3);

            m_backgroundWorker.DoWork += new DoWorkEventHandler(backgroundWorker_DoWork_Mask3Load);
            m_backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted_Mask3Load);
            m_backgroundWorker.RunWorkerAsync();

            return true;
        }

        /// <summary>
        /// Blue load worker: grayscale only, otherwise the same checks and result strings as slot
        /// 1.
        /// </summary>
        private void backgroundWorker_DoWork_Mask3Load(object sender, DoWorkEventArgs e)
        {
            if (!GDIImage.Bitmapx.LoadBitmapAs32bppGrayscale(m_zMask3Filespec, ref m_bitmapMask3))
            {
                Bitmapx.Dispose(ref m_bitmapMask3);

                e.Result = string.Join("\r\n", Resources.zFormMaskCreator_Error_LoadingImageFile, ErrorManager.GetError());
                return;
            }

            if (!IsMaskDimensionsValid(m_bitmapMask3.Width, m_bitmapMask3.Height))
            {
                Bitmapx.Dispose(ref m_bitmapMask3);

                e.Result = Resources.zFormMaskCreator_Error_DimensionsNotEqual;
                return;
            }

            if (NumberOfMasksLoaded() == 0)
            {
                if (!OutputCreate(m_bitmapMask3.Width, m_bitmapMask3.Height))
                {
                    e.Result = Resources.zFormMaskCreator_Error_CreateOutputBitmap;
                    return;
                }
            }

            if (!CreateBitplanes())
            {
                Bitmapx.Dispose(ref m_bitmapOutput);

                e.Result = Resources.zFormBitplaneCreator_Error_DisplayBitplanes;
                return;
            }

            e.Result = null;
        }

        /// <summary>
        /// Same completion steps as slot 1 for the blue slot, with grayscale statistics.
        /// </summary>
        private void backgroundWorker_RunWorkerCompleted_Mask3Load(object sender, RunWorkerCompletedEventArgs e)
        {
            m_backgroundWorker.DoWork -= new DoWorkEventHandler(backgroundWorker_DoWork_Mask3Load);
            m_backgroundWorker.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted_Mask3Load);

            string zOutcome = e.Result as string;

            if (zOutcome == null)
            {
                buttonEditBlueFile.Text = m_zMask3Filespec;

                if (m_bitmapMask3.Width == m_bitmapMask3.Height)
                {
                    simpleButtonBlueRotate90.Enabled = true;
                }
                else
                {
                    simpleButtonBlueRotate90.Enabled = false;
                }

                labelControlBlueStatisticsInformation.Text = StatisticsInformationShowGray8(m_bitmapMask3.Width, m_bitmapMask3.Height);

                m_bitmapBufferMask3 = Bitmapx.NewBitmap(m_bitmapMask3);
                pictureEditBlue.Image = m_bitmapBufferMask3;
                pictureEditBlue.Refresh();

                m_bitmapBufferOutput = Bitmapx.NewBitmap(m_bitmapOutput);
                pictureEditOutput.Image = m_bitmapBufferOutput;
                pictureEditOutput.Refresh();

                m_nMask3Loaded = true;
            }

            ProgressPanelHide();
            EnableForm();
            Cursor.Current = Cursors.Default;

            if (zOutcome != null)
            {
                MessageBoxx.Exclamation(zOutcome);
            }
        }
        #endregion

        #region Support Methods - Mask 4 Loading
        /// <summary>
        /// Slot 4 holds the alpha mask in both modes; its red plane is what becomes the saved
        /// alpha.
        /// </summary>
        private void Mask4Load()
        {
            m_zMask4Filespec =
                FileDialogx.GetImageOpenFilespec(Resources.zOpenFileDialog_Title_ImageMask,
                                                 FileFilter.FilterImageGray8Open);
            if (string.IsNullOrEmpty(m_zMask4Filespec))
            {
                return;
            }

            Mask4LoadFilespec();
        }

        /// <summary>
        /// Same start sequence as Mask1LoadFilespec for the alpha slot.
        /// </summary>
        private bool Mask4LoadFilespec()
        {
            if (string.IsNullOrEmpty(m_zMask4Filespec))
            {
                return false;
            }

            Cursor.Current = Cursors.AppStarting;

            DisableForm();
            ProgressPanelShowLoading();

            m_nMask4Loaded = false;
            PictureEditx.ClearImage(pictureEditAlpha);
            Bitmapx.Dispose(ref m_bitmapMask4);
            Bitmapx.Dispose(ref m_bitmapBufferMask4);

            m_backgroundWorker.DoWork += new DoWorkEventHandler(backgroundWorker_DoWork_Mask4Load);
            m_backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted_Mask4Load);
            m_backgroundWorker.RunWorkerAsync();

            return true;
        }

        /// <summary>
        /// Alpha load worker: grayscale only, otherwise the same checks and result strings as slot
        /// 1.
        /// </summary>
        private void backgroundWorker_DoWork_Mask4Load(object sender, DoWorkEventArgs e)
        {
            if (!GDIImage.Bitmapx.LoadBitmapAs32bppGrayscale(m_zMask4Filespec, ref m_bitmapMask4))
            {
                Bitmapx.Dispose(ref m_bitmapMask4);

                e.Result = string.Join("\r\n", Resources.zFormMaskCreator_Error_LoadingImageFile, ErrorManager.GetError());
                return;
            }

            if (!IsMaskDimensionsValid(m_bitmapMask4.Width, m_bitmapMask4.Height))
            {
                Bitmapx.Dispose(ref m_bitmapMask4);

                e.Result = Resources.zFormMaskCreator_Error_DimensionsNotEqual;
                return;
            }

            if (NumberOfMasksLoaded() == 0)
            {
                if (!OutputCreate(m_bitmapMask4.Width, m_bitmapMask4.Height))
                {
                    e.Result = Resources.zFormMaskCreator_Error_CreateOutputBitmap;
                    return;
                }
            }

            if (!CreateBitplanes())
            {
                Bitmapx.Dispose(ref m_bitmapOutput);

                e.Result = Resources.zFormBitplaneCreator_Error_DisplayBitplanes;
                return;
            }

            e.Result = null;
        }

        /// <summary>
        /// Same completion steps as slot 1 for the alpha slot, with grayscale statistics.
        /// </summary>
        private void backgroundWorker_RunWorkerCompleted_Mask4Load(object sender, RunWorkerCompletedEventArgs e)
        {
            m_backgroundWorker.DoWork -= new DoWorkEventHandler(backgroundWorker_DoWork_Mask4Load);
            m_backgroundWorker.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted_Mask4Load);

            string zOutcome = e.Result as string;

            if (zOutcome == null)
            {
                buttonEditAlphaFile.Text = m_zMask4Filespec;

                if (m_bitmapMask4.Width == m_bitmapMask4.Height)
                {
                    simpleButtonAlphaRotate90.Enabled = true;
                }
                else
                {
                    simpleButtonAlphaRotate90.Enabled = false;
                }

                labelControlAlphaStatisticsInformation.Text = StatisticsInformationShowGray8(m_bitmapMask4.Width, m_bitmapMask4.Height);

                m_bitmapBufferMask4 = Bitmapx.NewBitmap(m_bitmapMask4);
                pictureEditAlpha.Image = m_bitmapBufferMask4;
                pictureEditAlpha.Refresh();

                m_bitmapBufferOutput = Bitmapx.NewBitmap(m_bitmapOutput);
                pictureEditOutput.Image = m_bitmapBufferOutput;
                pictureEditOutput.Refresh();

                m_nMask4Loaded = true;
            }

            ProgressPanelHide();
            EnableForm();
            Cursor.Current = Cursors.Default;

            if (zOutcome != null)
            {
                MessageBoxx.Exclamation(zOutcome);
            }
        }
        #endregion

        #region Support Methods - Mask 1
        /// <summary>
        /// Starts a flip or rotate of slot 1 on the worker, passing the operation as the worker
        /// argument. It does nothing while the slot is empty.
        /// </summary>
        private void Mask1FlipRotate(EFlipRotateType eFlipRotateType)
        {
            if (m_bitmapMask1 == null)
            {
                return;
            }

            Cursor.Current = Cursors.AppStarting;

            DisableForm();
            ProgressPanelShowModifying();

            m_backgroundWorker.DoWork += new DoWorkEventHandler(backgroundWorker_DoWork_Mask1FlipRotate);
            m_backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted_Mask1FlipRotate);
            m_backgroundWorker.RunWorkerAsync(eFlipRotateType);
        }

        /// <summary>
        /// Replaces the slot bitmap through the by-reference Bitmapx call, then redraws the preview
        /// so it matches the changed mask.
        /// </summary>
        private void backgroundWorker_DoWork_Mask1FlipRotate(object sender, DoWorkEventArgs e)
        {
            EFlipRotateType eFlipRotateType = (EFlipRotateType)e.Argument;

            switch (eFlipRotateType)
            {
                case EFlipRotateType.FlipHorizontal:
                {
                    Bitmapx.FlipHorizontal(ref m_bitmapMask1);
                    break;
                }

                case EFlipRotateType.FlipVertical:
                {
                    Bitmapx.FlipVertical(ref m_bitmapMask1);
                    break;
                }

                case EFlipRotateType.Rotate90:
                {
                    Bitmapx.Rotate90Clockwise(ref m_bitmapMask1);
                    break;
                }
            }

            e.Result = CreateBitplanes();
        }

        /// <summary>
        /// Shows the changed mask and the redrawn preview. The size label is left alone because
        /// flips and the square-only rotate keep the size.
        /// </summary>
        private void backgroundWorker_RunWorkerCompleted_Mask1FlipRotate(object sender, RunWorkerCompletedEventArgs e)
        {
            m_backgroundWorker.DoWork -= new DoWorkEventHandler(backgroundWorker_DoWork_Mask1FlipRotate);
            m_backgroundWorker.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted_Mask1FlipRotate);

            m_bitmapBufferMask1 = Bitmapx.NewBitmap(m_bitmapMask1);
            pictureEditRed.Image = m_bitmapBufferMask1;
            pictureEditRed.Refresh();

            m_bitmapBufferOutput = Bitmapx.NewBitmap(m_bitmapOutput);
            pictureEditOutput.Image = m_bitmapBufferOutput;
            pictureEditOutput.Refresh();

            ProgressPanelHide();
            EnableForm();
            Cursor.Current = Cursors.Default;

            if (!(bool)e.Result)
            {
                MessageBoxx.Exclamation(Resources.zFormBitplaneCreator_Error_DisplayBitplanes);
            }
        }
        #endregion

        #region Support Methods - Mask 2
        /// <summary>
        /// Same flip and rotate start as slot 1, for the green slot.
        /// </summary>
        private void Mask2FlipRotate(EFlipRotateType eFlipRotateType)
        {
            if (m_bitmapMask2 == null)
            {
                return;
            }

            Cursor.Current = Cursors.AppStarting;

            DisableForm();
            ProgressPanelShowModifying();

            m_backgroundWorker.DoWork += new DoWorkEventHandler(backgroundWorker_DoWork_Mask2FlipRotate);
            m_backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted_Mask2FlipRotate);
            m_backgroundWorker.RunWorkerAsync(eFlipRotateType);
        }

        /// <summary>
        /// Applies the chosen operation to the green bitmap, then redraws the preview.
        /// </summary>
        private void backgroundWorker_DoWork_Mask2FlipRotate(object sender, DoWorkEventArgs e)
        {
            EFlipRotateType eFlipRotateType = (EFlipRotateType)e.Argument;

            switch (eFlipRotateType)
            {
                case EFlipRotateType.FlipHorizontal:
                {
                    Bitmapx.FlipHorizontal(ref m_bitmapMask2);
                    break;
                }

                case EFlipRotateType.FlipVertical:
                {
                    Bitmapx.FlipVertical(ref m_bitmapMask2);
                    break;
                }

                case EFlipRotateType.Rotate90:
                {
                    Bitmapx.Rotate90Clockwise(ref m_bitmapMask2);
                    break;
                }
            }

            e.Result = CreateBitplanes();
        }

        /// <summary>
        /// Same completion steps as slot 1's flip and rotate, for the green slot.
        /// </summary>
        private void backgroundWorker_RunWorkerCompleted_Mask2FlipRotate(object sender, RunWorkerCompletedEventArgs e)
        {
            m_backgroundWorker.DoWork -= new DoWorkEventHandler(backgroundWorker_DoWork_Mask2FlipRotate);
            m_backgroundWorker.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted_Mask2FlipRotate);

            m_bitmapBufferMask2 = Bitmapx.NewBitmap(m_bitmapMask2);
            pictureEditGreen.Image = m_bitmapBufferMask2;
            pictureEditGreen.Refresh();

            m_bitmapBufferOutput = Bitmapx.NewBitmap(m_bitmapOutput);
            pictureEditOutput.Image = m_bitmapBufferOutput;
            pictureEditOutput.Refresh();

            ProgressPanelHide();
            EnableForm();
            Cursor.Current = Cursors.Default;

            if (!(bool)e.Result)
            {
                MessageBoxx.Exclamation(Resources.zFormBitplaneCreator_Error_DisplayBitplanes);
            }
        }
        #endregion

        #region Support Methods - Mask 3
        /// <summary>
        /// Same flip and rotate start as slot 1, for the blue slot.
        /// </summary>
        private void Mask3FlipRotate(EFlipRotateType eFlipRotateType)
        {
            if (m_bitmapMask3 == null)
            {
                return;
            }

            Cursor.Current = Cursors.AppStarting;

            DisableForm();
            ProgressPanelShowModifying();

            m_backgroundWorker.DoWork += new DoWorkEventHandler(backgroundWorker_DoWork_Mask3FlipRotate);
            m_backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted_Mask3FlipRotate);
            m_backgroundWorker.RunWorkerAsync(eFlipRotateType);
        }

        private void backgroundWorker_DoWork_Mask3FlipRotate(object sender, DoWorkEventArgs e)
        {
            EFlipRotateType eFlipRotateType = (EFlipRotateType)e.Argument;

            switch (eFlipRotateType)
            {
                case EFlipRotateType.FlipHorizontal:
                {
                    Bitmapx.FlipHorizontal(ref m_bitmapMask3);
                    break;
                }

                case EFlipRotateType.FlipVertical:
                {
                    Bitmapx.FlipVertical(ref m_bitmapMask3);
                    break;
                }

                case EFlipRotateType.Rotate90:
                {
                    Bitmapx.Rotate90Clockwise(ref m_bitmapMask3);
                    break;
                }
            }

            e.Result = CreateBitplanes();
        }

        /// <summary>
        /// Same completion steps as slot 1's flip and rotate, for the blue slot.
        /// </summary>
        private void backgroundWorker_RunWorkerCompleted_Mask3FlipRotate(object sender, RunWorkerCompletedEventArgs e)
        {
            m_backgroundWorker.DoWork -= new DoWorkEventHandler(backgroundWorker_DoWork_Mask3FlipRotate);
            m_backgroundWorker.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted_Mask3FlipRotate);

            m_bitmapBufferMask3 = Bitmapx.NewBitmap(m_bitmapMask3);
            pictureEditBlue.Image = m_bitmapBufferMask3;
            pictureEditBlue.Refresh();

            m_bitmapBufferOutput = Bitmapx.NewBitmap(m_bitmapOutput);
            pictureEditOutput.Image = m_bitmapBufferOutput;
            pictureEditOutput.Refresh();

            ProgressPanelHide();
            EnableForm();
            Cursor.Current = Cursors.Default;

            if (!(bool)e.Result)
            {
                MessageBoxx.Exclamation(Resources.zFormBitplaneCreator_Error_DisplayBitplanes);
            }
        }
        #endregion

        #region Support Methods - Mask 4
        /// <summary>
        /// Same flip and rotate start as slot 1, for the alpha slot.
        /// </summary>
        private void Mask4FlipRotate(EFlipRotateType eFlipRotateType)
        {
            if (m_bitmapMask4 == null)
            {
                return;
            }

            Cursor.Current = Cursors.AppStarting;

            DisableForm();
            ProgressPanelShowModifying();

            m_backgroundWorker.DoWork += new DoWorkEventHandler(backgroundWorker_DoWork_Mask4FlipRotate);
            m_backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted_Mask4FlipRotate);
            m_backgroundWorker.RunWorkerAsync(eFlipRotateType);
        }

        private void backgroundWorker_DoWork_Mask4FlipRotate(object sender, DoWorkEventArgs e)
        {
            EFlipRotateType eFlipRotateType = (EFlipRotateType)e.Argument;

            switch (eFlipRotateType)
            {
                case EFlipRotateType.FlipHorizontal:
                {
                    Bitmapx.FlipHorizontal(ref m_bitmapMask4);
                    break;
                }

                case EFlipRotateType.FlipVertical:
                {
                    Bitmapx.FlipVertical(ref m_bitmapMask4);
                    break;
                }

                case EFlipRotateType.Rotate90:
                {
                    Bitmapx.Rotate90Clockwise(ref m_bitmapMask4);
                    break;
                }
            }

            e.Result = CreateBitplanes();
        }

        /// <summary>
        /// Same completion steps as slot 1's flip and rotate, for the alpha slot.
        /// </summary>
        private void backgroundWorker_RunWorkerCompleted_Mask4FlipRotate(object sender, RunWorkerCompletedEventArgs e)
        {
            m_backgroundWorker.DoWork -= new DoWorkEventHandler(backgroundWorker_DoWork_Mask4FlipRotate);
            m_backgroundWorker.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted_Mask4FlipRotate);

            m_bitmapBufferMask4 = Bitmapx.NewBitmap(m_bitmapMask4);
            pictureEditAlpha.Image = m_bitmapBufferMask4;
            pictureEditAlpha.Refresh();

            m_bitmapBufferOutput = Bitmapx.NewBitmap(m_bitmapOutput);
            pictureEditOutput.Image = m_bitmapBufferOutput;
            pictureEditOutput.Refresh();

            ProgressPanelHide();
            EnableForm();
            Cursor.Current = Cursors.Default;

            if (!(bool)e.Result)
            {
                MessageBoxx.Exclamation(Resources.zFormBitplaneCreator_Error_DisplayBitplanes);
            }
        }
        #endregion

        #region Support Methods - Output
        /// <summary>
        /// Creates the 32-bit ARGB preview for the given size with every alpha value 255. A zero
        /// width or height, a failed allocation or a failed fill returns false; in the last two
        /// cases m_bitmapOutput is left null.
        /// </summary>
        private bool OutputCreate(int iWidth, int iHeight)
        {
            if (iWidth == 0)
            {
                return false;
            }

            if (iHeight == 0)
            {
                return false;
            }

            // Any earlier preview is disposed first, so the field never keeps a bitmap of an old
            // size.
            Bitmapx.Dispose(ref m_bitmapOutput);

            m_bitmapOutput = Bitmapx.NewBitmap(iWidth, iHeight, PixelFormat.Format32bppArgb);

            if (m_bitmapOutput == null)
            {
                return false;
            }

            if (!Bitmapx.FillBitplaneA(ref m_bitmapOutput, (byte)255))
            {
                Bitmapx.Dispose(ref m_bitmapOutput);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Removes the preview and clears the output path box; m_zOutputFilespec itself is not
        /// cleared.
        /// </summary>
        private void OutputDelete()
        {
            PictureEditx.ClearImage(pictureEditOutput);
            Bitmapx.Dispose(ref m_bitmapOutput);
            Bitmapx.Dispose(ref m_bitmapBufferOutput);
            buttonEditOutputFile.Text = string.Empty;
        }

        /// <summary>
        /// Does nothing while no mask is loaded. Offers the 24-bit or 32-bit save filter to match
        /// the format, starting from the current path, then saves at once when a path is returned.
        /// </summary>
        private void OutputSaveAs()
        {
            if (NumberOfMasksLoaded() == 0)
            {
                return;
            }

            if (m_eBitmapFileFormat == EBitmapFileFormat.Bpp24)
            {
                m_zOutputFilespec = FileDialogx.GetImagePlusSaveFilespec(Resources.zFileDialogx_GetImageSaveFilespec_Title,
                                                                         FileFilter.FilterImagePlus24Save,
                                                                         m_zOutputFilespec);
            }
            else
            {
                m_zOutputFilespec = FileDialogx.GetImagePlusSaveFilespec(Resources.zFileDialogx_GetImageSaveFilespec_Title,
                                                                         FileFilter.FilterImagePlus32Save,
                                                                         m_zOutputFilespec);
            }

            if (string.IsNullOrEmpty(m_zOutputFilespec))
            {
                // An empty result leaves both the stored path and the box empty, so the disk
                // button opens the dialog next time.
                buttonEditOutputFile.Text = null;
                return;
            }

            buttonEditOutputFile.Text = m_zOutputFilespec;

            OutputSave();
        }

        /// <summary>
        /// Builds a separate 32-bit ARGB bitmap from the mask fields and writes it synchronously on
        /// the UI thread. The preview's view mode plays no part: the file always carries the full
        /// channel layout.
        /// </summary>
        private void OutputSave()
        {
            bool nNoAlpha = false;

            if (string.IsNullOrEmpty(m_zOutputFilespec))
            {
                return;
            }

            if (NumberOfMasksLoaded() == 0)
            {
                return;
            }

            Cursor.Current = Cursors.AppStarting;

            DisableForm();
            ProgressPanelShowSaving();

            // Sized from the preview, which has the size of the first loaded mask.
            m_bitmapSave = Bitmapx.NewBitmap(m_bitmapOutput.Width, m_bitmapOutput.Height, PixelFormat.Format32bppArgb);

            if (m_bitmapSave == null)
            {
                ProgressPanelHide();
                EnableForm();
                Cursor.Current = Cursors.Default;

                MessageBoxx.Exclamation(Resources.zFormMaskCreator_Msg_SaveBitmapFailure);
                return;
            }

            // Individual masks: slots 1 to 3 give R, G and B and slot 4's red plane gives A. These
            // tests use the bitmap fields, not the loaded flags. Empty colour slots become 0 and
            // an empty alpha slot 255, so a lone red mask of 200 saves every pixel as R 200, G 0,
            // B 0, A 255.
            if (m_eBitmapFileMode == EBitmapFileMode.IndividualMasks)
            {
                if (m_bitmapMask1 != null)
                {
                    Bitmapx.CopyBitplaneR(m_bitmapMask1, ref m_bitmapSave);
                }
                else
                {
                    Bitmapx.FillBitplaneR(ref m_bitmapSave, (byte)0);
                }

                if (m_bitmapMask2 != null)
                {
                    Bitmapx.CopyBitplaneG(m_bitmapMask2, ref m_bitmapSave);
                }
                else
                {
                    Bitmapx.FillBitplaneG(ref m_bitmapSave, (byte)0);
                }

                if (m_bitmapMask3 != null)
                {
                    Bitmapx.CopyBitplaneB(m_bitmapMask3, ref m_bitmapSave);
                }
                else
                {
                    Bitmapx.FillBitplaneB(ref m_bitmapSave, (byte)0);
                }

                if (m_bitmapMask4 != null)
                {
                    Bitmapx.CopyBitplaneRtoA(m_bitmapMask4, ref m_bitmapSave);
                }
                else
                {
                    Bitmapx.FillBitplaneA(ref m_bitmapSave, (byte)255);
                }
            }
            else
            {
                // RGB plus alpha: the whole slot-1 bitmap is copied, then A is overwritten from
                // slot 4's red plane or set to 255; with no slot-1 image the colour planes are set
                // to 0.
                if (m_bitmapMask1 != null)
                {
                    Bitmapx.CopyBitmap(m_bitmapMask1, ref m_bitmapSave);
                }
                else
                {
                    Bitmapx.FillBitplanesBGR(ref m_bitmapSave, (byte)0);
                }

                if (m_bitmapMask4 != null)
                {
                    Bitmapx.CopyBitplaneRtoA(m_bitmapMask4, ref m_bitmapSave);
                }
                else
                {
                    Bitmapx.FillBitplaneA(ref m_bitmapSave, (byte)255);
                }
            }

            // The 24-bit format tells ImagePlusSaveGDI to leave out the alpha plane when writing.
            if (m_eBitmapFileFormat == EBitmapFileFormat.Bpp24)
            {
                nNoAlpha = true;
            }

            bool nStatus = Common.ImagePlusSaveGDI(m_zOutputFilespec, m_bitmapSave, nNoAlpha);

            // The save bitmap is disposed before any message is shown, whatever the outcome.
            Bitmapx.Dispose(ref m_bitmapSave);

            ProgressPanelHide();
            EnableForm();
            Cursor.Current = Cursors.Default;

            if (nStatus)
            {
                MessageBoxx.Information(Resources.zFormBitplaneCreator_Msg_SaveSuccess);
            }
            else
            {
                MessageBoxx.Exclamation(Resources.zFormBitplaneCreator_Msg_SaveFailure);
            }
        }

        /// <summary>
        /// Clears the preview on the UI thread, then redraws it on the worker for the newly chosen
        /// view.
        /// </summary>
        private void OutputViewMode()
        {
            Cursor.Current = Cursors.AppStarting;

            DisableForm();
            ProgressPanelShowBitplaning();

            PictureEditx.ClearImage(pictureEditOutput);
            Bitmapx.Dispose(ref m_bitmapBufferOutput);

            m_backgroundWorker.DoWork += new DoWorkEventHandler(backgroundWorker_DoWork_OutputViewMode);
            m_backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted_OutputViewMode);
            m_backgroundWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Worker step for a view change; the redraw reads m_eOutputViewMode, already set by the
        /// check-button handler.
        /// </summary>
        private void backgroundWorker_DoWork_OutputViewMode(object sender, DoWorkEventArgs e)
        {
            e.Result = CreateBitplanes();
        }

        /// <summary>
        /// Same completion steps as the other redraws, detaching the view-mode handlers.
        /// </summary>
        private void backgroundWorker_RunWorkerCompleted_OutputViewMode(object sender, RunWorkerCompletedEventArgs e)
        {
            m_backgroundWorker.DoWork -= new DoWorkEventHandler(backgroundWorker_DoWork_OutputViewMode);
            m_backgroundWorker.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted_OutputViewMode);

            m_bitmapBufferOutput = Bitmapx.NewBitmap(m_bitmapOutput);
            pictureEditOutput.Image = m_bitmapBufferOutput;
            pictureEditOutput.Refresh();

            ProgressPanelHide();
            EnableForm();
            Cursor.Current = Cursors.Default;

            if (!(bool)e.Result)
            {
                MessageBoxx.Exclamation(Resources.zFormBitplaneCreator_Error_DisplayBitplanes);
            }
        }

        /// <summary>
        /// Redraws the preview for the current view. With no output bitmap it succeeds without
        /// work. In RGB view, slots 1 to 3 fill R, G and B in individual-mask mode, or slot 1 is
        /// copied whole in RGB-plus-alpha mode. In A view, slot 4's red plane goes into R, G and B,
        /// so the mask shows as gray. Any failed copy returns false at once.
        /// </summary>
        private bool CreateBitplanes()
        {
            if (m_bitmapOutput == null)
            {
                return true;
            }

            // The clear comes before any copy because empty slots are skipped rather than written.
            if (!Bitmapx.Clear(ref m_bitmapOutput))
            {
                return false;
            }

            if (m_eOutputViewMode == EViewMode.RGB)
            {
                if (m_eBitmapFileMode == EBitmapFileMode.IndividualMasks)
                {
                    if ((m_bitmapMask1 != null) && (!Bitmapx.CopyBitplaneR(m_bitmapMask1, ref m_bitmapOutput)))
                    {
                        return false;
                    }

                    if ((m_bitmapMask2 != null) && (!Bitmapx.CopyBitplaneG(m_bitmapMask2, ref m_bitmapOutput)))
                    {
                        return false;
                    }

                    if ((m_bitmapMask3 != null) && (!Bitmapx.CopyBitplaneB(m_bitmapMask3, ref m_bitmapOutput)))
                    {
                        return false;
                    }
                }
                else
                {
                    if ((m_bitmapMask1 != null) && (!Bitmapx.CopyBitmap(m_bitmapMask1, ref m_bitmapOutput)))
                    {
                        return false;
                    }
                }
            }
            else
            {
                if ((m_bitmapMask4 != null) && (!Bitmapx.CopyBitplaneRtoRGB(m_bitmapMask4, ref m_bitmapOutput)))
                {
                    return false;
                }
            }

            return true;
        }
        #endregion

        #region Support Methods - Progress Panel
        /// <summary>
        /// The wait form is shown before each worker start or save and closed on the matching
        /// completion path.
        /// </summary>
        private void ProgressPanelHide()
        {
            SplashScreenManagerx.CloseWaitForm();
        }

        private void ProgressPanelShowBitplaning()
        {
            SplashScreenManagerx.ShowWaitForm(this, Resources.z_Progress_Bitplaning);
        }

        private void ProgressPanelShowDeleting()
        {
            SplashScreenManagerx.ShowWaitForm(this, Resources.z_Progress_Deleting);
        }

        private void ProgressPanelShowLoading()
        {
            SplashScreenManagerx.ShowWaitForm(this, Resources.z_Progress_Loading);
        }

        private void ProgressPanelShowModifying()
        {
            SplashScreenManagerx.ShowWaitForm(this, Resources.z_Progress_Modifying);
        }

        private void ProgressPanelShowSaving()
        {
            SplashScreenManagerx.ShowWaitForm(this, Resources.z_Progress_Saving);
        }
        #endregion

        #region Support Methods
        /// <summary>
        /// Label text for an empty slot, used on reset and delete.
        /// </summary>
        private string StatisticsInformationDefault()
        {
            return Resources.zFormMaskCreator_Statistics_Default;
        }

        /// <summary>
        /// Formats width, the multiplication-symbol resource, height, a space and the grayscale
        /// text; a 640 by 480 mask gives 640, the symbol, 480 and that text.
        /// </summary>
        private string StatisticsInformationShowGray8(int iWidth, int iHeight)
        {
            return Convert.ToString(iWidth) + Resources.z_Symbol_Multiplication + Convert.ToString(iHeight) + " " +
                   Resources.zFormMaskCreator_Statistics_Text_Gray8;
        }

        /// <summary>
        /// Same layout as the grayscale text, ending with the RGB text; used only for slot 1 in
        /// RGB-plus-alpha mode.
        /// </summary>
        private string StatisticsInformationShowRGB24(int iWidth, int iHeight)
        {
            return Convert.ToString(iWidth) + Resources.z_Symbol_Multiplication + Convert.ToString(iHeight) + " " +
                   Resources.zFormMaskCreator_Statistics_Text_RGB24;
        }
        #endregion
    }
}
