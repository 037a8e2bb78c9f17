/*
 * Converts between float Datamaps and packed ARGB Images of the same width and length. It can
 * build whole pixels from one to four maps, replace a single channel of existing pixels, or reduce
 * pixels back to a grayscale map. Datamap values are treated as a 0 to 100 scale: most writers
 * multiply by 2.55 to get a byte channel, ColorsetToImage scales to a colorset index instead, and
 * ImageToDatamap multiplies by 100/255 and clamps. Each method first checks that every input is
 * non-empty and that each datamap matches the image's size, and returns without writing anything
 * when a check fails. The image must already be allocated, because none of these methods resizes
 * it.
 */
using QUAMERA.HMES.Material;

namespace QUAMERA.HMES.Imagemap
{
    /// <summary>
    /// Extensions library to bitmap and datamap
    /// </summary>
    internal static class Datamapx
    {
        #region Public Static Methods

		/// <summary>
		/// nIsAutoRange picks how a datamap value becomes a colorset index: either a fixed scaling
		/// of the 0 to 100 range, or stretching upward from the map's own Low by
		/// AutorangeColorsetScalar.
		/// </summary>
		public static void ColorsetToImage(Datamap cDatamap, Image cImage, Colorset cColorset, bool nIsAutoRange)
		{
			if (Datamap.IsNullOrEmpty(cDatamap)) return;
			if (Common.IsNullOrEmpty(cImage)) return;
			if (cColorset == null) return;
			if (cDatamap.Width != cImage.Width) return;
			if (cDatamap.Length != cImage.Length) return;

			int x, y, n;
			float f;
			int i;
			uint uARGB;
			int xMax = cDatamap.Width;
			int yMax = cDatamap.Length;
			// Low, the scalar and both arrays are read once, before the loops.
			float fDatamapLow = cDatamap.Low;
			float[][] aDatamap = cDatamap.Array;
			uint[][] aImage = cImage.Array;

			float fAutoRangeScalar = cDatamap.AutorangeColorsetScalar;

			// Normalize and convert Datamap to Image pixel(i).
			for (y = 0; y < yMax; y++)
			{
				for (x = 0; x < xMax; x++)
				{
					f = aDatamap[y][x];
					if (!nIsAutoRange)
					{
						// In fixed range, 655.35 maps 100 to 65535 and 50 to 32767.5.
						f *= 655.35f;
					}
					else
					{
						// In auto range, the value is measured from the map's Low, so a sample
						// equal to Low becomes index 0 before scaling.
						f -= fDatamapLow;
						f *= fAutoRangeScalar;
					}

					// Round to the nearest when converting to integer. 
					n = (int)(f + 0.5f);

					// The index n was rounded by adding 0.5 and truncating, so 32767.5 becomes
					// 32768. Truncation goes toward zero, so a slightly negative result such as
					// -0.3 also becomes 0. ColorARGB turns the index into the packed pixel, which
					// is stored as is.
					uARGB = cColorset.ColorARGB(n);

					aImage[y][x] = uARGB;
				}
			}
		}

		/// <summary>
		/// Converts a grayscale datamap to an opaque grayscale image.
		/// </summary>
		public static void DatamapToImage(Datamap cDatamap, Image cImage)
        {
            if (Datamap.IsNullOrEmpty(cDatamap)) return;
            if (Common.IsNullOrEmpty(cImage)) return;
            if (cDatamap.Width != cImage.Width) return;
            if (cDatamap.Length != cImage.Length) return;

            int x, y;
            byte R, G, B;
            uint ARGB;
            int xMax = cDatamap.Width;
            int yMax = cDatamap.Length;
            float[][] aDatamap = cDatamap.Array;
            uint[][] aImage = cImage.Array;

            for (y = 0; y < yMax; y++)
			{
                for (x = 0; x < xMax; x++)
				{
                    // The 0 to 100 value is scaled by 2.55 and truncated, not rounded as in
                    // ColorsetToImage: 100 gives 255, and 50 gives 127 (from 127.5). Alpha is
                    // always 255, so the output is opaque gray.
                    R = G = B = (byte)(aDatamap[y][x] * 2.55f);
                    ARGB = Colorx.ComponentsToARGB(255, R, G, B);
					aImage[y][x] = ARGB;
				}
			}
		}

