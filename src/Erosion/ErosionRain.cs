/*
 * Simulates rain erosion on a height grid by dropping many particles at random cells. Each
 * particle rolls downhill, picking up ground while its carrying capacity exceeds its load and
 * dropping load when it exceeds capacity or climbs, and the amounts removed and added at each cell
 * are totalled in two mask grids. Execute clamps every setting to its bounds, then runs the whole
 * simulation either on the calling thread or split across worker objects, each owning a thread,
 * that all read and write the same three grids. Both paths share the static deposit, erode and
 * edge-clamped read helpers. Both end with the same optional smoothing of the height grid and
 * normalising of both masks after every particle has finished.
 */
using System;
using System.Threading;
using QUAMERA.HMES.BgndWorker;
using QUAMERA.HMES.BackgroundWorkerProgress;

namespace QUAMERA.HMES.Erosion
{
	/// <summary>
	/// Besides the two filter objects and the optional frame settings, no per-run state is kept in
	/// fields; all simulation state lives in locals or in worker objects built per call.
	/// </summary>
	internal class ErosionRain
	{
		/// <summary>
		/// Each setting has a minimum, maximum and default; Execute clamps an out-of-range argument
		/// to the nearer bound rather than rejecting it. Most integer settings, but not the droplet
		/// count or gravity, are later multiplied by 0.001, so the default deposition speed of 20
		/// becomes 0.02 per step.
		/// </summary>
		public const int DROPLETCOUNT_MINIMUM = 1;
		public const int DROPLETCOUNT_MAXIMUM = 500000000;
		public const int DROPLETCOUNT_DEFAULT = 20000;

		public const int DEPOSITIONSPEED_MINIMUM = 1;
		public const int DEPOSITIONSPEED_MAXIMUM = 200;
		public const int DEPOSITIONSPEED_DEFAULT = 20;

		public const int DEPOSITIONSMOOTH_MINIMUM = 0;
		public const int DEPOSITIONSMOOTH_MAXIMUM = 50;
		public const int DEPOSITIONSMOOTH_DEFAULT = 10;

		/// <summary>
		/// Thin to ExtraThick select a fixed erosion footprint; Random picks one of those four for
		/// each droplet.
		/// </summary>
		public const EErosionType EROSIONTYPE_MINIMUM = EErosionType.Thin;
		public const EErosionType EROSIONTYPE_MAXIMUM = EErosionType.Random;
		public const EErosionType EROSIONTYPE_DEFAULT = EErosionType.Random;

		public const int EROSIONSPEED_MINIMUM = 1;
		public const int EROSIONSPEED_MAXIMUM = 5000;
		public const int EROSIONSPEED_DEFAULT = 500;

		public const int SOILCARRYCAPACITY_MINIMUM = 1;
		public const int SOILCARRYCAPACITY_MAXIMUM = 100000;
		public const int SOILCARRYCAPACITY_DEFAULT = 5000;

		public const int WATEREVAPORATIONSPEED_MINIMUM = 1;
		public const int WATEREVAPORATIONSPEED_MAXIMUM = 500;
		public const int WATEREVAPORATIONSPEED_DEFAULT = 20;

		public const int DIRECTIONINERTIA_MINIMUM = 1;
		public const int DIRECTIONINERTIA_MAXIMUM = 500;
		public const int DIRECTIONINERTIA_DEFAULT = 100;

		/// <summary>
		/// Scaled to 0.001–0.1, this is the lowest drop value used in the carrying-capacity
		/// formula, so a droplet on level ground can still hold sediment once it has speed.
		/// </summary>
		public const int MINIMUMSLOPE_MINIMUM = 1;
		public const int MINIMUMSLOPE_MAXIMUM = 100;
		public const int MINIMUMSLOPE_DEFAULT = 50;

		/// <summary>
		/// Gravity is used unscaled, so the default 20 multiplies the height drop directly when a
		/// droplet's speed is updated.
		/// </summary>
		public const int GRAVITY_MINIMUM = 1;
		public const int GRAVITY_MAXIMUM = 100;
		public const int GRAVITY_DEFAULT = 20;

		/// <summary>
		/// How far below the grid's lowest height the ground may be eroded. The value 100 of the
		/// maximum is also reused as the upper cap for heights and mask values in the deposit and
		/// erode helpers.
		/// </summary>
		public const float SUBTERRAINDEPTH_MINIMUM = 0;
		public const float SUBTERRAINDEPTH_MAXIMUM = 100;
		public const float SUBTERRAINDEPTH_DEFAULT = 0;



		/// <summary>
		/// Bounds for the blur of the finished height grid; the enum value plus one is passed to
		/// the Gaussian blur as its size argument.
		/// </summary>
		public const Modifier.Smooth.ESmoothSize SMOOTHSIZE_MINIMUM = Modifier.Smooth.ESmoothSize.Size3x3;
		public const Modifier.Smooth.ESmoothSize SMOOTHSIZE_MAXIMUM = Modifier.Smooth.ESmoothSize.Size21x21;
		public const Modifier.Smooth.ESmoothSize SMOOTHSIZE_DEFAULT = Modifier.Smooth.ESmoothSize.Size5x5;

		/// <summary>
		/// A strength of 0 skips the final blur of the height grid entirely.
		/// </summary>
		public const int SMOOTHSTRENGTH_MINIMUM = 0;
		public const int SMOOTHSTRENGTH_MAXIMUM = 100;
		public const int SMOOTHSTRENGTH_DEFAULT = 25;

		/// <summary>
		/// Display strings in the same order as the EErosionType values 0 to 4, so an enum value
		/// can index this array.
		/// </summary>
		public static string[] ErosionTypeList = new string[]
			{
				Properties.Resources.zDevices_Modifiers_ErosionRain_ErosionType_Thin,
				Properties.Resources.zDevices_Modifiers_ErosionRain_ErosionType_Medium,
				Properties.Resources.zDevices_Modifiers_ErosionRain_ErosionType_Thick,
				Properties.Resources.zDevices_Modifiers_ErosionRain_ErosionType_ExtraThick,
				Properties.Resources.zDevices_Modifiers_ErosionRain_ErosionType_Random
			};
		/// <summary>
		/// Fixed blur settings applied to both masks when mask smoothing is requested, independent
		/// of the height-grid smoothing settings.
		/// </summary>
		const int MASKSMOOTH_RADIUS = 2;
		const int MASKSMOOTH_STRENGTH = 100;

