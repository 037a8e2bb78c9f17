using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using QUAMERA.HMES.BackgroundWorkerProgress;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.Modifier;
using QUAMERA.HMES.Platform;
using QUAMERA.HMES.Properties;
using System;
using System.Windows.Forms;

namespace QUAMERA.HMES.Movie
{
    /// <summary>
    /// Spinning movie recorder function for the application.
    /// A .NET class.
    /// </summary>
    internal partial class xformMovie : XtraForm
    {
        /// <summary>
        /// Dialog degree per frame property accessor.
        /// </summary>
        public float dlgDegreesPerFrame { get { return m_fDegreesPerFrame; } }

        /// <summary>
        /// Dialog output file specification property accessor.
        /// </summary>
        public string dlgOutputFilespec { get { return m_zOutputFilespec; } }

        /// <summary>
        /// Degrees per frame currently stored in the dialog.
        /// </summary>
        private float m_fDegreesPerFrame;

        /// <summary>
        /// Files specification currently stored in the dialog.
        /// </summary>
        private string m_zOutputFilespec;

        /// <summary>
        /// True to block the execution of all dialog event code.
        /// False to allow dialog event code to execute.
        /// </summary>
        private bool m_nDoBlockEvents;

        //---------------------------------------------------------------------

        /// <summary>
        /// Form initialization function.
        /// </summary>
        public xformMovie()
        {
            InitializeComponent();
            InitializeFormContent();
        }

        /// <summary>
        /// Form dialog initialization function.
        /// </summary>
        private void InitializeFormContent()
        {
            // The starting cursor is restored in the Shown handler once the dialog is on screen.
            Cursor.Current = Cursors.AppStarting;

            // Raised while the controls are configured and lowered at the end; a handler that
            // should ignore events fired during setup would have to test this flag.
            m_nDoBlockEvents = true;

            // Configure the form
            XtraFormx.SetFixedDialogHelpProperties(this);

            // Configure the accept and cancel buttons
            XtraFormx.SetAcceptCancelButtons(this, simpleButtonOK,
                simpleButtonCancel);

            // Set dialog result on close
            SimpleButtonx.DialogResult(simpleButtonOK, simpleButtonCancel);

            ComboBoxEditx.AddItem(comboBoxEditFormat, "Image File List");
            ComboBoxEditx.SelectIndexZero(comboBoxEditFormat);

            // These bounds also protect the frame count division from a zero or negative divisor.
            SpinEditx.MinimumMaximum(spinEditDegrees, 1.0M, 360.0M);
            SpinEditx.MaskNumericFixedDecimalPlaces(spinEditDegrees, 2);

            ButtonEditx.ButtonToolTip(buttonEditFile, 0, Resources.z_ToolTip_FileSaveAs);
            ButtonEditx.SetMaxLengthToPathMaximum(buttonEditFile);

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// On load, set the dialog default values and content.
        /// </summary>
        private void xformMovie_Load(object sender, EventArgs e)
        {
            // Defaults are set on Load rather than in the constructor, so each showing starts at 1
            // degree per frame (360 frames) and an Image.png in the pictures folder.
            m_fDegreesPerFrame = 1.0f;
            m_zOutputFilespec = Folders.PicturesFolder() + "Image.png";

            buttonEditFile.Text = m_zOutputFilespec;

            // The label still shows the designer placeholder until this runs, and the spin edit's
            // value changed handler only refreshes it on later edits.
            ShowFrameCount();
        }

        /// <summary>
        /// On show revert to the normal cursor.
        /// </summary>
        private void xformMovie_Shown(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// On dialog OK button click cache dialog properties
        /// and return an OK dialog result.
        /// </summary>
        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            // Both values are read back from the controls here because a path typed into the edit
            // box never passes through the file button handler.
            m_fDegreesPerFrame = (float)spinEditDegrees.Value;
            m_zOutputFilespec = buttonEditFile.Text;

            // The dialog has been sent properties
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// On format combo box change.
        /// </summary>
        private void comboBoxEditFormat_SelectedIndexChanged(object sender, 
            EventArgs e)
        {
        }

        /// <summary>
        /// On degrees spin value modified.
        /// </summary>
        private void spinEditDegrees_ValueChanged(object sender, EventArgs e)
        {
            // The count is derived from this field, not the spin edit, so the field must be
            // updated before the label is refreshed.
            m_fDegreesPerFrame = (float)spinEditDegrees.Value;

            ShowFrameCount();
        }

        /// <summary>
        /// On file button click.
        /// </summary>
        private void buttonEditFile_ButtonClick(object sender, 
            ButtonPressedEventArgs e)
        {
            // The previous path is passed back in as the starting file, and whatever the dialog
            // returns replaces both the field and the visible text.
            m_zOutputFilespec = FileDialogx.GetImageSaveFilespec(
                Resources.zFileDialogx_GetImageSaveFilespec_Title, 
                FileFilter.FilterImageColor24Save, 
                m_zOutputFilespec);

            buttonEditFile.Text = m_zOutputFilespec;
        }

        /// <summary>
        /// Form help request.
        /// </summary>
        private void comboBoxEditFormat_HelpRequested(object sender, 
            HelpEventArgs hlpevent)
        {
        }

        /// <summary>
        /// Form help request.
        /// </summary>
        private void spinEditDegrees_HelpRequested(object sender, 
            HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditDegrees, Resources.
                zFormMovie_ContextHelp_Degrees, Cursor.Position);
        }

        /// <summary>
        /// Form help request.
        /// </summary>
        private void buttonEditFile_HelpRequested(object sender, 
            HelpEventArgs hlpevent)
        {
            Help.ShowPopup(buttonEditFile, Resources.
                zFormMovie_ContextHelp_Filespec, Cursor.Position);
        }

        private void ShowFrameCount()
        {
            // Truncates toward zero, so angles that do not divide 360 evenly drop the partial
            // frame: 7 degrees gives 360 / 7 = 51.43, shown as 51 frames. The spin edit range of 1
            // to 360 keeps the divisor non-zero, giving between 1 and 360 frames.
            int iFrames = (int)(360.0f / m_fDegreesPerFrame);

            labelControlFrameCountValue.Text = Stringx.JoinWithSpace(
                Convert.ToString(iFrames), Resources.zFormMovie_frames);
        }
    }
}
