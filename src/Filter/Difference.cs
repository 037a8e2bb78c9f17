/*
 * Subtracts the second source from the first, element by element, and writes the result to the
 * output only where it is greater than a strength threshold clamped to 0..100. Where it is not,
 * the output keeps whatever it held before. One set of methods handles Datamap grids indexed as
 * Array[y][x], and another handles flat float arrays. Each public Execute asks Scaling whether the
 * size warrants threading, then calls the serial _S version or the threaded _T version. The
 * threaded versions create one worker per strip, start them all and join them all, so the output
 * is complete when they return.
 */
using System.Threading;

namespace QUAMERA.HMES.Filter;

// ==================================================================================
// PURPOSE: This filter subtracts the Difference between two Darrays.
// ==================================================================================

internal static class Difference
{
	// ============================================================
	// public constants
	// ============================================================

	public const int STRENGTH_MINIMUM = 0;
	/// <summary>
	/// Threshold range used by every clamp below: a requested strength of 150 becomes 100, and -5
	/// becomes 0.
	/// </summary>
	public const int STRENGTH_MAXIMUM = 100;
	public const int STRENGTH_DEFAULT = 0;

	// ============================================================
	// private classes
	// ============================================================

	private class TDDifference // Datamap Difference
	{
		/// <summary>
		/// Created by the constructor with Execute as its entry point; Execute_T starts it and then
		/// joins it.
		/// </summary>
		private Thread
			m_oThread; // Processing thread
		private Datamap
			m_cDatamap1; // Source 1
		private Datamap
			m_cDatamap2; // Source 2
		private Datamap
			m_cDatamapOutput; // Destination
		private float
			m_fStrength;
		/// <summary>
		/// Row range for this worker: the start row is included and the end row is excluded.
		/// </summary>
		private int
			m_iStripLineStart;
		private int
			m_iStripLineEnd;

		public Thread Thread
		{
			get => m_oThread;
		}
		public Datamap Datamap1
		{
			set => m_cDatamap1 = value;
		}
		public Datamap Datamap2 { set => m_cDatamap2 = value; }
		public Datamap DatamapOutput { set => m_cDatamapOutput = value; }
		public float Strength { set => m_fStrength = value; }
		public int StripLineStart { set => m_iStripLineStart = value; }
		public int StripLineEnd { set => m_iStripLineEnd = value; }

		public TDDifference() =>
			m_oThread = new Thread(Execute);

		/// <summary>
		/// Covers every column of the rows in this strip. For example, with a strength of 5,
		/// sources 30 and 10 give 20, which is written; sources 10 and 12 give -2, which leaves
		/// that output cell untouched.
		/// </summary>
		public void Execute()
		{
			int x;
			int y;
			// The width comes from the first source only, but the second source and the output are
			// read and written at the same x and y.
			int
				DatamapWidth = m_cDatamap1.Width;
			float
				fDifference;

			for (y = m_iStripLineStart; y < m_iStripLineEnd; ++y)
			{
				for (x = 0; x < DatamapWidth; ++x)
				{
					fDifference =
						m_cDatamap1.Array[y][x] - m_cDatamap2.Array[y][x];
					if (fDifference > m_fStrength)
					{
						m_cDatamapOutput.Array[y][x] =
							fDifference;
					}
				}
			}
		}
	}
	private class TFDifference // Float Array Difference
	{
		private Thread
			m_oThread; // Processing thread
		private float[]
			m_faArray1; // Source
		private float[]
			m_faArray2;
		private float[]
			m_faOutput; // Destination
		private int
			m_iStripStart;
		private int
			m_iStripEnd;
		private float
			m_fStrength;

		public Thread Thread
		{
			get => m_oThread;
		}
		public float[] Array1 { set => m_faArray1 = value; }
		public float[] Array2 { set => m_faArray2 = value; }
		public float[] Output { set => m_faOutput = value; }
		public int StripStart { set => m_iStripStart = value; }
		public int StripEnd { set => m_iStripEnd = value; }
		public float Strength { set => m_fStrength = value; }

		public TFDifference() =>
				m_oThread = new Thread(Execute);

