/*
 * Holds one texture image in static state and alpha-blends it over terrain colors pixel by pixel.
 * GetTextureBitmap loads an image, optionally flips or rotates it, then keeps its size and raw
 * bytes. GetBlendPixel stretches that image over the terrain's dimensions and mixes the matching
 * texture pixel into the given color, and Release clears the state. With no image loaded, or after
 * a failed load, GetBlendPixel returns the input color unchanged.
 */
using System.Drawing;
using QUAMERA.HMES.GDIDrawing;
using QUAMERA.HMES.GDIImage;

namespace QUAMERA.HMES.Designer
{
    static class DesignerOverlay
    {
        private static int m_iBitmapWidth;
        private static int m_iBitmapLength;
        /// <summary>
        /// GetBlendPixel reads this as four bytes per pixel in blue, green, red, alpha order, with
        /// rows of width times four bytes.
        /// </summary>
        private static byte[] m_baBitmapArray;

        public static void GetTextureBitmap(string zFilespec, bool nFlipHorz, bool nFlipVert, bool nRotate)
        {
            Bitmap oBitmap = null;

            // An empty name or a failed load clears the shared state, so no earlier texture stays
            // in use.
            if(string.IsNullOrEmpty(zFilespec))
            {
                m_iBitmapWidth = 0;
                m_iBitmapLength = 0;
                m_baBitmapArray = null;
                return;
            }

            GDIImage.Bitmapx.LoadBitmapAs32bpp(zFilespec, ref oBitmap);
            if(oBitmap == null)
            {
                m_iBitmapWidth = 0;
                m_iBitmapLength = 0;
                m_baBitmapArray = null;
                return;
            }

            if(nFlipHorz)
            {
                oBitmap.RotateFlip(RotateFlipType.RotateNoneFlipX);
            }
            if(nFlipVert)
            {
                oBitmap.RotateFlip(RotateFlipType.RotateNoneFlipY);
            }
            // Rotation runs after the flips and swaps width and height, so the size is read below
            // only after it.
            if(nRotate)
            {
                oBitmap.RotateFlip(RotateFlipType.Rotate90FlipNone);
            }
            
            m_iBitmapWidth = oBitmap.Width;
            m_iBitmapLength = oBitmap.Height;
            m_baBitmapArray = GDIDrawing.Bitmapx.CopyBitmapToByteArray(oBitmap);

            oBitmap.Dispose();
        }

        public static uint GetBlendPixel(int iTerrainWidth, int iTerrainLength,
            int iPixelX, int iPixelY, uint uiPixelColor)
        {
            int iArrayIndex;
            int iBmpPixelX;
            int iBmpPixelY;
            byte ucR;
            byte ucDR;
            byte ucG;
            byte ucDG;
            byte ucB;
            byte ucDB;
            byte ucNormR;
            byte ucNormG;
            byte ucNormB;
            float fA;
            float fValue;
            uint uiPixelNew;

            if (m_iBitmapWidth == 0)
            {
                return uiPixelColor;
            }
            if (m_iBitmapLength == 0)
            {
                return uiPixelColor;
            }
            if (m_baBitmapArray == null)
            {
                return uiPixelColor;
            }

            // Scale from terrain to texture: a 500-wide texture on a 1000-wide terrain gives 0.5,
            // so terrain x 301 reads texture x 150. The clamps keep out-of-range inputs on the
            // edge pixel.
            double dX = (double)m_iBitmapWidth / (double)iTerrainWidth;
            double dY = (double)m_iBitmapLength / (double)iTerrainLength;

            iBmpPixelX = (int)(iPixelX * dX);
            if (iBmpPixelX < 0)
            {
                iBmpPixelX = 0;
            }
            if (iBmpPixelX >= m_iBitmapWidth)
            {
                iBmpPixelX = m_iBitmapWidth - 1;
            }

            iBmpPixelY = (int)(iPixelY * dY);
            if (iBmpPixelY < 0)
            {
                iBmpPixelY = 0;
            }
            if (iBmpPixelY >= m_iBitmapLength)
            {
                iBmpPixelY = m_iBitmapLength - 1;
            }

            iArrayIndex = iBmpPixelY * (m_iBitmapWidth * 4) + iBmpPixelX * 4;

            fA = (float)(m_baBitmapArray[iArrayIndex + 3]);
            // A fully transparent texture pixel leaves the terrain color as it is.
            if (fA == 0)
            {
                return uiPixelColor;
            }
            fValue = fA / 255f;

            ucDR = (byte)(m_baBitmapArray[iArrayIndex + 2]);
            ucDG = (byte)(m_baBitmapArray[iArrayIndex + 1]);
            ucDB = (byte)(m_baBitmapArray[iArrayIndex + 0]);
            ucDR = (byte)(ucDR * fValue);
            ucDG = (byte)(ucDG * fValue);
            ucDB = (byte)(ucDB * fValue);

            fValue = 1f - fValue;

            // The terrain color keeps red in the low byte and blue in bits 16 to 23.
            ucB = (byte)((uiPixelColor & 0x00ff0000) >> 16);
            ucG = (byte)((uiPixelColor & 0x0000ff00) >> 8);
            ucR = (byte)((uiPixelColor & 0x000000ff));
            ucR = (byte)(ucR * fValue);
            ucG = (byte)(ucG * fValue);
            ucB = (byte)(ucB * fValue);

            // Example with alpha 128: texture red 200 becomes 100, terrain red 100 becomes 49,
            // giving 149; the result is then written fully opaque.
            ucNormR = (byte)(ucR + ucDR);
            ucNormG = (byte)(ucG + ucDG);
            ucNormB = (byte)(ucB + ucDB);

            uiPixelNew = 0xFF000000;
            uiPixelNew += (uint)((uint)ucNormB << 16);
            uiPixelNew += (uint)((uint)ucNormG << 8);
            uiPixelNew += (uint)((uint)ucNormR);

            return uiPixelNew;
        }

        /// <summary>
        /// Drops the texture so that later GetBlendPixel calls pass colors through unchanged.
        /// </summary>
        public static void Release()
        {
            m_iBitmapWidth = 0;
            m_iBitmapLength = 0;
            m_baBitmapArray = null;
        }
    }
}
