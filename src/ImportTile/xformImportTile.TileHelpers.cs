/*
 * Loads elevation or image tiles into a grid of tile slots on the import form and joins them into
 * one heightmap. BrowseForTileFile picks a file and sets Persist.FileFormat from its extension.
 * GetFileProperties then reads the file and stores its size, range and void count in the selected
 * slot's Persist.TileItems entry. It also colours the tile and builds its preview. The first tile
 * read sets m_iFirstTileWidth and m_iFirstTileLength; later tiles are checked against that size,
 * and it sizes the joined map. CreateTiledDatamap and CreateTiledDatamapSave lay the slots out by
 * the layout's row and column counts, fill voids, then keep or save the result.
 */
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraSplashScreen;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.Formx;

namespace QUAMERA.HMES.ImportTile;

public partial class xformImportTile : XtraForm
{
	/// <summary>
	/// Shows an open dialog and loads the chosen file's properties into the selected tile slot.
	/// Returns true only for a non-empty file with a supported extension. Cancel, an empty file or
	/// an unknown extension return false and leave the slot as it was.
	/// </summary>
	private bool BrowseForTileFile()
	{
		string zFilespec = null;
		string fileFilter = GetFileFilter();
		using (XtraOpenFileDialog xtraOpenFileDialog = new XtraOpenFileDialog())
		{
			xtraOpenFileDialog.Filter = fileFilter;
			xtraOpenFileDialog.FilterIndex = Persist.OpenFilterIndex;
			xtraOpenFileDialog.InitialDirectory = Persist.OpenInitialDirectory;
			xtraOpenFileDialog.Title = "Import Tile File";
			if (xtraOpenFileDialog.ShowDialog() == DialogResult.OK)
			{
				FileInfo fileInfo = new FileInfo(xtraOpenFileDialog.FileName);
				// The filter index and folder are written back as soon as a file is chosen, even
				// when it is then rejected as empty or unsupported, so the next dialog opens where
				// this one left off.
				Persist.OpenFilterIndex = xtraOpenFileDialog.FilterIndex;
				Persist.OpenInitialDirectory = fileInfo.DirectoryName;
				if (fileInfo.Length == 0L)
				{
					MessageBoxx.Exclamation(QUAMERA.HMES.Properties.Resources.z_Error_FileLengthIsZero);
					return false;
				}
				// The format is chosen by file extension, not by the filter the user picked.
				// ".grd" maps to ASC because the other methods read both with the ASC_GRD reader.
				// The extension is lower-cased first, so ".TIF" matches ".tif".
				switch (fileInfo.Extension.ToLower())
				{
				case ".asc":
					zFilespec = xtraOpenFileDialog.FileName;
					Persist.FileFormat = Persist.EFileFormat.ASC;
					break;
				case ".grd":
					zFilespec = xtraOpenFileDialog.FileName;
					Persist.FileFormat = Persist.EFileFormat.ASC;
					break;
				case ".bil":
					zFilespec = xtraOpenFileDialog.FileName;
					Persist.FileFormat = Persist.EFileFormat.BIL;
					break;
				case ".flt":
					zFilespec = xtraOpenFileDialog.FileName;
					Persist.FileFormat = Persist.EFileFormat.FLT;
					break;
				case ".dem":
					zFilespec = xtraOpenFileDialog.FileName;
					Persist.FileFormat = Persist.EFileFormat.GTOPO;
					break;
				case ".hgt":
					zFilespec = xtraOpenFileDialog.FileName;
					Persist.FileFormat = Persist.EFileFormat.HGT;
					break;
				case ".png":
					zFilespec = xtraOpenFileDialog.FileName;
					Persist.FileFormat = Persist.EFileFormat.PNG;
					break;
				case ".tif":
					zFilespec = xtraOpenFileDialog.FileName;
					Persist.FileFormat = Persist.EFileFormat.TIF;
					break;
				// For an unsupported extension, zFilespec stays null, so the method returns false below
				// and no properties are read.
				default:
					MessageBoxx.Exclamation(QUAMERA.HMES.Properties.Resources.zFileDialogx_MsgBox_UnsupportedFileFormat);
					break;
				}
			}
		}
		if (string.IsNullOrEmpty(zFilespec))
		{
			return false;
		}
		// The wait form covers GetFileProperties, which loads the whole file to compute its range
		// and preview.
		SplashScreenManagerx.ShowWaitForm(this, "Getting Properties...");
		GetFileProperties(zFilespec);
		SplashScreenManagerx.CloseWaitForm();
		return true;
	}

