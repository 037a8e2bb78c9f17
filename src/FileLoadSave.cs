/*
 * Moves a grid of float values, held as a jagged array of iLength rows by iWidth columns, between
 * memory and raw binary or delimited text files. The binary loaders read one element per cell, or
 * one chosen color component per pixel, and the binary savers convert each cell before writing it.
 * Both consume or emit the file strictly in sequence and let FileLayout's orientation start and
 * next indices pick which array cell comes next. The text loaders open the file themselves, parse
 * tokens from a byte offset and fill cells row by row, while the text savers write formatted
 * fields with their own line wrapping. Most loaders reset the shared FileScale.ScaleValues first
 * and feed it each value they store; the scale-driven savers first take low and high values from
 * the whole array and pass them with an EFileScale to Convert. Every method reports progress once
 * per row or line through BackgroundWorkerx, and only the savers stop early when cancellation is
 * pending.
 */
#region

using System;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Text;
using QUAMERA.HMES.FileIO;
using QUAMERA.HMES.FileScale;
using QUAMERA.HMES.Properties;
using Convert = QUAMERA.HMES.FileScale.Convert;
using Stream = QUAMERA.HMES.FileIO.Stream;
using static QUAMERA.HMES.FileScale.Common;

#endregion

namespace QUAMERA.HMES
{
   /// <summary>
   /// Holds no mutable state of its own. The delimiter tables are only read, and each method works
   /// on the arrays, streams and workers passed to it. The exceptions are the text loaders, which
   /// open their own file, and the loaders' use of FileScale.ScaleValues.
   /// </summary>
   internal static class FileLoadSave
   {
      /// <summary>
      /// The six characters the C isspace function treats as white space. ReadLine strips line
      /// feeds and carriage returns before a text loader splits a line, so on load only tab,
      /// vertical tab, form feed and space can separate tokens. On save, SaveTextFloat writes all
      /// six between each pair of values, so the output gains extra line breaks.
      /// </summary>
      private static readonly char[] m_caDelimiterANSICWhiteSpace = new[] { '\t', '\n', '\v', '\f', '\r', ' ' };
      /// <summary>
      /// The ASCII file, group, record and unit separators, 0x1C to 0x1F. They are single-byte
      /// characters below 0x80, so they pass through the ASCII decoding the text loaders read with.
      /// </summary>
      private static readonly char[] m_caDelimiterASCIIControlCodes = new[] { '\x1c', '\x1d', '\x1e', '\x1f' };
      /// <summary>
      /// Single-character tables. With one of these, Split breaks a line only at that character,
      /// and SaveTextFloat writes exactly that character between values.
      /// </summary>
      private static readonly char[] m_caDelimiterColon = new[] { ':' };
      private static readonly char[] m_caDelimiterComma = new[] { ',' };
      private static readonly char[] m_caDelimiterPeriod = new[] { '.' };
      private static readonly char[] m_caDelimiterPipe = new[] { '|' };
      private static readonly char[] m_caDelimiterSemiColon = new[] { ';' };
      private static readonly char[] m_caDelimiterSpace = new[] { ' ' };
      private static readonly char[] m_caDelimiterTab = new[] { '\t' };
      /// <summary>
      /// Tab, space and comma, which is also the fallback in GetDelimiterList. On save all three
      /// are written together as one separator. On load each one splits and the empty pieces
      /// between them are dropped, so "1\t ,2" reads back as two values.
      /// </summary>
      private static readonly char[] m_caDelimiterStandard = new[] { '\t', ' ', ',' };
      /// <summary>
      /// Tab and space only, so commas stay inside tokens. A token such as "1,5" then reaches the
      /// parser whole: in LoadTextFloat it may read as one and a half or fail, depending on the
      /// current culture's decimal separator, and in the integer loaders it fails and is skipped.
      /// </summary>
      private static readonly char[] m_caDelimiterWhiteSpace = new[] { '\t', ' ' };

      /// <summary>
      /// Members are numbered from 0 in declaration order, so any code that stores or compares them
      /// as integers depends on that order. The color names match the loaders of the same names.
      /// RGB24 reads three bytes per pixel, RGB48 three 16-bit values, RGB96 three unsigned 32-bit
      /// values and RGB96F three 32-bit floats. RGBA32 reads four bytes, RGBA64 four 16-bit values,
      /// RGBA128 four unsigned 32-bit values and RGBA128F four 32-bit floats.
      /// </summary>
      public enum EBinaryFileType
      {
         SByte,
         Byte,
         Short,
         UShort,
         Integer,
         UInteger,
         Long,
         ULong,
         Single,
         Double,
         PackBits,
         RGB24,
         RGB48,
         RGB96,
         RGB96F,
         RGBA32,
         RGBA64,
         RGBA128,
         RGBA128F
      }

      /// <summary>
      /// Picks one of the delimiter tables through GetDelimiterList. On load any character in the
      /// chosen table separates tokens; on save SaveTextFloat writes the whole table as the
      /// separator. Numbering runs from 0 in declaration order.
      /// </summary>
      public enum EFileDelimiterType
      {
         ANSICWhiteSpace, // \t, \n, \v, \f, \r, " "
         ASCIIControlCodes, // 0x1C, 0x1D, 0x1E, 0x1F
         Colon, // ":"
         Comma, // ","
         Period, // "."
         Pipe, // "|"
         SemiColon, // ";"
         Space, // " "
         Tab, // "\t"
         Standard, // \tab, , ,
         WhiteSpace // \t  
      }

      public enum ETextFileType
      {
         Bilevel,
         Grayscale8,
         Grayscale16,
         RGB24,
         RGB48,
         RGBA32,
         RGBA64
      }

      /// <summary>
      /// Returns the shared static array itself, not a copy, so a caller that wrote into it would
      /// change the delimiters for every later load and save; the callers here only pass it to
      /// Split and TextWriter.Write. The default branch is reached only by an integer cast to the
      /// enum that matches no member, such as (EFileDelimiterType)99, which gets the Standard
      /// table.
      /// </summary>
      private static char[] GetDelimiterList(EFileDelimiterType eFileDelimiterType)
      {
         switch(eFileDelimiterType)
         {
            case EFileDelimiterType.ANSICWhiteSpace:
               return m_caDelimiterANSICWhiteSpace;
            case EFileDelimiterType.ASCIIControlCodes:
               return m_caDelimiterASCIIControlCodes;
            case EFileDelimiterType.Colon:
               return m_caDelimiterColon;
            case EFileDelimiterType.Comma:
               return m_caDelimiterComma;
            case EFileDelimiterType.Period:
               return m_caDelimiterPeriod;
            case EFileDelimiterType.Pipe:
               return m_caDelimiterPipe;
            case EFileDelimiterType.SemiColon:
               return m_caDelimiterSemiColon;
            case EFileDelimiterType.Space:
               return m_caDelimiterSpace;
            case EFileDelimiterType.Tab:
               return m_caDelimiterTab;
            case EFileDelimiterType.Standard:
               return m_caDelimiterStandard;
            case EFileDelimiterType.WhiteSpace:
               return m_caDelimiterWhiteSpace;
            default:
               return m_caDelimiterStandard;
         }
      }

      /// <summary>
      /// Reads iWidth times iLength unsigned bytes, one per cell, so every value from 0 to 255 is
      /// stored exactly. faArray must already hold every row and column index that the orientation
      /// walk produces, because the method never allocates. A stream that ends early makes
      /// BinaryReader.ReadByte throw EndOfStreamException, which is not caught here, and the cells
      /// already read keep their new values.
      /// </summary>
      public static void LoadBinaryByte(BinaryReader     binaryReader,
                                        float[][]        faArray,
                                        int              iWidth,
                                        int              iLength,
                                        FileLayout.EOrientation eOrientation,
                                        BackgroundWorker cBackgroundWorker)
      {
         int iColumnIndex, iRowIndex;

         // Reset happens before the first read, so the values handed to SetNewValue below are the
         // ones this call reads. ScaleValues is static and is used by every loader in this class.
         FileScale.ScaleValues.Reset();
         // The destination row starts where the orientation says and moves by OrientationNextIndex
         // after each full row, while the column start is recomputed for every row. The file is
         // read in plain sequence; only the cell each value lands in depends on eOrientation.
         int iDataRowIndex = FileLayout.OrientationStartIndex(iLength, eOrientation);
         for(iRowIndex = 0; iRowIndex < iLength; iRowIndex += 1)
         {
            int iDataColumnIndex = FileLayout.OrientationStartIndex(iWidth, eOrientation);
            for(iColumnIndex = 0; iColumnIndex < iWidth; iColumnIndex += 1)
            {
               byte bData = binaryReader.ReadByte();
               FileScale.ScaleValues.SetNewValue(bData);
               faArray[iDataRowIndex][iDataColumnIndex] = bData;
               iDataColumnIndex = FileLayout.OrientationNextIndex(iDataColumnIndex, eOrientation);
            }
            iDataRowIndex = FileLayout.OrientationNextIndex(iDataRowIndex, eOrientation);

            // Progress is reported after each completed row with the zero-based row just finished,
            // so the last report passes iLength - 1 together with iLength. There is no
            // cancellation check, so a load runs to the end or stops only on an exception.
            BackgroundWorkerx.ReportProgress(cBackgroundWorker, iRowIndex, iLength, Resources.zFileLoadSave_LoadingData);
         }
      }

      /// <summary>
      /// Reads eight bytes per cell as a double in eByteOrder, so the stream must hold 8 × iWidth ×
      /// iLength bytes from its current position. The row and column walk is the same as in the
      /// byte loader.
      /// </summary>
      public static void LoadBinaryDouble(BinaryReader     binaryReader, 
                                          float[][]        faArray,
                                          int              iWidth,
                                          int              iLength,
                                          FileLayout.EByteOrder   eByteOrder,
                                          FileLayout.EOrientation eOrientation,
                                          BackgroundWorker cBackgroundWorker)
      {
         int iColumnIndex, iRowIndex;

         FileScale.ScaleValues.Reset();
         int iDataRowIndex = FileLayout.OrientationStartIndex(iLength, eOrientation);
         for(iRowIndex = 0; iRowIndex < iLength; iRowIndex += 1)
         {
            int iDataColumnIndex = FileLayout.OrientationStartIndex(iWidth, eOrientation);
            for(iColumnIndex = 0; iColumnIndex < iWidth; iColumnIndex += 1)
            {
               double dData = Binary.ReadEndianDouble(binaryReader, eByteOrder);
               // ScaleValues receives the full double before it is narrowed, so what it records
               // can differ from what the array keeps.
               FileScale.ScaleValues.SetNewValue(dData);
               // The explicit cast to float keeps about seven significant digits, and magnitudes
               // beyond float.MaxValue (about 3.4e38) become infinity. For example, 1e39 is stored
               // as positive infinity while ScaleValues saw 1e39.
               faArray[iDataRowIndex][iDataColumnIndex] = (float)dData;
               iDataColumnIndex = FileLayout.OrientationNextIndex(iDataColumnIndex, eOrientation);
            }
            iDataRowIndex = FileLayout.OrientationNextIndex(iDataRowIndex, eOrientation);

            BackgroundWorkerx.ReportProgress(cBackgroundWorker, iRowIndex, iLength, Resources.zFileLoadSave_LoadingData);
         }
      }

