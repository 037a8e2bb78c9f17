using System;

namespace QUAMERA.HMES
{
	/// <summary>
	/// Class that contains functions that are associated with array processing.
	/// </summary>
	static partial class Arrayx
	{
		//*** Functions

		#region Functions

		/// <summary>
		/// Draws a filled quadrilateral into an array. Uses a scanline algorithm for memory efficiency.
		/// </summary>
		/// <param name="faArray"></param>
		/// <param name="iArrayWidth"></param>
		/// <param name="iArrayLength"></param>
		/// <param name="iX0"></param>
		/// <param name="iY0"></param>
		/// <param name="iX1"></param>
		/// <param name="iY1"></param>
		/// <param name="iX2"></param>
		/// <param name="iY2"></param>
		/// <param name="iX3"></param>
		/// <param name="iY3"></param>
		/// <param name="fQuadrilateralValue"></param>
		/// <param name="nFillOutside"></param>
		/// <param name="fOutsideValue"></param>
		public static void FilledQuadrilateral(float[] faArray, int iArrayWidth, int iArrayLength, int iX0, int iY0, int iX1, int iY1, int iX2, int iY2, int iX3, int iY3, float fQuadrilateralValue, bool nFillOutside, float fOutsideValue)
		{
			//*** Local attributes

			int																	i, t;
			int																	iMaximumX = iArrayWidth - 1;
			int																	iMinimumX = 0;
			int																	iMaximumY;
			int																	iMinimumY;
			int																	y, x;
			int																	iLeftExtent;
			int[]																iaNodeX;
			int																	iNumberOfNodeX;
			int																	iPolygonSides = 4;
			double[]															dpNodeX;
			double[]															dpNodeY;


			//*** Start error handling

			//* Allocate the node arrays.
			iaNodeX									= new int[iPolygonSides];
			dpNodeX									= new double[iPolygonSides];
			dpNodeY									= new double[iPolygonSides];
			//* Evaluate the input parameters.
			if (faArray == null)
				return;
			if (faArray.Length == 0)
				return;
			if (iArrayWidth == 0)
				return;
			if (iArrayLength == 0)
				return;
			// The array may be longer than width × length. Only the first width × length cells are
			// treated as the grid, indexed as y × width + x.
			if (iArrayWidth * iArrayLength > faArray.Length)
				return;

			//***
			iX0										= Numberx.Clamp(iX0, -1000000, 1000000);
			// Coordinates are bounded here so the int sums and products in
			// SortCoordinatesClockwise start from a fixed range.
			iY0										= Numberx.Clamp(iY0, -1000000, 1000000);
			iX1										= Numberx.Clamp(iX1, -1000000, 1000000);
			iY1										= Numberx.Clamp(iY1, -1000000, 1000000);
			iX2										= Numberx.Clamp(iX2, -1000000, 1000000);
			iY2										= Numberx.Clamp(iY2, -1000000, 1000000);
			iX3										= Numberx.Clamp(iX3, -1000000, 1000000);
			iY3										= Numberx.Clamp(iY3, -1000000, 1000000);

			//** Clamp the values.
			fQuadrilateralValue						= Numberx.Clamp(fQuadrilateralValue, 0.0f, 100.0f);
			fOutsideValue							= Numberx.Clamp(fOutsideValue, 0.0f, 100.0f);
			//** Evalate the quadrilateral coordinates.
			if (IsQuadrilateralCoordinateOverlapping(iX0, iY0, iX1, iY1, iX2, iY2, iX3, iY3))
				return;
			//*** End error handling


			//***
			if (nFillOutside)																//* Fill outside of the quadrilateral extents ?
				Arrayx.Fill(faArray, fOutsideValue);										//* Fill the array with outside fill value.

			//** Get the y extents of the quadrilateral.
			if (iY0 < iY1)																	//* Find the first extent.
				iMinimumY							= iY0;
			else
				iMinimumY							= iY1;
			if (iY2 < iMinimumY)															//* Evaluate against the second extent.
				iMinimumY							= iY2;
			if (iY3 < iMinimumY)															//* Evaluate against the third extent.
				iMinimumY							= iY3;
			if (iY0 > iY1)																	//* Find the first extent.
				iMaximumY							= iY0;
			else
				iMaximumY							= iY1;
			if (iY2 > iMaximumY)															//* Evaluate against the second extent.
				iMaximumY							= iY2;
			if (iY3 > iMaximumY)															//* Evaluate against the third extent.
				iMaximumY							= iY3;
			//** Clip the y extents to the array.
			if (iMinimumY < 0)
				iMinimumY							= 0;
			if (iMaximumY > iArrayLength - 1)
				iMaximumY							= iArrayLength - 1;

			//** Sort the coordinates clockwise.
			SortCoordinatesClockwise(ref iX0, ref iY0, ref iX1, ref iY1, ref iX2, ref iY2, ref iX3, ref iY3);
			//** Fill the nodes.
			dpNodeX[0]								= iX0;
			dpNodeX[1]								= iX1;
			dpNodeX[2]								= iX2;
			dpNodeX[3]								= iX3;
			dpNodeY[0]								= iY0;
			dpNodeY[1]								= iY1;
			dpNodeY[2]								= iY2;
			dpNodeY[3]								= iY3;
			//** Fill the quadrilateral.
			for (y = iMinimumY; y <= iMaximumY; y++)										//* Loop through the y extents of the quadrilateral.
			{
				// A four-sided polygon crosses one scanline at most four times, so iaNodeX, sized
				// to iPolygonSides, cannot overflow.
				iNumberOfNodeX						= 0;									//* Clear the number of node intersections.
				// i trails t by one vertex and starts at the last vertex, so the first edge tested
				// closes the polygon from vertex 3 back to vertex 0.
				i									= iPolygonSides - 1;					//* Initialize the forward-backward connection.
				for (t = 0; t < iPolygonSides; t++)											//* Loop through the number of vertices of the polygon.
				{
					// An edge is counted only when y lies in the half-open span between its
					// endpoints: strictly above one endpoint and at or below the other. A vertex
					// shared by two edges is therefore counted once, which keeps the number of
					// crossings even so they pair up into spans. Horizontal edges never qualify,
					// so the division below never has a zero denominator.
					if ((dpNodeY[t] < y && dpNodeY[i] >= y) ||
						(dpNodeY[i] < y && dpNodeY[t] >= y))									//* Edge point requirement satisfied ?
						iaNodeX[iNumberOfNodeX++]		= (int)(dpNodeX[t] + ((y - dpNodeY[t]) / (dpNodeY[i] - dpNodeY[t])) * (dpNodeX[i] - dpNodeX[t]));
																							//* Add the new node coordinates.
					i								= t;									//* Move the forward-backward connection.
				}
				//*** Sort the list of the leftmost position on lines

				//** Bubble-sort algorithm, per wiki latest version.
				t									= 0;
				// After a swap the index steps back one place, so a small value keeps moving left
				// until it is in order. With at most four nodes this stays cheap.
				while (t < iNumberOfNodeX - 1)
				{
					if (iaNodeX[t] > iaNodeX[t + 1])											//* Evaluate for sorting ?
					{
						iLeftExtent					= iaNodeX[t];							//* Sort the array.
						iaNodeX[t]					= iaNodeX[t + 1];
						iaNodeX[t + 1]				= iLeftExtent;

						if (t != 0)
							t--;
					}
					else
						t++;
				}

				//*** Fill lines to right; don't fill when leftmost line is greater than the width of the illustration
				//** Fill the lines.
				for (t = 0; t < iNumberOfNodeX; t += 2)										//* Loop through the nodes, two scanfields at a time.
				{
					// Crossings are sorted, so once a span starts at or beyond the right edge,
					// every later span does too.
					if (iaNodeX[t] >= iMaximumX)												//* Exceeded drawing boundary ?
						break;																//* Exit the loop.
					if (iaNodeX[t + 1] > iMinimumX)											//* End of scanfield is within the data array ?
					{
						if (iaNodeX[t] < iMinimumX)											//* Evaluate for clipping.
							iaNodeX[t]					= iMinimumX;						//* Clip the nodes.
						if (iaNodeX[t + 1] > iMaximumX)										//* Evaluate for clipping.
							iaNodeX[t + 1]				= iMaximumX;						//* Clip the nodes.
						// The right node is excluded, so each span fills from its left crossing up
						// to, but not including, its right crossing.
						for (x = iaNodeX[t]; x < iaNodeX[t + 1]; x++)							//* Loop through the x extents of the node pair.
							faArray[y * iArrayWidth + x] = fQuadrilateralValue;					//* Fill the value.
					}
				}
			}
		}


