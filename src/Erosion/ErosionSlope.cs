/*
 * Runs a grid-based hydraulic erosion on a height map for a set number of passes and records where
 * water flowed. Execute clamps the parameters and hands off to Execute_S, a single loop, or to
 * Execute_T, which splits the rows into strips worked by TErosion threads; both apply the same
 * per-cell rule. Each pass reads heights only from cDatamap and writes cnewAltitude and cnewFlow,
 * then copies these back, so every cell in a pass sees the same old heights. Heights are shifted
 * down by their Low value before the passes and back afterwards. The summed flow in cFlowMask is
 * normalized and optionally equalized and blurred.
 */
using System;
using System.ComponentModel;
using System.Threading;
using System.Threading.Tasks;
using QUAMERA.HMES.FrameSequence;
using QUAMERA.HMES.Modifier;
using QUAMERA.HMES.Properties;

namespace QUAMERA.HMES.Erosion
{
	internal class ErosionSlope
	{
		#region Constants
		//--------

		//
		// Parameters
		//

		public const int 				EROSIONRATE_MINIMUM   	   =    1;
		/// <summary>
		/// Bounds for the integer parameters. Execute clamps against the same numbers written as
		/// literals, so a change here must be matched there. Rates are later scaled by 0.001, so
		/// 500 means 0.5.
		/// </summary>
		public const int 				EROSIONRATE_MAXIMUM   	   = 1000;
		public const int 				EROSIONRATE_DEFAULT   	   =  500;

		public const int 				DIFFUSIONRATE_MINIMUM 	   =    0;
		public const int 				DIFFUSIONRATE_MAXIMUM 	   = 1000;
		public const int 				DIFFUSIONRATE_DEFAULT 	   =  250;

		public const int 				RAINAMOUNT_MINIMUM    	   =    1;
		public const int 				RAINAMOUNT_MAXIMUM    	   = 1000;
		public const int 				RAINAMOUNT_DEFAULT    	   =  100;

		/// <summary>
		/// Selects how much rain each cell gets per pass: Constant adds the same amount everywhere,
		/// Adiabatic scales it with the cell's shifted height, and InverseAdiabatic scales it with
		/// the distance below the top of the range.
		/// </summary>
		public enum ERainType
		{
			Constant,
			Adiabatic,
			InverseAdiabatic
		}

		public const ERainType 			RAINTYPE_MINIMUM  		   = ERainType.Constant;
		public const ERainType 			RAINTYPE_MAXIMUM  		   = ERainType.InverseAdiabatic;
		public const ERainType 			RAINTYPE_DEFAULT  		   = ERainType.Constant;
		/// <summary>
		/// Number of ERainType members; it must stay in step with the enum.
		/// </summary>
		public const int				RAINTYPE_COUNT    		   = 3;

		/// <summary>
		/// Display names listed in the same order as the ERainType members.
		/// </summary>
		public static String[]			RainTypeList	=
										{
											Resources.zDevices_Modifiers_Erosion_RainType_Constant,
											Resources.zDevices_Modifiers_Erosion_RainType_Adiabatic,
											Resources.zDevices_Modifiers_Erosion_RainType_Inverse
										};

		/// <summary>
		/// Evaporation is applied as 1 minus rate*0.001, so 0 keeps all carried flow and 1000 drops
		/// all of it between passes.
		/// </summary>
		public const int 				EVAPORATIONRATE_MINIMUM    =   0;
		public const int 				EVAPORATIONRATE_MAXIMUM    = 1000;
		public const int 				EVAPORATIONRATE_DEFAULT    =  250;

		public const int 				SMOOTHSTRENGTH_MINIMUM 	   =   0;
		public const int 				SMOOTHSTRENGTH_MAXIMUM 	   = 100;
		public const int 				SMOOTHSTRENGTH_DEFAULT 	   =   0;

		/// <summary>
		/// Pass-count bounds; each pass visits every cell once.
		/// </summary>
		public const int				PASSES_MINIMUM			   =  10;
		public const int				PASSES_MAXIMUM			   =1000;
		public const int				PASSES_DEFAULT			   =  20;

		//
		// Internal Parameters
		//

