using System.ComponentModel;

namespace QUAMERA.HMES.Filter;

// ==================================================================================
// PURPOSE: This filter removes pixels that are too high or low when compared
// to their neighbors.
// ==================================================================================

internal class PixelRemover
{
	// ============================================================
	// public constants
	// ============================================================

	public const float VARIANCE_MINIMUM = 0f;
	/// <summary>
	/// Upper end of the tolerance range. A neighbour that differs from the reference cell by more
	/// than the variance in either direction keeps the pixel.
	/// </summary>
	public const float VARIANCE_MAXIMUM = 50f;
	public const float VARIANCE_DEFAULT = 1f;

	/// <summary>
	/// The window side length grows by two at each step: 3, 5 and then 7 cells.
	/// </summary>
	public enum EPixelSize
	{
		Three,
		Five,
		Seven,
	}
	public const EPixelSize PIXELSIZE_MINIMUM = EPixelSize.Three;
	public const EPixelSize PIXELSIZE_MAXIMUM = EPixelSize.Seven;
	public const EPixelSize PIXELSIZE_DEFAULT = EPixelSize.Three;
	public const int PIXELSIZE_COUNT = 3;

	/// <summary>
	/// The order must follow EPixelSize, because the list position is the window size. Each entry
	/// describes a lone block two cells narrower than its window, since only the outer ring gets
	/// compared.
	/// </summary>
	public static string[] PixelSizeList =
	{
		"Remove 1x1 lone pixels",
		"Remove up to 3x3 lone pixels",
		"Remove up to 5x5 lone pixels",
	};

	/// <summary>
	/// These are the number of cells in each square window. The scratch buffer is sized for the
	/// largest one.
	/// </summary>
	private const int THREECELLSIZE = 9;
	private const int FIVECELLSIZE = 25;
	private const int SEVENCELLSIZE = 49;
	/// <summary>
	/// These are the number of outer-ring cells, 4*(n-1). For example, a 5x5 window gives 4*4 = 16.
	/// Each count must equal the length of its index table.
	/// </summary>
	private const int THREEBYTHREE_INDEX_COUNT = 8;
	private const int FIVEBYFIVE_INDEX_COUNT = 16;
	private const int SEVENBYSEVEN_INDEX_COUNT = 24;

	// Index 4 is the center cell, which we don't want to check or get
	private int[] m_iaThreeByThreeIndexes =
	{
		0, 1, 2,
		3, 5,
		6, 7, 8,
	};

	// Only the outer ring of the 5x5 cell is checked
	private int[] m_iaFiveByFiveIndexes =
	{
		0, 1, 2, 3, 4,
		5, 9,
		10, 14,
		15, 19,
		20, 21, 22, 23, 24,
	};

	// Only the outer ring of the 7x7 cell is checked
	private int[] m_iaSevenBySevenIndexes =
	{
		0, 1, 2, 3, 4, 5, 6,
		7, 13,
		14, 20,
		21, 27,
		28, 34,
		35, 41,
		42, 43, 44, 45, 46, 47, 48,
	};

