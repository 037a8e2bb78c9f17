/*
 * Shows a save-options dialog where the user edits the project title and picks which project
 * components to save, with a thumbnail of the project. The constructor fills the checklist from
 * TSworld.ComponentList and checks every item. The caller must set dlgFilespec and dlgTSworld
 * before showing the form, because the Load handler reads both. On OK, the title is written back
 * to ProjectProperties and the checklist items 0 to 7 are copied into the matching component flags
 * of the TSworld, so the checklist order must match those flags.
 */
using DevExpress.XtraEditors;
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.FileSystem;
using QUAMERA.HMES.GDIDrawing;

namespace QUAMERA.HMES.FileFormats.Hmes
{
    internal partial class xformProjectSave : XtraForm {

        public xformProjectSave() {
            this.InitializeComponent();
            this.InitializeFormContent();
        }

        private void InitializeFormContent() {
            // The busy cursor set during construction is reset to the default once the form has
            // been shown.
            System.Windows.Forms.Cursor.Current = Cursors.AppStarting;

            // form
            XtraFormx.SetFixedDialogHelpProperties (this);
            XtraFormx.SetAcceptCancelButtons (this, this.simpleButtonOK, this.simpleButtonCancel);
            SimpleButtonx.DialogResult (this.simpleButtonOK, this.simpleButtonCancel);

            // controls
            TextEditx.MaxLength (this.textEditTitle, 32);
            CheckedListBoxControlx.AddRange (this.checkedListBoxControlComponents, TSworld.ComponentList);
            CheckedListBoxControlx.SelectAllItems (this.checkedListBoxControlComponents);
        }

        #region Public Fields

        public string dlgFilespec {
            set { m_zFilespec = value; }
        }

        public TSworld dlgTSworld {
            set { m_cTSworld = value; }
        }

        #endregion Public Fields

        #region Event Handlers: Within Form

        private void xformProjectSave_Load (object sender, EventArgs e) {
            // the form
            this.labelControlFilespecValue.Text = FileName.GetFileName (m_zFilespec);
            this.textEditTitle.Text = ProjectProperties.Title;

            // the thumbnail
            Bitmapx.CopyByteArrayToBitmap (m_cTSworld.ThumbnailByteArray, ref m_bitmapThumbnail);
            this.doublebufferPanelThumbnail.BackgroundImage = m_bitmapThumbnail;
        }

        private void xformProjectSave_Shown (object sender, EventArgs e) {
            System.Windows.Forms.Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// The panel's BackgroundImage still refers to this bitmap, so it is disposed only here,
        /// when the form closes.
        /// </summary>
        private void xformProjectSave_FormClosed (object sender, FormClosedEventArgs e) {
            if (m_bitmapThumbnail != null) {
                m_bitmapThumbnail.Dispose();
            }
        }

        #endregion Event Handlers: Within Form

        #region Event Handlers: Controls

        private void simpleButtonOK_Click (object sender, EventArgs e) {
            // the form
            ProjectProperties.Title = this.textEditTitle.Text;

            // the properties
            m_cTSworld.ComponentProjectProperties = this.checkedListBoxControlComponents.GetItemChecked(0);
            m_cTSworld.ComponentSceneObjects      = this.checkedListBoxControlComponents.GetItemChecked(1);
            m_cTSworld.ComponentTerrainMaterial   = this.checkedListBoxControlComponents.GetItemChecked(2);
            m_cTSworld.ComponentTerrainStack      = this.checkedListBoxControlComponents.GetItemChecked(3);
            m_cTSworld.ComponentExtractors        = this.checkedListBoxControlComponents.GetItemChecked(4);
            m_cTSworld.ComponentGenerators        = this.checkedListBoxControlComponents.GetItemChecked(5);
            m_cTSworld.ComponentModifiers         = this.checkedListBoxControlComponents.GetItemChecked(6);
            m_cTSworld.ComponentBaseDatamap       = this.checkedListBoxControlComponents.GetItemChecked(7);

            // the parameter
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void simpleButtonSelectAll_Click (object sender, EventArgs e) {
            CheckedListBoxControlx.SelectAllItems (this.checkedListBoxControlComponents);
        }

        private void simpleButtonSelectNone_Click (object sender, EventArgs e) {
            CheckedListBoxControlx.SelectNoItems (this.checkedListBoxControlComponents);
        }

        #endregion Event Handlers: Controls

        #region Instance Variables

        private TSworld m_cTSworld;
        private string m_zFilespec;
        /// <summary>
        /// Allocated when the form is constructed as a 128 by 128, 24-bit target for the thumbnail
        /// bytes, sized to fit inside the 130-pixel bordered panel.
        /// </summary>
        private Bitmap m_bitmapThumbnail = new Bitmap (128, 128, PixelFormat.Format24bppRgb);

        #endregion Instance Variables
    }
}
