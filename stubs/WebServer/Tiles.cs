// Part of the web server stand-in (see Program.cs): the tiles, made per request from the zoom and x/y of the URL.
// Heights follow one smooth function of the world position, so neighbouring tiles join and every zoom shows relief:
// elevation tiles carry them as Terrarium PNG (red * 256 + green + blue / 256 - 32768 metres) and as GeoTIFF
// (one 32-bit float sample a pixel, 512 x 512); map tiles are 256 x 256 pictures whose colours cycle with them
// (bands finer at each zoom), with a grid and the tile's z/x/y.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text.RegularExpressions;
using BitMiracle.LibTiff.Classic;

namespace WebServer
{
    public static class Tiles
    {
        /// <summary>Height in metres at world position u, v (0..1 across the map's square, v downwards).</summary>
        public static double Height(double u, double v)
        {
            double h = 0, a = 2500, f = 3;
            for (int k = 0; k < 18; k++, a *= 0.55, f *= 2.03)
            {
                h += a * Math.Sin(2 * Math.PI * f * u + k) * Math.Cos(2 * Math.PI * f * v + 2 * k);
            }
            return h;
        }

        /// <summary>Height at the centre of pixel (i, j) of the n x n tile z/x/y.</summary>
        public static double Height(int z, int x, int y, int n, int i, int j)
        {
            double s = 1 << z;
            return Height((x + (i + 0.5) / n) / s, (y + (j + 0.5) / n) / s);
        }

        /// <summary>The tile a path asks for, or null: .../{z}/{x}/{y}.ext, ArcGIS .../tile/{z}/{y}/{x}, or !1i{z}!2i{x}!3i{y}.</summary>
        public static byte[] Make(string zPath, ref string zType)
        {
            Match m = Regex.Match(zPath, @"!1i(\d+)!2i(\d+)!3i(\d+)");
            if (!m.Success) m = Regex.Match(zPath, @"/(\d+)/(\d+)/(\d+)(\.\w+)?$");
            if (!m.Success) return null;
            int z = int.Parse(m.Groups[1].Value), x = int.Parse(m.Groups[2].Value), y = int.Parse(m.Groups[3].Value);
            if (zPath.Contains("/tile/")) { int t = x; x = y; y = t; }

            if (zPath.Contains("/terrarium/")) return Terrarium(z, x, y);
            if (zPath.Contains("/geotiff/")) { zType = "image/tiff"; return GeoTiff(z, x, y); }
            if (zPath.EndsWith(".jpg")) zType = "image/jpeg";
            return Picture(z, x, y, zPath.EndsWith(".jpg") ? ImageFormat.Jpeg : ImageFormat.Png);
        }

        static byte[] Terrarium(int z, int x, int y)
        {
            return Encode(256, ImageFormat.Png, (i, j) =>
            {
                double v = Height(z, x, y, 256, i, j) + 32768;
                return Color.FromArgb((int)(v / 256), (int)v % 256, (int)((v - Math.Floor(v)) * 256));
            });
        }

        static byte[] Picture(int z, int x, int y, ImageFormat cFormat)
        {
            byte[] baTile = Encode(256, ImageFormat.Png, (i, j) =>
            {
                double b = Height(z, x, y, 256, i, j) / (6000.0 / (1 << z));
                if (i % 32 == 0 || j % 32 == 0) return Color.DimGray;
                return Color.FromArgb((int)(128 + 127 * Math.Sin(b)), (int)(128 + 127 * Math.Sin(b + 2)), (int)(128 + 127 * Math.Sin(b + 4)));
            });
            using (Bitmap cBitmap = new Bitmap(new MemoryStream(baTile)))
            using (Graphics g = Graphics.FromImage(cBitmap))
            using (MemoryStream cStream = new MemoryStream())
            {
                g.DrawString(z + "/" + x + "/" + y, SystemFonts.DefaultFont, Brushes.Black, 4, 4);
                cBitmap.Save(cStream, cFormat);
                return cStream.ToArray();
            }
        }

        static byte[] Encode(int n, ImageFormat cFormat, Func<int, int, Color> fPixel)
        {
            using (Bitmap cBitmap = new Bitmap(n, n, PixelFormat.Format24bppRgb))
            using (MemoryStream cStream = new MemoryStream())
            {
                BitmapData cData = cBitmap.LockBits(new Rectangle(0, 0, n, n), ImageLockMode.WriteOnly, PixelFormat.Format24bppRgb);
                byte[] baRow = new byte[cData.Stride];
                for (int j = 0; j < n; j++)
                {
                    for (int i = 0; i < n; i++)
                    {
                        Color c = fPixel(i, j);
                        baRow[i * 3] = c.B; baRow[i * 3 + 1] = c.G; baRow[i * 3 + 2] = c.R;
                    }
                    System.Runtime.InteropServices.Marshal.Copy(baRow, 0, cData.Scan0 + j * cData.Stride, baRow.Length);
                }
                cBitmap.UnlockBits(cData);
                cBitmap.Save(cStream, cFormat);
                return cStream.ToArray();
            }
        }

        static byte[] GeoTiff(int z, int x, int y)
        {
            const int n = 512;
            MemoryStream cStream = new MemoryStream();
            using (Tiff cTif = Tiff.ClientOpen("tile.tif", "w", cStream, new TiffStream()))
            {
                cTif.SetField(TiffTag.IMAGEWIDTH, n);
                cTif.SetField(TiffTag.IMAGELENGTH, n);
                cTif.SetField(TiffTag.SAMPLESPERPIXEL, 1);
                cTif.SetField(TiffTag.BITSPERSAMPLE, 32);
                cTif.SetField(TiffTag.SAMPLEFORMAT, SampleFormat.IEEEFP);
                cTif.SetField(TiffTag.PHOTOMETRIC, Photometric.MINISBLACK);
                cTif.SetField(TiffTag.PLANARCONFIG, PlanarConfig.CONTIG);
                cTif.SetField(TiffTag.ROWSPERSTRIP, n);
                cTif.SetField(TiffTag.COMPRESSION, Compression.NONE);
                byte[] baRow = new byte[n * 4];
                for (int j = 0; j < n; j++)
                {
                    for (int i = 0; i < n; i++) Buffer.BlockCopy(BitConverter.GetBytes((float)Height(z, x, y, n, i, j)), 0, baRow, i * 4, 4);
                    cTif.WriteScanline(baRow, j);
                }
            }
            return cStream.ToArray();
        }
    }
}
