/*
 * Builds OpenGL display lists that draw the printable ASCII characters of a GDI font, prints
 * strings with them, and frees them. CreateBitmapFont returns the first of 96 consecutive list
 * names, or 0 on failure. PrintBitmapFontString and ReleaseBitmapFont take that value and do
 * nothing when it is 0.
 */
using System;
using System.Drawing;
using System.Text;

using QUAMERA.HMES.OpenGL;

namespace QUAMERA.HMES.OpenGL
{
    internal static class Font
    {
        // Font creation

        public static int CreateBitmapFont(IntPtr hDC, String zFontName, int iFontSize)
        {
            // glGenLists returns 0 when it cannot reserve the block, and 0 doubles as this
            // method's failure result.
            int iRegOldList = API.OpenGL32_glGenLists(96);

            // Test if display list has reserved 96 entries
            if (iRegOldList == 0) { return 0; }

            // A negative height asks GDI to match character height rather than cell height; 400 is
            // normal weight.
            IntPtr hwFont = API.GDI32_CreateFont(-iFontSize,
                                                        0,
                                                        0,
                                                        0,
                                                        400,
                                                        0,
                                                        0,
                                                        0,
                                                        0,
                                                        4,
                                                        0,
                                                        4,
                                                        0,
                                                        zFontName);

            IntPtr hwOldFont = API.GDI32_SelectObject(hDC, hwFont);
            // Characters 32 through 127 fill lists base+0 through base+95; on failure the block is
            // released so nothing leaks.
            if (API.OpenGL32_wglUseFontBitmaps(hDC, 32, 96, iRegOldList) == 0)
            {
                API.OpenGL32_glDeleteLists(iRegOldList, 96);
                iRegOldList = 0;
            }

            // The old font is restored first because GDI will not delete an object still selected
            // into a device context.
            API.GDI32_SelectObject(hDC, hwOldFont);
            API.GDI32_DeleteObject(hwFont);

            hwFont = IntPtr.Zero;
            hwOldFont = IntPtr.Zero;

            return iRegOldList;
        }

        // Font printing

        public static void PrintBitmapFontString(int iTextPositionX, int iTextPositionY, Color colorColor, int iBitmapFontDisplayList, string zText)
        {
            if (iBitmapFontDisplayList == 0)
            {
                return;
            }

            if (string.IsNullOrEmpty(zText))
            {
                return;
            }

            // ASCII encoding turns non-ASCII characters into '?', so every byte here stays below
            // 128.
            byte[] charArray = (Encoding.ASCII).GetBytes(zText);

            API.OpenGL32_glColor3f(colorColor);

            // Some older hardware or rendering engines require to start list
            // names from 0 (it "should" still be available within OPENGL 4.3/4.4).
            // So, subtracting the amount of offset is necessary to end up with
            // the actual list value.  ...at least for this case.
            API.OpenGL32_glRasterPos2i(iTextPositionX, iTextPositionY);
            API.OpenGL32_glPushAttrib(131072);
            // Subtracting 32 lets each byte be its own offset: 'A' (65) calls list base-32+65,
            // which is base+33.
            API.OpenGL32_glListBase(iBitmapFontDisplayList - 32);
            API.OpenGL32_glCallListsb(charArray.Length, API.GL_UNSIGNED_BYTE, charArray);
            API.OpenGL32_glPopAttrib();


        }


        // Font destroy

        public static void ReleaseBitmapFont(int iBitmapFontDisplayList)
        {
            // Skipping 0 matches the failure result of CreateBitmapFont.
            if (iBitmapFontDisplayList != 0)
            {
                API.OpenGL32_glDeleteLists(iBitmapFontDisplayList, 96);
            }
        }
    }

}
