/*
 * A settings page that shows the scene, 2D plane and 3D terrain display options held by Scene in
 * DevExpress editors and writes the edited values back. SheetInitialize fills each combo box from
 * a name list supplied by TexturePlane, Colorset or Terrain, then selects the item whose index
 * equals the stored enum value. SheetSettingsSave casts each selected index back to that enum, so
 * each list's order must match its enum's numeric order. The two methods share only the editor
 * fields, so SheetInitialize has to run before SheetSettingsSave, or the combos hold no items to
 * read. F1 on most editors opens a popup with help text from Resources.
 */
using System.Windows.Forms;

using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.Material;
using QUAMERA.HMES.OpenGL.Scene;
using QUAMERA.HMES.Properties;

namespace QUAMERA.HMES.Settings
{
    /// <summary>
    /// User control whose editors stand in for the Scene settings between a load and a save; it
    /// keeps no copy of the values itself.
    /// </summary>
    internal class xUCSettingsSceneObjects : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Only Dispose uses this, and InitializeComponent never assigns it, so the null check
        /// there is what keeps Dispose from failing.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private DevExpress.XtraEditors.LabelControl labelControlTerrainNormalLODResolution;
        private DevExpress.XtraEditors.LabelControl labelControlTerrainColorsetName;
        private DevExpress.XtraEditors.LabelControl labelControlTerrainLODMode;
        private DevExpress.XtraEditors.LabelControl labelControlTerrainHighLODResolution;
        private DevExpress.XtraEditors.LabelControl labelControlTerrainAggressiveLODResolution;
        private DevExpress.XtraEditors.CheckEdit checkEditSceneShowBackdrop;
        private DevExpress.XtraEditors.CheckEdit checkEditSceneShowDesigner;
        private DevExpress.XtraEditors.CheckEdit checkEditSceneShowFog;
        private DevExpress.XtraEditors.CheckEdit checkEditSceneShowWater;
        private DevExpress.XtraEditors.CheckEdit checkEditTerrainUseAutorangeColorsets;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditTerrainColorsetName;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditTerrainLODMode;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditTerrainAggressiveLODResolution;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditTerrainNormalLODResolution;
        private DevExpress.XtraEditors.LabelControl labelControlSceneTitle;
        private DevExpress.XtraEditors.SeparatorControl separatorControlScene;
        private DevExpress.XtraEditors.LabelControl labelControlTerrainTitle;
        private DevExpress.XtraEditors.SeparatorControl separatorControlTerrain;
        private DevExpress.XtraEditors.SpinEdit spinEditLineWidth;
        private DevExpress.XtraEditors.LabelControl labelControlLineWidth;
        private DevExpress.XtraEditors.LabelControl labelControlPlaneTitle;
        private DevExpress.XtraEditors.SeparatorControl separatorControlPlane;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditPlaneTextureSize;
        private DevExpress.XtraEditors.LabelControl labelControlPlaneTextureSize;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditTerrainHighLODResolution;

        /// <summary>
        /// Builds the controls only; the editors stay empty until SheetInitialize copies the
        /// current Scene values into them.
        /// </summary>
        public xUCSettingsSceneObjects()
        {
            InitializeComponent();
        }