		/// <summary>
		/// This function returns True if at least two coordinates are the same.
		/// </summary>
		/// <param name="iX0"></param>
		/// <param name="iY0"></param>
		/// <param name="iX1"></param>
		/// <param name="iY1"></param>
		/// <param name="iX2"></param>
		/// <param name="iY2"></param>
		/// <param name="iX3"></param>
		/// <param name="iY3"></param>
		/// <returns></returns>
		public static bool IsQuadrilateralCoordinateOverlapping(int iX0, int iY0, int iX1, int iY1, int iX2, int iY2, int iX3, int iY3)
		{
			//***
			if (iX0 == iX1 && iY0 == iY1)
				return true;
			if (iX0 == iX2 && iY0 == iY2)
				return true;
			if (iX0 == iX3 && iY0 == iY3)
				return true;
			if (iX1 == iX2 && iY1 == iY2)
				return true;
			if (iX1 == iX3 && iY1 == iY3)
				return true;
			if (iX2 == iX3 && iY2 == iY3)
				return true;
			return false;
		}


		/// <summary>
		/// This function are sorts the coordinates clockwise.
		/// </summary>
		/// <param name="iX0"></param>
		/// <param name="iY0"></param>
		/// <param name="iX1"></param>
		/// <param name="iY1"></param>
		/// <param name="iX2"></param>
		/// <param name="iY2"></param>
		/// <param name="iX3"></param>
		/// <param name="iY3"></param>
		private static void SortCoordinatesClockwise(ref int iX0, ref int iY0, ref int iX1, ref int iY1, ref int iX2, ref int iY2, ref int iX3, ref int iY3)
		{
			//***
			int									iTemporary;
			int									iCenterX;
			int									iCenterY;
			int									iTotalX;
			int									iTotalY;
			bool								nSorted = false;

			//*** Calculate the ideal center of the four coordinates.

			//* Calculate the average x and y.
			iTotalX									= iX0 + iX1 + iX2 + iX3;
			// The center is the integer mean, truncated toward zero. For example, x values of 0,
			// 1, 1, 1 give a center x of 0, not 0.75.
			iTotalY									= iY0 + iY1 + iY2 + iY3;
			//* Calculate the ideal x- and y- center of the data.
			iCenterX								= iTotalX / 4;
			iCenterY								= iTotalY / 4;

			//*	Sort argument in order of clockwise direction.
			while (nSorted == false)
			{
				//* Check for the first pair of coordinates.
				if (!IsALessThanB(iX0, iY0, iX1, iY1, iCenterX, iCenterY))
				{
					iTemporary			= iX0;
					iX0					= iX1;
					iX1					= iTemporary;
					iTemporary			= iY0;
					iY0					= iY1;
					iY1					= iTemporary;
				}
					//* Check for the second pair of coordinates.
				else if (!IsALessThanB(iX1, iY1, iX2, iY2, iCenterX, iCenterY))
				{
					iTemporary			= iX1;
					iX1					= iX2;
					iX2					= iTemporary;
					iTemporary			= iY1;
					iY1					= iY2;
					iY2					= iTemporary;
				}
					//* Check for the third pair of coordinates.
				else if (!IsALessThanB(iX2, iY2, iX3, iY3, iCenterX, iCenterY))
				{
					iTemporary			= iX2;
					iX2					= iX3;
					iX3					= iTemporary;
					iTemporary			= iY2;
					iY2					= iY3;
					iY3					= iTemporary;
				}
					//* We're done.
				else
					nSorted				= true;
			}
		}


		/// <summary>
		/// This function returns true if coordinate aX, aY is less than coordinate bX, bY.
		/// </summary>
		/// <param name="aX"></param>
		/// <param name="aY"></param>
		/// <param name="bX"></param>
		/// <param name="bY"></param>
		/// <param name="centerX"></param>
		/// <param name="centerY"></param>
		/// <returns></returns>
		private static bool IsALessThanB(int aX, int aY, int bX, int bY, int centerX, int centerY)
		{
			//***
			int                                 det;
			int                                 distA;
			int                                 distB;

			//*** Evaluate the condition where a is east, and b is west (px, py is in the middle).
			if (aX - centerX >= 0 && bX - centerX < 0)
				return true;
			//*** Evaluate the condition where a is west, and b is east (px, py is in the middle).
			if (aX - centerX < 0 && bX - centerX >= 0)
				return false;
			//*** Evaluate the condition where both pairs are in the center on the X axis.
			if (aX - centerX == 0 && bX - centerX == 0)
			{
				// Both points lie on the vertical line through the center. If either one is at or
				// below centerY in value order, the larger y comes first.
				if (aY - centerY >= 0 || bY - centerY >= 0)
					return aY > bY;

				return bY > aY;
			}

			//*** Evaluate the quadrants.

			//** Calculate the determinant.
			det										= (aX - centerX) * (bY - centerY) - (bX - centerX) * (aY - centerY);
			//* Evaluate the clockwise direction.
			if (det < 0)
				return true;
			//* Evaluate the counter-clockwise direction.
			if (det > 0)
				return false;
			//** Measure the distance to the origin.
			distA									= (aX - centerX) * (aX - centerX) + (aY - centerY) * (aY - centerY);
			distB									= (bX - centerX) * (bX - centerX) + (bY - centerY) * (bY - centerY);
			//* Evaluate for returning.
			return distA > distB;
		}


		/// <summary>
		/// This function fills the rectangle in the float[] array.
		/// </summary>
		/// <param name="faArray"></param>
		/// <param name="iArrayWidth"></param>
		/// <param name="iArrayLength"></param>
		/// <param name="iX"></param>
		/// <param name="iY"></param>
		/// <param name="iWidth"></param>
		/// <param name="iLength"></param>
		/// <param name="fRectangleValue"></param>
		/// <param name="nFillOutside"></param>
		/// <param name="fOutsideValue"></param>
		public static void FilledRectangle(float[] faArray, int iArrayWidth, int iArrayLength, int iX, int iY, int iWidth, int iLength, float fRectangleValue, bool nFillOutside, float fOutsideValue)
		{
			//*** Local attributes

			int									i;
			int									j;
			int									iOutsideWidth;
			int									iOutsideLength;


			//*** Start error handling

			//* Evaluate the input parameters.
			if (faArray == null)
				return;
			if (faArray.Length == 0)
				return;
			if (iArrayWidth == 0)
				return;
			if (iArrayLength == 0)
				return;
			if (iArrayWidth * iArrayLength > faArray.Length)
				return;

			//***
			iX										= Numberx.Clamp(iX, 0, iArrayWidth - 1);
			iY										= Numberx.Clamp(iY, 0, iArrayLength - 1);
			iWidth									= Numberx.Clamp(iWidth, 1, iArrayWidth);
			iLength									= Numberx.Clamp(iLength, 1, iArrayLength);
			fRectangleValue							= Numberx.Clamp(fRectangleValue, 0.0f, 100.0f);

			//** Clamp the outside values.
			fOutsideValue							= Numberx.Clamp(fOutsideValue, 0.0f, 100.0f);
			//*** End error handling


			
			//***
			if (nFillOutside)															//* Fill outside of the rectangle extents ?
				Arrayx.Fill(faArray, fOutsideValue);									//* Fill the array with outside fill value.


			// The end is clipped after iX and iWidth are clamped, because iX + iWidth can still
			// run past the right or bottom edge.
			iOutsideWidth							= iX + iWidth;
			iOutsideLength							= iY + iLength;
			if (iOutsideWidth > iArrayWidth)
				iOutsideWidth						= iArrayWidth;
			if (iOutsideLength > iArrayLength)
				iOutsideLength						= iArrayLength;

			for (j = iY; j < iOutsideLength; j++)
			{
				for (i = iX; i < iOutsideWidth; i++)
					faArray[j * iArrayWidth + i]	= fRectangleValue;
			}
		}


