/*
 * Resizes a Datamap, a grid of float values addressed as Array[row][column], to a new width and
 * length by one of three methods: nearest neighbour, bilinear interpolation, or separable
 * filtering with a chosen kernel. Execute maps a quality level to a method (Fast to nearest
 * neighbour, High to cubic convolution, Best to Lanczos8, anything else to bilinear) and then
 * calls CalculateProperties on the result. Each method has two forms: one fills a target the
 * caller has already allocated, and an in-place form allocates a temporary target, fills it and
 * hands it to the source through Clone. Nearest neighbour and bilinear run either on one thread
 * or, when Scaling.DoUseThreadMethod says so, on worker threads that each fill one strip of target
 * rows while only reading the source. Progress goes through BackgroundWorkerProgress.Report with
 * the optional BackgroundWorker.
 */
using System;
using System.ComponentModel;
using QUAMERA.HMES;

namespace QUAMERA.HMES.Modifier
{
	class Resample
	{
		#region Constants
		/// <summary>
		/// Bounds that the in-place Execute overload clamps requested width and length into; the
		/// static in-place resamplers clamp to 0 and DIMENSION_MAXIMUM instead.
		/// </summary>
		public const	int						DIMENSION_MINIMUM				=		2;
		public const	int						DIMENSION_MAXIMUM				=	1000000;
		public const	int						DIMENSION_DEFAULT				=		2;

		/// <summary>
		/// Ends of EQuality used as clamp bounds; QUALITY_COUNT equals the number of EQuality
		/// values and the number of entries in QualityList.
		/// </summary>
		public const	EQuality				QUALITY_MINIMUM					=	EQuality.Fast;
		public const	EQuality				QUALITY_MAXIMUM					=	EQuality.Best;
		public const	EQuality				QUALITY_DEFAULT					=	EQuality.Normal;
		public const	int						QUALITY_COUNT					=	4;

		private	const	int						SIZEOF_FILTERWINDOW				=	12;
		private	const	int						SIZEOF_FILTERWINDOWENTRY		=	12;
		#endregion
		#region Enumerated Types
		/// <summary>
		/// Ordered from cheapest to most expensive; Execute compares values with &lt; and &gt;, so
		/// declaration order is part of the clamping rule.
		/// </summary>
		public enum EQuality
		{
			Fast,
			Normal,
			High,
			Best
		}

		/// <summary>
		/// Kernel choices for Filter; the numeric value of each member indexes m_daFilterRadius, so
		/// adding or reordering members needs a matching change to that table.
		/// </summary>
		public enum EFilterType
		{
			Box,
			Cosine,
			Hermite,
			Triangle,
			Bell,
			Quadratic,
			QuadraticBSpline,
			CatmullRom,
			CubicBSpline,
			Mitchell,
			CubicConvolution,
			Lanczos3,
			Lanczos8
		}
		#endregion
		#region Structures
		/// <summary>
		/// Precomputed taps for one output sample along one axis: p has room for the widest
		/// possible support, n counts how many leading entries are filled, and wsum is their total,
		/// used to normalise the weighted sum.
		/// </summary>
		private struct FilterWindow
		{
			public	int									n;
			public	FilterWindowEntry[]					p;
			public	double								wsum;
		}

		/// <summary>
		/// One tap of a window: a source index along the axis being filtered and the kernel weight
		/// applied to it; only nonzero weights are stored.
		/// </summary>
		private struct FilterWindowEntry
		{
			public	int			pixel;
			public	double		weight;
		}
		#endregion
		#region Public Methods
		/// <summary>
		/// Resamples into a caller-supplied target whose size sets the output size. Returns false
		/// when either map is null or empty; equal sizes give a plain Copy and skip
		/// CalculateProperties.
		/// </summary>
		public	bool		Execute(Datamap cSourceDatamap, Datamap cTargetDatamap,
										EQuality eQuality, BackgroundWorker cBackgroundWorker = null)
		{
			if (Datamap.IsNullOrEmpty(cSourceDatamap))
			{
				return false;
			}
			if (Datamap.IsNullOrEmpty(cTargetDatamap))
			{
				return false;
			}

			// Out-of-range enum values are clamped, so a cast integer such as -1 selects Fast and
			// 7 selects Best.
			if (eQuality < 0)
			{
				eQuality = EQuality.Fast;
			}
			if (eQuality > EQuality.Best)
			{
				eQuality = EQuality.Best;
			}

			if (cSourceDatamap.AreDimensionsEqual(cTargetDatamap))
			{
				cTargetDatamap.Copy(cSourceDatamap);
				return true;
			}

			// The default label sits between cases, but C# switch order does not matter; after
			// clamping it only catches Normal.
			switch (eQuality)
			{
				case EQuality.Fast:
					NearestNeighbor(cSourceDatamap, cTargetDatamap, cBackgroundWorker);
					break;
				default:
					Bilinear(cSourceDatamap, cTargetDatamap, cBackgroundWorker);
					break;
				case EQuality.High:
					Filter(cSourceDatamap, cTargetDatamap, EFilterType.CubicConvolution, cBackgroundWorker);
					break;
				case EQuality.Best:
					Filter(cSourceDatamap, cTargetDatamap, EFilterType.Lanczos8, cBackgroundWorker);
					break;
			}

			// Refreshes the target's derived properties after its values have been replaced by
			// whichever method ran.
			cTargetDatamap.CalculateProperties();

			return true;
		}

		/// <summary>
		/// In-place variant: the requested size is clamped to DIMENSION_MINIMUM..DIMENSION_MAXIMUM,
		/// e.g. 1 x 2000000 becomes 2 x 1000000, and cDatamap receives the resampled values.
		/// </summary>
		public	bool		Execute(Datamap cDatamap, int iNewWidth, int iNewLength,
										EQuality eQuality, BackgroundWorker cBackgroundWorker = null)
		{
			if (Datamap.IsNullOrEmpty(cDatamap))
			{
				return false;
			}

			if (iNewWidth < DIMENSION_MINIMUM)
			{
				iNewWidth = DIMENSION_MINIMUM;
			}
			if (iNewWidth > DIMENSION_MAXIMUM)
			{
				iNewWidth = DIMENSION_MAXIMUM;
			}
			if (iNewLength < DIMENSION_MINIMUM)
			{
				iNewLength = DIMENSION_MINIMUM;
			}
			if (iNewLength > DIMENSION_MAXIMUM)
			{
				iNewLength = DIMENSION_MAXIMUM;
			}
			if (eQuality < 0)
			{
				eQuality = EQuality.Fast;
			}
			if (eQuality > EQuality.Best)
			{
				eQuality = EQuality.Best;
			}

			// Same size needs no work and leaves the map and its properties untouched.
			if (cDatamap.AreDimensionsEqual(iNewWidth, iNewLength))
			{
				return true;
			}

			switch (eQuality)
			{
				case EQuality.Fast:
					NearestNeighbor(cDatamap, iNewWidth, iNewLength, cBackgroundWorker);
					break;
				default:
					Bilinear(cDatamap, iNewWidth, iNewLength, cBackgroundWorker);
					break;
				case EQuality.High:
					Filter(cDatamap, iNewWidth, iNewLength, EFilterType.CubicConvolution, cBackgroundWorker);
					break;
				case EQuality.Best:
					Filter(cDatamap, iNewWidth, iNewLength, EFilterType.Lanczos8, cBackgroundWorker);
					break;
			}

			cDatamap.CalculateProperties();

			return true;
		}