	/// <summary>
	/// Empties the selected slot: its persisted item, its preview map, its colours (back to green)
	/// and its three text elements, then refreshes the property display. The reference size in
	/// m_iFirstTileWidth and m_iFirstTileLength is not touched, so later files are still checked
	/// against the first size read, even if that tile is the one cleared.
	/// </summary>
	private void ClearItem()
	{
		TileItem selectedItem = tileControlMain.SelectedItem;
		int tileItemIndexFromName = GetTileItemIndexFromName(selectedItem.Name);
		Persist.TileItems[tileItemIndexFromName].Clear();
		ReleaseTilePreviewDatamap(tileItemIndexFromName);
		selectedItem.AppearanceItem.Normal.BackColor = TileGreenDark;
		selectedItem.AppearanceItem.Normal.BackColor2 = TileGreen;
		selectedItem.AppearanceItem.Normal.BorderColor = TileGreenBorder;
		// Elements 1 to 3 hold the name, dimensions and range that GetFileProperties sets; here
		// each gets a placeholder.
		tileControlMain.Groups["TileGroupMain"].Items[tileItemIndexFromName].Elements[1].Text = "…";
		tileControlMain.Groups["TileGroupMain"].Items[tileItemIndexFromName].Elements[2].Text = "…";
		tileControlMain.Groups["TileGroupMain"].Items[tileItemIndexFromName].Elements[3].Text = "…";
		ShowTileProperties();
	}

	/// <summary>
	/// Clears all ITEM_COUNT slots and zeroes the reference size, so the next file read by
	/// GetFileProperties becomes the new reference.
	/// </summary>
	private void ClearItemList()
	{
		for (int i = 0; i < ITEM_COUNT; i++)
		{
			Persist.TileItems[i].Clear();
		}
		m_iFirstTileWidth = 0;
		m_iFirstTileLength = 0;
	}

