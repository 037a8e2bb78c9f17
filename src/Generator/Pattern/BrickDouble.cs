/*
 * Draws a running-bond brick pattern into a datamap's height array. It clamps the counts, the
 * thickness and the two height values, fills the map with the brick value, then writes the line
 * value over mortar cells in four passes: the top and bottom border, the side borders, the
 * horizontal joints and the staggered vertical joints. Every pass writes into Array as
 * [row][column], and CalculateProperties runs last so it sees the finished pattern.
 */
namespace QUAMERA.HMES.Generator.Pattern
{
    using System;
	
	internal class BrickDouble
	{
		public const int COUNT_MINIMUM				=     1;
		public const int COUNT_MAXIMUM				=   100;
		public const int COUNT_DEFAULT				=     4;

		public const int LINE_THICKNESS_MINIMUM		=     1;
		public const int LINE_THICKNESS_MAXIMUM		=    20;
		public const int LINE_THICKNESS_DEFAULT		=     5;

		public const float COLOR_MINIMUM			=  0.0f;
		public const float COLOR_MAXIMUM			=100.0f;
		public const float COLOR_DEFAULT			= 65.0f;
		public const float LINE_COLOR_DEFAULT		= 35.0f;


		/// <summary>
		/// A null or empty map is left untouched. Out-of-range arguments are clamped rather than
		/// rejected, so both counts end in 1..100, the thickness in 1..20 and both values in
		/// 0..100.
		/// </summary>
		public void Execute(Datamap cDatamap, int iBrickCountX, int iBrickCountY, int iLineThickness, float fBrickColor, float fLineColor)
		{
			if (Datamap.IsNullOrEmpty(cDatamap) == true)
			{
				return;
			}
			
			if (iBrickCountX < 1)
			{
				iBrickCountX = 1;
			}
			if (iBrickCountX > COUNT_MAXIMUM)
			{
				iBrickCountX = COUNT_MAXIMUM;
			}
			if (iBrickCountY < 1)
			{
				iBrickCountY = 1;
			}
			if (iBrickCountY > COUNT_MAXIMUM)
			{
				iBrickCountY = COUNT_MAXIMUM;
			}
			if (iLineThickness < LINE_THICKNESS_MINIMUM)
			{
				iLineThickness = LINE_THICKNESS_MINIMUM;
			}
			if (iLineThickness > LINE_THICKNESS_MAXIMUM)
			{
				iLineThickness = LINE_THICKNESS_MAXIMUM;
			}
			if (fBrickColor < COLOR_MINIMUM)
			{
				fBrickColor = COLOR_MINIMUM;
			}
			if (fBrickColor > COLOR_MAXIMUM)
			{
				fBrickColor = COLOR_MAXIMUM;
			}
			if (fLineColor < COLOR_MINIMUM)
			{
				fLineColor = COLOR_MINIMUM;
			}
			if (fLineColor > COLOR_MAXIMUM)
			{
				fLineColor = COLOR_MAXIMUM;
			}

			int a, b, c, d;
			double e, f;
			int g, h, i, m;
			double n, p, q, r;
			int s, t;
			int iWidth			= cDatamap.Width;
			int iLength			= cDatamap.Length;
			float[][] pfHeightMap	= cDatamap.Array;

			// s is the outer border thickness and t the inner joint thickness, twice s. n and p
			// are the brick width and height in cells. For a 400 by 300 map with 4 by 3 bricks, n
			// is 100, p is 100, q is 50 and r is 200.
			s = iLineThickness;
			t = iLineThickness * 2;
			n = (double) iWidth / iBrickCountX;
			p = (double) iLength / iBrickCountY;
			q = n / 2;
			r = n * 2;

			// The fill must come first, because every later pass only overwrites mortar cells.
			cDatamap.Fill(fBrickColor);

			// top and bottom edges
			for (h = 0; h < s; h++)
			{
				for (g = 0; g < iWidth; g++)
				{
					pfHeightMap[h][g] = fLineColor;
				}
			}
			for (h = iLength - s; h < iLength; h++)
			{
				for (g = 0; g < iWidth; g++)
				{
					pfHeightMap[h][g] = fLineColor;
				}
			}

			// left and right edges
			f = 0;
			// Side borders are drawn only when the horizontal count is odd, and only beside even
			// brick rows. Each segment covers p plus one rows from the truncated row start and
			// stops at the last row.
			if (iBrickCountX % 2 != 0)
			{
				for (a = 0; a < iBrickCountY; a++)
				{
					if (a % 2 == 0)
					{
						c = (int) f;
						for (g = 0; g < s; g++)
						{
							for (h = c; h < c + (int) p + 1; h++)
							{
								if (h >= iLength)
								{
									break;
								}
								pfHeightMap[h][g] = fLineColor;
							}
						}
					}
					f += p;
					if (f >= iLength)
					{
						break;
					}
				}
			}
			f = 0;
			if (iBrickCountX % 2 != 0)
			{
				for (a = 0; a < iBrickCountY; a++)
				{
					if (a % 2 == 0)
					{
						c = (int) f;
						for (g = iWidth - s; g < iWidth; g++)
						{
							for (h = c; h < c + (int) p + 1; h++)
							{
								if (h >= iLength)
								{
									break;
								}
								pfHeightMap[h][g] = fLineColor;
							}
						}
					}
					f += p;
					if (f >= iLength)
					{
						break;
					}
				}
			}

			// horizontal mortar
			f = p;
			// Joints start at p and repeat every p, each t rows deep. Rows past the end are
			// clamped onto the last row, and the loop stops once the position reaches the length.
			for (a = 0; a < iBrickCountY; a++) 
			{
				c = (int) f;
				for (h = 0; h < t; h++)
				{
					for (g = 0; g < iWidth; g++)
					{
						m = h + c;
						if (m >= iLength)
						{
							m = iLength - 1;
						}
						pfHeightMap[m][g] = fLineColor;
					}
				}
				f += p;
				if (f >= iLength)
				{
					break;
				}
			}

			// vertical mortar
			for (a = 0; a < iBrickCountY; a++) 
			{
				// Even rows put joints at n, 3n and so on, stepping r, while odd rows start at q
				// and step n. With n 100 that gives 100 and 300 on even rows and 50, 150, 250 and
				// 350 on odd rows. Each joint is t columns wide, and columns past the edge are
				// clamped to the last one.
				if (a % 2 == 0)
				{
					e = n;
				}
				else
				{
					e = q;
				}
				for (b = 0; b < iBrickCountX; b++)
				{
					d = (int) e;
					for (g = 0; g < t; g++)
					{
						c = (int) (a * p);
						for (h = c; h < c + (int) p + 1; h++)
						{
							i = g + d;
							if (i >= iWidth)
							{
								i = iWidth - 1;
							}
							if (h >= iLength)
							{
								break;
							}
							pfHeightMap[h][i] = fLineColor;
						}
					}
					if (a % 2 == 0)
					{
						e += r;
						if (e >= iWidth)
						{
							break;
						}
					}
					else
					{
						e += n;
						if (e >= iWidth)
						{
							break;
						}
					}
				}
			}

			cDatamap.CalculateProperties();
		}
	}
}