		/// <summary>
		/// Allocates a temporary map of the target size, fills it by bilinear interpolation and
		/// passes it to the source's Clone, so the caller keeps the same Datamap object. Sizes are
		/// clamped to 0..DIMENSION_MAXIMUM here, not to DIMENSION_MINIMUM.
		/// </summary>
		public static bool		Bilinear(Datamap cDatamapSource, int iTargetWidth, int iTargetLength, BackgroundWorker cBackgroundWorker)
		{
			if (Datamap.IsNullOrEmpty(cDatamapSource))
			{
				return false;
			}

			if (iTargetWidth < 0)
			{
				iTargetWidth = 0;
			}
			if (iTargetWidth > DIMENSION_MAXIMUM)
			{
				iTargetWidth = DIMENSION_MAXIMUM;
			}
			if (iTargetLength < 0)
			{
				iTargetLength = 0;
			}
			if (iTargetLength > DIMENSION_MAXIMUM)
			{
				iTargetLength = DIMENSION_MAXIMUM;
			}

			if (cDatamapSource.Width == iTargetWidth && cDatamapSource.Length == iTargetLength)
			{
				return true;
			}

			Datamap cDatamapTarget = new Datamap();
			// On allocation failure an error is recorded with ErrorManager and false is returned
			// before the source is changed.
			if (!cDatamapTarget.Allocate(iTargetWidth, iTargetLength))
			{
				ErrorManager.SetError(Properties.Resources.z_Error_AllocateMemoryBufferError);
				return false;
			}

			if (!Bilinear(cDatamapSource, cDatamapTarget, cBackgroundWorker))
			{
				return false;
			}

			// Clone runs before Release, so the temporary map is released only after the source
			// has been given it.
			cDatamapSource.Clone(cDatamapTarget);

			cDatamapTarget.Release();
			cDatamapTarget = null;

			return true;
		}

		/// <summary>
		/// Picks a single-threaded or strip-threaded pass; the choice depends only on the source
		/// size. Equal sizes copy the source into the target instead of interpolating.
		/// </summary>
		public static bool		Bilinear(Datamap cDatamapSource, Datamap cDatamapTarget, BackgroundWorker cBackgroundWorker)
		{
			if (Datamap.IsNullOrEmpty(cDatamapSource))
			{
				return false;
			}
			if (Datamap.IsNullOrEmpty(cDatamapTarget))
			{
				return false;
			}

			if (cDatamapSource.Width == cDatamapTarget.Width && cDatamapSource.Length == cDatamapTarget.Length)
			{
				cDatamapTarget.Copy(cDatamapSource);
				return true;
			}

			if (!Scaling.DoUseThreadMethod(cDatamapSource.Width, cDatamapSource.Length))
			{
				return	Bilinear_S(cDatamapSource, cDatamapTarget, cBackgroundWorker);
			}

			return Bilinear_T(cDatamapSource, cDatamapTarget, cBackgroundWorker);
		}

		/// <summary>
		/// Maps each target cell back into source space by scaling with the source/target size
		/// ratio, then blends the four surrounding source cells. Example: source width 4, target
		/// width 8, ratio 0.5; target x 3 gives 1.5, so X1 is 1, X2 is 2, dDX is 0.5, an even blend
		/// of columns 1 and 2.
		/// </summary>
		private	static	bool	Bilinear_S(Datamap cDatamapSource, Datamap cDatamapTarget, BackgroundWorker cBackgroundWorker)
		{
			int			iTargetX, iTargetY;			// Positions in target datamap
			float		fTargetZ;					// Resampled target value

			int			iSourceX1, iSourceY1;		// Positions in source datamap
			int			iSourceX2, iSourceY2;		//	used for bilinear interpolation

			float		dDY;						// Vertical distance between (integer)
			float		dDX;						//	interpolation source positions and
													//	(noninteger) target position

			float		qX1Y1, qX1Y2, rX1, qX2Y1;	// Source values used for bilinear
			float		qX2Y2, rX2;					//	interpolation


			int			iSourceWidth		=	cDatamapSource.Width;
			int			iSourceLength		=	cDatamapSource.Length;
			int			iTargetWidth		=	cDatamapTarget.Width;
			int			iTargetLength		=	cDatamapTarget.Length;

			float[][]	fSourceArray		=	cDatamapSource.Array;			// For performance, make local
			float[][]	fTargetArray		=	cDatamapTarget.Array;			//	copies of arrays

			// Calculate transform ratios
			float		dwRatio				=	(float)GetDimensionRatio(iSourceWidth, iTargetWidth);
			float		dlRatio				=	(float)GetDimensionRatio(iSourceLength, iTargetLength);


			// Progress is reported once per target row, so the interval is the target length.
			BackgroundWorkerProgress.Report.SetReportProgressInterval(iTargetLength);

			for (iTargetY = 0; iTargetY < iTargetLength; iTargetY++)
			{
				for (iTargetX = 0; iTargetX < iTargetWidth; iTargetX++)
				{
					// Calculate non-integer positions in source to use
					iSourceX1 = (int)(iTargetX * dwRatio);
					iSourceY1 = (int)(iTargetY * dlRatio);

					// Calculate integer positions in source to use
					iSourceX2 = iSourceX1 + 1;
					// On the last source column or row the second neighbour falls back to the
					// first, so the blend becomes the edge value instead of reading past the
					// array; e.g. width 4, target x 7 gives 3.5, X1 3, X2 held at 3.
					if (iSourceX2 >= iSourceWidth)
					{
						iSourceX2 = iSourceX1;
					}
					iSourceY2 = iSourceY1 + 1;
					if (iSourceY2 >= iSourceLength)
					{
						iSourceY2 = iSourceY1;
					}

					// Calculate distance between positions
					dDY = (float)iTargetY * dlRatio - iSourceY1;
					dDX = (float)iTargetX * dwRatio - iSourceX1;

					// dDX and dDY are the fractional parts of the mapped position, in [0, 1),
					// because X1 and Y1 are truncations of nonnegative values; the inverse factors
					// weight the lower neighbours.
					float dInverseX = 1.0f - dDX;
					float dInverseY = 1.0f - dDY;

					// Fetch source values used in bilinear interpolation
					qX1Y1 = fSourceArray[iSourceY1][iSourceX1];
					qX1Y2 = fSourceArray[iSourceY2][iSourceX1];
					qX2Y1 = fSourceArray[iSourceY1][iSourceX2];
					qX2Y2 = fSourceArray[iSourceY2][iSourceX2];

					// Linearly interpolate along X-axis
					rX1  = dInverseX * qX1Y1 + dDX * qX2Y1;
					rX2  = dInverseX * qX1Y2 + dDX * qX2Y2;

					// Linearly interpolate along Y-axis
					fTargetZ = dInverseY * rX1 + dDY * rX2;

					// Clip
					if (fTargetZ < 0)
					{
						fTargetZ = 0;
					}
					if (fTargetZ > 100)
					{
						fTargetZ = 100;
					}

					// Set target index value
					fTargetArray[iTargetY][iTargetX] = fTargetZ;
				}

				// Reported after each complete row, with the row index as the progress position.
				BackgroundWorkerProgress.Report.ReportProgress(iTargetY, cBackgroundWorker);
			}

			return true;
		}

