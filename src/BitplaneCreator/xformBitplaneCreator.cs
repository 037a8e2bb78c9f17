/*
 * Builds one 32-bit image from up to four same-sized grayscale masks placed in the red, green,
 * blue and alpha planes, or from one colour image plus an alpha mask, and saves it to a file. Each
 * load, delete, flip/rotate and view change first disables the form and shows a wait panel on the
 * UI thread. It then runs its bitmap work on one shared BackgroundWorker, and its completion
 * handler gives new display bitmaps to the picture controls and re-enables the form. The first
 * mask loaded sets the size of the output bitmap, and every later mask must match that size. The
 * output bitmap is only a preview of the current view; saving builds a separate bitmap from the
 * masks on the UI thread. Any format or mode change discards all work through ResetForm, and
 * m_nDoBlockEvents mutes control events while code sets control values.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace QUAMERA.HMES.BitplaneCreator
{
	internal class xformBitplaneCreator : XtraForm
	{
		/// <summary>
		/// Indexes into a mask file ButtonEdit's button list. Index 0 is the button created in the
		/// designer, and index 1 is the one added later by AddButtonDelete. The click handlers
		/// switch on these to choose between browsing and clearing the slot.
		/// </summary>
		private const int BUTTONEDIT_BUTTONINDEX_ELLIPSES = 0;
		private const int BUTTONEDIT_BUTTONINDEX_DELETE = 1;

		/// <summary>
		/// On the output ButtonEdit the second button is added by AddButtonDisk instead, so index 1
		/// there means save to the current path. It shares the value 1 with the delete index
		/// because each edit keeps its own button list.
		/// </summary>
		private const int BUTTONEDIT_BUTTONINDEX_DISK = 1;

		/// <summary>
		/// Combo items must stay in EBitmapFileFormat order. The format handler casts SelectedIndex
		/// straight to the enum, so item 0 must be the 24-bit entry and item 1 the 32-bit one.
		/// </summary>
		private static string[] BitmapFileFormatList =
		{
			Properties.Resources.z_BitmapFileType_24bpp_RGB,
			Properties.Resources.z_BitmapFileType_32bpp_RGBA
		};

		/// <summary>
		/// The same rule holds for EBitmapFileMode: index 0 is individual masks and index 1 is RGB
		/// plus alpha, because the mode handler casts the index directly.
		/// </summary>
		private static string[] BitmapFileModeList =
		{
			Properties.Resources.zFormBitplaneCreator_FileMode_Individual,
			Properties.Resources.zFormBitplaneCreator_FileMode_RGBplusA
		};

		/// <summary>
		/// Working bitmaps, one per mask slot, which worker threads load, flip, rotate and read. In
		/// RGB plus alpha mode slot 1 holds a colour image instead of a grayscale mask.
		/// </summary>
		private Bitmap m_bitmapMask1;
		private Bitmap m_bitmapMask2;
		private Bitmap m_bitmapMask3;
		private Bitmap m_bitmapMask4;
		/// <summary>
		/// m_bitmapOutput is created by OutputCreate at the first mask's size and redrawn by
		/// CreateBitplanes for the current view. m_bitmapSave exists only while OutputSave runs and
		/// is disposed before it returns.
		/// </summary>
		private Bitmap m_bitmapOutput;
		private Bitmap m_bitmapSave;
		/// <summary>
		/// Display bitmaps made by NewBitmap from the working ones and assigned to the picture
		/// controls. The controls paint these, not the fields the worker rewrites. Each one is
		/// taken off its control with ClearImage before it is disposed, so no control is left
		/// holding a disposed image.
		/// </summary>
		private Bitmap m_bitmapBufferMask1;
		private Bitmap m_bitmapBufferMask2;
		private Bitmap m_bitmapBufferMask3;
		private Bitmap m_bitmapBufferMask4;
		private Bitmap m_bitmapBufferOutput;

		/// <summary>
		/// One worker is shared by every load, delete, flip/rotate and view operation. Each
		/// operation attaches its own DoWork and RunWorkerCompleted handlers and detaches them in
		/// its completed handler. If a detach is missed, the next run would also execute the stale
		/// handler. A second start while busy is kept out because DisableForm runs before every
		/// RunWorkerAsync and the mask pictures, which it leaves enabled, refuse drops while busy.
		/// </summary>
		private BackgroundWorker m_backgroundWorker = new BackgroundWorker();

		/// <summary>
		/// Set while code changes control values, such as during start-up, Load, New and settings
		/// resets. The SelectedIndexChanged and CheckedChanged handlers then return at once instead
		/// of resetting the form again or starting a worker.
		/// </summary>
		private bool m_nDoBlockEvents;
		/// <summary>
		/// Set true only by a load's completion handler after success, and cleared at the start of
		/// every load and delete of that slot. IsMaskDimensionsValid and NumberOfMasksLoaded count
		/// these flags rather than bitmap fields, so a mask being loaded never counts as its own
		/// size reference.
		/// </summary>
		private bool m_nMask1Loaded;
		private bool m_nMask2Loaded;
		private bool m_nMask3Loaded;
		private bool m_nMask4Loaded;

		/// <summary>
		/// Current settings. Worker DoWork handlers read the mode, and CreateBitplanes reads the
		/// mode and view, so these change only from handlers that run while no job is active.
		/// </summary>
		private EBitmapFileFormat m_eBitmapFileFormat;
		private EBitmapFileMode m_eBitmapFileMode;
		private EViewMode m_eOutputViewMode;

		/// <summary>
		/// Path per slot. A load's worker reads the slot's field, and a successful completion
		/// copies it back into the slot's text box.
		/// </summary>
		private string m_zMask1Filespec;
		private string m_zMask2Filespec;
		private string m_zMask3Filespec;
		private string m_zMask4Filespec;
		/// <summary>
		/// Target path for the disk button and for Enter in the output box. OutputSaveAs replaces
		/// it with the dialog result, which is empty when the dialog is cancelled.
		/// </summary>
		private string m_zOutputFilespec;

		/// <summary>
		/// Designer Y positions of the mask 2 and mask 4 groups, captured in Load before anything
		/// moves. RGB plus alpha mode moves group 4 up to the group 2 position, from 529 to 243 in
		/// the designer layout, and individual mode moves it back.
		/// </summary>
		private int m_iGroup2TopCoordinate;
		private int m_iGroup4TopCoordinate;
		/// <summary>
		/// Whether each settings combo should be enabled when no job runs.
		/// SetControlsEnabledState(false) disables both combos, so EnableForm restores them from
		/// these flags rather than enabling both.
		/// </summary>
		private bool m_nSettingsFormatEnabled;
		private bool m_nSettingsModeEnabled;

		/// <summary>
		/// Designer-created controls. components is disposed in the Dispose override; the bitmaps
		/// and the worker are released in FormClosed.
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
		private DevExpress.XtraEditors.ButtonEdit buttonEditMask4File;
		private DevExpress.XtraEditors.LabelControl labelControlMask4File;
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
		private DevExpress.XtraEditors.SimpleButton simpleButtonMask4Rotate90;
		private DevExpress.XtraEditors.SimpleButton simpleButtonMask4FlipVertical;
		private DevExpress.XtraEditors.SimpleButton simpleButtonMask4FlipHorizontal;
		private DevExpress.XtraEditors.LabelControl labelControlMask4Edit;
		private DevExpress.XtraEditors.LabelControl labelControlMask1StatisticsInformation;
		private DevExpress.XtraEditors.LabelControl labelControlMask1Statistics;
		private DevExpress.XtraEditors.LabelControl labelControlMask2StatisticsInformation;
		private DevExpress.XtraEditors.LabelControl labelControlMask2Statistics;
		private DevExpress.XtraEditors.LabelControl labelControlMask3StatisticsInformation;
		private DevExpress.XtraEditors.LabelControl labelControlMask3Statistics;
		private DevExpress.XtraEditors.LabelControl labelControlMask4StatisticsInformation;
		private DevExpress.XtraEditors.LabelControl labelControlMask4Statistics;
		private DevExpress.XtraEditors.SimpleButton simpleButtonNew;
		private DevExpress.XtraEditors.PictureEdit pictureEditMask1;
		private DevExpress.XtraEditors.PictureEdit pictureEditMask2;
		private DevExpress.XtraEditors.PictureEdit pictureEditMask3;
		private DevExpress.XtraEditors.PictureEdit pictureEditMask4;
		private DevExpress.XtraEditors.PictureEdit pictureEditOutput;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditSettingsFormat;
		private DevExpress.XtraEditors.LabelControl labelControlSettingsFormat;
		private DevExpress.XtraEditors.SimpleButton simpleButtonOutputZoom200;
		private DevExpress.XtraEditors.SimpleButton simpleButtonOutputZoom50;
		private DevExpress.XtraEditors.SimpleButton simpleButtonOutputZoom100;
		private DevExpress.XtraEditors.SimpleButton simpleButtonOutputZoomToFit;
		private DevExpress.XtraEditors.LabelControl labelControl1;
		private DevExpress.XtraEditors.LabelControl labelControlOutputInfo1;
		private DevExpress.XtraEditors.GroupControl groupControlSettings;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditSettingsMode;
		private DevExpress.XtraEditors.LabelControl labelControlSettingsMode;
		private DevExpress.XtraEditors.LabelControl labelControlThreadCount;
		private DevExpress.XtraEditors.LabelControl labelControlMemoryUsage;

		public xformBitplaneCreator()
		{
			// Designer controls are created first, then InitializeFormContent fills and configures
			// them.
			InitializeComponent();
			InitializeFormContent();
		}

		private void InitializeFormContent()
		{
			// This cursor stays until the Shown handler sets the default cursor back.
			Cursor.Current = Cursors.AppStarting;
			// Setting SelectedIndex below would otherwise raise the settings handlers, which call
			// ResetForm and rewrite the settings state before the form is ready.
			m_nDoBlockEvents = true;

			// FORM
			QUAMERA.HMES.DevExpressx.XtraFormx.SetFixedDialogHelpProperties(this);
			QUAMERA.HMES.DevExpressx.SimpleButtonx.DialogResult(simpleButtonClose, simpleButtonClose);

			// SETTINGS
			QUAMERA.HMES.DevExpressx.ComboBoxEditx.DisableTextEditor(comboBoxEditSettingsFormat);
			QUAMERA.HMES.DevExpressx.ComboBoxEditx.AddRange(comboBoxEditSettingsFormat, BitmapFileFormatList);
			// The default is 32-bit format with individual masks. The fields are set directly
			// because the muted handlers will not set them.
			comboBoxEditSettingsFormat.SelectedIndex = (int)EBitmapFileFormat.Bpp32; // Assumes @ 1
			m_eBitmapFileFormat = EBitmapFileFormat.Bpp32;
			m_nSettingsFormatEnabled = true;

			QUAMERA.HMES.DevExpressx.ComboBoxEditx.DisableTextEditor(comboBoxEditSettingsMode);
			QUAMERA.HMES.DevExpressx.ComboBoxEditx.AddRange(comboBoxEditSettingsMode, BitmapFileModeList);
			comboBoxEditSettingsMode.SelectedIndex = (int)EBitmapFileMode.IndividualMasks; // Assumes @ 0
			m_eBitmapFileMode = EBitmapFileMode.IndividualMasks;
			m_nSettingsModeEnabled = true;

			// MASK 1
			QUAMERA.HMES.DevExpressx.ButtonEditx.AddButtonDelete(buttonEditMask1File);
			// The delete button exists only after AddButtonDelete on the line above, so its
			// tooltip at index 1 has to be set after that call.
			QUAMERA.HMES.DevExpressx.ButtonEditx.ButtonToolTip(buttonEditMask1File, BUTTONEDIT_BUTTONINDEX_ELLIPSES, Properties.Resources.z_ToolTip_FileOpen);
			QUAMERA.HMES.DevExpressx.ButtonEditx.ButtonToolTip(buttonEditMask1File, BUTTONEDIT_BUTTONINDEX_DELETE, Properties.Resources.z_ToolTip_FileDelete);
			QUAMERA.HMES.DevExpressx.ButtonEditx.SetMaxLengthToPathMaximum(buttonEditMask1File);
			QUAMERA.HMES.DevExpressx.PictureEditx.CenterAndZoomAndHidePopupMenu(pictureEditMask1);
			// Drops are handled on the picture control by its DragEnter and DragDrop handlers, not
			// on the file box.
			pictureEditMask1.AllowDrop = true; // Accept drag and drop

			// MASK 2
			QUAMERA.HMES.DevExpressx.ButtonEditx.AddButtonDelete(buttonEditMask2File);
			QUAMERA.HMES.DevExpressx.ButtonEditx.ButtonToolTip(buttonEditMask2File, BUTTONEDIT_BUTTONINDEX_ELLIPSES, Properties.Resources.z_ToolTip_FileOpen);
			QUAMERA.HMES.DevExpressx.ButtonEditx.ButtonToolTip(buttonEditMask2File, BUTTONEDIT_BUTTONINDEX_DELETE, Properties.Resources.z_ToolTip_FileDelete);
			QUAMERA.HMES.DevExpressx.ButtonEditx.SetMaxLengthToPathMaximum(buttonEditMask2File);
			QUAMERA.HMES.DevExpressx.PictureEditx.CenterAndZoomAndHidePopupMenu(pictureEditMask2);
			pictureEditMask2.AllowDrop = true; // Accept drag and drop
			
			// MASK 3
			QUAMERA.HMES.DevExpressx.ButtonEditx.AddButtonDelete(buttonEditMask3File);
			QUAMERA.HMES.DevExpressx.ButtonEditx.ButtonToolTip(buttonEditMask3File, BUTTONEDIT_BUTTONINDEX_ELLIPSES, Properties.Resources.z_ToolTip_FileOpen);
			QUAMERA.HMES.DevExpressx.ButtonEditx.ButtonToolTip(buttonEditMask3File, BUTTONEDIT_BUTTONINDEX_DELETE, Properties.Resources.z_ToolTip_FileDelete);
			QUAMERA.HMES.DevExpressx.ButtonEditx.SetMaxLengthToPathMaximum(buttonEditMask3File);
			QUAMERA.HMES.DevExpressx.PictureEditx.CenterAndZoomAndHidePopupMenu(pictureEditMask3);
			pictureEditMask3.AllowDrop = true; // Accept drag and drop

			// MASK 4
			QUAMERA.HMES.DevExpressx.ButtonEditx.AddButtonDelete(buttonEditMask4File);
			QUAMERA.HMES.DevExpressx.ButtonEditx.ButtonToolTip(buttonEditMask4File, BUTTONEDIT_BUTTONINDEX_ELLIPSES, Properties.Resources.z_ToolTip_FileOpen);
			QUAMERA.HMES.DevExpressx.ButtonEditx.ButtonToolTip(buttonEditMask4File, BUTTONEDIT_BUTTONINDEX_DELETE, Properties.Resources.z_ToolTip_FileDelete);
			QUAMERA.HMES.DevExpressx.ButtonEditx.SetMaxLengthToPathMaximum(buttonEditMask4File);
			QUAMERA.HMES.DevExpressx.PictureEditx.CenterAndZoomAndHidePopupMenu(pictureEditMask4);
			pictureEditMask4.AllowDrop = true; // Accept drag and drop

			// OUTPUT
			QUAMERA.HMES.DevExpressx.ButtonEditx.AddButtonDisk(buttonEditOutputFile);
			// The first output button opens Save As; the second, added by AddButtonDisk, saves to
			// the current path.
			QUAMERA.HMES.DevExpressx.ButtonEditx.ButtonToolTip(buttonEditOutputFile, BUTTONEDIT_BUTTONINDEX_ELLIPSES, Properties.Resources.z_ToolTip_FileSaveAs);
			QUAMERA.HMES.DevExpressx.ButtonEditx.ButtonToolTip(buttonEditOutputFile, BUTTONEDIT_BUTTONINDEX_DISK, Properties.Resources.z_ToolTip_FileSave);
			QUAMERA.HMES.DevExpressx.ButtonEditx.SetMaxLengthToPathMaximum(buttonEditOutputFile);
			// Both view buttons share group 0, so checking one unchecks the other. Each
			// CheckedChanged handler therefore ignores the event raised for the button that became
			// unchecked.
			checkButtonOutputViewRGB.GroupIndex = 0;
			checkButtonOutputViewA.GroupIndex = 0;
			QUAMERA.HMES.DevExpressx.PictureEditx.DefaultProperties(pictureEditOutput);

			// FILE DIALOGS
			FileDialogx.ResetImageOpenFileDialogPersistentProperties();
			FileDialogx.ResetImageSaveFileDialogPersistentProperties();

			// BackgroundWorker
			m_backgroundWorker.WorkerReportsProgress = false;
			m_backgroundWorker.WorkerSupportsCancellation = false;

			m_nDoBlockEvents = false;
		}

		// -------------------- FORM --------------------

		private void xformBitplaneCreator_Load(object sender, EventArgs e)
		{
			// The group positions are read before ResetForm and before any settings change can
			// move group 4.
			m_nDoBlockEvents = true;
			m_iGroup2TopCoordinate = groupControlMask2.Location.Y;
			m_iGroup4TopCoordinate = groupControlMask4.Location.Y;
			ResetForm();
			m_nDoBlockEvents = false;
		}

		private void xformBitplaneCreator_Shown(object sender, EventArgs e)
		{
			// Ends the AppStarting cursor set at the start of InitializeFormContent.
			Cursor.Current = Cursors.Default;
		}

		private void xformBitplaneCreator_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Images are taken off the controls here, before FormClosed disposes the bitmaps they
			// show.
			QUAMERA.HMES.DevExpressx.PictureEditx.ClearImage(pictureEditMask1);
			QUAMERA.HMES.DevExpressx.PictureEditx.ClearImage(pictureEditMask2);
			QUAMERA.HMES.DevExpressx.PictureEditx.ClearImage(pictureEditMask3);
			QUAMERA.HMES.DevExpressx.PictureEditx.ClearImage(pictureEditMask4);
			QUAMERA.HMES.DevExpressx.PictureEditx.ClearImage(pictureEditOutput);
		}

		private void xformBitplaneCreator_FormClosed(object sender, FormClosedEventArgs e)
		{
			// Every working, display and save bitmap is passed by ref to the dispose helper, and
			// then the shared worker is disposed.
			QUAMERA.HMES.GDIDrawing.Bitmapx.Dispose(ref m_bitmapMask1);
			QUAMERA.HMES.GDIDrawing.Bitmapx.Dispose(ref m_bitmapMask2);
			QUAMERA.HMES.GDIDrawing.Bitmapx.Dispose(ref m_bitmapMask3);
			QUAMERA.HMES.GDIDrawing.Bitmapx.Dispose(ref m_bitmapMask4);
			QUAMERA.HMES.GDIDrawing.Bitmapx.Dispose(ref m_bitmapOutput);
			QUAMERA.HMES.GDIDrawing.Bitmapx.Dispose(ref m_bitmapSave);
			QUAMERA.HMES.GDIDrawing.Bitmapx.Dispose(ref m_bitmapBufferMask1);
			QUAMERA.HMES.GDIDrawing.Bitmapx.Dispose(ref m_bitmapBufferMask2);
			QUAMERA.HMES.GDIDrawing.Bitmapx.Dispose(ref m_bitmapBufferMask3);
			QUAMERA.HMES.GDIDrawing.Bitmapx.Dispose(ref m_bitmapBufferMask4);
			QUAMERA.HMES.GDIDrawing.Bitmapx.Dispose(ref m_bitmapBufferOutput);
			m_backgroundWorker.Dispose();
		}

		// -------------------- FORM --------------------

		private void simpleButtonClose_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void simpleButtonNew_Click(object sender, EventArgs e)
		{
			// New keeps the current format and mode; ResetForm empties masks, paths and output.
			// Events are muted because ResetForm checks the RGB view button.
			m_nDoBlockEvents = true;
			ResetForm();
			m_nDoBlockEvents = false;
		}

		// -------------------- SETTINGS --------------------

		private void comboBoxEditSettingsFormat_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Skips changes made by code, such as the index set during start-up or the forced
			// index in the mode handler.
			if (m_nDoBlockEvents)
			{
				return;
			}

			m_nDoBlockEvents = true;
			// Every format change first discards all masks and the output, and only then reads the
			// new value, so nothing composed under the old format survives.
			ResetForm();
			m_nDoBlockEvents = false;
			m_eBitmapFileFormat = (EBitmapFileFormat)comboBoxEditSettingsFormat.SelectedIndex;

			// 24-bit output has no alpha plane, so the mask 4 group and the A view button are
			// hidden and the mode is locked to individual masks. The mode is already individual
			// here, because RGB plus alpha mode disables this combo, so the index assignment
			// leaves it unchanged.
			if (m_eBitmapFileFormat == EBitmapFileFormat.Bpp24)
			{
				m_eBitmapFileMode = EBitmapFileMode.IndividualMasks;
				comboBoxEditSettingsMode.SelectedIndex = (int)EBitmapFileMode.IndividualMasks; // Assumes @ 0
				comboBoxEditSettingsMode.Enabled = false;
				m_nSettingsModeEnabled = false;
				groupControlMask4.Visible = false;
				checkButtonOutputViewA.Visible = false;
			}
			else
			{
				// 32-bit format makes the mode selectable again and shows the alpha slot and its
				// view button.
				comboBoxEditSettingsMode.Enabled = true;
				m_nSettingsModeEnabled = true;
				groupControlMask4.Visible = true;
				checkButtonOutputViewA.Visible = true;
			}
		}

		private void comboBoxEditSettingsMode_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (m_nDoBlockEvents)
			{
				return;
			}

			// Same rule as for the format: every mode change discards all masks, paths and output
			// before the new mode is read.
			m_nDoBlockEvents = true;
			ResetForm();
			m_nDoBlockEvents = false;
			m_eBitmapFileMode = (EBitmapFileMode)comboBoxEditSettingsMode.SelectedIndex;

			// Individual masks use four slots. Group 1 gets the red-channel title, groups 2 and 3
			// return, and group 4 goes back to its designer position.
			if (m_eBitmapFileMode == EBitmapFileMode.IndividualMasks)
			{
				comboBoxEditSettingsFormat.Enabled = true;
				m_nSettingsFormatEnabled = true;
				groupControlMask1.Text = Properties.Resources.zFormBitplaneCreator_GroupControlMask1Red;
				groupControlMask2.Visible = true;
				groupControlMask3.Visible = true;
				groupControlMask4.Location = new Point(groupControlMask4.Location.X, m_iGroup4TopCoordinate);
			}
			else
			{
				// RGB plus alpha forces the 32-bit format and locks the format combo. Slot 1 takes
				// a colour image, slots 2 and 3 are hidden, and group 4 moves up into the gap left
				// by group 2. The format is already 32-bit here because a 24-bit format disables
				// this combo.
				m_eBitmapFileFormat = EBitmapFileFormat.Bpp32;
				comboBoxEditSettingsFormat.SelectedIndex = (int)EBitmapFileFormat.Bpp32; // Assumes @ 1
				comboBoxEditSettingsFormat.Enabled = false;
				m_nSettingsFormatEnabled = false;
				groupControlMask1.Text = Properties.Resources.zFormBitplaneCreator_GroupControlMask1Bitmap;
				groupControlMask2.Visible = false;
				groupControlMask3.Visible = false;
				groupControlMask4.Location = new Point(groupControlMask4.Location.X, m_iGroup2TopCoordinate);
			}
		}

		// -------------------- MASK 1 --------------------

		private void buttonEditMask1File_ButtonClick(object sender, ButtonPressedEventArgs e)
		{
			// Any index other than delete, including an unexpected one, opens the file dialog.
			switch (e.Button.Index)
			{
				case BUTTONEDIT_BUTTONINDEX_ELLIPSES:
				default:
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

		private void buttonEditMask1File_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Only Enter acts; any other key just edits the text.
			if (e.KeyChar != '\r')
			{
				return;
			}

			// The typed text becomes the path. An empty box makes Mask1LoadFilespec return false,
			// and Mask1Delete then clears the slot. Otherwise the load runs and reports its own
			// errors later.
			m_zMask1Filespec = buttonEditMask1File.Text;

			if (!Mask1LoadFilespec())
			{
				Mask1Delete();
			}
		}

		private void simpleButtonMask1FlipHorizontal_Click(object sender, EventArgs e)
		{
			// The three edit buttons differ only in the operation passed on to Mask1FlipRotate.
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
		/// Only the first dropped file is used, and only if it passes the image filter and path
		/// checks and no run is on (the pictures stay enabled during one). A rejected drop leaves
		/// the current mask unchanged.
		/// </summary>
		private void pictureEditMask1_DragDrop(object sender, DragEventArgs e)
		{
			string[] zBuffer = (string[])e.Data.GetData(DataFormats.FileDrop);

			if (zBuffer == null)
			{
				return;
			}

			if (zBuffer.Length == 0)
			{
				return;
			}

			string zItem = zBuffer[0];

			if (string.IsNullOrEmpty(zItem))
			{
				return;
			}

			if (!m_backgroundWorker.IsBusy && FileFilter.IsImageFilter(zItem) && QUAMERA.HMES.FileSystem.Filespec.Validate(zItem))
			{
				// The path goes into both the text box and the field: Mask1LoadFilespec reads the
				// field, and the text box is only rewritten by a successful completion. The
				// returned bool is not needed because the path is already known to be non-empty.
				buttonEditMask1File.Text = zItem;
				m_zMask1Filespec = zItem;
				Mask1LoadFilespec();
			}
		}

		private void pictureEditMask1_DragEnter(object sender, DragEventArgs e)
		{
			// Copy is offered only when the data carries file paths. Other data keeps the default
			// effect, so it cannot be dropped here.
			if (e.Data.GetDataPresent(DataFormats.FileDrop))
			{
				e.Effect = DragDropEffects.Copy;
			}
		}

		// -------------------- MASK 2 --------------------

		private void buttonEditMask2File_ButtonClick(object sender, ButtonPressedEventArgs e)
		{
			switch (e.Button.Index)
			{
				case BUTTONEDIT_BUTTONINDEX_ELLIPSES:
				default:
					{
						// Mask 2 browsing always opens the grayscale filter, whatever the mode.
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

		private void buttonEditMask2File_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar != '\r')
			{
				return;
			}

			// As for mask 1: an empty box clears slot 2, and any other text starts a load of that
			// path.
			m_zMask2Filespec = buttonEditMask2File.Text;

			if (!Mask2LoadFilespec())
			{
				Mask2Delete();
			}
		}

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
		/// Handles a drop on the mask 2 picture with the same sequence as mask 1: null, empty array
		/// and empty first path are each ignored before the busy and path checks.
		/// </summary>
		private void pictureEditMask2_DragDrop(object sender, DragEventArgs e)
		{
			string[] zBuffer = (string[])e.Data.GetData(DataFormats.FileDrop);

			if (zBuffer == null)
			{
				return;
			}

			if (zBuffer.Length == 0)
			{
				return;
			}

			string zItem = zBuffer[0];

			if (string.IsNullOrEmpty(zItem))
			{
				return;
			}

			// Busy is tested first, so a drop during any job, not just a mask 2 job, is ignored
			// without a message.
			if (!m_backgroundWorker.IsBusy && FileFilter.IsImageFilter(zItem) && QUAMERA.HMES.FileSystem.Filespec.Validate(zItem))
			{
				buttonEditMask2File.Text = zItem;
				m_zMask2Filespec = zItem;
				Mask2LoadFilespec();
			}
		}

		private void pictureEditMask2_DragEnter(object sender, DragEventArgs e)
		{
			// Copy is offered only for file drops, as for the other slots.
			if (e.Data.GetDataPresent(DataFormats.FileDrop))
			{
				e.Effect = DragDropEffects.Copy;
			}
		}

		// -------------------- MASK 3 --------------------

		private void buttonEditMask3File_ButtonClick(object sender, ButtonPressedEventArgs e)
		{
			switch (e.Button.Index)
			{
				case BUTTONEDIT_BUTTONINDEX_ELLIPSES:
				default:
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

		private void buttonEditMask3File_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar != '\r')
			{
				return;
			}

			// Enter on an empty box clears slot 3 through Mask3Delete.
			m_zMask3Filespec = buttonEditMask3File.Text;

			if (!Mask3LoadFilespec())
			{
				Mask3Delete();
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

		private void pictureEditMask3_DragDrop(object sender, DragEventArgs e)
		{
			string[] zBuffer = (string[])e.Data.GetData(DataFormats.FileDrop);

			if (zBuffer == null)
			{
				return;
			}

			if (zBuffer.Length == 0)
			{
				return;
			}

			string zItem = zBuffer[0];

			if (string.IsNullOrEmpty(zItem))
			{
				return;
			}

			// The filter and path checks run only when the worker is idle, because && stops at the
			// first false.
			if (!m_backgroundWorker.IsBusy && FileFilter.IsImageFilter(zItem) && QUAMERA.HMES.FileSystem.Filespec.Validate(zItem))
			{
				buttonEditMask3File.Text = zItem;
				m_zMask3Filespec = zItem;
				Mask3LoadFilespec();
			}
		}

		private void pictureEditMask3_DragEnter(object sender, DragEventArgs e)
		{
			if (e.Data.GetDataPresent(DataFormats.FileDrop))
			{
				e.Effect = DragDropEffects.Copy;
			}
		}

		// -------------------- MASK 4 --------------------

		private void buttonEditMask4File_ButtonClick(object sender, ButtonPressedEventArgs e)
		{
			switch (e.Button.Index)
			{
				case BUTTONEDIT_BUTTONINDEX_ELLIPSES:
				default:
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

		private void buttonEditMask4File_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar != '\r')
			{
				return;
			}

			// Enter on an empty box clears slot 4 through Mask4Delete.
			m_zMask4Filespec = buttonEditMask4File.Text;

			if (!Mask4LoadFilespec())
			{
				Mask4Delete();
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

		private void pictureEditMask4_DragDrop(object sender, DragEventArgs e)
		{
			string[] zBuffer = (string[])e.Data.GetData(DataFormats.FileDrop);

			if (zBuffer == null)
			{
				return;
			}

			if (zBuffer.Length == 0)
			{
				return;
			}

			string zItem = zBuffer[0];

			if (string.IsNullOrEmpty(zItem))
			{
				return;
			}

			// A rejected drop gives no message and leaves the text box and slot 4 unchanged.
			if (!m_backgroundWorker.IsBusy && FileFilter.IsImageFilter(zItem) && QUAMERA.HMES.FileSystem.Filespec.Validate(zItem))
			{
				buttonEditMask4File.Text = zItem;
				m_zMask4Filespec = zItem;
				Mask4LoadFilespec();
			}
		}

		private void pictureEditMask4_DragEnter(object sender, DragEventArgs e)
		{
			if (e.Data.GetDataPresent(DataFormats.FileDrop))
			{
				e.Effect = DragDropEffects.Copy;
			}
		}

		// -------------------- OUTPUT --------------------

		private void buttonEditOutputFile_ButtonClick(object sender, ButtonPressedEventArgs e)
		{
			// Index 0 always asks for a path. Index 1, the disk button, saves straight to the
			// remembered path and falls back to the dialog when no path exists yet.
			switch (e.Button.Index)
			{
				case BUTTONEDIT_BUTTONINDEX_ELLIPSES:
				default:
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

		private void buttonEditOutputFile_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar != '\r')
			{
				return;
			}

			// Enter saves straight to the typed path with no dialog. OutputSave returns silently
			// when the text is empty or no mask is loaded.
			m_zOutputFilespec = buttonEditOutputFile.Text;

			OutputSave();
		}

		private void checkButtonOutputViewRGB_CheckedChanged(object sender, EventArgs e)
		{
			if (m_nDoBlockEvents)
			{
				return;
			}

			// Ignores the uncheck raised when A is chosen, as well as events raised during a muted
			// reset, then rebuilds the output through the worker.
			if (!checkButtonOutputViewRGB.Checked)
			{
				return;
			}

			m_eOutputViewMode = EViewMode.RGB;
			OutputViewMode();
		}

		private void checkButtonOutputViewA_CheckedChanged(object sender, EventArgs e)
		{
			if (m_nDoBlockEvents)
			{
				return;
			}

			// The A view rebuilds the preview from mask 4; this button is hidden in 24-bit format.
			if (!checkButtonOutputViewA.Checked)
			{
				return;
			}

			m_eOutputViewMode = EViewMode.A;
			OutputViewMode();
		}

		private void simpleButtonOutputZoomToFit_Click(object sender, EventArgs e)
		{
			// The zoom buttons act only on the output picture. The mask pictures are set up once
			// by CenterAndZoomAndHidePopupMenu and have no zoom buttons.
			QUAMERA.HMES.DevExpressx.PictureEditx.ZoomToFit(pictureEditOutput);
		}

		private void simpleButtonOutputZoom50_Click(object sender, EventArgs e)
		{
			QUAMERA.HMES.DevExpressx.PictureEditx.Zoom50Percent(pictureEditOutput);
		}

		private void simpleButtonOutputZoom100_Click(object sender, EventArgs e)
		{
			QUAMERA.HMES.DevExpressx.PictureEditx.Zoom100Percent(pictureEditOutput);
		}

		private void simpleButtonOutputZoom200_Click(object sender, EventArgs e)
		{
			QUAMERA.HMES.DevExpressx.PictureEditx.Zoom200Percent(pictureEditOutput);
		}

		// -------------------- CONTEXTUAL HELP --------------------

		private void simpleButtonClose_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			// Each help handler shows a resource text in a popup at the mouse position, tied to
			// the control that raised the request.
			Help.ShowPopup(simpleButtonClose, Properties.Resources.zForm_ContextHelp_ButtonClose, Cursor.Position);
		}

		private void simpleButtonNew_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(simpleButtonNew, Properties.Resources.zForm_ContextHelp_ButtonNew, Cursor.Position);
		}

		private void comboBoxEditSettingsFormat_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(comboBoxEditSettingsFormat, Properties.Resources.zFormBitplaneCreator_ContextHelp_SettingsFormat, Cursor.Position);
		}

		private void comboBoxEditSettingsMode_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(comboBoxEditSettingsMode, Properties.Resources.zFormBitplaneCreator_ContextHelp_SettingsMode, Cursor.Position);
		}

		/// <summary>
		/// The four file boxes share one help text, and so do the four sets of flip and rotate
		/// buttons.
		/// </summary>
		private void buttonEditMask1File_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(buttonEditMask1File, Properties.Resources.zFormBitplaneCreator_ContextHelp_MaskBrowse, Cursor.Position);
		}

		private void simpleButtonMask1FlipHorizontal_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(simpleButtonMask1FlipHorizontal, Properties.Resources.zFormBitplaneCreator_ContextHelp_MaskFlipHorizontally, Cursor.Position);
		}

		private void simpleButtonMask1FlipVertical_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(simpleButtonMask1FlipVertical, Properties.Resources.zFormBitplaneCreator_ContextHelp_MaskFlipVertically, Cursor.Position);
		}

		private void simpleButtonMask1Rotate90_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(simpleButtonMask1Rotate90, Properties.Resources.zFormBitplaneCreator_ContextHelp_MaskRotate, Cursor.Position);
		}

		private void buttonEditMask2File_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(buttonEditMask2File, Properties.Resources.zFormBitplaneCreator_ContextHelp_MaskBrowse, Cursor.Position);
		}

		private void simpleButtonMask2FlipHorizontal_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(simpleButtonMask2FlipHorizontal, Properties.Resources.zFormBitplaneCreator_ContextHelp_MaskFlipHorizontally, Cursor.Position);
		}

		private void simpleButtonMask2FlipVertical_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(simpleButtonMask2FlipVertical, Properties.Resources.zFormBitplaneCreator_ContextHelp_MaskFlipVertically, Cursor.Position);
		}

		private void simpleButtonMask2Rotate90_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(simpleButtonMask2Rotate90, Properties.Resources.zFormBitplaneCreator_ContextHelp_MaskRotate, Cursor.Position);
		}

		private void buttonEditMask3File_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(buttonEditMask3File, Properties.Resources.zFormBitplaneCreator_ContextHelp_MaskBrowse, Cursor.Position);
		}

		private void simpleButtonMask3FlipHorizontal_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(simpleButtonMask3FlipHorizontal, Properties.Resources.zFormBitplaneCreator_ContextHelp_MaskFlipHorizontally, Cursor.Position);
		}

		private void simpleButtonMask3FlipVertical_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(simpleButtonMask3FlipVertical, Properties.Resources.zFormBitplaneCreator_ContextHelp_MaskFlipVertically, Cursor.Position);
		}

		private void simpleButtonMask3Rotate90_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(simpleButtonMask3Rotate90, Properties.Resources.zFormBitplaneCreator_ContextHelp_MaskRotate, Cursor.Position);
		}

		private void buttonEditMask4File_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(buttonEditMask4File, Properties.Resources.zFormBitplaneCreator_ContextHelp_MaskBrowse, Cursor.Position);
		}

		private void simpleButtonMask4FlipHorizontal_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(simpleButtonMask4FlipHorizontal, Properties.Resources.zFormBitplaneCreator_ContextHelp_MaskFlipHorizontally, Cursor.Position);
		}

		private void simpleButtonMask4FlipVertical_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(simpleButtonMask4FlipVertical, Properties.Resources.zFormBitplaneCreator_ContextHelp_MaskFlipVertically, Cursor.Position);
		}

		private void simpleButtonMask4Rotate90_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(simpleButtonMask4Rotate90, Properties.Resources.zFormBitplaneCreator_ContextHelp_MaskRotate, Cursor.Position);
		}

		private void buttonEditOutputFile_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(buttonEditOutputFile, Properties.Resources.zFormBitplaneCreator_ContextHelp_OutputBrowse, Cursor.Position);
		}

		private void checkButtonOutputViewRGB_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			// The view buttons have separate help texts for the RGB and alpha previews.
			Help.ShowPopup(checkButtonOutputViewRGB, Properties.Resources.zFormBitplaneCreator_ContextHelp_ViewRGB, Cursor.Position);
		}

		private void checkButtonOutputViewA_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(checkButtonOutputViewA, Properties.Resources.zFormBitplaneCreator_ContextHelp_ViewA, Cursor.Position);
		}

		private void simpleButtonOutputZoomToFit_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			// Each zoom button has its own help text.
			Help.ShowPopup(simpleButtonOutputZoomToFit, Properties.Resources.zFormBitplaneCreator_ContextHelp_ZoomFit, Cursor.Position);
		}

		private void simpleButtonOutputZoom50_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(simpleButtonOutputZoom50, Properties.Resources.zFormBitplaneCreator_ContextHelp_Zoom50, Cursor.Position);
		}

		private void simpleButtonOutputZoom100_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(simpleButtonOutputZoom100, Properties.Resources.zFormBitplaneCreator_ContextHelp_Zoom100, Cursor.Position);
		}

		private void simpleButtonOutputZoom200_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(simpleButtonOutputZoom200, Properties.Resources.zFormBitplaneCreator_ContextHelp_Zoom200, Cursor.Position);
		}

		// -------------------- FUNCTIONS --------------------

		private void DisableForm()
		{
			// The picture controls are not in SetControlsEnabledState's list, so they stay enabled
			// during a job; the drop handlers check IsBusy for that reason.
			SetControlsEnabledState(false);

			// Disable close button
			QUAMERA.HMES.WinForms.FormCloseButton.Disable(this);
		}

		/// <summary>
		/// SetControlsEnabledState enables every control. The two settings combos are then put back
		/// to their mode-dependent state from the saved flags, so a lock from the format or mode
		/// rule survives each operation. The Rotate buttons are put back from their masks' sizes.
		/// </summary>
		private void EnableForm()
		{
			SetControlsEnabledState(true);

			// Restore settings that may be disabled
			comboBoxEditSettingsFormat.Enabled = m_nSettingsFormatEnabled;
			comboBoxEditSettingsMode.Enabled = m_nSettingsModeEnabled;

			// Rotate stays off for a non-square mask, as its load turned it off.
			simpleButtonMask1Rotate90.Enabled = (m_bitmapMask1 == null) || (m_bitmapMask1.Width == m_bitmapMask1.Height);
			simpleButtonMask2Rotate90.Enabled = (m_bitmapMask2 == null) || (m_bitmapMask2.Width == m_bitmapMask2.Height);
			simpleButtonMask3Rotate90.Enabled = (m_bitmapMask3 == null) || (m_bitmapMask3.Width == m_bitmapMask3.Height);
			simpleButtonMask4Rotate90.Enabled = (m_bitmapMask4 == null) || (m_bitmapMask4.Width == m_bitmapMask4.Height);

			// Enable close button
			QUAMERA.HMES.WinForms.FormCloseButton.Enable(this);

			// Set focus to close -- nicer behavior than Browse, which pops up a dialog the moment the focus happens
			simpleButtonClose.Focus();
		}

		private void SetControlsEnabledState(bool nEnabled)
		{
			// Every combo, file box and button is set here, the settings combos included
			// unconditionally. The picture controls and labels are left alone.
			comboBoxEditSettingsFormat.Enabled = nEnabled;
			comboBoxEditSettingsMode.Enabled = nEnabled;
			buttonEditMask1File.Enabled = nEnabled;
			simpleButtonMask1FlipHorizontal.Enabled = nEnabled;
			simpleButtonMask1FlipVertical.Enabled = nEnabled;
			simpleButtonMask1Rotate90.Enabled = nEnabled;
			buttonEditMask2File.Enabled = nEnabled;
			simpleButtonMask2FlipHorizontal.Enabled = nEnabled;
			simpleButtonMask2FlipVertical.Enabled = nEnabled;
			simpleButtonMask2Rotate90.Enabled = nEnabled;
			buttonEditMask3File.Enabled = nEnabled;
			simpleButtonMask3FlipHorizontal.Enabled = nEnabled;
			simpleButtonMask3FlipVertical.Enabled = nEnabled;
			simpleButtonMask3Rotate90.Enabled = nEnabled;
			buttonEditMask4File.Enabled = nEnabled;
			simpleButtonMask4FlipHorizontal.Enabled = nEnabled;
			simpleButtonMask4FlipVertical.Enabled = nEnabled;
			simpleButtonMask4Rotate90.Enabled = nEnabled;
			buttonEditOutputFile.Enabled = nEnabled;
			checkButtonOutputViewRGB.Enabled = nEnabled;
			checkButtonOutputViewA.Enabled = nEnabled;
			simpleButtonOutputZoomToFit.Enabled = nEnabled;
			simpleButtonOutputZoom50.Enabled = nEnabled;
			simpleButtonOutputZoom100.Enabled = nEnabled;
			simpleButtonOutputZoom200.Enabled = nEnabled;
			simpleButtonClose.Enabled = nEnabled;
			simpleButtonNew.Enabled = nEnabled;
		}

		private void ResetForm()
		{
			// ResetForm does not touch format, mode, combo states or group layout; its callers
			// handle those.
			Cursor.Current = Cursors.AppStarting;

			// For each slot: the flag is cleared, the text and path emptied, the statistics label
			// reset, and the image taken off its control before its bitmaps are disposed.
			m_nMask1Loaded = false;
			buttonEditMask1File.Text = string.Empty;
			m_zMask1Filespec = null;
			labelControlMask1StatisticsInformation.Text = StatisticsInformationDefault();
			QUAMERA.HMES.DevExpressx.PictureEditx.ClearImage(pictureEditMask1);
			QUAMERA.HMES.GDIDrawing.Bitmapx.Dispose(ref m_bitmapMask1);
			QUAMERA.HMES.GDIDrawing.Bitmapx.Dispose(ref m_bitmapBufferMask1);

			m_nMask2Loaded = false;
			buttonEditMask2File.Text = string.Empty;
			m_zMask2Filespec = null;
			labelControlMask2StatisticsInformation.Text = StatisticsInformationDefault();
			QUAMERA.HMES.DevExpressx.PictureEditx.ClearImage(pictureEditMask2);
			QUAMERA.HMES.GDIDrawing.Bitmapx.Dispose(ref m_bitmapMask2);
			QUAMERA.HMES.GDIDrawing.Bitmapx.Dispose(ref m_bitmapBufferMask2);

			m_nMask3Loaded = false;
			buttonEditMask3File.Text = string.Empty;
			m_zMask3Filespec = null;
			labelControlMask3StatisticsInformation.Text = StatisticsInformationDefault();
			QUAMERA.HMES.DevExpressx.PictureEditx.ClearImage(pictureEditMask3);
			QUAMERA.HMES.GDIDrawing.Bitmapx.Dispose(ref m_bitmapMask3);
			QUAMERA.HMES.GDIDrawing.Bitmapx.Dispose(ref m_bitmapBufferMask3);

			m_nMask4Loaded = false;
			buttonEditMask4File.Text = string.Empty;
			m_zMask4Filespec = null;
			labelControlMask4StatisticsInformation.Text = StatisticsInformationDefault();
			QUAMERA.HMES.DevExpressx.PictureEditx.ClearImage(pictureEditMask4);
			QUAMERA.HMES.GDIDrawing.Bitmapx.Dispose(ref m_bitmapMask4);
			QUAMERA.HMES.GDIDrawing.Bitmapx.Dispose(ref m_bitmapBufferMask4);

			// The output path is also cleared, so after a reset the disk button opens the dialog.
			buttonEditOutputFile.Text = string.Empty;
			m_zOutputFilespec = null;
			// Checking RGB would raise its handler and start a worker, so every caller mutes
			// events around ResetForm. The view field is set directly below for that reason.
			checkButtonOutputViewRGB.Checked = true;
			m_eOutputViewMode = EViewMode.RGB;
			QUAMERA.HMES.DevExpressx.PictureEditx.ClearImage(pictureEditOutput);
			QUAMERA.HMES.GDIDrawing.Bitmapx.Dispose(ref m_bitmapOutput);
			QUAMERA.HMES.GDIDrawing.Bitmapx.Dispose(ref m_bitmapBufferOutput);

			// Refreshes the memory label after the bitmaps are released.
			ShowMemoryUsage();

			Cursor.Current = Cursors.Default;
		}

		/// <summary>
		/// Checks a new image's size against the loaded masks. It returns true when no mask counts
		/// as loaded; otherwise it compares with the first loaded slot in order 1 to 4. All loaded
		/// masks already share one size, so any slot would give the same answer. For example, with
		/// mask 2 loaded at 512×512, a 512×256 mask 3 fails on height. It runs on the worker during
		/// loads.
		/// </summary>
		private bool IsMaskDimensionsValid(int iWidth, int iHeight)
		{
			int iLoadedWidth = 0;
			int iLoadedHeight = 0;

			if (NumberOfMasksLoaded() == 0)
			{
				// This case also covers reloading the only loaded slot, because the load cleared
				// that slot's flag first. The new image then sets a new size, and OutputCreate
				// replaces the output.
				return true; // First mask, x/y is the reference
			}

			if (m_nMask1Loaded)
			{
				iLoadedWidth = m_bitmapMask1.Width;
				iLoadedHeight = m_bitmapMask1.Height;
			}
			else if (m_nMask2Loaded)
			{
				iLoadedWidth = m_bitmapMask2.Width;
				iLoadedHeight = m_bitmapMask2.Height;
			}
			else if (m_nMask3Loaded)
			{
				iLoadedWidth = m_bitmapMask3.Width;
				iLoadedHeight = m_bitmapMask3.Height;
			}
			else if (m_nMask4Loaded)
			{
				iLoadedWidth = m_bitmapMask4.Width;
				iLoadedHeight = m_bitmapMask4.Height;
			}

			if (iWidth != iLoadedWidth)
			{
				return false;
			}

			if (iHeight != iLoadedHeight)
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Counts the four loaded flags, giving 0 to 4. Slots hidden by the format or mode are
		/// always empty, because every settings change resets all flags.
		/// </summary>
		private int NumberOfMasksLoaded()
		{
			int iNumberOfMaskLoaded = 0;

			if (m_nMask1Loaded)
			{
				iNumberOfMaskLoaded++;
			}

			if (m_nMask2Loaded)
			{
				iNumberOfMaskLoaded++;
			}

			if (m_nMask3Loaded)
			{
				iNumberOfMaskLoaded++;
			}

			if (m_nMask4Loaded)
			{
				iNumberOfMaskLoaded++;
			}

			return iNumberOfMaskLoaded;
		}

		// -------------------- MASK 1 & BITPLANE R --------------------

		private void Mask1Delete()
		{
			// Returns without work when the slot holds no bitmap. This is also the path taken by
			// Enter on an empty box for an empty slot.
			if (m_bitmapMask1 == null)
			{
				return;
			}

			Cursor.Current = Cursors.AppStarting;
			DisableForm();
			ProgressPanelShowDeleting();

			// The flag is cleared first so that the count below leaves this slot out.
			m_nMask1Loaded = false;
			QUAMERA.HMES.DevExpressx.PictureEditx.ClearImage(pictureEditMask1);
			QUAMERA.HMES.GDIDrawing.Bitmapx.Dispose(ref m_bitmapMask1);
			QUAMERA.HMES.GDIDrawing.Bitmapx.Dispose(ref m_bitmapBufferMask1);

			// With no mask left, the output and its display are removed. CreateBitplanes then
			// finds no output and reports success without drawing.
			if (NumberOfMasksLoaded() == 0)
			{
				OutputDelete();
			}

			buttonEditMask1File.Text = string.Empty;
			labelControlMask1StatisticsInformation.Text = StatisticsInformationDefault();

			// The handlers are attached just before the start, following the shared-worker rule.
			m_backgroundWorker.DoWork += new DoWorkEventHandler(backgroundWorker_DoWork_Mask1Delete);
			m_backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted_Mask1Delete);
			m_backgroundWorker.RunWorkerAsync();
		}

		private void backgroundWorker_DoWork_Mask1Delete(object sender, DoWorkEventArgs e)
		{
			// Rebuilds the output from the remaining masks; the bool becomes e.Result for the
			// completion handler.
			e.Result = CreateBitplanes();
		}

		private void backgroundWorker_RunWorkerCompleted_Mask1Delete(object sender, RunWorkerCompletedEventArgs e)
		{
			m_backgroundWorker.DoWork -= new DoWorkEventHandler(backgroundWorker_DoWork_Mask1Delete);
			m_backgroundWorker.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted_Mask1Delete);

			// The old display bitmap comes off the control and is disposed, and a new one is made
			// from the rebuilt output.
			QUAMERA.HMES.DevExpressx.PictureEditx.ClearImage(pictureEditOutput);
			QUAMERA.HMES.GDIDrawing.Bitmapx.Dispose(ref m_bitmapBufferOutput);
			m_bitmapBufferOutput = QUAMERA.HMES.GDIDrawing.Bitmapx.NewBitmap(m_bitmapOutput);
			pictureEditOutput.Image = m_bitmapBufferOutput;
			pictureEditOutput.Refresh();

			// The wait panel is closed and the controls are re-enabled before any warning is
			// shown.
			ProgressPanelHide();
			ShowMemoryUsage();
			EnableForm();
			Cursor.Current = Cursors.Default;

			// e.Result is the bool from CreateBitplanes. False means a clear or plane copy failed,
			// and it is reported once the form is usable again.
			if (!(bool)(e.Result))
			{
				QUAMERA.HMES.DevExpressx.MessageBoxx.Exclamation(Properties.Resources.zFormBitplaneCreator_Error_DisplayBitplanes);
			}
		}

		// -------------------- MASK 2 & BITPLANE G --------------------

		private void Mask2Delete()
		{
			if (m_bitmapMask2 == null)
			{
				return;
			}

			Cursor.Current = Cursors.AppStarting;
			DisableForm();
			ProgressPanelShowDeleting();

			// Same sequence as for mask 1: the flag is cleared before the count, so deleting the
			// last loaded mask also removes the output.
			m_nMask2Loaded = false;
			QUAMERA.HMES.DevExpressx.PictureEditx.ClearImage(pictureEditMask2);
			QUAMERA.HMES.GDIDrawing.Bitmapx.Dispose(ref m_bitmapMask2);
			QUAMERA.HMES.GDIDrawing.Bitmapx.Dispose(ref m_bitmapBufferMask2);

			if (NumberOfMasksLoaded() == 0)
			{
				OutputDelete();
			}

			buttonEditMask2File.Text = string.Empty;
			labelControlMask2StatisticsInformation.Text = StatisticsInformationDefault();

			// The rebuild on the worker redraws the output without the green mask.
			m_backgroundWorker.DoWork += new DoWorkEventHandler(backgroundWorker_DoWork_Mask2Delete);
			m_backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted_Mask2Delete);
			m_backgroundWorker.RunWorkerAsync();
		}

		private void backgroundWorker_DoWork_Mask2Delete(object sender, DoWorkEventArgs e)
		{
			e.Result = CreateBitplanes();
		}

		private void backgroundWorker_RunWorkerCompleted_Mask2Delete(object sender, RunWorkerCompletedEventArgs e)
		{
			m_backgroundWorker.DoWork -= new DoWorkEventHandler(backgroundWorker_DoWork_Mask2Delete);
			m_backgroundWorker.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted_Mask2Delete);

			QUAMERA.HMES.DevExpressx.PictureEditx.ClearImage(pictureEditOutput);
			QUAMERA.HMES.GDIDrawing.Bitmapx.Dispose(ref m_bitmapBufferOutput);
			m_bitmapBufferOutput = QUAMERA.HMES.GDIDrawing.Bitmapx.NewBitmap(m_bitmapOutput);
			pictureEditOutput.Image = m_bitmapBufferOutput;
			pictureEditOutput.Refresh();

			ProgressPanelHide();
			ShowMemoryUsage();
			EnableForm();
			Cursor.Current = Cursors.Default;

			if (!(bool)(e.Result))
			{
				QUAMERA.HMES.DevExpressx.MessageBoxx.Exclamation(Properties.Resources.zFormBitplaneCreator_Error_DisplayBitplanes);
			}
		}

		// -------------------- MASK 3 & BITPLANE B --------------------

		private void Mask3Delete()
		{
			if (m_bitmapMask3 == null)
			{
				return;
			}

			Cursor.Current = Cursors.AppStarting;
			DisableForm();
			ProgressPanelShowDeleting();

			// Removing mask 3 leaves the blue plane empty after the rebuild.
			m_nMask3Loaded = false;
			QUAMERA.HMES.DevExpressx.PictureEditx.ClearImage(pictureEditMask3);
			QUAMERA.HMES.GDIDrawing.Bitmapx.Dispose(ref m_bitmapMask3);
			QUAMERA.HMES.GDIDrawing.Bitmapx.Clear(ref m_bitmapBufferMask3);

			if (NumberOfMasksLoaded() == 0)
			{
				OutputDelete();
			}

			buttonEditMask3File.Text = string.Empty;
			labelControlMask3StatisticsInformation.Text = StatisticsInformationDefault();

			// The worker rebuild runs even when the output was removed, and then returns true at
			// once.
			m_backgroundWorker.DoWork += new DoWorkEventHandler(backgroundWorker_DoWork_Mask3Delete);
			m_backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted_Mask3Delete);
			m_backgroundWorker.RunWorkerAsync();
		}

		private void backgroundWorker_DoWork_Mask3Delete(object sender, DoWorkEventArgs e)
		{
			e.Result = CreateBitplanes();
		}

		private void backgroundWorker_RunWorkerCompleted_Mask3Delete(object sender, RunWorkerCompletedEventArgs e)
		{
			m_backgroundWorker.DoWork -= new DoWorkEventHandler(backgroundWorker_DoWork_Mask3Delete);
			m_backgroundWorker.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted_Mask3Delete);

			QUAMERA.HMES.DevExpressx.PictureEditx.ClearImage(pictureEditOutput);
			QUAMERA.HMES.GDIDrawing.Bitmapx.Dispose(ref m_bitmapBufferOutput);
			m_bitmapBufferOutput = QUAMERA.HMES.GDIDrawing.Bitmapx.NewBitmap(m_bitmapOutput);
			pictureEditOutput.Image = m_bitmapBufferOutput;
			pictureEditOutput.Refresh();

			ProgressPanelHide();
			ShowMemoryUsage();
			EnableForm();
			Cursor.Current = Cursors.Default;

			if (!(bool)(e.Result))
			{
				QUAMERA.HMES.DevExpressx.MessageBoxx.Exclamation(Properties.Resources.zFormBitplaneCreator_Error_DisplayBitplanes);
			}
		}

		// -------------------- MASK 4 & BITPLANE R -> A --------------------

		private void Mask4Delete()
		{
			if (m_bitmapMask4 == null)
			{
				return;
			}

			Cursor.Current = Cursors.AppStarting;
			DisableForm();
			ProgressPanelShowDeleting();

			// In RGB view CreateBitplanes does not read mask 4, so the rebuild draws the same
			// planes as before. In A view the preview no longer has a mask to show.
			m_nMask4Loaded = false;
			QUAMERA.HMES.DevExpressx.PictureEditx.ClearImage(pictureEditMask4);
			QUAMERA.HMES.GDIDrawing.Bitmapx.Dispose(ref m_bitmapMask4);
			QUAMERA.HMES.GDIDrawing.Bitmapx.Clear(ref m_bitmapBufferMask4);

			if (NumberOfMasksLoaded() == 0)
			{
				OutputDelete();
			}

			buttonEditMask4File.Text = string.Empty;
			labelControlMask4StatisticsInformation.Text = StatisticsInformationDefault();

			m_backgroundWorker.DoWork += new DoWorkEventHandler(backgroundWorker_DoWork_Mask4Delete);
			m_backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted_Mask4Delete);
			m_backgroundWorker.RunWorkerAsync();
		}

		private void backgroundWorker_DoWork_Mask4Delete(object sender, DoWorkEventArgs e)
		{
			e.Result = CreateBitplanes();
		}

		private void backgroundWorker_RunWorkerCompleted_Mask4Delete(object sender, RunWorkerCompletedEventArgs e)
		{
			m_backgroundWorker.DoWork -= new DoWorkEventHandler(backgroundWorker_DoWork_Mask4Delete);
			m_backgroundWorker.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted_Mask4Delete);

			QUAMERA.HMES.DevExpressx.PictureEditx.ClearImage(pictureEditOutput);
			QUAMERA.HMES.GDIDrawing.Bitmapx.Dispose(ref m_bitmapBufferOutput);
			m_bitmapBufferOutput = QUAMERA.HMES.GDIDrawing.Bitmapx.NewBitmap(m_bitmapOutput);
			pictureEditOutput.Image = m_bitmapBufferOutput;
			pictureEditOutput.Refresh();

			ProgressPanelHide();
			ShowMemoryUsage();
			EnableForm();
			Cursor.Current = Cursors.Default;

			if (!(bool)(e.Result))
			{
				QUAMERA.HMES.DevExpressx.MessageBoxx.Exclamation(Properties.Resources.zFormBitplaneCreator_Error_DisplayBitplanes);
			}
		}

		// -------------------- MASK 1 --------------------

		private void Mask1Load()
		{
			// The mask 1 filter depends on the mode: the grayscale filter for individual masks,
			// the colour filter for RGB plus alpha. A cancelled dialog gives an empty path and
			// returns without touching the slot.
			if (m_eBitmapFileMode == EBitmapFileMode.IndividualMasks)
			{
				m_zMask1Filespec = FileDialogx.GetImageOpenFilespec(Properties.Resources.zOpenFileDialog_Title_ImageMask, FileFilter.FilterImageGray8Open);
			}
			else
			{
				m_zMask1Filespec = FileDialogx.GetImageOpenFilespec(Properties.Resources.zOpenFileDialog_Title_Image, FileFilter.FilterImageColor24Open);
			}

			if (string.IsNullOrEmpty(m_zMask1Filespec))
			{
				return;
			}

			Mask1LoadFilespec();
		}

		/// <summary>
		/// Returns false only for an empty path. True means the job was started, not that the file
		/// loaded; success or failure arrives later in the completion handler.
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

			// The old mask is dropped before the worker starts, so a failed load leaves the slot
			// empty rather than bringing back the previous image.
			m_nMask1Loaded = false;
			QUAMERA.HMES.DevExpressx.PictureEditx.ClearImage(pictureEditMask1);
			QUAMERA.HMES.GDIDrawing.Bitmapx.Dispose(ref m_bitmapMask1);
			QUAMERA.HMES.GDIDrawing.Bitmapx.Dispose(ref m_bitmapBufferMask1);

			m_backgroundWorker.DoWork += new DoWorkEventHandler(backgroundWorker_DoWork_Mask1Load);
			m_backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted_Mask1Load);
			m_backgroundWorker.RunWorkerAsync();

			return true;
		}

		/// <summary>
		/// Runs on the worker. It loads the file, checks its size, creates the output if this is
		/// the first mask, then rebuilds. e.Result is null on success or holds the message to show;
		/// the completion handler relies on that string-or-null rule.
		/// </summary>
		private void backgroundWorker_DoWork_Mask1Load(object sender, DoWorkEventArgs e)
		{
			if (m_eBitmapFileMode == EBitmapFileMode.IndividualMasks)
			{
				// Individual mode loads the file as 32-bit grayscale, and RGB plus alpha loads it
				// as 32-bit colour. ErrorManager.GetError supplies the detail, joined after a line
				// break.
				if (!QUAMERA.HMES.GDIImage.Bitmapx.LoadBitmapAs32bppGrayscale(m_zMask1Filespec, ref m_bitmapMask1))
				{
					QUAMERA.HMES.GDIDrawing.Bitmapx.Dispose(ref m_bitmapMask1);
					e.Result = string.Join("\r\n", Properties.Resources.zFormMaskCreator_Error_LoadingImageFile, ErrorManager.GetError());
					return;
				}
			}
			else // EBitmapFileMode.RGBPlusAlphaMask
			{
				if (!QUAMERA.HMES.GDIImage.Bitmapx.LoadBitmapAs32bpp(m_zMask1Filespec, ref m_bitmapMask1))
				{
					QUAMERA.HMES.GDIDrawing.Bitmapx.Dispose(ref m_bitmapMask1);
					e.Result = string.Join("\r\n", Properties.Resources.zFormMaskCreator_Error_LoadingImageFile, ErrorManager.GetError());
					return;
				}
			}

			// A mismatched image is disposed. Masks already loaded and the output stay as they
			// were.
			if (!IsMaskDimensionsValid(m_bitmapMask1.Width, m_bitmapMask1.Height))
			{
				QUAMERA.HMES.GDIDrawing.Bitmapx.Dispose(ref m_bitmapMask1);
				e.Result = Properties.Resources.zFormMaskCreator_Error_DimensionsNotEqual;
				return;
			}

			// Only the first mask creates the output, at its own size; && skips the create call
			// whenever other masks are loaded. For example, a 1024×768 first mask gives a 1024×768
			// output.
			if ((NumberOfMasksLoaded() == 0) && !OutputCreate(m_bitmapMask1.Width, m_bitmapMask1.Height))
			{
				e.Result = Properties.Resources.zFormMaskCreator_Error_CreateOutputBitmap;
				return;
			}

			// The rebuild already includes this mask, because CreateBitplanes reads m_bitmapMask1
			// directly even though the loaded flag is still false. On failure the output is
			// disposed.
			if (!CreateBitplanes())
			{
				QUAMERA.HMES.GDIDrawing.Bitmapx.Dispose(ref m_bitmapOutput);
				e.Result = Properties.Resources.zFormBitplaneCreator_Error_DisplayBitplanes;
				return;
			}

			e.Result = null;
		}

		private void backgroundWorker_RunWorkerCompleted_Mask1Load(object sender, RunWorkerCompletedEventArgs e)
		{
			m_backgroundWorker.DoWork -= new DoWorkEventHandler(backgroundWorker_DoWork_Mask1Load);
			m_backgroundWorker.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted_Mask1Load);
			// The DoWork handler's string: null for success, otherwise the message to show.
			string zMessage = (string)e.Result;

			if (zMessage == null)
			{
				// Writes the loaded path back, which fills the box after a dialog or drop.
				buttonEditMask1File.Text = m_zMask1Filespec;

				// Rotation is allowed only for square masks. A quarter turn of a 640×480 mask
				// would give 480×640, which no longer matches the output or the other masks.
				// EnableForm repeats this test when the job ends.
				if (m_bitmapMask1.Width == m_bitmapMask1.Height)
				{
					simpleButtonMask1Rotate90.Enabled = true;
				}
				else
				{
					simpleButtonMask1Rotate90.Enabled = false;
				}

				// The statistics label reports the size with a grayscale or an RGB suffix,
				// depending on what slot 1 holds in the current mode.
				if (m_eBitmapFileMode == EBitmapFileMode.IndividualMasks)
				{
					labelControlMask1StatisticsInformation.Text = StatisticsInformationShowGray8(m_bitmapMask1.Width, m_bitmapMask1.Height);
				}
				else
				{
					labelControlMask1StatisticsInformation.Text = StatisticsInformationShowRGB24(m_bitmapMask1.Width, m_bitmapMask1.Height);
				}

				// The mask display gets a new bitmap, and the output display is replaced because
				// the worker redrew the output.
				m_bitmapBufferMask1 = QUAMERA.HMES.GDIDrawing.Bitmapx.NewBitmap(m_bitmapMask1);
				pictureEditMask1.Image = m_bitmapBufferMask1;
				pictureEditMask1.Refresh();

				QUAMERA.HMES.DevExpressx.PictureEditx.ClearImage(pictureEditOutput);
				QUAMERA.HMES.GDIDrawing.Bitmapx.Dispose(ref m_bitmapBufferOutput);
				m_bitmapBufferOutput = QUAMERA.HMES.GDIDrawing.Bitmapx.NewBitmap(m_bitmapOutput);
				pictureEditOutput.Image = m_bitmapBufferOutput;
				pictureEditOutput.Refresh();

				// Set last, after the display work, so the slot counts as loaded only once
				// everything succeeded.
				m_nMask1Loaded = true;
			}

			ProgressPanelHide();
			ShowMemoryUsage();
			EnableForm();
			Cursor.Current = Cursors.Default;

			// The error is shown after the form is usable again. On failure the slot stays empty
			// and its text box keeps whatever it held.
			if (zMessage != null)
			{
				QUAMERA.HMES.DevExpressx.MessageBoxx.Exclamation(zMessage);
			}
		}

		// -------------------- MASK 2 --------------------

		private void Mask2Load()
		{
			// Masks 2 to 4 always use the grayscale filter; only mask 1 changes with the mode.
			m_zMask2Filespec = FileDialogx.GetImageOpenFilespec(Properties.Resources.zOpenFileDialog_Title_ImageMask, FileFilter.FilterImageGray8Open);

			if (string.IsNullOrEmpty(m_zMask2Filespec))
			{
				return;
			}

			Mask2LoadFilespec();
		}

		private bool Mask2LoadFilespec()
		{
			if (string.IsNullOrEmpty(m_zMask2Filespec))
			{
				return false;
			}

			Cursor.Current = Cursors.AppStarting;
			DisableForm();
			ProgressPanelShowLoading();

			// The previous green mask is dropped before the worker starts.
			m_nMask2Loaded = false;
			QUAMERA.HMES.DevExpressx.PictureEditx.ClearImage(pictureEditMask2);
			QUAMERA.HMES.GDIDrawing.Bitmapx.Dispose(ref m_bitmapMask2);
			QUAMERA.HMES.GDIDrawing.Bitmapx.Dispose(ref m_bitmapBufferMask2);

			m_backgroundWorker.DoWork += new DoWorkEventHandler(backgroundWorker_DoWork_Mask2Load);
			m_backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted_Mask2Load);
			m_backgroundWorker.RunWorkerAsync();

			return true;
		}

		private void backgroundWorker_DoWork_Mask2Load(object sender, DoWorkEventArgs e)
		{
			// Slot 2 always loads as 32-bit grayscale, whatever the mode.
			if (!QUAMERA.HMES.GDIImage.Bitmapx.LoadBitmapAs32bppGrayscale(m_zMask2Filespec, ref m_bitmapMask2))
			{
				QUAMERA.HMES.GDIDrawing.Bitmapx.Dispose(ref m_bitmapMask2);
				e.Result = string.Join("\r\n", Properties.Resources.zFormMaskCreator_Error_LoadingImageFile, ErrorManager.GetError());
				return;
			}

			if (!IsMaskDimensionsValid(m_bitmapMask2.Width, m_bitmapMask2.Height))
			{
				QUAMERA.HMES.GDIDrawing.Bitmapx.Dispose(ref m_bitmapMask2);
				e.Result = Properties.Resources.zFormMaskCreator_Error_DimensionsNotEqual;
				return;
			}

			// The first-mask rule again: the output takes this mask's size only when no other slot
			// is loaded.
			if ((NumberOfMasksLoaded() == 0) && !OutputCreate(m_bitmapMask2.Width, m_bitmapMask2.Height))
			{
				e.Result = Properties.Resources.zFormMaskCreator_Error_CreateOutputBitmap;
				return;
			}

			if (!CreateBitplanes())
			{
				QUAMERA.HMES.GDIDrawing.Bitmapx.Dispose(ref m_bitmapOutput);
				e.Result = Properties.Resources.zFormBitplaneCreator_Error_DisplayBitplanes;
				return;
			}

			e.Result = null;
		}

		private void backgroundWorker_RunWorkerCompleted_Mask2Load(object sender, RunWorkerCompletedEventArgs e)
		{
			m_backgroundWorker.DoWork -= new DoWorkEventHandler(backgroundWorker_DoWork_Mask2Load);
			m_backgroundWorker.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted_Mask2Load);
			string zMessage = (string)e.Result;

			if (zMessage == null)
			{
				buttonEditMask2File.Text = m_zMask2Filespec;

				// Square test for the rotate button, as for mask 1.
				if (m_bitmapMask2.Width == m_bitmapMask2.Height)
				{
					simpleButtonMask2Rotate90.Enabled = true;
				}
				else
				{
					simpleButtonMask2Rotate90.Enabled = false;
				}

				// Slot 2 always reports the grayscale statistics text.
				labelControlMask2StatisticsInformation.Text = StatisticsInformationShowGray8(m_bitmapMask2.Width, m_bitmapMask2.Height);

				m_bitmapBufferMask2 = QUAMERA.HMES.GDIDrawing.Bitmapx.NewBitmap(m_bitmapMask2);
				pictureEditMask2.Image = m_bitmapBufferMask2;
				pictureEditMask2.Refresh();

				QUAMERA.HMES.DevExpressx.PictureEditx.ClearImage(pictureEditOutput);
				QUAMERA.HMES.GDIDrawing.Bitmapx.Dispose(ref m_bitmapBufferOutput);
				m_bitmapBufferOutput = QUAMERA.HMES.GDIDrawing.Bitmapx.NewBitmap(m_bitmapOutput);
				pictureEditOutput.Image = m_bitmapBufferOutput;
				pictureEditOutput.Refresh();

				// Marked loaded only after the displays are updated.
				m_nMask2Loaded = true;
			}

			ProgressPanelHide();
			ShowMemoryUsage();
			EnableForm();
			Cursor.Current = Cursors.Default;

			if (zMessage != null)
			{
				QUAMERA.HMES.DevExpressx.MessageBoxx.Exclamation(zMessage);
			}
		}

		// -------------------- MASK 3 --------------------

		private void Mask3Load()
		{
			// The grayscale filter is used for the blue mask.
			m_zMask3Filespec = FileDialogx.GetImageOpenFilespec(Properties.Resources.zOpenFileDialog_Title_ImageMask, FileFilter.FilterImageGray8Open);

			if (string.IsNullOrEmpty(m_zMask3Filespec))
			{
				return;
			}

			Mask3LoadFilespec();
		}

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
			QUAMERA.HMES.DevExpressx.PictureEditx.ClearImage(pictureEditMask3);
			QUAMERA.HMES.GDIDrawing.Bitmapx.Dispose(ref m_bitmapMask3);
			QUAMERA.HMES.GDIDrawing.Bitmapx.Dispose(ref m_bitmapBufferMask3);

			m_backgroundWorker.DoWork += new DoWorkEventHandler(backgroundWorker_DoWork_Mask3Load);
			m_backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted_Mask3Load);
			m_backgroundWorker.RunWorkerAsync();

			return true;
		}

		private void backgroundWorker_DoWork_Mask3Load(object sender, DoWorkEventArgs e)
		{
			if (!QUAMERA.HMES.GDIImage.Bitmapx.LoadBitmapAs32bppGrayscale(m_zMask3Filespec, ref m_bitmapMask3))
			{
				QUAMERA.HMES.GDIDrawing.Bitmapx.Dispose(ref m_bitmapMask3);
				e.Result = string.Join("\r\n", Properties.Resources.zFormMaskCreator_Error_LoadingImageFile, ErrorManager.GetError());
				return;
			}

			// Dimension check against the first loaded slot; on a mismatch slot 3 stays empty.
			if (!IsMaskDimensionsValid(m_bitmapMask3.Width, m_bitmapMask3.Height))
			{
				QUAMERA.HMES.GDIDrawing.Bitmapx.Dispose(ref m_bitmapMask3);
				e.Result = Properties.Resources.zFormMaskCreator_Error_DimensionsNotEqual;
				return;
			}

			if ((NumberOfMasksLoaded() == 0) && !OutputCreate(m_bitmapMask3.Width, m_bitmapMask3.Height))
			{
				e.Result = Properties.Resources.zFormMaskCreator_Error_CreateOutputBitmap;
				return;
			}

			if (!CreateBitplanes())
			{
				QUAMERA.HMES.GDIDrawing.Bitmapx.Dispose(ref m_bitmapOutput);
				e.Result = Properties.Resources.zFormBitplaneCreator_Error_DisplayBitplanes;
				return;
			}

			e.Result = null;
		}

		private void backgroundWorker_RunWorkerCompleted_Mask3Load(object sender, RunWorkerCompletedEventArgs e)
		{
			m_backgroundWorker.DoWork -= new DoWorkEventHandler(backgroundWorker_DoWork_Mask3Load);
			m_backgroundWorker.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted_Mask3Load);
			string zMessage = (string)e.Result;

			if (zMessage == null)
			{
				buttonEditMask3File.Text = m_zMask3Filespec;

				// Square test for the rotate button.
				if (m_bitmapMask3.Width == m_bitmapMask3.Height)
				{
					simpleButtonMask3Rotate90.Enabled = true;
				}
				else
				{
					simpleButtonMask3Rotate90.Enabled = false;
				}

				labelControlMask3StatisticsInformation.Text = StatisticsInformationShowGray8(m_bitmapMask3.Width, m_bitmapMask3.Height);

				m_bitmapBufferMask3 = QUAMERA.HMES.GDIDrawing.Bitmapx.NewBitmap(m_bitmapMask3);
				pictureEditMask3.Image = m_bitmapBufferMask3;
				pictureEditMask3.Refresh();

				QUAMERA.HMES.DevExpressx.PictureEditx.ClearImage(pictureEditOutput);
				QUAMERA.HMES.GDIDrawing.Bitmapx.Dispose(ref m_bitmapBufferOutput);
				m_bitmapBufferOutput = QUAMERA.HMES.GDIDrawing.Bitmapx.NewBitmap(m_bitmapOutput);
				pictureEditOutput.Image = m_bitmapBufferOutput;
				pictureEditOutput.Refresh();

				// Marked loaded only after the displays are updated.
				m_nMask3Loaded = true;
			}

			ProgressPanelHide();
			ShowMemoryUsage();
			EnableForm();
			Cursor.Current = Cursors.Default;

			if (zMessage != null)
			{
				QUAMERA.HMES.DevExpressx.MessageBoxx.Exclamation(zMessage);
			}
		}

		// -------------------- MASK 4 --------------------

		private void Mask4Load()
		{
			// The grayscale filter is used for the alpha mask as well; its R plane is later placed
			// into alpha.
			m_zMask4Filespec = FileDialogx.GetImageOpenFilespec(Properties.Resources.zOpenFileDialog_Title_ImageMask, FileFilter.FilterImageGray8Open);

			if (string.IsNullOrEmpty(m_zMask4Filespec))
			{
				return;
			}

			Mask4LoadFilespec();
		}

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
			QUAMERA.HMES.DevExpressx.PictureEditx.ClearImage(pictureEditMask4);
			QUAMERA.HMES.GDIDrawing.Bitmapx.Dispose(ref m_bitmapMask4);
			QUAMERA.HMES.GDIDrawing.Bitmapx.Dispose(ref m_bitmapBufferMask4);

			m_backgroundWorker.DoWork += new DoWorkEventHandler(backgroundWorker_DoWork_Mask4Load);
			m_backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted_Mask4Load);
			m_backgroundWorker.RunWorkerAsync();

			return true;
		}

		private void backgroundWorker_DoWork_Mask4Load(object sender, DoWorkEventArgs e)
		{
			if (!QUAMERA.HMES.GDIImage.Bitmapx.LoadBitmapAs32bppGrayscale(m_zMask4Filespec, ref m_bitmapMask4))
			{
				QUAMERA.HMES.GDIDrawing.Bitmapx.Dispose(ref m_bitmapMask4);
				e.Result = string.Join("\r\n", Properties.Resources.zFormMaskCreator_Error_LoadingImageFile, ErrorManager.GetError());
				return;
			}

			if (!IsMaskDimensionsValid(m_bitmapMask4.Width, m_bitmapMask4.Height))
			{
				QUAMERA.HMES.GDIDrawing.Bitmapx.Dispose(ref m_bitmapMask4);
				e.Result = Properties.Resources.zFormMaskCreator_Error_DimensionsNotEqual;
				return;
			}

			// Slot 4 can be the first mask loaded; it then sets the output size.
			if ((NumberOfMasksLoaded() == 0) && !OutputCreate(m_bitmapMask4.Width, m_bitmapMask4.Height))
			{
				e.Result = Properties.Resources.zFormMaskCreator_Error_CreateOutputBitmap;
				return;
			}

			if (!CreateBitplanes())
			{
				QUAMERA.HMES.GDIDrawing.Bitmapx.Dispose(ref m_bitmapOutput);
				e.Result = Properties.Resources.zFormBitplaneCreator_Error_DisplayBitplanes;
				return;
			}

			e.Result = null;
		}

		private void backgroundWorker_RunWorkerCompleted_Mask4Load(object sender, RunWorkerCompletedEventArgs e)
		{
			m_backgroundWorker.DoWork -= new DoWorkEventHandler(backgroundWorker_DoWork_Mask4Load);
			m_backgroundWorker.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted_Mask4Load);
			string zMessage = (string)e.Result;

			if (zMessage == null)
			{
				buttonEditMask4File.Text = m_zMask4Filespec;

				if (m_bitmapMask4.Width == m_bitmapMask4.Height)
				{
					simpleButtonMask4Rotate90.Enabled = true;
				}
				else
				{
					simpleButtonMask4Rotate90.Enabled = false;
				}

				// The alpha mask also reports the grayscale statistics text.
				labelControlMask4StatisticsInformation.Text = StatisticsInformationShowGray8(m_bitmapMask4.Width, m_bitmapMask4.Height);

				m_bitmapBufferMask4 = QUAMERA.HMES.GDIDrawing.Bitmapx.NewBitmap(m_bitmapMask4);
				pictureEditMask4.Image = m_bitmapBufferMask4;
				pictureEditMask4.Refresh();

				QUAMERA.HMES.DevExpressx.PictureEditx.ClearImage(pictureEditOutput);
				QUAMERA.HMES.GDIDrawing.Bitmapx.Dispose(ref m_bitmapBufferOutput);
				m_bitmapBufferOutput = QUAMERA.HMES.GDIDrawing.Bitmapx.NewBitmap(m_bitmapOutput);
				pictureEditOutput.Image = m_bitmapBufferOutput;
				pictureEditOutput.Refresh();

				// Marked loaded only after the displays are updated.
				m_nMask4Loaded = true;
			}

			ProgressPanelHide();
			ShowMemoryUsage();
			EnableForm();
			Cursor.Current = Cursors.Default;

			if (zMessage != null)
			{
				QUAMERA.HMES.DevExpressx.MessageBoxx.Exclamation(zMessage);
			}
		}

		// -------------------- MASK 1 --------------------

		private void Mask1FlipRotate(EFlipRotateType eFlipRotateType)
		{
			// Does nothing for an empty slot. The operation travels to the worker as its boxed
			// argument.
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

		private void backgroundWorker_DoWork_Mask1FlipRotate(object sender, DoWorkEventArgs e)
		{
			// The flip or rotate changes m_bitmapMask1 through ref. Rotate is enabled only for
			// square masks, so the size never changes. A value outside the three cases goes
			// straight to the rebuild.
			switch ((EFlipRotateType)e.Argument)
			{
				case EFlipRotateType.FlipHorizontal: { QUAMERA.HMES.GDIDrawing.Bitmapx.FlipHorizontal(ref m_bitmapMask1); break; }
				case EFlipRotateType.FlipVertical: { QUAMERA.HMES.GDIDrawing.Bitmapx.FlipVertical(ref m_bitmapMask1); break; }
				case EFlipRotateType.Rotate90: { QUAMERA.HMES.GDIDrawing.Bitmapx.Rotate90Clockwise(ref m_bitmapMask1); break; }
			}

			// The output is rebuilt so that the preview shows the changed mask.
			e.Result = CreateBitplanes();
		}

		private void backgroundWorker_RunWorkerCompleted_Mask1FlipRotate(object sender, RunWorkerCompletedEventArgs e)
		{
			m_backgroundWorker.DoWork -= new DoWorkEventHandler(backgroundWorker_DoWork_Mask1FlipRotate);
			m_backgroundWorker.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted_Mask1FlipRotate);

			// Both the mask and output display bitmaps are replaced, since the worker changed both
			// working bitmaps.
			QUAMERA.HMES.DevExpressx.PictureEditx.ClearImage(pictureEditMask1);
			QUAMERA.HMES.GDIDrawing.Bitmapx.Dispose(ref m_bitmapBufferMask1);
			m_bitmapBufferMask1 = QUAMERA.HMES.GDIDrawing.Bitmapx.NewBitmap(m_bitmapMask1);
			pictureEditMask1.Image = m_bitmapBufferMask1;
			pictureEditMask1.Refresh();

			QUAMERA.HMES.DevExpressx.PictureEditx.ClearImage(pictureEditOutput);
			QUAMERA.HMES.GDIDrawing.Bitmapx.Dispose(ref m_bitmapBufferOutput);
			m_bitmapBufferOutput = QUAMERA.HMES.GDIDrawing.Bitmapx.NewBitmap(m_bitmapOutput);
			pictureEditOutput.Image = m_bitmapBufferOutput;
			pictureEditOutput.Refresh();

			// The memory label is not refreshed because no bitmap was added or removed and the
			// sizes are unchanged.
			ProgressPanelHide();
			EnableForm();
			Cursor.Current = Cursors.Default;

			if (!(bool)(e.Result))
			{
				QUAMERA.HMES.DevExpressx.MessageBoxx.Exclamation(Properties.Resources.zFormBitplaneCreator_Error_DisplayBitplanes);
			}
		}

		// -------------------- MASK 2 --------------------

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

		private void backgroundWorker_DoWork_Mask2FlipRotate(object sender, DoWorkEventArgs e)
		{
			// Same three operations on mask 2, unboxed from e.Argument.
			switch ((EFlipRotateType)e.Argument)
			{
				case EFlipRotateType.FlipHorizontal: { QUAMERA.HMES.GDIDrawing.Bitmapx.FlipHorizontal(ref m_bitmapMask2); break; }
				case EFlipRotateType.FlipVertical: { QUAMERA.HMES.GDIDrawing.Bitmapx.FlipVertical(ref m_bitmapMask2); break; }
				case EFlipRotateType.Rotate90: { QUAMERA.HMES.GDIDrawing.Bitmapx.Rotate90Clockwise(ref m_bitmapMask2); break; }
			}

			e.Result = CreateBitplanes();
		}

		private void backgroundWorker_RunWorkerCompleted_Mask2FlipRotate(object sender, RunWorkerCompletedEventArgs e)
		{
			m_backgroundWorker.DoWork -= new DoWorkEventHandler(backgroundWorker_DoWork_Mask2FlipRotate);
			m_backgroundWorker.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted_Mask2FlipRotate);

			QUAMERA.HMES.DevExpressx.PictureEditx.ClearImage(pictureEditMask2);
			QUAMERA.HMES.GDIDrawing.Bitmapx.Dispose(ref m_bitmapBufferMask2);
			m_bitmapBufferMask2 = QUAMERA.HMES.GDIDrawing.Bitmapx.NewBitmap(m_bitmapMask2);
			pictureEditMask2.Image = m_bitmapBufferMask2;
			pictureEditMask2.Refresh();

			QUAMERA.HMES.DevExpressx.PictureEditx.ClearImage(pictureEditOutput);
			QUAMERA.HMES.GDIDrawing.Bitmapx.Dispose(ref m_bitmapBufferOutput);
			m_bitmapBufferOutput = QUAMERA.HMES.GDIDrawing.Bitmapx.NewBitmap(m_bitmapOutput);
			pictureEditOutput.Image = m_bitmapBufferOutput;
			pictureEditOutput.Refresh();

			ProgressPanelHide();
			EnableForm();
			Cursor.Current = Cursors.Default;

			if (!(bool)(e.Result))
			{
				QUAMERA.HMES.DevExpressx.MessageBoxx.Exclamation(Properties.Resources.zFormBitplaneCreator_Error_DisplayBitplanes);
			}
		}

		// -------------------- MASK 3 --------------------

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
			// Same three operations on mask 3.
			switch ((EFlipRotateType)e.Argument)
			{
				case EFlipRotateType.FlipHorizontal: { QUAMERA.HMES.GDIDrawing.Bitmapx.FlipHorizontal(ref m_bitmapMask3); break; }
				case EFlipRotateType.FlipVertical: { QUAMERA.HMES.GDIDrawing.Bitmapx.FlipVertical(ref m_bitmapMask3); break; }
				case EFlipRotateType.Rotate90: { QUAMERA.HMES.GDIDrawing.Bitmapx.Rotate90Clockwise(ref m_bitmapMask3); break; }
			}

			e.Result = CreateBitplanes();
		}

		private void backgroundWorker_RunWorkerCompleted_Mask3FlipRotate(object sender, RunWorkerCompletedEventArgs e)
		{
			m_backgroundWorker.DoWork -= new DoWorkEventHandler(backgroundWorker_DoWork_Mask3FlipRotate);
			m_backgroundWorker.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted_Mask3FlipRotate);

			QUAMERA.HMES.DevExpressx.PictureEditx.ClearImage(pictureEditMask3);
			QUAMERA.HMES.GDIDrawing.Bitmapx.Dispose(ref m_bitmapBufferMask3);
			m_bitmapBufferMask3 = QUAMERA.HMES.GDIDrawing.Bitmapx.NewBitmap(m_bitmapMask3);
			pictureEditMask3.Image = m_bitmapBufferMask3;
			pictureEditMask3.Refresh();

			QUAMERA.HMES.DevExpressx.PictureEditx.ClearImage(pictureEditOutput);
			QUAMERA.HMES.GDIDrawing.Bitmapx.Dispose(ref m_bitmapBufferOutput);
			m_bitmapBufferOutput = QUAMERA.HMES.GDIDrawing.Bitmapx.NewBitmap(m_bitmapOutput);
			pictureEditOutput.Image = m_bitmapBufferOutput;
			pictureEditOutput.Refresh();

			ProgressPanelHide();
			EnableForm();
			Cursor.Current = Cursors.Default;

			if (!(bool)(e.Result))
			{
				QUAMERA.HMES.DevExpressx.MessageBoxx.Exclamation(Properties.Resources.zFormBitplaneCreator_Error_DisplayBitplanes);
			}
		}

		// -------------------- MASK 4 --------------------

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
			// Same three operations on mask 4; in RGB view the rebuilt preview does not show mask
			// 4.
			switch ((EFlipRotateType)e.Argument)
			{
				case EFlipRotateType.FlipHorizontal: { QUAMERA.HMES.GDIDrawing.Bitmapx.FlipHorizontal(ref m_bitmapMask4); break; }
				case EFlipRotateType.FlipVertical: { QUAMERA.HMES.GDIDrawing.Bitmapx.FlipVertical(ref m_bitmapMask4); break; }
				case EFlipRotateType.Rotate90: { QUAMERA.HMES.GDIDrawing.Bitmapx.Rotate90Clockwise(ref m_bitmapMask4); break; }
			}

			e.Result = CreateBitplanes();
		}

		private void backgroundWorker_RunWorkerCompleted_Mask4FlipRotate(object sender, RunWorkerCompletedEventArgs e)
		{
			m_backgroundWorker.DoWork -= new DoWorkEventHandler(backgroundWorker_DoWork_Mask4FlipRotate);
			m_backgroundWorker.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted_Mask4FlipRotate);

			QUAMERA.HMES.DevExpressx.PictureEditx.ClearImage(pictureEditMask4);
			QUAMERA.HMES.GDIDrawing.Bitmapx.Dispose(ref m_bitmapBufferMask4);
			m_bitmapBufferMask4 = QUAMERA.HMES.GDIDrawing.Bitmapx.NewBitmap(m_bitmapMask4);
			pictureEditMask4.Image = m_bitmapBufferMask4;
			pictureEditMask4.Refresh();

			QUAMERA.HMES.DevExpressx.PictureEditx.ClearImage(pictureEditOutput);
			QUAMERA.HMES.GDIDrawing.Bitmapx.Dispose(ref m_bitmapBufferOutput);
			m_bitmapBufferOutput = QUAMERA.HMES.GDIDrawing.Bitmapx.NewBitmap(m_bitmapOutput);
			pictureEditOutput.Image = m_bitmapBufferOutput;
			pictureEditOutput.Refresh();

			ProgressPanelHide();
			EnableForm();
			Cursor.Current = Cursors.Default;

			if (!(bool)(e.Result))
			{
				QUAMERA.HMES.DevExpressx.MessageBoxx.Exclamation(Properties.Resources.zFormBitplaneCreator_Error_DisplayBitplanes);
			}
		}

		// -------------------- OUTPUT --------------------

		private bool OutputCreate(int iWidth, int iHeight)
		{
			// A zero width or height gives no output and fails the load.
			if (iWidth == 0)
			{
				// Unable to create, invalid width
				return false;
			}

			if (iHeight == 0)
			{
				// Unable to create, invalid height
				return false;
			}

			// Any existing output is replaced, as happens when the only loaded slot is reloaded at
			// a new size.
			QUAMERA.HMES.GDIDrawing.Bitmapx.Dispose(ref m_bitmapOutput);

			// The output is always 32-bit ARGB, also for 24-bit saves; the format only changes how
			// OutputSave writes it.
			m_bitmapOutput = QUAMERA.HMES.GDIDrawing.Bitmapx.NewBitmap(iWidth, iHeight, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
			if (m_bitmapOutput == null)
			{
				// Unable to create result bitmap
				return false;
			}

			// Initialize A bitplane to 255
			if (!QUAMERA.HMES.GDIDrawing.Bitmapx.FillBitplaneA(ref m_bitmapOutput, 255))
			{
				// When the alpha fill fails, the half-made bitmap is released.
				QUAMERA.HMES.GDIDrawing.Bitmapx.Dispose(ref m_bitmapOutput);
				return false;
			}

			return true;
		}

		/// <summary>
		/// Removes the output and its display and empties the text box. m_zOutputFilespec is left
		/// as it was, so the disk button saves to that path once masks are loaded again.
		/// </summary>
		private void OutputDelete()
		{
			QUAMERA.HMES.DevExpressx.PictureEditx.ClearImage(pictureEditOutput);
			QUAMERA.HMES.GDIDrawing.Bitmapx.Dispose(ref m_bitmapOutput);
			QUAMERA.HMES.GDIDrawing.Bitmapx.Dispose(ref m_bitmapBufferOutput);
			buttonEditOutputFile.Text = string.Empty;
		}

		private void OutputSaveAs()
		{
			// There is nothing to save with no mask, so no dialog opens.
			if (NumberOfMasksLoaded() == 0)
			{
				return;
			}

			// The 24-bit format offers the 24-bit save filter, otherwise the 32-bit one. The
			// current path is passed in as the dialog's starting point.
			if (m_eBitmapFileFormat == EBitmapFileFormat.Bpp24)
			{
				m_zOutputFilespec = FileDialogx.GetImagePlusSaveFilespec(
					Properties.Resources.zFileDialogx_GetImageSaveFilespec_Title,
					FileFilter.FilterImagePlus24Save,
					m_zOutputFilespec);
			}
			else
			{
				m_zOutputFilespec = FileDialogx.GetImagePlusSaveFilespec(
					Properties.Resources.zFileDialogx_GetImageSaveFilespec_Title,
					FileFilter.FilterImagePlus32Save,
					m_zOutputFilespec);
			}

			// A cancelled dialog gives an empty path. The box is cleared, and the disk button will
			// ask again.
			if (string.IsNullOrEmpty(m_zOutputFilespec))
			{
				buttonEditOutputFile.Text = null;
				return;
			}

			buttonEditOutputFile.Text = m_zOutputFilespec;
			OutputSave();
		}

		private void OutputSave()
		{
			// Runs on the UI thread under the wait panel. It builds the file image from the
			// working masks, not from the preview, because the A view preview holds mask 4 in its
			// colour planes.
			bool nSaveAsIndexed = false;

			// Validate
			if (string.IsNullOrEmpty(m_zOutputFilespec))
			{
				return;
			}

			// Validate atleast one mask loaded
			if (NumberOfMasksLoaded() == 0)
			{
				return;
			}

			Cursor.Current = Cursors.AppStarting;
			DisableForm();
			ProgressPanelShowSaving();

			// Create bitmap to save (at the output's size; a load whose rebuild failed leaves no output)
			m_bitmapSave = (m_bitmapOutput == null) ? null : QUAMERA.HMES.GDIDrawing.Bitmapx.NewBitmap(m_bitmapOutput.Width, m_bitmapOutput.Height, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
			if (m_bitmapSave == null)
			{
				ProgressPanelHide();
				EnableForm();
				Cursor.Current = Cursors.Default;
				QUAMERA.HMES.DevExpressx.MessageBoxx.Exclamation(Properties.Resources.zFormMaskCreator_Msg_SaveBitmapFailure);
				return;
			}

			// Build Save bitmap
			if (m_eBitmapFileMode == EBitmapFileMode.IndividualMasks)
			{
				if (m_bitmapMask1 != null)
				{
					QUAMERA.HMES.GDIDrawing.Bitmapx.CopyBitplaneR(m_bitmapMask1, ref m_bitmapSave);
				}
				else
				{
					QUAMERA.HMES.GDIDrawing.Bitmapx.FillBitplaneR(ref m_bitmapSave, 0);
				}

				if (m_bitmapMask2 != null)
				{
					QUAMERA.HMES.GDIDrawing.Bitmapx.CopyBitplaneG(m_bitmapMask2, ref m_bitmapSave);
				}
				else
				{
					QUAMERA.HMES.GDIDrawing.Bitmapx.FillBitplaneG(ref m_bitmapSave, 0);
				}

				if (m_bitmapMask3 != null)
				{
					QUAMERA.HMES.GDIDrawing.Bitmapx.CopyBitplaneB(m_bitmapMask3, ref m_bitmapSave);
				}
				else
				{
					QUAMERA.HMES.GDIDrawing.Bitmapx.FillBitplaneB(ref m_bitmapSave, 0);
				}

				if (m_bitmapMask4 != null)
				{
					QUAMERA.HMES.GDIDrawing.Bitmapx.CopyBitplaneRtoA(m_bitmapMask4, ref m_bitmapSave);
				}
				else
				{
					QUAMERA.HMES.GDIDrawing.Bitmapx.FillBitplaneA(ref m_bitmapSave, 255);
				}
			}
			else // EBitmapFileMode.RGBPlusAlphaMask
			{
				// RGB plus alpha: mask 1 is copied whole, or the BGR planes are set to 0 when it
				// is missing. Mask 4 is handled after the colour copy, so the alpha written last
				// is the one that stays.
				if (m_bitmapMask1 != null)
				{
					QUAMERA.HMES.GDIDrawing.Bitmapx.CopyBitmap(m_bitmapMask1, ref m_bitmapSave);
				}
				else
				{
					QUAMERA.HMES.GDIDrawing.Bitmapx.FillBitplanesBGR(ref m_bitmapSave, 0);
				}

				if (m_bitmapMask4 != null)
				{
					QUAMERA.HMES.GDIDrawing.Bitmapx.CopyBitplaneRtoA(m_bitmapMask4, ref m_bitmapSave);
				}
				else
				{
					QUAMERA.HMES.GDIDrawing.Bitmapx.FillBitplaneA(ref m_bitmapSave, 255);
				}
			}

			// Determine save mode based on selected format
			if (m_eBitmapFileFormat == EBitmapFileFormat.Bpp24)
			{
				nSaveAsIndexed = true;
			}

			// Save
			bool nSaveSuccess = QUAMERA.HMES.FileFormats.Common.ImagePlusSaveGDI(m_zOutputFilespec, m_bitmapSave, nSaveAsIndexed);

			// Clean up
			QUAMERA.HMES.GDIDrawing.Bitmapx.Dispose(ref m_bitmapSave);

			// Finish
			ProgressPanelHide();
			EnableForm();
			Cursor.Current = Cursors.Default;

			// Report result
			if (nSaveSuccess)
			{
				QUAMERA.HMES.DevExpressx.MessageBoxx.Information(Properties.Resources.zFormBitplaneCreator_Msg_SaveSuccess);
			}
			else
			{
				QUAMERA.HMES.DevExpressx.MessageBoxx.Exclamation(Properties.Resources.zFormBitplaneCreator_Msg_SaveFailure);
			}
		}

		/// <summary>
		/// The old display bitmap is dropped before the worker starts, so the control shows nothing
		/// while the output is redrawn.
		/// </summary>
		private void OutputViewMode()
		{
			Cursor.Current = Cursors.AppStarting;
			DisableForm();
			ProgressPanelShowBitplaning();

			QUAMERA.HMES.DevExpressx.PictureEditx.ClearImage(pictureEditOutput);
			QUAMERA.HMES.GDIDrawing.Bitmapx.Dispose(ref m_bitmapBufferOutput);

			m_backgroundWorker.DoWork += new DoWorkEventHandler(backgroundWorker_DoWork_OutputViewMode);
			m_backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted_OutputViewMode);
			m_backgroundWorker.RunWorkerAsync();
		}

		private void backgroundWorker_DoWork_OutputViewMode(object sender, DoWorkEventArgs e)
		{
			// Rebuilds the output for the view mode just set by the check button handler.
			e.Result = CreateBitplanes();
		}

		private void backgroundWorker_RunWorkerCompleted_OutputViewMode(object sender, RunWorkerCompletedEventArgs e)
		{
			m_backgroundWorker.DoWork -= new DoWorkEventHandler(backgroundWorker_DoWork_OutputViewMode);
			m_backgroundWorker.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted_OutputViewMode);

			// No ClearImage is needed here because OutputViewMode already removed the old image
			// before the start.
			m_bitmapBufferOutput = QUAMERA.HMES.GDIDrawing.Bitmapx.NewBitmap(m_bitmapOutput);
			pictureEditOutput.Image = m_bitmapBufferOutput;
			pictureEditOutput.Refresh();

			ProgressPanelHide();
			EnableForm();
			Cursor.Current = Cursors.Default;

			if (!(bool)(e.Result))
			{
				QUAMERA.HMES.DevExpressx.MessageBoxx.Exclamation(Properties.Resources.zFormBitplaneCreator_Error_DisplayBitplanes);
			}
		}

		/// <summary>
		/// Redraws m_bitmapOutput from the working masks for the current view, and is called on the
		/// worker by every job. It returns true when there is no output, meaning no mask is loaded,
		/// and false at the first helper call that fails.
		/// </summary>
		private bool CreateBitplanes()
		{
			if (m_bitmapOutput == null)
			{
				return true;
			}

			// The output is cleared first so that planes from removed masks do not remain.
			if (!QUAMERA.HMES.GDIDrawing.Bitmapx.Clear(ref m_bitmapOutput))
			{
				return false;
			}

			// In RGB view with individual masks, masks 1 to 3 fill R, G and B and empty slots are
			// skipped; mask 4 is not drawn in this view.
			if (m_eOutputViewMode == EViewMode.RGB)
			{
				if (m_eBitmapFileMode == EBitmapFileMode.IndividualMasks)
				{
					if ((m_bitmapMask1 != null) && !QUAMERA.HMES.GDIDrawing.Bitmapx.CopyBitplaneR(m_bitmapMask1, ref m_bitmapOutput))
					{
						return false;
					}

					if ((m_bitmapMask2 != null) && !QUAMERA.HMES.GDIDrawing.Bitmapx.CopyBitplaneG(m_bitmapMask2, ref m_bitmapOutput))
					{
						return false;
					}

					if ((m_bitmapMask3 != null) && !QUAMERA.HMES.GDIDrawing.Bitmapx.CopyBitplaneB(m_bitmapMask3, ref m_bitmapOutput))
					{
						return false;
					}
				}
				else // EBitmapFileMode.RGBPlusAlphaMask
				{
					// In RGB plus alpha mode, mask 1 is copied whole into the output.
					if ((m_bitmapMask1 != null) && !QUAMERA.HMES.GDIDrawing.Bitmapx.CopyBitmap(m_bitmapMask1, ref m_bitmapOutput))
					{
						return false;
					}
				}
			}
			else // EViewMode.A
			{
				// In A view, CopyBitplaneRtoRGB spreads mask 4 across the colour planes so the
				// alpha mask can be seen as gray. With no mask 4, the cleared output is shown.
				if ((m_bitmapMask4 != null) && !QUAMERA.HMES.GDIDrawing.Bitmapx.CopyBitplaneRtoRGB(m_bitmapMask4, ref m_bitmapOutput))
				{
					return false;
				}
			}

			return true;
		}

		// -------------------- PROGRESS PANEL --------------------

		private void ProgressPanelHide()
		{
			// Every job shows one of the panels below at its start and closes it in its completion
			// handler or early-exit path.
			QUAMERA.HMES.DevExpressx.SplashScreenManagerx.CloseWaitForm();
		}

		private void ProgressPanelShowBitplaning()
		{
			// Shown while a view change redraws the output.
			QUAMERA.HMES.DevExpressx.SplashScreenManagerx.ShowWaitForm(this, Properties.Resources.z_Progress_Bitplaning);
		}

		private void ProgressPanelShowDeleting()
		{
			QUAMERA.HMES.DevExpressx.SplashScreenManagerx.ShowWaitForm(this, Properties.Resources.z_Progress_Deleting);
		}

		private void ProgressPanelShowLoading()
		{
			QUAMERA.HMES.DevExpressx.SplashScreenManagerx.ShowWaitForm(this, Properties.Resources.z_Progress_Loading);
		}

		private void ProgressPanelShowModifying()
		{
			QUAMERA.HMES.DevExpressx.SplashScreenManagerx.ShowWaitForm(this, Properties.Resources.z_Progress_Modifying);
		}

		private void ProgressPanelShowSaving()
		{
			QUAMERA.HMES.DevExpressx.SplashScreenManagerx.ShowWaitForm(this, Properties.Resources.z_Progress_Saving);
		}

		// -------------------- STATISTICS INFORMATION --------------------

		private string StatisticsInformationDefault()
		{
			// Resource text shown for an empty slot.
			return Properties.Resources.zFormMaskCreator_Statistics_Default;
		}

		private string StatisticsInformationShowGray8(int iWidth, int iHeight)
		{
			// Joins the width, the multiplication symbol resource, the height, a space and the
			// suffix. For example, 512 and 256 give "512", the symbol, "256", then the grayscale
			// suffix.
			return Convert.ToString(iWidth) + Properties.Resources.z_Symbol_Multiplication + Convert.ToString(iHeight) + " " + Properties.Resources.zFormMaskCreator_Statistics_Text_Gray8;
		}

		private string StatisticsInformationShowRGB24(int iWidth, int iHeight)
		{
			// Same layout with the RGB suffix, used only for slot 1 in RGB plus alpha mode.
			return Convert.ToString(iWidth) + Properties.Resources.z_Symbol_Multiplication + Convert.ToString(iHeight) + " " + Properties.Resources.zFormMaskCreator_Statistics_Text_RGB24;
		}

		/// <summary>
		/// Estimates the memory held by the bitmaps. The label shows zero when there is no output,
		/// since then no mask is loaded.
		/// </summary>
		private void ShowMemoryUsage()
		{
			long iBytesPerBitmap = 0;
			long iBitmapsAllocated = 0;
			long iBytesAllocated = 0;

			if (m_bitmapOutput == null)
			{
				labelControlMemoryUsage.Text = Stringx.FormatMemorySize(0);
				return;
			}
			// Every counted bitmap is charged at the output's size and 4 bytes per pixel. This
			// holds because every mask matches the output and all of them are 32-bit. For example,
			// 1024×1024 gives 4,194,304 bytes per bitmap.
			iBytesPerBitmap = (m_bitmapOutput.Width * m_bitmapOutput.Height * 4); // 4 = 32bbp
			if (m_bitmapMask1 != null)          { iBitmapsAllocated++; }
			if (m_bitmapMask2 != null)          { iBitmapsAllocated++; }
			if (m_bitmapMask3 != null)          { iBitmapsAllocated++; }
			if (m_bitmapMask4 != null)          { iBitmapsAllocated++; }
			if (m_bitmapOutput != null)         { iBitmapsAllocated++; }
			if (m_bitmapBufferMask1 != null)    { iBitmapsAllocated++; }
			if (m_bitmapBufferMask2 != null)    { iBitmapsAllocated++; }
			if (m_bitmapBufferMask3 != null)    { iBitmapsAllocated++; }
			if (m_bitmapBufferMask4 != null)    { iBitmapsAllocated++; }
			if (m_bitmapBufferOutput != null)   { iBitmapsAllocated++; }
			// For example, two loaded masks with their displays plus the output and its display
			// make 6 × 4,194,304 = 25,165,824 bytes. m_bitmapSave is not counted; it exists only
			// inside OutputSave.
			iBytesAllocated = iBytesPerBitmap * iBitmapsAllocated;
			labelControlMemoryUsage.Text = Stringx.JoinWithSpace(Properties.Resources.zFormBitplaneCreator_MemoryUsed, Stringx.FormatMemorySize(iBytesAllocated, 2));
		}

		/// <summary>
		/// Disposes the designer container. The bitmaps and the worker are released in FormClosed
		/// instead.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		// -------------------- INITIALIZATION CODE --------------------

		private void InitializeComponent()
		{
			this.groupControlMask1 = new DevExpress.XtraEditors.GroupControl();
			this.pictureEditMask1 = new DevExpress.XtraEditors.PictureEdit();
			this.labelControlMask1StatisticsInformation = new DevExpress.XtraEditors.LabelControl();
			this.labelControlMask1Statistics = new DevExpress.XtraEditors.LabelControl();
			this.simpleButtonMask1Rotate90 = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonMask1FlipVertical = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonMask1FlipHorizontal = new DevExpress.XtraEditors.SimpleButton();
			this.labelControlMask1Edit = new DevExpress.XtraEditors.LabelControl();
			this.buttonEditMask1File = new DevExpress.XtraEditors.ButtonEdit();
			this.labelControlMask1File = new DevExpress.XtraEditors.LabelControl();
			this.groupControlMask2 = new DevExpress.XtraEditors.GroupControl();
			this.pictureEditMask2 = new DevExpress.XtraEditors.PictureEdit();
			this.labelControlMask2StatisticsInformation = new DevExpress.XtraEditors.LabelControl();
			this.labelControlMask2Statistics = new DevExpress.XtraEditors.LabelControl();
			this.simpleButtonMask2Rotate90 = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonMask2FlipVertical = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonMask2FlipHorizontal = new DevExpress.XtraEditors.SimpleButton();
			this.labelControlMask2Edit = new DevExpress.XtraEditors.LabelControl();
			this.buttonEditMask2File = new DevExpress.XtraEditors.ButtonEdit();
			this.labelControlMask2File = new DevExpress.XtraEditors.LabelControl();
			this.groupControlMask3 = new DevExpress.XtraEditors.GroupControl();
			this.pictureEditMask3 = new DevExpress.XtraEditors.PictureEdit();
			this.labelControlMask3StatisticsInformation = new DevExpress.XtraEditors.LabelControl();
			this.labelControlMask3Statistics = new DevExpress.XtraEditors.LabelControl();
			this.simpleButtonMask3Rotate90 = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonMask3FlipVertical = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonMask3FlipHorizontal = new DevExpress.XtraEditors.SimpleButton();
			this.labelControlMask3Edit = new DevExpress.XtraEditors.LabelControl();
			this.buttonEditMask3File = new DevExpress.XtraEditors.ButtonEdit();
			this.labelControlMask3File = new DevExpress.XtraEditors.LabelControl();
			this.groupControlMask4 = new DevExpress.XtraEditors.GroupControl();
			this.pictureEditMask4 = new DevExpress.XtraEditors.PictureEdit();
			this.labelControlMask4StatisticsInformation = new DevExpress.XtraEditors.LabelControl();
			this.labelControlMask4Statistics = new DevExpress.XtraEditors.LabelControl();
			this.simpleButtonMask4Rotate90 = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonMask4FlipVertical = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonMask4FlipHorizontal = new DevExpress.XtraEditors.SimpleButton();
			this.labelControlMask4Edit = new DevExpress.XtraEditors.LabelControl();
			this.buttonEditMask4File = new DevExpress.XtraEditors.ButtonEdit();
			this.labelControlMask4File = new DevExpress.XtraEditors.LabelControl();
			this.groupControlOutput = new DevExpress.XtraEditors.GroupControl();
			this.labelControlMemoryUsage = new DevExpress.XtraEditors.LabelControl();
			this.labelControlThreadCount = new DevExpress.XtraEditors.LabelControl();
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.labelControlOutputInfo1 = new DevExpress.XtraEditors.LabelControl();
			this.simpleButtonOutputZoom200 = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonOutputZoom50 = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonOutputZoom100 = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonOutputZoomToFit = new DevExpress.XtraEditors.SimpleButton();
			this.pictureEditOutput = new DevExpress.XtraEditors.PictureEdit();
			this.checkButtonOutputViewA = new DevExpress.XtraEditors.CheckButton();
			this.checkButtonOutputViewRGB = new DevExpress.XtraEditors.CheckButton();
			this.labelControlOutputView = new DevExpress.XtraEditors.LabelControl();
			this.buttonEditOutputFile = new DevExpress.XtraEditors.ButtonEdit();
			this.labelControlOutputFile = new DevExpress.XtraEditors.LabelControl();
			this.comboBoxEditSettingsFormat = new DevExpress.XtraEditors.ComboBoxEdit();
			this.labelControlSettingsFormat = new DevExpress.XtraEditors.LabelControl();
			this.simpleButtonClose = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonNew = new DevExpress.XtraEditors.SimpleButton();
			this.groupControlSettings = new DevExpress.XtraEditors.GroupControl();
			this.comboBoxEditSettingsMode = new DevExpress.XtraEditors.ComboBoxEdit();
			this.labelControlSettingsMode = new DevExpress.XtraEditors.LabelControl();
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
			((System.ComponentModel.ISupportInitialize)(this.pictureEditMask4.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonEditMask4File.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControlOutput)).BeginInit();
			this.groupControlOutput.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureEditOutput.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonEditOutputFile.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditSettingsFormat.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControlSettings)).BeginInit();
			this.groupControlSettings.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditSettingsMode.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// groupControlMask1
			// 
			this.groupControlMask1.Controls.Add(this.pictureEditMask1);
			this.groupControlMask1.Controls.Add(this.labelControlMask1StatisticsInformation);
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
			// labelControlMask1StatisticsInformation
			// 
			this.labelControlMask1StatisticsInformation.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.labelControlMask1StatisticsInformation.Location = new System.Drawing.Point(82, 87);
			this.labelControlMask1StatisticsInformation.Name = "labelControlMask1StatisticsInformation";
			this.labelControlMask1StatisticsInformation.Size = new System.Drawing.Size(226, 15);
			this.labelControlMask1StatisticsInformation.TabIndex = 7;
			this.labelControlMask1StatisticsInformation.Text = "-";
			// 
			// labelControlMask1Statistics
			// 
			this.labelControlMask1Statistics.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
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
			this.labelControlMask1Edit.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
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
			this.labelControlMask1File.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.labelControlMask1File.Location = new System.Drawing.Point(11, 30);
			this.labelControlMask1File.Margin = new System.Windows.Forms.Padding(9, 10, 3, 3);
			this.labelControlMask1File.Name = "labelControlMask1File";
			this.labelControlMask1File.Size = new System.Drawing.Size(65, 15);
			this.labelControlMask1File.TabIndex = 0;
			this.labelControlMask1File.Text = "File:";
			// 
			// groupControlMask2
			// 
			this.groupControlMask2.Controls.Add(this.pictureEditMask2);
			this.groupControlMask2.Controls.Add(this.labelControlMask2StatisticsInformation);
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
			// labelControlMask2StatisticsInformation
			// 
			this.labelControlMask2StatisticsInformation.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.labelControlMask2StatisticsInformation.Location = new System.Drawing.Point(82, 87);
			this.labelControlMask2StatisticsInformation.Name = "labelControlMask2StatisticsInformation";
			this.labelControlMask2StatisticsInformation.Size = new System.Drawing.Size(219, 15);
			this.labelControlMask2StatisticsInformation.TabIndex = 7;
			this.labelControlMask2StatisticsInformation.Text = "-";
			// 
			// labelControlMask2Statistics
			// 
			this.labelControlMask2Statistics.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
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
			this.labelControlMask2Edit.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.labelControlMask2Edit.Location = new System.Drawing.Point(11, 58);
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
			this.labelControlMask2File.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.labelControlMask2File.Location = new System.Drawing.Point(11, 30);
			this.labelControlMask2File.Margin = new System.Windows.Forms.Padding(9, 10, 3, 3);
			this.labelControlMask2File.Name = "labelControlMask2File";
			this.labelControlMask2File.Size = new System.Drawing.Size(65, 15);
			this.labelControlMask2File.TabIndex = 0;
			this.labelControlMask2File.Text = "File:";
			// 
			// groupControlMask3
			// 
			this.groupControlMask3.Controls.Add(this.pictureEditMask3);
			this.groupControlMask3.Controls.Add(this.labelControlMask3StatisticsInformation);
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
			// labelControlMask3StatisticsInformation
			// 
			this.labelControlMask3StatisticsInformation.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.labelControlMask3StatisticsInformation.Location = new System.Drawing.Point(82, 87);
			this.labelControlMask3StatisticsInformation.Name = "labelControlMask3StatisticsInformation";
			this.labelControlMask3StatisticsInformation.Size = new System.Drawing.Size(219, 15);
			this.labelControlMask3StatisticsInformation.TabIndex = 7;
			this.labelControlMask3StatisticsInformation.Text = "-";
			// 
			// labelControlMask3Statistics
			// 
			this.labelControlMask3Statistics.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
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
			this.labelControlMask3Edit.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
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
			this.labelControlMask3File.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.labelControlMask3File.Location = new System.Drawing.Point(11, 30);
			this.labelControlMask3File.Margin = new System.Windows.Forms.Padding(9, 10, 3, 3);
			this.labelControlMask3File.Name = "labelControlMask3File";
			this.labelControlMask3File.Size = new System.Drawing.Size(65, 15);
			this.labelControlMask3File.TabIndex = 0;
			this.labelControlMask3File.Text = "File:";
			// 
			// groupControlMask4
			// 
			this.groupControlMask4.Controls.Add(this.pictureEditMask4);
			this.groupControlMask4.Controls.Add(this.labelControlMask4StatisticsInformation);
			this.groupControlMask4.Controls.Add(this.labelControlMask4Statistics);
			this.groupControlMask4.Controls.Add(this.simpleButtonMask4Rotate90);
			this.groupControlMask4.Controls.Add(this.simpleButtonMask4FlipVertical);
			this.groupControlMask4.Controls.Add(this.simpleButtonMask4FlipHorizontal);
			this.groupControlMask4.Controls.Add(this.labelControlMask4Edit);
			this.groupControlMask4.Controls.Add(this.buttonEditMask4File);
			this.groupControlMask4.Controls.Add(this.labelControlMask4File);
			this.groupControlMask4.Location = new System.Drawing.Point(12, 529);
			this.groupControlMask4.Name = "groupControlMask4";
			this.groupControlMask4.Size = new System.Drawing.Size(422, 137);
			this.groupControlMask4.TabIndex = 6;
			this.groupControlMask4.Text = "Mask 4 - Alpha Channel";
			// 
			// pictureEditMask4
			// 
			this.pictureEditMask4.Cursor = System.Windows.Forms.Cursors.Default;
			this.pictureEditMask4.Location = new System.Drawing.Point(314, 28);
			this.pictureEditMask4.Name = "pictureEditMask4";
			this.pictureEditMask4.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
			this.pictureEditMask4.Size = new System.Drawing.Size(100, 100);
			this.pictureEditMask4.TabIndex = 8;
			this.pictureEditMask4.DragDrop += new System.Windows.Forms.DragEventHandler(this.pictureEditMask4_DragDrop);
			this.pictureEditMask4.DragEnter += new System.Windows.Forms.DragEventHandler(this.pictureEditMask4_DragEnter);
			// 
			// labelControlMask4StatisticsInformation
			// 
			this.labelControlMask4StatisticsInformation.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.labelControlMask4StatisticsInformation.Location = new System.Drawing.Point(82, 87);
			this.labelControlMask4StatisticsInformation.Name = "labelControlMask4StatisticsInformation";
			this.labelControlMask4StatisticsInformation.Size = new System.Drawing.Size(219, 15);
			this.labelControlMask4StatisticsInformation.TabIndex = 7;
			this.labelControlMask4StatisticsInformation.Text = "-";
			// 
			// labelControlMask4Statistics
			// 
			this.labelControlMask4Statistics.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.labelControlMask4Statistics.Location = new System.Drawing.Point(11, 87);
			this.labelControlMask4Statistics.Name = "labelControlMask4Statistics";
			this.labelControlMask4Statistics.Size = new System.Drawing.Size(65, 15);
			this.labelControlMask4Statistics.TabIndex = 6;
			this.labelControlMask4Statistics.Text = "Statistics:";
			// 
			// simpleButtonMask4Rotate90
			// 
			this.simpleButtonMask4Rotate90.Location = new System.Drawing.Point(232, 54);
			this.simpleButtonMask4Rotate90.Name = "simpleButtonMask4Rotate90";
			this.simpleButtonMask4Rotate90.Size = new System.Drawing.Size(69, 23);
			this.simpleButtonMask4Rotate90.TabIndex = 5;
			this.simpleButtonMask4Rotate90.Text = "Rotate 90";
			this.simpleButtonMask4Rotate90.Click += new System.EventHandler(this.simpleButtonMask4Rotate90_Click);
			this.simpleButtonMask4Rotate90.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonMask4Rotate90_HelpRequested);
			// 
			// simpleButtonMask4FlipVertical
			// 
			this.simpleButtonMask4FlipVertical.Location = new System.Drawing.Point(157, 54);
			this.simpleButtonMask4FlipVertical.Name = "simpleButtonMask4FlipVertical";
			this.simpleButtonMask4FlipVertical.Size = new System.Drawing.Size(69, 23);
			this.simpleButtonMask4FlipVertical.TabIndex = 4;
			this.simpleButtonMask4FlipVertical.Text = "Flip Vertical";
			this.simpleButtonMask4FlipVertical.Click += new System.EventHandler(this.simpleButtonMask4FlipVertical_Click);
			this.simpleButtonMask4FlipVertical.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonMask4FlipVertical_HelpRequested);
			// 
			// simpleButtonMask4FlipHorizontal
			// 
			this.simpleButtonMask4FlipHorizontal.Location = new System.Drawing.Point(82, 54);
			this.simpleButtonMask4FlipHorizontal.Name = "simpleButtonMask4FlipHorizontal";
			this.simpleButtonMask4FlipHorizontal.Size = new System.Drawing.Size(69, 23);
			this.simpleButtonMask4FlipHorizontal.TabIndex = 3;
			this.simpleButtonMask4FlipHorizontal.Text = "Flip Horiz";
			this.simpleButtonMask4FlipHorizontal.Click += new System.EventHandler(this.simpleButtonMask4FlipHorizontal_Click);
			this.simpleButtonMask4FlipHorizontal.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonMask4FlipHorizontal_HelpRequested);
			// 
			// labelControlMask4Edit
			// 
			this.labelControlMask4Edit.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.labelControlMask4Edit.Location = new System.Drawing.Point(11, 58);
			this.labelControlMask4Edit.Name = "labelControlMask4Edit";
			this.labelControlMask4Edit.Size = new System.Drawing.Size(65, 15);
			this.labelControlMask4Edit.TabIndex = 2;
			this.labelControlMask4Edit.Text = "Edit:";
			// 
			// buttonEditMask4File
			// 
			this.buttonEditMask4File.Location = new System.Drawing.Point(82, 28);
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
			this.labelControlMask4File.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.labelControlMask4File.Location = new System.Drawing.Point(11, 30);
			this.labelControlMask4File.Margin = new System.Windows.Forms.Padding(9, 10, 3, 3);
			this.labelControlMask4File.Name = "labelControlMask4File";
			this.labelControlMask4File.Size = new System.Drawing.Size(65, 15);
			this.labelControlMask4File.TabIndex = 0;
			this.labelControlMask4File.Text = "File:";
			// 
			// groupControlOutput
			// 
			this.groupControlOutput.Controls.Add(this.labelControlMemoryUsage);
			this.groupControlOutput.Controls.Add(this.labelControlThreadCount);
			this.groupControlOutput.Controls.Add(this.labelControl1);
			this.groupControlOutput.Controls.Add(this.labelControlOutputInfo1);
			this.groupControlOutput.Controls.Add(this.simpleButtonOutputZoom200);
			this.groupControlOutput.Controls.Add(this.simpleButtonOutputZoom50);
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
			this.labelControlMemoryUsage.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.labelControlMemoryUsage.Location = new System.Drawing.Point(327, 630);
			this.labelControlMemoryUsage.Margin = new System.Windows.Forms.Padding(9, 6, 3, 0);
			this.labelControlMemoryUsage.Name = "labelControlMemoryUsage";
			this.labelControlMemoryUsage.Size = new System.Drawing.Size(200, 15);
			this.labelControlMemoryUsage.TabIndex = 13;
			this.labelControlMemoryUsage.Text = "MB";
			// 
			// labelControlThreadCount
			// 
			this.labelControlThreadCount.Appearance.Options.UseTextOptions = true;
			this.labelControlThreadCount.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.labelControlThreadCount.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.labelControlThreadCount.Location = new System.Drawing.Point(427, 609);
			this.labelControlThreadCount.Margin = new System.Windows.Forms.Padding(9, 6, 3, 0);
			this.labelControlThreadCount.Name = "labelControlThreadCount";
			this.labelControlThreadCount.Size = new System.Drawing.Size(100, 15);
			this.labelControlThreadCount.TabIndex = 12;
			this.labelControlThreadCount.Text = "1 thread";
			// 
			// labelControl1
			// 
			this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.labelControl1.Location = new System.Drawing.Point(13, 630);
			this.labelControl1.Name = "labelControl1";
			this.labelControl1.Size = new System.Drawing.Size(200, 15);
			this.labelControl1.TabIndex = 11;
			this.labelControl1.Text = "Zoom: mouse wheel or keypad + and -";
			// 
			// labelControlOutputInfo1
			// 
			this.labelControlOutputInfo1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.labelControlOutputInfo1.Location = new System.Drawing.Point(13, 609);
			this.labelControlOutputInfo1.Margin = new System.Windows.Forms.Padding(9, 6, 3, 0);
			this.labelControlOutputInfo1.Name = "labelControlOutputInfo1";
			this.labelControlOutputInfo1.Size = new System.Drawing.Size(200, 15);
			this.labelControlOutputInfo1.TabIndex = 10;
			this.labelControlOutputInfo1.Text = "Pan: mouse left button";
			// 
			// simpleButtonOutputZoom200
			// 
			this.simpleButtonOutputZoom200.Location = new System.Drawing.Point(313, 54);
			this.simpleButtonOutputZoom200.Name = "simpleButtonOutputZoom200";
			this.simpleButtonOutputZoom200.Size = new System.Drawing.Size(41, 23);
			this.simpleButtonOutputZoom200.TabIndex = 8;
			this.simpleButtonOutputZoom200.Text = "200%";
			this.simpleButtonOutputZoom200.Click += new System.EventHandler(this.simpleButtonOutputZoom200_Click);
			this.simpleButtonOutputZoom200.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonOutputZoom200_HelpRequested);
			// 
			// simpleButtonOutputZoom50
			// 
			this.simpleButtonOutputZoom50.Location = new System.Drawing.Point(219, 54);
			this.simpleButtonOutputZoom50.Name = "simpleButtonOutputZoom50";
			this.simpleButtonOutputZoom50.Size = new System.Drawing.Size(41, 23);
			this.simpleButtonOutputZoom50.TabIndex = 6;
			this.simpleButtonOutputZoom50.Text = "50%";
			this.simpleButtonOutputZoom50.Click += new System.EventHandler(this.simpleButtonOutputZoom50_Click);
			this.simpleButtonOutputZoom50.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonOutputZoom50_HelpRequested);
			// 
			// simpleButtonOutputZoom100
			// 
			this.simpleButtonOutputZoom100.Location = new System.Drawing.Point(266, 54);
			this.simpleButtonOutputZoom100.Name = "simpleButtonOutputZoom100";
			this.simpleButtonOutputZoom100.Size = new System.Drawing.Size(41, 23);
			this.simpleButtonOutputZoom100.TabIndex = 7;
			this.simpleButtonOutputZoom100.Text = "100%";
			this.simpleButtonOutputZoom100.Click += new System.EventHandler(this.simpleButtonOutputZoom100_Click);
			this.simpleButtonOutputZoom100.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonOutputZoom100_HelpRequested);
			// 
			// simpleButtonOutputZoomToFit
			// 
			this.simpleButtonOutputZoomToFit.Location = new System.Drawing.Point(172, 54);
			this.simpleButtonOutputZoomToFit.Margin = new System.Windows.Forms.Padding(15, 3, 3, 3);
			this.simpleButtonOutputZoomToFit.Name = "simpleButtonOutputZoomToFit";
			this.simpleButtonOutputZoomToFit.Size = new System.Drawing.Size(41, 23);
			this.simpleButtonOutputZoomToFit.TabIndex = 5;
			this.simpleButtonOutputZoomToFit.Text = "Fit";
			this.simpleButtonOutputZoomToFit.Click += new System.EventHandler(this.simpleButtonOutputZoomToFit_Click);
			this.simpleButtonOutputZoomToFit.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonOutputZoomToFit_HelpRequested);
			// 
			// pictureEditOutput
			// 
			this.pictureEditOutput.Cursor = System.Windows.Forms.Cursors.Default;
			this.pictureEditOutput.Location = new System.Drawing.Point(11, 84);
			this.pictureEditOutput.Margin = new System.Windows.Forms.Padding(9, 4, 9, 3);
			this.pictureEditOutput.Name = "pictureEditOutput";
			this.pictureEditOutput.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
			this.pictureEditOutput.Size = new System.Drawing.Size(516, 516);
			this.pictureEditOutput.TabIndex = 9;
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
			this.labelControlOutputView.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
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
			this.labelControlOutputFile.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.labelControlOutputFile.Location = new System.Drawing.Point(11, 30);
			this.labelControlOutputFile.Margin = new System.Windows.Forms.Padding(9, 10, 3, 3);
			this.labelControlOutputFile.Name = "labelControlOutputFile";
			this.labelControlOutputFile.Size = new System.Drawing.Size(65, 15);
			this.labelControlOutputFile.TabIndex = 0;
			this.labelControlOutputFile.Text = "File:";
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
			this.labelControlSettingsFormat.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.labelControlSettingsFormat.Location = new System.Drawing.Point(11, 30);
			this.labelControlSettingsFormat.Margin = new System.Windows.Forms.Padding(9, 10, 3, 3);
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
			this.groupControlSettings.Controls.Add(this.labelControlSettingsMode);
			this.groupControlSettings.Controls.Add(this.comboBoxEditSettingsFormat);
			this.groupControlSettings.Controls.Add(this.labelControlSettingsFormat);
			this.groupControlSettings.Location = new System.Drawing.Point(12, 12);
			this.groupControlSettings.Name = "groupControlSettings";
			this.groupControlSettings.Size = new System.Drawing.Size(422, 82);
			this.groupControlSettings.TabIndex = 2;
			this.groupControlSettings.Text = "Settings";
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
			this.labelControlSettingsMode.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.labelControlSettingsMode.Location = new System.Drawing.Point(11, 56);
			this.labelControlSettingsMode.Name = "labelControlSettingsMode";
			this.labelControlSettingsMode.Size = new System.Drawing.Size(65, 15);
			this.labelControlSettingsMode.TabIndex = 2;
			this.labelControlSettingsMode.Text = "Mode:";
			// 
			// xformBitplaneCreator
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
			this.Name = "xformBitplaneCreator";
			this.Text = "Bitplane Creator";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.xformBitplaneCreator_FormClosing);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.xformBitplaneCreator_FormClosed);
			this.Load += new System.EventHandler(this.xformBitplaneCreator_Load);
			this.Shown += new System.EventHandler(this.xformBitplaneCreator_Shown);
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
			((System.ComponentModel.ISupportInitialize)(this.pictureEditMask4.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonEditMask4File.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControlOutput)).EndInit();
			this.groupControlOutput.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureEditOutput.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonEditOutputFile.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditSettingsFormat.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControlSettings)).EndInit();
			this.groupControlSettings.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditSettingsMode.Properties)).EndInit();
			this.ResumeLayout(false);

		}

		/// <summary>
		/// The value order equals the format combo's item order, because the handler casts
		/// SelectedIndex to this type.
		/// </summary>
		private enum EBitmapFileFormat
		{
			Bpp24,
			Bpp32
		}

		/// <summary>
		/// The value order equals the mode combo's item order. IndividualMasks uses four grayscale
		/// slots, and RGBPlusAlphaMask uses a colour slot 1 plus slot 4.
		/// </summary>
		private enum EBitmapFileMode
		{
			IndividualMasks,
			RGBPlusAlphaMask
		}

		/// <summary>
		/// Passed boxed as the worker argument and unboxed in each FlipRotate DoWork handler.
		/// </summary>
		private enum EFlipRotateType
		{
			FlipHorizontal,
			FlipVertical,
			Rotate90
		}

		/// <summary>
		/// RGB previews the composed colour planes, and A previews mask 4 spread over the colour
		/// planes; saving ignores this value.
		/// </summary>
		private enum EViewMode
		{
			RGB,
			A
		}
	}
}