		/// <summary>
		/// This function fills the square in the float[] array.
		/// </summary>
		/// <param name="faArray"></param>
		/// <param name="iArrayWidth"></param>
		/// <param name="iArrayLength"></param>
		/// <param name="iX"></param>
		/// <param name="iY"></param>
		/// <param name="iSize"></param>
		/// <param name="fSquareValue"></param>
		/// <param name="nFillOutside"></param>
		/// <param name="fOutsideValue"></param>
		public static void FilledSquare(float[] faArray, int iArrayWidth, int iArrayLength, int iX, int iY, int iSize, float fSquareValue, bool nFillOutside, float fOutsideValue)
		{
			//*** Local attributes

			int									i;
			int									j;
			int									iOutsideWidth;
			int									iOutsideLength;


			//*** Start error handling

			//* Evaluate the input parameters.
			if (faArray == null)
				return;
			if (faArray.Length == 0)
				return;
			if (iArrayWidth == 0)
				return;
			if (iArrayLength == 0)
				return;
			if (iArrayWidth * iArrayLength > faArray.Length)
				return;

			//***
			iX										= Numberx.Clamp(iX, 0, iArrayWidth - 1);
			iY										= Numberx.Clamp(iY, 0, iArrayLength - 1);
			// The size is clamped against the width only. The end clip below keeps the rows inside
			// the array length.
			iSize									= Numberx.Clamp(iSize, 1, iArrayWidth);
			fSquareValue							= Numberx.Clamp(fSquareValue, 0.0f, 100.0f);

			//** Clamp the outside values.
			fOutsideValue							= Numberx.Clamp(fOutsideValue, 0.0f, 100.0f);
			//*** End error handling



			//***
			if (nFillOutside)															//* Fill outside of the rectangle extents ?
				Arrayx.Fill(faArray, fOutsideValue);									//* Fill the array with outside fill value.


			iOutsideWidth							= iX + iSize;
			iOutsideLength							= iY + iSize;
			if (iOutsideWidth > iArrayWidth)
				iOutsideWidth						= iArrayWidth;
			if (iOutsideLength > iArrayLength)
				iOutsideLength						= iArrayLength;

			for (j = iY; j < iOutsideLength; j++)
			{
				for (i = iX; i < iOutsideWidth; i++)
					faArray[j * iArrayWidth + i]	= fSquareValue;
			}
		}


		/// <summary>
		/// This function fills a triangle of the input direction in the float[] array.
		/// </summary>
		/// <param name="faArray"></param>
		/// <param name="iArrayWidth"></param>
		/// <param name="iArrayLength"></param>
		/// <param name="eTriangleDirection"></param>
		/// <param name="iX"></param>
		/// <param name="iY"></param>
		/// <param name="iWidth"></param>
		/// <param name="iLength"></param>
		/// <param name="fTriangleValue"></param>
		/// <param name="nFillOutside"></param>
		/// <param name="fOutsideValue"></param>
		public static void FilledTriangle(float[] faArray, int iArrayWidth, int iArrayLength, Arrayx.ETriangleDirection eTriangleDirection, int iX, int iY, int iWidth, int iLength, float fTriangleValue, bool nFillOutside, float fOutsideValue)
		{
			//*** Local attributes

			int								iX0;
			int								iY0;
			int								iX1;
			int								iY1;
			int								iX2;
			int								iY2;


			//*** Start error handling

			//* Evaluate the input parameters.
			if (faArray == null)
				return;
			if (faArray.Length == 0)
				return;
			// A triangle needs at least two cells in each direction, so smaller grids are left
			// untouched.
			if (iArrayWidth < 2)
				return;
			if (iArrayLength < 2)
				return;
			if (iArrayWidth * iArrayLength > faArray.Length)
				return;

			//** Clamp the direction.
			if (eTriangleDirection < Arrayx.ETriangleDirection.Up)
				eTriangleDirection					= Arrayx.ETriangleDirection.Up;
			if (eTriangleDirection > Arrayx.ETriangleDirection.Right)
				eTriangleDirection					= Arrayx.ETriangleDirection.Right;
			//***
			iX										= Numberx.Clamp(iX, 0, iArrayWidth - 1);
			iY										= Numberx.Clamp(iY, 0, iArrayLength - 1);
			iWidth									= Numberx.Clamp(iWidth, 2, iArrayWidth);
			iLength									= Numberx.Clamp(iLength, 2, iArrayLength);
			fTriangleValue							= Numberx.Clamp(fTriangleValue, 0.0f, 100.0f);
			fOutsideValue							= Numberx.Clamp(fOutsideValue, 0.0f, 100.0f);
			//*** End error handling

			
			//*** Branch on the direction.

			//* Define the coordinates of the triangle based on direction.
			switch (eTriangleDirection)
			{
				//** Upward.
				case ETriangleDirection.Up:
					// The apex sits at the truncated midpoint of the base. For example, iWidth 5
					// puts it at iX + 2, and iWidth 4 puts it at iX + 1.
					iX0								= iX + (iWidth - 1) / 2;
					iY0								= iY;
					iX1								= iX;
					iY1								= iY + (iLength - 1);
					iX2								= iX + (iWidth - 1);
					iY2								= iY + (iLength - 1);
					break;

				//** Downward.
				case ETriangleDirection.Down:
					iX0								= iX + (iWidth - 1) / 2;
					iY0								= iY + (iLength - 1);
					iX1								= iX;
					iY1								= iY;
					iX2								= iX + (iWidth - 1);
					iY2								= iY;
					break;

				//** To the left.
				case ETriangleDirection.Left:
					iX0								= iX;
					iY0								= iY + (iLength - 1) / 2;
					iX1								= iX + (iWidth - 1);
					iY1								= iY;
					iX2								= iX + (iWidth - 1);
					iY2								= iY + (iLength - 1);
					break;
				
				//** To the right.
				default:
					iX0								= iX + (iWidth - 1);
					iY0								= iY + (iLength - 1) / 2;
					iX1								= iX;
					iY1								= iY;
					iX2								= iX;
					iY2								= iY + (iLength - 1);
					break;
			}

			//** Fill the triangle.
			FilledTriangle(faArray, iArrayWidth, iArrayLength, iX0, iY0, iX1, iY1, iX2, iY2, fTriangleValue, nFillOutside, fOutsideValue);
		}


