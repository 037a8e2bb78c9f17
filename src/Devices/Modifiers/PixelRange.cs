using System.ComponentModel;

namespace QUAMERA.HMES.Devices.Modifiers;

/// <summary>
/// De-noise by pixel range: every pixel is held inside the range of its eight neighbours, so a
/// lone spike is cut down to its highest neighbour and a lone pit is filled up to its lowest,
/// while slopes, ridges and valleys (which lie inside their neighbours' range) stay as they are.
/// </summary>
internal class PixelRange
{
	/// <summary>
	/// Reads the original heights and writes the result after the scan, so the order of the scan
	/// does not matter. Returns false for a null or empty datamap.
	/// </summary>
	public bool Execute(Datamap cDatamap, BackgroundWorker cBackgroundWorker)
	{
		if (Datamap.IsNullOrEmpty(cDatamap))
		{
			return false;
		}

		int width = cDatamap.Width;
		int length = cDatamap.Length;
		float[][] source = cDatamap.Array;
		float[][] result = new float[length][];

		QUAMERA.HMES.BackgroundWorkerProgress.Report.SetReportProgressInterval(length);

		for (int y = 0; y < length; ++y)
		{
			result[y] = new float[width];

			for (int x = 0; x < width; ++x)
			{
				float low = float.MaxValue;
				float high = float.MinValue;

				// Neighbours outside the map are left out, so a corner pixel has three.
				for (int dy = -1; dy <= 1; ++dy)
				{
					int ty = y + dy;
					if (ty < 0 || ty >= length)
					{
						continue;
					}

					for (int dx = -1; dx <= 1; ++dx)
					{
						int tx = x + dx;
						if ((dx == 0 && dy == 0) || tx < 0 || tx >= width)
						{
							continue;
						}

						float a = source[ty][tx];
						if (a < low)
						{
							low = a;
						}
						if (a > high)
						{
							high = a;
						}
					}
				}

				float value = source[y][x];

				// A 1x1 map has no neighbours and keeps its value.
				if (low <= high)
				{
					if (value < low)
					{
						value = low;
					}
					else if (value > high)
					{
						value = high;
					}
				}

				result[y][x] = value;
			}

			QUAMERA.HMES.BackgroundWorkerProgress.Report.ReportProgress(y, cBackgroundWorker);
			if (BackgroundWorkerx.CancellationPending(cBackgroundWorker))
			{
				return false;
			}
		}

		for (int y = 0; y < length; ++y)
		{
			System.Array.Copy(result[y], source[y], width);
		}

		cDatamap.CalculateProperties();
		return true;
	}
}
