using System;
using System.Windows.Forms;

using QUAMERA.HMES.DevExpressx;

namespace QUAMERA.HMES.FileFormats.Hmes
{
    /// <summary>
    /// Form class used to display and edit Project properties
    /// </summary>
    /// <remarks>NOTE: This class is not a TSform derivative.  This form
    /// is not intended to be a child form with main menu merging</remarks>
    internal partial class xformProjectProperties : DevExpress.XtraEditors.XtraForm
    {
        private Project m_cProject;

        /// <summary>
        /// The editors are filled from ProjectProperties here in the constructor. The static values
        /// must therefore be current before the form is created, not merely before it is shown.
        /// </summary>
        public xformProjectProperties()
        {
            InitializeComponent();                                                  // Call InitializeComponent() to initialize ALL of the form ingredients

            InitializeFormContent();                                                // Set the default content values for the form
        }

        /// <summary>
        /// Must be set before the form is shown, because the Load handler reads the file name and
        /// path from this project.
        /// </summary>
        public Project dlgProject
        {
            set { m_cProject = value; }
        }

        #region Event Handlers
        /// <summary>
        /// Initializes the form content
        /// </summary>
        private void InitializeFormContent()
        {
            // Reset to Default in the Shown handler once the dialog is visible.
            Cursor.Current = Cursors.AppStarting;

            XtraFormx.SetFixedDialogHelpProperties(this);
            XtraFormx          .SetAcceptCancelButtons(this, simpleButtonOK, simpleButtonCancel);
            SimpleButtonx      .DialogResult(simpleButtonOK, simpleButtonCancel);

            // Limits each editor to the width WriteBlock gives that field in the file block. Typed
            // text then fits the field rather than being cut when saved.
            TextEditx          .MaxLength(textEditTitle, ProjectProperties.TITLE_LENGTH);
            TextEditx          .MaxLength(textEditSubject, ProjectProperties.SUBJECT_LENGTH);
            TextEditx          .MaxLength(textEditAuthor, ProjectProperties.AUTHOR_LENGTH);
            TextEditx          .MaxLength(textEditCompany, ProjectProperties.COMPANY_LENGTH);
            TextEditx          .MaxLength(dateEditDate, ProjectProperties.DATE_LENGTH);
            TextEditx          .MaxLength(memoEditComments, ProjectProperties.COMMENTS_LENGTH);

            // Copies the current static values into the editors. Nothing here writes them back, so
            // the editors start from the project's stored details.
            textEditTitle      .Text = ProjectProperties.Title;
            textEditSubject    .Text = ProjectProperties.Subject;
            textEditAuthor     .Text = ProjectProperties.Author;
            textEditCompany    .Text = ProjectProperties.Company;
            dateEditDate       .Text = ProjectProperties.Date;
            memoEditComments   .Text = ProjectProperties.Comments;

            DateEditx          .LongDate(dateEditDate);
        }

        /// <summary>
        /// Event called when the form has finished loading Windows controls
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void xformProjectProperties_Load(object sender, EventArgs e)
        {
            // Runs after the constructor has already filled the editors, so dlgProject must be
            // assigned by the time the form loads.
            labelControlFileName.Text = m_cProject.ProjectFileName;
            labelControlFilePath.Text = m_cProject.ProjectFilePath;
        }

        /// <summary>
        /// Event called when the form is shown after it has been explicitly initialized
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void xformProjectProperties_Shown(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Event called when the Ok button was clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            // This is the only place the edits are copied back, so closing with Cancel leaves
            // ProjectProperties unchanged. The date is stored as the editor's display text, not as
            // a DateTime value.
            ProjectProperties.Title    = textEditTitle.Text;
            ProjectProperties.Subject  = textEditSubject.Text;
            ProjectProperties.Author   = textEditAuthor.Text;
            ProjectProperties.Company  = textEditCompany.Text;
            ProjectProperties.Date     = dateEditDate.Text;
            ProjectProperties.Comments = memoEditComments.Text;
        }

        /// <summary>
        /// Event called when context help for Ok button is requested
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="hlpevent"></param>
        private void simpleButtonOK_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // Each HelpRequested handler shows a popup at the mouse pointer with the resource text
            // for its own control.
            Help.ShowPopup(simpleButtonOK, Properties.Resources.zForm_ContextHelp_ButtonOK, Cursor.Position);
        }

        /// <summary>
        /// Event called when context help for Cancel button is requested
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="hlpevent"></param>
        private void simpleButtonCancel_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonCancel, Properties.Resources.zForm_ContextHelp_ButtonCancel, Cursor.Position);
        }

        /// <summary>
        /// Event called when context help for the edit control is requested
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="hlpevent"></param>
        private void textEditTitle_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(textEditTitle, Properties.Resources.zFormProjectProperties_ContextHelp_Title, Cursor.Position);
        }

        /// <summary>
        /// Event called when context help for the edit control is requested
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="hlpevent"></param>
        private void textEditSubject_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(textEditSubject, Properties.Resources.zFormProjectProperties_ContextHelp_Subject, Cursor.Position);
        }

        /// <summary>
        /// Event called when context help for the edit control is requested
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="hlpevent"></param>
        private void textEditAuthor_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(textEditAuthor, Properties.Resources.zFormProjectProperties_ContextHelp_Author, Cursor.Position);
        }

        /// <summary>
        /// Event called when context help for the edit control is requested
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="hlpevent"></param>
        private void textEditCompany_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(textEditCompany, Properties.Resources.zFormProjectProperties_ContextHelp_Company, Cursor.Position);
        }

        /// <summary>
        /// Event called when context help for the edit control is requested
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="hlpevent"></param>
        private void dateEditDate_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(dateEditDate, Properties.Resources.zFormProjectProperties_ContextHelp_Date, Cursor.Position);
        }

        /// <summary>
        /// Event called when context help for the edit control is requested
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="hlpevent"></param>
        private void memoEditComments_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(memoEditComments, Properties.Resources.zFormProjectProperties_ContextHelp_Comments, Cursor.Position);
        }
        #endregion
    }
}