	/// <summary>
	/// This works in place on the heightmap, row by row, so cells written earlier affect windows
	/// read later in the scan. It always returns true.
	/// </summary>
	public bool Execute(
		Datamap cDatamap,
		EPixelSize ePixelSize,
		float fVariance,
		BackgroundWorker cBackgroundWorker)
	{
		int x;
		int y;
	    int dx;
		int dy;
		int min_dx;
		int max_dx;
		int min_dy;
		int max_dy;
		int i;
		int
			DatamapWidth;
		int
			DatamapLength;
		int tx;
		int ty;
		float fbase;
		float a;
		float fsum;
		float[] iaPixelSizes = new float[SEVENCELLSIZE];
		float[][]
			DatamapArray;
		bool all_different;

		DatamapArray =
			cDatamap.Array;

		DatamapWidth =
			cDatamap.Width;

		DatamapLength =
			cDatamap.Length;

		// An unknown size falls back to the 3x3 window, so the window bounds are always set.
		switch (ePixelSize)
		{
			case EPixelSize.Three:
				min_dx = -1;
				max_dx = 1;
			min_dy = -1;
			max_dy = 1;
				break;

			case EPixelSize.Five:
				min_dx = -2;
				max_dx = 2;
			min_dy = -2;
			max_dy = 2;
				break;

			case EPixelSize.Seven:
				min_dx = -3;
				max_dx = 3;
			min_dy = -3;
			max_dy = 3;
				break;

			default:
				min_dx = -1;
				max_dx = 1;
			min_dy = -1;
			max_dy = 1;
				break;
		}
	
		// This initialization is necessary to report accurate progress
		QUAMERA.HMES.BackgroundWorkerProgress.Report.
			SetReportProgressInterval(DatamapLength);

		for (y = 0; y < DatamapLength; ++y)
		{
			for (x = 0; x < DatamapWidth; ++x)
			{
				// Cells are stored row-major within the window, so ring index k corresponds to (k
				// / n, k % n) for a window of side n.
				i = 0;

				for (dy = min_dy; dy <= max_dy; ++dy)
				{
					for (dx = min_dx; dx <= max_dx; ++dx)
					{
						tx = x + dx;
						ty = y + dy;

						// Edges are clamped, so neighbours outside the map repeat the nearest
						// border cell. Border pixels can therefore still qualify, though their
						// rings contain duplicates.
						if (tx < 0)
							tx = 0;
						if (tx >= DatamapWidth)
							tx = DatamapWidth - 1;

						if (ty < 0)
							ty = 0;
						if (ty >= DatamapLength)
							ty = DatamapLength - 1;

						iaPixelSizes[i] =
							DatamapArray[ty][tx];
						++i;
					}
				}
				
				switch(ePixelSize)
				{
					case EPixelSize.Three:
						fsum = 0f;
						// The top-left cell is the reference, and every ring cell must lie within
						// fBase ± variance. With a variance of 0, the ring must be perfectly flat.
						fbase = iaPixelSizes[0];
						all_different = true;
					for(i = 0; i < THREEBYTHREE_INDEX_COUNT; ++i)
					{
							a = iaPixelSizes[m_iaThreeByThreeIndexes[i]]; // Add up all pixels
							fsum += a;
                            if (a > fbase + fVariance) // If any pixel is MORE than X
                            {
                                all_different = false;
								break;
							}
							else
								if (a < fbase - fVariance) // Or LESS than X, just quit now
							{
								all_different = false;
								break;
							}
						}
						// The continue jumps to the next x, and the break at the end of the case
						// is never reached on this path.
						if(all_different == false)
							continue;

					// The sum is complete only when no break occurred, so dividing by the full
					// ring count gives the ring mean. Only the centre cell is replaced.
					fsum /= (float)THREEBYTHREE_INDEX_COUNT;
					DatamapArray[y][x] =
						fsum;
						break;

					case EPixelSize.Five:
						fsum = 0f;
						fbase = iaPixelSizes[0];
						all_different = true;
						for (i = 0; i < FIVEBYFIVE_INDEX_COUNT; ++i)
						{
							a = iaPixelSizes[m_iaFiveByFiveIndexes[i]]; // Add up all pixels
							fsum += a;
                            if (a > fbase + fVariance) // If any pixel is MORE than X
                            {
                                all_different = false;
								break;
							}
							else
								if (a < fbase - fVariance) // Or LESS than X, just quit now
							{
								all_different = false;
								break;
							}
						}
						if(all_different == false)
							continue;

					fsum /= (float)FIVEBYFIVE_INDEX_COUNT;
						// With a 5x5 window, the whole inner 3x3 block is set to the ring mean.
						// The bounds check is needed because writes, unlike reads, are not
						// clamped.
						for (dy = -1; dy <= 1; ++dy)
					{
						for (dx = -1; dx <= 1; ++dx)
						{
							tx = x + dx;
							ty = y + dy;
							if (tx >= 0 && tx < DatamapWidth
								&& ty >= 0 && ty < DatamapLength)
							{
								DatamapArray[ty][tx] =
									fsum;
							}
						}
					}
						break;

					case EPixelSize.Seven:
						fsum = 0f;
						fbase = iaPixelSizes[0];
						all_different = true;
						for (i = 0; i < SEVENBYSEVEN_INDEX_COUNT; ++i)
						{
							a = iaPixelSizes[m_iaSevenBySevenIndexes[i]]; // Add up all pixels
							fsum += a;
                            if (a > fbase + fVariance) // If any pixel is MORE than X
                            {
                                all_different = false;
								break;
							}
							else
								if (a < fbase - fVariance) // Or LESS than X, just quit now
							{
								all_different = false;
								break;
							}
						}
						// This uses an if block instead of continue, and it behaves the same way.
						// The inner 5x5 block is overwritten.
						if (all_different)
					{
						fsum /= (float)SEVENBYSEVEN_INDEX_COUNT;
							for (dy = -2; dy <= 2; ++dy)
						{
							for (dx = -2; dx <= 2; ++dx)
							{
								tx = x + dx;
								ty = y + dy;
								if (tx >= 0 && tx < DatamapWidth
									&& ty >= 0 && ty < DatamapLength)
								{
									DatamapArray[ty][tx] =
										fsum;
								}
							}
						}
					}
						break;
				}
			}

			// This is the real place where progress of this filters is reported.
			QUAMERA.HMES.BackgroundWorkerProgress.Report.
				ReportProgress(y, cBackgroundWorker);
		}

		// Properties derived from the heights are recomputed after editing.
		cDatamap.CalculateProperties();

		return true;
	}
}
