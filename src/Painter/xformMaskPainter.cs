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
    /// Resizable dialog hosting the mask painter control sized to the first terrain stack item.
    /// </summary>
    public class xformMaskPainter : XtraForm
    {
        private FormWindowState m_lastWindowState = FormWindowState.Minimized;
        private bool m_nDoBlockEvents;
        private IContainer components = null;
        private xUCPainterMask xUCPainterMaskMain;
        
        public xformMaskPainter()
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
        private void xformMaskPainter_Load(object sender, EventArgs e)
        {
            // Uses the first stack item's datamap size, so at least one stack item must exist
            // before the dialog loads.
            xUCPainterMaskMain.Initialize(Stack.Items[0].Datamap.Width, Stack.Items[0].Datamap.Length);
            xUCPainterMaskMain.DrawContents();
        }


        /// <summary>
        /// When the form is first shown.
        /// </summary>
        /// <param name="sender">Object sending the event.</param>
        /// <param name="e">Event information.</param>
        private void xformMaskPainter_Shown(object sender, EventArgs e)
        {
            Cursor.Current = System.Windows.Forms.Cursors.Default;
        }


        /// <summary>
        /// When the form is resized.
        /// </summary>
        /// <param name="sender">Object sending the event.</param>
        /// <param name="e">Event information.</param>
        private void xformMaskPainter_Resize(object sender, EventArgs e)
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
        private void xformMaskPainter_ResizeEnd(object sender, EventArgs e)
        {
            ResizeChildren();
        }


        /// <summary>
        /// Perform layout on form children.
        /// </summary>
        private void ResizeChildren()
        {
            // Resize the main control.

            xUCPainterMaskMain.Width =  this.ClientSize.Width  - xUCPainterMaskMain.Left - xUCPainterMaskMain.Margin.Right;
            // Fills the client area from the control's position minus its right and bottom
            // margins, then lets the control lay out its own children.
            xUCPainterMaskMain.Height = this.ClientSize.Height - xUCPainterMaskMain.Top  - xUCPainterMaskMain.Margin.Bottom;
            xUCPainterMaskMain.ResizeChildren();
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
            this.xUCPainterMaskMain = new QUAMERA.HMES.WinForms.Painter.xUCPainterMask();
            this.SuspendLayout();
            // 
            // xUCPainterMaskMain
            // 
            this.xUCPainterMaskMain.Location = new System.Drawing.Point(12, 12);
            this.xUCPainterMaskMain.Name = "xUCPainterMaskMain";
            this.xUCPainterMaskMain.Size = new System.Drawing.Size(874, 644);
            this.xUCPainterMaskMain.TabIndex = 0;
            // 
            // xformMaskPainter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(898, 668);
            this.Controls.Add(this.xUCPainterMaskMain);
            this.MinimumSize = new System.Drawing.Size(900, 700);
            this.Name = "xformMaskPainter";
            this.Text = "Mask Painter";
            this.Load += new System.EventHandler(this.xformMaskPainter_Load);
            this.Shown += new System.EventHandler(this.xformMaskPainter_Shown);
            this.ResizeEnd += new System.EventHandler(this.xformMaskPainter_ResizeEnd);
            this.Resize += new System.EventHandler(this.xformMaskPainter_Resize);
            this.ResumeLayout(false);
            
        }
    }
}
