/*
 * Strips a fixed number of trailing characters from the name, before the extension, of each file
 * directly inside a chosen folder. Browsing for a folder stores the path in m_zFolder and shows
 * how many files it holds. The spin editor keeps m_iDigitCount between 1 and 2. Rename disables
 * the controls and the window close button, moves each file to its shortened name, reports the
 * count and then enables everything again. Errors from counting or renaming are caught and shown
 * as text in the labels instead of being thrown.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.WinForms;

namespace QUAMERA.HMES.Utilities.MaxRenamer
{
	public partial class xformMaxRenamer : XtraForm
	{
		/// <summary>
		/// These bounds are applied to the spin editor in InitializeFormContent, and m_iDigitCount
		/// starts at the minimum so it matches the editor before any ValueChanged is handled.
		/// </summary>
		private const int DIGITCOUNT_MINIMUM = 1;
		private const int DIGITCOUNT_MAXIMUM = 2;

		/// <summary>
		/// This stays null until a folder is picked, and Directory.GetFiles throws on a null path,
		/// so clicking Rename before browsing lands in the error branch.
		/// </summary>
		private string m_zFolder;

		private Int32 m_iDigitCount = DIGITCOUNT_MINIMUM;
		/// <summary>
		/// While this is true, spinEditDigitCount_ValueChanged returns at once, so values set from
		/// code during setup do not reach m_iDigitCount.
		/// </summary>
		private bool m_nDoBlockEvents;



		// Form conventional methods.

		public xformMaxRenamer()
		{
			InitializeComponent();
			InitializeFormContent();
		}
		private void InitializeFormContent()
		{
			// The busy cursor set here is reset to the default in the Shown handler.
			Cursor.Current = Cursors.AppStarting;

			m_nDoBlockEvents = true;

			// FORM
			DevExpressx.XtraFormx.SetAcceptCancelButtons(this, simpleButtonClose, simpleButtonClose);
			DevExpressx.XtraFormx.SetFixedDialogHelpProperties(this);

			// FOLDER
			DevExpressx.ButtonEditx.ButtonToolTip(buttonEditFolder, 0, Properties.Resources.z_ToolTip_FolderBrowse);
			DevExpressx.ButtonEditx.SetMaxLengthToPathMaximum(buttonEditFolder);

			// DIGIT COUNT
			DevExpressx.SpinEditx.MaskNumericDecimal(spinEditDigitCount);
			DevExpressx.SpinEditx.MinimumMaximum(spinEditDigitCount, DIGITCOUNT_MINIMUM, DIGITCOUNT_MAXIMUM);
			spinEditDigitCount.Value = DIGITCOUNT_MINIMUM;

			m_nDoBlockEvents = false;
		}
		private void xformMaxRenamer_Shown(object sender, EventArgs e)
		{
			Cursor.Current = Cursors.Default;
		}



		// Form control events.

		private void simpleButtonClose_Click(object sender, EventArgs e)
		{
			Close();
		}
		private void simpleButtonRename_Click(object sender, EventArgs e)
		{
			// RenameFiles runs synchronously and catches its own exceptions, so EnableForm is
			// reached even when a rename fails.
			DisableForm();
			RenameFiles();
			EnableForm();
		}

		private void buttonEditFolder_ButtonClick(object sender, ButtonPressedEventArgs e)
		{
			using (XtraFolderBrowserDialog dialog = new XtraFolderBrowserDialog())
			{
				dialog.Description = "Browse for the folder of files to rename";
				dialog.ShowNewFolderButton = false;
				dialog.RootFolder = Environment.SpecialFolder.Desktop;
				// The dialog opens on the last chosen folder, and the path and count are updated
				// only when the user confirms with OK.
				dialog.SelectedPath = m_zFolder;

				DialogResult eResult = dialog.ShowDialog();
				if (eResult == DialogResult.OK)
				{
					buttonEditFolder.Text = dialog.SelectedPath;
					m_zFolder = dialog.SelectedPath;
					GetFolderFileCount();
				}
			}
		}

		private void spinEditDigitCount_ValueChanged(object sender, EventArgs e)
		{
			if (m_nDoBlockEvents) { return; }
			m_nDoBlockEvents = true;

			// SpinEdit holds a decimal, and the cast keeps the whole-number value that the editor
			// limits to 1 through 2.
			m_iDigitCount = (Int32)spinEditDigitCount.Value;

			m_nDoBlockEvents = false;
		}



		// Form methods.

		private void DisableForm()
		{
			SetControlsEnabledState(false);
			FormCloseButton.Disable(this);
		}
		private void EnableForm()
		{
			SetControlsEnabledState(true);
			FormCloseButton.Enable(this);

			simpleButtonClose.Focus();
		}
		private void SetControlsEnabledState(bool nEnabled)
		{
			// FORM
			simpleButtonClose.Enabled = nEnabled;

			// FOLDER
			buttonEditFolder.Enabled = nEnabled;

			// DIGIT COUNT
			spinEditDigitCount.Enabled = nEnabled;

			// OPTIONS
			simpleButtonRename.Enabled = nEnabled;
		}



		// Rename methods.

		private void GetFolderFileCount()
		{
			try
			{
				// Only files directly in the folder are counted, not those in subfolders, and any
				// exception, such as a missing folder, shows the error text instead.
				Int32 nFileCount = Directory.GetFiles(m_zFolder, "*", SearchOption.TopDirectoryOnly).Length;
				labelControlFilesFound.Text = nFileCount.ToString() + " files found";
			}
			catch
			{
				labelControlFilesFound.Text = "File Count Error";
			}
		}
		private void RenameFiles()
		{
			string zFolder = m_zFolder;

			try
			{
				// Iterate through all the files in the folder.

				IEnumerable<string> files = Directory.GetFiles(zFolder, "*", SearchOption.TopDirectoryOnly);
				Int32 nFilesRenamed = 0;

				foreach (string zSourceFilePath in files)
				{
					string zFileDirectory = Path.GetDirectoryName(zSourceFilePath);
					string zFileNameWithoutExtension = Path.GetFileNameWithoutExtension(zSourceFilePath);
					string zExtension = Path.GetExtension(zSourceFilePath);
					// This drops the last m_iDigitCount characters of the name and keeps the
					// extension, so with a count of 2, chair01.max becomes chair.max. A name
					// shorter than the count makes Substring throw.
					string zDestinationFilePath = Path.Combine(zFileDirectory, zFileNameWithoutExtension.Substring(0, zFileNameWithoutExtension.Length - m_iDigitCount) + zExtension);

					// File.Move throws if the destination already exists, for example when two
					// names differ only in the removed characters. Files moved before the
					// exception keep their new names, and the label then shows the error text
					// instead of a count.
					File.Move(zSourceFilePath, zDestinationFilePath);
					nFilesRenamed++;
				}

				labelControlFilesRenamed.Text = nFilesRenamed.ToString() + " files renamed";
			}
			catch
			{
				labelControlFilesRenamed.Text = "File Rename Error";
				MessageBoxx.Exclamation("An error occurred renaming the files.");
			}
		}
	}
}
