/*
 * Modal dialog that edits a FrameSettings object in place. The caller must set dlgFrameSettings
 * before showing it, because Load copies the settings' three values into the check box, the
 * filespec editor and the interval spinner. Only the OK handler copies them back, so Cancel leaves
 * the settings untouched. The constructor configures the controls through the helper classes and
 * sets a waiting cursor that Shown restores.
 */
using System;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

using QUAMERA.HMES.DevExpressx;


using Cursor = System.Windows.Forms.Cursor;


namespace QUAMERA.HMES.FrameSequence
{
  internal partial class xformFrameSequence : XtraForm
  {
    //=========================================================================
    public xformFrameSequence()
    {
      InitializeComponent();

      InitializeFormContent();
    }
    void InitializeFormContent()
    {
      Cursor.Current = Cursors.AppStarting;
      // Raised while the controls are set up here and while Load fills them, then lowered
      // afterwards.
      m_nDoBlockEvents = true;

      XtraFormx.SetFixedDialogHelpProperties(this);
      XtraFormx.SetAcceptCancelButtons(this, simpleButtonOK, simpleButtonCancel);
      // Assigns the OK and Cancel dialog results to the two buttons so that ShowDialog reports
      // which one closed the form.
      SimpleButtonx.DialogResult(simpleButtonOK, simpleButtonCancel);

      ButtonEditx.ButtonToolTip(buttonEditFilespec, 0, Properties.Resources.z_ToolTip_FolderBrowse); 
      ButtonEditx.SetMaxLengthToPathSpecMaximum(buttonEditFilespec);

      // The spinner is bounded to between 1 and 1000000 passes, which is the range of intervals
      // SaveFrame receives from this dialog.
      SpinEditx.MinimumMaximum(spinEditFrameInterval, 1, 1000000);
      SpinEditx.FiringModeDefault(spinEditFrameInterval);
      SpinEditx.MaskNumericDecimal(spinEditFrameInterval);
        
      m_nDoBlockEvents = false;
    }



    //=========================================================================
    // Data Exchange
    //=========================================================================
    private FrameSettings m_cFrameSettings;
    private bool          m_nDoBlockEvents;

    public FrameSettings dlgFrameSettings { set { m_cFrameSettings = value; } }

    //  Data Exchange to/from Settings
    private void xformFrameSequence_Load(object sender, EventArgs e)
    {
      m_nDoBlockEvents = true;

      // Runs when ShowDialog first displays the form, so m_cFrameSettings must already be set or
      // these reads fail.
      checkEditDoSaveFrameSequence.Checked = m_cFrameSettings.DoSaveFrameSequence;
      buttonEditFilespec.Text = m_cFrameSettings.FrameFilespec;
      spinEditFrameInterval.Value = m_cFrameSettings.FrameInterval;

      m_nDoBlockEvents = false;
    }
  
    private void xformFrameSequence_Shown(object sender, EventArgs e)
    {
      Cursor.Current = Cursors.Default;      
    }


    private void simpleButtonOK_Click(object sender, EventArgs e)
    {
      m_cFrameSettings.DoSaveFrameSequence = checkEditDoSaveFrameSequence.Checked;
      m_cFrameSettings.FrameFilespec = buttonEditFilespec.Text;
      // The spinner holds a decimal, and the cast drops any fraction, for example 2.7 becomes 2
      // passes.
      m_cFrameSettings.FrameInterval = (int)spinEditFrameInterval.Value;

      // Setting the result makes ShowDialog return OK, which FrameSettings.Edit reports as true.
      DialogResult = DialogResult.OK;
      Close();
    }

    //-------------------------------------------------------------------------
    private void buttonEditFilespec_ButtonClick(object sender, ButtonPressedEventArgs e)
    {
      // Browsing starts from the filespec stored in the settings, not from text typed into the
      // box, and its result replaces the box text.
      buttonEditFilespec.Text = FileDialogx.GetTerrainSaveFilespec(m_cFrameSettings.FrameFilespec);
    }

    //-------------------------------------------------------------------------
    // Context help.
    private void checkEditDoSaveFrameSequence_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      // Each help handler shows its control's resource text as a popup at the mouse position.
      Help.ShowPopup(checkEditDoSaveFrameSequence, Properties.Resources.zFormFrameSequence_ContextHelp_SaveSequence, Cursor.Position);
    }

    private void buttonEditFilespec_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      Help.ShowPopup(buttonEditFilespec, Properties.Resources.zFormFrameSequence_ContextHelp_BaseFilespec, Cursor.Position);
    }

    private void spinEditFrameInterval_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      Help.ShowPopup(spinEditFrameInterval, Properties.Resources.zFormFrameSequence_ContextHelp_Interval, Cursor.Position);
    }

  } // class
} // namespace