      /// <summary>
      /// Reads four bytes per cell as a signed 32-bit integer in eByteOrder, using the same
      /// orientation walk as the other binary loaders.
      /// </summary>
      public static void LoadBinaryInteger(BinaryReader     binaryReader,
                                           float[][]        faArray,
                                           int              iWidth,
                                           int              iLength,
                                           FileLayout.EByteOrder   eByteOrder,
                                           FileLayout.EOrientation eOrientation,
                                           BackgroundWorker cBackgroundWorker)
      {
         int iColumnIndex, iRowIndex, iData;

         FileScale.ScaleValues.Reset();
         int iDataRowIndex = FileLayout.OrientationStartIndex(iLength, eOrientation);
         for(iRowIndex = 0; iRowIndex < iLength; iRowIndex += 1)
         {
            int iDataColumnIndex = FileLayout.OrientationStartIndex(iWidth, eOrientation);
            for(iColumnIndex = 0; iColumnIndex < iWidth; iColumnIndex += 1)
            {
               iData = Binary.ReadEndianInt32(binaryReader, eByteOrder);
               FileScale.ScaleValues.SetNewValue(iData);
               // The implicit int-to-float conversion rounds once the magnitude passes 2^24:
               // 16,777,217 is stored as 16,777,216, although ScaleValues received the exact
               // integer.
               faArray[iDataRowIndex][iDataColumnIndex] = iData;
               iDataColumnIndex = FileLayout.OrientationNextIndex(iDataColumnIndex, eOrientation);
            }
            iDataRowIndex = FileLayout.OrientationNextIndex(iDataRowIndex, eOrientation);

            BackgroundWorkerx.ReportProgress(cBackgroundWorker, iRowIndex, iLength, Resources.zFileLoadSave_LoadingData);
         }
      }
      /// <summary>
      /// Reads eight bytes per cell as a signed 64-bit integer in eByteOrder; the stream must hold
      /// 8 × iWidth × iLength bytes.
      /// </summary>
      public static void LoadBinaryLong(BinaryReader          binaryReader,
                                        float[][]             faArray,
                                        int                   iWidth,
                                        int                   iLength,
                                        FileLayout.EByteOrder eByteOrder,
                                        FileLayout.EOrientation eOrientation,
                                        BackgroundWorker      cBackgroundWorker)
      {
         int iColumnIndex, iRowIndex;
         long lData;

         FileScale.ScaleValues.Reset();
         int iDataRowIndex = FileLayout.OrientationStartIndex(iLength, eOrientation);
         for(iRowIndex = 0; iRowIndex < iLength; iRowIndex += 1)
         {
            int iDataColumnIndex = FileLayout.OrientationStartIndex(iWidth, eOrientation);
            for(iColumnIndex = 0; iColumnIndex < iWidth; iColumnIndex += 1)
            {
               lData = Binary.ReadEndianInt64(binaryReader, eByteOrder);
               FileScale.ScaleValues.SetNewValue(lData);
               // Converting long to float is implicit but inexact for large magnitudes. For
               // example, 9,223,372,036,854,775,807 is stored as the nearest float, about
               // 9.223372e18.
               faArray[iDataRowIndex][iDataColumnIndex] = lData;
               iDataColumnIndex = FileLayout.OrientationNextIndex(iDataColumnIndex, eOrientation);
            }
            iDataRowIndex = FileLayout.OrientationNextIndex(iDataRowIndex, eOrientation);

            BackgroundWorkerx.ReportProgress(cBackgroundWorker, iRowIndex, iLength, Resources.zFileLoadSave_LoadingData);
         }
      }

      public static void LoadBinaryPackBits(BinaryReader          binaryReader, 
                                            float[][]             faArray,
                                            int                   iWidth,
                                            int                   iLength,
                                            float                 fMinimum,
                                            float                 fMaximum,
                                            FileLayout.EByteOrder eByteOrder,
                                            FileLayout.EOrientation eOrientation,
                                            BackgroundWorker      cBackgroundWorker)
      {
         int iColumnIndex, iRowIndex, iDataColumnIndex, iDataRowIndex;
         int iPixelsRemaining = 0;
         byte bData = 0;

         FileScale.ScaleValues.Reset();
         iDataRowIndex = FileLayout.OrientationStartIndex(iLength, eOrientation);
         for(iRowIndex = 0; iRowIndex < iLength; iRowIndex += 1)
         {
            iDataColumnIndex = FileLayout.OrientationStartIndex(iWidth, eOrientation);
            for(iColumnIndex = 0; iColumnIndex < iWidth; iColumnIndex += 1)
            {
               if(iPixelsRemaining == 0)
               {
                  bData = binaryReader.ReadByte();
               }
               faArray[iDataRowIndex][iDataColumnIndex] = bData;
               iDataColumnIndex = FileLayout.OrientationNextIndex(iDataColumnIndex, eOrientation);
            }
            iDataRowIndex = FileLayout.OrientationNextIndex(iDataRowIndex, eOrientation);

            BackgroundWorkerx.ReportProgress(cBackgroundWorker, iRowIndex, iLength, Resources.zFileLoadSave_LoadingData);
         }
      }

      // Create RGB24 array from byte array: GRGB24 = RGB24
      public static void LoadBinaryRGB24(BinaryReader         binaryReader,
                                         float[][]            faArray,
                                         int                  iWidth,
                                         int                  iLength,
                                         ColorComponents.EColorComponent eColorSource,
                                         FileLayout.EOrientation eOrientation,
                                         BackgroundWorker     cBackgroundWorker)
      {
         // Each pixel takes three bytes, read red, green then blue, so a row of iWidth pixels uses
         // 3 × iWidth bytes. All three are read even though a single value is stored per cell,
         // which keeps the reader lined up on the next pixel.
         int iColumnIndex, iRowIndex;
         byte bRed, bGreen, bBlue;

         FileScale.ScaleValues.Reset();
         int iDataRowIndex = FileLayout.OrientationStartIndex(iLength, eOrientation);
         for(iRowIndex = 0; iRowIndex < iLength; iRowIndex += 1)
         {
            int iDataColumnIndex = FileLayout.OrientationStartIndex(iWidth, eOrientation);
            for(iColumnIndex = 0; iColumnIndex < iWidth; iColumnIndex += 1)
            {
               bRed = binaryReader.ReadByte();
               bGreen = binaryReader.ReadByte();
               bBlue = binaryReader.ReadByte();
               // bBlue is reused to hold whatever GetGRGB24ColorComponentValue returns for
               // eColorSource. From here on it is no longer the blue byte, and the returned byte
               // is what is recorded and stored.
               bBlue = ColorComponents.GetGRGB24ColorComponentValue(eColorSource, bRed, bGreen, bBlue);
               FileScale.ScaleValues.SetNewValue(bBlue);
               faArray[iDataRowIndex][iDataColumnIndex] = bBlue;
               iDataColumnIndex = FileLayout.OrientationNextIndex(iDataColumnIndex, eOrientation);
            }
            iDataRowIndex = FileLayout.OrientationNextIndex(iDataRowIndex, eOrientation);

            BackgroundWorkerx.ReportProgress(cBackgroundWorker, iRowIndex, iLength, Resources.zFileLoadSave_LoadingData);
         }
      }

      // Create RGB48 array from byte array: GRGB48 = 0x00000000 0000FFFF 00000000
      public static void LoadBinaryRGB48(BinaryReader         binaryReader, 
                                         float[][]            faArray,
                                         int                  iWidth,
                                         int                  iLength,
                                         FileLayout.EByteOrder         eByteOrder,
                                         ColorComponents.EColorComponent eColorSource,
                                         FileLayout.EOrientation eOrientation,
                                         BackgroundWorker     cBackgroundWorker)
      {
         // Each pixel takes six bytes: three 16-bit components, red, green and blue, each read in
         // eByteOrder. The byte order applies inside each component, not to the order of the
         // components.
         int iColumnIndex, iRowIndex;
         ushort ushRed, ushGreen, ushBlue;
         
         FileScale.ScaleValues.Reset();
         int iDataRowIndex = FileLayout.OrientationStartIndex(iLength, eOrientation);
         for(iRowIndex = 0; iRowIndex < iLength; iRowIndex += 1)
         {
            int iDataColumnIndex = FileLayout.OrientationStartIndex(iWidth, eOrientation);
            for(iColumnIndex = 0; iColumnIndex < iWidth; iColumnIndex += 1)
            {
               ushRed = Binary.ReadEndianUInt16(binaryReader, eByteOrder);
               ushGreen = Binary.ReadEndianUInt16(binaryReader, eByteOrder);
               ushBlue = Binary.ReadEndianUInt16(binaryReader, eByteOrder);
               // ushBlue is reused for the selected 16-bit value. Every value from 0 to 65535 fits
               // a float exactly, so the recorded and stored values match.
               ushBlue = ColorComponents.GetGRGB48ColorComponentValue(eColorSource, ushRed, ushGreen, ushBlue);
               FileScale.ScaleValues.SetNewValue(ushBlue);
               faArray[iDataRowIndex][iDataColumnIndex] = ushBlue;
               iDataColumnIndex = FileLayout.OrientationNextIndex(iDataColumnIndex, eOrientation);
            }
            iDataRowIndex = FileLayout.OrientationNextIndex(iDataRowIndex, eOrientation);

            BackgroundWorkerx.ReportProgress(cBackgroundWorker, iRowIndex, iLength, Resources.zFileLoadSave_LoadingData);
         }
      }

     // Create RGB96 array from byte array: GRGB96 
      public static void LoadBinaryRGB96(BinaryReader         binaryReader, 
                                         float[][]            faArray,
                                         int                  iWidth,
                                         int                  iLength,
                                         FileLayout.EByteOrder eByteOrder,
                                         ColorComponents.EColorComponent eColorSource,
                                         FileLayout.EOrientation eOrientation,
                                         BackgroundWorker     cBackgroundWorker)
      {
         // Each pixel takes twelve bytes: three unsigned 32-bit components in red, green, blue
         // order, each in eByteOrder.
         uint uiRed, uiGreen, uiBlue, uiData;

         FileScale.ScaleValues.Reset();
         int iDataRowIndex = FileLayout.OrientationStartIndex(iLength, eOrientation);
         for(int iRowIndex = 0; iRowIndex < iLength; iRowIndex += 1)
         {
            int iDataColumnIndex = FileLayout.OrientationStartIndex(iWidth, eOrientation);
            for(int iColumnIndex = 0; iColumnIndex < iWidth; iColumnIndex += 1)
            {
               uiRed = Binary.ReadEndianUInt32(binaryReader, eByteOrder);
               uiGreen = Binary.ReadEndianUInt32(binaryReader, eByteOrder);
               uiBlue = Binary.ReadEndianUInt32(binaryReader, eByteOrder);
               uiData = ColorComponents.GetGRGB96ColorComponentValue(eColorSource, uiRed, uiGreen, uiBlue);
               FileScale.ScaleValues.SetNewValue(uiData);
               // Storing a uint in a float rounds large values: 4,294,967,295 becomes
               // 4,294,967,296, the nearest float, while ScaleValues got the exact uint.
               faArray[iDataRowIndex][iDataColumnIndex] = uiData;
               iDataColumnIndex = FileLayout.OrientationNextIndex(iDataColumnIndex, eOrientation);
            }
            iDataRowIndex = FileLayout.OrientationNextIndex(iDataRowIndex, eOrientation);

            BackgroundWorkerx.ReportProgress(cBackgroundWorker, iRowIndex, iLength, Resources.zFileLoadSave_LoadingData);
         }
      }

      // Create RGB96F array from byte array: GRGB96
      public static void LoadBinaryRGB96F(BinaryReader         binaryReader, 
                                          float[][]            faArray,
                                          int                  iWidth,
                                          int                  iLength,
                                          FileLayout.EByteOrder eByteOrder,
                                          ColorComponents.EColorComponent eColorSource,
                                          FileLayout.EOrientation eOrientation,
                                          BackgroundWorker     cBackgroundWorker)
      {
         // Each pixel takes twelve bytes as three 32-bit floats, red, green and blue, each in
         // eByteOrder. The value the selector returns is stored without conversion, including NaN
         // or infinity if the file holds them.
         float fRed, fGreen, fBlue, fData;

         FileScale.ScaleValues.Reset();
         int iDataRowIndex = FileLayout.OrientationStartIndex(iLength, eOrientation);
         for(int iRowIndex = 0; iRowIndex < iLength; iRowIndex += 1)
         {
            int iDataColumnIndex = FileLayout.OrientationStartIndex(iWidth, eOrientation);
            for(int iColumnIndex = 0; iColumnIndex < iWidth; iColumnIndex += 1)
            {
               fRed = Binary.ReadEndianSingle(binaryReader, eByteOrder);
               fGreen = Binary.ReadEndianSingle(binaryReader, eByteOrder);
               fBlue = Binary.ReadEndianSingle(binaryReader, eByteOrder);
               fData = ColorComponents.GetGRGB96FColorComponentValue(eColorSource, fRed, fGreen, fBlue);
               FileScale.ScaleValues.SetNewValue(fData);
               faArray[iDataRowIndex][iDataColumnIndex] = fData;
               iDataColumnIndex = FileLayout.OrientationNextIndex(iDataColumnIndex, eOrientation);
            }
            iDataRowIndex = FileLayout.OrientationNextIndex(iDataRowIndex, eOrientation);

            BackgroundWorkerx.ReportProgress(cBackgroundWorker, iRowIndex, iLength, Resources.zFileLoadSave_LoadingData);
         }
      }