		/// <summary>
		/// Asks Scaling for a thread count, gives each TBilinear one strip of target rows, starts
		/// every thread and then joins each, so the method returns only after all strips are
		/// written. Each worker writes only the rows of its own strip.
		/// </summary>
		private	static	bool	Bilinear_T(Datamap cDatamapSource, Datamap cDatamapTarget, BackgroundWorker cBackgroundWorker)
		{
			int		i;
			// The returned count decides how many strips are requested from
			// ArrayThreadStripLineStart and ArrayThreadStripLineEnd below.
			int		iThreadCount = Scaling.CalculateArrayThreadStripProperties(cDatamapTarget.Length);

			TBilinear[]	acBilinear = new TBilinear[iThreadCount];

			for (i = 0; i < iThreadCount; i++)
			{
				acBilinear[i] = new TBilinear();
				acBilinear[i].DatamapSource = cDatamapSource;
				acBilinear[i].DatamapTarget = cDatamapTarget;
				acBilinear[i].StripLineStart = Scaling.ArrayThreadStripLineStart(i);
				acBilinear[i].StripLineEnd = Scaling.ArrayThreadStripLineEnd(i);

				// Only the first worker gets the BackgroundWorker, so reported progress follows
				// the first strip while the others pass null.
				if (i == 0)
				{
					acBilinear[i].BackgroundWorker = cBackgroundWorker;
				}
				else
				{
					acBilinear[i].BackgroundWorker = null;
				}
			}

			// Every thread is started before any is joined, so the strips run concurrently.
			for (i = 0; i < iThreadCount; i++)
			{
				acBilinear[i].Thread.Start();
			}

			for (i = 0; i < iThreadCount; i++)
			{
				acBilinear[i].Thread.Join();
			}

			return true;
		}

		/// <summary>
		/// Worker for one strip of Bilinear_T; every setter must be called before Thread.Start,
		/// because Execute reads the fields once the thread begins.
		/// </summary>
		private class TBilinear
		{
			#region Variables
			private	System.Threading.Thread			m_oThread;
			private	Datamap							m_cDatamapSource;
			private	Datamap							m_cDatamapTarget;
			private	BackgroundWorker				m_cBackgroundWorker;
			private	int								m_iStripLineStart;
			private	int								m_iStripLineEnd;
			#endregion
			#region Construction
			public TBilinear()
			{
				// The thread runs this instance's Execute; it is created here but started by
				// Bilinear_T.
				m_oThread = new System.Threading.Thread(new System.Threading.ThreadStart(Execute));
			}
			#endregion
			#region Properties
			public System.Threading.Thread Thread
			{
				get
				{
					return m_oThread;
				}
			}
			public Datamap DatamapSource
			{
				set
				{
					m_cDatamapSource = value;
				}
			}
			public Datamap DatamapTarget
			{
				set
				{
					m_cDatamapTarget = value;
				}
			}
			public int StripLineStart
			{
				set
				{
					m_iStripLineStart = value;
				}
			}
			public int StripLineEnd
			{
				set
				{
					m_iStripLineEnd = value;
				}
			}
			public BackgroundWorker BackgroundWorker
			{
				set
				{
					m_cBackgroundWorker = value;
				}
			}
			#endregion
			#region Methods
			/// <summary>
			/// Same per-cell arithmetic as Bilinear_S, limited to target rows from StripLineStart
			/// up to but not including StripLineEnd; the ratios come from the full map sizes, so
			/// strips line up with a single-threaded pass.
			/// </summary>
			public void Execute()
			{
				int			iTargetX, iTargetY;			// Positions in target datamap
				float		fTargetZ;					// Resampled target value

				int			iSourceX1, iSourceY1;		// Positions in source datamap
				int			iSourceX2, iSourceY2;		//	used for bilinear interpolation

				float		dDY;						// Vertical distance between (integer)
				float		dDX;						//	interpolation source positions and
														//	(noninteger) target position

				float		qX1Y1, qX1Y2, rX1, qX2Y1;	// Source values used for bilinear
				float		qX2Y2, rX2;					//	interpolation


				int			iSourceWidth		=	m_cDatamapSource.Width;
				int			iSourceLength		=	m_cDatamapSource.Length;
				int			iTargetWidth		=	m_cDatamapTarget.Width;
				int			iTargetLength		=	m_cDatamapTarget.Length;

				float[][]	fSourceArray		=	m_cDatamapSource.Array;			// For performance, make local
				float[][]	fTargetArray		=	m_cDatamapTarget.Array;			//	copies of arrays

				// Calculate transform ratios
				float		dwRatio		=	(float)GetDimensionRatio(iSourceWidth, iTargetWidth);
				float		dlRatio		=	(float)GetDimensionRatio(iSourceLength, iTargetLength);


				// Each thread sets the interval to its own strip height before its loop.
				BackgroundWorkerProgress.Report.SetReportProgressInterval(m_iStripLineEnd - m_iStripLineStart);

				for (iTargetY = m_iStripLineStart; iTargetY < m_iStripLineEnd; iTargetY++)
				{
					for (iTargetX = 0; iTargetX < iTargetWidth; iTargetX++)
					{
						// Calculate non-integer positions in source to use
						iSourceX1 = (int)(iTargetX * dwRatio);
						iSourceY1 = (int)(iTargetY * dlRatio);

						// Calculate integer positions in source to use
						iSourceX2 = iSourceX1 + 1;
						if (iSourceX2 >= iSourceWidth)
						{
							iSourceX2 = iSourceX1;
						}
						iSourceY2 = iSourceY1 + 1;
						if (iSourceY2 >= iSourceLength)
						{
							iSourceY2 = iSourceY1;
						}

						// Calculate distance between positions
						dDY = (float)iTargetY * dlRatio - iSourceY1;
						dDX = (float)iTargetX * dwRatio - iSourceX1;

						float dInverseX = 1.0f - dDX;
						float dInverseY = 1.0f - dDY;
				
						// Fetch source values used in bilinear interpolation
						qX1Y1 = fSourceArray[iSourceY1][iSourceX1];
						qX1Y2 = fSourceArray[iSourceY2][iSourceX1];
						qX2Y1 = fSourceArray[iSourceY1][iSourceX2];
						qX2Y2 = fSourceArray[iSourceY2][iSourceX2];

						// Linearly interpolate along X-axis
						rX1  = dInverseX * qX1Y1 + dDX * qX2Y1;
						rX2  = dInverseX * qX1Y2 + dDX * qX2Y2;

						// Linearly interpolate along Y-axis
						fTargetZ = dInverseY * rX1 + dDY * rX2;

						// Clip
						if (fTargetZ < 0)
						{
							fTargetZ = 0;
						}
						if (fTargetZ > 100)
						{
							fTargetZ = 100;
						}

						// Set target index value
						fTargetArray[iTargetY][iTargetX] = fTargetZ;
					}

					// The progress position is the absolute target row, not the offset within the
					// strip.
					BackgroundWorkerProgress.Report.ReportProgress(iTargetY, m_cBackgroundWorker);
				}
			}
			#endregion
		}


