/*
 * Edits a mirror direction on a working copy of a MirrorDevice and hands the result back to the
 * device that opened the dialog. The caller sets the source through dlgMirrorDevice before showing
 * the form. Load closes the form early if the source or its colorset is missing, if its datamap is
 * empty, or if the datamap cannot be mirrored. Otherwise it moves the source's direction onto an
 * axis the datamap allows, lists only the allowed directions in the combo box and copies the
 * source into the local device. The combo box and the preview control are kept in step through the
 * local device, with m_nDoBlockEvents stopping the updates from echoing back and forth. The OK
 * button or a click on the preview copies the local device back into the source and closes the
 * form with DialogResult.OK.
 */
using System;
using System.Windows.Forms;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.Editor.Viewport;
using QUAMERA.HMES.Modifier;
using QUAMERA.HMES.Properties;

namespace QUAMERA.HMES.Devices.Modifiers
{
    internal partial class xformModifierMirror : DevExpress.XtraEditors.XtraForm
    {
        #region Member_Variables

        /// <summary>
        /// Working copy that receives every edit. The source is only overwritten in
        /// AcceptDialogInput, so Cancel leaves it as it was apart from the direction adjustment
        /// made in Load.
        /// </summary>
        private MirrorDevice m_cMirrorDeviceLocal = new MirrorDevice();
        /// <summary>
        /// Must be set before the form loads. Load closes the dialog at once when it is null.
        /// </summary>
        private MirrorDevice m_cMirrorDeviceSource;

        private Mirror m_cMirror = new Mirror();

        /// <summary>
        /// Decides whether Top and Bottom are in the combo box. When they are not, combo indices
        /// are shifted by 2 against the enum values.
        /// </summary>
        private bool m_nCanMirrorTopBottom;
        private bool m_nCanMirrorLeftRight;

        /// <summary>
        /// Raised while code itself sets control values, so SelectedIndexChanged ignores changes
        /// that did not come from the user.
        /// </summary>
        private bool m_nDoBlockEvents;

        #endregion


        #region Constructor_Destructors

        public xformModifierMirror()
        {
            InitializeComponent();
            InitializeFormContent();
        }

        #endregion


        #region Initialize

        private void InitializeFormContent()
        {
            Cursor.Current = Cursors.AppStarting;

            m_nDoBlockEvents = true;


            // Dialog window

            XtraFormx.SetFixedDialogHelpProperties(this);
            XtraFormx.SetAcceptCancelButtons(this, simpleButtonOK, simpleButtonCancel);

            SimpleButtonx.DialogResult(simpleButtonOK, simpleButtonCancel);
            ComboBoxEditx.DisableTextEditor(comboBoxEditDirection);


            // Event handlers are removed again when the form is closed

            xUCMirrorPreviewMain.MirrorDirectionChanged += mirrorPreviewMain_MirrorDirectionChanged;
            xUCMirrorPreviewMain.MirrorDirectionClick += mirrorPreviewMain_MirrorDirectionClick;


            m_nDoBlockEvents = false;
        }

        #endregion

        
        #region Properties

        public MirrorDevice dlgMirrorDevice
        {
            set { m_cMirrorDeviceSource = value; }
        }

        #endregion


        #region Dialog_Events