      // Create RGBA128 array from byte array: GRGB128 = RGBA ==> ARGB
      public static void LoadBinaryRGBA128(BinaryReader         binaryReader, 
                                           float[][]            faArray,
                                           int                  iWidth,
                                           int                  iLength,
                                           FileLayout.EByteOrder eByteOrder,
                                           ColorComponents.EColorComponent eColorSource,
                                           FileLayout.EOrientation eOrientation,
                                           BackgroundWorker     cBackgroundWorker)
      {
         // Each pixel takes sixteen bytes: four unsigned 32-bit values in red, green, blue, alpha
         // order, each in eByteOrder.
         uint uiRed, uiGreen, uiBlue, uiAlpha, uiData;

         FileScale.ScaleValues.Reset();
         int iDataRowIndex = FileLayout.OrientationStartIndex(iLength, eOrientation);
         for(int iRowIndex = 0; iRowIndex < iLength; iRowIndex += 1)
         {
            int iDataColumnIndex = FileLayout.OrientationStartIndex(iWidth, eOrientation);
            for(int iColumnIndex = 0; iColumnIndex < iWidth; iColumnIndex += 1)
            {
               uiRed = Binary.ReadEndianUInt32(binaryReader, eByteOrder);
               uiGreen = Binary.ReadEndianUInt32(binaryReader, eByteOrder);
               uiBlue = Binary.ReadEndianUInt32(binaryReader, eByteOrder);
               uiAlpha = Binary.ReadEndianUInt32(binaryReader, eByteOrder);
               // Alpha is read last from the file but passed first to the selector, ahead of red,
               // green and blue. Putting it in any other position would hand the selector the
               // wrong component for the same eColorSource.
               uiData = ColorComponents.GetGRGBA128ColorComponentValue(eColorSource, uiAlpha, uiRed, uiGreen, uiBlue);
               FileScale.ScaleValues.SetNewValue(uiData);
               faArray[iDataRowIndex][iDataColumnIndex] = uiData;
               iDataColumnIndex = FileLayout.OrientationNextIndex(iDataColumnIndex, eOrientation);
            }
            iDataRowIndex = FileLayout.OrientationNextIndex(iDataRowIndex, eOrientation);

            BackgroundWorkerx.ReportProgress(cBackgroundWorker, iRowIndex, iLength, Resources.zFileLoadSave_LoadingData);
         }
      }

      // Create RGBA128F array from byte array: GRGB128F
      public static void LoadBinaryRGBA128F(BinaryReader         binaryReader, 
                                            float[][]            faArray,
                                            int                  iWidth,
                                            int                  iLength,
                                            FileLayout.EByteOrder eByteOrder,
                                            ColorComponents.EColorComponent eColorSource,
                                            FileLayout.EOrientation eOrientation,
                                            BackgroundWorker     cBackgroundWorker)
      {
         // Each pixel takes sixteen bytes as four 32-bit floats in red, green, blue, alpha order.
         // As in the integer variant, alpha goes first in the selector call.
         float fRed, fGreen, fBlue, fAlpha, fData;

         FileScale.ScaleValues.Reset();
         int iDataRowIndex = FileLayout.OrientationStartIndex(iLength, eOrientation);
         for(int iRowIndex = 0; iRowIndex < iLength; iRowIndex += 1)
         {
            int iDataColumnIndex = FileLayout.OrientationStartIndex(iWidth, eOrientation);
            for(int iColumnIndex = 0; iColumnIndex < iWidth; iColumnIndex += 1)
            {
               fRed = Binary.ReadEndianSingle(binaryReader, eByteOrder);
               fGreen = Binary.ReadEndianSingle(binaryReader, eByteOrder);
               fBlue = Binary.ReadEndianSingle(binaryReader, eByteOrder);
               fAlpha = Binary.ReadEndianSingle(binaryReader, eByteOrder);
               fData = ColorComponents.GetGRGBA128FColorComponentValue(eColorSource, fAlpha, fRed, fGreen, fBlue);
               FileScale.ScaleValues.SetNewValue(fData);
               faArray[iDataRowIndex][iDataColumnIndex] = fData;
               iDataColumnIndex = FileLayout.OrientationNextIndex(iDataColumnIndex, eOrientation);
            }
            iDataRowIndex = FileLayout.OrientationNextIndex(iDataRowIndex, eOrientation);

            BackgroundWorkerx.ReportProgress(cBackgroundWorker, iRowIndex, iLength, Resources.zFileLoadSave_LoadingData);
         }
      }

      // Create RGBA32 array from byte array: GRGB32 = RGBA
      public static void LoadBinaryRGBA32(BinaryReader         binaryReader, 
                                          float[][]            faArray,
                                          int                  iWidth,
                                          int                  iLength,
                                          ColorComponents.EColorComponent eColorSource,
                                          FileLayout.EOrientation eOrientation,
                                          BackgroundWorker     cBackgroundWorker)
      {
         // Each pixel takes four bytes (red, green, blue, alpha), so a row uses 4 × iWidth bytes
         // and no byte order applies.
         int iColumnIndex, iRowIndex;
         byte bRed, bGreen, bBlue, bAlpha, bData;

         FileScale.ScaleValues.Reset();
         int iDataRowIndex = FileLayout.OrientationStartIndex(iLength, eOrientation);
         for(iRowIndex = 0; iRowIndex < iLength; iRowIndex += 1)
         {
            int iDataColumnIndex = FileLayout.OrientationStartIndex(iWidth, eOrientation);
            for(iColumnIndex = 0; iColumnIndex < iWidth; iColumnIndex += 1)
            {
               bRed = binaryReader.ReadByte();
               bGreen = binaryReader.ReadByte();
               bBlue = binaryReader.ReadByte();
               bAlpha = binaryReader.ReadByte();
               // The alpha byte, read fourth, is passed as the selector's first component value.
               bData = ColorComponents.GetGRGBA32ColorComponentValue(eColorSource, bAlpha, bRed, bGreen, bBlue);
               FileScale.ScaleValues.SetNewValue(bData);
               faArray[iDataRowIndex][iDataColumnIndex] = bData;
               iDataColumnIndex = FileLayout.OrientationNextIndex(iDataColumnIndex, eOrientation);
            }
            iDataRowIndex = FileLayout.OrientationNextIndex(iDataRowIndex, eOrientation);

            BackgroundWorkerx.ReportProgress(cBackgroundWorker, iRowIndex, iLength, Resources.zFileLoadSave_LoadingData);
         }
      }

      // Create RGBA64 array from byte array: GRGB64
      public static void LoadBinaryRGBA64(BinaryReader         binaryReader, 
                                          float[][]            faArray,
                                          int                  iWidth,
                                          int                  iLength,
                                          FileLayout.EByteOrder eByteOrder,
                                          ColorComponents.EColorComponent eColorSource,
                                          FileLayout.EOrientation eOrientation,
                                          BackgroundWorker     cBackgroundWorker)
      {
         // Each pixel takes eight bytes: four 16-bit values read in eByteOrder, with alpha last in
         // the file and first in the selector call.
         ushort ushRed, ushGreen, ushBlue, ushAlpha, ushData;

         FileScale.ScaleValues.Reset();
         int iDataRowIndex = FileLayout.OrientationStartIndex(iLength, eOrientation);
         for(int iRowIndex = 0; iRowIndex < iLength; iRowIndex += 1)
         {
            int iDataColumnIndex = FileLayout.OrientationStartIndex(iWidth, eOrientation);
            for(int iColumnIndex = 0; iColumnIndex < iWidth; iColumnIndex += 1)
            {
               ushRed = Binary.ReadEndianUInt16(binaryReader, eByteOrder);
               ushGreen = Binary.ReadEndianUInt16(binaryReader, eByteOrder);
               ushBlue = Binary.ReadEndianUInt16(binaryReader, eByteOrder);
               ushAlpha =Binary.ReadEndianUInt16(binaryReader, eByteOrder);
               ushData = ColorComponents.GetGRGBA64ColorComponentValue(eColorSource, ushAlpha, ushRed, ushGreen, ushBlue);
               FileScale.ScaleValues.SetNewValue(ushData);
               faArray[iDataRowIndex][iDataColumnIndex] = ushData;
               iDataColumnIndex = FileLayout.OrientationNextIndex(iDataColumnIndex, eOrientation);
            }
            iDataRowIndex = FileLayout.OrientationNextIndex(iDataRowIndex, eOrientation);

            BackgroundWorkerx.ReportProgress(cBackgroundWorker, iRowIndex, iLength, Resources.zFileLoadSave_LoadingData);
         }
      }

      /// <summary>
      /// Reads one signed byte per cell. Values from -128 to 127 are stored exactly, and single
      /// bytes need no byte order.
      /// </summary>
      public static void LoadBinarySByte(BinaryReader         binaryReader, 
                                         float[][]            faArray,
                                         int                  iWidth,
                                         int                  iLength,
                                         FileLayout.EOrientation eOrientation,
                                         BackgroundWorker     cBackgroundWorker)
      {
         int iColumnIndex, iRowIndex;
        
         FileScale.ScaleValues.Reset();
         int iDataRowIndex = FileLayout.OrientationStartIndex(iLength, eOrientation);
         for(iRowIndex = 0; iRowIndex < iLength; iRowIndex += 1)
         {
            int iDataColumnIndex = FileLayout.OrientationStartIndex(iWidth, eOrientation);
            for(iColumnIndex = 0; iColumnIndex < iWidth; iColumnIndex += 1)
            {
               sbyte sbData = binaryReader.ReadSByte();
               FileScale.ScaleValues.SetNewValue(sbData);
               faArray[iDataRowIndex][iDataColumnIndex] = sbData;
               iDataColumnIndex = FileLayout.OrientationNextIndex(iDataColumnIndex, eOrientation);
            }
            iDataRowIndex = FileLayout.OrientationNextIndex(iDataRowIndex, eOrientation);

            BackgroundWorkerx.ReportProgress(cBackgroundWorker, iRowIndex, iLength, Resources.zFileLoadSave_LoadingData);
         }
      }

      /// <summary>
      /// Reads two bytes per cell as a signed 16-bit value in eByteOrder. Every value from -32768
      /// to 32767 fits a float exactly.
      /// </summary>
      public static void LoadBinaryShort(BinaryReader         binaryReader, 
                                         float[][]            faArray,
                                         int                  iWidth,
                                         int                  iLength,
                                         FileLayout.EByteOrder eByteOrder,
                                         FileLayout.EOrientation eOrientation,
                                         BackgroundWorker     cBackgroundWorker)
      {
         FileScale.ScaleValues.Reset();
         int iDataRowIndex = FileLayout.OrientationStartIndex(iLength, eOrientation);
         for(int iRowIndex = 0; iRowIndex < iLength; iRowIndex += 1)
         {
            int iDataColumnIndex = FileLayout.OrientationStartIndex(iWidth, eOrientation);
            for(int iColumnIndex = 0; iColumnIndex < iWidth; iColumnIndex += 1)
            {
               short shData = Binary.ReadEndianInt16(binaryReader, eByteOrder);
               FileScale.ScaleValues.SetNewValue(shData);
               faArray[iDataRowIndex][iDataColumnIndex] = shData;
               iDataColumnIndex = FileLayout.OrientationNextIndex(iDataColumnIndex, eOrientation);
            }
            iDataRowIndex = FileLayout.OrientationNextIndex(iDataRowIndex, eOrientation);

            BackgroundWorkerx.ReportProgress(cBackgroundWorker, iRowIndex, iLength, Resources.zFileLoadSave_LoadingData);
         }
      }

