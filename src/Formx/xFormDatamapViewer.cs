/*
 * Shows a datamap supplied by the caller in a resizable dialog, drawn in grayscale and zoomed to
 * fit the panel. The caller sets dlgDatamap and, optionally, dlgTitle before showing the form.
 * Load hands the datamap to the panel, sets its display modes and draws it. Shown then restores
 * the cursor that the constructor set to busy.
 */
using System;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace QUAMERA.HMES.Formx {
    internal partial class xFormDatamapViewer : XtraForm
    {

        #region members

        Datamap m_cDatamap;
        string m_zTitle;

        #endregion

        #region constructor

        public xFormDatamapViewer()
        {
            InitializeComponent();
            InitializeFormContent();
        }

        #endregion

        #region property

        /// <summary>
        /// Write-only; set it before the form loads, because Load reads the field.
        /// </summary>
        public Datamap dlgDatamap {
            set
            {
                m_cDatamap = value;
            }
        }

        public string dlgTitle {
            set
            {
                m_zTitle = value;
            }
        }

        #endregion

        #region initialization

        private void InitializeFormContent()
        {
            // The busy cursor stays until the Shown handler resets it to the default.
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.AppStarting;
            QUAMERA.HMES.DevExpressx.XtraFormx.SetSizableDialogProperties(this, 200, 200);
        }

        #endregion

        #region events

        private void xFormDatamapViewer_Load(object sender, EventArgs e) {
            if (Datamap.IsNullOrEmpty(m_cDatamap)) Close();
            // The panel modes are set after Initialize and before Draw, so the first drawing
            // already uses grayscale, zoom-to-fit and no wheel zoom.
            datamapPanelMain.Initialize(m_cDatamap);
            datamapPanelMain.PointerMode = QUAMERA.HMES.WinForms.Controls.DatamapPanel.EPointerMode.PointerDefault;
            datamapPanelMain.RenderMode = QUAMERA.HMES.WinForms.Controls.DatamapPanel.ERenderMode.Grayscale;
            datamapPanelMain.ZoomMode = QUAMERA.HMES.WinForms.Controls.DatamapPanel.EZoomMode.ZoomToFit;
            datamapPanelMain.IsNormalize = false;
            datamapPanelMain.DoNoWheelZoom = true;
            datamapPanelMain.Draw();
            // With no title the designer caption stays; otherwise the resource title and the given
            // title are joined by the helper.
            if (!string.IsNullOrEmpty(m_zTitle)) {
                Text = Stringx.JoinWithDash(QUAMERA.HMES.Properties.Resources.zFormDatamapViewer_Title, m_zTitle);
            }
        }

        private void xFormDatamapViewer_Shown(object sender, EventArgs e)
        {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        #endregion

    }
}
