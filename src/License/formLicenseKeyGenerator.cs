/*
 * Generates the number of license keys chosen in the spinner and lists them in a multiline text
 * box, one key per line; Close shuts the dialog.
 */
using System;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;

namespace QUAMERA.HMES.License;

internal class formLicenseKeyGenerator : Form
{
	private IContainer components;

	private TextBox textBoxLicenseKeyList;

	private Button buttonClose;

	private Label labelKeyCount;

	private NumericUpDown numericUpDownKeyCount;

	private Button buttonGenerate;

	private Button buttonCheckSums;

	private Label labelCheckSumsResult;

	public formLicenseKeyGenerator()
	{
		InitializeComponent();
	}

	private void formLicenseKeyGenerator_Load(object sender, EventArgs e)
	{
	}

	private void buttonClose_Click(object sender, EventArgs e)
	{
		Close();
	}

	private void buttonGenerate_Click(object sender, EventArgs e)
	{
		// The spinner allows only 1 to 10000, so this cast stays in range.
		int num = (int)numericUpDownKeyCount.Value;
		string text = string.Empty;
		for (int i = 0; i < num; i++)
		{
			// Each key waits 1 to 49 milliseconds first, so 100 keys can block the UI thread for
			// about 4.9 seconds.
			Thread.Sleep(new Random().Next(1, 50));
			text = text + LicenseKeyManager.GenerateLicenseKey() + "\r\n";
		}
		// Replaces any earlier list in one assignment.
		textBoxLicenseKeyList.Text = text;
	}

	private void buttonCheckSums_Click(object sender, EventArgs e)
	{
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		textBoxLicenseKeyList = new System.Windows.Forms.TextBox();
		buttonClose = new System.Windows.Forms.Button();
		labelKeyCount = new System.Windows.Forms.Label();
		numericUpDownKeyCount = new System.Windows.Forms.NumericUpDown();
		buttonGenerate = new System.Windows.Forms.Button();
		buttonCheckSums = new System.Windows.Forms.Button();
		labelCheckSumsResult = new System.Windows.Forms.Label();
		numericUpDownKeyCount.BeginInit();
		SuspendLayout();
		textBoxLicenseKeyList.Font = new System.Drawing.Font("Courier New", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		textBoxLicenseKeyList.Location = new System.Drawing.Point(12, 12);
		textBoxLicenseKeyList.Multiline = true;
		textBoxLicenseKeyList.Name = "textBoxLicenseKeyList";
		textBoxLicenseKeyList.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
		textBoxLicenseKeyList.Size = new System.Drawing.Size(293, 418);
		textBoxLicenseKeyList.TabIndex = 6;
		buttonClose.Location = new System.Drawing.Point(537, 12);
		buttonClose.Name = "buttonClose";
		buttonClose.Size = new System.Drawing.Size(75, 23);
		buttonClose.TabIndex = 0;
		buttonClose.Text = "Close";
		buttonClose.UseVisualStyleBackColor = true;
		buttonClose.Click += new System.EventHandler(buttonClose_Click);
		labelKeyCount.AutoSize = true;
		labelKeyCount.Location = new System.Drawing.Point(472, 70);
		labelKeyCount.Name = "labelKeyCount";
		labelKeyCount.Size = new System.Drawing.Size(59, 13);
		labelKeyCount.TabIndex = 1;
		labelKeyCount.Text = "Key Count:";
		numericUpDownKeyCount.Location = new System.Drawing.Point(537, 68);
		numericUpDownKeyCount.Margin = new System.Windows.Forms.Padding(3, 30, 3, 3);
		numericUpDownKeyCount.Maximum = new decimal(new int[4] { 10000, 0, 0, 0 });
		numericUpDownKeyCount.Minimum = new decimal(new int[4] { 1, 0, 0, 0 });
		numericUpDownKeyCount.Name = "numericUpDownKeyCount";
		numericUpDownKeyCount.Size = new System.Drawing.Size(75, 20);
		numericUpDownKeyCount.TabIndex = 2;
		numericUpDownKeyCount.Value = new decimal(new int[4] { 1, 0, 0, 0 });
		buttonGenerate.Location = new System.Drawing.Point(537, 94);
		buttonGenerate.Name = "buttonGenerate";
		buttonGenerate.Size = new System.Drawing.Size(75, 23);
		buttonGenerate.TabIndex = 3;
		buttonGenerate.Text = "Generate";
		buttonGenerate.UseVisualStyleBackColor = true;
		buttonGenerate.Click += new System.EventHandler(buttonGenerate_Click);
		buttonCheckSums.Location = new System.Drawing.Point(537, 150);
		buttonCheckSums.Margin = new System.Windows.Forms.Padding(3, 30, 3, 3);
		buttonCheckSums.Name = "buttonCheckSums";
		buttonCheckSums.Size = new System.Drawing.Size(75, 23);
		buttonCheckSums.TabIndex = 4;
		buttonCheckSums.Text = "Check Sums";
		buttonCheckSums.UseVisualStyleBackColor = true;
		buttonCheckSums.Click += new System.EventHandler(buttonCheckSums_Click);
		labelCheckSumsResult.AutoSize = true;
		labelCheckSumsResult.Location = new System.Drawing.Point(534, 176);
		labelCheckSumsResult.Name = "labelCheckSumsResult";
		labelCheckSumsResult.Size = new System.Drawing.Size(31, 13);
		labelCheckSumsResult.TabIndex = 5;
		labelCheckSumsResult.Text = "Sum:";
		base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
		base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		base.ClientSize = new System.Drawing.Size(624, 442);
		base.Controls.Add(labelCheckSumsResult);
		base.Controls.Add(buttonCheckSums);
		base.Controls.Add(buttonGenerate);
		base.Controls.Add(numericUpDownKeyCount);
		base.Controls.Add(labelKeyCount);
		base.Controls.Add(buttonClose);
		base.Controls.Add(textBoxLicenseKeyList);
		base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
		base.MaximizeBox = false;
		base.MinimizeBox = false;
		base.Name = "formLicenseKeyGenerator";
		base.ShowIcon = false;
		base.ShowInTaskbar = false;
		base.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		Text = "License Key Generator";
		base.Load += new System.EventHandler(formLicenseKeyGenerator_Load);
		numericUpDownKeyCount.EndInit();
		ResumeLayout(false);
		PerformLayout();
	}
}
