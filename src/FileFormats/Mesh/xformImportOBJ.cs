using System;
using System.Windows.Forms;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.FileSystem;
using QUAMERA.HMES.FileFormats.Mesh;
using QUAMERA.HMES.Properties;

namespace QUAMERA.HMES.FileFormats.Mesh 
{
  /// <summary>
  /// Prompt the user for the options when importing an OBJ file.
  /// </summary>
  internal partial class xformImportOBJ : DevExpress.XtraEditors.XtraForm
  {
    // Parent object for this form, used to fetch import details and write-back option changes.
    private OBJ m_cOBJ = null;
    private string m_zFilespec;
    private bool m_nDoBlockEvents;

    // Class constructor.
    public xformImportOBJ()
    {
      // This leaves m_cOBJ and m_zFilespec unset, so the value labels keep their "-" placeholders.
      InitializeComponent();
    }
    /// <summary>
    /// cOBJ must not be null, because InitializeFormContent reads its import properties at once.
    /// </summary>
    public xformImportOBJ(OBJ cOBJ, string zFilespec)
    {
      InitializeComponent();

      m_cOBJ = cOBJ;
      m_zFilespec = zFilespec;
      InitializeFormContent();
    }

    /// <summary>
    /// Initialize the form fields with the object's current values.
    /// </summary>
    private void InitializeFormContent()
    {
      // The busy cursor is set while the form is being built and is reset only when the Shown
      // event fires.
      Cursor.Current = Cursors.AppStarting;

      // The flag is raised while the controls are filled from the OBJ and lowered when filling is
      // done.
      m_nDoBlockEvents = true;

      this.SetFixedDialogHelpProperties();
      this.SetAcceptCancelButtons(simpleButtonOK, simpleButtonCancel);
      simpleButtonOK.DialogResult(simpleButtonCancel);

      labelControlCommentValue.Text = m_cOBJ.ImportComment;
      labelControlObjectNameValue.Text = m_cOBJ.ImportObjectName;
      labelControlTrianglesValue.Text = Convert.ToString(m_cOBJ.ImportTrianglesCount);
      labelControlDimensionsValue.Text = Stringx.FormatDimensionsSpaced(m_cOBJ.Width, m_cOBJ.Length);

      // The "Rotate mesh origin" box is tied to ImportDoFlipYAxis, and line 369 writes it back to
      // the same property.
      checkEditRotateOrigin.Checked = m_cOBJ.ImportDoFlipYAxis;
      checkEditSwapYZAxis.Checked = m_cOBJ.ImportDoSwapYZAxis;

      // The label is passed in so the path can be shortened to suit that control.
      labelControlFilespecValue.Text = Filespec.Compact(m_zFilespec, labelControlFilespecValue);
      // The Status group shows this file information under "Statistics".
      labelControlStatisticsValue.Text = Filex.GetFileInformation(m_zFilespec);
 
      m_nDoBlockEvents = false;
    }

    /// <summary>
    /// Form load display now active.
    /// </summary>
    private void xformImportOBJ_Shown(object sender, EventArgs e)
    {
      // This resets the cursor set in InitializeFormContent once the dialog is actually on screen.
      Cursor.Current = Cursors.Default;
    }

    //------------------------------------------------------------------------
    // OK and Cancel Buttons

    /// <summary>
    /// Close the form, saving the user's settings.
    /// </summary>
    private void simpleButtonOK_Click(object sender, EventArgs e)
    {
      // The options are written back to the OBJ only here, so Cancel or closing the form leaves
      // its import flags as they were.
      m_cOBJ.ImportDoFlipYAxis = checkEditRotateOrigin.Checked;
      m_cOBJ.ImportDoSwapYZAxis = checkEditSwapYZAxis.Checked;

      // The result is set before closing so the caller can tell a confirmed import from a
      // cancelled one.
      this.DialogResult = DialogResult.OK;
      this.Close();
    }

    /// <summary>
    /// Provide help on OK button.
    /// </summary>
    private void simpleButtonOK_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      Help.ShowPopup(simpleButtonOK, Resources.zForm_ContextHelp_ButtonOK, Cursor.Position);
    }

    /// <summary>
    /// Provide help on Cancel button.
    /// </summary>
    private void simpleButtonCancel_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      Help.ShowPopup(simpleButtonCancel, Resources.zForm_ContextHelp_ButtonCancel, Cursor.Position);
    }

    /// <summary>
    /// Provide help.
    /// </summary>
    private void labelControlCommentValue_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      Help.ShowPopup(labelControlCommentValue, Resources.zFormImport_ContextHelp_FileComment, Cursor.Position);
    }

    /// <summary>
    /// Provide help.
    /// </summary>
    private void labelControlObjectNameValue_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      Help.ShowPopup(labelControlCommentValue, Resources.zFormImport_ContextHelp_ObjectName, Cursor.Position);
    }

    /// <summary>
    /// Provide help.
    /// </summary>
    private void labelControlTrianglesValue_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      Help.ShowPopup(labelControlTrianglesValue, Resources.zFormImport_ContextHelp_TotalTriangles, Cursor.Position);
    }

    /// <summary>
    /// Provide help.
    /// </summary>
    private void labelControlDimensionsValue_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      Help.ShowPopup(labelControlDimensionsValue, Resources.zFormImport_ContextHelp_Dimensions, Cursor.Position);
    }

    /// <summary>
    /// Provide help.
    /// </summary>
    private void checkEditRotateOrigin_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      Help.ShowPopup(checkEditRotateOrigin, Resources.zFormImport_ContextHelp_MeshFlipYAxis, Cursor.Position);
    }

    /// <summary>
    /// Provide help.
    /// </summary>
    private void checkEditSwapYZAxis_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      Help.ShowPopup(checkEditSwapYZAxis, Resources.zFormExportImport_ContextHelp_MeshSwapYZAxis, Cursor.Position);
    }
  }
}