        private void xformModifierMirror_Load(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.AppStarting;

            m_nDoBlockEvents = true;


            // Each early Close leaves DialogResult not OK, so Edit on the device returns false.
            if (m_cMirrorDeviceSource == null)
            {
                Close();
                return;
            }

            if (m_cMirrorDeviceSource.Colorset == null)
            {
                Close();
                return;
            }

            if (Datamap.IsNullOrEmpty(m_cMirrorDeviceSource.Datamap))
            {
                Close();
                return;
            }

            if (!m_cMirror.CanMirror(m_cMirrorDeviceSource.Datamap))
            {
                Close();
                return;
            }

            m_nCanMirrorTopBottom = m_cMirror.CanMirrorTopOrBottom(m_cMirrorDeviceSource.Datamap);
            m_nCanMirrorLeftRight = m_cMirror.CanMirrorLeftOrRight(m_cMirrorDeviceSource.Datamap);

            // Keeps the stored direction on an axis the datamap allows. If only left and right are
            // possible, Top or Bottom becomes Left. If only top and bottom are possible, Left or
            // Right becomes Top. This keeps SetControlsToProperties from computing an index that
            // is not in the list.
            if (!m_nCanMirrorTopBottom)
            {
                if (m_cMirrorDeviceSource.MirrorDirection == Mirror.EMirrorDirection.Top)
                {
                    m_cMirrorDeviceSource.MirrorDirection = Mirror.EMirrorDirection.Left;
                }

                if (m_cMirrorDeviceSource.MirrorDirection == Mirror.EMirrorDirection.Bottom)
                {
                    m_cMirrorDeviceSource.MirrorDirection = Mirror.EMirrorDirection.Left;
                }
            }

            if (!m_nCanMirrorLeftRight)
            {
                if (m_cMirrorDeviceSource.MirrorDirection == Mirror.EMirrorDirection.Left)
                {
                    m_cMirrorDeviceSource.MirrorDirection = Mirror.EMirrorDirection.Top;
                }

                if (m_cMirrorDeviceSource.MirrorDirection == Mirror.EMirrorDirection.Right)
                {
                    m_cMirrorDeviceSource.MirrorDirection = Mirror.EMirrorDirection.Top;
                }
            }


            // Fill the contents of the combo box with directions

            if (m_nCanMirrorTopBottom)
            {
                comboBoxEditDirection.Properties.Items.Add(Mirror.MirrorDirectionList[0]);
                comboBoxEditDirection.Properties.Items.Add(Mirror.MirrorDirectionList[1]);
            }

            if (m_nCanMirrorLeftRight)
            {
                comboBoxEditDirection.Properties.Items.Add(Mirror.MirrorDirectionList[2]);
                comboBoxEditDirection.Properties.Items.Add(Mirror.MirrorDirectionList[3]);
            }


            // Preview control

            xUCMirrorPreviewMain.Initialize(m_cMirrorDeviceSource.Colorset, m_cMirrorDeviceSource.Datamap, m_nCanMirrorTopBottom, m_nCanMirrorLeftRight);


            // ResetForm must come first, because SetControlsToProperties and UpdateDisplay read
            // the local device, which holds the source's values only after the copy.
            ResetForm();
            SetControlsToProperties();
            UpdateDisplay();


            m_nDoBlockEvents = false;
        }


        private void xformModifierMirror_Shown(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.Default;
        }


        private void xformModifierMirror_FormClosed(object sender, FormClosedEventArgs e)
        {
            xUCMirrorPreviewMain.MirrorDirectionChanged -= mirrorPreviewMain_MirrorDirectionChanged;
            xUCMirrorPreviewMain.MirrorDirectionClick -= mirrorPreviewMain_MirrorDirectionClick;
        }

        #endregion


        #region Button_Events

        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            AcceptDialogInput();
        }


        /// <summary>
        /// Copies the local device, so edits not yet accepted go to the clipboard.
        /// </summary>
        private void simpleButtonCopy_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;


            // Local changes are copied not a pointer

            m_cMirrorDeviceLocal.ToClipboard();


