/*
 * Fills a rectangle of a datamap with a left-to-right gradient. Every column gets one value,
 * starting at the start value and stepping toward the end value, and all rows within a column are
 * identical.
 */
namespace QUAMERA.HMES.Generator.Gradient
{
	internal class Horizontal
		{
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

		public void Execute(Datamap cDatamap,int iX,int iY,int iWidth,int iLength,
			float fStartValue,float fEndValue,bool nFillOutside,float fFillValue)
			{
			if(Datamap.IsNullOrEmpty(cDatamap))
				return;

			int a,b,c,d;
			float g,h,i;

			int iMaxWidth = cDatamap.Width;
			int iMaxWidthIndex = iMaxWidth-1;
			int iMaxLength = cDatamap.Length;
			int iMaxLengthIndex = iMaxLength-1;
			float[][] fArray = cDatamap.Array;

			if(iX < 0)
				iX = 0;

			if(iX > iMaxWidthIndex)
				iX = iMaxWidthIndex;

			if(iY < 0)
				iY = 0;

			if(iY > iMaxLengthIndex)
				iY = iMaxLengthIndex;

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

			if(nFillOutside)
				cDatamap.Fill(fFillValue);

			if(iWidth == 0)
				return;

			if(iLength == 0)
				return;

			// The loops below treat c and d as the inclusive last column and row, after clamping
			// both to the last map index.
			Regionx.ConvertRectangleToCoordinate(iX,iY,iWidth,iLength,out c,out d);

			if(c > iMaxWidthIndex)
				c = iMaxWidthIndex;

			if(d > iMaxLengthIndex)
				d = iMaxLengthIndex;

			h = (float)iWidth;
			// Step per column, taken from the full width: a width of 4 with start 0 and end 100
			// gives -25, so the columns hold 0, 25, 50 and 75. Clipping at the right edge drops
			// columns rather than compressing the ramp.
			i = (fStartValue-fEndValue)/h;
			g = fStartValue;

			for(a = iX;a <= c;a++)
				{
				for(b = iY;b <= d;b++)
					fArray[b][a] = g;

				g -= i;
				}

			cDatamap.CalculateProperties();
			}
		}
	}