        public void SheetInitialize()
        {
            // The three section headings (Scene, Plane 2D, Terrain 3D) are bolded at run time
            // rather than in the designer.
            LabelControlx.FontBold(labelControlSceneTitle);
            LabelControlx.FontBold(labelControlPlaneTitle);
            LabelControlx.FontBold(labelControlTerrainTitle);

            // Each check box mirrors one visibility flag; SheetSettingsSave writes the same four
            // flags back in the same order.
            checkEditSceneShowBackdrop.Checked = Scene.Backdrop.IsVisible;
            checkEditSceneShowDesigner.Checked = Scene.Designer.IsVisible;
            checkEditSceneShowFog.Checked = Scene.Fog.IsVisible;
            checkEditSceneShowWater.Checked = Scene.Water.IsVisible;

            // The range 1 to 8 and one decimal place are set before Value is assigned, so the
            // stored width shows in the configured format; for example, a LineWidth of 2.5f shows
            // as 2.5.
            SpinEditx.MinimumMaximum(spinEditLineWidth, 1m, 8m);
            SpinEditx.FiringModeDefault(spinEditLineWidth);
            SpinEditx.MaskNumericFixedDecimalPlaces(spinEditLineWidth, 1);
            spinEditLineWidth.Value = (decimal)Scene.LineWidth;

            // Items are added in list order, so selecting by the enum's numeric value only works
            // while the list and the enum line up; a stored value of 2 selects the third entry.
            ComboBoxEditx.AddRange(comboBoxEditPlaneTextureSize, TexturePlane.TextureSizeList);
            ComboBoxEditx.DisableTextEditor(comboBoxEditPlaneTextureSize);
            comboBoxEditPlaneTextureSize.SelectedIndex = (int)Scene.TexturePlaneTextureSize;
         
            // The auto-range flag and the colorset choice are loaded independently; nothing here
            // enables or disables the combo based on the check box.
            checkEditTerrainUseAutorangeColorsets.Checked = Scene.IsColorSetAutoRange;
            ComboBoxEditx.AddRange(comboBoxEditTerrainColorsetName, Colorset.NameList);
            ComboBoxEditx.DisableTextEditor(comboBoxEditTerrainColorsetName);
            comboBoxEditTerrainColorsetName.SelectedIndex = (int)Scene.ColorsetName;
            // The four terrain combos below follow the same fill, lock and select pattern, each
            // paired with its own list and enum.
            ComboBoxEditx.AddRange(comboBoxEditTerrainLODMode, Terrain.TerrainLODModeList);
            ComboBoxEditx.DisableTextEditor(comboBoxEditTerrainLODMode);
            comboBoxEditTerrainLODMode.SelectedIndex = (int)Scene.TerrainLODMode;
            ComboBoxEditx.AddRange(comboBoxEditTerrainAggressiveLODResolution, Terrain.AggressiveLODResolutionList);
            ComboBoxEditx.DisableTextEditor(comboBoxEditTerrainAggressiveLODResolution);
            comboBoxEditTerrainAggressiveLODResolution.SelectedIndex = (int)Scene.AggressiveLODResolution;
            ComboBoxEditx.AddRange(comboBoxEditTerrainNormalLODResolution, Terrain.NormalLODResolutionList);
            ComboBoxEditx.DisableTextEditor(comboBoxEditTerrainNormalLODResolution);
            comboBoxEditTerrainNormalLODResolution.SelectedIndex = (int)Scene.NormalLODResolution;
            ComboBoxEditx.AddRange(comboBoxEditTerrainHighLODResolution, Terrain.HighLODResolutionList);
            ComboBoxEditx.DisableTextEditor(comboBoxEditTerrainHighLODResolution);
            comboBoxEditTerrainHighLODResolution.SelectedIndex = (int)Scene.HighLODResolution;
        }

        /// <summary>
        /// Writes every editor straight back to Scene without validation, so the editors must
        /// already hold values from SheetInitialize.
        /// </summary>
        public void SheetSettingsSave()
        {
            Scene.Backdrop.IsVisible = checkEditSceneShowBackdrop.Checked;
            Scene.Designer.IsVisible = checkEditSceneShowDesigner.Checked;
            Scene.Fog.IsVisible = checkEditSceneShowFog.Checked;
            Scene.Water.IsVisible = checkEditSceneShowWater.Checked;

            // The decimal from the spin edit becomes the float Scene stores; 2.5m becomes 2.5f.
            Scene.LineWidth = (float)spinEditLineWidth.Value;

            // Reverses the index mapping from SheetInitialize; picking the third item stores the
            // enum value 2.
            Scene.TexturePlaneTextureSize = (TexturePlane.ETextureSize)comboBoxEditPlaneTextureSize.SelectedIndex;
           
            Scene.IsColorSetAutoRange = checkEditTerrainUseAutorangeColorsets.Checked;
            Scene.ColorsetName = (Colorset.EName)comboBoxEditTerrainColorsetName.SelectedIndex;
            Scene.TerrainLODMode = (Terrain.ETerrainLODMode)comboBoxEditTerrainLODMode.SelectedIndex;
            Scene.AggressiveLODResolution = (Terrain.EAggressiveLODResolution)comboBoxEditTerrainAggressiveLODResolution.SelectedIndex;
            Scene.NormalLODResolution = (Terrain.ENormalLODResolution)comboBoxEditTerrainNormalLODResolution.SelectedIndex;
            Scene.HighLODResolution = (Terrain.EHighLODResolution)comboBoxEditTerrainHighLODResolution.SelectedIndex;
        }