      /// <summary>
      /// Reads four bytes per cell as a float in eByteOrder and stores it unchanged, so SetNewValue
      /// and the array see the same value, NaN and infinities included.
      /// </summary>
      public static void LoadBinarySingle(BinaryReader         binaryReader, 
                                          float[][]            faArray,
                                          int                  iWidth,
                                          int                  iLength,
                                          FileLayout.EByteOrder eByteOrder,
                                          FileLayout.EOrientation eOrientation,
                                          BackgroundWorker     cBackgroundWorker)
      {
         int iColumnIndex, iRowIndex;
         
         FileScale.ScaleValues.Reset();
         int iDataRowIndex = FileLayout.OrientationStartIndex(iLength, eOrientation);
         for(iRowIndex = 0; iRowIndex < iLength; iRowIndex += 1)
         {
            int iDataColumnIndex = FileLayout.OrientationStartIndex(iWidth, eOrientation);
            for(iColumnIndex = 0; iColumnIndex < iWidth; iColumnIndex += 1)
            {
               float fData = Binary.ReadEndianSingle(binaryReader, eByteOrder);
               FileScale.ScaleValues.SetNewValue(fData);
               faArray[iDataRowIndex][iDataColumnIndex] = fData;
               iDataColumnIndex = FileLayout.OrientationNextIndex(iDataColumnIndex, eOrientation);
            }
            iDataRowIndex = FileLayout.OrientationNextIndex(iDataRowIndex, eOrientation);

            BackgroundWorkerx.ReportProgress(cBackgroundWorker, iRowIndex, iLength, Resources.zFileLoadSave_LoadingData);
         }
      }

      /// <summary>
      /// Reads four bytes per cell as an unsigned 32-bit value in eByteOrder.
      /// </summary>
      public static void LoadBinaryUInteger(BinaryReader         binaryReader, 
                                            float[][]            faArray,
                                            int                  iWidth,
                                            int                  iLength,
                                            FileLayout.EByteOrder eByteOrder,
                                            FileLayout.EOrientation eOrientation,
                                            BackgroundWorker     cBackgroundWorker)
      {
         int iColumnIndex, iRowIndex;
         
         FileScale.ScaleValues.Reset();
         int iDataRowIndex = FileLayout.OrientationStartIndex(iLength, eOrientation);
         for(iRowIndex = 0; iRowIndex < iLength; iRowIndex += 1)
         {
            int iDataColumnIndex = FileLayout.OrientationStartIndex(iWidth, eOrientation);
            for(iColumnIndex = 0; iColumnIndex < iWidth; iColumnIndex += 1)
            {
               uint uiData = Binary.ReadEndianUInt32(binaryReader, eByteOrder);
               FileScale.ScaleValues.SetNewValue(uiData);
               // uint converts to float implicitly, rounding above 2^24: 4,000,000,001 is stored
               // as 4,000,000,000.
               faArray[iDataRowIndex][iDataColumnIndex] = uiData;
               iDataColumnIndex = FileLayout.OrientationNextIndex(iDataColumnIndex, eOrientation);
            }
            iDataRowIndex = FileLayout.OrientationNextIndex(iDataRowIndex, eOrientation);

            BackgroundWorkerx.ReportProgress(cBackgroundWorker, iRowIndex, iLength, Resources.zFileLoadSave_LoadingData);
         }
      }

      /// <summary>
      /// Reads eight bytes per cell as an unsigned 64-bit value in eByteOrder.
      /// </summary>
      public static void LoadBinaryULong(BinaryReader binaryReader, 
                                         float[][]    faArray,
                                         int          iWidth,
                                         int          iLength,
                                         FileLayout.EByteOrder eByteOrder,
                                         FileLayout.EOrientation eOrientation,
                                         BackgroundWorker     cBackgroundWorker)
      {
         int iColumnIndex, iRowIndex;

         FileScale.ScaleValues.Reset();
         int iDataRowIndex = FileLayout.OrientationStartIndex(iLength, eOrientation);
         for(iRowIndex = 0; iRowIndex < iLength; iRowIndex += 1)
         {
            int iDataColumnIndex = FileLayout.OrientationStartIndex(iWidth, eOrientation);
            for(iColumnIndex = 0; iColumnIndex < iWidth; iColumnIndex += 1)
            {
               // uiData holds a ulong here. Its implicit float conversion keeps about seven
               // significant digits, so 18,446,744,073,709,551,615 is stored as about
               // 1.8446744e19.
               ulong uiData = Binary.ReadEndianUInt64(binaryReader, eByteOrder);
               FileScale.ScaleValues.SetNewValue(uiData);
               faArray[iDataRowIndex][iDataColumnIndex] = uiData;
               iDataColumnIndex = FileLayout.OrientationNextIndex(iDataColumnIndex, eOrientation);
            }
            iDataRowIndex = FileLayout.OrientationNextIndex(iDataRowIndex, eOrientation);

            BackgroundWorkerx.ReportProgress(cBackgroundWorker, iRowIndex, iLength, Resources.zFileLoadSave_LoadingData);
         }
      }

      /// <summary>
      /// Reads two bytes per cell as an unsigned 16-bit value in eByteOrder; 0 to 65535 fit a float
      /// exactly.
      /// </summary>
      public static void LoadBinaryUShort(BinaryReader         binaryReader, 
                                          float[][]            faArray,
                                          int                  iWidth,
                                          int                  iLength,
                                          FileLayout.EByteOrder eByteOrder,
                                          FileLayout.EOrientation eOrientation,
                                          BackgroundWorker     cBackgroundWorker)
      {
         int iColumnIndex, iRowIndex;

         FileScale.ScaleValues.Reset();
         int iDataRowIndex = FileLayout.OrientationStartIndex(iLength, eOrientation);
         for(iRowIndex = 0; iRowIndex < iLength; iRowIndex += 1)
         {
            int iDataColumnIndex = FileLayout.OrientationStartIndex(iWidth, eOrientation);
            for(iColumnIndex = 0; iColumnIndex < iWidth; iColumnIndex += 1)
            {
               ushort ushData = Binary.ReadEndianUInt16(binaryReader, eByteOrder);
               FileScale.ScaleValues.SetNewValue(ushData);
               faArray[iDataRowIndex][iDataColumnIndex] = ushData;
               iDataColumnIndex = FileLayout.OrientationNextIndex(iDataColumnIndex, eOrientation);
            }
            iDataRowIndex = FileLayout.OrientationNextIndex(iDataRowIndex, eOrientation);

            BackgroundWorkerx.ReportProgress(cBackgroundWorker, iRowIndex, iLength, Resources.zFileLoadSave_LoadingData);
         }
      }

      /// <summary>
      /// Opens the file at zFilespec itself, seeks to byte offset lDataOffset and parses numbers
      /// from the rest, filling faArray row by row from [0][0] with no orientation mapping. It
      /// returns true when the grid is full or the file ends. It returns false after passing any
      /// exception to ErrorManager.SetError, and in that case the cells and ScaleValues keep
      /// whatever was read before the failure.
      /// </summary>
      public static bool LoadTextFloat(string                  zFilespec, 
                                       float[][]               faArray,
                                       int                     iWidth, 
                                       int                     iLength,
                                       long                    lDataOffset,
                                       EFileDelimiterType      eFileDelimiterType,
                                       BackgroundWorker        cBackgroundWorker)
      {
         string zLine;
         string[] zaSplit;
         float fData;

         // Reset comes before the file is opened, so even a load that fails at once leaves
         // ScaleValues reset.
         FileScale.ScaleValues.Reset();
         // Nullable so the outer finally knows whether it still owns the stream. It is non-null
         // only between opening the file and handing the stream to the StreamReader.
         FileStream? fileStream = null;
         try 
         { 
            // FileShare.Read lets other handles read the file at the same time but refuses writers
            // while it is open.
            fileStream = new FileStream(zFilespec, FileMode.Open, FileAccess.Read, FileShare.Read);
            var caDelimiter = GetDelimiterList(eFileDelimiterType);

            // ASCII decoding turns each byte above 0x7F into '?', so a token holding such a byte
            // fails to parse and is skipped.
            var streamReader = new StreamReader(fileStream, Encoding.ASCII);
            try
            {
               // Ownership passes to the StreamReader here. Clearing the local stops the outer
               // finally from disposing the stream a second time. If the StreamReader constructor
               // had thrown, the local would still be set and the outer finally would close the
               // file.
               fileStream = null;
               // The position is set on the base stream before the first ReadLine, while the
               // reader has nothing buffered; moving it after reading began would leave the
               // reader's buffer out of step. The offset counts bytes, so 128 skips a 128-byte
               // header. Reading starts at that byte even if it falls mid-line.
               streamReader.BaseStream.Position = lDataOffset;
               int iColumnIndex = 0;
               int iRowIndex = 0;
               // ReadLine returns null at end of file and strips the line ending, whether it is
               // \n, \r or \r\n.
               while((zLine = streamReader.ReadLine()) != null)
               {
                  // Empty lines are passed over entirely, including the progress report below.
                  if(zLine != string.Empty)
                  {
                     // RemoveEmptyEntries stops runs of delimiters from producing empty tokens.
                     // With the Comma table, "1,,2" yields two tokens, not three.
                     zaSplit = zLine.Split(caDelimiter, StringSplitOptions.RemoveEmptyEntries);
                     if(zaSplit.Length > 0)
                     {
                        for(int i = 0; i < zaSplit.Length; i += 1)
                        {
                           // Tokens that do not parse are skipped without using a cell, so labels
                           // or stray text shift nothing. The user's locale is tried first without
                           // group separators, then the invariant culture, so a period decimal point
                           // is never read as a group separator.
                           if(float.TryParse(zaSplit[i], NumberStyles.Float, CultureInfo.CurrentCulture, out fData) ||
                              float.TryParse(zaSplit[i], NumberStyles.Float, CultureInfo.InvariantCulture, out fData))
                           {
                              FileScale.ScaleValues.SetNewValue(fData);
                              faArray[iRowIndex][iColumnIndex] = fData;
                              // Cells fill row-major regardless of how the file breaks its lines.
                              // With iWidth 3, the tokens 1 2 3 4 fill row 0 with 1, 2, 3 and put
                              // 4 in row 1 column 0, whether they sit on one line or four.
                              iColumnIndex += 1;
                              if(iColumnIndex >= iWidth)
                              {
                                 iColumnIndex = 0;
                                 iRowIndex += 1;
                              }
                              // The method returns as soon as the last row is full. Tokens after
                              // that are never parsed, and the inner finally still disposes the
                              // reader.
                              if(iRowIndex >= iLength) 
                              { 
                                 return true; 
                              }
                           }
                        }
                     }
                     // Progress is reported once per non-empty line with the number of completed
                     // rows. Several short lines can therefore report the same row, and one long
                     // line can jump several rows.
                     BackgroundWorkerx.ReportProgress(cBackgroundWorker, iRowIndex, iLength, Resources.zFileLoadSave_LoadingData);
                  }
               }
            }
            finally
            {
               // Disposing the reader also closes the FileStream it wraps, since it was created
               // without leaveOpen.
               streamReader.Dispose();
            }
            // Reached at end of file. Cells not reached keep their earlier contents: a 4 by 4 grid
            // given 10 values fills rows 0 and 1 and the first two cells of row 2, and still
            // returns true.
            return true;
         }
         catch(Exception x) 
         {
            // Any exception from opening, seeking, reading or indexing lands here, such as a
            // missing file, or a faArray with fewer than iLength rows of iWidth cells once enough
            // tokens arrive. It is handed to ErrorManager.SetError with the read-error text. A
            // lDataOffset past the end of the file is not an error: ReadLine returns null at once
            // and the method returns true with nothing read.
            ErrorManager.SetError(Resources.z_File_Error_Read, x);
            return false;
         }
         finally 
         {
            // Null here once the reader took ownership, so the stream is closed exactly once.
            fileStream?.Dispose();
         }
      }

