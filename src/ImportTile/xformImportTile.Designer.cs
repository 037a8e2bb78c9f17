#nullable disable
namespace QUAMERA.HMES.ImportTile
{
    public partial class xformImportTile : DevExpress.XtraEditors.XtraForm
    {
        #region - Windows Form Designer generated code -

        private void InitializeComponent()
        {
            simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
            simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            simpleButtonAutoFill = new DevExpress.XtraEditors.SimpleButton();
            labelControlTileLayout = new DevExpress.XtraEditors.LabelControl();
            comboBoxEditTileLayout = new DevExpress.XtraEditors.ComboBoxEdit();
            checkEditNormalize = new DevExpress.XtraEditors.CheckEdit();
            checkEditVoidFill = new DevExpress.XtraEditors.CheckEdit();
            simpleButtonBrowse = new DevExpress.XtraEditors.SimpleButton();
            tileControlMain = new DevExpress.XtraEditors.TileControl();
            simpleButtonNew = new DevExpress.XtraEditors.SimpleButton();
            groupControlTileControl = new DevExpress.XtraEditors.GroupControl();
            simpleButtonSwapVert = new DevExpress.XtraEditors.SimpleButton();
            simpleButtonSwapHorz = new DevExpress.XtraEditors.SimpleButton();
            simpleButtonSave = new DevExpress.XtraEditors.SimpleButton();
            simpleButtonClear = new DevExpress.XtraEditors.SimpleButton();
            labelControlTileLayoutInfo = new DevExpress.XtraEditors.LabelControl();
            groupControlTileProperties = new DevExpress.XtraEditors.GroupControl();
            labelControlTileVoidsValue = new DevExpress.XtraEditors.LabelControl();
            labelControlTileVoids = new DevExpress.XtraEditors.LabelControl();
            labelControlAllTileRangeValue = new DevExpress.XtraEditors.LabelControl();
            labelControlAllTileRange = new DevExpress.XtraEditors.LabelControl();
            labelControlWarningRange = new DevExpress.XtraEditors.LabelControl();
            labelControlWarningDimensions = new DevExpress.XtraEditors.LabelControl();
            labelControlTileRangeValue = new DevExpress.XtraEditors.LabelControl();
            labelControlTileDimensionsValue = new DevExpress.XtraEditors.LabelControl();
            labelControlTileFilespecValue = new DevExpress.XtraEditors.LabelControl();
            labelControlTileRange = new DevExpress.XtraEditors.LabelControl();
            labelControlTileDimensions = new DevExpress.XtraEditors.LabelControl();
            labelControlTileFilespec = new DevExpress.XtraEditors.LabelControl();
            groupControlVoidFill = new DevExpress.XtraEditors.GroupControl();
            labelControlVoidCountValue = new DevExpress.XtraEditors.LabelControl();
            labelControlVoidCount = new DevExpress.XtraEditors.LabelControl();
            comboBoxEditVoidFillType = new DevExpress.XtraEditors.ComboBoxEdit();
            labelControlVoidFillType = new DevExpress.XtraEditors.LabelControl();
            buttonEditVoidFillProxyFilespec = new DevExpress.XtraEditors.ButtonEdit();
            labelControlVoidFillProxy = new DevExpress.XtraEditors.LabelControl();
            groupControlPostProcess = new DevExpress.XtraEditors.GroupControl();
            panelLegendGrey = new System.Windows.Forms.Panel();
            labelControlLegendGrey = new DevExpress.XtraEditors.LabelControl();
            panelLegendGreen = new System.Windows.Forms.Panel();
            labelControlLegendGreen = new DevExpress.XtraEditors.LabelControl();
            panelLegendYellow = new System.Windows.Forms.Panel();
            panel2 = new System.Windows.Forms.Panel();
            labelControlLegendYellow = new DevExpress.XtraEditors.LabelControl();
            labelControlLegendOrange = new DevExpress.XtraEditors.LabelControl();
            panelLegendRed = new System.Windows.Forms.Panel();
            labelControlLegendRed = new DevExpress.XtraEditors.LabelControl();
            panelLegendBlue = new System.Windows.Forms.Panel();
            labelControlLegendBlue = new DevExpress.XtraEditors.LabelControl();
            doublebufferPanelPreviewTile = new WinForms.Controls.DoublebufferPanel();
            doublebufferPanelPreviewFinal = new WinForms.Controls.DoublebufferPanel();
            ((System.ComponentModel.ISupportInitialize)comboBoxEditTileLayout.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEditNormalize.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEditVoidFill.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)groupControlTileControl).BeginInit();
            groupControlTileControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)groupControlTileProperties).BeginInit();
            groupControlTileProperties.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)groupControlVoidFill).BeginInit();
            groupControlVoidFill.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)comboBoxEditVoidFillType.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)buttonEditVoidFillProxyFilespec.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)groupControlPostProcess).BeginInit();
            groupControlPostProcess.SuspendLayout();
            SuspendLayout();
            // 
            // simpleButtonOK
            // 
            simpleButtonOK.Location = new System.Drawing.Point(1228, 12);
            simpleButtonOK.Margin = new System.Windows.Forms.Padding(30, 3, 3, 3);
            simpleButtonOK.Name = "simpleButtonOK";
            simpleButtonOK.Size = new System.Drawing.Size(75, 23);
            simpleButtonOK.TabIndex = 0;
            simpleButtonOK.Text = "OK";
            simpleButtonOK.Click += simpleButtonOK_Click;
            simpleButtonOK.HelpRequested += simpleButtonOK_HelpRequested;
            // 
            // simpleButtonCancel
            // 
            simpleButtonCancel.Location = new System.Drawing.Point(1228, 41);
            simpleButtonCancel.Name = "simpleButtonCancel";
            simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
            simpleButtonCancel.TabIndex = 1;
            simpleButtonCancel.Text = "Cancel";
            simpleButtonCancel.Click += simpleButtonCancel_Click;
            simpleButtonCancel.HelpRequested += simpleButtonCancel_HelpRequested;
            // 
            // simpleButtonAutoFill
            // 
            simpleButtonAutoFill.Location = new System.Drawing.Point(170, 88);
            simpleButtonAutoFill.Name = "simpleButtonAutoFill";
            simpleButtonAutoFill.Size = new System.Drawing.Size(75, 23);
            simpleButtonAutoFill.TabIndex = 8;
            simpleButtonAutoFill.Text = "Auto-Fill";
            simpleButtonAutoFill.Click += simpleButtonAutoFill_Click;
            simpleButtonAutoFill.HelpRequested += simpleButtonAutoFill_HelpRequested;
            // 
            // labelControlTileLayout
            // 
            labelControlTileLayout.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            labelControlTileLayout.Location = new System.Drawing.Point(14, 35);
            labelControlTileLayout.Margin = new System.Windows.Forms.Padding(12, 12, 3, 3);
            labelControlTileLayout.Name = "labelControlTileLayout";
            labelControlTileLayout.Size = new System.Drawing.Size(69, 15);
            labelControlTileLayout.TabIndex = 0;
            labelControlTileLayout.Text = "Tile Layout:";
            // 
            // comboBoxEditTileLayout
            // 
            comboBoxEditTileLayout.Location = new System.Drawing.Point(89, 33);
            comboBoxEditTileLayout.Name = "comboBoxEditTileLayout";
            comboBoxEditTileLayout.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            comboBoxEditTileLayout.Size = new System.Drawing.Size(75, 20);
            comboBoxEditTileLayout.TabIndex = 1;
            comboBoxEditTileLayout.SelectedIndexChanged += comboBoxEditTileLayout_SelectedIndexChanged;
            // 
            // checkEditNormalize
            // 
            checkEditNormalize.Location = new System.Drawing.Point(14, 35);
            checkEditNormalize.Margin = new System.Windows.Forms.Padding(12, 12, 3, 3);
            checkEditNormalize.Name = "checkEditNormalize";
            checkEditNormalize.Properties.Caption = "Normalize";
            checkEditNormalize.Size = new System.Drawing.Size(75, 20);
            checkEditNormalize.TabIndex = 0;
            checkEditNormalize.HelpRequested += checkEditNormalize_HelpRequested;
            // 
            // checkEditVoidFill
            // 
            checkEditVoidFill.Location = new System.Drawing.Point(14, 35);
            checkEditVoidFill.Margin = new System.Windows.Forms.Padding(12, 12, 3, 3);
            checkEditVoidFill.Name = "checkEditVoidFill";
            checkEditVoidFill.Properties.Caption = "Void Fill";
            checkEditVoidFill.Size = new System.Drawing.Size(75, 20);
            checkEditVoidFill.TabIndex = 0;
            checkEditVoidFill.HelpRequested += checkEditVoidFill_HelpRequested;
            // 
            // simpleButtonBrowse
            // 
            simpleButtonBrowse.Location = new System.Drawing.Point(89, 88);
            simpleButtonBrowse.Name = "simpleButtonBrowse";
            simpleButtonBrowse.Size = new System.Drawing.Size(75, 23);
            simpleButtonBrowse.TabIndex = 7;
            simpleButtonBrowse.Text = "Browse...";
            simpleButtonBrowse.Click += simpleButtonBrowse_Click;
            simpleButtonBrowse.HelpRequested += simpleButtonBrowse_HelpRequested;
            // 
            // tileControlMain
            // 
            tileControlMain.Location = new System.Drawing.Point(12, 12);
            tileControlMain.Name = "tileControlMain";
            tileControlMain.Size = new System.Drawing.Size(640, 640);
            tileControlMain.TabIndex = 2;
            tileControlMain.Text = "tileControl1";
            tileControlMain.HelpRequested += tileControlMain_HelpRequested;
            // 
            // simpleButtonNew
            // 
            simpleButtonNew.Location = new System.Drawing.Point(89, 59);
            simpleButtonNew.Name = "simpleButtonNew";
            simpleButtonNew.Size = new System.Drawing.Size(75, 23);
            simpleButtonNew.TabIndex = 3;
            simpleButtonNew.Text = "New";
            simpleButtonNew.Click += simpleButtonNew_Click;
            simpleButtonNew.HelpRequested += simpleButtonNew_HelpRequested;
            // 
            // groupControlTileControl
            // 
            groupControlTileControl.Controls.Add(simpleButtonSwapVert);
            groupControlTileControl.Controls.Add(simpleButtonSwapHorz);
            groupControlTileControl.Controls.Add(simpleButtonSave);
            groupControlTileControl.Controls.Add(simpleButtonClear);
            groupControlTileControl.Controls.Add(labelControlTileLayoutInfo);
            groupControlTileControl.Controls.Add(labelControlTileLayout);
            groupControlTileControl.Controls.Add(simpleButtonNew);
            groupControlTileControl.Controls.Add(simpleButtonAutoFill);
            groupControlTileControl.Controls.Add(comboBoxEditTileLayout);
            groupControlTileControl.Controls.Add(simpleButtonBrowse);
            groupControlTileControl.Location = new System.Drawing.Point(670, 12);
            groupControlTileControl.Margin = new System.Windows.Forms.Padding(15, 3, 3, 3);
            groupControlTileControl.Name = "groupControlTileControl";
            groupControlTileControl.Size = new System.Drawing.Size(380, 155);
            groupControlTileControl.TabIndex = 3;
            groupControlTileControl.Text = "Tile Control";
            // 
            // simpleButtonSwapVert
            // 
            simpleButtonSwapVert.Location = new System.Drawing.Point(312, 59);
            simpleButtonSwapVert.Name = "simpleButtonSwapVert";
            simpleButtonSwapVert.Size = new System.Drawing.Size(55, 23);
            simpleButtonSwapVert.TabIndex = 6;
            simpleButtonSwapVert.Text = "Swap V";
            simpleButtonSwapVert.Click += simpleButtonSwapVert_Click;
            simpleButtonSwapVert.HelpRequested += simpleButtonSwapVert_HelpRequested;
            // 
            // simpleButtonSwapHorz
            // 
            simpleButtonSwapHorz.Location = new System.Drawing.Point(251, 59);
            simpleButtonSwapHorz.Name = "simpleButtonSwapHorz";
            simpleButtonSwapHorz.Size = new System.Drawing.Size(55, 23);
            simpleButtonSwapHorz.TabIndex = 5;
            simpleButtonSwapHorz.Text = "Swap H";
            simpleButtonSwapHorz.Click += simpleButtonSwapHorz_Click;
            simpleButtonSwapHorz.HelpRequested += simpleButtonSwapHorz_HelpRequested;
            // 
            // simpleButtonSave
            // 
            simpleButtonSave.Location = new System.Drawing.Point(89, 117);
            simpleButtonSave.Name = "simpleButtonSave";
            simpleButtonSave.Size = new System.Drawing.Size(75, 23);
            simpleButtonSave.TabIndex = 9;
            simpleButtonSave.Text = "Save...";
            simpleButtonSave.Click += simpleButtonSave_Click;
            simpleButtonSave.HelpRequested += simpleButtonSave_HelpRequested;
            // 
            // simpleButtonClear
            // 
            simpleButtonClear.Location = new System.Drawing.Point(170, 59);
            simpleButtonClear.Name = "simpleButtonClear";
            simpleButtonClear.Size = new System.Drawing.Size(75, 23);
            simpleButtonClear.TabIndex = 4;
            simpleButtonClear.Text = "Clear";
            simpleButtonClear.Click += simpleButtonClear_Click;
            simpleButtonClear.HelpRequested += simpleButtonClear_HelpRequested;
            // 
            // labelControlTileLayoutInfo
            // 
            labelControlTileLayoutInfo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            labelControlTileLayoutInfo.Location = new System.Drawing.Point(170, 35);
            labelControlTileLayoutInfo.Name = "labelControlTileLayoutInfo";
            labelControlTileLayoutInfo.Size = new System.Drawing.Size(124, 15);
            labelControlTileLayoutInfo.TabIndex = 2;
            labelControlTileLayoutInfo.Text = "columns by rows";
            // 
            // groupControlTileProperties
            // 
            groupControlTileProperties.Controls.Add(labelControlTileVoidsValue);
            groupControlTileProperties.Controls.Add(labelControlTileVoids);
            groupControlTileProperties.Controls.Add(labelControlAllTileRangeValue);
            groupControlTileProperties.Controls.Add(labelControlAllTileRange);
            groupControlTileProperties.Controls.Add(labelControlWarningRange);
            groupControlTileProperties.Controls.Add(labelControlWarningDimensions);
            groupControlTileProperties.Controls.Add(labelControlTileRangeValue);
            groupControlTileProperties.Controls.Add(labelControlTileDimensionsValue);
            groupControlTileProperties.Controls.Add(labelControlTileFilespecValue);
            groupControlTileProperties.Controls.Add(labelControlTileRange);
            groupControlTileProperties.Controls.Add(labelControlTileDimensions);
            groupControlTileProperties.Controls.Add(labelControlTileFilespec);
            groupControlTileProperties.Location = new System.Drawing.Point(670, 404);
            groupControlTileProperties.Name = "groupControlTileProperties";
            groupControlTileProperties.Size = new System.Drawing.Size(380, 195);
            groupControlTileProperties.TabIndex = 6;
            groupControlTileProperties.Text = "Tile Properties";
            // 
            // labelControlTileVoidsValue
            // 
            labelControlTileVoidsValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            labelControlTileVoidsValue.Location = new System.Drawing.Point(89, 98);
            labelControlTileVoidsValue.Name = "labelControlTileVoidsValue";
            labelControlTileVoidsValue.Size = new System.Drawing.Size(277, 15);
            labelControlTileVoidsValue.TabIndex = 7;
            labelControlTileVoidsValue.Text = "-";
            // 
            // labelControlTileVoids
            // 
            labelControlTileVoids.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            labelControlTileVoids.Location = new System.Drawing.Point(14, 98);
            labelControlTileVoids.Name = "labelControlTileVoids";
            labelControlTileVoids.Size = new System.Drawing.Size(69, 15);
            labelControlTileVoids.TabIndex = 6;
            labelControlTileVoids.Text = "Voids:";
            // 
            // labelControlAllTileRangeValue
            // 
            labelControlAllTileRangeValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            labelControlAllTileRangeValue.Location = new System.Drawing.Point(89, 119);
            labelControlAllTileRangeValue.Name = "labelControlAllTileRangeValue";
            labelControlAllTileRangeValue.Size = new System.Drawing.Size(277, 15);
            labelControlAllTileRangeValue.TabIndex = 9;
            labelControlAllTileRangeValue.Text = "-";
            // 
            // labelControlAllTileRange
            // 
            labelControlAllTileRange.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            labelControlAllTileRange.Location = new System.Drawing.Point(14, 119);
            labelControlAllTileRange.Name = "labelControlAllTileRange";
            labelControlAllTileRange.Size = new System.Drawing.Size(69, 15);
            labelControlAllTileRange.TabIndex = 8;
            labelControlAllTileRange.Text = "All tile range:";
            // 
            // labelControlWarningRange
            // 
            labelControlWarningRange.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            labelControlWarningRange.Location = new System.Drawing.Point(14, 167);
            labelControlWarningRange.Name = "labelControlWarningRange";
            labelControlWarningRange.Size = new System.Drawing.Size(352, 15);
            labelControlWarningRange.TabIndex = 11;
            labelControlWarningRange.Text = "* Data must be clipped or normalized.";
            // 
            // labelControlWarningDimensions
            // 
            labelControlWarningDimensions.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            labelControlWarningDimensions.Location = new System.Drawing.Point(14, 146);
            labelControlWarningDimensions.Margin = new System.Windows.Forms.Padding(3, 9, 3, 3);
            labelControlWarningDimensions.Name = "labelControlWarningDimensions";
            labelControlWarningDimensions.Size = new System.Drawing.Size(352, 15);
            labelControlWarningDimensions.TabIndex = 10;
            labelControlWarningDimensions.Text = "* Invalid dimensions, cannot create output.";
            // 
            // labelControlTileRangeValue
            // 
            labelControlTileRangeValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            labelControlTileRangeValue.Location = new System.Drawing.Point(89, 77);
            labelControlTileRangeValue.Name = "labelControlTileRangeValue";
            labelControlTileRangeValue.Size = new System.Drawing.Size(277, 15);
            labelControlTileRangeValue.TabIndex = 5;
            labelControlTileRangeValue.Text = "-";
            // 
            // labelControlTileDimensionsValue
            // 
            labelControlTileDimensionsValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            labelControlTileDimensionsValue.Location = new System.Drawing.Point(89, 56);
            labelControlTileDimensionsValue.Name = "labelControlTileDimensionsValue";
            labelControlTileDimensionsValue.Size = new System.Drawing.Size(277, 15);
            labelControlTileDimensionsValue.TabIndex = 3;
            labelControlTileDimensionsValue.Text = "-";
            // 
            // labelControlTileFilespecValue
            // 
            labelControlTileFilespecValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            labelControlTileFilespecValue.Location = new System.Drawing.Point(89, 35);
            labelControlTileFilespecValue.Margin = new System.Windows.Forms.Padding(3, 3, 12, 3);
            labelControlTileFilespecValue.Name = "labelControlTileFilespecValue";
            labelControlTileFilespecValue.Size = new System.Drawing.Size(277, 15);
            labelControlTileFilespecValue.TabIndex = 1;
            labelControlTileFilespecValue.Text = "-";
            // 
            // labelControlTileRange
            // 
            labelControlTileRange.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            labelControlTileRange.Location = new System.Drawing.Point(14, 77);
            labelControlTileRange.Name = "labelControlTileRange";
            labelControlTileRange.Size = new System.Drawing.Size(69, 15);
            labelControlTileRange.TabIndex = 4;
            labelControlTileRange.Text = "Range:";
            // 
            // labelControlTileDimensions
            // 
            labelControlTileDimensions.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            labelControlTileDimensions.Location = new System.Drawing.Point(14, 56);
            labelControlTileDimensions.Name = "labelControlTileDimensions";
            labelControlTileDimensions.Size = new System.Drawing.Size(69, 15);
            labelControlTileDimensions.TabIndex = 2;
            labelControlTileDimensions.Text = "Dimensions:";
            // 
            // labelControlTileFilespec
            // 
            labelControlTileFilespec.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            labelControlTileFilespec.Location = new System.Drawing.Point(14, 35);
            labelControlTileFilespec.Margin = new System.Windows.Forms.Padding(12, 12, 3, 3);
            labelControlTileFilespec.Name = "labelControlTileFilespec";
            labelControlTileFilespec.Size = new System.Drawing.Size(69, 15);
            labelControlTileFilespec.TabIndex = 0;
            labelControlTileFilespec.Text = "Filespec:";
            // 
            // groupControlVoidFill
            // 
            groupControlVoidFill.Controls.Add(labelControlVoidCountValue);
            groupControlVoidFill.Controls.Add(labelControlVoidCount);
            groupControlVoidFill.Controls.Add(comboBoxEditVoidFillType);
            groupControlVoidFill.Controls.Add(labelControlVoidFillType);
            groupControlVoidFill.Controls.Add(buttonEditVoidFillProxyFilespec);
            groupControlVoidFill.Controls.Add(labelControlVoidFillProxy);
            groupControlVoidFill.Controls.Add(checkEditVoidFill);
            groupControlVoidFill.Location = new System.Drawing.Point(670, 173);
            groupControlVoidFill.Name = "groupControlVoidFill";
            groupControlVoidFill.Size = new System.Drawing.Size(380, 149);
            groupControlVoidFill.TabIndex = 4;
            groupControlVoidFill.Text = "Void Fill";
            // 
            // labelControlVoidCountValue
            // 
            labelControlVoidCountValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            labelControlVoidCountValue.Location = new System.Drawing.Point(89, 64);
            labelControlVoidCountValue.Margin = new System.Windows.Forms.Padding(3, 3, 12, 6);
            labelControlVoidCountValue.Name = "labelControlVoidCountValue";
            labelControlVoidCountValue.Size = new System.Drawing.Size(205, 15);
            labelControlVoidCountValue.TabIndex = 2;
            labelControlVoidCountValue.Text = "-";
            // 
            // labelControlVoidCount
            // 
            labelControlVoidCount.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            labelControlVoidCount.Location = new System.Drawing.Point(14, 64);
            labelControlVoidCount.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            labelControlVoidCount.Name = "labelControlVoidCount";
            labelControlVoidCount.Size = new System.Drawing.Size(69, 15);
            labelControlVoidCount.TabIndex = 1;
            labelControlVoidCount.Text = "Void count:";
            // 
            // comboBoxEditVoidFillType
            // 
            comboBoxEditVoidFillType.Location = new System.Drawing.Point(89, 88);
            comboBoxEditVoidFillType.Name = "comboBoxEditVoidFillType";
            comboBoxEditVoidFillType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            comboBoxEditVoidFillType.Size = new System.Drawing.Size(100, 20);
            comboBoxEditVoidFillType.TabIndex = 4;
            // 
            // labelControlVoidFillType
            // 
            labelControlVoidFillType.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            labelControlVoidFillType.Location = new System.Drawing.Point(14, 90);
            labelControlVoidFillType.Name = "labelControlVoidFillType";
            labelControlVoidFillType.Size = new System.Drawing.Size(69, 15);
            labelControlVoidFillType.TabIndex = 3;
            labelControlVoidFillType.Text = "Fill type:";
            // 
            // buttonEditVoidFillProxyFilespec
            // 
            buttonEditVoidFillProxyFilespec.Location = new System.Drawing.Point(89, 114);
            buttonEditVoidFillProxyFilespec.Margin = new System.Windows.Forms.Padding(3, 3, 12, 3);
            buttonEditVoidFillProxyFilespec.Name = "buttonEditVoidFillProxyFilespec";
            buttonEditVoidFillProxyFilespec.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            buttonEditVoidFillProxyFilespec.Size = new System.Drawing.Size(277, 20);
            buttonEditVoidFillProxyFilespec.TabIndex = 6;
            buttonEditVoidFillProxyFilespec.ButtonClick += buttonEditVoidFillProxyFilespec_ButtonClick;
            buttonEditVoidFillProxyFilespec.HelpRequested += buttonEditVoidFillProxyFilespec_HelpRequested;
            // 
            // labelControlVoidFillProxy
            // 
            labelControlVoidFillProxy.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            labelControlVoidFillProxy.Location = new System.Drawing.Point(14, 116);
            labelControlVoidFillProxy.Name = "labelControlVoidFillProxy";
            labelControlVoidFillProxy.Size = new System.Drawing.Size(69, 15);
            labelControlVoidFillProxy.TabIndex = 5;
            labelControlVoidFillProxy.Text = "Proxy:";
            // 
            // groupControlPostProcess
            // 
            groupControlPostProcess.Controls.Add(checkEditNormalize);
            groupControlPostProcess.Location = new System.Drawing.Point(670, 328);
            groupControlPostProcess.Name = "groupControlPostProcess";
            groupControlPostProcess.Size = new System.Drawing.Size(380, 70);
            groupControlPostProcess.TabIndex = 5;
            groupControlPostProcess.Text = "Post Process";
            // 
            // panelLegendGrey
            // 
            panelLegendGrey.BackColor = System.Drawing.Color.DarkGray;
            panelLegendGrey.Location = new System.Drawing.Point(670, 606);
            panelLegendGrey.Name = "panelLegendGrey";
            panelLegendGrey.Size = new System.Drawing.Size(15, 15);
            panelLegendGrey.TabIndex = 7;
            // 
            // labelControlLegendGrey
            // 
            labelControlLegendGrey.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            labelControlLegendGrey.Location = new System.Drawing.Point(691, 606);
            labelControlLegendGrey.Name = "labelControlLegendGrey";
            labelControlLegendGrey.Size = new System.Drawing.Size(80, 15);
            labelControlLegendGrey.TabIndex = 8;
            labelControlLegendGrey.Text = "Unused";
            // 
            // panelLegendGreen
            // 
            panelLegendGreen.BackColor = System.Drawing.Color.ForestGreen;
            panelLegendGreen.Location = new System.Drawing.Point(670, 627);
            panelLegendGreen.Name = "panelLegendGreen";
            panelLegendGreen.Size = new System.Drawing.Size(15, 15);
            panelLegendGreen.TabIndex = 9;
            // 
            // labelControlLegendGreen
            // 
            labelControlLegendGreen.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            labelControlLegendGreen.Location = new System.Drawing.Point(691, 627);
            labelControlLegendGreen.Name = "labelControlLegendGreen";
            labelControlLegendGreen.Size = new System.Drawing.Size(80, 15);
            labelControlLegendGreen.TabIndex = 10;
            labelControlLegendGreen.Text = "New / Clear";
            // 
            // panelLegendYellow
            // 
            panelLegendYellow.BackColor = System.Drawing.Color.DarkKhaki;
            panelLegendYellow.Location = new System.Drawing.Point(777, 627);
            panelLegendYellow.Name = "panelLegendYellow";
            panelLegendYellow.Size = new System.Drawing.Size(15, 15);
            panelLegendYellow.TabIndex = 13;
            // 
            // panel2
            // 
            panel2.BackColor = System.Drawing.Color.Goldenrod;
            panel2.Location = new System.Drawing.Point(884, 606);
            panel2.Name = "panel2";
            panel2.Size = new System.Drawing.Size(15, 15);
            panel2.TabIndex = 15;
            // 
            // labelControlLegendYellow
            // 
            labelControlLegendYellow.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            labelControlLegendYellow.Location = new System.Drawing.Point(798, 627);
            labelControlLegendYellow.Name = "labelControlLegendYellow";
            labelControlLegendYellow.Size = new System.Drawing.Size(80, 15);
            labelControlLegendYellow.TabIndex = 14;
            labelControlLegendYellow.Text = "Out of Range";
            // 
            // labelControlLegendOrange
            // 
            labelControlLegendOrange.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            labelControlLegendOrange.Location = new System.Drawing.Point(905, 606);
            labelControlLegendOrange.Name = "labelControlLegendOrange";
            labelControlLegendOrange.Size = new System.Drawing.Size(80, 15);
            labelControlLegendOrange.TabIndex = 16;
            labelControlLegendOrange.Text = "Has Voids";
            // 
            // panelLegendRed
            // 
            panelLegendRed.BackColor = System.Drawing.Color.IndianRed;
            panelLegendRed.Location = new System.Drawing.Point(884, 627);
            panelLegendRed.Name = "panelLegendRed";
            panelLegendRed.Size = new System.Drawing.Size(15, 15);
            panelLegendRed.TabIndex = 17;
            // 
            // labelControlLegendRed
            // 
            labelControlLegendRed.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            labelControlLegendRed.Location = new System.Drawing.Point(905, 627);
            labelControlLegendRed.Name = "labelControlLegendRed";
            labelControlLegendRed.Size = new System.Drawing.Size(80, 15);
            labelControlLegendRed.TabIndex = 18;
            labelControlLegendRed.Text = "Bad Dimensions";
            // 
            // panelLegendBlue
            // 
            panelLegendBlue.BackColor = System.Drawing.Color.CornflowerBlue;
            panelLegendBlue.Location = new System.Drawing.Point(777, 606);
            panelLegendBlue.Name = "panelLegendBlue";
            panelLegendBlue.Size = new System.Drawing.Size(15, 15);
            panelLegendBlue.TabIndex = 11;
            // 
            // labelControlLegendBlue
            // 
            labelControlLegendBlue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            labelControlLegendBlue.Location = new System.Drawing.Point(798, 606);
            labelControlLegendBlue.Name = "labelControlLegendBlue";
            labelControlLegendBlue.Size = new System.Drawing.Size(80, 15);
            labelControlLegendBlue.TabIndex = 12;
            labelControlLegendBlue.Text = "Loaded OK";
            // 
            // doublebufferPanelPreviewTile
            // 
            doublebufferPanelPreviewTile.Location = new System.Drawing.Point(1063, 156);
            doublebufferPanelPreviewTile.Margin = new System.Windows.Forms.Padding(15, 3, 3, 3);
            doublebufferPanelPreviewTile.Name = "doublebufferPanelPreviewTile";
            doublebufferPanelPreviewTile.Size = new System.Drawing.Size(PREVIEW_RESOLUTION, PREVIEW_RESOLUTION);
            doublebufferPanelPreviewTile.TabIndex = 19;
            doublebufferPanelPreviewTile.HelpRequested += doublebufferPanelPreviewTile_HelpRequested;
            // 
            // doublebufferPanelPreviewFinal
            // 
            doublebufferPanelPreviewFinal.Location = new System.Drawing.Point(1063, 402);
            doublebufferPanelPreviewFinal.Margin = new System.Windows.Forms.Padding(15, 3, 3, 3);
            doublebufferPanelPreviewFinal.Name = "doublebufferPanelPreviewFinal";
            doublebufferPanelPreviewFinal.Size = new System.Drawing.Size(PREVIEW_RESOLUTION, PREVIEW_RESOLUTION);
            doublebufferPanelPreviewFinal.TabIndex = 20;
            doublebufferPanelPreviewFinal.HelpRequested += doublebufferPanelPreviewFinal_HelpRequested;
            // 
            // xformImportTile
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1315, 664);
            Controls.Add(doublebufferPanelPreviewFinal);
            Controls.Add(doublebufferPanelPreviewTile);
            Controls.Add(labelControlLegendBlue);
            Controls.Add(panelLegendBlue);
            Controls.Add(labelControlLegendRed);
            Controls.Add(panelLegendRed);
            Controls.Add(labelControlLegendOrange);
            Controls.Add(labelControlLegendYellow);
            Controls.Add(panel2);
            Controls.Add(panelLegendYellow);
            Controls.Add(labelControlLegendGreen);
            Controls.Add(panelLegendGreen);
            Controls.Add(labelControlLegendGrey);
            Controls.Add(panelLegendGrey);
            Controls.Add(groupControlPostProcess);
            Controls.Add(groupControlVoidFill);
            Controls.Add(groupControlTileProperties);
            Controls.Add(groupControlTileControl);
            Controls.Add(tileControlMain);
            Controls.Add(simpleButtonCancel);
            Controls.Add(simpleButtonOK);
            Name = "xformImportTile";
            Text = "Tile Import";
            Load += xformTileImport_Load;
            Shown += xformTileImport_Shown;
            ((System.ComponentModel.ISupportInitialize)comboBoxEditTileLayout.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEditNormalize.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEditVoidFill.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)groupControlTileControl).EndInit();
            groupControlTileControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)groupControlTileProperties).EndInit();
            groupControlTileProperties.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)groupControlVoidFill).EndInit();
            groupControlVoidFill.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)comboBoxEditVoidFillType.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)buttonEditVoidFillProxyFilespec.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)groupControlPostProcess).EndInit();
            groupControlPostProcess.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion

        #region - XtraForm Members -


        #endregion - XtraForm Members -
    }
}