        // Events.

        private void checkEditShowBackdrop_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // The popup is anchored at the mouse cursor rather than at the control, and its text
            // comes from the resource string named for this setting.
            Help.ShowPopup(checkEditSceneShowBackdrop, Resources.zUCSettingsSceneObjects_ContextHelp_Scene_ShowBackdrop, Cursor.Position);
        }

        private void checkEditShowDesigner_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(checkEditSceneShowDesigner, Resources.zUCSettingsSceneObjects_ContextHelp_Scene_ShowDesigner, Cursor.Position);
        }

        private void checkEditShowFog_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(checkEditSceneShowFog, Resources.zUCSettingsSceneObjects_ContextHelp_Scene_ShowFog, Cursor.Position);
        }

        private void checkEditShowWater_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(checkEditSceneShowWater, Resources.zUCSettingsSceneObjects_ContextHelp_Scene_ShowWater, Cursor.Position);
        }

        private void spinEditLineWidth_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditLineWidth, Resources.zUCSettingsSceneObjects_ContextHelp_Scene_LineWidth, Cursor.Position);
        }

        private void comboBoxEditPlaneTextureSize_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
        }

        private void checkEditUseAutorangeColorsets_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // The same popup pattern applies to the terrain editors, each paired with its own
            // resource string.
            Help.ShowPopup(checkEditTerrainUseAutorangeColorsets, Resources.zUCSettingsSceneObjects_ContextHelp_Terrain_AutoColor, Cursor.Position);
        }

        private void comboBoxEditColorsetName_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(comboBoxEditTerrainColorsetName, Resources.zUCSettingsSceneObjects_ContextHelp_Terrain_ColorsetName, Cursor.Position);
        }

        private void comboBoxEditTerrainLODMode_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(comboBoxEditTerrainLODMode, Resources.zUCSettingsSceneObjects_ContextHelp_Terrain_LODMode, Cursor.Position);
        }

        private void comboBoxEditAggressiveLODResolution_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(comboBoxEditTerrainAggressiveLODResolution, Resources.zUCSettingsSceneObjects_ContextHelp_Terrain_AggressiveLODResolution, Cursor.Position);
        }

        private void comboBoxEditNormalLODResolution_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(comboBoxEditTerrainNormalLODResolution, Resources.zUCSettingsSceneObjects_ContextHelp_Terrain_NormalLODResolution, Cursor.Position);
        }

        private void comboBoxEditTerrainHighLODResolution_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
        }

        // Component Designer.

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only when called from Dispose(), not from a
            // finalizer, and then always lets the base class release the controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Every editor's Properties, and each separator, is wrapped in BeginInit and EndInit while
        /// SuspendLayout holds back layout, so property changes apply as a batch. Tab indexes run
        /// top to bottom through the three sections: Scene 0 to 7, Plane 8 to 11, Terrain 12 to 24.
        /// Each HelpRequested handler is wired here, so renaming a handler means updating this
        /// method.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelControlTerrainNormalLODResolution = new DevExpress.XtraEditors.LabelControl();
            this.labelControlTerrainColorsetName = new DevExpress.XtraEditors.LabelControl();
            this.labelControlTerrainLODMode = new DevExpress.XtraEditors.LabelControl();
            this.labelControlTerrainHighLODResolution = new DevExpress.XtraEditors.LabelControl();
            this.labelControlTerrainAggressiveLODResolution = new DevExpress.XtraEditors.LabelControl();
            this.checkEditSceneShowBackdrop = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditSceneShowDesigner = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditSceneShowFog = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditSceneShowWater = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditTerrainUseAutorangeColorsets = new DevExpress.XtraEditors.CheckEdit();
            this.comboBoxEditTerrainColorsetName = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEditTerrainLODMode = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEditTerrainAggressiveLODResolution = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEditTerrainNormalLODResolution = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControlSceneTitle = new DevExpress.XtraEditors.LabelControl();
            this.separatorControlScene = new DevExpress.XtraEditors.SeparatorControl();
            this.labelControlTerrainTitle = new DevExpress.XtraEditors.LabelControl();
            this.separatorControlTerrain = new DevExpress.XtraEditors.SeparatorControl();
            this.spinEditLineWidth = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlLineWidth = new DevExpress.XtraEditors.LabelControl();
            this.labelControlPlaneTitle = new DevExpress.XtraEditors.LabelControl();
            this.separatorControlPlane = new DevExpress.XtraEditors.SeparatorControl();
            this.comboBoxEditPlaneTextureSize = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControlPlaneTextureSize = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEditTerrainHighLODResolution = new DevExpress.XtraEditors.ComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditSceneShowBackdrop.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditSceneShowDesigner.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditSceneShowFog.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditSceneShowWater.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditTerrainUseAutorangeColorsets.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditTerrainColorsetName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditTerrainLODMode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditTerrainAggressiveLODResolution.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditTerrainNormalLODResolution.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControlScene)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControlTerrain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditLineWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControlPlane)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditPlaneTextureSize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditTerrainHighLODResolution.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControlTerrainNormalLODResolution
            // 
            this.labelControlTerrainNormalLODResolution.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlTerrainNormalLODResolution.Location = new System.Drawing.Point(12, 360);
            this.labelControlTerrainNormalLODResolution.Name = "labelControlTerrainNormalLODResolution";
            this.labelControlTerrainNormalLODResolution.Size = new System.Drawing.Size(135, 15);
            this.labelControlTerrainNormalLODResolution.TabIndex = 21;
            this.labelControlTerrainNormalLODResolution.Text = "Normal LOD resolution:";
            // 
            // labelControlTerrainColorsetName
            // 
            this.labelControlTerrainColorsetName.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlTerrainColorsetName.Location = new System.Drawing.Point(12, 282);
            this.labelControlTerrainColorsetName.Name = "labelControlTerrainColorsetName";
            this.labelControlTerrainColorsetName.Size = new System.Drawing.Size(135, 15);
            this.labelControlTerrainColorsetName.TabIndex = 15;
            this.labelControlTerrainColorsetName.Text = "Colorset:";
            // 
            // labelControlTerrainLODMode
            // 
            this.labelControlTerrainLODMode.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlTerrainLODMode.Location = new System.Drawing.Point(12, 308);
            this.labelControlTerrainLODMode.Name = "labelControlTerrainLODMode";
            this.labelControlTerrainLODMode.Size = new System.Drawing.Size(135, 15);
            this.labelControlTerrainLODMode.TabIndex = 17;
            this.labelControlTerrainLODMode.Text = "LOD mode:";
            // 
            // labelControlTerrainHighLODResolution
            // 
            this.labelControlTerrainHighLODResolution.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlTerrainHighLODResolution.Location = new System.Drawing.Point(12, 386);
            this.labelControlTerrainHighLODResolution.Name = "labelControlTerrainHighLODResolution";
            this.labelControlTerrainHighLODResolution.Size = new System.Drawing.Size(135, 15);
            this.labelControlTerrainHighLODResolution.TabIndex = 23;
            this.labelControlTerrainHighLODResolution.Text = "High LOD resolution:";
            // 
            // labelControlTerrainAggressiveLODResolution
            // 
            this.labelControlTerrainAggressiveLODResolution.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlTerrainAggressiveLODResolution.Location = new System.Drawing.Point(12, 334);
            this.labelControlTerrainAggressiveLODResolution.Name = "labelControlTerrainAggressiveLODResolution";
            this.labelControlTerrainAggressiveLODResolution.Size = new System.Drawing.Size(135, 15);
            this.labelControlTerrainAggressiveLODResolution.TabIndex = 19;
            this.labelControlTerrainAggressiveLODResolution.Text = "Aggressive LOD resolution:";
            // 
            // checkEditSceneShowBackdrop
            // 
            this.checkEditSceneShowBackdrop.Location = new System.Drawing.Point(12, 36);
            this.checkEditSceneShowBackdrop.Name = "checkEditSceneShowBackdrop";
            this.checkEditSceneShowBackdrop.Properties.Caption = "Show backdrop on startup";
            this.checkEditSceneShowBackdrop.Size = new System.Drawing.Size(200, 20);
            this.checkEditSceneShowBackdrop.TabIndex = 2;
            this.checkEditSceneShowBackdrop.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.checkEditShowBackdrop_HelpRequested);
            // 
            // checkEditSceneShowDesigner
            // 
            this.checkEditSceneShowDesigner.Location = new System.Drawing.Point(12, 61);
            this.checkEditSceneShowDesigner.Name = "checkEditSceneShowDesigner";
            this.checkEditSceneShowDesigner.Properties.Caption = "Show designer on startup";
            this.checkEditSceneShowDesigner.Size = new System.Drawing.Size(200, 20);
            this.checkEditSceneShowDesigner.TabIndex = 3;
            this.checkEditSceneShowDesigner.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.checkEditShowDesigner_HelpRequested);
            // 
            // checkEditSceneShowFog
            // 
            this.checkEditSceneShowFog.Location = new System.Drawing.Point(12, 86);
            this.checkEditSceneShowFog.Name = "checkEditSceneShowFog";
            this.checkEditSceneShowFog.Properties.Caption = "Show fog on startup";
            this.checkEditSceneShowFog.Size = new System.Drawing.Size(200, 20);
            this.checkEditSceneShowFog.TabIndex = 4;
            this.checkEditSceneShowFog.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.checkEditShowFog_HelpRequested);
            // 
            // checkEditSceneShowWater
            // 
            this.checkEditSceneShowWater.Location = new System.Drawing.Point(12, 111);
            this.checkEditSceneShowWater.Name = "checkEditSceneShowWater";
            this.checkEditSceneShowWater.Properties.Caption = "Show water on startup";
            this.checkEditSceneShowWater.Size = new System.Drawing.Size(200, 20);
            this.checkEditSceneShowWater.TabIndex = 5;
            this.checkEditSceneShowWater.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.checkEditShowWater_HelpRequested);
            // 
            // checkEditTerrainUseAutorangeColorsets
            // 
            this.checkEditTerrainUseAutorangeColorsets.Location = new System.Drawing.Point(12, 255);
            this.checkEditTerrainUseAutorangeColorsets.Name = "checkEditTerrainUseAutorangeColorsets";
            this.checkEditTerrainUseAutorangeColorsets.Properties.Caption = "Use auto-range colorsets";
            this.checkEditTerrainUseAutorangeColorsets.Size = new System.Drawing.Size(200, 20);
            this.checkEditTerrainUseAutorangeColorsets.TabIndex = 14;
            this.checkEditTerrainUseAutorangeColorsets.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.checkEditUseAutorangeColorsets_HelpRequested);
            // 
            // comboBoxEditTerrainColorsetName
            // 
            this.comboBoxEditTerrainColorsetName.Location = new System.Drawing.Point(155, 280);
            this.comboBoxEditTerrainColorsetName.Name = "comboBoxEditTerrainColorsetName";
            this.comboBoxEditTerrainColorsetName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditTerrainColorsetName.Size = new System.Drawing.Size(121, 20);
            this.comboBoxEditTerrainColorsetName.TabIndex = 16;
            this.comboBoxEditTerrainColorsetName.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.comboBoxEditColorsetName_HelpRequested);
            // 
            // comboBoxEditTerrainLODMode
            // 
            this.comboBoxEditTerrainLODMode.Location = new System.Drawing.Point(155, 306);
            this.comboBoxEditTerrainLODMode.Name = "comboBoxEditTerrainLODMode";
            this.comboBoxEditTerrainLODMode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditTerrainLODMode.Size = new System.Drawing.Size(121, 20);
            this.comboBoxEditTerrainLODMode.TabIndex = 18;
            this.comboBoxEditTerrainLODMode.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.comboBoxEditTerrainLODMode_HelpRequested);
            // 
            // comboBoxEditTerrainAggressiveLODResolution
            // 
            this.comboBoxEditTerrainAggressiveLODResolution.Location = new System.Drawing.Point(155, 332);
            this.comboBoxEditTerrainAggressiveLODResolution.Name = "comboBoxEditTerrainAggressiveLODResolution";
            this.comboBoxEditTerrainAggressiveLODResolution.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditTerrainAggressiveLODResolution.Size = new System.Drawing.Size(69, 20);
            this.comboBoxEditTerrainAggressiveLODResolution.TabIndex = 20;
            this.comboBoxEditTerrainAggressiveLODResolution.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.comboBoxEditAggressiveLODResolution_HelpRequested);
            // 
            // comboBoxEditTerrainNormalLODResolution
            // 
            this.comboBoxEditTerrainNormalLODResolution.Location = new System.Drawing.Point(155, 358);
            this.comboBoxEditTerrainNormalLODResolution.Name = "comboBoxEditTerrainNormalLODResolution";
            this.comboBoxEditTerrainNormalLODResolution.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditTerrainNormalLODResolution.Size = new System.Drawing.Size(69, 20);
            this.comboBoxEditTerrainNormalLODResolution.TabIndex = 22;
            this.comboBoxEditTerrainNormalLODResolution.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.comboBoxEditNormalLODResolution_HelpRequested);
            // 
            // labelControlSceneTitle
            // 
            this.labelControlSceneTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlSceneTitle.Location = new System.Drawing.Point(12, 12);
            this.labelControlSceneTitle.Margin = new System.Windows.Forms.Padding(12, 12, 3, 3);
            this.labelControlSceneTitle.Name = "labelControlSceneTitle";
            this.labelControlSceneTitle.Size = new System.Drawing.Size(70, 15);
            this.labelControlSceneTitle.TabIndex = 0;
            this.labelControlSceneTitle.Text = "Scene";
            // 
            // separatorControlScene
            // 
            this.separatorControlScene.Location = new System.Drawing.Point(90, 12);
            this.separatorControlScene.Margin = new System.Windows.Forms.Padding(3, 12, 3, 6);
            this.separatorControlScene.Name = "separatorControlScene";
            this.separatorControlScene.Padding = new System.Windows.Forms.Padding(0);
            this.separatorControlScene.Size = new System.Drawing.Size(330, 15);
            this.separatorControlScene.TabIndex = 1;
            // 
            // labelControlTerrainTitle
            // 
            this.labelControlTerrainTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlTerrainTitle.Location = new System.Drawing.Point(12, 231);
            this.labelControlTerrainTitle.Margin = new System.Windows.Forms.Padding(12, 12, 3, 3);
            this.labelControlTerrainTitle.Name = "labelControlTerrainTitle";
            this.labelControlTerrainTitle.Size = new System.Drawing.Size(70, 15);
            this.labelControlTerrainTitle.TabIndex = 12;
            this.labelControlTerrainTitle.Text = "Terrain 3D";
            // 
            // separatorControlTerrain
            // 
            this.separatorControlTerrain.Location = new System.Drawing.Point(90, 231);
            this.separatorControlTerrain.Margin = new System.Windows.Forms.Padding(3, 12, 3, 6);
            this.separatorControlTerrain.Name = "separatorControlTerrain";
            this.separatorControlTerrain.Padding = new System.Windows.Forms.Padding(0);
            this.separatorControlTerrain.Size = new System.Drawing.Size(330, 15);
            this.separatorControlTerrain.TabIndex = 13;
            // 
            // spinEditLineWidth
            // 
            this.spinEditLineWidth.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditLineWidth.Location = new System.Drawing.Point(155, 137);
            this.spinEditLineWidth.Name = "spinEditLineWidth";
            this.spinEditLineWidth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditLineWidth.Size = new System.Drawing.Size(69, 20);
            this.spinEditLineWidth.TabIndex = 7;
            this.spinEditLineWidth.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditLineWidth_HelpRequested);
            // 
            // labelControlLineWidth
            // 
            this.labelControlLineWidth.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlLineWidth.Location = new System.Drawing.Point(12, 139);
            this.labelControlLineWidth.Name = "labelControlLineWidth";
            this.labelControlLineWidth.Size = new System.Drawing.Size(135, 15);
            this.labelControlLineWidth.TabIndex = 6;
            this.labelControlLineWidth.Text = "Line width:";
            // 
            // labelControlPlaneTitle
            // 
            this.labelControlPlaneTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlPlaneTitle.Location = new System.Drawing.Point(12, 172);
            this.labelControlPlaneTitle.Margin = new System.Windows.Forms.Padding(12, 12, 3, 3);
            this.labelControlPlaneTitle.Name = "labelControlPlaneTitle";
            this.labelControlPlaneTitle.Size = new System.Drawing.Size(70, 15);
            this.labelControlPlaneTitle.TabIndex = 8;
            this.labelControlPlaneTitle.Text = "Plane 2D";
            // 
            // separatorControlPlane
            // 
            this.separatorControlPlane.Location = new System.Drawing.Point(90, 172);
            this.separatorControlPlane.Margin = new System.Windows.Forms.Padding(3, 12, 3, 6);
            this.separatorControlPlane.Name = "separatorControlPlane";
            this.separatorControlPlane.Padding = new System.Windows.Forms.Padding(0);
            this.separatorControlPlane.Size = new System.Drawing.Size(330, 15);
            this.separatorControlPlane.TabIndex = 9;
            // 
            // comboBoxEditPlaneTextureSize
            // 
            this.comboBoxEditPlaneTextureSize.Location = new System.Drawing.Point(155, 196);
            this.comboBoxEditPlaneTextureSize.Name = "comboBoxEditPlaneTextureSize";
            this.comboBoxEditPlaneTextureSize.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditPlaneTextureSize.Size = new System.Drawing.Size(121, 20);
            this.comboBoxEditPlaneTextureSize.TabIndex = 11;
            this.comboBoxEditPlaneTextureSize.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.comboBoxEditPlaneTextureSize_HelpRequested);
            // 
            // labelControlPlaneTextureSize
            // 
            this.labelControlPlaneTextureSize.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlPlaneTextureSize.Location = new System.Drawing.Point(12, 198);
            this.labelControlPlaneTextureSize.Name = "labelControlPlaneTextureSize";
            this.labelControlPlaneTextureSize.Size = new System.Drawing.Size(135, 15);
            this.labelControlPlaneTextureSize.TabIndex = 10;
            this.labelControlPlaneTextureSize.Text = "Texture size:";

            // 
            // comboBoxEditTerrainHighLODResolution
            // 
            this.comboBoxEditTerrainHighLODResolution.Location = new System.Drawing.Point(155, 384);
            this.comboBoxEditTerrainHighLODResolution.Name = "comboBoxEditTerrainHighLODResolution";
            this.comboBoxEditTerrainHighLODResolution.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditTerrainHighLODResolution.Size = new System.Drawing.Size(69, 20);
            this.comboBoxEditTerrainHighLODResolution.TabIndex = 24;
            this.comboBoxEditTerrainHighLODResolution.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.comboBoxEditTerrainHighLODResolution_HelpRequested);
            // 
            // xUCSettingsSceneObjects
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.comboBoxEditTerrainHighLODResolution);
            this.Controls.Add(this.comboBoxEditPlaneTextureSize);
            this.Controls.Add(this.labelControlPlaneTextureSize);
            this.Controls.Add(this.labelControlPlaneTitle);
            this.Controls.Add(this.separatorControlPlane);
            this.Controls.Add(this.spinEditLineWidth);
            this.Controls.Add(this.labelControlLineWidth);
            this.Controls.Add(this.labelControlTerrainTitle);
            this.Controls.Add(this.separatorControlTerrain);
            this.Controls.Add(this.labelControlSceneTitle);
            this.Controls.Add(this.separatorControlScene);
            this.Controls.Add(this.comboBoxEditTerrainNormalLODResolution);
            this.Controls.Add(this.comboBoxEditTerrainAggressiveLODResolution);
            this.Controls.Add(this.comboBoxEditTerrainLODMode);
            this.Controls.Add(this.comboBoxEditTerrainColorsetName);
            this.Controls.Add(this.checkEditTerrainUseAutorangeColorsets);
            this.Controls.Add(this.checkEditSceneShowWater);
            this.Controls.Add(this.checkEditSceneShowFog);
            this.Controls.Add(this.checkEditSceneShowDesigner);
            this.Controls.Add(this.checkEditSceneShowBackdrop);
            this.Controls.Add(this.labelControlTerrainNormalLODResolution);
            this.Controls.Add(this.labelControlTerrainColorsetName);
            this.Controls.Add(this.labelControlTerrainLODMode);
            this.Controls.Add(this.labelControlTerrainHighLODResolution);
            this.Controls.Add(this.labelControlTerrainAggressiveLODResolution);
            this.Name = "xUCSettingsSceneObjects";
            this.Size = new System.Drawing.Size(440, 510);
            ((System.ComponentModel.ISupportInitialize)(this.checkEditSceneShowBackdrop.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditSceneShowDesigner.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditSceneShowFog.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditSceneShowWater.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditTerrainUseAutorangeColorsets.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditTerrainColorsetName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditTerrainLODMode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditTerrainAggressiveLODResolution.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditTerrainNormalLODResolution.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControlScene)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControlTerrain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditLineWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControlPlane)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditPlaneTextureSize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditTerrainHighLODResolution.Properties)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
