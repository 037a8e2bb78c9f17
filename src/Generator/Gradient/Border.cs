/*
 * Paints a framed gradient: the map is set to the end value, then optional solid rings of the
 * start value are drawn inward from the edge, and then iBorderWidth one-cell rings step from the
 * start value toward the end value, leaving the centre at the end value.
 */
using QUAMERA.HMES.Filter;

namespace QUAMERA.HMES.Generator.Gradient
{
	internal class Border
		{
		public const int BORDERWIDTH_MINIMUM = 0;
		public const int BORDERWIDTH_MAXIMUM = 1000000;
		public const int BORDERWIDTH_DEFAULT = 10;

		public const int EDGEPAD_MINIMUM = 0;
		public const int EDGEPAD_MAXIMUM = 1000000;
		public const int EDGEPAD_DEFAULT = 0;

		public const float VALUE_MINIMUM = 0.0f;
		public const float VALUE_MAXIMUM = 100.0f;
		public const float VALUE_DEFAULT = 50.0f;

		public void Execute(Datamap cDatamap, int iBorderWidth, int iEdgePad, float fStartValue, float fEndValue)
			{
			if(Datamap.IsNullOrEmpty(cDatamap))
				return;

			int a, b, c, d, e, f, g;
			float h, i, j;

			int iWidth = cDatamap.Width;
			int iLength = cDatamap.Length;
			float[][] fArray = cDatamap.Array;

			// A zero width returns before the fill, so the map is left untouched.
			if(iBorderWidth == 0)
				return;

			if(iEdgePad < EDGEPAD_MINIMUM)
				iEdgePad = EDGEPAD_MINIMUM;

			// Caps the band at half of what the padding leaves, so opposite sides never cross; a
			// width of 100 with a pad of 10 allows at most (100-20)/2 = 40 rings.
			if(iBorderWidth > ((iWidth-2*iEdgePad)/2))
				iBorderWidth = (iWidth-2*iEdgePad)/2;

			if(iBorderWidth > ((iLength-2*iEdgePad)/2))
				iBorderWidth = (iLength-2*iEdgePad)/2;

			if(fStartValue < VALUE_MINIMUM)
				fStartValue = VALUE_MINIMUM;

			if(fStartValue > VALUE_MAXIMUM)
				fStartValue = VALUE_MAXIMUM;

			if(fEndValue < VALUE_MINIMUM)
				fEndValue = VALUE_MINIMUM;

			if(fEndValue > VALUE_MAXIMUM)
				fEndValue = VALUE_MAXIMUM;

			cDatamap.Fill(fEndValue);

			i = iBorderWidth;
			// Per-ring step: a width of 4 with start 0 and end 100 gives 25, so the rings hold 0,
			// 25, 50 and 75, and the centre keeps 100 from the fill.
			j = (fEndValue-fStartValue)/i;

			// Columns [d,f) and rows [e,g) bound the current ring, and each pass shrinks them by
			// one cell per side.
			d = 0;
			f = iWidth;
			e = 0;
			g = iLength;

			a = 0;

			while(a < iEdgePad && d < f && e < g)
				{
				c = e;
				b = d;

				while(b < f)
					{
					fArray[c][b] = fStartValue;
					b++;
					}

				c = g-1;
				b = d;

				while(b < f)
					{
					fArray[c][b] = fStartValue;
					b++;
					}

				b = d;
				c = e;

				while(c < g)
					{
					fArray[c][b] = fStartValue;
					c++;
					}

				b = f-1;
				c = e;

				while(c < g)
					{
					fArray[c][b] = fStartValue;
					c++;
					}

				d++;
				f--;
				e++;
				g--;

				a++;
				}

			h = fStartValue;

			d = iEdgePad;
			f = iWidth-iEdgePad;
			e = iEdgePad;
			g = iLength-iEdgePad;

			a = 0;

			while(a < iBorderWidth)
				{
				c = e;
				b = d;

				while(b < f)
					{
					fArray[c][b] = h;
					b++;
					}

				c = g-1;
				b = d;

				while(b < f)
					{
					fArray[c][b] = h;
					b++;
					}

				b = d;
				c = e;

				while(c < g)
					{
					fArray[c][b] = h;
					c++;
					}

				b = f-1;
				c = e;

				while(c < g)
					{
					fArray[c][b] = h;
					c++;
					}

				d++;
				f--;
				e++;
				g--;

				h += j;

				a++;
				}

			cDatamap.CalculateProperties();
			}
		}
	}
