/*
 * Splits a loaded image into separate per-channel bitmaps, shows them, and saves them next to the
 * source file. The image path comes from the button editor, either by browsing or by typed text.
 * LoadImage keeps a 32bpp copy in m_cBitmapImage. ExtractChannels builds five same-sized bitmaps
 * from that copy, and SaveChannels writes each one that exists. All bitmaps live in fields that
 * are disposed and replaced on every reload, split, delete and close, so a new image never mixes
 * with channels from an earlier one.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

using QUAMERA.HMES.FileSystem;
using QUAMERA.HMES.Properties;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.GDIDrawing;

namespace QUAMERA.HMES.ChannelSplitter
{
    public partial class xformChannelSplitter : XtraForm
    {
        /// <summary>
        /// These indices assume the designer-created editor button comes first, followed by the OK
        /// and Delete buttons in the order InitializeFormContent adds them; reordering those calls
        /// would swap the actions.
        /// </summary>
        private const int BUTTONEDIT_BUTTONINDEX_BROWSE = 0;
        private const int BUTTONEDIT_BUTTONINDEX_OK = 1;
        private const int BUTTONEDIT_BUTTONINDEX_DELETE = 2;

        private Bitmap m_cBitmapImage;
        private Bitmap m_cBitmapChannelRed;
        private Bitmap m_cBitmapChannelGreen;
        private Bitmap m_cBitmapChannelBlue;
        private Bitmap m_cBitmapChannelAlpha;
        /// <summary>
        /// Built and saved like the other channels but never shown, since the form has only four
        /// channel picture editors.
        /// </summary>
        private Bitmap m_cBitmapChannelK;
        /// <summary>
        /// Raised while InitializeFormContent configures the controls and cleared when it finishes.
        /// </summary>
        private bool m_nDoBlockEvents;

        public xformChannelSplitter()
        {
            InitializeComponent();
            InitializeFormContent();
        }

        private void InitializeFormContent()
        {
            // The busy cursor set here stays until the Shown handler restores the default,
            // covering the form's setup and first display.
            Cursor.Current = Cursors.AppStarting;
            m_nDoBlockEvents = true;
            DevExpressx.XtraFormx.SetFixedDialogHelpProperties(this);
            // Passes the Close button as both arguments of this helper.
            DevExpressx.SimpleButtonx.DialogResult(simpleButtonClose, simpleButtonClose);
            DevExpressx.ButtonEditx.AddButtonOK(buttonEditImageFilespec);
            DevExpressx.ButtonEditx.AddButtonDelete(buttonEditImageFilespec);
            DevExpressx.PictureEditx.DefaultPropertiesNoPanZoom(pictureEditImage);
            DevExpressx.PictureEditx.DefaultPropertiesNoPanZoom(pictureEditChannelRed);
            DevExpressx.PictureEditx.DefaultPropertiesNoPanZoom(pictureEditChannelGreen);
            DevExpressx.PictureEditx.DefaultPropertiesNoPanZoom(pictureEditChannelBlue);
            DevExpressx.PictureEditx.DefaultPropertiesNoPanZoom(pictureEditChannelAlpha);
            m_nDoBlockEvents = false;
        }

        private void xformChannelSplitter_Shown(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Clears the channel editors before FormClosed disposes the bitmaps, so no editor still
        /// holds a channel bitmap once it has been disposed.
        /// </summary>
        private void xformChannelSplitter_FormClosing(object sender, FormClosingEventArgs e)
        {
            PictureEditx.ClearImage(pictureEditChannelRed);
            PictureEditx.ClearImage(pictureEditChannelGreen);
            PictureEditx.ClearImage(pictureEditChannelBlue);
            PictureEditx.ClearImage(pictureEditChannelAlpha);
        }

        private void xformChannelSplitter_FormClosed(object sender, FormClosedEventArgs e)
        {
            Bitmapx.Dispose(ref m_cBitmapImage);
            Bitmapx.Dispose(ref m_cBitmapChannelRed);
            Bitmapx.Dispose(ref m_cBitmapChannelGreen);
            Bitmapx.Dispose(ref m_cBitmapChannelBlue);
            Bitmapx.Dispose(ref m_cBitmapChannelAlpha);
            Bitmapx.Dispose(ref m_cBitmapChannelK);
        }

        private void simpleButtonSplit_Click(object sender, EventArgs e)
        {
            ExtractChannels();
        }

        private void simpleButtonSave_Click(object sender, EventArgs e)
        {
            SaveChannels();
        }

        private void buttonEditImageFilespec_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            string zFilespec = null;

            switch (e.Button.Index)
            {
                case BUTTONEDIT_BUTTONINDEX_BROWSE:
                    // A cancelled dialog gives an empty path, and the early return leaves the
                    // current image and text untouched.
                    zFilespec = FileDialogx.GetImagePlusOpenFilespec("Open Satmap", FileFilter.FilterImageOpen);
                    if (string.IsNullOrEmpty(zFilespec))
                        return;
                    buttonEditImageFilespec.Text = zFilespec;
                    LoadImage(zFilespec);
                    break;

                case BUTTONEDIT_BUTTONINDEX_OK:
                    // Loads whatever path is typed in the box. LoadImage ignores an empty or
                    // missing path without a message.
                    zFilespec = buttonEditImageFilespec.Text;
                    LoadImage(zFilespec);
                    break;

                // Resets the form to its initial state: empties the path, clears all five editors
                // and disposes every bitmap, including the hidden one from m_cBitmapChannelK.
                case BUTTONEDIT_BUTTONINDEX_DELETE:
                    buttonEditImageFilespec.Text = null;
                    PictureEditx.ClearImage(pictureEditImage);
                    PictureEditx.ClearImage(pictureEditChannelRed);
                    PictureEditx.ClearImage(pictureEditChannelGreen);
                    PictureEditx.ClearImage(pictureEditChannelBlue);
                    PictureEditx.ClearImage(pictureEditChannelAlpha);
                    Bitmapx.Dispose(ref m_cBitmapImage);
                    Bitmapx.Dispose(ref m_cBitmapChannelRed);
                    Bitmapx.Dispose(ref m_cBitmapChannelGreen);
                    Bitmapx.Dispose(ref m_cBitmapChannelBlue);
                    Bitmapx.Dispose(ref m_cBitmapChannelAlpha);
                    Bitmapx.Dispose(ref m_cBitmapChannelK);
                    break;
            }
        }

        /// <summary>
        /// Returns silently on an empty or nonexistent path. Any exception during loading shows a
        /// single error message instead of propagating.
        /// </summary>
        private void LoadImage(string zFilespec)
        {
            if (string.IsNullOrEmpty(zFilespec))
                return;
            if (!File.Exists(zFilespec))
                return;

            try
            {
                // Old channels are dropped first so that a split from a previous image can't be
                // shown or saved against the new one.
                PictureEditx.ClearImage(pictureEditChannelRed);
                PictureEditx.ClearImage(pictureEditChannelGreen);
                PictureEditx.ClearImage(pictureEditChannelBlue);
                PictureEditx.ClearImage(pictureEditChannelAlpha);
                Bitmapx.Dispose(ref m_cBitmapImage);
                Bitmapx.Dispose(ref m_cBitmapChannelRed);
                Bitmapx.Dispose(ref m_cBitmapChannelGreen);
                Bitmapx.Dispose(ref m_cBitmapChannelBlue);
                Bitmapx.Dispose(ref m_cBitmapChannelAlpha);
                Bitmapx.Dispose(ref m_cBitmapChannelK);
                // The file is loaded twice. This copy keeps its original alpha plane so that
                // ExtractChannels can split it.
                GDIImage.Bitmapx.LoadBitmapAs32bpp(zFilespec, ref m_cBitmapImage);
                Bitmap cBitmap = null;
                GDIImage.Bitmapx.LoadBitmapAs32bpp(zFilespec, ref cBitmap);
                // The displayed copy has its alpha forced to 255, so pixels that are transparent
                // in the file still show their color. This copy belongs to pictureEditImage rather
                // than to a field.
                Bitmapx.FillBitplaneA(ref cBitmap, 255);
                pictureEditImage.Image = cBitmap;
            }
            catch
            {
                MessageBoxx.Exclamation(Resources.z_Error_LoadImage);
            }
        }

        private void ExtractChannels()
        {
            // Does nothing until an image has been loaded.
            if (Bitmapx.IsNullOrEmpty(ref m_cBitmapImage))
                return;

            // Previous results are released before new ones are allocated, so repeated splits
            // don't pile up bitmaps.
            PictureEditx.ClearImage(pictureEditChannelRed);
            PictureEditx.ClearImage(pictureEditChannelGreen);
            PictureEditx.ClearImage(pictureEditChannelBlue);
            PictureEditx.ClearImage(pictureEditChannelAlpha);
            Bitmapx.Dispose(ref m_cBitmapChannelRed);
            Bitmapx.Dispose(ref m_cBitmapChannelGreen);
            Bitmapx.Dispose(ref m_cBitmapChannelBlue);
            Bitmapx.Dispose(ref m_cBitmapChannelAlpha);
            Bitmapx.Dispose(ref m_cBitmapChannelK);

            int nWidth = m_cBitmapImage.Width;
            int nHeight = m_cBitmapImage.Height;

            // Every output matches the source size, so a 512×512 source gives five 512×512 ARGB
            // bitmaps.
            m_cBitmapChannelRed = Bitmapx.NewBitmap(nWidth, nHeight, PixelFormat.Format32bppArgb);
            m_cBitmapChannelGreen = Bitmapx.NewBitmap(nWidth, nHeight, PixelFormat.Format32bppArgb);
            m_cBitmapChannelBlue = Bitmapx.NewBitmap(nWidth, nHeight, PixelFormat.Format32bppArgb);
            m_cBitmapChannelAlpha = Bitmapx.NewBitmap(nWidth, nHeight, PixelFormat.Format32bppArgb);
            m_cBitmapChannelK = Bitmapx.NewBitmap(nWidth, nHeight, PixelFormat.Format32bppArgb);

            // Alpha is set to 255 before the copies, which fill each target from one plane of the
            // source.
            Bitmapx.FillBitplaneA(ref m_cBitmapChannelRed, 255);
            Bitmapx.FillBitplaneA(ref m_cBitmapChannelGreen, 255);
            Bitmapx.FillBitplaneA(ref m_cBitmapChannelBlue, 255);
            Bitmapx.FillBitplaneA(ref m_cBitmapChannelAlpha, 255);
            Bitmapx.FillBitplaneA(ref m_cBitmapChannelK, 255);

            Bitmapx.CopyBitplaneRtoRGB(m_cBitmapImage, ref m_cBitmapChannelRed);
            Bitmapx.CopyBitplaneGtoRGB(m_cBitmapImage, ref m_cBitmapChannelGreen);
            Bitmapx.CopyBitplaneBtoRGB(m_cBitmapImage, ref m_cBitmapChannelBlue);
            Bitmapx.CopyBitplaneAtoRGB(m_cBitmapImage, ref m_cBitmapChannelAlpha);
            Bitmapx.CopyBitplaneKtoRGB(m_cBitmapImage, ref m_cBitmapChannelK);

            pictureEditChannelRed.Image = m_cBitmapChannelRed;
            pictureEditChannelGreen.Image = m_cBitmapChannelGreen;
            pictureEditChannelBlue.Image = m_cBitmapChannelBlue;
            pictureEditChannelAlpha.Image = m_cBitmapChannelAlpha;
        }

        private void SaveChannels()
        {
            // Output names come from the text currently in the box, which may differ from the file
            // that was loaded if the text was edited afterwards.
            string zFilespec = buttonEditImageFilespec.Text;
            if (string.IsNullOrEmpty(zFilespec))
                return;

            string zBase = Filespec.GetFilespecWithoutExtension(zFilespec);
            string zExtension = Extension.GetExtension(zFilespec);

            // A suffix is inserted before the extension. With base "tile" and extension ".png",
            // the five names are tile_R.png, tile_G.png, tile_B.png, tile_A.png and tile_K.png.
            string zFilespecRed = zBase + "_R" + zExtension;
            string zFilespecGreen = zBase + "_G" + zExtension;
            string zFilespecBlue = zBase + "_B" + zExtension;
            string zFilespecAlpha = zBase + "_A" + zExtension;
            string zFilespecK = zBase + "_K" + zExtension;

            // Only channels that exist are written, so saving before any split writes nothing but
            // still shows the saved message. Before each write, any file at the target name is
            // backed up.
            if (!Bitmapx.IsNullOrEmpty(ref m_cBitmapChannelRed))
            {
                Filex.CreateFileBackup(zFilespecRed);
                // Save with only a path picks the file format from the bitmap, not from the
                // extension in the name.
                m_cBitmapChannelRed.Save(zFilespecRed);
            }
            if (!Bitmapx.IsNullOrEmpty(ref m_cBitmapChannelGreen))
            {
                Filex.CreateFileBackup(zFilespecGreen);
                m_cBitmapChannelGreen.Save(zFilespecGreen);
            }
            if (!Bitmapx.IsNullOrEmpty(ref m_cBitmapChannelBlue))
            {
                Filex.CreateFileBackup(zFilespecBlue);
                m_cBitmapChannelBlue.Save(zFilespecBlue);
            }
            if (!Bitmapx.IsNullOrEmpty(ref m_cBitmapChannelAlpha))
            {
                Filex.CreateFileBackup(zFilespecAlpha);
                m_cBitmapChannelAlpha.Save(zFilespecAlpha);
            }
            if (!Bitmapx.IsNullOrEmpty(ref m_cBitmapChannelK))
            {
                Filex.CreateFileBackup(zFilespecK);
                m_cBitmapChannelK.Save(zFilespecK);
            }

            MessageBoxx.Information(Resources.zFormChannelSplitter_Saved);
        }
    }
}
