using System;
using System.ComponentModel;
using QUAMERA.HMES.FrameSequence;
using QUAMERA.HMES.Modifier;
using QUAMERA.HMES.Properties;

namespace QUAMERA.HMES.Erosion
{
	/// <summary>
	/// Hydraulic erosion on a heightmap, with water and suspended sediment kept per cell. Rain falls
	/// every RainDelta passes; each pass water runs from a cell to its neighbours whose water surface
	/// lies lower, carrying its sediment along; running water picks up soil up to its capacity and
	/// drops what it carries beyond it; then water evaporates. Whatever is still suspended at the
	/// end settles where it is, so the total of terrain and sediment is kept.
	/// </summary>
	internal class ErosionHydraulic
	{
		#region Constants
		//--------

		/// <summary>
		/// Where the rain falls: evenly, more on high ground, or more on low ground. RainTypeList is
		/// indexed in the same order.
		/// </summary>
		public enum ERainType
		{
			Constant,
			Adiabatic,
			InverseAdiabatic
		}

		public static String[]			RainTypeList	=
										{
											Resources.zDevices_Modifiers_Erosion_RainType_Constant,
											Resources.zDevices_Modifiers_Erosion_RainType_Adiabatic,
											Resources.zDevices_Modifiers_Erosion_RainType_Inverse
										};

		public const int				PARAMETER_MINIMUM		   =    1;		// sediment capacity, deposition, hardness, rain amount
		public const int				PARAMETER_MAXIMUM		   = 1000;
		public const int				RAINDELTA_MINIMUM		   =    1;
		public const int				RAINDELTA_MAXIMUM		   =  100;
		public const int				PERCENT_MINIMUM			   =    0;		// evaporation rate, smooth strength
		public const int				PERCENT_MAXIMUM			   =  100;
		public const int				PASSES_MINIMUM			   =   10;
		public const int				PASSES_MAXIMUM			   = 1000;

