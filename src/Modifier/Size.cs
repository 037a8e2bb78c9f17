/*
 * Resizes a Datamap's elevation grid to a new width and length, anchors the old data inside the
 * new grid by one of nine placements or a custom offset, and fills uncovered cells according to a
 * fill style. Execute clamps its inputs and asks GetXYOffsetsFromPlacement where the old grid's
 * origin lands. It asks GetFillStyleFillValue for the constant used by the value-based styles. It
 * then builds the result row by row in a separate Datamap while reporting progress. Only then does
 * it reallocate the caller's Datamap, copy the result into it and recalculate its properties.
 */
using QUAMERA.HMES.BackgroundWorkerProgress;

namespace QUAMERA.HMES.Modifier
{
	internal class Size
	{
		#region [ Fields, Properties and Constructors ]

		// Constants for array resizing

		public const int DIMENSION_MINIMUM = 2;
		/// <summary>
		/// Together with DIMENSION_MINIMUM, this bounds the new width and length; Execute clamps
		/// requested sizes into 2..1000000 instead of rejecting them.
		/// </summary>
		public const int DIMENSION_MAXIMUM = 1000000;

		/// <summary>
		/// Range for the custom X and Y offsets used with EPlacement.Custom; Smear also reuses
		/// OFFSET_MAXIMUM as its column limit.
		/// </summary>
		public const int OFFSET_MINIMUM = -1000000;
		public const int OFFSET_MAXIMUM = 1000000;
		public const int OFFSET_DEFAULT = 0;

		/// <summary>
		/// Range of the value used by EFillStyle.Custom; GetFillStyleFillValue returns the default
		/// 50 for Center and this 100 upper bound for Maximum.
		/// </summary>
		public const float CUSTOMFILLVALUE_MINIMUM = 0;
		public const float CUSTOMFILLVALUE_MAXIMUM = 100;
		public const float CUSTOMFILLVALUE_DEFAULT = 50;

		/// <summary>
		/// Minimum through Custom write one constant value into cells outside the old data, while
		/// Duplicate, Fold, Mirror and Wrap remap out-of-range indexes back onto old cells, so no
		/// constant is used.
		/// </summary>
		public enum EFillStyle : int
		{
			Minimum = 0,								// Fill with minimum
			Center,										// Fill with center elevation 50m
			Maximum,									// Fill with maximum elevation 100m
			Low,										// Fill with low setting
			Middle,										// Fill with middle setting
			High,										// Fill with high setting
			Custom,										// Fill with custom setting
			Duplicate,									// Fill with duplicate of the nearest existing value
			Fold,										// Fill with fold of the existing data 
			Mirror,										// Fill with mirror of the existing data
			Wrap										// Fill with wraparound of the existing data
		}

		/// <summary>
		/// The minimum and maximum match the clamps Execute applies, and FILLSTYLE_COUNT equals the
		/// eleven enum members.
		/// </summary>
		public const EFillStyle FILLSTYLE_MINIMUM = EFillStyle.Minimum;
		public const EFillStyle FILLSTYLE_MAXIMUM = EFillStyle.Wrap;
		public const EFillStyle FILLSTYLE_DEFAULT = EFillStyle.Wrap;
		public const int FILLSTYLE_COUNT = 11;

		/// <summary>
		/// Names are listed in the same order as EFillStyle, so an enum value cast to int selects
		/// its name.
		/// </summary>
		public static string[] FillStyleList =
		{
			Properties.Resources.z_FillType_Minimum,
			Properties.Resources.z_FillType_Center,
			Properties.Resources.z_FillType_Maximum,
			Properties.Resources.z_FillType_Low,
			Properties.Resources.z_FillType_Middle,
			Properties.Resources.z_FillType_High,
			Properties.Resources.z_FillType_Custom,
			Properties.Resources.z_FillType_Duplicate,
			Properties.Resources.z_FillType_Fold,
			Properties.Resources.z_FillType_Mirror,
			Properties.Resources.z_FillType_Wrap
		};

		/// <summary>
		/// Chooses where the old grid is anchored inside the new one; Custom takes the caller's X
		/// and Y offsets instead of a computed position.
		/// </summary>
		public enum EPlacement : int
		{
			TopLeft = 0,
			TopCenter,
			TopRight,
			CenterLeft,
			Centered,
			CenterRight,
			BottomLeft,
			BottomCenter,
			BottomRight,
			Custom
		}

		public const EPlacement PLACEMENT_MINIMUM = EPlacement.TopLeft;
		public const EPlacement PLACEMENT_MAXIMUM = EPlacement.Custom;
		public const EPlacement PLACEMENT_DEFAULT = EPlacement.Centered;
		public const int PLACEMENT_COUNT = 10;