		/// <summary>
		/// Source size over target size: above 1 when shrinking, below 1 when enlarging, e.g. 10
		/// over 4 gives 2.5.
		/// </summary>
		private static double	GetDimensionRatio(int iSourceDimension, int iTargetDimension)
		{
			return (double)iSourceDimension / (double)iTargetDimension;
		}

		/// <summary>
		/// Maps a target index to the nearest source index by scaling and rounding half up, then
		/// clamps into 0..iSourceDimension-1. Example: ratio 0.4 (source 4, target 10), target 9
		/// gives 3.6 + 0.5 = 4.1, truncated to 4, clamped to 3.
		/// </summary>
		private static int		GetTransformedCoordinate(int iTargetCoordinate, double dTransformRatio, int iSourceDimension)
		{
			int	iSourceCoordinate;

			iSourceCoordinate = (int)(iTargetCoordinate * dTransformRatio + 0.5);

			if (iSourceCoordinate < 0)
			{
				iSourceCoordinate = 0;
			}
			if (iSourceCoordinate >= iSourceDimension)
			{
				iSourceCoordinate = iSourceDimension - 1;
			}

			return iSourceCoordinate;
		}

		/// <summary>
		/// Dispatches to the kernel named by eFilterType; a value outside the listed members falls
		/// back to the box kernel.
		/// </summary>
		private	static	double	GetFilterValue(EFilterType eFilterType, double dInputValue)
		{
			switch (eFilterType)
			{
				case EFilterType.Box:
					return GetBoxFilterValue(dInputValue);
				case EFilterType.Cosine:
					return GetCosineFilterValue(dInputValue);
				case EFilterType.Hermite:
					return GetHermiteFilterValue(dInputValue);
				case EFilterType.Triangle:
					return GetTriangleFilterValue(dInputValue);
				case EFilterType.Bell:
					return GetBellFilterValue(dInputValue);
				case EFilterType.Quadratic:
					return GetQuadraticFilterValue(dInputValue);
				case EFilterType.QuadraticBSpline:
					return GetQuadraticBSplineFilterValue(dInputValue);
				case EFilterType.CatmullRom:
					return GetCatmullRomFilterValue(dInputValue);
				case EFilterType.CubicBSpline:
					return GetCubicBSplineFilterValue(dInputValue);
				case EFilterType.Mitchell:
					return GetMitchellFilterValue(dInputValue);
				case EFilterType.CubicConvolution:
					return GetCubicConvolutionFilterValue(dInputValue);
				case EFilterType.Lanczos3:
					return GetLanczos3FilterValue(dInputValue);
				case EFilterType.Lanczos8:
					return GetLanczos8FilterValue(dInputValue);
			}

			return GetBoxFilterValue(dInputValue);
		}

		/// <summary>
		/// 1 for |x| up to 0.5 and 0 beyond, matching its radius of 0.5 in m_daFilterRadius.
		/// </summary>
		private	static	double	GetBoxFilterValue(double dValue)
		{
			if (dValue < 0.0)
			{
				dValue = -dValue;
			}
			if (dValue <= 0.5)
			{
				return 1.0;
			}

			return 0.0;
		}

		/// <summary>
		/// Raised cosine over [-1, 1]: 1 at 0, 0.5 at ±0.5, 0 at ±1; no absolute value is taken
		/// because cosine is even.
		/// </summary>
		private	static	double	GetCosineFilterValue(double dValue)
		{
			if (dValue >= -1.0 && dValue <= 1.0)
			{
				return (Math.Cos(dValue * Math.PI) + 1.0) / 2.0;
			}

			return 0.0;
		}

		/// <summary>
		/// Cubic 2|x|^3 - 3|x|^2 + 1 on |x| &lt; 1: 1 at 0, 0.5 at 0.5, and 0 with zero slope at 1.
		/// </summary>
		private	static	double	GetHermiteFilterValue(double dValue)
		{
			if (dValue < 0.0)
			{
				dValue = -dValue;
			}
			if (dValue < 1.0)
			{
				return (2.0 * dValue - 3.0) * dValue * dValue + 1.0;
			}

			return 0.0;
		}

		/// <summary>
		/// Linear falloff from 1 at 0 to 0 at |x| 1; through Filter this gives linear interpolation
		/// when enlarging.
		/// </summary>
		private	static	double	GetTriangleFilterValue(double dValue)
		{
			if (dValue < 0.0)
			{
				dValue = -dValue;
			}
			if (dValue < 1.0)
			{
				return 1.0 - dValue;
			}

			return 0.0;
		}

		/// <summary>
		/// Two quadratic pieces meeting at |x| 0.5, where both give 0.5; 0.75 at the centre and 0
		/// at 1.5.
		/// </summary>
		private	static	double	GetBellFilterValue(double dValue)
		{
			if (dValue < 0.0)
			{
				dValue = -dValue;
			}
			if (dValue < 0.5)
			{
				return 0.75 - dValue*dValue;
			}
			if (dValue < 1.5)
			{
				return 0.5 * Math.Pow((dValue - 1.5), 2.0);
			}

			return 0.0;
		}

		/// <summary>
		/// Quadratic pieces: 1 at 0, 0.5 at |x| 0.5, 0 at 1.5, with a small negative lobe between,
		/// e.g. |x| 1.25 gives 1.5625 - 3.125 + 1.5 = -0.0625.
		/// </summary>
		private	static	double	GetQuadraticFilterValue(double dValue)
		{
			if (dValue < 0.0)
			{
				dValue = -dValue;
			}
		
			if (dValue <= 0.5)
			{
				return	-2.0 * dValue * dValue + 1.0;
			}
			if (dValue <= 1.5)
			{
				return	dValue * dValue - 2.5 * dValue + 1.5;
			}

			return 0.0;
		}

		/// <summary>
		/// 0.75 - x^2 inside 0.5 and 0.5(|x| - 1.5)^2 out to 1.5, the same curve as the Bell kernel
		/// written in expanded form.
		/// </summary>
		private	static	double	GetQuadraticBSplineFilterValue(double dValue)
		{
			if (dValue < 0)
			{
				dValue = -dValue;
			}

			if (dValue <= 0.5)
			{
				return -dValue * dValue + 0.75;
			}
			if (dValue <= 1.5)
			{
				return 0.5 * dValue * dValue - 1.5 * dValue + 1.125;
			}

			return 0;
		}

