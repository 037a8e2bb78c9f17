namespace QUAMERA.HMES.Unreal
{
    internal partial class xformUnrealLandscapeSizes
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support
        /// </summary>
        private void InitializeComponent()
        {
            this.labelControlWidth = new DevExpress.XtraEditors.LabelControl();
            this.labelControlLength = new DevExpress.XtraEditors.LabelControl();
            this.labelControlInfoResolution = new DevExpress.XtraEditors.LabelControl();
            this.labelControlInfoResolutionValue = new DevExpress.XtraEditors.LabelControl();
            this.labelControlInfoTotalComponents = new DevExpress.XtraEditors.LabelControl();
            this.labelControlInfoTotalComponentsValue = new DevExpress.XtraEditors.LabelControl();
            this.labelControlInfoComponentSizeValue = new DevExpress.XtraEditors.LabelControl();
            this.labelControlInfoComponentSize = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonClose = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonReset = new DevExpress.XtraEditors.SimpleButton();
            this.checkEditLocked = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditSizesAll = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditSizesRecommended = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditSizesWorldComposition = new DevExpress.XtraEditors.CheckEdit();
            this.gridControlWidth = new DevExpress.XtraGrid.GridControl();
            this.gridViewWidth = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridControlLength = new DevExpress.XtraGrid.GridControl();
            this.gridViewLength = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.searchControlWidth = new DevExpress.XtraEditors.SearchControl();
            this.panelControlContainer = new DevExpress.XtraEditors.PanelControl();
            this.simpleButtonCopy = new DevExpress.XtraEditors.SimpleButton();
            this.checkEditSizesWorldPartition = new DevExpress.XtraEditors.CheckEdit();
            this.labelControlFormula = new DevExpress.XtraEditors.LabelControl();
            this.labelControlFormulaText = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditLocked.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditSizesAll.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditSizesRecommended.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditSizesWorldComposition.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlLength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewLength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchControlWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlContainer)).BeginInit();
            this.panelControlContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditSizesWorldPartition.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControlWidth
            // 
            this.labelControlWidth.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlWidth.Location = new System.Drawing.Point(9, 9);
            this.labelControlWidth.Margin = new System.Windows.Forms.Padding(6, 9, 3, 3);
            this.labelControlWidth.Name = "labelControlWidth";
            this.labelControlWidth.Size = new System.Drawing.Size(49, 15);
            this.labelControlWidth.TabIndex = 0;
            this.labelControlWidth.Text = "Width:";
            // 
            // labelControlLength
            // 
            this.labelControlLength.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlLength.Location = new System.Drawing.Point(295, 9);
            this.labelControlLength.Name = "labelControlLength";
            this.labelControlLength.Size = new System.Drawing.Size(49, 15);
            this.labelControlLength.TabIndex = 3;
            this.labelControlLength.Text = "Length:";
            // 
            // labelControlInfoResolution
            // 
            this.labelControlInfoResolution.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlInfoResolution.Location = new System.Drawing.Point(9, 268);
            this.labelControlInfoResolution.Margin = new System.Windows.Forms.Padding(3, 9, 3, 0);
            this.labelControlInfoResolution.Name = "labelControlInfoResolution";
            this.labelControlInfoResolution.Size = new System.Drawing.Size(99, 15);
            this.labelControlInfoResolution.TabIndex = 6;
            this.labelControlInfoResolution.Text = "Resolution:";
            // 
            // labelControlInfoResolutionValue
            // 
            this.labelControlInfoResolutionValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlInfoResolutionValue.Location = new System.Drawing.Point(114, 268);
            this.labelControlInfoResolutionValue.Name = "labelControlInfoResolutionValue";
            this.labelControlInfoResolutionValue.Size = new System.Drawing.Size(461, 15);
            this.labelControlInfoResolutionValue.TabIndex = 7;
            this.labelControlInfoResolutionValue.Text = "-";
            this.labelControlInfoResolutionValue.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequestedResolution);
            // 
            // labelControlInfoTotalComponents
            // 
            this.labelControlInfoTotalComponents.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlInfoTotalComponents.Location = new System.Drawing.Point(9, 310);
            this.labelControlInfoTotalComponents.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.labelControlInfoTotalComponents.Name = "labelControlInfoTotalComponents";
            this.labelControlInfoTotalComponents.Size = new System.Drawing.Size(99, 15);
            this.labelControlInfoTotalComponents.TabIndex = 10;
            this.labelControlInfoTotalComponents.Text = "Total components:";
            // 
            // labelControlInfoTotalComponentsValue
            // 
            this.labelControlInfoTotalComponentsValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlInfoTotalComponentsValue.Location = new System.Drawing.Point(114, 310);
            this.labelControlInfoTotalComponentsValue.Name = "labelControlInfoTotalComponentsValue";
            this.labelControlInfoTotalComponentsValue.Size = new System.Drawing.Size(461, 15);
            this.labelControlInfoTotalComponentsValue.TabIndex = 11;
            this.labelControlInfoTotalComponentsValue.Text = "-";
            this.labelControlInfoTotalComponentsValue.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequestedTotalComponents);
            // 
            // labelControlInfoComponentSizeValue
            // 
            this.labelControlInfoComponentSizeValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlInfoComponentSizeValue.Location = new System.Drawing.Point(114, 289);
            this.labelControlInfoComponentSizeValue.Name = "labelControlInfoComponentSizeValue";
            this.labelControlInfoComponentSizeValue.Size = new System.Drawing.Size(461, 15);
            this.labelControlInfoComponentSizeValue.TabIndex = 9;
            this.labelControlInfoComponentSizeValue.Text = "-";
            this.labelControlInfoComponentSizeValue.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequestedComponentSize);
            // 
            // labelControlInfoComponentSize
            // 
            this.labelControlInfoComponentSize.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlInfoComponentSize.Location = new System.Drawing.Point(9, 289);
            this.labelControlInfoComponentSize.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.labelControlInfoComponentSize.Name = "labelControlInfoComponentSize";
            this.labelControlInfoComponentSize.Size = new System.Drawing.Size(99, 15);
            this.labelControlInfoComponentSize.TabIndex = 8;
            this.labelControlInfoComponentSize.Text = "Component size:";
            // 
            // simpleButtonOK
            // 
            this.simpleButtonOK.Location = new System.Drawing.Point(610, 18);
            this.simpleButtonOK.Name = "simpleButtonOK";
            this.simpleButtonOK.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonOK.TabIndex = 0;
            this.simpleButtonOK.Text = "OK";
            this.simpleButtonOK.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequestedOK);
            // 
            // simpleButtonCancel
            // 
            this.simpleButtonCancel.Location = new System.Drawing.Point(610, 47);
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonCancel.TabIndex = 1;
            this.simpleButtonCancel.Text = "Cancel";
            this.simpleButtonCancel.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequestedCancel);
            // 
            // simpleButtonClose
            // 
            this.simpleButtonClose.Location = new System.Drawing.Point(610, 76);
            this.simpleButtonClose.Name = "simpleButtonClose";
            this.simpleButtonClose.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonClose.TabIndex = 2;
            this.simpleButtonClose.Text = "Close";
            this.simpleButtonClose.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequestedClose);
            // 
            // simpleButtonReset
            // 
            this.simpleButtonReset.Location = new System.Drawing.Point(610, 105);
            this.simpleButtonReset.Name = "simpleButtonReset";
            this.simpleButtonReset.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonReset.TabIndex = 3;
            this.simpleButtonReset.Text = "Reset";
            this.simpleButtonReset.Click += new System.EventHandler(this.OnResetClick);
            this.simpleButtonReset.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequestedReset);
            // 
            // checkEditLocked
            // 
            this.checkEditLocked.Location = new System.Drawing.Point(295, 30);
            this.checkEditLocked.Name = "checkEditLocked";
            this.checkEditLocked.Properties.Caption = "Lock aspect ratio";
            this.checkEditLocked.Size = new System.Drawing.Size(110, 20);
            this.checkEditLocked.TabIndex = 4;
            this.checkEditLocked.CheckedChanged += new System.EventHandler(this.OnLockedCheckedChanged);
            this.checkEditLocked.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequestedLocked);
            // 
            // checkEditSizesAll
            // 
            this.checkEditSizesAll.Location = new System.Drawing.Point(21, 20);
            this.checkEditSizesAll.Name = "checkEditSizesAll";
            this.checkEditSizesAll.Properties.Caption = "All Sizes";
            this.checkEditSizesAll.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.checkEditSizesAll.Properties.RadioGroupIndex = 0;
            this.checkEditSizesAll.Size = new System.Drawing.Size(70, 20);
            this.checkEditSizesAll.TabIndex = 5;
            this.checkEditSizesAll.TabStop = false;
            this.checkEditSizesAll.CheckedChanged += new System.EventHandler(this.OnSizesAllCheckedChanged);
            this.checkEditSizesAll.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequestedSizesAll);
            // 
            // checkEditSizesRecommended
            // 
            this.checkEditSizesRecommended.Location = new System.Drawing.Point(97, 20);
            this.checkEditSizesRecommended.Name = "checkEditSizesRecommended";
            this.checkEditSizesRecommended.Properties.Caption = "Recommended Sizes";
            this.checkEditSizesRecommended.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.checkEditSizesRecommended.Properties.RadioGroupIndex = 0;
            this.checkEditSizesRecommended.Size = new System.Drawing.Size(130, 20);
            this.checkEditSizesRecommended.TabIndex = 6;
            this.checkEditSizesRecommended.TabStop = false;
            this.checkEditSizesRecommended.CheckedChanged += new System.EventHandler(this.OnSizesRecommendedCheckedChanged);
            this.checkEditSizesRecommended.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequestedSizesRecommended);
            // 
            // checkEditSizesWorldComposition
            // 
            this.checkEditSizesWorldComposition.Location = new System.Drawing.Point(233, 20);
            this.checkEditSizesWorldComposition.Name = "checkEditSizesWorldComposition";
            this.checkEditSizesWorldComposition.Properties.Caption = "World Composition Sizes";
            this.checkEditSizesWorldComposition.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.checkEditSizesWorldComposition.Properties.RadioGroupIndex = 0;
            this.checkEditSizesWorldComposition.Size = new System.Drawing.Size(148, 20);
            this.checkEditSizesWorldComposition.TabIndex = 7;
            this.checkEditSizesWorldComposition.TabStop = false;
            this.checkEditSizesWorldComposition.CheckedChanged += new System.EventHandler(this.OnSizesWorldCompositionCheckedChanged);
            this.checkEditSizesWorldComposition.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequestedSizesWorldComposition);
            // 
            // gridControlWidth
            // 
            this.gridControlWidth.Location = new System.Drawing.Point(9, 56);
            this.gridControlWidth.MainView = this.gridViewWidth;
            this.gridControlWidth.Name = "gridControlWidth";
            this.gridControlWidth.Size = new System.Drawing.Size(280, 200);
            this.gridControlWidth.TabIndex = 2;
            this.gridControlWidth.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewWidth});
            this.gridControlWidth.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequestedWidth);
            // 
            // gridViewWidth
            // 
            this.gridViewWidth.GridControl = this.gridControlWidth;
            this.gridViewWidth.Name = "gridViewWidth";
            this.gridViewWidth.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this.OnGridViewWidthRowClick);
            // 
            // gridControlLength
            // 
            this.gridControlLength.Location = new System.Drawing.Point(295, 56);
            this.gridControlLength.MainView = this.gridViewLength;
            this.gridControlLength.Name = "gridControlLength";
            this.gridControlLength.Size = new System.Drawing.Size(280, 200);
            this.gridControlLength.TabIndex = 5;
            this.gridControlLength.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewLength});
            this.gridControlLength.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequestedLength);
            // 
            // gridViewLength
            // 
            this.gridViewLength.GridControl = this.gridControlLength;
            this.gridViewLength.Name = "gridViewLength";
            this.gridViewLength.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this.OnGridViewLengthRowClick);
            // 
            // searchControlWidth
            // 
            this.searchControlWidth.Location = new System.Drawing.Point(9, 30);
            this.searchControlWidth.Name = "searchControlWidth";
            this.searchControlWidth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Repository.ClearButton(),
            new DevExpress.XtraEditors.Repository.SearchButton()});
            this.searchControlWidth.Size = new System.Drawing.Size(280, 20);
            this.searchControlWidth.TabIndex = 1;
            this.searchControlWidth.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequestedSearch);
            // 
            // panelControlContainer
            // 
            this.panelControlContainer.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControlContainer.Controls.Add(this.labelControlFormulaText);
            this.panelControlContainer.Controls.Add(this.labelControlFormula);
            this.panelControlContainer.Controls.Add(this.searchControlWidth);
            this.panelControlContainer.Controls.Add(this.gridControlLength);
            this.panelControlContainer.Controls.Add(this.labelControlWidth);
            this.panelControlContainer.Controls.Add(this.gridControlWidth);
            this.panelControlContainer.Controls.Add(this.labelControlLength);
            this.panelControlContainer.Controls.Add(this.labelControlInfoResolution);
            this.panelControlContainer.Controls.Add(this.labelControlInfoTotalComponents);
            this.panelControlContainer.Controls.Add(this.labelControlInfoComponentSize);
            this.panelControlContainer.Controls.Add(this.labelControlInfoComponentSizeValue);
            this.panelControlContainer.Controls.Add(this.checkEditLocked);
            this.panelControlContainer.Controls.Add(this.labelControlInfoTotalComponentsValue);
            this.panelControlContainer.Controls.Add(this.labelControlInfoResolutionValue);
            this.panelControlContainer.Location = new System.Drawing.Point(12, 45);
            this.panelControlContainer.Name = "panelControlContainer";
            this.panelControlContainer.Size = new System.Drawing.Size(585, 358);
            this.panelControlContainer.TabIndex = 9;
            // 
            // simpleButtonCopy
            // 
            this.simpleButtonCopy.Location = new System.Drawing.Point(610, 134);
            this.simpleButtonCopy.Name = "simpleButtonCopy";
            this.simpleButtonCopy.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonCopy.TabIndex = 4;
            this.simpleButtonCopy.Text = "Copy";
            this.simpleButtonCopy.Click += new System.EventHandler(this.OnCopyClick);
            // 
            // checkEditSizesWorldPartition
            // 
            this.checkEditSizesWorldPartition.Location = new System.Drawing.Point(387, 20);
            this.checkEditSizesWorldPartition.Name = "checkEditSizesWorldPartition";
            this.checkEditSizesWorldPartition.Properties.Caption = "World Partition Sizes";
            this.checkEditSizesWorldPartition.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.checkEditSizesWorldPartition.Properties.RadioGroupIndex = 0;
            this.checkEditSizesWorldPartition.Size = new System.Drawing.Size(148, 20);
            this.checkEditSizesWorldPartition.TabIndex = 8;
            this.checkEditSizesWorldPartition.TabStop = false;
            this.checkEditSizesWorldPartition.CheckedChanged += new System.EventHandler(this.OnSizesWorldPartitionCheckedChanged);
            this.checkEditSizesWorldPartition.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequestedSizesWorldPartition);
            // 
            // labelControlFormula
            // 
            this.labelControlFormula.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlFormula.Location = new System.Drawing.Point(9, 331);
            this.labelControlFormula.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.labelControlFormula.Name = "labelControlFormula";
            this.labelControlFormula.Size = new System.Drawing.Size(99, 15);
            this.labelControlFormula.TabIndex = 12;
            this.labelControlFormula.Text = "Formula:";
            // 
            // labelControlFormulaText
            // 
            this.labelControlFormulaText.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlFormulaText.Location = new System.Drawing.Point(114, 331);
            this.labelControlFormulaText.Name = "labelControlFormulaText";
            this.labelControlFormulaText.Size = new System.Drawing.Size(461, 15);
            this.labelControlFormulaText.TabIndex = 13;
            this.labelControlFormulaText.Text = "-";
            // 
            // xformUnrealLandscapeSizes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(703, 417);
            this.Controls.Add(this.checkEditSizesWorldPartition);
            this.Controls.Add(this.simpleButtonCopy);
            this.Controls.Add(this.panelControlContainer);
            this.Controls.Add(this.checkEditSizesWorldComposition);
            this.Controls.Add(this.checkEditSizesRecommended);
            this.Controls.Add(this.checkEditSizesAll);
            this.Controls.Add(this.simpleButtonReset);
            this.Controls.Add(this.simpleButtonClose);
            this.Controls.Add(this.simpleButtonCancel);
            this.Controls.Add(this.simpleButtonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "xformUnrealLandscapeSizes";
            this.Text = "Unreal Engine Landscape Sizes";
            this.Load += new System.EventHandler(this.OnLoad);
            this.Shown += new System.EventHandler(this.OnShown);
            ((System.ComponentModel.ISupportInitialize)(this.checkEditLocked.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditSizesAll.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditSizesRecommended.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditSizesWorldComposition.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlLength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewLength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchControlWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlContainer)).EndInit();
            this.panelControlContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEditSizesWorldPartition.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControlWidth;
        private DevExpress.XtraEditors.LabelControl labelControlLength;
        private DevExpress.XtraEditors.LabelControl labelControlInfoResolution;
        private DevExpress.XtraEditors.LabelControl labelControlInfoResolutionValue;
        private DevExpress.XtraEditors.LabelControl labelControlInfoTotalComponents;
        private DevExpress.XtraEditors.LabelControl labelControlInfoTotalComponentsValue;
        private DevExpress.XtraEditors.LabelControl labelControlInfoComponentSizeValue;
        private DevExpress.XtraEditors.LabelControl labelControlInfoComponentSize;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
        private DevExpress.XtraEditors.SimpleButton simpleButtonClose;
        private DevExpress.XtraEditors.SimpleButton simpleButtonReset;
        private DevExpress.XtraEditors.CheckEdit checkEditLocked;
        private DevExpress.XtraEditors.CheckEdit checkEditSizesAll;
        private DevExpress.XtraEditors.CheckEdit checkEditSizesRecommended;
        private DevExpress.XtraEditors.CheckEdit checkEditSizesWorldComposition;
        private DevExpress.XtraGrid.GridControl gridControlWidth;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewWidth;
        private DevExpress.XtraGrid.GridControl gridControlLength;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewLength;
        private DevExpress.XtraEditors.SearchControl searchControlWidth;
        private DevExpress.XtraEditors.PanelControl panelControlContainer;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCopy;
        private DevExpress.XtraEditors.CheckEdit checkEditSizesWorldPartition;
        private DevExpress.XtraEditors.LabelControl labelControlFormulaText;
        private DevExpress.XtraEditors.LabelControl labelControlFormula;
    }
}
