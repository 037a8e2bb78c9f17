/*
 * Lets the user edit one text tag value in a modal dialog. The caller sets dlgTagName and
 * dlgTagValue before showing the form. The Load handler puts them into the label and text box. The
 * OK handler copies the text back and closes with DialogResult.OK; otherwise dlgTagValue keeps the
 * caller's value.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;


using DevExpress.XtraEditors;


namespace QUAMERA.HMES.GIS
{
    /// <summary>
    /// Tag Editor
    /// </summary>
    public partial class xformTagEditorString : XtraForm
    {
        #region Variables

        private string m_zTagName;
        private string m_zTagValue;

        #endregion


#region Properties

        public string dlgTagName
        {
            get { return m_zTagName; }
            set { m_zTagName = value; }
        }

        public string dlgTagValue
        {
            get { return m_zTagValue; }
            set { m_zTagValue = value; }
        }


#endregion


        #region Construction

        public xformTagEditorString()
        {
            InitializeComponent();
            InitializeFormContent();
        }


        void InitializeFormContent()
        {
            // This busy cursor stays until the Shown handler restores the default, covering setup
            // and Load.
            Cursor.Current = Cursors.AppStarting;

            QUAMERA.HMES.DevExpressx.XtraFormx.SetFixedDialogHelpProperties(this);
            QUAMERA.HMES.DevExpressx.XtraFormx.SetAcceptCancelButtons(this, simpleButtonOK, simpleButtonCancel);
        }


        void xformTagEditorString_Load(object sender, EventArgs e)
        {
            labelControlTagName.Text = m_zTagName;
            textEditTagValue.Text = m_zTagValue;
        }


        void xformTagEditorString_Shown(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.Default;
        }

#endregion


#region Event handler


        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            // The text is taken exactly as typed, without trimming or other checks.
            m_zTagValue = textEditTagValue.Text;

            DialogResult = DialogResult.OK;
            Close();
            return;
        }



#endregion
    }
}
