/*
 * Shows a DevExpress wait form holding one progress panel, and copies caption and description
 * updates onto that panel so text sent through the WaitForm API appears on it. InitializeComponent
 * must run in the constructor before either override is called, because both write to the panel it
 * creates.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraWaitForm;

namespace QUAMERA.HMES.Formx
{
    internal class xformWait : WaitForm
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraWaitForm.ProgressPanel progressPanelWait;

        public xformWait()
        {
            InitializeComponent();
        }

        #region Overrides

        /// <summary>
        /// Calls the base first so the wait form records the caption too, then copies the text onto
        /// the visible panel.
        /// </summary>
        public override void SetCaption(string caption)
        {
            base.SetCaption(caption);
            this.progressPanelWait.Caption = caption;
        }
        public override void SetDescription(string description)
        {
            base.SetDescription(description);
            this.progressPanelWait.Description = description;
        }

        #endregion

        #region Designer generated code

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only when it exists, and base.Dispose runs in every case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            progressPanelWait = new DevExpress.XtraWaitForm.ProgressPanel();
            SuspendLayout();
            // 
            // progressPanelWait
            // 
            progressPanelWait.Appearance.BackColor = Color.Transparent;
            progressPanelWait.Appearance.Options.UseBackColor = true;
            progressPanelWait.BarAnimationElementThickness = 2;
            progressPanelWait.Location = new Point(12, 12);
            progressPanelWait.Name = "progressPanelWait";
            progressPanelWait.Size = new Size(246, 66);
            progressPanelWait.TabIndex = 0;
            // 
            // formWait
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(270, 90);
            Controls.Add(progressPanelWait);
            Name = "formWait";
            ResumeLayout(false);
        }
        #endregion
    }
}