		/// <summary>
		/// Names are listed in the same order as EPlacement.
		/// </summary>
		public static string[] PlacementList =
		{
			Properties.Resources.zPlacement_TopLeft,
			Properties.Resources.zPlacement_TopCenter,
			Properties.Resources.zPlacement_TopRight,
			Properties.Resources.zPlacement_CenterLeft,
			Properties.Resources.zPlacement_Centered,
			Properties.Resources.zPlacement_CenterRight,
			Properties.Resources.zPlacement_BottomLeft,
			Properties.Resources.zPlacement_BottomCenter,
			Properties.Resources.zPlacement_BottomRight,
			Properties.Resources.zPlacement_Custom
		};
		#endregion

		#region [ Public Methods ]

		/// <summary>
		/// Returns false and changes nothing when the Datamap is null or empty or a buffer cannot
		/// be allocated. Returns true once the grid is resized, or at once when the offsets are
		/// zero and the size is unchanged.
		/// </summary>
		public bool Execute(
			Datamap cDatamap,
			int iNewWidth, int iNewLength,
			EPlacement ePlacement,
			int iCustomXOffset, int iCustomYOffset,
			EFillStyle eFillStyle,
			float fCustomFillValue,
			System.ComponentModel.BackgroundWorker cBackgroundWorker)
		{
			if (Datamap.IsNullOrEmpty(cDatamap))
			{
				return false;
			}

			//----------------------------------------
			// Legalize the parameters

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
			//----------------------------------------
			if (ePlacement < EPlacement.TopLeft)
			{
				ePlacement = EPlacement.TopLeft;
			}

			// Enum values can arrive as any int, so placement and fill style are clamped to their
			// first and last members before use.
			if (ePlacement > EPlacement.Custom)
			{
				ePlacement = EPlacement.Custom;
			}
			//----------------------------------------
			if (iCustomXOffset < OFFSET_MINIMUM)
			{
				iCustomXOffset = OFFSET_MINIMUM;
			}

			if (iCustomXOffset > OFFSET_MAXIMUM)
			{
				iCustomXOffset = OFFSET_MAXIMUM;
			}
			//----------------------------------------
			if (iCustomYOffset < OFFSET_MINIMUM)
			{
				iCustomYOffset = OFFSET_MINIMUM;
			}

			if (iCustomYOffset > OFFSET_MAXIMUM)
			{
				iCustomYOffset = OFFSET_MAXIMUM;
			}
			//----------------------------------------
			if (eFillStyle < EFillStyle.Minimum)
			{
				eFillStyle = EFillStyle.Minimum;
			}

			if (eFillStyle > EFillStyle.Wrap)
			{
				eFillStyle = EFillStyle.Wrap;
			}
			//----------------------------------------
			if (fCustomFillValue < CUSTOMFILLVALUE_MINIMUM)
			{
				fCustomFillValue = CUSTOMFILLVALUE_MINIMUM;
			}

			if (fCustomFillValue > CUSTOMFILLVALUE_MAXIMUM)
			{
				fCustomFillValue = CUSTOMFILLVALUE_MAXIMUM;
			}
			//----------------------------------------

			int iXIndex;
			int iYIndex;

			int iNewX;
			int iNewY;

			int iXOffset;
			int iYOffset;

			//----------------------------------------
			GetXYOffsetsFromPlacement(
				cDatamap.Width, cDatamap.Length,
				iNewWidth, iNewLength,
				ePlacement,
				iCustomXOffset, iCustomYOffset,
				out iXOffset, out iYOffset);

			// Zero offsets and an unchanged size would copy every cell onto itself, so the call
			// ends early. A Custom offset with the same size still shifts the data and goes on.
			if ((iXOffset == 0) && (iYOffset == 0))
			{
				if ((iNewWidth == cDatamap.Width) && (iNewLength == cDatamap.Length))
				{
					return true;
				}
			}

			// The placement offset is where old column and row 0 land in the new grid, so negating
			// it gives the source index as the new index plus the offset. Example: old width 100,
			// new 120, Centered gives (120-100)/2 = 10, negated to -10, so new column 10 reads old
			// column 0 and new columns 0..9 fall outside. Shrinking to 80 gives -10, negated to
			// +10, so new column 0 reads old column 10.
			iXOffset = -iXOffset;
			iYOffset = -iYOffset;
			//----------------------------------------
			float fValue;

			int iOldWidth = cDatamap.Width;
			int iOldLength = cDatamap.Length;

			//----------------------------------------
			float[][] fArraySource = cDatamap.Array;

			//----------------------------------------
			Datamap cDatamapNew = new();

			// The result goes into a separate Datamap because source cells are still read while
			// target cells are written, and the two grids differ in size and alignment.
			if (cDatamapNew.Allocate(iNewWidth, iNewLength) == false)
			{
				ErrorManager.SetError(Properties.Resources.z_Error_AllocateMemoryBufferError);
				return false;
			}

			float[][] fArrayTarget = cDatamapNew.Array;

			//----------------------------------------
			fValue = GetFillStyleFillValue(cDatamap, eFillStyle, fCustomFillValue);

			//----------------------------------------

			BackgroundWorkerProgress.Report.SetReportProgressInterval(iNewLength);

			// Transform
			for (iNewY = 0; iNewY < iNewLength; iNewY++)
			{
				//----------------------------------------
				// Copy pixels
				for (iNewX = 0; iNewX < iNewWidth; iNewX++)
				{
					//----------------------------------------
					iXIndex = iNewX + iXOffset;
					iYIndex = iNewY + iYOffset;

					// Remapping styles bring the source index back inside the old grid through
					// Arrayx, so every new cell copies some old cell. Value-based styles copy only
					// cells whose index lies inside the old grid and put fValue, computed once
					// before the loop, everywhere else. The default label sends any other value to
					// Wrap.
					switch (eFillStyle)
					{
						default:
						case EFillStyle.Wrap:
							{
								iXIndex = Arrayx.WrapIndexToBounds(iXIndex, iOldWidth);
								iYIndex = Arrayx.WrapIndexToBounds(iYIndex, iOldLength);

								// Fill new with original
								fArrayTarget[iNewY][iNewX] = fArraySource[iYIndex][iXIndex];
							}
							break;

						case EFillStyle.Mirror:
							{
								iXIndex = Arrayx.MirrorIndexToBounds(iXIndex, iOldWidth);
								iYIndex = Arrayx.MirrorIndexToBounds(iYIndex, iOldLength);

								// Fill new with original
								fArrayTarget[iNewY][iNewX] = fArraySource[iYIndex][iXIndex];
							}
							break;

						case EFillStyle.Fold:
							{
								iXIndex = Arrayx.FoldIndexToBounds(iXIndex, iOldWidth);
								iYIndex = Arrayx.FoldIndexToBounds(iYIndex, iOldLength);

								// Fill new with original
								fArrayTarget[iNewY][iNewX] = fArraySource[iYIndex][iXIndex];
							}
							break;

						case EFillStyle.Duplicate:
							{
								iXIndex = Arrayx.ClampIndexToBounds(iXIndex, iOldWidth);
								iYIndex = Arrayx.ClampIndexToBounds(iYIndex, iOldLength);

								// Fill new with original
								fArrayTarget[iNewY][iNewX] = fArraySource[iYIndex][iXIndex];
							}
							break;

							// Fill Style with Fill Value
						case EFillStyle.Minimum:	// Fill with minimum
						case EFillStyle.Center:		// Fill with center elevation 50m
						case EFillStyle.Maximum:	// Fill with maximum elevation 100m
						case EFillStyle.Low:		// Fill with low setting
						case EFillStyle.Middle:		// Fill with middle setting
						case EFillStyle.High:		// Fill with high setting
						case EFillStyle.Custom:		// Fill with custom setting

							// If index is NOT in bounds 
							if (Arrayx.IsInBounds(iXIndex, iYIndex, iOldWidth, iOldLength) == false)
							{
								fArrayTarget[iNewY][iNewX] = fValue;	// Fill with fill value
							}
							else
							{
								// Index is in bounds so copy value
								// Fill new with original
								fArrayTarget[iNewY][iNewX] = fArraySource[iYIndex][iXIndex];
							}
							break;
					}

					//----------------------------------------
				}
				// Progress is reported once per finished row, matching the interval set to the new
				// length before the loop.
				BackgroundWorkerProgress.Report.ReportProgress(iNewY, cBackgroundWorker);
			}

			//----------------------------------------

			if (cDatamap.Allocate(iNewWidth, iNewLength) == false)
			{
				ErrorManager.SetError(Properties.Resources.z_Error_AllocateMemoryBufferError);
				return false;
			}

			// The caller's Datamap is reallocated to the new size only after the transform,
			// because until then its old array is the source. The result is then brought over from
			// cDatamapNew and the derived properties are recalculated.
			cDatamap.Copy(cDatamapNew);

			// Update Datamap and Datamap values
			cDatamap.CalculateProperties();

			// Free temp memory
			cDatamapNew.Release();
			cDatamapNew = null;
			//----------------------------------------

			return true;
		}

