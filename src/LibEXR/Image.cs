using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Numerics;
using System.Runtime.InteropServices;

using TinyEXR;
using TinyEXR.V3;

namespace QUAMERA.HMES.LibEXR
{
    /// <summary>
    /// Provides image exr file processing methods.
    /// </summary>
    internal static class Image
    {
        #region Fields

        /// <summary>
        /// Header values below are static and shared by every caller; they stay unset until
        /// GetProperties succeeds, and Read and ReadFloat depend on them.
        /// </summary>
        private static int m_iImageWidth;
        private static int m_iImageLength;
        private static int m_iChannelCount;
        /// <summary>
        /// Holds one pixel type per channel, in the order the file lists them; Read indexes it with
        /// the requested channel.
        /// </summary>
        private static PixelType[] m_ePixelType;

        #endregion

        #region Constants

        public const int CHANNEL_R = 0; // Red Channel
        public const int CHANNEL_G = 1; // Green Channel
        public const int CHANNEL_B = 2; // Blue Channel

        /// <summary>
        /// Shares index 0 with CHANNEL_R because a file written by WriteFloat holds either Y alone
        /// or R, G and B.
        /// </summary>
        public const int CHANNEL_Y = 0; // Luminance Channel

        /// <summary>
        /// Write scalars outside the minimum and maximum fall back to this default instead of being
        /// clamped, so 0.0005 and 200 both become 0.01.
        /// </summary>
        public const float SCALAR_DEFAULT = 0.01f;
        public const float SCALAR_MINIMUM = 0.001f;
        public const float SCALAR_MAXIMUM = 100.0f;

		#endregion
			
		#region Properties

		/// <summary>
		/// Gets the exr image width.
		/// </summary>
		public static int Width
        {
            get { return m_iImageWidth; }
        }

        /// <summary>
        /// Gets the exr image length.
        /// </summary>
        public static int Length
        {
            get { return m_iImageLength; }
        }

