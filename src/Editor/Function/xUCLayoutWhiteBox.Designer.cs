namespace QUAMERA.HMES.Editor.Function
{
  internal partial class xUCLayoutWhiteBox
  {
    private System.ComponentModel.IContainer components;
    private DevExpress.XtraEditors.LabelControl labelControlTitle;
    private DevExpress.XtraBars.BarManager barManagerMain;
    private DevExpress.XtraBars.Bar barToolbarMain;
    private DevExpress.XtraBars.StandaloneBarDockControl standaloneBarDockControlMain;
    private DevExpress.XtraBars.BarDockControl barDockControlTop;
    private DevExpress.XtraBars.BarDockControl barDockControlBottom;
    private DevExpress.XtraBars.BarDockControl barDockControlLeft;
    private DevExpress.XtraBars.BarDockControl barDockControlRight;
    private DevExpress.XtraEditors.PanelControl panelControlContainer;
    private DevExpress.XtraEditors.LabelControl labelControlType;
    private DevExpress.XtraEditors.SpinEdit spinEditScaleZ;
    private DevExpress.XtraEditors.SpinEdit spinEditScaleY;
    private DevExpress.XtraEditors.SpinEdit spinEditScaleX;
    private DevExpress.XtraEditors.LabelControl labelControlScale;
    private DevExpress.XtraEditors.SpinEdit spinEditRotationZ;
    private DevExpress.XtraEditors.SpinEdit spinEditRotationY;
    private DevExpress.XtraEditors.SpinEdit spinEditRotationX;
    private DevExpress.XtraEditors.LabelControl labelControlRotastionX;
    private DevExpress.XtraEditors.SpinEdit spinEditLocationZ;
    private DevExpress.XtraEditors.SpinEdit spinEditLocationY;
    private DevExpress.XtraEditors.SpinEdit spinEditLocationX;
    private DevExpress.XtraEditors.LabelControl labelControlLocationX;
    private DevExpress.XtraEditors.SpinEdit spinEditColorAlpha;
    private DevExpress.XtraEditors.LabelControl labelControlColor;
    private DevExpress.XtraEditors.ColorEdit colorEditColor;
    private DevExpress.XtraEditors.LabelControl labelControlRadius;
    private DevExpress.XtraEditors.SpinEdit spinEditLength;
    private DevExpress.XtraEditors.SpinEdit spinEditWidth;
    private DevExpress.XtraEditors.SpinEdit spinEditSize;
    private DevExpress.XtraEditors.LabelControl labelControlSize;
    private DevExpress.XtraEditors.SpinEdit spinEditSegments;
    private DevExpress.XtraEditors.LabelControl labelControlSegments;
    private DevExpress.XtraEditors.SpinEdit spinEditSides;
    private DevExpress.XtraEditors.LabelControl labelControlSides;
    private DevExpress.XtraEditors.SpinEdit spinEditRadius;
    private DevExpress.XtraEditors.CheckEdit checkEditIsVisible;
    private DevExpress.XtraEditors.LabelControl labelControlRotationZ;
    private DevExpress.XtraEditors.LabelControl labelControlRotationY;
    private DevExpress.XtraEditors.LabelControl labelControlLocationZ;
    private DevExpress.XtraEditors.LabelControl labelControlLocationY;
    private DevExpress.XtraEditors.TrackBarControl trackBarControlRotationZ;
    private DevExpress.XtraEditors.TrackBarControl trackBarControlRotationY;
    private DevExpress.XtraEditors.TrackBarControl trackBarControlRotationX;
    private DevExpress.XtraEditors.TrackBarControl trackBarControlLocationZ;
    private DevExpress.XtraEditors.TrackBarControl trackBarControlLocationY;
    private DevExpress.XtraEditors.TrackBarControl trackBarControlLocationX;
    private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditType;
    private DevExpress.XtraEditors.SpinEdit spinEditGroup;
    private DevExpress.XtraEditors.LabelControl labelControlGroup;
    private DevExpress.XtraEditors.TextEdit textEditName;
    private DevExpress.XtraEditors.LabelControl labelControlName;
    private DevExpress.XtraEditors.TextEdit textEditComment;
    private DevExpress.XtraEditors.LabelControl labelControlComment;
    private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditAxes;
    private DevExpress.XtraEditors.LabelControl labelControlAxes;
    private DevExpress.XtraEditors.SpinEdit spinEditLineWidth;
    private DevExpress.XtraEditors.LabelControl labelControlLineWidth;
    private DevExpress.XtraEditors.LabelControl labelControlWidth;
    private DevExpress.XtraEditors.SpinEdit spinEditHeight;
    private DevExpress.XtraEditors.SpinEdit spinEditTopRadius;
    private DevExpress.XtraEditors.SpinEdit spinEditBaseRadius;
    private DevExpress.XtraEditors.SpinEdit spinEditLengthSegments;
    private DevExpress.XtraEditors.SpinEdit spinEditWidthSegments;
    private DevExpress.XtraEditors.SpinEdit spinEditArcAngle;
    private DevExpress.XtraEditors.SpinEdit spinEditStartAngle;
    private DevExpress.XtraEditors.LabelControl labelControlAngle;
    private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditArrowStyle;
    private DevExpress.XtraEditors.LabelControl labelControlArrow;
    private DevExpress.XtraEditors.CheckEdit checkEditIsPie;
    private DevExpress.XtraEditors.CheckEdit checkEditIsSmooth;
    private DevExpress.XtraEditors.CheckEdit checkEditIsShaded;
    private DevExpress.XtraEditors.CheckEdit checkEditIsWireframe;
    private DevExpress.XtraEditors.CheckEdit checkEditIsTwoSided;
    private DevExpress.XtraEditors.ListBoxControl listBoxControlItems;

    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        DisposeCore();
      }

      if (disposing && (components != null))
      {
        components.Dispose();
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
      panelControlContainer = new DevExpress.XtraEditors.PanelControl();
      checkEditIsWireframe = new DevExpress.XtraEditors.CheckEdit();
      checkEditIsTwoSided = new DevExpress.XtraEditors.CheckEdit();
      checkEditIsSmooth = new DevExpress.XtraEditors.CheckEdit();
      checkEditIsShaded = new DevExpress.XtraEditors.CheckEdit();
      checkEditIsPie = new DevExpress.XtraEditors.CheckEdit();
      comboBoxEditArrowStyle = new DevExpress.XtraEditors.ComboBoxEdit();
      labelControlArrow = new DevExpress.XtraEditors.LabelControl();
      spinEditArcAngle = new DevExpress.XtraEditors.SpinEdit();
      spinEditStartAngle = new DevExpress.XtraEditors.SpinEdit();
      labelControlAngle = new DevExpress.XtraEditors.LabelControl();
      spinEditLengthSegments = new DevExpress.XtraEditors.SpinEdit();
      spinEditWidthSegments = new DevExpress.XtraEditors.SpinEdit();
      spinEditTopRadius = new DevExpress.XtraEditors.SpinEdit();
      spinEditBaseRadius = new DevExpress.XtraEditors.SpinEdit();
      spinEditHeight = new DevExpress.XtraEditors.SpinEdit();
      labelControlWidth = new DevExpress.XtraEditors.LabelControl();
      spinEditLineWidth = new DevExpress.XtraEditors.SpinEdit();
      labelControlLineWidth = new DevExpress.XtraEditors.LabelControl();
      comboBoxEditAxes = new DevExpress.XtraEditors.ComboBoxEdit();
      labelControlAxes = new DevExpress.XtraEditors.LabelControl();
      textEditComment = new DevExpress.XtraEditors.TextEdit();
      labelControlComment = new DevExpress.XtraEditors.LabelControl();
      spinEditGroup = new DevExpress.XtraEditors.SpinEdit();
      labelControlGroup = new DevExpress.XtraEditors.LabelControl();
      textEditName = new DevExpress.XtraEditors.TextEdit();
      labelControlName = new DevExpress.XtraEditors.LabelControl();
      labelControlRotationZ = new DevExpress.XtraEditors.LabelControl();
      labelControlRotationY = new DevExpress.XtraEditors.LabelControl();
      labelControlLocationZ = new DevExpress.XtraEditors.LabelControl();
      labelControlLocationY = new DevExpress.XtraEditors.LabelControl();
      trackBarControlRotationZ = new DevExpress.XtraEditors.TrackBarControl();
      trackBarControlRotationY = new DevExpress.XtraEditors.TrackBarControl();
      trackBarControlRotationX = new DevExpress.XtraEditors.TrackBarControl();
      trackBarControlLocationZ = new DevExpress.XtraEditors.TrackBarControl();
      trackBarControlLocationY = new DevExpress.XtraEditors.TrackBarControl();
      trackBarControlLocationX = new DevExpress.XtraEditors.TrackBarControl();
      comboBoxEditType = new DevExpress.XtraEditors.ComboBoxEdit();
      checkEditIsVisible = new DevExpress.XtraEditors.CheckEdit();
      spinEditSegments = new DevExpress.XtraEditors.SpinEdit();
      labelControlSegments = new DevExpress.XtraEditors.LabelControl();
      spinEditSides = new DevExpress.XtraEditors.SpinEdit();
      labelControlSides = new DevExpress.XtraEditors.LabelControl();
      spinEditRadius = new DevExpress.XtraEditors.SpinEdit();
      labelControlRadius = new DevExpress.XtraEditors.LabelControl();
      spinEditLength = new DevExpress.XtraEditors.SpinEdit();
      spinEditWidth = new DevExpress.XtraEditors.SpinEdit();
      spinEditSize = new DevExpress.XtraEditors.SpinEdit();
      labelControlSize = new DevExpress.XtraEditors.LabelControl();
      spinEditColorAlpha = new DevExpress.XtraEditors.SpinEdit();
      labelControlColor = new DevExpress.XtraEditors.LabelControl();
      colorEditColor = new DevExpress.XtraEditors.ColorEdit();
      spinEditScaleZ = new DevExpress.XtraEditors.SpinEdit();
      spinEditScaleY = new DevExpress.XtraEditors.SpinEdit();
      spinEditScaleX = new DevExpress.XtraEditors.SpinEdit();
      labelControlScale = new DevExpress.XtraEditors.LabelControl();
      spinEditRotationZ = new DevExpress.XtraEditors.SpinEdit();
      spinEditRotationY = new DevExpress.XtraEditors.SpinEdit();
      spinEditRotationX = new DevExpress.XtraEditors.SpinEdit();
      labelControlRotastionX = new DevExpress.XtraEditors.LabelControl();
      spinEditLocationZ = new DevExpress.XtraEditors.SpinEdit();
      spinEditLocationY = new DevExpress.XtraEditors.SpinEdit();
      spinEditLocationX = new DevExpress.XtraEditors.SpinEdit();
      labelControlLocationX = new DevExpress.XtraEditors.LabelControl();
      labelControlType = new DevExpress.XtraEditors.LabelControl();
      listBoxControlItems = new DevExpress.XtraEditors.ListBoxControl();
      ((System.ComponentModel.ISupportInitialize)(barManagerMain)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(panelControlContainer)).BeginInit();
      panelControlContainer.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(checkEditIsWireframe.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(checkEditIsTwoSided.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(checkEditIsSmooth.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(checkEditIsShaded.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(checkEditIsPie.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(comboBoxEditArrowStyle.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(spinEditArcAngle.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(spinEditStartAngle.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(spinEditLengthSegments.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(spinEditWidthSegments.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(spinEditTopRadius.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(spinEditBaseRadius.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(spinEditHeight.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(spinEditLineWidth.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(comboBoxEditAxes.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(textEditComment.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(spinEditGroup.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(textEditName.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(trackBarControlRotationZ)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(trackBarControlRotationZ.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(trackBarControlRotationY)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(trackBarControlRotationY.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(trackBarControlRotationX)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(trackBarControlRotationX.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(trackBarControlLocationZ)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(trackBarControlLocationZ.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(trackBarControlLocationY)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(trackBarControlLocationY.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(trackBarControlLocationX)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(trackBarControlLocationX.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(comboBoxEditType.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(checkEditIsVisible.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(spinEditSegments.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(spinEditSides.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(spinEditRadius.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(spinEditLength.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(spinEditWidth.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(spinEditSize.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(spinEditColorAlpha.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(colorEditColor.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(spinEditScaleZ.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(spinEditScaleY.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(spinEditScaleX.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(spinEditRotationZ.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(spinEditRotationY.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(spinEditRotationX.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(spinEditLocationZ.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(spinEditLocationY.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(spinEditLocationX.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(listBoxControlItems)).BeginInit();
      SuspendLayout();
      // 
      // labelControlTitle
      // 
      labelControlTitle.Appearance.Options.UseTextOptions = true;
      labelControlTitle.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      labelControlTitle.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
      labelControlTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      labelControlTitle.Dock = System.Windows.Forms.DockStyle.Top;
      labelControlTitle.Location = new System.Drawing.Point(0, 0);
      labelControlTitle.Name = "labelControlTitle";
      labelControlTitle.Size = new System.Drawing.Size(400, 27);
      labelControlTitle.TabIndex = 0;
      labelControlTitle.Text = "LAYOUT WHITE BOX";
      // 
      // barManagerMain
      // 
      barManagerMain.Bars.AddRange(new DevExpress.XtraBars.Bar[] { barToolbarMain });
      barManagerMain.DockControls.Add(barDockControlTop);
      barManagerMain.DockControls.Add(barDockControlBottom);
      barManagerMain.DockControls.Add(barDockControlLeft);
      barManagerMain.DockControls.Add(barDockControlRight);
      barManagerMain.DockControls.Add(standaloneBarDockControlMain);
      barManagerMain.Form = this;
      // 
      // barToolbarMain
      // 
      barToolbarMain.BarName = "Tools";
      barToolbarMain.DockCol = 0;
      barToolbarMain.DockRow = 0;
      barToolbarMain.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
      barToolbarMain.StandaloneBarDockControl = standaloneBarDockControlMain;
      barToolbarMain.Text = "Tools";
      // 
      // standaloneBarDockControlMain
      // 
      standaloneBarDockControlMain.AutoSize = true;
      standaloneBarDockControlMain.CausesValidation = false;
      standaloneBarDockControlMain.Dock = System.Windows.Forms.DockStyle.Top;
      standaloneBarDockControlMain.Location = new System.Drawing.Point(0, 27);
      standaloneBarDockControlMain.Manager = barManagerMain;
      standaloneBarDockControlMain.Margin = new System.Windows.Forms.Padding(3, 3, 3, 6);
      standaloneBarDockControlMain.Name = "standaloneBarDockControlMain";
      standaloneBarDockControlMain.Size = new System.Drawing.Size(400, 20);
      standaloneBarDockControlMain.Text = "standaloneBarDockControl1";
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
      barDockControlBottom.Location = new System.Drawing.Point(0, 922);
      barDockControlBottom.Manager = barManagerMain;
      barDockControlBottom.Size = new System.Drawing.Size(400, 0);
      // 
      // barDockControlLeft
      // 
      barDockControlLeft.CausesValidation = false;
      barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
      barDockControlLeft.Location = new System.Drawing.Point(0, 0);
      barDockControlLeft.Manager = barManagerMain;
      barDockControlLeft.Size = new System.Drawing.Size(0, 922);
      // 
      // barDockControlRight
      // 
      barDockControlRight.CausesValidation = false;
      barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
      barDockControlRight.Location = new System.Drawing.Point(400, 0);
      barDockControlRight.Manager = barManagerMain;
      barDockControlRight.Size = new System.Drawing.Size(0, 922);
      // 
      // panelControlContainer
      // 
      panelControlContainer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      panelControlContainer.Controls.Add(checkEditIsWireframe);
      panelControlContainer.Controls.Add(checkEditIsTwoSided);
      panelControlContainer.Controls.Add(checkEditIsSmooth);
      panelControlContainer.Controls.Add(checkEditIsShaded);
      panelControlContainer.Controls.Add(checkEditIsPie);
      panelControlContainer.Controls.Add(comboBoxEditArrowStyle);
      panelControlContainer.Controls.Add(labelControlArrow);
      panelControlContainer.Controls.Add(spinEditArcAngle);
      panelControlContainer.Controls.Add(spinEditStartAngle);
      panelControlContainer.Controls.Add(labelControlAngle);
      panelControlContainer.Controls.Add(spinEditLengthSegments);
      panelControlContainer.Controls.Add(spinEditWidthSegments);
      panelControlContainer.Controls.Add(spinEditTopRadius);
      panelControlContainer.Controls.Add(spinEditBaseRadius);
      panelControlContainer.Controls.Add(spinEditHeight);
      panelControlContainer.Controls.Add(labelControlWidth);
      panelControlContainer.Controls.Add(spinEditLineWidth);
      panelControlContainer.Controls.Add(labelControlLineWidth);
      panelControlContainer.Controls.Add(comboBoxEditAxes);
      panelControlContainer.Controls.Add(labelControlAxes);
      panelControlContainer.Controls.Add(textEditComment);
      panelControlContainer.Controls.Add(labelControlComment);
      panelControlContainer.Controls.Add(spinEditGroup);
      panelControlContainer.Controls.Add(labelControlGroup);
      panelControlContainer.Controls.Add(textEditName);
      panelControlContainer.Controls.Add(labelControlName);
      panelControlContainer.Controls.Add(labelControlRotationZ);
      panelControlContainer.Controls.Add(labelControlRotationY);
      panelControlContainer.Controls.Add(labelControlLocationZ);
      panelControlContainer.Controls.Add(labelControlLocationY);
      panelControlContainer.Controls.Add(trackBarControlRotationZ);
      panelControlContainer.Controls.Add(trackBarControlRotationY);
      panelControlContainer.Controls.Add(trackBarControlRotationX);
      panelControlContainer.Controls.Add(trackBarControlLocationZ);
      panelControlContainer.Controls.Add(trackBarControlLocationY);
      panelControlContainer.Controls.Add(trackBarControlLocationX);
      panelControlContainer.Controls.Add(comboBoxEditType);
      panelControlContainer.Controls.Add(checkEditIsVisible);
      panelControlContainer.Controls.Add(spinEditSegments);
      panelControlContainer.Controls.Add(labelControlSegments);
      panelControlContainer.Controls.Add(spinEditSides);
      panelControlContainer.Controls.Add(labelControlSides);
      panelControlContainer.Controls.Add(spinEditRadius);
      panelControlContainer.Controls.Add(labelControlRadius);
      panelControlContainer.Controls.Add(spinEditLength);
      panelControlContainer.Controls.Add(spinEditWidth);
      panelControlContainer.Controls.Add(spinEditSize);
      panelControlContainer.Controls.Add(labelControlSize);
      panelControlContainer.Controls.Add(spinEditColorAlpha);
      panelControlContainer.Controls.Add(labelControlColor);
      panelControlContainer.Controls.Add(colorEditColor);
      panelControlContainer.Controls.Add(spinEditScaleZ);
      panelControlContainer.Controls.Add(spinEditScaleY);
      panelControlContainer.Controls.Add(spinEditScaleX);
      panelControlContainer.Controls.Add(labelControlScale);
      panelControlContainer.Controls.Add(spinEditRotationZ);
      panelControlContainer.Controls.Add(spinEditRotationY);
      panelControlContainer.Controls.Add(spinEditRotationX);
      panelControlContainer.Controls.Add(labelControlRotastionX);
      panelControlContainer.Controls.Add(spinEditLocationZ);
      panelControlContainer.Controls.Add(spinEditLocationY);
      panelControlContainer.Controls.Add(spinEditLocationX);
      panelControlContainer.Controls.Add(labelControlLocationX);
      panelControlContainer.Controls.Add(labelControlType);
      panelControlContainer.Location = new System.Drawing.Point(9, 281);
      panelControlContainer.Margin = new System.Windows.Forms.Padding(9, 3, 9, 9);
      panelControlContainer.Name = "panelControlContainer";
      panelControlContainer.Size = new System.Drawing.Size(382, 632);
      panelControlContainer.TabIndex = 2;
      // 
      // checkEditIsWireframe
      // 
      checkEditIsWireframe.Location = new System.Drawing.Point(175, 606);
      checkEditIsWireframe.MenuManager = barManagerMain;
      checkEditIsWireframe.Name = "checkEditIsWireframe";
      checkEditIsWireframe.Properties.Caption = "Is Wireframe";
      checkEditIsWireframe.Size = new System.Drawing.Size(95, 20);
      checkEditIsWireframe.TabIndex = 63;
      checkEditIsWireframe.CheckedChanged += new System.EventHandler(checkEditIsWireframe_CheckedChanged);
      // 
      // checkEditIsTwoSided
      // 
      checkEditIsTwoSided.Location = new System.Drawing.Point(74, 606);
      checkEditIsTwoSided.MenuManager = barManagerMain;
      checkEditIsTwoSided.Name = "checkEditIsTwoSided";
      checkEditIsTwoSided.Properties.Caption = "Is Two-sided";
      checkEditIsTwoSided.Size = new System.Drawing.Size(95, 20);
      checkEditIsTwoSided.TabIndex = 62;
      checkEditIsTwoSided.CheckedChanged += new System.EventHandler(checkEditIsTwoSided_CheckedChanged);
      // 
      // checkEditIsSmooth
      // 
      checkEditIsSmooth.Location = new System.Drawing.Point(276, 580);
      checkEditIsSmooth.MenuManager = barManagerMain;
      checkEditIsSmooth.Name = "checkEditIsSmooth";
      checkEditIsSmooth.Properties.Caption = "Is Smooth";
      checkEditIsSmooth.Size = new System.Drawing.Size(95, 20);
      checkEditIsSmooth.TabIndex = 61;
      checkEditIsSmooth.CheckedChanged += new System.EventHandler(checkEditIsSmooth_CheckedChanged);
      // 
      // checkEditIsShaded
      // 
      checkEditIsShaded.Location = new System.Drawing.Point(175, 580);
      checkEditIsShaded.MenuManager = barManagerMain;
      checkEditIsShaded.Name = "checkEditIsShaded";
      checkEditIsShaded.Properties.Caption = "Is Shaded";
      checkEditIsShaded.Size = new System.Drawing.Size(95, 20);
      checkEditIsShaded.TabIndex = 60;
      checkEditIsShaded.CheckedChanged += new System.EventHandler(checkEditIsShaded_CheckedChanged);
      // 
      // checkEditIsPie
      // 
      checkEditIsPie.Location = new System.Drawing.Point(74, 580);
      checkEditIsPie.MenuManager = barManagerMain;
      checkEditIsPie.Name = "checkEditIsPie";
      checkEditIsPie.Properties.Caption = "Is Pie";
      checkEditIsPie.Size = new System.Drawing.Size(95, 20);
      checkEditIsPie.TabIndex = 59;
      checkEditIsPie.CheckedChanged += new System.EventHandler(checkEditIsPie_CheckedChanged);
      // 
      // comboBoxEditArrowStyle
      // 
      comboBoxEditArrowStyle.Location = new System.Drawing.Point(74, 320);
      comboBoxEditArrowStyle.MenuManager = barManagerMain;
      comboBoxEditArrowStyle.Name = "comboBoxEditArrowStyle";
      comboBoxEditArrowStyle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
      comboBoxEditArrowStyle.Size = new System.Drawing.Size(196, 20);
      comboBoxEditArrowStyle.TabIndex = 32;
      comboBoxEditArrowStyle.SelectedIndexChanged += new System.EventHandler(comboBoxEditArrowStyle_SelectedIndexChanged);
      // 
      // labelControlArrow
      // 
      labelControlArrow.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      labelControlArrow.Location = new System.Drawing.Point(8, 322);
      labelControlArrow.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
      labelControlArrow.Name = "labelControlArrow";
      labelControlArrow.Size = new System.Drawing.Size(60, 15);
      labelControlArrow.TabIndex = 31;
      labelControlArrow.Text = "Arrow:";
      // 
      // spinEditArcAngle
      // 
      spinEditArcAngle.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
      spinEditArcAngle.Location = new System.Drawing.Point(175, 554);
      spinEditArcAngle.MenuManager = barManagerMain;
      spinEditArcAngle.Name = "spinEditArcAngle";
      spinEditArcAngle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
      spinEditArcAngle.Size = new System.Drawing.Size(95, 20);
      spinEditArcAngle.TabIndex = 58;
      spinEditArcAngle.ValueChanged += new System.EventHandler(spinEditArcAngle_ValueChanged);
      // 
      // spinEditStartAngle
      // 
      spinEditStartAngle.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
      spinEditStartAngle.Location = new System.Drawing.Point(74, 554);
      spinEditStartAngle.MenuManager = barManagerMain;
      spinEditStartAngle.Name = "spinEditStartAngle";
      spinEditStartAngle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
      spinEditStartAngle.Size = new System.Drawing.Size(95, 20);
      spinEditStartAngle.TabIndex = 57;
      spinEditStartAngle.ValueChanged += new System.EventHandler(spinEditStartAngle_ValueChanged);
      // 
      // labelControlAngle
      // 
      labelControlAngle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      labelControlAngle.Location = new System.Drawing.Point(8, 556);
      labelControlAngle.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
      labelControlAngle.Name = "labelControlAngle";
      labelControlAngle.Size = new System.Drawing.Size(60, 15);
      labelControlAngle.TabIndex = 56;
      labelControlAngle.Text = "Angle:";
      // 
      // spinEditLengthSegments
      // 
      spinEditLengthSegments.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
      spinEditLengthSegments.Location = new System.Drawing.Point(276, 528);
      spinEditLengthSegments.MenuManager = barManagerMain;
      spinEditLengthSegments.Name = "spinEditLengthSegments";
      spinEditLengthSegments.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
      spinEditLengthSegments.Size = new System.Drawing.Size(95, 20);
      spinEditLengthSegments.TabIndex = 55;
      spinEditLengthSegments.ValueChanged += new System.EventHandler(spinEditLengthSegments_ValueChanged);
      // 
      // spinEditWidthSegments
      // 
      spinEditWidthSegments.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
      spinEditWidthSegments.Location = new System.Drawing.Point(175, 528);
      spinEditWidthSegments.MenuManager = barManagerMain;
      spinEditWidthSegments.Name = "spinEditWidthSegments";
      spinEditWidthSegments.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
      spinEditWidthSegments.Size = new System.Drawing.Size(95, 20);
      spinEditWidthSegments.TabIndex = 54;
      spinEditWidthSegments.ValueChanged += new System.EventHandler(spinEditWidthSegments_ValueChanged);
      // 
      // spinEditTopRadius
      // 
      spinEditTopRadius.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
      spinEditTopRadius.Location = new System.Drawing.Point(276, 476);
      spinEditTopRadius.MenuManager = barManagerMain;
      spinEditTopRadius.Name = "spinEditTopRadius";
      spinEditTopRadius.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
      spinEditTopRadius.Size = new System.Drawing.Size(95, 20);
      spinEditTopRadius.TabIndex = 49;
      spinEditTopRadius.ValueChanged += new System.EventHandler(spinEditTopRadius_ValueChanged);
      // 
      // spinEditBaseRadius
      // 
      spinEditBaseRadius.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
      spinEditBaseRadius.Location = new System.Drawing.Point(175, 477);
      spinEditBaseRadius.MenuManager = barManagerMain;
      spinEditBaseRadius.Name = "spinEditBaseRadius";
      spinEditBaseRadius.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
      spinEditBaseRadius.Size = new System.Drawing.Size(95, 20);
      spinEditBaseRadius.TabIndex = 48;
      spinEditBaseRadius.ValueChanged += new System.EventHandler(spinEditBaseRadius_ValueChanged);
      // 
      // spinEditHeight
      // 
      spinEditHeight.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
      spinEditHeight.Location = new System.Drawing.Point(276, 450);
      spinEditHeight.MenuManager = barManagerMain;
      spinEditHeight.Name = "spinEditHeight";
      spinEditHeight.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
      spinEditHeight.Size = new System.Drawing.Size(95, 20);
      spinEditHeight.TabIndex = 45;
      spinEditHeight.ValueChanged += new System.EventHandler(spinEditHeight_ValueChanged);
      // 
      // labelControlWidth
      // 
      labelControlWidth.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      labelControlWidth.Location = new System.Drawing.Point(8, 452);
      labelControlWidth.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
      labelControlWidth.Name = "labelControlWidth";
      labelControlWidth.Size = new System.Drawing.Size(60, 15);
      labelControlWidth.TabIndex = 42;
      labelControlWidth.Text = "Width:";
      // 
      // spinEditLineWidth
      // 
      spinEditLineWidth.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
      spinEditLineWidth.Location = new System.Drawing.Point(74, 398);
      spinEditLineWidth.MenuManager = barManagerMain;
      spinEditLineWidth.Name = "spinEditLineWidth";
      spinEditLineWidth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
      spinEditLineWidth.Size = new System.Drawing.Size(95, 20);
      spinEditLineWidth.TabIndex = 39;
      spinEditLineWidth.ValueChanged += new System.EventHandler(spinEditLineWidth_ValueChanged);
      // 
      // labelControlLineWidth
      // 
      labelControlLineWidth.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      labelControlLineWidth.Location = new System.Drawing.Point(8, 400);
      labelControlLineWidth.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
      labelControlLineWidth.Name = "labelControlLineWidth";
      labelControlLineWidth.Size = new System.Drawing.Size(60, 15);
      labelControlLineWidth.TabIndex = 38;
      labelControlLineWidth.Text = "Line width:";
      // 
      // comboBoxEditAxes
      // 
      comboBoxEditAxes.Location = new System.Drawing.Point(74, 346);
      comboBoxEditAxes.MenuManager = barManagerMain;
      comboBoxEditAxes.Name = "comboBoxEditAxes";
      comboBoxEditAxes.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
      comboBoxEditAxes.Size = new System.Drawing.Size(95, 20);
      comboBoxEditAxes.TabIndex = 34;
      comboBoxEditAxes.SelectedIndexChanged += new System.EventHandler(comboBoxEditAxes_SelectedIndexChanged);
      // 
      // labelControlAxes
      // 
      labelControlAxes.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      labelControlAxes.Location = new System.Drawing.Point(8, 348);
      labelControlAxes.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
      labelControlAxes.Name = "labelControlAxes";
      labelControlAxes.Size = new System.Drawing.Size(60, 15);
      labelControlAxes.TabIndex = 33;
      labelControlAxes.Text = "Axes:";
      // 
      // textEditComment
      // 
      textEditComment.Location = new System.Drawing.Point(74, 86);
      textEditComment.MenuManager = barManagerMain;
      textEditComment.Name = "textEditComment";
      textEditComment.Size = new System.Drawing.Size(297, 20);
      textEditComment.TabIndex = 7;
      textEditComment.TextChanged += new System.EventHandler(textEditComment_TextChanged);
      // 
      // labelControlComment
      // 
      labelControlComment.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      labelControlComment.Location = new System.Drawing.Point(8, 88);
      labelControlComment.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
      labelControlComment.Name = "labelControlComment";
      labelControlComment.Size = new System.Drawing.Size(60, 15);
      labelControlComment.TabIndex = 6;
      labelControlComment.Text = "Comment:";
      // 
      // spinEditGroup
      // 
      spinEditGroup.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
      spinEditGroup.Location = new System.Drawing.Point(74, 60);
      spinEditGroup.MenuManager = barManagerMain;
      spinEditGroup.Name = "spinEditGroup";
      spinEditGroup.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
      spinEditGroup.Size = new System.Drawing.Size(95, 20);
      spinEditGroup.TabIndex = 5;
      spinEditGroup.ValueChanged += new System.EventHandler(spinEditGroup_ValueChanged);
      // 
      // labelControlGroup
      // 
      labelControlGroup.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      labelControlGroup.Location = new System.Drawing.Point(8, 62);
      labelControlGroup.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
      labelControlGroup.Name = "labelControlGroup";
      labelControlGroup.Size = new System.Drawing.Size(60, 15);
      labelControlGroup.TabIndex = 4;
      labelControlGroup.Text = "Group:";
      // 
      // textEditName
      // 
      textEditName.Location = new System.Drawing.Point(74, 34);
      textEditName.MenuManager = barManagerMain;
      textEditName.Name = "textEditName";
      textEditName.Size = new System.Drawing.Size(297, 20);
      textEditName.TabIndex = 3;
      textEditName.TextChanged += new System.EventHandler(textEditName_TextChanged);
      // 
      // labelControlName
      // 
      labelControlName.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      labelControlName.Location = new System.Drawing.Point(8, 36);
      labelControlName.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
      labelControlName.Name = "labelControlName";
      labelControlName.Size = new System.Drawing.Size(60, 15);
      labelControlName.TabIndex = 2;
      labelControlName.Text = "Name:";
      // 
      // labelControlRotationZ
      // 
      labelControlRotationZ.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      labelControlRotationZ.Location = new System.Drawing.Point(8, 270);
      labelControlRotationZ.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
      labelControlRotationZ.Name = "labelControlRotationZ";
      labelControlRotationZ.Size = new System.Drawing.Size(60, 15);
      labelControlRotationZ.TabIndex = 24;
      labelControlRotationZ.Text = "Rotation Z:";
      // 
      // labelControlRotationY
      // 
      labelControlRotationY.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      labelControlRotationY.Location = new System.Drawing.Point(8, 244);
      labelControlRotationY.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
      labelControlRotationY.Name = "labelControlRotationY";
      labelControlRotationY.Size = new System.Drawing.Size(60, 15);
      labelControlRotationY.TabIndex = 21;
      labelControlRotationY.Text = "Rotation Y:";
      // 
      // labelControlLocationZ
      // 
      labelControlLocationZ.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      labelControlLocationZ.Location = new System.Drawing.Point(8, 192);
      labelControlLocationZ.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
      labelControlLocationZ.Name = "labelControlLocationZ";
      labelControlLocationZ.Size = new System.Drawing.Size(60, 15);
      labelControlLocationZ.TabIndex = 15;
      labelControlLocationZ.Text = "Location Z:";
      // 
      // labelControlLocationY
      // 
      labelControlLocationY.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      labelControlLocationY.Location = new System.Drawing.Point(8, 166);
      labelControlLocationY.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
      labelControlLocationY.Name = "labelControlLocationY";
      labelControlLocationY.Size = new System.Drawing.Size(60, 15);
      labelControlLocationY.TabIndex = 12;
      labelControlLocationY.Text = "Location Y:";
      // 
      // trackBarControlRotationZ
      // 
      trackBarControlRotationZ.EditValue = null;
      trackBarControlRotationZ.Location = new System.Drawing.Point(74, 268);
      trackBarControlRotationZ.MenuManager = barManagerMain;
      trackBarControlRotationZ.Name = "trackBarControlRotationZ";
      trackBarControlRotationZ.Properties.AutoSize = false;
      trackBarControlRotationZ.Properties.LabelAppearance.Options.UseTextOptions = true;
      trackBarControlRotationZ.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      trackBarControlRotationZ.Size = new System.Drawing.Size(196, 20);
      trackBarControlRotationZ.TabIndex = 25;
      trackBarControlRotationZ.ValueChanged += new System.EventHandler(trackBarControlRotationZ_ValueChanged);
      // 
      // trackBarControlRotationY
      // 
      trackBarControlRotationY.EditValue = null;
      trackBarControlRotationY.Location = new System.Drawing.Point(74, 242);
      trackBarControlRotationY.MenuManager = barManagerMain;
      trackBarControlRotationY.Name = "trackBarControlRotationY";
      trackBarControlRotationY.Properties.AutoSize = false;
      trackBarControlRotationY.Properties.LabelAppearance.Options.UseTextOptions = true;
      trackBarControlRotationY.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      trackBarControlRotationY.Size = new System.Drawing.Size(196, 20);
      trackBarControlRotationY.TabIndex = 22;
      trackBarControlRotationY.ValueChanged += new System.EventHandler(trackBarControlRotationY_ValueChanged);
      // 
      // trackBarControlRotationX
      // 
      trackBarControlRotationX.EditValue = null;
      trackBarControlRotationX.Location = new System.Drawing.Point(74, 216);
      trackBarControlRotationX.MenuManager = barManagerMain;
      trackBarControlRotationX.Name = "trackBarControlRotationX";
      trackBarControlRotationX.Properties.AutoSize = false;
      trackBarControlRotationX.Properties.LabelAppearance.Options.UseTextOptions = true;
      trackBarControlRotationX.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      trackBarControlRotationX.Size = new System.Drawing.Size(196, 20);
      trackBarControlRotationX.TabIndex = 19;
      trackBarControlRotationX.ValueChanged += new System.EventHandler(trackBarControlRotationX_ValueChanged);
      // 
      // trackBarControlLocationZ
      // 
      trackBarControlLocationZ.EditValue = null;
      trackBarControlLocationZ.Location = new System.Drawing.Point(74, 190);
      trackBarControlLocationZ.MenuManager = barManagerMain;
      trackBarControlLocationZ.Name = "trackBarControlLocationZ";
      trackBarControlLocationZ.Properties.AutoSize = false;
      trackBarControlLocationZ.Properties.LabelAppearance.Options.UseTextOptions = true;
      trackBarControlLocationZ.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      trackBarControlLocationZ.Size = new System.Drawing.Size(196, 20);
      trackBarControlLocationZ.TabIndex = 16;
      trackBarControlLocationZ.ValueChanged += new System.EventHandler(trackBarControlLocationZ_ValueChanged);
      // 
      // trackBarControlLocationY
      // 
      trackBarControlLocationY.EditValue = null;
      trackBarControlLocationY.Location = new System.Drawing.Point(74, 164);
      trackBarControlLocationY.MenuManager = barManagerMain;
      trackBarControlLocationY.Name = "trackBarControlLocationY";
      trackBarControlLocationY.Properties.AutoSize = false;
      trackBarControlLocationY.Properties.LabelAppearance.Options.UseTextOptions = true;
      trackBarControlLocationY.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      trackBarControlLocationY.Size = new System.Drawing.Size(196, 20);
      trackBarControlLocationY.TabIndex = 13;
      trackBarControlLocationY.ValueChanged += new System.EventHandler(trackBarControlLocationY_ValueChanged);
      // 
      // trackBarControlLocationX
      // 
      trackBarControlLocationX.EditValue = null;
      trackBarControlLocationX.Location = new System.Drawing.Point(74, 138);
      trackBarControlLocationX.MenuManager = barManagerMain;
      trackBarControlLocationX.Name = "trackBarControlLocationX";
      trackBarControlLocationX.Properties.AutoSize = false;
      trackBarControlLocationX.Properties.LabelAppearance.Options.UseTextOptions = true;
      trackBarControlLocationX.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      trackBarControlLocationX.Size = new System.Drawing.Size(196, 20);
      trackBarControlLocationX.TabIndex = 10;
      trackBarControlLocationX.ValueChanged += new System.EventHandler(trackBarControlLocationX_ValueChanged);
      // 
      // comboBoxEditType
      // 
      comboBoxEditType.Location = new System.Drawing.Point(74, 8);
      comboBoxEditType.MenuManager = barManagerMain;
      comboBoxEditType.Name = "comboBoxEditType";
      comboBoxEditType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
      comboBoxEditType.Size = new System.Drawing.Size(297, 20);
      comboBoxEditType.TabIndex = 1;
      comboBoxEditType.SelectedIndexChanged += new System.EventHandler(comboBoxEditType_SelectedIndexChanged);
      // 
      // checkEditIsVisible
      // 
      checkEditIsVisible.Location = new System.Drawing.Point(74, 112);
      checkEditIsVisible.MenuManager = barManagerMain;
      checkEditIsVisible.Name = "checkEditIsVisible";
      checkEditIsVisible.Properties.Caption = "Is Visible";
      checkEditIsVisible.Size = new System.Drawing.Size(95, 20);
      checkEditIsVisible.TabIndex = 8;
      checkEditIsVisible.CheckedChanged += new System.EventHandler(checkEditIsVisible_CheckedChanged);
      // 
      // spinEditSegments
      // 
      spinEditSegments.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
      spinEditSegments.Location = new System.Drawing.Point(74, 528);
      spinEditSegments.MenuManager = barManagerMain;
      spinEditSegments.Name = "spinEditSegments";
      spinEditSegments.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
      spinEditSegments.Size = new System.Drawing.Size(95, 20);
      spinEditSegments.TabIndex = 53;
      spinEditSegments.ValueChanged += new System.EventHandler(spinEditSegments_ValueChanged);
      // 
      // labelControlSegments
      // 
      labelControlSegments.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      labelControlSegments.Location = new System.Drawing.Point(8, 530);
      labelControlSegments.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
      labelControlSegments.Name = "labelControlSegments";
      labelControlSegments.Size = new System.Drawing.Size(60, 15);
      labelControlSegments.TabIndex = 52;
      labelControlSegments.Text = "Segments:";
      // 
      // spinEditSides
      // 
      spinEditSides.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
      spinEditSides.Location = new System.Drawing.Point(74, 502);
      spinEditSides.MenuManager = barManagerMain;
      spinEditSides.Name = "spinEditSides";
      spinEditSides.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
      spinEditSides.Size = new System.Drawing.Size(95, 20);
      spinEditSides.TabIndex = 51;
      spinEditSides.ValueChanged += new System.EventHandler(spinEditSides_ValueChanged);
      // 
      // labelControlSides
      // 
      labelControlSides.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      labelControlSides.Location = new System.Drawing.Point(8, 504);
      labelControlSides.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
      labelControlSides.Name = "labelControlSides";
      labelControlSides.Size = new System.Drawing.Size(60, 15);
      labelControlSides.TabIndex = 50;
      labelControlSides.Text = "Sides:";
      // 
      // spinEditRadius
      // 
      spinEditRadius.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
      spinEditRadius.Location = new System.Drawing.Point(74, 476);
      spinEditRadius.MenuManager = barManagerMain;
      spinEditRadius.Name = "spinEditRadius";
      spinEditRadius.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
      spinEditRadius.Size = new System.Drawing.Size(95, 20);
      spinEditRadius.TabIndex = 47;
      spinEditRadius.ValueChanged += new System.EventHandler(spinEditRadius_ValueChanged);
      // 
      // labelControlRadius
      // 
      labelControlRadius.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      labelControlRadius.Location = new System.Drawing.Point(8, 479);
      labelControlRadius.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
      labelControlRadius.Name = "labelControlRadius";
      labelControlRadius.Size = new System.Drawing.Size(60, 15);
      labelControlRadius.TabIndex = 46;
      labelControlRadius.Text = "Radius:";
      // 
      // spinEditLength
      // 
      spinEditLength.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
      spinEditLength.Location = new System.Drawing.Point(175, 450);
      spinEditLength.MenuManager = barManagerMain;
      spinEditLength.Name = "spinEditLength";
      spinEditLength.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
      spinEditLength.Size = new System.Drawing.Size(95, 20);
      spinEditLength.TabIndex = 44;
      spinEditLength.ValueChanged += new System.EventHandler(spinEditLength_ValueChanged);
      // 
      // spinEditWidth
      // 
      spinEditWidth.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
      spinEditWidth.Location = new System.Drawing.Point(74, 450);
      spinEditWidth.MenuManager = barManagerMain;
      spinEditWidth.Name = "spinEditWidth";
      spinEditWidth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
      spinEditWidth.Size = new System.Drawing.Size(95, 20);
      spinEditWidth.TabIndex = 43;
      spinEditWidth.ValueChanged += new System.EventHandler(spinEditWidth_ValueChanged);
      // 
      // spinEditSize
      // 
      spinEditSize.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
      spinEditSize.Location = new System.Drawing.Point(74, 424);
      spinEditSize.MenuManager = barManagerMain;
      spinEditSize.Name = "spinEditSize";
      spinEditSize.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
      spinEditSize.Size = new System.Drawing.Size(95, 20);
      spinEditSize.TabIndex = 41;
      spinEditSize.ValueChanged += new System.EventHandler(spinEditSize_ValueChanged);
      // 
      // labelControlSize
      // 
      labelControlSize.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      labelControlSize.Location = new System.Drawing.Point(8, 426);
      labelControlSize.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
      labelControlSize.Name = "labelControlSize";
      labelControlSize.Size = new System.Drawing.Size(60, 15);
      labelControlSize.TabIndex = 40;
      labelControlSize.Text = "Size:";
      // 
      // spinEditColorAlpha
      // 
      spinEditColorAlpha.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
      spinEditColorAlpha.Location = new System.Drawing.Point(276, 372);
      spinEditColorAlpha.MenuManager = barManagerMain;
      spinEditColorAlpha.Name = "spinEditColorAlpha";
      spinEditColorAlpha.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
      spinEditColorAlpha.Size = new System.Drawing.Size(95, 20);
      spinEditColorAlpha.TabIndex = 37;
      spinEditColorAlpha.ValueChanged += new System.EventHandler(spinEditColorAlpha_ValueChanged);
      // 
      // labelControlColor
      // 
      labelControlColor.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      labelControlColor.Location = new System.Drawing.Point(8, 374);
      labelControlColor.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
      labelControlColor.Name = "labelControlColor";
      labelControlColor.Size = new System.Drawing.Size(60, 15);
      labelControlColor.TabIndex = 35;
      labelControlColor.Text = "Color:";
      // 
      // colorEditColor
      // 
      colorEditColor.EditValue = System.Drawing.Color.Empty;
      colorEditColor.Location = new System.Drawing.Point(74, 372);
      colorEditColor.MenuManager = barManagerMain;
      colorEditColor.Name = "colorEditColor";
      colorEditColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
      colorEditColor.Size = new System.Drawing.Size(196, 20);
      colorEditColor.TabIndex = 36;
      colorEditColor.ColorChanged += new System.EventHandler(colorEditColor_ColorChanged);
      // 
      // spinEditScaleZ
      // 
      spinEditScaleZ.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
      spinEditScaleZ.Location = new System.Drawing.Point(276, 294);
      spinEditScaleZ.MenuManager = barManagerMain;
      spinEditScaleZ.Name = "spinEditScaleZ";
      spinEditScaleZ.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
      spinEditScaleZ.Size = new System.Drawing.Size(95, 20);
      spinEditScaleZ.TabIndex = 30;
      spinEditScaleZ.ValueChanged += new System.EventHandler(spinEditScaleZ_ValueChanged);
      // 
      // spinEditScaleY
      // 
      spinEditScaleY.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
      spinEditScaleY.Location = new System.Drawing.Point(175, 294);
      spinEditScaleY.MenuManager = barManagerMain;
      spinEditScaleY.Name = "spinEditScaleY";
      spinEditScaleY.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
      spinEditScaleY.Size = new System.Drawing.Size(95, 20);
      spinEditScaleY.TabIndex = 29;
      spinEditScaleY.ValueChanged += new System.EventHandler(spinEditScaleY_ValueChanged);
      // 
      // spinEditScaleX
      // 
      spinEditScaleX.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
      spinEditScaleX.Location = new System.Drawing.Point(74, 294);
      spinEditScaleX.MenuManager = barManagerMain;
      spinEditScaleX.Name = "spinEditScaleX";
      spinEditScaleX.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
      spinEditScaleX.Size = new System.Drawing.Size(95, 20);
      spinEditScaleX.TabIndex = 28;
      spinEditScaleX.ValueChanged += new System.EventHandler(spinEditScaleX_ValueChanged);
      // 
      // labelControlScale
      // 
      labelControlScale.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      labelControlScale.Location = new System.Drawing.Point(8, 296);
      labelControlScale.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
      labelControlScale.Name = "labelControlScale";
      labelControlScale.Size = new System.Drawing.Size(60, 15);
      labelControlScale.TabIndex = 27;
      labelControlScale.Text = "Scale:";
      // 
      // spinEditRotationZ
      // 
      spinEditRotationZ.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
      spinEditRotationZ.Location = new System.Drawing.Point(276, 268);
      spinEditRotationZ.MenuManager = barManagerMain;
      spinEditRotationZ.Name = "spinEditRotationZ";
      spinEditRotationZ.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
      spinEditRotationZ.Size = new System.Drawing.Size(95, 20);
      spinEditRotationZ.TabIndex = 26;
      spinEditRotationZ.ValueChanged += new System.EventHandler(spinEditRotationZ_ValueChanged);
      // 
      // spinEditRotationY
      // 
      spinEditRotationY.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
      spinEditRotationY.Location = new System.Drawing.Point(276, 242);
      spinEditRotationY.MenuManager = barManagerMain;
      spinEditRotationY.Name = "spinEditRotationY";
      spinEditRotationY.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
      spinEditRotationY.Size = new System.Drawing.Size(95, 20);
      spinEditRotationY.TabIndex = 23;
      spinEditRotationY.ValueChanged += new System.EventHandler(spinEditRotationY_ValueChanged);
      // 
      // spinEditRotationX
      // 
      spinEditRotationX.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
      spinEditRotationX.Location = new System.Drawing.Point(276, 216);
      spinEditRotationX.MenuManager = barManagerMain;
      spinEditRotationX.Name = "spinEditRotationX";
      spinEditRotationX.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
      spinEditRotationX.Size = new System.Drawing.Size(95, 20);
      spinEditRotationX.TabIndex = 20;
      spinEditRotationX.ValueChanged += new System.EventHandler(spinEditRotationX_ValueChanged);
      // 
      // labelControlRotastionX
      // 
      labelControlRotastionX.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      labelControlRotastionX.Location = new System.Drawing.Point(8, 218);
      labelControlRotastionX.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
      labelControlRotastionX.Name = "labelControlRotastionX";
      labelControlRotastionX.Size = new System.Drawing.Size(60, 15);
      labelControlRotastionX.TabIndex = 18;
      labelControlRotastionX.Text = "Rotation X:";
      // 
      // spinEditLocationZ
      // 
      spinEditLocationZ.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
      spinEditLocationZ.Location = new System.Drawing.Point(276, 190);
      spinEditLocationZ.MenuManager = barManagerMain;
      spinEditLocationZ.Name = "spinEditLocationZ";
      spinEditLocationZ.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
      spinEditLocationZ.Size = new System.Drawing.Size(95, 20);
      spinEditLocationZ.TabIndex = 17;
      spinEditLocationZ.ValueChanged += new System.EventHandler(spinEditLocationZ_ValueChanged);
      // 
      // spinEditLocationY
      // 
      spinEditLocationY.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
      spinEditLocationY.Location = new System.Drawing.Point(276, 164);
      spinEditLocationY.MenuManager = barManagerMain;
      spinEditLocationY.Name = "spinEditLocationY";
      spinEditLocationY.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
      spinEditLocationY.Size = new System.Drawing.Size(95, 20);
      spinEditLocationY.TabIndex = 14;
      spinEditLocationY.ValueChanged += new System.EventHandler(spinEditLocationY_ValueChanged);
      // 
      // spinEditLocationX
      // 
      spinEditLocationX.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
      spinEditLocationX.Location = new System.Drawing.Point(276, 138);
      spinEditLocationX.MenuManager = barManagerMain;
      spinEditLocationX.Name = "spinEditLocationX";
      spinEditLocationX.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
      spinEditLocationX.Size = new System.Drawing.Size(95, 20);
      spinEditLocationX.TabIndex = 11;
      spinEditLocationX.ValueChanged += new System.EventHandler(spinEditLocationX_ValueChanged);
      // 
      // labelControlLocationX
      // 
      labelControlLocationX.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      labelControlLocationX.Location = new System.Drawing.Point(8, 140);
      labelControlLocationX.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
      labelControlLocationX.Name = "labelControlLocationX";
      labelControlLocationX.Size = new System.Drawing.Size(60, 15);
      labelControlLocationX.TabIndex = 9;
      labelControlLocationX.Text = "Location X:";
      // 
      // labelControlType
      // 
      labelControlType.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      labelControlType.Location = new System.Drawing.Point(8, 10);
      labelControlType.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
      labelControlType.Name = "labelControlType";
      labelControlType.Size = new System.Drawing.Size(60, 15);
      labelControlType.TabIndex = 0;
      labelControlType.Text = "Type:";
      // 
      // listBoxControlItems
      // 
      listBoxControlItems.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      listBoxControlItems.Location = new System.Drawing.Point(9, 62);
      listBoxControlItems.Margin = new System.Windows.Forms.Padding(9);
      listBoxControlItems.Name = "listBoxControlItems";
      listBoxControlItems.Size = new System.Drawing.Size(382, 207);
      listBoxControlItems.TabIndex = 1;
      listBoxControlItems.SelectedIndexChanged += new System.EventHandler(listBoxControlItems_SelectedIndexChanged);
      // 
      // xUCLayoutWhiteBox
      // 
      AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      Controls.Add(listBoxControlItems);
      Controls.Add(panelControlContainer);
      Controls.Add(standaloneBarDockControlMain);
      Controls.Add(labelControlTitle);
      Controls.Add(barDockControlLeft);
      Controls.Add(barDockControlRight);
      Controls.Add(barDockControlBottom);
      Controls.Add(barDockControlTop);
      Name = "xUCLayoutWhiteBox";
      Size = new System.Drawing.Size(400, 922);
      ((System.ComponentModel.ISupportInitialize)(barManagerMain)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(panelControlContainer)).EndInit();
      panelControlContainer.ResumeLayout(false);
      panelControlContainer.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(checkEditIsWireframe.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(checkEditIsTwoSided.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(checkEditIsSmooth.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(checkEditIsShaded.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(checkEditIsPie.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(comboBoxEditArrowStyle.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(spinEditArcAngle.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(spinEditStartAngle.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(spinEditLengthSegments.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(spinEditWidthSegments.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(spinEditTopRadius.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(spinEditBaseRadius.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(spinEditHeight.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(spinEditLineWidth.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(comboBoxEditAxes.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(textEditComment.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(spinEditGroup.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(textEditName.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(trackBarControlRotationZ.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(trackBarControlRotationZ)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(trackBarControlRotationY.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(trackBarControlRotationY)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(trackBarControlRotationX.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(trackBarControlRotationX)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(trackBarControlLocationZ.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(trackBarControlLocationZ)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(trackBarControlLocationY.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(trackBarControlLocationY)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(trackBarControlLocationX.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(trackBarControlLocationX)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(comboBoxEditType.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(checkEditIsVisible.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(spinEditSegments.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(spinEditSides.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(spinEditRadius.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(spinEditLength.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(spinEditWidth.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(spinEditSize.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(spinEditColorAlpha.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(colorEditColor.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(spinEditScaleZ.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(spinEditScaleY.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(spinEditScaleX.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(spinEditRotationZ.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(spinEditRotationY.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(spinEditRotationX.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(spinEditLocationZ.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(spinEditLocationY.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(spinEditLocationX.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(listBoxControlItems)).EndInit();
      ResumeLayout(false);
      PerformLayout();
    }
  }
}