		private const int				MASKSMOOTH_RADIUS		   =    2;
		private const int				MASKSMOOTH_STRENGTH		   =  100;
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
				Datamap					cWaterMask,			// Output
				int						iSedimentCapacity,
				int						iDepositionFactor,
				int						iSoilHardness,
				int						iRainDelta,
				int						iRainAmount,
				ERainType				eRainType,
				int						iEvaporationRate,
				int						iSmoothStrength,
				bool					nDoAutoExposureMasks,
				bool					nDoSmoothMasks,
				int						iPasses,
				BackgroundWorker		cBackgroundWorker)	// Can be null
		{
			if( Datamap.IsNullOrEmpty(cDatamap) ) return false;
			if( cDepositMask == null ) return false;
			if( cWaterMask   == null ) return false;

			iSedimentCapacity = Clamp(iSedimentCapacity, PARAMETER_MINIMUM, PARAMETER_MAXIMUM);
			iDepositionFactor = Clamp(iDepositionFactor, PARAMETER_MINIMUM, PARAMETER_MAXIMUM);
			iSoilHardness     = Clamp(iSoilHardness,     PARAMETER_MINIMUM, PARAMETER_MAXIMUM);
			iRainAmount       = Clamp(iRainAmount,       PARAMETER_MINIMUM, PARAMETER_MAXIMUM);
			iRainDelta        = Clamp(iRainDelta,        RAINDELTA_MINIMUM, RAINDELTA_MAXIMUM);
			iEvaporationRate  = Clamp(iEvaporationRate,  PERCENT_MINIMUM,   PERCENT_MAXIMUM);
			iSmoothStrength   = Clamp(iSmoothStrength,   PERCENT_MINIMUM,   PERCENT_MAXIMUM);
			iPasses           = Clamp(iPasses,           PASSES_MINIMUM,    PASSES_MAXIMUM);
			if( eRainType < ERainType.Constant ) eRainType = ERainType.Constant;
			else
			if( eRainType > ERainType.InverseAdiabatic ) eRainType = ERainType.InverseAdiabatic;

			int		width  = cDatamap.Width;
			int		length = cDatamap.Length;
			int		size   = width * length;
			float	low    = cDatamap.Low;
			float	range  = cDatamap.Range;

			float[]	h, w, s, wNew, sNew, hDelta;
			try
			{
				h      = new float[size];
				w      = new float[size];
				s      = new float[size];
				wNew   = new float[size];
				sNew   = new float[size];
				hDelta = new float[size];
			}
			catch
			{
				ErrorManager.SetError(Resources.z_Error_AllocateMemoryBufferError);
				return false;
			}

			if( !cDepositMask.Allocate(width, length) ) return false;
			if( !cWaterMask.Allocate(width, length) )   return false;

			// The simulation runs on heights scaled to 0..1, so the settings act the same on any
			// altitude range. A flat map gets a unit range.
			float scale = (range > 0.0f) ? range : 1.0f;
			for( int y = 0; y < length; y++ )
				for( int x = 0; x < width; x++ )
					h[y * width + x] = (cDatamap.Array[y][x] - low) / scale;

			float rain       = iRainAmount       * 0.00001f;		// 1000 gives 0.01 of the range
			float capacity   = iSedimentCapacity * 0.0002f;			// 500 gives 0.1 per unit of water moved
			float deposition = iDepositionFactor * 0.0005f;			// 1000 drops half the excess per pass
			float solubility = (1001 - iSoilHardness) * 0.0005f;	// 800 picks up 0.1 of the shortfall
			float keep       = 1.0f - iEvaporationRate * 0.01f;

			int[]	nIndex = new int[8];
			float[]	nDiff  = new float[8];

			BackgroundWorkerx.ReportProgressAndUserState(cBackgroundWorker, 0, new QUAMERA.HMES.BgndWorker.UserState(true));
			QUAMERA.HMES.BackgroundWorkerProgress.Report.SetReportProgressInterval(iPasses);

			for( int i = 0; i < iPasses; i++ )
			{
				// Rain, the first pass included.
				if( i % iRainDelta == 0 )
				{
					for( int k = 0; k < size; k++ )
					{
						switch( eRainType )
						{
							case ERainType.Constant:			w[k] += rain; break;
							case ERainType.Adiabatic:			w[k] += rain * 2.0f * h[k]; break;
							case ERainType.InverseAdiabatic:	w[k] += rain * 2.0f * (1.0f - h[k]); break;
						}
					}
				}

				Array.Clear(wNew, 0, size);
				Array.Clear(sNew, 0, size);

				// Water runs toward lower water surfaces, evening out the surface at most, and each
				// lower neighbour gets a share in proportion to its slope.
				for( int y = 0; y < length; y++ )
				{
					for( int x = 0; x < width; x++ )
					{
						int		k       = y * width + x;
						float	surface = h[k] + w[k];
						float	dSum    = 0.0f;
						float	dMax    = 0.0f;
						int		count   = 0;

						for( int iy = -1; iy <= 1; iy++ )
						{
							int yc = y + iy;
							if( yc < 0 || yc >= length ) continue;

							for( int ix = -1; ix <= 1; ix++ )
							{
								int xc = x + ix;
								if( (ix == 0 && iy == 0) || xc < 0 || xc >= width ) continue;

								int		kc = yc * width + xc;
								float	d  = surface - (h[kc] + w[kc]);
								if( d <= 0.0f ) continue;

								if( d > dMax ) dMax = d;
								// A diagonal neighbour lies a longer step away, so its share is
								// weighted by its slope rather than its drop.
								if( ix != 0 && iy != 0 ) d *= 0.70710678f;
								nIndex[count] = kc;
								nDiff[count]  = d;
								dSum         += d;
								count++;
							}
						}

						if( count == 0 || w[k] <= 0.0f )
						{
							wNew[k] += w[k];
							sNew[k] += s[k];
							continue;
						}

						// Moving half the largest drop (shared with the 8 neighbours at most) cannot
						// push a neighbour's surface above this one.
						float moved    = Math.Min(w[k], 0.5f * dMax);
						float fraction = moved / w[k];
						float carried  = s[k] * fraction;

						// Running water wears the ground in proportion to the water moved and the
						// drop it runs down; beyond that capacity it drops sediment.
						float can = capacity * moved * Math.Min(dMax * width, 4.0f);

						if( carried > can )
						{
							float drop = deposition * (carried - can);
							carried       -= drop;
							hDelta[k]     += drop;
							cDepositMask.Array[y][x] += drop;
						}
						else
						{
							// Never dig below the lowest neighbour's ground, so no pit is made.
							float take = Math.Min(solubility * (can - carried), 0.5f * dMax);
							carried   += take;
							hDelta[k] -= take;
						}

						wNew[k] += w[k] - moved;
						sNew[k] += s[k] * (1.0f - fraction);

						for( int n = 0; n < count; n++ )
						{
							float share = nDiff[n] / dSum;
							wNew[nIndex[n]] += moved * share;
							sNew[nIndex[n]] += carried * share;
						}
					}
				}

				// Commit the pass, then evaporate; sediment in water that dries up settles.
				for( int k = 0; k < size; k++ )
				{
					h[k]     += hDelta[k];
					hDelta[k] = 0.0f;
					w[k]      = wNew[k] * keep;
					s[k]      = sNew[k];
					cWaterMask.Array[k / width][k % width] += w[k];
				}

				QUAMERA.HMES.BackgroundWorkerProgress.Report.ReportProgress(i, cBackgroundWorker);
				if( BackgroundWorkerx.CancellationPending(cBackgroundWorker) ) break;

				if( m_cFrameSettings != null )
				{
					WriteHeights(cDatamap, h, s, low, scale);
					m_cFrameSettings.SaveFrame(cDatamap);
				}
			}

			// What is still suspended settles where it is.
			for( int k = 0; k < size; k++ )
				cDepositMask.Array[k / width][k % width] += s[k];

			WriteHeights(cDatamap, h, s, low, scale);
			cDatamap.CalculateProperties();

			if( iSmoothStrength > 0 )
			{
				m_cBlur.Gaussian(cDatamap, Blur.EEdgeStyle.Extend, 1, iSmoothStrength, 1, null);
				cDatamap.CalculateProperties();
			}

			FinishMask(cDepositMask, nDoAutoExposureMasks, nDoSmoothMasks);
			FinishMask(cWaterMask, nDoAutoExposureMasks, nDoSmoothMasks);

			return true;
		}

