/*
 * Draws an unstaggered brick grid. The map is set to the brick value and a frame of the line
 * value, iLineThickness cells wide, is painted around the border. Full-length horizontal and
 * vertical lines then divide the map into iBrickCountX by iBrickCountY bricks.
 */
namespace QUAMERA.HMES.Generator.Pattern
{
	internal class BrickLine
		{
		public const int COUNT_MINIMUM = 1;
		public const int COUNT_MAXIMUM = 100;
		public const int COUNT_DEFAULT = 4;

		public const int LINE_THICKNESS_MINIMUM = 1;
		public const int LINE_THICKNESS_MAXIMUM = 20;
		public const int LINE_THICKNESS_DEFAULT = 5;

		public const float COLOR_MINIMUM = 0.0f;
		public const float COLOR_MAXIMUM = 100.0f;
		public const float COLOR_DEFAULT = 65.0f;

		public const float LINE_COLOR_DEFAULT = 35.0f;

		public void Execute(Datamap cDatamap, int iBrickCountX, int iBrickCountY, int iLineThickness, float fBrickColor, float fLineColor)

			{
			if(Datamap.IsNullOrEmpty(cDatamap))
				return;

			if(iBrickCountX < 1)
				iBrickCountX = 1;

			if(iBrickCountX > COUNT_MAXIMUM)
				iBrickCountX = COUNT_MAXIMUM;

			if(iBrickCountY < 1)
				iBrickCountY = 1;

			if(iBrickCountY > COUNT_MAXIMUM)
				iBrickCountY = COUNT_MAXIMUM;

			if(iLineThickness < LINE_THICKNESS_MINIMUM)
				iLineThickness = LINE_THICKNESS_MINIMUM;

			if(iLineThickness > LINE_THICKNESS_MAXIMUM)
				iLineThickness = LINE_THICKNESS_MAXIMUM;

			if(fBrickColor < COLOR_MINIMUM)

				fBrickColor = COLOR_MINIMUM;

			if(fBrickColor > COLOR_MAXIMUM)
				fBrickColor = COLOR_MAXIMUM;

			if(fLineColor < COLOR_MINIMUM)
				fLineColor = COLOR_MINIMUM;

			if(fLineColor > COLOR_MAXIMUM)
				fLineColor = COLOR_MAXIMUM;

			int a,b;
			double c;
			int d,e;
			double f,g;
			int h,i;

			int iWidth = cDatamap.Width;
			int iLength = cDatamap.Length;
			float[][] fArray = cDatamap.Array;

			// Frame lines use the given thickness and inner lines twice that. f and g are the
			// brick width and height in cells, kept fractional so that truncating each boundary
			// does not accumulate error.
			h = iLineThickness;
			i = iLineThickness*2;
			f = (double)iWidth/(double)iBrickCountX;
			g = (double)iLength/(double)iBrickCountY;

			cDatamap.Fill(fBrickColor);

			e = 0;

			while(e < h)
				{
				for(d = 0;d < iWidth;d++)
					fArray[e][d] = fLineColor;

				e++;
				}

			e = iLength-h;

			while(e < iLength)
				{
				for(d = 0;d < iWidth;d++)
					fArray[e][d] = fLineColor;

				e++;
				}

			d = 0;

			while(d < h)
				{
				for(e = 0;e < iLength;e++)
					fArray[e][d] = fLineColor;

				d++;
				}

			d = iWidth-h;

			while(d < iWidth)
				{
				for(e = 0;e < iLength;e++)
					fArray[e][d] = fLineColor;

				d++;
				}

			c = g;

			// Each inner line starts at the truncated row of a brick boundary and extends
			// downward; a length of 100 with 4 rows and thickness 5 gives lines on rows 25-34,
			// 50-59 and 75-84.
			for(a = 0;a < iBrickCountY-1;a++)
				{
				b = (int)c;

				for(e = 0;e < i && e+b < iLength;e++)
					{
					for(d = 0;d < iWidth;d++)
						fArray[e+b][d] = fLineColor;
					}

				c += g;

				if(c >= iLength)
					break;
				}

			c = f;

			// Vertical lines follow the same rule across columns and run the full map length, so
			// joints line up from row to row.
			for(a = 0;a < iBrickCountX-1;a++)
				{
				b = (int)c;

				for(d = 0;d < i && d+b < iWidth;d++)
					{
					for(e = 0;e < iLength;e++)
						fArray[e][d+b] = fLineColor;
					}

				c += f;

				if(c >= iWidth)
					break;
				}

			cDatamap.CalculateProperties();
			}
		}
	}
