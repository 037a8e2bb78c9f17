/*
 * Picks one tile of a GeoTIFF heightmap set named with "_xNNyNNN" indices, works out how large the
 * tile grid is, and stitches every tile into the datamap of the first terrain stack item. Browsing
 * or Scan runs ScanTiles, which reads one tile's pixel size and scans sibling files with the same
 * name prefix for the lowest and highest X and Y indices. MergeTiles relies on those scanned
 * fields, so a scan must succeed before Merge gives a correct result. After copying, the merged
 * map is void-filled and normalized.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using QUAMERA.HMES;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace QUAMERA.HMES.ImportTileType
{
	internal partial class xFormImportNED : XtraForm
	{
		/// <summary>
		/// Path of the chosen tile; null when nothing is chosen or a scan threw, which makes Scan
		/// and Merge do nothing.
		/// </summary>
		private string m_zFilespec;

		/// <summary>
		/// Pixel width of the chosen tile; every tile is copied as if it had this size.
		/// </summary>
		private int m_iWidth;

		private int m_iLength;

		/// <summary>
		/// Scans start these at 99 and 999, the largest values two and three digits can hold, so
		/// any parsed index lowers them.
		/// </summary>
		private int m_iTileSetXMinimum;

		private int m_iTileSetYMinimum;

		private int m_iTileSetXMaximum;

		private int m_iTileSetYMaximum;

		/// <summary>
		/// Highest index minus lowest, one less than the tile count along the axis: X indices 3 to
		/// 5 give 2, meaning 3 tiles.
		/// </summary>
		private int m_iTileSetXCount;

		private int m_iTileSetYCount;

		/// <summary>
		/// Stitched size in pixels, (count + 1) times the tile size.
		/// </summary>
		private int m_iTileSetXResolution;

		private int m_iTileSetYResolution;

		public xFormImportNED()
		{
			this.InitializeComponent();
			this.InitializeFormContent();
		}

		private void InitializeFormContent()
		{
			// The busy cursor stays until the Shown handler resets it.
			Cursor.Current = Cursors.AppStarting;
			DevExpressx.XtraFormx.SetFixedDialogHelpProperties(this);
			// Close serves as both accept and cancel button, so Enter and Escape both close the
			// dialog.
			DevExpressx.XtraFormx.SetAcceptCancelButtons(this, this.simpleButtonClose, this.simpleButtonClose);
			this.labelControlAbout.Text = "Stitch USGS NED GeoTIFF Filename_X00Y000_DEM.tif through Filename_X99Y999_DEM.tif.\r\nSelect the first tile file then choose Scan (Scan is automatic if you browse).\r\nChoose Merge to stitch the tiles into a single heightmap.";
			this.labelControlImageAPI.Text = QUAMERA.HMES.Properties.Resources.zFormExportImportTIF_ImageAPI_LIB;
		}

		private void xFormMergeNED_Shown(object sender, EventArgs e)
		{
			Cursor.Current = Cursors.Default;
		}

		private void buttonEditBrowse_ButtonClick(object sender, ButtonPressedEventArgs e)
		{
			using (XtraOpenFileDialog xtraOpenFileDialog = new XtraOpenFileDialog())
			{
				xtraOpenFileDialog.Filter = Properties.Resources.z_FileFilter_TIF;
				xtraOpenFileDialog.FilterIndex = 1;
				xtraOpenFileDialog.InitialDirectory = global::QUAMERA.HMES.Settings.File.CurrentImageFolder;
				xtraOpenFileDialog.Title = "Browse for TIF Tiles";
				if (xtraOpenFileDialog.ShowDialog() == DialogResult.OK)
				{
					FileInfo fileInfo = new FileInfo(xtraOpenFileDialog.FileName);
					global::QUAMERA.HMES.Settings.File.CurrentImageFolder = fileInfo.DirectoryName;
					// An empty file is rejected before its extension is checked.
					if (fileInfo.Length == 0L)
					{
						DevExpressx.MessageBoxx.Exclamation(Properties.Resources.z_Error_FileLengthIsZero);
					}
					else if (fileInfo.Extension.ToLower() == ".tif")
					{
						this.m_zFilespec = xtraOpenFileDialog.FileName;
						this.buttonEditBrowse.Text = this.m_zFilespec;
						this.ScanTiles();
					}
					else
					{
						DevExpressx.MessageBoxx.Exclamation(Properties.Resources.zFileDialogx_MsgBox_UnsupportedImageFormat);
						// Clearing the path leaves Scan and Merge inert until a valid file is
						// chosen.
						this.m_zFilespec = null;
					}
				}
				else
				{
					// Cancelling the file dialog also drops any earlier selection.
					this.m_zFilespec = null;
				}
			}
		}

		private void simpleButtonClose_Click(object sender, EventArgs e)
		{
			base.DialogResult = DialogResult.OK;
			base.Close();
		}

		private void simpleButtonScan_Click(object sender, EventArgs e)
		{
			if (!string.IsNullOrEmpty(this.m_zFilespec))
			{
				this.ScanTiles();
			}
		}

		private void simpleButtonMerge_Click(object sender, EventArgs e)
		{
			if (!string.IsNullOrEmpty(this.m_zFilespec))
			{
				// The dialog closes with OK after MergeTiles even when it stopped early and set an
				// error.
				this.MergeTiles();
				base.DialogResult = DialogResult.OK;
				base.Close();
			}
		}

		private void buttonEditBrowse_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(this.buttonEditBrowse, "Browse for the tile files.", Cursor.Position);
		}

		private void simpleButtonClose_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(this.simpleButtonClose, "Close the dialog.", Cursor.Position);
		}

		private void simpleButtonScan_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(this.simpleButtonScan, "Scan the tile file properties.", Cursor.Position);
		}

		private void simpleButtonMerge_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(this.simpleButtonMerge, "Merge the tile files.", Cursor.Position);
		}

		private void ScanTiles()
		{
			try
			{
				// If the properties cannot be read, no field or label changes.
				if (LibTIF.Image.GetProperties(this.m_zFilespec))
				{
					this.m_iWidth = LibTIF.Image.Width;
					this.m_iLength = LibTIF.Image.Length;
					string zFileName = global::QUAMERA.HMES.FileSystem.FileName.GetFileNameWithoutExtension(this.m_zFilespec);
					// Lowercasing lets "_X" and "_x" both match.
					zFileName = zFileName.ToLower();
					int iXStart = zFileName.IndexOf("_x");
					// Without "_x" the extent fields keep earlier values, yet the labels below are
					// still refreshed.
					if (iXStart > -1)
					{
						this.m_iTileSetXMinimum = 99;
						this.m_iTileSetYMinimum = 999;
						this.m_iTileSetXMaximum = 0;
						this.m_iTileSetYMaximum = 0;
						// Matches every .tif sharing the text before "_x": "name_x05y012_dem"
						// gives "name*.tif".
						string searchPattern = Stringx.Left(zFileName, iXStart) + "*.tif";
						string[] files = System.IO.Directory.GetFiles(global::QUAMERA.HMES.FileSystem.Directory.GetDirectoryName(this.m_zFilespec), searchPattern);
						// With no matching file the extent fields keep their earlier values, and
						// the labels below still show them.
						if (files.Length > 0)
						{
							for (int i = 0; i < files.Length; i++)
							{
								string zTileName = global::QUAMERA.HMES.FileSystem.FileName.GetFileName(files[i]).ToLower();
								int iTileXStart = zTileName.IndexOf("_x");
								// The filename must hold two X digits after "_x", then one
								// separator character, then three Y digits. Example:
								// "name_x05y012_dem" gives X "05" from iTileXStart+2 and Y "012" from
								// iTileXStart+5.
								string zXDigits = zTileName.Substring(iTileXStart + 2, 2);
								string zYDigits = zTileName.Substring(iTileXStart + 5, 3);
								int iX = 0;
								int iY = 0;
								// Any file whose digits fail to parse is skipped, and later
								// files in the listing are still counted toward the extent.
								if (!int.TryParse(zXDigits, out iX) || !int.TryParse(zYDigits, out iY))
								{
									continue;
								}
								if (iX < this.m_iTileSetXMinimum)
								{
									this.m_iTileSetXMinimum = iX;
								}
								if (iY < this.m_iTileSetYMinimum)
								{
									this.m_iTileSetYMinimum = iY;
								}
								if (iX > this.m_iTileSetXMaximum)
								{
									this.m_iTileSetXMaximum = iX;
								}
								if (iY > this.m_iTileSetYMaximum)
								{
									this.m_iTileSetYMaximum = iY;
								}
							}
							this.m_iTileSetXCount = this.m_iTileSetXMaximum - this.m_iTileSetXMinimum;
							this.m_iTileSetYCount = this.m_iTileSetYMaximum - this.m_iTileSetYMinimum;
							// Example: tile width 1000 and X indices 3 to 5 give count 2 and a
							// stitched width of 3000.
							this.m_iTileSetXResolution = (this.m_iTileSetXCount + 1) * this.m_iWidth;
							this.m_iTileSetYResolution = (this.m_iTileSetYCount + 1) * this.m_iLength;
							bool nTooLarge = false;
							// An oversized result only sets an error; the labels are still filled
							// in.
							if (this.m_iTileSetXResolution > Dimensions.DIMENSION_MAXIMUM)
							{
								nTooLarge = true;
							}
							if (this.m_iTileSetYResolution > Dimensions.DIMENSION_MAXIMUM)
							{
								nTooLarge = true;
							}
							if (nTooLarge)
							{
								ErrorManager.SetError(Properties.Resources.z_File_Error_FileTooLarge);
							}
						}
					}
					this.labelControlFilespecValue.Text = global::QUAMERA.HMES.FileSystem.FileName.GetFileName(this.m_zFilespec);
					this.labelControlStatisticsValue.Text = this.m_iWidth.ToString() + " × " + this.m_iLength.ToString();
					this.labelControlTileXCountValue.Text = (this.m_iTileSetXCount + 1).ToString();
					this.labelControlTileYCountValue.Text = (this.m_iTileSetYCount + 1).ToString();
					this.labelControlTotalTilesValue.Text = ((this.m_iTileSetXCount + 1) * (this.m_iTileSetYCount + 1)).ToString();
					this.labelControlTotalXSizeValue.Text = (this.m_iWidth * (this.m_iTileSetXCount + 1)).ToString();
					this.labelControlTotalYSizeValue.Text = (this.m_iLength * (this.m_iTileSetYCount + 1)).ToString();
				}
			}
			catch
			{
				// Any exception clears the path and blanks the value labels, so Merge cannot run
				// on a half-scanned set.
				this.m_zFilespec = null;
				this.labelControlFilespecValue.Text = "";
				this.labelControlStatisticsValue.Text = "";
				this.labelControlTileXCountValue.Text = "";
				this.labelControlTileYCountValue.Text = "";
				this.labelControlTotalTilesValue.Text = "";
				this.labelControlTotalXSizeValue.Text = "";
				this.labelControlTotalYSizeValue.Text = "";
			}
		}

		private void MergeTiles()
		{
			// The target datamap is reallocated to the stitched size; the single tile datamap is
			// reused for every tile.
			Datamap cDatamapTarget = TerrainStack.Stack.Items[0].Datamap;
			Datamap cDatamapTile = new Datamap();
			if (!cDatamapTile.Allocate(this.m_iWidth, this.m_iLength))
			{
				ErrorManager.SetError(Properties.Resources.z_Error_DatamapAllocationFailure);
				return;
			}
			if (!cDatamapTarget.Allocate(this.m_iTileSetXResolution, this.m_iTileSetYResolution))
			{
				ErrorManager.SetError(Properties.Resources.z_Error_DatamapAllocationFailure);
				return;
			}
			string fileName = global::QUAMERA.HMES.FileSystem.FileName.GetFileName(this.m_zFilespec);
			int iXStart = fileName.ToLower().IndexOf("_x");
			string zNamePrefix = Stringx.Left(fileName, iXStart);
			// Skips the eight characters "_xNNyNNN": "Name_X05Y012_dem.tif" gives prefix "Name"
			// and suffix "_dem.tif".
			string zNameSuffix = Stringx.Mid(fileName, iXStart + 8);
			string zPathPrefix = global::QUAMERA.HMES.FileSystem.Directory.GetDirectoryName(this.m_zFilespec) + "\\" + zNamePrefix;
			this.progressBarControl1.Properties.Minimum = 0;
			// One progress step per grid position.
			this.progressBarControl1.Properties.Maximum = (this.m_iTileSetXCount + 1) * (this.m_iTileSetYCount + 1);
			for (int i = 0; i <= this.m_iTileSetYCount; i++)
			{
				for (int j = 0; j <= this.m_iTileSetXCount; j++)
				{
					// Rebuilds each tile path with a two-digit X and a three-digit Y, counting
					// from the scanned minimums.
					string zTileFilespec = string.Concat(new object[]
					{
						zPathPrefix,
						"_x",
						(j + this.m_iTileSetXMinimum).ToString("00"),
						"y",
						(i + this.m_iTileSetYMinimum).ToString("000"),
						zNameSuffix
					});
					this.labelControlFilespecValue.Text = global::QUAMERA.HMES.FileSystem.FileName.GetFileName(zTileFilespec);
					this.labelControlFilespecValue.Refresh();
					// A tile that cannot be read is skipped, leaving its region as allocated and
					// the progress bar unmoved.
					if (LibTIF.Image.GetProperties(zTileFilespec) && LibTIF.Image.Read(zTileFilespec, cDatamapTile, ColorComponents.EColorComponent.Grayscale, null))
					{
						// Rows are flipped so the lowest Y index lands at the bottom: with YCount
						// 2, i = 0 goes to row 2, at pixel offset 2 × length.
						int iTargetRow = this.m_iTileSetYCount - i;
						if (!cDatamapTile.CopyRegion(0, 0, this.m_iWidth, this.m_iLength, this.m_iWidth * j, this.m_iLength * iTargetRow, cDatamapTarget))
						{
							ErrorManager.SetError(Properties.Resources.z_Error_ArrayCopyFailure);
							return;
						}
						// Number of grid positions visited so far, counted row by row.
						this.progressBarControl1.Position = i * (this.m_iTileSetXCount + 1) + j + 1;
						this.progressBarControl1.Refresh();
					}
				}
			}
			// Properties are computed once all tiles are placed; voids are then filled with the
			// minimum using the void value LibTIF holds after its last read, and the map is
			// normalized.
			cDatamapTarget.CalculateProperties();
			QUAMERA.HMES.Modifier.VoidFill voidFill = new QUAMERA.HMES.Modifier.VoidFill();
			voidFill.Execute(cDatamapTarget, QUAMERA.HMES.Modifier.VoidFill.EVoidFillType.Minimum, LibTIF.Image.VoidValue, 0f, null);
			cDatamapTarget.Normalize();
			// Reached only when every copy succeeded; the early returns leave their error set.
			ErrorManager.ClearError();
		}
	}
}