		private const int				MASKSMOOTH_RADIUS		   =	2;
		/// <summary>
		/// Radius and strength used to blur the flow mask at the end, when that option is on.
		/// </summary>
		private const int				MASKSMOOTH_STRENGTH		   =  100;
		//--------
		#endregion

		#region Fields / Properties
		//--------
		private FrameSettings		m_cFrameSettings;
		/// <summary>
		/// Set-only. When it is not null, Execute_S saves a frame of the map after each pass, with
		/// heights still shifted down by their Low value.
		/// </summary>
		public FrameSettings FrameSettings
		{
			set { m_cFrameSettings = value; }
		}

		/// <summary>
		/// Filters kept on the instance and reused by every call; the blur serves both the height
		/// map and the flow mask.
		/// </summary>
		private	Blur				m_cBlur          =					// Smoothing Filter
											new Blur();          
		private EqHistogram			m_cEqHistogram   =					// Equalizing Filter
											new EqHistogram();
		//--------
		#endregion


		#region Constructor
		//--------
		//
		// Constructor
		//
		public ErosionSlope()
		{
		}
		//--------
		#endregion


		#region Methods
		//--------
		//
		// Execute Method
		//
		public bool Execute(
				Datamap							cDatamap,			// Input/Output
				Datamap							cFlowMask,			// Output
				int								iErosionRate,		// Erosion Parameters
				int								iDiffusionRate,
				int								iRainAmount,
				ErosionSlope.ERainType			eRainType,
				int								iEvaporationRate,
				int								iSmoothStrength,	// Input
				bool							nDoAutoExposureMasks,
				bool							nDoSmoothMasks,
				int								iPasses,
				BackgroundWorker				cBackgroundWorker)	// Can be null
		{
			// Returns false without changing either map when the height map is null or empty or
			// when no mask object is given.
			if( Datamap.IsNullOrEmpty(cDatamap) ) return false;
			if( cFlowMask   == null ) return false;

			// Validate Parameters...
			if( iErosionRate    < 1 )
				iErosionRate    = 1;
			else
			if( iErosionRate    > 1000 )
				iErosionRate    = 1000;

			if( iDiffusionRate  <    0 )
				iDiffusionRate  =    0;
			else
			if( iDiffusionRate  > 1000 )
				iDiffusionRate  = 1000;

			if( iRainAmount     < 1 )
				iRainAmount     = 1;
			else
			if( iRainAmount     > 1000 )
				iRainAmount     = 1000;

			// Enum values outside the defined members, possible through a cast, are pulled to the
			// nearest end.
			if( eRainType       < 0 )
				eRainType = ERainType.Constant;
			else
			if( eRainType       > ERainType.InverseAdiabatic )
				eRainType = ERainType.InverseAdiabatic;

			if( iEvaporationRate <    0 )
				iEvaporationRate =    0;
			else
			if( iEvaporationRate > 1000 )
				iEvaporationRate = 1000;

			if( iSmoothStrength  <   0 ) 
				iSmoothStrength  =   0;
			else
			if( iSmoothStrength  > 100 ) 
				iSmoothStrength  = 100;

			if( iPasses <	   10 ) iPasses = 10;
			else
			if( iPasses > 1000 ) iPasses = 1000;

			// Scaling decides from the map size whether the threaded path is used; both paths
			// receive the already clamped values.
			if( !Scaling.DoUseThreadMethod(cDatamap.Width,cDatamap.Length) )
			       return Execute_S(cDatamap,cFlowMask,iErosionRate, iDiffusionRate,iRainAmount,eRainType,iEvaporationRate, iSmoothStrength,nDoAutoExposureMasks,nDoSmoothMasks,iPasses,cBackgroundWorker);    
			else
				return Execute_T(cDatamap,cFlowMask,iErosionRate, iDiffusionRate,iRainAmount,eRainType,iEvaporationRate, iSmoothStrength,nDoAutoExposureMasks,nDoSmoothMasks,iPasses,cBackgroundWorker);    
		}
		//
		// ExecuteS Method
		//
		private bool Execute_S(
				Datamap					cDatamap,			// Input/Output
				Datamap					cFlowMask,			// Output
				int						iErosionRate,		// Erosion Parameters
				int						iDiffusionRate,
				int						iRainAmount,
				ErosionSlope.ERainType	eRainType,
				int						iEvaporationRate,
				int						iSmoothStrength,	// Input
				bool					nDoAutoExposureMasks, 
				bool					nDoSmoothMasks, 
				int						iPasses,			// Input
				BackgroundWorker		cBackgroundWorker)	// Can be null
		{
			int					widthAlt,heightAlt;
			float				rangeAlt,lowAlt;
			float				rNeighborAlt, rOwnAlt, rDiffAlt, rRiv; 
			float				rDiffuse;
			float				cRainMax, cDiffuseMax;

			int					minX, minY;
			int					nNeighbors;
			float				fDegreeOfCurvature;
			float				fErosion;
			float				fDiffusionRate;

			float				fRainAmount;
			
			float				fTempComponent;
	
			float				fScaleHydraulicEquation;

			float				fEvaporationAmount;

			// cnewAltitude receives each cell's next height, cFlow holds the water on each cell
			// during a pass, and cnewFlow gathers water arriving from uphill for the next pass.
			Datamap				cnewAltitude;
			Datamap				cFlow;
			Datamap				cnewFlow;

			int					x,y;
			int					ix,iy;
			int					xc,yc;
			int					i;

			// Initializations...
			widthAlt     = cDatamap.Width;
			heightAlt    = cDatamap.Length;
			
			lowAlt       = cDatamap.Low;
			rangeAlt     = cDatamap.Range;
			
			cnewAltitude = new Datamap();
			cFlow        = new Datamap();
			cnewFlow     = new Datamap();

			try 
			{
				// All work buffers are allocated before the heights are shifted, so a false return
				// here leaves cDatamap as it was. The += accumulation into cFlow, cnewFlow and
				// cFlowMask assumes Allocate gives zeroed maps.
				if( !cnewAltitude.Allocate(widthAlt, heightAlt) ) return false;
				if( !cFlow       .Allocate(widthAlt, heightAlt) ) return false;
				if( !cnewFlow    .Allocate(widthAlt, heightAlt) ) return false;
				
				if( !cFlowMask   .Allocate(widthAlt, heightAlt) ) return false;
			}
			catch
			{
				ErrorManager.SetError(Resources.z_Error_AllocateMemoryBufferError);
				
				return false;
			}

			// Make Altitude all positive...
			cDatamap.Subtract(lowAlt);
		
			// Calculate Erosion,Diffusion & Evaporation Rates...
			fErosion            = (float)iErosionRate    * 0.001f;
			// After the shift the lowest cell sits at 0, which the clamp to 0 and the Adiabatic
			// rain both rely on; lowAlt is added back after the passes. Rates map 0..1000 to 0..1,
			// so a diffusion rate of 250 gives 0.25.
			fDiffusionRate      = (float)iDiffusionRate  * 0.001f;

			// Adiabatic rain per unit of height. With rain 100 (0.1) and a range of 50, a cell at
			// shifted height 25 gets 25*0.1/50 = 0.05, the top cell gets 0.1 and the lowest cell
			// none.
			cRainMax            = (float)iRainAmount     * 0.001f;
			cDiffuseMax         = cRainMax / rangeAlt;

			fRainAmount         = (float)iRainAmount     * 0.001f;
			
			// Share of arriving flow kept for the next pass: an evaporation rate of 250 gives
			// 0.75.
			fEvaporationAmount  = 1.0f - ((float)iEvaporationRate * 0.001f);

		
			// Report Progress...
			BackgroundWorkerx.ReportProgressAndUserState(cBackgroundWorker, 0,new QUAMERA.HMES.BgndWorker.UserState(true));
			// Reporting is sized to the pass count, and ReportProgress below is given the pass
			// index.
			QUAMERA.HMES.BackgroundWorkerProgress.Report.SetReportProgressInterval(iPasses);

			// Iterate Main Loop...
			for(i=0; i<iPasses; i++)
			{
				// Heights are read only from cDatamap here and written only to cnewAltitude, so
				// the scan order of cells does not change the result of a pass.
				for(y=0; y<heightAlt; y++)
				{
					for(x=0; x<widthAlt; x++)
					{
						rOwnAlt   	 = cDatamap.Array[y][x];

						// Start values for the searches. rDiffAlt keeps this value when no
						// neighbour at or above the cell is found, and the later test on
						// float.MaxValue relies on that.
						rNeighborAlt = 100.0f;
						rRiv         = float.MaxValue;
						rDiffAlt     = float.MaxValue;

						rDiffuse     =   0.0f;

						nNeighbors   = 0;

						minX         = -1;
						minY         = -1;

						// Scans the eight surrounding cells. Border cells have fewer (a corner has
						// 3, an edge cell 5), and nNeighbors counts only those actually read, so
						// the diffusion mean uses the right divisor.
						for(iy=-1; iy<=1; iy++)
						{
							for(ix=-1; ix<=1; ix++)
							{
								if( Math.Abs(ix)+Math.Abs(iy) == 0 ) continue;
	
								xc = x+ix;
								yc = y+iy;

								if( xc>=0 && xc<widthAlt && yc>=0 && yc<heightAlt)
								{
									rNeighborAlt = cDatamap.Array[yc][xc];

									// look for the lowest Neighbor...
									if( rNeighborAlt < rOwnAlt && rNeighborAlt < rRiv)
									{
										// Because the comparisons are strict, a neighbour of equal
										// height never receives flow. Among equally low
										// neighbours, the first in scan order, starting at the
										// upper left, wins.
										rRiv = rNeighborAlt;
										
										minX = xc;
										minY = yc;
									}

									// Lowest neighbour at or above this cell. A cell with no lower
									// neighbour is raised to it, so a pit fills and a level cell stays.
									if( rNeighborAlt >= rOwnAlt && rNeighborAlt < rDiffAlt)
										rDiffAlt = rNeighborAlt;

									rDiffuse += rNeighborAlt;
									
									// Number of Neighbors...	 
									nNeighbors++;
								}
							}
						}

						// Rain is added to this cell's flow every pass, on top of what arrived
						// from uphill in the previous pass.
						switch( eRainType )
						{
							case ERainType.Constant:
								cFlow.Array[y][x] += fRainAmount;
								break;
							case ERainType.Adiabatic:
								cFlow.Array[y][x] += cDatamap.Array[y][x] * cDiffuseMax;
								break;
							case ERainType.InverseAdiabatic:
								cFlow.Array[y][x] += (rangeAlt-cDatamap.Array[y][x]) * cDiffuseMax;
								break;
						}

						// All of this cell's flow goes to its single lowest lower neighbour. A
						// cell with no lower neighbour passes nothing on, and since cFlow is
						// rebuilt from cnewFlow after the pass, its water does not carry over.
						if(minX != -1 )
						{
							cnewFlow.Array[minY][minX] += cFlow.Array[y][x];
							
							fTempComponent = rOwnAlt - rRiv;
						} 
						else
							fTempComponent = 0.0f;

						cnewAltitude.Array[y][x] = cDatamap.Array[y][x];

						if( fTempComponent > 0.0f )
						{
							// Erosion scales with the water on the cell and the drop to the lowest
							// neighbour, and the factor is capped at 0.1. Rate 0.5 and flow 0.3
							// give 0.15, which is capped to 0.1, so a drop of 2 lowers the cell by
							// 0.2.
							fScaleHydraulicEquation = fErosion * cFlow.Array[y][x];
							if( fScaleHydraulicEquation > 0.1f ) fScaleHydraulicEquation = 0.1f;

							cnewAltitude.Array[y][x] -= fScaleHydraulicEquation * fTempComponent;
							
							// Keeps an eroded cell from going below the old height of the
							// neighbour it drains to, so erosion alone cannot turn a slope into a
							// pit.
							if (cnewAltitude.Array[y][x] < rRiv) 
							    cnewAltitude.Array[y][x] = rRiv;
						}
						else
						if( minX == -1 && rDiffAlt != float.MaxValue )
						    cnewAltitude.Array[y][x] = rDiffAlt;
						
						// Diffusion moves the cell toward the mean of its neighbours' old heights:
						// rate 0.25, mean 10 and height 8 add 0.5. It is applied after erosion or
						// pit filling, so it acts on their result.
						if( fDiffusionRate > 0 )
						{
							fDegreeOfCurvature = (rDiffuse / (float)nNeighbors) - cDatamap.Array[y][x];
							
							cnewAltitude.Array[y][x] += fDiffusionRate * fDegreeOfCurvature;
						}
						
						// Heights never go below the shifted floor of 0.
						if (cnewAltitude.Array[y][x] < 0.0f) 
						    cnewAltitude.Array[y][x] = 0.0f;
					}
				}
			
		

				// Commit step, run only after the whole grid is done. New heights replace the old
				// ones, and the arrived flow becomes the next pass's flow after evaporation. The
				// mask sums the arrived flow before evaporation, and cnewFlow is cleared because
				// it is filled with +=.
				for(y=0; y<heightAlt; y++)
				{
					for(x=0; x<widthAlt; x++)
					{
						cDatamap.Array[y][x] = cnewAltitude.Array[y][x];
						cFlow.Array[y][x]     = cnewFlow    .Array[y][x] * fEvaporationAmount;
						cFlowMask.Array[y][x]+= cnewFlow    .Array[y][x];
						cnewFlow.Array[y][x]  = 0.0f;
					}
				}


				// Cancellation is checked after the commit, so the map holds whole passes only.
				// The post-processing below still runs and true is returned.
				QUAMERA.HMES.BackgroundWorkerProgress.Report.ReportProgress(i, cBackgroundWorker);
				if( BackgroundWorkerx.CancellationPending(cBackgroundWorker) ) break;

				if( m_cFrameSettings != null ) m_cFrameSettings.SaveFrame(cDatamap);
			}
		        
			     
			// Undoes the shift made before the passes.
			cDatamap.Add(lowAlt);

			// Recomputed so that the blur and the caller see properties matching the eroded
			// heights.
			cDatamap.CalculateProperties();
			
			// Optional light blur of the heights, with radius 1 and the given strength.
			if( iSmoothStrength > 0 )
			{
				m_cBlur.Gaussian(cDatamap,						// Blur Datamap
								 Blur.EEdgeStyle.Extend,		// Blur Edge Style
								 1,								// Radius
								 iSmoothStrength,				// Strength
								 1, null);						// Passes
				
				cDatamap.CalculateProperties();
			}

		
			// The summed flow grows with the number of passes, so it is normalized before the
			// optional equalizing and blur.
			cFlowMask.Normalize();
			
			if( nDoAutoExposureMasks )
			{
				m_cEqHistogram.Execute(cFlowMask);
				cFlowMask.CalculateProperties();
			}

			if( nDoSmoothMasks )
			{
				m_cBlur.Gaussian(cFlowMask,						// Blur Datamap
								Blur.EEdgeStyle.Extend,		// Blur Edge Style
								MASKSMOOTH_RADIUS,			// Radius
								MASKSMOOTH_STRENGTH,		// Strength
								1, null);					// Passes
				
				cFlowMask.CalculateProperties();
			}

			return true;
		}
		//
		// ExecuteT Method
		//
		private bool Execute_T(
				Datamap					cDatamap,			// Altitude -> Elevation
				Datamap					cFlowMask,			// Output
				int						iErosionRate,		// Erosion Parameters
				int						iDiffusionRate,
				int						iRainAmount,
				ErosionSlope.ERainType	eRainType,
				int						iEvaporationRate,
				int						iSmoothStrength,	// Input
				bool					nDoAutoExposureMasks,
				bool					nDoSmoothMasks,
				int						iPasses,			// Input
				BackgroundWorker		cBackgroundWorker)	// Can be null
		{
			int							widthAlt,heightAlt;
			float						rangeAlt,lowAlt;

			float						fErosion;
			float						fDiffusionRate;
			
			float						fRainAmount;
			float						fRainAmountAdiabatic;

			Datamap						cnewAltitude;
			Datamap						cFlow;
			Datamap						cnewFlow;

			int							y,i,n;

			// Initializations...
			widthAlt     = cDatamap.Width;
			heightAlt    = cDatamap.Length;
			
			lowAlt       = cDatamap.Low;
			rangeAlt     = cDatamap.Range;
			
			cnewAltitude = new Datamap();
			cFlow        = new Datamap();
			cnewFlow     = new Datamap();

			try 
			{
				if( !cnewAltitude.Allocate(widthAlt, heightAlt) ) return false;
				if( !cFlow       .Allocate(widthAlt, heightAlt) ) return false;
				if( !cnewFlow    .Allocate(widthAlt, heightAlt) ) return false;
				
				if( !cFlowMask   .Allocate(widthAlt, heightAlt) ) return false;
			}
			catch
			{
				ErrorManager.SetError(Resources.z_Error_AllocateMemoryBufferError);
				
				return false;
			}

			// Make Altitude all positive...
			cDatamap.Subtract(lowAlt);
		
			// Calculate Erosion & Diffusion Rates...
			fErosion             = (float)iErosionRate    * 0.001f;
			fDiffusionRate       = (float)iDiffusionRate  * 0.001f;

			fRainAmount          = (float)iRainAmount     * 0.001f;
			float fEvaporationRate = 1.0f - ((float)iEvaporationRate * 0.001f);
			// Same per-unit-height rain as cDiffuseMax in Execute_S.
			fRainAmountAdiabatic = fRainAmount / rangeAlt;
		
			// Create and Start Threads...
			n = Scaling.CalculateArrayThreadStripProperties(cDatamap.Length);

			// n comes from Scaling.CalculateArrayThreadStripProperties, which also sets up the
			// bounds that ArrayThreadStripLineStart and ArrayThreadStripLineEnd return below, so
			// that call has to come first.
			BackgroundWorkerx.ReportProgressAndUserState(cBackgroundWorker, 0,new QUAMERA.HMES.BgndWorker.UserState(true));
			QUAMERA.HMES.BackgroundWorkerProgress.Report.SetReportProgressInterval(iPasses);

			// A new set of TErosion objects is built each pass because a .NET Thread can be
			// started only once.
			for(i=0; i<iPasses; i++)
			{
				// Create the threads...
				TErosion[] ThreadInstanceList = new TErosion[n];

				for(y=0; y<n; y++)
				{
					ThreadInstanceList[y] = new TErosion();
					
					// All workers share the same maps. Each writes only its own rows of
					// cnewAltitude and cFlow, but it may add flow to cnewFlow in a neighbouring
					// strip.
					ThreadInstanceList[y].Datamap                = cDatamap;
					ThreadInstanceList[y].AltitudemapNext        = cnewAltitude;
					ThreadInstanceList[y].Watermap               = cFlow;
					ThreadInstanceList[y].WatermapNext           = cnewFlow;
					ThreadInstanceList[y].ErosionRate            = fErosion;
					ThreadInstanceList[y].DiffusionRate          = fDiffusionRate;
					ThreadInstanceList[y].RainAmount             = fRainAmount;
					ThreadInstanceList[y].RainType               = eRainType;
					ThreadInstanceList[y].RainAmountAdiabatic    = fRainAmountAdiabatic;
					
					ThreadInstanceList[y].StripLineStart         = Scaling.ArrayThreadStripLineStart(y);
					ThreadInstanceList[y].StripLineEnd           = Scaling.ArrayThreadStripLineEnd(y);
				}
				
				// Start all the threads (in parallel)...
				for(y=0; y<n; y++) 
					ThreadInstanceList[y].Thread.Start();

				// Wait for all threads to finish execution...
				for(y=0; y<n; y++) 
					ThreadInstanceList[y].Thread.Join();  

				// The joins above make sure every strip has finished reading the old heights
				// before this commit overwrites them. Rows are independent here, so they are
				// copied in parallel, with the same evaporation and mask sum as in Execute_S.
				Parallel.For(0,heightAlt, (int y) =>
						{
							for(int x = 0; x<widthAlt; x++)
							{
								cDatamap.Array[y][x] = cnewAltitude.Array[y][x];
								cFlow.Array[y][x]     = cnewFlow    .Array[y][x] * fEvaporationRate;
								cFlowMask.Array[y][x]+= cnewFlow    .Array[y][x];
								cnewFlow.Array[y][x]  = 0.0f;
							}
							return;
						}
				);
	
				// As in Execute_S, a cancel ends the passes, but the result is still finished and
				// true is returned.
				QUAMERA.HMES.BackgroundWorkerProgress.Report.ReportProgress(i, cBackgroundWorker);
				if( BackgroundWorkerx.CancellationPending(cBackgroundWorker) ) break;
				
			}
			
			cDatamap.Add(lowAlt);

			cDatamap.CalculateProperties();
			
			if( iSmoothStrength > 0 )
			{
				m_cBlur.Gaussian(cDatamap,						// Blur Datamap
								 Blur.EEdgeStyle.Extend,		// Blur Edge Style
								 1,								// Radius
								 iSmoothStrength,				// Strength
								 1, null);						// Passes
				
				cDatamap.CalculateProperties();
			}

			
			cFlowMask.Normalize();
			
			if( nDoAutoExposureMasks )
			{
				m_cEqHistogram.Execute(cFlowMask);
				cFlowMask.CalculateProperties();
			}

			if( nDoSmoothMasks )
			{
				m_cBlur.Gaussian(cFlowMask,						// Blur Datamap
								Blur.EEdgeStyle.Extend,		// Blur Edge Style
								MASKSMOOTH_RADIUS,			// Radius
								MASKSMOOTH_STRENGTH,		// Strength
								1, null);					// Passes
				
				cFlowMask.CalculateProperties();
			}
			
			return true;
		}
		//--------
		#endregion