        /// <summary>
        /// Gets the channel count.
        /// </summary>
        public static int ChannelCount
        {
            get { return m_iChannelCount; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Loads the exr file header for getting image properties.
        /// </summary>
        /// <param name="zFilespec">The exr file specification.</param>
        /// <returns>A boolean value indicating success.</returns>
        public static bool GetProperties(string zFilespec)
        {
            try
            {
                if (string.IsNullOrEmpty(zFilespec))
                {
                    return false;
                }

                var loadResult = ExrFile.LoadFromFile(zFilespec);
                if (!loadResult.IsSuccess || loadResult.Value == null)
                {
                    return false;
                }

                var image = loadResult.Value;
                // Only the first part and its full-resolution level are read; further parts and
                // mip levels are ignored.
                var part = image.Parts[0];
                var level = part.GetLevel(0, 0);

                m_iImageWidth = (int)level.Width;
                m_iImageLength = (int)level.Height;
                m_iChannelCount = level.Channels.Count;

                // Reallocated on every successful call, so the types always match the most recent
                // file's channel count.
                m_ePixelType = new PixelType[m_iChannelCount];
                for (int iChannel = 0; iChannel < m_iChannelCount; iChannel++)
                {
                    var cCurChannel = level.Channels[iChannel];
                    m_ePixelType[iChannel] = cCurChannel.PixelType;
                }

                return true;
            }
            catch
            {
                return false;
            }
		}

		/// <summary>
		/// Reads the exr file into a datamap structure.
		/// </summary>
		/// <param name="zFilespec">The exr file specification.</param>
		/// <param name="cDatamap">The datamap structure.</param>
		/// <param name="iChannel">The exr channel to read.</param>
		/// <param name="cBackgroundWorker">The background worker object (null if not used).</param>
		/// <returns>A boolean value indicating success.</returns>
		public static bool Read(string zFilespec,
                                Datamap cDatamap,
                                int iChannel, 
							    BackgroundWorker cBackgroundWorker)
		{
            // Validate parameter values

			if (string.IsNullOrEmpty(zFilespec))
            {
                return false;
            }

            if (Datamap.IsNullOrEmpty(cDatamap))
            {
                return false;
            }

            // Out-of-range channel indexes are pulled down to the last channel; negative values
            // are not handled here, and GetProperties must have run first or m_ePixelType is null.
            if (iChannel > m_ePixelType.Length - 1)
            {
                iChannel = m_ePixelType.Length - 1;
            }

            switch (m_ePixelType[iChannel])
            {
                // Only 32-bit float channels are imported; Uint and Half fail silently, without an
                // error message.
                case PixelType.Uint:
                    return false;

                case PixelType.Half:
                    return false;

                case PixelType.Float:
                    if (!ReadFloat(zFilespec, cDatamap, iChannel, cBackgroundWorker))
                    {
                        return false;
                    }
                    // Normalisation runs only after a full, successful read, so a failed read
                    // leaves the datamap untouched.
                    cDatamap.NormalizeFromFloat01();
                    return true;

                default:
                    ErrorManager.SetError(Properties.Resources.z_Unsupported_FileFormat, System.Reflection.MethodInfo.GetCurrentMethod());
                    return false;
            }
        }

        /// <summary>
        /// Writes the datamap structure to an exr file.
        /// </summary>
        /// <param name="zFilespec">The exr file specification.</param>
        /// <param name="cDatamap">The datamap structure.</param>
        /// <param name="fDatamapScalar">The Datamap scalar.</param>
        /// <param name="nWriteAsTripleChannel">A boolean value indicating whether to store RGB or Luminance channel data.</param>        
        /// <param name="cBackgroundWorker">The background worker object (null if not used).</param>
        /// <returns>A boolean value indicating success.</returns>
        public static bool Write(string zFilespec,
                                 Datamap cDatamap,
                                 float fDatamapScalar,
                                 bool nWriteAsTripleChannel,
                                 BackgroundWorker cBackgroundWorker)
        {
            // Validate parameter values

            if (string.IsNullOrEmpty(zFilespec))
            {
                return false;
            }

            if (Datamap.IsNullOrEmpty(cDatamap))
            {
                return false;
            }

            // The existing file is backed up before WriteFloat can overwrite it.
            Filex.CreateFileBackup(zFilespec);

            return WriteFloat(zFilespec, cDatamap, fDatamapScalar, nWriteAsTripleChannel, cBackgroundWorker);
        }

        /// <summary>
        /// Reads a float exr file into a datamap structure.
        /// </summary>
        /// <param name="zFilespec">The exr file specification.</param>
        /// <param name="cDatamap">The datamap structure.</param>
        /// <param name="iChannel">The exr channel to read.</param>
        /// <param name="cBackgroundWorker">The background worker object (null if not used).</param>
        /// <returns>A boolean value indicating success.</returns>
        public static bool ReadFloat(string zFilespec, 
                                     Datamap cDatamap,
                                     int iChannel,
                                     BackgroundWorker cBackgroundWorker)
        {
            if (string.IsNullOrEmpty(zFilespec))
            {
                return false;
            }

            if (Datamap.IsNullOrEmpty(cDatamap))
            {
                return false;
            }

            // Unlike Read, any out-of-range index here falls back to channel 0, not to the last
            // channel.
            if (iChannel < 0)
            {
                iChannel = 0;
            }

            if (iChannel >= m_iChannelCount)
            {
                iChannel = 0;
            }

            // The whole file is loaded a second time; the loop below still takes width and length
            // from the static fields that GetProperties set.
            var loadResult = ExrFile.LoadFromFile(zFilespec);
            if (!loadResult.IsSuccess || loadResult.Value == null)
            {
                return false;
            }

            // Guaranteed not to be null.
            var img = loadResult.Value;
            var part = img.Parts[0];
            var level = part.GetLevel(0, 0);

            var iChan = iChannel;
            var channel = level.Channels[iChan];
            
            // By casting the channel's data to a float span,
            // we can view the image as floats.
            var img_data = MemoryMarshal.Cast<byte, float>((ReadOnlySpan<byte>)channel.Data.ToArray());
            try
            {
                // The datamap must be at least m_iImageLength by m_iImageWidth; if it is smaller,
                // the resulting index exception is caught below and reported as a read error.
                for (int iRow = 0; iRow < m_iImageLength; iRow++)
                {
                    // For each row
                    for (int iCol = 0; iCol < m_iImageWidth; iCol++)
                    {
                        // And each column
                        float pixel = img_data[(iRow * m_iImageWidth) + iCol];

                        // Assign to datamap array
                        cDatamap.Array[iRow][iCol] = pixel;
                    }
                }

                // Properties are recalculated only after every pixel has been copied.
                cDatamap.CalculateProperties();

                return true;
            }
            catch
            {
                ErrorManager.SetError("Error reading float exr file.");
                return false;
            }
        }

        /// <summary>
        /// Writes the datamap structure to an float exr file.
        /// </summary>
        /// <param name="zFilespec">The exr file specification.</param>
        /// <param name="cDatamap">The datamap structure.</param>
        /// <param name="fDatamapScalar">The Datamap scalar.</param>
        /// <param name="nWriteAsTripleChannel">A boolean value indicating whether to store RGB or Luminance channel data.</param>
        /// <param name="cBackgroundWorker">The background worker object (null if not used).</param>
        /// <returns>A boolean value indicating success.</returns>
        public static bool WriteFloat(string zFilespec,
                                      Datamap cDatamap,
                                      float fDatamapScalar,
                                      bool nWriteAsTripleChannel,
                                      BackgroundWorker cBackgroundWorker)
        {
            if (string.IsNullOrEmpty(zFilespec))
            {
                return false;
            }

            if (Datamap.IsNullOrEmpty(cDatamap))
            {
                return false;
            }

            if (fDatamapScalar < SCALAR_MINIMUM)
            {
                fDatamapScalar = SCALAR_DEFAULT;
            }

            if (fDatamapScalar > SCALAR_MAXIMUM)
            {
                fDatamapScalar = SCALAR_DEFAULT;
            }

            try
            {
                float[] fExrPixels = new float[cDatamap.Width * cDatamap.Length];
                for (int iPixelRow = 0; iPixelRow < cDatamap.Length; iPixelRow++)
                {
                    // For each row...
                    for (int iPixelCol = 0; iPixelCol < cDatamap.Width; iPixelCol++)
                    {
                        // And each column...
                        fExrPixels[(iPixelRow * cDatamap.Width) + iPixelCol] = cDatamap.Array[iPixelRow][iPixelCol] * fDatamapScalar;
                    }
                }

                // Create a flat pixel buffer as a byte span
                var pixels = MemoryMarshal.AsBytes(fExrPixels.AsSpan()).ToArray();

                // Create level description
                List<Channel> eChannelList = new List<Channel>();

                // Channel names and order in the header must match the buffer list below.
                if (nWriteAsTripleChannel)
                {
                    eChannelList.Add(new Channel("R", PixelType.Float));
                    eChannelList.Add(new Channel("G", PixelType.Float));
                    eChannelList.Add(new Channel("B", PixelType.Float));
                }
                else
                {
                    eChannelList.Add(new Channel("Y", PixelType.Float));
                }

                // The data window is inclusive, so a 512x256 map becomes (0,0)-(511,255).
                var db = new Box2i(0, 0, cDatamap.Width - 1, cDatamap.Length - 1);
                var header = new Header(
                    PartType.ScanLine,
                    db,
                    eChannelList
                );

                // Just one level.
                List<ChannelBuffer> eChannelBufferList = new List<ChannelBuffer>();

                if (nWriteAsTripleChannel)
                {
                    // All three colour channels share the same bytes, which gives a grey RGB
                    // image.
                    eChannelBufferList.Add(new ChannelBuffer("R", PixelType.Float, pixels));
                    eChannelBufferList.Add(new ChannelBuffer("G", PixelType.Float, pixels));
                    eChannelBufferList.Add(new ChannelBuffer("B", PixelType.Float, pixels));
                }
                else
                {
                    eChannelBufferList.Add(new ChannelBuffer("Y", PixelType.Float, pixels));
                }

                var level = new FlatLevel(0, 0, db, eChannelBufferList);
                var part = new Part(header, new PartLevel[] { level }, true);
                // Create image
                var img = new TinyEXR.V3.Image(new Part[] { part });

                // Save the image
                var saveResult = ExrFile.SaveToFile(img, zFilespec);

                // A failed save returns false without setting an error message, unlike an
                // exception, which is reported below.
                if (!saveResult.IsSuccess)
                {
                    return false;
                }

                return true;
            }
            catch
            {
                ErrorManager.SetError("Error writing float exr file.");
                return false;
            }
        }

		#endregion
	}
}