	/// <summary>
	/// Joins the tiles of the current layout into TerrainStack.Stack.Items[0].Datamap, fills voids
	/// if asked, then normalizes or clamps the result. Every tile takes a block the size of the
	/// first tile read. For three columns, two rows and a first tile of 1201 by 1201, the map is
	/// 3603 by 2402.
	/// </summary>
	private void CreateTiledDatamap()
	{
		SplashScreenManager.ShowForm(this, typeof(xformWait), useFadeIn: true, useFadeOut: true, throwExceptionIfAlreadyOpen: false);
		SplashScreenManager.Default.SetWaitFormDescription("Creating tiled datamap ...");
		bool nVoidFill = checkEditVoidFill.Checked;
		// The void fill type is the combo box index cast to the enum, so the combo items must be
		// in the same order as EVoidFillType.
		Modifier.VoidFill.EVoidFillType voidFillType = (Modifier.VoidFill.EVoidFillType)comboBoxEditVoidFillType.SelectedIndex;
		int tileLayoutColumnCount = GetTileLayoutColumnCount();
		int tileLayoutRowCount = GetTileLayoutRowCount();
		int width = tileLayoutColumnCount * m_iFirstTileWidth;
		int length = tileLayoutRowCount * m_iFirstTileLength;
		TerrainStack.Stack.Items[0].Datamap.Allocate(width, length);
		int iTileWidth = m_iFirstTileWidth;
		int iTileLength = m_iFirstTileLength;
		// One tile-sized buffer is reused for every slot. It is either loaded from the slot's file
		// or filled with the void value, then copied into place.
		Datamap cDatamapTile = new Datamap();
		cDatamapTile.Allocate(iTileWidth, iTileLength);
		FileFormats.BFileFormat bFileFormat = null;
		FileFormats.BFileFormatImage bFileFormatImage = null;
		// Each case sets a fallback void value for empty slots met before any tile is loaded:
		// -9999 for the DEM formats, short.MinValue (-32768) for BIL, 0 for PNG and float.MinValue
		// for TIF.
		float voidNodataValue;
		switch (Persist.FileFormat)
		{
		case Persist.EFileFormat.ASC:
		default:
			bFileFormat = new FileFormats.Dem.ASC_GRD();
			voidNodataValue = -9999f;
			break;
		case Persist.EFileFormat.BIL:
			bFileFormat = new FileFormats.Dem.BIL();
			voidNodataValue = short.MinValue;
			break;
		case Persist.EFileFormat.FLT:
			bFileFormat = new FileFormats.Dem.FLT();
			voidNodataValue = -9999f;
			break;
		case Persist.EFileFormat.GTOPO:
			bFileFormat = new FileFormats.Dem.GTOPO();
			voidNodataValue = -9999f;
			break;
		case Persist.EFileFormat.HGT:
			bFileFormat = new FileFormats.Dem.HGT();
			voidNodataValue = -9999f;
			break;
		case Persist.EFileFormat.PNG:
			bFileFormatImage = new FileFormats.Image.PNG();
			voidNodataValue = 0f;
			bFileFormatImage.ImageAPIToUse = FileFormats.BFileFormatImage.EImageAPI.LIB;
			break;
		case Persist.EFileFormat.TIF:
			bFileFormatImage = new FileFormats.Image.TIF();
			voidNodataValue = float.MinValue;
			bFileFormatImage.ImageAPIToUse = FileFormats.BFileFormatImage.EImageAPI.LIB;
			break;
		}
		// The first switch sets only one of bFileFormat and bFileFormatImage. This switch sends
		// the DEM formats, and any unlisted value as in the default above, through the first, and
		// PNG and TIF through the second.
		switch (Persist.FileFormat)
		{
		case Persist.EFileFormat.ASC:
		case Persist.EFileFormat.BIL:
		case Persist.EFileFormat.FLT:
		case Persist.EFileFormat.GTOPO:
		case Persist.EFileFormat.HGT:
		default:
		{
			bFileFormat.DoRawFileMode = true;
			for (int j = 0; j < tileLayoutRowCount; j++)
			{
				for (int k = 0; k < tileLayoutColumnCount; k++)
				{
					// The slot index is row * TILE_COUNT_X + column, the same numbering
					// GetTileItemIndexFromName gives the tile names. Only as many rows and columns
					// are read as the layout has.
					if (!string.IsNullOrEmpty(Persist.TileItems[j * TILE_COUNT_X + k].Filespec))
					{
						bFileFormat.GetProperties(Persist.TileItems[j * TILE_COUNT_X + k].Filespec);
						// The file's own void value replaces the current one and carries over. An
						// empty slot after a loaded tile is filled with that tile's value, and the
						// void fill below uses the value of the last tile loaded.
						voidNodataValue = bFileFormat.VoidNodataValue;
						bFileFormat.LoadFile(Persist.TileItems[j * TILE_COUNT_X + k].Filespec, cDatamapTile);
					}
					else
					{
						cDatamapTile.Fill(voidNodataValue);
					}
					// The tile's top-left corner is column times tile width and row times tile
					// length. With 1201 by 1201 tiles, row 1, column 2 lands at x 2402, y 1201.
					int iDestX = k * iTileWidth;
					int iDestY = j * iTileLength;
					cDatamapTile.CopyRegion(0, 0, cDatamapTile.Width, cDatamapTile.Length, iDestX, iDestY, TerrainStack.Stack.Items[0].Datamap);
				}
			}
			break;
		}
		case Persist.EFileFormat.PNG:
		case Persist.EFileFormat.TIF:
		{
			bFileFormatImage.DoRawFileMode = true;
			for (int i = 0; i < tileLayoutRowCount; i++)
			{
				for (int l = 0; l < tileLayoutColumnCount; l++)
				{
					if (!string.IsNullOrEmpty(Persist.TileItems[i * TILE_COUNT_X + l].Filespec))
					{
						bFileFormatImage.GetProperties(Persist.TileItems[i * TILE_COUNT_X + l].Filespec);
						voidNodataValue = bFileFormatImage.VoidNodataValue;
						bFileFormatImage.LoadFile(Persist.TileItems[i * TILE_COUNT_X + l].Filespec, cDatamapTile);
					}
					else
					{
						cDatamapTile.Fill(voidNodataValue);
					}
					int iDestX2 = l * iTileWidth;
					int iDestY2 = i * iTileLength;
					cDatamapTile.CopyRegion(0, 0, cDatamapTile.Width, cDatamapTile.Length, iDestX2, iDestY2, TerrainStack.Stack.Items[0].Datamap);
				}
			}
			break;
		}
		}
		// Runs only when the checkbox is set and the per-slot void counts from GetFileProperties
		// sum above zero. Minimum replaces voids with 0; Low and Middle use the averages from the
		// helpers below. The other types pass the map to the matching VoidFill method.
		if (nVoidFill && GetTilesTotalVoidCount() > 0)
		{
			switch (voidFillType)
			{
			case Modifier.VoidFill.EVoidFillType.Minimum:
			default:
				m_cVoidFill.Replace(TerrainStack.Stack.Items[0].Datamap, voidNodataValue, 0f);
				break;
			case Modifier.VoidFill.EVoidFillType.Low:
				m_cVoidFill.Replace(TerrainStack.Stack.Items[0].Datamap, voidNodataValue, GetTilesAverageLow());
				break;
			case Modifier.VoidFill.EVoidFillType.Middle:
				m_cVoidFill.Replace(TerrainStack.Stack.Items[0].Datamap, voidNodataValue, GetTilesAverageMiddle());
				break;
			case Modifier.VoidFill.EVoidFillType.FillHoles:
				m_cVoidFill.FillHoles(TerrainStack.Stack.Items[0].Datamap, voidNodataValue, Settings.Modifiers.VoidFillFillHolesDistance);
				break;
			case Modifier.VoidFill.EVoidFillType.Lerp2HV:
				m_cVoidFill.Lerp2HV(TerrainStack.Stack.Items[0].Datamap, voidNodataValue);
				break;
			case Modifier.VoidFill.EVoidFillType.Proxy:
				m_cVoidFill.Proxy(TerrainStack.Stack.Items[0].Datamap, buttonEditVoidFillProxyFilespec.Text, voidNodataValue);
				break;
			}
		}
		// Normalize or Clamp is applied here to the stack map only; the save variant writes its
		// map without either step.
		if (checkEditNormalize.Checked)
		{
			TerrainStack.Stack.Items[0].Datamap.Normalize();
		}
		else
		{
			TerrainStack.Stack.Items[0].Datamap.Clamp();
		}
		SplashScreenManager.CloseForm();
	}

