using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace QUAMERA.HMES.OpenGL
{
    /// <summary>Reads the picture of the current rendering context back into a bitmap or an image file.</summary>
    internal static class FrameBuffer
    {
        /// <summary>Copies the lower-left width x height pixels of the current context's read buffer into a new 24-bit bitmap, top row first.</summary>
        /// <returns>The picture, or null when the size is empty.</returns>
        public static Bitmap FrameBufferToBitmap(int iWidth, int iHeight)
        {
            if (iWidth <= 0 || iHeight <= 0) { return null; }

            Bitmap bitmap = new Bitmap(iWidth, iHeight, PixelFormat.Format24bppRgb);
            BitmapData bitmapData = bitmap.LockBits(new Rectangle(0, 0, iWidth, iHeight), ImageLockMode.WriteOnly, PixelFormat.Format24bppRgb);

            try
            {
                // Rows of 24-bit GDI bitmaps are padded to 4 bytes, as GL packs them with an alignment of 4; the bytes are BGR.
                API.OpenGL32_glPixelStorei(API.GL_PACK_ALIGNMENT, 4);
                API.OpenGL32_glReadPixels(0, 0, iWidth, iHeight, API.GL_BGR_EXT, API.GL_UNSIGNED_BYTE, bitmapData.Scan0);
            }
            finally
            {
                bitmap.UnlockBits(bitmapData);
            }

            // GL rows run bottom to top.
            bitmap.RotateFlip(RotateFlipType.RotateNoneFlipY);
            return bitmap;
        }

        /// <summary>Saves the picture of the current context to an image file, its format by the file extension (PNG when unknown).</summary>
        /// <param name="iWidth">Width of the picture.</param>
        /// <param name="iHeight">Height of the picture.</param>
        /// <param name="zDialogTitle">When not null, a save dialog with this title asks for the file, zFilespec being its proposed name.</param>
        /// <param name="zFilespec">The file, or the proposed file name.</param>
        /// <returns>True when the file was written.</returns>
        public static bool SaveFrameBufferToFile(int iWidth, int iHeight, string zDialogTitle, string zFilespec)
        {
            // The picture is read first: a dialog may leave another context current or repaint the window.
            using (Bitmap bitmap = FrameBufferToBitmap(iWidth, iHeight))
            {
                if (bitmap == null) { return false; }

                if (zDialogTitle != null)
                {
                    using (SaveFileDialog dialog = new SaveFileDialog())
                    {
                        dialog.Title = zDialogTitle;
                        dialog.FileName = zFilespec;
                        dialog.Filter = "PNG (*.png)|*.png|JPEG (*.jpg)|*.jpg|BMP (*.bmp)|*.bmp|TIFF (*.tif)|*.tif";
                        dialog.OverwritePrompt = true;
                        if (dialog.ShowDialog() != DialogResult.OK) { return false; }
                        zFilespec = dialog.FileName;
                    }
                }

                if (string.IsNullOrEmpty(zFilespec)) { return false; }

                ImageFormat imageFormat;
                switch (Path.GetExtension(zFilespec).ToLowerInvariant())
                {
                    case ".jpg":
                    case ".jpeg": imageFormat = ImageFormat.Jpeg; break;
                    case ".bmp":  imageFormat = ImageFormat.Bmp; break;
                    case ".tif":
                    case ".tiff": imageFormat = ImageFormat.Tiff; break;
                    case ".gif":  imageFormat = ImageFormat.Gif; break;
                    default:      imageFormat = ImageFormat.Png; break;
                }

                try
                {
                    bitmap.Save(zFilespec, imageFormat);
                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }
    }
}
