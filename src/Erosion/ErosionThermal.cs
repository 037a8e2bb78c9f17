using System;
using System.ComponentModel;
using QUAMERA.HMES.FrameSequence;
using QUAMERA.HMES.Modifier;
using QUAMERA.HMES.Properties;

namespace QUAMERA.HMES.Erosion
{
	/// <summary>
	/// Thermal (talus) erosion on a heightmap. Each pass, every cell that stands above a neighbour by
	/// more than the lower threshold sheds material to its lower neighbours; the amount rises from
	/// nothing at the lower threshold to the full Strength at the upper threshold. What one cell
	/// loses its neighbours gain, so the total height is kept. The material received per cell is
	/// summed into the deposit mask.
	/// </summary>
	internal class ErosionThermal
	{
		#region Constants
		//--------

		/// <summary>
		/// How the shed material is shared between the lower neighbours.
		/// WeightingTypeList is indexed by (int)EWeightingType.
		/// </summary>
		public enum EWeightingType
		{
			/// <summary>Each lower neighbour gets a share in proportion to its height difference.</summary>
			DifferenceWeighted,
			/// <summary>The steepest neighbour gets half, all lower neighbours share the other half equally.</summary>
			MaximumAverageWeighted
		}

		public static String[]			WeightingTypeList	=
										{
											Resources.zDevices_Modifiers_ErosionThermal_WeightingType_Difference,
											Resources.zDevices_Modifiers_ErosionThermal_WeightingType_Average
										};

		// Thresholds are percentages of the map's altitude range per cell step; strength is the
		// percentage of the excess drop that is moved per pass.
		public const int				THRESHOLD_MINIMUM		   =   0;
		public const int				THRESHOLD_MAXIMUM		   = 100;
		public const int				STRENGTH_MINIMUM		   =   0;
		public const int				STRENGTH_MAXIMUM		   = 100;
		public const int				PASSES_MINIMUM			   =   1;
		public const int				PASSES_MAXIMUM			   = 100;

		private const int				MASKSMOOTH_RADIUS		   =   2;
		private const int				MASKSMOOTH_STRENGTH		   = 100;
		/// <summary>
		/// At most half of a drop is moved, so a pair of cells can level out but never swap order.
		/// </summary>
		private const float				MOVE_LIMIT				   = 0.5f;
		//--------
		#endregion

		#region Fields / Properties
		//--------
		private FrameSettings		m_cFrameSettings;
		/// <summary>
		/// Optional. When set, the terrain is handed to SaveFrame after every pass.
		/// </summary>
		public FrameSettings FrameSettings
		{
			set { m_cFrameSettings = value; }
		}

		private	Blur				m_cBlur          = new Blur();
		private EqHistogram			m_cEqHistogram   = new EqHistogram();
		//--------
		#endregion