      /// <summary>
      /// Uses the same open, seek, split and row-major fill as LoadTextFloat, but each token must
      /// be a whole number.
      /// </summary>
      public static bool LoadTextGrayscale16(string                  zFilespec, 
                                             float[][]               faArray,
                                             int                     iWidth, 
                                             int                     iLength,
                                             long                    lDataOffset,
                                             EFileDelimiterType      eFileDelimiterType,
                                             BackgroundWorker        cBackgroundWorker)
      {
         string zLine;
         string[] zaSplit;

         FileScale.ScaleValues.Reset();
         FileStream? fileStream = null;
         try 
         { 
            fileStream = new FileStream(zFilespec, FileMode.Open, FileAccess.Read, FileShare.Read);
            var caDelimiter = GetDelimiterList(eFileDelimiterType);

            var streamReader = new StreamReader(fileStream, Encoding.ASCII);
            try
            {
               // Ownership of the stream passes to the reader here, for the same reason as in
               // LoadTextFloat.
               fileStream = null;
               // The offset is applied before the first ReadLine, while nothing is buffered.
               streamReader.BaseStream.Position = lDataOffset;

               int iIntData;
               int iColumnIndex = 0;
               int iRowIndex = 0;
               while((zLine = streamReader.ReadLine()) != null)
               {
                  if(zLine != string.Empty)
                  {
                     zaSplit = zLine.Split(caDelimiter, StringSplitOptions.RemoveEmptyEntries);
                     if(zaSplit.Length > 0)
                     {
                        for(int i = 0; i < zaSplit.Length; i += 1)
                        {
                           // int.TryParse uses the current culture with integer style. "-7"
                           // parses, while "12.5", "1e3" and "70000000000" fail and are skipped
                           // without using a cell.
                           if(int.TryParse(zaSplit[i], out iIntData))
                           {
                              // The parsed value goes through Numberx.Clamp with bounds 0 and
                              // 0xFFFF, and the result, not the parsed value, is what ScaleValues
                              // and the array receive. Either way the token takes a cell.
                              iIntData = Numberx.Clamp(iIntData, 0, 0xFFFF);
                              FileScale.ScaleValues.SetNewValue(iIntData);
                              faArray[iRowIndex][iColumnIndex] = iIntData;
                              iColumnIndex += 1;
                              if(iColumnIndex >= iWidth)
                              {
                                 iColumnIndex = 0;
                                 iRowIndex += 1;
                              }
                              // Stops at the first token past the last cell; remaining text is not
                              // read.
                              if(iRowIndex >= iLength) 
                              { 
                                 return true; 
                              }
                           }
                        }
                     }
                     BackgroundWorkerx.ReportProgress(cBackgroundWorker, iRowIndex, iLength, Resources.zFileLoadSave_LoadingData);
                  }
               }
            }
            finally
            {
               streamReader.Dispose();
            }
            // End of file before the grid filled still counts as success.
            return true;
         }
         catch(Exception x) 
         {
            // Failures are reported the same way as in LoadTextFloat, with cells already filled
            // left as they are.
            ErrorManager.SetError(Resources.z_File_Error_Read, x);
            return false;
         }
         finally 
         {
            fileStream?.Dispose();
         }
      }

      /// <summary>
      /// Same flow as LoadTextGrayscale16; only the bound applied to each parsed integer differs.
      /// </summary>
      public static bool LoadTextGrayscale8(string                  zFilespec, 
                                            float[][]               faArray,
                                            int                     iWidth, 
                                            int                     iLength,
                                            long                    lDataOffset,
                                            EFileDelimiterType      eFileDelimiterType,
                                            BackgroundWorker        cBackgroundWorker)
      {
         string zLine;
         string[] zaSplit;

         FileScale.ScaleValues.Reset();
         FileStream? fileStream = null;
         try 
         { 
            fileStream = new FileStream(zFilespec, FileMode.Open, FileAccess.Read, FileShare.Read);
            var caDelimiter = GetDelimiterList(eFileDelimiterType);

            var streamReader = new StreamReader(fileStream, Encoding.ASCII);
            try
            {
               // The reader now owns the stream; the outer finally disposes only when the reader
               // was never built.
               fileStream = null;
               streamReader.BaseStream.Position = lDataOffset;

               int iIntData;
               int iColumnIndex = 0;
               int iRowIndex = 0;
               while((zLine = streamReader.ReadLine()) != null)
               {
                  if(zLine != string.Empty)
                  {
                     zaSplit = zLine.Split(caDelimiter, StringSplitOptions.RemoveEmptyEntries);
                     if(zaSplit.Length > 0)
                     {
                        for(int i = 0; i < zaSplit.Length; i += 1)
                        {
                           if(int.TryParse(zaSplit[i], out iIntData))
                           {
                              // Bounds here are 0 and 0xFF through Numberx.Clamp, and the clamped
                              // integer is stored as a float.
                              iIntData = Numberx.Clamp(iIntData, 0, 0xFF);
                              FileScale.ScaleValues.SetNewValue(iIntData);
                              faArray[iRowIndex][iColumnIndex] = iIntData;
                              iColumnIndex += 1;
                              if(iColumnIndex >= iWidth)
                              {
                                 iColumnIndex = 0;
                                 iRowIndex += 1;
                              }
                              // Returns once iLength full rows have been stored.
                              if(iRowIndex >= iLength) 
                              { 
                                 return true;
                              }
                           }
                        }
                     }
                     BackgroundWorkerx.ReportProgress(cBackgroundWorker, iRowIndex, iLength, Resources.zFileLoadSave_LoadingData);
                  }
               }
            }
            finally
            {
               streamReader.Dispose();
            }
            return true;
         }
         catch(Exception x) 
         {
            ErrorManager.SetError(Resources.z_File_Error_Read, x);
            return false;
         }
         finally 
         {
            fileStream?.Dispose();
         }
      }

      /// <summary>
      /// Same parsing as the grayscale text loaders, but parsed integers are stored with no bound.
      /// A file of 0 and 1 tokens loads as 0 and 1, and a stray 7 or -3 is kept as written.
      /// </summary>
      public static bool LoadTextMonochrome(string                  zFilespec, 
                                            float[][]               faArray,
                                            int                     iWidth, 
                                            int                     iLength,
                                            long                    lDataOffset,
                                            EFileDelimiterType      eFileDelimiterType,
                                            BackgroundWorker        cBackgroundWorker)
      {
         string zLine;
         string[] zaSplit;

         FileScale.ScaleValues.Reset();
         FileStream? fileStream = null;
         try 
         { 
            fileStream = new FileStream(zFilespec, FileMode.Open, FileAccess.Read, FileShare.Read);
            var caDelimiter = GetDelimiterList(eFileDelimiterType);

            var streamReader = new StreamReader(fileStream, Encoding.ASCII);
            try
            {
               fileStream = null;
               // Seeking happens before the first ReadLine, as in the other text loaders.
               streamReader.BaseStream.Position = lDataOffset;

               int iIntData;
               int iColumnIndex = 0;
               int iRowIndex = 0;
               while((zLine = streamReader.ReadLine()) != null)
               {
                  if(zLine != string.Empty)
                  {
                     zaSplit = zLine.Split(caDelimiter, StringSplitOptions.RemoveEmptyEntries);
                     if(zaSplit.Length > 0)
                     {
                        for(int i = 0; i < zaSplit.Length; i += 1)
                        {
                           if(int.TryParse(zaSplit[i], out iIntData))
                           {
                              FileScale.ScaleValues.SetNewValue(iIntData);
                              faArray[iRowIndex][iColumnIndex] = iIntData;
                              iColumnIndex += 1;
                              if(iColumnIndex >= iWidth)
                              {
                                 iColumnIndex = 0;
                                 iRowIndex += 1;
                              }
                              // Returns once iLength full rows have been stored.
                              if(iRowIndex >= iLength) 
                              { 
                                 return true;
                              }
                           }
                        }
                     }
                     BackgroundWorkerx.ReportProgress(cBackgroundWorker, iRowIndex, iLength, Resources.zFileLoadSave_LoadingData);
                  }
               }
            }
            finally
            {
               streamReader.Dispose();
            }
            return true;
         }
         catch(Exception x) 
         {
            ErrorManager.SetError(Resources.z_File_Error_Read, x);
            return false;
         }
         finally 
         {
            fileStream?.Dispose();
         }
      }

      /// <summary>
      /// Writes one byte per cell, walking faArray in the same orientation order the loaders use,
      /// so a file saved and reloaded with the same eOrientation returns each written value to the
      /// cell it came from. The writer is neither flushed nor disposed here.
      /// </summary>
      public static void SaveBinaryByte(BinaryWriter            binaryWriter, 
                                        float[][]               faArray,
                                        int                     iWidth,
                                        int                     iLength,
                                        EFileScale              eFileScale,
                                        FileLayout.EOrientation eOrientation, 
                                        BackgroundWorker        cBackgroundWorker)
      {
         int iColumnIndex, iRowIndex;
         float fData;
         byte bData;
         float fFileLowValue, fFileHighValue;

         // The low and high values are taken once from faArray as a whole, before any write, so
         // every cell is converted against the same pair. Arrayx.GetLowHighValues receives only
         // the array, not iWidth or iLength.
         Arrayx.GetLowHighValues(faArray, out fFileLowValue, out fFileHighValue);

         int iDataRowIndex = FileLayout.OrientationStartIndex(iLength, eOrientation);
         for(iRowIndex = 0; iRowIndex < iLength; iRowIndex += 1)
         {
            int iDataColumnIndex = FileLayout.OrientationStartIndex(iWidth, eOrientation);
            for(iColumnIndex = 0; iColumnIndex < iWidth; iColumnIndex += 1)
            {
               fData = faArray[iDataRowIndex][iDataColumnIndex];
               // Convert.FloatToByte applies the rule chosen by eFileScale using that pair, and
               // the result goes straight to the writer.
               bData = Convert.FloatToByte(eFileScale, fData, fFileLowValue, fFileHighValue);
               binaryWriter.Write(bData);
               iDataColumnIndex = FileLayout.OrientationNextIndex(iDataColumnIndex, eOrientation);
            }               
            iDataRowIndex = FileLayout.OrientationNextIndex(iDataRowIndex, eOrientation);
            // The report comes before the cancellation check, so the last row written is also the
            // last row reported.
            BackgroundWorkerx.ReportProgress(cBackgroundWorker, iRowIndex, iLength, Resources.zFileLoadSave_SavingData);
            // Cancellation is checked only after a full row is written. The writer that called
            // this then returns false and keeps no part-written file.
            if(BackgroundWorkerx.CancellationPending(cBackgroundWorker)) 
            {
               // Breaking leaves the writer positioned after the last whole row; this method
               // neither flushes nor truncates anything.
               break;
            }
         }                
      }

