/*
 * Lets the user edit one floating-point tag value in a modal dialog. The caller sets dlgTagName
 * and dlgTagValue before showing the form. The Load handler copies them into the label and spin
 * editor. Only the OK handler writes the edited number back before closing with DialogResult.OK,
 * so otherwise dlgTagValue keeps the caller's value.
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
    public partial class xformTagEditorDouble : XtraForm
    {
        #region Variables

        private string m_zTagName;
        private double m_dTagValue;

        #endregion


#region Properties

        public string dlgTagName
        {
            get { return m_zTagName; }
            set { m_zTagName = value; }
        }

        public double dlgTagValue
        {
            get { return m_dTagValue; }
            set { m_dTagValue = value; }
        }

#endregion



        #region Construction

        public xformTagEditorDouble()
        {
            InitializeComponent();
            InitializeFormContent();
        }


        void InitializeFormContent()
        {
            Cursor.Current = Cursors.AppStarting;

            QUAMERA.HMES.DevExpressx.XtraFormx.SetFixedDialogHelpProperties(this);
            QUAMERA.HMES.DevExpressx.XtraFormx.SetAcceptCancelButtons(this, simpleButtonOK, simpleButtonCancel);


            QUAMERA.HMES.DevExpressx.SpinEditx.MaskNumericFixedDecimalPlaces(spinEditTagValue, 12);
        }


        void xformTagEditorFloat_Load(object sender, EventArgs e)
        {
            labelControlTagName.Text = m_zTagName;
            // SpinEdit.Value is a decimal, so the double passes through a conversion helper first;
            // values set after Load never reach the editor.
            spinEditTagValue.Value = QUAMERA.HMES.Mathx.ToDecimalSafe(m_dTagValue);
        }


        void xformTagEditorFloat_Shown(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.Default;
        }

#endregion


#region Event handler


        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            // Casting the decimal back to double can round away digits beyond double precision.
            m_dTagValue = (double)spinEditTagValue.Value;

            DialogResult = DialogResult.OK;
            Close();
            return;
        }



#endregion
    }
}