		private static int Clamp(int iValue, int iMinimum, int iMaximum)
		{
			return (iValue < iMinimum) ? iMinimum : (iValue > iMaximum) ? iMaximum : iValue;
		}

		/// <summary>
		/// Ground plus the suspended sediment, back in the map's own altitude units.
		/// </summary>
		private static void WriteHeights(Datamap cDatamap, float[] h, float[] s, float fLow, float fScale)
		{
			int width = cDatamap.Width;

			for( int y = 0; y < cDatamap.Length; y++ )
				for( int x = 0; x < width; x++ )
					cDatamap.Array[y][x] = (h[y * width + x] + s[y * width + x]) * fScale + fLow;
		}

		private void FinishMask(Datamap cMask, bool nDoAutoExposureMasks, bool nDoSmoothMasks)
		{
			cMask.CalculateProperties();
			cMask.Normalize();

			if( nDoAutoExposureMasks )
			{
				m_cEqHistogram.Execute(cMask);
				cMask.CalculateProperties();
			}

			if( nDoSmoothMasks )
			{
				m_cBlur.Gaussian(cMask, Blur.EEdgeStyle.Extend, MASKSMOOTH_RADIUS, MASKSMOOTH_STRENGTH, 1, null);
				cMask.CalculateProperties();
			}
		}
		//--------
		#endregion
	}
}
