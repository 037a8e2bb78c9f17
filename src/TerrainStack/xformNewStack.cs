/*
 * Asks the user to confirm clearing the terrain stack, with a check box to also clear the base
 * datamap. The Yes and No handlers store the choice in two fields and close the form, and the
 * caller reads it through the two read-only properties once the dialog has closed.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using DevExpress.XtraEditors;

using QUAMERA.HMES.DevExpressx;

namespace QUAMERA.HMES.TerrainStack
{
    public partial class xformNewStack : DevExpress.XtraEditors.XtraForm
    {
        private bool m_nClearBaseDatamap = false;
        private bool m_nChoiceButtonYes = false;


        public xformNewStack()
        {
            InitializeComponent();
            InitializeFormContent();
        }


        private void InitializeFormContent()
        {
            DevExpressx.XtraFormx.SetFixedDialogHelpProperties(this);
            DevExpressx.XtraFormx.SetAcceptCancelButtons(this, simpleButtonYes, simpleButtonNo);
            SimpleButtonx.DialogResult(simpleButtonYes, simpleButtonNo);

            panelIcon.BackgroundImage = Bitmap.FromHicon(SystemIcons.Question.Handle);
            panelIcon.BackgroundImageLayout = ImageLayout.Center;
        }


        /// <summary>
        /// Is true only after Yes was clicked with the check box ticked; both values stay false if
        /// neither button is clicked.
        /// </summary>
        public bool dlgClearBaseDatamap { get { return m_nClearBaseDatamap; } }
        public bool dlgChoiceButtonYes { get { return m_nChoiceButtonYes; } }


        private void simpleButtonYes_Click(object sender, EventArgs e)
        {
            m_nClearBaseDatamap = checkEditClearBaseDatamap.Checked;
            m_nChoiceButtonYes = true;
            Close();
        }


        private void simpleButtonNo_Click(object sender, EventArgs e)
        {
            // Discards the check box state, so a set clear flag always comes with a Yes.
            m_nClearBaseDatamap = false;
            m_nChoiceButtonYes = false;
            Close();
        }
    }
}
