/*
 * A debug window that puts the main window into a property grid. It only works after SetFormMain
 * has been called, and Refresh re-reads the values while the window is open.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace QUAMERA.HMES.Editor
{
    /// <summary>
    /// Tools > Test Form: a developer window that shows the main window's properties in a property
    /// grid, read at the moment the form opens, so the state of the editor can be looked at
    /// without a debugger.
    /// </summary>
    internal class formTest : Form
    {
        private xformMain m_formMain;

        private PropertyGrid propertyGridMain;
        private Button buttonRefresh;
        private Button buttonClose;

        public formTest()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Call before ShowDialog; the grid shows this window.
        /// </summary>
        public void SetFormMain(xformMain formMain)
        {
            m_formMain = formMain;
            propertyGridMain.SelectedObject = m_formMain;
        }

        private void buttonRefresh_Click(object sender, EventArgs e)
        {
            // Asks the grid to re-read the selected window's properties, so changes made since
            // opening appear. If SetFormMain was never called, the grid stays empty.
            propertyGridMain.Refresh();
        }

        /// <summary>
        /// Close carries DialogResult.OK and is both the Accept and the Cancel button, so Enter and
        /// Escape also end a ShowDialog call.
        /// </summary>
        private void InitializeComponent()
        {
            this.propertyGridMain = new PropertyGrid();
            this.buttonRefresh = new Button();
            this.buttonClose = new Button();
            this.SuspendLayout();
            // 
            // propertyGridMain
            // 
            this.propertyGridMain.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.propertyGridMain.Location = new Point(12, 12);
            this.propertyGridMain.Name = "propertyGridMain";
            this.propertyGridMain.Size = new Size(460, 500);
            this.propertyGridMain.TabIndex = 0;
            // 
            // buttonRefresh
            // 
            this.buttonRefresh.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonRefresh.Location = new Point(316, 524);
            this.buttonRefresh.Name = "buttonRefresh";
            this.buttonRefresh.Size = new Size(75, 23);
            this.buttonRefresh.TabIndex = 1;
            this.buttonRefresh.Text = "Refresh";
            this.buttonRefresh.Click += new EventHandler(this.buttonRefresh_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonClose.DialogResult = DialogResult.OK;
            this.buttonClose.Location = new Point(397, 524);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new Size(75, 23);
            this.buttonClose.TabIndex = 2;
            this.buttonClose.Text = "Close";
            // 
            // formTest
            // 
            this.AcceptButton = this.buttonClose;
            this.CancelButton = this.buttonClose;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(484, 559);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.buttonRefresh);
            this.Controls.Add(this.propertyGridMain);
            this.Name = "formTest";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Test Form";
            this.ResumeLayout(false);
        }
    }
}