		#region TErosion Class
		//--------

		//
		// TErosion Class
		//
		private class TErosion
		{
			/// <summary>
			/// Worker for one strip of rows in one pass. The constructor binds the thread to
			/// Execute, and the caller sets every property before starting it.
			/// </summary>
			private Thread					m_oThread;

			/// <summary>
			/// Shared maps and rates, written only through set-only properties; none of them is
			/// owned by the worker.
			/// </summary>
			private Datamap					m_cDatamap;								
			private Datamap					m_cAltitudemapNext;
			private Datamap					m_cWatermap;
			private Datamap					m_cWatermapNext;
			private float					m_fErosionRate;
			private float					m_fDiffusionRate;
			private float					m_fRainAmount;
			private ErosionSlope.ERainType	m_eRainType;
			private float					m_fRainAmountAdiabatic;

			/// <summary>
			/// Rows from StripLineStart up to, but not including, StripLineEnd.
			/// </summary>
			private int						m_iStripLineStart;
			private int						m_iStripLineEnd;
		
			public Thread Thread
			{
				get { return m_oThread; }
			}

			public Datamap Datamap
			{
				set { m_cDatamap = value; }
			}
			
			public Datamap AltitudemapNext
			{
				set { m_cAltitudemapNext = value; }
			}
			
