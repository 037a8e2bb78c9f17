/*
 * Shows a fixed-size help window listing the program's command line switches, each as a bold
 * switch label at x 18 beside a plain description at x 231. The constructor runs
 * InitializeComponent once to create, place and add all eleven labels; Dispose then releases the
 * component container before the base form disposes its controls.
 */
#region Using directives

using DevExpress.XtraEditors;

using System;
using System.Drawing;
using System.Windows.Forms;

#endregion

namespace QUAMERA.HMES.CommandLine

{
    /// <summary>
    /// Static help dialog with a fixed size and no input handling; each switch label is paired with
    /// an info label on the same row.
    /// </summary>
    public class formCommandLine : Form
    {


        #region Initialize Data Members
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label labelTitle;
        /// <summary>
        /// Switch rows step 19 pixels down (P at 43, T 62, C 81, E 100, H 119), so a new row needs
        /// both its labels at one y and a ClientSize taller than 148.
        /// </summary>
        private System.Windows.Forms.Label labelPSwitch;
        private System.Windows.Forms.Label labelTSwitch;
        private System.Windows.Forms.Label labelCSwitch;
        private System.Windows.Forms.Label labelHSwitch;
        private System.Windows.Forms.Label labelCInfo;
        private System.Windows.Forms.Label labelPInfo;
        private System.Windows.Forms.Label labelTInfo;
        private System.Windows.Forms.Label labelHInfo;
        private System.Windows.Forms.Label labelEInfo;
        private System.Windows.Forms.Label labelESwitch;

        #endregion


