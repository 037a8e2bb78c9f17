namespace QUAMERA.HMES.Editor.Function
{
	partial class xUCLayoutPlanner : DevExpress.XtraEditors.XtraUserControl
	{
		private void DisposeCore()
		{
			if (m_imageCollectionMain != null)
			{
				m_imageCollectionMain.Dispose();
			}
			DevExpress.LookAndFeel.UserLookAndFeel.Default.StyleChanged -= new System.EventHandler(this.DevExpressLookAndFeel_DefaultStyleChanged);
		}
		#region Component Designer generated code

		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				DisposeCore();
			}

			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}

			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
            components = new System.ComponentModel.Container();
            labelControlTitle = new DevExpress.XtraEditors.LabelControl();
            barManagerMain = new DevExpress.XtraBars.BarManager(components);
            barToolbarMain = new DevExpress.XtraBars.Bar();
            standaloneBarDockControlMain = new DevExpress.XtraBars.StandaloneBarDockControl();
            barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            labelControlName = new DevExpress.XtraEditors.LabelControl();
            textEditName = new DevExpress.XtraEditors.TextEdit();
            labelControlTexture = new DevExpress.XtraEditors.LabelControl();
            comboBoxEditTexture = new DevExpress.XtraEditors.ComboBoxEdit();
            labelControlGroup = new DevExpress.XtraEditors.LabelControl();
            spinEditGroup = new DevExpress.XtraEditors.SpinEdit();
            labelControlComment = new DevExpress.XtraEditors.LabelControl();
            textEditComment = new DevExpress.XtraEditors.TextEdit();
            checkEditIsVisible = new DevExpress.XtraEditors.CheckEdit();
            labelControlLocationX = new DevExpress.XtraEditors.LabelControl();
            spinEditLocationX = new DevExpress.XtraEditors.SpinEdit();
            labelControlLocationY = new DevExpress.XtraEditors.LabelControl();
            spinEditLocationY = new DevExpress.XtraEditors.SpinEdit();
            labelControlLocationZ = new DevExpress.XtraEditors.LabelControl();
            spinEditLocationZ = new DevExpress.XtraEditors.SpinEdit();
            labelControlRotationX = new DevExpress.XtraEditors.LabelControl();
            spinEditRotationX = new DevExpress.XtraEditors.SpinEdit();
            labelControlRotationY = new DevExpress.XtraEditors.LabelControl();
            spinEditRotationY = new DevExpress.XtraEditors.SpinEdit();
            labelControlRotationZ = new DevExpress.XtraEditors.LabelControl();
            spinEditRotationZ = new DevExpress.XtraEditors.SpinEdit();
            labelControlScaleX = new DevExpress.XtraEditors.LabelControl();
            spinEditScaleX = new DevExpress.XtraEditors.SpinEdit();
            labelControlScaleY = new DevExpress.XtraEditors.LabelControl();
            spinEditScaleY = new DevExpress.XtraEditors.SpinEdit();
            labelControlScaleZ = new DevExpress.XtraEditors.LabelControl();
            spinEditScaleZ = new DevExpress.XtraEditors.SpinEdit();
            trackBarControlLocationX = new DevExpress.XtraEditors.TrackBarControl();
            trackBarControlLocationY = new DevExpress.XtraEditors.TrackBarControl();
            trackBarControlLocationZ = new DevExpress.XtraEditors.TrackBarControl();
            trackBarControlRotationX = new DevExpress.XtraEditors.TrackBarControl();
            trackBarControlRotationY = new DevExpress.XtraEditors.TrackBarControl();
            trackBarControlRotationZ = new DevExpress.XtraEditors.TrackBarControl();
            trackBarControlScaleX = new DevExpress.XtraEditors.TrackBarControl();
            trackBarControlScaleY = new DevExpress.XtraEditors.TrackBarControl();
            trackBarControlScaleZ = new DevExpress.XtraEditors.TrackBarControl();
            checkEditLimitLocation = new DevExpress.XtraEditors.CheckEdit();
            checkEditLockScale = new DevExpress.XtraEditors.CheckEdit();
            listBoxControlItems = new DevExpress.XtraEditors.ListBoxControl();
            panelControl1 = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)barManagerMain).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEditName.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEditTexture.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)spinEditGroup.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEditComment.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEditIsVisible.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)spinEditLocationX.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)spinEditLocationY.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)spinEditLocationZ.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)spinEditRotationX.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)spinEditRotationY.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)spinEditRotationZ.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)spinEditScaleX.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)spinEditScaleY.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)spinEditScaleZ.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)trackBarControlLocationX).BeginInit();
            ((System.ComponentModel.ISupportInitialize)trackBarControlLocationX.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)trackBarControlLocationY).BeginInit();
            ((System.ComponentModel.ISupportInitialize)trackBarControlLocationY.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)trackBarControlLocationZ).BeginInit();
            ((System.ComponentModel.ISupportInitialize)trackBarControlLocationZ.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)trackBarControlRotationX).BeginInit();
            ((System.ComponentModel.ISupportInitialize)trackBarControlRotationX.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)trackBarControlRotationY).BeginInit();
            ((System.ComponentModel.ISupportInitialize)trackBarControlRotationY.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)trackBarControlRotationZ).BeginInit();
            ((System.ComponentModel.ISupportInitialize)trackBarControlRotationZ.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)trackBarControlScaleX).BeginInit();
            ((System.ComponentModel.ISupportInitialize)trackBarControlScaleX.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)trackBarControlScaleY).BeginInit();
            ((System.ComponentModel.ISupportInitialize)trackBarControlScaleY.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)trackBarControlScaleZ).BeginInit();
            ((System.ComponentModel.ISupportInitialize)trackBarControlScaleZ.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEditLimitLocation.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEditLockScale.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)listBoxControlItems).BeginInit();
            ((System.ComponentModel.ISupportInitialize)panelControl1).BeginInit();
            panelControl1.SuspendLayout();
            SuspendLayout();
            // 
            // labelControlTitle
            // 
            labelControlTitle.Appearance.Options.UseTextOptions = true;
            labelControlTitle.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            labelControlTitle.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            labelControlTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            labelControlTitle.Dock = System.Windows.Forms.DockStyle.Top;
            labelControlTitle.Location = new System.Drawing.Point(0, 0);
            labelControlTitle.Name = "labelControlTitle";
            labelControlTitle.Size = new System.Drawing.Size(400, 27);
            labelControlTitle.TabIndex = 0;
            labelControlTitle.Text = "LAYOUT PLANNER";
            // 
            // barManagerMain
            // 
            barManagerMain.Bars.AddRange(new DevExpress.XtraBars.Bar[]{ barToolbarMain });
            barManagerMain.DockControls.Add(barDockControlTop);
            barManagerMain.DockControls.Add(barDockControlBottom);
            barManagerMain.DockControls.Add(barDockControlLeft);
            barManagerMain.DockControls.Add(barDockControlRight);
            barManagerMain.DockControls.Add(this.standaloneBarDockControlMain);
            barManagerMain.Form = this;
            // 
            // barToolbarMain
            // 
            barToolbarMain.BarName = "Tools";
            barToolbarMain.DockCol = 0;
            barToolbarMain.DockRow = 0;
            barToolbarMain.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            barToolbarMain.FloatLocation = new System.Drawing.Point(397, 487);
            barToolbarMain.StandaloneBarDockControl = this.standaloneBarDockControlMain;
            barToolbarMain.Text = "Tools";
            // 
            // standaloneBarDockControlMain
            // 
            this.standaloneBarDockControlMain.AutoSize = true;
            this.standaloneBarDockControlMain.CausesValidation = false;
            this.standaloneBarDockControlMain.Dock = System.Windows.Forms.DockStyle.Top;
            this.standaloneBarDockControlMain.Location = new System.Drawing.Point(0, 27);
            this.standaloneBarDockControlMain.Manager = barManagerMain;
            this.standaloneBarDockControlMain.Margin = new System.Windows.Forms.Padding(3, 3, 3, 6);
            this.standaloneBarDockControlMain.Name = "standaloneBarDockControlMain";
            this.standaloneBarDockControlMain.Size = new System.Drawing.Size(400, 20);
            this.standaloneBarDockControlMain.Text = "standaloneBarDockControl1";
            // 
            // barDockControlTop
            // 
            barDockControlTop.CausesValidation = false;
            barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            barDockControlTop.Location = new System.Drawing.Point(0, 0);
            barDockControlTop.Manager = barManagerMain;
            barDockControlTop.Size = new System.Drawing.Size(400, 0);
            // 
            // barDockControlBottom
            // 
            barDockControlBottom.CausesValidation = false;
            barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            barDockControlBottom.Location = new System.Drawing.Point(0, 815);
            barDockControlBottom.Manager = barManagerMain;
            barDockControlBottom.Size = new System.Drawing.Size(400, 0);
            // 
            // barDockControlLeft
            // 
            barDockControlLeft.CausesValidation = false;
            barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            barDockControlLeft.Manager = barManagerMain;
            barDockControlLeft.Size = new System.Drawing.Size(0, 815);
            // 
            // barDockControlRight
            // 
            barDockControlRight.CausesValidation = false;
            barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            barDockControlRight.Location = new System.Drawing.Point(400, 0);
            barDockControlRight.Manager = barManagerMain;
            barDockControlRight.Size = new System.Drawing.Size(0, 815);
            // 
            // labelControlName
            // 
            labelControlName.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            labelControlName.Location = new System.Drawing.Point(8, 10);
            labelControlName.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            labelControlName.Name = "labelControlName";
            labelControlName.Size = new System.Drawing.Size(65, 15);
            labelControlName.TabIndex = 0;
            labelControlName.Text = "Name:";
            // 
            // textEditName
            // 
            textEditName.Location = new System.Drawing.Point(79, 8);
            textEditName.MenuManager = barManagerMain;
            textEditName.Name = "textEditName";
            textEditName.Size = new System.Drawing.Size(297, 20);
            textEditName.TabIndex = 1;
            textEditName.TextChanged += textEditName_TextChanged;
            // 
            // labelControlTexture
            // 
            labelControlTexture.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            labelControlTexture.Location = new System.Drawing.Point(8, 36);
            labelControlTexture.Name = "labelControlTexture";
            labelControlTexture.Size = new System.Drawing.Size(65, 15);
            labelControlTexture.TabIndex = 2;
            labelControlTexture.Text = "Texture:";
            // 
            // comboBoxEditTexture
            // 
            comboBoxEditTexture.Location = new System.Drawing.Point(79, 34);
            comboBoxEditTexture.MenuManager = barManagerMain;
            comboBoxEditTexture.Name = "comboBoxEditTexture";
            comboBoxEditTexture.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            comboBoxEditTexture.Size = new System.Drawing.Size(297, 20);
            comboBoxEditTexture.TabIndex = 3;
            comboBoxEditTexture.SelectedIndexChanged += comboBoxEditTexture_SelectedIndexChanged;
            // 
            // labelControlGroup
            // 
            labelControlGroup.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            labelControlGroup.Location = new System.Drawing.Point(8, 62);
            labelControlGroup.Name = "labelControlGroup";
            labelControlGroup.Size = new System.Drawing.Size(65, 15);
            labelControlGroup.TabIndex = 4;
            labelControlGroup.Text = "Group:";
            // 
            // spinEditGroup
            // 
            spinEditGroup.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinEditGroup.Location = new System.Drawing.Point(79, 60);
            spinEditGroup.MenuManager = barManagerMain;
            spinEditGroup.Name = "spinEditGroup";
            spinEditGroup.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            spinEditGroup.Size = new System.Drawing.Size(75, 20);
            spinEditGroup.TabIndex = 5;
            spinEditGroup.ValueChanged += spinEditGroup_ValueChanged;
            // 
            // labelControlComment
            // 
            labelControlComment.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            labelControlComment.Location = new System.Drawing.Point(8, 88);
            labelControlComment.Name = "labelControlComment";
            labelControlComment.Size = new System.Drawing.Size(65, 15);
            labelControlComment.TabIndex = 6;
            labelControlComment.Text = "Comment:";
            // 
            // textEditComment
            // 
            textEditComment.Location = new System.Drawing.Point(79, 86);
            textEditComment.MenuManager = barManagerMain;
            textEditComment.Name = "textEditComment";
            textEditComment.Size = new System.Drawing.Size(297, 20);
            textEditComment.TabIndex = 7;
            textEditComment.TextChanged += textEditComment_TextChanged;
            // 
            // checkEditIsVisible
            // 
            checkEditIsVisible.Location = new System.Drawing.Point(79, 112);
            checkEditIsVisible.MenuManager = barManagerMain;
            checkEditIsVisible.Name = "checkEditIsVisible";
            checkEditIsVisible.Properties.Caption = "Is Visible";
            checkEditIsVisible.Size = new System.Drawing.Size(75, 20);
            checkEditIsVisible.TabIndex = 8;
            checkEditIsVisible.CheckedChanged += checkEditIsVisible_CheckedChanged;
            // 
            // labelControlLocationX
            // 
            labelControlLocationX.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            labelControlLocationX.Location = new System.Drawing.Point(8, 166);
            labelControlLocationX.Name = "labelControlLocationX";
            labelControlLocationX.Size = new System.Drawing.Size(65, 15);
            labelControlLocationX.TabIndex = 10;
            labelControlLocationX.Text = "Location X:";
            // 
            // spinEditLocationX
            // 
            spinEditLocationX.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinEditLocationX.Location = new System.Drawing.Point(301, 164);
            spinEditLocationX.MenuManager = barManagerMain;
            spinEditLocationX.Name = "spinEditLocationX";
            spinEditLocationX.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            spinEditLocationX.Size = new System.Drawing.Size(75, 20);
            spinEditLocationX.TabIndex = 12;
            spinEditLocationX.ValueChanged += spinEditLocationX_ValueChanged;
            // 
            // labelControlLocationY
            // 
            labelControlLocationY.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            labelControlLocationY.Location = new System.Drawing.Point(8, 192);
            labelControlLocationY.Name = "labelControlLocationY";
            labelControlLocationY.Size = new System.Drawing.Size(65, 15);
            labelControlLocationY.TabIndex = 13;
            labelControlLocationY.Text = "Location Y:";
            // 
            // spinEditLocationY
            // 
            spinEditLocationY.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinEditLocationY.Location = new System.Drawing.Point(301, 190);
            spinEditLocationY.MenuManager = barManagerMain;
            spinEditLocationY.Name = "spinEditLocationY";
            spinEditLocationY.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            spinEditLocationY.Size = new System.Drawing.Size(75, 20);
            spinEditLocationY.TabIndex = 15;
            spinEditLocationY.ValueChanged += spinEditLocationY_ValueChanged;
            // 
            // labelControlLocationZ
            // 
            labelControlLocationZ.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            labelControlLocationZ.Location = new System.Drawing.Point(8, 218);
            labelControlLocationZ.Name = "labelControlLocationZ";
            labelControlLocationZ.Size = new System.Drawing.Size(65, 15);
            labelControlLocationZ.TabIndex = 16;
            labelControlLocationZ.Text = "Location Z:";
            // 
            // spinEditLocationZ
            // 
            spinEditLocationZ.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinEditLocationZ.Location = new System.Drawing.Point(301, 216);
            spinEditLocationZ.MenuManager = barManagerMain;
            spinEditLocationZ.Name = "spinEditLocationZ";
            spinEditLocationZ.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            spinEditLocationZ.Size = new System.Drawing.Size(75, 20);
            spinEditLocationZ.TabIndex = 18;
            spinEditLocationZ.ValueChanged += spinEditLocationZ_ValueChanged;
            // 
            // labelControlRotationX
            // 
            labelControlRotationX.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            labelControlRotationX.Location = new System.Drawing.Point(8, 244);
            labelControlRotationX.Name = "labelControlRotationX";
            labelControlRotationX.Size = new System.Drawing.Size(65, 15);
            labelControlRotationX.TabIndex = 19;
            labelControlRotationX.Text = "Rotation X:";
            // 
            // spinEditRotationX
            // 
            spinEditRotationX.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinEditRotationX.Location = new System.Drawing.Point(301, 242);
            spinEditRotationX.MenuManager = barManagerMain;
            spinEditRotationX.Name = "spinEditRotationX";
            spinEditRotationX.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            spinEditRotationX.Size = new System.Drawing.Size(75, 20);
            spinEditRotationX.TabIndex = 21;
            spinEditRotationX.ValueChanged += spinEditRotationX_ValueChanged;
            // 
            // labelControlRotationY
            // 
            labelControlRotationY.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            labelControlRotationY.Location = new System.Drawing.Point(8, 270);
            labelControlRotationY.Name = "labelControlRotationY";
            labelControlRotationY.Size = new System.Drawing.Size(65, 15);
            labelControlRotationY.TabIndex = 22;
            labelControlRotationY.Text = "Rotation Y:";
            // 
            // spinEditRotationY
            // 
            spinEditRotationY.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinEditRotationY.Location = new System.Drawing.Point(301, 268);
            spinEditRotationY.MenuManager = barManagerMain;
            spinEditRotationY.Name = "spinEditRotationY";
            spinEditRotationY.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            spinEditRotationY.Size = new System.Drawing.Size(75, 20);
            spinEditRotationY.TabIndex = 24;
            spinEditRotationY.ValueChanged += spinEditRotationY_ValueChanged;
            // 
            // labelControlRotationZ
            // 
            labelControlRotationZ.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            labelControlRotationZ.Location = new System.Drawing.Point(8, 296);
            labelControlRotationZ.Name = "labelControlRotationZ";
            labelControlRotationZ.Size = new System.Drawing.Size(65, 15);
            labelControlRotationZ.TabIndex = 25;
            labelControlRotationZ.Text = "Rotation Z:";
            // 
            // spinEditRotationZ
            // 
            spinEditRotationZ.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinEditRotationZ.Location = new System.Drawing.Point(301, 294);
            spinEditRotationZ.MenuManager = barManagerMain;
            spinEditRotationZ.Name = "spinEditRotationZ";
            spinEditRotationZ.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            spinEditRotationZ.Size = new System.Drawing.Size(75, 20);
            spinEditRotationZ.TabIndex = 27;
            spinEditRotationZ.ValueChanged += spinEditRotationZ_ValueChanged;
            // 
            // labelControlScaleX
            // 
            labelControlScaleX.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            labelControlScaleX.Location = new System.Drawing.Point(8, 348);
            labelControlScaleX.Name = "labelControlScaleX";
            labelControlScaleX.Size = new System.Drawing.Size(65, 15);
            labelControlScaleX.TabIndex = 29;
            labelControlScaleX.Text = "Scale X:";
            // 
            // spinEditScaleX
            // 
            spinEditScaleX.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinEditScaleX.Location = new System.Drawing.Point(301, 346);
            spinEditScaleX.MenuManager = barManagerMain;
            spinEditScaleX.Name = "spinEditScaleX";
            spinEditScaleX.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            spinEditScaleX.Size = new System.Drawing.Size(75, 20);
            spinEditScaleX.TabIndex = 31;
            spinEditScaleX.ValueChanged += spinEditScaleX_ValueChanged;
            // 
            // labelControlScaleY
            // 
            labelControlScaleY.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            labelControlScaleY.Location = new System.Drawing.Point(8, 374);
            labelControlScaleY.Name = "labelControlScaleY";
            labelControlScaleY.Size = new System.Drawing.Size(65, 15);
            labelControlScaleY.TabIndex = 32;
            labelControlScaleY.Text = "Scale Y:";
            // 
            // spinEditScaleY
            // 
            spinEditScaleY.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinEditScaleY.Location = new System.Drawing.Point(301, 372);
            spinEditScaleY.MenuManager = barManagerMain;
            spinEditScaleY.Name = "spinEditScaleY";
            spinEditScaleY.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            spinEditScaleY.Size = new System.Drawing.Size(75, 20);
            spinEditScaleY.TabIndex = 34;
            spinEditScaleY.ValueChanged += spinEditScaleY_ValueChanged;
            // 
            // labelControlScaleZ
            // 
            labelControlScaleZ.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            labelControlScaleZ.Location = new System.Drawing.Point(8, 400);
            labelControlScaleZ.Name = "labelControlScaleZ";
            labelControlScaleZ.Size = new System.Drawing.Size(65, 15);
            labelControlScaleZ.TabIndex = 35;
            labelControlScaleZ.Text = "Scale Z:";
            // 
            // spinEditScaleZ
            // 
            spinEditScaleZ.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinEditScaleZ.Location = new System.Drawing.Point(301, 398);
            spinEditScaleZ.MenuManager = barManagerMain;
            spinEditScaleZ.Name = "spinEditScaleZ";
            spinEditScaleZ.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            spinEditScaleZ.Size = new System.Drawing.Size(75, 20);
            spinEditScaleZ.TabIndex = 37;
            spinEditScaleZ.ValueChanged += spinEditScaleZ_ValueChanged;
            // 
            // trackBarControlLocationX
            // 
            trackBarControlLocationX.EditValue = null;
            trackBarControlLocationX.Location = new System.Drawing.Point(79, 164);
            trackBarControlLocationX.MenuManager = barManagerMain;
            trackBarControlLocationX.Name = "trackBarControlLocationX";
            trackBarControlLocationX.Properties.AutoSize = false;
            trackBarControlLocationX.Properties.LabelAppearance.Options.UseTextOptions = true;
            trackBarControlLocationX.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            trackBarControlLocationX.Size = new System.Drawing.Size(216, 20);
            trackBarControlLocationX.TabIndex = 11;
            trackBarControlLocationX.ValueChanged += trackBarControlLocationX_ValueChanged;
            // 
            // trackBarControlLocationY
            // 
            trackBarControlLocationY.EditValue = null;
            trackBarControlLocationY.Location = new System.Drawing.Point(79, 190);
            trackBarControlLocationY.MenuManager = barManagerMain;
            trackBarControlLocationY.Name = "trackBarControlLocationY";
            trackBarControlLocationY.Properties.AutoSize = false;
            trackBarControlLocationY.Properties.LabelAppearance.Options.UseTextOptions = true;
            trackBarControlLocationY.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            trackBarControlLocationY.Size = new System.Drawing.Size(216, 20);
            trackBarControlLocationY.TabIndex = 14;
            trackBarControlLocationY.ValueChanged += trackBarControlLocationY_ValueChanged;
            // 
            // trackBarControlLocationZ
            // 
            trackBarControlLocationZ.EditValue = null;
            trackBarControlLocationZ.Location = new System.Drawing.Point(79, 216);
            trackBarControlLocationZ.MenuManager = barManagerMain;
            trackBarControlLocationZ.Name = "trackBarControlLocationZ";
            trackBarControlLocationZ.Properties.AutoSize = false;
            trackBarControlLocationZ.Properties.LabelAppearance.Options.UseTextOptions = true;
            trackBarControlLocationZ.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            trackBarControlLocationZ.Size = new System.Drawing.Size(216, 20);
            trackBarControlLocationZ.TabIndex = 17;
            trackBarControlLocationZ.ValueChanged += trackBarControlLocationZ_ValueChanged;
            // 
            // trackBarControlRotationX
            // 
            trackBarControlRotationX.EditValue = null;
            trackBarControlRotationX.Location = new System.Drawing.Point(79, 242);
            trackBarControlRotationX.MenuManager = barManagerMain;
            trackBarControlRotationX.Name = "trackBarControlRotationX";
            trackBarControlRotationX.Properties.AutoSize = false;
            trackBarControlRotationX.Properties.LabelAppearance.Options.UseTextOptions = true;
            trackBarControlRotationX.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            trackBarControlRotationX.Size = new System.Drawing.Size(216, 20);
            trackBarControlRotationX.TabIndex = 20;
            trackBarControlRotationX.ValueChanged += trackBarControlRotationX_ValueChanged;
            // 
            // trackBarControlRotationY
            // 
            trackBarControlRotationY.EditValue = null;
            trackBarControlRotationY.Location = new System.Drawing.Point(79, 268);
            trackBarControlRotationY.MenuManager = barManagerMain;
            trackBarControlRotationY.Name = "trackBarControlRotationY";
            trackBarControlRotationY.Properties.AutoSize = false;
            trackBarControlRotationY.Properties.LabelAppearance.Options.UseTextOptions = true;
            trackBarControlRotationY.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            trackBarControlRotationY.Size = new System.Drawing.Size(216, 20);
            trackBarControlRotationY.TabIndex = 23;
            trackBarControlRotationY.ValueChanged += trackBarControlRotationY_ValueChanged;
            // 
            // trackBarControlRotationZ
            // 
            trackBarControlRotationZ.EditValue = null;
            trackBarControlRotationZ.Location = new System.Drawing.Point(79, 294);
            trackBarControlRotationZ.MenuManager = barManagerMain;
            trackBarControlRotationZ.Name = "trackBarControlRotationZ";
            trackBarControlRotationZ.Properties.AutoSize = false;
            trackBarControlRotationZ.Properties.LabelAppearance.Options.UseTextOptions = true;
            trackBarControlRotationZ.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            trackBarControlRotationZ.Size = new System.Drawing.Size(216, 20);
            trackBarControlRotationZ.TabIndex = 26;
            trackBarControlRotationZ.ValueChanged += trackBarControlRotationZ_ValueChanged;
            // 
            // trackBarControlScaleX
            // 
            trackBarControlScaleX.EditValue = null;
            trackBarControlScaleX.Location = new System.Drawing.Point(79, 346);
            trackBarControlScaleX.MenuManager = barManagerMain;
            trackBarControlScaleX.Name = "trackBarControlScaleX";
            trackBarControlScaleX.Properties.AutoSize = false;
            trackBarControlScaleX.Properties.LabelAppearance.Options.UseTextOptions = true;
            trackBarControlScaleX.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            trackBarControlScaleX.Size = new System.Drawing.Size(216, 20);
            trackBarControlScaleX.TabIndex = 30;
            trackBarControlScaleX.ValueChanged += trackBarControlScaleX_ValueChanged;
            // 
            // trackBarControlScaleY
            // 
            trackBarControlScaleY.EditValue = null;
            trackBarControlScaleY.Location = new System.Drawing.Point(79, 372);
            trackBarControlScaleY.MenuManager = barManagerMain;
            trackBarControlScaleY.Name = "trackBarControlScaleY";
            trackBarControlScaleY.Properties.AutoSize = false;
            trackBarControlScaleY.Properties.LabelAppearance.Options.UseTextOptions = true;
            trackBarControlScaleY.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            trackBarControlScaleY.Size = new System.Drawing.Size(216, 20);
            trackBarControlScaleY.TabIndex = 33;
            trackBarControlScaleY.ValueChanged += trackBarControlScaleY_ValueChanged;
            // 
            // trackBarControlScaleZ
            // 
            trackBarControlScaleZ.EditValue = null;
            trackBarControlScaleZ.Location = new System.Drawing.Point(79, 398);
            trackBarControlScaleZ.MenuManager = barManagerMain;
            trackBarControlScaleZ.Name = "trackBarControlScaleZ";
            trackBarControlScaleZ.Properties.AutoSize = false;
            trackBarControlScaleZ.Properties.LabelAppearance.Options.UseTextOptions = true;
            trackBarControlScaleZ.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            trackBarControlScaleZ.Size = new System.Drawing.Size(216, 20);
            trackBarControlScaleZ.TabIndex = 36;
            trackBarControlScaleZ.ValueChanged += trackBarControlScaleZ_ValueChanged;
            // 
            // checkEditLimitLocation
            // 
            checkEditLimitLocation.Location = new System.Drawing.Point(79, 138);
            checkEditLimitLocation.MenuManager = barManagerMain;
            checkEditLimitLocation.Name = "checkEditLimitLocation";
            checkEditLimitLocation.Properties.Caption = "Limit Location to Terrain";
            checkEditLimitLocation.Size = new System.Drawing.Size(150, 20);
            checkEditLimitLocation.TabIndex = 9;
            checkEditLimitLocation.CheckedChanged += checkEditLimitLocation_CheckedChanged;
            // 
            // checkEditLockScale
            // 
            checkEditLockScale.Location = new System.Drawing.Point(79, 320);
            checkEditLockScale.MenuManager = barManagerMain;
            checkEditLockScale.Name = "checkEditLockScale";
            checkEditLockScale.Properties.Caption = "Lock Scale";
            checkEditLockScale.Size = new System.Drawing.Size(75, 20);
            checkEditLockScale.TabIndex = 28;
            // 
            // listBoxControlItems
            // 
            listBoxControlItems.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            listBoxControlItems.Location = new System.Drawing.Point(9, 62);
            listBoxControlItems.Margin = new System.Windows.Forms.Padding(9);
            listBoxControlItems.Name = "listBoxControlItems";
            listBoxControlItems.Size = new System.Drawing.Size(382, 306);
            listBoxControlItems.TabIndex = 1;
            listBoxControlItems.SelectedIndexChanged += listBoxControlItems_SelectedIndexChanged;
            // 
            // panelControl1
            // 
            panelControl1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            panelControl1.Controls.Add(labelControlName);
            panelControl1.Controls.Add(textEditName);
            panelControl1.Controls.Add(checkEditLockScale);
            panelControl1.Controls.Add(labelControlTexture);
            panelControl1.Controls.Add(checkEditLimitLocation);
            panelControl1.Controls.Add(comboBoxEditTexture);
            panelControl1.Controls.Add(trackBarControlScaleZ);
            panelControl1.Controls.Add(labelControlGroup);
            panelControl1.Controls.Add(trackBarControlScaleY);
            panelControl1.Controls.Add(spinEditGroup);
            panelControl1.Controls.Add(trackBarControlScaleX);
            panelControl1.Controls.Add(labelControlComment);
            panelControl1.Controls.Add(trackBarControlRotationZ);
            panelControl1.Controls.Add(textEditComment);
            panelControl1.Controls.Add(trackBarControlRotationY);
            panelControl1.Controls.Add(checkEditIsVisible);
            panelControl1.Controls.Add(trackBarControlRotationX);
            panelControl1.Controls.Add(labelControlLocationX);
            panelControl1.Controls.Add(trackBarControlLocationZ);
            panelControl1.Controls.Add(spinEditLocationX);
            panelControl1.Controls.Add(trackBarControlLocationY);
            panelControl1.Controls.Add(labelControlLocationY);
            panelControl1.Controls.Add(trackBarControlLocationX);
            panelControl1.Controls.Add(spinEditLocationY);
            panelControl1.Controls.Add(spinEditScaleZ);
            panelControl1.Controls.Add(labelControlLocationZ);
            panelControl1.Controls.Add(labelControlScaleZ);
            panelControl1.Controls.Add(spinEditLocationZ);
            panelControl1.Controls.Add(spinEditScaleY);
            panelControl1.Controls.Add(labelControlRotationX);
            panelControl1.Controls.Add(labelControlScaleY);
            panelControl1.Controls.Add(spinEditRotationX);
            panelControl1.Controls.Add(spinEditScaleX);
            panelControl1.Controls.Add(labelControlRotationY);
            panelControl1.Controls.Add(labelControlScaleX);
            panelControl1.Controls.Add(spinEditRotationY);
            panelControl1.Controls.Add(spinEditRotationZ);
            panelControl1.Controls.Add(labelControlRotationZ);
            panelControl1.Location = new System.Drawing.Point(9, 380);
            panelControl1.Margin = new System.Windows.Forms.Padding(9, 3, 9, 9);
            panelControl1.Name = "panelControl1";
            panelControl1.Size = new System.Drawing.Size(382, 426);
            panelControl1.TabIndex = 2;
            // 
            // xUCLayoutPlanner
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(panelControl1);
            Controls.Add(listBoxControlItems);
            Controls.Add(standaloneBarDockControlMain);
            Controls.Add(labelControlTitle);
            Controls.Add(barDockControlLeft);
            Controls.Add(barDockControlRight);
            Controls.Add(barDockControlBottom);
            Controls.Add(barDockControlTop);
            Name = "xUCLayoutPlanner";
            Size = new System.Drawing.Size(400, 815);
            ((System.ComponentModel.ISupportInitialize)barManagerMain).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEditName.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEditTexture.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)spinEditGroup.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEditComment.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEditIsVisible.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)spinEditLocationX.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)spinEditLocationY.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)spinEditLocationZ.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)spinEditRotationX.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)spinEditRotationY.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)spinEditRotationZ.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)spinEditScaleX.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)spinEditScaleY.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)spinEditScaleZ.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)trackBarControlLocationX.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)trackBarControlLocationX).EndInit();
            ((System.ComponentModel.ISupportInitialize)trackBarControlLocationY.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)trackBarControlLocationY).EndInit();
            ((System.ComponentModel.ISupportInitialize)trackBarControlLocationZ.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)trackBarControlLocationZ).EndInit();
            ((System.ComponentModel.ISupportInitialize)trackBarControlRotationX.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)trackBarControlRotationX).EndInit();
            ((System.ComponentModel.ISupportInitialize)trackBarControlRotationY.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)trackBarControlRotationY).EndInit();
            ((System.ComponentModel.ISupportInitialize)trackBarControlRotationZ.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)trackBarControlRotationZ).EndInit();
            ((System.ComponentModel.ISupportInitialize)trackBarControlScaleX.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)trackBarControlScaleX).EndInit();
            ((System.ComponentModel.ISupportInitialize)trackBarControlScaleY.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)trackBarControlScaleY).EndInit();
            ((System.ComponentModel.ISupportInitialize)trackBarControlScaleZ.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)trackBarControlScaleZ).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEditLimitLocation.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEditLockScale.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)listBoxControlItems).EndInit();
            ((System.ComponentModel.ISupportInitialize)panelControl1).EndInit();
            panelControl1.ResumeLayout(false);
            panelControl1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();

		}

		#endregion

		private DevExpress.XtraEditors.LabelControl labelControlTitle;
		private DevExpress.XtraBars.BarManager barManagerMain;
		private DevExpress.XtraBars.Bar barToolbarMain;
		private DevExpress.XtraBars.StandaloneBarDockControl standaloneBarDockControlMain;
		private DevExpress.XtraBars.BarDockControl barDockControlTop;
		private DevExpress.XtraBars.BarDockControl barDockControlBottom;
		private DevExpress.XtraBars.BarDockControl barDockControlLeft;
		private DevExpress.XtraBars.BarDockControl barDockControlRight;
		private DevExpress.XtraEditors.TextEdit textEditName;
		private DevExpress.XtraEditors.LabelControl labelControlName;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditTexture;
		private DevExpress.XtraEditors.LabelControl labelControlTexture;
		private DevExpress.XtraEditors.SpinEdit spinEditGroup;
		private DevExpress.XtraEditors.LabelControl labelControlGroup;
		private DevExpress.XtraEditors.TextEdit textEditComment;
		private DevExpress.XtraEditors.LabelControl labelControlComment;
		private DevExpress.XtraEditors.SpinEdit spinEditLocationX;
		private DevExpress.XtraEditors.LabelControl labelControlLocationX;
		private DevExpress.XtraEditors.CheckEdit checkEditIsVisible;
		private DevExpress.XtraEditors.SpinEdit spinEditScaleZ;
		private DevExpress.XtraEditors.LabelControl labelControlScaleZ;
		private DevExpress.XtraEditors.SpinEdit spinEditScaleY;
		private DevExpress.XtraEditors.LabelControl labelControlScaleY;
		private DevExpress.XtraEditors.SpinEdit spinEditScaleX;
		private DevExpress.XtraEditors.LabelControl labelControlScaleX;
		private DevExpress.XtraEditors.SpinEdit spinEditRotationZ;
		private DevExpress.XtraEditors.LabelControl labelControlRotationZ;
		private DevExpress.XtraEditors.SpinEdit spinEditRotationY;
		private DevExpress.XtraEditors.LabelControl labelControlRotationY;
		private DevExpress.XtraEditors.SpinEdit spinEditRotationX;
		private DevExpress.XtraEditors.LabelControl labelControlRotationX;
		private DevExpress.XtraEditors.SpinEdit spinEditLocationZ;
		private DevExpress.XtraEditors.LabelControl labelControlLocationZ;
		private DevExpress.XtraEditors.SpinEdit spinEditLocationY;
		private DevExpress.XtraEditors.LabelControl labelControlLocationY;
		private DevExpress.XtraEditors.CheckEdit checkEditLockScale;
		private DevExpress.XtraEditors.CheckEdit checkEditLimitLocation;
		private DevExpress.XtraEditors.TrackBarControl trackBarControlScaleZ;
		private DevExpress.XtraEditors.TrackBarControl trackBarControlScaleY;
		private DevExpress.XtraEditors.TrackBarControl trackBarControlScaleX;
		private DevExpress.XtraEditors.TrackBarControl trackBarControlRotationZ;
		private DevExpress.XtraEditors.TrackBarControl trackBarControlRotationY;
		private DevExpress.XtraEditors.TrackBarControl trackBarControlRotationX;
		private DevExpress.XtraEditors.TrackBarControl trackBarControlLocationZ;
		private DevExpress.XtraEditors.TrackBarControl trackBarControlLocationY;
		private DevExpress.XtraEditors.TrackBarControl trackBarControlLocationX;
		private DevExpress.XtraEditors.ListBoxControl listBoxControlItems;
		private DevExpress.XtraEditors.PanelControl panelControl1;
	}
}