            m_nDoBlockEvents = false;
        }


        private void simpleButtonPaste_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;


            // Local changes are copied not a pointer

            m_cMirrorDeviceLocal.FromClipboard();

            // Paste replaces the local device's properties, so the combo box and the preview are
            // refreshed from it afterwards.
            SetControlsToProperties();
            UpdateDisplay();


            m_nDoBlockEvents = false;
        }


        /// <summary>
        /// Discards local edits by copying the source into the local device again.
        /// </summary>
        private void simpleButtonReset_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;


            ResetForm();

            SetControlsToProperties();
            UpdateDisplay();


            m_nDoBlockEvents = false;
        }


        private void simpleButtonDefault_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;


            m_cMirrorDeviceLocal.Default();


            // Default sets Top. When top and bottom are not allowed it falls back to Left, so the
            // combo index computed from it stays 0 or above.
            if (!m_nCanMirrorTopBottom)
            {
                m_cMirrorDeviceLocal.MirrorDirection = Mirror.EMirrorDirection.Left;
            }


            SetControlsToProperties(); 
            UpdateDisplay();


            m_nDoBlockEvents = false;
        }

        #endregion


        #region ComboBox_Events

        private void comboBoxEditDirection_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)                                    // Avoids this method executing when the control value changes
            {
                return;
            }


            m_nDoBlockEvents = true;


            int iDirection = comboBoxEditDirection.SelectedIndex;


            // Maps the list position back to the enum value. For example, with only Left and Right
            // listed, index 1 plus 2 gives 3, the value used for Right.
            if (!m_nCanMirrorTopBottom)
            {
                iDirection += 2;
            }


            m_cMirrorDeviceLocal.MirrorDirection = (Mirror.EMirrorDirection)iDirection;
            

            UpdateDisplay();


            m_nDoBlockEvents = false;
        }

        #endregion


        #region Method_Events

        /// <summary>
        /// Raised by the preview when its direction changes. The flag stops the
        /// SelectedIndexChanged that SetControlsToProperties triggers from writing the value back
        /// and resetting the preview.
        /// </summary>
        private void mirrorPreviewMain_MirrorDirectionChanged(object sender)
        {
            m_nDoBlockEvents = true;


            m_cMirrorDeviceLocal.MirrorDirection = xUCMirrorPreviewMain.MirrorDirection;

            SetControlsToProperties();


            m_nDoBlockEvents = false;
        }


        /// <summary>
        /// A click on a direction in the preview commits it and closes the dialog straight away,
        /// without OK.
        /// </summary>
        private void mirrorPreviewMain_MirrorDirectionClick(object sender)
        {
            m_cMirrorDeviceLocal.MirrorDirection = xUCMirrorPreviewMain.MirrorDirection;

            AcceptDialogInput();
        }

        #endregion


        #region Help_Events

        private void simpleButtonOK_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonOK, Resources.zForm_ContextHelp_ButtonOK, Cursor.Position);
        }


        private void simpleButtonCancel_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonCancel, Resources.zForm_ContextHelp_ButtonCancel, Cursor.Position);
        }


        private void simpleButtonCopy_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonCopy, Resources.zForm_ContextHelp_ButtonCopy, Cursor.Position);
        }


        private void simpleButtonPaste_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonPaste, Resources.zForm_ContextHelp_ButtonPaste, Cursor.Position);
        }


        private void simpleButtonReset_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonReset, Resources.zForm_ContextHelp_ButtonReset, Cursor.Position);
        }


        private void simpleButtonDefault_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonDefault, Resources.zForm_ContextHelp_ButtonDefault, Cursor.Position);
        }


        private void comboBoxEditDirection_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(comboBoxEditDirection, Resources.zFormModifierMirror_ContextHelp_MirrorDirection, Cursor.Position);
        }

        #endregion


        #region Support_Methods

        /// <summary>
        /// Copy moves the colorset, the datamap and the direction from the local device into the
        /// source. DialogResult.OK makes ShowDialog, and so Edit on the device, report success.
        /// </summary>
        private void AcceptDialogInput()
        {
            m_cMirrorDeviceSource.Copy(m_cMirrorDeviceLocal);

            DialogResult = DialogResult.OK;

            Close();
        }


        private void ResetForm()
        {
            m_cMirrorDeviceLocal.Copy(m_cMirrorDeviceSource);
        }


        /// <summary>
        /// Reverse of the mapping in SelectedIndexChanged. For example, Right (3) with no
        /// top/bottom entries gives combo index 1.
        /// </summary>
        private void SetControlsToProperties()
        {
            int iDirection = (int)m_cMirrorDeviceLocal.MirrorDirection;


            if (!m_nCanMirrorTopBottom)
            {
                iDirection -= 2;
            }


            comboBoxEditDirection.SelectedIndex = iDirection;
        }


        /// <summary>
        /// Drives the preview from the local device, the single place where the current direction
        /// is held.
        /// </summary>
        private void UpdateDisplay()
        {
            xUCMirrorPreviewMain.MirrorDirection = m_cMirrorDeviceLocal.MirrorDirection;
        }

        #endregion
    }
}