		/// <summary>
		/// Piecewise cubic with 1 at 0, 0 at |x| 1 and 2, and negative values between them, e.g.
		/// |x| 1.5 gives -1.6875 + 5.625 - 6 + 2 = -0.0625.
		/// </summary>
		private	static	double	GetCatmullRomFilterValue(double dValue)
		{
			if (dValue < 0.0)
			{
				dValue = -dValue;
			}
		
			double aa = dValue * dValue;

			if (dValue <= 1.0)
			{
				return 1.5 * aa * dValue - 2.5 * aa + 1.0;
			}
			if (dValue <= 2.0)
			{
				return -0.5 * aa * dValue + 2.5 * aa - 4.0 * dValue + 2.0;
			}

			return 0.0;
		}

		/// <summary>
		/// Smooth cubic that never goes negative: 2/3 at 0, 1/6 at |x| 1, 0 at 2; because the
		/// centre value is below 1, Filter's division by wsum restores unit gain.
		/// </summary>
		private	static	double	GetCubicBSplineFilterValue(double dValue)
		{
			if (dValue < 0.0)
			{
				dValue = -dValue;
			}
		
			if (dValue < 1.0)
			{
				double aa = dValue * dValue;
				return 0.5 * aa * dValue - aa + 2.0 / 3.0;
			}
			if (dValue < 2.0)
			{
				dValue = 2.0 - dValue;
				return Math.Pow(dValue, 3.0) / 6;
			}

			return 0.0;
		}

		/// <summary>
		/// Cubic pieces scaled by 1/18: 16/18 at 0, 1/18 at |x| 1 from both pieces, and 0 at 2.
		/// </summary>
		private	static	double	GetMitchellFilterValue(double dValue)
		{
			if (dValue < 0.0)
			{
				dValue = -dValue;
			}

			double aa = dValue * dValue;
		
			if (dValue < 1.0)
			{
				dValue = (21.0 * (dValue * aa) + (-36.0) * aa + 16.0);
				return dValue / 18.0;
			}
			if (dValue < 2.0)
			{
				dValue = ((-7.0) * (dValue * aa) + 36.0 * aa + (-60.0) * dValue + 32.0);
				return dValue / 18.0;
			}

			return 0.0;
		}

		/// <summary>
		/// Three cubic pieces reaching out to |x| 3: 1 at 0 and 0 at 1, 2 and 3, where neighbouring
		/// pieces agree; the radius of 3 in m_daFilterRadius matches.
		/// </summary>
		private	static	double	GetCubicConvolutionFilterValue(double dValue)
		{
			if (dValue < 0.0)
			{
				dValue = -dValue;
			}

			double aa = dValue * dValue;
		
			if (dValue <= 1.0)
			{
				return	4.0 / 3.0 * aa * dValue - 7.0 / 3.0 * aa + 1.0;
			}
			if (dValue <= 2.0)
			{
				return	-7.0 / 12.0 * aa * dValue + 3.0 * aa - 59.0 / 12.0 * dValue + 2.5;
			}
			if (dValue <= 3.0)
			{
				return	1.0 / 12.0 * aa * dValue - 2.0 / 3.0 * aa + 7.0 / 4.0 * dValue - 1.5;
			}

			return 0.0;
		}

		/// <summary>
		/// sinc(x) times sinc(x/3), cut off at |x| 3; zero at every nonzero integer because sinc(x)
		/// is.
		/// </summary>
		private	static	double	GetLanczos3FilterValue(double dValue)
		{
			if (dValue < 0.0)
			{
				dValue = -dValue;
			}
			if (dValue < 3.0)
			{
				return LanczosSinC(dValue) * LanczosSinC(dValue / 3.0);
			}

			return 0.0;
		}

		/// <summary>
		/// Same form as Lanczos3 with a window of 8, so it builds the largest windows of any kernel
		/// here.
		/// </summary>
		private	static	double	GetLanczos8FilterValue(double dValue)
		{
			if (dValue < 0.0)
			{
				dValue = -dValue;
			}
			if (dValue < 8.0)
			{
				return LanczosSinC(dValue) * LanczosSinC(dValue / 8.0);
			}

			return 0.0;
		}

		/// <summary>
		/// Normalised sinc, sin(pi x)/(pi x); an exact zero returns 1, the limit, instead of
		/// dividing 0 by 0.
		/// </summary>
		private	static	double	LanczosSinC(double dValue)
		{
			if (dValue == 0.0)
			{
				return 1;
			}

			dValue *= Math.PI;

			return Math.Sin(dValue) / dValue;
		}

		/// <summary>
		/// Same allocate, fill, Clone and Release sequence as the in-place Bilinear, with the
		/// kernel passed through to the two-map Filter.
		/// </summary>
		public static bool		Filter(Datamap cDatamapSource, int iTargetWidth, int iTargetLength, EFilterType eFilterType, BackgroundWorker cBackgroundWorker)
		{
			if (Datamap.IsNullOrEmpty(cDatamapSource))
			{
				return false;
			}

			if (iTargetWidth < 0)
			{
				iTargetWidth = 0;
			}
			if (iTargetWidth > DIMENSION_MAXIMUM)
			{
				iTargetWidth = DIMENSION_MAXIMUM;
			}
			if (iTargetLength < 0)
			{
				iTargetLength = 0;
			}
			if (iTargetLength > DIMENSION_MAXIMUM)
			{
				iTargetLength = DIMENSION_MAXIMUM;
			}

			if (cDatamapSource.Width == iTargetWidth && cDatamapSource.Length == iTargetLength)
			{
				return true;
			}

			Datamap cDatamapTarget = new Datamap();
			if (!cDatamapTarget.Allocate(iTargetWidth, iTargetLength))
			{
				ErrorManager.SetError(Properties.Resources.z_Error_AllocateMemoryBufferError);
				return false;
			}

			if (!Filter(cDatamapSource, cDatamapTarget, eFilterType, cBackgroundWorker))
			{
				return false;
			}

			cDatamapSource.Clone(cDatamapTarget);

			cDatamapTarget.Release();
			cDatamapTarget = null;

			return true;
		}