		/// <summary>
		/// This function fills the triangle in the float[] array.
		/// </summary>
		/// <param name="faArray"></param>
		/// <param name="iArrayWidth"></param>
		/// <param name="iArrayLength"></param>
		/// <param name="iX0"></param>
		/// <param name="iY0"></param>
		/// <param name="iX1"></param>
		/// <param name="iY1"></param>
		/// <param name="iX2"></param>
		/// <param name="iY2"></param>
		/// <param name="fTriangleValue"></param>
		/// <param name="nFillOutside"></param>
		/// <param name="fOutsideValue"></param>
		public static void FilledTriangle(float[] faArray, int iArrayWidth, int iArrayLength, int iX0, int iY0, int iX1, int iY1, int iX2, int iY2, float fTriangleValue, bool nFillOutside, float fOutsideValue)
		{
			//*** Local attributes

			int									i;
			int									j;
			int									iLoopEndY;
			double								dXLeft;
			double								dXright;
			double								dDeltaLeft;
			double								dDeltaRight;
			double								dDeltaMiddle;


			//*** Start error handling

			//* Evaluate the input parameters.
			if (faArray == null)
				return;
			if (faArray.Length == 0)
				return;
			if (iArrayWidth < 2)
				return;
			if (iArrayLength < 2)
				return;
			if (iArrayWidth * iArrayLength > faArray.Length)
				return;


			//***
			iX0										= Numberx.Clamp(iX0, 0, iArrayWidth - 1);
			iY0										= Numberx.Clamp(iY0, 0, iArrayLength - 1);
			iX1										= Numberx.Clamp(iX1, 0, iArrayWidth - 1);
			iY1										= Numberx.Clamp(iY1, 0, iArrayLength - 1);
			iX2										= Numberx.Clamp(iX2, 0, iArrayWidth - 1);
			iY2										= Numberx.Clamp(iY2, 0, iArrayLength - 1);
			fTriangleValue							= Numberx.Clamp(fTriangleValue, 0.0f, 100.0f);
			fOutsideValue							= Numberx.Clamp(fOutsideValue, 0.0f, 100.0f);
			if (nFillOutside)															//* Fill outside of the rectangle extents ?
				Arrayx.Fill(faArray, fOutsideValue);									//* Fill the array with outside fill value.


			//** Sort the coordinates.
			//* Evaluate y1 vs y2.
			if (iY1 > iY2)
			{
				TriangleSwapCoordinates(ref iX1, ref iX2);
				TriangleSwapCoordinates(ref iY1, ref iY2);
			}
			//* Evaluate y0 vs y1.
			if (iY0 > iY1)
			{
				TriangleSwapCoordinates(ref iX0, ref iX1);
				TriangleSwapCoordinates(ref iY0, ref iY1);
			}
			//* Evaluate y1 vs y2.
			if (iY1 > iY2)
			{
				TriangleSwapCoordinates(ref iX1, ref iX2);
				TriangleSwapCoordinates(ref iY1, ref iY2);
			}

			//** Calculate the deltas. Note that this is now independent or orientation.
			dDeltaLeft								= (Convert.ToDouble(iX2 - iX0)) / (iY2 - iY0 + 1);
			dDeltaMiddle							= (Convert.ToDouble(iX1 - iX0)) / (iY1 - iY0 + 1);
			dDeltaRight								= (Convert.ToDouble(iX2 - iX1)) / (iY2 - iY1 + 1);

			//** Fill the array.
			dXLeft									= iX0;
			// The middle/right edge starts one step in from the top vertex, so the top row already
			// spans a width.
			dXright									= iX0 + dDeltaMiddle;
			iLoopEndY								= iY2 > iArrayLength - 1 ? iArrayLength - 1 : iY2;

			for (j = iY0; j <= iLoopEndY; j++)
			{
				if (j >= 0)
				{
					// The two edges can be on either side depending on vertex order, so one loop
					// fills rightward and the other leftward. Whichever order applies, the run
					// between them is covered. Each loop's bounds are clipped to the array width.
					for (i = dXLeft > 0.0 ? Convert.ToInt32(dXLeft) : 0; i <= (dXright < iArrayWidth ? dXright : iArrayWidth - 1); i++)
						faArray[j * iArrayWidth + i]= fTriangleValue;

					for (i = (dXLeft < iArrayWidth) ? Convert.ToInt32(dXLeft) : iArrayWidth - 1; i >= (dXright > 0.0 ? dXright : 0); i--)
						faArray[j * iArrayWidth + i]= fTriangleValue;
				}
				dXLeft								+= dDeltaLeft;
				// Once the scan passes the middle vertex, the short edge switches from the
				// top-to-middle slope to the middle-to-bottom slope.
				if (j < iY1)
					dXright							+= dDeltaMiddle;
				else
					dXright							+= dDeltaRight;
			}

		}


		/// <summary>
		/// A swap function that doesn't use locals for this file.
		/// </summary>
		/// <param name="iA"></param>
		/// <param name="iB"></param>
		private static void TriangleSwapCoordinates(ref int iA, ref int iB)
		{
			//***
			int									iTemporary;

			//*** Swap.
			iTemporary								= iB;
			iB										= iA;
			iA										= iTemporary;
		}


		/// <summary>
		/// This sets up a gradient fill in the float[] array.
		/// </summary>
		/// <param name="faArray"></param>
		/// <param name="iArrayWidth"></param>
		/// <param name="iArrayLength"></param>
		/// <param name="eDirection"></param>
		/// <param name="iX"></param>
		/// <param name="iY"></param>
		/// <param name="iWidth"></param>
		/// <param name="iLength"></param>
		/// <param name="fStartValue"></param>
		/// <param name="fEndValue"></param>
		/// <param name="fFillValue"></param>
		/// <param name="nFillOutside"></param>
		public static void GradientFillDiagonal(float[] faArray, int iArrayWidth, int iArrayLength, Arrayx.EDiagonalDirection eDirection, int iX, int iY, int iWidth, int iLength, float fStartValue, float fEndValue, float fFillValue, bool nFillOutside)
		{
			//*** Local attributes

			int									i;
			int									j;
			int									iX0;
			int									iY0;
			int									iX1;
			int									iY1;
			int									iEndX;
			int									iEndY;
			int									iDeltaX;
			int									iDeltaY;
			int									iNumerator, iDenominator;


			//*** Start error handling

			//* Evaluate the input parameters.
			if (IsNullOrEmpty(faArray))
				return;
			if (iArrayWidth == 0)
				return;
			if (iArrayLength == 0)
				return;
			if (iArrayWidth * iArrayLength > faArray.Length)
				return;


			//*** Branch on the direction.

			//** Clamp the direction.
			if (eDirection < EDiagonalDirection.TopLeftToBottomRight)
				eDirection							= EDiagonalDirection.TopLeftToBottomRight;
			if (eDirection > EDiagonalDirection.BottomRightToTopLeft)
				eDirection							= EDiagonalDirection.BottomRightToTopLeft;

			//** Clamp the geometry.
			iX										= Numberx.Clamp(iX, 0, iArrayWidth - 1);
			iY										= Numberx.Clamp(iY, 0, iArrayLength - 1);
			iWidth									= Numberx.Clamp(iWidth, 0, iArrayWidth);
			iLength									= Numberx.Clamp(iLength, 0, iArrayLength);
			//** Clamp the values.
			fStartValue								= Numberx.Clamp(fStartValue, 0.0f, 100.0f);
			fEndValue								= Numberx.Clamp(fEndValue, 0.0f, 100.0f);
			fFillValue								= Numberx.Clamp(fFillValue, 0.0f, 100.0f);
			//*** End error handling


			//***
			if (nFillOutside)															//* Fill outside of the rectangle extents ?
				Arrayx.Fill(faArray, fFillValue);										//* Fill the array with outside fill value.

			//*** Size checking.

			//** Validate the dimensions.
			if (iWidth == 0)
				return;
			if (iLength == 0)
				return;


			//*** Branch on the direction.
			switch (eDirection)
			{
				//* Top left to bottom right.
				case EDiagonalDirection.TopLeftToBottomRight:
					iX0								= 0;
					iY0								= 0;
					iEndX							= iWidth;
					iEndY							= iLength;
					break;

				//* Top right to bottom left.
				case EDiagonalDirection.TopRightToBottomLeft:
					// For the right-hand and bottom starts, the start corner is set one past the
					// last pixel, at iWidth or iLength.
					iEndX							= 0;
					iY0								= 0;
					iX0								= iWidth;
					iEndY							= iLength;
					break;

				//* Bottom left to top right.
				case EDiagonalDirection.BottomLeftToTopRight:
					iX0								= 0;
					iEndY							= 0;
					iEndX							= iWidth;
					iY0								= iLength;
					break;

				//* Default to the bottom-right to top-left.
				default:
					iEndX							= 0;
					iEndY							= 0;
					iX0								= iWidth;
					iY0								= iLength;
					break;
			}


			//*** Fill the rectangle.

			//***
			iDeltaX									= iEndX - iX0;
			iDeltaY									= iEndY - iY0;
			//** Calculate the denominator.
			iDenominator							= (iDeltaX * iX0 + iDeltaY * iY0);
			//** Calculate the numerator.
			iNumerator								= (iDeltaX * iEndX + iDeltaY * iEndY);

			//***
			iEndX									= iX + iWidth;
			iEndY									= iY + iLength;

			//** Clamp the extents.
			if (iX < 0)
				iX									= 0;
			if (iY < 0)
				iY									= 0;
			if (iEndX > iArrayWidth)
				iEndX								= iArrayWidth;
			if (iEndY > iArrayLength)
				iEndY								= iArrayLength;

			//***
			iY1										= 0;
			for (j = iY; j < iEndY; j++)
			{
				// iX1 and iY1 are offsets within the rectangle, not array positions, so the
				// gradient is anchored to the rectangle's own corner wherever it is placed.
				iX1 								= 0;
				//***
				for (i = iX; i < iEndX; i++)
				{
					//** Calculate the index.
					faArray[j * iArrayWidth + i]	= ((fStartValue * (iNumerator - ((iDeltaX * iX1 + iDeltaY * iY1)))) + fEndValue * ((iDeltaX * iX1 + iDeltaY * iY1) - iDenominator)) / (iNumerator - iDenominator);
					//***
					iX1++;
				}
				//***
				iY1++;
			}
		}


