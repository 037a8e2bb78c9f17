namespace QUAMERA.HMES.Editor.Function
{
    partial class xUCTerrainTopologySplineRoad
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            spinEditDetailsWidth = new DevExpress.XtraEditors.SpinEdit();
            spinEditDetailsTension = new DevExpress.XtraEditors.SpinEdit();
            spinEditDetailsBias = new DevExpress.XtraEditors.SpinEdit();
            labelControlDetailsBTW = new DevExpress.XtraEditors.LabelControl();
            spinEditDetailsScaleZ = new DevExpress.XtraEditors.SpinEdit();
            spinEditDetailsScaleY = new DevExpress.XtraEditors.SpinEdit();
            spinEditDetailsScaleX = new DevExpress.XtraEditors.SpinEdit();
            labelControlDetailsScale = new DevExpress.XtraEditors.LabelControl();
            spinEditDetailsRotationZ = new DevExpress.XtraEditors.SpinEdit();
            spinEditDetailsRotationY = new DevExpress.XtraEditors.SpinEdit();
            spinEditDetailsRotationX = new DevExpress.XtraEditors.SpinEdit();
            labelControlDetailsRotation = new DevExpress.XtraEditors.LabelControl();
            spinEditDetailsLocationZ = new DevExpress.XtraEditors.SpinEdit();
            spinEditDetailsLocationY = new DevExpress.XtraEditors.SpinEdit();
            spinEditDetailsLocationX = new DevExpress.XtraEditors.SpinEdit();
            labelControlDetailsLocation = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)spinEditDetailsWidth.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)spinEditDetailsTension.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)spinEditDetailsBias.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)spinEditDetailsScaleZ.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)spinEditDetailsScaleY.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)spinEditDetailsScaleX.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)spinEditDetailsRotationZ.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)spinEditDetailsRotationY.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)spinEditDetailsRotationX.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)spinEditDetailsLocationZ.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)spinEditDetailsLocationY.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)spinEditDetailsLocationX.Properties).BeginInit();
            SuspendLayout();
            // 
            // spinEditDetailsWidth
            // 
            spinEditDetailsWidth.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinEditDetailsWidth.Location = new System.Drawing.Point(281, 163);
            spinEditDetailsWidth.Name = "spinEditDetailsWidth";
            spinEditDetailsWidth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            spinEditDetailsWidth.Size = new System.Drawing.Size(95, 20);
            spinEditDetailsWidth.TabIndex = 33;
            // 
            // spinEditDetailsTension
            // 
            spinEditDetailsTension.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinEditDetailsTension.Location = new System.Drawing.Point(180, 163);
            spinEditDetailsTension.Name = "spinEditDetailsTension";
            spinEditDetailsTension.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            spinEditDetailsTension.Size = new System.Drawing.Size(95, 20);
            spinEditDetailsTension.TabIndex = 32;
            // 
            // spinEditDetailsBias
            // 
            spinEditDetailsBias.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinEditDetailsBias.Location = new System.Drawing.Point(79, 163);
            spinEditDetailsBias.Name = "spinEditDetailsBias";
            spinEditDetailsBias.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            spinEditDetailsBias.Size = new System.Drawing.Size(95, 20);
            spinEditDetailsBias.TabIndex = 31;
            // 
            // labelControlDetailsBTW
            // 
            labelControlDetailsBTW.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            labelControlDetailsBTW.Location = new System.Drawing.Point(19, 163);
            labelControlDetailsBTW.Margin = new System.Windows.Forms.Padding(6, 6, 6, 3);
            labelControlDetailsBTW.Name = "labelControlDetailsBTW";
            labelControlDetailsBTW.Size = new System.Drawing.Size(51, 15);
            labelControlDetailsBTW.TabIndex = 30;
            labelControlDetailsBTW.Text = "B/T/W:";
            // 
            // spinEditDetailsScaleZ
            // 
            spinEditDetailsScaleZ.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinEditDetailsScaleZ.Location = new System.Drawing.Point(281, 137);
            spinEditDetailsScaleZ.Name = "spinEditDetailsScaleZ";
            spinEditDetailsScaleZ.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            spinEditDetailsScaleZ.Size = new System.Drawing.Size(95, 20);
            spinEditDetailsScaleZ.TabIndex = 29;
            // 
            // spinEditDetailsScaleY
            // 
            spinEditDetailsScaleY.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinEditDetailsScaleY.Location = new System.Drawing.Point(180, 137);
            spinEditDetailsScaleY.Name = "spinEditDetailsScaleY";
            spinEditDetailsScaleY.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            spinEditDetailsScaleY.Size = new System.Drawing.Size(95, 20);
            spinEditDetailsScaleY.TabIndex = 28;
            // 
            // spinEditDetailsScaleX
            // 
            spinEditDetailsScaleX.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinEditDetailsScaleX.Location = new System.Drawing.Point(79, 137);
            spinEditDetailsScaleX.Name = "spinEditDetailsScaleX";
            spinEditDetailsScaleX.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            spinEditDetailsScaleX.Size = new System.Drawing.Size(95, 20);
            spinEditDetailsScaleX.TabIndex = 27;
            // 
            // labelControlDetailsScale
            // 
            labelControlDetailsScale.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            labelControlDetailsScale.Location = new System.Drawing.Point(19, 139);
            labelControlDetailsScale.Margin = new System.Windows.Forms.Padding(6, 6, 6, 3);
            labelControlDetailsScale.Name = "labelControlDetailsScale";
            labelControlDetailsScale.Size = new System.Drawing.Size(51, 15);
            labelControlDetailsScale.TabIndex = 26;
            labelControlDetailsScale.Text = "Scale:";
            // 
            // spinEditDetailsRotationZ
            // 
            spinEditDetailsRotationZ.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinEditDetailsRotationZ.Location = new System.Drawing.Point(281, 111);
            spinEditDetailsRotationZ.Name = "spinEditDetailsRotationZ";
            spinEditDetailsRotationZ.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            spinEditDetailsRotationZ.Size = new System.Drawing.Size(95, 20);
            spinEditDetailsRotationZ.TabIndex = 25;
            // 
            // spinEditDetailsRotationY
            // 
            spinEditDetailsRotationY.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinEditDetailsRotationY.Location = new System.Drawing.Point(180, 111);
            spinEditDetailsRotationY.Name = "spinEditDetailsRotationY";
            spinEditDetailsRotationY.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            spinEditDetailsRotationY.Size = new System.Drawing.Size(95, 20);
            spinEditDetailsRotationY.TabIndex = 24;
            // 
            // spinEditDetailsRotationX
            // 
            spinEditDetailsRotationX.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinEditDetailsRotationX.Location = new System.Drawing.Point(79, 111);
            spinEditDetailsRotationX.Name = "spinEditDetailsRotationX";
            spinEditDetailsRotationX.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            spinEditDetailsRotationX.Size = new System.Drawing.Size(95, 20);
            spinEditDetailsRotationX.TabIndex = 23;
            // 
            // labelControlDetailsRotation
            // 
            labelControlDetailsRotation.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            labelControlDetailsRotation.Location = new System.Drawing.Point(19, 113);
            labelControlDetailsRotation.Margin = new System.Windows.Forms.Padding(6, 6, 6, 3);
            labelControlDetailsRotation.Name = "labelControlDetailsRotation";
            labelControlDetailsRotation.Size = new System.Drawing.Size(51, 15);
            labelControlDetailsRotation.TabIndex = 22;
            labelControlDetailsRotation.Text = "Rotation:";
            // 
            // spinEditDetailsLocationZ
            // 
            spinEditDetailsLocationZ.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinEditDetailsLocationZ.Location = new System.Drawing.Point(281, 85);
            spinEditDetailsLocationZ.Name = "spinEditDetailsLocationZ";
            spinEditDetailsLocationZ.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            spinEditDetailsLocationZ.Size = new System.Drawing.Size(95, 20);
            spinEditDetailsLocationZ.TabIndex = 21;
            // 
            // spinEditDetailsLocationY
            // 
            spinEditDetailsLocationY.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinEditDetailsLocationY.Location = new System.Drawing.Point(180, 85);
            spinEditDetailsLocationY.Name = "spinEditDetailsLocationY";
            spinEditDetailsLocationY.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            spinEditDetailsLocationY.Size = new System.Drawing.Size(95, 20);
            spinEditDetailsLocationY.TabIndex = 20;
            // 
            // spinEditDetailsLocationX
            // 
            spinEditDetailsLocationX.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinEditDetailsLocationX.Location = new System.Drawing.Point(79, 85);
            spinEditDetailsLocationX.Name = "spinEditDetailsLocationX";
            spinEditDetailsLocationX.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            spinEditDetailsLocationX.Size = new System.Drawing.Size(95, 20);
            spinEditDetailsLocationX.TabIndex = 19;
            // 
            // labelControlDetailsLocation
            // 
            labelControlDetailsLocation.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            labelControlDetailsLocation.Location = new System.Drawing.Point(19, 87);
            labelControlDetailsLocation.Margin = new System.Windows.Forms.Padding(6, 6, 6, 3);
            labelControlDetailsLocation.Name = "labelControlDetailsLocation";
            labelControlDetailsLocation.Size = new System.Drawing.Size(51, 15);
            labelControlDetailsLocation.TabIndex = 18;
            labelControlDetailsLocation.Text = "Location:";
            // 
            // xUCTerrainTopologySplineRoad
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(spinEditDetailsWidth);
            Controls.Add(spinEditDetailsTension);
            Controls.Add(spinEditDetailsBias);
            Controls.Add(labelControlDetailsBTW);
            Controls.Add(spinEditDetailsScaleZ);
            Controls.Add(spinEditDetailsScaleY);
            Controls.Add(spinEditDetailsScaleX);
            Controls.Add(labelControlDetailsScale);
            Controls.Add(spinEditDetailsRotationZ);
            Controls.Add(spinEditDetailsRotationY);
            Controls.Add(spinEditDetailsRotationX);
            Controls.Add(labelControlDetailsRotation);
            Controls.Add(spinEditDetailsLocationZ);
            Controls.Add(spinEditDetailsLocationY);
            Controls.Add(spinEditDetailsLocationX);
            Controls.Add(labelControlDetailsLocation);
            Name = "xUCTerrainTopologySplineRoad";
            Size = new System.Drawing.Size(400, 500);
            ((System.ComponentModel.ISupportInitialize)spinEditDetailsWidth.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)spinEditDetailsTension.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)spinEditDetailsBias.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)spinEditDetailsScaleZ.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)spinEditDetailsScaleY.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)spinEditDetailsScaleX.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)spinEditDetailsRotationZ.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)spinEditDetailsRotationY.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)spinEditDetailsRotationX.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)spinEditDetailsLocationZ.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)spinEditDetailsLocationY.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)spinEditDetailsLocationX.Properties).EndInit();
            ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.SpinEdit spinEditDetailsWidth;
        private DevExpress.XtraEditors.SpinEdit spinEditDetailsTension;
        private DevExpress.XtraEditors.SpinEdit spinEditDetailsBias;
        private DevExpress.XtraEditors.LabelControl labelControlDetailsBTW;
        private DevExpress.XtraEditors.SpinEdit spinEditDetailsScaleZ;
        private DevExpress.XtraEditors.SpinEdit spinEditDetailsScaleY;
        private DevExpress.XtraEditors.SpinEdit spinEditDetailsScaleX;
        private DevExpress.XtraEditors.LabelControl labelControlDetailsScale;
        private DevExpress.XtraEditors.SpinEdit spinEditDetailsRotationZ;
        private DevExpress.XtraEditors.SpinEdit spinEditDetailsRotationY;
        private DevExpress.XtraEditors.SpinEdit spinEditDetailsRotationX;
        private DevExpress.XtraEditors.LabelControl labelControlDetailsRotation;
        private DevExpress.XtraEditors.SpinEdit spinEditDetailsLocationZ;
        private DevExpress.XtraEditors.SpinEdit spinEditDetailsLocationY;
        private DevExpress.XtraEditors.SpinEdit spinEditDetailsLocationX;
        private DevExpress.XtraEditors.LabelControl labelControlDetailsLocation;
    }
}