      /// <summary>
      /// Writes each cell as a color component with no range scan. The value is multiplied by a
      /// fixed 2.55, so 100 maps to about 255.
      /// </summary>
      public static void SaveBinaryColorByte(BinaryWriter            binaryWriter,
                                             float[][]               faArray,
                                             int                     iWidth,
                                             int                     iLength,
                                             Colorx.EColorComponentOrder  eColorComponentOrder,
                                             ColorComponents.EColorComponent eColorPlane,
                                             FileLayout.EOrientation eOrientation, 
                                             BackgroundWorker        cBackgroundWorker)
      {
         int iColumnIndex, iRowIndex;

         int iDataRowIndex = FileLayout.OrientationStartIndex(iLength, eOrientation);
         for(iRowIndex = 0; iRowIndex < iLength; iRowIndex += 1)
         {
            int iDataColumnIndex = FileLayout.OrientationStartIndex(iWidth, eOrientation);
            for(iColumnIndex = 0; iColumnIndex < iWidth; iColumnIndex += 1)
            {
               // The cast truncates toward zero after multiplying: 50 gives about 127.5 and is
               // written as 127.
               byte bData = (byte)(faArray[iDataRowIndex][iDataColumnIndex] * 2.55f);
               // Binary.WriteColor receives the component order and plane along with the byte. It
               // decides what bytes are emitted per pixel, not this loop.
               Binary.WriteColor(binaryWriter, eColorComponentOrder, eColorPlane, bData);
               iDataColumnIndex = FileLayout.OrientationNextIndex(iDataColumnIndex, eOrientation);
            }               
            iDataRowIndex = FileLayout.OrientationNextIndex(iDataRowIndex, eOrientation);
            BackgroundWorkerx.ReportProgress(cBackgroundWorker, iRowIndex, iLength, Resources.zFileLoadSave_SavingData);
            if(BackgroundWorkerx.CancellationPending(cBackgroundWorker)) 
            {
               break;
            }
         }                
      }

      /// <summary>
      /// Works like the byte color writer, but writes a float component in eByteOrder, scaled by
      /// one hundredth.
      /// </summary>
      public static void SaveBinaryColorFloat(BinaryWriter            binaryWriter,
                                          float[][]               faArray,
                                          int                     iWidth,
                                          int                     iLength,
                                          FileLayout.EByteOrder   eByteOrder,
                                          Colorx.EColorComponentOrder  eColorComponentOrder,
                                          ColorComponents.EColorComponent eColorPlane,
                                          FileLayout.EOrientation eOrientation, 
                                          BackgroundWorker        cBackgroundWorker)
      {
          int iColumnIndex, iRowIndex;

         int iDataRowIndex = FileLayout.OrientationStartIndex(iLength, eOrientation);
         for(iRowIndex = 0; iRowIndex < iLength; iRowIndex += 1)
         {
            int iDataColumnIndex = FileLayout.OrientationStartIndex(iWidth, eOrientation);
            for(iColumnIndex = 0; iColumnIndex < iWidth; iColumnIndex += 1)
            {
               float fData =  faArray[iDataRowIndex][iDataColumnIndex];
               // (float)1 / 100 is a float division giving about 0.01, so 50 becomes about 0.5 and
               // 100 about 1.0. With integer literals, 1 / 100 would be 0 and every value would
               // become 0.
               fData *= ((float)1 / 100);
               Binary.WriteColor(binaryWriter, eByteOrder, eColorComponentOrder, eColorPlane, fData);
               iDataColumnIndex = FileLayout.OrientationNextIndex(iDataColumnIndex, eOrientation);
            }               
            iDataRowIndex = FileLayout.OrientationNextIndex(iDataRowIndex, eOrientation);
            BackgroundWorkerx.ReportProgress(cBackgroundWorker, iRowIndex, iLength, Resources.zFileLoadSave_SavingData);
            if(BackgroundWorkerx.CancellationPending(cBackgroundWorker)) 
            {
               break;
            }
         }                
      }

      /// <summary>
      /// Writes each cell as an unsigned 32-bit color component in eByteOrder, using a fixed
      /// multiplier and no range scan.
      /// </summary>
      public static void SaveBinaryColorUInt(BinaryWriter            binaryWriter, 
                                          float[][]               faArray,
                                          int                     iWidth,
                                          int                     iLength,
                                          FileLayout.EByteOrder   eByteOrder,
                                          Colorx.EColorComponentOrder  eColorComponentOrder,
                                          ColorComponents.EColorComponent eColorPlane,
                                          FileLayout.EOrientation eOrientation, 
                                          BackgroundWorker        cBackgroundWorker)
      {
         int iColumnIndex, iRowIndex;

         int iDataRowIndex = FileLayout.OrientationStartIndex(iLength, eOrientation);
         for(iRowIndex = 0; iRowIndex < iLength; iRowIndex += 1)
         {
            int iDataColumnIndex = FileLayout.OrientationStartIndex(iWidth, eOrientation);
            for(iColumnIndex = 0; iColumnIndex < iWidth; iColumnIndex += 1)
            {
               // Multiplying by 42949670 maps 100 to about 4.29e9, near the top of the uint range,
               // and 50 to about 2.147e9. The cast truncates the float product.
               uint uiData = (uint)( faArray[iDataRowIndex][iDataColumnIndex] * 42949670f);
               Binary.WriteColor(binaryWriter, eByteOrder, eColorComponentOrder, eColorPlane, uiData);
               iDataColumnIndex = FileLayout.OrientationNextIndex(iDataColumnIndex, eOrientation);
            }               
            iDataRowIndex = FileLayout.OrientationNextIndex(iDataRowIndex, eOrientation);
            BackgroundWorkerx.ReportProgress(cBackgroundWorker, iRowIndex, iLength, Resources.zFileLoadSave_SavingData);
            if(BackgroundWorkerx.CancellationPending(cBackgroundWorker)) 
            {
               break;
            }
         }                
      }
      
      /// <summary>
      /// Writes each cell as an unsigned 16-bit color component in eByteOrder, using a fixed
      /// multiplier and no range scan.
      /// </summary>
      public static void SaveBinaryColorUShort(BinaryWriter            binaryWriter, 
                                               float[][]               faArray,
                                               int                     iWidth,
                                               int                     iLength,
                                               FileLayout.EByteOrder   eByteOrder,
                                               Colorx.EColorComponentOrder  eColorComponentOrder,
                                               ColorComponents.EColorComponent eColorPlane,
                                               FileLayout.EOrientation eOrientation, 
                                               BackgroundWorker        cBackgroundWorker)
      {
         int iColumnIndex, iRowIndex;

         int iDataRowIndex = FileLayout.OrientationStartIndex(iLength, eOrientation);
         for(iRowIndex = 0; iRowIndex < iLength; iRowIndex += 1)
         {
            int iDataColumnIndex = FileLayout.OrientationStartIndex(iWidth, eOrientation);
            for(iColumnIndex = 0; iColumnIndex < iWidth; iColumnIndex += 1)
            {
               // 655.35 maps 100 to about 65535, and 50 to about 32767.5, which the cast truncates
               // to 32767.
               ushort ushData = (ushort)( faArray[iDataRowIndex][iDataColumnIndex] * 655.35f);
               Binary.WriteColor(binaryWriter, eByteOrder, eColorComponentOrder, eColorPlane, ushData);
               iDataColumnIndex = FileLayout.OrientationNextIndex(iDataColumnIndex, eOrientation);
            }               
            iDataRowIndex = FileLayout.OrientationNextIndex(iDataRowIndex, eOrientation);
            BackgroundWorkerx.ReportProgress(cBackgroundWorker, iRowIndex, iLength, Resources.zFileLoadSave_SavingData);
            if(BackgroundWorkerx.CancellationPending(cBackgroundWorker)) 
            {
               break;
            }
         }                
      }

      /// <summary>
      /// Writes eight bytes per cell in eByteOrder after Convert.FloatToDouble applies eFileScale
      /// with the array's low and high values.
      /// </summary>
      public static void SaveBinaryDouble(BinaryWriter            binaryWriter,
                                          float[][]               faArray,
                                          int                     iWidth,
                                          int                     iLength,
                                          FileLayout.EByteOrder   eByteOrder,
                                          EFileScale              eFileScale,
                                          FileLayout.EOrientation eOrientation, 
                                          BackgroundWorker        cBackgroundWorker)
      {
         int iColumnIndex, iRowIndex;
         float fData;
         double dData;
         float fFileLowValue, fFileHighValue;

         // The range is taken once, before the loop, so every cell is scaled against the same low
         // and high values.
         Arrayx.GetLowHighValues(faArray, out fFileLowValue, out fFileHighValue);

         int iDataRowIndex = FileLayout.OrientationStartIndex(iLength, eOrientation);
         for(iRowIndex = 0; iRowIndex < iLength; iRowIndex += 1)
         {
            int iDataColumnIndex = FileLayout.OrientationStartIndex(iWidth, eOrientation);
            for(iColumnIndex = 0; iColumnIndex < iWidth; iColumnIndex += 1)
            {
               fData = faArray[iDataRowIndex][iDataColumnIndex];
               dData = Convert.FloatToDouble(eFileScale, fData, fFileLowValue, fFileHighValue);
               Binary.WriteEndianDouble(binaryWriter, eByteOrder, dData);
               iDataColumnIndex = FileLayout.OrientationNextIndex(iDataColumnIndex, eOrientation);
            }               
            iDataRowIndex = FileLayout.OrientationNextIndex(iDataRowIndex, eOrientation);
            BackgroundWorkerx.ReportProgress(cBackgroundWorker, iRowIndex, iLength, Resources.zFileLoadSave_SavingData);
            if(BackgroundWorkerx.CancellationPending(cBackgroundWorker)) 
            {
               break;
            }
         }                
      }

      /// <summary>
      /// Writes four bytes per cell as a signed 32-bit value in eByteOrder. How out-of-range floats
      /// are handled is decided by Convert.FloatToInt, not here.
      /// </summary>
      public static void SaveBinaryInteger(BinaryWriter            binaryWriter,
                                           float[][]               faArray,
                                           int                     iWidth,
                                           int                     iLength,
                                           FileLayout.EByteOrder   eByteOrder,
                                           EFileScale              eFileScale,
                                           FileLayout.EOrientation eOrientation, 
                                           BackgroundWorker        cBackgroundWorker)
      {
         int iColumnIndex, iRowIndex;
         float fData;
         int iData;
         float fFileLowValue, fFileHighValue;

         // Range taken once from the whole array before any write.
         Arrayx.GetLowHighValues(faArray, out fFileLowValue, out fFileHighValue);

         int iDataRowIndex = FileLayout.OrientationStartIndex(iLength, eOrientation);
         for(iRowIndex = 0; iRowIndex < iLength; iRowIndex += 1)
         {
            int iDataColumnIndex = FileLayout.OrientationStartIndex(iWidth, eOrientation);
            for(iColumnIndex = 0; iColumnIndex < iWidth; iColumnIndex += 1)
            {
               fData = faArray[iDataRowIndex][iDataColumnIndex];
               iData = Convert.FloatToInt(eFileScale, fData, fFileLowValue, fFileHighValue);
               Binary.WriteEndianInt32(binaryWriter, eByteOrder, iData);
               iDataColumnIndex = FileLayout.OrientationNextIndex(iDataColumnIndex, eOrientation);
            }               
            iDataRowIndex = FileLayout.OrientationNextIndex(iDataRowIndex, eOrientation);
            BackgroundWorkerx.ReportProgress(cBackgroundWorker, iRowIndex, iLength, Resources.zFileLoadSave_SavingData);
            if(BackgroundWorkerx.CancellationPending(cBackgroundWorker)) 
            {
               break;
            }
         }                
      }