		/// <summary>
		/// Separable two-pass filter: each source row is first resampled horizontally into an
		/// intermediate map of target width by source length, then each column of that map is
		/// resampled vertically into the target. For every output index a FilterWindow of source
		/// indices and weights is built once per pass and reused across all rows or columns, and
		/// each result is the weighted sum divided by wsum, clamped to 0..100. Equal sizes return
		/// true without writing the target.
		/// </summary>
		public	static	bool	Filter(Datamap cDatamapSource, Datamap cDatamapTarget, EFilterType eFilterType, BackgroundWorker cBackgroundWorker)
		{
			int		iTargetX, iSourceX, iSourceY;
			int		iFilterPixel = 0;
			double	dFilterYValue = 0;
			double	dFilterXValue = 0;

			double	dFilterWeight = 0;
			double	dInputValue = 0;
			double	dWeightSum = 0;

			double	dFilterRadius;
			double	dHorizontalRatio;
			double	dVerticalRatio;


			if (Datamap.IsNullOrEmpty(cDatamapSource))
			{
				return false;
			}
			if (Datamap.IsNullOrEmpty(cDatamapTarget))
			{
				return false;
			}

			if (cDatamapSource.Width == cDatamapTarget.Width && cDatamapSource.Length == cDatamapTarget.Length)
			{
				return true;
			}


			int			iSourceWidth		=	cDatamapSource.Width;
			int			iSourceLength		=	cDatamapSource.Length;
			int			iTargetWidth		=	cDatamapTarget.Width;
			int			iTargetLength		=	cDatamapTarget.Length;

			float[][]	fSourceArray		=	cDatamapSource.Array;			// For performance, make local
			float[][]	fTargetArray		=	cDatamapTarget.Array;			//	copies of arrays

			// Half-width of the kernel's support, taken from the table by enum value, e.g.
			// CubicConvolution reads 3.
			dFilterRadius		=	m_daFilterRadius[(int)eFilterType];
			// Target over source, the inverse of GetDimensionRatio: below 1 means shrinking along
			// that axis.
			dHorizontalRatio	=	(double)iTargetWidth / iSourceWidth;
			dVerticalRatio		=	(double)iTargetLength / iSourceLength;

			Datamap cDatamapXPass = new Datamap();
			if (!cDatamapXPass.Allocate(iTargetWidth, iSourceLength))
			{
				ErrorManager.SetError(Properties.Resources.z_Error_AllocateMemoryBufferError);
				return false;
			}

			float[][]	fXPassArray	=	cDatamapXPass.Array;

			FilterWindow[]	a_cWindow = new FilterWindow[iTargetWidth];

			// Progress counts source rows in the first pass and target columns in the second,
			// hence the sum.
			BackgroundWorkerProgress.Report.SetReportProgressInterval(iSourceLength + iTargetWidth);

			// When shrinking, the kernel is stretched by 1/ratio so each output covers every
			// source cell it spans. Example: source width 10, target 5, radius 3: dWeightSum 6,
			// room for 13 taps; output 0 is centred at 1.0, start (int)(-5) = -5, end 7, only 0..7
			// are kept, and arguments are scaled back by 0.5, so cell 0 is weighed at
			// kernel(0.25).
			if (dHorizontalRatio < 1.0)
			{
				dWeightSum = dFilterRadius / dHorizontalRatio;
				for (iSourceX = 0; iSourceX < iTargetWidth; iSourceX++)
				{
					a_cWindow[iSourceX].n = 0;
					a_cWindow[iSourceX].p = new FilterWindowEntry[(int)(2.0 * dWeightSum + 1.0)];
					a_cWindow[iSourceX].wsum = 0.0;
					// Centre of output cell iSourceX in source coordinates; the 0.5 terms align
					// cell centres rather than cell edges.
					dFilterXValue = (iSourceX + 0.5) / dHorizontalRatio;
					int	iStartPixel = (int)(dFilterXValue - dWeightSum);
					iFilterPixel = (int)(dFilterXValue + dWeightSum);
					for (iTargetX = iStartPixel; iTargetX <= iFilterPixel; iTargetX++)
					{
						// Indices outside the source are skipped, so edge windows hold fewer taps
						// and wsum normalises over those present.
						if (iTargetX >= 0 && iTargetX < iSourceWidth)
						{
							dInputValue = GetFilterValue(eFilterType, (dFilterXValue - iTargetX - 0.5) * dHorizontalRatio);
							// Zero weights are not stored, so n can be less than the window's
							// capacity.
							if (dInputValue != 0.0)
							{
								a_cWindow[iSourceX].p[a_cWindow[iSourceX].n].pixel = iTargetX;
								a_cWindow[iSourceX].p[a_cWindow[iSourceX].n].weight = dInputValue;
								a_cWindow[iSourceX].wsum += dInputValue;
								a_cWindow[iSourceX].n++;
							}
						}
					}
				}
			}
			else
			{
				// When enlarging, or when the width is unchanged, the kernel keeps its own width
				// in source cells. Example: source width 4, target 8, radius 3: room for 7 taps;
				// output 0 is centred at 0.25, start (int)(-2.75) = -2 because the cast truncates
				// toward zero, end 3, and cell 0 is weighed at kernel(-0.25).
				for (iSourceX = 0; iSourceX < iTargetWidth; iSourceX++)
				{
					a_cWindow[iSourceX].n = 0;
					a_cWindow[iSourceX].p = new FilterWindowEntry[(int)(2.0 * dFilterRadius + 1.0)];
					a_cWindow[iSourceX].wsum = 0.0;
					dFilterXValue = (iSourceX + 0.5) / dHorizontalRatio;
					int	iStartPixel = (int)(dFilterXValue - dFilterRadius);
					iFilterPixel = (int)(dFilterXValue + dFilterRadius);
					for (iTargetX = iStartPixel; iTargetX <= iFilterPixel; iTargetX++)
					{
						if (iTargetX >= 0 && iTargetX < iSourceWidth)
						{
							dInputValue = GetFilterValue(eFilterType, (dFilterXValue - iTargetX - 0.5) * 1.0);
							if (dInputValue != 0.0)
							{
								a_cWindow[iSourceX].p[a_cWindow[iSourceX].n].pixel = iTargetX;
								a_cWindow[iSourceX].p[a_cWindow[iSourceX].n].weight = dInputValue;
								a_cWindow[iSourceX].wsum += dInputValue;
								a_cWindow[iSourceX].n++;
							}
						}
					}
				}
			}

			// Horizontal pass: every source row uses the same windows and writes
			// fXPassArray[row][output column]; here iSourceX walks output columns, as in the
			// window loop above.
			for (iSourceY = 0; iSourceY < iSourceLength; iSourceY++)
			{
				for (iSourceX = 0; iSourceX < iTargetWidth; iSourceX++)
				{
					dFilterYValue = 0.0;

					for (iTargetX = 0; iTargetX < a_cWindow[iSourceX].n; iTargetX++)
					{
						dFilterWeight = a_cWindow[iSourceX].p[iTargetX].weight;
						if (dFilterWeight != 0.0)
						{
							dInputValue = fSourceArray[iSourceY][a_cWindow[iSourceX].p[iTargetX].pixel];
							dFilterYValue += dInputValue * dFilterWeight;
						}
					}

					// Dividing by wsum makes the weights of each window sum to 1, so a constant
					// input stays constant even for kernels whose taps don't add to 1 and for edge
					// windows with taps missing.
					dInputValue = dFilterYValue / a_cWindow[iSourceX].wsum;
					if (dInputValue < 0.0)
					{
						dInputValue = 0.0;
					}
					if (dInputValue > 100.0)
					{
						dInputValue = 100.0;
					}

					fXPassArray[iSourceY][iSourceX] = (float)dInputValue;
				}

				// Progress positions 0..iSourceLength-1 belong to this pass.
				BackgroundWorkerProgress.Report.ReportProgress(iSourceY, cBackgroundWorker);
			}


			// A new set of windows, one per target row, built the same way along the length axis
			// against iSourceLength.
			a_cWindow = new FilterWindow[iTargetLength];

			if (dVerticalRatio < 1.0)
			{
				dWeightSum = dFilterRadius / dVerticalRatio;
				for (iTargetX = 0; iTargetX < iTargetLength; iTargetX++)
				{
					a_cWindow[iTargetX].n = 0;
					a_cWindow[iTargetX].p = new FilterWindowEntry[(int)(2.0 * dWeightSum + 1.0)];
					a_cWindow[iTargetX].wsum = 0.0;
					dFilterXValue = (iTargetX + 0.5) / dVerticalRatio;
					int	iStartPixel = (int)(dFilterXValue - dWeightSum);
					iFilterPixel = (int)(dFilterXValue + dWeightSum);
					for (iSourceX = iStartPixel; iSourceX <= iFilterPixel; iSourceX++)
					{
						if (iSourceX >= 0 && iSourceX < iSourceLength)
						{
							dInputValue = GetFilterValue(eFilterType, (dFilterXValue - iSourceX - 0.5) * dVerticalRatio);
							if (dInputValue != 0.0)
							{
								a_cWindow[iTargetX].p[a_cWindow[iTargetX].n].pixel = iSourceX;
								a_cWindow[iTargetX].p[a_cWindow[iTargetX].n].weight = dInputValue;
								a_cWindow[iTargetX].wsum += dInputValue;
								a_cWindow[iTargetX].n++;
							}
						}
					}
				}
			}
			else
			{
				for (iSourceX = 0; iSourceX < iTargetLength; iSourceX++)
				{
					a_cWindow[iSourceX].n = 0;
					a_cWindow[iSourceX].p = new FilterWindowEntry[(int)(2.0 * dFilterRadius + 1.0)];
					a_cWindow[iSourceX].wsum = 0.0;
					dFilterXValue = (iSourceX + 0.5) / dVerticalRatio;
					int	iStartPixel = (int)(dFilterXValue - dFilterRadius);
					iFilterPixel = (int)(dFilterXValue + dFilterRadius);
					for (iTargetX = iStartPixel; iTargetX <= iFilterPixel; iTargetX++)
					{
						if (iTargetX >= 0 && iTargetX < iSourceLength)
						{
							dInputValue = GetFilterValue(eFilterType, (dFilterXValue - iTargetX - 0.5) * 1.0);
							if (dInputValue != 0.0)
							{
								a_cWindow[iSourceX].p[a_cWindow[iSourceX].n].pixel = iTargetX;
								a_cWindow[iSourceX].p[a_cWindow[iSourceX].n].weight = dInputValue;
								a_cWindow[iSourceX].wsum += dInputValue;
								a_cWindow[iSourceX].n++;
							}
						}
					}
				}
			}

			// Vertical pass: output columns are the outer loop and output rows the inner one, and
			// each result reads the intermediate map at the window's source rows in the same
			// column.
			for (iSourceX = 0; iSourceX < iTargetWidth; iSourceX++)
			{
				for (iTargetX = 0; iTargetX < iTargetLength; iTargetX++)
				{
					dFilterYValue = 0.0;

					for (iSourceY = 0; iSourceY < a_cWindow[iTargetX].n; iSourceY++)
					{
						dFilterWeight = a_cWindow[iTargetX].p[iSourceY].weight;
						if (dFilterWeight != 0.0)
						{
							dInputValue = fXPassArray[a_cWindow[iTargetX].p[iSourceY].pixel][iSourceX];
							dFilterYValue += dInputValue * dFilterWeight;
						}
					}

					dInputValue = dFilterYValue / a_cWindow[iTargetX].wsum;
					if (dInputValue < 0.0)
					{
						dInputValue = 0.0;
					}
					if (dInputValue > 100.0)
					{
						dInputValue = 100.0;
					}

					fTargetArray[iTargetX][iSourceX] = (float)dInputValue;
				}

				// Offset by iSourceLength so this pass continues the progress count where the
				// horizontal pass stopped.
				BackgroundWorkerProgress.Report.ReportProgress(iSourceLength + iSourceX, cBackgroundWorker);
			}


			// The intermediate map is released only after the vertical pass has read all of it.
			cDatamapXPass.Release();
			cDatamapXPass = null;

			return true;
		}