		/// <summary>
		/// This sets up a gaussian fill in the float[] array.
		/// </summary>
		/// <param name="faArray"></param>
		/// <param name="iArrayWidth"></param>
		/// <param name="iArrayLength"></param>
		/// <param name="iX"></param>
		/// <param name="iY"></param>
		/// <param name="iDiameter"></param>
		/// <param name="fGaussianSigma"></param>
		/// <param name="fCenterValue"></param>
		/// <param name="fEdgeValue"></param>
		/// <param name="fFillValue"></param>
		/// <param name="nFillOutside"></param>
		public static void GradientFillGaussian(float[] faArray, int iArrayWidth, int iArrayLength, int iX, int iY, int iDiameter, float fGaussianSigma, float fCenterValue, float fEdgeValue, float fFillValue, bool nFillOutside)
		{
			//*** Local attributes

			int									i;
			int									j;
			int									iDeltaX;
			int									iDeltaY;
			float								fRadius;
			float								fMaximumRadialDistance;
			float								fAlpha;


			//*** Start error handling

			//* Evaluate the input parameters.
			if (IsNullOrEmpty(faArray))
				return;
			if (iArrayWidth == 0)
				return;
			if (iArrayLength == 0)
				return;
			if (iArrayWidth * iArrayLength > faArray.Length)
				return;


			//***
			if (nFillOutside)															//* Fill outside of the rectangle extents ?
				Arrayx.Fill(faArray, fFillValue);										//* Fill the array with outside fill value.



			//*** Size checking.

			//** Validate the dimensions.
			if (iDiameter == 0)
				return;


			//*** Fill the rectangle.

			//***
			fRadius									= iDiameter / 2.0f;
			// This ratio expresses the radius in units of fGaussianSigma, which are passed with
			// the radius to the alpha calculation.
			fMaximumRadialDistance					= fRadius / fGaussianSigma;
			for (j = 0; j < iDiameter; j++)
			{
				for (i = 0; i < iDiameter; i++)
				{
					//** Bounds checking.
					iDeltaX							= i + iX;
					iDeltaY							= j + iY;
					// The square may extend past the array on any side. Only the cells that fall
					// inside are written, and iX and iY are not clamped, so negative placements
					// are allowed.
					if (iDeltaX >= 0 && iDeltaY >= 0 && iDeltaX < iArrayWidth && iDeltaY < iArrayLength)
					{
						// Samples are taken at pixel centers (+0.5), so the pattern is symmetric
						// over the iDiameter cells. An alpha above 1 means the cell lies outside
						// the curve's extent.
						fAlpha						= Filter.Interpolate.GaussianAlpha(i + 0.5f, j + 0.5f, fRadius, fMaximumRadialDistance);
						//* Evaluate for fit within the gaussian curve.
						if (fAlpha <= 1.0f)
							faArray[iDeltaY * iArrayWidth + iDeltaX]= Filter.Interpolate.Linear(fEdgeValue, fCenterValue, fAlpha);
						else if (nFillOutside)
							faArray[iDeltaY * iArrayWidth + iDeltaX]= fFillValue;
					}
				}
			}
		}


		/// <summary>
		/// This sets up a horizontal gradient fill in the float[] array.
		/// </summary>
		/// <param name="faArray"></param>
		/// <param name="iArrayWidth"></param>
		/// <param name="iArrayLength"></param>
		/// <param name="iX"></param>
		/// <param name="iY"></param>
		/// <param name="iWidth"></param>
		/// <param name="iLength"></param>
		/// <param name="fStartValue"></param>
		/// <param name="fEndValue"></param>
		/// <param name="fFillValue"></param>
		/// <param name="nFillOutside"></param>
		public static void GradientFillHorizontal(float[] faArray, int iArrayWidth, int iArrayLength, int iX, int iY, int iWidth, int iLength, float fStartValue, float fEndValue, float fFillValue, bool nFillOutside)
		{
			//*** Local attributes

			int									i;
			int									j;
			int									iBoundsX;
			int									iBoundsY;
			int									iMaximumWidth = iArrayWidth - 1;
			int									iMaximumLength = iArrayLength - 1;
			float								fCurrentValue;
			float								fHorizontalWidth;
			float								fHorizontalDelta;


			//*** Start error handling

			//* Evaluate the input parameters.
			if (IsNullOrEmpty(faArray))
				return;
			if (iArrayWidth == 0)
				return;
			if (iArrayLength == 0)
				return;
			if (iArrayWidth * iArrayLength > faArray.Length)
				return;


			//*** Sanitize the input vbariables.

			//** Clamp the dimensions.
			iX										= Numberx.Clamp(iX, 0, iMaximumWidth);
			iY										= Numberx.Clamp(iY, 0, iMaximumLength);
			iWidth									= Numberx.Clamp(iWidth, 0, iArrayWidth);
			iLength									= Numberx.Clamp(iLength, 0, iArrayLength);

			//***
			if (nFillOutside)															//* Fill outside of the rectangle extents ?
				Arrayx.Fill(faArray, fFillValue);										//* Fill the array with outside fill value.



			//*** Size checking.

			//** Validate the dimensions.
			if (iWidth == 0)
				return;
			if (iLength == 0)
				return;


			//*** Fill the rectangle.
			//** Convert the rectangle to the coordinate system.
			Regionx.ConvertRectangleToCoordinate(iX, iY, iWidth, iLength, out iBoundsX, out iBoundsY);
			//** Trim the edges of the rectangle.
			if (iBoundsX > iMaximumWidth)
				iBoundsX							= iMaximumWidth;
			if (iBoundsY > iMaximumLength)
				iBoundsY							= iMaximumLength;

			//***
			fHorizontalWidth						= iWidth;
			// The step reaches fEndValue after iWidth columns, so the last column written is one
			// step short of it. For example, width 4 from 0 to 100 writes 0, 25, 50 and 75.
			fHorizontalDelta						= (fStartValue - fEndValue) / fHorizontalWidth;
			fCurrentValue							= fStartValue;
			for (i = iX; i <= iBoundsX; i++)
			{
				for (j = iY; j <= iBoundsY; j++)
					faArray[j * iArrayWidth + i]	= fCurrentValue;
				// The value advances once per column, so every row in a column gets the same
				// value.
				fCurrentValue						-= fHorizontalDelta;
			}
		}