	/// <summary>
	/// Builds the same joined map as CreateTiledDatamap, with the same layout, void value and fill
	/// rules, but into a local Datamap. That map is written to zFilespec in the format of the
	/// imported tiles, and the terrain stack is not changed.
	/// </summary>
	private void CreateTiledDatamapSave(string zFilespec)
	{
		SplashScreenManager.ShowForm(this, typeof(xformWait), useFadeIn: true, useFadeOut: true, throwExceptionIfAlreadyOpen: false);
		SplashScreenManager.Default.SetWaitFormDescription("Saving tiled datamap ...");
		bool nVoidFill = checkEditVoidFill.Checked;
		Modifier.VoidFill.EVoidFillType voidFillType = (Modifier.VoidFill.EVoidFillType)comboBoxEditVoidFillType.SelectedIndex;
		int tileLayoutColumnCount = GetTileLayoutColumnCount();
		int tileLayoutRowCount = GetTileLayoutRowCount();
		int width = tileLayoutColumnCount * m_iFirstTileWidth;
		int length = tileLayoutRowCount * m_iFirstTileLength;
		Datamap cDatamapJoined = new Datamap();
		cDatamapJoined.Allocate(width, length);
		int iTileWidth = m_iFirstTileWidth;
		int iTileLength = m_iFirstTileLength;
		Datamap cDatamapTile = new Datamap();
		cDatamapTile.Allocate(iTileWidth, iTileLength);
		FileFormats.BFileFormat bFileFormat = null;
		FileFormats.BFileFormatImage bFileFormatImage = null;
		float voidNodataValue;
		switch (Persist.FileFormat)
		{
		case Persist.EFileFormat.ASC:
		default:
			bFileFormat = new FileFormats.Dem.ASC_GRD();
			voidNodataValue = -9999f;
			break;
		case Persist.EFileFormat.BIL:
			bFileFormat = new FileFormats.Dem.BIL();
			voidNodataValue = short.MinValue;
			break;
		case Persist.EFileFormat.FLT:
			bFileFormat = new FileFormats.Dem.FLT();
			voidNodataValue = -9999f;
			break;
		case Persist.EFileFormat.GTOPO:
			bFileFormat = new FileFormats.Dem.GTOPO();
			voidNodataValue = -9999f;
			break;
		case Persist.EFileFormat.HGT:
			bFileFormat = new FileFormats.Dem.HGT();
			voidNodataValue = -9999f;
			break;
		case Persist.EFileFormat.PNG:
			bFileFormatImage = new FileFormats.Image.PNG();
			voidNodataValue = 0f;
			bFileFormatImage.ImageAPIToUse = FileFormats.BFileFormatImage.EImageAPI.LIB;
			break;
		case Persist.EFileFormat.TIF:
			bFileFormatImage = new FileFormats.Image.TIF();
			voidNodataValue = float.MinValue;
			bFileFormatImage.ImageAPIToUse = FileFormats.BFileFormatImage.EImageAPI.LIB;
			break;
		}
		switch (Persist.FileFormat)
		{
		case Persist.EFileFormat.ASC:
		case Persist.EFileFormat.BIL:
		case Persist.EFileFormat.FLT:
		case Persist.EFileFormat.GTOPO:
		case Persist.EFileFormat.HGT:
		default:
		{
			bFileFormat.DoRawFileMode = true;
			for (int j = 0; j < tileLayoutRowCount; j++)
			{
				for (int k = 0; k < tileLayoutColumnCount; k++)
				{
					if (!string.IsNullOrEmpty(Persist.TileItems[j * TILE_COUNT_X + k].Filespec))
					{
						bFileFormat.GetProperties(Persist.TileItems[j * TILE_COUNT_X + k].Filespec);
						voidNodataValue = bFileFormat.VoidNodataValue;
						bFileFormat.LoadFile(Persist.TileItems[j * TILE_COUNT_X + k].Filespec, cDatamapTile);
					}
					else
					{
						cDatamapTile.Fill(voidNodataValue);
					}
					int iDestX = k * iTileWidth;
					int iDestY = j * iTileLength;
					cDatamapTile.CopyRegion(0, 0, cDatamapTile.Width, cDatamapTile.Length, iDestX, iDestY, cDatamapJoined);
				}
			}
			break;
		}
		case Persist.EFileFormat.PNG:
		case Persist.EFileFormat.TIF:
		{
			bFileFormatImage.DoRawFileMode = true;
			for (int i = 0; i < tileLayoutRowCount; i++)
			{
				for (int l = 0; l < tileLayoutColumnCount; l++)
				{
					if (!string.IsNullOrEmpty(Persist.TileItems[i * TILE_COUNT_X + l].Filespec))
					{
						bFileFormatImage.GetProperties(Persist.TileItems[i * TILE_COUNT_X + l].Filespec);
						voidNodataValue = bFileFormatImage.VoidNodataValue;
						bFileFormatImage.LoadFile(Persist.TileItems[i * TILE_COUNT_X + l].Filespec, cDatamapTile);
					}
					else
					{
						cDatamapTile.Fill(voidNodataValue);
					}
					int iDestX2 = l * iTileWidth;
					int iDestY2 = i * iTileLength;
					cDatamapTile.CopyRegion(0, 0, cDatamapTile.Width, cDatamapTile.Length, iDestX2, iDestY2, cDatamapJoined);
				}
			}
			break;
		}
		}
		if (nVoidFill && GetTilesTotalVoidCount() > 0)
		{
			switch (voidFillType)
			{
			case Modifier.VoidFill.EVoidFillType.Minimum:
			default:
				m_cVoidFill.Replace(cDatamapJoined, voidNodataValue, 0f);
				break;
			case Modifier.VoidFill.EVoidFillType.Low:
				m_cVoidFill.Replace(cDatamapJoined, voidNodataValue, GetTilesAverageLow());
				break;
			case Modifier.VoidFill.EVoidFillType.Middle:
				m_cVoidFill.Replace(cDatamapJoined, voidNodataValue, GetTilesAverageMiddle());
				break;
			case Modifier.VoidFill.EVoidFillType.FillHoles:
				m_cVoidFill.FillHoles(cDatamapJoined, voidNodataValue, Settings.Modifiers.VoidFillFillHolesDistance);
				break;
			case Modifier.VoidFill.EVoidFillType.Lerp2HV:
				m_cVoidFill.Lerp2HV(cDatamapJoined, voidNodataValue);
				break;
			case Modifier.VoidFill.EVoidFillType.Proxy:
				m_cVoidFill.Proxy(cDatamapJoined, buttonEditVoidFillProxyFilespec.Text, voidNodataValue);
				break;
			}
		}
		// The file is written through the format object that the matching case created.
		if (bFileFormat != null)
		{
			bFileFormat.SaveFile(zFilespec, cDatamapJoined);
		}
		else
		{
			bFileFormatImage.SaveFile(zFilespec, cDatamapJoined);
		}
		SplashScreenManager.CloseForm();
	}