		/// <summary>
		/// Same rule as the Datamap worker, applied to flat indices from StripStart (included) to
		/// StripEnd (excluded).
		/// </summary>
		public void Execute()
		{
			int
				i;
			float
				fDifference;

			for (i = m_iStripStart; i < m_iStripEnd; ++i)
			{
				fDifference =
					m_faArray1[i] - m_faArray2[i];
				if (fDifference > m_fStrength)
				{
					m_faOutput[i] =
						fDifference;
				}
			}
		}
	}

	// ============================================================
	// public methods
	// ============================================================

	public static bool Execute(
		Datamap cDatamap1,
		Datamap cDatamap2,
		Datamap cDatamapOutput,
		float fStrength)
	{
		if (Datamap.IsNullOrEmpty(cDatamap1))
			return false;
		if (Datamap.IsNullOrEmpty(cDatamap2))
			return false;
		if (Datamap.IsNullOrEmpty(cDatamapOutput))
			return false;

		// The choice depends on both the width and the row count of the first source.
		if (Scaling.DoUseThreadMethod(
				cDatamap1.Width, cDatamap1.Length) == false)
		{
			return Execute_S(
				cDatamap1, cDatamap2, cDatamapOutput, fStrength);
		}

		return Execute_T(
			cDatamap1, cDatamap2, cDatamapOutput, fStrength);
	}
	public static bool Execute_S(
		Datamap cDatamap1,
		Datamap cDatamap2,
		Datamap cDatamapOutput,
		float fStrength)
	{
		int x;
		int y;
		int
			DatamapWidth;
		int
			DatamapLength;
		float
			fDifference;

		if (Datamap.IsNullOrEmpty(cDatamap1))
			return false;
		if (Datamap.IsNullOrEmpty(cDatamap2))
			return false;
		if (Datamap.IsNullOrEmpty(cDatamapOutput))
			return false;

		{
			// Clamping here means a value above 100 or below 0 never reaches the comparison, so a
			// negative difference is never written.
			fStrength =
				Numberx.Clamp(
					fStrength,
					STRENGTH_MINIMUM,
					STRENGTH_MAXIMUM);

			DatamapWidth =
				cDatamap1.Width;
			DatamapLength =
				cDatamap1.Length;
			// The row count and width come from the first datamap; the other two are indexed with
			// the same bounds.
			for (y = 0; y < DatamapLength; ++y)
			{
				for (x = 0; x < DatamapWidth; ++x)
				{
					fDifference =
						cDatamap1.Array[y][x] - cDatamap2.Array[y][x];
					if (fDifference > fStrength)
					{
						cDatamapOutput.Array[y][x] =
							fDifference;
					}
				}
			}
		}

		return true;
	}
	public static bool Execute_T(
		Datamap cDatamap1,
		Datamap cDatamap2,
		Datamap cDatamapOutput,
		float fStrength)
	{
		int i;

		if (Datamap.IsNullOrEmpty(cDatamap1))
			return false;
		if (Datamap.IsNullOrEmpty(cDatamap2))
			return false;
		if (Datamap.IsNullOrEmpty(cDatamapOutput))
			return false;

		{
			// Clamping happens once, before any worker is created, so every worker compares
			// against the same bounded value.
			fStrength =
				Numberx.Clamp(
					fStrength,
					STRENGTH_MINIMUM,
					STRENGTH_MAXIMUM);

			// Called before the per-index ArrayThreadStripLineStart and ArrayThreadStripLineEnd
			// queries below; its return value decides how many workers are created.
			int ThreadCount =
				Scaling.
					CalculateArrayThreadStripProperties(
						cDatamap1.Length);

			TDDifference[]
				TDDifference = new TDDifference[ThreadCount];

			// We need to instantiate every single object before
			// we do anything with any of them.
			for (i = 0; i < ThreadCount; ++i)
			{
				TDDifference[i] = new TDDifference();
				TDDifference[i].Datamap1 = cDatamap1;
				TDDifference[i].Datamap2 = cDatamap2;
				TDDifference[i].DatamapOutput = cDatamapOutput;
				TDDifference[i].Strength = fStrength;
				TDDifference[i].StripLineStart =
					Scaling.ArrayThreadStripLineStart(i);
				TDDifference[i].StripLineEnd =
					Scaling.ArrayThreadStripLineEnd(i);
			}

			// Let the threads loose
			for (i = 0; i < ThreadCount; ++i)
			{
				// Starting only begins after every worker has been fully configured in the loop
				// above.
				TDDifference[i].Thread.Start();
			}

			// Wait for the threads to finish
			for (i = 0; i < ThreadCount; ++i)
			{
				// Joining every thread before returning true is what lets the caller read a
				// finished output; returning earlier would expose partly written rows.
				TDDifference[i].Thread.Join();
			}
		}

		return true;
	}
	public static bool Execute(
		float[] faArray1,
		float[] faArray2,
		float[] faOutput,
		float fStrength)
	{
		// The decision is based on the first array's length only.
		if (Scaling.DoUseThreadMethod(faArray1.Length) == false)
		{
			return
				Execute_S(
					faArray1,
					faArray2,
					faOutput,
					fStrength);
		}

		return
			Execute_T(
				faArray1,
				faArray2,
				faOutput,
				fStrength);
	}
	public static bool Execute_S(
		float[] faArray1,
		float[] faArray2,
		float[] faOutput,
		float fStrength)
	{
		int i;
		int ArrayLength;
		float fDifference;

		// A null or zero-length input or output makes the method return false without writing
		// anything.
		if (faArray1 == null)
			return false;
		if (faArray1.Length == 0)
			return false;
		if (faArray2 == null)
			return false;
		if (faArray2.Length == 0)
			return false;
		if (faOutput == null)
			return false;
		if (faOutput.Length == 0)
			return false;

		fStrength =
			Numberx.Clamp(
				fStrength,
				STRENGTH_MINIMUM,
				STRENGTH_MAXIMUM);

		// The loop runs over the first array's length, and the second array and the output are
		// indexed with the same i.
		ArrayLength =
			faArray1.Length;
		for (i = 0; i < ArrayLength; ++i)
		{
			fDifference =
				faArray1[i] - faArray2[i];
			if (fDifference > fStrength)
			{
				faOutput[i] =
					fDifference;
			}
		}

		return true;
	}
	public static bool Execute_T(
		float[] faArray1,
		float[] faArray2,
		float[] faOutput,
		float fStrength)
	{
		int i;

		if (faArray1 == null)
			return false;
		if (faArray1.Length == 0)
			return false;
		if (faArray2 == null)
			return false;
		if (faArray2.Length == 0)
			return false;
		if (faOutput == null)
			return false;
		if (faOutput.Length == 0)
			return false;

		fStrength =
			Numberx.Clamp(
				fStrength,
				STRENGTH_MINIMUM,
				STRENGTH_MAXIMUM);

		{
			// Thread count and strips are based on the first array's length, with each element
			// treated as one line.
			int ThreadCount =
				Scaling.
					CalculateArrayThreadStripProperties(faArray1.Length);

			TFDifference[]
				TFDifference = new TFDifference[ThreadCount];

			// We need to instantiate every single object before
			// we do anything with any of them.
			for (i = 0; i < ThreadCount; ++i)
			{
				TFDifference[i] = new TFDifference();
				TFDifference[i].Array1 = faArray1;
				TFDifference[i].Array2 = faArray2;
				TFDifference[i].Output = faOutput;
				TFDifference[i].Strength = fStrength;
				// The line-strip bounds from Scaling are used directly as element indices in the
				// flat array.
				TFDifference[i].StripStart =
					Scaling.ArrayThreadStripLineStart(i);
				TFDifference[i].StripEnd =
					Scaling.ArrayThreadStripLineEnd(i);
			}

			// Let the threads loose
			for (i = 0; i < ThreadCount; ++i)
			{
				TFDifference[i].Thread.Start();
			}

			// Wait for the threads to finish
			for (i = 0; i < ThreadCount; ++i)
			{
				// Each join waits for its worker, so true is returned only after all strips have
				// been written.
				TFDifference[i].Thread.Join();
			}
		}

		return true;
	}
}
