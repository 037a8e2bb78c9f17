/*
 * Paints a checkerboard of 2*iCheckerCountX by 2*iCheckerCountY cells. The map is set to fColor1;
 * one pass then paints fColor2 on cells whose row and column indices are both even, and a second
 * pass on cells where both are odd.
 */
namespace QUAMERA.HMES.Generator.Pattern
{
	internal class Checker
		{
		public const int COUNT_MINIMUM = 1;
		public const int COUNT_MAXIMUM = 100;
		public const int COUNT_DEFAULT = 2;

		public const float COLOR_MINIMUM = 0.0f;
		public const float COLOR_MAXIMUM = 100.0f;
		public const float COLOR1_DEFAULT = 65.0f;
		public const float COLOR2_DEFAULT = 35.0f;

		public void Execute(Datamap cDatamap,int iCheckerCountX,int iCheckerCountY,float fColor1,float fColor2)
			{
			if(Datamap.IsNullOrEmpty(cDatamap))
				return;

			if(iCheckerCountX < 1)
				iCheckerCountX = 1;

			if(iCheckerCountX > COUNT_MAXIMUM)
				iCheckerCountX = COUNT_MAXIMUM;

			if(iCheckerCountY < 1)
				iCheckerCountY = 1;

			if(iCheckerCountY > COUNT_MAXIMUM)
				iCheckerCountY = COUNT_MAXIMUM;

			if(fColor1 < COLOR_MINIMUM)
				fColor1 = COLOR_MINIMUM;

			if(fColor1 > COLOR_MAXIMUM)
				fColor1 = COLOR_MAXIMUM;

			if(fColor2 < COLOR_MINIMUM)
				fColor2 = COLOR_MINIMUM;

			if(fColor2 > COLOR_MAXIMUM)
				fColor2 = COLOR_MAXIMUM;

			int a,b,c,d;
			double e,f,g,h;
			int i,j;
			double m,n;

			int iWidth = cDatamap.Width;
			int iLength = cDatamap.Length;
			float[][] fArray = cDatamap.Array;

			i = iCheckerCountX*2;
			j = iCheckerCountY*2;
			// Cell size is kept fractional and each cell edge is truncated to a whole index, so
			// cells may differ by one; a width of 100 with a count of 2 gives four cells of 25
			// columns.
			m = (double)iWidth/(double)i;
			n = (double)iLength/(double)j;

			cDatamap.Fill(fColor1);

			d = 0;

			while(d < j)
				{
				g = d*n;

				// Each edge is capped at the map size, so no cell indexes past the last row or
				// column.
				if(g > iLength)
					g = iLength;

				h = (d*n)+n;

				if(h > iLength)
					h = iLength;

				c = 0;

				while(c < i)
					{
					e = c*m;

					if(e > iWidth)
						e = iWidth;

					f = (c*m)+m;

					if(f > iWidth)
						f = iWidth;

					b = (int)g;

					while(b < (int)h)
						{
						a = (int)e;

						while(a < (int)f)
							{
							fArray[b][a] = fColor2;
							a++;
							}

						b++;
						}

					c += 2;
					}

				d += 2;
				}

			d = 0;

			// The second pass offsets both edges by one cell, reaching the odd rows and columns.
			while(d < j)
				{
				g = (d*n)+n;

				if(g > iLength)
					g = iLength;

				h = (d*n)+n+n;

				if(h > iLength)
					h = iLength;

				c = 0;

				while(c < i)
					{
					e = (c*m)+m;

					if(e > iWidth)
						e = iWidth;

					f = (c*m)+m+m;

					if(f > iWidth)
						f = iWidth;

					b = (int)g;

					while(b < (int)h)
						{
						a = (int)e;

						while(a < (int)f)
							{
							fArray[b][a] = fColor2;
							a++;
							}

						b++;
						}

					c += 2;
					}

				d += 2;
				}

			cDatamap.CalculateProperties();
			}
		}
	}