      /// <summary>
      /// Writes eight bytes per cell as a signed 64-bit value in eByteOrder, converted by
      /// Convert.FloatToLong against the array's low and high values.
      /// </summary>
      public static void SaveBinaryLong(BinaryWriter            binaryWriter,
                                        float[][]               faArray,
                                        int                     iWidth,
                                        int                     iLength,
                                        FileLayout.EByteOrder   eByteOrder,
                                        EFileScale              eFileScale,
                                        FileLayout.EOrientation eOrientation, 
                                        BackgroundWorker        cBackgroundWorker)
      {
         int iColumnIndex, iRowIndex;
         float fData;
         long lData;
         float fFileLowValue, fFileHighValue;

         Arrayx.GetLowHighValues(faArray, out fFileLowValue, out fFileHighValue);

         int iDataRowIndex = FileLayout.OrientationStartIndex(iLength, eOrientation);
         for(iRowIndex = 0; iRowIndex < iLength; iRowIndex += 1)
         {
            int iDataColumnIndex = FileLayout.OrientationStartIndex(iWidth, eOrientation);
            for(iColumnIndex = 0; iColumnIndex < iWidth; iColumnIndex += 1)
            {
               fData = faArray[iDataRowIndex][iDataColumnIndex];
               lData = Convert.FloatToLong(eFileScale, fData, fFileLowValue, fFileHighValue);
               Binary.WriteEndianInt64(binaryWriter, eByteOrder, lData);
               iDataColumnIndex = FileLayout.OrientationNextIndex(iDataColumnIndex, eOrientation);
            }               
            iDataRowIndex = FileLayout.OrientationNextIndex(iDataRowIndex, eOrientation);
            BackgroundWorkerx.ReportProgress(cBackgroundWorker, iRowIndex, iLength, Resources.zFileLoadSave_SavingData);
            if(BackgroundWorkerx.CancellationPending(cBackgroundWorker)) 
            {
               break;
            }
         }                
      }

      /// <summary>
      /// Writes one signed byte per cell. BinaryWriter.Write(sbyte) needs no byte order.
      /// </summary>
      public static void SaveBinarySByte(BinaryWriter            binaryWriter, 
                                         float[][]               faArray,
                                         int                     iWidth,
                                         int                     iLength,
                                         EFileScale              eFileScale,
                                         FileLayout.EOrientation eOrientation, 
                                         BackgroundWorker        cBackgroundWorker)
      {
         int iColumnIndex, iRowIndex;
         float fData;
         sbyte sbData;
         float fFileLowValue, fFileHighValue;

         Arrayx.GetLowHighValues(faArray, out fFileLowValue, out fFileHighValue);

         int iDataRowIndex = FileLayout.OrientationStartIndex(iLength, eOrientation);
         for(iRowIndex = 0; iRowIndex < iLength; iRowIndex += 1)
         {
            int iDataColumnIndex = FileLayout.OrientationStartIndex(iWidth, eOrientation);
            for(iColumnIndex = 0; iColumnIndex < iWidth; iColumnIndex += 1)
            {
               fData = faArray[iDataRowIndex][iDataColumnIndex];
               // Convert.FloatToSByte maps the cell using eFileScale and the range taken above.
               sbData = Convert.FloatToSByte(eFileScale, fData, fFileLowValue, fFileHighValue);
               binaryWriter.Write(sbData);
               iDataColumnIndex = FileLayout.OrientationNextIndex(iDataColumnIndex, eOrientation);
            }               
            iDataRowIndex = FileLayout.OrientationNextIndex(iDataRowIndex, eOrientation);
            BackgroundWorkerx.ReportProgress(cBackgroundWorker, iRowIndex, iLength, Resources.zFileLoadSave_SavingData);
            if(BackgroundWorkerx.CancellationPending(cBackgroundWorker)) 
            {
               break;
            }
         }
      }

      /// <summary>
      /// Writes two bytes per cell as a signed 16-bit value in eByteOrder.
      /// </summary>
      public static void SaveBinaryShort(BinaryWriter            binaryWriter, 
                                         float[][]               faArray,
                                         int                     iWidth,
                                         int                     iLength,
                                         FileLayout.EByteOrder   eByteOrder,
                                         EFileScale              eFileScale,
                                         FileLayout.EOrientation eOrientation, 
                                         BackgroundWorker        cBackgroundWorker)
      {
         int iColumnIndex, iRowIndex;
         float fData;
         short shData;
         float fFileLowValue, fFileHighValue;

         Arrayx.GetLowHighValues(faArray, out fFileLowValue, out fFileHighValue);

         int iDataRowIndex = FileLayout.OrientationStartIndex(iLength, eOrientation);
         for(iRowIndex = 0; iRowIndex < iLength; iRowIndex += 1)
         {
            int iDataColumnIndex = FileLayout.OrientationStartIndex(iWidth, eOrientation);
            for(iColumnIndex = 0; iColumnIndex < iWidth; iColumnIndex += 1)
            {
               fData = faArray[iDataRowIndex][iDataColumnIndex];
               shData = Convert.FloatToShort(eFileScale, fData, fFileLowValue, fFileHighValue);
               Binary.WriteEndianInt16(binaryWriter, eByteOrder, shData);
               iDataColumnIndex = FileLayout.OrientationNextIndex(iDataColumnIndex, eOrientation);
            }               
            iDataRowIndex = FileLayout.OrientationNextIndex(iDataRowIndex, eOrientation);
            BackgroundWorkerx.ReportProgress(cBackgroundWorker, iRowIndex, iLength, Resources.zFileLoadSave_SavingData);
            if(BackgroundWorkerx.CancellationPending(cBackgroundWorker)) 
            {
               break;
            }
         }                
      }

      /// <summary>
      /// Writes four bytes per cell as a float in eByteOrder after eFileScale conversion.
      /// </summary>
      public static void SaveBinarySingle(BinaryWriter            binaryWriter,
                                          float[][]               faArray,
                                          int                     iWidth,
                                          int                     iLength,
                                          FileLayout.EByteOrder   eByteOrder,
                                          EFileScale              eFileScale,
                                          FileLayout.EOrientation eOrientation, 
                                          BackgroundWorker        cBackgroundWorker)
      {
         int iColumnIndex, iRowIndex;
         float fData;
         float fFileLowValue, fFileHighValue;

         Arrayx.GetLowHighValues(faArray, out fFileLowValue, out fFileHighValue);

         int iDataRowIndex = FileLayout.OrientationStartIndex(iLength, eOrientation);
         for(iRowIndex = 0; iRowIndex < iLength; iRowIndex += 1)
         {
            int iDataColumnIndex = FileLayout.OrientationStartIndex(iWidth, eOrientation);
            for(iColumnIndex = 0; iColumnIndex < iWidth; iColumnIndex += 1)
            {
               fData = faArray[iDataRowIndex][iDataColumnIndex];
               // fData is overwritten with its converted form, so the value written is
               // Convert.FloatToSingle's result, not the raw cell.
               fData = Convert.FloatToSingle(eFileScale, fData, fFileLowValue, fFileHighValue);
               Binary.WriteEndianSingle(binaryWriter, eByteOrder, fData);
               iDataColumnIndex = FileLayout.OrientationNextIndex(iDataColumnIndex, eOrientation);
            }               
            iDataRowIndex = FileLayout.OrientationNextIndex(iDataRowIndex, eOrientation);
            BackgroundWorkerx.ReportProgress(cBackgroundWorker, iRowIndex, iLength, Resources.zFileLoadSave_SavingData);
            if(BackgroundWorkerx.CancellationPending(cBackgroundWorker)) 
            {
               break;
            }
         }                
      }

      /// <summary>
      /// Writes four bytes per cell as an unsigned 32-bit value in eByteOrder.
      /// </summary>
      public static void SaveBinaryUInteger(BinaryWriter            binaryWriter,
                                            float[][]               faArray,
                                            int                     iWidth,
                                            int                     iLength,
                                            FileLayout.EByteOrder   eByteOrder,
                                            EFileScale              eFileScale,
                                            FileLayout.EOrientation eOrientation, 
                                            BackgroundWorker        cBackgroundWorker)
      {
         int iColumnIndex, iRowIndex;
         float fData;
         uint uiData;
         float fFileLowValue, fFileHighValue;

         Arrayx.GetLowHighValues(faArray, out fFileLowValue, out fFileHighValue);

         int iDataRowIndex = FileLayout.OrientationStartIndex(iLength, eOrientation);
         for(iRowIndex = 0; iRowIndex < iLength; iRowIndex += 1)
         {
            int iDataColumnIndex = FileLayout.OrientationStartIndex(iWidth, eOrientation);
            for(iColumnIndex = 0; iColumnIndex < iWidth; iColumnIndex += 1)
            {
               fData = faArray[iDataRowIndex][iDataColumnIndex];
               uiData = Convert.FloatToUInt(eFileScale, fData, fFileLowValue, fFileHighValue);
               Binary.WriteEndianUInt32(binaryWriter, eByteOrder, uiData);
               iDataColumnIndex = FileLayout.OrientationNextIndex(iDataColumnIndex, eOrientation);
            }               
            iDataRowIndex = FileLayout.OrientationNextIndex(iDataRowIndex, eOrientation);
            BackgroundWorkerx.ReportProgress(cBackgroundWorker, iRowIndex, iLength, Resources.zFileLoadSave_SavingData);
            if(BackgroundWorkerx.CancellationPending(cBackgroundWorker)) 
            {
               break;
            }
         }                
      }

      /// <summary>
      /// Writes eight bytes per cell as an unsigned 64-bit value in eByteOrder.
      /// </summary>
      public static void SaveBinaryULong(BinaryWriter            binaryWriter, 
                                         float[][]               faArray,
                                         int                     iWidth,
                                         int                     iLength,
                                         FileLayout.EByteOrder   eByteOrder,
                                         EFileScale              eFileScale,
                                         FileLayout.EOrientation eOrientation,
                                         BackgroundWorker        cBackgroundWorker)
      {
         int iColumnIndex, iRowIndex;
         float fData;
         ulong ulData;
         float fFileLowValue, fFileHighValue;

         Arrayx.GetLowHighValues(faArray, out fFileLowValue, out fFileHighValue);

         int iDataRowIndex = FileLayout.OrientationStartIndex(iLength, eOrientation);
         for(iRowIndex = 0; iRowIndex < iLength; iRowIndex += 1)
         {
            int iDataColumnIndex = FileLayout.OrientationStartIndex(iWidth, eOrientation);
            for(iColumnIndex = 0; iColumnIndex < iWidth; iColumnIndex += 1)
            {
               fData = faArray[iDataRowIndex][iDataColumnIndex];
               ulData = Convert.FloatToULong(eFileScale, fData, fFileLowValue, fFileHighValue);
               Binary.WriteEndianUInt64(binaryWriter, eByteOrder, ulData);
               iDataColumnIndex = FileLayout.OrientationNextIndex(iDataColumnIndex, eOrientation);
            }
            iDataRowIndex = FileLayout.OrientationNextIndex(iDataRowIndex, eOrientation);
            BackgroundWorkerx.ReportProgress(cBackgroundWorker, iRowIndex, iLength, Resources.zFileLoadSave_SavingData);
            if(BackgroundWorkerx.CancellationPending(cBackgroundWorker)) 
            {
               break;
            }
         }                
      }

      /// <summary>
      /// Writes two bytes per cell as an unsigned 16-bit value in eByteOrder.
      /// </summary>
      public static void SaveBinaryUShort(BinaryWriter            binaryWriter, 
                                          float[][]               faArray,
                                          int                     iWidth,
                                          int                     iLength,
                                          FileLayout.EByteOrder   eByteOrder,
                                          EFileScale              eFileScale,
                                          FileLayout.EOrientation eOrientation,
                                          BackgroundWorker        cBackgroundWorker)
      {
         int iColumnIndex, iRowIndex;
         float fData;
         ushort ushData;
         float fFileLowValue, fFileHighValue;

         Arrayx.GetLowHighValues(faArray, out fFileLowValue, out fFileHighValue);

         int iDataRowIndex = FileLayout.OrientationStartIndex(iLength, eOrientation);
         for(iRowIndex = 0; iRowIndex < iLength; iRowIndex += 1)
         {
            int iDataColumnIndex = FileLayout.OrientationStartIndex(iWidth, eOrientation);
            for(iColumnIndex = 0; iColumnIndex < iWidth; iColumnIndex += 1)
            {
               fData = faArray[iDataRowIndex][iDataColumnIndex];
               ushData = Convert.FloatToUShort(eFileScale, fData, fFileLowValue, fFileHighValue);
               Binary.WriteEndianUInt16(binaryWriter, eByteOrder, ushData);
               iDataColumnIndex = FileLayout.OrientationNextIndex(iDataColumnIndex, eOrientation);
            }               
            iDataRowIndex = FileLayout.OrientationNextIndex(iDataRowIndex, eOrientation);
            BackgroundWorkerx.ReportProgress(cBackgroundWorker, iRowIndex, iLength, Resources.zFileLoadSave_SavingData);
            if(BackgroundWorkerx.CancellationPending(cBackgroundWorker)) 
            {
               break;
            }
         }                
      }