		/// <summary>
		/// Returns the constant for uncovered cells: 0 for Minimum and the remapping styles, 50 for
		/// Center and 100 for Maximum. Low, Middle and High return the Datamap's matching property,
		/// and Custom returns the clamped custom value. A null or empty Datamap gives 0.
		/// </summary>
		public float GetFillStyleFillValue(Datamap cDatamap, EFillStyle eFillStyle, float fCustomFillValue)
		{
			if (Datamap.IsNullOrEmpty(cDatamap))
			{
				return 0;
			}

			//---
			if (eFillStyle < EFillStyle.Minimum)
			{
				eFillStyle = EFillStyle.Minimum;
			}

			if (eFillStyle > EFillStyle.Wrap)
			{
				eFillStyle = EFillStyle.Wrap;
			}
			//---
			if (fCustomFillValue < CUSTOMFILLVALUE_MINIMUM)
			{
				fCustomFillValue = CUSTOMFILLVALUE_MINIMUM;
			}

			if (fCustomFillValue > CUSTOMFILLVALUE_MAXIMUM)
			{
				fCustomFillValue = CUSTOMFILLVALUE_MAXIMUM;
			}
			//---

			switch (eFillStyle)
			{
				default:
				case EFillStyle.Wrap:
				case EFillStyle.Duplicate:
				case EFillStyle.Fold:
				case EFillStyle.Mirror:
					return 0;

				case EFillStyle.Minimum:
					return 0;

				case EFillStyle.Center:
					return CUSTOMFILLVALUE_DEFAULT;

				case EFillStyle.Maximum:
					return CUSTOMFILLVALUE_MAXIMUM;

				case EFillStyle.Low:
					return cDatamap.Low;

				case EFillStyle.Middle:
					return cDatamap.Middle;

				case EFillStyle.High:
					return cDatamap.High;

				case EFillStyle.Custom:
					return fCustomFillValue;
			}
		}