			public Datamap Watermap
			{
				set { m_cWatermap = value; }
			}
			
			public Datamap WatermapNext
			{
				set { m_cWatermapNext = value; }
			}

			public float ErosionRate
			{
				set { m_fErosionRate = value; }
			}

			public float DiffusionRate
			{
				set { m_fDiffusionRate = value; }
			}

			public float RainAmount
			{
				set { m_fRainAmount = value; }
			}

			public ErosionSlope.ERainType RainType
			{
				set { m_eRainType = value; }
			}

			public float RainAmountAdiabatic
			{
				set { m_fRainAmountAdiabatic = value; }
			}

			public int StripLineStart
			{
				set { m_iStripLineStart = value; }
			}

			public int StripLineEnd
			{
				set { m_iStripLineEnd = value; }
			}

			//
			// Constructor
			//
			public TErosion()
			{			
				// Each instance holds one thread, which Execute_T starts once and joins.
				m_oThread = new Thread(new ThreadStart(Execute));
			}
			//
			// Execute Method
			//
			public void Execute()
			{
				// Applies the same per-cell rule as the loop in Execute_S, but only to the rows of
				// its strip.
				int			widthAlt,heightAlt;
				float		rangeAlt;

				float		rNeighborAlt, rOwnAlt, rDiffAlt, rRiv; 
				float		rDiffuse;
				
				int			minX, minY;
				int			nNeighbors;
				float		fDegreeOfCurvature;
				float		fErosion;
			
				float		fTempComponent;

				int			x,y;
				int			ix,iy;
				int			xc,yc;
				
				// Initializations...
				widthAlt     = m_cDatamap.Width;
				// The height is the full map length, not the strip end, so neighbour reads reach
				// into the adjacent strips. Reads of m_cDatamap do not depend on thread order
				// because no worker writes it during a pass.
				heightAlt    = m_cDatamap.Length;
			
				// Read from the map's Range property here instead of being passed in.
				rangeAlt     = m_cDatamap.Range;

				// Calculate New Values...
				for(y=m_iStripLineStart; y<m_iStripLineEnd; y++)
				{
					for(x=0; x<widthAlt; x++)
					{
						rOwnAlt   = m_cDatamap.Array[y][x];

						rNeighborAlt = 100.0f;
						rRiv         = float.MaxValue;
						rDiffAlt     = float.MaxValue;
						rDiffuse     = 0.0f;
						nNeighbors   = 0;

						minX         = -1;
						minY         = -1;

						for(iy=-1; iy<=1; iy++)
						{
							for(ix=-1; ix<=1; ix++)
							{
								if( Math.Abs(ix)+Math.Abs(iy) == 0 ) continue;

								xc = x+ix;
								yc = y+iy;

								if( xc>=0 && xc<widthAlt && yc>=0 && yc<heightAlt)
								{
									rNeighborAlt = m_cDatamap.Array[yc][xc];

									// look for the lowest Neighbor...
									if (rNeighborAlt < rOwnAlt && rNeighborAlt < rRiv)
									{
										rRiv = rNeighborAlt;
										minX = xc;
										minY = yc;
									}

									if (rNeighborAlt >= rOwnAlt && rNeighborAlt < rDiffAlt)
										rDiffAlt = rNeighborAlt;

									rDiffuse += rNeighborAlt;

									// Number of Neighbors...	 
									nNeighbors++;
								}
							}
						}

						switch( m_eRainType )
						{
							case ErosionSlope.ERainType.Constant:
								m_cWatermap.Array[y][x] += m_fRainAmount;
								break;
							case ErosionSlope.ERainType.Adiabatic:
								m_cWatermap.Array[y][x] += m_cDatamap.Array[y][x] * m_fRainAmountAdiabatic;
								break;
							case ErosionSlope.ERainType.InverseAdiabatic:
								m_cWatermap.Array[y][x] += (rangeAlt-m_cDatamap.Array[y][x]) * m_fRainAmountAdiabatic;
								break;
						}

						if(minX != -1 )
						{
							// Two strips can add to the same cell of the shared next-flow map, so
							// the += is done under a lock on that map. The lock covers the whole
							// map, so all workers queue on it.
							lock( m_cWatermapNext )
							{
								m_cWatermapNext.Array[minY][minX] += m_cWatermap.Array[y][x];
							}
							fTempComponent = rOwnAlt - rRiv;
						} 
						else
							fTempComponent = 0.0f;

						m_cAltitudemapNext.Array[y][x] = m_cDatamap.Array[y][x];

						if( fTempComponent > 0.0f )
						{
							// Same 0.1 cap on the erosion factor as in Execute_S.
							fErosion = m_fErosionRate * m_cWatermap.Array[y][x];
							if ( fErosion > 0.1f) fErosion = 0.1f;
							m_cAltitudemapNext.Array[y][x] -= fErosion * fTempComponent;	
							if (m_cAltitudemapNext.Array[y][x] < rRiv) 
								m_cAltitudemapNext.Array[y][x] = rRiv;
						}
						else
						if( minX == -1 && rDiffAlt != float.MaxValue )
						    m_cAltitudemapNext.Array[y][x] = rDiffAlt;
						
						if( m_fDiffusionRate > 0 )
						{
							fDegreeOfCurvature     = (rDiffuse / (float)nNeighbors) - m_cDatamap.Array[y][x];
							m_cAltitudemapNext.Array[y][x]  += m_fDiffusionRate * fDegreeOfCurvature;
						}
						
						if (m_cAltitudemapNext.Array[y][x] < 0.0f) m_cAltitudemapNext.Array[y][x] = 0.0f;
					}
				}
			}
		}


		//--------
		#endregion
	}
}
