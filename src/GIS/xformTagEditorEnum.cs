/*
 * Lets the user pick one tag value from a list of names in a modal dialog. The caller sets
 * dlgTagName, dlgTagEnumList and dlgTagValue, where the value is a position in that list. The Load
 * handler fills the combo box from the list and selects that position. On OK the selected position
 * is stored back and the form closes with DialogResult.OK; otherwise dlgTagValue keeps the value
 * the caller set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;


using DevExpress.XtraEditors;


namespace QUAMERA.HMES.GIS
{
    /// <summary>
    /// Tag Editor
    /// </summary>
    public partial class xformTagEditorEnum : XtraForm
    {
        #region Variables

        private string m_zTagName;
        /// <summary>
        /// Item texts shown in the combo box; the position of a text in this array is the number
        /// kept in m_iTagValue.
        /// </summary>
        private string [] m_zaTagEnumList;
        private int m_iTagValue;

        #endregion


#region Properties


        public string dlgTagName
        {
            get { return m_zTagName; }
            set { m_zTagName = value; }
        }

        public string [] dlgTagEnumList
        {
            get { return m_zaTagEnumList; }
            set { m_zaTagEnumList = value; }
        }

        public int dlgTagValue
        {
            get { return m_iTagValue; }
            set { m_iTagValue = value; }
        }


#endregion



        #region Construction

        public xformTagEditorEnum()
        {
            InitializeComponent();
            InitializeFormContent();
        }


        void InitializeFormContent()
        {
            Cursor.Current = Cursors.AppStarting;

            QUAMERA.HMES.DevExpressx.XtraFormx.SetFixedDialogHelpProperties(this);
            QUAMERA.HMES.DevExpressx.XtraFormx.SetAcceptCancelButtons(this, simpleButtonOK, simpleButtonCancel);

            // Disable text edit in combobox
            QUAMERA.HMES.DevExpressx.ComboBoxEditx.DisableTextEditor(comboBoxEditTagValue);
        }


        void xformTagEditorEnum_Load(object sender, EventArgs e)
        {
            labelControlTagName.Text = m_zTagName;

            // Items are added in array order, so a combo index equals the array index. The list
            // must be set before the form loads. The caller's index is the starting selection.
            QUAMERA.HMES.DevExpressx.ComboBoxEditx.AddRange(comboBoxEditTagValue, m_zaTagEnumList);
            QUAMERA.HMES.DevExpressx.ComboBoxEditx.SelectIndex(comboBoxEditTagValue, m_iTagValue);
        }


        void xformTagEditorEnum_Shown(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.Default;
        }

#endregion


#region Event handler


        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            // The result is the item's position, not its text, so callers map it back through
            // dlgTagEnumList.
            m_iTagValue = comboBoxEditTagValue.SelectedIndex;

            DialogResult = DialogResult.OK;
            Close();
            return;
        }



#endregion
    }
}