		/// <summary>
		/// Same allocate, fill, Clone and Release sequence as the in-place Bilinear, using
		/// nearest-neighbour sampling.
		/// </summary>
		public	static			bool	NearestNeighbor(Datamap cDatamapSource, int iTargetWidth, int iTargetLength, BackgroundWorker cBackgroundWorker)
		{
			if (Datamap.IsNullOrEmpty(cDatamapSource))
			{
				return false;
			}

			if (iTargetWidth < 0)
			{
				iTargetWidth = 0;
			}
			if (iTargetWidth > DIMENSION_MAXIMUM)
			{
				iTargetWidth = DIMENSION_MAXIMUM;
			}
			if (iTargetLength < 0)
			{
				iTargetLength = 0;
			}
			if (iTargetLength > DIMENSION_MAXIMUM)
			{
				iTargetLength = DIMENSION_MAXIMUM;
			}

			if (cDatamapSource.Width == iTargetWidth && cDatamapSource.Length == iTargetLength)
			{
				return true;
			}

			Datamap cDatamapTarget = new Datamap();
			if (!cDatamapTarget.Allocate(iTargetWidth, iTargetLength))
			{
				ErrorManager.SetError(Properties.Resources.z_Error_AllocateMemoryBufferError);
				return false;
			}

			if (!NearestNeighbor(cDatamapSource, cDatamapTarget, cBackgroundWorker))
			{
				return false;
			}

			cDatamapSource.Clone(cDatamapTarget);

			cDatamapTarget.Release();
			cDatamapTarget = null;

			return true;
		}

		/// <summary>
		/// Fills an allocated target with the nearest source value for each cell; equal sizes
		/// return true without writing the target, whereas Bilinear copies in that case.
		/// </summary>
		public	static			bool NearestNeighbor(Datamap cDatamapSource, Datamap cDatamapTarget, BackgroundWorker cBackgroundWorker)
		{
			if (Datamap.IsNullOrEmpty(cDatamapSource))
			{
				return false;
			}
			if (Datamap.IsNullOrEmpty(cDatamapTarget))
			{
				return false;
			}

			if (cDatamapSource.Width == cDatamapTarget.Width && cDatamapSource.Length == cDatamapTarget.Length)
			{
				return true;
			}

			if (!Scaling.DoUseThreadMethod(cDatamapSource.Width, cDatamapSource.Length))
			{
				return NearestNeighbor_S(cDatamapSource, cDatamapTarget, cBackgroundWorker);
			}

			return NearestNeighbor_T(cDatamapSource, cDatamapTarget, cBackgroundWorker);
		}