		/// <summary>
		/// Filters kept on the instance and reused by both execution paths during post-processing.
		/// </summary>
		Modifier.Blur m_cBlur = new Modifier.Blur();
		Modifier.EqHistogram m_cEqHistogram = new Modifier.EqHistogram();
		/// <summary>
		/// When set, the sequential path saves a frame of the height grid after every droplet; the
		/// threaded path never reads it.
		/// </summary>
		private FrameSequence.FrameSettings m_cFrameSettings = null;
		public FrameSequence.FrameSettings FrameSettings
		{
			set { m_cFrameSettings = value; }
		}
		public ErosionRain()
		{
		}
		/// <summary>
		/// Returns false without changing anything if Datamap.IsNullOrEmpty reports the height grid
		/// as null or empty, or if either mask is null. Otherwise it clamps every argument into its
		/// range and hands off to the threaded or sequential path, as Scaling decides from the grid
		/// size. The chosen path reallocates both masks to the grid's size, so callers pass mask
		/// objects rather than prepared contents.
		/// </summary>
		public bool Execute(Datamap cDatamap, Datamap cErosionMask, Datamap cSedimentMask,
			int iDropletCount, int iDepositionSpeed, int iDepositionSmooth,
			EErosionType eErosionType, int iErosionSpeed, int iSoilCarryCapacity, int iWaterEvaporationSpeed, int iDirectionInertia,
			int iMinimumSlope, int iGravity, float fSubterrainDepth, Modifier.Smooth.ESmoothSize eSmoothSize, int iSmoothStrength,
			bool nDoAutoExposureMasks, bool nDoSmoothMasks, System.ComponentModel.BackgroundWorker cBackgroundWorker)
		{
			if (Datamap.IsNullOrEmpty(cDatamap)) return false;
			if (cErosionMask == null) return false;
			if (cSedimentMask == null) return false;

			if (iDropletCount < DROPLETCOUNT_MINIMUM) iDropletCount = DROPLETCOUNT_MINIMUM;
			if (iDropletCount > DROPLETCOUNT_MAXIMUM) iDropletCount = DROPLETCOUNT_MAXIMUM;

			if (iDepositionSpeed < DEPOSITIONSPEED_MINIMUM) iDepositionSpeed = DEPOSITIONSPEED_MINIMUM;
			if (iDepositionSpeed > DEPOSITIONSPEED_MAXIMUM) iDepositionSpeed = DEPOSITIONSPEED_MAXIMUM;

			if (iDepositionSmooth < DEPOSITIONSMOOTH_MINIMUM) iDepositionSmooth = DEPOSITIONSMOOTH_MINIMUM;
			if (iDepositionSmooth > DEPOSITIONSMOOTH_MAXIMUM) iDepositionSmooth = DEPOSITIONSMOOTH_MAXIMUM;

			// Enums are compared through their integer values, so an undefined value such as 7
			// becomes Random and a negative one becomes Thin.
			if ((int)eErosionType < (int)EROSIONTYPE_MINIMUM) eErosionType = EROSIONTYPE_MINIMUM;
			if ((int)eErosionType > (int)EROSIONTYPE_MAXIMUM) eErosionType = EROSIONTYPE_MAXIMUM;

			if (iErosionSpeed < EROSIONSPEED_MINIMUM) iErosionSpeed = EROSIONSPEED_MINIMUM;
			if (iErosionSpeed > EROSIONSPEED_MAXIMUM) iErosionSpeed = EROSIONSPEED_MAXIMUM;

			if (iSoilCarryCapacity < SOILCARRYCAPACITY_MINIMUM) iSoilCarryCapacity = SOILCARRYCAPACITY_MINIMUM;
			if (iSoilCarryCapacity > SOILCARRYCAPACITY_MAXIMUM) iSoilCarryCapacity = SOILCARRYCAPACITY_MAXIMUM;

			if (iWaterEvaporationSpeed < WATEREVAPORATIONSPEED_MINIMUM) iWaterEvaporationSpeed = WATEREVAPORATIONSPEED_MINIMUM;
			if (iWaterEvaporationSpeed > WATEREVAPORATIONSPEED_MAXIMUM) iWaterEvaporationSpeed = WATEREVAPORATIONSPEED_MAXIMUM;

			if (iDirectionInertia < DIRECTIONINERTIA_MINIMUM) iDirectionInertia = DIRECTIONINERTIA_MINIMUM;
			if (iDirectionInertia > DIRECTIONINERTIA_MAXIMUM) iDirectionInertia = DIRECTIONINERTIA_MAXIMUM;

			if (iMinimumSlope < MINIMUMSLOPE_MINIMUM) iMinimumSlope = MINIMUMSLOPE_MINIMUM;
			if (iMinimumSlope > MINIMUMSLOPE_MAXIMUM) iMinimumSlope = MINIMUMSLOPE_MAXIMUM;

			if (iGravity < GRAVITY_MINIMUM) iGravity = GRAVITY_MINIMUM;
			if (iGravity > GRAVITY_MAXIMUM) iGravity = GRAVITY_MAXIMUM;

			if (fSubterrainDepth < SUBTERRAINDEPTH_MINIMUM) fSubterrainDepth = SUBTERRAINDEPTH_MINIMUM;
			if (fSubterrainDepth > SUBTERRAINDEPTH_MAXIMUM) fSubterrainDepth = SUBTERRAINDEPTH_MAXIMUM;

			if ((int)eSmoothSize < (int)SMOOTHSIZE_MINIMUM) eSmoothSize = SMOOTHSIZE_MINIMUM;
			if ((int)eSmoothSize > (int)SMOOTHSIZE_MAXIMUM) eSmoothSize = SMOOTHSIZE_MAXIMUM;

			if (iSmoothStrength < SMOOTHSTRENGTH_MINIMUM) iSmoothStrength = SMOOTHSTRENGTH_MINIMUM;
			if (iSmoothStrength > SMOOTHSTRENGTH_MAXIMUM) iSmoothStrength = SMOOTHSTRENGTH_MAXIMUM;

			// Both paths receive the clamped values. The threaded path splits the droplet count
			// across threads and seeds each thread differently, so the two paths give different
			// terrain for the same inputs.
			if (Scaling.DoUseThreadMethod(cDatamap.Width, cDatamap.Length))
				return Execute_T(cDatamap, cErosionMask, cSedimentMask, iDropletCount, iDepositionSpeed, iDepositionSmooth,
					eErosionType, iErosionSpeed, iSoilCarryCapacity, iWaterEvaporationSpeed, iDirectionInertia,
					iMinimumSlope, iGravity, fSubterrainDepth, eSmoothSize, iSmoothStrength, nDoAutoExposureMasks, nDoSmoothMasks, cBackgroundWorker);
			else
				return Execute_S(cDatamap, cErosionMask, cSedimentMask, iDropletCount, iDepositionSpeed, iDepositionSmooth,
					eErosionType, iErosionSpeed, iSoilCarryCapacity, iWaterEvaporationSpeed, iDirectionInertia,
					iMinimumSlope, iGravity, fSubterrainDepth, eSmoothSize, iSmoothStrength, nDoAutoExposureMasks, nDoSmoothMasks, cBackgroundWorker);
		}
		/// <summary>
		/// Runs every droplet in turn on the calling thread, each one reading the grid as the
		/// previous droplet left it. Cancellation stops further droplets, but all post-processing
		/// still runs and the method returns true.
		/// </summary>
		private bool Execute_S(Datamap cDatamap, Datamap cErosionMask, Datamap cSedimentMask,
			int iDropletCount, int iDepositionSpeed, int iDepositionSmooth,
			EErosionType eErosionType, int iErosionSpeed, int iSoilCarryCapacity, int iWaterEvaporationSpeed, int iDirectionInertia,
			int iMinimumSlope, int iGravity, float fSubterrainDepth, Modifier.Smooth.ESmoothSize eSmoothSize, int iSmoothStrength,
			bool nDoAutoExposureMasks, bool nDoSmoothMasks, System.ComponentModel.BackgroundWorker cBackgroundWorker)
		{
			// Scaling by 0.001 turns the integer settings into per-step fractions; with defaults,
			// erosion speed 500 becomes 0.5, carry capacity 5000 becomes 5, evaporation 20 becomes
			// 0.02 and inertia 100 becomes 0.1.
			float fDepositionSpeed = (float)iDepositionSpeed * 0.001f;
			float fDepositionSmooth = (float)iDepositionSmooth * 0.001f;
			float fErosionSpeed = (float)iErosionSpeed * 0.001f;
			float fSoilCarryCapacity = (float)iSoilCarryCapacity * 0.001f;
			float fWaterEvaporationSpeed = (float)iWaterEvaporationSpeed * 0.001f;
			float fDirectionInertia = (float)iDirectionInertia * 0.001f;
			float fMinimumSlope = (float)iMinimumSlope * 0.001f;
			float fGravity = (float)iGravity;
			float fSubterrainDepth2; // Allows ground to sink a little below the current lowest height.

			int iArrayWidth = cDatamap.Width;
			int iArrayLength = cDatamap.Length;

			// The erosion floor is the grid's lowest height minus the requested depth, never below
			// zero; with Low 12 and depth 5, no cell can be eroded under 7.
			fSubterrainDepth2 = cDatamap.Low - fSubterrainDepth;
			if (fSubterrainDepth2 < 0) fSubterrainDepth2 = 0;

			try
			{
				// Allocate Memory
				if (!cErosionMask.Allocate(iArrayWidth, iArrayLength)) return false;
				if (!cSedimentMask.Allocate(iArrayWidth, iArrayLength)) return false;
			}
			catch
			{
				// An exception from either allocation is reported through ErrorManager. A plain
				// false from Allocate returns false without an error being set here.
				ErrorManager.SetError(Properties.Resources.z_Error_AllocateMemoryBufferError);
				return false;
			}

			// The step limit below depends only on width: on a 512-wide grid each droplet takes at
			// most 2048 steps, whatever the length.
			int i;
			// Limit maximum sediment duration to avoid infinite loops.
			int iSedimentLifetimeMaximum = iArrayWidth * 4;
			// The fixed seed 0 makes the start cells, footprints and random headings repeat
			// exactly for the same inputs and starting grid.
			System.Random rng = new System.Random(0);
			// Trigger initial progress bar message and elapsed time (even if zero).
			BackgroundWorkerx.ReportProgressAndUserState(cBackgroundWorker, 0, new BgndWorker.UserState(true));
			// Set Report Interval.
			Report.SetReportProgressInterval(iDropletCount);
			// Each iteration is one droplet. It picks a footprint and a start cell, then walks
			// until it leaves the grid, drops all its load on a climb, or reaches the step limit.
			for (i = 0; i < iDropletCount; i++)
			{
				int iErosionVariance;
				// Random draws 0 to 3 per droplet, covering the four fixed footprints; otherwise
				// the enum value itself selects the switch case below.
				if (eErosionType == EErosionType.Random)
				{
					iErosionVariance = rng.Next(4);
				}
				else
				{
					iErosionVariance = (int)eErosionType;
				}

				// Start cells are uniform over the whole grid, including the last row and column,
				// whose east and south neighbours are read through edge clamping.
				int iErosionCoordX = rng.Next(iArrayWidth);
				int iErosionCoordZ = rng.Next(iArrayLength);

				float fErosionPosX = (float)iErosionCoordX;
				float fErosionPosZ = (float)iErosionCoordZ;
				float fOffsetX = (float)0;
				float fOffsetZ = (float)0;
				float fSedimentAmount = (float)0;
				float fSedimentSpeedX = (float)0;
				float fWaterAmount = 1.0f;

				// Compute current height map at erosion position.
				float fCurrentHeightAt_Erosion = GetArrayValue(cDatamap.Array, iArrayWidth, iArrayLength, iErosionCoordX, iErosionCoordZ);

				// Compute current local direction of lowest height map height.
				float fDirectionX = (float)0;
				float fDirectionZ = (float)0;

				// The four heights are the corners of the current cell: NE is the cell itself, E
				// is x+1, S is z+1 and SE is both. They are reloaded after every move, so the next
				// gradient uses the new cell.
				float fHeightNE = (float)(fCurrentHeightAt_Erosion);
				float fHeightE = (float)GetArrayValue(cDatamap.Array, iArrayWidth, iArrayLength, iErosionCoordX + 1, iErosionCoordZ);
				float fHeightS = (float)GetArrayValue(cDatamap.Array, iArrayWidth, iArrayLength, iErosionCoordX, iErosionCoordZ + 1);
				float fHeightSE = (float)GetArrayValue(cDatamap.Array, iArrayWidth, iArrayLength, iErosionCoordX + 1, iErosionCoordZ + 1);

				// Limit maximum sediment duration to avoid infinite loops.
				int iSedimentLifetimeCount = 0;
				for (; iSedimentLifetimeCount < iSedimentLifetimeMaximum; iSedimentLifetimeCount++)
				{
					// Compute current direction of lowest height at the surface.
					float fHeightGradientX = (float)((fHeightNE - fHeightE) + (fHeightS - fHeightSE));
					// Each component sums two corner differences across the cell and is positive
					// where height falls toward +x or +z. With NE 10, E 8, S 9 and SE 7, the x
					// gradient is 2+2=4 and the z gradient is 1+1=2, so the droplet heads mostly
					// toward +x.
					float fHeightGradientZ = (float)((fHeightNE - fHeightS) + (fHeightE - fHeightSE));

					// Combine old direction with new direction in relation to current direction inertia.
					fDirectionX = (fDirectionX - fHeightGradientX) * fDirectionInertia + fHeightGradientX;
					// This equals old*inertia + gradient*(1-inertia), so at the default inertia
					// 0.1 the heading is 10% previous direction and 90% current slope. On the
					// first step the previous direction is zero, so the slope alone decides.
					fDirectionZ = (fDirectionZ - fHeightGradientZ) * fDirectionInertia + fHeightGradientZ;

					// Normalise direction
					float fDirectionLength = (float)Math.Sqrt((double)((fDirectionX * fDirectionX) + (fDirectionZ * fDirectionZ)));
					// A length of 0.1 or less means flat or cancelling slopes. A random unit
					// heading keeps the droplet moving instead of stalling or dividing by a tiny
					// length.
					if (fDirectionLength <= 0.1f)
					{
						// Random direction
						float angle = (float)rng.NextDouble() * 2 * (float)Math.PI;
						fDirectionX = (float)Math.Cos((double)angle);
						fDirectionZ = (float)Math.Sin((double)angle);
					}
					else
					{
						// The heading now has length 1, so each step moves the droplet one cell's
						// distance.
						fDirectionX /= fDirectionLength;
						fDirectionZ /= fDirectionLength;
					}

					// Compute new position.
					float fErosionNewPosX = fErosionPosX + fDirectionX;
					float fErosionNewPosZ = fErosionPosZ + fDirectionZ;

					// Limit erosion to array width and length.
					int iCoordX = (int)fErosionNewPosX;
					// The float position is truncated to find the cell. Leaving the grid on either
					// axis ends the droplet, and any load it still carries is discarded with it.
					if (iCoordX < 0 || iCoordX >= iArrayWidth) break;
					int iCoordZ = (int)fErosionNewPosZ;
					if (iCoordZ < 0 || iCoordZ >= iArrayLength) break;

					// The fractional part is the position inside the cell. It is used for
					// interpolation here and, at the next step, for splitting deposits and the
					// Thin footprint.
					float fNewOffsetX = fErosionNewPosX - iCoordX;
					float fNewOffsetZ = fErosionNewPosZ - iCoordZ;

					// Compute the height and direction of the new position using bilinear interpolation of surrounding heights.
					fHeightNE = GetArrayValue(cDatamap.Array, iArrayWidth, iArrayLength, iCoordX, iCoordZ);
					fHeightE = GetArrayValue(cDatamap.Array, iArrayWidth, iArrayLength, iCoordX + 1, iCoordZ);
					fHeightS = GetArrayValue(cDatamap.Array, iArrayWidth, iArrayLength, iCoordX, iCoordZ + 1);
					fHeightSE = GetArrayValue(cDatamap.Array, iArrayWidth, iArrayLength, iCoordX + 1, iCoordZ + 1);

					// This blends the four corners bilinearly. With offsets 0.25 and 0.5 and
					// corners 10, 8, 9 and 7, the two rows give 9.5 and 8.5, so the height is
					// 9.5*0.5 + 8.5*0.5 = 9.0.
					float fNewHeightAt_Erosion = (fHeightNE * (1 - fNewOffsetX) + fHeightE * fNewOffsetX) * (1 - fNewOffsetZ) + (fHeightS * (1 - fNewOffsetX) + fHeightSE * fNewOffsetX) * fNewOffsetZ;

					float fSedimentAmountChange;
					// When a step moves uphill, the droplet fills the rise at its previous cell
					// and offsets, not at the new position, before anything else happens.
					if (fNewHeightAt_Erosion > fCurrentHeightAt_Erosion)
					{
						float fSedimentAmountToDeposit = fNewHeightAt_Erosion - fCurrentHeightAt_Erosion;

						// If the load cannot cover the rise, all of it is dropped and the droplet
						// ends; with a rise of 0.3 and a load of 0.2, 0.2 is deposited and the
						// walk stops.
						if (fSedimentAmountToDeposit >= fSedimentAmount)
						{
							// Deposit all remaining sediment amount.
							fSedimentAmountToDeposit = fSedimentAmount;

							DepositSedimentInArrays(cDatamap.Array, cErosionMask.Array, iArrayWidth, iArrayLength,
								iErosionCoordX, iErosionCoordZ, fOffsetX, fOffsetZ, fSedimentAmountToDeposit, fDepositionSmooth);

							fCurrentHeightAt_Erosion += fSedimentAmountToDeposit;
							fSedimentAmount = 0;
							break;
						}
						else
						{
							// Otherwise exactly the rise is dropped, which lifts the old point
							// level with the new one, and the speed resets to zero.
							DepositSedimentInArrays(cDatamap.Array, cErosionMask.Array, iArrayWidth, iArrayLength,
								iErosionCoordX, iErosionCoordZ, fOffsetX, fOffsetZ, fSedimentAmountToDeposit, fDepositionSmooth);

							fCurrentHeightAt_Erosion += fSedimentAmountToDeposit;
							fSedimentAmount -= fSedimentAmountToDeposit;
							fSedimentSpeedX = 0;
						}
					}

					// The height drop from the old to the new point; after a filled climb it is
					// zero or close to it.
					float fHeightGradientAmount = fCurrentHeightAt_Erosion - fNewHeightAt_Erosion;
					// Capacity grows with drop, speed, remaining water and the carry setting.
					// Example: drop 0.05, speed 1, water 0.98 and capacity 5 give 0.05*1*0.98*5 =
					// 0.245.
					float fSedimentCarryingAmount = Math.Max(fHeightGradientAmount, fMinimumSlope) * fSedimentSpeedX * fWaterAmount * fSoilCarryCapacity;
					fSedimentAmountChange = fSedimentAmount - fSedimentCarryingAmount;

					// A load at or above capacity drops a fraction of the excess; below capacity
					// the ground is eroded. On the first step speed is 0, so capacity and load are
					// both 0 and the zero deposit is skipped inside the helper.
					if (fSedimentAmountChange >= 0)
					{
						// Depositing fraction of current sediment that exceeds carrying capacity.
						fSedimentAmountChange *= fDepositionSpeed;

						// The deposition-speed fraction of the excess goes to the old position;
						// with load 0.4, capacity 0.245 and fraction 0.02 that is 0.0031. Adding
						// it to the drop lets the speed update account for the raised old point.
						DepositSedimentInArrays(cDatamap.Array, cSedimentMask.Array, iArrayWidth, iArrayLength,
							iErosionCoordX, iErosionCoordZ, fOffsetX, fOffsetZ, fSedimentAmountChange, fDepositionSmooth);

						fHeightGradientAmount += fSedimentAmountChange;
						fSedimentAmount -= fSedimentAmountChange;
					}
					else
					{
						// Erode some ground acquiring more sediment.
						fSedimentAmountChange *= -fErosionSpeed;
						// The shortfall is scaled by the erosion speed and capped at 99% of the
						// drop, so the old point is not cut below the new one. Continuing the
						// example, 0.245*0.5 = 0.1225 is capped to 0.99*0.05 = 0.0495.
						fSedimentAmountChange = Math.Min(fSedimentAmountChange, fHeightGradientAmount * 0.99f);

						// Each case spreads the eroded amount over a footprint around the old
						// position. ErodeXZInArrays applies the floor to each cell and skips cells
						// outside the grid, which trims footprints at the edges.
						switch (iErosionVariance)
						{
							case 0: // 1x1
									// Bilinear interpolation.
								float fWeighting;
								// Thin erodes only the four cell corners, weighted bilinearly by
								// the offsets and halved, so the weights sum to 0.5. It is skipped
								// whenever either offset is exactly 0, which includes every
								// droplet's first step.
								if (fOffsetX > 0 && fOffsetZ > 0)
								{
									// Erode most of eraoded amount at the current droplet position.
									fWeighting = (1 - fOffsetX) * (1 - fOffsetZ);
									// Divide by 2 to reduce strength.
									fWeighting *= 0.5f;
									ErodeXZInArrays(cDatamap.Array, cErosionMask.Array, iArrayWidth, iArrayLength,
										iErosionCoordX, iErosionCoordZ, fWeighting, fSedimentAmountChange, fSubterrainDepth2);

									// Erode remainder around current position.
									fWeighting = fOffsetX * (1 - fOffsetZ);
									// Divide by 2 to reduce strength.
									fWeighting *= 0.5f;
									ErodeXZInArrays(cDatamap.Array, cErosionMask.Array, iArrayWidth, iArrayLength,
										iErosionCoordX + 1, iErosionCoordZ, fWeighting, fSedimentAmountChange, fSubterrainDepth2);

									// Erode remainder around current position.
									fWeighting = (1 - fOffsetX) * fOffsetZ;
									// Divide by 2 to reduce strength.
									fWeighting *= 0.5f;
									ErodeXZInArrays(cDatamap.Array, cErosionMask.Array, iArrayWidth, iArrayLength,
										iErosionCoordX, iErosionCoordZ + 1, fWeighting, fSedimentAmountChange, fSubterrainDepth2);

									// Erode remainder around current position.
									fWeighting = fOffsetX * fOffsetZ;
									// Divide by 2 to reduce strength.
									fWeighting *= 0.5f;
									ErodeXZInArrays(cDatamap.Array, cErosionMask.Array, iArrayWidth, iArrayLength,
										iErosionCoordX + 1, iErosionCoordZ + 1, fWeighting, fSedimentAmountChange, fSubterrainDepth2);
								}
								break;

							// The default label catches Medium (1) as well as any other value.
							// Distances are measured from the float position, and the weight is (1
							// - 0.2*squared distance)*0.2. For a droplet exactly on a cell that is
							// 0.2 at the centre, 0.16 one cell away and 0.04 two cells away, and
							// the 5 by 5 corners get nothing.
							default: // 5x5

								const float fErodeRectangleWeightMini = 0.2f;

								for (int iErodeCoordZ = iErosionCoordZ - 2; iErodeCoordZ <= iErosionCoordZ + 2; iErodeCoordZ++)
								{
									float fDistZ = (iErodeCoordZ - fErosionPosZ);
									fDistZ *= fDistZ;

									for (int iErodeCoordX = iErosionCoordX - 2; iErodeCoordX <= iErosionCoordX + 2; iErodeCoordX++)
									{
										float fDistX = (iErodeCoordX - fErosionPosX);
										fDistX *= fDistX;

										// erode the ground.
										float weighting = 1 - (fDistX + fDistZ) * fErodeRectangleWeightMini;
										if (weighting <= 0) continue;
										weighting *= fErodeRectangleWeightMini;

										ErodeXZInArrays(cDatamap.Array, cErosionMask.Array, iArrayWidth, iArrayLength,
											iErodeCoordX, iErodeCoordZ, weighting, fSedimentAmountChange, fSubterrainDepth2);
									}
								}
								break;

							// Thick loops over an 11 by 11 square, but with factor 0.09 the weight
							// reaches zero at a squared distance of about 11.1. Only cells within
							// about 3.3 cells are eroded, with a centre weight of 0.09.
							case 2: // 11x11 

								const float fErodeCircleWeightMini = 0.09f;

								for (int iErodeCoordZ = iErosionCoordZ - 5; iErodeCoordZ <= iErosionCoordZ + 5; iErodeCoordZ++)
								{
									float fDistZ = (iErodeCoordZ - fErosionPosZ);
									fDistZ *= fDistZ;

									for (int iErodeCoordX = iErosionCoordX - 5; iErodeCoordX <= iErosionCoordX + 5; iErodeCoordX++)
									{
										float fDistX = (iErodeCoordX - fErosionPosX);
										fDistX *= fDistX;

										// erode the ground.
										float weighting = 1 - (fDistX + fDistZ) * fErodeCircleWeightMini;
										if (weighting <= 0) continue;
										weighting *= fErodeCircleWeightMini;

										ErodeXZInArrays(cDatamap.Array, cErosionMask.Array, iArrayWidth, iArrayLength,
											iErodeCoordX, iErodeCoordZ, weighting, fSedimentAmountChange, fSubterrainDepth2);
									}
								}
								break;

							// The ±10 range comes from DEPOSITIONSMOOTH_DEFAULT, which is 10,
							// giving a 21 by 21 square. With factor 0.048 the weight is zero
							// beyond a squared distance of about 20.8, so only cells within about
							// 4.6 cells are eroded.
							case 3: // 21 x 21

								const float fErodeCircleWeightMini2 = 0.048f;

								for (int iErodeCoordZ = iErosionCoordZ - DEPOSITIONSMOOTH_DEFAULT; iErodeCoordZ <= iErosionCoordZ + DEPOSITIONSMOOTH_DEFAULT; iErodeCoordZ++)
								{
									float fDistZ = (iErodeCoordZ - fErosionPosZ);
									fDistZ *= fDistZ;

									for (int iErodeCoordX = iErosionCoordX - DEPOSITIONSMOOTH_DEFAULT; iErodeCoordX <= iErosionCoordX + DEPOSITIONSMOOTH_DEFAULT; iErodeCoordX++)
									{
										float fDistX = (iErodeCoordX - fErosionPosX);
										fDistX *= fDistX;

										// erode the ground.
										float weighting = 1 - (fDistX + fDistZ) * fErodeCircleWeightMini2;
										if (weighting <= 0) continue;
										weighting *= fErodeCircleWeightMini2;

										ErodeXZInArrays(cDatamap.Array, cErosionMask.Array, iArrayWidth, iArrayLength,
											iErodeCoordX, iErodeCoordZ, weighting, fSedimentAmountChange, fSubterrainDepth2);
									}
								}
								break;
						}

						// Eroding lowers the old point, so the drop shrinks by the eroded amount
						// while the load grows by it; taking 0.0495 from a drop of 0.05 leaves
						// 0.0005.
						fHeightGradientAmount -= fSedimentAmountChange;
						fSedimentAmount += fSedimentAmountChange;
					}

					// Speed follows sqrt(speed² + gravity*drop); with speed 0, gravity 20 and drop
					// 0.05 the new speed is 1.
					fSedimentSpeedX = (float)Math.Sqrt((double)((fSedimentSpeedX * fSedimentSpeedX) + (fGravity * fHeightGradientAmount)));
					// Water decays geometrically: at the default 0.02 evaporation it is 0.98 after
					// one step and about 0.13 after 100, shrinking the carrying capacity along the
					// walk.
					fWaterAmount *= (1 - fWaterEvaporationSpeed);

					// Updating position & direction.
					fErosionPosX = fErosionNewPosX;
					fErosionPosZ = fErosionNewPosZ;
					// Deposits and erosion in a step act at the position before that step's move,
					// so the position reached now becomes where the next step acts.
					iErosionCoordX = iCoordX;
					iErosionCoordZ = iCoordZ;
					fOffsetX = fNewOffsetX;
					fOffsetZ = fNewOffsetZ;

					// Updating state variables for next step.
					fCurrentHeightAt_Erosion = fNewHeightAt_Erosion;
				}

				// Progress is reported once per droplet, using the interval set from the droplet
				// count before the loop.
				Report.ReportProgress(i, cBackgroundWorker);

				// Cancellation is checked between droplets, never in the middle of a walk.
				if (BackgroundWorkerx.CancellationPending(cBackgroundWorker))
				{
					break;
				}

				// Save frame data (if required).
				if (m_cFrameSettings != null)
				{
					// SaveFrame is called once per droplet with the grid as that droplet left it.
					m_cFrameSettings.SaveFrame(cDatamap);
				}
			}

			// Heights were changed in place, so the derived properties are recalculated before the
			// blur and again after it.
			cDatamap.CalculateProperties();

			if (iSmoothStrength > 0)
			{
				// Blur the entire datamap using method
				m_cBlur.Gaussian(cDatamap, Modifier.Blur.EEdgeStyle.Extend, (int)eSmoothSize + 1, iSmoothStrength, 1, null);
				cDatamap.CalculateProperties();
			}

			// Normalize runs on the raw erosion totals first. Each optional filter after it is
			// followed by CalculateProperties, so the next step sees current statistics.
			cErosionMask.Normalize();

			if (nDoAutoExposureMasks)
			{
				// Expose areas of high intensity in the black and white bw erosion mask.
				m_cEqHistogram.Execute(cErosionMask);
				cErosionMask.CalculateProperties();
			}

			if (nDoSmoothMasks)
			{
				// Blur to make the high intensity differences less obvious.
				m_cBlur.Gaussian(cErosionMask, Modifier.Blur.EEdgeStyle.Extend, MASKSMOOTH_RADIUS, MASKSMOOTH_STRENGTH, 1, null);
				cErosionMask.CalculateProperties();
			}

			// The sediment mask goes through the same sequence as the erosion mask; only the
			// normalise step always runs.
			cSedimentMask.Normalize();

			if (nDoAutoExposureMasks)
			{
				// Expose areas of high intensity in the black and white bw erosion mask.
				m_cEqHistogram.Execute(cSedimentMask);
				cSedimentMask.CalculateProperties();
			}

			if (nDoSmoothMasks)
			{
				// Blur to make the high intensity differences less obvious.
				m_cBlur.Gaussian(cSedimentMask, Modifier.Blur.EEdgeStyle.Extend, MASKSMOOTH_RADIUS, MASKSMOOTH_STRENGTH, 1, null);
				cSedimentMask.CalculateProperties();
			}

			// Returns true even when cancellation cut the droplet loop short.
			return true;
		}
		/// <summary>
		/// Splits the droplets among worker objects, one thread each, which all read and write the
		/// same height grid and masks. It blocks until every thread has finished, then runs the
		/// same post-processing as the sequential path. Frames are not saved on this path.
		/// </summary>
		private bool Execute_T(Datamap cDatamap, Datamap cErosionMask, Datamap cSedimentMask, 
			int iDropletCount, int iDepositionSpeed, int iDepositionSmooth,
			EErosionType eErosionType, int iErosionSpeed, int iSoilCarryCapacity, int iWaterEvaporationSpeed, int iDirectionInertia,
			int iMinimumSlope, int iGravity, float fSubterrainDepth, Modifier.Smooth.ESmoothSize eSmoothSize, int iSmoothStrength,
			bool nDoAutoExposureMasks, bool nDoSmoothMasks, System.ComponentModel.BackgroundWorker cBackgroundWorker)
		{

			float fDepositionSpeed = (float)iDepositionSpeed * 0.001f;
			float fDepositionSmooth = (float)iDepositionSmooth * 0.001f;
			float fErosionSpeed = (float)iErosionSpeed * 0.001f;
			float fSoilCarryCapacity = (float)iSoilCarryCapacity * 0.001f;
			float fWaterEvaporationSpeed = (float)iWaterEvaporationSpeed * 0.001f;
			float fDirectionInertia = (float)iDirectionInertia * 0.001f;
			float fMinimumSlope = (float)iMinimumSlope * 0.001f;
			float fGravity = (float)iGravity;
			float fSubterrainDepth2; // Allows ground to sink a little below the current lowest height.

			int iArrayWidth = cDatamap.Width;
			int iArrayLength = cDatamap.Length;

			fSubterrainDepth2 = cDatamap.Low - fSubterrainDepth;
			if (fSubterrainDepth2 < 0) fSubterrainDepth2 = 0;

			try
			{
				// Allocate Memory
				if (!cErosionMask.Allocate(iArrayWidth, iArrayLength)) return false;
				if (!cSedimentMask.Allocate(iArrayWidth, iArrayLength)) return false;
			}
			catch
			{
				ErrorManager.SetError(Properties.Resources.z_Error_AllocateMemoryBufferError);
				return false;
			}

			int i;

			int iThreadCount = Scaling.GetThreadCount();
			int iDropletsPerThread;
			// With fewer droplets than threads, each thread still runs one, so 3 droplets on 8
			// threads become 8. Otherwise integer division drops the remainder: 20001 droplets on
			// 8 threads run 8 × 2500 = 20000.
			if (iDropletCount < iThreadCount)
			{
				iDropletsPerThread = 1;
			}
			else
			{
				iDropletsPerThread = iDropletCount / iThreadCount;
			}

			// Select special random x and z coordinates for each thread and to avoid threads processing the same check areas.
			int[] iaThreadCoordinatesX = new int[iThreadCount];
			// Both arrays are shared by every worker. Slot n holds thread n's current start cell
			// divided by 32, and every slot is 0 until its thread writes it.
			int[] iaThreadCoordinatesZ = new int[iThreadCount];

			// Setup Report Interval
			Report.SetReportProgressInterval(iDropletsPerThread);

			// One worker per thread. The progress interval above uses one thread's share because
			// only worker 0 reports progress, counting its own droplets.
			TErosion[] erosions = new TErosion[iThreadCount];

			for (i = 0; i < iThreadCount; i++)
			{
				// Every worker gets the same grids, the same coordinate arrays and the same scaled
				// settings. The value passed as SubterrainDepth is the computed erosion floor, not
				// the raw depth.
				erosions[i] = new TErosion();
				erosions[i].ThreadNumber = i;
				erosions[i].CoordinatesX = iaThreadCoordinatesX;
				erosions[i].CoordinatesZ = iaThreadCoordinatesZ;
				erosions[i].Datamap = cDatamap;
				erosions[i].ErosionMask = cErosionMask;
				erosions[i].SedimentMask = cSedimentMask;
				erosions[i].DropletCount = iDropletsPerThread;
				erosions[i].DepositionSpeed = fDepositionSpeed;
				erosions[i].DepositionSmooth = fDepositionSmooth;
				erosions[i].ErosionType = eErosionType;
				erosions[i].ErosionSpeed = fErosionSpeed;
				erosions[i].SoilCarryCapacity = fSoilCarryCapacity;
				erosions[i].WaterEvaporationSpeed = fWaterEvaporationSpeed;
				erosions[i].DirectionInertia = fDirectionInertia;
				erosions[i].MinimumSlope = fMinimumSlope;
				erosions[i].Gravity = fGravity;
				erosions[i].SubterrainDepth = fSubterrainDepth2;
				erosions[i].CancelWorker = cBackgroundWorker;
			}

			// Only worker 0 gets a progress target. All workers share CancelWorker, so one
			// cancellation stops every thread after its current droplet.
			erosions[0].BackgroundWorker = cBackgroundWorker;

			for (i = 0; i < iThreadCount; i++)
			{
				// All threads are started before any join, so they run concurrently; each thread
				// was created in its worker's constructor.
				erosions[i].Thread.Start();
			}

			for (i = 0; i < iThreadCount; i++)
			{
				// Post-processing below starts only after the last thread has joined.
				erosions[i].Thread.Join();

			}

			cDatamap.CalculateProperties();

			if (iSmoothStrength > 0)
			{
				// Blur the entire datamap using method
				m_cBlur.Gaussian(cDatamap, Modifier.Blur.EEdgeStyle.Extend, (int)eSmoothSize + 1, iSmoothStrength, 1, null);
				cDatamap.CalculateProperties();
			}

			cErosionMask.Normalize();

			if (nDoAutoExposureMasks)
			{
				// Expose areas of high intensity in the black and white bw erosion mask.
				m_cEqHistogram.Execute(cErosionMask);
				cErosionMask.CalculateProperties();
			}

			if (nDoSmoothMasks)
			{
				// Blur to make the high intensity differences less obvious.
				m_cBlur.Gaussian(cErosionMask, Modifier.Blur.EEdgeStyle.Extend, MASKSMOOTH_RADIUS, MASKSMOOTH_STRENGTH, 1, null);
				cErosionMask.CalculateProperties();
			}

			cSedimentMask.Normalize();

			if (nDoAutoExposureMasks)
			{
				// Expose areas of high intensity in the black and white bw erosion mask.
				m_cEqHistogram.Execute(cSedimentMask);
				cSedimentMask.CalculateProperties();
			}

			if (nDoSmoothMasks)
			{
				// Blur to make the high intensity differences less obvious.
				m_cBlur.Gaussian(cSedimentMask, Modifier.Blur.EEdgeStyle.Extend, MASKSMOOTH_RADIUS, MASKSMOOTH_STRENGTH, 1, null);
				cSedimentMask.CalculateProperties();
			}

			return true;
		}
		/// <summary>
		/// Splits one deposit among the four corners of the cell using bilinear weights that sum to
		/// 1. With offsets 0.25 and 0.5, the cell gets 0.375, x+1 gets 0.125, z+1 gets 0.375 and
		/// the diagonal gets 0.125. Corners off the grid are skipped by the helper, so their share
		/// is lost. The second array is whichever mask the caller passes.
		/// </summary>
		private static void DepositSedimentInArrays(float[][] faDatamapArray, float[][] faSedimentMaskArray,
			int iArrayWidth, int iArrayLength,
			int iX, int iZ, float fX, float fZ, float fDepositSedimentAmount, float fDepositionSmooth)
		{
			float fDepositAmount = (1 - fX) * (1 - fZ);
			float fDepositSediment = fDepositSedimentAmount * fDepositAmount;
			DepositSedimentAtXZInArrays(faDatamapArray, faSedimentMaskArray, iArrayWidth, iArrayLength,
				iX, iZ, fDepositSediment, fDepositionSmooth);

			fDepositAmount = fX * (1 - fZ);
			fDepositSediment = fDepositSedimentAmount * fDepositAmount;
			DepositSedimentAtXZInArrays(faDatamapArray, faSedimentMaskArray, iArrayWidth, iArrayLength,
				iX + 1, iZ, fDepositSediment, fDepositionSmooth);

			fDepositAmount = (1 - fX) * fZ;
			fDepositSediment = fDepositSedimentAmount * fDepositAmount;
			DepositSedimentAtXZInArrays(faDatamapArray, faSedimentMaskArray, iArrayWidth, iArrayLength,
				iX, iZ + 1, fDepositSediment, fDepositionSmooth);

			fDepositAmount = fX * fZ;
			fDepositSediment = fDepositSedimentAmount * fDepositAmount;
			DepositSedimentAtXZInArrays(faDatamapArray, faSedimentMaskArray, iArrayWidth, iArrayLength,
				iX + 1, iZ + 1, fDepositSediment, fDepositionSmooth);
		}
		/// <summary>
		/// Raises one cell and its mask entry by the amount, each capped at 100, then optionally
		/// pulls lower neighbours up toward the new height.
		/// </summary>
		private static void DepositSedimentAtXZInArrays(float[][] faDatamapArray, float[][] faSedimentMaskArray,
			int iArrayWidth, int iArrayLength,
			int iX, int iZ, float fDepositAmount, float fDepositionSmooth)
		{
			// Zero shares are common, because the bilinear split gives zero to corners whenever an
			// offset is exactly 0.
			if (fDepositAmount == 0) return;

			if (iX < 0) return;
			if (iX >= iArrayWidth) return;
			if (iZ < 0) return;
			if (iZ >= iArrayLength) return;

			int ix, iz;
			int ix2, iz2;
			float fVal;
			float fValSed;
			float fDif;

			float fVal2 = faDatamapArray[iZ][iX];
			fVal2 += fDepositAmount;
			if (fVal2 > SUBTERRAINDEPTH_MAXIMUM) fVal2 = SUBTERRAINDEPTH_MAXIMUM;
			faDatamapArray[iZ][iX] = fVal2;
			fVal = fVal2;

			fVal2 = faSedimentMaskArray[iZ][iX];
			fVal2 += fDepositAmount;
			if (fVal2 > SUBTERRAINDEPTH_MAXIMUM) fVal2 = SUBTERRAINDEPTH_MAXIMUM;
			faSedimentMaskArray[iZ][iX] = fVal2;

			// Smoothing only raises neighbours: each of the eight that is lower than the new
			// height moves up by the smoothing fraction of the gap. With height 10, a neighbour at
			// 6 and the default fraction 0.01, the neighbour becomes 6.04. These raises are not
			// added to the mask.
			if (fDepositionSmooth == 0) return;

			int iArrayWidthMinusOne = iArrayWidth - 1;
			int iArrayLengthMinusOne = iArrayLength - 1;

			// z-1 to z+1, x-1 to x+1
			for (iz = -1; iz <= 1; iz++)
			{
				for (ix = -1; ix <= 1; ix++)
				{
					if (ix != 0 || iz != 0)
					{
						ix2 = iX + ix;
						iz2 = iZ + iz;
						// Neighbour coordinates are clamped to the border, so at an edge a
						// neighbour may be the cell itself, whose gap is 0, or the same cell
						// twice.
						if (ix2 < 0) ix2 = 0;
						if (ix2 > iArrayWidthMinusOne) ix2 = iArrayWidthMinusOne;
						if (iz2 < 0) iz2 = 0;
						if (iz2 > iArrayLengthMinusOne) iz2 = iArrayLengthMinusOne;

						fValSed = faDatamapArray[iz2][ix2];
						fDif = fVal - fValSed;

						// fDepositionSmooth = 0 and no smoothing.
						// fDepositionSmooth = 1 smoothest.
						if (fDif > 0)
						{
							faDatamapArray[iz2][ix2] = fValSed + fDif * fDepositionSmooth;
						}
					}
				}
			}
		}
		/// <summary>
		/// Lowers one cell by the amount times its weight, stopping at the larger of the erosion
		/// floor and zero. The mask entry grows by the weighted amount as computed, capped at 100.
		/// </summary>
		private static void ErodeXZInArrays(float[][] faDatamapArray, float[][] faErosionMaskArray,
			int iArrayWidth, int iArrayLength,
			int iX, int iZ, float fXZWeighting, float fDepositSedimentAmount, float fSubterrainDepth)
		{
			// Zero amounts and cells outside the grid are skipped, which is how footprints
			// overlapping an edge are trimmed.
			if (fDepositSedimentAmount == 0) return;

			if (iX < 0) return;
			if (iX >= iArrayWidth) return;
			if (iZ < 0) return;
			if (iZ >= iArrayLength) return;

			float fVal2;
			float fErodeSediment = fDepositSedimentAmount * fXZWeighting;

			fVal2 = faDatamapArray[iZ][iX];
			fVal2 -= fErodeSediment;
			if (fVal2 < fSubterrainDepth) fVal2 = fSubterrainDepth;
			if (fVal2 < 0) fVal2 = 0;
			faDatamapArray[iZ][iX] = fVal2;

			fVal2 = faErosionMaskArray[iZ][iX];
			fVal2 += fErodeSediment;
			if (fVal2 > SUBTERRAINDEPTH_MAXIMUM) fVal2 = SUBTERRAINDEPTH_MAXIMUM;
			faErosionMaskArray[iZ][iX] = fVal2;
		}
		/// <summary>
		/// Coordinates are clamped to the nearest edge cell, so the east or south neighbour of the
		/// last column or row returns the edge height and the gradient there sees no slope in that
		/// direction. Arrays are indexed [z][x].
		/// </summary>
		private static float GetArrayValue(float[][] faArray, int iArrayWidth, int iArrayLength, int iX, int iZ)
		{
			if (iX < 0) iX = 0;
			if (iX >= iArrayWidth) iX = iArrayWidth - 1;
			if (iZ < 0) iZ = 0;
			if (iZ >= iArrayLength) iZ = iArrayLength - 1;

			return faArray[iZ][iX];
		}

