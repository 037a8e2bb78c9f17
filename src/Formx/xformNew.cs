/*
 * Lets the user choose the width and length of a new terrain and a fill value, and shows how many
 * bytes a float datamap of that size needs beside the memory now available. A size can come from
 * one of four preset buttons, which close the dialog at once, from a list of fixed square sizes,
 * or from the custom width and length editors, which the calculator popups and the UE sizes dialog
 * can also set. Every path writes its values into three private fields, and the caller reads them
 * through the dlg properties once the dialog has closed with OK. One shared flag blocks the value
 * handlers while code, not the user, changes a control, and each method that sets it clears it
 * again. A timer started when the dialog is first shown keeps the available memory figure current
 * until the dialog closes.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.Platform;
using QUAMERA.HMES.Unreal;

namespace QUAMERA.HMES.Formx
{
    // Dialog used for the selection of the resolution of a NEW terrain. Supports: presets, power of two sizes, CryEngine, Unreal and Unity sizes
    internal class xformNew : XtraForm
    {
        #region Editor Components

        /// <summary>
        /// Its interval and Tick handler are set in InitializeFormContent and it is started in the
        /// Shown handler, so nothing here makes it tick.
        /// </summary>
        private Timer m_timerMemoryRefresh = new Timer() {};

        #endregion

        #region Constructors

        public xformNew()
        {
            InitializeComponent();

            // Must run after InitializeComponent, because it fills and configures the controls
            // created there and relies on their handlers being attached.
            InitializeFormContent();
        }

        /// <summary>
        /// Builds the size list from the dimension settings, sets the editor masks and limits, puts
        /// the form into its reset state and prepares the memory timer.
        /// </summary>
        private void InitializeFormContent()
        {
            // The busy cursor set here is put back to the default in the Shown handler.
            Cursor.Current = Cursors.AppStarting;

            // Events stay blocked while the list and editors are filled and reset; otherwise each
            // change would fire its handler against half-set state.
            m_nDoBlockEvents = true;

            // OK and Cancel are handed to both the form helper and the button helper, which set up
            // their dialog roles.
            XtraFormx.SetFixedDialogHelpProperties(this);
            XtraFormx.SetAcceptCancelButtons(this, simpleButtonOK, simpleButtonCancel);
            SimpleButtonx.DialogResult(simpleButtonOK, simpleButtonCancel);

            // Each caption is read with the same preset index, 0 to 3, that the matching Click
            // handler uses, so the shown size and the returned size stay in step.
            SimpleButtonx.SetNewButtonProperties(simpleButtonPreset1, Properties.Resources.imgBitmapNewTerrain24, Convert.ToString(Dimensions.GetPresetDimension(0)));
            SimpleButtonx.SetNewButtonProperties(simpleButtonPreset2, Properties.Resources.imgBitmapNewTerrain32, Convert.ToString(Dimensions.GetPresetDimension(1)));
            SimpleButtonx.SetNewButtonProperties(simpleButtonPreset3, Properties.Resources.imgBitmapNewTerrain40, Convert.ToString(Dimensions.GetPresetDimension(2)));
            SimpleButtonx.SetNewButtonProperties(simpleButtonPreset4, Properties.Resources.imgBitmapNewTerrain48, Convert.ToString(Dimensions.GetPresetDimension(3)));

            // The selection handler parses the combo text as the text of a list item, so the text
            // editor is switched off.
            ComboBoxEditx.DisableTextEditor(comboBoxEditSize);
            // Custom is added first so that it holds index 0, the index that ResetForm,
            // EnableCustomSizeControls and the selection handler all treat as Custom.
            comboBoxEditSize.Properties.Items.Add(Properties.Resources.z_Dimension_Custom);
            // Headers are added as items of their own, so item indexes depend on which lists the
            // settings switch on. Only index 0, Custom, is fixed.
            if (Settings.Dimensions.PowerOfTwo)
            {
                comboBoxEditSize.Properties.Items.Add(Properties.Resources.z_Dimension_HeaderPowerOfTwo);
                int powerOfTwoDimension;
                // The lookup returns 0 past its last entry, and that ends the loop; an index that
                // never returned 0 would never end it.
                for (int i = 0; (powerOfTwoDimension = Dimensions.GetPowerOfTwoDimension(i)) != 0; i++)
                {
                    // The selection handler reads the width back as the text before the first
                    // space, so the entry must begin with the width.
                    comboBoxEditSize.Properties.Items.Add(Stringx.FormatDimensionsSpaced(powerOfTwoDimension, powerOfTwoDimension));
                }
            }
            if (Settings.Dimensions.PowerOfTwoPlus1)
            {
                comboBoxEditSize.Properties.Items.Add(Properties.Resources.z_Dimension_HeaderPowerOfTwoPlus1);
                int powerOfTwoDimensionPlus1;
                // Same zero-terminated lookup as the power-of-two loop above, with its own index.
                for (int i = 0; (powerOfTwoDimensionPlus1 = Dimensions.GetPowerOfTwoPlus1Dimension(i)) != 0; i++)
                {
                    comboBoxEditSize.Properties.Items.Add(Stringx.FormatDimensionsSpaced(powerOfTwoDimensionPlus1, powerOfTwoDimensionPlus1));
                }
            }
            if (Settings.Dimensions.CryEngine)
            {
                comboBoxEditSize.Properties.Items.Add(Properties.Resources.z_Dimension_HeaderCryEngine);
                // These entries arrive as ready item text and go through the same parse, so they
                // too must start with the width followed by a space.
                comboBoxEditSize.Properties.Items.AddRange(Dimensions.GetDimensionList(Dimensions.CryEngine));
            }
            if (Settings.Dimensions.ShowUnrealEngine)
            {
                comboBoxEditSize.Properties.Items.Add(Properties.Resources.z_Dimension_HeaderUELandscape);
                comboBoxEditSize.Properties.Items.AddRange(Dimensions.GetDimensionList(Dimensions.UELandscape));
                // When the button is visible, EnableCustomSizeControls still enables it only while
                // Custom is selected.
                simpleButtonUnreal.Visible = true;
            }
            else
            {
                simpleButtonUnreal.Visible = false;
            }
            if (Settings.Dimensions.UnityEngine)
            {
                comboBoxEditSize.Properties.Items.Add(Properties.Resources.z_Dimension_HeaderUnityEngine);
                comboBoxEditSize.Properties.Items.AddRange(Dimensions.GetDimensionList(Dimensions.UnityEngine));
            }

            SpinEditx.FiringModeDefault(spinEditWidth);
            SpinEditx.MaskNumericDecimal(spinEditWidth);
            // Width and length range from 2 to 1,000,000; the calculator popups use the same
            // limits, so their results fit the editors.
            SpinEditx.MinimumMaximum(spinEditWidth, new decimal(2), new decimal(1000000));
            // The calculator buttons carry only an image, centered, and no text.
            simpleButtonWidthCalculator.Image = Properties.Resources.imgbtnCalculator;
            simpleButtonWidthCalculator.ImageLocation = ImageLocation.MiddleCenter;

            SpinEditx.FiringModeDefault(spinEditLength);
            SpinEditx.MaskNumericDecimal(spinEditLength);
            SpinEditx.MinimumMaximum(spinEditLength, new decimal(2), new decimal(1000000));
            simpleButtonLengthCalculator.Image = Properties.Resources.imgbtnCalculator;
            simpleButtonLengthCalculator.ImageLocation = ImageLocation.MiddleCenter;

            // Fill takes decimals to the accuracy in the settings, between 0 and 100, and is cast
            // to float when stored.
            SpinEditx.MaskNumericFixedSettingsAccuracyDecimalPlaces(spinEditFill);
            SpinEditx.MinimumMaximum(spinEditFill, decimal.Zero, new decimal(100));

            // ResetForm must run before EnableCustomSizeControls and ShowDatamapSize because it
            // sets the combo index and the stored sizes that those two read.
            ResetForm();
            EnableCustomSizeControls();
            ShowDatamapSize();

            // The timer starts only in Shown, so memory is first read once the dialog is visible.
            m_timerMemoryRefresh.Enabled = false;
            m_timerMemoryRefresh.Interval = 100;
            m_timerMemoryRefresh.Tick += new EventHandler(TimerMemoryRefresh_Tick);

            // From here on, changes the user makes to the list and editors reach their handlers.
            m_nDoBlockEvents = false;
        }
        #endregion

        #region Properties

        /// <summary>
        /// These are read-only views of the private fields; they are not cleared on Cancel, so they
        /// only mean something after the dialog closes with OK.
        /// </summary>
        public float dlgNewFillValue
        {
            get { return m_fNewFillValue; }
        }
        public int dlgNewWidthValue
        {
            get { return m_iNewWidthValue; }
        }
        public int dlgNewLengthValue
        {
            get { return m_iNewLengthValue; }
        }
        #endregion

        #region Events Specific - Control Handling

        /// <summary>
        /// Runs once the form is first displayed; from then on the timer keeps ticking until
        /// FormClosed stops it.
        /// </summary>
        private void xformNew_Shown(object sender, EventArgs e)
        {
            m_timerMemoryRefresh.Start();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// The timer is stopped and disposed here because it is not in the components container
        /// that Dispose releases.
        /// </summary>
        private void xformNew_FormClosed(object sender, FormClosedEventArgs e)
        {
            m_timerMemoryRefresh.Stop();
            m_timerMemoryRefresh.Dispose();
        }
        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            // Closing with OK hands the stored width, length and fill to the caller through the
            // dlg properties.
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Same order as during construction: reset the values, enable or disable the editors for
        /// index 0, then redraw the datamap size, with events blocked so that the combo and spin
        /// handlers do not rewrite the fields part-way.
        /// </summary>
        private void simpleButtonReset_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;
            ResetForm();
            EnableCustomSizeControls();
            ShowDatamapSize();
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// A preset closes the dialog at once with a square size; the fill value is whatever the
        /// editor last held.
        /// </summary>
        private void simpleButtonPreset1_Click(object sender, EventArgs e)
        {
            m_iNewWidthValue = Dimensions.GetPresetDimension(0);
            // Presets are square, so length copies width.
            m_iNewLengthValue = m_iNewWidthValue;
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Same as Preset1, with preset index 1.
        /// </summary>
        private void simpleButtonPreset2_Click(object sender, EventArgs e)
        {
            m_iNewWidthValue = Dimensions.GetPresetDimension(1);
            m_iNewLengthValue = m_iNewWidthValue;
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Same as Preset1, with preset index 2.
        /// </summary>
        private void simpleButtonPreset3_Click(object sender, EventArgs e)
        {
            m_iNewWidthValue = Dimensions.GetPresetDimension(2);
            m_iNewLengthValue = m_iNewWidthValue;
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Same as Preset1, with preset index 3.
        /// </summary>
        private void simpleButtonPreset4_Click(object sender, EventArgs e)
        {
            m_iNewWidthValue = Dimensions.GetPresetDimension(3);
            m_iNewLengthValue = m_iNewWidthValue;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void simpleButtonUnreal_Click(object sender, EventArgs e)
        {
            // The using block disposes the sizes dialog once its width and length have been read.
            using (xformUnrealLandscapeSizes xformSizes = new xformUnrealLandscapeSizes())
            {
                if (xformSizes.ShowDialog() == DialogResult.OK)
                {
                    m_nDoBlockEvents = true;
                    m_iNewWidthValue = xformSizes.dlgSelectedWidth;
                    m_iNewLengthValue = xformSizes.dlgSelectedLength;
                    // The stored sizes are set before the editors and events are blocked, so the
                    // value change handlers do not run a second time.
                    spinEditWidth.Value = m_iNewWidthValue;
                    spinEditLength.Value = m_iNewLengthValue;
                    // Only the size label is refreshed; the combo stays on Custom, because the UE
                    // button is enabled only while Custom is selected.
                    ShowDatamapSize();
                    m_nDoBlockEvents = false;
                }
            }
        }

        /// <summary>
        /// Runs on each change of selection; while events are blocked, as during ResetForm, it
        /// returns at once and changes nothing.
        /// </summary>
        private void comboBoxEditSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) return;
            bool bDividerFound = false;

            // Events are blocked during the update so that changes made here do not re-enter the
            // spin editor handlers and overwrite the stored sizes.
            m_nDoBlockEvents = true;
            // The first character of the chosen item is compared with the divider character, so
            // list headers disable OK and leave the stored width and length unchanged. An empty
            // item text would make Substring throw.
            if (comboBoxEditSize.SelectedItem.ToString().Substring(0, 1) == Properties.Resources.z_Dimension_DividerCharacter)
            {
                bDividerFound = true;
            }
            // OK stays disabled while a header is selected, so a header cannot be accepted;
            // picking any non-header item enables it again.
            if (bDividerFound)
                simpleButtonOK.Enabled = false;
            else
                simpleButtonOK.Enabled = true;

            // Runs after the header check, so the custom editors and the UE button follow the new
            // index before the sizes are set.
            EnableCustomSizeControls();
            // Index 0 is the Custom entry, always added first in InitializeFormContent; selecting
            // it takes the sizes back from the spin editors.
            if (comboBoxEditSize.SelectedIndex != 0)
            {
                if (!bDividerFound)
                {
                    // A list entry starts with its width followed by a space, so the text up to
                    // the first space is the width. Text without a space makes IndexOf return -1
                    // and Substring throw.
                    string curWidth = comboBoxEditSize.Text.Substring(0, comboBoxEditSize.Text.IndexOf(' '));
                    // On a failed parse TryParse leaves zero, so the stored width and length
                    // become zero and the shown datamap size is zero bytes.
                    int.TryParse(curWidth, out int uWidth);
                    // Example: an item whose text starts with "2049 " gives width 2049 and length
                    // 2049, and ShowDatamapSize then shows 2049 x 2049 x 4 = 16,793,604 bytes.
                    m_iNewWidthValue = uWidth;
                    // Every list entry is square, so length copies width.
                    m_iNewLengthValue = m_iNewWidthValue;
                }
            }
            else
            {
                // The spin editors keep their last custom values while disabled, so returning to
                // Custom restores them.
                m_iNewWidthValue = (int)spinEditWidth.Value;
                m_iNewLengthValue = (int)spinEditLength.Value;
            }
            // Also runs when a header is selected; the sizes are unchanged then, so the label
            // shows the previous size again.
            ShowDatamapSize();
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Stores only the width; the length stays as it is, so custom sizes may be rectangular.
        /// </summary>
        private void spinEditWidth_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) return;
            m_nDoBlockEvents = true;
            // The cast truncates any fraction left by the decimal mask: 1024.7 is stored as 1024.
            m_iNewWidthValue = (int)spinEditWidth.Value;
            ShowDatamapSize();
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Opens a calculator centered on the width button, limited to the width editor's own range
        /// of 2 to 1,000,000; Cancel leaves the width unchanged.
        /// </summary>
        private void simpleButtonWidthCalculator_Click(object sender, EventArgs e)
        {
            using (xformCalculatorPopup UserParameter = new xformCalculatorPopup())
            {
                XtraFormx.CenterFormOnButton(this, simpleButtonWidthCalculator, UserParameter);
                UserParameter.dlgSetCalculatorMinimumValue = 2;
                UserParameter.dlgSetCalculatorMaximumValue = 1000000;
                UserParameter.ShowDialog();
                if (UserParameter.DialogResult == DialogResult.OK)
                {
                    // Setting the value fires spinEditWidth_ValueChanged, which stores the width
                    // and refreshes the datamap size.
                    spinEditWidth.Value = UserParameter.dlgGetCalculatorResult;
                }
            }
        }

        /// <summary>
        /// Mirror of the width handler: stores only the length and leaves the width as it is.
        /// </summary>
        private void spinEditLength_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) return;
            m_nDoBlockEvents = true;
            m_iNewLengthValue = (int)spinEditLength.Value;
            ShowDatamapSize();
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Same as the width calculator, but centered on the length button and feeding the length
        /// editor.
        /// </summary>
        private void simpleButtonLengthCalculator_Click(object sender, EventArgs e)
        {
            using (xformCalculatorPopup UserParameter = new xformCalculatorPopup())
            {
                XtraFormx.CenterFormOnButton(this, simpleButtonLengthCalculator, UserParameter);
                UserParameter.dlgSetCalculatorMinimumValue = 2;
                UserParameter.dlgSetCalculatorMaximumValue = 1000000;
                UserParameter.ShowDialog();
                if (UserParameter.DialogResult == DialogResult.OK)
                {
                    // Setting the value fires spinEditLength_ValueChanged, which stores the length
                    // and refreshes the datamap size.
                    spinEditLength.Value = UserParameter.dlgGetCalculatorResult;
                }
            }
        }

        /// <summary>
        /// The value stored here is what dlgNewFillValue returns after OK or a preset closes the
        /// dialog.
        /// </summary>
        private void spinEditFill_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) return;
            m_nDoBlockEvents = true;
            // Only the fill value changes here; it does not enter the datamap size.
            m_fNewFillValue = (float)spinEditFill.Value;
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// The first tick comes 100 ms after Shown for a fast first reading; later ticks run once a
        /// second.
        /// </summary>
        private void TimerMemoryRefresh_Tick(object sender, EventArgs e)
        {
            // Memory figures are refreshed before MemoryAvailable is read, so the label shows the
            // current value.
            Memory.GetProperties();
            // The formatter is passed two decimal places, the same as for the datamap size label.
            labelControlAvailableMemoryValue.Text = Stringx.FormatMemorySize(Memory.MemoryAvailable, 2);
            // The check keeps later ticks from setting the interval again each time.
            if (m_timerMemoryRefresh.Interval != 1000)
                m_timerMemoryRefresh.Interval = 1000;
        }
        #endregion

        #region Events Specific - ContextHelp

        /// <summary>
        /// Each HelpRequested handler shows a resource text as a popup at the cursor for its own
        /// control; the four preset buttons share one text.
        /// </summary>
        private void simpleButtonOK_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonOK, Properties.Resources.zForm_ContextHelp_ButtonOK, Cursor.Position);
        }

        private void simpleButtonCancel_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonCancel, Properties.Resources.zForm_ContextHelp_ButtonCancel, Cursor.Position);
        }

        private void simpleButtonReset_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonReset, Properties.Resources.zForm_ContextHelp_ButtonReset, Cursor.Position);
        }

        private void simpleButtonPreset1_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonPreset1, Properties.Resources.zFormNew_ContextHelp_Preset, Cursor.Position);
        }

        private void simpleButtonPreset2_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonPreset2, Properties.Resources.zFormNew_ContextHelp_Preset, Cursor.Position);
        }

        private void simpleButtonPreset3_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonPreset3, Properties.Resources.zFormNew_ContextHelp_Preset, Cursor.Position);
        }

        private void simpleButtonPreset4_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonPreset4, Properties.Resources.zFormNew_ContextHelp_Preset, Cursor.Position);
        }

        private void comboBoxEditSize_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(comboBoxEditSize, Properties.Resources.zFormNew_ContextHelp_Sizes, Cursor.Position);
        }

        private void simpleButtonUnreal_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonUnreal, Properties.Resources.zForm_ContextHelp_UEDialog, Cursor.Position);
        }

        private void spinEditWidth_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditWidth, Properties.Resources.zFormNew_ContextHelp_WidthValue, Cursor.Position);
        }

        private void spinEditLength_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditLength, Properties.Resources.zFormNew_ContextHelp_LengthValue, Cursor.Position);
        }

        private void spinEditFill_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditFill, Properties.Resources.zFormNew_ContextHelp_FillValue, Cursor.Position);
        }

        private void labelControlDatamapSizeValue_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(labelControlDatamapSizeValue, Properties.Resources.zFormNew_ContextHelp_DatamapSize, Cursor.Position);
        }

        private void labelControlAvailableMemoryValue_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(labelControlAvailableMemoryValue, Properties.Resources.zFormNew_ContextHelp_AvailableMemory, Cursor.Position);
        }
        #endregion

        /// <summary>
        /// Returns to Custom with the default square size and a fill of 50. Setting the combo index
        /// fires its handler, so callers block events first.
        /// </summary>
        private void ResetForm()
        {
            // Index 0 is Custom, so EnableCustomSizeControls, run afterwards by both callers,
            // enables the width and length editors again.
            comboBoxEditSize.SelectedIndex = 0;
            m_iNewWidthValue = Dimensions.GetDefaultDimension();
            m_iNewLengthValue = m_iNewWidthValue;
            // Field and editor are both set to 50, because the fill handler does not store the
            // editor value while events are blocked.
            m_fNewFillValue = 50;
            spinEditWidth.Value = m_iNewWidthValue;
            // Length is set from width on purpose, since both hold the same default.
            spinEditLength.Value = m_iNewWidthValue;
            spinEditFill.Value = 50;
        }
        /// <summary>
        /// The width and length editors and the UE button work only with Custom selected; a list
        /// size fixes the dimensions.
        /// </summary>
        private void EnableCustomSizeControls()
        {
            if (comboBoxEditSize.SelectedIndex == 0) // Custom Sizes Enabled
            {
                labelControlWidth.Enabled = true; spinEditWidth.Enabled = true;
                labelControlLength.Enabled = true; spinEditLength.Enabled = true;
                // The UE button follows the same rule, because its result is written into the
                // custom width and length editors.
                simpleButtonUnreal.Enabled = true;
            }
            else // Otherwise disable input
            {
                labelControlWidth.Enabled = false; spinEditWidth.Enabled = false;
                labelControlLength.Enabled = false; spinEditLength.Enabled = false;
                simpleButtonUnreal.Enabled = false;
            }
        }
        /// <summary>
        /// Example: 1024 x 1024 samples x 4 bytes = 4,194,304 bytes, 4 MB. The product is taken in
        /// ulong so that sizes up to 1,000,000 x 1,000,000 x 4 do not overflow int.
        /// </summary>
        private void ShowDatamapSize()
        {
            // 4 bytes per sample
            ulong memTotalSize = (ulong)m_iNewWidthValue * (ulong)m_iNewLengthValue * sizeof(float);
            labelControlDatamapSizeValue.Text = Stringx.FormatMemorySize(memTotalSize, 2);
        }

        /// <summary>
        /// Releases the designer container when disposing, then lets the base class dispose the
        /// form and its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Constants

        private const int COMBOBOXEDITSIZE_CUSTOM_INDEX = 0;

        #endregion

        #region Private Variables

        /// <summary>
        /// Last fill value stored by the fill editor or by ResetForm.
        /// </summary>
        private float m_fNewFillValue;
        /// <summary>
        /// Width and length in samples; every size path writes them, and ShowDatamapSize and the
        /// dlg properties read them.
        /// </summary>
        private int m_iNewWidthValue;
        private int m_iNewLengthValue;
        /// <summary>
        /// Set while code changes controls; each value and selection handler returns at once while
        /// it is true, and each method that sets it clears it at the end.
        /// </summary>
        private bool m_nDoBlockEvents;
        #endregion

        #region Private - Designer
        private IContainer components;

        private LabelControl labelControlWidth;
        private LabelControl labelControlLength;
        private LabelControl labelControlFill;
        private LabelControl labelControlSize;
        private LabelControl labelControlDatamapSize;
        private LabelControl labelControlDatamapSizeValue;
        private LabelControl labelControlAvailableMemory;
        private LabelControl labelControlAvailableMemoryValue;
        private SimpleButton simpleButtonOK;
        private SimpleButton simpleButtonCancel;
        private SimpleButton simpleButtonReset;
        private SimpleButton simpleButtonUnreal;
        private SpinEdit spinEditWidth;
        private SpinEdit spinEditLength;
        private SpinEdit spinEditFill;
        private ComboBoxEdit comboBoxEditSize;
        private SimpleButton simpleButtonPreset1;
        private SimpleButton simpleButtonPreset2;
        private SimpleButton simpleButtonPreset3;
        private SimpleButton simpleButtonPreset4;
        private SimpleButton simpleButtonWidthCalculator;
        private SimpleButton simpleButtonLengthCalculator;
        private SeparatorControl separatorControl1;

        /// <summary>
        /// Creates and places the controls and attaches every event handler; the spin editors start
        /// at 0 here and receive the default size only in ResetForm.
        /// </summary>
        private void InitializeComponent()
        {
            labelControlWidth = new LabelControl();
            labelControlLength = new LabelControl();
            labelControlFill = new LabelControl();
            labelControlSize = new LabelControl();
            labelControlDatamapSize = new LabelControl();
            labelControlDatamapSizeValue = new LabelControl();
            labelControlAvailableMemory = new LabelControl();
            labelControlAvailableMemoryValue = new LabelControl();
            simpleButtonOK = new SimpleButton();
            simpleButtonCancel = new SimpleButton();
            simpleButtonReset = new SimpleButton();
            simpleButtonUnreal = new SimpleButton();
            spinEditWidth = new SpinEdit();
            spinEditLength = new SpinEdit();
            spinEditFill = new SpinEdit();
            comboBoxEditSize = new ComboBoxEdit();
            simpleButtonPreset1 = new SimpleButton();
            simpleButtonPreset2 = new SimpleButton();
            simpleButtonPreset3 = new SimpleButton();
            simpleButtonPreset4 = new SimpleButton();
            simpleButtonWidthCalculator = new SimpleButton();
            simpleButtonLengthCalculator = new SimpleButton();
            separatorControl1 = new SeparatorControl();
            ((ISupportInitialize)spinEditWidth.Properties).BeginInit();
            ((ISupportInitialize)spinEditLength.Properties).BeginInit();
            ((ISupportInitialize)spinEditFill.Properties).BeginInit();
            ((ISupportInitialize)comboBoxEditSize.Properties).BeginInit();
            ((ISupportInitialize)separatorControl1).BeginInit();
            SuspendLayout();
            // 
            // labelControlWidth
            // 
            labelControlWidth.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            labelControlWidth.Location = new System.Drawing.Point(18, 114);
            labelControlWidth.Margin = new Padding(9, 0, 3, 0);
            labelControlWidth.Name = "labelControlWidth";
            labelControlWidth.Size = new System.Drawing.Size(66, 15);
            labelControlWidth.TabIndex = 10;
            labelControlWidth.Text = "&Width:";
            // 
            // labelControlLength
            // 
            labelControlLength.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            labelControlLength.Location = new System.Drawing.Point(18, 140);
            labelControlLength.Name = "labelControlLength";
            labelControlLength.Size = new System.Drawing.Size(66, 15);
            labelControlLength.TabIndex = 13;
            labelControlLength.Text = "&Length:";
            // 
            // labelControlFill
            // 
            labelControlFill.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            labelControlFill.Location = new System.Drawing.Point(18, 166);
            labelControlFill.Name = "labelControlFill";
            labelControlFill.Size = new System.Drawing.Size(66, 15);
            labelControlFill.TabIndex = 16;
            labelControlFill.Text = "&Fill value:";
            // 
            // labelControlSize
            // 
            labelControlSize.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            labelControlSize.Location = new System.Drawing.Point(18, 88);
            labelControlSize.Margin = new Padding(9, 0, 3, 0);
            labelControlSize.Name = "labelControlSize";
            labelControlSize.Size = new System.Drawing.Size(66, 15);
            labelControlSize.TabIndex = 7;
            labelControlSize.Text = "&Size:";
            // 
            // labelControlDatamapSize
            // 
            labelControlDatamapSize.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            labelControlDatamapSize.Location = new System.Drawing.Point(18, 211);
            labelControlDatamapSize.Margin = new Padding(9, 0, 3, 0);
            labelControlDatamapSize.Name = "labelControlDatamapSize";
            labelControlDatamapSize.Size = new System.Drawing.Size(105, 15);
            labelControlDatamapSize.TabIndex = 19;
            labelControlDatamapSize.Text = "Datamap size:";
            // 
            // labelControlDatamapSizeValue
            // 
            labelControlDatamapSizeValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            labelControlDatamapSizeValue.Location = new System.Drawing.Point(135, 211);
            labelControlDatamapSizeValue.Margin = new Padding(9, 0, 3, 0);
            labelControlDatamapSizeValue.Name = "labelControlDatamapSizeValue";
            labelControlDatamapSizeValue.Size = new System.Drawing.Size(171, 15);
            labelControlDatamapSizeValue.TabIndex = 20;
            labelControlDatamapSizeValue.Text = "-";
            labelControlDatamapSizeValue.HelpRequested += labelControlDatamapSizeValue_HelpRequested;
            // 
            // labelControlAvailableMemory
            // 
            labelControlAvailableMemory.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            labelControlAvailableMemory.Location = new System.Drawing.Point(18, 235);
            labelControlAvailableMemory.Margin = new Padding(9, 9, 3, 0);
            labelControlAvailableMemory.Name = "labelControlAvailableMemory";
            labelControlAvailableMemory.Size = new System.Drawing.Size(105, 15);
            labelControlAvailableMemory.TabIndex = 21;
            labelControlAvailableMemory.Text = "Available memory:";
            // 
            // labelControlAvailableMemoryValue
            // 
            labelControlAvailableMemoryValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            labelControlAvailableMemoryValue.Location = new System.Drawing.Point(135, 235);
            labelControlAvailableMemoryValue.Margin = new Padding(9, 0, 3, 0);
            labelControlAvailableMemoryValue.Name = "labelControlAvailableMemoryValue";
            labelControlAvailableMemoryValue.Size = new System.Drawing.Size(171, 15);
            labelControlAvailableMemoryValue.TabIndex = 22;
            labelControlAvailableMemoryValue.Text = "-";
            labelControlAvailableMemoryValue.HelpRequested += labelControlAvailableMemoryValue_HelpRequested;
            // 
            // simpleButtonOK
            // 
            simpleButtonOK.DialogResult = DialogResult.OK;
            simpleButtonOK.Location = new System.Drawing.Point(338, 12);
            simpleButtonOK.Name = "simpleButtonOK";
            simpleButtonOK.Size = new System.Drawing.Size(75, 23);
            simpleButtonOK.TabIndex = 0;
            simpleButtonOK.Text = "OK";
            simpleButtonOK.Click += simpleButtonOK_Click;
            simpleButtonOK.HelpRequested += simpleButtonOK_HelpRequested;
            // 
            // simpleButtonCancel
            // 
            simpleButtonCancel.DialogResult = DialogResult.Cancel;
            simpleButtonCancel.Location = new System.Drawing.Point(338, 41);
            simpleButtonCancel.Name = "simpleButtonCancel";
            simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
            simpleButtonCancel.TabIndex = 1;
            simpleButtonCancel.Text = "Cancel";
            simpleButtonCancel.HelpRequested += simpleButtonCancel_HelpRequested;
            // 
            // simpleButtonReset
            // 
            simpleButtonReset.Location = new System.Drawing.Point(338, 227);
            simpleButtonReset.Name = "simpleButtonReset";
            simpleButtonReset.Size = new System.Drawing.Size(75, 23);
            simpleButtonReset.TabIndex = 2;
            simpleButtonReset.Text = "Reset";
            simpleButtonReset.Click += simpleButtonReset_Click;
            simpleButtonReset.HelpRequested += simpleButtonReset_HelpRequested;
            // 
            // simpleButtonUnreal
            // 
            simpleButtonUnreal.ImageOptions.Image = Properties.Resources.imgLogoUnreal;
            simpleButtonUnreal.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            simpleButtonUnreal.Location = new System.Drawing.Point(240, 85);
            simpleButtonUnreal.Name = "simpleButtonUnreal";
            simpleButtonUnreal.Size = new System.Drawing.Size(66, 23);
            simpleButtonUnreal.TabIndex = 9;
            simpleButtonUnreal.Text = "UE";
            simpleButtonUnreal.Click += simpleButtonUnreal_Click;
            simpleButtonUnreal.HelpRequested += simpleButtonUnreal_HelpRequested;
            // 
            // spinEditWidth
            // 
            spinEditWidth.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinEditWidth.Location = new System.Drawing.Point(90, 112);
            spinEditWidth.Name = "spinEditWidth";
            spinEditWidth.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            spinEditWidth.Size = new System.Drawing.Size(69, 20);
            spinEditWidth.TabIndex = 11;
            spinEditWidth.ValueChanged += spinEditWidth_ValueChanged;
            spinEditWidth.HelpRequested += spinEditWidth_HelpRequested;
            // 
            // spinEditLength
            // 
            spinEditLength.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinEditLength.Location = new System.Drawing.Point(90, 138);
            spinEditLength.Name = "spinEditLength";
            spinEditLength.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            spinEditLength.Size = new System.Drawing.Size(69, 20);
            spinEditLength.TabIndex = 14;
            spinEditLength.ValueChanged += spinEditLength_ValueChanged;
            spinEditLength.HelpRequested += spinEditLength_HelpRequested;
            // 
            // spinEditFill
            // 
            spinEditFill.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinEditFill.Location = new System.Drawing.Point(90, 164);
            spinEditFill.Name = "spinEditFill";
            spinEditFill.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            spinEditFill.Size = new System.Drawing.Size(84, 20);
            spinEditFill.TabIndex = 17;
            spinEditFill.ValueChanged += spinEditFill_ValueChanged;
            spinEditFill.HelpRequested += spinEditFill_HelpRequested;
            // 
            // comboBoxEditSize
            // 
            comboBoxEditSize.Location = new System.Drawing.Point(90, 86);
            comboBoxEditSize.Name = "comboBoxEditSize";
            comboBoxEditSize.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            comboBoxEditSize.Size = new System.Drawing.Size(144, 20);
            comboBoxEditSize.TabIndex = 8;
            comboBoxEditSize.SelectedIndexChanged += comboBoxEditSize_SelectedIndexChanged;
            comboBoxEditSize.HelpRequested += comboBoxEditSize_HelpRequested;
            // 
            // simpleButtonPreset1
            // 
            simpleButtonPreset1.Location = new System.Drawing.Point(18, 12);
            simpleButtonPreset1.Name = "simpleButtonPreset1";
            simpleButtonPreset1.Size = new System.Drawing.Size(72, 62);
            simpleButtonPreset1.TabIndex = 3;
            simpleButtonPreset1.Click += simpleButtonPreset1_Click;
            simpleButtonPreset1.HelpRequested += simpleButtonPreset1_HelpRequested;
            // 
            // simpleButtonPreset2
            // 
            simpleButtonPreset2.Location = new System.Drawing.Point(90, 12);
            simpleButtonPreset2.Name = "simpleButtonPreset2";
            simpleButtonPreset2.Size = new System.Drawing.Size(72, 62);
            simpleButtonPreset2.TabIndex = 4;
            simpleButtonPreset2.Click += simpleButtonPreset2_Click;
            simpleButtonPreset2.HelpRequested += simpleButtonPreset2_HelpRequested;
            // 
            // simpleButtonPreset3
            // 
            simpleButtonPreset3.Location = new System.Drawing.Point(162, 12);
            simpleButtonPreset3.Name = "simpleButtonPreset3";
            simpleButtonPreset3.Size = new System.Drawing.Size(72, 62);
            simpleButtonPreset3.TabIndex = 5;
            simpleButtonPreset3.Click += simpleButtonPreset3_Click;
            simpleButtonPreset3.HelpRequested += simpleButtonPreset3_HelpRequested;
            // 
            // simpleButtonPreset4
            // 
            simpleButtonPreset4.Location = new System.Drawing.Point(234, 12);
            simpleButtonPreset4.Name = "simpleButtonPreset4";
            simpleButtonPreset4.Size = new System.Drawing.Size(72, 62);
            simpleButtonPreset4.TabIndex = 6;
            simpleButtonPreset4.Click += simpleButtonPreset4_Click;
            simpleButtonPreset4.HelpRequested += simpleButtonPreset4_HelpRequested;
            // 
            // simpleButtonWidthCalculator
            // 
            simpleButtonWidthCalculator.Location = new System.Drawing.Point(165, 112);
            simpleButtonWidthCalculator.Name = "simpleButtonWidthCalculator";
            simpleButtonWidthCalculator.Size = new System.Drawing.Size(23, 20);
            simpleButtonWidthCalculator.TabIndex = 12;
            simpleButtonWidthCalculator.Click += simpleButtonWidthCalculator_Click;
            // 
            // simpleButtonLengthCalculator
            // 
            simpleButtonLengthCalculator.Location = new System.Drawing.Point(165, 138);
            simpleButtonLengthCalculator.Name = "simpleButtonLengthCalculator";
            simpleButtonLengthCalculator.Size = new System.Drawing.Size(23, 20);
            simpleButtonLengthCalculator.TabIndex = 15;
            simpleButtonLengthCalculator.Click += simpleButtonLengthCalculator_Click;
            // 
            // separatorControl1
            // 
            separatorControl1.Location = new System.Drawing.Point(18, 188);
            separatorControl1.Name = "separatorControl1";
            separatorControl1.Padding = new Padding(0, 9, 0, 9);
            separatorControl1.Size = new System.Drawing.Size(288, 23);
            separatorControl1.TabIndex = 18;
            // 
            // xformNew
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(431, 265);
            Controls.Add(separatorControl1);
            Controls.Add(simpleButtonLengthCalculator);
            Controls.Add(simpleButtonWidthCalculator);
            Controls.Add(simpleButtonPreset4);
            Controls.Add(simpleButtonPreset3);
            Controls.Add(simpleButtonPreset2);
            Controls.Add(simpleButtonPreset1);
            Controls.Add(comboBoxEditSize);
            Controls.Add(spinEditFill);
            Controls.Add(spinEditLength);
            Controls.Add(spinEditWidth);
            Controls.Add(simpleButtonUnreal);
            Controls.Add(simpleButtonReset);
            Controls.Add(simpleButtonCancel);
            Controls.Add(simpleButtonOK);
            Controls.Add(labelControlAvailableMemoryValue);
            Controls.Add(labelControlAvailableMemory);
            Controls.Add(labelControlDatamapSizeValue);
            Controls.Add(labelControlDatamapSize);
            Controls.Add(labelControlSize);
            Controls.Add(labelControlFill);
            Controls.Add(labelControlWidth);
            Controls.Add(labelControlLength);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Name = "xformNew";
            Text = "New Terrain";
            FormClosed += xformNew_FormClosed;
            Shown += xformNew_Shown;
            ((ISupportInitialize)spinEditWidth.Properties).EndInit();
            ((ISupportInitialize)spinEditLength.Properties).EndInit();
            ((ISupportInitialize)spinEditFill.Properties).EndInit();
            ((ISupportInitialize)comboBoxEditSize.Properties).EndInit();
            ((ISupportInitialize)separatorControl1).EndInit();
            ResumeLayout(false);
        }
        #endregion
    }
}