	/// <summary>
	/// The filter entries are joined with "|" in the order ASC, BIL, FLT, GTOPO, HGT, PNG, TIF, all
	/// files. A saved FilterIndex refers to this order.
	/// </summary>
	private string GetFileFilter()
	{
		return string.Join("|", QUAMERA.HMES.Properties.Resources.z_FileFilter_ASC_ESRI, QUAMERA.HMES.Properties.Resources.z_FileFilter_BIL, QUAMERA.HMES.Properties.Resources.z_FileFilter_FLT, QUAMERA.HMES.Properties.Resources.z_FileFilter_DEM_GTOPO, QUAMERA.HMES.Properties.Resources.z_FileFilter_HGT, QUAMERA.HMES.Properties.Resources.z_FileFilter_PNG, QUAMERA.HMES.Properties.Resources.z_FileFilter_TIFGeo, QUAMERA.HMES.Properties.Resources.z_FileFilter_All);
	}

	/// <summary>
	/// Reads zFilespec with the reader for Persist.FileFormat and fills the selected slot with its
	/// size, low, high and void count. It then labels and colours the tile, checks its size against
	/// the first tile and builds a preview. If the reader's GetProperties fails, the method returns
	/// before changing the slot.
	/// </summary>
	private void GetFileProperties(string zFilespec)
	{
		int width;
		int length;
		float low;
		float high;
		long voidCount;
		FileFormats.BFileFormat bFileFormat = null;
		FileFormats.BFileFormatImage bFileFormatImage = null;
		Datamap datamap = new Datamap();
		TileItem selectedItem = tileControlMain.SelectedItem;
		int tileItemIndexFromName = GetTileItemIndexFromName(selectedItem.Name);
		switch (Persist.FileFormat)
		{
		case Persist.EFileFormat.ASC:
		default:
			bFileFormat = new FileFormats.Dem.ASC_GRD();
			break;
		case Persist.EFileFormat.BIL:
			bFileFormat = new FileFormats.Dem.BIL();
			break;
		case Persist.EFileFormat.FLT:
			bFileFormat = new FileFormats.Dem.FLT();
			break;
		case Persist.EFileFormat.GTOPO:
			bFileFormat = new FileFormats.Dem.GTOPO();
			break;
		case Persist.EFileFormat.HGT:
			bFileFormat = new FileFormats.Dem.HGT();
			break;
		case Persist.EFileFormat.PNG:
			bFileFormatImage = new FileFormats.Image.PNG();
			bFileFormatImage.ImageAPIToUse = FileFormats.BFileFormatImage.EImageAPI.LIB;
			break;
		case Persist.EFileFormat.TIF:
			bFileFormatImage = new FileFormats.Image.TIF();
			bFileFormatImage.ImageAPIToUse = FileFormats.BFileFormatImage.EImageAPI.LIB;
			break;
		}
		switch (Persist.FileFormat)
		{
		case Persist.EFileFormat.ASC:
		case Persist.EFileFormat.BIL:
		case Persist.EFileFormat.FLT:
		case Persist.EFileFormat.GTOPO:
		case Persist.EFileFormat.HGT:
		default:
			bFileFormat.DoRawFileMode = true;
			if (!bFileFormat.GetProperties(zFilespec))
			{
				return;
			}
			width = bFileFormat.Width;
			length = bFileFormat.Length;
			datamap.Allocate(width, length);
			bFileFormat.LoadFile(zFilespec, datamap);
			// Low, high and void count are computed over the loaded values, using the format's
			// void value to tell voids apart.
			datamap.CalculateLowHighVoid(bFileFormat.VoidNodataValue);
			break;
		case Persist.EFileFormat.PNG:
		case Persist.EFileFormat.TIF:
			bFileFormatImage.DoRawFileMode = true;
			if (!bFileFormatImage.GetProperties(zFilespec))
			{
				return;
			}
			width = bFileFormatImage.Width;
			length = bFileFormatImage.Length;
			datamap.Allocate(width, length);
			bFileFormatImage.LoadFile(zFilespec, datamap);
			datamap.CalculateLowHighVoid(bFileFormatImage.VoidNodataValue);
			break;
		}
		low = datamap.Low;
		high = datamap.High;
		voidCount = datamap.VoidCount;
		Persist.TileItems[tileItemIndexFromName].Filespec = zFilespec;
		Persist.TileItems[tileItemIndexFromName].Width = width;
		Persist.TileItems[tileItemIndexFromName].Length = length;
		Persist.TileItems[tileItemIndexFromName].Low = low;
		Persist.TileItems[tileItemIndexFromName].High = high;
		Persist.TileItems[tileItemIndexFromName].VoidCount = voidCount;
		selectedItem.Elements[1].Text = FileSystem.FileName.GetFileNameWithoutExtension(zFilespec);
		selectedItem.Elements[2].Text = Stringx.FormatDimensions(width, length);
		// The range label rounds both ends to whole numbers and joins them with "-". Low 12.4 and
		// high 87.6 give "12-88"; low -3 gives "-3-88".
		selectedItem.Elements[3].Text = string.Join("-", $"{low:0}", $"{high:0}");
		// Colours go in rising priority, each later check overwriting the earlier one: blue for a
		// plain tile, yellow when the range leaves 0 to 100, orange when there are voids, red when
		// the size differs from the first tile.
		selectedItem.AppearanceItem.Normal.BackColor = TileBlueDark;
		selectedItem.AppearanceItem.Normal.BackColor2 = TileBlue;
		selectedItem.AppearanceItem.Normal.BorderColor = TileBlueBorder;
		if (low < 0f || high > 100f)
		{
			Persist.TileItems[tileItemIndexFromName].IsOutOfRange = true;
			selectedItem.AppearanceItem.Normal.BackColor = TileYellowDark;
			selectedItem.AppearanceItem.Normal.BackColor2 = TileYellow;
			selectedItem.AppearanceItem.Normal.BorderColor = TileYellowBorder;
		}
		else
		{
			Persist.TileItems[tileItemIndexFromName].IsOutOfRange = false;
		}
		if (voidCount > 0)
		{
			selectedItem.AppearanceItem.Normal.BackColor = TileOrangeDark;
			selectedItem.AppearanceItem.Normal.BackColor2 = TileOrange;
			selectedItem.AppearanceItem.Normal.BorderColor = TileOrangeBorder;
		}
		// A zero reference width means no tile has been read since the last ClearItemList. This
		// file then becomes the reference that later tiles must match and that sizes the joined
		// map.
		if (m_iFirstTileWidth == 0)
		{
			m_zFirstFilespec = zFilespec;
			m_iFirstTileWidth = width;
			m_iFirstTileLength = length;
			Persist.TileItems[tileItemIndexFromName].IsBadDimension = false;
		}
		else if (width != m_iFirstTileWidth || length != m_iFirstTileLength)
		{
			Persist.TileItems[tileItemIndexFromName].IsBadDimension = true;
			selectedItem.AppearanceItem.Normal.BackColor = TileRedDark;
			selectedItem.AppearanceItem.Normal.BackColor2 = TileRed;
			selectedItem.AppearanceItem.Normal.BorderColor = TileRedBorder;
		}
		else
		{
			Persist.TileItems[tileItemIndexFromName].IsBadDimension = false;
		}
		// The preview is a PREVIEW_RESOLUTION square, resampled from the full tile at the fast
		// quality setting.
		Datamap tilePreviewDatamap = GetTilePreviewDatamap(tileItemIndexFromName);
		tilePreviewDatamap.Allocate(PREVIEW_RESOLUTION, PREVIEW_RESOLUTION);
		m_cResample.Execute(datamap, tilePreviewDatamap, Modifier.Resample.EQuality.Fast);
		tilePreviewDatamap.CalculateProperties();
		ShowTileProperties();
	}

