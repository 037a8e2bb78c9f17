/*
 * Draws staggered bricks. The map is set to the brick value and top and bottom frame lines are
 * painted; side frame segments are drawn only beside even brick rows. Full-width lines then
 * separate the rows, and vertical joints are placed on each row, with odd rows shifted by half a
 * brick.
 */
namespace QUAMERA.HMES.Generator.Pattern
{
	internal class BrickSingle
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

			int a,b,c,d;
			double e,f;
			int g,h,i;
			double m,n,p;
			int q,r;

			int iWidth = cDatamap.Width;
			int iLength = cDatamap.Length;
			float[][] fArray = cDatamap.Array;

			// q is the frame thickness, and r, twice it, is the thickness of inner lines and
			// joints. m and p are the brick width and height, and n is the half-brick shift for
			// odd rows.
			q = iLineThickness;
			r = iLineThickness*2;
			m = (double)iWidth/(double)iBrickCountX;
			p = (double)iLength/(double)iBrickCountY;
			n = m/2.0;

			cDatamap.Fill(fBrickColor);

			h = 0;

			while(h < q)
				{
				for(g = 0;g < iWidth;g++)
					fArray[h][g] = fLineColor;

				h++;
				}

			h = iLength-q;

			while(h < iLength)
				{
				for(g = 0;g < iWidth;g++)
					fArray[h][g] = fLineColor;

				h++;
				}

			f = 0.0;

			for(a = 0;a < iBrickCountY;a++)
				{
				if((a%2) == 0)
					{
					c = (int)f;

					for(g = 0;g < q;g++)
						{
						h = c;

						// Each side segment covers the brick height plus one row, stopping at the
						// map's last row.
						while(h < c+(int)p+1)
							{
							if(h >= iLength)
								break;

							fArray[h][g] = fLineColor;

							h++;
							}
						}
					}

				f += p;

				if(f >= iLength)
					break;
				}

			f = 0.0;

			for(a = 0;a < iBrickCountY;a++)
				{
				if((a%2) == 0)
					{
					c = (int)f;

					g = iWidth-q;

					while(g < iWidth)
						{
						h = c;

						while(h < c+(int)p+1)
							{
							if(h >= iLength)
								break;

							fArray[h][g] = fLineColor;

							h++;
							}

						g++;
						}
					}

				f += p;

				if(f >= iLength)
					break;
				}

			f = p;

			for(a = 0;a < iBrickCountY-1;a++)
				{
				c = (int)f;

				h = 0;

				while(h < r && h+c < iLength)
					{
					for(g = 0;g < iWidth;g++)
						fArray[h+c][g] = fLineColor;

					h++;
					}

				f += p;

				if(f >= iLength)
					break;
				}

			// A width of 100 with 4 bricks gives m = 25 and n = 12.5: even rows get joints at
			// columns 25, 50 and 75, and odd rows at 12, 37, 62 and 87. The loop ends once the
			// position reaches the width.
			for(a = 0;a < iBrickCountY;a++)
				{
				if((a%2) == 0)
					e = m;

				else
					e = n;

				for(b = 0;b < iBrickCountX;b++)
					{
					d = (int)e;

					g = 0;

					while(g < r)
						{
						// Top row of brick row a; it is the same on every pass of this loop.
						c = (int)((float)a*p);

						h = c;

						while(h < c+(int)p+1)
							{
							if(h >= iLength)
								break;

							i = g+d;

							// Joint columns past the right edge are clamped onto the last column
							// rather than skipped.
							if(i >= iWidth)
								i = iWidth-1;

							fArray[h][i] = fLineColor;

							h++;
							}

						g++;
						}

					e += m;

					if(e >= iWidth)
						break;
					}
				}

			cDatamap.CalculateProperties();
			}
		}
	}
