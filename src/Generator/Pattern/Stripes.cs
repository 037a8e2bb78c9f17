/*
 * Paints iStripeCount horizontal stripes across the full width on a background. The length is
 * split into equal slots, and each stripe is centred in its slot, with iStripeWidth as a
 * percentage of the slot height.
 */
namespace QUAMERA.HMES.Generator.Pattern
{
	internal class Stripes
		{
		public const int COUNT_MINIMUM = 1;
		public const int COUNT_MAXIMUM = 100;
		public const int COUNT_DEFAULT = 8;

		public const int WIDTH_MINIMUM = 1;
		public const int WIDTH_MAXIMUM = 100;
		public const int WIDTH_DEFAULT = 50;

		public const float COLOR_MINIMUM = 0.0f;
		public const float COLOR_MAXIMUM = 100.0f;
		public const float BCOLOR_DEFAULT = 65.0f;
		public const float COLOR_DEFAULT = 35.0f;

		public void Execute(Datamap cDatamap,int iStripeCount,int iStripeWidth,float fStripeColor,float fBackColor)
			{
			if(Datamap.IsNullOrEmpty(cDatamap))
				return;

			if(iStripeCount < COUNT_MINIMUM)
				iStripeCount = COUNT_MINIMUM;

			if(iStripeCount > COUNT_MAXIMUM)
				iStripeCount = COUNT_MAXIMUM;

			if(iStripeWidth < WIDTH_MINIMUM)
				iStripeWidth = WIDTH_MINIMUM;

			if(iStripeWidth > WIDTH_MAXIMUM)
				iStripeWidth = WIDTH_MAXIMUM;

			if(fStripeColor < COLOR_MINIMUM)
				fStripeColor = COLOR_MINIMUM;

			if(fStripeColor > COLOR_MAXIMUM)
				fStripeColor = COLOR_MAXIMUM;

			if(fBackColor < COLOR_MINIMUM)
				fBackColor = COLOR_MINIMUM;

			if(fBackColor > COLOR_MAXIMUM)
				fBackColor = COLOR_MAXIMUM;

			int a,b,c;
			double d,e,f;

			int iWidth = cDatamap.Width;
			int iLength = cDatamap.Length;
			int iMaxRow = iLength-1;
			float[][] fArray = cDatamap.Array;

			// Slot height, half of it, and half the stripe thickness: a length of 100 with 4
			// stripes and width 50 gives 25, 12.5 and 6.25, so the first stripe covers rows 6 to
			// 17.
			d = (double)iLength/(double)iStripeCount;
			e = d/2.0;
			f = d*((double)iStripeWidth*0.01)/2.0;

			cDatamap.Fill(fBackColor);

			for(c = 1;c <= iStripeCount;c++)
				{
				int iTop = (int)((c*d)-e-f);

				if(iTop < 0)
					iTop = 0;

				int iBottom = (int)((c*d)-e+f);

				// Rows are written from iTop up to but not including iBottom, which is capped at
				// the last row index.
				if(iBottom > iMaxRow)
					iBottom = iMaxRow;

				for(b = iTop;b < iBottom;b++)
					{
					for(a = 0;a < iWidth;a++)
						fArray[b][a] = fStripeColor;
					}
				}

			cDatamap.CalculateProperties();
			}
		}
	}