	/// <summary>
	/// Slot index of the tile selected in the control, found through its name.
	/// </summary>
	private int GetSelectedTile()
	{
		TileItem selectedItem = tileControlMain.SelectedItem;
		return GetTileItemIndexFromName(selectedItem.Name);
	}

	/// <summary>
	/// Maps a tile name to its slot index. The two digits are row and column, giving row * 5 +
	/// column, so "TileItem23" is 13. Any name not listed, such as "TileItem00", gives 0.
	/// </summary>
	private int GetTileItemIndexFromName(string zItemName)
	{
		switch (zItemName)
		{
		default:
			return 0;
		case "TileItem01":
			return 1;
		case "TileItem02":
			return 2;
		case "TileItem03":
			return 3;
		case "TileItem04":
			return 4;
		case "TileItem10":
			return 5;
		case "TileItem11":
			return 6;
		case "TileItem12":
			return 7;
		case "TileItem13":
			return 8;
		case "TileItem14":
			return 9;
		case "TileItem20":
			return 10;
		case "TileItem21":
			return 11;
		case "TileItem22":
			return 12;
		case "TileItem23":
			return 13;
		case "TileItem24":
			return 14;
		case "TileItem30":
			return 15;
		case "TileItem31":
			return 16;
		case "TileItem32":
			return 17;
		case "TileItem33":
			return 18;
		case "TileItem34":
			return 19;
		case "TileItem40":
			return 20;
		case "TileItem41":
			return 21;
		case "TileItem42":
			return 22;
		case "TileItem43":
			return 23;
		case "TileItem44":
			return 24;
		}
	}

