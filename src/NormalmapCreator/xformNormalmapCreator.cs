/*
 * Turns a height datamap into a normal-map bitmap with live previews, and lets the user load a
 * source, adjust a heightmap derived from it and save both results. Data flows one way:
 * m_cDatamapSource, filled from a file, a dropped file or the first Stack item, is cloned into
 * m_cDatamapHeightmap. NormalmapCreate renders that heightmap into m_bitmapNormalmap, and the
 * UpdateBitmaps methods rebuild the display buffers shown by the three PictureEdit controls. Each
 * rebuilding handler brackets its work with DisableForm and EnableForm, and loading, heightmap
 * adjustments and saving also show a wait form. The shared m_nDoBlockEvents flag stops handlers
 * from rebuilding while code, not the user, is changing control values.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using QUAMERA.HMES;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.FileFormats;
using QUAMERA.HMES.FileSystem;
using QUAMERA.HMES.GDIDrawing;
using QUAMERA.HMES.Material;
using QUAMERA.HMES.Modifier;
using QUAMERA.HMES.Properties;
using QUAMERA.HMES.TerrainStack;
using Common = QUAMERA.HMES.FileFormats.Common;

namespace QUAMERA.HMES.NormalmapCreator
{
	internal partial class xformNormalmapCreator : XtraForm
	{
		//
		// fields
		//
		private Datamap						m_cDatamapSource		= new Datamap();
		/// <summary>
		/// Working heightmap derived from m_cDatamapSource. Each adjustment handler first
		/// overwrites it with a copy of the source and then applies one modifier, and
		/// NormalmapCreate reads only this datamap.
		/// </summary>
		private Datamap						m_cDatamapHeightmap		= new Datamap();

		/// <summary>
		/// Modifier instances are created once and reused; the flip and rotate ones change
		/// m_cDatamapSource in place, while the rest act on m_cDatamapHeightmap.
		/// </summary>
		private FlipHorizontal				m_cFlipHorizontal 		= new FlipHorizontal();
		private FlipVertical				m_cFlipVertical 		= new FlipVertical();
		private RotateClockwise				m_cRotateClockwise 		= new RotateClockwise();
		private Altitude					m_cAltitude 			= new Altitude();
		private Blur						m_cBlur 				= new Blur();
		private Brightness					m_cBrightness 			= new Brightness();
		private Contrast					m_cContrast 			= new Contrast();
		private Intensity					m_cIntensity 			= new Intensity();

		/// <summary>
		/// Its two Worker flags are set to false in InitializeFormContent, and it is disposed in
		/// the FormClosed handler.
		/// </summary>
		private BackgroundWorker			m_backgroundWorker		= new BackgroundWorker();

		/// <summary>
		/// Index 0 is the one button the designer gives each ButtonEdit. The button added in
		/// InitializeFormContent sits at index 1, so SAVE and LOAD share that value and differ only
		/// by which ButtonEdit they are used with.
		/// </summary>
		private const int					BUTTONEDIT_BUTTONINDEX_ELLIPSES				= 0;
		private const int					BUTTONEDIT_BUTTONINDEX_SAVE					= 1;
		private const int					BUTTONEDIT_BUTTONINDEX_LOAD					= 1;

		/// <summary>
		/// Working normalmap that NormalmapSave writes out. NormalmapCreate disposes and replaces
		/// it on every rebuild, and it is left null when a rebuild fails.
		/// </summary>
		private Bitmap						m_bitmapNormalmap						= null;

		/// <summary>
		/// Display buffers owned by the form and assigned to the PictureEdit controls. The controls
		/// are always cleared before a buffer is disposed, so no control keeps a disposed bitmap.
		/// </summary>
		private Bitmap						m_bitmapBufferSource					= null;
		private Bitmap						m_bitmapBufferHeightmap					= null;
		private Bitmap						m_bitmapBufferNormalmap					= null;

		/// <summary>
		/// Reentrancy guard. While true, every value-changed handler returns before rebuilding
		/// anything; the handlers set it themselves for the length of a rebuild, and callers of
		/// ResetForm set it around the reset.
		/// </summary>
		private bool						m_nDoBlockEvents						= false;

		/// <summary>
		/// Last chosen paths. A null or empty heightmap or normalmap path makes the Save button
		/// fall back to the Save As dialog.
		/// </summary>
		private string						m_zSourceFilespec						= null;
		private string						m_zHeightmapFilespec					= null;
		private string						m_zNormalmapFilespec					= null;

		/// <summary>
		/// Mirrors of the normalmap controls, passed as-is to CreateNormalmap. The handlers copy
		/// the control values here before their early returns, so the fields stay current even
		/// while events are blocked.
		/// </summary>
		private float						m_fNormalmapLevel;
		private bool						m_nNormalmapDoAutoLevel					= false;
		private bool						m_nNormalmapDoFlipRed					= false;
		private bool						m_nNormalmapDoFlipGreen					= false;

		/// <summary>
		/// True means wrap and false means clamp. The default matches the edge combo box's initial
		/// index of 1.
		/// </summary>
		private bool						m_nSettingsEdgeTypeWrap					= true;

		//
		// types
		//
		private enum EBitmapFileType
		{
			/// <summary>
			/// Values match the order of BitmapFileTypeList, so
			/// comboBoxEditNormalmapFormat.SelectedIndex can be compared with them directly.
			/// </summary>
			Bpp24			= 0,
			Bpp32			= 1
		}

		private enum EEdgeType
		{
			/// <summary>
			/// Values match the order of BitmapEdgeTypeList and therefore the edge combo box
			/// indices.
			/// </summary>
			Clamp			= 0,
			Wrap			= 1
		}

		//
		// constant defaults
		//
		private static readonly decimal HEIGHTMAP_LEVEL_DEFAULT				= 100.0m;
		/// <summary>
		/// The heightmap level is a percentage; the level handler multiplies it by 0.01, so the
		/// default of 100 leaves Low and High unchanged.
		/// </summary>
		private static readonly decimal HEIGHTMAP_LEVEL_MINIMUM				= 1.0m;
		private static readonly decimal HEIGHTMAP_LEVEL_MAXIMUM				= 200.0m;

		private static readonly decimal HEIGHTMAP_BRIGHTNESS_DEFAULT		= 0.0m;
		private static readonly decimal HEIGHTMAP_BRIGHTNESS_MINIMUM		= -100.0m;
		private static readonly decimal HEIGHTMAP_BRIGHTNESS_MAXIMUM		= 100.0m;

		private static readonly decimal HEIGHTMAP_CONTRAST_DEFAULT			= 0.0m;
		private static readonly decimal HEIGHTMAP_CONTRAST_MINIMUM			= -100.0m;
		private static readonly decimal HEIGHTMAP_CONTRAST_MAXIMUM			= 100.0m;

		private static readonly decimal HEIGHTMAP_INTENSITY_DEFAULT			= 0.0m;
		private static readonly decimal HEIGHTMAP_INTENSITY_MINIMUM			= -100.0m;
		private static readonly decimal HEIGHTMAP_INTENSITY_MAXIMUM			= 100.0m;

		private static readonly decimal HEIGHTMAP_BLUR_DEFAULT				= 0.0m;
		private static readonly decimal HEIGHTMAP_BLUR_MINIMUM				= 0.0m;
		private static readonly decimal HEIGHTMAP_BLUR_MAXIMUM				= 100.0m;

		/// <summary>
		/// Range and default of the manual normalmap level, which is used only when auto level is
		/// off.
		/// </summary>
		private static readonly decimal NORMALMAP_LEVEL_DEFAULT				= 2.0m;
		private static readonly decimal NORMALMAP_LEVEL_MINIMUM				= 0.0m;
		private static readonly decimal NORMALMAP_LEVEL_MAXIMUM				= 256.0m;

		//
		// constants
		//
		private static string[] BitmapFileTypeList							= { Resources.z_BitmapFileType_24bpp_RGB, Resources.z_BitmapFileType_32bpp_RGBA };
		/// <summary>
		/// The order must stay Clamp then Wrap, because the edge handler treats index 0 as clamp
		/// and any other index as wrap.
		/// </summary>
		private static string[] BitmapEdgeTypeList							= { Resources.z_EdgeType_Clamp, Resources.z_EdgeType_Wrap };

		//
		// startup
		//
		public xformNormalmapCreator()
		{
			// Must run first, since InitializeFormContent configures the controls that the
			// designer code creates.
			InitializeComponent();

			InitializeFormContent();
		}

		private void InitializeFormContent()
		{
			// Paired with the reset to Cursors.Default in the Shown handler, after the form first
			// appears.
			Cursor.Current										= Cursors.AppStarting;

			// Setting SelectedIndex and Checked below raises the handlers. With the flag set and
			// no datamaps loaded yet, they only mirror values into fields and return.
			m_nDoBlockEvents									= true;

			// xformNormalmapCreator properties
			XtraFormx.SetFixedDialogHelpProperties(this);

			// simpleButtonClose properties
			SimpleButtonx.DialogResult(simpleButtonClose, simpleButtonClose);

			// buttonEditSourceFile properties
			ButtonEditx.AddButtonOK(buttonEditSourceFile);
			// The ellipsis button opens a file dialog, and the second button loads whatever path
			// has been typed into the text box.
			ButtonEditx.ButtonToolTip(buttonEditSourceFile, BUTTONEDIT_BUTTONINDEX_ELLIPSES, Resources.z_ToolTip_FileOpen);
			ButtonEditx.ButtonToolTip(buttonEditSourceFile, BUTTONEDIT_BUTTONINDEX_LOAD, Resources.z_ToolTip_FileLoad);
			ButtonEditx.SetMaxLengthToPathMaximum(buttonEditSourceFile);

			// pictureEditSource properties
			PictureEditx.CenterAndZoomAndHidePopupMenu(pictureEditSource);
			// Needed for the DragEnter and DragDrop handlers wired in the designer to receive file
			// drops.
			pictureEditSource.AllowDrop							= true;

			// buttonEditHeightmapFile properties
			ButtonEditx.AddButtonDisk(buttonEditHeightmapFile);
			ButtonEditx.ButtonToolTip(buttonEditHeightmapFile, BUTTONEDIT_BUTTONINDEX_ELLIPSES, Resources.z_ToolTip_FileSaveAs);
			ButtonEditx.ButtonToolTip(buttonEditHeightmapFile, BUTTONEDIT_BUTTONINDEX_SAVE, Resources.z_ToolTip_FileSave);
			ButtonEditx.SetMaxLengthToPathMaximum(buttonEditHeightmapFile);
			// Made read-only so the save paths come only from the Save As dialogs.
			ButtonEditx.Readonly(buttonEditHeightmapFile);

			// spinEditHeightmapLevel properties
			SpinEditx.MaskNumericFixedDecimalPlaces(spinEditHeightmapLevel, 2);
			// The minimum of 1 keeps the level factor positive; for example, 1 gives a factor of
			// 0.01.
			SpinEditx.MinimumMaximum(spinEditHeightmapLevel, HEIGHTMAP_LEVEL_MINIMUM, HEIGHTMAP_LEVEL_MAXIMUM);

			// spinEditHeightmapBrightness properties
			SpinEditx.MaskNumericDecimal(spinEditHeightmapBrightness);
			SpinEditx.MinimumMaximum(spinEditHeightmapBrightness, HEIGHTMAP_BRIGHTNESS_MINIMUM, HEIGHTMAP_BRIGHTNESS_MAXIMUM);

			// spinEditHeightmapContrast properties
			SpinEditx.MaskNumericDecimal(spinEditHeightmapContrast);
			SpinEditx.MinimumMaximum(spinEditHeightmapContrast, HEIGHTMAP_CONTRAST_MINIMUM, HEIGHTMAP_CONTRAST_MAXIMUM);

			// spinEditHeightmapIntensity properties
			SpinEditx.MaskNumericDecimal(spinEditHeightmapIntensity);
			SpinEditx.MinimumMaximum(spinEditHeightmapIntensity, HEIGHTMAP_INTENSITY_MINIMUM, HEIGHTMAP_INTENSITY_MAXIMUM);

			// spinEditHeightmapBlur properties
			SpinEditx.MaskNumericDecimal(spinEditHeightmapBlur);
			SpinEditx.MinimumMaximum(spinEditHeightmapBlur, HEIGHTMAP_BLUR_MINIMUM, HEIGHTMAP_BLUR_MAXIMUM);

			// pictureEditHeightmap properties
			PictureEditx.CenterAndZoomAndHidePopupMenu(pictureEditHeightmap);

			// comboBoxNormalmapFormat properties
			ComboBoxEditx.DisableTextEditor(comboBoxEditNormalmapFormat);
			ComboBoxEditx.AddRange(comboBoxEditNormalmapFormat, BitmapFileTypeList);
			// Index 0 is the 24bpp entry, matching EBitmapFileType.Bpp24.
			comboBoxEditNormalmapFormat.SelectedIndex			= 0;

			// comboBoxNormalmapEdge properties
			ComboBoxEditx.DisableTextEditor(comboBoxEditNormalmapEdge);
			ComboBoxEditx.AddRange(comboBoxEditNormalmapEdge, BitmapEdgeTypeList);
			// Index 1 selects wrap, which agrees with the initial value of
			// m_nSettingsEdgeTypeWrap.
			comboBoxEditNormalmapEdge.SelectedIndex				= 1;

			// checkEditNormalmapAutoLevel properties
			checkEditNormalmapAutoLevel.Checked					= true;

			// buttonEditOutputFile properties
			ButtonEditx.AddButtonDisk(buttonEditOutputFile);
			ButtonEditx.ButtonToolTip(buttonEditOutputFile, BUTTONEDIT_BUTTONINDEX_ELLIPSES, Resources.z_ToolTip_FileSaveAs);
			ButtonEditx.ButtonToolTip(buttonEditOutputFile, BUTTONEDIT_BUTTONINDEX_SAVE, Resources.z_ToolTip_FileSave);
			ButtonEditx.SetMaxLengthToPathMaximum(buttonEditOutputFile);
			ButtonEditx.Readonly(buttonEditOutputFile);

			// spinEditNormalmapLevel properties
			SpinEditx.MaskNumericFixedDecimalPlaces(spinEditNormalmapLevel, 2);
			SpinEditx.MinimumMaximum(spinEditNormalmapLevel, NORMALMAP_LEVEL_MINIMUM, NORMALMAP_LEVEL_MAXIMUM);

			// pictureEditOutput properties
			PictureEditx.DefaultProperties(pictureEditOutput);

			// file dialogs
			FileDialogx.ResetImageOpenFileDialogPersistentProperties();
			FileDialogx.ResetImageSaveFileDialogPersistentProperties();

			// background worker operation
			m_backgroundWorker.WorkerReportsProgress			= false;
			m_backgroundWorker.WorkerSupportsCancellation		= false;

			// Leaves the flag cleared so that the Load handler can set it again around ResetForm.
			m_nDoBlockEvents						= false;
		}

		//
		// overrides
		//
		private void xformNormalmapCreator_Load(object sender, EventArgs e)
		{
			// ResetForm assigns default values to many controls; blocking events keeps those
			// assignments from starting rebuilds.
			m_nDoBlockEvents									= true;

			ResetForm();

			m_nDoBlockEvents									= false;
		}

		private void xformNormalmapCreator_Shown(object sender, EventArgs e)
		{
			Cursor.Current										= Cursors.Default;
		}

		private void xformNormalmapCreator_FormClosing(object sender, FormClosingEventArgs e)
		{
			// The images are detached here, before FormClosed disposes the bitmaps that back them.
			PictureEditx.ClearImage(pictureEditSource);
			PictureEditx.ClearImage(pictureEditHeightmap);
			PictureEditx.ClearImage(pictureEditOutput);
		}

		private void xformNormalmapCreator_FormClosed(object sender, FormClosedEventArgs e)
		{
			// Releases every datamap and bitmap the form owns; the PictureEdit images were already
			// cleared in FormClosing.
			m_cDatamapSource.Release();
			m_cDatamapHeightmap.Release();

			Bitmapx.Dispose(ref m_bitmapNormalmap);

			Bitmapx.Dispose(ref m_bitmapBufferSource);
			Bitmapx.Dispose(ref m_bitmapBufferHeightmap);
			Bitmapx.Dispose(ref m_bitmapBufferNormalmap);

			m_backgroundWorker.Dispose();
		}

		//
		// events - buttons
		//
		private void simpleButtonClose_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void simpleButtonNew_Click(object sender, EventArgs e)
		{
			// Same reset as on load, including release of both datamaps and disposal of every
			// bitmap.
			m_nDoBlockEvents									= true;

			ResetForm();

			m_nDoBlockEvents									= false;
		}

		//
		// events - source
		//
		private void buttonEditSourceFile_ButtonClick(object sender, ButtonPressedEventArgs e)
		{
			ButtonEdit buttonEdit			= (ButtonEdit)sender;
			// The index comes from the button's position in the Buttons collection: 0 for the
			// ellipsis and 1 for the load button.
			int buttonIndex					= buttonEdit.Properties.Buttons.IndexOf(e.Button);

			switch (buttonIndex)
			{
				case BUTTONEDIT_BUTTONINDEX_ELLIPSES:
					SourceLoad();
					break;

				case BUTTONEDIT_BUTTONINDEX_LOAD:
				{
					// The typed text is taken as the path, without validation beyond what
					// SourceLoadFilespec and the loader do.
					m_zSourceFilespec							= buttonEditSourceFile.Text;

					bool nLoaded								= SourceLoadFilespec();

					// was the source file loaded successfully?
					if (nLoaded == false)
					{
						// A failed load, including an empty path, clears the whole form, so no
						// stale source, heightmap or normalmap stays on screen.
						m_nDoBlockEvents						= true;

						ResetForm();

						m_nDoBlockEvents						= false;
					}

					break;
				}
			}
		}

		private void buttonEditSourceFile_KeyPress(object sender, KeyPressEventArgs e)
		{
			// did the user press enter?
			if (e.KeyChar == '\r')
			{
				// Enter in the text box behaves like the load button, including the reset when the
				// load fails.
				m_zSourceFilespec										= buttonEditSourceFile.Text;

				bool nLoaded											= SourceLoadFilespec();

				// was the source file loaded successfully?
				if (nLoaded == false)
				{
					m_nDoBlockEvents									= true;

					ResetForm();

					m_nDoBlockEvents									= false;
				}
			}
		}

		private void simpleButtonFetchEditor_Click(object sender, EventArgs e)
		{
			// Fetching does nothing unless the first Stack item holds a non-empty datamap.
			if (Datamap.IsNullOrEmpty(Stack.Items[0].Datamap))
			{
				return;
			}

			int width		= Stack.Items[0].Datamap.Width;
			int height		= Stack.Items[0].Datamap.Length;

			// make sure the source is within limits
			if (width > 23170 || height > 23170)
			{
				// Either dimension above 23170 is rejected before anything is released or cloned,
				// so the current source stays intact.
				MessageBoxx.Exclamation("The Editor Datamap is too large.\r\nMaximum Normalmap size is 23170 x 23170.");
				return;
			}

			Cursor.Current									= Cursors.WaitCursor;

			DisableForm();

			// The old source is released before cloning the editor datamap into it, so the source
			// gets its own datamap rather than a reference to the Stack item's.
			m_cDatamapSource.Release();
			m_cDatamapSource.Clone(Stack.Items[0].Datamap);

			StatisticsInformationShow();

			// The heightmap is rebuilt as a plain clone of the new source, so the adjustment
			// values still shown in the heightmap group are not applied to it until one of them
			// changes.
			HeightmapCreate();

			NormalmapCreate();

			UpdateBitmapsAll();

			EnableForm();

			Cursor.Current									= Cursors.Default;
		}

		private void simpleButtonSourceFlipHorizontal_Click(object sender, EventArgs e)
		{
			if (Datamap.IsNullOrEmpty(m_cDatamapSource))
			{
				return;
			}

			Cursor.Current									= Cursors.WaitCursor;

			DisableForm();

			// modify source
			m_cFlipHorizontal.Execute(m_cDatamapSource, null);

			// The flip changed the source in place, so the heightmap and normalmap are rebuilt
			// from it; as with fetching, any earlier heightmap adjustment is not reapplied.
			HeightmapCreate();

			NormalmapCreate();

			UpdateBitmapsAll();

			EnableForm();

			Cursor.Current									= Cursors.Default;
		}

		private void simpleButtonSourceFlipVertical_Click(object sender, EventArgs e)
		{
			if (Datamap.IsNullOrEmpty(m_cDatamapSource))
			{
				return;
			}

			Cursor.Current									= Cursors.WaitCursor;

			DisableForm();

			// modify source
			m_cFlipVertical.Execute(m_cDatamapSource, null);

			// Same rebuild chain as the horizontal flip, run after the vertical flip of the
			// source.
			HeightmapCreate();

			NormalmapCreate();

			UpdateBitmapsAll();

			EnableForm();

			Cursor.Current									= Cursors.Default;
		}

		private void simpleButtonSourceRotate90_Click(object sender, EventArgs e)
		{
			if (Datamap.IsNullOrEmpty(m_cDatamapSource))
			{
				return;
			}

			Cursor.Current									= Cursors.WaitCursor;

			DisableForm();

			// modify source
			m_cRotateClockwise.Execute(m_cDatamapSource, null);

			// Same rebuild chain, run after the clockwise rotation of the source; the new
			// heightmap and bitmaps take their sizes from the rotated datamap.
			HeightmapCreate();

			NormalmapCreate();

			UpdateBitmapsAll();

			EnableForm();

			Cursor.Current									= Cursors.Default;
		}

		private void pictureEditSource_DragDrop(object sender, DragEventArgs e)
		{
			// The FileDrop data is read as an array of paths; a missing or empty array ends the
			// drop quietly.
			string[] pArray									= (string[])e.Data.GetData(DataFormats.FileDrop);

			if (pArray == null)
			{
				return;
			}

			if (pArray.Length == 0)
			{
				return;
			}

			// get the first file
			string src										= pArray[0];

			// did we get anything?
			if (string.IsNullOrEmpty(src))
			{
				return;
			}

			// is this a heightmap?
			if (FileFilter.IsHeightmapFilter(src) == true)
			{
				// is it a valid filespec?
				if (Filespec.Validate(src) == true)
				{
					// load it
					buttonEditSourceFile.Text				= src;

					// Unlike the load button, a failed load here does not reset the form, because
					// the result of SourceLoadFilespec is ignored.
					m_zSourceFilespec						= src;

					SourceLoadFilespec();
				}
			}
		}

		private void pictureEditSource_DragEnter(object sender, DragEventArgs e)
		{
			if (e.Data.GetDataPresent(DataFormats.FileDrop))
			{
				// Copy is set only when the dragged data carries a file list.
				e.Effect									= DragDropEffects.Copy;
			}
		}

		//
		// events - heightmap
		//
		private void buttonEditHeightmapFile_ButtonClick(object sender, ButtonPressedEventArgs e)
		{
			// The ellipsis button always asks for a path; the disk button saves straight away once
			// a path is known.
			switch (e.Button.Index)
			{
				case BUTTONEDIT_BUTTONINDEX_ELLIPSES:
				{
					HeightmapSaveAs();
					return;
				}

				case BUTTONEDIT_BUTTONINDEX_SAVE:
				{
					// With no path chosen yet, the save button behaves like Save As.
					if (string.IsNullOrEmpty(m_zHeightmapFilespec))
					{
						HeightmapSaveAs();
					}
					else
					{
						HeightmapSave();
					}

					break;
				}
			}
		}

		private void spinEditHeightmapLevel_ValueChanged(object sender, EventArgs e)
		{
			if (Datamap.IsNullOrEmpty(m_cDatamapSource))
			{
				return;
			}

			// Both datamaps must hold data; before a source is loaded, a change only updates the
			// control.
			if (Datamap.IsNullOrEmpty(m_cDatamapHeightmap))
			{
				return;
			}

			// have events been blocked?
			if (m_nDoBlockEvents == true)
			{
				return;
			}

			// Set before the rebuild so that no value change during the work re-enters a handler.
			m_nDoBlockEvents									= true;

			Cursor.Current										= Cursors.WaitCursor;

			DisableForm();

			// Every heightmap adjustment re-copies the full source, so a wait form is shown.
			ProgressPanelShowModifying();

			// get the value
			float level = (float)spinEditHeightmapLevel.Value;

			// clone from source (so this can adjust from that)
			m_cDatamapHeightmap.Copy(m_cDatamapSource);

			// modify the heightmap
			float min	= m_cDatamapHeightmap.Low	* (level * 0.01f);
			float max	= m_cDatamapHeightmap.High	* (level * 0.01f);

			// Scales the heightmap's own range by level percent. For example, with Low 10, High
			// 200 and level 50, the factor is 0.5 and Altitude receives 5 and 100. Because the
			// heightmap was just copied from the source, no earlier adjustment is part of the
			// result.
			m_cAltitude.Execute(m_cDatamapHeightmap, min, max, null);

			// Only the heightmap and normalmap changed, so the source preview is left as it is.
			NormalmapCreate();

			UpdateBitmapsHeightmapNormalmap();

			ProgressPanelHide();

			EnableForm();

			Cursor.Current										= Cursors.Default;

			m_nDoBlockEvents									= false;
		}

		private void checkEditHeightmapNormalize_CheckedChanged(object sender, EventArgs e)
		{
			if (Datamap.IsNullOrEmpty(m_cDatamapSource))
			{
				return;
			}

			if (Datamap.IsNullOrEmpty(m_cDatamapHeightmap))
			{
				return;
			}

			// have events been blocked?
			if (m_nDoBlockEvents == true)
			{
				return;
			}

			// Same guard and rebuild pattern as the level handler.
			m_nDoBlockEvents									= true;

			Cursor.Current										= Cursors.WaitCursor;

			DisableForm();

			ProgressPanelShowModifying();

			// clone from source (so this can adjust from that)
			m_cDatamapHeightmap.Copy(m_cDatamapSource);

			// is normalize checked?
			if (checkEditHeightmapNormalize.Checked == true)
			{
				// modify the heightmap
				m_cDatamapHeightmap.Normalize();
			}

			// When unchecked, only the copy from the source was made, which restores the
			// unmodified source values.
			NormalmapCreate();

			UpdateBitmapsHeightmapNormalmap();

			ProgressPanelHide();

			EnableForm();

			Cursor.Current										= Cursors.Default;

			m_nDoBlockEvents									= false;
		}

		private void spinEditHeightmapBrightness_ValueChanged(object sender, EventArgs e)
		{
			if (Datamap.IsNullOrEmpty(m_cDatamapSource))
			{
				return;
			}

			if (Datamap.IsNullOrEmpty(m_cDatamapHeightmap))
			{
				return;
			}

			// have events been blocked?
			if (m_nDoBlockEvents == true)
			{
				return;
			}

			m_nDoBlockEvents									= true;

			Cursor.Current										= Cursors.WaitCursor;

			DisableForm();

			// The spin value is truncated to int below, so a fraction such as 12.7 is passed to
			// Brightness as 12.
			ProgressPanelShowModifying();

			// get the value
			int value = (int)spinEditHeightmapBrightness.Value;

			// clone from source (so this can adjust from that)
			m_cDatamapHeightmap.Copy(m_cDatamapSource);

			// modify the heightmap
			m_cBrightness.Execute(m_cDatamapHeightmap, value, null);

			// Because the heightmap was re-copied from the source first, only this brightness is
			// in effect. Setting brightness 20 and then contrast 10 gives a heightmap with
			// contrast 10 alone.
			NormalmapCreate();

			UpdateBitmapsHeightmapNormalmap();

			ProgressPanelHide();

			EnableForm();

			Cursor.Current										= Cursors.Default;

			m_nDoBlockEvents									= false;
		}

		private void spinEditHeightmapContrast_ValueChanged(object sender, EventArgs e)
		{
			if (Datamap.IsNullOrEmpty(m_cDatamapSource))
			{
				return;
			}

			if (Datamap.IsNullOrEmpty(m_cDatamapHeightmap))
			{
				return;
			}

			// have events been blocked?
			if (m_nDoBlockEvents == true)
			{
				return;
			}

			m_nDoBlockEvents									= true;

			Cursor.Current										= Cursors.WaitCursor;

			DisableForm();

			// As with brightness, the copy from the source discards any earlier adjustment and the
			// value is truncated to int.
			ProgressPanelShowModifying();

			// get the value
			int value = (int)spinEditHeightmapContrast.Value;

			// clone from source (so this can adjust from that)
			m_cDatamapHeightmap.Copy(m_cDatamapSource);

			// modify the heightmap
			m_cContrast.Execute(m_cDatamapHeightmap, value, null);

			NormalmapCreate();

			UpdateBitmapsHeightmapNormalmap();

			ProgressPanelHide();

			EnableForm();

			Cursor.Current										= Cursors.Default;

			m_nDoBlockEvents									= false;
		}

		private void spinEditHeightmapIntensity_ValueChanged(object sender, EventArgs e)
		{
			if (Datamap.IsNullOrEmpty(m_cDatamapSource))
			{
				return;
			}

			if (Datamap.IsNullOrEmpty(m_cDatamapHeightmap))
			{
				return;
			}

			// have events been blocked?
			if (m_nDoBlockEvents == true)
			{
				return;
			}

			m_nDoBlockEvents									= true;

			Cursor.Current										= Cursors.WaitCursor;

			DisableForm();

			// Same pattern as brightness: a fresh copy of the source followed by one Intensity
			// pass with the truncated value.
			ProgressPanelShowModifying();

			// get the value
			int value = (int)spinEditHeightmapIntensity.Value;

			// clone from source (so this can adjust from that)
			m_cDatamapHeightmap.Copy(m_cDatamapSource);

			// modify the heightmap
			m_cIntensity.Execute(m_cDatamapHeightmap, value, null);

			NormalmapCreate();

			UpdateBitmapsHeightmapNormalmap();

			ProgressPanelHide();

			EnableForm();

			Cursor.Current										= Cursors.Default;

			m_nDoBlockEvents									= false;
		}

		private void spinEditHeightmapBlur_ValueChanged(object sender, EventArgs e)
		{
			if (Datamap.IsNullOrEmpty(m_cDatamapSource))
			{
				return;
			}

			if (Datamap.IsNullOrEmpty(m_cDatamapHeightmap))
			{
				return;
			}

			// have events been blocked?
			if (m_nDoBlockEvents == true)
			{
				return;
			}

			m_nDoBlockEvents									= true;

			Cursor.Current										= Cursors.WaitCursor;

			DisableForm();

			// The blur amount is truncated to int and applied as a Gaussian blur with extended
			// edges to a fresh copy of the source.
			ProgressPanelShowModifying();

			// get the value
			int value = (int)spinEditHeightmapBlur.Value;

			// clone from source (so this can adjust from that)
			m_cDatamapHeightmap.Copy(m_cDatamapSource);

			// modify the heightmap
			m_cBlur.Execute(m_cDatamapHeightmap, Blur.EBlurStyle.Gaussian, Blur.EEdgeStyle.Extend, value, 100, 1, null);

			NormalmapCreate();

			UpdateBitmapsHeightmapNormalmap();

			ProgressPanelHide();

			EnableForm();

			Cursor.Current										= Cursors.Default;

			m_nDoBlockEvents									= false;
		}

		//
		// events - normalmap
		//
		private void comboBoxEditSettingsNormalmapEdge_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Mirrored before the guards so that the field follows the combo box even during a
			// reset or before a source exists.
			m_nSettingsEdgeTypeWrap					= comboBoxEditNormalmapEdge.SelectedIndex != 0;

			if (Datamap.IsNullOrEmpty(m_cDatamapSource))
			{
				return;
			}

			if (Datamap.IsNullOrEmpty(m_cDatamapHeightmap))
			{
				return;
			}

			// have events been blocked?
			if (m_nDoBlockEvents == true)
			{
				return;
			}

			// Blocks nested events while the normalmap is rebuilt.
			m_nDoBlockEvents						= true;

			// an edge type of "Clamp"?
			if (comboBoxEditNormalmapEdge.SelectedIndex == 0)
			{
				m_nSettingsEdgeTypeWrap				= false;
			}
			else
			{
				m_nSettingsEdgeTypeWrap				= true;
			}

			Cursor.Current							= Cursors.WaitCursor;

			DisableForm();

			// Edge handling affects only the normalmap, so the heightmap is not rebuilt and only
			// the output preview is refreshed.
			NormalmapCreate();

			UpdateBitmapsNormalmap();

			EnableForm();

			Cursor.Current							= Cursors.Default;

			m_nDoBlockEvents						= false;
		}

		private void spinEditSettingsNormalmapLevel_ValueChanged(object sender, EventArgs e)
		{
			// Mirrored before the guards, as with the other normalmap settings.
			m_fNormalmapLevel						= (float)spinEditNormalmapLevel.Value;

			if (Datamap.IsNullOrEmpty(m_cDatamapSource))
			{
				return;
			}

			if (Datamap.IsNullOrEmpty(m_cDatamapHeightmap))
			{
				return;
			}

			// have events been blocked?
			if (m_nDoBlockEvents == true)
			{
				return;
			}

			m_nDoBlockEvents						= true;

			m_fNormalmapLevel						= (float)spinEditNormalmapLevel.Value;

			Cursor.Current							= Cursors.WaitCursor;

			DisableForm();

			// The level is read from m_fNormalmapLevel; CreateNormalmap receives it together with
			// the auto-level flag.
			NormalmapCreate();

			UpdateBitmapsNormalmap();

			EnableForm();

			Cursor.Current							= Cursors.Default;

			m_nDoBlockEvents						= false;
		}

		private void checkEditNormalmapAutoLevel_CheckedChanged(object sender, EventArgs e)
		{
			// The manual level can be edited only while auto level is off.
			spinEditNormalmapLevel.Enabled			= !checkEditNormalmapAutoLevel.Checked;
			m_nNormalmapDoAutoLevel					= checkEditNormalmapAutoLevel.Checked;

			if (Datamap.IsNullOrEmpty(m_cDatamapSource))
			{
				return;
			}

			if (Datamap.IsNullOrEmpty(m_cDatamapHeightmap))
			{
				return;
			}

			// have events been blocked?
			if (m_nDoBlockEvents == true)
			{
				return;
			}

			m_nDoBlockEvents						= true;

			// The same enable state and mirror as at the top of the handler, set again before the
			// rebuild.
			spinEditNormalmapLevel.Enabled			= !checkEditNormalmapAutoLevel.Checked;

			m_nNormalmapDoAutoLevel					= checkEditNormalmapAutoLevel.Checked;

			Cursor.Current							= Cursors.WaitCursor;

			DisableForm();

			NormalmapCreate();

			UpdateBitmapsNormalmap();

			EnableForm();

			Cursor.Current							= Cursors.Default;

			m_nDoBlockEvents						= false;
		}

		private void toggleSwitchSettingsNormalmapFlipRed_Toggled(object sender, EventArgs e)
		{
			// Mirrored before the guards; with no heightmap, the new flag is used on the next
			// NormalmapCreate.
			m_nNormalmapDoFlipRed					= toggleSwitchNormalmapFlipRed.IsOn;

			if (Datamap.IsNullOrEmpty(m_cDatamapSource))
			{
				return;
			}

			if (Datamap.IsNullOrEmpty(m_cDatamapHeightmap))
			{
				return;
			}

			// have events been blocked?
			if (m_nDoBlockEvents == true)
			{
				return;
			}

			m_nDoBlockEvents						= true;

			m_nNormalmapDoFlipRed					= toggleSwitchNormalmapFlipRed.IsOn;

			Cursor.Current							= Cursors.WaitCursor;

			DisableForm();

			// Flipping red changes only the normalmap, so only the output preview is refreshed.
			NormalmapCreate();

			UpdateBitmapsNormalmap();

			EnableForm();

			Cursor.Current							= Cursors.Default;

			m_nDoBlockEvents						= false;
		}

		private void toggleSwitchSettingsNormalmapFlipGreen_Toggled(object sender, EventArgs e)
		{
			// Same pattern as the red flip, for the green channel.
			m_nNormalmapDoFlipGreen					= toggleSwitchNormalmapFlipGreen.IsOn;

			if (Datamap.IsNullOrEmpty(m_cDatamapSource))
			{
				return;
			}

			if (Datamap.IsNullOrEmpty(m_cDatamapHeightmap))
			{
				return;
			}

			// have events been blocked?
			if (m_nDoBlockEvents == true)
			{
				return;
			}

			m_nDoBlockEvents						= true;

			m_nNormalmapDoFlipGreen					= toggleSwitchNormalmapFlipGreen.IsOn;

			Cursor.Current							= Cursors.WaitCursor;

			DisableForm();

			NormalmapCreate();

			UpdateBitmapsNormalmap();

			EnableForm();

			Cursor.Current							= Cursors.Default;

			m_nDoBlockEvents						= false;
		}

		private void buttonEditOutputFile_ButtonClick(object sender, ButtonPressedEventArgs e)
		{
			// Same choice as for the heightmap file: the ellipsis always prompts, and the disk
			// button saves to the known path or prompts if there is none.
			switch (e.Button.Index)
			{
				case BUTTONEDIT_BUTTONINDEX_ELLIPSES:
				{
					NormalmapSaveAs();
					return;
				}

				case BUTTONEDIT_BUTTONINDEX_SAVE:
				{
					if (string.IsNullOrEmpty(m_zNormalmapFilespec))
					{
						NormalmapSaveAs();
					}
					else
					{
						NormalmapSave();
					}

					break;
				}
			}
		}

		//
		// events - view controls
		//
		private void simpleButtonOutputZoomToFit_Click(object sender, EventArgs e)
		{
			// The zoom buttons change only the view of pictureEditOutput; the bitmaps themselves
			// stay the same.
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

		//
		// events - context-sensitive help
		//
		private void simpleButtonClose_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			// Each help handler shows its resource text as a popup at the mouse position for the
			// control that raised the request.
			Help.ShowPopup(simpleButtonClose, Resources.zForm_ContextHelp_ButtonClose, Cursor.Position);
		}

		private void simpleButtonNew_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(simpleButtonNew, Resources.zForm_ContextHelp_ButtonNew, Cursor.Position);
		}

		private void buttonEditSourceFile_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(buttonEditSourceFile, Resources.zFormNormalmapCreator_ContextHelp_SourceFile, Cursor.Position);
		}

		private void simpleButtonSourceFlipHorizontal_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(simpleButtonSourceFlipHorizontal, Resources.zFormNormalmapCreator_ContextHelp_SourceFlipHorizontal, Cursor.Position);
		}

		private void simpleButtonSourceFlipVertical_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(simpleButtonSourceFlipVertical, Resources.zFormNormalmapCreator_ContextHelp_SourceFlipVertical, Cursor.Position);
		}

		private void simpleButtonSourceRotate90_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(simpleButtonSourceRotate90, Resources.zFormNormalmapCreator_ContextHelp_SourceRotate, Cursor.Position);
		}

		private void buttonEditHeightmapFile_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(buttonEditHeightmapFile, Resources.zFormNormalmapCreator_ContextHelp_HeightmapFile, Cursor.Position);
		}

		private void spinEditHeightmapLevel_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(spinEditHeightmapLevel, Resources.zFormNormalmapCreator_ContextHelp_HeightmapLevel, Cursor.Position);
		}

		private void checkEditHeightmapNormalize_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(checkEditHeightmapNormalize, Resources.zFormNormalmapCreator_ContextHelp_HeightmapNormalize, Cursor.Position);
		}

		private void spinEditHeightmapBrightness_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(spinEditHeightmapBrightness, Resources.zFormNormalmapCreator_ContextHelp_HeightmapBrightness, Cursor.Position);
		}

		private void spinEditHeightmapContrast_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(spinEditHeightmapContrast, Resources.zFormNormalmapCreator_ContextHelp_HeightmapContrast, Cursor.Position);
		}

		private void spinEditHeightmapIntensity_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(spinEditHeightmapIntensity, Resources.zFormNormalmapCreator_ContextHelp_HeightmapIntensity, Cursor.Position);
		}

		private void spinEditHeightmapBlur_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(spinEditHeightmapBlur, Resources.zFormNormalmapCreator_ContextHelp_HeightmapBlur, Cursor.Position);
		}

		private void comboBoxEditNormalmapFormat_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(comboBoxEditNormalmapFormat, Resources.zFormNormalmapCreator_ContextHelp_NormalmapFormat, Cursor.Position);
		}

		private void comboBoxEditNormalmapEdge_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(comboBoxEditNormalmapEdge, Resources.zFormNormalmapCreator_ContextHelp_NormalmapEdge, Cursor.Position);
		}

		private void spinEditNormalmapLevel_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(spinEditNormalmapLevel, Resources.zFormNormalmapCreator_ContextHelp_NormalmapLevel, Cursor.Position);
		}

		private void checkEditNormalmapAutoLevel_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(checkEditNormalmapAutoLevel, Resources.zFormNormalmapCreator_ContextHelp_NormalmapAutoLevel, Cursor.Position);
		}

		private void toggleSwitchNormalmapFlipRed_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(toggleSwitchNormalmapFlipRed, Resources.zFormNormalmapCreator_ContextHelp_NormalmapFlipRed, Cursor.Position);
		}

		private void toggleSwitchNormalmapFlipGreen_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(toggleSwitchNormalmapFlipGreen, Resources.zFormNormalmapCreator_ContextHelp_NormalmapFlipGreen, Cursor.Position);
		}

		private void buttonEditOutputFile_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(buttonEditOutputFile, Resources.zFormNormalmapCreator_ContextHelp_OutputFile, Cursor.Position);
		}

		private void simpleButtonOutputZoomToFit_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(simpleButtonOutputZoomToFit, Resources.zFormNormalmapCreator_ContextHelp_OutputZoomToFit, Cursor.Position);
		}

		private void simpleButtonOutputZoom50_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(simpleButtonOutputZoom50, Resources.zFormNormalmapCreator_ContextHelp_OutputZoom50, Cursor.Position);
		}

		private void simpleButtonOutputZoom100_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(simpleButtonOutputZoom100, Resources.zFormNormalmapCreator_ContextHelp_OutputZoom100, Cursor.Position);
		}

		private void simpleButtonOutputZoom200_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(simpleButtonOutputZoom200, Resources.zFormNormalmapCreator_ContextHelp_OutputZoom200, Cursor.Position);
		}

		//
		// form controls
		//
		private void DisableForm()
		{
			// Disables the editing controls and the window's close button, so the form cannot be
			// closed or changed while a rebuild or save is running.
			SetControlsEnabledState(false);

			// form close button
			WinForms.FormCloseButton.Disable(this);
		}

		private void EnableForm()
		{
			SetControlsEnabledState(true);

			// form close button
			WinForms.FormCloseButton.Enable(this);

			// Focus moves to the close button after each operation.
			simpleButtonClose.Focus();
		}

		private void SetControlsEnabledState(bool nEnabled)
		{
			// source
			buttonEditSourceFile.Enabled									= nEnabled;

			simpleButtonFetchEditor.Enabled									= nEnabled;
			simpleButtonSourceFlipHorizontal.Enabled						= nEnabled;
			simpleButtonSourceFlipVertical.Enabled							= nEnabled;
			simpleButtonSourceRotate90.Enabled								= nEnabled;

			// heightmap settings
			buttonEditHeightmapFile.Enabled									= nEnabled;
			spinEditHeightmapLevel.Enabled									= nEnabled;
			checkEditHeightmapNormalize.Enabled								= nEnabled;
			spinEditHeightmapBrightness.Enabled								= nEnabled;
			spinEditHeightmapContrast.Enabled								= nEnabled;
			spinEditHeightmapIntensity.Enabled								= nEnabled;
			spinEditHeightmapBlur.Enabled									= nEnabled;

			// normalmap settings
			comboBoxEditNormalmapFormat.Enabled								= nEnabled;
			comboBoxEditNormalmapEdge.Enabled								= nEnabled;
			checkEditNormalmapAutoLevel.Enabled								= nEnabled;
			// This control follows the auto-level check box rather than nEnabled.
			spinEditNormalmapLevel.Enabled									= !checkEditNormalmapAutoLevel.Checked;
			toggleSwitchNormalmapFlipRed.Enabled							= nEnabled;
			toggleSwitchNormalmapFlipGreen.Enabled							= nEnabled;

			// output
			buttonEditOutputFile.Enabled									= nEnabled;
			simpleButtonOutputZoomToFit.Enabled								= nEnabled;
			simpleButtonOutputZoom50.Enabled								= nEnabled;
			simpleButtonOutputZoom100.Enabled								= nEnabled;
			simpleButtonOutputZoom200.Enabled								= nEnabled;

			// footer
			simpleButtonClose.Enabled										= nEnabled;
			simpleButtonNew.Enabled											= nEnabled;
		}

		private void ResetForm()
		{
			// Callers are expected to set m_nDoBlockEvents around this method, since it assigns
			// many control values.
			Cursor.Current													= Cursors.WaitCursor;

			// source
			buttonEditSourceFile.Text										= string.Empty;
			m_zSourceFilespec												= null;

			labelControlSourceStatisticsInformation.Text					= StatisticsInformationDefault();

			PictureEditx.ClearImage(pictureEditSource);

			Bitmapx.Dispose(ref m_bitmapBufferSource);

			// Both datamaps are released before the control values are reset, so any handler that
			// runs returns at its empty-datamap check.
			m_cDatamapSource.Release();
			m_cDatamapHeightmap.Release();

			// heightmap settings
			buttonEditHeightmapFile.Text									= string.Empty;
			m_zHeightmapFilespec											= null;
			// Restores the defaults declared at the top of the class; the heightmap level returns
			// to 100 percent.
			spinEditHeightmapLevel.Value									= HEIGHTMAP_LEVEL_DEFAULT;
			checkEditHeightmapNormalize.Checked								= false;
			spinEditHeightmapBrightness.Value								= HEIGHTMAP_BRIGHTNESS_DEFAULT;
			spinEditHeightmapContrast.Value									= HEIGHTMAP_CONTRAST_DEFAULT;
			spinEditHeightmapIntensity.Value								= HEIGHTMAP_INTENSITY_DEFAULT;
			spinEditHeightmapBlur.Value										= HEIGHTMAP_BLUR_DEFAULT;

			PictureEditx.ClearImage(pictureEditHeightmap);

			Bitmapx.Dispose(ref m_bitmapBufferHeightmap);

			// normalmap settings
			buttonEditOutputFile.Text										= string.Empty;
			m_zNormalmapFilespec											= null;

			// the user really has no interest in the rendered normalmap, and this only results in
			// confusion. so, we reset it
			spinEditNormalmapLevel.Value									= NORMALMAP_LEVEL_DEFAULT;
			// Disabled here because auto level is switched on a few lines below.
			spinEditNormalmapLevel.Enabled									= false;
			// The handler mirrors the spin value into this field before any early return. The field
			// is set here by hand as well, and it must match NORMALMAP_LEVEL_DEFAULT.
			m_fNormalmapLevel												= 2;

			// If the box is already checked, CheckedChanged does not fire, which is why the field
			// is mirrored by hand next.
			checkEditNormalmapAutoLevel.Checked								= true;
			// As with the level, this field is also mirrored here explicitly. The same applies to
			// the two flip flags below.
			m_nNormalmapDoAutoLevel											= true;

			toggleSwitchNormalmapFlipRed.IsOn								= false;
			m_nNormalmapDoFlipRed											= false;

			toggleSwitchNormalmapFlipGreen.IsOn								= false;
			m_nNormalmapDoFlipGreen											= false;

			PictureEditx.ClearImage(pictureEditOutput);

			// The working normalmap is disposed along with its display buffer, so Save As does
			// nothing until a new source is loaded.
			Bitmapx.Dispose(ref m_bitmapNormalmap);

			Bitmapx.Dispose(ref m_bitmapBufferNormalmap);

			Cursor.Current													= Cursors.Default;
		}

		//
		// fill bitmaps
		//
		private void SourceLoad()
		{
			// A cancelled dialog leaves an empty path, and nothing is loaded.
			m_zSourceFilespec									= FileDialogx.GetHeightmapOpenFilespec();

			// did we get anything?
			if (string.IsNullOrEmpty(m_zSourceFilespec))
			{
				return;
			}

			SourceLoadFilespec();
		}

		private bool SourceLoadFilespec()
		{
			// did we get anything?
			if (string.IsNullOrEmpty(m_zSourceFilespec))
			{
				// This false return sends the button and Enter callers into ResetForm.
				return false;
			}

			Cursor.Current											= Cursors.WaitCursor;

			DisableForm();

			ProgressPanelShowLoading();

			bool nReturn											= true;

			// The extension is lowercased, so ".PNG" and ".png" both select the PNG branch; only
			// ".tif" selects the TIFF branch.
			string zExtension										= Extension.GetExtension(m_zSourceFilespec).ToLower();

			if (zExtension == ".png")
			{
				// Sets a static read mode on the PNG reader before HeightmapLoad runs, so it also
				// applies to any later PNG read through this reader.
				LibPNG.Image.ReadMethod								= LibPNG.Image.EPngReadMethod.Scale;
			}
			else if (zExtension == ".tif")
			{
				LibTIF.Image.ReadMethod								= LibTIF.Image.ETifReadMethod.Scale;
			}

			// was the source image loaded?
			if (Common.HeightmapLoad(m_zSourceFilespec, m_cDatamapSource) == false)
			{
				// Adds the loader's last error to the message so the user sees why the file could
				// not be read.
				string zMessage										= Resources.zFormNormalmapCreator_Error_LoadingImageFile + "\r\n" + ErrorManager.GetError();

				MessageBoxx.Exclamation(zMessage);

				nReturn												= false;
			}
			else
			{
				// fill the source filename
				buttonEditSourceFile.Text							= m_zSourceFilespec;

				// On success the statistics, heightmap, normalmap and all three previews are
				// rebuilt in that order, because each step reads the result of the one before it.
				StatisticsInformationShow();

				// create the heightmap from the source image
				HeightmapCreate();

				// create the normalmap from the source image
				NormalmapCreate();

				// update all bitmaps
				UpdateBitmapsAll();
			}

			// Runs on both outcomes, so the wait form is always closed and the form is always
			// enabled again.
			ProgressPanelHide();

			EnableForm();

			Cursor.Current											= Cursors.Default;

			return nReturn;
		}

		private bool HeightmapCreate()
		{
			// With no source, the existing heightmap is left untouched and false is returned.
			if (Datamap.IsNullOrEmpty(m_cDatamapSource))
			{
				return false;
			}

			// The heightmap gets its own clone of the source, so later adjustments leave the
			// source unchanged.
			bool nReturn											= m_cDatamapHeightmap.Clone(m_cDatamapSource);

			if (nReturn == false)
			{
				MessageBoxx.Exclamation("An error occurred creating the Heightmap!");
			}

			return nReturn;
		}

		private void HeightmapSaveAs()
		{
			// is the heightmap null?
			if (Datamap.IsNullOrEmpty(m_cDatamapHeightmap))
			{
				return;
			}

			// The previous path is offered to the dialog; a cancel replaces it with the empty
			// result.
			m_zHeightmapFilespec								= FileDialogx.GetHeightmapSaveFilespec(m_zHeightmapFilespec);

			// did we get anything?
			if (string.IsNullOrEmpty(m_zHeightmapFilespec))
			{
				// A cancelled dialog clears the shown path, so the next Save falls back to Save
				// As.
				buttonEditHeightmapFile.Text				= null;

				return;
			}

			buttonEditHeightmapFile.Text					= m_zHeightmapFilespec;

			HeightmapSave();
		}

		private void HeightmapSave()
		{
			// is the heightmap null?
			if (Datamap.IsNullOrEmpty(m_cDatamapHeightmap))
			{
				// Both a heightmap and a path are needed; without either, the call returns
				// silently.
				return;
			}

			if (string.IsNullOrEmpty(m_zHeightmapFilespec))
			{
				return;
			}

			Cursor.Current											= Cursors.WaitCursor;

			DisableForm();

			ProgressPanelShowSaving();

			bool nReturn											= Common.HeightmapSave(m_zHeightmapFilespec, m_cDatamapHeightmap);

			// The wait form is closed and the form enabled before the result message, so the
			// message box is not hidden behind the wait form.
			ProgressPanelHide();

			EnableForm();

			Cursor.Current											= Cursors.Default;

			// was the heightmap saved?
			if (nReturn == true)
			{
				MessageBoxx.Information(Resources.zFormNormalmapCreator_Msg_SaveHeightmapSuccess);
			}
			else
			{
				MessageBoxx.Exclamation(Resources.zFormNormalmapCreator_Msg_SaveHeightmapFailure);
			}
		}

		//
		// fill bitmaps - normalmap
		//
		private bool NormalmapCreate()
		{
			// is the heightmap null?
			if (Datamap.IsNullOrEmpty(m_cDatamapHeightmap))
			{
				// Without a heightmap, the current m_bitmapNormalmap is kept and false is
				// returned.
				return false;
			}

			// The previous normalmap is disposed first; the previews use the separate
			// m_bitmapBufferNormalmap.
			Bitmapx.Dispose(ref m_bitmapNormalmap);

			int width			= m_cDatamapHeightmap.Width;
			int height			= m_cDatamapHeightmap.Length;

			// Width comes from Width and height from Length; the bitmap is always 32bpp ARGB, and
			// the format choice is applied only when saving.
			m_bitmapNormalmap	= Bitmapx.NewBitmap(width, height, PixelFormat.Format32bppArgb);

			// did we get a normalmap?
			if (m_bitmapNormalmap == null)
			{
				return false;
			}

			// Uses the mirrored fields, not the controls, so the result follows the last values
			// the handlers recorded.
			bool nReturn		= Normalmap.Datamapx.CreateNormalmap(m_cDatamapHeightmap, ref m_bitmapNormalmap, m_nNormalmapDoAutoLevel, m_fNormalmapLevel, m_nNormalmapDoFlipRed, m_nNormalmapDoFlipGreen, m_nSettingsEdgeTypeWrap);

			// was there an error making the normalmap?
			if (nReturn == false)
			{
				// A failed render leaves m_bitmapNormalmap null, which makes Save and Save As
				// return without doing anything.
				Bitmapx.Dispose(ref m_bitmapNormalmap);

				return false;
			}

			return true;
		}

		private void NormalmapSaveAs()
		{
			// is the normalmap null?
			if (m_bitmapNormalmap == null)
			{
				// Nothing is asked for until a normalmap exists.
				return;
			}

			// is the file format 24bpp?
			if (comboBoxEditNormalmapFormat.SelectedIndex == (int)EBitmapFileType.Bpp24)
			{
				// specify a 24bpp .png file
				m_zNormalmapFilespec							= FileDialogx.GetImagePlusSaveFilespec(Resources.zFormNormalmapCreator_SaveNormalmapFile_Title, FileFilter.FilterImagePlus24Save, m_zNormalmapFilespec);
			}
			else
			{
				// specify a 32bpp .png file
				m_zNormalmapFilespec							= FileDialogx.GetImagePlusSaveFilespec(Resources.zFormNormalmapCreator_SaveNormalmapFile_Title, FileFilter.FilterImagePlus32Save, m_zNormalmapFilespec);
			}

			// did we get anything?
			if (string.IsNullOrEmpty(m_zNormalmapFilespec))
			{
				// As with the heightmap, a cancel clears the path, and the save button then asks
				// again.
				buttonEditOutputFile.Text					= null;

				return;
			}

			buttonEditOutputFile.Text						= m_zNormalmapFilespec;

			// Whichever filter was used, the bitmap is saved by NormalmapSave with the format read
			// again from the combo box.
			NormalmapSave();
		}

		private void NormalmapSave()
		{
			// True requests the 24bpp export from ImagePlusSaveGDI; the 32bpp entry leaves it
			// false.
			bool nExport												= false;

			// is the normalmap null?
			if (m_bitmapNormalmap == null)
			{
				return;
			}

			if (string.IsNullOrEmpty(m_zNormalmapFilespec))
			{
				return;
			}

			Cursor.Current												= Cursors.WaitCursor;

			DisableForm();

			ProgressPanelShowSaving();

			// is the file format 24bpp?
			if (comboBoxEditNormalmapFormat.SelectedIndex == (int)EBitmapFileType.Bpp24)
			{
				nExport													= true;
			}

			// The bitmap is written with the format from the combo box, which may differ from the
			// filter used when the path was chosen.
			bool nReturn												= Common.ImagePlusSaveGDI(m_zNormalmapFilespec, m_bitmapNormalmap, nExport);

			ProgressPanelHide();

			EnableForm();

			Cursor.Current												= Cursors.Default;

			// was the normalmap saved?
			if (nReturn == true)
			{
				MessageBoxx.Information(Resources.zFormNormalmapCreator_Msg_SaveNormalmapSuccess);
			}
			else
			{
				MessageBoxx.Exclamation(Resources.zFormNormalmapCreator_Msg_SaveNormalmapFailure);
			}
		}

		private void UpdateBitmapsAll()
		{
			// Returns before touching any control when no source exists, so the current previews
			// stay.
			if (Datamap.IsNullOrEmpty(m_cDatamapSource))
			{
				return;
			}

			// clear rendered bitmaps
			PictureEditx.ClearImage(pictureEditSource);
			// Images are cleared before their buffers are disposed below, so no control keeps a
			// disposed bitmap.
			PictureEditx.ClearImage(pictureEditHeightmap);
			PictureEditx.ClearImage(pictureEditOutput);

			Bitmapx.Dispose(ref m_bitmapBufferSource);
			Bitmapx.Dispose(ref m_bitmapBufferHeightmap);
			Bitmapx.Dispose(ref m_bitmapBufferNormalmap);

			// update m_bitmapBufferSource from the source
			m_bitmapBufferSource = new Bitmap(m_cDatamapSource.Width, m_cDatamapSource.Length, PixelFormat.Format32bppArgb);

			// The source is drawn into a new 32bpp bitmap of the datamap's size, Width by Length.
			m_cDatamapSource.ToBitmap(m_bitmapBufferSource, null, false, true);

			// update the user interface
			pictureEditSource.Image							= m_bitmapBufferSource;
			pictureEditSource.Refresh();

			// update m_bitmapBufferHeightmap from the heightmap
			m_bitmapBufferHeightmap = new Bitmap(m_cDatamapHeightmap.Width, m_cDatamapHeightmap.Length, PixelFormat.Format32bppArgb);

			// The heightmap preview is built the same way from m_cDatamapHeightmap.
			m_cDatamapHeightmap.ToBitmap(m_bitmapBufferHeightmap, null, false, true);

			// update the user interface
			pictureEditHeightmap.Image						= m_bitmapBufferHeightmap;
			pictureEditHeightmap.Refresh();

			// update m_bitmapBufferNormalmap from the normalmap
			m_bitmapBufferNormalmap							= Bitmapx.NewBitmap(m_bitmapNormalmap);

			// update the user interface
			pictureEditOutput.Image							= m_bitmapBufferNormalmap;
			// The output shows m_bitmapBufferNormalmap, built from m_bitmapNormalmap, so the next
			// NormalmapCreate can dispose the working bitmap while the preview stays.
			pictureEditOutput.Refresh();
		}

		private void UpdateBitmapsHeightmapNormalmap()
		{
			// Used after heightmap adjustments; the source preview is neither cleared nor rebuilt.
			if (Datamap.IsNullOrEmpty(m_cDatamapHeightmap))
			{
				return;
			}

			// clear rendered bitmaps
			PictureEditx.ClearImage(pictureEditHeightmap);
			PictureEditx.ClearImage(pictureEditOutput);

			Bitmapx.Dispose(ref m_bitmapBufferHeightmap);
			Bitmapx.Dispose(ref m_bitmapBufferNormalmap);

			// update m_bitmapBufferHeightmap from the heightmap
			m_bitmapBufferHeightmap = new Bitmap(m_cDatamapHeightmap.Width, m_cDatamapHeightmap.Length, PixelFormat.Format32bppArgb);

			m_cDatamapHeightmap.ToBitmap(m_bitmapBufferHeightmap, null, false, true);

			// update the user interface
			pictureEditHeightmap.Image						= m_bitmapBufferHeightmap;
			pictureEditHeightmap.Refresh();

			// update m_bitmapBufferNormalmap from the normalmap
			m_bitmapBufferNormalmap							= Bitmapx.NewBitmap(m_bitmapNormalmap);

			// update the user interface
			pictureEditOutput.Image							= m_bitmapBufferNormalmap;
			pictureEditOutput.Refresh();
		}

		private void UpdateBitmapsNormalmap()
		{
			// clear rendered bitmaps
			PictureEditx.ClearImage(pictureEditOutput);

			// Used after normalmap-only changes; only the output buffer is replaced.
			Bitmapx.Dispose(ref m_bitmapBufferNormalmap);

			// update m_bitmapBufferNormalmap from the normalmap
			m_bitmapBufferNormalmap							= Bitmapx.NewBitmap(m_bitmapNormalmap);

			// update the user interface
			pictureEditOutput.Image							= m_bitmapBufferNormalmap;
			pictureEditOutput.Refresh();
		}

		//
		// progress panel
		//
		private void ProgressPanelHide()
		{
			// Closes the wait form opened by one of the three Show methods below; each caller
			// pairs a Show with this call.
			SplashScreenManagerx.CloseWaitForm();
		}

		private void ProgressPanelShowLoading()
		{
			// The wait form is owned by this form and shows the loading text.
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

		//
		// source dimensions/statistics
		//
		private string StatisticsInformationDefault()
		{
			// Shows zero dimensions while no source is loaded.
			return Stringx.FormatDimensionsSpaced(0, 0);
		}

		private void StatisticsInformationShow()
		{
			// Shows the source size as Width by Length, the same order used for the bitmaps.
			labelControlSourceStatisticsInformation.Text					= Stringx.FormatDimensionsSpaced(m_cDatamapSource.Width, m_cDatamapSource.Length);
		}
	}
}
