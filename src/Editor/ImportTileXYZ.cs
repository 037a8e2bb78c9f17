/*
 * Stitches the XYZ point files that share a folder and an extension into one heightmap. Browsing
 * or Scan lists the sibling files and runs ScanGrid, which reads every point to find the extents,
 * the steps and the grid size, and shows them. Merge hands the file list to MergeTiles, which
 * scans the grid again and reads each file a second time, snapping every point to its nearest
 * cell. It then fills empty cells and copies the grid into the datamap. Points are read lazily
 * line by line, so every file is parsed once to size the grid and once to fill it.
 */
using System;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using QUAMERA.HMES.DevExpressx;

namespace QUAMERA.HMES.Editor.ImportTileXYZ
{
	/// <summary>
	/// File > Import XYZ Tiles: stitches a set of XYZ point files (one "x y z" point a line, as
	/// written by the XYZ export) that lie in one folder into a single heightmap in the first
	/// terrain stack item. The grid spacing is the smallest step between the points' X and Y
	/// values; grid cells no point falls on take the lowest altitude. North (largest Y) is the top
	/// row.
	/// </summary>
	internal class xformImport : XtraForm
	{
		/// <summary>
		/// Applies to each side separately: a width or a length above this makes ScanGrid fail.
		/// </summary>
		private const int RESOLUTION_MAXIMUM = 65536;

		private string m_zFilespec;
		/// <summary>
		/// Stays an empty array until a scan succeeds.
		/// </summary>
		private string[] m_zaTileFiles = new string[0];
		private double m_dMinimumX, m_dMinimumY, m_dMaximumX, m_dMaximumY, m_dStepX, m_dStepY;
		/// <summary>
		/// Zero means there is no successful scan. Merge checks this before doing anything.
		/// </summary>
		private int m_iWidth;
		private int m_iLength;

		private readonly ButtonEdit buttonEditBrowse = new ButtonEdit();
		private readonly LabelControl labelControlAbout = new LabelControl();
		private readonly LabelControl labelControlStatistics = new LabelControl();
		private readonly ProgressBarControl progressBarControl = new ProgressBarControl();
		private readonly SimpleButton simpleButtonScan = new SimpleButton();
		private readonly SimpleButton simpleButtonMerge = new SimpleButton();
		private readonly SimpleButton simpleButtonClose = new SimpleButton();

		public xformImport()
		{
			InitializeComponent();
			XtraFormx.SetFixedDialogHelpProperties(this);
			// Close serves as both the accept and the cancel button, so Enter and Escape both
			// close the dialog.
			XtraFormx.SetAcceptCancelButtons(this, simpleButtonClose, simpleButtonClose);
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			labelControlAbout.Location = new System.Drawing.Point(12, 12);
			labelControlAbout.Size = new System.Drawing.Size(456, 48);
			labelControlAbout.AutoSizeMode = LabelAutoSizeMode.None;
			labelControlAbout.Text = "Stitch the XYZ tiles (x y z point files) of a folder into one heightmap.\r\nSelect one tile file, then choose Scan (Scan is automatic if you browse).\r\nChoose Merge to stitch the tiles into a single heightmap.";
			buttonEditBrowse.Location = new System.Drawing.Point(12, 68);
			buttonEditBrowse.Size = new System.Drawing.Size(456, 20);
			buttonEditBrowse.ButtonClick += new ButtonPressedEventHandler(buttonEditBrowse_ButtonClick);
			labelControlStatistics.Location = new System.Drawing.Point(12, 98);
			labelControlStatistics.Size = new System.Drawing.Size(456, 48);
			labelControlStatistics.AutoSizeMode = LabelAutoSizeMode.None;
			progressBarControl.Location = new System.Drawing.Point(12, 152);
			progressBarControl.Size = new System.Drawing.Size(456, 18);
			simpleButtonScan.Location = new System.Drawing.Point(232, 182);
			simpleButtonScan.Size = new System.Drawing.Size(75, 23);
			simpleButtonScan.Text = "Scan";
			simpleButtonScan.Click += new EventHandler(simpleButtonScan_Click);
			simpleButtonMerge.Location = new System.Drawing.Point(313, 182);
			simpleButtonMerge.Size = new System.Drawing.Size(75, 23);
			simpleButtonMerge.Text = "Merge";
			simpleButtonMerge.Click += new EventHandler(simpleButtonMerge_Click);
			simpleButtonClose.Location = new System.Drawing.Point(394, 182);
			simpleButtonClose.Size = new System.Drawing.Size(75, 23);
			simpleButtonClose.Text = "Close";
			simpleButtonClose.Click += new EventHandler(simpleButtonClose_Click);
			this.ClientSize = new System.Drawing.Size(480, 217);
			this.Controls.Add(labelControlAbout);
			this.Controls.Add(buttonEditBrowse);
			this.Controls.Add(labelControlStatistics);
			this.Controls.Add(progressBarControl);
			this.Controls.Add(simpleButtonScan);
			this.Controls.Add(simpleButtonMerge);
			this.Controls.Add(simpleButtonClose);
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Import XYZ Tiles";
			this.ResumeLayout(false);
		}