		/// <summary>
		/// This sets up a linear gradient fill in the float[] array.
		/// </summary>
		/// <param name="faArray"></param>
		/// <param name="iArrayWidth"></param>
		/// <param name="iArrayLength"></param>
		/// <param name="iX"></param>
		/// <param name="iY"></param>
		/// <param name="iWidth"></param>
		/// <param name="iLength"></param>
		/// <param name="fDegrees"></param>
		/// <param name="fStartValue"></param>
		/// <param name="fEndValue"></param>
		/// <param name="fFillValue"></param>
		/// <param name="nFillOutside"></param>
		public static void Linear(float[] faArray, int iArrayWidth, int iArrayLength, int iX, int iY, int iWidth, int iLength, float fDegrees, float fStartValue, float fEndValue, float fFillValue, bool nFillOutside)
		{
			//*** Local attributes

			int									i;
			int									j;
			// new width and length of the array used to  hold the rotated image
			int 								iInflatedWidth;
			int 								iInflatedLength;
			int									inflatedX;
			int 								inflatedY;
			int	 								imgSrcOffset;
			int 								innerX;
			int 								innerY;
			int									iBoundsX;
			int									iBoundsY;
			// array to fill for the gradient fill.
			float[]								faArrayRotated = null;


			//*** Start error handling

			//* Evaluate the input parameters.
			if (IsNullOrEmpty(faArray))
				return;
			if (iArrayWidth == 0)
				return;
			if (iArrayLength == 0)
				return;

			//*** Sanitize the input vbariables.

			//*** Clamp the values.
			//** Clamp the dimensions.
			iX										= Numberx.Clamp(iX, 0, iArrayWidth - 1);
			iY										= Numberx.Clamp(iY, 0, iArrayLength - 1);
			iWidth									= Numberx.Clamp(iWidth, 0, iArrayWidth);
			iLength									= Numberx.Clamp(iLength, 0, iArrayLength);
			//** Clamp the values.
			fDegrees								= Numberx.Clamp(fDegrees, 0.0f, Arrayx.LINEAR_DEGREES_MAXIMUM);
			fStartValue								= Numberx.Clamp(fStartValue, 0.0f, 100.0f);
			fEndValue								= Numberx.Clamp(fEndValue, 0.0f, 100.0f);
			fFillValue								= Numberx.Clamp(fFillValue, 0.0f, 100.0f);

			if (nFillOutside)															//* Fill outside of the rectangle extents ?
				Arrayx.Fill(faArray, fFillValue);										//* Fill the array with outside fill value.




			//*** Size checking.

			//** Validate the dimensions.
			if (iWidth == 0)
				return;
			if (iLength == 0) 
				return;


			//** Calculate the rotated image dimensions with respect to the rectangular array.
			GetRotatedArrayDimensions(iWidth, iLength, fDegrees, out iInflatedWidth, out iInflatedLength);
			//** Inflate the array with two pixels on each side.
			iInflatedWidth							= iInflatedWidth + 4;
			iInflatedLength							= iInflatedLength + 4;
			//* Allocate a new float array to fill.
			if (Allocate(ref faArrayRotated, iInflatedWidth * iInflatedLength) == false)
				return;
			//* Fill the array.
			GradientFillVertical(faArrayRotated, iInflatedWidth, iInflatedLength, 0, 0, iInflatedWidth, iInflatedLength, fStartValue, fEndValue, 0.0f, false);
			//* Rotate the float array.
			Filter.Rotate.Bilinear(ref faArrayRotated, iInflatedWidth, iInflatedLength, fDegrees, true, Filter.Rotate.EFillStyle.Custom, 100.0f, null);

			//*** Copy the float array.

			//** Set up the corners of the data window region.
			//* Calculate the readframe Xoffset for the center of the rotated image per this formula:
			//* PositionX = (screenWidth - mWidth)/2. This calculates best position for our image.
			inflatedX								= (iInflatedWidth - iWidth) / 2;
			inflatedY								= (iInflatedLength - iLength) / 2;
			//* Calculate the extents of the data window region.
			iBoundsX								= iX + iWidth;
			iBoundsY								= iY + iLength;
			//* Clamp the edges.
			if (iX < 0)																	//* Clamp the left edge.
				iX									= 0;
			if (iY < 0)																	//* Clamp the upper edge.
				iY									= 0;
			if (iBoundsX > iArrayWidth)													//* Clamp the right edge.
				iBoundsX							= iArrayWidth;
			if (iBoundsY > iArrayLength)												//* Clamp the lower edge.
				iBoundsY							= iArrayLength;

			//***
			innerY									= inflatedY;
			for (j = iY; j < iBoundsY; j++)
			{
				innerX								= inflatedX;
				//* Loop through each pixel of the image.
				for (i = iX; i < iBoundsX; i++)
				{
					imgSrcOffset					= innerY * iInflatedWidth + innerX;
					//*
					if (imgSrcOffset >= 0 && imgSrcOffset < faArrayRotated.Length)
						faArray[j * iArrayWidth + i]= faArrayRotated[imgSrcOffset];
					//* Iterate by one pixel.
					innerX++;
				}
				//* Iterate by one pixel.
				innerY++;
			}
		}


		/// <summary>
		/// This sets up a radial gradient fill in the float[] array.
		/// </summary>
		/// <param name="faArray"></param>
		/// <param name="iArrayWidth"></param>
		/// <param name="iArrayLength"></param>
		/// <param name="iX"></param>
		/// <param name="iY"></param>
		/// <param name="iDiameter"></param>
		/// <param name="fCenterValue"></param>
		/// <param name="fEdgeValue"></param>
		/// <param name="fFillValue"></param>
		/// <param name="nFillOutside"></param>
		public static void GradientFillRadial(float[] faArray, int iArrayWidth, int iArrayLength, int iX, int iY, int iDiameter, float fCenterValue, float fEdgeValue, float fFillValue, bool nFillOutside)
		{
			//*** Local attributes

			int									i;
			int									j;
			int									iDeltaX;
			int									iDeltaY;
			float								fRadius;
			float								fAlpha;


			//*** Start error handling

			//* Evaluate the input parameters.
			if (faArray == null)
				return;
			if (iArrayWidth == 0)
				return;
			if (iArrayLength == 0)
				return;
			if (iArrayWidth * iArrayLength > faArray.Length)
				return;


			//***
			if (nFillOutside)															//* Fill outside of the rectangle extents ?
				Arrayx.Fill(faArray, fFillValue);										//* Fill the array with outside fill value.



			//*** Size checking.

			//** Validate the dimensions.
			if (iDiameter == 0)
				return;


			//*** Fill the rectangle.

			//***
			fRadius									= iDiameter / 2.0f;
			for (j = 0; j < iDiameter; j++)
			{
				for (i = 0; i < iDiameter; i++)
				{
					//** Bounds checking.
					iDeltaX							= i + iX;
					iDeltaY							= j + iY;
					if (iDeltaX >= 0 && iDeltaY >= 0 && iDeltaX < iArrayWidth && iDeltaY < iArrayLength)
					{
						// Cells with an alpha above 1 lie outside the circle, so the square's
						// corners keep their existing value unless nFillOutside is set.
						fAlpha						= Filter.Interpolate.RadialAlpha(i + 0.5f, j + 0.5f, fRadius);
						if (fAlpha <= 1.0f)
						{
							// Alpha 0 gives fCenterValue and alpha 1 gives fEdgeValue.
							faArray[iDeltaY * iArrayWidth + iDeltaX]= Filter.Interpolate.Linear(fCenterValue, fEdgeValue, fAlpha);
						}
						else if (nFillOutside)
							faArray[iDeltaY * iArrayWidth + iDeltaX]= fFillValue;
					}
				}
			}
		}