		/// <summary>
		/// Computes where the old grid's top-left corner lands in the new grid. Each axis gets 0
		/// for the leading edge, half the size difference when centered and the full difference for
		/// the trailing edge. Integer division truncates toward zero, so growing 100 to 121
		/// centered gives 10, and shrinking 100 to 79 gives -21/2 = -10. Offsets are negative
		/// whenever the new grid is smaller.
		/// </summary>
		public void GetXYOffsetsFromPlacement(
			int iCurrentWidth, int iCurrentLength,
			int iNewWidth, int iNewLength,
			EPlacement ePlacement,
			int iCustomXOffset, int iCustomYOffset,
			out int iXOffset, out int iYOffset)
		{
			if (ePlacement < EPlacement.TopLeft)
			{
				ePlacement = EPlacement.TopLeft;
			}

			if (ePlacement > EPlacement.Custom)
			{
				ePlacement = EPlacement.Custom;
			}

			switch (ePlacement)
			{
				case EPlacement.TopLeft:
					{
						iXOffset = 0;
						iYOffset = 0;
					}
					break;

				case EPlacement.TopCenter:
					{
						iXOffset = (iNewWidth - iCurrentWidth) / 2;
						iYOffset = 0;
					}
					break;

				case EPlacement.TopRight:
					{
						iXOffset = (iNewWidth - iCurrentWidth);
						iYOffset = 0;
					}
					break;

				case EPlacement.CenterLeft:
					{
						iXOffset = 0;
						iYOffset = (iNewLength - iCurrentLength) / 2;
					}
					break;

				default:
				case EPlacement.Centered:
					{
						iXOffset = (iNewWidth - iCurrentWidth) / 2;
						iYOffset = (iNewLength - iCurrentLength) / 2;
					}
					break;

				case EPlacement.CenterRight:
					{
						iXOffset = (iNewWidth - iCurrentWidth);
						iYOffset = (iNewLength - iCurrentLength) / 2;
					}
					break;

				case EPlacement.BottomLeft:
					{
						iXOffset = 0;
						iYOffset = (iNewLength - iCurrentLength);
					}
					break;

				case EPlacement.BottomCenter:
					{
						iXOffset = (iNewWidth - iCurrentWidth) / 2;
						iYOffset = (iNewLength - iCurrentLength);
					}
					break;

				case EPlacement.BottomRight:
					{
						iXOffset = (iNewWidth - iCurrentWidth);
						iYOffset = (iNewLength - iCurrentLength);
					}
					break;

				case EPlacement.Custom:
					{
						iXOffset = iCustomXOffset;
						iYOffset = iCustomYOffset;
					}
					break;
			}
		}
		#endregion
	}
}