        /// <summary>
        /// Red, green and blue come from separate maps, each scaled the same way. All three maps
        /// must match the image size, and the result is opaque.
        /// </summary>
        public static void DatamapToImage(Datamap cDatamapRed, Datamap cDatamapGreen, Datamap cDatamapBlue, 
			Image cImage)
		{
			if (Datamap.IsNullOrEmpty(cDatamapRed)) return;
			if (Datamap.IsNullOrEmpty(cDatamapGreen)) return;
			if (Datamap.IsNullOrEmpty(cDatamapBlue)) return;
			if (Common.IsNullOrEmpty(cImage)) return;
			if (cDatamapRed.Width != cImage.Width) return;
			if (cDatamapRed.Length != cImage.Length) return;
			if (cDatamapGreen.Width != cImage.Width) return;
			if (cDatamapGreen.Length != cImage.Length) return;
			if (cDatamapBlue.Width != cImage.Width) return;
			if (cDatamapBlue.Length != cImage.Length) return;

			int x, y;
			byte R, G, B;
			uint ARGB;
			int xMax = cDatamapRed.Width;
			int yMax = cDatamapRed.Length;
			float[][] aDatamapRed = cDatamapRed.Array;
			float[][] aDatamapGreen = cDatamapGreen.Array;
			float[][] aDatamapBlue = cDatamapBlue.Array;
			uint[][] aImage = cImage.Array;

			for (y = 0; y < yMax; y++)
			{
				for (x = 0; x < xMax; x++)
				{
					R = (byte)(aDatamapRed[y][x] * 2.55f);
					G = (byte)(aDatamapGreen[y][x] * 2.55f);
					B = (byte)(aDatamapBlue[y][x] * 2.55f);
					ARGB = Colorx.ComponentsToARGB(255, R, G, B);
					aImage[y][x] = ARGB;
				}
			}
		}

		/// <summary>
		/// The fourth map supplies alpha with the same 2.55 scaling instead of a fixed 255.
		/// </summary>
		public static void DatamapToImage(
			Datamap cDatamapRed, Datamap cDatamapGreen, Datamap cDatamapBlue, Datamap cDatamapAlpha, 
			Image cImage)
		{
			if (Datamap.IsNullOrEmpty(cDatamapRed)) return;
			if (Datamap.IsNullOrEmpty(cDatamapGreen)) return;
			if (Datamap.IsNullOrEmpty(cDatamapBlue)) return;
			if (Datamap.IsNullOrEmpty(cDatamapAlpha)) return;
			if (Common.IsNullOrEmpty(cImage)) return;
			if (cDatamapRed.Width != cImage.Width) return;
			if (cDatamapRed.Length != cImage.Length) return;
			if (cDatamapGreen.Width != cImage.Width) return;
			if (cDatamapGreen.Length != cImage.Length) return;
			if (cDatamapBlue.Width != cImage.Width) return;
			if (cDatamapBlue.Length != cImage.Length) return;
			if (cDatamapAlpha.Width != cImage.Width) return;
			if (cDatamapAlpha.Length != cImage.Length) return;

			int x, y;
			byte R, G, B;
			uint ARGB;
			int xMax = cDatamapRed.Width;
			int yMax = cDatamapRed.Length;
			float[][] aDatamapRed = cDatamapRed.Array;
			float[][] aDatamapGreen = cDatamapGreen.Array;
			float[][] aDatamapBlue = cDatamapBlue.Array;
			float[][] aDatamapAlpha = cDatamapAlpha.Array;
			uint[][] aImage = cImage.Array;

			for (y = 0; y < yMax; y++)
			{
				for (x = 0; x < xMax; x++)
				{
					R = (byte)(aDatamapRed[y][x] * 2.55f);
					G = (byte)(aDatamapGreen[y][x] * 2.55f);
					B = (byte)(aDatamapBlue[y][x] * 2.55f);
					ARGB = Colorx.ComponentsToARGB((byte)(aDatamapAlpha[y][x] * 2.55f), R, G, B);
					aImage[y][x] = ARGB;
				}
			}
		}