		/// <summary>
		/// Each target cell copies one source value found by GetTransformedCoordinate on each axis,
		/// so no new values arise and no 0..100 clamp is applied.
		/// </summary>
		private	static			bool NearestNeighbor_S(Datamap cDatamapSource, Datamap cDatamapTarget, BackgroundWorker cBackgroundWorker)
		{
			int		iTargetX;
			int		iTargetY;
			int		iSourceX;
			int		iSourceY;

			int			iSourceWidth		=	cDatamapSource.Width;
			int			iSourceLength		=	cDatamapSource.Length;
			int			iTargetWidth		=	cDatamapTarget.Width;
			int			iTargetLength		=	cDatamapTarget.Length;

			float[][]	fSourceArray		=	cDatamapSource.Array;			// For performance, make local
			float[][]	fTargetArray		=	cDatamapTarget.Array;			//	copies of arrays

			double		dwRatio		=	GetDimensionRatio(iSourceWidth, iTargetWidth);
			double		dlRatio		=	GetDimensionRatio(iSourceLength, iTargetLength);


			BackgroundWorkerProgress.Report.SetReportProgressInterval(iTargetLength);

			for (iTargetY = 0; iTargetY < iTargetLength; iTargetY++)
			{
				for (iTargetX = 0; iTargetX < iTargetWidth; iTargetX++)
				{
					iSourceX = GetTransformedCoordinate(iTargetX, dwRatio, iSourceWidth);
					iSourceY = GetTransformedCoordinate(iTargetY, dlRatio, iSourceLength);

					fTargetArray[iTargetY][iTargetX] = fSourceArray[iSourceY][iSourceX];
				}

				BackgroundWorkerProgress.Report.ReportProgress(iTargetY, cBackgroundWorker);
			}

			return true;
		}

		/// <summary>
		/// Same strip scheme as Bilinear_T: one worker per strip, progress only from the first, all
		/// started and then all joined before returning.
		/// </summary>
		private	static			bool NearestNeighbor_T(Datamap cDatamapSource, Datamap cDatamapTarget, BackgroundWorker cBackgroundWorker)
		{
			int		i;
			int		iThreadCount = Scaling.CalculateArrayThreadStripProperties(cDatamapTarget.Length);

			TNearestNeighbor[]	acNearestNeighbor = new TNearestNeighbor[iThreadCount];

			for (i = 0; i < iThreadCount; i++)
			{
				acNearestNeighbor[i] = new TNearestNeighbor();
				acNearestNeighbor[i].DatamapSource = cDatamapSource;
				acNearestNeighbor[i].DatamapTarget = cDatamapTarget;
				acNearestNeighbor[i].StripLineStart = Scaling.ArrayThreadStripLineStart(i);
				acNearestNeighbor[i].StripLineEnd = Scaling.ArrayThreadStripLineEnd(i);

				if (i == 0)
				{
					acNearestNeighbor[i].BackgroundWorker = cBackgroundWorker;
				}
				else
				{
					acNearestNeighbor[i].BackgroundWorker = null;
				}
			}

			for (i = 0; i < iThreadCount; i++)
			{
				acNearestNeighbor[i].Thread.Start();
			}

			for (i = 0; i < iThreadCount; i++)
			{
				acNearestNeighbor[i].Thread.Join();
			}

			return true;
		}

		/// <summary>
		/// Worker for one strip of NearestNeighbor_T; its setters must all run before Thread.Start,
		/// because Execute reads the fields once the thread begins.
		/// </summary>
		private class TNearestNeighbor
		{
			#region Variables
			private	System.Threading.Thread			m_oThread;
			private	Datamap							m_cDatamapSource;
			private	Datamap							m_cDatamapTarget;
			private	BackgroundWorker				m_cBackgroundWorker;
			private	int								m_iStripLineStart;
			private	int								m_iStripLineEnd;
			#endregion
			#region Construction
			public TNearestNeighbor()
			{
				m_oThread = new System.Threading.Thread(new System.Threading.ThreadStart(Execute));
			}
			#endregion
			#region Properties
			public System.Threading.Thread Thread
			{
				get
				{
					return m_oThread;
				}
			}
			public Datamap DatamapSource
			{
				set
				{
					m_cDatamapSource = value;
				}
			}
			public Datamap DatamapTarget
			{
				set
				{
					m_cDatamapTarget = value;
				}
			}
			public int StripLineStart
			{
				set
				{
					m_iStripLineStart = value;
				}
			}
			public int StripLineEnd
			{
				set
				{
					m_iStripLineEnd = value;
				}
			}
			public BackgroundWorker BackgroundWorker
			{
				set
				{
					m_cBackgroundWorker = value;
				}
			}
			#endregion
			#region Methods
			/// <summary>
			/// Nearest-neighbour copy limited to target rows from StripLineStart up to but not
			/// including StripLineEnd, with ratios taken from the full map sizes.
			/// </summary>
			public void Execute()
			{
				int			iTargetX;
				int			iTargetY;
				int			iSourceX;
				int			iSourceY;

				int			iSourceWidth		=	m_cDatamapSource.Width;
				int			iSourceLength		=	m_cDatamapSource.Length;
				int			iTargetWidth		=	m_cDatamapTarget.Width;
				int			iTargetLength		=	m_cDatamapTarget.Length;

				float[][]	fSourceArray		=	m_cDatamapSource.Array;					// For performance, make local
				float[][]	fTargetArray		=	m_cDatamapTarget.Array;					//	copies of arrays

				double		dXRatio				=	Resample.GetDimensionRatio(iSourceWidth, iTargetWidth);
				double		dYRatio				=	Resample.GetDimensionRatio(iSourceLength, iTargetLength);

				BackgroundWorkerProgress.Report.SetReportProgressInterval(m_iStripLineEnd - m_iStripLineStart);

				for (iTargetY = m_iStripLineStart; iTargetY < m_iStripLineEnd; iTargetY++)
				{
					for (iTargetX = 0; iTargetX < iTargetWidth; iTargetX++)
					{
						iSourceX = Resample.GetTransformedCoordinate(iTargetX, dXRatio, iSourceWidth);
						iSourceY = Resample.GetTransformedCoordinate(iTargetY, dYRatio, iSourceLength);

						fTargetArray[iTargetY][iTargetX] = fSourceArray[iSourceY][iSourceX];
					}

					BackgroundWorkerProgress.Report.ReportProgress(iTargetY, m_cBackgroundWorker);
				}
			}
			#endregion
		}
		#endregion

		
		/// <summary>
		/// Display names in EQuality order, so an EQuality value cast to int indexes its label.
		/// </summary>
		public static string[] QualityList = { Properties.Resources.zDevices_Modifiers_Resample_QualityFast,
									Properties.Resources.zDevices_Modifiers_Resample_QualityNormal,
									Properties.Resources.zDevices_Modifiers_Resample_QualityHigh,
									Properties.Resources.zDevices_Modifiers_Resample_QualityBest									
		};
        /// <summary>
        /// Half-width of each kernel's nonzero support, one entry per EFilterType in declaration
        /// order: Box 0.5; Cosine, Hermite and Triangle 1; Bell and both quadratics 1.5;
        /// Catmull-Rom, cubic B-spline and Mitchell 2; cubic convolution and Lanczos3 3; Lanczos8
        /// 8.
        /// </summary>
        private static double[] m_daFilterRadius = new double[] { 1.0 / 2.0, 1, 1, 1, 1.5, 1.5, 1.5, 2, 2, 2, 3, 3, 8 };
    }
}
