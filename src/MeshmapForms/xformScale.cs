/*
 * Collects X, Y and Z scale factors in a fixed dialog and exposes them as floats for the caller to
 * read after it closes. Each spin edit's ValueChanged handler copies its decimal value into a
 * matching float field. Load resets the fields and editors to 1. While the uniform check box is
 * ticked, Y and Z are disabled and follow X. OK and Cancel only set DialogResult and close the
 * form.
 */
using DevExpress.XtraEditors;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.Properties;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace QUAMERA.HMES.MeshmapForms
{
	public class xformScale : XtraForm
	{
		/// <summary>
		/// Float copies of the editor values, returned by the dlgScale properties; each starts at
		/// 1.
		/// </summary>
		private float m_fScaleX = 1f;
		private float m_fScaleY = 1f;
		private float m_fScaleZ = 1f;
		/// <summary>
		/// Set by the check box handler and read by the X handler to decide whether X is copied
		/// into Y and Z.
		/// </summary>
		private bool m_nUniformScale;
		private IContainer components;
		private LabelControl labelControlX;
		private SpinEdit spinEditX;
		private LabelControl labelControlY;
		private SpinEdit spinEditY;
		private LabelControl labelControlZ;
		private SpinEdit spinEditZ;
		private CheckEdit checkEditUniform;
		private SimpleButton simpleButtonOK;
		private SimpleButton simpleButtonCancel;
		/// <summary>
		/// Lower and upper bounds given to every axis editor through the shared helper.
		/// </summary>
		private const decimal SCALE_MINIMUM = 0.001m;
		private const decimal SCALE_MAXIMUM = 1000.0m;
		public xformScale()
		{
			InitializeComponent();
			InitializeFormContent();
		}

		private void InitializeFormContent()
		{
			// The Shown handler puts this busy cursor back to Default.
			Cursor.Current = Cursors.AppStarting;
			XtraFormx.SetFixedDialogHelpProperties(this);
			XtraFormx.SetAcceptCancelButtons(this, simpleButtonOK, simpleButtonCancel);
			SimpleButtonx.DialogResult(simpleButtonOK, simpleButtonCancel);
			SpinEditx.FiringModeDefault(spinEditX);
			SpinEditx.MaskNumericFixedSettingsAccuracyDecimalPlaces(spinEditX);
			SpinEditx.MinimumMaximum(spinEditX, SCALE_MINIMUM, SCALE_MAXIMUM);
			SpinEditx.FiringModeDefault(spinEditY);
			SpinEditx.MaskNumericFixedSettingsAccuracyDecimalPlaces(spinEditY);
			SpinEditx.MinimumMaximum(spinEditY, SCALE_MINIMUM, SCALE_MAXIMUM);
			SpinEditx.FiringModeDefault(spinEditZ);
			SpinEditx.MaskNumericFixedSettingsAccuracyDecimalPlaces(spinEditZ);
			SpinEditx.MinimumMaximum(spinEditZ, SCALE_MINIMUM, SCALE_MAXIMUM);
		}
		/// <summary>
		/// The setter changes only the field, not the editor, and Load sets the field back to 1
		/// when the form loads.
		/// </summary>
		public float dlgScaleXValue
		{
			get
			{
				return m_fScaleX;
			}
			set
			{
				m_fScaleX = value;
			}
		}
		public float dlgScaleYValue
		{
			get
			{
				return m_fScaleY;
			}
			set
			{
				m_fScaleY = value;
			}
		}
		public float dlgScaleZValue
		{
			get
			{
				return m_fScaleZ;
			}
			set
			{
				m_fScaleZ = value;
			}
		}

		/// <summary>
		/// Setting the editors raises their ValueChanged handlers, which store the same 1 in the
		/// fields again.
		/// </summary>
		private void xformScale_Load(object sender, EventArgs e)
		{
			m_fScaleX = 1f;
			m_fScaleY = 1f;
			m_fScaleZ = 1f;
			spinEditX.Value = 1.0m;
			spinEditY.Value = 1.0m;
			spinEditZ.Value = 1.0m;
		}

		private void xformScale_Shown(object sender, EventArgs e)
		{
			Cursor.Current = Cursors.Default;
		}

		private void simpleButtonOK_Click(object sender, EventArgs e)
		{
			// The fields are not reverted on Cancel, so the caller should read the dlgScale
			// properties only after OK.
			base.DialogResult = System.Windows.Forms.DialogResult.OK;
			base.Close();
		}

		private void simpleButtonCancel_Click(object sender, EventArgs e)
		{
			base.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			base.Close();
		}

		/// <summary>
		/// When uniform, setting Y and Z also fires their own handlers, and the assignments below
		/// store the same float. For example, changing X to 2.5 gives 2.5 on all three axes.
		/// </summary>
		private void spinEditX_ValueChanged(object sender, EventArgs e)
		{
			m_fScaleX = (float)spinEditX.Value;
			if (m_nUniformScale)
			{
				spinEditY.Value = spinEditX.Value;
				spinEditZ.Value = spinEditX.Value;
				m_fScaleY = (float)spinEditX.Value;
				m_fScaleZ = (float)spinEditX.Value;
			}
		}

		private void spinEditY_ValueChanged(object sender, EventArgs e)
		{
			m_fScaleY = (float)spinEditY.Value;
		}

		private void spinEditZ_ValueChanged(object sender, EventArgs e)
		{
			m_fScaleZ = (float)spinEditZ.Value;
		}

		/// <summary>
		/// Ticking the box only disables Y and Z. They keep their current values until X next
		/// changes, and then they take X's value.
		/// </summary>
		private void checkEditUniform_CheckedChanged(object sender, EventArgs e)
		{
			if (!checkEditUniform.Checked)
			{
				m_nUniformScale = false;
				spinEditY.Enabled = true;
				spinEditZ.Enabled = true;
			}
			else
			{
				m_nUniformScale = true;
				spinEditY.Enabled = false;
				spinEditZ.Enabled = false;
			}
		}
		/// <summary>
		/// Each HelpRequested handler shows a popup at the mouse position. OK and Cancel use shared
		/// resource text, and the other controls use fixed strings.
		/// </summary>
		private void simpleButtonOK_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(simpleButtonOK, Resources.zForm_ContextHelp_ButtonOK, Cursor.Position);
		}

		private void simpleButtonCancel_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(simpleButtonCancel, Resources.zForm_ContextHelp_ButtonCancel, Cursor.Position);
		}

		private void spinEditX_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(spinEditX, "X axis scale.", Cursor.Position);
		}

		private void spinEditY_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(spinEditY, "Y axis scale.", Cursor.Position);
		}

		private void spinEditZ_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(spinEditZ, "Z axis scale.", Cursor.Position);
		}

		private void checkEditUniform_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(checkEditUniform, "Uniform scale.", Cursor.Position);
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
		/// Designer layout. It also wires the ValueChanged, CheckedChanged, Click, HelpRequested,
		/// Load and Shown events to the handlers above.
		/// </summary>
		private void InitializeComponent()
		{
			labelControlX = new DevExpress.XtraEditors.LabelControl();
			spinEditX = new DevExpress.XtraEditors.SpinEdit();
			labelControlY = new DevExpress.XtraEditors.LabelControl();
			spinEditY = new DevExpress.XtraEditors.SpinEdit();
			labelControlZ = new DevExpress.XtraEditors.LabelControl();
			spinEditZ = new DevExpress.XtraEditors.SpinEdit();
			checkEditUniform = new DevExpress.XtraEditors.CheckEdit();
			simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
			simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
			((System.ComponentModel.ISupportInitialize)spinEditX.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)spinEditY.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)spinEditZ.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)checkEditUniform.Properties).BeginInit();
			SuspendLayout();
			// 
			// labelControlX
			// 
			labelControlX.Location = new System.Drawing.Point(12, 15);
			labelControlX.Name = "labelControlX";
			labelControlX.Size = new System.Drawing.Size(32, 13);
			labelControlX.TabIndex = 0;
			labelControlX.Text = "X axis:";
			// 
			// spinEditX
			// 
			spinEditX.EditValue = new decimal(new int[] {0,0,0,0});
			spinEditX.Location = new System.Drawing.Point(78, 12);
			spinEditX.Name = "spinEditX";
			spinEditX.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			spinEditX.Size = new System.Drawing.Size(100, 20);
			spinEditX.TabIndex = 1;
			spinEditX.ValueChanged += new System.EventHandler(spinEditX_ValueChanged);
			spinEditX.HelpRequested += new System.Windows.Forms.HelpEventHandler(spinEditX_HelpRequested);
			// 
			// labelControlY
			// 
			labelControlY.Location = new System.Drawing.Point(12, 41);
			labelControlY.Name = "labelControlY";
			labelControlY.Size = new System.Drawing.Size(32, 13);
			labelControlY.TabIndex = 2;
			labelControlY.Text = "Y axis:";
			// 
			// spinEditY
			// 
			spinEditY.EditValue = new decimal(new int[] {0,0,0,0});
			spinEditY.Location = new System.Drawing.Point(78, 38);
			spinEditY.Name = "spinEditY";
			spinEditY.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			spinEditY.Size = new System.Drawing.Size(100, 20);
			spinEditY.TabIndex = 3;
			spinEditY.ValueChanged += new System.EventHandler(spinEditY_ValueChanged);
			spinEditY.HelpRequested += new System.Windows.Forms.HelpEventHandler(spinEditY_HelpRequested);
			// 
			// labelControlZ
			// 
			labelControlZ.Location = new System.Drawing.Point(12, 67);
			labelControlZ.Name = "labelControlZ";
			labelControlZ.Size = new System.Drawing.Size(32, 13);
			labelControlZ.TabIndex = 4;
			labelControlZ.Text = "Z axis:";
			// 
			// spinEditZ
			// 
			spinEditZ.EditValue = new decimal(new int[] {0,0,0,0});
			spinEditZ.Location = new System.Drawing.Point(78, 64);
			spinEditZ.Name = "spinEditZ";
			spinEditZ.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			spinEditZ.Size = new System.Drawing.Size(100, 20);
			spinEditZ.TabIndex = 5;
			spinEditZ.ValueChanged += new System.EventHandler(spinEditZ_ValueChanged);
			spinEditZ.HelpRequested += new System.Windows.Forms.HelpEventHandler(spinEditZ_HelpRequested);
			// 
			// checkEditUniform
			// 
			checkEditUniform.Location = new System.Drawing.Point(78, 90);
			checkEditUniform.Name = "checkEditUniform";
			checkEditUniform.Properties.Caption = "Uniform Scale";
			checkEditUniform.Size = new System.Drawing.Size(100, 20);
			checkEditUniform.TabIndex = 6;
			checkEditUniform.CheckedChanged += new System.EventHandler(checkEditUniform_CheckedChanged);
			checkEditUniform.HelpRequested += new System.Windows.Forms.HelpEventHandler(checkEditUniform_HelpRequested);
			// 
			// simpleButtonOK
			// 
			simpleButtonOK.Location = new System.Drawing.Point(216, 10);
			simpleButtonOK.Name = "simpleButtonOK";
			simpleButtonOK.Size = new System.Drawing.Size(75, 23);
			simpleButtonOK.TabIndex = 7;
			simpleButtonOK.Text = "OK";
			simpleButtonOK.Click += new System.EventHandler(simpleButtonOK_Click);
			simpleButtonOK.HelpRequested += new System.Windows.Forms.HelpEventHandler(simpleButtonOK_HelpRequested);
			// 
			// simpleButtonCancel
			// 
			simpleButtonCancel.Location = new System.Drawing.Point(216, 39);
			simpleButtonCancel.Name = "simpleButtonCancel";
			simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
			simpleButtonCancel.TabIndex = 8;
			simpleButtonCancel.Text = "Cancel";
			simpleButtonCancel.Click += new System.EventHandler(simpleButtonCancel_Click);
			simpleButtonCancel.HelpRequested += new System.Windows.Forms.HelpEventHandler(simpleButtonCancel_HelpRequested);
			// 
			// xformScale
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(309, 125);
			Controls.Add(simpleButtonCancel);
			Controls.Add(simpleButtonOK);
			Controls.Add(checkEditUniform);
			Controls.Add(spinEditZ);
			Controls.Add(labelControlZ);
			Controls.Add(spinEditY);
			Controls.Add(labelControlY);
			Controls.Add(spinEditX);
			Controls.Add(labelControlX);
			Name = "xformScale";
			Text = "Meshmap Scale";
			Load += new System.EventHandler(xformScale_Load);
			Shown += new System.EventHandler(xformScale_Shown);
			((System.ComponentModel.ISupportInitialize)spinEditX.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)spinEditY.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)spinEditZ.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)checkEditUniform.Properties).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
