/*
 * Edits a scene designer mesh from a WinForms panel. It binds spin, check, color and text editors
 * to the properties of a Designer object taken from the main form's viewport. Each user edit is
 * pushed back into that object, followed by a display-list or texture-layout update, or by a
 * terrain overlay refresh when the texture is draped. SheetInitialize must run first, because it
 * fetches the Designer and Terrain references every handler uses and sets up the toolbar and
 * editor ranges. Code that writes to the editors sets m_nDoBlockEvents so the change handlers
 * return early, and most changes end by raising SheetPropertyChanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace QUAMERA.HMES.Editor.Function
{
	internal class xUCLayoutDesigner : XtraUserControl
	{
		// Delegates =================================================
		// ===========================================================
		public delegate void SheetPropertyChangedHandler(object sender, EventArgs e);
		public delegate void SheetSizeToTerrainHandler(object sender, EventArgs e);

		// Events ====================================================
		// ===========================================================
		public event SheetPropertyChangedHandler SheetPropertyChanged;
		public event SheetSizeToTerrainHandler SheetSizeToTerrain;

		// Contstants ================================================
		// ===========================================================
		private const int  IMAGE_INDEX_TOOLBAR_SETTINGSLOAD   = 0;
		private const int  IMAGE_INDEX_TOOLBAR_SETTINGSSAVE   = 1;
		private const int  IMAGE_INDEX_TOOLBAR_SETTINGSRESET  = 2;
		private const int  IMAGE_INDEX_TOOLBAR_SIZETOTERRAIN  = 3;
		private const int  IMAGE_INDEX_TOOLBAR_SIZETOWORLD    = 4;

		private const string  TOOLBAR_ID_SETTINGSLOAD  = "ID_ToolbarSettingsLoad";
		private const string  TOOLBAR_ID_SETTINGSSAVE  = "ID_ToolbarSettingsSave";
		private const string  TOOLBAR_ID_SETTINGSRESET = "ID_ToolbarSettingsReset";
		private const string  TOOLBAR_ID_SIZETOTERRAIN = "ID_ToolbarSizeToTerrain";
		private const string  TOOLBAR_ID_SIZETOWORLD   = "ID_ToolbarSizeToWorld";

		/// <summary>
		/// Indexes into the texture ButtonEdit's button collection: index 0 is the button created
		/// in InitializeComponent, index 1 the ellipsis button that SheetInitialize appends.
		/// </summary>
		private const int  BUTTONEDIT_BUTTON_BROWSE = 0;
		private const int  BUTTONEDIT_BUTTON_LOAD   = 1;

		// Data Members ==============================================
		// ===========================================================
		private QUAMERA.HMES.OpenGL.Scene.Designer  m_cDesigner;
		private QUAMERA.HMES.OpenGL.Scene.Terrain   m_cTerrain;

		/// <summary>
		/// True while code is writing to the editors; every value- and check-changed handler
		/// returns at once while it is set. It is a plain bool, not a counter, so any method that
		/// clears it ends suppression for its caller too.
		/// </summary>
		private bool  m_nDoBlockEvents;

		/// <summary>
		/// Created in SheetInitialize and disposed in DisposeCore; the toolbar buttons pick their
		/// glyphs from it by the IMAGE_INDEX constants.
		/// </summary>
		private ImageCollection  m_imageCollectionMain;

		// Control Data Members ======================================
		// ===========================================================
		private System.ComponentModel.IContainer components;
		private DevExpress.XtraEditors.LabelControl labelControlTextureInformation;
		private DevExpress.XtraEditors.LabelControl labelControlColor;
		private DevExpress.XtraEditors.LabelControl labelControlInformation2;
		private DevExpress.XtraEditors.LabelControl labelControlInformation1;
		private DevExpress.XtraEditors.LabelControl labelControlTexture;
		private DevExpress.XtraEditors.LabelControl labelControlLocationY;
		private DevExpress.XtraEditors.LabelControl labelControlLocationX;
		private DevExpress.XtraEditors.LabelControl labelControlAlpha;
		private DevExpress.XtraEditors.LabelControl labelControlLocationZ;
		private DevExpress.XtraEditors.LabelControl labelControlLength;
		private DevExpress.XtraEditors.LabelControl labelControlWidth;
		private DevExpress.XtraEditors.LabelControl labelControlTitle;
		private DevExpress.XtraEditors.CheckEdit checkEditFlipHorizontal;
		private DevExpress.XtraEditors.CheckEdit checkEditFlipVertical;
		private DevExpress.XtraEditors.CheckEdit checkEditRotate;
		private DevExpress.XtraEditors.SpinEdit spinEditAlpha;
		private DevExpress.XtraEditors.SpinEdit spinEditWidth;
		private DevExpress.XtraEditors.SpinEdit spinEditLength;
		private DevExpress.XtraEditors.SpinEdit spinEditLocationX;
		private DevExpress.XtraEditors.SpinEdit spinEditLocationY;
		private DevExpress.XtraEditors.SpinEdit spinEditLocationZ;
		private DevExpress.XtraEditors.ButtonEdit buttonEditTextureFilespec;
		private DevExpress.XtraEditors.ColorPickEdit colorPickEditColor;
		private DevExpress.XtraBars.BarManager barManagerMain;
		private DevExpress.XtraBars.Bar barToolbarMain;
		private DevExpress.XtraBars.StandaloneBarDockControl standaloneBarDockControlMain;
		private DevExpress.XtraBars.BarDockControl barDockControlTop;
		private DevExpress.XtraBars.BarDockControl barDockControlBottom;
		private DevExpress.XtraBars.BarDockControl barDockControlLeft;
		private DevExpress.XtraBars.BarDockControl barDockControlRight;
		private DevExpress.XtraEditors.CheckEdit checkEditDesignerOverlay;

		// Constructors ==============================================
		// ===========================================================
		public xUCLayoutDesigner ()
		{
			// Only builds the controls; the editors stay unbound to any designer until
			// SheetInitialize is called.
			InitializeComponent();
		}

		// Private ===================================================
		// ===========================================================
		private void DisposeCore () 
		{ 
			// Null-conditional because the collection exists only after SheetInitialize has run.
			m_imageCollectionMain?.Dispose();

			// The default look-and-feel is static, so without this removal its StyleChanged event
			// would keep a reference to this control after disposal.
			DevExpress.LookAndFeel.UserLookAndFeel.Default.StyleChanged -= new EventHandler(DevExpressLookAndFeel_DefaultStyleChanged); 
		}

		// Public ====================================================
		// ===========================================================
		public  void  SheetInitialize (xformMain formMain)
		{  
			// Raised for the whole setup so that configuring editor ranges and loading values
			// below does not run the change handlers.
			m_nDoBlockEvents = true;

			// Initialize outside references
			m_cDesigner = formMain.dlgViewportControl.Designer;
			// Every handler below uses these two references without a null check, so
			// SheetInitialize must precede any editor interaction.
			m_cTerrain = formMain.dlgViewportControl.Terrain;

			// Initialize events
			DevExpress.LookAndFeel.UserLookAndFeel.Default.StyleChanged += new EventHandler(DevExpressLookAndFeel_DefaultStyleChanged);

			CustomSkinControls();

			// Toolbar
			m_imageCollectionMain = new ImageCollection();
			// Order matters: the image at each position is the one selected by the IMAGE_INDEX
			// constant with the same number.
			m_imageCollectionMain.AddImage(QUAMERA.HMES.Properties.Resources.imgSettingsLoad);
			m_imageCollectionMain.AddImage(QUAMERA.HMES.Properties.Resources.imgSettingsSave);
			m_imageCollectionMain.AddImage(QUAMERA.HMES.Properties.Resources.imgResetButton);
			m_imageCollectionMain.AddImage(QUAMERA.HMES.Properties.Resources.imgSizeToTerrain);
			m_imageCollectionMain.AddImage(QUAMERA.HMES.Properties.Resources.imgSizeToWorld);

			barManagerMain.Images = m_imageCollectionMain;

			DevExpressx.BarManagerx.DefaultProperties(barManagerMain);

			DevExpressx.Toolbarx.DefaultStandaloneProperties(barToolbarMain);

			// BeginUpdate and EndUpdate group the five additions so the bar manager applies them
			// together.
			barManagerMain.BeginUpdate(); 

			DevExpressx.Toolbarx.AddBarButtonItem(barManagerMain, barToolbarMain, TOOLBAR_ID_SETTINGSLOAD,  IMAGE_INDEX_TOOLBAR_SETTINGSLOAD, Properties.Resources.z_ToolTip_LoadOriginalSettings,   false, toolbarButtonSettingsLoad_ItemClick);
			DevExpressx.Toolbarx.AddBarButtonItem(barManagerMain, barToolbarMain, TOOLBAR_ID_SETTINGSSAVE,  IMAGE_INDEX_TOOLBAR_SETTINGSSAVE, Properties.Resources.z_ToolTip_SaveSettings,            false, toolbarButtonSettingsSave_ItemClick);
			DevExpressx.Toolbarx.AddBarButtonItem(barManagerMain, barToolbarMain, TOOLBAR_ID_SETTINGSRESET, IMAGE_INDEX_TOOLBAR_SETTINGSRESET, Properties.Resources.z_ToolTip_ResetToDefaultSettings, false, toolbarButtonSettingsReset_ItemClick);
			DevExpressx.Toolbarx.AddBarButtonItem(barManagerMain, barToolbarMain, TOOLBAR_ID_SIZETOTERRAIN, IMAGE_INDEX_TOOLBAR_SIZETOTERRAIN, Properties.Resources.z_ToolTip_SizeToTerrain,          true,  toolbarButtonSizeToTerrain_ItemClick);
			DevExpressx.Toolbarx.AddBarButtonItem(barManagerMain, barToolbarMain, TOOLBAR_ID_SIZETOWORLD,   IMAGE_INDEX_TOOLBAR_SIZETOWORLD,   Properties.Resources.z_ToolTip_SizeToWorld,            false, toolbarButtonSizeToWorld_ItemClick);

			barManagerMain.EndUpdate();

			// Texture
			buttonEditTextureFilespec.Properties.MaxLength = 256;
			buttonEditTextureFilespec.Properties.Buttons.Add(new EditorButton(ButtonPredefines.Ellipsis));
			ShowTextureInformation();

			// Color and alpha
			DevExpressx.SpinEditx.FiringModeDefault(spinEditAlpha);
			DevExpressx.SpinEditx.MaskNumericDecimal(spinEditAlpha);
			DevExpressx.SpinEditx.MinimumMaximum(spinEditAlpha, 0, 255);

			colorPickEditColor.Properties.ShowAutomaticButton = false;
			colorPickEditColor.Properties.ShowWebSafeColors = true;

			// Size
			DevExpressx.SpinEditx.FiringModeDefault(spinEditWidth);
			DevExpressx.SpinEditx.MaskNumericDecimal(spinEditWidth);
			DevExpressx.SpinEditx.MinimumMaximum(spinEditWidth, 1, 10485760);

			DevExpressx.SpinEditx.FiringModeDefault(spinEditLength);
			DevExpressx.SpinEditx.MaskNumericDecimal(spinEditLength);
			DevExpressx.SpinEditx.MinimumMaximum(spinEditLength, 1, 10485760);

			// Location
			DevExpressx.SpinEditx.FiringModeDefault(spinEditLocationX);
			DevExpressx.SpinEditx.MaskNumericDecimal(spinEditLocationX);
			DevExpressx.SpinEditx.MinimumMaximum(spinEditLocationX, -5242880, 5242880);

			DevExpressx.SpinEditx.FiringModeDefault(spinEditLocationY);
			DevExpressx.SpinEditx.MaskNumericDecimal(spinEditLocationY);
			DevExpressx.SpinEditx.MinimumMaximum(spinEditLocationY, -5242880, 5242880);

			DevExpressx.SpinEditx.FiringModeDefault(spinEditLocationZ);
			DevExpressx.SpinEditx.MaskNumericDecimal(spinEditLocationZ);
			DevExpressx.SpinEditx.MinimumMaximum(spinEditLocationZ, -5242880, 5242880);

			// Update controls
			SetControlsToClassValues();

			m_nDoBlockEvents = false;
		}

		/// <summary>
		/// Lets an outside caller set width and length in one step. Both values go through
		/// Numberx.Clamp with the editors' bounds, are written to the designer and drawn with one
		/// UpdateDisplayList. They are then mirrored into the editors while handlers are blocked,
		/// so the width and length handlers do not repeat the update, and SheetPropertyChanged is
		/// raised once.
		/// </summary>
		public  void  SheetSetMeshSize (int  iWidth, int  iLength)
		{  
			m_nDoBlockEvents = true;

			iWidth  = Numberx.Clamp(iWidth,  1, 10485760);
			iLength = Numberx.Clamp(iLength, 1, 10485760);

			m_cDesigner.MeshWidth  = iWidth;
			m_cDesigner.MeshLength = iLength;
			m_cDesigner.UpdateDisplayList();

			spinEditWidth.Value  = (decimal)iWidth;
			spinEditLength.Value = (decimal)iLength;

			OnSheetPropertyChanged(new EventArgs());

			m_nDoBlockEvents = false;
		}

		/// <summary>
		/// Re-reads every designer property into the editors without raising SheetPropertyChanged,
		/// for when the designer was changed from outside this panel.
		/// </summary>
		public  void  RefreshSheet ()
		{  
			SetControlsToClassValues();
		}

		// Toolbar Event Handlers ====================================
		// ===========================================================
		private void toolbarButtonSettingsLoad_ItemClick (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			// The stored settings are copied into the working designer and rebuilt with Create
			// before the editors are refreshed, so the editors show the rebuilt values.
			// SetControlsToClassValues clears the flag on return, so the event below is raised
			// with handlers no longer blocked.
			m_nDoBlockEvents = true;

			m_cDesigner.Copy(QUAMERA.HMES.Settings.Scene.Designer);
			m_cDesigner.Create();

			SetControlsToClassValues();

			OnSheetPropertyChanged(new EventArgs());

			m_nDoBlockEvents = false;
		}

		private void toolbarButtonSettingsSave_ItemClick (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			// Copies in the other direction, from the working designer into the stored settings;
			// nothing on screen changes, so no event is raised.
			QUAMERA.HMES.Settings.Scene.Designer.Copy(m_cDesigner);
		}

		private void toolbarButtonSettingsReset_ItemClick (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			m_nDoBlockEvents = true;

			// Same sequence as loading the settings, but starting from ResetProperties instead of
			// the stored copy.
			m_cDesigner.ResetProperties();
			m_cDesigner.Create();

			SetControlsToClassValues();

			OnSheetPropertyChanged(new EventArgs());

			m_nDoBlockEvents = false;
		}

		private void toolbarButtonSizeToTerrain_ItemClick (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			// No resizing happens here; whatever handles SheetSizeToTerrain chooses the size, and
			// SheetSetMeshSize is the public way to apply one.
			OnSheetSizeToTerrain(new EventArgs());
		}

		private void toolbarButtonSizeToWorld_ItemClick (object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			m_nDoBlockEvents = true;

			// The editors are set first while handlers are blocked, so the width and length
			// handlers do not each call UpdateDisplayList; the designer is then written directly
			// and redrawn once.
			spinEditWidth.Value  = 10485760;
			spinEditLength.Value = 10485760;

			m_cDesigner.MeshWidth  = 10485760;
			m_cDesigner.MeshLength = 10485760;
			m_cDesigner.UpdateDisplayList();

			OnSheetPropertyChanged(new EventArgs());

			m_nDoBlockEvents = false;
		}

		// Texture Control Event Handlers ============================
		// ===========================================================
		private void buttonEditTextureFilespec_ButtonClick (object sender, ButtonPressedEventArgs e)
		{
			// Casts sender instead of using the field, so the index lookup is made on whichever
			// ButtonEdit raised the event.
			ButtonEdit  buttonEdit = (ButtonEdit)sender;

			// IndexOf gives the pressed button's position: 0 is the button from
			// InitializeComponent, 1 the ellipsis from SheetInitialize; any other position matches
			// no case and nothing happens.
			switch (buttonEdit.Properties.Buttons.IndexOf(e.Button))
			{
				case BUTTONEDIT_BUTTON_BROWSE:
					// The browse result goes straight into the text box and is then handled the
					// same way as the Load button; a cancelled dialog changes nothing.
					string zFilespec = FileDialogx.GetTextureOpenFilespec();
					if (string.IsNullOrEmpty(zFilespec))
					{
						break;
					}
					buttonEditTextureFilespec.Text = zFilespec;

					// Texture as Mesh
					if (m_cDesigner.DoTextureDrapeOverTerrain == false)
					{
						m_cTerrain.DoDesignerOverlay = false;
						QUAMERA.HMES.Designer.DesignerOverlay.Release();

						m_cDesigner.TextureFilespec = buttonEditTextureFilespec.Text;
						m_cDesigner.UpdateTextureList();
						m_cDesigner.UpdateTextureLayout();
					}

					// Texture as Drape
					else
					{
						// Drape mode: the file becomes an overlay bitmap with the current flip and
						// rotate check boxes applied, then the terrain recolors and redraws; the
						// path is not stored in m_cDesigner.TextureFilespec here.
						m_cTerrain.DoDesignerOverlay = true;

						bool  doTextureFlipHorizontal = checkEditFlipHorizontal.Checked;
						bool  doTextureFlipVertical   = checkEditFlipVertical.Checked;
						bool  doTextureRotate         = checkEditRotate.Checked;

						QUAMERA.HMES.Designer.DesignerOverlay.GetTextureBitmap(buttonEditTextureFilespec.Text, doTextureFlipHorizontal, doTextureFlipVertical, doTextureRotate);
						m_cTerrain.UpdateColors();
						m_cTerrain.Render();
					}

					// The label is refreshed from m_cDesigner.TextureInformation after either
					// branch.
					ShowTextureInformation();
					OnSheetPropertyChanged(new EventArgs());
					break;

				// Applies whatever path is typed in the box, through the same mesh and drape
				// branches as the browse case, without opening a dialog.
				case BUTTONEDIT_BUTTON_LOAD:
					// Texture as Mesh
					if (m_cDesigner.DoTextureDrapeOverTerrain == false)
					{
						m_cTerrain.DoDesignerOverlay = false;
						QUAMERA.HMES.Designer.DesignerOverlay.Release();

						m_cDesigner.TextureFilespec = buttonEditTextureFilespec.Text;
						m_cDesigner.UpdateTextureList();
						m_cDesigner.UpdateTextureLayout();
					}

					// Texture as Drape
					else
					{
						m_cTerrain.DoDesignerOverlay = true;

						bool  doTextureFlipHorizontal = checkEditFlipHorizontal.Checked;
						bool  doTextureFlipVertical   = checkEditFlipVertical.Checked;
						bool  doTextureRotate         = checkEditRotate.Checked;

						QUAMERA.HMES.Designer.DesignerOverlay.GetTextureBitmap(buttonEditTextureFilespec.Text, doTextureFlipHorizontal, doTextureFlipVertical, doTextureRotate);
						m_cTerrain.UpdateColors();
						m_cTerrain.Render();
					}

					ShowTextureInformation();
					OnSheetPropertyChanged(new EventArgs());
					break;
			}
		}

		private void checkEditDesignerOverlay_CheckedChanged (object sender, EventArgs e)
		{
			// Skipped while SetControlsToClassValues restores the check box from the designer.
			if (m_nDoBlockEvents) return;

			// The new mode is stored before branching and the branch reads it back, so the
			// designer and the check box agree.
			m_cDesigner.DoTextureDrapeOverTerrain = checkEditDesignerOverlay.Checked;

			// Texture as Mesh
			if (m_cDesigner.DoTextureDrapeOverTerrain == false)
			{
				// Leaving drape mode: unlike the texture-button branches, the terrain is also
				// recolored and redrawn here, so it is shown again without the released overlay.
				m_cTerrain.DoDesignerOverlay = false;
				QUAMERA.HMES.Designer.DesignerOverlay.Release();
				m_cTerrain.UpdateColors();
				m_cTerrain.Render();

				// The path in the text box is reapplied as the mesh texture, because the drape
				// branches in this control never write it to the designer.
				m_cDesigner.TextureFilespec = buttonEditTextureFilespec.Text;
				m_cDesigner.UpdateTextureList();
				m_cDesigner.UpdateTextureLayout();
			}

			// Texture as Drape
			else
			{
				m_cTerrain.DoDesignerOverlay = true;

				bool  doTextureFlipHorizontal = checkEditFlipHorizontal.Checked;
				bool  doTextureFlipVertical   = checkEditFlipVertical.Checked;
				bool  doTextureRotate         = checkEditRotate.Checked;

				QUAMERA.HMES.Designer.DesignerOverlay.GetTextureBitmap(buttonEditTextureFilespec.Text, doTextureFlipHorizontal, doTextureFlipVertical, doTextureRotate);
				m_cTerrain.UpdateColors();
				m_cTerrain.Render();
			}

			OnSheetPropertyChanged(new EventArgs());
		}

		private void checkEditFlipHorizontal_CheckedChanged (object sender, EventArgs e)
		{
			// In mesh mode only this one designer flag changes and the layout is rebuilt. In drape
			// mode the designer's flag is left as it was and the overlay bitmap is rebuilt from
			// the file using all three check boxes, so in that mode the check boxes alone hold the
			// orientation.
			if (m_nDoBlockEvents) return;

			// Texture as Mesh
			if (m_cDesigner.DoTextureDrapeOverTerrain == false)
			{
				m_cDesigner.DoTextureFlipHorizontal = checkEditFlipHorizontal.Checked;
				m_cDesigner.UpdateTextureLayout();
			}

			// Texture as Drape
			else
			{
				bool  doTextureFlipHorizontal = checkEditFlipHorizontal.Checked;
				bool  doTextureFlipVertical   = checkEditFlipVertical.Checked;
				bool  doTextureRotate         = checkEditRotate.Checked;

				QUAMERA.HMES.Designer.DesignerOverlay.GetTextureBitmap(buttonEditTextureFilespec.Text, doTextureFlipHorizontal, doTextureFlipVertical, doTextureRotate);
				m_cTerrain.UpdateColors();
				m_cTerrain.Render();
			}

			OnSheetPropertyChanged(new EventArgs());
		}

		private void checkEditFlipVertical_CheckedChanged (object sender, EventArgs e)
		{
			// Same pattern as the horizontal flip; the labels beside these boxes state that H and
			// V together equal a 180° rotation and all three equal 270°.
			if (m_nDoBlockEvents) return;

			// Texture as Mesh
			if (m_cDesigner.DoTextureDrapeOverTerrain == false)
			{
				m_cDesigner.DoTextureFlipVertical = checkEditFlipVertical.Checked;
				m_cDesigner.UpdateTextureLayout();
			}

			// Texture as Drape
			else
			{
				bool  doTextureFlipHorizontal = checkEditFlipHorizontal.Checked;
				bool  doTextureFlipVertical   = checkEditFlipVertical.Checked;
				bool  doTextureRotate         = checkEditRotate.Checked;

				QUAMERA.HMES.Designer.DesignerOverlay.GetTextureBitmap(buttonEditTextureFilespec.Text, doTextureFlipHorizontal, doTextureFlipVertical, doTextureRotate);
				m_cTerrain.UpdateColors();
				m_cTerrain.Render();
			}

			OnSheetPropertyChanged(new EventArgs());
		}

		private void checkEditRotate_CheckedChanged (object sender, EventArgs e)
		{
			// Same pattern as the two flips; in drape mode the rotation is baked into the
			// regenerated bitmap together with both flip states.
			if (m_nDoBlockEvents) return;

			// Texture as Mesh
			if (m_cDesigner.DoTextureDrapeOverTerrain == false)
			{
				m_cDesigner.DoTextureRotate = checkEditRotate.Checked;
				m_cDesigner.UpdateTextureLayout();
			}

			// Texture as Drape
			else
			{
				bool  doTextureFlipHorizontal = checkEditFlipHorizontal.Checked;
				bool  doTextureFlipVertical   = checkEditFlipVertical.Checked;
				bool  doTextureRotate         = checkEditRotate.Checked;

				QUAMERA.HMES.Designer.DesignerOverlay.GetTextureBitmap(buttonEditTextureFilespec.Text, doTextureFlipHorizontal, doTextureFlipVertical, doTextureRotate);
				m_cTerrain.UpdateColors();
				m_cTerrain.Render();
			}

			OnSheetPropertyChanged(new EventArgs());
		}

		// Color/Alpha Control Event Handlers ========================
		// ===========================================================
		private void spinEditAlpha_ValueChanged (object sender, EventArgs e)
		{
			if (m_nDoBlockEvents) return;

			// The decimal is cast to int, which drops any fraction (127.9 becomes 127); the
			// display list is rebuilt so the new alpha is drawn.
			m_cDesigner.MeshAlpha = (int)spinEditAlpha.Value;
			m_cDesigner.UpdateDisplayList();
			OnSheetPropertyChanged(new EventArgs());
		}

		private void colorPickEditColor_ColorChanged (object sender, EventArgs e)
		{
			if (m_nDoBlockEvents) return;

			// The picked color is written to the designer and the display list rebuilt so the mesh
			// is redrawn in it.
			m_cDesigner.MeshColor = colorPickEditColor.Color;
			m_cDesigner.UpdateDisplayList();
			OnSheetPropertyChanged(new EventArgs());
		}

		// Size Control Event Handlers ===============================
		// ===========================================================
		private void spinEditWidth_ValueChanged (object sender, EventArgs e)
		{
			if (m_nDoBlockEvents) return;

			// Same cast as alpha; each width change rebuilds the display list, which is why bulk
			// size updates block this handler.
			m_cDesigner.MeshWidth = (int)spinEditWidth.Value;
			m_cDesigner.UpdateDisplayList();
			OnSheetPropertyChanged(new EventArgs());
		}

		private void spinEditLength_ValueChanged (object sender, EventArgs e)
		{
			if (m_nDoBlockEvents) return;

			m_cDesigner.MeshLength = (int)spinEditLength.Value;
			m_cDesigner.UpdateDisplayList();
			OnSheetPropertyChanged(new EventArgs());
		}

		// Location Control Event Handlers ===========================
		// ===========================================================
		private void spinEditLocationX_ValueChanged (object sender, EventArgs e)
		{
			if (m_nDoBlockEvents) return;

			// Unlike size, alpha and color, location changes call no UpdateDisplayList; the value
			// is only stored on the designer and the event raised.
			m_cDesigner.MeshLocationX = (int)spinEditLocationX.Value;
			OnSheetPropertyChanged(new EventArgs());
		}

		private void spinEditLocationY_ValueChanged (object sender, EventArgs e)
		{
			if (m_nDoBlockEvents) return;

			m_cDesigner.MeshLocationY = (int)spinEditLocationY.Value;
			OnSheetPropertyChanged(new EventArgs());
		}

		private void spinEditLocationZ_ValueChanged (object sender, EventArgs e)
		{
			if (m_nDoBlockEvents) return;

			m_cDesigner.MeshLocationZ = (int)spinEditLocationZ.Value;
			OnSheetPropertyChanged(new EventArgs());
		}

		// Event Handling Methods ====================================
		// ===========================================================
		protected virtual void OnSheetPropertyChanged (EventArgs e)
		{
			// With no subscribers the null-conditional skips the call.
			SheetPropertyChanged?.Invoke(this, e);
		}

		protected virtual void OnSheetSizeToTerrain (EventArgs e)
		{
			SheetSizeToTerrain?.Invoke(this, e);
		}

		/// <summary>
		/// Reapplies the skinned label colors whenever the global skin changes, since those colors
		/// are derived from the current skin.
		/// </summary>
		private void DevExpressLookAndFeel_DefaultStyleChanged (object sender, EventArgs e)
		{
			CustomSkinControls();
		}

// Implementation ============================================
#region Implementation

// Private ===================================================
// ===========================================================
		private void CustomSkinControls ()
		{
			// Titles
			DevExpressx.LabelControlx.SetSkinnedMidColorBold(labelControlTitle, this);
			// The two information labels get the plain mid color; only the title is also bold.
			DevExpressx.LabelControlx.SetSkinnedMidColor(labelControlInformation1, this);
			DevExpressx.LabelControlx.SetSkinnedMidColor(labelControlInformation2, this);
		}

		// Set the controls to the class's members
		private void  SetControlsToClassValues ()
		{
			// Blocks the change handlers so the assignments below only update the editors; the
			// flag is cleared on exit whatever the caller had set.
			m_nDoBlockEvents = true;

			// Texture
			buttonEditTextureFilespec.Text   = m_cDesigner.TextureFilespec;
			checkEditDesignerOverlay.Checked = m_cDesigner.DoTextureDrapeOverTerrain;
			checkEditFlipHorizontal.Checked  = m_cDesigner.DoTextureFlipHorizontal;
			checkEditFlipVertical.Checked    = m_cDesigner.DoTextureFlipVertical;
			checkEditRotate.Checked          = m_cDesigner.DoTextureRotate;

			// Color/alpha
			spinEditAlpha.Value       = (decimal)(m_cDesigner.MeshAlpha);
			colorPickEditColor.Color  = m_cDesigner.MeshColor;

			// Size
			spinEditWidth.Value       = (decimal)(m_cDesigner.MeshWidth);
			spinEditLength.Value      = (decimal)(m_cDesigner.MeshLength);

			// Location
			spinEditLocationX.Value   = (decimal)(m_cDesigner.MeshLocationX);
			spinEditLocationY.Value   = (decimal)(m_cDesigner.MeshLocationY);
			spinEditLocationZ.Value   = (decimal)(m_cDesigner.MeshLocationZ);

			m_nDoBlockEvents = false;
		}

		private void  ShowTextureInformation ()
		{
			// Shows the text the designer reports for its current texture; the texture-button
			// handler calls this after each load.
			labelControlTextureInformation.Text = m_cDesigner.TextureInformation;
		}
#endregion

// Disposing of Data structures support
#region IDisposable

	protected override void Dispose (bool disposing)
	{
		// DisposeCore runs only on explicit disposal, not from a finalizer, because it touches
		// other managed objects.
		if (disposing)
		{
			this.DisposeCore();
		}

        // The bar manager was created with this container, so disposing it also disposes the
        // toolbar.
        if (disposing && (components != null))
        {
            components.Dispose();
        }

        // Lets the base control release its own window and children last.
        base.Dispose(disposing);
	}
#endregion

// Component Designer Generated Code
#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.labelControlTextureInformation = new DevExpress.XtraEditors.LabelControl();
			this.labelControlColor = new DevExpress.XtraEditors.LabelControl();
			this.labelControlInformation2 = new DevExpress.XtraEditors.LabelControl();
			this.labelControlInformation1 = new DevExpress.XtraEditors.LabelControl();
			this.labelControlTexture = new DevExpress.XtraEditors.LabelControl();
			this.labelControlLocationY = new DevExpress.XtraEditors.LabelControl();
			this.labelControlLocationX = new DevExpress.XtraEditors.LabelControl();
			this.labelControlAlpha = new DevExpress.XtraEditors.LabelControl();
			this.labelControlLocationZ = new DevExpress.XtraEditors.LabelControl();
			this.labelControlLength = new DevExpress.XtraEditors.LabelControl();
			this.labelControlWidth = new DevExpress.XtraEditors.LabelControl();
			this.labelControlTitle = new DevExpress.XtraEditors.LabelControl();
			this.checkEditFlipHorizontal = new DevExpress.XtraEditors.CheckEdit();
			this.checkEditFlipVertical = new DevExpress.XtraEditors.CheckEdit();
			this.checkEditRotate = new DevExpress.XtraEditors.CheckEdit();
			this.spinEditAlpha = new DevExpress.XtraEditors.SpinEdit();
			this.spinEditWidth = new DevExpress.XtraEditors.SpinEdit();
			this.spinEditLength = new DevExpress.XtraEditors.SpinEdit();
			this.spinEditLocationX = new DevExpress.XtraEditors.SpinEdit();
			this.spinEditLocationY = new DevExpress.XtraEditors.SpinEdit();
			this.spinEditLocationZ = new DevExpress.XtraEditors.SpinEdit();
			this.buttonEditTextureFilespec = new DevExpress.XtraEditors.ButtonEdit();
			this.colorPickEditColor = new DevExpress.XtraEditors.ColorPickEdit();
			this.barManagerMain = new DevExpress.XtraBars.BarManager(this.components);
			this.barToolbarMain = new DevExpress.XtraBars.Bar();
			this.standaloneBarDockControlMain = new DevExpress.XtraBars.StandaloneBarDockControl();
			this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			this.checkEditDesignerOverlay = new DevExpress.XtraEditors.CheckEdit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditFlipHorizontal.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditFlipVertical.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditRotate.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditAlpha.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditWidth.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditLength.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditLocationX.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditLocationY.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditLocationZ.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonEditTextureFilespec.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.colorPickEditColor.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.barManagerMain)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditDesignerOverlay.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// labelControlTextureInformation
			// 
			this.labelControlTextureInformation.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlTextureInformation.Location = new System.Drawing.Point(104, 94);
			this.labelControlTextureInformation.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
			this.labelControlTextureInformation.Name = "labelControlTextureInformation";
			this.labelControlTextureInformation.Size = new System.Drawing.Size(181, 17);
			this.labelControlTextureInformation.TabIndex = 3;
			this.labelControlTextureInformation.Text = "-";
			// 
			// labelControlColor
			// 
			this.labelControlColor.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlColor.Location = new System.Drawing.Point(9, 248);
			this.labelControlColor.Name = "labelControlColor";
			this.labelControlColor.Size = new System.Drawing.Size(89, 17);
			this.labelControlColor.TabIndex = 12;
			this.labelControlColor.Text = "Color:";
			// 
			// labelControlInformation2
			// 
			this.labelControlInformation2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlInformation2.Location = new System.Drawing.Point(169, 172);
			this.labelControlInformation2.Name = "labelControlInformation2";
			this.labelControlInformation2.Size = new System.Drawing.Size(89, 17);
			this.labelControlInformation2.TabIndex = 8;
			this.labelControlInformation2.Text = "H+V+R = R270°";
			// 
			// labelControlInformation1
			// 
			this.labelControlInformation1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlInformation1.Location = new System.Drawing.Point(169, 147);
			this.labelControlInformation1.Name = "labelControlInformation1";
			this.labelControlInformation1.Size = new System.Drawing.Size(89, 17);
			this.labelControlInformation1.TabIndex = 6;
			this.labelControlInformation1.Text = "H+V = R180°";
			// 
			// labelControlTexture
			// 
			this.labelControlTexture.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlTexture.Location = new System.Drawing.Point(9, 66);
			this.labelControlTexture.Margin = new System.Windows.Forms.Padding(9, 0, 3, 0);
			this.labelControlTexture.Name = "labelControlTexture";
			this.labelControlTexture.Size = new System.Drawing.Size(89, 17);
			this.labelControlTexture.TabIndex = 1;
			this.labelControlTexture.Text = "Texture:";
			// 
			// labelControlLocationY
			// 
			this.labelControlLocationY.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlLocationY.Location = new System.Drawing.Point(9, 352);
			this.labelControlLocationY.Name = "labelControlLocationY";
			this.labelControlLocationY.Size = new System.Drawing.Size(89, 17);
			this.labelControlLocationY.TabIndex = 20;
			this.labelControlLocationY.Text = "Location Y:";
			// 
			// labelControlLocationX
			// 
			this.labelControlLocationX.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlLocationX.Location = new System.Drawing.Point(9, 326);
			this.labelControlLocationX.Name = "labelControlLocationX";
			this.labelControlLocationX.Size = new System.Drawing.Size(89, 17);
			this.labelControlLocationX.TabIndex = 18;
			this.labelControlLocationX.Text = "Location X:";
			// 
			// labelControlAlpha
			// 
			this.labelControlAlpha.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlAlpha.Location = new System.Drawing.Point(9, 222);
			this.labelControlAlpha.Name = "labelControlAlpha";
			this.labelControlAlpha.Size = new System.Drawing.Size(89, 17);
			this.labelControlAlpha.TabIndex = 10;
			this.labelControlAlpha.Text = "Alpha:";
			// 
			// labelControlLocationZ
			// 
			this.labelControlLocationZ.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlLocationZ.Location = new System.Drawing.Point(9, 378);
			this.labelControlLocationZ.Name = "labelControlLocationZ";
			this.labelControlLocationZ.Size = new System.Drawing.Size(89, 17);
			this.labelControlLocationZ.TabIndex = 22;
			this.labelControlLocationZ.Text = "Location Z:";
			// 
			// labelControlLength
			// 
			this.labelControlLength.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlLength.Location = new System.Drawing.Point(9, 300);
			this.labelControlLength.Name = "labelControlLength";
			this.labelControlLength.Size = new System.Drawing.Size(89, 17);
			this.labelControlLength.TabIndex = 16;
			this.labelControlLength.Text = "Length:";
			// 
			// labelControlWidth
			// 
			this.labelControlWidth.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlWidth.Location = new System.Drawing.Point(9, 274);
			this.labelControlWidth.Name = "labelControlWidth";
			this.labelControlWidth.Size = new System.Drawing.Size(89, 17);
			this.labelControlWidth.TabIndex = 14;
			this.labelControlWidth.Text = "Width:";
			// 
			// labelControlTitle
			// 
			this.labelControlTitle.Appearance.Options.UseTextOptions = true;
			this.labelControlTitle.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.labelControlTitle.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
			this.labelControlTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlTitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.labelControlTitle.Location = new System.Drawing.Point(0, 0);
			this.labelControlTitle.Name = "labelControlTitle";
			this.labelControlTitle.Size = new System.Drawing.Size(400, 27);
			this.labelControlTitle.TabIndex = 0;
			this.labelControlTitle.Text = "LAYOUT DESIGNER";
			// 
			// checkEditFlipHorizontal
			// 
			this.checkEditFlipHorizontal.Location = new System.Drawing.Point(9, 146);
			this.checkEditFlipHorizontal.Name = "checkEditFlipHorizontal";
			this.checkEditFlipHorizontal.Properties.Caption = "Flip texture horizontal";
			this.checkEditFlipHorizontal.Size = new System.Drawing.Size(151, 20);
			this.checkEditFlipHorizontal.TabIndex = 5;
			this.checkEditFlipHorizontal.CheckedChanged += new System.EventHandler(this.checkEditFlipHorizontal_CheckedChanged);
			// 
			// checkEditFlipVertical
			// 
			this.checkEditFlipVertical.Location = new System.Drawing.Point(9, 171);
			this.checkEditFlipVertical.Name = "checkEditFlipVertical";
			this.checkEditFlipVertical.Properties.Caption = "Flip texture vertical";
			this.checkEditFlipVertical.Size = new System.Drawing.Size(151, 20);
			this.checkEditFlipVertical.TabIndex = 7;
			this.checkEditFlipVertical.CheckedChanged += new System.EventHandler(this.checkEditFlipVertical_CheckedChanged);
			// 
			// checkEditRotate
			// 
			this.checkEditRotate.Location = new System.Drawing.Point(9, 196);
			this.checkEditRotate.Name = "checkEditRotate";
			this.checkEditRotate.Properties.Caption = "Rotate texture 90° clockwise";
			this.checkEditRotate.Size = new System.Drawing.Size(174, 20);
			this.checkEditRotate.TabIndex = 9;
			this.checkEditRotate.CheckedChanged += new System.EventHandler(this.checkEditRotate_CheckedChanged);
			// 
			// spinEditAlpha
			// 
			this.spinEditAlpha.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.spinEditAlpha.Location = new System.Drawing.Point(104, 221);
			this.spinEditAlpha.Name = "spinEditAlpha";
			this.spinEditAlpha.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.spinEditAlpha.Size = new System.Drawing.Size(79, 20);
			this.spinEditAlpha.TabIndex = 11;
			this.spinEditAlpha.ValueChanged += new System.EventHandler(this.spinEditAlpha_ValueChanged);
			// 
			// spinEditWidth
			// 
			this.spinEditWidth.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.spinEditWidth.Location = new System.Drawing.Point(104, 273);
			this.spinEditWidth.Name = "spinEditWidth";
			this.spinEditWidth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.spinEditWidth.Size = new System.Drawing.Size(79, 20);
			this.spinEditWidth.TabIndex = 15;
			this.spinEditWidth.ValueChanged += new System.EventHandler(this.spinEditWidth_ValueChanged);
			// 
			// spinEditLength
			// 
			this.spinEditLength.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.spinEditLength.Location = new System.Drawing.Point(104, 299);
			this.spinEditLength.Name = "spinEditLength";
			this.spinEditLength.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.spinEditLength.Size = new System.Drawing.Size(79, 20);
			this.spinEditLength.TabIndex = 17;
			this.spinEditLength.ValueChanged += new System.EventHandler(this.spinEditLength_ValueChanged);
			// 
			// spinEditLocationX
			// 
			this.spinEditLocationX.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.spinEditLocationX.Location = new System.Drawing.Point(104, 325);
			this.spinEditLocationX.Name = "spinEditLocationX";
			this.spinEditLocationX.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.spinEditLocationX.Size = new System.Drawing.Size(79, 20);
			this.spinEditLocationX.TabIndex = 19;
			this.spinEditLocationX.ValueChanged += new System.EventHandler(this.spinEditLocationX_ValueChanged);
			// 
			// spinEditLocationY
			// 
			this.spinEditLocationY.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.spinEditLocationY.Location = new System.Drawing.Point(104, 351);
			this.spinEditLocationY.Name = "spinEditLocationY";
			this.spinEditLocationY.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.spinEditLocationY.Size = new System.Drawing.Size(79, 20);
			this.spinEditLocationY.TabIndex = 21;
			this.spinEditLocationY.ValueChanged += new System.EventHandler(this.spinEditLocationY_ValueChanged);
			// 
			// spinEditLocationZ
			// 
			this.spinEditLocationZ.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.spinEditLocationZ.Location = new System.Drawing.Point(104, 377);
			this.spinEditLocationZ.Name = "spinEditLocationZ";
			this.spinEditLocationZ.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.spinEditLocationZ.Size = new System.Drawing.Size(79, 20);
			this.spinEditLocationZ.TabIndex = 23;
			this.spinEditLocationZ.ValueChanged += new System.EventHandler(this.spinEditLocationZ_ValueChanged);
			// 
			// buttonEditTextureFilespec
			// 
			this.buttonEditTextureFilespec.Location = new System.Drawing.Point(104, 65);
			this.buttonEditTextureFilespec.Margin = new System.Windows.Forms.Padding(3, 3, 9, 3);
			this.buttonEditTextureFilespec.Name = "buttonEditTextureFilespec";
			this.buttonEditTextureFilespec.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.buttonEditTextureFilespec.Size = new System.Drawing.Size(287, 20);
			this.buttonEditTextureFilespec.TabIndex = 2;
			this.buttonEditTextureFilespec.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEditTextureFilespec_ButtonClick);
			// 
			// colorPickEditColor
			// 
			this.colorPickEditColor.EditValue = System.Drawing.Color.Empty;
			this.colorPickEditColor.Location = new System.Drawing.Point(104, 247);
			this.colorPickEditColor.Name = "colorPickEditColor";
			this.colorPickEditColor.Properties.AutomaticColor = System.Drawing.Color.Black;
			this.colorPickEditColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.colorPickEditColor.Size = new System.Drawing.Size(131, 20);
			this.colorPickEditColor.TabIndex = 13;
			this.colorPickEditColor.ColorChanged += new System.EventHandler(this.colorPickEditColor_ColorChanged);
			// 
			// barManagerMain
			// 
			this.barManagerMain.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.barToolbarMain});
			this.barManagerMain.DockControls.Add(this.barDockControlTop);
			this.barManagerMain.DockControls.Add(this.barDockControlBottom);
			this.barManagerMain.DockControls.Add(this.barDockControlLeft);
			this.barManagerMain.DockControls.Add(this.barDockControlRight);
			this.barManagerMain.DockControls.Add(this.standaloneBarDockControlMain);
			this.barManagerMain.Form = this;
			// 
			// barToolbarMain
			// 
			this.barToolbarMain.BarName = "Tools";
			this.barToolbarMain.DockCol = 0;
			this.barToolbarMain.DockRow = 0;
			this.barToolbarMain.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
			this.barToolbarMain.FloatLocation = new System.Drawing.Point(393, 519);
			this.barToolbarMain.StandaloneBarDockControl = this.standaloneBarDockControlMain;
			this.barToolbarMain.Text = "Tools";
			// 
			// standaloneBarDockControlMain
			// 
			this.standaloneBarDockControlMain.AutoSize = true;
			this.standaloneBarDockControlMain.CausesValidation = false;
			this.standaloneBarDockControlMain.Dock = System.Windows.Forms.DockStyle.Top;
			this.standaloneBarDockControlMain.Location = new System.Drawing.Point(0, 27);
			this.standaloneBarDockControlMain.Manager = this.barManagerMain;
			this.standaloneBarDockControlMain.Margin = new System.Windows.Forms.Padding(3, 3, 3, 6);
			this.standaloneBarDockControlMain.Name = "standaloneBarDockControlMain";
			this.standaloneBarDockControlMain.Size = new System.Drawing.Size(400, 20);
			this.standaloneBarDockControlMain.Text = "standaloneBarDockControl1";
			// 
			// barDockControlTop
			// 
			this.barDockControlTop.CausesValidation = false;
			this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
			this.barDockControlTop.Manager = this.barManagerMain;
			this.barDockControlTop.Size = new System.Drawing.Size(400, 0);
			// 
			// barDockControlBottom
			// 
			this.barDockControlBottom.CausesValidation = false;
			this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.barDockControlBottom.Location = new System.Drawing.Point(0, 570);
			this.barDockControlBottom.Manager = this.barManagerMain;
			this.barDockControlBottom.Size = new System.Drawing.Size(400, 0);
			// 
			// barDockControlLeft
			// 
			this.barDockControlLeft.CausesValidation = false;
			this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
			this.barDockControlLeft.Manager = this.barManagerMain;
			this.barDockControlLeft.Size = new System.Drawing.Size(0, 570);
			// 
			// barDockControlRight
			// 
			this.barDockControlRight.CausesValidation = false;
			this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
			this.barDockControlRight.Location = new System.Drawing.Point(400, 0);
			this.barDockControlRight.Manager = this.barManagerMain;
			this.barDockControlRight.Size = new System.Drawing.Size(0, 570);
			// 
			// checkEditDesignerOverlay
			// 
			this.checkEditDesignerOverlay.Location = new System.Drawing.Point(9, 120);
			this.checkEditDesignerOverlay.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
			this.checkEditDesignerOverlay.Name = "checkEditDesignerOverlay";
			this.checkEditDesignerOverlay.Properties.Caption = "Drape texture over terrain";
			this.checkEditDesignerOverlay.Size = new System.Drawing.Size(174, 20);
			this.checkEditDesignerOverlay.TabIndex = 4;
			this.checkEditDesignerOverlay.CheckedChanged += new System.EventHandler(this.checkEditDesignerOverlay_CheckedChanged);
			// 
			// xUCLayoutDesigner
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.checkEditDesignerOverlay);
			this.Controls.Add(this.standaloneBarDockControlMain);
			this.Controls.Add(this.colorPickEditColor);
			this.Controls.Add(this.buttonEditTextureFilespec);
			this.Controls.Add(this.spinEditLocationZ);
			this.Controls.Add(this.spinEditLocationY);
			this.Controls.Add(this.spinEditLocationX);
			this.Controls.Add(this.spinEditLength);
			this.Controls.Add(this.spinEditWidth);
			this.Controls.Add(this.spinEditAlpha);
			this.Controls.Add(this.checkEditRotate);
			this.Controls.Add(this.checkEditFlipVertical);
			this.Controls.Add(this.checkEditFlipHorizontal);
			this.Controls.Add(this.labelControlTitle);
			this.Controls.Add(this.labelControlTextureInformation);
			this.Controls.Add(this.labelControlColor);
			this.Controls.Add(this.labelControlInformation2);
			this.Controls.Add(this.labelControlInformation1);
			this.Controls.Add(this.labelControlTexture);
			this.Controls.Add(this.labelControlLocationY);
			this.Controls.Add(this.labelControlLocationX);
			this.Controls.Add(this.labelControlAlpha);
			this.Controls.Add(this.labelControlLocationZ);
			this.Controls.Add(this.labelControlLength);
			this.Controls.Add(this.labelControlWidth);
			this.Controls.Add(this.barDockControlLeft);
			this.Controls.Add(this.barDockControlRight);
			this.Controls.Add(this.barDockControlBottom);
			this.Controls.Add(this.barDockControlTop);
			this.Name = "xUCLayoutDesigner";
			this.Size = new System.Drawing.Size(400, 570);
			((System.ComponentModel.ISupportInitialize)(this.checkEditFlipHorizontal.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditFlipVertical.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditRotate.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditAlpha.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditWidth.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditLength.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditLocationX.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditLocationY.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditLocationZ.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonEditTextureFilespec.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.colorPickEditColor.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.barManagerMain)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditDesignerOverlay.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

#endregion
	}
}