      /// <summary>
      /// Writes every cell as formatted text, offset and scaled, in plain row-major order with no
      /// orientation mapping. Lines wrap after a count of values derived from iLineLength, not at
      /// row ends.
      /// </summary>
      public static void SaveTextFloat(StreamWriter                 streamWriter,
                                       float[][]                    faArray,
                                       int                          iWidth,
                                       int                          iLength,
                                       float                        fZOffset,
                                       float                        fZScale,
                                       EFileScale                   eFileScale,
                                       int                          iLineLength,
                                       FileLayout.EFixedFieldPaddingChar  eFixedFieldPaddingChar,
                                       int                          iAccuracy,
                                       EFileDelimiterType           eFileDelimiterType,
                                       FileLayout.EEOLDelimiter           eEOLDelimiter,
                                       BackgroundWorker             cBackgroundWorker)
      {
         // fZScale is a percentage: 100 becomes 1 and 250 becomes 2.5. It is divided here, before
         // the high value is scaled below, so both uses see the same factor.
         fZScale /= 100;
         int iColumnIndex, iRowIndex;
         float fData, fFileLowValue, fFileHighValue;
         Arrayx.GetLowHighValues(faArray, out fFileLowValue, out fFileHighValue);
         // Only the high value is scaled here. It sizes the fields, and this scaled high value
         // goes with the unscaled low value to Convert.FloatToSingle below.
         fFileHighValue *= fZScale;

         // Find length of largest data point
         int iNumberSize = (int)Math.Abs((fFileHighValue ));
         int iMaximalDigits = 1;
         // Counts the decimal digits of the integer part by repeated division. For 12345 the
         // divisions give 1234, 123, 12, 1 and then 0, so iMaximalDigits ends at 5. Anything below
         // 10, including 0, keeps 1.
         while((iNumberSize = (iNumberSize / 10)) >= 1) 
         {
            iMaximalDigits += 1;
         }
         // Field width is the digit count, one decimal point and iAccuracy decimals: 5 digits with
         // accuracy 2 gives 8.
         int iMaximalDataSize = iMaximalDigits + 1 + iAccuracy; // 1 for decimal.

         // With iLineLength 80 and width 8, 80 / 8 is 10, less one gives 9 values per line. When
         // iLineLength is under twice the width the result is 0 or less, and every value then ends
         // its own line because the test below never passes.
         int iMaxItemsPerLine = (iLineLength / iMaximalDataSize) - 1;

         // The format string is built from the same digit count and accuracy that set the wrap
         // width above.
         string zFormat = FileLayout.FixedFieldPaddingCharsFormatString(eFixedFieldPaddingChar, iMaximalDigits, iAccuracy);
         char[] caDelimiter = GetDelimiterList(eFileDelimiterType);

         // iLinePosition is not reset at row ends, so breaks fall where the count runs out. With 9
         // values per line and iWidth 4, the first line holds rows 0 and 1 and the first value of
         // row 2.
         int iLinePosition = 0;
         for(iRowIndex = 0; iRowIndex < iLength; iRowIndex +=1)
         {
            for(iColumnIndex = 0; iColumnIndex < iWidth; iColumnIndex +=1)
            {
               fData = faArray[iRowIndex][iColumnIndex];
               // The offset is added before scaling: a cell of 10 with fZOffset 5 and fZScale 200
               // (now 2) becomes 30.
               fData += fZOffset;
               fData *= fZScale;
               fData = Convert.FloatToSingle(eFileScale, fData, fFileLowValue, fFileHighValue);
               // string.Format without a provider uses the current culture, so the decimal
               // separator follows the user's locale; LoadTextFloat tries that culture first when
               // reading back.
               streamWriter.Write(string.Format(zFormat, fData));
               iLinePosition += 1;
               if(iLinePosition < iMaxItemsPerLine)
               {
                  // TextWriter.Write(char[]) writes every character of the table, so Standard puts
                  // tab, space and comma between values, which the loader splits on and then drops
                  // as empty entries.
                  streamWriter.Write(caDelimiter); 
               }
               else
               {
                  // Stream.WriteEOL writes the line ending chosen by eEOLDelimiter. Nothing is
                  // written after the loop, so when the final line is not full the file ends with
                  // a delimiter.
                  Stream.WriteEOL(streamWriter, eEOLDelimiter);
                  iLinePosition = 0; 
               }
            }
            BackgroundWorkerx.ReportProgress(cBackgroundWorker, iRowIndex, iLength, Resources.zFileLoadSave_SavingData);
            if(BackgroundWorkerx.CancellationPending(cBackgroundWorker)) 
            {
               break;
            }
         }
      }

      /// <summary>
      /// Writes each cell as a 16-bit integer field in row-major order with no orientation, always
      /// separated by a single space. eFileScale and the array's low and high values drive
      /// Convert.FloatToUShort.
      /// </summary>
      public static void SaveTextGrayscale16(StreamWriter                 streamWriter,
                                             float[][]                    faArray,
                                             int                          iWidth,
                                             int                          iLength,
                                             int                          iLineLength,
                                             EFileScale                   eFileScale,
                                             FileLayout.EFixedFieldPaddingChar  eFixedFieldPaddingChar,
                                             FileLayout.EEOLDelimiter                 eEOLDelimiter,
                                             BackgroundWorker             cBackgroundWorker)
      {
         int iColumnIndex, iRowIndex;
         ushort caData;
         float fData, fFileLowValue, fFileHighValue;
         Arrayx.GetLowHighValues(faArray, out fFileLowValue, out fFileHighValue);

         // With 80 characters this gives 80 / 6 = 13, less one, so 12 values per line.
         int iMaxItemsPerLine = (iLineLength / 6) - 1; // 5 == widest data point + 1 for delimiter
         // Only a width of 5 is passed for the format, which is enough for 65535.
         string zFormat = FileLayout.FixedFieldPaddingCharsFormatString(eFixedFieldPaddingChar, 5);

         // As in SaveTextFloat, the count of values on the current line carries across row ends.
         int iLinePosition = 0;
         for(iRowIndex = 0; iRowIndex < iLength; iRowIndex +=1)
         {
            for(iColumnIndex = 0; iColumnIndex < iWidth; iColumnIndex +=1)
            {
               fData = faArray[iRowIndex][iColumnIndex];
               caData = Convert.FloatToUShort(eFileScale, fData, fFileLowValue, fFileHighValue);
               streamWriter.Write(string.Format(zFormat, caData));
               iLinePosition += 1;
               if(iLinePosition < iMaxItemsPerLine)
               {
                  // The separator is a literal space, which the Space, WhiteSpace, ANSICWhiteSpace
                  // and Standard tables all split on when the file is loaded.
                  streamWriter.Write(" "); 
               }
               else
               {
                  Stream.WriteEOL(streamWriter, eEOLDelimiter);
                  iLinePosition = 0; 
               }
            }
            BackgroundWorkerx.ReportProgress(cBackgroundWorker, iRowIndex, iLength, Resources.zFileLoadSave_SavingData);
            if(BackgroundWorkerx.CancellationPending(cBackgroundWorker)) 
            {
               break;
            }
         }
      }

      /// <summary>
      /// Writes each cell as an 8-bit integer field in row-major order, separated by single spaces,
      /// converted by Convert.FloatToByte against the array's low and high values.
      /// </summary>
      public static void SaveTextGrayscale8(StreamWriter                 streamWriter, 
                                            float[][]                    faArray,
                                            int                          iWidth,
                                            int                          iLength,
                                            int                          iLineLength,
                                            EFileScale                   eFileScale,
                                            FileLayout.EFixedFieldPaddingChar  eFixedFieldPaddingChar,
                                            FileLayout.EEOLDelimiter           eEOLDelimiter,
                                            BackgroundWorker             cBackgroundWorker)
      {
         int iColumnIndex, iRowIndex;
         byte caData;
         float fData, fFileLowValue, fFileHighValue;
         Arrayx.GetLowHighValues(faArray, out fFileLowValue, out fFileHighValue);

         // With 80 characters this gives 80 / 4 = 20, less one, so 19 values per line.
         int iMaxItemsPerLine = (iLineLength / 4) - 1; // 3 == widest data point + 1 for delimiter
         // A width of 3 fits 255.
         string zFormat = FileLayout.FixedFieldPaddingCharsFormatString(eFixedFieldPaddingChar, 3);

         int iLinePosition = 0;
         for(iRowIndex = 0; iRowIndex < iLength; iRowIndex +=1)
         {
            for(iColumnIndex = 0; iColumnIndex < iWidth; iColumnIndex +=1)
            {
               fData = faArray[iRowIndex][iColumnIndex];
               // Each cell is converted against the same range, taken once before the loop.
               caData = Convert.FloatToByte(eFileScale, fData, fFileLowValue, fFileHighValue);
               streamWriter.Write(string.Format(zFormat, caData));
               iLinePosition += 1;
               if(iLinePosition < iMaxItemsPerLine)
               {
                  streamWriter.Write(" "); 
               }
               else
               {
                  Stream.WriteEOL(streamWriter, eEOLDelimiter);
                  iLinePosition = 0; 
               }
            }
            BackgroundWorkerx.ReportProgress(cBackgroundWorker, iRowIndex, iLength, Resources.zFileLoadSave_SavingData);
            if(BackgroundWorkerx.CancellationPending(cBackgroundWorker)) 
            {
               break;
            }
         }
      }

      /// <summary>
      /// Writes each cell as 0 or 1 with no scaling, in row-major order, with a single space
      /// between values.
      /// </summary>
      public static void SaveTextMonochrome(StreamWriter                streamWriter,
                                            float[][]                    faArray,
                                            int                          iWidth,
                                            int                          iLength,
                                            int                          iLineLength,
                                            FileLayout.EEOLDelimiter           eEOLDelimiter,
                                            BackgroundWorker             cBackgroundWorker)
      {
         int iColumnIndex, iRowIndex;

         // The threshold is taken once from the whole array by Arrayx.GetMiddleValue before
         // anything is written.
         float fTestLevel = Arrayx.GetMiddleValue(faArray);

         // Each item is one digit plus a space: 80 characters give 80 / 2 = 40, less one, so 39
         // values per line.
         int iMaxItemsPerLine = (iLineLength / 2) - 1;

         int iLinePosition = 0;
         for(iRowIndex = 0; iRowIndex < iLength; iRowIndex += 1)
         {
            for(iColumnIndex = 0; iColumnIndex < iWidth; iColumnIndex += 1)
            {
               // Cells strictly below the threshold write 0. A cell equal to it, or NaN, writes 1,
               // because the comparison is false.
               if(faArray[iRowIndex][iColumnIndex] < fTestLevel)
               {
                  streamWriter.Write("0");
               }
               else
               {
                  streamWriter.Write("1");
               }
               iLinePosition += 1;
               if(iLinePosition < iMaxItemsPerLine)
               {
                  streamWriter.Write(" "); 
               }
               else
               {
                  Stream.WriteEOL(streamWriter, eEOLDelimiter);
                  iLinePosition = 0; 
               }
            }
            // Progress and cancellation are checked after each array row, even though output lines
            // do not follow row boundaries.
            BackgroundWorkerx.ReportProgress(cBackgroundWorker, iRowIndex, iLength, Resources.zFileLoadSave_SavingData);
            if(BackgroundWorkerx.CancellationPending(cBackgroundWorker)) 
            {
               break;
            }
         }
      }
   }
}