		#region Methods
		//--------
		public bool Execute(
				Datamap					cDatamap,			// Input/Output
				Datamap					cDepositMask,		// Output
				int						iLowerThreshold,
				int						iUpperThreshold,
				int						iStrength,
				EWeightingType			eWeightingType,
				bool					nDoAutoExposureMasks,
				bool					nDoSmoothMasks,
				int						iPasses,
				BackgroundWorker		cBackgroundWorker)	// Can be null
		{
			if( Datamap.IsNullOrEmpty(cDatamap) ) return false;
			if( cDepositMask == null ) return false;

			iLowerThreshold = Math.Min(Math.Max(iLowerThreshold, THRESHOLD_MINIMUM), THRESHOLD_MAXIMUM);
			iUpperThreshold = Math.Min(Math.Max(iUpperThreshold, THRESHOLD_MINIMUM + 1), THRESHOLD_MAXIMUM);
			iStrength       = Math.Min(Math.Max(iStrength, STRENGTH_MINIMUM), STRENGTH_MAXIMUM);
			iPasses         = Math.Min(Math.Max(iPasses, PASSES_MINIMUM), PASSES_MAXIMUM);
			if( eWeightingType < EWeightingType.DifferenceWeighted || eWeightingType > EWeightingType.MaximumAverageWeighted )
				eWeightingType = EWeightingType.DifferenceWeighted;

			int		width  = cDatamap.Width;
			int		length = cDatamap.Length;
			float	range  = cDatamap.Range;

			if( !cDepositMask.Allocate(width, length) )
			{
				ErrorManager.SetError(Resources.z_Error_AllocateMemoryBufferError);
				return false;
			}

			float[][]	delta;
			try
			{
				delta = new float[length][];
				for( int y = 0; y < length; y++ ) delta[y] = new float[width];
			}
			catch
			{
				ErrorManager.SetError(Resources.z_Error_AllocateMemoryBufferError);
				return false;
			}

			// A flat map has nothing to move.
			if( range > 0.0f )
			{
				float	talus    = range * iLowerThreshold * 0.01f;
				float	full     = range * Math.Max(iUpperThreshold, iLowerThreshold + 1) * 0.01f;
				float	strength = iStrength * 0.01f;

				int[]	nx = new int[8];
				int[]	ny = new int[8];
				float[]	nd = new float[8];

				BackgroundWorkerx.ReportProgressAndUserState(cBackgroundWorker, 0, new QUAMERA.HMES.BgndWorker.UserState(true));
				QUAMERA.HMES.BackgroundWorkerProgress.Report.SetReportProgressInterval(iPasses);

				for( int i = 0; i < iPasses; i++ )
				{
					for( int y = 0; y < length; y++ )
					{
						float[] row = cDatamap.Array[y];

						for( int x = 0; x < width; x++ )
						{
							float	own   = row[x];
							float	dMax  = 0.0f;
							float	dSum  = 0.0f;
							int		count = 0;
							int		steep = -1;

							// Lower neighbours beyond the talus threshold; a diagonal drop is spread
							// over a longer step, so it counts as its drop divided by the square root
							// of two.
							for( int iy = -1; iy <= 1; iy++ )
							{
								int yc = y + iy;
								if( yc < 0 || yc >= length ) continue;

								for( int ix = -1; ix <= 1; ix++ )
								{
									int xc = x + ix;
									if( (ix == 0 && iy == 0) || xc < 0 || xc >= width ) continue;

									float d = own - cDatamap.Array[yc][xc];
									if( ix != 0 && iy != 0 ) d *= 0.70710678f;
									if( d <= talus ) continue;

									nx[count] = xc;
									ny[count] = yc;
									nd[count] = d;
									dSum     += d;
									if( d > dMax ) { dMax = d; steep = count; }
									count++;
								}
							}

							if( count == 0 ) continue;

							// From nothing at the lower threshold to the full strength at the upper.
							float ramp = Math.Min(1.0f, (dMax - talus) / (full - talus));
							float move = strength * ramp * MOVE_LIMIT * (dMax - talus);
							float sent = 0.0f;

							for( int n = 0; n < count; n++ )
							{
								float share;

								if( eWeightingType == EWeightingType.DifferenceWeighted )
									share = nd[n] / dSum;
								else
									share = 0.5f / count + ((n == steep) ? 0.5f : 0.0f);

								float amount = Math.Min(move * share, MOVE_LIMIT * nd[n]);

								delta[ny[n]][nx[n]] += amount;
								cDepositMask.Array[ny[n]][nx[n]] += amount;
								sent += amount;
							}

							delta[y][x] -= sent;
						}
					}

					// Commit the pass from the change buffer, so every cell of a pass reads the same
					// heights and the scan order does not bias the result.
					for( int y = 0; y < length; y++ )
					{
						float[] row = cDatamap.Array[y];
						float[] d   = delta[y];

						for( int x = 0; x < width; x++ )
						{
							row[x] += d[x];
							d[x]    = 0.0f;
						}
					}

					QUAMERA.HMES.BackgroundWorkerProgress.Report.ReportProgress(i, cBackgroundWorker);
					if( BackgroundWorkerx.CancellationPending(cBackgroundWorker) ) break;

					if( m_cFrameSettings != null ) m_cFrameSettings.SaveFrame(cDatamap);
				}
			}

			cDatamap.CalculateProperties();

			cDepositMask.CalculateProperties();
			cDepositMask.Normalize();

			if( nDoAutoExposureMasks )
			{
				m_cEqHistogram.Execute(cDepositMask);
				cDepositMask.CalculateProperties();
			}

			if( nDoSmoothMasks )
			{
				m_cBlur.Gaussian(cDepositMask, Blur.EEdgeStyle.Extend, MASKSMOOTH_RADIUS, MASKSMOOTH_STRENGTH, 1, null);
				cDepositMask.CalculateProperties();
			}

			return true;
		}
		//--------
		#endregion
	}
}
