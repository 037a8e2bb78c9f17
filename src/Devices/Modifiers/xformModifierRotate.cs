/*
 * Runs a fixed dialog that edits the rotation settings of a RotateCustomDevice: angle, direction,
 * rotate style, maintain-size flag, edge fill style and custom fill value. The caller hands in the
 * source device through dlgRotateCustomDevice before showing the form. On load, the source's
 * values are copied into a private local device and shown in the controls. Paste, Reset and
 * Default rewrite the local device and refresh the controls, and Copy sends the control values to
 * the clipboard. Only OK writes the local device back into the source. The flag m_nDoBlockEvents
 * is raised while code sets control values, so the fill-style change handler skips those updates.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using QUAMERA.HMES.Devices;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.Modifier;
using QUAMERA.HMES.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Size = System.Drawing.Size;

namespace QUAMERA.HMES.Devices.Modifiers
{
	internal class xformModifierRotate : XtraForm
	{
		/// <summary>
		/// Device being edited. It is written only by the OK button, and a null value here makes
		/// the Load handler close the form.
		/// </summary>
		private RotateCustomDevice m_cRotateCustomDeviceSource;

		/// <summary>
		/// Working copy that every button acts on. It is created in the constructor, so it is never
		/// null once the form exists.
		/// </summary>
		private RotateCustomDevice m_cRotateCustomDeviceLocal;

		/// <summary>
		/// True while the form itself is setting controls, so that
		/// comboBoxEditFillStyle_SelectedIndexChanged ignores those changes.
		/// </summary>
		private bool m_nDoBlockEvents;

		private IContainer components = null;

		private LabelControl labelControlAngle;

		private LabelControl labelControlAngleDegrees;

		private LabelControl labelControlCustomFillValue;

		private LabelControl labelControlRotateStyle;

		private LabelControl labelControlFillStyle;

		private SimpleButton simpleButtonCancel;

		private SimpleButton simpleButtonOK;

		private SimpleButton simpleButtonDefault;

		private SimpleButton simpleButtonReset;

		private SimpleButton simpleButtonPaste;

		private SimpleButton simpleButtonCopy;

		private SpinEdit spinEditAngle;

		private CheckEdit checkEditDirectionClockwise;

		private CheckEdit checkEditDirectionCounterclockwise;

		private ComboBoxEdit comboBoxEditRotateStyle;

		private CheckEdit checkEditMaintainSize;

		private ComboBoxEdit comboBoxEditFillStyle;

		private SpinEdit spinEditCustomFillValue;

		private SeparatorControl separatorControl1;

		private SeparatorControl separatorControl2;

		/// <summary>
		/// Write-only, and it must be assigned before the form loads, or the Load handler finds it
		/// null and closes the dialog.
		/// </summary>
		public RotateCustomDevice dlgRotateCustomDevice
		{
			set
			{
				m_cRotateCustomDeviceSource = value;
			}
		}

		public xformModifierRotate()
		{
			InitializeComponent();
			// Created after InitializeComponent, because the controls must exist before the
			// editors are configured, and before any source is assigned.
			m_cRotateCustomDeviceLocal = new RotateCustomDevice();
			InitializeFormContent();
		}

		private void formModifierRotate_Load(object sender, EventArgs e)
		{
			Cursor.Current = Cursors.AppStarting;
			m_nDoBlockEvents = true;
			// A null source or an empty datamap closes the form before any control is filled, and
			// in that path the block flag stays true.
			if (m_cRotateCustomDeviceSource == null)
			{
				Close();
			}
			else if (Datamap.IsNullOrEmpty(m_cRotateCustomDeviceSource.Datamap))
			{
				Close();
			}
			else
			{
				// The order matters: the local copy must hold the source values before they are
				// pushed to the controls, and the fill style must be selected before its enabled
				// state is decided.
				ResetForm();
				SetControlsToProperties();
				SetFillControlsEnabledState();
				m_nDoBlockEvents = false;
			}
		}

		private void formModifierRotate_Shown(object sender, EventArgs e)
		{
			Cursor.Current = Cursors.Default;
		}

		private void simpleButtonOK_Click(object sender, EventArgs e)
		{
			// Control values are read into the local copy here and on Copy; Paste and Reset work
			// on the last loaded or pasted values, not on unsaved edits in the controls.
			GetPropertiesFromControls();
			// Copies the local values into the source; Cancel leaves the source untouched because
			// nothing else writes to it.
			m_cRotateCustomDeviceSource.Copy(m_cRotateCustomDeviceLocal);
			base.DialogResult = DialogResult.OK;
			Close();
		}

		private void InitializeFormContent()
		{
			Cursor.Current = Cursors.AppStarting;
			// Blocks the fill-style handler while the combo lists are filled and the editors are
			// configured.
			m_nDoBlockEvents = true;
			this.SetFixedDialogHelpProperties();
			this.SetAcceptCancelButtons(simpleButtonOK, simpleButtonCancel);
			SimpleButtonx.DialogResult(simpleButtonOK, simpleButtonCancel);
			// Angles run from -360 to 360 with two fixed decimals, independent of the direction
			// radios.
			spinEditAngle.MinimumMaximum(-360, 360);
			spinEditAngle.FiringModeDefault();
			spinEditAngle.MaskNumericFixedDecimalPlaces(2);
			// The list order must match the enum order, since SelectedIndex is cast straight to
			// and from RotateCustom.ERotateStyle and EFillStyle.
			comboBoxEditRotateStyle.AddRange(RotateCustom.RotateStyleList);
			comboBoxEditRotateStyle.DisableTextEditor();
			comboBoxEditFillStyle.AddRange(RotateCustom.FillStyleList);
			comboBoxEditFillStyle.DisableTextEditor();
			// The custom fill value is limited to 0 through 100.
			spinEditCustomFillValue.MinimumMaximum(0, 100);
			spinEditCustomFillValue.FiringModeDefault();
			spinEditCustomFillValue.MaskNumericFixedSettingsAccuracyDecimalPlaces();
			m_nDoBlockEvents = false;
		}

		private void simpleButtonCopy_Click(object sender, EventArgs e)
		{
			m_nDoBlockEvents = true;
			// Copies the values currently shown in the controls.
			GetPropertiesFromControls();
			m_cRotateCustomDeviceLocal.ToClipboard();
			m_nDoBlockEvents = false;
		}

		private void simpleButtonPaste_Click(object sender, EventArgs e)
		{
			m_nDoBlockEvents = true;
			// The clipboard contents replace the whole local copy, and then the controls and the
			// fill-control enabled state are refreshed from it.
			m_cRotateCustomDeviceLocal.FromClipboard();
			SetControlsToProperties();
			SetFillControlsEnabledState();
			m_nDoBlockEvents = false;
		}

		private void simpleButtonReset_Click(object sender, EventArgs e)
		{
			m_nDoBlockEvents = true;
			ResetForm();
			SetControlsToProperties();
			SetFillControlsEnabledState();
			m_nDoBlockEvents = false;
		}

		private void simpleButtonDefault_Click(object sender, EventArgs e)
		{
			m_nDoBlockEvents = true;
			// Resets only the local copy to its defaults; the source keeps its values until OK.
			m_cRotateCustomDeviceLocal.Default();
			SetControlsToProperties();
			SetFillControlsEnabledState();
			m_nDoBlockEvents = false;
		}

		private void comboBoxEditFillStyle_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Runs only for changes the user makes, re-enabling or disabling the custom fill value
			// controls as the selection changes.
			if (!m_nDoBlockEvents)
			{
				m_nDoBlockEvents = true;
				SetFillControlsEnabledState();
				m_nDoBlockEvents = false;
			}
		}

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

		private void spinEditAngle_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(spinEditAngle, Resources.zFormModifierRotate_ContextHelp_Angle, Cursor.Position);
		}

		private void checkEditDirectionClockwise_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(checkEditDirectionClockwise, Resources.zFormModifierRotate_ContextHelp_Clockwise, Cursor.Position);
		}

		private void checkEditDirectionCounterclockwise_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(checkEditDirectionCounterclockwise, Resources.zFormModifierRotate_ContextHelp_CounterClockwise, Cursor.Position);
		}

		private void comboBoxEditRotateStyle_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(comboBoxEditRotateStyle, Resources.zFormModifierRotate_ContextHelp_Style, Cursor.Position);
		}

		private void checkEditMaintainSize_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(checkEditMaintainSize, Resources.zFormModifierRotate_ContextHelp_MaintainSize, Cursor.Position);
		}

		private void comboBoxEditFillStyle_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(comboBoxEditFillStyle, Resources.zFormModifierRotate_ContextHelp_FillStyle, Cursor.Position);
		}

		private void spinEditCustomFillValue_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(spinEditCustomFillValue, Resources.zFormModifierRotate_ContextHelp_CustomFillValue, Cursor.Position);
		}

		private void ResetForm()
		{
			// Overwrites every local value with the source's, discarding pasted or default values.
			m_cRotateCustomDeviceLocal.Copy(m_cRotateCustomDeviceSource);
		}

		private void SetControlsToProperties()
		{
			spinEditAngle.Value = (decimal)m_cRotateCustomDeviceLocal.RotateAngle;
			// Any direction other than Clockwise shows the counter-clockwise radio. Both radios
			// share RadioGroupIndex 0, so checking one clears the other.
			if (m_cRotateCustomDeviceLocal.RotateDirection == RotateCustom.ERotateDirection.Clockwise)
			{
				checkEditDirectionClockwise.Checked = true;
			}
			else
			{
				checkEditDirectionCounterclockwise.Checked = true;
			}
			// The enum value is used directly as the list position; for example, a value of 2
			// selects the third entry.
			comboBoxEditRotateStyle.SelectedIndex = (int)m_cRotateCustomDeviceLocal.RotateStyle;
			checkEditMaintainSize.Checked = m_cRotateCustomDeviceLocal.MaintainSize;
			comboBoxEditFillStyle.SelectedIndex = (int)m_cRotateCustomDeviceLocal.FillStyle;
			spinEditCustomFillValue.Value = (decimal)m_cRotateCustomDeviceLocal.CustomFillValue;
		}

		private void GetPropertiesFromControls()
		{
			m_cRotateCustomDeviceLocal.RotateAngle = (float)spinEditAngle.Value;
			// If neither radio is checked, the direction is saved as CounterClockwise.
			if (checkEditDirectionClockwise.Checked)
			{
				m_cRotateCustomDeviceLocal.RotateDirection = RotateCustom.ERotateDirection.Clockwise;
			}
			else
			{
				m_cRotateCustomDeviceLocal.RotateDirection = RotateCustom.ERotateDirection.CounterClockwise;
			}
			m_cRotateCustomDeviceLocal.RotateStyle = (RotateCustom.ERotateStyle)comboBoxEditRotateStyle.SelectedIndex;
			m_cRotateCustomDeviceLocal.MaintainSize = checkEditMaintainSize.Checked;
			m_cRotateCustomDeviceLocal.FillStyle = (RotateCustom.EFillStyle)comboBoxEditFillStyle.SelectedIndex;
			m_cRotateCustomDeviceLocal.CustomFillValue = (float)spinEditCustomFillValue.Value;
		}

		private void SetFillControlsEnabledState()
		{
			// Only fill style index 6 enables the custom fill value. Its value is still read and
			// saved by GetPropertiesFromControls when it is disabled.
			if (comboBoxEditFillStyle.SelectedIndex == 6)
			{
				labelControlCustomFillValue.Enabled = true;
				spinEditCustomFillValue.Enabled = true;
			}
			else
			{
				labelControlCustomFillValue.Enabled = false;
				spinEditCustomFillValue.Enabled = false;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the layout and wires Load, Shown, the OK, Copy, Paste, Reset and Default Click
		/// handlers, the fill-style change handler and every help handler. Cancel gets no Click
		/// handler here.
		/// </summary>
		private void InitializeComponent()
		{
			labelControlAngle = new LabelControl();
			labelControlAngleDegrees = new LabelControl();
			labelControlCustomFillValue = new LabelControl();
			labelControlRotateStyle = new LabelControl();
			labelControlFillStyle = new LabelControl();
			simpleButtonCancel = new SimpleButton();
			simpleButtonOK = new SimpleButton();
			simpleButtonDefault = new SimpleButton();
			simpleButtonReset = new SimpleButton();
			simpleButtonPaste = new SimpleButton();
			simpleButtonCopy = new SimpleButton();
			spinEditAngle = new SpinEdit();
			checkEditDirectionClockwise = new CheckEdit();
			checkEditDirectionCounterclockwise = new CheckEdit();
			comboBoxEditRotateStyle = new ComboBoxEdit();
			checkEditMaintainSize = new CheckEdit();
			comboBoxEditFillStyle = new ComboBoxEdit();
			spinEditCustomFillValue = new SpinEdit();
			separatorControl1 = new SeparatorControl();
			separatorControl2 = new SeparatorControl();
			((ISupportInitialize)spinEditAngle.Properties).BeginInit();
			((ISupportInitialize)checkEditDirectionClockwise.Properties).BeginInit();
			((ISupportInitialize)checkEditDirectionCounterclockwise.Properties).BeginInit();
			((ISupportInitialize)comboBoxEditRotateStyle.Properties).BeginInit();
			((ISupportInitialize)checkEditMaintainSize.Properties).BeginInit();
			((ISupportInitialize)comboBoxEditFillStyle.Properties).BeginInit();
			((ISupportInitialize)spinEditCustomFillValue.Properties).BeginInit();
			((ISupportInitialize)separatorControl1).BeginInit();
			((ISupportInitialize)separatorControl2).BeginInit();
			SuspendLayout();
			// 
			// labelControlAngle
			// 
			labelControlAngle.AutoSizeMode = LabelAutoSizeMode.None;
			labelControlAngle.Location = new Point(18, 23);
			labelControlAngle.Margin = new Padding(9, 0, 3, 0);
			labelControlAngle.Name = "labelControlAngle";
			labelControlAngle.Size = new Size(55, 15);
			labelControlAngle.TabIndex = 6;
			labelControlAngle.Text = "Angle:";
			// 
			// labelControlAngleDegrees
			// 
			labelControlAngleDegrees.AutoSizeMode = LabelAutoSizeMode.None;
			labelControlAngleDegrees.Location = new Point(167, 23);
			labelControlAngleDegrees.Name = "labelControlAngleDegrees";
			labelControlAngleDegrees.Size = new Size(46, 13);
			labelControlAngleDegrees.TabIndex = 8;
			labelControlAngleDegrees.Text = "degrees";
			// 
			// labelControlCustomFillValue
			// 
			labelControlCustomFillValue.AutoSizeMode = LabelAutoSizeMode.None;
			labelControlCustomFillValue.Location = new Point(18, 200);
			labelControlCustomFillValue.Name = "labelControlCustomFillValue";
			labelControlCustomFillValue.Size = new Size(95, 15);
			labelControlCustomFillValue.TabIndex = 18;
			labelControlCustomFillValue.Text = "Custom fill value:";
			// 
			// labelControlRotateStyle
			// 
			labelControlRotateStyle.AutoSizeMode = LabelAutoSizeMode.None;
			labelControlRotateStyle.Location = new Point(18, 100);
			labelControlRotateStyle.Margin = new Padding(9, 0, 3, 0);
			labelControlRotateStyle.Name = "labelControlRotateStyle";
			labelControlRotateStyle.Size = new Size(55, 15);
			labelControlRotateStyle.TabIndex = 12;
			labelControlRotateStyle.Text = "Style:";
			// 
			// labelControlFillStyle
			// 
			labelControlFillStyle.AutoSizeMode = LabelAutoSizeMode.None;
			labelControlFillStyle.Location = new Point(18, 174);
			labelControlFillStyle.Margin = new Padding(9, 0, 3, 0);
			labelControlFillStyle.Name = "labelControlFillStyle";
			labelControlFillStyle.Size = new Size(55, 15);
			labelControlFillStyle.TabIndex = 16;
			labelControlFillStyle.Text = "Edge fill:";
			// 
			// simpleButtonCancel
			// 
			simpleButtonCancel.Location = new Point(263, 47);
			simpleButtonCancel.Margin = new Padding(3, 3, 9, 3);
			simpleButtonCancel.Name = "simpleButtonCancel";
			simpleButtonCancel.Size = new Size(75, 23);
			simpleButtonCancel.TabIndex = 1;
			simpleButtonCancel.Text = "Cancel";
			simpleButtonCancel.HelpRequested += new HelpEventHandler(simpleButtonCancel_HelpRequested);
			// 
			// simpleButtonOK
			// 
			simpleButtonOK.Location = new Point(263, 18);
			simpleButtonOK.Margin = new Padding(30, 9, 9, 3);
			simpleButtonOK.Name = "simpleButtonOK";
			simpleButtonOK.Size = new Size(75, 23);
			simpleButtonOK.TabIndex = 0;
			simpleButtonOK.Text = "OK";
			simpleButtonOK.Click += new EventHandler(simpleButtonOK_Click);
			simpleButtonOK.HelpRequested += new HelpEventHandler(simpleButtonOK_HelpRequested);
			// 
			// simpleButtonDefault
			// 
			simpleButtonDefault.Location = new Point(263, 197);
			simpleButtonDefault.Margin = new Padding(3, 3, 9, 9);
			simpleButtonDefault.Name = "simpleButtonDefault";
			simpleButtonDefault.Size = new Size(75, 23);
			simpleButtonDefault.TabIndex = 5;
			simpleButtonDefault.Text = "Default";
			simpleButtonDefault.Click += new EventHandler(simpleButtonDefault_Click);
			simpleButtonDefault.HelpRequested += new HelpEventHandler(simpleButtonDefault_HelpRequested);
			// 
			// simpleButtonReset
			// 
			simpleButtonReset.Location = new Point(263, 168);
			simpleButtonReset.Margin = new Padding(3, 3, 9, 3);
			simpleButtonReset.Name = "simpleButtonReset";
			simpleButtonReset.Size = new Size(75, 23);
			simpleButtonReset.TabIndex = 4;
			simpleButtonReset.Text = "Reset";
			simpleButtonReset.Click += new EventHandler(simpleButtonReset_Click);
			simpleButtonReset.HelpRequested += new HelpEventHandler(simpleButtonReset_HelpRequested);
			// 
			// simpleButtonPaste
			// 
			simpleButtonPaste.Location = new Point(263, 127);
			simpleButtonPaste.Margin = new Padding(3, 3, 3, 15);
			simpleButtonPaste.Name = "simpleButtonPaste";
			simpleButtonPaste.Size = new Size(75, 23);
			simpleButtonPaste.TabIndex = 3;
			simpleButtonPaste.Text = "Paste";
			simpleButtonPaste.Click += new EventHandler(simpleButtonPaste_Click);
			simpleButtonPaste.HelpRequested += new HelpEventHandler(simpleButtonPaste_HelpRequested);
			// 
			// simpleButtonCopy
			// 
			simpleButtonCopy.Location = new Point(263, 98);
			simpleButtonCopy.Name = "simpleButtonCopy";
			simpleButtonCopy.Size = new Size(75, 23);
			simpleButtonCopy.TabIndex = 2;
			simpleButtonCopy.Text = "Copy";
			simpleButtonCopy.Click += new EventHandler(simpleButtonCopy_Click);
			simpleButtonCopy.HelpRequested += new HelpEventHandler(simpleButtonCopy_HelpRequested);
			// 
			// spinEditAngle
			// 
			spinEditAngle.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
			spinEditAngle.Location = new Point(79, 20);
			spinEditAngle.Name = "spinEditAngle";
			spinEditAngle.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
			spinEditAngle.Size = new Size(81, 20);
			spinEditAngle.TabIndex = 7;
			spinEditAngle.HelpRequested += new HelpEventHandler(spinEditAngle_HelpRequested);
			// 
			// checkEditDirectionClockwise
			// 
			checkEditDirectionClockwise.Location = new Point(21, 52);
			checkEditDirectionClockwise.Name = "checkEditDirectionClockwise";
			checkEditDirectionClockwise.Properties.Caption = "Clockwise";
			checkEditDirectionClockwise.Properties.CheckStyle = CheckStyles.Radio;
			checkEditDirectionClockwise.Properties.RadioGroupIndex = 0;
			checkEditDirectionClockwise.Size = new Size(71, 20);
			checkEditDirectionClockwise.TabIndex = 9;
			checkEditDirectionClockwise.TabStop = false;
			checkEditDirectionClockwise.HelpRequested += new HelpEventHandler(checkEditDirectionClockwise_HelpRequested);
			// 
			// checkEditDirectionCounterclockwise
			// 
			checkEditDirectionCounterclockwise.Location = new Point(102, 52);
			checkEditDirectionCounterclockwise.Name = "checkEditDirectionCounterclockwise";
			checkEditDirectionCounterclockwise.Properties.Caption = "Counter-clockwise";
			checkEditDirectionCounterclockwise.Properties.CheckStyle = CheckStyles.Radio;
			checkEditDirectionCounterclockwise.Properties.RadioGroupIndex = 0;
			checkEditDirectionCounterclockwise.Size = new Size(111, 20);
			checkEditDirectionCounterclockwise.TabIndex = 10;
			checkEditDirectionCounterclockwise.TabStop = false;
			checkEditDirectionCounterclockwise.HelpRequested += new HelpEventHandler(checkEditDirectionCounterclockwise_HelpRequested);
			// 
			// comboBoxEditRotateStyle
			// 
			comboBoxEditRotateStyle.Location = new Point(79, 97);
			comboBoxEditRotateStyle.Name = "comboBoxEditRotateStyle";
			comboBoxEditRotateStyle.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
			comboBoxEditRotateStyle.Size = new Size(133, 20);
			comboBoxEditRotateStyle.TabIndex = 13;
			comboBoxEditRotateStyle.HelpRequested += new HelpEventHandler(comboBoxEditRotateStyle_HelpRequested);
			// 
			// checkEditMaintainSize
			// 
			checkEditMaintainSize.Location = new Point(21, 129);
			checkEditMaintainSize.Name = "checkEditMaintainSize";
			checkEditMaintainSize.Properties.Caption = "Maintain original size";
			checkEditMaintainSize.Size = new Size(125, 20);
			checkEditMaintainSize.TabIndex = 14;
			checkEditMaintainSize.HelpRequested += new HelpEventHandler(checkEditMaintainSize_HelpRequested);
			// 
			// comboBoxEditFillStyle
			// 
			comboBoxEditFillStyle.Location = new Point(79, 171);
			comboBoxEditFillStyle.Name = "comboBoxEditFillStyle";
			comboBoxEditFillStyle.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
			comboBoxEditFillStyle.Size = new Size(133, 20);
			comboBoxEditFillStyle.TabIndex = 17;
			comboBoxEditFillStyle.SelectedIndexChanged += new EventHandler(comboBoxEditFillStyle_SelectedIndexChanged);
			comboBoxEditFillStyle.HelpRequested += new HelpEventHandler(comboBoxEditFillStyle_HelpRequested);
			// 
			// spinEditCustomFillValue
			// 
			spinEditCustomFillValue.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
			spinEditCustomFillValue.Location = new Point(125, 197);
			spinEditCustomFillValue.Name = "spinEditCustomFillValue";
			spinEditCustomFillValue.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
			spinEditCustomFillValue.Size = new Size(87, 20);
			spinEditCustomFillValue.TabIndex = 19;
			spinEditCustomFillValue.HelpRequested += new HelpEventHandler(spinEditCustomFillValue_HelpRequested);
			// 
			// separatorControl1
			// 
			separatorControl1.Location = new Point(21, 72);
			separatorControl1.Name = "separatorControl1";
			separatorControl1.Padding = new Padding(1, 6, 1, 6);
			separatorControl1.Size = new Size(191, 21);
			separatorControl1.TabIndex = 11;
			// 
			// separatorControl2
			// 
			separatorControl2.Location = new Point(21, 147);
			separatorControl2.Name = "separatorControl2";
			separatorControl2.Padding = new Padding(1, 6, 1, 6);
			separatorControl2.Size = new Size(191, 21);
			separatorControl2.TabIndex = 15;
			// 
			// xformModifierRotate
			// 
			AutoScaleDimensions = new SizeF(6f, 13f);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(356, 238);
			Controls.Add(separatorControl2);
			Controls.Add(separatorControl1);
			Controls.Add(spinEditCustomFillValue);
			Controls.Add(comboBoxEditFillStyle);
			Controls.Add(checkEditMaintainSize);
			Controls.Add(comboBoxEditRotateStyle);
			Controls.Add(checkEditDirectionCounterclockwise);
			Controls.Add(checkEditDirectionClockwise);
			Controls.Add(spinEditAngle);
			Controls.Add(simpleButtonDefault);
			Controls.Add(simpleButtonReset);
			Controls.Add(simpleButtonPaste);
			Controls.Add(simpleButtonCopy);
			Controls.Add(simpleButtonCancel);
			Controls.Add(simpleButtonOK);
			Controls.Add(labelControlFillStyle);
			Controls.Add(labelControlRotateStyle);
			Controls.Add(labelControlCustomFillValue);
			Controls.Add(labelControlAngleDegrees);
			Controls.Add(labelControlAngle);
			Name = "xformModifierRotate";
			Text = "Rotate Custom";
			Load += new EventHandler(formModifierRotate_Load);
			Shown += new EventHandler(formModifierRotate_Shown);
			((ISupportInitialize)spinEditAngle.Properties).EndInit();
			((ISupportInitialize)checkEditDirectionClockwise.Properties).EndInit();
			((ISupportInitialize)checkEditDirectionCounterclockwise.Properties).EndInit();
			((ISupportInitialize)comboBoxEditRotateStyle.Properties).EndInit();
			((ISupportInitialize)checkEditMaintainSize.Properties).EndInit();
			((ISupportInitialize)comboBoxEditFillStyle.Properties).EndInit();
			((ISupportInitialize)spinEditCustomFillValue.Properties).EndInit();
			((ISupportInitialize)separatorControl1).EndInit();
			((ISupportInitialize)separatorControl2).EndInit();
			ResumeLayout(false);
		}
	}
}