	/// <summary>
	/// The second word of the layout name gives the row count. Layouts that are not listed, such
	/// as those with "Two" as the second word, fall to the default of 2.
	/// </summary>
	private int GetTileLayoutRowCount()
	{
		switch ((ETileLayout)Persist.TileLayout)
		{
		default:
			return 2;
		case ETileLayout.OneByOne:
		case ETileLayout.TwoByOne:
		case ETileLayout.ThreeByOne:
		case ETileLayout.FourByOne:
		case ETileLayout.FiveByOne:
			return 1;
		case ETileLayout.OneByThree:
		case ETileLayout.TwoByThree:
		case ETileLayout.ThreeByThree:
		case ETileLayout.FourByThree:
		case ETileLayout.FiveByThree:
			return 3;
		case ETileLayout.OneByFour:
		case ETileLayout.TwoByFour:
		case ETileLayout.ThreeByFour:
		case ETileLayout.FourByFour:
		case ETileLayout.FiveByFour:
			return 4;
		case ETileLayout.OneByFive:
		case ETileLayout.TwoByFive:
		case ETileLayout.ThreeByFive:
		case ETileLayout.FourByFive:
		case ETileLayout.FiveByFive:
			return 5;
		}
	}

	/// <summary>
	/// The first word of the layout name gives the column count. Layouts with "Two" as the first word
	/// fall to the default of 2.
	/// </summary>
	private int GetTileLayoutColumnCount()
	{
		switch ((ETileLayout)Persist.TileLayout)
		{
		default:
			return 2;
		case ETileLayout.OneByOne:
		case ETileLayout.OneByTwo:
		case ETileLayout.OneByThree:
		case ETileLayout.OneByFour:
		case ETileLayout.OneByFive:
			return 1;
		case ETileLayout.ThreeByOne:
		case ETileLayout.ThreeByTwo:
		case ETileLayout.ThreeByThree:
		case ETileLayout.ThreeByFour:
		case ETileLayout.ThreeByFive:
			return 3;
		case ETileLayout.FourByOne:
		case ETileLayout.FourByTwo:
		case ETileLayout.FourByThree:
		case ETileLayout.FourByFour:
		case ETileLayout.FourByFive:
			return 4;
		case ETileLayout.FiveByOne:
		case ETileLayout.FiveByTwo:
		case ETileLayout.FiveByThree:
		case ETileLayout.FiveByFour:
		case ETileLayout.FiveByFive:
			return 5;
		}
	}

