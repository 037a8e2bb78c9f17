/*
 * Edits the color of the ambient light that belongs to the main form's viewport lights.
 * SheetInitialize must run first: it captures the light set, builds the toolbar and palette, and
 * fills the color picker. The Load and Reset toolbar buttons, and color changes made by the user,
 * each change the live light and then raise SheetPropertyChanged. Save copies the live light into
 * the stored scene settings. Whenever the code itself writes to the picker, the m_nDoBlockEvents
 * flag stops ColorChanged from writing the value back to the light or raising the event.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
namespace QUAMERA.HMES.Editor.Function;

internal class xUCLightsAmbient : DevExpress.XtraEditors.XtraUserControl
{
	public delegate void SheetPropertyChangedHandler(object sender, EventArgs e);

	/// <summary>
	/// Stays null until SheetInitialize runs, and every handler and refresh dereferences it.
	/// </summary>
	private QUAMERA.HMES.OpenGL.Light.Lights m_cLights;

	/// <summary>
	/// True only while SetControlsToClassValues writes the picker, so that programmatic updates are
	/// not treated as user edits.
	/// </summary>
	private bool m_nDoBlockEvents;

	/// <summary>
	/// These indexes follow the order of the AddImage calls in SheetInitialize, where the same
	/// numbers are passed as literals, so the image order and the button calls must be kept in
	/// step.
	/// </summary>
	private const int IMAGE_INDEX_TOOLBAR_SETTINGSLOAD = 0;

	private const int IMAGE_INDEX_TOOLBAR_SETTINGSSAVE = 1;

	private const int IMAGE_INDEX_TOOLBAR_SETTINGSRESET = 2;

	private DevExpress.Utils.ImageCollection m_imageCollectionMain;

	private const string TOOLBAR_ID_SETTINGSLOAD = "ID_ToolbarSettingsLoad";

	private const string TOOLBAR_ID_SETTINGSSAVE = "ID_ToolbarSettingsSave";

	private const string TOOLBAR_ID_SETTINGSRESET = "ID_ToolbarSettingsReset";

	private IContainer components;

	private DevExpress.XtraEditors.LabelControl labelControlColor;

	private DevExpress.XtraEditors.LabelControl labelControlTitle;

	private DevExpress.XtraEditors.ColorPickEdit colorPickEditColor;

	private DevExpress.XtraBars.BarManager barManagerMain;

	private DevExpress.XtraBars.Bar barToolbarMain;

	private DevExpress.XtraBars.StandaloneBarDockControl standaloneBarDockControlMain;

	private DevExpress.XtraBars.BarDockControl barDockControlTop;

	private DevExpress.XtraBars.BarDockControl barDockControlBottom;

	private DevExpress.XtraBars.BarDockControl barDockControlLeft;

	private DevExpress.XtraBars.BarDockControl barDockControlRight;

	public event SheetPropertyChangedHandler SheetPropertyChanged;

	public xUCLightsAmbient()
	{
		InitializeComponent();
	}

	/// <summary>
	/// Unhooks the handler from the static default look-and-feel, which would otherwise keep this
	/// control reachable after disposal.
	/// </summary>
	private void DisposeCore()
	{
		if (m_imageCollectionMain != null)
		{
			((Component)(object)m_imageCollectionMain).Dispose();
		}
		DevExpress.LookAndFeel.UserLookAndFeel.Default.StyleChanged -= new System.EventHandler(DevExpressLookAndFeel_DefaultStyleChanged);
	}

	/// <summary>
	/// Run this before RefreshSheet or any toolbar click, because those paths all use the captured
	/// light set.
	/// </summary>
	public void SheetInitialize(xformMain formMain)
	{
		m_cLights = formMain.dlgViewportControl.Lights;
		DevExpress.LookAndFeel.UserLookAndFeel.Default.StyleChanged += new System.EventHandler(DevExpressLookAndFeel_DefaultStyleChanged);
		CustomSkinControls();
		m_imageCollectionMain = new DevExpress.Utils.ImageCollection();
		m_imageCollectionMain.AddImage((System.Drawing.Image)QUAMERA.HMES.Properties.Resources.imgSettingsLoad);
		m_imageCollectionMain.AddImage((System.Drawing.Image)QUAMERA.HMES.Properties.Resources.imgSettingsSave);
		m_imageCollectionMain.AddImage((System.Drawing.Image)QUAMERA.HMES.Properties.Resources.imgResetButton);
		// The image collection is attached before the buttons are added, so button image indexes 0
		// to 2 resolve to load, save and reset.
		barManagerMain.Images = (object)m_imageCollectionMain;
		QUAMERA.HMES.DevExpressx.BarManagerx.DefaultProperties(barManagerMain);
		QUAMERA.HMES.DevExpressx.Toolbarx.DefaultStandaloneProperties(barToolbarMain);
		// The BeginUpdate and EndUpdate calls batch the three button additions into a single
		// update of the bar manager.
		barManagerMain.BeginUpdate();
		QUAMERA.HMES.DevExpressx.Toolbarx.AddBarButtonItem(barManagerMain, barToolbarMain, "ID_ToolbarSettingsLoad", 0, QUAMERA.HMES.Properties.Resources.z_ToolTip_LoadOriginalSettings, false, new DevExpress.XtraBars.ItemClickEventHandler(toolbarButtonSettingsLoad_ItemClick));
		QUAMERA.HMES.DevExpressx.Toolbarx.AddBarButtonItem(barManagerMain, barToolbarMain, "ID_ToolbarSettingsSave", 1, QUAMERA.HMES.Properties.Resources.z_ToolTip_SaveSettings, false, new DevExpress.XtraBars.ItemClickEventHandler(toolbarButtonSettingsSave_ItemClick));
		QUAMERA.HMES.DevExpressx.Toolbarx.AddBarButtonItem(barManagerMain, barToolbarMain, "ID_ToolbarSettingsReset", 2, QUAMERA.HMES.Properties.Resources.z_ToolTip_ResetToDefaultSettings, false, new DevExpress.XtraBars.ItemClickEventHandler(toolbarButtonSettingsReset_ItemClick));
		barManagerMain.EndUpdate();
		((RepositoryItemColorEdit)((ColorPickEditBase)colorPickEditColor).Properties).ShowAutomaticButton = false;
		((ColorPickEditBase)colorPickEditColor).Properties.ShowWebSafeColors = true;
		QUAMERA.HMES.DevExpressx.ColorPickEditx.AddThemeColorsMultiColumn(colorPickEditColor, 0, 5, 116, 116, 116, 0, 0, 0);
		QUAMERA.HMES.DevExpressx.ColorPickEditx.AddThemeColorsMultiColumn(colorPickEditColor, 5, 5, 84, 88, 116, 0, 0, 0);
		QUAMERA.HMES.DevExpressx.ColorPickEditx.AddStandardColors(colorPickEditColor, 72, 72, 72, 0, 0, 0);
		// Shows the light's current color without raising SheetPropertyChanged.
		SetControlsToClassValues();
	}

	/// <summary>
	/// Reloads the picker from the live light, for use when the light has changed elsewhere, and
	/// raises no event.
	/// </summary>
	public void RefreshSheet()
	{
		SetControlsToClassValues();
	}

	/// <summary>
	/// Copies the stored settings into the live light and applies them with UpdateLight. Because
	/// the picker refresh is blocked, the change event is raised here explicitly.
	/// </summary>
	private void toolbarButtonSettingsLoad_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
	{
		m_cLights.AmbientLight.Copy(QUAMERA.HMES.Settings.Scene.Lights.AmbientLight);
		m_cLights.AmbientLight.UpdateLight();
		SetControlsToClassValues();
		OnSheetPropertyChanged(new EventArgs());
	}

	/// <summary>
	/// Copies in the opposite direction to Load and raises no event, since the live light is
	/// unchanged.
	/// </summary>
	private void toolbarButtonSettingsSave_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
	{
		QUAMERA.HMES.Settings.Scene.Lights.AmbientLight.Copy(m_cLights.AmbientLight);
	}

	/// <summary>
	/// Follows the same sequence as Load, but restores the light's own default properties.
	/// </summary>
	private void toolbarButtonSettingsReset_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
	{
		m_cLights.AmbientLight.ResetProperties();
		m_cLights.AmbientLight.UpdateLight();
		SetControlsToClassValues();
		OnSheetPropertyChanged(new EventArgs());
	}

	/// <summary>
	/// Handles the user's color changes, and is skipped while the control fills the picker itself.
	/// </summary>
	private void colorPickEditColor_ColorChanged(object sender, EventArgs e)
	{
		if (!m_nDoBlockEvents)
		{
			m_cLights.AmbientLight.LightColor = ((ColorEdit)colorPickEditColor).Color;
			OnSheetPropertyChanged(new EventArgs());
		}
	}

	protected virtual void OnSheetPropertyChanged(EventArgs e)
	{
		SheetPropertyChanged?.Invoke(this, e);
	}

	private void DevExpressLookAndFeel_DefaultStyleChanged(object sender, EventArgs e)
	{
		CustomSkinControls();
	}

	private void CustomSkinControls()
	{
		QUAMERA.HMES.DevExpressx.LabelControlx.SetSkinnedMidColorBold(labelControlTitle, this);
	}

	/// <summary>
	/// The flag must be set before the Color assignment and cleared after it, since that assignment
	/// fires ColorChanged.
	/// </summary>
	private void SetControlsToClassValues()
	{
		m_nDoBlockEvents = true;
		((ColorEdit)colorPickEditColor).Color = m_cLights.AmbientLight.LightColor;
		m_nDoBlockEvents = false;
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing)
		{
			DisposeCore();
		}
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Places the title docked at the top with the standalone toolbar docked directly beneath it at
	/// y 27.
	/// </summary>
	private void InitializeComponent()
	{
		components = new System.ComponentModel.Container();
		labelControlColor = new DevExpress.XtraEditors.LabelControl();
		labelControlTitle = new DevExpress.XtraEditors.LabelControl();
		colorPickEditColor = new DevExpress.XtraEditors.ColorPickEdit();
		barManagerMain = new DevExpress.XtraBars.BarManager(components);
		barToolbarMain = new DevExpress.XtraBars.Bar();
		standaloneBarDockControlMain = new DevExpress.XtraBars.StandaloneBarDockControl();
		barDockControlTop = new DevExpress.XtraBars.BarDockControl();
		barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
		barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
		barDockControlRight = new DevExpress.XtraBars.BarDockControl();
		((System.ComponentModel.ISupportInitialize)((ColorPickEditBase)colorPickEditColor).Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)barManagerMain).BeginInit();
		((Control)(object)this).SuspendLayout();
		labelControlColor.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
		((Control)(object)labelControlColor).Location = new System.Drawing.Point(9, 67);
		((Control)(object)labelControlColor).Margin = new System.Windows.Forms.Padding(9, 0, 3, 0);
		((Control)(object)labelControlColor).Name = "labelControlColor";
		((Control)(object)labelControlColor).Size = new System.Drawing.Size(79, 15);
		((Control)(object)labelControlColor).TabIndex = 2;
		((Control)(object)labelControlColor).Text = "Color:";
		((DevExpress.Utils.AppearanceOptions)(object)labelControlTitle.Appearance.Options).UseTextOptions = true;
		labelControlTitle.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
		labelControlTitle.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
		labelControlTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
		((Control)(object)labelControlTitle).Dock = System.Windows.Forms.DockStyle.Top;
		((Control)(object)labelControlTitle).Location = new System.Drawing.Point(0, 0);
		((Control)(object)labelControlTitle).Name = "labelControlTitle";
		((Control)(object)labelControlTitle).Size = new System.Drawing.Size(400, 27);
		((Control)(object)labelControlTitle).TabIndex = 0;
		((Control)(object)labelControlTitle).Text = "AMBIENT LIGHT";
		((BaseEdit)(object)colorPickEditColor).EditValue = System.Drawing.Color.Empty;
		((Control)(object)colorPickEditColor).Location = new System.Drawing.Point(94, 65);
		((Control)(object)colorPickEditColor).Name = "colorPickEditColor";
		((ColorPickEditBase)colorPickEditColor).Properties.AutomaticColor = System.Drawing.Color.Black;
		((RepositoryItemButtonEdit)((ColorPickEditBase)colorPickEditColor).Properties).Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
		{
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
		});
		((Control)(object)colorPickEditColor).Size = new System.Drawing.Size(131, 20);
		((Control)(object)colorPickEditColor).TabIndex = 3;
		((ColorEdit)(object)colorPickEditColor).ColorChanged += new System.EventHandler(colorPickEditColor_ColorChanged);
		barManagerMain.Bars.AddRange(new DevExpress.XtraBars.Bar[1] { barToolbarMain });
		barManagerMain.DockControls.Add(barDockControlTop);
		barManagerMain.DockControls.Add(barDockControlBottom);
		barManagerMain.DockControls.Add(barDockControlLeft);
		barManagerMain.DockControls.Add(barDockControlRight);
		barManagerMain.DockControls.Add((DevExpress.XtraBars.BarDockControl)standaloneBarDockControlMain);
		barManagerMain.Form = (Control)(object)this;
		barToolbarMain.BarName = "Tools";
		barToolbarMain.DockCol = 0;
		barToolbarMain.DockRow = 0;
		barToolbarMain.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
		barToolbarMain.FloatLocation = new System.Drawing.Point(404, 392);
		barToolbarMain.StandaloneBarDockControl = standaloneBarDockControlMain;
		barToolbarMain.Text = "Tools";
		standaloneBarDockControlMain.AutoSize = true;
		((Control)(object)standaloneBarDockControlMain).CausesValidation = false;
		standaloneBarDockControlMain.Dock = System.Windows.Forms.DockStyle.Top;
		standaloneBarDockControlMain.Location = new System.Drawing.Point(0, 27);
		((DevExpress.XtraBars.Controls.CustomControl)(object)standaloneBarDockControlMain).Manager = barManagerMain;
		((Control)(object)standaloneBarDockControlMain).Margin = new System.Windows.Forms.Padding(3, 3, 3, 6);
		standaloneBarDockControlMain.Name = "standaloneBarDockControlMain";
		standaloneBarDockControlMain.Size = new System.Drawing.Size(400, 20);
		((Control)(object)standaloneBarDockControlMain).Text = "standaloneBarDockControl1";
		((Control)(object)barDockControlTop).CausesValidation = false;
		barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
		barDockControlTop.Location = new System.Drawing.Point(0, 0);
		((DevExpress.XtraBars.Controls.CustomControl)(object)barDockControlTop).Manager = barManagerMain;
		barDockControlTop.Size = new System.Drawing.Size(400, 0);
		((Control)(object)barDockControlBottom).CausesValidation = false;
		barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
		barDockControlBottom.Location = new System.Drawing.Point(0, 570);
		((DevExpress.XtraBars.Controls.CustomControl)(object)barDockControlBottom).Manager = barManagerMain;
		barDockControlBottom.Size = new System.Drawing.Size(400, 0);
		((Control)(object)barDockControlLeft).CausesValidation = false;
		barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
		barDockControlLeft.Location = new System.Drawing.Point(0, 0);
		((DevExpress.XtraBars.Controls.CustomControl)(object)barDockControlLeft).Manager = barManagerMain;
		barDockControlLeft.Size = new System.Drawing.Size(0, 570);
		((Control)(object)barDockControlRight).CausesValidation = false;
		barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
		barDockControlRight.Location = new System.Drawing.Point(400, 0);
		((DevExpress.XtraBars.Controls.CustomControl)(object)barDockControlRight).Manager = barManagerMain;
		barDockControlRight.Size = new System.Drawing.Size(0, 570);
		((XtraUserControl)this).AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
		((XtraUserControl)this).AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		((Control)(object)this).Controls.Add((Control)(object)standaloneBarDockControlMain);
		((Control)(object)this).Controls.Add((Control)(object)colorPickEditColor);
		((Control)(object)this).Controls.Add((Control)(object)labelControlTitle);
		((Control)(object)this).Controls.Add((Control)(object)labelControlColor);
		((Control)(object)this).Controls.Add((Control)(object)barDockControlLeft);
		((Control)(object)this).Controls.Add((Control)(object)barDockControlRight);
		((Control)(object)this).Controls.Add((Control)(object)barDockControlBottom);
		((Control)(object)this).Controls.Add((Control)(object)barDockControlTop);
		((Control)(object)this).Name = "xUCLightsAmbient";
		((Control)(object)this).Size = new System.Drawing.Size(400, 570);
		((System.ComponentModel.ISupportInitialize)((ColorPickEditBase)colorPickEditColor).Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)barManagerMain).EndInit();
		((Control)(object)this).ResumeLayout(false);
		((Control)(object)this).PerformLayout();
	}
}
