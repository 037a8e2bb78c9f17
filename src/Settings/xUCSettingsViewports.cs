/*
 * Settings page that copies the static Viewport values into its editors and writes the edited
 * values back. The constructor builds the controls, SheetInitialize then fills the lists, limits
 * and current values, and SheetSettingsSave reads the editors back into Viewport. Each editor
 * answers a help request (F1) with a resource text shown in a popup at the mouse pointer.
 */
using QUAMERA.HMES.DevExpressx;
using System.Windows.Forms;

namespace QUAMERA.HMES.Settings
{
    internal partial class xUCSettingsViewports : DevExpress.XtraEditors.XtraUserControl
    {

        #region Constructors

        public xUCSettingsViewports()
        {
            InitializeComponent();
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Call once per instance: the item lists are appended with AddRange, so a second call
        /// would list every entry twice.
        /// </summary>
        public void SheetInitialize()
        {
            LabelControlx.FontBold(labelControlFontTitle);
            LabelControlx.FontBold(labelControlMouseTitle);

            comboBoxEditFontName.Properties.Items.AddRange(Viewport.FontsList);
            comboBoxEditFontName.Text = Viewport.FontName;

            // The font size box is set up inline, with an integer mask "D" and bounds 8 to 32,
            // while the mouse boxes below use the DevExpressx helpers.
            spinEditFontSize.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            spinEditFontSize.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            spinEditFontSize.Properties.Mask.EditMask = "D";
            spinEditFontSize.MinimumMaximum(8M, 32M);
            spinEditFontSize.Value = Viewport.FontSize;

            spinEditMouseSpeed.FiringModeDefault();
            spinEditMouseSpeed.MaskNumericDecimal();
            spinEditMouseSpeed.MinimumMaximum(1M, 10000M);
            spinEditMouseSpeed.Value = (decimal)Viewport.MouseSpeed;

            spinEditMouseWheelSpeed.FiringModeDefault();
            spinEditMouseWheelSpeed.MaskNumericDecimal();
            spinEditMouseWheelSpeed.MinimumMaximum(1M, 10000M);
            spinEditMouseWheelSpeed.Value = (decimal)Viewport.MouseWheelSpeed;

            // The action boxes are selected by casting the enum to an index, so list position must
            // match the enum value: the third item, index 2, stands for enum value 2.
            comboBoxEditMouseXbutton1Action.DisableTextEditor();
            comboBoxEditMouseXbutton1Action.Properties.Items.AddRange(Viewport.MouseXButtonActionsList);
            comboBoxEditMouseXbutton1Action.SelectedIndex = (int)Viewport.MouseXButton1Action;

            comboBoxEditMouseXbutton2Action.DisableTextEditor();
            comboBoxEditMouseXbutton2Action.Properties.Items.AddRange(Viewport.MouseXButtonActionsList);
            comboBoxEditMouseXbutton2Action.SelectedIndex = (int)Viewport.MouseXButton2Action;
        }

        public void SheetSettingsSave()
        {
            // The font name is taken from the box text, so a name typed by hand that is not in
            // FontsList is saved as it stands.
            Viewport.FontName = comboBoxEditFontName.Text;
            Viewport.FontSize = (int)spinEditFontSize.Value;

            // The (int) cast truncates any fraction in the editor value, so 12.7 is stored as 12.
            Viewport.MouseSpeed = (int)spinEditMouseSpeed.Value;
            Viewport.MouseWheelSpeed = (int)spinEditMouseWheelSpeed.Value;
            // The selected index is cast straight back to EMouseXButtonAction, reversing the
            // mapping used in SheetInitialize.
            Viewport.MouseXButton1Action = (Viewport.EMouseXButtonAction)comboBoxEditMouseXbutton1Action.SelectedIndex;
            Viewport.MouseXButton2Action = (Viewport.EMouseXButtonAction)comboBoxEditMouseXbutton2Action.SelectedIndex;
        }

        #endregion

        #region Control Events

        // Font

        private void comboBoxEditFontName_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // Each handler shows its text at the current cursor position rather than anchored to
            // the control.
            Help.ShowPopup(comboBoxEditFontName, Properties.Resources.zUCSettingsViewport_ContextHelp_Font_Name, Cursor.Position);
        }

        private void spinEditFontSize_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditFontSize, Properties.Resources.zUCSettingsViewport_ContextHelp_Font_Size, Cursor.Position);
        }

        // Mouse

        private void spinEditMouseSpeed_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditMouseSpeed, Properties.Resources.zUCSettingsViewport_ContextHelp_Mouse_Speed, Cursor.Position);
        }

        private void spinEditMouseWheelSpeed_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditMouseWheelSpeed, Properties.Resources.zUCSettingsViewport_ContextHelp_Mouse_WheelSpeed, Cursor.Position);
        }

        private void comboBoxEditMouseXbutton1Action_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(comboBoxEditMouseXbutton1Action, Properties.Resources.zUCSettingsViewport_ContextHelp_Mouse_XbuttonAction, Cursor.Position);
        }

        private void comboBoxEditMouseXbutton2Action_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // Both XButton boxes share the same help text.
            Help.ShowPopup(comboBoxEditMouseXbutton2Action, Properties.Resources.zUCSettingsViewport_ContextHelp_Mouse_XbuttonAction, Cursor.Position);
        }

        #endregion

    }
}