		/// <summary>
		/// Here the fourth map is not used as alpha. Its scaled value is added to both red and
		/// green as a yellow term, and the pixel is written opaque. R, G and B are ints so each sum
		/// can exceed 255 before it is clamped.
		/// </summary>
		public static void DatamapToImageRGBY(
			Datamap cDatamapRed, Datamap cDatamapGreen, Datamap cDatamapBlue, Datamap cDatamapAlpha,
			Image cImage)
		{
			if (Datamap.IsNullOrEmpty(cDatamapRed)) return;
			if (Datamap.IsNullOrEmpty(cDatamapGreen)) return;
			if (Datamap.IsNullOrEmpty(cDatamapBlue)) return;
			if (Datamap.IsNullOrEmpty(cDatamapAlpha)) return;
			if (Common.IsNullOrEmpty(cImage)) return;
			if (cDatamapRed.Width != cImage.Width) return;
			if (cDatamapRed.Length != cImage.Length) return;
			if (cDatamapGreen.Width != cImage.Width) return;
			if (cDatamapGreen.Length != cImage.Length) return;
			if (cDatamapBlue.Width != cImage.Width) return;
			if (cDatamapBlue.Length != cImage.Length) return;
			if (cDatamapAlpha.Width != cImage.Width) return;
			if (cDatamapAlpha.Length != cImage.Length) return;

			int x, y;
            int R, G, B;
            float fTemporaryRed;
            uint ARGB;
            int xMax = cDatamapRed.Width;
            int yMax = cDatamapRed.Length;
            float[][] aDatamapRed = cDatamapRed.Array;
            float[][] aDatamapGreen = cDatamapGreen.Array;
            float[][] aDatamapBlue = cDatamapBlue.Array;
            float[][] aDatamapAlpha = cDatamapAlpha.Array;
            uint[][] aImage = cImage.Array;

            for (y = 0; y < yMax; y ++)
			{
                for (x = 0; x < xMax; x ++)
				{
                    // fTemporaryRed is reused in turn for each map's scaled value, not only red.
                    fTemporaryRed = aDatamapRed[y][x]; 
                    fTemporaryRed *= 2.55f;  
                    R = (int)fTemporaryRed; 
                    fTemporaryRed = aDatamapGreen[y][x]; 
                    fTemporaryRed *= 2.55f;  
                    G = (int)fTemporaryRed; 
                    fTemporaryRed = aDatamapBlue[y][x]; 
                    fTemporaryRed *= 2.55f;  
                    B = (int)fTemporaryRed; 
                    fTemporaryRed = aDatamapAlpha[y][x]; 
                    fTemporaryRed *= 2.55f;  
                    // For example, red 40 gives 102 and yellow 80 gives 204, so red becomes 306
                    // and is clamped to 255. Blue gets no yellow term.
                    R += (int)fTemporaryRed; 
                    if (R > 255) R = 255; 
                    G += (int)fTemporaryRed; 
                    if (G > 255) G = 255; 
                    ARGB = Colorx.ComponentsToARGB(255, (byte)R, (byte)G, (byte)B); 
                    aImage[y][x] = ARGB; 
				}
			}
		}

		public static void ImageToDatamap(Image cImage, Datamap cDatamap)
        {
            if (Datamap.IsNullOrEmpty(cDatamap)) return;
            if (Common.IsNullOrEmpty(cImage)) return;
            if (cDatamap.Width != cImage.Width) return;
            if (cDatamap.Length != cImage.Length) return;

            int x, y;
            float fGrayscale;
            int xMax = cDatamap.Width;
            int yMax = cDatamap.Length;
            float[][] aDatamap = cDatamap.Array;
            uint[][] aImage = cImage.Array;

            for (y = 0; y < yMax; y ++)
			{
                for (x = 0; x < xMax; x ++)
				{
                    // GetARGBGrayscale reduces each pixel to one gray value. 0.39215687 is 100 /
                    // 255, so 255 becomes 100 and 0 stays 0.
                    fGrayscale = Colorx.GetARGBGrayscale(aImage[y][x]);
                    fGrayscale *= 0.39215687f; // range 0-100
				// Clamping keeps every stored sample in 0 to 100, whatever GetARGBGrayscale
				// returns.
				if (fGrayscale < 0) fGrayscale = 0;
				if (fGrayscale > 100) fGrayscale = 100;
                    aDatamap[y][x] = fGrayscale;
				}
			}
			// This runs once, after every sample is written, so whatever the datamap derives from
			// its values reflects the new contents.
			cDatamap.CalculateProperties();
        }

