/*
 * Covers a datamap with a grid of resampled copies of a second map. Execute clamps the grid
 * counts, resamples the tile source once for each distinct cell size, and copies each result into
 * every cell of that size. It uses one static Resample instance and one scratch map that is
 * reallocated for each size. CalculateProperties runs once, after all cells are filled.
 */
namespace QUAMERA.HMES.Generator.Texture
{
	using System.Xml.Serialization;
	using QUAMERA.HMES;

	internal class Tile
	{
		public const int TILE_COUNT_MINIMUM = 1;
		public const int TILE_COUNT_MAXIMUM = 100;
		public const int TILE_COUNT_DEFAULT = 2;

		private static QUAMERA.HMES.Modifier.Resample m_cResample = new QUAMERA.HMES.Modifier.Resample();

		public void Execute(Datamap cDatamap, Datamap cTilemap, int iTileCountX, int iTileCountY)
		{
			if (Datamap.IsNullOrEmpty(cDatamap))
			{
				return;
			}
			if (Datamap.IsNullOrEmpty(cTilemap))
			{
				return;
			}

			if (iTileCountX < TILE_COUNT_MINIMUM)
			{
				iTileCountX = TILE_COUNT_MINIMUM;
			}
			if (iTileCountX > TILE_COUNT_MAXIMUM)
			{
				iTileCountX = TILE_COUNT_MAXIMUM;
			}
			if (iTileCountY < TILE_COUNT_MINIMUM)
			{
				iTileCountY = TILE_COUNT_MINIMUM;
			}
			if (iTileCountY > TILE_COUNT_MAXIMUM)
			{
				iTileCountY = TILE_COUNT_MAXIMUM;
			}

			int a;
			int b;

			Datamap cResampleMap = new Datamap();

			int iWidth = cDatamap.Width;
			int iLength = cDatamap.Length;
			// Cell sizes are the width and length divided by the counts, truncated, and the last
			// column and row take the remainder. Width 100 in 3 columns gives cells 33 wide and a
			// last column 34 wide.
			int iWidthSplit = (int)((double)iWidth / (double)iTileCountX);
			int iLengthSplit = (int)((double)iLength / (double)iTileCountY);
			int iWidthLast;
			int iLengthLast;
			if (iWidth % iTileCountX == 0)
			{
				iWidthLast = iWidthSplit;
			}
			else
			{
				iWidthLast = iWidth - iWidthSplit * (iTileCountX - 1);
			}
			if (iLength % iTileCountY == 0)
			{
				iLengthLast = iLengthSplit;
			}
			else
			{
				iLengthLast = iLength - iLengthSplit * (iTileCountY - 1);
			}

			// A 1 by 1 grid resamples straight to the full map size.
			if (iTileCountX == 1 && iTileCountY == 1)
			{
				// A failed allocation or resample returns without calling CalculateProperties, and
				// any cells already copied stay in the map.
				if (cResampleMap.Allocate(iWidth, iLength) == false)
				{
					return;
				}
				if (m_cResample.Execute(cTilemap, cResampleMap, QUAMERA.HMES.Modifier.Resample.EQuality.Normal, null) == false)
				{
					return;
				}

				cDatamap.Copy(cResampleMap);
			}
			else
			{
				if (cResampleMap.Allocate(iWidthSplit, iLengthSplit) == false)
				{
					return;
				}
				if (m_cResample.Execute(cTilemap, cResampleMap, QUAMERA.HMES.Modifier.Resample.EQuality.Normal, null) == false)
				{
					return;
				}
				// Fills every cell except the last column and row. When a count is 1, this loop
				// copies nothing and the edge and corner passes cover the map.
				for (b = 0; b < (iTileCountY - 1); b++)
				{
					for (a = 0; a < (iTileCountX - 1); a++)
					{
						cResampleMap.CopyRegion(0, 0, iWidthSplit, iLengthSplit, a * iWidthSplit, b * iLengthSplit, cDatamap);
					}
				}

				// right
				if (cResampleMap.Allocate(iWidthLast, iLengthSplit) == false)
				{
					return;
				}
				if (m_cResample.Execute(cTilemap, cResampleMap, QUAMERA.HMES.Modifier.Resample.EQuality.Normal, null) == false)
				{
					return;
				}
				// The right column, the bottom row and the corner each get their own resample at
				// their exact size, so those cells are stretched to fit rather than cropped.
				for (b = 0; b < (iTileCountY - 1); b++)
				{
					cResampleMap.CopyRegion(0, 0, iWidthLast, iLengthSplit, iWidth - iWidthLast, b * iLengthSplit, cDatamap);
				}

				// bottom
				if (cResampleMap.Allocate(iWidthSplit, iLengthLast) == false)
				{
					return;
				}
				if (m_cResample.Execute(cTilemap, cResampleMap, QUAMERA.HMES.Modifier.Resample.EQuality.Normal, null) == false)
				{
					return;
				}
				for (a = 0; a < (iTileCountX - 1); a++)
				{
					cResampleMap.CopyRegion(0, 0, iWidthSplit, iLengthLast, a * iWidthSplit, iLength - iLengthLast, cDatamap);
				}

				// bottom right
				if (cResampleMap.Allocate(iWidthLast, iLengthLast) == false)
				{
					return;
				}
				if (m_cResample.Execute(cTilemap, cResampleMap, QUAMERA.HMES.Modifier.Resample.EQuality.Normal, null) == false)
				{
					return;
				}
				cResampleMap.CopyRegion(0, 0, iWidthLast, iLengthLast, iWidth - iWidthLast, iLength - iLengthLast, cDatamap);
			}

			cDatamap.CalculateProperties();
		}
	}
}
