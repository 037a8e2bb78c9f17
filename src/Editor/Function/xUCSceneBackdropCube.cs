/*
 * A WinForms user control that edits the size and color of a scene backdrop's cube.
 * SheetInitialize must run first: it takes the backdrop from the main form's viewport control,
 * sets up the editors and loads the cube's current values into them. GetClassProperties reloads
 * those values later. The spin edit and the track bar both edit the size and copy their value to
 * each other, and every user change is written into the backdrop cube and reported through
 * SheetPropertyChanged. The m_nDoBlockEvents flag stops the code's own writes to the controls from
 * feeding back into the change handlers.
 */
namespace QUAMERA.HMES.Editor.Function
{
    using DevExpress.Utils;
    using System;
    using System.Drawing;

    internal class xUCSceneBackdropCube : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Assigned only in SheetInitialize, and every handler and SetControlsToClassValues
        /// dereference it, so SheetInitialize must run before any of them.
        /// </summary>
        private QUAMERA.HMES.OpenGL.Scene.Backdrop m_cBackdrop;
        /// <summary>
        /// While true, the three change handlers return at once. It is set around each programmatic
        /// write to a control.
        /// </summary>
        private bool m_nDoBlockEvents;
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.LabelControl labelControlSize;
        private DevExpress.XtraEditors.LabelControl labelControlColor;
        private DevExpress.XtraEditors.SpinEdit spinEditSize;
        private DevExpress.XtraEditors.ColorPickEdit colorPickEditColor;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlSize;

        public delegate void SheetPropertyChangedHandler(object sender, EventArgs e);

        public event SheetPropertyChangedHandler SheetPropertyChanged;

        public xUCSceneBackdropCube()
        {
            this.InitializeComponent();
        }

