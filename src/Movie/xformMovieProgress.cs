/*
 * Builds a fixed-size, parent-centered progress dialog showing a movie name, progress bar, current
 * and total frame counts and elapsed time, with a Cancel button that Escape also triggers.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace QUAMERA.HMES.Movie {
    class xformMovieProgress : Form {
        private IContainer components;
        private Label labelMovie;
        private ProgressBar progressBarPercent;
        private Label labelFrame;
        private Label labelFrameCurrent;
        private Label labelFrameOf;
        private Label labelFrameTotal;
        private Label labelMovieValue;
        private Button buttonCancel;
        private Label labelElapsed;
        private Label labelElapsedValue;

        public xformMovieProgress() {
            InitializeComponent();
        }

        /// <summary>
        /// Frees the designer container only on explicit disposal, not from a finalizer.
        /// </summary>
        protected override void Dispose( bool disposing ) {
            if( disposing && (components != null) ) {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Layout is suspended while controls are placed and added.
        /// </summary>
        private void InitializeComponent() {
            this.labelMovie = new System.Windows.Forms.Label();
            this.progressBarPercent = new System.Windows.Forms.ProgressBar();
            this.labelFrame = new System.Windows.Forms.Label();
            this.labelFrameCurrent = new System.Windows.Forms.Label();
            this.labelFrameOf = new System.Windows.Forms.Label();
            this.labelFrameTotal = new System.Windows.Forms.Label();
            this.labelMovieValue = new System.Windows.Forms.Label();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.labelElapsed = new System.Windows.Forms.Label();
            this.labelElapsedValue = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labelMovie
            // 
            this.labelMovie.Location = new System.Drawing.Point(18, 18);
            this.labelMovie.Margin = new System.Windows.Forms.Padding(9, 9, 3, 9);
            this.labelMovie.Name = "labelMovie";
            this.labelMovie.Size = new System.Drawing.Size(89, 15);
            this.labelMovie.TabIndex = 0;
            this.labelMovie.Text = "Creating movie:";
            // 
            // progressBarPercent
            // 
            this.progressBarPercent.Location = new System.Drawing.Point(21, 45);
            this.progressBarPercent.Name = "progressBarPercent";
            this.progressBarPercent.Size = new System.Drawing.Size(300, 15);
            this.progressBarPercent.TabIndex = 2;
            // 
            // labelFrame
            // 
            this.labelFrame.Location = new System.Drawing.Point(18, 72);
            this.labelFrame.Margin = new System.Windows.Forms.Padding(9, 9, 3, 3);
            this.labelFrame.Name = "labelFrame";
            this.labelFrame.Size = new System.Drawing.Size(45, 15);
            this.labelFrame.TabIndex = 3;
            this.labelFrame.Text = "Frame:";
            // 
            // labelFrameCurrent
            // 
            this.labelFrameCurrent.Location = new System.Drawing.Point(69, 72);
            this.labelFrameCurrent.Name = "labelFrameCurrent";
            this.labelFrameCurrent.Size = new System.Drawing.Size(45, 15);
            this.labelFrameCurrent.TabIndex = 4;
            this.labelFrameCurrent.Text = "0001";
            this.labelFrameCurrent.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelFrameOf
            // 
            this.labelFrameOf.Location = new System.Drawing.Point(120, 72);
            this.labelFrameOf.Name = "labelFrameOf";
            this.labelFrameOf.Size = new System.Drawing.Size(20, 15);
            this.labelFrameOf.TabIndex = 5;
            this.labelFrameOf.Text = "of";
            this.labelFrameOf.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelFrameTotal
            // 
            this.labelFrameTotal.Location = new System.Drawing.Point(146, 72);
            this.labelFrameTotal.Name = "labelFrameTotal";
            this.labelFrameTotal.Size = new System.Drawing.Size(45, 15);
            this.labelFrameTotal.TabIndex = 6;
            this.labelFrameTotal.Text = "3600";
            this.labelFrameTotal.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelMovieValue
            // 
            this.labelMovieValue.Location = new System.Drawing.Point(113, 18);
            this.labelMovieValue.Name = "labelMovieValue";
            this.labelMovieValue.Size = new System.Drawing.Size(208, 15);
            this.labelMovieValue.TabIndex = 1;
            this.labelMovieValue.Text = "filename";
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(246, 88);
            this.buttonCancel.Margin = new System.Windows.Forms.Padding(3, 3, 9, 9);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 9;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // labelElapsed
            // 
            this.labelElapsed.Location = new System.Drawing.Point(18, 93);
            this.labelElapsed.Margin = new System.Windows.Forms.Padding(9, 3, 3, 3);
            this.labelElapsed.Name = "labelElapsed";
            this.labelElapsed.Size = new System.Drawing.Size(79, 15);
            this.labelElapsed.TabIndex = 7;
            this.labelElapsed.Text = "Elapsed time:";
            // 
            // labelElapsedValue
            // 
            this.labelElapsedValue.Location = new System.Drawing.Point(103, 93);
            this.labelElapsedValue.Name = "labelElapsedValue";
            this.labelElapsedValue.Size = new System.Drawing.Size(79, 15);
            this.labelElapsedValue.TabIndex = 8;
            this.labelElapsedValue.Text = "--:--:--";
            // 
            // xformMovieProgress
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(339, 129);
            this.Controls.Add(this.labelElapsedValue);
            this.Controls.Add(this.labelElapsed);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.labelMovieValue);
            this.Controls.Add(this.labelFrameTotal);
            this.Controls.Add(this.labelFrameOf);
            this.Controls.Add(this.labelFrameCurrent);
            this.Controls.Add(this.labelFrame);
            this.Controls.Add(this.progressBarPercent);
            this.Controls.Add(this.labelMovie);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "formMovieProgress";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Progress";
            this.ResumeLayout(false);
        }
    }
}