	/// <summary>
	/// Averages the Low values of every slot that has a file, whether or not it lies inside the
	/// current layout. Tiles with lows 10 and 20 give 15.
	/// </summary>
	private float GetTilesAverageLow()
	{
		int iTileCount = 0;
		float fLowSum = 0f;
		List<Item> tileItems = Persist.TileItems;
		foreach (Item item in tileItems)
		{
			if (!string.IsNullOrEmpty(item.Filespec))
			{
				fLowSum += item.Low;
				iTileCount++;
			}
		}
		return fLowSum / (float)iTileCount;
	}

	/// <summary>
	/// Averages each filed slot's midpoint, which is low plus half the range. Tiles spanning 10 to
	/// 50 and 20 to 80 have midpoints 30 and 50, giving 40.
	/// </summary>
	private float GetTilesAverageMiddle()
	{
		int iTileCount = 0;
		float fMiddleSum = 0f;
		List<Item> tileItems = Persist.TileItems;
		foreach (Item item in tileItems)
		{
			if (!string.IsNullOrEmpty(item.Filespec))
			{
				fMiddleSum += (item.High - item.Low) * 0.5f + item.Low;
				iTileCount++;
			}
		}
		return fMiddleSum / (float)iTileCount;
	}

	/// <summary>
	/// Sums VoidCount across all slots, without checking Filespec or layout.
	/// </summary>
	private long GetTilesTotalVoidCount()
	{
		long lVoidCount = 0L;
		List<Item> tileItems = Persist.TileItems;
		foreach (Item item in tileItems)
		{
			lVoidCount += item.VoidCount;
		}
		return lVoidCount;
	}

	/// <summary>
	/// Returns the preview field for a slot index. Values 1 to 24 pick the matching field; every
	/// other value, 0 included, gives m_cDatamapPreviewTile00.
	/// </summary>
	private Datamap GetTilePreviewDatamap(int iIndex)
	{
		return iIndex switch
		{
			1 => m_cDatamapPreviewTile01, 
			2 => m_cDatamapPreviewTile02, 
			3 => m_cDatamapPreviewTile03, 
			4 => m_cDatamapPreviewTile04, 
			5 => m_cDatamapPreviewTile05, 
			6 => m_cDatamapPreviewTile06, 
			7 => m_cDatamapPreviewTile07, 
			8 => m_cDatamapPreviewTile08, 
			9 => m_cDatamapPreviewTile09, 
			10 => m_cDatamapPreviewTile10, 
			11 => m_cDatamapPreviewTile11, 
			12 => m_cDatamapPreviewTile12, 
			13 => m_cDatamapPreviewTile13, 
			14 => m_cDatamapPreviewTile14, 
			15 => m_cDatamapPreviewTile15, 
			16 => m_cDatamapPreviewTile16, 
			17 => m_cDatamapPreviewTile17, 
			18 => m_cDatamapPreviewTile18, 
			19 => m_cDatamapPreviewTile19, 
			20 => m_cDatamapPreviewTile20, 
			21 => m_cDatamapPreviewTile21, 
			22 => m_cDatamapPreviewTile22, 
			23 => m_cDatamapPreviewTile23, 
			24 => m_cDatamapPreviewTile24, 
			_ => m_cDatamapPreviewTile00, 
		};
	}
}