        public void SheetInitialize(xformMain formMain)
        {
            // Blocked before setup because setting limits and loading values can raise
            // ValueChanged, which would otherwise write back into the backdrop.
            this.m_nDoBlockEvents = true;
            this.m_cBackdrop = formMain.dlgViewportControl.Backdrop;
            QUAMERA.HMES.DevExpressx.SpinEditx.FiringModeDefault(this.spinEditSize);
            QUAMERA.HMES.DevExpressx.SpinEditx.MaskNumericDecimal(this.spinEditSize);
            QUAMERA.HMES.DevExpressx.SpinEditx.MinimumMaximum(this.spinEditSize, (decimal)327680, (decimal)20971520);
            // Uses the same bounds as the spin edit, so a value copied from one control to the
            // other fits both.
            QUAMERA.HMES.DevExpressx.TrackBarControlx.MinimumMaximum(this.trackBarControlSize, 327680, 20971520);
            QUAMERA.HMES.DevExpressx.TrackBarControlx.TickFrequency(this.trackBarControlSize);
            this.colorPickEditColor.Properties.ShowAutomaticButton = false;
            this.colorPickEditColor.Properties.ShowWebSafeColors = true;
            QUAMERA.HMES.DevExpressx.ColorPickEditx.AddThemeColorsMultiColumn(this.colorPickEditColor, 0, 2, 192, 192, 192, 0x10);
            QUAMERA.HMES.DevExpressx.ColorPickEditx.AddThemeColorsMultiColumn(this.colorPickEditColor, 2, 2, 192, 0xe0, 0xff, 0x10);
            QUAMERA.HMES.DevExpressx.ColorPickEditx.AddThemeColorsMultiColumn(this.colorPickEditColor, 4, 2, 0xb0, 0xd0, 0xff, 0x10);
            QUAMERA.HMES.DevExpressx.ColorPickEditx.AddThemeColorsMultiColumn(this.colorPickEditColor, 6, 2, 0xb0, 0xc0, 0xff, 0x10);
            QUAMERA.HMES.DevExpressx.ColorPickEditx.AddThemeColorsMultiColumn(this.colorPickEditColor, 8, 2, 0xff, 0xd0, 0xb0, 0x10);
            QUAMERA.HMES.DevExpressx.ColorPickEditx.AddStandardColors(this.colorPickEditColor, 0x90, 180, 0xd8, 0, 0, 0);
            this.SetControlsToClassValues();
            this.m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Re-syncs the controls after the cube has been changed elsewhere, without raising
        /// SheetPropertyChanged.
        /// </summary>
        public void GetClassProperties()
        {
            this.m_nDoBlockEvents = true;
            this.SetControlsToClassValues();
            this.m_nDoBlockEvents = false;
        }

        private void spinEditSize_ValueChanged(object sender, EventArgs e)
        {
            if (!this.m_nDoBlockEvents)
            {
                this.m_nDoBlockEvents = true;
                // The cast drops any decimal fraction. Setting the track bar raises its
                // ValueChanged, which returns because the flag is already set.
                this.trackBarControlSize.Value = (int)this.spinEditSize.Value;
                this.m_cBackdrop.BackdropCube.CubeSize = (int)this.spinEditSize.Value;
                // The size change takes effect only after the display list is rebuilt. The color
                // handler sets CubeColor without this call.
                this.m_cBackdrop.UpdateDisplayList();
                this.OnSheetPropertyChanged(new EventArgs());
                this.m_nDoBlockEvents = false;
            }
        }

        private void trackBarControlSize_ValueChanged(object sender, EventArgs e)
        {
            if (!this.m_nDoBlockEvents)
            {
                this.m_nDoBlockEvents = true;
                // Setting the spin edit raises spinEditSize_ValueChanged, which the flag turns
                // into a no-op.
                this.spinEditSize.Value = this.trackBarControlSize.Value;
                this.m_cBackdrop.BackdropCube.CubeSize = this.trackBarControlSize.Value;
                this.m_cBackdrop.UpdateDisplayList();
                this.OnSheetPropertyChanged(new EventArgs());
                this.m_nDoBlockEvents = false;
            }
        }

        private void colorPickEditColor_ColorChanged(object sender, EventArgs e)
        {
            // The flag is only tested here, not set, because this handler writes to no other
            // control.
            if (!this.m_nDoBlockEvents)
            {
                this.m_cBackdrop.BackdropCube.CubeColor = this.colorPickEditColor.Color;
                this.OnSheetPropertyChanged(new EventArgs());
            }
        }

        protected virtual void OnSheetPropertyChanged(EventArgs e)
        {
            // Skipped when nothing has subscribed.
            if (this.SheetPropertyChanged != null)
            {
                this.SheetPropertyChanged(this, e);
            }
        }

        private void SetControlsToClassValues()
        {
            // These writes raise the controls' change events, so callers set m_nDoBlockEvents
            // first.
            this.spinEditSize.Value = this.m_cBackdrop.BackdropCube.CubeSize;
            this.trackBarControlSize.Value = this.m_cBackdrop.BackdropCube.CubeSize;
            this.colorPickEditColor.Color = this.m_cBackdrop.BackdropCube.CubeColor;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-style layout. It also hooks up the three change handlers that drive the cube
        /// edits.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelControlSize = new DevExpress.XtraEditors.LabelControl();
            this.labelControlColor = new DevExpress.XtraEditors.LabelControl();
            this.spinEditSize = new DevExpress.XtraEditors.SpinEdit();
            this.colorPickEditColor = new DevExpress.XtraEditors.ColorPickEdit();
            this.trackBarControlSize = new DevExpress.XtraEditors.TrackBarControl();
            this.spinEditSize.Properties.BeginInit();
            this.colorPickEditColor.Properties.BeginInit();
            this.trackBarControlSize.BeginInit();
            this.trackBarControlSize.Properties.BeginInit();
            base.SuspendLayout();
            this.labelControlSize.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControlSize.Location = new Point(9, 4);
            this.labelControlSize.Margin = new System.Windows.Forms.Padding(9, 12, 3, 0);
            this.labelControlSize.Name = "labelControlSize";
            this.labelControlSize.Size = new Size(0x59, 0x11);
            this.labelControlSize.TabIndex = 0;
            this.labelControlSize.Text = "Size:";
            this.labelControlColor.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControlColor.Location = new Point(9, 30);
            this.labelControlColor.Name = "labelControlColor";
            this.labelControlColor.Size = new Size(0x59, 0x11);
            this.labelControlColor.TabIndex = 3;
            this.labelControlColor.Text = "Color:";
            this.spinEditSize.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spinEditSize.Location = new Point(0x68, 3);
            this.spinEditSize.Name = "spinEditSize";
            this.spinEditSize.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.spinEditSize.Size = new Size(0x4f, 20);
            this.spinEditSize.TabIndex = 1;
            this.spinEditSize.ValueChanged += new EventHandler(this.spinEditSize_ValueChanged);
            this.colorPickEditColor.EditValue = Color.Empty;
            this.colorPickEditColor.Location = new Point(0x68, 0x1d);
            this.colorPickEditColor.Name = "colorPickEditColor";
            this.colorPickEditColor.Properties.AutomaticColor = Color.Black;
            this.colorPickEditColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.colorPickEditColor.Size = new Size(0x83, 20);
            this.colorPickEditColor.TabIndex = 4;
            this.colorPickEditColor.ColorChanged += new EventHandler(this.colorPickEditColor_ColorChanged);
            this.trackBarControlSize.EditValue = null;
            this.trackBarControlSize.Location = new Point(0xbd, 3);
            this.trackBarControlSize.Name = "trackBarControlSize";
            this.trackBarControlSize.Properties.AutoSize = false;
            this.trackBarControlSize.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlSize.Properties.LabelAppearance.TextOptions.HAlignment = HorzAlignment.Center;
            this.trackBarControlSize.Size = new Size(0xcd, 0x15);
            this.trackBarControlSize.TabIndex = 2;
            this.trackBarControlSize.ValueChanged += new EventHandler(this.trackBarControlSize_ValueChanged);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.Controls.Add(this.trackBarControlSize);
            base.Controls.Add(this.colorPickEditColor);
            base.Controls.Add(this.spinEditSize);
            base.Controls.Add(this.labelControlSize);
            base.Controls.Add(this.labelControlColor);
            base.Name = "xUCSceneBackdropCube";
            base.Size = new Size(400, 0x3f);
            this.spinEditSize.Properties.EndInit();
            this.colorPickEditColor.Properties.EndInit();
            this.trackBarControlSize.Properties.EndInit();
            this.trackBarControlSize.EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
