/*
 * Dialog for editing a void-fix device's threshold, void value and void-fill flag without touching
 * the caller's object until OK. The caller assigns the device through dlgVoidFixDevice before
 * showing the form. Load copies it into a private working instance, and each control edit writes
 * only to that copy. OK copies the working instance back into the caller's device. A shared block
 * flag stops controls that are being set in code from feeding their values back into the working
 * copy.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using QUAMERA.HMES;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.Properties;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace QUAMERA.HMES.Devices.Modifiers
{
  using Control = System.Windows.Forms.Control;
  internal class xformModifierVoidFix : XtraForm
  {
    /// <summary>
    /// Caller-owned device; it is written to only when OK is clicked.
    /// </summary>
    private VoidFixDevice m_cVoidFixDeviceSource;
    /// <summary>
    /// Working copy that all edits, Copy, Paste, Reset and Default act on.
    /// </summary>
    private VoidFixDevice m_cVoidFixDeviceLocal = new VoidFixDevice();
    private Modifier.VoidFill m_cVoidFill = new Modifier.VoidFill();
    /// <summary>
    /// While true, the control change handlers return at once, so values pushed into controls by
    /// code are not written back into the working copy.
    /// </summary>
    private bool m_nDoBlockEvents;
    private IContainer components;
    private ToolStripButton toolStripButtonToolboxPan;
    private ToolStripButton toolStripButtonToolboxAltitudeChooser;
    private ToolTip toolTipMain;
    private SimpleButton simpleButtonCancel;
    private SimpleButton simpleButtonOK;
    private SimpleButton simpleButtonDefault;
    private SimpleButton simpleButtonReset;
    private SimpleButton simpleButtonPaste;
    private SimpleButton simpleButtonCopy;
    private LabelControl labelControlThreshold;
    private LabelControl labelControlVoidValue;
    private SpinEdit spinEditThreshold;
    private SpinEdit spinEditVoidValue;
    private CheckEdit checkEditDoVoidFill;

    public xformModifierVoidFix() {
      this.InitializeComponent();
      this.InitializeFormContent();
    }

    /// <summary>
    /// Runs after InitializeComponent so the controls exist. It wires OK and Cancel as the accept
    /// and cancel buttons and limits both spin editors to the range 0 to 100.
    /// </summary>
    private void InitializeFormContent() {
      System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.AppStarting;
      this.m_nDoBlockEvents = true;
      XtraFormx.SetFixedDialogHelpProperties(this);
      XtraFormx.SetAcceptCancelButtons(this, this.simpleButtonOK, this.simpleButtonCancel);
      SimpleButtonx.DialogResult(this.simpleButtonOK, this.simpleButtonCancel);
      SpinEditx.MaskNumericFixedSettingsAccuracyDecimalPlaces(this.spinEditThreshold);
      SpinEditx.MinimumMaximum(this.spinEditThreshold, 0M, 100M);
      SpinEditx.MaskNumericFixedSettingsAccuracyDecimalPlaces(this.spinEditVoidValue);
      SpinEditx.MinimumMaximum(this.spinEditVoidValue, 0M, 100M);
      this.m_nDoBlockEvents = false;
    }

    /// <summary>
    /// Write-only, and it must be set before the form loads, because Load reads it and closes the
    /// form when it is null.
    /// </summary>
    public VoidFixDevice dlgVoidFixDevice {
      set {
        this.m_cVoidFixDeviceSource = value;
      }
    }

    /// <summary>
    /// The form closes at once if no device was given or its Datamap is null or empty. In those
    /// cases the block flag stays set. Otherwise the working copy is filled from the source and
    /// shown in the controls.
    /// </summary>
    private void xformModifierVoidFix_Load(object sender, EventArgs e) {
      System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.AppStarting;
      this.m_nDoBlockEvents = true;
      if (this.m_cVoidFixDeviceSource == null) {
        this.Close();
      }
      else {
        if (Datamap.IsNullOrEmpty(this.m_cVoidFixDeviceSource.Datamap)) {
          this.Close();
        }
        else {
          this.ResetForm();
          this.SetControlsToProperties();
          this.m_nDoBlockEvents = false;
        }
      }
    }

    /// <summary>
    /// Restores the normal cursor that Load changed to the starting cursor.
    /// </summary>
    private void xformModifierVoidFix_Shown(object sender, EventArgs e) {
      System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
    }

    /// <summary>
    /// Pushes the working copy into the caller's device. This is the only place in this form that
    /// writes to the source.
    /// </summary>
    private void simpleButtonOK_Click(object sender, EventArgs e) {
      this.m_cVoidFixDeviceSource.Copy(this.m_cVoidFixDeviceLocal);
      this.DialogResult = DialogResult.OK;
      this.Close();
    }

    private void simpleButtonCopy_Click(object sender, EventArgs e) {
      this.m_nDoBlockEvents = true;
      this.m_cVoidFixDeviceLocal.ToClipboard();
      this.m_nDoBlockEvents = false;
    }

    /// <summary>
    /// Controls are refreshed from the pasted values while events are blocked, so the refresh does
    /// not echo back into the working copy.
    /// </summary>
    private void simpleButtonPaste_Click(object sender, EventArgs e) {
      this.m_nDoBlockEvents = true;
      this.m_cVoidFixDeviceLocal.FromClipboard();
      this.SetControlsToProperties();
      this.m_nDoBlockEvents = false;
    }

    /// <summary>
    /// Throws away unsaved edits by copying the source into the working copy again, then updates
    /// the controls.
    /// </summary>
    private void simpleButtonReset_Click(object sender, EventArgs e) {
      this.m_nDoBlockEvents = true;
      this.ResetForm();
      this.SetControlsToProperties();
      this.m_nDoBlockEvents = false;
    }

    private void simpleButtonDefault_Click(object sender, EventArgs e) {
      this.m_nDoBlockEvents = true;
      this.m_cVoidFixDeviceLocal.Default();
      this.SetControlsToProperties();
      this.m_nDoBlockEvents = false;
    }

    /// <summary>
    /// The flag is set while the property is assigned, which guards against handlers firing again
    /// during the update. For example, typing 12.5 stores 12.5f as Threshold.
    /// </summary>
    private void spinEditThreshold_ValueChanged(object sender, EventArgs e) {
      if (this.m_nDoBlockEvents)
        return;
      this.m_nDoBlockEvents = true;
      this.m_cVoidFixDeviceLocal.Threshold = (float) this.spinEditThreshold.Value;
      this.m_nDoBlockEvents = false;
    }

    private void spinEditVoidValue_ValueChanged(object sender, EventArgs e) {
      if (this.m_nDoBlockEvents)
        return;
      this.m_nDoBlockEvents = true;
      this.m_cVoidFixDeviceLocal.VoidValue = (float) this.spinEditVoidValue.Value;
      this.m_nDoBlockEvents = false;
    }

    private void checkEditDoVoidFill_CheckedChanged(object sender, EventArgs e) {
      if (this.m_nDoBlockEvents)
        return;
      this.m_nDoBlockEvents = true;
      this.m_cVoidFixDeviceLocal.DoVoidFill = this.checkEditDoVoidFill.Checked;
      this.m_nDoBlockEvents = false;
    }

    /// <summary>
    /// Each help handler shows a short resource text as a popup at the mouse position for its
    /// control.
    /// </summary>
    private void simpleButtonOK_HelpRequested(object sender, HelpEventArgs hlpevent) {
      Help.ShowPopup(this.simpleButtonOK, Resources.zForm_ContextHelp_ButtonOK, System.Windows.Forms.Cursor.Position);
    }

    private void simpleButtonCancel_HelpRequested(object sender, HelpEventArgs hlpevent) {
      Help.ShowPopup(this.simpleButtonCancel, Resources.zForm_ContextHelp_ButtonCancel, System.Windows.Forms.Cursor.Position);
    }

    private void simpleButtonCopy_HelpRequested(object sender, HelpEventArgs hlpevent) {
      Help.ShowPopup(this.simpleButtonCopy, Resources.zForm_ContextHelp_ButtonCopy, System.Windows.Forms.Cursor.Position);
    }

    private void simpleButtonPaste_HelpRequested(object sender, HelpEventArgs hlpevent) {
      Help.ShowPopup(this.simpleButtonPaste, Resources.zForm_ContextHelp_ButtonPaste, System.Windows.Forms.Cursor.Position);
    }

    private void simpleButtonReset_HelpRequested(object sender, HelpEventArgs hlpevent) {
      Help.ShowPopup(this.simpleButtonReset, Resources.zForm_ContextHelp_ButtonReset, System.Windows.Forms.Cursor.Position);
    }

    private void simpleButtonDefault_HelpRequested(object sender, HelpEventArgs hlpevent) {
      Help.ShowPopup(this.simpleButtonDefault, Resources.zForm_ContextHelp_ButtonDefault, System.Windows.Forms.Cursor.Position);
    }

    private void spinEditThreshold_HelpRequested(object sender, HelpEventArgs hlpevent) {
      Help.ShowPopup(this.spinEditThreshold, Resources.zFormModifierVoidFix_ContextHelp_Threshold, System.Windows.Forms.Cursor.Position);
    }

    private void spinEditVoidValue_HelpRequested(object sender, HelpEventArgs hlpevent) {
      Help.ShowPopup(this.spinEditVoidValue, Resources.zFormModifierVoidFix_ContextHelp_VoidValue, System.Windows.Forms.Cursor.Position);
    }

    private void checkEditDoVoidFill_HelpRequested(object sender, HelpEventArgs hlpevent) {
      Help.ShowPopup(this.checkEditDoVoidFill, Resources.zFormModifierVoidFix_ContextHelp_DoVoidFill, System.Windows.Forms.Cursor.Position);
    }

    /// <summary>
    /// Overwrites every working value with the caller's current values.
    /// </summary>
    private void ResetForm() {
      this.m_cVoidFixDeviceLocal.Copy(this.m_cVoidFixDeviceSource);
    }

    /// <summary>
    /// Callers must set the block flag first. Otherwise each assignment fires its change handler
    /// and writes the value back into the working copy. The float values are converted to Decimal
    /// for the spin editors.
    /// </summary>
    private void SetControlsToProperties() {
      this.spinEditThreshold.Value = (Decimal) this.m_cVoidFixDeviceLocal.Threshold;
      this.spinEditVoidValue.Value = (Decimal) this.m_cVoidFixDeviceLocal.VoidValue;
      this.checkEditDoVoidFill.Checked = this.m_cVoidFixDeviceLocal.DoVoidFill;
    }

    /// <summary>
    /// Disposes the designer component container, which holds the tooltip, before base cleanup.
    /// </summary>
    protected override void Dispose(bool disposing) {
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

    /// <summary>
    /// Builds and lays out the controls and hooks up every Click, ValueChanged, CheckedChanged and
    /// HelpRequested handler, along with the form's Load and Shown handlers.
    /// </summary>
    private void InitializeComponent() {
      this.components = new Container();
      ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof (xformModifierVoidFix));
      this.toolStripButtonToolboxPan = new ToolStripButton();
      this.toolStripButtonToolboxAltitudeChooser = new ToolStripButton();
      this.toolTipMain = new ToolTip(this.components);
      this.simpleButtonCancel = new SimpleButton();
      this.simpleButtonOK = new SimpleButton();
      this.simpleButtonDefault = new SimpleButton();
      this.simpleButtonReset = new SimpleButton();
      this.simpleButtonPaste = new SimpleButton();
      this.simpleButtonCopy = new SimpleButton();
      this.labelControlThreshold = new LabelControl();
      this.labelControlVoidValue = new LabelControl();
      this.spinEditThreshold = new SpinEdit();
      this.spinEditVoidValue = new SpinEdit();
      this.checkEditDoVoidFill = new CheckEdit();
      ((ISupportInitialize) this.spinEditThreshold.Properties).BeginInit();
      ((ISupportInitialize) this.spinEditVoidValue.Properties).BeginInit();
      ((ISupportInitialize) this.checkEditDoVoidFill.Properties).BeginInit();
      this.SuspendLayout();
      this.toolStripButtonToolboxPan.DisplayStyle = ToolStripItemDisplayStyle.Image;
      this.toolStripButtonToolboxPan.Image = Properties.Resources.imgToolboxPan;
      this.toolStripButtonToolboxPan.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolStripButtonToolboxPan.Name = "toolStripButtonToolboxPan";
      this.toolStripButtonToolboxPan.Size = new System.Drawing.Size(23, 22);
      this.toolStripButtonToolboxPan.ToolTipText = "Pan mode";
      this.toolStripButtonToolboxAltitudeChooser.DisplayStyle = ToolStripItemDisplayStyle.Image;
      this.toolStripButtonToolboxAltitudeChooser.Image = Resources.imgToolboxChooser;
      this.toolStripButtonToolboxAltitudeChooser.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolStripButtonToolboxAltitudeChooser.Name = "toolStripButtonToolboxAltitudeChooser";
      this.toolStripButtonToolboxAltitudeChooser.Size = new System.Drawing.Size(23, 22);
      this.toolStripButtonToolboxAltitudeChooser.ToolTipText = "Altitude chooser mode";
      this.simpleButtonCancel.Location = new System.Drawing.Point(320, 47);
      this.simpleButtonCancel.Name = "simpleButtonCancel";
      this.simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
      this.simpleButtonCancel.TabIndex = 1;
      this.simpleButtonCancel.Text = "Cancel";
      this.simpleButtonCancel.HelpRequested += new HelpEventHandler(this.simpleButtonCancel_HelpRequested);
      this.simpleButtonOK.Location = new System.Drawing.Point(320, 18);
      this.simpleButtonOK.Margin = new Padding(30, 9, 9, 3);
      this.simpleButtonOK.Name = "simpleButtonOK";
      this.simpleButtonOK.Size = new System.Drawing.Size(75, 23);
      this.simpleButtonOK.TabIndex = 0;
      this.simpleButtonOK.Text = "OK";
      this.simpleButtonOK.Click += new EventHandler(this.simpleButtonOK_Click);
      this.simpleButtonOK.HelpRequested += new HelpEventHandler(this.simpleButtonOK_HelpRequested);
      this.simpleButtonDefault.Location = new System.Drawing.Point(320, 187);
      this.simpleButtonDefault.Margin = new Padding(3, 3, 3, 9);
      this.simpleButtonDefault.Name = "simpleButtonDefault";
      this.simpleButtonDefault.Size = new System.Drawing.Size(75, 23);
      this.simpleButtonDefault.TabIndex = 5;
      this.simpleButtonDefault.Text = "Default";
      this.simpleButtonDefault.Click += new EventHandler(this.simpleButtonDefault_Click);
      this.simpleButtonDefault.HelpRequested += new HelpEventHandler(this.simpleButtonDefault_HelpRequested);
      this.simpleButtonReset.Location = new System.Drawing.Point(320, 158);
      this.simpleButtonReset.Name = "simpleButtonReset";
      this.simpleButtonReset.Size = new System.Drawing.Size(75, 23);
      this.simpleButtonReset.TabIndex = 4;
      this.simpleButtonReset.Text = "Reset";
      this.simpleButtonReset.Click += new EventHandler(this.simpleButtonReset_Click);
      this.simpleButtonReset.HelpRequested += new HelpEventHandler(this.simpleButtonReset_HelpRequested);
      this.simpleButtonPaste.Location = new System.Drawing.Point(320, 117);
      this.simpleButtonPaste.Margin = new Padding(3, 3, 3, 15);
      this.simpleButtonPaste.Name = "simpleButtonPaste";
      this.simpleButtonPaste.Size = new System.Drawing.Size(75, 23);
      this.simpleButtonPaste.TabIndex = 3;
      this.simpleButtonPaste.Text = "Paste";
      this.simpleButtonPaste.Click += new EventHandler(this.simpleButtonPaste_Click);
      this.simpleButtonPaste.HelpRequested += new HelpEventHandler(this.simpleButtonPaste_HelpRequested);
      this.simpleButtonCopy.Location = new System.Drawing.Point(320, 88);
      this.simpleButtonCopy.Margin = new Padding(3, 15, 3, 3);
      this.simpleButtonCopy.Name = "simpleButtonCopy";
      this.simpleButtonCopy.Size = new System.Drawing.Size(75, 23);
      this.simpleButtonCopy.TabIndex = 2;
      this.simpleButtonCopy.Text = "Copy";
      this.simpleButtonCopy.Click += new EventHandler(this.simpleButtonCopy_Click);
      this.simpleButtonCopy.HelpRequested += new HelpEventHandler(this.simpleButtonCopy_HelpRequested);
      this.labelControlThreshold.AutoSizeMode = LabelAutoSizeMode.None;
      this.labelControlThreshold.Location = new System.Drawing.Point(18, 22);
      this.labelControlThreshold.Margin = new Padding(9, 9, 3, 3);
      this.labelControlThreshold.Name = "labelControlThreshold";
      this.labelControlThreshold.Size = new System.Drawing.Size(86, 15);
      this.labelControlThreshold.TabIndex = 6;
      this.labelControlThreshold.Text = "Threshold:";
      this.labelControlVoidValue.AutoSizeMode = LabelAutoSizeMode.None;
      this.labelControlVoidValue.Location = new System.Drawing.Point(18, 48);
      this.labelControlVoidValue.Name = "labelControlVoidValue";
      this.labelControlVoidValue.Size = new System.Drawing.Size(86, 15);
      this.labelControlVoidValue.TabIndex = 8;
      this.labelControlVoidValue.Text = "Void value:";
      this.spinEditThreshold.EditValue = new Decimal(new int[4]);
      this.spinEditThreshold.Location = new System.Drawing.Point(110, 20);
      this.spinEditThreshold.Name = "spinEditThreshold";
      this.spinEditThreshold.Properties.Buttons.AddRange(new EditorButton[1]
      {
        new EditorButton(ButtonPredefines.Combo)
      });
      this.spinEditThreshold.Size = new System.Drawing.Size(120, 20);
      this.spinEditThreshold.TabIndex = 7;
      this.spinEditThreshold.ValueChanged += new EventHandler(this.spinEditThreshold_ValueChanged);
      this.spinEditThreshold.HelpRequested += new HelpEventHandler(this.spinEditThreshold_HelpRequested);
      this.spinEditVoidValue.EditValue = new Decimal(new int[4]);
      this.spinEditVoidValue.Location = new System.Drawing.Point(110, 46);
      this.spinEditVoidValue.Name = "spinEditVoidValue";
      this.spinEditVoidValue.Properties.Buttons.AddRange(new EditorButton[1]
      {
        new EditorButton(ButtonPredefines.Combo)
      });
      this.spinEditVoidValue.Size = new System.Drawing.Size(120, 20);
      this.spinEditVoidValue.TabIndex = 9;
      this.spinEditVoidValue.ValueChanged += new EventHandler(this.spinEditVoidValue_ValueChanged);
      this.spinEditVoidValue.HelpRequested += new HelpEventHandler(this.spinEditVoidValue_HelpRequested);
      this.checkEditDoVoidFill.Location = new System.Drawing.Point(110, 72);
      this.checkEditDoVoidFill.Name = "checkEditDoVoidFill";
      this.checkEditDoVoidFill.Properties.Caption = "Void fill";
      this.checkEditDoVoidFill.Size = new System.Drawing.Size(120, 20);
      this.checkEditDoVoidFill.TabIndex = 10;
      this.checkEditDoVoidFill.CheckedChanged += new EventHandler(this.checkEditDoVoidFill_CheckedChanged);
      this.checkEditDoVoidFill.HelpRequested += new HelpEventHandler(this.checkEditDoVoidFill_HelpRequested);
      this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(420, 239);
      this.Controls.Add(this.checkEditDoVoidFill);
      this.Controls.Add(this.spinEditVoidValue);
      this.Controls.Add(this.spinEditThreshold);
      this.Controls.Add(this.labelControlVoidValue);
      this.Controls.Add(this.labelControlThreshold);
      this.Controls.Add(this.simpleButtonDefault);
      this.Controls.Add(this.simpleButtonReset);
      this.Controls.Add(this.simpleButtonPaste);
      this.Controls.Add(this.simpleButtonCopy);
      this.Controls.Add(this.simpleButtonCancel);
      this.Controls.Add(this.simpleButtonOK);
      this.Name = "xformModifierVoidFix";
      this.Text = "Void Fix";
      this.Load += new EventHandler(this.xformModifierVoidFix_Load);
      this.Shown += new EventHandler(this.xformModifierVoidFix_Shown);
      ((ISupportInitialize) this.spinEditThreshold.Properties).EndInit();
      ((ISupportInitialize) this.spinEditVoidValue.Properties).EndInit();
      ((ISupportInitialize) this.checkEditDoVoidFill.Properties).EndInit();
      this.ResumeLayout(false);
    }
  }
}
