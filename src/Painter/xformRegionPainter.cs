using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.WinForms.Painter;
using QUAMERA.HMES.TerrainStack;

namespace QUAMERA.HMES.Painter
{
    /// <summary>
    /// Resizable dialog hosting the biome region painter control for the first terrain stack item's
    /// datamap.
    /// </summary>
    public class xformRegionPainter : XtraForm
    {
        private FormWindowState m_lastWindowState = FormWindowState.Minimized;
        private bool m_nDoBlockEvents;
        private IContainer components = null;
        private xUCPainterRegion xUCPainterRegionMain;

        public xformRegionPainter()
        {
            //
            // Designer initializations.
            //
            InitializeComponent();
            InitializeFormContent();
        }


        /// <summary>
        /// Initialize form content.
        /// </summary>
        private void InitializeFormContent()
        {
            // Shows the busy cursor during setup; the Shown handler restores the default cursor.
            Cursor.Current = System.Windows.Forms.Cursors.AppStarting;
            m_nDoBlockEvents = true;

            XtraFormx.SetSizableDialogProperties(this);
            
            m_nDoBlockEvents = false;
        }


        /// <summary>
        /// When the form loads, and before it is shown for the first time.
        /// </summary>
        /// <param name="sender">Object sending the event.</param>
        /// <param name="e">Event information.</param>
        private void xformRegionPainter_Load(object sender, EventArgs e)
        {
            // Reads the first stack item, so at least one stack item must exist before the dialog
            // loads.
            xUCPainterRegionMain.Initialize(Stack.Items[0].Datamap);
            xUCPainterRegionMain.DrawContents();
        }


        /// <summary>
        /// When the form is first shown.
        /// </summary>
        /// <param name="sender">Object sending the event.</param>
        /// <param name="e">Event information.</param>
        private void xformRegionPainter_Shown(object sender, EventArgs e)
        {
            Cursor.Current = System.Windows.Forms.Cursors.Default;
        }


        /// <summary>
        /// When the form is resized.
        /// </summary>
        /// <param name="sender">Object sending the event.</param>
        /// <param name="e">Event information.</param>
        private void xformRegionPainter_Resize(object sender, EventArgs e)
        {
            // Resize fires continuously while dragging; children are laid out only on maximize or
            // restore here, and after a drag ends in ResizeEnd.
            if (this.WindowState != m_lastWindowState)
            {
                m_lastWindowState = this.WindowState;

                if (this.WindowState == FormWindowState.Maximized)
                {
                    // Maximized!
                    ResizeChildren();
                }
                if (this.WindowState == FormWindowState.Normal)
                {
                    // Restored!
                    ResizeChildren();
                }
            }
        }


        /// <summary>
        /// When the form is resized.
        /// </summary>
        /// <param name="sender">Object sending the event.</param>
        /// <param name="e">Event information.</param>
        private void xformRegionPainter_ResizeEnd(object sender, EventArgs e)
        {
            ResizeChildren();
        }


        /// <summary>
        /// Perform layout on form children.
        /// </summary>
        private void ResizeChildren()
        {
            // Resize the main control.

            xUCPainterRegionMain.Width =  this.ClientSize.Width  - xUCPainterRegionMain.Left - xUCPainterRegionMain.Margin.Right;
            // Fills the client area from the control's position minus its right and bottom
            // margins, then lets the control lay out its own children.
            xUCPainterRegionMain.Height = this.ClientSize.Height - xUCPainterRegionMain.Top  - xUCPainterRegionMain.Margin.Bottom;
            xUCPainterRegionMain.ResizeChildren();
        }


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">Clean up managed objects?</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) 
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }


        /// <summary>
        /// Required method for designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.xUCPainterRegionMain = new QUAMERA.HMES.WinForms.Painter.xUCPainterRegion();
            this.SuspendLayout();
            // 
            // xUCPainterRegionMain
            // 
            this.xUCPainterRegionMain.Location = new System.Drawing.Point(12, 12);
            this.xUCPainterRegionMain.Name = "xUCPainterRegionMain";
            this.xUCPainterRegionMain.Size = new System.Drawing.Size(874, 644);
            this.xUCPainterRegionMain.TabIndex = 0;
            // 
            // xformRegionPainter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(898, 668);
            this.Controls.Add(this.xUCPainterRegionMain);
            this.MinimumSize = new System.Drawing.Size(900, 700);
            this.Name = "xformRegionPainter";
            this.Text = "Biome Region Painter";
            this.Load += new System.EventHandler(this.xformRegionPainter_Load);
            this.Shown += new System.EventHandler(this.xformRegionPainter_Shown);
            this.ResizeEnd += new System.EventHandler(this.xformRegionPainter_ResizeEnd);
            this.Resize += new System.EventHandler(this.xformRegionPainter_Resize);
            this.ResumeLayout(false);
        }
    }
}
