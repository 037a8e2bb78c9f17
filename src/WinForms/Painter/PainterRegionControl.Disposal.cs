/*
 * Releases the back buffer and image through DisposeCore and then the component container, but
 * only on explicit disposal, before the base control disposes.
 */
namespace QUAMERA.HMES.WinForms.Painter
{
    internal partial class PainterRegionControl : System.Windows.Forms.Control // Destructor Related
    {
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

#region Visual Studio

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Creates the container that Dispose later releases.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
#endregion
    }
}