		/// <summary>
		/// This sets up a vertical gradient fill in the float[] array.
		/// </summary>
		/// <param name="faArray"></param>
		/// <param name="iArrayWidth"></param>
		/// <param name="iArrayLength"></param>
		/// <param name="iX"></param>
		/// <param name="iY"></param>
		/// <param name="iWidth"></param>
		/// <param name="iLength"></param>
		/// <param name="fStartValue"></param>
		/// <param name="fEndValue"></param>
		/// <param name="fFillValue"></param>
		/// <param name="nFillOutside"></param>
		public static void GradientFillVertical(float[] faArray, int iArrayWidth, int iArrayLength, int iX, int iY, int iWidth, int iLength, float fStartValue, float fEndValue, float fFillValue, bool nFillOutside)
		{
			//*** Local attributes

			int									i;
			int									j;
			int									iBoundsX;
			int									iBoundsY;
			int 								iMaximumWidth = iArrayWidth - 1;
			int 								iMaximumLength = iArrayLength - 1; 
			float								fCurrentValue;
			float								fVerticalWidth;
			float								fVerticalDelta;


			//*** Start error handling

			//* Evaluate the input parameters.
			if (IsNullOrEmpty(faArray))
				return;
			if (iArrayWidth == 0)
				return;
			if (iArrayLength == 0)
				return;
			if (iArrayWidth * iArrayLength > faArray.Length)
				return;


			//*** Sanitize the input vbariables.

			//** Clamp the dimensions.
			iX										= Numberx.Clamp(iX, 0, iMaximumWidth);
			iY										= Numberx.Clamp(iY, 0, iMaximumLength);
			iWidth									= Numberx.Clamp(iWidth, 0, iArrayWidth);
			iLength									= Numberx.Clamp(iLength, 0, iArrayLength);

			//***
			if (nFillOutside)															//* Fill outside of the rectangle extents ?
				Arrayx.Fill(faArray, fFillValue);										//* Fill the array with outside fill value.



			//*** Size checking.

			//** Validate the dimensions.
			if (iWidth == 0)
				return;
			if (iLength == 0)
				return;


			//*** Fill the rectangle.

			//** Convert the rectangle to coordinates.
			Regionx.ConvertRectangleToCoordinate(iX, iY, iWidth, iLength, out iBoundsX, out iBoundsY);
			//** Trim the boundaries.
			if (iBoundsX > iMaximumWidth)
				iBoundsX							= iMaximumWidth;
			if (iBoundsY > iMaximumLength)
				iBoundsY							= iMaximumLength;

			//***
			fVerticalWidth							= iLength;
			// This mirrors the horizontal case but runs per row. With length 4 from 0 to 100, the
			// rows get 0, 25, 50 and 75.
			fVerticalDelta							= (fStartValue - fEndValue) / fVerticalWidth;
			fCurrentValue							= fStartValue;
			for (j = iY; j <= iBoundsY; j++)
			{
				for (i = iX; i <= iBoundsX; i++)
					faArray[j * iArrayWidth + i]	= fCurrentValue;
				fCurrentValue						-= fVerticalDelta;
			}
		}


		/// <summary>
		/// This function clamps the iIndex to the available bounds.
		/// </summary>
		/// <param name="iIndex"></param>
		/// <param name="iUpperBound"></param>
		/// <returns></returns>
		public static int ClampIndexToBounds(int iIndex, int iUpperBound)
		{
			//***
			if (iIndex < 0)
				iIndex								= 0;
			if (iIndex >= iUpperBound)
				iIndex								= iUpperBound - 1;
			//*** Done.
			return iIndex;
		}


		/// <summary>
		/// This function clamps the iIndex to the available bounds.
		/// </summary>
		/// <param name="iIndex"></param>
		/// <param name="iLowerBound"></param>
		/// <param name="iUpperBound"></param>
		/// <returns></returns>
		public static int ClampIndexToBounds(int iIndex, int iLowerBound, int iUpperBound)
		{
			//***
			if (iIndex < iLowerBound)
				iIndex								= iLowerBound;
			if (iIndex >= iUpperBound)
				iIndex								= iUpperBound - 1;
			//*** Done.
			return iIndex;
		}


		/// <summary>
		/// This function folds the iIndex by folding out of bounds regions.
		/// </summary>
		/// <param name="iIndex"></param>
		/// <param name="iUpperBound"></param>
		/// <returns></returns>
		public static int FoldIndexToBounds(int iIndex, int iUpperBound)
		{
			//*** Local attributes

			int									iGoalBoundary;
			int									k;
			int									j;


			//*** Evaluate the condition where the index is within bounds.
			if (iIndex >= 0 && iIndex < iUpperBound)
				return iIndex;

			//*** Evaluate the condition where the index is outside the bounds.

			//** Calculate the max bound.
			iGoalBoundary							= iUpperBound - 1;
			//* Evaluate the condition where the index is below zero.
			if (iIndex < 0)
			{
				// For a negative index the reflection leaves out the edge cell, so with
				// iUpperBound 5 (goal 4) index -1 maps to 1 and -2 maps to 2. The pattern repeats
				// every iGoalBoundary steps, and odd periods run back down from the far edge. Any
				// out-of-range index needs iUpperBound of at least 2, because iGoalBoundary is
				// used as a divisor.
				k									= (System.Math.Abs(iIndex) - 1);
				j									= k / iGoalBoundary;
				k		   							= k % iGoalBoundary;
				//*
				if ((j & 1) == 0)
					return k + 1;

				return (iGoalBoundary - k - 1);
			}
			//* Evaluate the condition where the index is above the max.
			if (iIndex > iGoalBoundary)
			{
				// Above the range the far edge is not repeated either, so with iUpperBound 5 index
				// 5 maps to 3 and 6 maps to 2. k counts from the first index past the end, and j
				// picks the direction of travel within each period.
				k									= (iIndex - iUpperBound);
				j									= k / iGoalBoundary;
				k									= k % iGoalBoundary;

				//*
				if ((j & 1) == 0)
					return iGoalBoundary - k - 1;

				return k + 1;
			}


			//***
			return iIndex;
		}


		/// <summary>
		/// This functions test that the iIndex is in bounds to the iUpperBoundary.
		/// </summary>
		/// <param name="iIndex"></param>
		/// <param name="iUpperBound"></param>
		/// <returns></returns>
		public static bool IsInBounds(int iIndex, int iUpperBound)
		{
			//***
			if (iIndex < 0)
				return false;
			if (iIndex >= iUpperBound)
				return false;
			//***
			return true;
		}


		/// <summary>
		/// This functions test that the iIndex is in bounds to the iUpperBoundary.
		/// </summary>
		/// <param name="iIndex"></param>
		/// <param name="iLowerBound"></param>
		/// <param name="iUpperBound"></param>
		/// <returns></returns>
		public static bool IsInBounds(int iIndex, int iLowerBound, int iUpperBound)
		{
			//***
			if (iIndex < iLowerBound)
				return false;
			if (iIndex >= iUpperBound)
				return false;
			//***
			return true;
		}


		/// <summary>
		/// This function determines whether or not the coordinates are within the bounds described by
		/// the upper boundaries.
		/// </summary>
		/// <param name="iIndexX"></param>
		/// <param name="iIndexY"></param>
		/// <param name="iUpperBoundX"></param>
		/// <param name="iUpperBoundY"></param>
		/// <returns></returns>
		public static bool IsInBounds(int iIndexX, int iIndexY, int iUpperBoundX, int iUpperBoundY)
		{
			//***
			if (iIndexX < 0)
				return false;
			if (iIndexX >= iUpperBoundX)
				return false;
			if (iIndexY < 0)
				return false;
			if (iIndexY >= iUpperBoundY)
				return false;
			//***
			return true;
		}


