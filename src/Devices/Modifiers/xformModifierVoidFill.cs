/*
 * Edits the void-fill settings of a VoidFillDevice in a dialog. The caller assigns the device
 * through dlgVoidFillDevice before the form loads. Load then copies that device into a local
 * working copy, and every control edit writes only into that copy. Only the OK click copies the
 * working copy back into the source device. While code is setting control values itself, a shared
 * blocking flag keeps the change handlers from acting. The fill-value and void-count labels are
 * recomputed from the source device's Datamap through a VoidFill helper whenever the settings they
 * depend on change.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;


using DevExpress.XtraEditors;

using QUAMERA.HMES;
using QUAMERA.HMES.Modifier;


namespace QUAMERA.HMES.Devices.Modifiers
{
	/// <summary>
	/// Form to enter void fill values.
	/// </summary>
	internal partial class xformModifierVoidFill : DevExpress.XtraEditors.XtraForm
	{
    /// <summary>
    /// Device supplied by the caller. It is read for its Datamap and written only by the OK click;
    /// if it is unset when the form loads, the form closes.
    /// </summary>
    private VoidFillDevice m_cVoidFillDeviceSource;
		// Copy of the item, so "Cancel" can "undo" changes made by user.
		private VoidFillDevice m_cVoidFillDeviceLocal = new VoidFillDevice();

    /// <summary>
    /// True while code changes control values. Each change handler returns at once when it is set,
    /// so programmatic updates do not write back into the working copy or recompute labels again.
    /// Each handler also sets it for its own duration so that its updates do not re-enter.
    /// </summary>
    private bool m_nDoBlockEvents;

    /// <summary>
    /// Helper used only to compute the displayed fill value and void count from the source Datamap.
    /// </summary>
    private VoidFill m_cVoidFill = new VoidFill();

    private IContainer components;

    private ToolStripButton toolStripButtonToolboxPan;

    private ToolStripButton toolStripButtonToolboxAltitudeChooser;

    private ToolTip toolTipMain;

    private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;

    private DevExpress.XtraEditors.SimpleButton simpleButtonOK;

    private DevExpress.XtraEditors.SimpleButton simpleButtonDefault;

    private DevExpress.XtraEditors.SimpleButton simpleButtonReset;

    private DevExpress.XtraEditors.SimpleButton simpleButtonPaste;

    private DevExpress.XtraEditors.SimpleButton simpleButtonCopy;

    private DevExpress.XtraEditors.LabelControl labelControlVoidFillType;

    private DevExpress.XtraEditors.LabelControl labelControlVoidFlagValue;

    private DevExpress.XtraEditors.LabelControl labelControlCustomFillValue;

    private DevExpress.XtraEditors.LabelControl labelControlFillValue;

    private DevExpress.XtraEditors.LabelControl labelControlFillValueValue;

    private DevExpress.XtraEditors.LabelControl labelControlVoidCount;

    private DevExpress.XtraEditors.LabelControl labelControlVoidCountValue;

    private DevExpress.XtraEditors.SpinEdit spinEditVoidFlagValue;

    private DevExpress.XtraEditors.SpinEdit spinEditCustomFillValue;

    private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditVoidFillType;

    private DevExpress.XtraEditors.SpinEdit spinEditFillHolesDistance;

    private DevExpress.XtraEditors.LabelControl labelControlFillHolesDistance;

		public xformModifierVoidFill()
		{
			//
			// Required for Windows Form Designer.
			//
			InitializeComponent();
			
			// Must run after InitializeComponent, because it configures controls created there.
			InitializeFormContent();
		}

		private void InitializeFormContent()
		{
			// The busy cursor stays until the Shown handler restores the default cursor.
			Cursor.Current = Cursors.AppStarting;

			// The handlers are already wired at this point, so selecting index zero below would
			// otherwise fire and write into the working copy.
			m_nDoBlockEvents = true;

			// Common to all forms.
      DevExpressx.XtraFormx.SetFixedDialogHelpProperties(this);
      DevExpressx.XtraFormx.SetAcceptCancelButtons(this, simpleButtonOK, simpleButtonCancel);

      // Specific to this form.
      DevExpressx.SimpleButtonx.DialogResult(simpleButtonOK, simpleButtonCancel);

      // Void fill type.
      DevExpressx.ComboBoxEditx.DisableTextEditor(comboBoxEditVoidFillType);
      // SelectedIndex is cast directly to and from VoidFill.EVoidFillType, so this list's order
      // must match the enum's numeric values.
      DevExpressx.ComboBoxEditx.AddRange(comboBoxEditVoidFillType, VoidFill.VoidFillTypeListEx);
      DevExpressx.ComboBoxEditx.SelectIndexZero(comboBoxEditVoidFillType);

      // Void flag value.
      DevExpressx.SpinEditx.MaskNumericFixedSettingsAccuracyDecimalPlaces(spinEditVoidFlagValue);
      DevExpressx.SpinEditx.MinimumMaximum(spinEditVoidFlagValue, 0.0M, 100.0M);

      // Custom fill value.
      DevExpressx.SpinEditx.MaskNumericFixedSettingsAccuracyDecimalPlaces(spinEditCustomFillValue);
      DevExpressx.SpinEditx.MinimumMaximum(spinEditCustomFillValue, 0.0M, 100.0M);

      // Fill Holes distance.
      DevExpressx.SpinEditx.MaskNumericDecimal(spinEditFillHolesDistance);
      // The distance is limited to 1 to 100, while the flag and custom values allow 0 to 100.
      DevExpressx.SpinEditx.MinimumMaximum(spinEditFillHolesDistance, 1.0M, 100.0M);

			m_nDoBlockEvents = false;

		}

    /// <summary>
    /// Write-only. It must be assigned before the form is shown, because Load reads it.
    /// </summary>
    public VoidFillDevice dlgVoidFillDevice
    {
      set { m_cVoidFillDeviceSource = value; }
    }

		private void xformModifierVoidFill_Load(object sender, System.EventArgs e)
		{
      Cursor.Current = Cursors.AppStarting;

      m_nDoBlockEvents = true;

      // Without a device or a non-empty Datamap, the fill value and void count cannot be computed,
      // so the dialog closes.
      if (m_cVoidFillDeviceSource ==  null)
      {
        Close();
        return;
      }

			if (Datamap.IsNullOrEmpty(m_cVoidFillDeviceSource.Datamap) == true)
			{
        Close();
				return;
			}

			// Copies the source into the working copy; this must come before
			// SetControlsToProperties, which reads the working copy.
			ResetForm();

			SetControlsToProperties();

      // SetControlsToProperties does not update the void count, so it is refreshed here.
      GetVoidCount();

			m_nDoBlockEvents = false;

		}

    private void xformModifierVoidFill_Shown(object sender, System.EventArgs e)
    {
      Cursor.Current = Cursors.Default;
    }

		/// <summary>
		/// Overwrites the source device with the working copy; Cancel has no Click handler here, so
		/// edits reach the source only through this path.
		/// </summary>
		private void simpleButtonOK_Click(object sender, System.EventArgs e)
		{
			// Make the item's local parameters same as whatever ended up in the dialog.
			m_cVoidFillDeviceSource.Copy(m_cVoidFillDeviceLocal);

			// Set dialog result and close form.
			DialogResult = DialogResult.OK;
			Close();
		}

		private void simpleButtonCopy_Click(object sender, System.EventArgs e)
		{
      m_nDoBlockEvents = true;

			m_cVoidFillDeviceLocal.ToClipboard();

      m_nDoBlockEvents = false;
		}

		/// <summary>
		/// Replaces the working copy with clipboard settings, then refreshes every control and both
		/// labels with events blocked so the refresh does not echo back into the copy.
		/// </summary>
		private void simpleButtonPaste_Click(object sender, EventArgs e)
		{
      m_nDoBlockEvents = true;

			m_cVoidFillDeviceLocal.FromClipboard();

			SetControlsToProperties();

      SetInterfaceForFillType();

      GetVoidCount();

      m_nDoBlockEvents = false;
		}

		/// <summary>
		/// Discards all edits by copying the source device into the working copy again.
		/// </summary>
		private void simpleButtonReset_Click(object sender, System.EventArgs e)
		{
      m_nDoBlockEvents = true;

			ResetForm();
			SetControlsToProperties();

      SetInterfaceForFillType();

      GetVoidCount();

      m_nDoBlockEvents = false;
		}

		/// <summary>
		/// Resets only the working copy to defaults; the source device is unchanged until OK.
		/// </summary>
		private void simpleButtonDefault_Click(object sender, System.EventArgs e)
		{
      m_nDoBlockEvents = true;

			m_cVoidFillDeviceLocal.Default();
			SetControlsToProperties();

      SetInterfaceForFillType();

      GetVoidCount();

      m_nDoBlockEvents = false;
		}

    private void comboBoxEditVoidFillType_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (m_nDoBlockEvents == true)
      {
        return;
      }
      m_nDoBlockEvents = true;

      // Relies on the combo item order matching the enum, for example index 0 becomes the enum's
      // zero value.
      m_cVoidFillDeviceLocal.VoidFillType = (VoidFill.EVoidFillType)comboBoxEditVoidFillType.SelectedIndex;

      SetInterfaceForFillType();

      // The fill value depends on the type, so it is refreshed; the void count depends only on the
      // flag value and is left as it is.
      ShowFillValue();

      m_nDoBlockEvents = false;
    }

    private void spinEditVoidFlagValue_ValueChanged(object sender, EventArgs e)
    {
      if (m_nDoBlockEvents == true)
      {
        return;
      }

      m_nDoBlockEvents = true;

      // Changing the flag value changes which values count as voids, so the count below is
      // recomputed.
      m_cVoidFillDeviceLocal.VoidNodataValue = (float)spinEditVoidFlagValue.Value;

      GetVoidCount();

      m_nDoBlockEvents = false;
    }

    private void spinEditFillHolesDistance_ValueChanged(object sender, EventArgs e)
    {
      if (m_nDoBlockEvents == true)
      {
        return;
      }

      m_nDoBlockEvents = true;

      // The explicit decimal to int conversion truncates toward zero, so 2.7 would be stored as 2.
      m_cVoidFillDeviceLocal.FillHolesDistance = (int)spinEditFillHolesDistance.Value;

      m_nDoBlockEvents = false;
    }

    private void spinEditCustomFillValue_ValueChanged(object sender, EventArgs e)
    {
      if (m_nDoBlockEvents == true)
      {
        return;
      }

      m_nDoBlockEvents = true;

      m_cVoidFillDeviceLocal.CustomFillValue = (float)spinEditCustomFillValue.Value;

      // The computed fill value for the default branch uses CustomFillValue, so the label is
      // refreshed.
      ShowFillValue();

      m_nDoBlockEvents = false;
    }


    /// <summary>
    /// Each HelpRequested handler shows a resource help string as a popup at the mouse position.
    /// </summary>
    private void simpleButtonOK_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      Help.ShowPopup(simpleButtonOK, Properties.Resources.zForm_ContextHelp_ButtonOK, Cursor.Position);
    }

    private void simpleButtonCancel_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      Help.ShowPopup(simpleButtonCancel, Properties.Resources.zForm_ContextHelp_ButtonCancel, Cursor.Position);
    }

    private void simpleButtonCopy_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      Help.ShowPopup(simpleButtonCopy, Properties.Resources.zForm_ContextHelp_ButtonCopy, Cursor.Position);
    }

    private void simpleButtonPaste_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      Help.ShowPopup(this.simpleButtonPaste, Properties.Resources.zForm_ContextHelp_ButtonPaste, Cursor.Position);
    }

    private void simpleButtonReset_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      Help.ShowPopup(simpleButtonReset, Properties.Resources.zForm_ContextHelp_ButtonReset, Cursor.Position);
    }

    private void simpleButtonDefault_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      Help.ShowPopup(simpleButtonDefault, Properties.Resources.zForm_ContextHelp_ButtonDefault, Cursor.Position);
    }

    private void comboBoxEditVoidFillType_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      Help.ShowPopup(this.comboBoxEditVoidFillType, Properties.Resources.zFormModifierVoidFill_ContextHelp_VoidFillType, Cursor.Position);
    }

    private void spinEditVoidFlagValue_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      Help.ShowPopup(this.spinEditVoidFlagValue, Properties.Resources.zFormModifierVoidFill_ContextHelp_FlagValue, Cursor.Position);
    }

    private void spinEditCustomFillValue_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      Help.ShowPopup(this.spinEditCustomFillValue, Properties.Resources.zFormModifierVoidFill_ContextHelp_CustomFillValue, Cursor.Position);
    }

    private void spinEditFillHolesDistance_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      Help.ShowPopup(this.spinEditFillHolesDistance, Properties.Resources.zFormModifierVoidFill_ContextHelp_FillHolesDistance, Cursor.Position);
    }

    #region Private Methods

    /// <summary>
    /// The working copy is what the controls edit, so the source stays as it was for Cancel.
    /// </summary>
    private void ResetForm()
    {
      // Backup properties in case of cancel.
      m_cVoidFillDeviceLocal.Copy(m_cVoidFillDeviceSource);
    }

    /// <summary>
    /// Assigning control values fires their change events, so every caller sets m_nDoBlockEvents
    /// first.
    /// </summary>
    private void SetControlsToProperties()
    {
      // Void fill type.
      comboBoxEditVoidFillType.SelectedIndex = (int)m_cVoidFillDeviceLocal.VoidFillType;

      // Void flag value.
      spinEditVoidFlagValue.Value = (decimal)m_cVoidFillDeviceLocal.VoidNodataValue;

      // Custom fill value.
      spinEditCustomFillValue.Value = (decimal)m_cVoidFillDeviceLocal.CustomFillValue;

      // Fill Holes distance.
      spinEditFillHolesDistance.Value = m_cVoidFillDeviceLocal.FillHolesDistance;

      // Enable/disable controls for fill type.
      SetInterfaceForFillType();

      ShowFillValue();
    }

    /// <summary>
    /// FillHoles enables only the distance editor, Custom enables only the custom value editor, and
    /// every other type disables both.
    /// </summary>
    private void SetInterfaceForFillType()
    {
      switch (m_cVoidFillDeviceLocal.VoidFillType)
      {
        case VoidFill.EVoidFillType.FillHoles:
          {
            labelControlCustomFillValue.Enabled = false;
            spinEditCustomFillValue.Enabled = false;
            labelControlFillHolesDistance.Enabled = true;
            spinEditFillHolesDistance.Enabled = true;
            break;
          }
        case VoidFill.EVoidFillType.Custom:
          {
            labelControlFillHolesDistance.Enabled = false;
            spinEditFillHolesDistance.Enabled = false;
            labelControlCustomFillValue.Enabled = true;
            spinEditCustomFillValue.Enabled = true;
            break;
          }
        default:
          {
            labelControlCustomFillValue.Enabled = false;
            spinEditCustomFillValue.Enabled = false;
            labelControlFillHolesDistance.Enabled = false;
            spinEditFillHolesDistance.Enabled = false;
            break;
          }

      }

    }

    /// <summary>
    /// The six named types show a fixed resource text. Any other type, including Custom, shows the
    /// number that GetFillTypeFillValue computes from the source Datamap with the working copy's
    /// type and custom value.
    /// </summary>
    private void ShowFillValue()
    {
      switch (m_cVoidFillDeviceLocal.VoidFillType)
      {
        case VoidFill.EVoidFillType.BlendEdge:
          {
            labelControlFillValueValue.Text = Properties.Resources.z_FillType_BlendEdge;
            break;
          }
        case VoidFill.EVoidFillType.FillHoles:
          {
            labelControlFillValueValue.Text = Properties.Resources.z_FillType_FillHoles;
            break;
          }
        case VoidFill.EVoidFillType.Lerp1H:
          {
            labelControlFillValueValue.Text = Properties.Resources.z_FillType_Lerp1H;
            break;
          }
        case VoidFill.EVoidFillType.Lerp2HV:
          {
            labelControlFillValueValue.Text = Properties.Resources.z_FillType_Lerp2HV;
            break;
          }
        case VoidFill.EVoidFillType.LerpSmooth:
          {
            labelControlFillValueValue.Text = Properties.Resources.z_FillType_LerpSmooth;
            break;
          }
        case VoidFill.EVoidFillType.Proxy:
          {
            labelControlFillValueValue.Text = Properties.Resources.z_FillType_Proxy;
            break;
          }
     
        default:
          {
            // Convert.ToString uses the current culture, so the number's decimal separator follows
            // the user's locale.
            labelControlFillValueValue.Text = Convert.ToString(m_cVoidFill.GetFillTypeFillValue(m_cVoidFillDeviceSource.Datamap, m_cVoidFillDeviceLocal.VoidFillType, m_cVoidFillDeviceLocal.CustomFillValue));
            break;
          }
      }

    }

    /// <summary>
    /// The label shows the number returned by GetVoidCount for the source Datamap and the working
    /// copy's flag value, then a space and the z_Voids resource text; a result of 42 shows as "42"
    /// followed by that text.
    /// </summary>
    private void GetVoidCount()
    {
      // Display void count.
      labelControlVoidCountValue.Text = Stringx.JoinWithSpace(Convert.ToString(m_cVoidFill.GetVoidCount(m_cVoidFillDeviceSource.Datamap, m_cVoidFillDeviceLocal.VoidNodataValue)), Properties.Resources.z_Voids);
    }


    #endregion




    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // Only managed components held in the designer container are released when disposing is
      // true; base cleanup always runs.
      if(disposing)
      {
        if(components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose(disposing );
    }

    #region Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(xformModifierVoidFill));
      this.toolStripButtonToolboxPan = new System.Windows.Forms.ToolStripButton();
      this.toolStripButtonToolboxAltitudeChooser = new System.Windows.Forms.ToolStripButton();
      this.toolTipMain = new System.Windows.Forms.ToolTip(this.components);
      this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
      this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
      this.simpleButtonDefault = new DevExpress.XtraEditors.SimpleButton();
      this.simpleButtonReset = new DevExpress.XtraEditors.SimpleButton();
      this.simpleButtonPaste = new DevExpress.XtraEditors.SimpleButton();
      this.simpleButtonCopy = new DevExpress.XtraEditors.SimpleButton();
      this.labelControlVoidFillType = new DevExpress.XtraEditors.LabelControl();
      this.labelControlVoidFlagValue = new DevExpress.XtraEditors.LabelControl();
      this.labelControlCustomFillValue = new DevExpress.XtraEditors.LabelControl();
      this.labelControlFillValue = new DevExpress.XtraEditors.LabelControl();
      this.labelControlFillValueValue = new DevExpress.XtraEditors.LabelControl();
      this.labelControlVoidCount = new DevExpress.XtraEditors.LabelControl();
      this.labelControlVoidCountValue = new DevExpress.XtraEditors.LabelControl();
      this.spinEditVoidFlagValue = new DevExpress.XtraEditors.SpinEdit();
      this.spinEditCustomFillValue = new DevExpress.XtraEditors.SpinEdit();
      this.comboBoxEditVoidFillType = new DevExpress.XtraEditors.ComboBoxEdit();
      this.spinEditFillHolesDistance = new DevExpress.XtraEditors.SpinEdit();
      this.labelControlFillHolesDistance = new DevExpress.XtraEditors.LabelControl();
      ((System.ComponentModel.ISupportInitialize)(this.spinEditVoidFlagValue.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.spinEditCustomFillValue.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditVoidFillType.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.spinEditFillHolesDistance.Properties)).BeginInit();
      this.SuspendLayout();
      // 
      // toolStripButtonToolboxPan
      // 
      this.toolStripButtonToolboxPan.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.toolStripButtonToolboxPan.Image = Properties.Resources.imgToolboxPan;
      this.toolStripButtonToolboxPan.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolStripButtonToolboxPan.Name = "toolStripButtonToolboxPan";
      this.toolStripButtonToolboxPan.Size = new System.Drawing.Size(23, 22);
      this.toolStripButtonToolboxPan.ToolTipText = "Pan mode";
      // 
      // toolStripButtonToolboxAltitudeChooser
      // 
      this.toolStripButtonToolboxAltitudeChooser.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.toolStripButtonToolboxAltitudeChooser.Image = Properties.Resources.imgToolboxChooser;
      this.toolStripButtonToolboxAltitudeChooser.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolStripButtonToolboxAltitudeChooser.Name = "toolStripButtonToolboxAltitudeChooser";
      this.toolStripButtonToolboxAltitudeChooser.Size = new System.Drawing.Size(23, 22);
      this.toolStripButtonToolboxAltitudeChooser.ToolTipText = "Altitude chooser mode";
      // 
      // simpleButtonCancel
      // 
      this.simpleButtonCancel.Location = new System.Drawing.Point(320, 47);
      this.simpleButtonCancel.Name = "simpleButtonCancel";
      this.simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
      this.simpleButtonCancel.TabIndex = 1;
      this.simpleButtonCancel.Text = "Cancel";
      this.simpleButtonCancel.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonCancel_HelpRequested);
      // 
      // simpleButtonOK
      // 
      this.simpleButtonOK.Location = new System.Drawing.Point(320, 18);
      this.simpleButtonOK.Margin = new System.Windows.Forms.Padding(30, 9, 9, 3);
      this.simpleButtonOK.Name = "simpleButtonOK";
      this.simpleButtonOK.Size = new System.Drawing.Size(75, 23);
      this.simpleButtonOK.TabIndex = 0;
      this.simpleButtonOK.Text = "OK";
      this.simpleButtonOK.Click += new System.EventHandler(this.simpleButtonOK_Click);
      this.simpleButtonOK.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonOK_HelpRequested);
      // 
      // simpleButtonDefault
      // 
      this.simpleButtonDefault.Location = new System.Drawing.Point(320, 187);
      this.simpleButtonDefault.Margin = new System.Windows.Forms.Padding(3, 3, 3, 9);
      this.simpleButtonDefault.Name = "simpleButtonDefault";
      this.simpleButtonDefault.Size = new System.Drawing.Size(75, 23);
      this.simpleButtonDefault.TabIndex = 5;
      this.simpleButtonDefault.Text = "Default";
      this.simpleButtonDefault.Click += new System.EventHandler(this.simpleButtonDefault_Click);
      this.simpleButtonDefault.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonDefault_HelpRequested);
      // 
      // simpleButtonReset
      // 
      this.simpleButtonReset.Location = new System.Drawing.Point(320, 158);
      this.simpleButtonReset.Name = "simpleButtonReset";
      this.simpleButtonReset.Size = new System.Drawing.Size(75, 23);
      this.simpleButtonReset.TabIndex = 4;
      this.simpleButtonReset.Text = "Reset";
      this.simpleButtonReset.Click += new System.EventHandler(this.simpleButtonReset_Click);
      this.simpleButtonReset.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonReset_HelpRequested);
      // 
      // simpleButtonPaste
      // 
      this.simpleButtonPaste.Location = new System.Drawing.Point(320, 117);
      this.simpleButtonPaste.Margin = new System.Windows.Forms.Padding(3, 3, 3, 15);
      this.simpleButtonPaste.Name = "simpleButtonPaste";
      this.simpleButtonPaste.Size = new System.Drawing.Size(75, 23);
      this.simpleButtonPaste.TabIndex = 3;
      this.simpleButtonPaste.Text = "Paste";
      this.simpleButtonPaste.Click += new System.EventHandler(this.simpleButtonPaste_Click);
      this.simpleButtonPaste.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonPaste_HelpRequested);
      // 
      // simpleButtonCopy
      // 
      this.simpleButtonCopy.Location = new System.Drawing.Point(320, 88);
      this.simpleButtonCopy.Margin = new System.Windows.Forms.Padding(3, 15, 3, 3);
      this.simpleButtonCopy.Name = "simpleButtonCopy";
      this.simpleButtonCopy.Size = new System.Drawing.Size(75, 23);
      this.simpleButtonCopy.TabIndex = 2;
      this.simpleButtonCopy.Text = "Copy";
      this.simpleButtonCopy.Click += new System.EventHandler(this.simpleButtonCopy_Click);
      this.simpleButtonCopy.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonCopy_HelpRequested);
      // 
      // labelControlVoidFillType
      // 
      this.labelControlVoidFillType.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
      this.labelControlVoidFillType.Location = new System.Drawing.Point(24, 22);
      this.labelControlVoidFillType.Margin = new System.Windows.Forms.Padding(15, 3, 3, 3);
      this.labelControlVoidFillType.Name = "labelControlVoidFillType";
      this.labelControlVoidFillType.Size = new System.Drawing.Size(86, 15);
      this.labelControlVoidFillType.TabIndex = 6;
      this.labelControlVoidFillType.Text = "Void fill type:";
      // 
      // labelControlVoidFlagValue
      // 
      this.labelControlVoidFlagValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
      this.labelControlVoidFlagValue.Location = new System.Drawing.Point(24, 74);
      this.labelControlVoidFlagValue.Name = "labelControlVoidFlagValue";
      this.labelControlVoidFlagValue.Size = new System.Drawing.Size(86, 15);
      this.labelControlVoidFlagValue.TabIndex = 10;
      this.labelControlVoidFlagValue.Text = "Void flag value:";
      // 
      // labelControlCustomFillValue
      // 
      this.labelControlCustomFillValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
      this.labelControlCustomFillValue.Location = new System.Drawing.Point(24, 126);
      this.labelControlCustomFillValue.Name = "labelControlCustomFillValue";
      this.labelControlCustomFillValue.Size = new System.Drawing.Size(86, 15);
      this.labelControlCustomFillValue.TabIndex = 14;
      this.labelControlCustomFillValue.Text = "Custom fill value:";
      // 
      // labelControlFillValue
      // 
      this.labelControlFillValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
      this.labelControlFillValue.Location = new System.Drawing.Point(24, 49);
      this.labelControlFillValue.Name = "labelControlFillValue";
      this.labelControlFillValue.Size = new System.Drawing.Size(86, 15);
      this.labelControlFillValue.TabIndex = 8;
      this.labelControlFillValue.Text = "Fill value:";
      // 
      // labelControlFillValueValue
      // 
      this.labelControlFillValueValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
      this.labelControlFillValueValue.Location = new System.Drawing.Point(116, 46);
      this.labelControlFillValueValue.Name = "labelControlFillValueValue";
      this.labelControlFillValueValue.Size = new System.Drawing.Size(169, 20);
      this.labelControlFillValueValue.TabIndex = 9;
      this.labelControlFillValueValue.Text = "0.0";
      // 
      // labelControlVoidCount
      // 
      this.labelControlVoidCount.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
      this.labelControlVoidCount.Location = new System.Drawing.Point(24, 101);
      this.labelControlVoidCount.Name = "labelControlVoidCount";
      this.labelControlVoidCount.Size = new System.Drawing.Size(86, 15);
      this.labelControlVoidCount.TabIndex = 12;
      this.labelControlVoidCount.Text = "Void count:";
      // 
      // labelControlVoidCountValue
      // 
      this.labelControlVoidCountValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
      this.labelControlVoidCountValue.Location = new System.Drawing.Point(116, 98);
      this.labelControlVoidCountValue.Name = "labelControlVoidCountValue";
      this.labelControlVoidCountValue.Size = new System.Drawing.Size(169, 20);
      this.labelControlVoidCountValue.TabIndex = 13;
      this.labelControlVoidCountValue.Text = "0.0";
      // 
      // spinEditVoidFlagValue
      // 
      this.spinEditVoidFlagValue.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.spinEditVoidFlagValue.Location = new System.Drawing.Point(116, 72);
      this.spinEditVoidFlagValue.Name = "spinEditVoidFlagValue";
      this.spinEditVoidFlagValue.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.spinEditVoidFlagValue.Size = new System.Drawing.Size(120, 20);
      this.spinEditVoidFlagValue.TabIndex = 11;
      this.spinEditVoidFlagValue.ValueChanged += new System.EventHandler(this.spinEditVoidFlagValue_ValueChanged);
      this.spinEditVoidFlagValue.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditVoidFlagValue_HelpRequested);
      // 
      // spinEditCustomFillValue
      // 
      this.spinEditCustomFillValue.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.spinEditCustomFillValue.Location = new System.Drawing.Point(116, 124);
      this.spinEditCustomFillValue.Name = "spinEditCustomFillValue";
      this.spinEditCustomFillValue.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.spinEditCustomFillValue.Size = new System.Drawing.Size(120, 20);
      this.spinEditCustomFillValue.TabIndex = 15;
      this.spinEditCustomFillValue.ValueChanged += new System.EventHandler(this.spinEditCustomFillValue_ValueChanged);
      this.spinEditCustomFillValue.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditCustomFillValue_HelpRequested);
      // 
      // comboBoxEditVoidFillType
      // 
      this.comboBoxEditVoidFillType.Location = new System.Drawing.Point(116, 20);
      this.comboBoxEditVoidFillType.Name = "comboBoxEditVoidFillType";
      this.comboBoxEditVoidFillType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.comboBoxEditVoidFillType.Size = new System.Drawing.Size(171, 20);
      this.comboBoxEditVoidFillType.TabIndex = 7;
      this.comboBoxEditVoidFillType.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditVoidFillType_SelectedIndexChanged);
      this.comboBoxEditVoidFillType.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.comboBoxEditVoidFillType_HelpRequested);
      // 
      // spinEditFillHolesDistance
      // 
      this.spinEditFillHolesDistance.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.spinEditFillHolesDistance.Location = new System.Drawing.Point(116, 150);
      this.spinEditFillHolesDistance.Name = "spinEditFillHolesDistance";
      this.spinEditFillHolesDistance.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.spinEditFillHolesDistance.Size = new System.Drawing.Size(120, 20);
      this.spinEditFillHolesDistance.TabIndex = 17;
      this.spinEditFillHolesDistance.ValueChanged += new System.EventHandler(this.spinEditFillHolesDistance_ValueChanged);
      this.spinEditFillHolesDistance.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditFillHolesDistance_HelpRequested);
      // 
      // labelControlFillHolesDistance
      // 
      this.labelControlFillHolesDistance.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
      this.labelControlFillHolesDistance.Location = new System.Drawing.Point(24, 152);
      this.labelControlFillHolesDistance.Name = "labelControlFillHolesDistance";
      this.labelControlFillHolesDistance.Size = new System.Drawing.Size(86, 15);
      this.labelControlFillHolesDistance.TabIndex = 16;
      this.labelControlFillHolesDistance.Text = "Fill Holes distance:";
      // 
      // xformModifierVoidFill
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(420, 239);
      this.Controls.Add(this.spinEditFillHolesDistance);
      this.Controls.Add(this.labelControlFillHolesDistance);
      this.Controls.Add(this.comboBoxEditVoidFillType);
      this.Controls.Add(this.spinEditCustomFillValue);
      this.Controls.Add(this.spinEditVoidFlagValue);
      this.Controls.Add(this.labelControlVoidCountValue);
      this.Controls.Add(this.labelControlVoidCount);
      this.Controls.Add(this.labelControlFillValueValue);
      this.Controls.Add(this.labelControlFillValue);
      this.Controls.Add(this.labelControlCustomFillValue);
      this.Controls.Add(this.labelControlVoidFlagValue);
      this.Controls.Add(this.labelControlVoidFillType);
      this.Controls.Add(this.simpleButtonDefault);
      this.Controls.Add(this.simpleButtonReset);
      this.Controls.Add(this.simpleButtonPaste);
      this.Controls.Add(this.simpleButtonCopy);
      this.Controls.Add(this.simpleButtonCancel);
      this.Controls.Add(this.simpleButtonOK);
      this.Name = "xformModifierVoidFill";
      this.Text = "Void Fill";
      this.Load += new System.EventHandler(this.xformModifierVoidFill_Load);
      this.Shown += new System.EventHandler(this.xformModifierVoidFill_Shown);
      ((System.ComponentModel.ISupportInitialize)(this.spinEditVoidFlagValue.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.spinEditCustomFillValue.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditVoidFillType.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.spinEditFillHolesDistance.Properties)).EndInit();
      this.ResumeLayout(false);

    }
    #endregion
  }
}
