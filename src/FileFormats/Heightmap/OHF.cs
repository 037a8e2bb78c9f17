/*
 * Defines the fields of a binary heightmap format and reads and writes its 16-bit heightmap data.
 * SaveHeightmap writes a fixed 128-byte uncompressed header, then the rows of the datamap
 * compressed with Deflate. LoadHeightmap does not parse that header: it skips straight to byte 128
 * and decompresses exactly as many rows as the caller's Datamap already holds. The caller must
 * therefore size the Datamap to the file's width and length before loading. Both methods report
 * any failure to open the file, a short read or a failure while closing by returning false.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.IO.Compression;
using System.Text;

namespace QUAMERA.HMES.FileFormats.Heightmap
{
    internal class OHF {
        public const ContentType CONTENTTYPE_MINIMUM = ContentType.Heightmap;
        public const ContentType CONTENTTYPE_MAXIMUM = ContentType.Mesh;
        public const ContentType CONTENTTYPE_DEFAULT = ContentType.Heightmap;
        /// <summary>
        /// Matches the six members of ContentType; the Minimum and Maximum constants above are its
        /// first and last members.
        /// </summary>
        public const int CONTENTTYPE_COUNT = 6;

        public const DataType DATATYPE_MINIMUM = DataType.Int8;
        public const DataType DATATYPE_MAXIMUM = DataType.Decimal;
        public const DataType DATATYPE_DEFAULT = DataType.UInt16;
        /// <summary>
        /// Matches the fourteen members of DataType, from Int8 to Decimal.
        /// </summary>
        public const int DATATYPE_COUNT = 14;

        public const CompressionType COMPRESSIONTYPE_MINIMUM = CompressionType.None;
        public const CompressionType COMPRESSIONTYPE_MAXIMUM = CompressionType.Gzip;
        public const CompressionType COMPRESSIONTYPE_DEFAULT = CompressionType.None;
        public const int COMPRESSIONTYPE_COUNT = 3;

        public enum ContentType {
            Heightmap,
            Floatmap,
            Mask,
            Image,
            Bumpmap,
            Mesh
        }

        public enum DataType {
            Int8,
            UInt8,
            Int16,
            UInt16,
            Int32,
            UInt32,
            Int64,
            UInt64,
            Int128,
            UInt128,
            Single,
            Double,
            Quad,
            Decimal
        }

        public enum CompressionType {
            None = 0,
            Deflate = 1,
            Gzip = 2
        }

        /// <summary>
        /// These three display lists are indexed by the underlying enum value, so entry n names
        /// member n; reordering an enum without reordering its list breaks that pairing.
        /// </summary>
        public static string[] ContentTypeList     = { "Heightmap", "Floatmap", "Mask", "Image", "Bumpmap", "Mesh" };
        public static string[] DataTypeList        = { "Signed 8-bit integer", "Unsigned 8-bit integer", "Signed 16-bit integer", "Unsigned 16-bit integer", "Signed 32-bit integer", "Unsigned 32-bit integer", "Signed 64-bit integer", "Unsigned 64-bit integer", "Signed 128-bit integer", "Unsigned 128-bit integer", "Single floating point", "Double floating point", "Quad floating point", "Decimal 128-bit" };
        public static string[] CompressionTypeList = { "None", "Deflate", "Gzip"
        };

        private const int HEADER_TAG = 0x4646484F; // "OHFF" in file byte order
        private const int VERSION = 0x01000000;
        /// <summary>
        /// The writes in SaveHeightmap add up to this: 4 tag + 4 version + 32 title + 14 four-byte
        /// fields (56) + 32 reserved = 128. That sum only holds while m_zFileTitle stays 31 ASCII
        /// characters.
        /// </summary>
        private const int HEADER_SIZEOF = 128;
        private const int DATAFORMAT_DEFAULT = 0;
        private const int DATALAYOUT_DEFAULT = 0;
        private const int RESERVED_BYTES = 32;

        #region Public Fields
        public int Width  { get { return m_iWidth;  } }
        public int Length { get { return m_iLength; } }

        public bool LoadHeightmap (string zFilespec, Datamap cDatamap, BackgroundWorker cBackgroundWorker) {

            // open/create file
            FileStream fileStream;
            BinaryReader binaryReader;
            try {
                fileStream   = File.Open (zFilespec, FileMode.Open, FileAccess.Read, FileShare.Read);
                binaryReader = new BinaryReader (fileStream);
            }
            catch {
                return false;
            }

            // jump to start of compressed heightmap data
            binaryReader.BaseStream.Position = HEADER_SIZEOF;

            // read data until whole heightmap is read
            const int STRIDE = 2;
            // leaveOpen is true, so disposing the DeflateStream leaves fileStream open for the
            // explicit close below.
            using (DeflateStream deflateStream = new DeflateStream (fileStream, CompressionMode.Decompress, true)) {
                // For example, a datamap 512 wide gives 1024-byte rows, and row y lands at byte y
                // * 1024 of cDatamap.Array.
                int iRowSizeBytes = cDatamap.Width * STRIDE;
                byte[] byteArray  = new byte[iRowSizeBytes];
                for (int y = 0; y < cDatamap.Length; y++) {
                    int iBytesRead = 0;
                    // Read may return fewer bytes than requested, so the loop keeps reading until
                    // the row is full.
                    while (iBytesRead < iRowSizeBytes) {
                        int iCount = deflateStream.Read (byteArray, iBytesRead, iRowSizeBytes - iBytesRead);
                        // A zero count means the compressed data ended before Width * Length
                        // samples were read, so the file is closed and the load fails.
                        if (iCount == 0) {
                            binaryReader.Close();
                            fileStream.Dispose();
                            return false;
                        }
                        iBytesRead += iCount;
                    }
                    System.Buffer.BlockCopy (byteArray, 0, cDatamap.Array, y * iRowSizeBytes, iRowSizeBytes);
                }
            }

            // close and free file
            try {
                binaryReader.Close();
                fileStream.Close();
                fileStream.Dispose();
            }
            catch {
                return false;
            }

            // success
            return true;
        }

        public bool SaveHeightmap (string zFilespec, Datamap cDatamap, BackgroundWorker cBackgroundWorker) {

            // open/create file
            FileStream fileStream;
            BinaryWriter binaryWriter;
            try {
                fileStream   = File.Open (zFilespec, FileMode.Create);
                binaryWriter = new BinaryWriter (fileStream);
            }
            catch {
                return false;
            }

            // write file header
            try {
                binaryWriter.Write (HEADER_TAG);
                binaryWriter.Write (VERSION);
                // The title bytes fill 31 of the 32 title bytes and the null below fills the last,
                // which keeps the header at 128 bytes.
                byte[] cFileTitleBytes = Encoding.ASCII.GetBytes (m_zFileTitle);
                binaryWriter.Write (cFileTitleBytes);               //  31 Bytes     File Title
                binaryWriter.Write ((byte)'\0');                    //   1 Byte      File Title Null Terminator
                binaryWriter.Write (0u);                            //   4 Bytes     File Type Local ID
                binaryWriter.Write (HEADER_SIZEOF);                 //   4 Bytes     Size of Header
                // Records the uncompressed data size, not the compressed length that follows the
                // header.
                binaryWriter.Write (cDatamap.SizeInBytes);          //   4 Bytes     Size of Data = Width * Length * Datatype.Size()
                // The content and data types are always written as Heightmap and UInt16, whatever
                // the datamap holds.
                binaryWriter.Write ((int)ContentType.Heightmap);    //   4 Bytes     Content Type
                binaryWriter.Write ((int)DataType.UInt16);          //   4 Bytes     Data Type
                binaryWriter.Write (0);                             //   4 Bytes
                binaryWriter.Write (0);                             //   4 Bytes
                binaryWriter.Write (1);                             //   4 Bytes     Block Count
                binaryWriter.Write (cDatamap.Width);                //   4 Bytes     Width
                binaryWriter.Write (cDatamap.Length);               //   4 Bytes     Length
                binaryWriter.Write (0);                             //   4 Bytes
                binaryWriter.Write (0);                             //   4 Bytes
                binaryWriter.Write (0);                             //   4 Bytes
                binaryWriter.Write (0f);                            //   4 Bytes
                for (int i = 0; i < RESERVED_BYTES; i++) {
                    binaryWriter.Write ((byte)0);                   //  32 Bytes     Reserved
                }
                // The header must be flushed to fileStream before the DeflateStream writes to the
                // same stream; otherwise the compressed bytes could land ahead of buffered header
                // bytes.
                binaryWriter.Flush();
            }
            catch {
                return false;
            }

            // write rows of heightmap data
            const int STRIDE = 2;
            // Compression starts right after the 128 header bytes, which is where LoadHeightmap
            // begins decompressing.
            using (DeflateStream deflateStream = new DeflateStream (fileStream, CompressionMode.Compress, true)) {
                int iBytesPerRow = cDatamap.Width * STRIDE;
                byte[] byteArray = new byte[iBytesPerRow];
                for (int y = 0; y < cDatamap.Length; y++) {
                    System.Buffer.BlockCopy (cDatamap.Array, y * iBytesPerRow, byteArray, 0, iBytesPerRow);
                    deflateStream.Write (byteArray, 0, iBytesPerRow);
                }
                // Disposing the DeflateStream at the end of the using block writes its final
                // compressed block. Because leaveOpen is true, binaryWriter and fileStream can
                // still be closed afterwards.
                deflateStream.Flush();
            }

            // close and free file
            try {
                binaryWriter.Flush();
                binaryWriter.Close();
                fileStream.Close();
                fileStream.Dispose();
            }
            catch {
                return false;
            }

            // success
            return true;
        }
        #endregion Public Fields

        #region Private Fields
        private int m_iSizeOfFile;
        private int m_iSizeOfData;

        private int m_iWidth;
        private int m_iLength;

        private int m_iXOffset;
        private int m_iYOffset;
        private int m_iZOffset;
        private float m_fZOffset;

        private const string m_zFileTitle = "Open Heightmap File Format 1.00";
        #endregion Private Fields
    }
}
