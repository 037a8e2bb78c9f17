/*
 * Shows the licence state held through LicenseKeyManager and lets the user enter a name and a
 * four-group key to validate and store. On Load, GetLicenseInformationFromRegistryAndDisplay asks
 * LicenseKeyManager to check the stored licence and then either locks the filled-in boxes under an
 * OK icon or leaves them editable under an exclamation icon. Edit unlocks the boxes, Paste splits
 * clipboard text into the key boxes through FillLicenseKeyTextBoxes, and Accept checks the shape,
 * validates, writes to the registry and runs the display routine again. The handlers share state
 * only through the controls' Text, ReadOnly, Enabled and Visible properties.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.Properties;
using QUAMERA.HMES.WinForms;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace QUAMERA.HMES.License
{
    /// <summary>
    /// Dialog for entering, pasting and showing the licence name and four-part key. The activation
    /// state is always read through LicenseKeyManager.
    /// </summary>
    internal class xformLicenseKey : XtraForm
    {
        private IContainer components;

        private Label labelStatus;

        private Label labelName;

        private Label labelKey;

        /// <summary>
        /// Dash labels are drawn between the key boxes for display only; the dashes in the joined
        /// key are added in code by the Accept handler.
        /// </summary>
        private Label labelDash1;

        private Label labelDash2;

        private Label labelDash3;

        private Label labelSeats;

        /// <summary>
        /// Starts as "-" from the designer and is replaced only on the activated path of the
        /// display routine; the installs and time value labels follow the same rule.
        /// </summary>
        private Label labelSeatsValue;

        private Label labelInstalls;

        private Label labelInstallsValue;

        private Label labelStatusValue;

        /// <summary>
        /// Its background image is assigned at startup, and its visibility is switched together
        /// with the exclamation panel by ShowIconOk and ShowIconExclamation.
        /// </summary>
        private Panel panelIconOk;

        private Panel panelIconExclamation;

        private Label labelTimeValue;

        private Label labelTime;

        private SimpleButton simpleButtonClose;

        private SimpleButton simpleButtonAccept;

        private SimpleButton simpleButtonEdit;

        private TextEdit textEditName;

        private TextEdit textEditKey1;

        private TextEdit textEditKey2;

        private TextEdit textEditKey3;

        private TextEdit textEditKey4;

        /// <summary>
        /// Filled only on the activated path, with four resource lines; it stays empty while no
        /// licence is active.
        /// </summary>
        private MemoEdit memoEditInformation;

        private SeparatorControl separatorControl1;

        private SeparatorControl separatorControl2;

        private SimpleButton simpleButtonPasteKey;

        /// <summary>
        /// InitializeComponent has to run first because InitializeFormContent reads properties of
        /// controls that only exist once it has created them; in the reverse order the first
        /// control access would fail with a null reference.
        /// </summary>
        public xformLicenseKey()
        {
            InitializeComponent();
            InitializeFormContent();
        }

        private void InitializeFormContent()
        {
       
            // The AppStarting cursor set here is reset to the default in the Shown handler, which
            // covers the registry read done during Load.
            Cursor.Current = Cursors.AppStarting;

            this.SetFixedDialogHelpProperties();
            // Close serves as both the Accept and Cancel button, so Enter and Esc both close the
            // dialog. Enter never triggers a licence validation.
            this.SetAcceptCancelButtons(simpleButtonClose, simpleButtonClose);

            simpleButtonClose.DialogResultOK();

            panelIconOk.BackgroundImage =
                Resources.imgLicenseAccept;
            panelIconExclamation.BackgroundImage =
                Resources.imgLicenseError;

            // A limit of 5 per key box matches the group length required by the Accept checks and
            // by FillLicenseKeyTextBoxes. The name limit of 36 is enforced only here.
            textEditName.MaxLength(
                36);

            textEditKey1.MaxLength(
                5);
            textEditKey2.MaxLength(
                5);
            textEditKey3.MaxLength(
                5);
            textEditKey4.MaxLength(
                5);

            simpleButtonPasteKey.Image = 
                Resources.imgMenuEditPaste;
            simpleButtonPasteKey.ImageLocation = 
                ImageLocation.MiddleLeft;

            simpleButtonPasteKey.ToolTip =
                Resources.zFormLicenseKey_Tooltip_Paste;

            this.memoEditInformation.ReadOnly();
            this.memoEditInformation.NoScrollbars();

            panelIconOk.Visible = false;

            // Both icons share one slot, so the exclamation panel is moved onto the OK panel's
            // position regardless of its designer location. ShowIconOk and ShowIconExclamation
            // always show exactly one of them.
            panelIconExclamation.Left = panelIconOk.Left;
            panelIconExclamation.Visible = false;
        }

        /// <summary>
        /// Load runs before the form is first painted, so the dialog opens already showing the
        /// stored licence state.
        /// </summary>
        private void xformLicenseKey_Load(object sender, EventArgs e)
        {
            GetLicenseInformationFromRegistryAndDisplay();
        }

        private void xformLicenseKey_Shown(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Closing never writes anything; a name or key typed but not accepted is dropped with the
        /// form.
        /// </summary>
        private void simpleButtonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Runs uppercase, presence checks, length checks, validation and then storage in that
        /// order. Any failure before validation leaves the registry and the display as they were.
        /// </summary>
        private void simpleButtonAccept_Click(object sender, EventArgs e)
        {
            // Uppercasing comes before the checks and is written back to the boxes, so the key
            // that is validated and stored is always the uppercased form. This means lowercase
            // input is accepted.
            this.textEditKey1.Text =
                this.textEditKey1.Text.ToUpper();
            this.textEditKey2.Text =
                this.textEditKey2.Text.ToUpper();
            this.textEditKey3.Text =
                this.textEditKey3.Text.ToUpper();
            this.textEditKey4.Text =
                this.textEditKey4.Text.ToUpper();

            // Empty or short fields end the click silently, with no message and no status change.
            // Only a well-formed key that fails validation reaches the exclamation message.
            if (string.IsNullOrEmpty(this.textEditName.Text))
            {
                return;
            }
            if (string.IsNullOrEmpty(this.textEditKey1.Text))
            {
                return;
            }
            if (string.IsNullOrEmpty(this.textEditKey2.Text))
            {
                return;
            }
            if (string.IsNullOrEmpty(this.textEditKey3.Text))
            {
                return;
            }
            if (string.IsNullOrEmpty(this.textEditKey4.Text))
            {
                return;
            }

            // A group shorter than 5 characters can reach this point, because MaxLength only caps
            // the length. Such a group stops here, so the joined key is always 23 characters,
            // matching what FillLicenseKeyTextBoxes accepts.
            if (this.textEditKey1.Text.Length != 5)
            {
                return;
            }
            if (this.textEditKey2.Text.Length != 5)
            {
                return;
            }
            if (this.textEditKey3.Text.Length != 5)
            {
                return;
            }
            if (this.textEditKey4.Text.Length != 5)
            {
                return;
            }

            // The name is used exactly as typed: it is neither trimmed nor uppercased, so leading
            // or trailing spaces become part of the value passed to ValidateLicense and stored.
            string name = 
                this.textEditName.Text;

            // For boxes holding "abcde", "fghij", "klmno" and "pqrst", the uppercasing above gives
            // "ABCDE-FGHIJ-KLMNO-PQRST": 4 × 5 characters plus 3 dashes = 23.
            string key = 
                this.textEditKey1.Text + "-" +
                    this.textEditKey2.Text + "-" +
                        this.textEditKey3.Text + "-" +
                            this.textEditKey4.Text;

            // A rejected key marks the status as not activated even if a valid licence is already
            // stored. The registry is untouched, so the previous licence stays in effect until the
            // form is reloaded.
            if (!LicenseKeyManager.ValidateLicense(
                name, 
                    key))
            {
                MessageBoxx.Exclamation(
                    Resources.zFormLicenseKey_Invalid);

                this.labelStatusValue.Text = 
                    Resources.zFormLicenseKey_NotActivated;

                this.ShowIconExclamation();

                return;
            }

            // The key is written to the registry only after ValidateLicense succeeds. The display
            // is then rebuilt from the registry rather than from the text boxes, so what is shown
            // reflects what was stored.
            LicenseKeyManager.WriteLicenseToRegistry(
                name, 
                    key);

            // Running the display routine again puts the dialog back in its locked state: boxes
            // read-only, Accept and Paste disabled and focus on Close. If the stored licence does
            // not pass ValidateLicenseInRegistry, the not-activated status is shown instead.
            GetLicenseInformationFromRegistryAndDisplay();
        }

        /// <summary>
        /// No code in this form disables Edit, so it can be pressed in either state; pressing it
        /// while the boxes are already editable has no visible effect.
        /// </summary>
        private void simpleButtonEdit_Click(object sender, EventArgs e)
        {
            // Edit does not clear the fields. The current name and key stay in place to be
            // changed, and the status and icon keep showing the stored licence until Accept
            // succeeds.
            this.ReadWriteAllTextBoxes();            

            // Besides the designer default, this is the only place that turns Accept and Paste
            // back on after the activated display path has disabled them.
            this.simpleButtonAccept.Enabled =
                true;
            this.simpleButtonPasteKey.Enabled =
                true;
        }

        private void simpleButtonPasteKey_Click(object sender, EventArgs e)
        {
            // Focus moves to the first key box even when the clipboard content is rejected.
            this.textEditKey1.Focus();

            // Clipboard.GetText returns an empty string when the clipboard holds no text, so an
            // image or file list on the clipboard also ends at the empty check below.
            string licenseKey = 
                Clipboard.GetText();

            if (string.IsNullOrEmpty(
                licenseKey))
            {
                return;
            }

            // 23 is four 5-character groups plus three dashes, e.g. "ABCDE-FGHIJ-KLMNO-PQRST". A
            // clipboard text of any other length is ignored without a message. Trailing whitespace
            // or a newline copied with the key will make it fail this check.
            if (licenseKey.Length != 23)
            {
                return;
            }

            // Letter case is kept as pasted; a lowercase key stays lowercase in the boxes until
            // Accept uppercases it. The name box is not filled from the clipboard.
            FillLicenseKeyTextBoxes(
                licenseKey);
        }

        /// <summary>
        /// HelpRequested is raised when F1 is pressed while this control has focus. The popup opens
        /// at the mouse cursor rather than beside the control, and each help handler below follows
        /// the same pattern.
        /// </summary>
        private void simpleButtonClose_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(
                this.simpleButtonClose,
                    Resources.zForm_ContextHelp_ButtonClose,
                        Cursor.Position);
        }

        private void simpleButtonAccept_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(
                this.simpleButtonAccept,
                    Resources.zForm_ContextHelp_ButtonAccept,
                        Cursor.Position);
        }

        private void simpleButtonEdit_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(
                this.simpleButtonEdit,
                    Resources.zFormLicenseKey_ContextHelp_ButtonEdit,
                        Cursor.Position);
        }

        private void simpleButtonPasteKey_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(
                this.simpleButtonPasteKey,
                    Resources.zFormLicenseKey_ContextHelp_ButtonPaste,
                        Cursor.Position);
        }

        private void textEditName_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(
                this.textEditName,
                    Resources.zFormLicenseKey_ContextHelp_TextBoxName,
                        Cursor.Position);
        }

        /// <summary>
        /// All four key boxes show the same help text; only the control the popup is attached to
        /// differs.
        /// </summary>
        private void textEditKey1_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(
                this.textEditKey1,
                    Resources.zFormLicenseKey_ContextHelp_TextBoxKey,
                        Cursor.Position);
        }

        private void textEditKey2_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(
                this.textEditKey2,
                    Resources.zFormLicenseKey_ContextHelp_TextBoxKey,
                        Cursor.Position);
        }

        private void textEditKey3_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(
                this.textEditKey3,
                    Resources.zFormLicenseKey_ContextHelp_TextBoxKey,
                        Cursor.Position);
        }

        private void textEditKey4_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(
                this.textEditKey4,
                    Resources.zFormLicenseKey_ContextHelp_TextBoxKey,
                        Cursor.Position);
        }

        private void GetLicenseInformationFromRegistryAndDisplay()
        {
            // IsActivated, LicenseName and LicenseKey are read only after this call, so the
            // display reflects the check made here rather than any earlier state.
            LicenseKeyManager.ValidateLicenseInRegistry();

            // When the licence is not activated, the method returns before the boxes are made
            // read-only and before Accept and Paste are disabled. The user can therefore type a
            // key immediately without pressing Edit.
            if (!LicenseKeyManager.IsActivated)
            {
                // This branch does not clear the name or key boxes or reset the seat, install and
                // time labels, so anything already in them, such as a rejected key, stays visible.
                this.labelStatusValue.Text =
               Resources.zFormLicenseKey_NotActivated;

                this.ShowIconExclamation();

                return;
            }

            this.labelStatusValue.Text =
                Resources.zFormLicenseKey_Activated;

            this.ShowIconOk();

            this.textEditName.Text = 
                LicenseKeyManager.LicenseName;

            // If the stored key is not four 5-character groups joined by dashes,
            // FillLicenseKeyTextBoxes leaves the key boxes as they were (empty on first load)
            // while the status still reads activated.
            FillLicenseKeyTextBoxes(
                LicenseKeyManager.LicenseKey);

            // Once activated, the boxes are locked and Accept and Paste are disabled below. The
            // Edit button is the only way to re-enable them.
            this.ReadOnlyAllTextBoxes();

            // The four information lines are joined with CRLF so the multi-line memo breaks them
            // onto separate lines. The memo is read-only and has no scrollbars, so text longer
            // than its height is cut off.
            string licenseInfo =
                string.Join(
                    "\r\n",
                        Resources.zLicenseKeyManager_LicenseInfo_Use,
                            Resources.zLicenseKeyManager_LicenseInfo_Seats,
                                Resources.zLicenseKeyManager_LicenseInfo_Installs,
                                    Resources.zLicenseKeyManager_LicenseInfo_Time);

            this.memoEditInformation.Text = licenseInfo;

            // The seat, install and time values come from resource strings, not from the key. They
            // are shown only for an activated licence; otherwise the labels keep their "-"
            // placeholder.
            this.labelSeatsValue.Text =
                Resources.zLicenseKeyManager_LicenseSeats;
            this.labelInstallsValue.Text =
                Resources.zLicenseKeyManager_LicenseInstalls;
            this.labelTimeValue.Text =
                Resources.zLicenseKeyManager_LicenseTime;

            // Focus goes to Close before Accept is disabled, so keyboard focus does not sit on a
            // button that is about to become disabled.
            this.simpleButtonClose.Focus();

            this.simpleButtonAccept.Enabled =
                false;
            this.simpleButtonPasteKey.Enabled =
                false;
        }

        /// <summary>
        /// Splits a dashed 23-character key into the four key boxes. The name box is never touched.
        /// </summary>
        private void FillLicenseKeyTextBoxes(string zLicenseKey)
        {
            // This is the same 23-character rule as the paste button, so the clipboard path and
            // the stored-key path accept the same shape. On any mismatch the boxes keep whatever
            // they held before.
            if (zLicenseKey.Length != 23)
            {
                // The string must not be null, because Length is read without a check. Both
                // callers pass either a length-checked clipboard text or LicenseManager's stored
                // key.
                return;
            }

            // "ABCDE-FGHIJ-KLMNO-PQRST" splits into four 5-character parts and passes.
            // "ABCDE-FGHIJ-KLMNOPQRSTU" is also 23 characters but gives three parts and is
            // rejected at the count check. "ABCDEF-GHIJ-KLMNO-PQRST" gives four parts, but the
            // first has six characters and is rejected at the first length check.
            string[] licenseParts =
                zLicenseKey.Split(
                    '-');

            // A 23-character string with dashes in the wrong places can still pass the length
            // check. The part count and the per-part lengths below reject it before any box is
            // changed, so the four boxes are either all replaced or all left alone.
            if (licenseParts.Length != 4)
            {
                return;
            }

            if (licenseParts[0].Length != 5)
            {
                return;
            }
            if (licenseParts[1].Length != 5)
            {
                return;
            }
            if (licenseParts[2].Length != 5)
            {
                return;
            }
            if (licenseParts[3].Length != 5)
            {
                return;
            }

            // The parts are copied unchanged, with no uppercasing; only the Accept handler changes
            // the case.
            this.textEditKey1.Text =
                licenseParts[0];
            this.textEditKey2.Text =
                licenseParts[1];
            this.textEditKey3.Text =
                licenseParts[2];
            this.textEditKey4.Text =
                licenseParts[3];
        }

        /// <summary>
        /// Called only on the activated path of the display routine; the name box is locked
        /// together with the key boxes.
        /// </summary>
        private void ReadOnlyAllTextBoxes()
        {
            this.textEditName.ReadOnly = true;

            this.textEditKey1.ReadOnly = true;
            this.textEditKey2.ReadOnly = true;
            this.textEditKey3.ReadOnly = true;
            this.textEditKey4.ReadOnly = true;
        }

        /// <summary>
        /// Called only from the Edit handler; the Accept and Paste buttons are enabled there, not
        /// here.
        /// </summary>
        private void ReadWriteAllTextBoxes()
        {
            this.textEditName.ReadOnly = false;

            this.textEditKey1.ReadOnly = false;
            this.textEditKey2.ReadOnly = false;
            this.textEditKey3.ReadOnly = false;
            this.textEditKey4.ReadOnly = false;
        }

        /// <summary>
        /// Used both for a stored licence that is not activated and for a key rejected by Accept.
        /// </summary>
        private void ShowIconExclamation()
        {
            this.panelIconOk.Visible = false;
            this.panelIconExclamation.Visible = true;
        }

        /// <summary>
        /// Used only after the display routine has found an activated licence.
        /// </summary>
        private void ShowIconOk()
        {
            this.panelIconExclamation.Visible = false;
            this.panelIconOk.Visible = true;
        }

        protected override void Dispose(bool disposing)
        {
            // Components are disposed only on an explicit dispose, not from a finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // base.Dispose runs whether disposing is true or false, so the form's own cleanup is
            // not skipped on the finalizer path.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls, sets their layout and subscribes every handler above, including
        /// Load and Shown; a handler not wired here is never called. Tab order runs Close (0), name
        /// (7), key boxes (9, 11, 13, 15), Paste (16), then Accept (27) and Edit (28). The
        /// BeginInit and EndInit pairs bracket the editors' property setup.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelStatus = new System.Windows.Forms.Label();
            this.labelName = new System.Windows.Forms.Label();
            this.labelKey = new System.Windows.Forms.Label();
            this.labelDash1 = new System.Windows.Forms.Label();
            this.labelDash2 = new System.Windows.Forms.Label();
            this.labelDash3 = new System.Windows.Forms.Label();
            this.labelSeats = new System.Windows.Forms.Label();
            this.labelSeatsValue = new System.Windows.Forms.Label();
            this.labelInstalls = new System.Windows.Forms.Label();
            this.labelInstallsValue = new System.Windows.Forms.Label();
            this.labelStatusValue = new System.Windows.Forms.Label();
            this.panelIconOk = new System.Windows.Forms.Panel();
            this.panelIconExclamation = new System.Windows.Forms.Panel();
            this.labelTimeValue = new System.Windows.Forms.Label();
            this.labelTime = new System.Windows.Forms.Label();
            this.simpleButtonClose = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonAccept = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonEdit = new DevExpress.XtraEditors.SimpleButton();
            this.textEditName = new DevExpress.XtraEditors.TextEdit();
            this.textEditKey1 = new DevExpress.XtraEditors.TextEdit();
            this.textEditKey2 = new DevExpress.XtraEditors.TextEdit();
            this.textEditKey3 = new DevExpress.XtraEditors.TextEdit();
            this.textEditKey4 = new DevExpress.XtraEditors.TextEdit();
            this.memoEditInformation = new DevExpress.XtraEditors.MemoEdit();
            this.separatorControl1 = new DevExpress.XtraEditors.SeparatorControl();
            this.separatorControl2 = new DevExpress.XtraEditors.SeparatorControl();
            this.simpleButtonPasteKey = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.textEditName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditKey1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditKey2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditKey3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditKey4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEditInformation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControl2)).BeginInit();
            this.SuspendLayout();
            // 
            // labelStatus
            // 
            this.labelStatus.Location = new System.Drawing.Point(18, 23);
            this.labelStatus.Margin = new System.Windows.Forms.Padding(9, 0, 3, 0);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new System.Drawing.Size(59, 15);
            this.labelStatus.TabIndex = 1;
            this.labelStatus.Text = "Status:";
            // 
            // labelName
            // 
            this.labelName.Location = new System.Drawing.Point(18, 72);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(59, 15);
            this.labelName.TabIndex = 6;
            this.labelName.Text = "Name:";
            // 
            // labelKey
            // 
            this.labelKey.Location = new System.Drawing.Point(18, 101);
            this.labelKey.Name = "labelKey";
            this.labelKey.Size = new System.Drawing.Size(59, 15);
            this.labelKey.TabIndex = 8;
            this.labelKey.Text = "Key:";
            // 
            // labelDash1
            // 
            this.labelDash1.Location = new System.Drawing.Point(155, 101);
            this.labelDash1.Margin = new System.Windows.Forms.Padding(0);
            this.labelDash1.Name = "labelDash1";
            this.labelDash1.Size = new System.Drawing.Size(9, 15);
            this.labelDash1.TabIndex = 10;
            this.labelDash1.Text = "-";
            this.labelDash1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelDash2
            // 
            this.labelDash2.Location = new System.Drawing.Point(245, 103);
            this.labelDash2.Margin = new System.Windows.Forms.Padding(0);
            this.labelDash2.Name = "labelDash2";
            this.labelDash2.Size = new System.Drawing.Size(9, 15);
            this.labelDash2.TabIndex = 12;
            this.labelDash2.Text = "-";
            this.labelDash2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelDash3
            // 
            this.labelDash3.Location = new System.Drawing.Point(329, 101);
            this.labelDash3.Margin = new System.Windows.Forms.Padding(0);
            this.labelDash3.Name = "labelDash3";
            this.labelDash3.Size = new System.Drawing.Size(9, 15);
            this.labelDash3.TabIndex = 14;
            this.labelDash3.Text = "-";
            this.labelDash3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelSeats
            // 
            this.labelSeats.Location = new System.Drawing.Point(18, 155);
            this.labelSeats.Name = "labelSeats";
            this.labelSeats.Size = new System.Drawing.Size(59, 15);
            this.labelSeats.TabIndex = 19;
            this.labelSeats.Text = "Seats:";
            // 
            // labelSeatsValue
            // 
            this.labelSeatsValue.Location = new System.Drawing.Point(83, 155);
            this.labelSeatsValue.Margin = new System.Windows.Forms.Padding(3, 12, 3, 0);
            this.labelSeatsValue.Name = "labelSeatsValue";
            this.labelSeatsValue.Size = new System.Drawing.Size(281, 15);
            this.labelSeatsValue.TabIndex = 20;
            this.labelSeatsValue.Text = "-";
            // 
            // labelInstalls
            // 
            this.labelInstalls.Location = new System.Drawing.Point(18, 180);
            this.labelInstalls.Name = "labelInstalls";
            this.labelInstalls.Size = new System.Drawing.Size(59, 15);
            this.labelInstalls.TabIndex = 21;
            this.labelInstalls.Text = "Installs:";
            // 
            // labelInstallsValue
            // 
            this.labelInstallsValue.Location = new System.Drawing.Point(83, 180);
            this.labelInstallsValue.Margin = new System.Windows.Forms.Padding(3, 12, 3, 0);
            this.labelInstallsValue.Name = "labelInstallsValue";
            this.labelInstallsValue.Size = new System.Drawing.Size(281, 15);
            this.labelInstallsValue.TabIndex = 22;
            this.labelInstallsValue.Text = "-";
            // 
            // labelStatusValue
            // 
            this.labelStatusValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelStatusValue.Location = new System.Drawing.Point(83, 23);
            this.labelStatusValue.Name = "labelStatusValue";
            this.labelStatusValue.Size = new System.Drawing.Size(243, 15);
            this.labelStatusValue.TabIndex = 2;
            this.labelStatusValue.Text = "-";
            // 
            // panelIconOk
            // 
            this.panelIconOk.Location = new System.Drawing.Point(356, 17);
            this.panelIconOk.Name = "panelIconOk";
            this.panelIconOk.Size = new System.Drawing.Size(24, 24);
            this.panelIconOk.TabIndex = 3;
            // 
            // panelIconExclamation
            // 
            this.panelIconExclamation.Location = new System.Drawing.Point(386, 17);
            this.panelIconExclamation.Name = "panelIconExclamation";
            this.panelIconExclamation.Size = new System.Drawing.Size(24, 24);
            this.panelIconExclamation.TabIndex = 4;
            // 
            // labelTimeValue
            // 
            this.labelTimeValue.Location = new System.Drawing.Point(83, 207);
            this.labelTimeValue.Margin = new System.Windows.Forms.Padding(3, 12, 3, 0);
            this.labelTimeValue.Name = "labelTimeValue";
            this.labelTimeValue.Size = new System.Drawing.Size(281, 15);
            this.labelTimeValue.TabIndex = 24;
            this.labelTimeValue.Text = "-";
            // 
            // labelTime
            // 
            this.labelTime.Location = new System.Drawing.Point(18, 207);
            this.labelTime.Name = "labelTime";
            this.labelTime.Size = new System.Drawing.Size(59, 15);
            this.labelTime.TabIndex = 23;
            this.labelTime.Text = "Time:";
            // 
            // simpleButtonClose
            // 
            this.simpleButtonClose.Location = new System.Drawing.Point(472, 17);
            this.simpleButtonClose.Name = "simpleButtonClose";
            this.simpleButtonClose.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonClose.TabIndex = 0;
            this.simpleButtonClose.Text = "Close";
            this.simpleButtonClose.Click += new System.EventHandler(this.simpleButtonClose_Click);
            this.simpleButtonClose.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonClose_HelpRequested);
            // 
            // simpleButtonAccept
            // 
            this.simpleButtonAccept.Location = new System.Drawing.Point(472, 67);
            this.simpleButtonAccept.Name = "simpleButtonAccept";
            this.simpleButtonAccept.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonAccept.TabIndex = 27;
            this.simpleButtonAccept.Text = "Accept";
            this.simpleButtonAccept.Click += new System.EventHandler(this.simpleButtonAccept_Click);
            this.simpleButtonAccept.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonAccept_HelpRequested);
            // 
            // simpleButtonEdit
            // 
            this.simpleButtonEdit.Location = new System.Drawing.Point(472, 96);
            this.simpleButtonEdit.Name = "simpleButtonEdit";
            this.simpleButtonEdit.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonEdit.TabIndex = 28;
            this.simpleButtonEdit.Text = "Edit";
            this.simpleButtonEdit.Click += new System.EventHandler(this.simpleButtonEdit_Click);
            this.simpleButtonEdit.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonEdit_HelpRequested);
            // 
            // textEditName
            // 
            this.textEditName.Location = new System.Drawing.Point(83, 69);
            this.textEditName.Name = "textEditName";
            this.textEditName.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.textEditName.Properties.Appearance.Options.UseFont = true;
            this.textEditName.Size = new System.Drawing.Size(327, 22);
            this.textEditName.TabIndex = 7;
            this.textEditName.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.textEditName_HelpRequested);
            // 
            // textEditKey1
            // 
            this.textEditKey1.Location = new System.Drawing.Point(83, 98);
            this.textEditKey1.Name = "textEditKey1";
            this.textEditKey1.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.textEditKey1.Properties.Appearance.Options.UseFont = true;
            this.textEditKey1.Properties.Appearance.Options.UseTextOptions = true;
            this.textEditKey1.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEditKey1.Size = new System.Drawing.Size(69, 22);
            this.textEditKey1.TabIndex = 9;
            this.textEditKey1.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.textEditKey1_HelpRequested);
            // 
            // textEditKey2
            // 
            this.textEditKey2.Location = new System.Drawing.Point(173, 98);
            this.textEditKey2.Name = "textEditKey2";
            this.textEditKey2.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.textEditKey2.Properties.Appearance.Options.UseFont = true;
            this.textEditKey2.Properties.Appearance.Options.UseTextOptions = true;
            this.textEditKey2.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEditKey2.Size = new System.Drawing.Size(69, 22);
            this.textEditKey2.TabIndex = 11;
            this.textEditKey2.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.textEditKey2_HelpRequested);
            // 
            // textEditKey3
            // 
            this.textEditKey3.Location = new System.Drawing.Point(257, 98);
            this.textEditKey3.Name = "textEditKey3";
            this.textEditKey3.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.textEditKey3.Properties.Appearance.Options.UseFont = true;
            this.textEditKey3.Properties.Appearance.Options.UseTextOptions = true;
            this.textEditKey3.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEditKey3.Size = new System.Drawing.Size(69, 22);
            this.textEditKey3.TabIndex = 13;
            this.textEditKey3.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.textEditKey3_HelpRequested);
            // 
            // textEditKey4
            // 
            this.textEditKey4.Location = new System.Drawing.Point(341, 98);
            this.textEditKey4.Name = "textEditKey4";
            this.textEditKey4.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.textEditKey4.Properties.Appearance.Options.UseFont = true;
            this.textEditKey4.Properties.Appearance.Options.UseTextOptions = true;
            this.textEditKey4.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEditKey4.Size = new System.Drawing.Size(69, 22);
            this.textEditKey4.TabIndex = 15;
            this.textEditKey4.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.textEditKey4_HelpRequested);
            // 
            // memoEditInformation
            // 
            this.memoEditInformation.Location = new System.Drawing.Point(21, 251);
            this.memoEditInformation.Name = "memoEditInformation";
            this.memoEditInformation.Size = new System.Drawing.Size(526, 86);
            this.memoEditInformation.TabIndex = 26;
            // 
            // separatorControl1
            // 
            this.separatorControl1.Location = new System.Drawing.Point(21, 44);
            this.separatorControl1.Name = "separatorControl1";
            this.separatorControl1.Padding = new System.Windows.Forms.Padding(0);
            this.separatorControl1.Size = new System.Drawing.Size(526, 20);
            this.separatorControl1.TabIndex = 5;
            // 
            // separatorControl2
            // 
            this.separatorControl2.Location = new System.Drawing.Point(21, 228);
            this.separatorControl2.Name = "separatorControl2";
            this.separatorControl2.Padding = new System.Windows.Forms.Padding(0);
            this.separatorControl2.Size = new System.Drawing.Size(526, 20);
            this.separatorControl2.TabIndex = 25;
            // 
            // simpleButtonPasteKey
            // 
            this.simpleButtonPasteKey.Location = new System.Drawing.Point(416, 98);
            this.simpleButtonPasteKey.Name = "simpleButtonPasteKey";
            this.simpleButtonPasteKey.Size = new System.Drawing.Size(27, 23);
            this.simpleButtonPasteKey.TabIndex = 16;
            this.simpleButtonPasteKey.Click += new System.EventHandler(this.simpleButtonPasteKey_Click);
            this.simpleButtonPasteKey.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonPasteKey_HelpRequested);
            // 
            // xformLicenseKey
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(559, 354);
            this.Controls.Add(this.simpleButtonPasteKey);
            this.Controls.Add(this.separatorControl2);
            this.Controls.Add(this.separatorControl1);
            this.Controls.Add(this.memoEditInformation);
            this.Controls.Add(this.textEditKey4);
            this.Controls.Add(this.textEditKey3);
            this.Controls.Add(this.textEditKey2);
            this.Controls.Add(this.textEditKey1);
            this.Controls.Add(this.textEditName);
            this.Controls.Add(this.simpleButtonEdit);
            this.Controls.Add(this.simpleButtonAccept);
            this.Controls.Add(this.simpleButtonClose);
            this.Controls.Add(this.labelTimeValue);
            this.Controls.Add(this.labelTime);
            this.Controls.Add(this.panelIconExclamation);
            this.Controls.Add(this.panelIconOk);
            this.Controls.Add(this.labelStatusValue);
            this.Controls.Add(this.labelInstallsValue);
            this.Controls.Add(this.labelInstalls);
            this.Controls.Add(this.labelSeatsValue);
            this.Controls.Add(this.labelSeats);
            this.Controls.Add(this.labelDash3);
            this.Controls.Add(this.labelDash2);
            this.Controls.Add(this.labelDash1);
            this.Controls.Add(this.labelKey);
            this.Controls.Add(this.labelName);
            this.Controls.Add(this.labelStatus);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "xformLicenseKey";
            this.Text = "License Key";
            this.Load += new System.EventHandler(this.xformLicenseKey_Load);
            this.Shown += new System.EventHandler(this.xformLicenseKey_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.textEditName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditKey1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditKey2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditKey3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditKey4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEditInformation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControl2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