		/// <summary>
		/// This function mirror folds the iIndex by folding out of bounds regions.
		/// </summary>
		/// <param name="iIndex"></param>
		/// <param name="iUpperBound"></param>
		/// <returns></returns>
		public static int MirrorIndexToBounds(int iIndex, int iUpperBound)
		{
			//*** Local attributes

			int									iGoalBoundary;
			int									k;
			int									j;


			//*** Evaluate the condition where the index is within bounds.
			if (iIndex >= 0 && iIndex < iUpperBound)
				return iIndex;

			//*** Evaluate the condition where the index is outside the bounds.

			//** Calculate the max bound.
			iGoalBoundary							= iUpperBound - 1;
			//* Evaluate the condition where the index is below zero.
			if (iIndex < 0)
			{
				// Unlike FoldIndexToBounds, this reflection repeats the edge cell, and its period
				// is iUpperBound. With iUpperBound 5, index -1 maps to 0, -2 maps to 1, and -6
				// maps back to 4.
				k									= (System.Math.Abs(iIndex) - 1);
				j									= k / iUpperBound;
				k		   							= k % iUpperBound;
				if ((j & 1) == 0)
					return k;
				else
					return (iGoalBoundary - k);
			}
			//* Evaluate the condition where the index is above the max.
			if (iIndex > iGoalBoundary)
			{
				// Above the range the last cell repeats as well, so with iUpperBound 5 index 5
				// maps to 4 and 6 maps to 3. An even period mirrors down from the top, and an odd
				// period climbs up from zero.
				k									= (iIndex - iUpperBound);
				j									= k / iUpperBound;
				k									= k % iUpperBound;
				//*
				if ((j & 1) == 0)
					return iGoalBoundary - k;
				else
					return k;
			}

			//***
			return iIndex;
		}


		/// <summary>
		/// This function takes the iIndex and mods the clamped anti-remainder iUpperBound.
		/// </summary>
		/// <param name="iIndex"></param>
		/// <param name="iUpperBound"></param>
		/// <returns></returns>
		public static int WrapIndexToBounds(int iIndex, int iUpperBound)
		{
			// In C# the % operator keeps the sign of the dividend, so iUpperBound is added before
			// the second modulo to bring negatives into range. For example, -1 with 5 gives -1 % 5
			// = -1, then 4, then 4 % 5 = 4.
			return ((iIndex % iUpperBound + iUpperBound) % iUpperBound);
		}


		/// <summary>
		/// This function creates an integer array of length iLength.
		/// </summary>
		/// <param name="iaArray"></param>
		/// <param name="iLength"></param>
		/// <returns></returns>
		public static bool Allocate(ref int[] iaArray, int iLength)
		{
			//***
			if (iLength <= 0)
			{
				// The error is recorded, false is returned, and iaArray is left as it was. Callers
				// must check the result before using the array.
				ErrorManager.SetError(QUAMERA.HMES.Properties.Resources.z_Error_ArrayDimensionInvalidError);
				return false;
			}
			//***
			try
			{
				iaArray								= new int[iLength];
			}
			catch(OutOfMemoryException oEx)
			{
				ErrorManager.SetError(QUAMERA.HMES.Properties.Resources.z_Error_ArrayMemoryAllocationFailure, oEx);
				return false;
			}
			//***
			return true;
		}


		/// <summary>
		/// This function sorts the Array using bubblesort.
		/// </summary>
		/// <param name="iaArray"></param>
		/// <returns></returns>
		public static bool BubbleSort(int[] iaArray)
		{
			//*** Local attributes

			int									i;
			int									k;
			int									iLength;
			bool								nSwitched = true;


			//*** Evaluate for processing.
			if (IsNullOrEmpty(iaArray))
				return false;

			//*** Sort the list.

			//** There is only one element in the list.
			iLength									= iaArray.Length;
			// A single element is already sorted and returns true, while a null or empty array
			// returns false.
			if (iLength == 1)
				return true;
			//***
			iLength--;
			// Passes repeat until one completes with no swap. Each pass settles the largest
			// remaining value at its end.
			while (nSwitched)
			{
				nSwitched							= false;
				for (i = 0; i < iLength; i++)
				{
					if (iaArray[i] > iaArray[i + 1])
					{
						k							= iaArray[i];
						iaArray[i]					= iaArray[i + 1];
						iaArray[i + 1]				= k;
						nSwitched					= true;
					}
				}
			}
			//***
			return true;
		}


		/// <summary>
		/// This function clamps all values within the array.
		/// </summary>
		/// <param name="iaArray"></param>
		/// <param name="iMinimumValue"></param>
		/// <param name="iMaximumValue"></param>
		/// <returns></returns>
		public static bool Clamp(int[] iaArray, int iMinimumValue, int iMaximumValue)
		{
			//*** Local attributes

			int									i;
			int									iLength;


			//*** Evaluate for processing.
			if (IsNullOrEmpty(iaArray))
				return false;

			//*** Process.
			iLength									= iaArray.Length;
			for (i = 0; i < iLength; i++)
			{
				// The minimum is applied before the maximum, so if iMinimumValue exceeds
				// iMaximumValue, every element ends up at iMaximumValue.
				if (iaArray[i] < iMinimumValue)
					iaArray[i]						= iMinimumValue;
				if (iaArray[i] > iMaximumValue)
					iaArray[i]						= iMaximumValue;
			}
			//***
			return true;
		}


		/// <summary>
		/// This function clears the array.
		/// </summary>
		/// <param name="iaArray"></param>
		/// <returns></returns>
		public static bool Clear(int[] iaArray)
		{
			//***
			if (IsNullOrEmpty(iaArray))
				return false;
			//***
			Array.Clear(iaArray, 0, iaArray.Length);
			//***
			return true;
		}


		/// <summary>
		/// This function converts an integer source array to an 8-bit byte array based on the dynamic range.
		/// </summary>
		/// <param name="iaSourceArray"></param>
		/// <param name="baDestinationArray"></param>
		/// <returns></returns>
		public static bool ConvertNormalize(int[] iaSourceArray, byte[] baDestinationArray)
		{
			//*** Local attributes

			int									iMinimumValue;
			int									iMaximumValue;


			//*** Calculate the high and low values.
			GetLowHighValues(iaSourceArray, out iMinimumValue, out iMaximumValue);
			//*** Process.
			return ConvertNormalize(iaSourceArray, iMinimumValue, iMaximumValue, baDestinationArray);
		}


		/// <summary>
		/// This function converts an integer source array to an 8-bit byte array based on the input high and low values.
		/// </summary>
		/// <param name="iaSourceArray"></param>
		/// <param name="iLowValue"></param>
		/// <param name="iHighValue"></param>
		/// <param name="baDestinationArray"></param>
		/// <returns></returns>
		public static bool ConvertNormalize(int[] iaSourceArray, int iLowValue, int iHighValue, byte[] baDestinationArray)
		{
			//*** Local attributes

			int									i, j;
			int									iLength;
			double								dNormalizeScalar;


			//*** Start error handling

			//* Evaluate the input parameters.
			if (IsNullOrEmpty(iaSourceArray))
				return false;
			if (IsNullOrEmpty(baDestinationArray))
				return false;

			//* Evaluate the arrays are equal in length.
			if (iaSourceArray.Length != baDestinationArray.Length)
				return false;
			//*** End error handling


			//*** Normalize the array.
			dNormalizeScalar						= Mathx.NormalizeTo8bitScalar(iLowValue, iHighValue);

			//***
			{
				iLength								= iaSourceArray.Length;
				for (i = 0; i < iLength; i++)
				{
					//** Normalize the 8-bit array to the dynamic range the of the 16-bit input array.
					j								= iaSourceArray[i];
					j								-= iLowValue;
					// Adding 0.5 before the int cast rounds to the nearest value for non-negative
					// products. Values below iLowValue or above iHighValue land outside 0..255 and
					// are clamped just below.
					j								= (int)(j * dNormalizeScalar + 0.5);
					//** Evaluate for exceeding the 8-bit range.
					if (j < 0)
						j							= Byte.MinValue;
					if (j > Byte.MaxValue)
						j							= Byte.MaxValue;
					//* Add to the array.
					baDestinationArray[i]			= (byte)j;
				}
			}
			//***
			return true;
		}

		#endregion
	}
}