		private void buttonEditBrowse_ButtonClick(object sender, ButtonPressedEventArgs e)
		{
			using (OpenFileDialog openFileDialog = new OpenFileDialog())
			{
				openFileDialog.Filter = Properties.Resources.z_FileFilter_XYZ;
				openFileDialog.FilterIndex = 1;
				openFileDialog.InitialDirectory = Settings.File.CurrentTerrainFolder;
				openFileDialog.Title = "Browse for XYZ Tiles";
				if (openFileDialog.ShowDialog() != DialogResult.OK)
				{
					return;
				}
				m_zFilespec = openFileDialog.FileName;
				Settings.File.CurrentTerrainFolder = Path.GetDirectoryName(m_zFilespec);
				buttonEditBrowse.Text = m_zFilespec;
				// Browsing scans at once, so Merge is ready without pressing Scan.
				ScanTiles();
			}
		}

		private void simpleButtonScan_Click(object sender, EventArgs e)
		{
			if (!string.IsNullOrEmpty(m_zFilespec))
			{
				ScanTiles();
			}
		}

		private void simpleButtonMerge_Click(object sender, EventArgs e)
		{
			// m_iWidth becomes nonzero only after ScanGrid succeeds, so this guard requires a good
			// scan.
			if (string.IsNullOrEmpty(m_zFilespec) || m_iWidth == 0)
			{
				return;
			}
			Cursor.Current = Cursors.WaitCursor;
			// Writes into the datamap of the first terrain stack item. MergeTiles works out the
			// grid again from the files instead of using the stored extents.
			MergeTiles(m_zaTileFiles, TerrainStack.Stack.Items[0].Datamap, progressBarControl);
			Cursor.Current = Cursors.Default;
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void simpleButtonClose_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		/// <summary>
		/// Finds the tiles beside the selected file and the grid they span, and shows it.
		/// </summary>
		private void ScanTiles()
		{
			// The fields are reset first, so a failed scan leaves Merge blocked and shows no stale
			// statistics.
			m_iWidth = 0;
			m_iLength = 0;
			labelControlStatistics.Text = string.Empty;
			try
			{
				// The folder comes from the full path, so a relative filespec still resolves.
				// Every file with the selected file's extension counts as a tile, the selected
				// file included.
				m_zaTileFiles = Directory.GetFiles(Path.GetDirectoryName(Path.GetFullPath(m_zFilespec)), "*" + Path.GetExtension(m_zFilespec));
				// Sorting gives a fixed file order. The order matters because a later file
				// overwrites an earlier one where their points share a cell.
				Array.Sort(m_zaTileFiles, StringComparer.OrdinalIgnoreCase);
				if (!ScanGrid(m_zaTileFiles, out m_dMinimumX, out m_dMinimumY, out m_dMaximumX, out m_dMaximumY, out m_dStepX, out m_dStepY, out m_iWidth, out m_iLength))
				{
					ErrorManager.SetError(Properties.Resources.z_File_Error_Open);
					ErrorManager.ShowErrorMsgbox();
					return;
				}
				// Invariant culture keeps '.' as the decimal mark in the statistics.
				labelControlStatistics.Text = string.Format(CultureInfo.InvariantCulture,
					"Tiles: {0}\r\nX: {1} to {2}, step {3}; Y: {4} to {5}, step {6}\r\nHeightmap: {7} × {8}",
					m_zaTileFiles.Length, m_dMinimumX, m_dMaximumX, m_dStepX, m_dMinimumY, m_dMaximumY, m_dStepY, m_iWidth, m_iLength);
			}
			catch (Exception ex)
			{
				ErrorManager.SetError(Stringx.JoinWithSpace(Properties.Resources.z_File_Error_Open, ex.Message));
				ErrorManager.ShowErrorMsgbox();
			}
		}

		/// <summary>
		/// Reads every point of the files and returns the grid they lie on: the extents, the
		/// smallest X and Y steps and the grid size. False when there are no points or the grid would
		/// be larger than 65536 a side.
		/// </summary>
		internal static bool ScanGrid(string[] zaFiles, out double dMinimumX, out double dMinimumY, out double dMaximumX, out double dMaximumY, out double dStepX, out double dStepY, out int iWidth, out int iLength)
		{
			// The outputs are preset, so a false return still leaves every output defined.
			dMinimumX = dMinimumY = double.MaxValue;
			dMaximumX = dMaximumY = double.MinValue;
			dStepX = dStepY = 0;
			iWidth = iLength = 0;
			// Sorted sets drop repeated coordinates and keep the rest in ascending order, which
			// SmallestStep relies on.
			SortedSet<double> cXValues = new SortedSet<double>();
			SortedSet<double> cYValues = new SortedSet<double>();
			foreach (string zFile in zaFiles)
			{
				foreach (double[] daPoint in ReadPoints(zFile))
				{
					cXValues.Add(daPoint[0]);
					cYValues.Add(daPoint[1]);
				}
			}
			if (cXValues.Count == 0)
			{
				return false;
			}
			dMinimumX = cXValues.Min;
			dMaximumX = cXValues.Max;
			dMinimumY = cYValues.Min;
			dMaximumY = cYValues.Max;
			dStepX = SmallestStep(cXValues);
			dStepY = SmallestStep(cYValues);
			// Rounding absorbs floating error. For X values 0, 10, 20 and 40, the step is 10 and
			// the width is round(40 / 10) + 1 = 5. A single distinct X gives a step of 0 and a
			// width of 1.
			double dWidth = (dStepX > 0) ? System.Math.Round((dMaximumX - dMinimumX) / dStepX) + 1 : 1;
			double dLength = (dStepY > 0) ? System.Math.Round((dMaximumY - dMinimumY) / dStepY) + 1 : 1;
			// The comparison is done in double before the cast, so a very large span fails here
			// instead of overflowing int.
			if (dWidth > RESOLUTION_MAXIMUM || dLength > RESOLUTION_MAXIMUM)
			{
				return false;
			}
			iWidth = (int)dWidth;
			iLength = (int)dLength;
			return true;
		}

		/// <summary>
		/// Grids the points of the files into cDatamap (reallocated to the grid size). Returns false
		/// when the files hold no usable grid, the datamap cannot be allocated or a file cannot be
		/// read.
		/// </summary>
		internal static bool MergeTiles(string[] zaFiles, Datamap cDatamap, ProgressBarControl progressBar)
		{
			if (!ScanGrid(zaFiles, out double dMinimumX, out double dMinimumY, out double dMaximumX, out double dMaximumY, out double dStepX, out double dStepY, out int iWidth, out int iLength))
			{
				ErrorManager.SetError(Properties.Resources.z_File_Error_Open);
				return false;
			}
			// ScanGrid accepts a single row or column, but a merge needs at least 2 × 2 cells.
			if (iWidth < 2 || iLength < 2)
			{
				ErrorManager.SetError(Properties.Resources.z_File_Error_Open);
				return false;
			}
			// The arrays are indexed [row][column], and row 0 is the largest Y.
			float[][] faGrid = new float[iLength][];
			bool[][] naSet = new bool[iLength][];
			for (int i = 0; i < iLength; i++)
			{
				faGrid[i] = new float[iWidth];
				naSet[i] = new bool[iWidth];
			}
			float fLowest = float.MaxValue;
			if (progressBar != null)
			{
				progressBar.Properties.Minimum = 0;
				progressBar.Properties.Maximum = zaFiles.Length;
			}
			for (int iFile = 0; iFile < zaFiles.Length; iFile++)
			{
				foreach (double[] daPoint in ReadPoints(zaFiles[iFile]))
				{
					// Columns count from the west and rows from the north. With a minimum X of 0,
					// a maximum Y of 100 and steps of 10, the point (30, 80) goes to column 3, row
					// 2.
					int iColumn = (dStepX > 0) ? (int)System.Math.Round((daPoint[0] - dMinimumX) / dStepX) : 0;
					int iRow = (dStepY > 0) ? (int)System.Math.Round((dMaximumY - daPoint[1]) / dStepY) : 0;
					// A later point in the same cell replaces the earlier one.
					faGrid[iRow][iColumn] = (float)daPoint[2];
					naSet[iRow][iColumn] = true;
					if (daPoint[2] < fLowest) { fLowest = (float)daPoint[2]; }
				}
				if (progressBar != null)
				{
					progressBar.Position = iFile + 1;
					progressBar.Refresh();
				}
			}
			for (int i = 0; i < iLength; i++)
			{
				for (int j = 0; j < iWidth; j++)
				{
					// Cells no point reached take the lowest Z read, so gaps never rise above the
					// data.
					if (!naSet[i][j]) { faGrid[i][j] = fLowest; }
				}
			}
			// Allocate resizes the datamap to the grid before the copy.
			if (!cDatamap.Allocate(iWidth, iLength))
			{
				ErrorManager.SetError(Properties.Resources.z_Error_DatamapAllocationFailure);
				return false;
			}
			return cDatamap.CopyArray(faGrid);
		}

		// The points of one file; lines that do not start with three numbers are skipped.
		private static IEnumerable<double[]> ReadPoints(string zFilespec)
		{
			// Split removes empty entries, so a run of separators counts as one.
			char[] caDelimiters = { ' ', '\t', ',', ';' };
			foreach (string zLine in File.ReadLines(zFilespec))
			{
				string[] zaFields = zLine.Split(caDelimiters, StringSplitOptions.RemoveEmptyEntries);
				// Fields after the third are ignored.
				if (zaFields.Length < 3) { continue; }
				// Parsed with invariant culture and NumberStyles.Float: '.' is the decimal mark,
				// exponents are accepted and thousands separators are not.
				if (double.TryParse(zaFields[0], NumberStyles.Float, CultureInfo.InvariantCulture, out double dX) &&
					double.TryParse(zaFields[1], NumberStyles.Float, CultureInfo.InvariantCulture, out double dY) &&
					double.TryParse(zaFields[2], NumberStyles.Float, CultureInfo.InvariantCulture, out double dZ))
				{
					yield return new double[] { dX, dY, dZ };
				}
			}
		}

		/// <summary>
		/// Walks the sorted distinct values and keeps the smallest gap larger than 1e-9. For {0,
		/// 0.5, 2} it returns 0.5. For a single value it returns 0, which the callers read as a
		/// grid one cell wide.
		/// </summary>
		private static double SmallestStep(SortedSet<double> cValues)
		{
			double dStep = 0;
			// NaN marks the first value, which has no predecessor to subtract.
			double dPrevious = double.NaN;
			foreach (double dValue in cValues)
			{
				if (!double.IsNaN(dPrevious))
				{
					double dDelta = dValue - dPrevious;
					if (dDelta > 1e-9 && (dStep == 0 || dDelta < dStep)) { dStep = dDelta; }
				}
				dPrevious = dValue;
			}
			return dStep;
		}
	}
}