		/// <summary>
		/// Replaces only the alpha byte of each existing pixel with the map value scaled by 2.55
		/// and truncated. The colour bytes already in the image are kept, so the image should hold
		/// its colour data before this runs.
		/// </summary>
		public static void DatamapToAlphaPlane(Datamap cDatamap, Image cImage)
		{
			if (Datamap.IsNullOrEmpty(cDatamap)) return;
			if (Common.IsNullOrEmpty(cImage)) return;
			if (cDatamap.Width != cImage.Width) return;
			if (cDatamap.Length != cImage.Length) return;

			int x, y;
			byte byTemp;
			uint ARGB;
			int xMax = cDatamap.Width;
			int yMax = cDatamap.Length;
			float[][] aDatamap = cDatamap.Array;
			uint[][] aImage = cImage.Array;

			for (y = 0; y < yMax; y ++)
			{
				for (x = 0; x < xMax; x ++)
				{
					float fTemp = aDatamap[y][x];
					ARGB = aImage[y][x];

					byTemp = (byte)(fTemp * 2.55f);
					ARGB = Colorx.SetARGBComponentA(ARGB, byTemp);

					aImage[y][x] = ARGB;
				}
			}
		}

		/// <summary>
		/// This works like DatamapToAlphaPlane but writes the red byte; alpha, green and blue are
		/// kept.
		/// </summary>
		public static void DatamapToRedPlane(Datamap cDatamap, Image cImage)
		{
			if (Datamap.IsNullOrEmpty(cDatamap)) return;
			if (Common.IsNullOrEmpty(cImage)) return;
			if (cDatamap.Width != cImage.Width) return;
			if (cDatamap.Length != cImage.Length) return;

			int x, y;
			byte byTemp;
			uint ARGB;
			int xMax = cDatamap.Width;
			int yMax = cDatamap.Length;
			float[][] aDatamap = cDatamap.Array;
			uint[][] aImage = cImage.Array;

			for (y = 0; y < yMax; y ++)
			{
				for (x = 0; x < xMax; x ++)
				{
					float fTemp = aDatamap[y][x];
					ARGB = aImage[y][x];

					byTemp = (byte)(fTemp * 2.55f);
					ARGB = Colorx.SetARGBComponentR(ARGB, byTemp);

					aImage[y][x] = ARGB;
				}
			}
        }

		/// <summary>
		/// This works like DatamapToAlphaPlane but writes the green byte; the other three channels
		/// are kept.
		/// </summary>
		public static void DatamapToGreenPlane(Datamap cDatamap, Image cImage)
		{
			if (Datamap.IsNullOrEmpty(cDatamap)) return;
			if (Common.IsNullOrEmpty(cImage)) return;
			if (cDatamap.Width != cImage.Width) return;
			if (cDatamap.Length != cImage.Length) return;

			int x, y;
			byte byTemp;
			uint ARGB;
			int xMax = cDatamap.Width;
			int yMax = cDatamap.Length;
			float[][] aDatamap = cDatamap.Array;
			uint[][] aImage = cImage.Array;

			for (y = 0; y < yMax; y ++)
			{
				for (x = 0; x < xMax; x ++)
				{
					float fTemp = aDatamap[y][x];
					ARGB = aImage[y][x];

					byTemp = (byte)(fTemp * 2.55f);
					ARGB = Colorx.SetARGBComponentG(ARGB, byTemp);

					aImage[y][x] = ARGB;
				}
			}
        }

		/// <summary>
		/// This works like DatamapToAlphaPlane but writes the blue byte; the other three channels
		/// are kept.
		/// </summary>
		public static void DatamapToBluePlane(Datamap cDatamap, Image cImage)
		{
			if (Datamap.IsNullOrEmpty(cDatamap)) return;
			if (Common.IsNullOrEmpty(cImage)) return;
			if (cDatamap.Width != cImage.Width) return;
			if (cDatamap.Length != cImage.Length) return;

			int x, y;
			byte byTemp;
			uint ARGB;
			int xMax = cDatamap.Width;
			int yMax = cDatamap.Length;
			float[][] aDatamap = cDatamap.Array;
			uint[][] aImage = cImage.Array;

			for (y = 0; y < yMax; y ++)
			{
				for (x = 0; x < xMax; x ++)
				{
					float fTemp = aDatamap[y][x];
					ARGB = aImage[y][x];

					byTemp = (byte)(fTemp * 2.55f);
					ARGB = Colorx.SetARGBComponentB(ARGB, byTemp);

					aImage[y][x] = ARGB;
				}
			}
		}
		#endregion
	}
}