		/// <summary>
		/// A worker for the threaded path: it holds copies of the scaled settings, references to
		/// the shared grids and coordinate arrays, and a thread that runs Execute. The settings are
		/// write-only properties and must be set before the thread starts.
		/// </summary>
		class TErosion
		{
			private Thread m_oThread;
			private int m_iThreadNumber;
			private int[] m_iaCoordinatesX;
			private int[] m_iaCoordinatesZ;
			private Datamap m_cDatamap;
			private Datamap m_cErosionMask;
			private Datamap m_cSedimentMask;
			private int m_iDropletCount;
			private float m_fDepositionSpeed;
			private float m_fDepositionSmooth;
			private EErosionType m_eErosionType = EErosionType.Random;
			private float m_fErosionSpeed;
			private float m_fSoilCarryCapacity;
			private float m_fWaterEvaporationSpeed;
			private float m_fDirectionInertia;
			private float m_fMinimumSlope;
			private float m_fGravity;
			private float m_fSubterrainDepth;
			private System.ComponentModel.BackgroundWorker m_cBackgroundWorker;
			private System.ComponentModel.BackgroundWorker m_cCancelWorker;

			public Thread Thread
			{
				get
				{
					return m_oThread;
				}
			}
			public int ThreadNumber
			{
				set { m_iThreadNumber = value; }
			}
			public int[] CoordinatesX
			{
				set { m_iaCoordinatesX = value; }
			}
			public int[] CoordinatesZ
			{
				set { m_iaCoordinatesZ = value; }
			}
			public Datamap Datamap
			{
				set { m_cDatamap = value; }
			}
			public Datamap ErosionMask
			{
				set { m_cErosionMask = value; }
			}
			public Datamap SedimentMask
			{
				set { m_cSedimentMask = value; }
			}
			public int DropletCount
			{
				set { m_iDropletCount = value; }
			}
			public float DepositionSpeed
			{
				set { m_fDepositionSpeed = value; }
			}
			public float DepositionSmooth
			{
				set { m_fDepositionSmooth = value; }
			}
			public EErosionType ErosionType
			{
				set { m_eErosionType = value; }
			}
			public float ErosionSpeed
			{
				set { m_fErosionSpeed = value; }
			}
			public float SoilCarryCapacity
			{
				set { m_fSoilCarryCapacity = value; }
			}
			public float WaterEvaporationSpeed
			{
				set { m_fWaterEvaporationSpeed = value; }
			}
			public float DirectionInertia
			{
				set { m_fDirectionInertia = value; }
			}
			public float MinimumSlope
			{
				set { m_fMinimumSlope = value; }
			}
			public float Gravity
			{
				set { m_fGravity = value; }
			}
			public float SubterrainDepth
			{
				set { m_fSubterrainDepth = value; }
			}
			public System.ComponentModel.BackgroundWorker BackgroundWorker
			{
				set { m_cBackgroundWorker = value; }
			}
			public System.ComponentModel.BackgroundWorker CancelWorker
			{
				set { m_cCancelWorker = value; }
			}
			/// <summary>
			/// The thread is created here but not started; the caller starts it after setting every
			/// property.
			/// </summary>
			public TErosion()
			{
				m_oThread = new Thread(Execute);
			}
			/// <summary>
			/// Runs this worker's share of droplets with the same walk, deposit and erosion steps
			/// as the sequential path. The generator is seeded with the thread number, so thread 0
			/// uses the sequential path's seed of 0 and the other threads use different seeds.
			/// Before each droplet, the start cell is redrawn until its 32-cell block differs from
			/// the block in every other worker's slot.
			/// </summary>
			public void Execute()
			{
				int iArrayWidth = m_cDatamap.Width;
				int iArrayLength = m_cDatamap.Length;

				// Limit maximum sediment duration to avoid infinite loops.
				int iSedimentLifetimeMaximum = iArrayWidth * 4;

				System.Random rng = new System.Random(m_iThreadNumber);
				int i;

				for (i = 0; i < m_iDropletCount; i++)
				{
					int iErosionVariance;
					if (m_eErosionType == EErosionType.Random)
					{
						iErosionVariance = rng.Next(4);
					}
					else
					{
						iErosionVariance = (int)m_eErosionType;
					}

					int iErosionCoordX = rng.Next(iArrayWidth);
					int iErosionCoordZ = rng.Next(iArrayLength);

					// Dividing by 32 maps the start cell to a 32 by 32 block. The slot is written
					// outside the lock, while the comparison takes the lock. Only start blocks are
					// compared; a droplet's walk may still cross blocks that other threads are
					// using.
					m_iaCoordinatesX[m_iThreadNumber] = iErosionCoordX / 32;
					m_iaCoordinatesZ[m_iThreadNumber] = iErosionCoordZ / 32;

					// Any match with another slot forces a new random start, including a slot
					// still at its initial 0 for a thread that has not yet written. Each retry
					// draws from this thread's own generator.
					while (CheckDuplicateCoordinates(m_iThreadNumber, m_iaCoordinatesX, m_iaCoordinatesZ))
					{
						iErosionCoordX = rng.Next(iArrayWidth);
						iErosionCoordZ = rng.Next(iArrayLength);

						m_iaCoordinatesX[m_iThreadNumber] = iErosionCoordX / 32;
						m_iaCoordinatesZ[m_iThreadNumber] = iErosionCoordZ / 32;
					}


					float fErosionPosX = (float)iErosionCoordX;
					float fErosionPosZ = (float)iErosionCoordZ;
					float fOffsetX = 0f;
					float fOffsetZ = 0f;
					float fSedimentAmount = 0f;
					float fSedimentSpeedX = 0f;
					float fWaterAmount = 1.0f;

					// Compute current height map at erosion position.
					float fCurrentHeightAt_Erosion = GetArrayValue(m_cDatamap.Array, iArrayWidth, iArrayLength, iErosionCoordX, iErosionCoordZ);

					// Compute current local direction of lowest height map height.
					float fDirectionX = 0f;
					float fDirectionZ = 0f;

					float fHeightNE = fCurrentHeightAt_Erosion;
					float fHeightE = GetArrayValue(m_cDatamap.Array, iArrayWidth, iArrayLength, iErosionCoordX + 1, iErosionCoordZ);
					float fHeightS = GetArrayValue(m_cDatamap.Array, iArrayWidth, iArrayLength, iErosionCoordX, iErosionCoordZ + 1);
					float fHeightSE = GetArrayValue(m_cDatamap.Array, iArrayWidth, iArrayLength, iErosionCoordX + 1, iErosionCoordZ + 1);

					// Limit maximum sediment duration to avoid infinite loops.
					int iSedimentLifetimeCount = 0;
					for (; iSedimentLifetimeCount < iSedimentLifetimeMaximum; iSedimentLifetimeCount++)
					{
						// Compute current direction of lowest height at the surface.
						float fHeightGradientX = fHeightNE - fHeightE + fHeightS - fHeightSE;
						float fHeightGradientZ = fHeightNE - fHeightS + fHeightE - fHeightSE;

						// Combine old direction with new direction in relation to current direction inertia.
						fDirectionX = (fDirectionX - fHeightGradientX) * m_fDirectionInertia + fHeightGradientX;
						fDirectionZ = (fDirectionZ - fHeightGradientZ) * m_fDirectionInertia + fHeightGradientZ;

						// Normalise direction
						float fDirectionLength = (float)Math.Sqrt((double)((fDirectionX * fDirectionX) + (fDirectionZ * fDirectionZ)));
						if (fDirectionLength <= 0.1f)
						{
							// Random direction
							float angle = (float)rng.NextDouble() * 2f * (float)Math.PI;
							fDirectionX = (float)Math.Cos((double)angle);
							fDirectionZ = (float)Math.Sin((double)angle);
						}
						else
						{
							fDirectionX /= fDirectionLength;
							fDirectionZ /= fDirectionLength;
						}

						// Compute new position.
						float fErosionNewPosX = fErosionPosX + fDirectionX;
						float fErosionNewPosZ = fErosionPosZ + fDirectionZ;

						// Limit erosion to array width and length.
						int iCoordX = (int)fErosionNewPosX;
						if (iCoordX < 0 || iCoordX >= iArrayWidth) break;
						int iCoordZ = (int)fErosionNewPosZ;
						if (iCoordZ < 0 || iCoordZ >= iArrayLength) break;

						float fNewOffsetX = fErosionNewPosX - iCoordX;
						float fNewOffsetZ = fErosionNewPosZ - iCoordZ;

						// Compute the height and direction of the new position using bilinear interpolation of surrounding heights.
						fHeightNE = GetArrayValue(m_cDatamap.Array, iArrayWidth, iArrayLength, iCoordX, iCoordZ);
						fHeightE = GetArrayValue(m_cDatamap.Array, iArrayWidth, iArrayLength, iCoordX + 1, iCoordZ);
						fHeightS = GetArrayValue(m_cDatamap.Array, iArrayWidth, iArrayLength, iCoordX, iCoordZ + 1);
						fHeightSE = GetArrayValue(m_cDatamap.Array, iArrayWidth, iArrayLength, iCoordX + 1, iCoordZ + 1);

						float fNewHeightAt_Erosion = (fHeightNE * (1 - fNewOffsetX) + fHeightE * fNewOffsetX) * (1 - fNewOffsetZ) + (fHeightS * (1 - fNewOffsetX) + fHeightSE * fNewOffsetX) * fNewOffsetZ;

						if (fNewHeightAt_Erosion > fCurrentHeightAt_Erosion)
						{
							float fSedimentAmountToDeposit = fNewHeightAt_Erosion - fCurrentHeightAt_Erosion;

							if (fSedimentAmountToDeposit >= fSedimentAmount)
							{
								// Deposit all remaining sediment amount.
								fSedimentAmountToDeposit = fSedimentAmount;

								// Uphill fill as in the sequential walk, writing into the height
								// array that every worker shares.
								ErosionRain.DepositSedimentInArrays(m_cDatamap.Array, m_cErosionMask.Array, iArrayWidth, iArrayLength,
									iErosionCoordX, iErosionCoordZ, fOffsetX, fOffsetZ, fSedimentAmountToDeposit, m_fDepositionSmooth);

								fCurrentHeightAt_Erosion += fSedimentAmountToDeposit;
								fSedimentAmount = 0;
								break;
							}
							else
							{
								ErosionRain.DepositSedimentInArrays(m_cDatamap.Array, m_cErosionMask.Array, iArrayWidth, iArrayLength,
									iErosionCoordX, iErosionCoordZ, fOffsetX, fOffsetZ, fSedimentAmountToDeposit, m_fDepositionSmooth);

								fCurrentHeightAt_Erosion += fSedimentAmountToDeposit;
								fSedimentAmount -= fSedimentAmountToDeposit;
								fSedimentSpeedX = 0;
							}
						}

						float fHeightGradientAmount = fCurrentHeightAt_Erosion - fNewHeightAt_Erosion;
						float fSedimentCarryingAmount = Math.Max(fHeightGradientAmount, m_fMinimumSlope) * fSedimentSpeedX * fWaterAmount * m_fSoilCarryCapacity;
						float fSedimentAmountChange = fSedimentAmount - fSedimentCarryingAmount;

						if (fSedimentAmountChange >= 0)
						{
							// Depositing fraction of current sediment that exceeds carrying capacity.
							fSedimentAmountChange *= m_fDepositionSpeed;

							ErosionRain.DepositSedimentInArrays(m_cDatamap.Array, m_cSedimentMask.Array, iArrayWidth, iArrayLength,
								iErosionCoordX, iErosionCoordZ, fOffsetX, fOffsetZ, fSedimentAmountChange, m_fDepositionSmooth);

							fHeightGradientAmount += fSedimentAmountChange;
							fSedimentAmount -= fSedimentAmountChange;
						}
						else
						{
							// Erode some ground acquiring more sediment.
							fSedimentAmountChange *= -m_fErosionSpeed;
							fSedimentAmountChange = Math.Min(fSedimentAmountChange, fHeightGradientAmount * 0.99f);

							switch (iErosionVariance)
							{
								case 0: // 1x1
										// Bilinear interpolation.
									float fWeighting;
									if (fOffsetX > 0 && fOffsetZ > 0)
									{
										// Erode most of eraoded amount at the current droplet position.
										fWeighting = (1 - fOffsetX) * (1 - fOffsetZ);
										// Divide by 2 to reduce strength.
										fWeighting *= 0.5f;
										ErodeXZInArrays(m_cDatamap.Array, m_cErosionMask.Array, iArrayWidth, iArrayLength,
											iErosionCoordX, iErosionCoordZ, fWeighting, fSedimentAmountChange, m_fSubterrainDepth);

										// Erode remainder around current position.
										fWeighting = fOffsetX * (1 - fOffsetZ);
										// Divide by 2 to reduce strength.
										fWeighting *= 0.5f;
										ErodeXZInArrays(m_cDatamap.Array, m_cErosionMask.Array, iArrayWidth, iArrayLength,
											iErosionCoordX + 1, iErosionCoordZ, fWeighting, fSedimentAmountChange, m_fSubterrainDepth);

										// Erode remainder around current position.
										fWeighting = (1 - fOffsetX) * fOffsetZ;
										// Divide by 2 to reduce strength.
										fWeighting *= 0.5f;
										ErodeXZInArrays(m_cDatamap.Array, m_cErosionMask.Array, iArrayWidth, iArrayLength,
											iErosionCoordX, iErosionCoordZ + 1, fWeighting, fSedimentAmountChange, m_fSubterrainDepth);

										// Erode remainder around current position.
										fWeighting = fOffsetX * fOffsetZ;
										// Divide by 2 to reduce strength.
										fWeighting *= 0.5f;
										ErodeXZInArrays(m_cDatamap.Array, m_cErosionMask.Array, iArrayWidth, iArrayLength,
											iErosionCoordX + 1, iErosionCoordZ + 1, fWeighting, fSedimentAmountChange, m_fSubterrainDepth);
									}
									break;

								default: // 5x5

									const float fErodeRectangleWeightMini = 0.2f;

									for (int iErodeCoordZ = iErosionCoordZ - 2; iErodeCoordZ <= iErosionCoordZ + 2; iErodeCoordZ++)
									{
										float fDistZ = (iErodeCoordZ - fErosionPosZ);
										fDistZ *= fDistZ;

										for (int iErodeCoordX = iErosionCoordX - 2; iErodeCoordX <= iErosionCoordX + 2; iErodeCoordX++)
										{
											float fDistX = (iErodeCoordX - fErosionPosX);
											fDistX *= fDistX;

											// erode the ground.
											float weighting = 1 - (fDistX + fDistZ) * fErodeRectangleWeightMini;
											if (weighting <= 0) continue;
											weighting *= fErodeRectangleWeightMini;

											ErodeXZInArrays(m_cDatamap.Array, m_cErosionMask.Array, iArrayWidth, iArrayLength,
												iErodeCoordX, iErodeCoordZ, weighting, fSedimentAmountChange, m_fSubterrainDepth);
										}
									}
									break;

								case 2: // 11x11 

									const float fErodeCircleWeightMini = 0.09f;

									for (int iErodeCoordZ = iErosionCoordZ - 5; iErodeCoordZ <= iErosionCoordZ + 5; iErodeCoordZ++)
									{
										float fDistZ = (iErodeCoordZ - fErosionPosZ);
										fDistZ *= fDistZ;

										for (int iErodeCoordX = iErosionCoordX - 5; iErodeCoordX <= iErosionCoordX + 5; iErodeCoordX++)
										{
											float fDistX = (iErodeCoordX - fErosionPosX);
											fDistX *= fDistX;

											// erode the ground.
											float weighting = 1 - (fDistX + fDistZ) * fErodeCircleWeightMini;
											if (weighting <= 0) continue;
											weighting *= fErodeCircleWeightMini;

											ErodeXZInArrays(m_cDatamap.Array, m_cErosionMask.Array, iArrayWidth, iArrayLength,
												iErodeCoordX, iErodeCoordZ, weighting, fSedimentAmountChange, m_fSubterrainDepth);
										}
									}
									break;

								case 3: // 21 x 21

									const float fErodeCircleWeightMini2 = 0.048f;

									for (int iErodeCoordZ = iErosionCoordZ - DEPOSITIONSMOOTH_DEFAULT; iErodeCoordZ <= iErosionCoordZ + DEPOSITIONSMOOTH_DEFAULT; iErodeCoordZ++)
									{
										float fDistZ = (iErodeCoordZ - fErosionPosZ);
										fDistZ *= fDistZ;

										for (int iErodeCoordX = iErosionCoordX - DEPOSITIONSMOOTH_DEFAULT; iErodeCoordX <= iErosionCoordX + DEPOSITIONSMOOTH_DEFAULT; iErodeCoordX++)
										{
											float fDistX = (iErodeCoordX - fErosionPosX);
											fDistX *= fDistX;

											// erode the ground.
											float weighting = 1 - (fDistX + fDistZ) * fErodeCircleWeightMini2;
											if (weighting <= 0) continue;
											weighting *= fErodeCircleWeightMini2;

											ErodeXZInArrays(m_cDatamap.Array, m_cErosionMask.Array, iArrayWidth, iArrayLength,
												iErodeCoordX, iErodeCoordZ, weighting, fSedimentAmountChange, m_fSubterrainDepth);
										}
									}
									break;
							}

							fHeightGradientAmount -= fSedimentAmountChange;
							fSedimentAmount += fSedimentAmountChange;
						}

						fSedimentSpeedX = (float)Math.Sqrt((double)((fSedimentSpeedX * fSedimentSpeedX) + (m_fGravity * fHeightGradientAmount)));
						fWaterAmount *= (1 - m_fWaterEvaporationSpeed);

						// Updating position & direction.
						fErosionPosX = fErosionNewPosX;
						fErosionPosZ = fErosionNewPosZ;
						iErosionCoordX = iCoordX;
						iErosionCoordZ = iCoordZ;
						fOffsetX = fNewOffsetX;
						fOffsetZ = fNewOffsetZ;

						// Updating state variables for next step.
						fCurrentHeightAt_Erosion = fNewHeightAt_Erosion;
					}

					// Workers other than 0 pass their unset BackgroundWorker field, which is null.
					Report.ReportProgress(i, m_cBackgroundWorker);

					// Every worker checks the shared cancel target after each droplet, so
					// cancellation ends each thread within one droplet.
					if (BackgroundWorkerx.CancellationPending(m_cCancelWorker))
					{
						break;
					}
				}
			}
			/// <summary>
			/// Returns true if any other thread's slot holds the same block pair as this thread's
			/// slot. Every call locks the X array first and then the Z array, and holds both while
			/// the slots are read.
			/// </summary>
			private bool CheckDuplicateCoordinates(int iThreadNumber, int[] iaCoordinatesX, int[] iaCoordinatesZ)
			{
				bool bDuplicate = false;
				lock (iaCoordinatesX.SyncRoot)
				{
					lock (iaCoordinatesZ.SyncRoot)
					{
						int iCoordinateX = iaCoordinatesX[iThreadNumber];
						int iCoordinateZ = iaCoordinatesZ[iThreadNumber];
						for (int i = 0; i < iaCoordinatesX.Length; i++)
						{
							if (i != iThreadNumber &&
								iCoordinateX == iaCoordinatesX[i] &&
								iCoordinateZ == iaCoordinatesZ[i])
							{
								bDuplicate = true;
								break;
							}
						}
					}
				}

				return bDuplicate;
			}
		}

		/// <summary>
		/// The values 0 to 3 select the footprint switch cases directly. Random (4) never reaches
		/// the switch, because it is replaced by a draw from 0 to 3 for each droplet.
		/// </summary>
		public enum EErosionType : int
		{
			// Additional sediments - reduced
			// 1 x 1
			Thin = 0,
			// Additional sediments - normal
			// 5 x 5
			Medium,
			// Additional sediments - increased
			// 11 x 11
			Thick,
			// Additional sediments - very much increased
			// 21 x 21
			ExtraThick,

			/// <summary>
			/// Also the upper bound and the default of the clamped range.
			/// </summary>
			Random
		}
	}
}
