/*
 * Fills a rectangle of a datamap with a linear gradient between two opposite corners picked by the
 * direction. Each cell is projected onto the corner-to-corner vector and blended between the start
 * and end values by where the projection falls. Cells outside the rectangle keep their values
 * unless the whole map was filled first.
 */
using QUAMERA.HMES.Properties;

namespace QUAMERA.HMES.Generator.Gradient
{
	internal class Diagonal
		{
		public enum EDirection
			{
			TopLeftToBottomRight,
			TopRightToBottomLeft,
			BottomLeftToTopRight,
			BottomRightToTopLeft
			}

		public const int XY_MINIMUM = 0;
		public const int XY_MAXIMUM = 1000000;
		public const int XY_DEFAULT = 0;

		public const int SIZE_MINIMUM = 0;
		public const int SIZE_MAXIMUM = 1000000;
		public const int SIZE_DEFAULT = 1;

		public const float VALUE_MINIMUM = 0.0f;
		public const float VALUE_MAXIMUM = 100.0f;
		public const float VALUE_DEFAULT = 50.0f;

		public const bool FILLOUTSIDE_DEFAULT = false;

		public const EDirection DIRECTION_MINIMUM = EDirection.TopLeftToBottomRight;
		public const EDirection DIRECTION_MAXIMUM = EDirection.BottomRightToTopLeft;
		public const EDirection DIRECTION_DEFAULT = EDirection.TopLeftToBottomRight;

		/// <summary>
		/// Ordered like EDirection, so a direction cast to int indexes its text.
		/// </summary>
		public static string[] DirectionList = {
			Resources.z_GradientFill_Diagonal_TopLeftToBottomRight,
			Resources.z_GradientFill_Diagonal_TopRightToBottomLeft,
			Resources.z_GradientFill_Diagonal_BottomLeftToTopRight,
			Resources.z_GradientFill_Diagonal_BottomRightToTopLeft};

		public void Execute(Datamap cDatamap,EDirection eDirection,int iX,int iY,
			int iWidth,int iLength,float fStartValue,float fEndValue,bool nFillOutside,
			float fFillValue)
			{
			if(Datamap.IsNullOrEmpty(cDatamap))
				return;

			int a,b,c,d,e,f,g,h,i,j,k;

			int iMaxWidth = cDatamap.Width;
			int iMaxLength = cDatamap.Length;
			float[][] fArray = cDatamap.Array;

			if(eDirection > EDirection.BottomRightToTopLeft)
				eDirection = EDirection.BottomRightToTopLeft;

			if(eDirection < EDirection.TopLeftToBottomRight)
				eDirection = EDirection.TopLeftToBottomRight;

			if(iX < 0)
				iX = 0;

			if(iX > (iMaxWidth-1))
				iX = iMaxWidth-1;

			if(iY < 0)
				iY = 0;

			if(iY > (iMaxLength-1))
				iY = iMaxLength-1;

			if(iWidth < 0)
				iWidth = 0;

			if(iWidth > iMaxWidth)
				iWidth = iMaxWidth;

			if(iLength < 0)
				iLength = 0;

			if(iLength > iMaxLength)
				iLength = iMaxLength;

			if(fStartValue < VALUE_MINIMUM)
				fStartValue = VALUE_MINIMUM;

			if(fStartValue > VALUE_MAXIMUM)
				fStartValue = VALUE_MAXIMUM;

			if(fEndValue < VALUE_MINIMUM)
				fEndValue = VALUE_MINIMUM;

			if(fEndValue > VALUE_MAXIMUM)
				fEndValue = VALUE_MAXIMUM;

			if(fFillValue < VALUE_MINIMUM)
				fFillValue = VALUE_MINIMUM;

			if(fFillValue > VALUE_MAXIMUM)
				fFillValue = VALUE_MAXIMUM;

			// The fill happens before the zero-size returns, so an empty rectangle with
			// nFillOutside set still leaves the map flat at the fill value.
			if(nFillOutside)
				cDatamap.Fill(fFillValue);

			if(iWidth == 0)
				return;

			if(iLength == 0)
				return;

			// Sets the start corner (c,d) and the end corner (e,f) in rectangle-local coordinates;
			// the default arm covers TopLeftToBottomRight, the only value without a case of its
			// own.
			switch(eDirection)
				{
				default: c = 0;
									d = 0;
									e = iWidth;
									f = iLength; break;

				case EDirection.TopRightToBottomLeft:
									e = 0;
									d = 0;
									c = iWidth;
									f = iLength; break;

				case EDirection.BottomLeftToTopRight:
									c = 0;
									f = 0;
									e = iWidth;
									d = iLength; break;

				case EDirection.BottomRightToTopLeft:
									e = 0;
									f = 0;
									c = iWidth;
									d = iLength; break;
				}

			// (g,h) is the gradient direction, and j and k are the projections of the start and
			// end corners onto it; k-j equals width squared plus length squared, which is never
			// zero here because both sizes are positive.
			g = e-c;
			h = f-d;
			j = (g*c)+(h*d);
			k = (g*e)+(h*f);

			e = iX+iWidth;
			f = iY+iLength;

			if(iX < 0)
				iX = 0;

			if(iY < 0)
				iY = 0;

			if(e > iMaxWidth)
				e = iMaxWidth;

			if(f > iMaxLength)
				f = iMaxLength;

			d = 0;

			for(b = iY;b < f;b++)
				{
				c = 0;

				for(a = iX;a < e;a++)
					{
					i = (g*c)+(h*d);
					// For top-left to bottom-right on a 4x2 rectangle, g=4, h=2, j=0 and k=20.
					// Cell (2,1) projects to 10 and gets the midpoint of start and end, while the
					// last cell (3,1) reaches 14/20 of the way.
					fArray[b][a] = (fStartValue*(k-i)+fEndValue*(i-j))/(k-j);
					c++;
					}

				d++;
				}

			cDatamap.CalculateProperties();
			}
		}
	}