        public formCommandLine()
        {
            // Every label field stays null until this call creates it.
            InitializeComponent();
        }



        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only release managed objects when disposing is true, because on the finalizer path
            // they may already be collected.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base call also disposes the labels held in Controls.
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelTitle = new System.Windows.Forms.Label();
            this.labelPSwitch = new System.Windows.Forms.Label();
            this.labelTSwitch = new System.Windows.Forms.Label();
            this.labelCSwitch = new System.Windows.Forms.Label();
            this.labelHSwitch = new System.Windows.Forms.Label();
            this.labelCInfo = new System.Windows.Forms.Label();
            this.labelPInfo = new System.Windows.Forms.Label();
            this.labelTInfo = new System.Windows.Forms.Label();
            this.labelHInfo = new System.Windows.Forms.Label();
            this.labelEInfo = new System.Windows.Forms.Label();
            this.labelESwitch = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTitle.Location = new System.Drawing.Point(18, 15);
            this.labelTitle.Margin = new System.Windows.Forms.Padding(9, 6, 3, 0);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(144, 13);
            this.labelTitle.TabIndex = 0;
            this.labelTitle.Text = "Command Line Switches";
            // 
            // labelPSwitch
            // 
            this.labelPSwitch.AutoSize = true;
            this.labelPSwitch.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPSwitch.Location = new System.Drawing.Point(18, 43);
            this.labelPSwitch.Margin = new System.Windows.Forms.Padding(9, 15, 3, 0);
            this.labelPSwitch.Name = "labelPSwitch";
            this.labelPSwitch.Size = new System.Drawing.Size(66, 13);
            this.labelPSwitch.TabIndex = 1;
            this.labelPSwitch.Text = "-p filespec";
            // 
            // labelTSwitch
            // 
            this.labelTSwitch.AutoSize = true;
            this.labelTSwitch.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTSwitch.Location = new System.Drawing.Point(18, 62);
            this.labelTSwitch.Margin = new System.Windows.Forms.Padding(9, 6, 3, 0);
            this.labelTSwitch.Name = "labelTSwitch";
            this.labelTSwitch.Size = new System.Drawing.Size(63, 13);
            this.labelTSwitch.TabIndex = 3;
            this.labelTSwitch.Text = "-t filespec";
            // 
            // labelCSwitch
            // 
            this.labelCSwitch.AutoSize = true;
            this.labelCSwitch.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCSwitch.Location = new System.Drawing.Point(18, 81);
            this.labelCSwitch.Margin = new System.Windows.Forms.Padding(9, 6, 3, 0);
            this.labelCSwitch.Name = "labelCSwitch";
            this.labelCSwitch.Size = new System.Drawing.Size(201, 13);
            this.labelCSwitch.TabIndex = 5;
            this.labelCSwitch.Text = "-c filespec format -n -rwidth,length";
            // 
            // labelHSwitch
            // 
            this.labelHSwitch.AutoSize = true;
            this.labelHSwitch.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelHSwitch.Location = new System.Drawing.Point(18, 119);
            this.labelHSwitch.Margin = new System.Windows.Forms.Padding(9, 6, 3, 0);
            this.labelHSwitch.Name = "labelHSwitch";
            this.labelHSwitch.Size = new System.Drawing.Size(18, 13);
            this.labelHSwitch.TabIndex = 9;
            this.labelHSwitch.Text = "-h";
            // 
            // labelCInfo
            // 
            this.labelCInfo.AutoSize = true;
            this.labelCInfo.Location = new System.Drawing.Point(231, 81);
            this.labelCInfo.Margin = new System.Windows.Forms.Padding(9, 15, 3, 0);
            this.labelCInfo.Name = "labelCInfo";
            this.labelCInfo.Size = new System.Drawing.Size(245, 13);
            this.labelCInfo.TabIndex = 6;
            this.labelCInfo.Text = "Convert a file with optional Normalize or Resample.";
            // 
            // labelPInfo
            // 
            this.labelPInfo.AutoSize = true;
            this.labelPInfo.Location = new System.Drawing.Point(231, 43);
            this.labelPInfo.Margin = new System.Windows.Forms.Padding(9, 15, 3, 0);
            this.labelPInfo.Name = "labelPInfo";
            this.labelPInfo.Size = new System.Drawing.Size(246, 13);
            this.labelPInfo.TabIndex = 2;
            this.labelPInfo.Text = "Open  the specified TSworld Project file on startup.";
            // 
            // labelTInfo
            // 
            this.labelTInfo.AutoSize = true;
            this.labelTInfo.Location = new System.Drawing.Point(231, 62);
            this.labelTInfo.Margin = new System.Windows.Forms.Padding(9, 15, 3, 0);
            this.labelTInfo.Name = "labelTInfo";
            this.labelTInfo.Size = new System.Drawing.Size(241, 13);
            this.labelTInfo.TabIndex = 4;
            this.labelTInfo.Text = "Open  the specified TSmap Terrain file on startup.";
            // 
            // labelHInfo
            // 
            this.labelHInfo.AutoSize = true;
            this.labelHInfo.Location = new System.Drawing.Point(231, 119);
            this.labelHInfo.Margin = new System.Windows.Forms.Padding(9, 15, 3, 0);
            this.labelHInfo.Name = "labelHInfo";
            this.labelHInfo.Size = new System.Drawing.Size(142, 13);
            this.labelHInfo.TabIndex = 10;
            this.labelHInfo.Text = "Display this Help information.";
            // 
            // labelEInfo
            // 
            this.labelEInfo.AutoSize = true;
            this.labelEInfo.Location = new System.Drawing.Point(231, 100);
            this.labelEInfo.Margin = new System.Windows.Forms.Padding(9, 15, 3, 0);
            this.labelEInfo.Name = "labelEInfo";
            this.labelEInfo.Size = new System.Drawing.Size(157, 13);
            this.labelEInfo.TabIndex = 8;
            this.labelEInfo.Text = "Edit a file with multiple modifiers.";
            // 
            // labelESwitch
            // 
            this.labelESwitch.AutoSize = true;
            this.labelESwitch.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelESwitch.Location = new System.Drawing.Point(18, 100);
            this.labelESwitch.Margin = new System.Windows.Forms.Padding(9, 6, 3, 0);
            this.labelESwitch.Name = "labelESwitch";
            this.labelESwitch.Size = new System.Drawing.Size(118, 13);
            this.labelESwitch.TabIndex = 7;
            this.labelESwitch.Text = "-e filespec -modifier";
            // 
            // formCommandLine
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(509, 148);
            this.Controls.Add(this.labelEInfo);
            this.Controls.Add(this.labelESwitch);
            this.Controls.Add(this.labelHInfo);
            this.Controls.Add(this.labelTInfo);
            this.Controls.Add(this.labelPInfo);
            this.Controls.Add(this.labelCInfo);
            this.Controls.Add(this.labelHSwitch);
            this.Controls.Add(this.labelCSwitch);
            this.Controls.Add(this.labelTSwitch);
            this.Controls.Add(this.labelPSwitch);
            this.Controls.Add(this.labelTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "formCommandLine";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "TerreSculptor Command Line Syntax";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    }
}
