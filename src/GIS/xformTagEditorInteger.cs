/*
 * Lets the user edit one integer tag value in a modal dialog. The caller sets dlgTagName and
 * dlgTagValue before showing the form. The Load handler copies them into the label and spin
 * editor. The OK handler stores the edited number and closes with DialogResult.OK; otherwise
 * dlgTagValue keeps the caller's value.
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
    public partial class xformTagEditorInteger : XtraForm
    {
        #region Variables

        private string m_zTagName;
        private int m_iTagValue;

        #endregion


#region Properties

        public string dlgTagName
        {
            get { return m_zTagName; }
            set { m_zTagName = value; }
        }

        public int dlgTagValue
        {
            get { return m_iTagValue; }
            set { m_iTagValue = value; }
        }

#endregion



        #region Construction

        public xformTagEditorInteger()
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


            QUAMERA.HMES.DevExpressx.SpinEditx.MaskNumericDecimal(spinEditTagValue);
        }


        void xformTagEditorInt_Load(object sender, EventArgs e)
        {
            labelControlTagName.Text = m_zTagName;
            spinEditTagValue.Value = m_iTagValue;
        }


        void xformTagEditorInt_Shown(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.Default;
        }

#endregion


#region Event handler


        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            // The explicit decimal-to-int cast drops any fraction toward zero, so 3.7 becomes 3
            // and -3.7 becomes -3, and it throws OverflowException outside the int range.
            m_iTagValue = (int)spinEditTagValue.Value;

            DialogResult = DialogResult.OK;
            Close();
            return;
        }



#endregion
    }
}
