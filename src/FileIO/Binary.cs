/*
 * Static helpers that move primitive values, colour pixels, strings and padding between
 * BinaryReader/BinaryWriter streams, with the byte order chosen on each call. Each ReadEndian and
 * WriteEndian method sends EByteOrder.Intel to the reader's or writer's native little-endian call
 * and any other value to a BigEndian method that reverses BitConverter bytes. The GetDataRange
 * scanners and the many WriteColor pixel writers are built on top of those wrappers. A second
 * group treats the stream as ASCII text: the Byte constants and the IsByte predicates find lines,
 * tokens and delimiters, and a caller-supplied length marks the end. The range scanners and the
 * whole-file text scans restore or rewind the stream position, so the same bytes can be read again
 * afterwards, while the line and token readers leave the position just past what they consumed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using QUAMERA.HMES.Properties;
using static QUAMERA.HMES.Stringx;

namespace QUAMERA.HMES.FileIO
{
    /// <summary>
    /// The <b>Binary</b> class contains methods for reading and writing data in binary format.
    /// <para/>It contains methods to read and write the following data types:
    /// <para/>short, ushort, int, uint, long, ulong, float and double
    /// </summary>
    internal static class Binary
    {
        //-------------------------------------------------------------------------------------------
        #region Constants

        private const Byte TAB = 0x09;

        /// <summary>
        /// The delimiter constants are typed Byte so that binaryWriter.Write(CR) or Write(LF) picks
        /// the single-byte overload and writes exactly one byte; TAB through CR form the contiguous
        /// range 0x09 to 0x0D that IsByteAWhiteSpace tests, and LF through CR form the range 0x0A
        /// to 0x0D that IsByteAWhiteSpaceCtrl tests.
        /// </summary>
        private const Byte LF = 0x0A;

        private const Byte VT = 0x0B;

        private const Byte FF = 0x0C;

        private const Byte CR = 0x0D;

        /// <summary>
        /// SPC and TILDE bound the printable range 0x20 to 0x7E that IsByteASCII accepts; 0x7F and
        /// every byte from 0x80 up fall outside it.
        /// </summary>
        private const Byte SPC = 0x20;

        private const Byte TILDE = 0x7E;

        #endregion
        //-------------------------------------------------------------------------------------------
        #region Binary Methods

        #region Read

        #region Main

        public static bool IsEOF(BinaryReader binaryReader)
        {
            // The threshold is the base stream's Length - 1, read again on each call: for a
            // 10-byte stream, positions 9 and above return true.
            if (binaryReader.BaseStream.Position >= binaryReader.BaseStream.Length - 1)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Bound-based variant used by the text scanners: true once the position reaches lLength,
        /// so callers can stop at a logical end before the physical end of the stream. IsEndOfLine
        /// and AdvanceToNextLine call it before peeking one more byte, so that peek is never made
        /// at or beyond lLength.
        /// </summary>
        public static bool IsEOF(BinaryReader binaryReader, long lLength)
        {
            if (binaryReader.BaseStream.Position >= lLength)
            {
                return true;
            }
            return false;
        }

        #endregion
        //-------------------------------------------------------------------------------------------
        #region Senser Padding

        public static void PadFileLengthTo16ByteBlocks(BinaryWriter binaryWriter)
        {
            // Padding depends on the writer's current position, not on the stream length, so it
            // aligns whatever is written next. Example: position 37 gives 37 % 16 = 5, so 11 zero
            // bytes are written and the position becomes 48; at position 32 nothing is written.
            Int64 iPad = binaryWriter.BaseStream.Position % 16;
            if (iPad != 0)
            {
                iPad = 16 - iPad;
                for (Int32 i = 0; i < iPad; i++)
                {
                    // Each pad byte is cast to Byte so that the single-byte Write overload is
                    // chosen; an int literal would write four bytes per step and overshoot the
                    // boundary.
                    binaryWriter.Write((Byte)0);
                }
            }
        }

        /// <summary>
        /// Same scheme with a 4-byte boundary: position 10 gives 10 % 4 = 2, so two zero bytes
        /// bring it to 12; position 12 writes nothing.
        /// </summary>
        public static void PadFileLengthToDWord(BinaryWriter binaryWriter)
        {
            Int64 iPad = binaryWriter.BaseStream.Position % 4;
            if (iPad != 0)
            {
                iPad = 4 - iPad;
                for (Int32 i = 0; i < iPad; i++)
                {
                    binaryWriter.Write((Byte)0);
                }
            }
        }

        #endregion
        //-------------------------------------------------------------------------------------------
        #region Min & Max Values

        public static Int32 GetDataRangeByte(BinaryReader binaryReader, Int32 iCount,
            out Byte bMinimum, out Byte bMaximum, BackgroundWorker cBackgroundWorker)
        {
            // Scans iCount bytes from the current position, tracking the smallest and largest,
            // then puts the position back so the caller can read the same bytes again; the return
            // value is maximum minus minimum. Example: bytes 10, 200 and 50 give minimum 10,
            // maximum 200 and result 190.
            Byte bData;
            // The seeds start at the opposite extremes, 255 for the minimum and 0 for the maximum,
            // so the first byte read replaces both.
            Byte bM = 255;
            Byte bN = 0;
            // The starting position is saved so that the scan has no net effect on the reader's
            // position.
            Int64 i1 = binaryReader.BaseStream.Position;

            for (Int32 i = 0; i < iCount; i++)
            {
                bData = binaryReader.ReadByte();
                if (bData < bM)
                {
                    bM = bData;
                }
                if (bData > bN)
                {
                    bN = bData;
                }
                // On every item, the zero-based index, the total and a resource message go to
                // BackgroundWorkerx.ReportProgress, so the cost of that call grows with iCount.
                BackgroundWorkerx.ReportProgress(cBackgroundWorker, i, iCount, Resources.zFileIO_Binary_GetDataRange);
            }
            // This line runs only after the loop; if ReadByte throws EndOfStreamException part way
            // through, the position is not restored.
            binaryReader.BaseStream.Position = i1;
            bMinimum = bM;
            bMaximum = bN;
            // The subtraction is done in Int32, so a scan that read at least one byte returns 0 to
            // 255 without wrapping in Byte arithmetic.
            return ((Int32)bN - (Int32)bM);
        }

        /// <summary>
        /// Floating-point range over iCount values decoded in the given byte order. Unlike the
        /// integer versions, it seeds the extremes from the data rather than from type limits.
        /// </summary>
        public static Double GetDataRangeDouble(BinaryReader binaryReader, FileLayout.EByteOrder eByteOrder, Int32 iCount,
            out Double dMinimum, out Double dMaximum, BackgroundWorker cBackgroundWorker)
        {
            Double dData;
            Double dM = 0f;
            Double dN = 0f;
            Int64 i1 = binaryReader.BaseStream.Position;

            // Reads the first value only to seed both extremes, then rewinds to the start so the
            // loop reads it again as its first item.
            dData = ReadEndianDouble(binaryReader, eByteOrder);
            dM = dData;
            dN = dData;
            binaryReader.BaseStream.Position = i1;

            for (Int32 i = 0; i < iCount; i++)
            {
                dData = ReadEndianDouble(binaryReader, eByteOrder);
                // Math.Min and Math.Max on Double return NaN when either argument is NaN, so one
                // NaN in the data makes that extreme NaN from then on.
                dM = Math.Min(dM, dData);
                dN = Math.Max(dN, dData);
                BackgroundWorkerx.ReportProgress(cBackgroundWorker, i, iCount, Resources.zFileIO_Binary_GetDataRange);
            }
            // Restores the position to where the scan began, as the integer versions do.
            binaryReader.BaseStream.Position = i1;
            dMinimum = dM;
            dMaximum = dN;
            // Example: values -1.5, 4.0 and 2.5 give minimum -1.5, maximum 4.0 and range 5.5.
            return (dN - dM);
        }

        /// <summary>
        /// Int32 range in the given byte order; each item goes through ReadEndianInt32 and consumes
        /// four bytes, then the position is restored as in GetDataRangeByte.
        /// </summary>
        public static Int32 GetDataRangeInteger(BinaryReader binaryReader, FileLayout.EByteOrder eByteOrder, Int32 iCount,
            out Int32 iMinimum, out Int32 iMaximum, BackgroundWorker cBackgroundWorker)
        {
            Int32 iData;
            // With Int32.MaxValue and Int32.MinValue as seeds, the first value read replaces both
            // extremes.
            Int32 iM = Int32.MaxValue;
            Int32 iN = Int32.MinValue;
            Int64 i1 = binaryReader.BaseStream.Position;

            for (Int32 i = 0; i < iCount; i++)
            {
                iData = ReadEndianInt32(binaryReader, eByteOrder);
                if (iData < iM)
                {
                    iM = iData;
                }
                if (iData > iN)
                {
                    iN = iData;
                }
                BackgroundWorkerx.ReportProgress(cBackgroundWorker, i, iCount, Resources.zFileIO_Binary_GetDataRange);
            }
            binaryReader.BaseStream.Position = i1;
            iMinimum = iM;
            iMaximum = iN;
            // The subtraction is done in Int64 so that maximum minus minimum is exact before the
            // cast back to Int32; for example, maximum 100 and minimum -50 give 150.
            return (Int32)((Int64)iN - (Int64)iM);
        }

        /// <summary>
        /// Int64 version that reads eight bytes per item through ReadEndianInt64; the range is
        /// subtracted directly in Int64.
        /// </summary>
        public static Int64 GetDataRangeLong(BinaryReader binaryReader, FileLayout.EByteOrder eByteOrder, Int32 iCount,
            out Int64 lMinimum, out Int64 lMaximum, BackgroundWorker cBackgroundWorker)
        {
            Int64 lData;
            // Int64.MaxValue and Int64.MinValue serve as seeds, so the first value read replaces
            // both extremes.
            Int64 lM = Int64.MaxValue;
            Int64 lN = Int64.MinValue;
            Int64 i1 = binaryReader.BaseStream.Position;

            for (Int32 i = 0; i < iCount; i++)
            {
                lData = ReadEndianInt64(binaryReader, eByteOrder);
                if (lData < lM)
                {
                    lM = lData;
                }
                if (lData > lN)
                {
                    lN = lData;
                }
                BackgroundWorkerx.ReportProgress(cBackgroundWorker, i, iCount, Resources.zFileIO_Binary_GetDataRange);
            }
            binaryReader.BaseStream.Position = i1;
            lMinimum = lM;
            lMaximum = lN;
            // Example: values -5, 20 and 7 give minimum -5, maximum 20 and range 25.
            return (lN - lM);
        }

        /// <summary>
        /// Signed-byte scan; a single byte has no byte order, so it reads with ReadSByte directly
        /// and takes no EByteOrder.
        /// </summary>
        public static Int32 GetDataRangeSByte(BinaryReader binaryReader, Int32 iCount,
            out SByte sbMinimum, out SByte sbMaximum, BackgroundWorker cBackgroundWorker)
        {
            SByte bData;
            // 127 and -128 are the SByte limits, used as the opposite seeds so that any byte read
            // replaces them.
            SByte bM = 127;
            SByte bN = -128;
            Int64 i1 = binaryReader.BaseStream.Position;

            for (Int32 i = 0; i < iCount; i++)
            {
                bData = binaryReader.ReadSByte();
                if (bData < bM)
                {
                    bM = bData;
                }
                if (bData > bN)
                {
                    bN = bData;
                }
                BackgroundWorkerx.ReportProgress(cBackgroundWorker, i, iCount, Resources.zFileIO_Binary_GetDataRange);
            }
            binaryReader.BaseStream.Position = i1;
            sbMinimum = bM;
            sbMaximum = bN;
            // Returned as Int32 because the widest range, 127 - (-128) = 255, does not fit in
            // SByte.
            return ((Int32)bN - (Int32)bM);
        }

        /// <summary>
        /// Int16 scan in the given byte order, reading two bytes per item through ReadEndianInt16.
        /// </summary>
        public static Int32 GetDataRangeShort(BinaryReader binaryReader, FileLayout.EByteOrder eByteOrder, Int32 iCount,
            out Int16 sMinimum, out Int16 sMaximum, BackgroundWorker cBackgroundWorker)
        {
            Int16 sData;
            // 32767 and -32768 are the Int16 limits, used as the starting extremes.
            Int16 sM = 32767;
            Int16 sN = -32768;
            Int64 i1 = binaryReader.BaseStream.Position;

            for (Int32 i = 0; i < iCount; i++)
            {
                sData = ReadEndianInt16(binaryReader, eByteOrder);
                if (sData < sM)
                {
                    sM = sData;
                }
                if (sData > sN)
                {
                    sN = sData;
                }
                BackgroundWorkerx.ReportProgress(cBackgroundWorker, i, iCount, Resources.zFileIO_Binary_GetDataRange);
            }
            binaryReader.BaseStream.Position = i1;
            sMinimum = sM;
            sMaximum = sN;
            // Widening both operands to Int32 keeps the full span: 32767 - (-32768) = 65535.
            return ((Int32)sN - (Int32)sM);
        }

        /// <summary>
        /// Single-precision counterpart of GetDataRangeDouble: the same seed-then-rewind scheme,
        /// four bytes per item, and NaN handled through Math.Min and Math.Max in the same way.
        /// </summary>
        public static Single GetDataRangeSingle(BinaryReader binaryReader, FileLayout.EByteOrder eByteOrder, Int32 iCount,
            out Single fMinimum, out Single fMaximum, BackgroundWorker cBackgroundWorker)
        {
            Single fData;
            Single dM = 0.0f;
            Single dN = 0.0f;
            Int64 i1 = binaryReader.BaseStream.Position;

            // Seed read followed by a rewind, as in the Double version; the loop then reads this
            // first value again.
            fData = ReadEndianSingle(binaryReader, eByteOrder);
            dM = fData;
            dN = fData;
            binaryReader.BaseStream.Position = i1;

            for (Int32 i = 0; i < iCount; i++)
            {
                fData = ReadEndianSingle(binaryReader, eByteOrder);
                dM = Math.Min(dM, fData);
                dN = Math.Max(dN, fData);
                BackgroundWorkerx.ReportProgress(cBackgroundWorker, i, iCount, Resources.zFileIO_Binary_GetDataRange);
            }
            binaryReader.BaseStream.Position = i1;
            fMinimum = dM;
            fMaximum = dN;
            // The difference is computed in Single, so it carries float rounding; values 0.5 and
            // 3.0 give a range of 2.5.
            return (dN - dM);
        }

        /// <summary>
        /// Unsigned 32-bit scan through ReadEndianUInt32; the minimum starts at UInt32.MaxValue and
        /// the maximum at 0.
        /// </summary>
        public static UInt32 GetDataRangeUInteger(BinaryReader binaryReader, FileLayout.EByteOrder eByteOrder, Int32 iCount,
            out UInt32 uiMinimum, out UInt32 uiMaximum, BackgroundWorker cBackgroundWorker)
        {
            UInt32 uiData;
            UInt32 uiM = UInt32.MaxValue;
            UInt32 uiN = 0;
            Int64 i1 = binaryReader.BaseStream.Position;

            for (Int32 i = 0; i < iCount; i++)
            {
                uiData = ReadEndianUInt32(binaryReader, eByteOrder);
                if (uiData < uiM)
                {
                    uiM = uiData;
                }
                if (uiData > uiN)
                {
                    uiN = uiData;
                }
                BackgroundWorkerx.ReportProgress(cBackgroundWorker, i, iCount, Resources.zFileIO_Binary_GetDataRange);
            }
            binaryReader.BaseStream.Position = i1;
            uiMinimum = uiM;
            uiMaximum = uiN;
            // Subtracts in Int64 and then casts back; once an item has been read the maximum is at
            // least the minimum, so the difference fits in UInt32: 4,000,000,000 and 1 give
            // 3,999,999,999.
            return (UInt32)((Int64)uiN - (Int64)uiM);
        }

        /// <summary>
        /// Unsigned 64-bit scan through ReadEndianUInt64; the minimum starts at UInt64.MaxValue and
        /// the maximum at 0.
        /// </summary>
        public static UInt64 GetDataRangeULong(BinaryReader binaryReader, FileLayout.EByteOrder eByteOrder, Int32 iCount,
            out UInt64 ulMinimum, out UInt64 ulMaximum, BackgroundWorker cBackgroundWorker)
        {
            UInt64 ulData;
            UInt64 ulM = UInt64.MaxValue;
            UInt64 ulN = 0;
            Int64 i1 = binaryReader.BaseStream.Position;

            for (Int32 i = 0; i < iCount; i++)
            {
                ulData = ReadEndianUInt64(binaryReader, eByteOrder);
                if (ulData < ulM)
                {
                    ulM = ulData;
                }
                if (ulData > ulN)
                {
                    ulN = ulData;
                }
                BackgroundWorkerx.ReportProgress(cBackgroundWorker, i, iCount, Resources.zFileIO_Binary_GetDataRange);
            }
            binaryReader.BaseStream.Position = i1;
            ulMinimum = ulM;
            ulMaximum = ulN;
            // The subtraction stays in UInt64; values 10 and 250 give 240.
            return (ulN - ulM);
        }

        /// <summary>
        /// Unsigned 16-bit scan through ReadEndianUInt16; it returns Int32 like the other narrow
        /// types.
        /// </summary>
        public static Int32 GetDataRangeUShort(BinaryReader binaryReader, FileLayout.EByteOrder eByteOrder, Int32 iCount,
            out UInt16 usMinimum, out UInt16 usMaximum, BackgroundWorker cBackgroundWorker)
        {
            UInt16 usData;
            UInt16 usM = UInt16.MaxValue;
            UInt16 usN = 0;
            Int64 i1 = binaryReader.BaseStream.Position;

            for (Int32 i = 0; i < iCount; i++)
            {
                usData = ReadEndianUInt16(binaryReader, eByteOrder);
                if (usData < usM)
                {
                    usM = usData;
                }
                if (usData > usN)
                {
                    usN = usData;
                }
                BackgroundWorkerx.ReportProgress(cBackgroundWorker, i, iCount, Resources.zFileIO_Binary_GetDataRange);
            }
            binaryReader.BaseStream.Position = i1;
            usMinimum = usM;
            usMaximum = usN;
            // Example: values 0 and 65535 give a range of 65535, held in Int32.
            return ((Int32)usN - (Int32)usM);
        }

        #endregion
        //-------------------------------------------------------------------------------------------
        #region Read Big Endian

        public static Double ReadBigEndianDouble(BinaryReader binaryReader)
        {
            Byte[] a = binaryReader.ReadBytes(8);
            Array.Reverse(a);
            return BitConverter.ToDouble(a, 0);
        }

        /// <summary>
        /// Example: stored bytes 00 01 become 01 00 after reversal and decode to 1.
        /// </summary>
        public static Int16 ReadBigEndianInt16(BinaryReader binaryReader)
        {
            Byte[] a = binaryReader.ReadBytes(2);
            Array.Reverse(a);
            return BitConverter.ToInt16(a, 0);
        }

        /// <summary>
        /// Example: stored bytes 00 00 01 02 reverse to 02 01 00 00 and decode to 258.
        /// </summary>
        public static Int32 ReadBigEndianInt32(BinaryReader binaryReader)
        {
            Byte[] a = binaryReader.ReadBytes(4);
            Array.Reverse(a);
            return BitConverter.ToInt32(a, 0);
        }

        /// <summary>
        /// The eight bytes are reversed as one block, so the first byte in the file becomes the
        /// most significant byte of the result.
        /// </summary>
        public static Int64 ReadBigEndianInt64(BinaryReader binaryReader)
        {
            Byte[] a = binaryReader.ReadBytes(8);
            Array.Reverse(a);
            return BitConverter.ToInt64(a, 0);
        }

        /// <summary>
        /// Float bits are reversed just like an integer's; the value is interpreted only after
        /// reversal, through the IEEE 754 single layout.
        /// </summary>
        public static Single ReadBigEndianSingle(BinaryReader binaryReader)
        {
            Byte[] a = binaryReader.ReadBytes(4);
            Array.Reverse(a);
            return BitConverter.ToSingle(a, 0);
        }

        /// <summary>
        /// Example: stored FF 00 reverses to 00 FF and decodes to 65280.
        /// </summary>
        public static UInt16 ReadBigEndianUInt16(BinaryReader binaryReader)
        {
            Byte[] a = binaryReader.ReadBytes(2);
            Array.Reverse(a);
            return BitConverter.ToUInt16(a, 0);
        }

        /// <summary>
        /// Example: stored 00 00 00 FF reverses to FF 00 00 00 and decodes to 255.
        /// </summary>
        public static UInt32 ReadBigEndianUInt32(BinaryReader binaryReader)
        {
            Byte[] a = binaryReader.ReadBytes(4);
            Array.Reverse(a);
            return BitConverter.ToUInt32(a, 0);
        }

        /// <summary>
        /// Unsigned 64-bit counterpart of ReadBigEndianInt64, with the same eight-byte reversal.
        /// </summary>
        public static UInt64 ReadBigEndianUInt64(BinaryReader binaryReader)
        {
            Byte[] a = binaryReader.ReadBytes(8);
            Array.Reverse(a);
            return BitConverter.ToUInt64(a, 0);
        }

        #endregion
        //-------------------------------------------------------------------------------------------
        #region Read Endian

        public static Double ReadEndianDouble(BinaryReader binaryReader, FileLayout.EByteOrder eByteOrder)
        {
            // Any byte order other than Intel (little-endian) is read as big-endian.
            if (eByteOrder == FileLayout.EByteOrder.Intel)
            {
                // BinaryReader always reads little-endian, so the native call matches
                // EByteOrder.Intel with no reversal.
                return binaryReader.ReadDouble();
            }
            return ReadBigEndianDouble(binaryReader);
        }

        /// <summary>
        /// Two-byte signed dispatch used by GetDataRangeShort; data must be read with the same
        /// EByteOrder value that was used to write it.
        /// </summary>
        public static Int16 ReadEndianInt16(BinaryReader binaryReader, FileLayout.EByteOrder eByteOrder)
        {
            if (eByteOrder == FileLayout.EByteOrder.Intel)
            {
                return binaryReader.ReadInt16();
            }
            return ReadBigEndianInt16(binaryReader);
        }

        /// <summary>
        /// Four-byte signed dispatch used by GetDataRangeInteger.
        /// </summary>
        public static Int32 ReadEndianInt32(BinaryReader binaryReader, FileLayout.EByteOrder eByteOrder)
        {
            if (eByteOrder == FileLayout.EByteOrder.Intel)
            {
                return binaryReader.ReadInt32();
            }
            return ReadBigEndianInt32(binaryReader);
        }

        /// <summary>
        /// Eight-byte signed dispatch used by GetDataRangeLong.
        /// </summary>
        public static Int64 ReadEndianInt64(BinaryReader binaryReader, FileLayout.EByteOrder eByteOrder)
        {
            if (eByteOrder == FileLayout.EByteOrder.Intel)
            {
                return binaryReader.ReadInt64();
            }
            return ReadBigEndianInt64(binaryReader);
        }

        /// <summary>
        /// Four-byte float dispatch used by GetDataRangeSingle, both for its seed read and in its
        /// loop.
        /// </summary>
        public static Single ReadEndianSingle(BinaryReader binaryReader, FileLayout.EByteOrder eByteOrder)
        {
            if (eByteOrder == FileLayout.EByteOrder.Intel)
            {
                return binaryReader.ReadSingle();
            }
            return ReadBigEndianSingle(binaryReader);
        }

        /// <summary>
        /// Two-byte unsigned dispatch used by GetDataRangeUShort.
        /// </summary>
        public static UInt16 ReadEndianUInt16(BinaryReader binaryReader, FileLayout.EByteOrder eByteOrder)
        {
            if (eByteOrder == FileLayout.EByteOrder.Intel)
            {
                return binaryReader.ReadUInt16();
            }
            return ReadBigEndianUInt16(binaryReader);
        }

        /// <summary>
        /// Four-byte unsigned dispatch used by GetDataRangeUInteger.
        /// </summary>
        public static UInt32 ReadEndianUInt32(BinaryReader binaryReader, FileLayout.EByteOrder eByteOrder)
        {
            if (eByteOrder == FileLayout.EByteOrder.Intel)
            {
                return binaryReader.ReadUInt32();
            }
            return ReadBigEndianUInt32(binaryReader);
        }

        /// <summary>
        /// Eight-byte unsigned dispatch used by GetDataRangeULong.
        /// </summary>
        public static UInt64 ReadEndianUInt64(BinaryReader binaryReader, FileLayout.EByteOrder eByteOrder)
        {
            if (eByteOrder == FileLayout.EByteOrder.Intel)
            {
                return binaryReader.ReadUInt64();
            }
            return ReadBigEndianUInt64(binaryReader);
        }

        #endregion
        //-------------------------------------------------------------------------------------------
        #region Read Array

        public static void ReadArray(BinaryReader binaryReader, Int16[] array)
        {
            // Fills the caller's array in place with little-endian values, one per element, so the
            // array's length sets how many bytes are consumed: a 10-element Int16 array reads 20
            // bytes. There is no byte-order parameter, and an empty array reads nothing.
            for (Int32 i = 0; i < array.Length; i++)
            {
                array[i] = binaryReader.ReadInt16();
            }
        }

        /// <summary>
        /// UInt16 version: two little-endian bytes per element, the layout that
        /// WriteArray(UInt16[]) produces.
        /// </summary>
        public static void ReadArray(BinaryReader binaryReader, UInt16[] array)
        {
            for (Int32 i = 0; i < array.Length; i++)
            {
                array[i] = binaryReader.ReadUInt16();
            }
        }

        /// <summary>
        /// Int32 version: four bytes per element, mirroring WriteArray for the same type.
        /// </summary>
        public static void ReadArray(BinaryReader binaryReader, Int32[] array)
        {
            for (Int32 i = 0; i < array.Length; i++)
            {
                array[i] = binaryReader.ReadInt32();
            }
        }

        /// <summary>
        /// UInt32 version: four bytes per element.
        /// </summary>
        public static void ReadArray(BinaryReader binaryReader, UInt32[] array)
        {
            for (Int32 i = 0; i < array.Length; i++)
            {
                array[i] = binaryReader.ReadUInt32();
            }
        }

        /// <summary>
        /// Int64 version: eight bytes per element.
        /// </summary>
        public static void ReadArray(BinaryReader binaryReader, Int64[] array)
        {
            for (Int32 i = 0; i < array.Length; i++)
            {
                array[i] = binaryReader.ReadInt64();
            }
        }

        /// <summary>
        /// UInt64 version: eight bytes per element.
        /// </summary>
        public static void ReadArray(BinaryReader binaryReader, UInt64[] array)
        {
            for (Int32 i = 0; i < array.Length; i++)
            {
                array[i] = binaryReader.ReadUInt64();
            }
        }

        #endregion
        //-------------------------------------------------------------------------------------------
        #region Read Misc

        public static Boolean ReadBool(BinaryReader binaryReader)
        {
            // A boolean is stored as a four-byte Int32, matching WriteBool; zero is false and any
            // other value, not just 1, is true.
            if (binaryReader.ReadInt32() == 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Reads the Int32 that WriteColor(Color) writes with ToArgb; FromArgb treats it as
        /// 0xAARRGGBB, so the little-endian bytes on disk run blue, green, red, alpha.
        /// </summary>
        public static Color ReadColor(BinaryReader binaryReader)
        {
            return Color.FromArgb(binaryReader.ReadInt32());
        }

        public static void ReadPadding(BinaryReader binaryReader, Int64 count)
        {
            // Zero or negative counts leave the position unchanged.
            if (count < 1)
            {
                return;
            }
            // The Int64 count is narrowed to int for ReadBytes, and the returned bytes are
            // discarded, so this only advances the position (by fewer bytes if the stream ends
            // first).
            binaryReader.ReadBytes((int)count);
        }

        public static String ReadString(BinaryReader binaryReader, Int32 iLength)
        {
            // A non-positive length returns an empty string without touching the stream.
            if (iLength < 1)
            {
                return String.Empty;
            }
            // Exactly iLength bytes are requested, so a fixed-width field written by
            // WriteString(value, length) reads back with the same length; how its zero padding is
            // treated is left to Stringx.FromByteArray.
            return Stringx.FromByteArray(binaryReader.ReadBytes(iLength));
        }

        #endregion
        //-------------------------------------------------------------------------------------------
        #region Read Text File

        /// <summary>
        /// This method advances to the next line of a text file
        /// </summary>
        /// <param name="binaryReader"></param>
        /// <param name="lLength"></param>
        public static void AdvanceToNextLine(BinaryReader binaryReader, Int64 lLength)
        {
            // Reads forward past the rest of the current line and its run of CR/LF delimiters,
            // leaving the position on the first byte of the next line. Example on a, b, CR, LF, c
            // from position 0: a and b pass; CR is a delimiter whose peeked follower LF is also
            // one, so the loop goes on; LF's follower c is not, so the loop stops with c next.
            // Several blank lines in a row are skipped together.
            while (binaryReader.BaseStream.Position < lLength)
            {
                Byte bData = binaryReader.ReadByte();

                // Skip over the line delimiters
                if (IsByteALineDelimiter(bData))
                {
                    // At the bound there is no follower to peek, so the scan stops right after the
                    // last delimiter.
                    if (IsEOF(binaryReader, lLength))
                    {
                        break;
                    }
                    // The peeked byte replaces bData, so the ASCII test below judges the follower,
                    // not the delimiter.
                    bData = binaryReader.ReadByte();
                    // Back up one byte
                    binaryReader.BaseStream.Position -= 1;
                    // When the follower is not a delimiter, the backed-up position already points
                    // at it, which is the start of the next line.
                    if (!IsByteALineDelimiter(bData))
                    {
                        break;
                    }
                }

                // Stop at the first non-ASCII byte
                if (!IsByteASCII(bData))
                {
                    // Back up one byte
                    binaryReader.BaseStream.Position -= 1;
                    // A non-ASCII byte ends the scan with the position back on that byte, so the
                    // text scan does not run on into binary data.
                    break;
                }
            }
        }

        /// <summary>
        /// Opens the file read-only with shared read access and counts the bytes between CR or LF
        /// delimiters, returning the longest run. In CR LF files the LF ends an empty run, which
        /// cannot raise the maximum. Any exception is passed to ErrorManager.SetError and the
        /// result is 0.
        /// </summary>
        public static Int32 GetLongestLineLength(String zFilespec)
        {
            Int32 iLineLength = 0;
            Int32 iMax = 0;
            FileStream fs = null;
            try
            {
                // Open the file
                fs = File.Open(zFilespec, FileMode.Open, FileAccess.Read, FileShare.Read);
                // The length is read before the stream is wrapped and sets the loop bound, so
                // exactly that many bytes are read.
                Int64 maxLength = fs.Length;
                using (BinaryReader binaryReader = new BinaryReader(fs, Encoding.ASCII))
                {
                    // Ownership passes to the BinaryReader here: disposing the reader at the end
                    // of the using block closes the stream, and clearing fs keeps the finally
                    // block from disposing it a second time.
                    fs = null;
                    // Read each byte in the file
                    for (Int32 i = 0; i < maxLength; i++)
                    {
                        if (IsByteALineDelimiter(binaryReader.ReadByte()))
                        {
                            if (iLineLength > iMax)
                            {
                                iMax = iLineLength;
                            }
                            // Each delimiter resets the current run after it has been compared
                            // with the maximum.
                            iLineLength = 0;
                        }
                        else
                        {
                            iLineLength += 1;
                        }
                    }
                }
                return iMax;
            }
            catch (Exception e)
            {
                // A failure here, including a missing file, returns 0, the same value that an
                // empty file gives, so the result alone does not separate the two cases.
                ErrorManager.SetError(Resources.z_File_Error_Read, e);
                return 0;
            }
            finally
            {
                // fs is non-null here only if the failure came after File.Open and before the
                // reader took ownership of the stream.
                if (fs != null)
                {
                    fs.Dispose();
                }
            }
        }

        /// <summary>
        /// This method returns the number of lines in a text file
        /// </summary>
        /// <param name="zFilespec"></param>
        /// <returns></returns>
        public static Int32 GetTextFileLineCount(String zFilespec)
        {
            // Opens the file the same way as GetLongestLineLength and passes the count to the
            // reader overload, with the file length as the bound; failures go to
            // ErrorManager.SetError and give 0.
            Int32 iLineCount = 0;
            FileStream fs = null;
            try
            {
                // Open the file
                fs = File.Open(zFilespec, FileMode.Open, FileAccess.Read, FileShare.Read);
                Int64 lFileLength = fs.Length;
                using (BinaryReader binaryReader = new BinaryReader(fs, Encoding.ASCII))
                {
                    // Same hand-off of stream ownership to the reader as in GetLongestLineLength.
                    fs = null;
                    iLineCount = GetTextFileLineCount(binaryReader, lFileLength);
                }
                return iLineCount;
            }
            catch (Exception e)
            {
                ErrorManager.SetError(Resources.z_File_Error_Read, e);
                return 0;
            }
            finally
            {
                if (fs != null)
                {
                    fs.Dispose();
                }
            }
        }

        /// <summary>
        /// This method returns the number of lines in a text file
        /// </summary>
        /// <param name="binaryReader"></param>
        /// <param name="lLength"></param>
        /// <returns></returns>
        public static Int32 GetTextFileLineCount(BinaryReader binaryReader, Int64 lLength)
        {
            // Counts CRs and LFs separately and returns the larger count, so CR LF, LF-only and
            // CR-only files each count one per delimiter: three CR LF lines give 3 and 3 and
            // return 3, and three LF lines give 0 and 3 and return 3.
            Int32 iLineCount0 = 0;
            Int32 iLineCount1 = 0;

            // Rewind the text file to the beginning
            binaryReader.BaseStream.Position = 0;

            // Scan the file for line delimiters
            for (Int32 i = 0; i < lLength; i++)
            {
                // lLength bounds the loop from position 0, so ReadByte throws EndOfStreamException
                // if lLength is larger than the data in the stream.
                Byte bData = binaryReader.ReadByte();
                if (bData == CR)
                {
                    iLineCount0 += 1;
                }
                if (bData == LF)
                {
                    iLineCount1 += 1;
                }
            }

            // Rewind the text file to the beginning
            binaryReader.BaseStream.Position = 0;

            // On a tie the CR count is returned, which is the same number.
            if (iLineCount0 >= iLineCount1)
            {
                return iLineCount0;
            }
            return iLineCount1;
        }

        /// <summary>
        /// This method returns a string from the binary file stream
        /// </summary>
        /// <param name="binaryReader"></param>
        /// <param name="lLength"></param>
        /// <returns></returns>
        public static String GetTextInWhiteSpace(BinaryReader binaryReader, Int64 lLength)
        {
            // Read up to 1024 bytes into the read buffer
            // until a delimiter is found
            Byte bData;
            // Reads one whitespace-delimited token of ASCII. After the first token byte, a CR, LF,
            // VT or FF is consumed and ends the token, a TAB or space ends it but is left unread,
            // and a non-ASCII byte ends it and is also left unread. Example: on two spaces, A, B,
            // space, C it returns the token AB with the position on the space before C.
            Int32 i;
            // Stays true until the first non-whitespace byte, so a token never starts with
            // whitespace, and line endings met before any token are skipped as well.
            Boolean bLeadingWS = true;
            // A fixed 1024-byte buffer whose tail is pre-filled with spaces; those spaces are part
            // of the array later handed to Stringx.FromByteArray.
            Byte[] inBuf = new Byte[1024];
            // Index 0 changes only when a byte is stored, and IsByteASCII rejects 0, so a 0 still
            // here reliably means that nothing was stored.
            inBuf[0] = 0;
            for (i = 1; i < 1024; i++)
            {
                inBuf[i] = 32; // Space Character
            }
            i = 0;
            while (binaryReader.BaseStream.Position < lLength)
            {
                bData = binaryReader.ReadByte();

                if (bLeadingWS)
                {
                    if (IsByteAWhiteSpace(bData))
                    {
                        // Ignore leading whitespace
                        continue;
                    }
                    // The first token byte falls through to the checks below in the same
                    // iteration.
                    bLeadingWS = false;
                }
                // CR or LF
                if (IsByteAWhiteSpaceCtrl(bData))
                {
                    // The ending byte is consumed here, unlike in the TAB and space case, so the
                    // next call starts past the line ending.
                    break;
                }
                // TAB or space char
                if (IsByteATabOrSpace(bData))
                {
                    // Back up one byte
                    binaryReader.BaseStream.Position -= 1;
                    break;
                }
                // Check for ASCII characters
                if (IsByteASCII(bData))
                {
                    // Whitespace has been handled above, so only bytes 0x21 to 0x7E reach this
                    // store.
                    inBuf[i] = bData;
                    // After 1024 stored bytes the loop stops even in the middle of a token, and
                    // the rest of that token is left for the next call.
                    if (++i == 1024)
                    {
                        break;
                    }
                }
                else
                {
                    // Back up one byte
                    binaryReader.BaseStream.Position -= 1;
                    break;
                }
            }

            // Nothing is stored when only whitespace remains before lLength, or when the first
            // non-whitespace byte is not ASCII.
            if (inBuf[0] == 0)
            {
                // Nothing read, return an empty string
                return String.Empty;
            }

            // The whole buffer, padding spaces included, is passed on; any trimming is up to
            // Stringx.FromByteArray.
            return Stringx.FromByteArray(inBuf);
        }

        /// <summary>
        /// This method returns a Text Line from the binary file stream
        /// </summary>
        /// <param name="binaryReader"></param>
        /// <param name="lLength"></param>
        /// <returns></returns>
        public static String GetTextLine(BinaryReader binaryReader, Int64 lLength)
        {
            // Read up to 1024 bytes into the read buffer
            // until a delimiter is found
            Byte bData;
            // Reads the rest of the current line into a 1024-byte buffer, stopping at CR, LF or CR
            // LF (consumed through IsEndOfLine), at lLength, after 1024 bytes, or before a
            // non-ASCII byte, which is left unread. Leading spaces and tabs are kept, because
            // IsByteASCII accepts them. Example: on H, I, CR, LF, X it returns HI with the
            // position on X.
            Int32 i;
            // Same buffer convention as GetTextInWhiteSpace: a 0 at index 0 marks an empty read,
            // and the tail holds spaces.
            Byte[] inBuf = new Byte[1024];
            inBuf[0] = 0;
            for (i = 1; i < 1024; i++)
            {
                inBuf[i] = 32; // Space Character
            }
            i = 0;
            while (binaryReader.BaseStream.Position < lLength)
            {
                bData = binaryReader.ReadByte();
                // IsEndOfLine may read one more byte to absorb the LF of a CR LF pair, so this
                // call can move the position forward by two.
                if (IsEndOfLine(bData, binaryReader, lLength))
                {
                    break;
                }
                if (IsByteASCII(bData))
                {
                    inBuf[i] = bData;
                    // Reaching 1024 stops in the middle of a line, and the remainder is left for
                    // the next call, which then starts part way through that line.
                    if (++i == 1024)
                    {
                        break;
                    }
                }
                else
                {
                    // Back up one byte
                    binaryReader.BaseStream.Position -= 1;
                    break;
                }
            }

            // A blank line gives an empty string, with its delimiter already consumed.
            if (inBuf[0] == 0)
            {
                // Nothing read, return an empty string
                return String.Empty;
            }
            return Stringx.FromByteArray(inBuf);
        }

        /// <summary>
        /// Only CR and LF count here; VT and FF are not line delimiters, although
        /// IsByteAWhiteSpaceCtrl accepts them.
        /// </summary>
        public static Boolean IsByteALineDelimiter(Byte value)
        {
            if (value == LF || value == CR)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Accepts the five control bytes TAB, LF, VT, FF and CR plus printable 0x20 to 0x7E; NUL,
        /// the other control bytes, 0x7F and every byte from 0x80 up are rejected, which is where
        /// the text readers stop in a mixed file.
        /// </summary>
        public static Boolean IsByteASCII(Byte value)
        {
            if (value == TAB)
            {
                return true;
            }
            if (value == LF)
            {
                return true;
            }
            if (value == VT)
            {
                return true;
            }
            if (value == FF)
            {
                return true;
            }
            if (value == CR)
            {
                return true;
            }
            if (value >= SPC && value <= TILDE)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// This method determines if a Byte is a Space Char or a TAB
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static Boolean IsByteATabOrSpace(Byte value)
        {
            // GetTextInWhiteSpace uses this to find separators that end a token but stay in the
            // stream for the next call.
            if (value == TAB)
            {
                return true;
            }
            if (value == SPC)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// This method determines if a Byte is a White Space Character
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static Boolean IsByteAWhiteSpace(Byte value)
        {
            // TAB through CR is 0x09 to 0x0D, covering TAB, LF, VT, FF and CR, plus space at 0x20;
            // SkipOverWhiteSpace and the leading skip in GetTextInWhiteSpace use this set.
            if ((value >= TAB && value <= CR) || value == SPC)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// This method determines if a Byte is a White Space Control Character
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static Boolean IsByteAWhiteSpaceCtrl(Byte value)
        {
            // LF through CR is 0x0A to 0x0D, that is LF, VT, FF and CR, so VT and FF also end a
            // token in GetTextInWhiteSpace; TAB is excluded.
            if (value >= LF && value <= CR)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// This method determines if a Byte matches any of the end of line delimiters
        /// </summary>
        /// <param name="value"></param>
        /// <param name="binaryReader"></param>
        /// <param name="lLength"></param>
        /// <returns></returns>
        public static Boolean IsEndOfLine(Byte value, BinaryReader binaryReader, Int64 lLength)
        {
            // A lone LF is a complete line ending; nothing further is read.
            if (value == LF)
            {
                return true;
            }
            // A CR ends the line whatever follows; the next byte is peeked only so that a CR LF
            // pair is consumed as one ending. For CR, LF, X the LF is consumed and the position
            // lands on X; for CR, X the X is read and backed up, so the position again lands on X.
            if (value == CR)
            {
                // At the bound there is no follower to check, so the CR alone ends the line.
                if (IsEOF(binaryReader, lLength))
                {
                    return true;
                }
                value = binaryReader.ReadByte();
                if (value == LF)
                {
                    return true;
                }
                // Back up a byte
                binaryReader.BaseStream.Position -= 1;
                return true;
            }
            return false;
        }

        /// <summary>
        /// This method reads a file specification and examines the contents to see if the file
        /// contents are ASCII
        /// </summary>
        /// <param name="zFilespec"></param>
        /// <returns></returns>
        public static Boolean IsFileASCII(String zFilespec)
        {
            // Opens the file read-only with shared read and passes the scan to the reader
            // overload; failures go to ErrorManager.SetError and return false, so an unreadable
            // file and a non-ASCII file give the same result.
            Boolean bValue = false;
            FileStream fs = null;
            try
            {
                // Open the file
                fs = File.Open(zFilespec, FileMode.Open, FileAccess.Read, FileShare.Read);
                using (BinaryReader binaryReader = new BinaryReader(fs, Encoding.ASCII))
                {
                    // Same hand-off of stream ownership to the reader as in GetLongestLineLength.
                    fs = null;
                    bValue = IsFileASCII(binaryReader);
                }
                return bValue;
            }
            catch (Exception e)
            {
                ErrorManager.SetError(Resources.z_File_Error_Read, e);
                return false;
            }
            finally
            {
                if (fs != null)
                {
                    fs.Dispose();
                }
            }
        }

        /// <summary>
        /// This method reads a file specification and examines the contents to see if the file
        /// contents are ASCII
        /// </summary>
        /// <param name="binaryReader"></param>
        /// <returns></returns>
        public static Boolean IsFileASCII(BinaryReader binaryReader)
        {
            // Uses the stream's full Length rather than a caller bound, and scans from position 0
            // wherever the reader was; an empty stream counts as ASCII. Both exits leave the
            // position at 0, ready for a text reader.
            Int64 lLength = binaryReader.BaseStream.Length;

            // Rewind the text file to the beginning
            binaryReader.BaseStream.Position = 0;

            // Scan the file for non-ASCII data bytes
            for (Int32 i = 0; i < lLength; i++)
            {
                // Check for ASCII characters
                if (!IsByteASCII(binaryReader.ReadByte()))
                {
                    // Rewind the text file
                    binaryReader.BaseStream.Position = 0;
                    // Returns at the first non-ASCII byte, so a binary file is usually rejected
                    // without being read to the end.
                    return false;
                }
            }

            // Rewind the text file to the beginning
            binaryReader.BaseStream.Position = 0;
            return true;
        }

        /// <summary>
        /// This method skips over the end of line delimiters
        /// </summary>
        /// <param name="binaryReader"></param>
        /// <param name="lLength"></param>
        public static void SkipOverEOLDelimiters(BinaryReader binaryReader, Int64 lLength)
        {
            // Consumes a run of CR and LF bytes of any length and order, leaving the position on
            // the first other byte; if the run reaches lLength, the loop ends at the bound with no
            // back-up.
            while (binaryReader.BaseStream.Position < lLength)
            {
                if (!IsByteALineDelimiter(binaryReader.ReadByte()))
                {
                    // Back up one byte
                    binaryReader.BaseStream.Position -= 1;
                    return;
                }
            }
        }

        /// <summary>
        /// This method skips over the White Space characters in a binary text file
        /// </summary>
        /// <param name="binaryReader"></param>
        /// <param name="lLength"></param>
        public static void SkipOverWhiteSpace(BinaryReader binaryReader, Int64 lLength)
        {
            // Same pattern with the wider whitespace set (TAB through CR, and space), so it also
            // crosses line endings: a mix of spaces, CRs, LFs and tabs is skipped in one call.
            while (binaryReader.BaseStream.Position < lLength)
            {
                if (!IsByteAWhiteSpace(binaryReader.ReadByte()))
                {
                    // Back up one byte
                    binaryReader.BaseStream.Position -= 1;
                    return;
                }
            }
        }

        #endregion

        #endregion
        //-------------------------------------------------------------------------------------------
        #region Write

        #region Write Color

        public static void WriteABGR32(BinaryWriter binaryWriter, ColorComponents.EColorComponent eColorPlane, Byte value)
        {
            // Writes one 4-byte pixel in A, B, G, R order that carries a single plane: the chosen
            // plane gets value, the other colour slots get 0, and alpha gets 255. The Alpha plane
            // puts value in the alpha slot with zero colour, and Grayscale or any plane without
            // its own case copies value into all three colour slots. Example: Green with 128
            // writes 255, 0, 128, 0.
            switch (eColorPlane)
            {
                case ColorComponents.EColorComponent.Alpha:
                    binaryWriter.Write(value);
                    binaryWriter.Write((Byte)0);
                    binaryWriter.Write((Byte)0);
                    binaryWriter.Write((Byte)0);
                    break;

                case ColorComponents.EColorComponent.Blue:
                    binaryWriter.Write((Byte)255);
                    binaryWriter.Write(value);
                    binaryWriter.Write((Byte)0);
                    binaryWriter.Write((Byte)0);
                    break;

                case ColorComponents.EColorComponent.Grayscale:
                default:
                    binaryWriter.Write((Byte)255);
                    binaryWriter.Write(value);
                    binaryWriter.Write(value);
                    binaryWriter.Write(value);
                    break;

                case ColorComponents.EColorComponent.Green:
                    binaryWriter.Write((Byte)255);
                    binaryWriter.Write((Byte)0);
                    binaryWriter.Write(value);
                    binaryWriter.Write((Byte)0);
                    break;

                case ColorComponents.EColorComponent.Red:
                    binaryWriter.Write((Byte)255);
                    binaryWriter.Write((Byte)0);
                    binaryWriter.Write((Byte)0);
                    binaryWriter.Write(value);
                    break;
            }
        }

        /// <summary>
        /// Same scheme in A, R, G, B order, so Red lands in the second byte and Blue in the last:
        /// Blue with 200 writes 255, 0, 0, 200.
        /// </summary>
        public static void WriteARGB32(BinaryWriter binaryWriter, ColorComponents.EColorComponent eColorPlane, Byte value)
        {
            switch (eColorPlane)
            {
                case ColorComponents.EColorComponent.Alpha:
                    binaryWriter.Write(value);
                    binaryWriter.Write((Byte)0);
                    binaryWriter.Write((Byte)0);
                    binaryWriter.Write((Byte)0);
                    break;

                case ColorComponents.EColorComponent.Blue:
                    binaryWriter.Write((Byte)255);
                    binaryWriter.Write((Byte)0);
                    binaryWriter.Write((Byte)0);
                    binaryWriter.Write(value);
                    break;

                case ColorComponents.EColorComponent.Grayscale:
                default:
                    binaryWriter.Write((Byte)255);
                    binaryWriter.Write(value);
                    binaryWriter.Write(value);
                    binaryWriter.Write(value);
                    break;

                case ColorComponents.EColorComponent.Green:
                    binaryWriter.Write((Byte)255);
                    binaryWriter.Write((Byte)0);
                    binaryWriter.Write(value);
                    binaryWriter.Write((Byte)0);
                    break;

                case ColorComponents.EColorComponent.Red:
                    binaryWriter.Write((Byte)255);
                    binaryWriter.Write(value);
                    binaryWriter.Write((Byte)0);
                    binaryWriter.Write((Byte)0);
                    break;
            }
        }

        /// <summary>
        /// Three-byte B, G, R pixel with no alpha slot; planes without a case of their own, Alpha
        /// included, take the default branch and fill all three bytes with value.
        /// </summary>
        public static void WriteBGR24(BinaryWriter binaryWriter, ColorComponents.EColorComponent eColorPlane, Byte value)
        {
            switch (eColorPlane)
            {
                case ColorComponents.EColorComponent.Blue:
                    binaryWriter.Write(value);
                    binaryWriter.Write((Byte)0);
                    binaryWriter.Write((Byte)0);
                    break;

                case ColorComponents.EColorComponent.Grayscale:
                default:
                    binaryWriter.Write(value);
                    binaryWriter.Write(value);
                    binaryWriter.Write(value);
                    break;

                case ColorComponents.EColorComponent.Green:
                    binaryWriter.Write((Byte)0);
                    binaryWriter.Write(value);
                    binaryWriter.Write((Byte)0);
                    break;

                case ColorComponents.EColorComponent.Red:
                    binaryWriter.Write((Byte)0);
                    binaryWriter.Write((Byte)0);
                    binaryWriter.Write(value);
                    break;
            }
        }

        /// <summary>
        /// B, G, R, A order with alpha last: the Alpha plane writes three zeros and then value, and
        /// each colour plane ends with 255.
        /// </summary>
        public static void WriteBGRA32(BinaryWriter binaryWriter, ColorComponents.EColorComponent eColorPlane, Byte value)
        {
            switch (eColorPlane)
            {
                case ColorComponents.EColorComponent.Alpha:
                    binaryWriter.Write((Byte)0);
                    binaryWriter.Write((Byte)0);
                    binaryWriter.Write((Byte)0);
                    binaryWriter.Write(value);
                    break;

                case ColorComponents.EColorComponent.Blue:
                    binaryWriter.Write(value);
                    binaryWriter.Write((Byte)0);
                    binaryWriter.Write((Byte)0);
                    binaryWriter.Write((Byte)255);
                    break;

                case ColorComponents.EColorComponent.Grayscale:
                default:
                    binaryWriter.Write(value);
                    binaryWriter.Write(value);
                    binaryWriter.Write(value);
                    binaryWriter.Write((Byte)255);
                    break;

                case ColorComponents.EColorComponent.Green:
                    binaryWriter.Write((Byte)0);
                    binaryWriter.Write(value);
                    binaryWriter.Write((Byte)0);
                    binaryWriter.Write((Byte)255);
                    break;

                case ColorComponents.EColorComponent.Red:
                    binaryWriter.Write((Byte)0);
                    binaryWriter.Write((Byte)0);
                    binaryWriter.Write(value);
                    binaryWriter.Write((Byte)255);
                    break;
            }
        }

        /// <summary>
        /// Picks the pixel writer from the component order; RGB is also the default, so an order
        /// without a case is written as 3-byte RGB. The choice also sets the pixel size: 3 bytes
        /// for RGB and BGR, 4 for the orders with alpha.
        /// </summary>
        public static void WriteColor(BinaryWriter binaryWriter, Colorx.EColorComponentOrder eColorComponentOrder,
            ColorComponents.EColorComponent eColorPlane, Byte value)
        {
            switch (eColorComponentOrder)
            {
                case Colorx.EColorComponentOrder.RGB:
                default:
                    WriteRGB24(binaryWriter, eColorPlane, value);
                    break;

                case Colorx.EColorComponentOrder.BGR:
                    WriteBGR24(binaryWriter, eColorPlane, value);
                    break;

                case Colorx.EColorComponentOrder.ARGB:
                    WriteARGB32(binaryWriter, eColorPlane, value);
                    break;

                case Colorx.EColorComponentOrder.ABGR:
                    WriteABGR32(binaryWriter, eColorPlane, value);
                    break;

                case Colorx.EColorComponentOrder.RGBA:
                    WriteRGBA32(binaryWriter, eColorPlane, value);
                    break;

                case Colorx.EColorComponentOrder.BGRA:
                    WriteBGRA32(binaryWriter, eColorPlane, value);
                    break;
            }
        }

        /// <summary>
        /// R, G, B order: Red with 10 writes 10, 0, 0. Alpha has no case here and takes the default
        /// branch.
        /// </summary>
        public static void WriteRGB24(BinaryWriter binaryWriter, ColorComponents.EColorComponent eColorPlane, Byte value)
        {
            switch (eColorPlane)
            {
                case ColorComponents.EColorComponent.Red:
                    binaryWriter.Write(value);
                    binaryWriter.Write((Byte)0);
                    binaryWriter.Write((Byte)0);
                    break;

                case ColorComponents.EColorComponent.Grayscale:
                default:
                    binaryWriter.Write(value);
                    binaryWriter.Write(value);
                    binaryWriter.Write(value);
                    break;

                case ColorComponents.EColorComponent.Green:
                    binaryWriter.Write((Byte)0);
                    binaryWriter.Write(value);
                    binaryWriter.Write((Byte)0);
                    break;

                case ColorComponents.EColorComponent.Blue:
                    binaryWriter.Write((Byte)0);
                    binaryWriter.Write((Byte)0);
                    binaryWriter.Write(value);
                    break;
            }
        }

        /// <summary>
        /// R, G, B, A order with 255 in the trailing alpha byte for the colour planes; the Alpha
        /// plane writes 0, 0, 0 and then value.
        /// </summary>
        public static void WriteRGBA32(BinaryWriter binaryWriter, ColorComponents.EColorComponent eColorPlane, Byte value)
        {
            switch (eColorPlane)
            {
                case ColorComponents.EColorComponent.Alpha:
                    binaryWriter.Write((Byte)0);
                    binaryWriter.Write((Byte)0);
                    binaryWriter.Write((Byte)0);
                    binaryWriter.Write(value);
                    break;

                case ColorComponents.EColorComponent.Red:
                    binaryWriter.Write(value);
                    binaryWriter.Write((Byte)0);
                    binaryWriter.Write((Byte)0);
                    binaryWriter.Write((Byte)255);
                    break;

                case ColorComponents.EColorComponent.Grayscale:
                default:
                    binaryWriter.Write(value);
                    binaryWriter.Write(value);
                    binaryWriter.Write(value);
                    binaryWriter.Write((Byte)255);
                    break;

                case ColorComponents.EColorComponent.Green:
                    binaryWriter.Write((Byte)0);
                    binaryWriter.Write(value);
                    binaryWriter.Write((Byte)0);
                    binaryWriter.Write((Byte)255);
                    break;

                case ColorComponents.EColorComponent.Blue:
                    binaryWriter.Write((Byte)0);
                    binaryWriter.Write((Byte)0);
                    binaryWriter.Write(value);
                    binaryWriter.Write((Byte)255);
                    break;
            }
        }

        /// <summary>
        /// Floating-point counterpart of WriteABGR32: four Singles (16 bytes) in A, B, G, R order,
        /// each written through WriteEndianSingle so the byte order applies to every component;
        /// full alpha is 1.0f.
        /// </summary>
        public static void WriteABGR128(BinaryWriter binaryWriter, FileLayout.EByteOrder eByteOrder,
            ColorComponents.EColorComponent eColorPlane, Single value)
        {
            switch (eColorPlane)
            {
                case ColorComponents.EColorComponent.Alpha:
                    WriteEndianSingle(binaryWriter, eByteOrder, value);
                    WriteEndianSingle(binaryWriter, eByteOrder, 0.0f);
                    WriteEndianSingle(binaryWriter, eByteOrder, 0.0f);
                    WriteEndianSingle(binaryWriter, eByteOrder, 0.0f);
                    break;

                case ColorComponents.EColorComponent.Blue:
                    WriteEndianSingle(binaryWriter, eByteOrder, 1.0f);
                    WriteEndianSingle(binaryWriter, eByteOrder, value);
                    WriteEndianSingle(binaryWriter, eByteOrder, 0.0f);
                    WriteEndianSingle(binaryWriter, eByteOrder, 0.0f);
                    break;

                case ColorComponents.EColorComponent.Grayscale:
                default:
                    WriteEndianSingle(binaryWriter, eByteOrder, 1.0f);
                    WriteEndianSingle(binaryWriter, eByteOrder, value);
                    WriteEndianSingle(binaryWriter, eByteOrder, value);
                    WriteEndianSingle(binaryWriter, eByteOrder, value);
                    break;

                case ColorComponents.EColorComponent.Green:
                    WriteEndianSingle(binaryWriter, eByteOrder, 1.0f);
                    WriteEndianSingle(binaryWriter, eByteOrder, 0.0f);
                    WriteEndianSingle(binaryWriter, eByteOrder, value);
                    WriteEndianSingle(binaryWriter, eByteOrder, 0.0f);
                    break;

                case ColorComponents.EColorComponent.Red:
                    WriteEndianSingle(binaryWriter, eByteOrder, 1.0f);
                    WriteEndianSingle(binaryWriter, eByteOrder, 0.0f);
                    WriteEndianSingle(binaryWriter, eByteOrder, 0.0f);
                    WriteEndianSingle(binaryWriter, eByteOrder, value);
                    break;
            }
        }

        /// <summary>
        /// Float A, R, G, B layout, 16 bytes per pixel, with 1.0f in the leading alpha slot for
        /// colour planes; Red with 0.5f writes 1.0f, 0.5f, 0.0f, 0.0f.
        /// </summary>
        public static void WriteARGB128(BinaryWriter binaryWriter, FileLayout.EByteOrder eByteOrder,
            ColorComponents.EColorComponent eColorPlane, Single value)
        {
            switch (eColorPlane)
            {
                case ColorComponents.EColorComponent.Alpha:
                    WriteEndianSingle(binaryWriter, eByteOrder, value);
                    WriteEndianSingle(binaryWriter, eByteOrder, 0.0f);
                    WriteEndianSingle(binaryWriter, eByteOrder, 0.0f);
                    WriteEndianSingle(binaryWriter, eByteOrder, 0.0f);
                    break;

                case ColorComponents.EColorComponent.Blue:
                    WriteEndianSingle(binaryWriter, eByteOrder, 1.0f);
                    WriteEndianSingle(binaryWriter, eByteOrder, 0.0f);
                    WriteEndianSingle(binaryWriter, eByteOrder, 0.0f);
                    WriteEndianSingle(binaryWriter, eByteOrder, value);
                    break;

                case ColorComponents.EColorComponent.Grayscale:
                default:
                    WriteEndianSingle(binaryWriter, eByteOrder, 1.0f);
                    WriteEndianSingle(binaryWriter, eByteOrder, value);
                    WriteEndianSingle(binaryWriter, eByteOrder, value);
                    WriteEndianSingle(binaryWriter, eByteOrder, value);
                    break;

                case ColorComponents.EColorComponent.Green:
                    WriteEndianSingle(binaryWriter, eByteOrder, 1.0f);
                    WriteEndianSingle(binaryWriter, eByteOrder, 0.0f);
                    WriteEndianSingle(binaryWriter, eByteOrder, value);
                    WriteEndianSingle(binaryWriter, eByteOrder, 0.0f);
                    break;

                case ColorComponents.EColorComponent.Red:
                    WriteEndianSingle(binaryWriter, eByteOrder, 1.0f);
                    WriteEndianSingle(binaryWriter, eByteOrder, value);
                    WriteEndianSingle(binaryWriter, eByteOrder, 0.0f);
                    WriteEndianSingle(binaryWriter, eByteOrder, 0.0f);
                    break;
            }
        }

        /// <summary>
        /// Three Singles (12 bytes) in B, G, R order with no alpha; an Alpha plane takes the
        /// default branch and repeats value three times.
        /// </summary>
        public static void WriteBGR96(BinaryWriter binaryWriter, FileLayout.EByteOrder eByteOrder,
            ColorComponents.EColorComponent eColorPlane, Single value)
        {
            switch (eColorPlane)
            {
                case ColorComponents.EColorComponent.Blue:
                    WriteEndianSingle(binaryWriter, eByteOrder, value);
                    WriteEndianSingle(binaryWriter, eByteOrder, 0.0f);
                    WriteEndianSingle(binaryWriter, eByteOrder, 0.0f);
                    break;

                case ColorComponents.EColorComponent.Grayscale:
                default:
                    WriteEndianSingle(binaryWriter, eByteOrder, value);
                    WriteEndianSingle(binaryWriter, eByteOrder, value);
                    WriteEndianSingle(binaryWriter, eByteOrder, value);
                    break;

                case ColorComponents.EColorComponent.Green:
                    WriteEndianSingle(binaryWriter, eByteOrder, 0.0f);
                    WriteEndianSingle(binaryWriter, eByteOrder, value);
                    WriteEndianSingle(binaryWriter, eByteOrder, 0.0f);
                    break;

                case ColorComponents.EColorComponent.Red:
                    WriteEndianSingle(binaryWriter, eByteOrder, 0.0f);
                    WriteEndianSingle(binaryWriter, eByteOrder, 0.0f);
                    WriteEndianSingle(binaryWriter, eByteOrder, value);
                    break;
            }
        }

        /// <summary>
        /// Float B, G, R, A layout; the Alpha plane writes the colour components as 0.0f, and each
        /// colour plane ends with 1.0f.
        /// </summary>
        public static void WriteBGRA128(BinaryWriter binaryWriter, FileLayout.EByteOrder eByteOrder,
            ColorComponents.EColorComponent eColorPlane, Single value)
        {
            switch (eColorPlane)
            {
                case ColorComponents.EColorComponent.Alpha:
                    WriteEndianSingle(binaryWriter, eByteOrder, 0.0f);
                    WriteEndianSingle(binaryWriter, eByteOrder, 0.0f);
                    WriteEndianSingle(binaryWriter, eByteOrder, 0.0f);
                    WriteEndianSingle(binaryWriter, eByteOrder, value);
                    break;

                case ColorComponents.EColorComponent.Blue:
                    WriteEndianSingle(binaryWriter, eByteOrder, value);
                    WriteEndianSingle(binaryWriter, eByteOrder, 0.0f);
                    WriteEndianSingle(binaryWriter, eByteOrder, 0.0f);
                    WriteEndianSingle(binaryWriter, eByteOrder, 1.0f);
                    break;

                case ColorComponents.EColorComponent.Grayscale:
                default:
                    WriteEndianSingle(binaryWriter, eByteOrder, value);
                    WriteEndianSingle(binaryWriter, eByteOrder, value);
                    WriteEndianSingle(binaryWriter, eByteOrder, value);
                    WriteEndianSingle(binaryWriter, eByteOrder, 1.0f);
                    break;

                case ColorComponents.EColorComponent.Green:
                    WriteEndianSingle(binaryWriter, eByteOrder, 0.0f);
                    WriteEndianSingle(binaryWriter, eByteOrder, value);
                    WriteEndianSingle(binaryWriter, eByteOrder, 0.0f);
                    WriteEndianSingle(binaryWriter, eByteOrder, 1.0f);
                    break;

                case ColorComponents.EColorComponent.Red:
                    WriteEndianSingle(binaryWriter, eByteOrder, 0.0f);
                    WriteEndianSingle(binaryWriter, eByteOrder, 0.0f);
                    WriteEndianSingle(binaryWriter, eByteOrder, value);
                    WriteEndianSingle(binaryWriter, eByteOrder, 1.0f);
                    break;
            }
        }

        /// <summary>
        /// Float dispatcher: 12 bytes per pixel for RGB and BGR and 16 for the alpha orders, with
        /// RGB as the fallback; every component follows eByteOrder.
        /// </summary>
        public static void WriteColor(BinaryWriter binaryWriter, FileLayout.EByteOrder eByteOrder,
            Colorx.EColorComponentOrder eColorComponentOrder, ColorComponents.EColorComponent eColorPlane, Single value)
        {
            switch (eColorComponentOrder)
            {
                case Colorx.EColorComponentOrder.RGB:
                default:
                    WriteRGB96(binaryWriter, eByteOrder, eColorPlane, value);
                    break;

                case Colorx.EColorComponentOrder.BGR:
                    WriteBGR96(binaryWriter, eByteOrder, eColorPlane, value);
                    break;

                case Colorx.EColorComponentOrder.ARGB:
                    WriteARGB128(binaryWriter, eByteOrder, eColorPlane, value);
                    break;

                case Colorx.EColorComponentOrder.ABGR:
                    WriteABGR128(binaryWriter, eByteOrder, eColorPlane, value);
                    break;

                case Colorx.EColorComponentOrder.RGBA:
                    WriteRGBA128(binaryWriter, eByteOrder, eColorPlane, value);
                    break;

                case Colorx.EColorComponentOrder.BGRA:
                    WriteBGRA128(binaryWriter, eByteOrder, eColorPlane, value);
                    break;
            }
        }

        /// <summary>
        /// Float R, G, B pixel of 12 bytes; Blue with 0.25f writes 0.0f, 0.0f, 0.25f.
        /// </summary>
        public static void WriteRGB96(BinaryWriter binaryWriter, FileLayout.EByteOrder eByteOrder,
            ColorComponents.EColorComponent eColorPlane, Single value)
        {
            switch (eColorPlane)
            {
                case ColorComponents.EColorComponent.Red:
                    WriteEndianSingle(binaryWriter, eByteOrder, value);
                    WriteEndianSingle(binaryWriter, eByteOrder, 0.0f);
                    WriteEndianSingle(binaryWriter, eByteOrder, 0.0f);
                    break;

                case ColorComponents.EColorComponent.Grayscale:
                default:
                    WriteEndianSingle(binaryWriter, eByteOrder, value);
                    WriteEndianSingle(binaryWriter, eByteOrder, value);
                    WriteEndianSingle(binaryWriter, eByteOrder, value);
                    break;

                case ColorComponents.EColorComponent.Green:
                    WriteEndianSingle(binaryWriter, eByteOrder, 0.0f);
                    WriteEndianSingle(binaryWriter, eByteOrder, value);
                    WriteEndianSingle(binaryWriter, eByteOrder, 0.0f);
                    break;

                case ColorComponents.EColorComponent.Blue:
                    WriteEndianSingle(binaryWriter, eByteOrder, 0.0f);
                    WriteEndianSingle(binaryWriter, eByteOrder, 0.0f);
                    WriteEndianSingle(binaryWriter, eByteOrder, value);
                    break;
            }
        }

        /// <summary>
        /// Float R, G, B, A pixel of 16 bytes with 1.0f in the trailing alpha slot for colour
        /// planes.
        /// </summary>
        public static void WriteRGBA128(BinaryWriter binaryWriter, FileLayout.EByteOrder eByteOrder,
            ColorComponents.EColorComponent eColorPlane, Single value)
        {
            switch (eColorPlane)
            {
                case ColorComponents.EColorComponent.Alpha:
                    WriteEndianSingle(binaryWriter, eByteOrder, 0.0f);
                    WriteEndianSingle(binaryWriter, eByteOrder, 0.0f);
                    WriteEndianSingle(binaryWriter, eByteOrder, 0.0f);
                    WriteEndianSingle(binaryWriter, eByteOrder, value);
                    break;

                case ColorComponents.EColorComponent.Red:
                    WriteEndianSingle(binaryWriter, eByteOrder, value);
                    WriteEndianSingle(binaryWriter, eByteOrder, 0.0f);
                    WriteEndianSingle(binaryWriter, eByteOrder, 0.0f);
                    WriteEndianSingle(binaryWriter, eByteOrder, 1.0f);
                    break;

                case ColorComponents.EColorComponent.Grayscale:
                default:
                    WriteEndianSingle(binaryWriter, eByteOrder, value);
                    WriteEndianSingle(binaryWriter, eByteOrder, value);
                    WriteEndianSingle(binaryWriter, eByteOrder, value);
                    WriteEndianSingle(binaryWriter, eByteOrder, 1.0f);
                    break;

                case ColorComponents.EColorComponent.Green:
                    WriteEndianSingle(binaryWriter, eByteOrder, 0.0f);
                    WriteEndianSingle(binaryWriter, eByteOrder, value);
                    WriteEndianSingle(binaryWriter, eByteOrder, 0.0f);
                    WriteEndianSingle(binaryWriter, eByteOrder, 1.0f);
                    break;

                case ColorComponents.EColorComponent.Blue:
                    WriteEndianSingle(binaryWriter, eByteOrder, 0.0f);
                    WriteEndianSingle(binaryWriter, eByteOrder, 0.0f);
                    WriteEndianSingle(binaryWriter, eByteOrder, value);
                    WriteEndianSingle(binaryWriter, eByteOrder, 1.0f);
                    break;
            }
        }

        /// <summary>
        /// UInt32 counterpart: four 4-byte components in A, B, G, R order through
        /// WriteEndianUInt32; for colour planes the alpha slot holds 1.
        /// </summary>
        public static void WriteABGR128(BinaryWriter binaryWriter, FileLayout.EByteOrder eByteOrder,
            ColorComponents.EColorComponent eColorPlane, UInt32 value)
        {
            switch (eColorPlane)
            {
                case ColorComponents.EColorComponent.Alpha:
                    WriteEndianUInt32(binaryWriter, eByteOrder, value);
                    WriteEndianUInt32(binaryWriter, eByteOrder, 0);
                    WriteEndianUInt32(binaryWriter, eByteOrder, 0);
                    WriteEndianUInt32(binaryWriter, eByteOrder, 0);
                    break;

                case ColorComponents.EColorComponent.Blue:
                    WriteEndianUInt32(binaryWriter, eByteOrder, 1);
                    WriteEndianUInt32(binaryWriter, eByteOrder, value);
                    WriteEndianUInt32(binaryWriter, eByteOrder, 0);
                    WriteEndianUInt32(binaryWriter, eByteOrder, 0);
                    break;

                case ColorComponents.EColorComponent.Grayscale:
                default:
                    WriteEndianUInt32(binaryWriter, eByteOrder, 1);
                    WriteEndianUInt32(binaryWriter, eByteOrder, value);
                    WriteEndianUInt32(binaryWriter, eByteOrder, value);
                    WriteEndianUInt32(binaryWriter, eByteOrder, value);
                    break;

                case ColorComponents.EColorComponent.Green:
                    WriteEndianUInt32(binaryWriter, eByteOrder, 1);
                    WriteEndianUInt32(binaryWriter, eByteOrder, 0);
                    WriteEndianUInt32(binaryWriter, eByteOrder, value);
                    WriteEndianUInt32(binaryWriter, eByteOrder, 0);
                    break;

                case ColorComponents.EColorComponent.Red:
                    WriteEndianUInt32(binaryWriter, eByteOrder, 1);
                    WriteEndianUInt32(binaryWriter, eByteOrder, 0);
                    WriteEndianUInt32(binaryWriter, eByteOrder, 0);
                    WriteEndianUInt32(binaryWriter, eByteOrder, value);
                    break;
            }
        }

        /// <summary>
        /// UInt32 A, R, G, B layout with 1 in the leading alpha slot for colour planes; Red puts
        /// value in the second component.
        /// </summary>
        public static void WriteARGB128(BinaryWriter binaryWriter, FileLayout.EByteOrder eByteOrder,
            ColorComponents.EColorComponent eColorPlane, UInt32 value)
        {
            switch (eColorPlane)
            {
                case ColorComponents.EColorComponent.Alpha:
                    WriteEndianUInt32(binaryWriter, eByteOrder, value);
                    WriteEndianUInt32(binaryWriter, eByteOrder, 0);
                    WriteEndianUInt32(binaryWriter, eByteOrder, 0);
                    WriteEndianUInt32(binaryWriter, eByteOrder, 0);
                    break;

                case ColorComponents.EColorComponent.Blue:
                    WriteEndianUInt32(binaryWriter, eByteOrder, 1);
                    WriteEndianUInt32(binaryWriter, eByteOrder, 0);
                    WriteEndianUInt32(binaryWriter, eByteOrder, 0);
                    WriteEndianUInt32(binaryWriter, eByteOrder, value);
                    break;

                case ColorComponents.EColorComponent.Grayscale:
                default:
                    WriteEndianUInt32(binaryWriter, eByteOrder, 1);
                    WriteEndianUInt32(binaryWriter, eByteOrder, value);
                    WriteEndianUInt32(binaryWriter, eByteOrder, value);
                    WriteEndianUInt32(binaryWriter, eByteOrder, value);
                    break;

                case ColorComponents.EColorComponent.Green:
                    WriteEndianUInt32(binaryWriter, eByteOrder, 1);
                    WriteEndianUInt32(binaryWriter, eByteOrder, 0);
                    WriteEndianUInt32(binaryWriter, eByteOrder, value);
                    WriteEndianUInt32(binaryWriter, eByteOrder, 0);
                    break;

                case ColorComponents.EColorComponent.Red:
                    WriteEndianUInt32(binaryWriter, eByteOrder, 1);
                    WriteEndianUInt32(binaryWriter, eByteOrder, value);
                    WriteEndianUInt32(binaryWriter, eByteOrder, 0);
                    WriteEndianUInt32(binaryWriter, eByteOrder, 0);
                    break;
            }
        }

        /// <summary>
        /// Three UInt32 components (12 bytes) in B, G, R order with no alpha slot; Alpha takes the
        /// default branch.
        /// </summary>
        public static void WriteBGR96(BinaryWriter binaryWriter, FileLayout.EByteOrder eByteOrder,
            ColorComponents.EColorComponent eColorPlane, UInt32 value)
        {
            switch (eColorPlane)
            {
                case ColorComponents.EColorComponent.Blue:
                    WriteEndianUInt32(binaryWriter, eByteOrder, value);
                    WriteEndianUInt32(binaryWriter, eByteOrder, 0);
                    WriteEndianUInt32(binaryWriter, eByteOrder, 0);
                    break;

                case ColorComponents.EColorComponent.Grayscale:
                default:
                    WriteEndianUInt32(binaryWriter, eByteOrder, value);
                    WriteEndianUInt32(binaryWriter, eByteOrder, value);
                    WriteEndianUInt32(binaryWriter, eByteOrder, value);
                    break;

                case ColorComponents.EColorComponent.Green:
                    WriteEndianUInt32(binaryWriter, eByteOrder, 0);
                    WriteEndianUInt32(binaryWriter, eByteOrder, value);
                    WriteEndianUInt32(binaryWriter, eByteOrder, 0);
                    break;

                case ColorComponents.EColorComponent.Red:
                    WriteEndianUInt32(binaryWriter, eByteOrder, 0);
                    WriteEndianUInt32(binaryWriter, eByteOrder, 0);
                    WriteEndianUInt32(binaryWriter, eByteOrder, value);
                    break;
            }
        }

        /// <summary>
        /// UInt32 B, G, R, A layout; colour planes end with 1, and the Alpha plane writes three
        /// zeros before value.
        /// </summary>
        public static void WriteBGRA128(BinaryWriter binaryWriter, FileLayout.EByteOrder eByteOrder,
            ColorComponents.EColorComponent eColorPlane, UInt32 value)
        {
            switch (eColorPlane)
            {
                case ColorComponents.EColorComponent.Alpha:
                    WriteEndianUInt32(binaryWriter, eByteOrder, 0);
                    WriteEndianUInt32(binaryWriter, eByteOrder, 0);
                    WriteEndianUInt32(binaryWriter, eByteOrder, 0);
                    WriteEndianUInt32(binaryWriter, eByteOrder, value);
                    break;

                case ColorComponents.EColorComponent.Blue:
                    WriteEndianUInt32(binaryWriter, eByteOrder, value);
                    WriteEndianUInt32(binaryWriter, eByteOrder, 0);
                    WriteEndianUInt32(binaryWriter, eByteOrder, 0);
                    WriteEndianUInt32(binaryWriter, eByteOrder, 1);
                    break;

                case ColorComponents.EColorComponent.Grayscale:
                default:
                    WriteEndianUInt32(binaryWriter, eByteOrder, value);
                    WriteEndianUInt32(binaryWriter, eByteOrder, value);
                    WriteEndianUInt32(binaryWriter, eByteOrder, value);
                    WriteEndianUInt32(binaryWriter, eByteOrder, 1);
                    break;

                case ColorComponents.EColorComponent.Green:
                    WriteEndianUInt32(binaryWriter, eByteOrder, 0);
                    WriteEndianUInt32(binaryWriter, eByteOrder, value);
                    WriteEndianUInt32(binaryWriter, eByteOrder, 0);
                    WriteEndianUInt32(binaryWriter, eByteOrder, 1);
                    break;

                case ColorComponents.EColorComponent.Red:
                    WriteEndianUInt32(binaryWriter, eByteOrder, 0);
                    WriteEndianUInt32(binaryWriter, eByteOrder, 0);
                    WriteEndianUInt32(binaryWriter, eByteOrder, value);
                    WriteEndianUInt32(binaryWriter, eByteOrder, 1);
                    break;
            }
        }

        /// <summary>
        /// UInt32 dispatcher with the same order-to-writer mapping and RGB fallback as the other
        /// two overloads; 12 or 16 bytes per pixel, each component in eByteOrder.
        /// </summary>
        public static void WriteColor(BinaryWriter binaryWriter, FileLayout.EByteOrder eByteOrder,
            Colorx.EColorComponentOrder eColorComponentOrder, ColorComponents.EColorComponent eColorPlane, UInt32 value)
        {
            switch (eColorComponentOrder)
            {
                case Colorx.EColorComponentOrder.RGB:
                default:
                    WriteRGB96(binaryWriter, eByteOrder, eColorPlane, value);
                    break;

                case Colorx.EColorComponentOrder.BGR:
                    WriteBGR96(binaryWriter, eByteOrder, eColorPlane, value);
                    break;

                case Colorx.EColorComponentOrder.ARGB:
                    WriteARGB128(binaryWriter, eByteOrder, eColorPlane, value);
                    break;

                case Colorx.EColorComponentOrder.ABGR:
                    WriteABGR128(binaryWriter, eByteOrder, eColorPlane, value);
                    break;

                case Colorx.EColorComponentOrder.RGBA:
                    WriteRGBA128(binaryWriter, eByteOrder, eColorPlane, value);
                    break;

                case Colorx.EColorComponentOrder.BGRA:
                    WriteBGRA128(binaryWriter, eByteOrder, eColorPlane, value);
                    break;
            }
        }

        /// <summary>
        /// UInt32 R, G, B pixel; Green with 7 writes 0, 7, 0, each as four bytes.
        /// </summary>
        public static void WriteRGB96(BinaryWriter binaryWriter, FileLayout.EByteOrder eByteOrder,
            ColorComponents.EColorComponent eColorPlane, UInt32 value)
        {
            switch (eColorPlane)
            {
                case ColorComponents.EColorComponent.Red:
                    WriteEndianUInt32(binaryWriter, eByteOrder, value);
                    WriteEndianUInt32(binaryWriter, eByteOrder, 0);
                    WriteEndianUInt32(binaryWriter, eByteOrder, 0);
                    break;

                case ColorComponents.EColorComponent.Grayscale:
                default:
                    WriteEndianUInt32(binaryWriter, eByteOrder, value);
                    WriteEndianUInt32(binaryWriter, eByteOrder, value);
                    WriteEndianUInt32(binaryWriter, eByteOrder, value);
                    break;

                case ColorComponents.EColorComponent.Green:
                    WriteEndianUInt32(binaryWriter, eByteOrder, 0);
                    WriteEndianUInt32(binaryWriter, eByteOrder, value);
                    WriteEndianUInt32(binaryWriter, eByteOrder, 0);
                    break;

                case ColorComponents.EColorComponent.Blue:
                    WriteEndianUInt32(binaryWriter, eByteOrder, 0);
                    WriteEndianUInt32(binaryWriter, eByteOrder, 0);
                    WriteEndianUInt32(binaryWriter, eByteOrder, value);
                    break;
            }
        }

        /// <summary>
        /// UInt32 R, G, B, A pixel with 1 in the trailing alpha slot for colour planes.
        /// </summary>
        public static void WriteRGBA128(BinaryWriter binaryWriter, FileLayout.EByteOrder eByteOrder,
            ColorComponents.EColorComponent eColorPlane, UInt32 value)
        {
            switch (eColorPlane)
            {
                case ColorComponents.EColorComponent.Alpha:
                    WriteEndianUInt32(binaryWriter, eByteOrder, 0);
                    WriteEndianUInt32(binaryWriter, eByteOrder, 0);
                    WriteEndianUInt32(binaryWriter, eByteOrder, 0);
                    WriteEndianUInt32(binaryWriter, eByteOrder, value);
                    break;

                case ColorComponents.EColorComponent.Red:
                    WriteEndianUInt32(binaryWriter, eByteOrder, value);
                    WriteEndianUInt32(binaryWriter, eByteOrder, 0);
                    WriteEndianUInt32(binaryWriter, eByteOrder, 0);
                    WriteEndianUInt32(binaryWriter, eByteOrder, 1);
                    break;

                case ColorComponents.EColorComponent.Grayscale:
                default:
                    WriteEndianUInt32(binaryWriter, eByteOrder, value);
                    WriteEndianUInt32(binaryWriter, eByteOrder, value);
                    WriteEndianUInt32(binaryWriter, eByteOrder, value);
                    WriteEndianUInt32(binaryWriter, eByteOrder, 1);
                    break;

                case ColorComponents.EColorComponent.Green:
                    WriteEndianUInt32(binaryWriter, eByteOrder, 0);
                    WriteEndianUInt32(binaryWriter, eByteOrder, value);
                    WriteEndianUInt32(binaryWriter, eByteOrder, 0);
                    WriteEndianUInt32(binaryWriter, eByteOrder, 1);
                    break;

                case ColorComponents.EColorComponent.Blue:
                    WriteEndianUInt32(binaryWriter, eByteOrder, 0);
                    WriteEndianUInt32(binaryWriter, eByteOrder, 0);
                    WriteEndianUInt32(binaryWriter, eByteOrder, value);
                    WriteEndianUInt32(binaryWriter, eByteOrder, 1);
                    break;
            }
        }

        /// <summary>
        /// 16-bit components (8 bytes per pixel) in A, B, G, R order through WriteEndianUInt16,
        /// with 0xFFFF as alpha for colour planes. Example with EByteOrder.Intel: Red with 0x1234
        /// writes FF FF 00 00 00 00 34 12.
        /// </summary>
        public static void WriteABGR64(BinaryWriter binaryWriter, FileLayout.EByteOrder eByteOrder,
            ColorComponents.EColorComponent eColorPlane, UInt16 value)
        {
            switch (eColorPlane)
            {
                case ColorComponents.EColorComponent.Alpha:
                    WriteEndianUInt16(binaryWriter, eByteOrder, value);
                    WriteEndianUInt16(binaryWriter, eByteOrder, 0);
                    WriteEndianUInt16(binaryWriter, eByteOrder, 0);
                    WriteEndianUInt16(binaryWriter, eByteOrder, 0);
                    break;

                case ColorComponents.EColorComponent.Blue:
                    WriteEndianUInt16(binaryWriter, eByteOrder, 0xFFFF);
                    WriteEndianUInt16(binaryWriter, eByteOrder, value);
                    WriteEndianUInt16(binaryWriter, eByteOrder, 0);
                    WriteEndianUInt16(binaryWriter, eByteOrder, 0);
                    break;

                case ColorComponents.EColorComponent.Grayscale:
                default:
                    WriteEndianUInt16(binaryWriter, eByteOrder, 0xFFFF);
                    WriteEndianUInt16(binaryWriter, eByteOrder, value);
                    WriteEndianUInt16(binaryWriter, eByteOrder, value);
                    WriteEndianUInt16(binaryWriter, eByteOrder, value);
                    break;

                case ColorComponents.EColorComponent.Green:
                    WriteEndianUInt16(binaryWriter, eByteOrder, 0xFFFF);
                    WriteEndianUInt16(binaryWriter, eByteOrder, 0);
                    WriteEndianUInt16(binaryWriter, eByteOrder, value);
                    WriteEndianUInt16(binaryWriter, eByteOrder, 0);
                    break;

                case ColorComponents.EColorComponent.Red:
                    WriteEndianUInt16(binaryWriter, eByteOrder, 0xFFFF);
                    WriteEndianUInt16(binaryWriter, eByteOrder, 0);
                    WriteEndianUInt16(binaryWriter, eByteOrder, 0);
                    WriteEndianUInt16(binaryWriter, eByteOrder, value);
                    break;
            }
        }

        /// <summary>
        /// 16-bit A, R, G, B layout with 0xFFFF leading for colour planes; Blue puts value in the
        /// last component.
        /// </summary>
        public static void WriteARGB64(BinaryWriter binaryWriter, FileLayout.EByteOrder eByteOrder,
            ColorComponents.EColorComponent eColorPlane, UInt16 value)
        {
            switch (eColorPlane)
            {
                case ColorComponents.EColorComponent.Alpha:
                    WriteEndianUInt16(binaryWriter, eByteOrder, value);
                    WriteEndianUInt16(binaryWriter, eByteOrder, 0);
                    WriteEndianUInt16(binaryWriter, eByteOrder, 0);
                    WriteEndianUInt16(binaryWriter, eByteOrder, 0);
                    break;

                case ColorComponents.EColorComponent.Blue:
                    WriteEndianUInt16(binaryWriter, eByteOrder, 0xFFFF);
                    WriteEndianUInt16(binaryWriter, eByteOrder, 0);
                    WriteEndianUInt16(binaryWriter, eByteOrder, 0);
                    WriteEndianUInt16(binaryWriter, eByteOrder, value);
                    break;

                case ColorComponents.EColorComponent.Grayscale:
                default:
                    WriteEndianUInt16(binaryWriter, eByteOrder, 0xFFFF);
                    WriteEndianUInt16(binaryWriter, eByteOrder, value);
                    WriteEndianUInt16(binaryWriter, eByteOrder, value);
                    WriteEndianUInt16(binaryWriter, eByteOrder, value);
                    break;

                case ColorComponents.EColorComponent.Green:
                    WriteEndianUInt16(binaryWriter, eByteOrder, 0xFFFF);
                    WriteEndianUInt16(binaryWriter, eByteOrder, 0);
                    WriteEndianUInt16(binaryWriter, eByteOrder, value);
                    WriteEndianUInt16(binaryWriter, eByteOrder, 0);
                    break;

                case ColorComponents.EColorComponent.Red:
                    WriteEndianUInt16(binaryWriter, eByteOrder, 0xFFFF);
                    WriteEndianUInt16(binaryWriter, eByteOrder, value);
                    WriteEndianUInt16(binaryWriter, eByteOrder, 0);
                    WriteEndianUInt16(binaryWriter, eByteOrder, 0);
                    break;
            }
        }

        /// <summary>
        /// Three 16-bit components (6 bytes) in B, G, R order with no alpha; Alpha takes the
        /// default branch.
        /// </summary>
        public static void WriteBGR48(BinaryWriter binaryWriter, FileLayout.EByteOrder eByteOrder,
            ColorComponents.EColorComponent eColorPlane, UInt16 value)
        {
            switch (eColorPlane)
            {
                case ColorComponents.EColorComponent.Blue:
                    WriteEndianUInt16(binaryWriter, eByteOrder, value);
                    WriteEndianUInt16(binaryWriter, eByteOrder, 0);
                    WriteEndianUInt16(binaryWriter, eByteOrder, 0);
                    break;

                case ColorComponents.EColorComponent.Grayscale:
                default:
                    WriteEndianUInt16(binaryWriter, eByteOrder, value);
                    WriteEndianUInt16(binaryWriter, eByteOrder, value);
                    WriteEndianUInt16(binaryWriter, eByteOrder, value);
                    break;

                case ColorComponents.EColorComponent.Green:
                    WriteEndianUInt16(binaryWriter, eByteOrder, 0);
                    WriteEndianUInt16(binaryWriter, eByteOrder, value);
                    WriteEndianUInt16(binaryWriter, eByteOrder, 0);
                    break;

                case ColorComponents.EColorComponent.Red:
                    WriteEndianUInt16(binaryWriter, eByteOrder, 0);
                    WriteEndianUInt16(binaryWriter, eByteOrder, 0);
                    WriteEndianUInt16(binaryWriter, eByteOrder, value);
                    break;
            }
        }

        /// <summary>
        /// 16-bit B, G, R, A layout ending in 0xFFFF for colour planes; the Alpha plane writes
        /// three zero components and then value.
        /// </summary>
        public static void WriteBGRA64(BinaryWriter binaryWriter, FileLayout.EByteOrder eByteOrder,
            ColorComponents.EColorComponent eColorPlane, UInt16 value)
        {
            switch (eColorPlane)
            {
                case ColorComponents.EColorComponent.Alpha:
                    WriteEndianUInt16(binaryWriter, eByteOrder, 0);
                    WriteEndianUInt16(binaryWriter, eByteOrder, 0);
                    WriteEndianUInt16(binaryWriter, eByteOrder, 0);
                    WriteEndianUInt16(binaryWriter, eByteOrder, value);
                    break;

                case ColorComponents.EColorComponent.Blue:
                    WriteEndianUInt16(binaryWriter, eByteOrder, value);
                    WriteEndianUInt16(binaryWriter, eByteOrder, 0);
                    WriteEndianUInt16(binaryWriter, eByteOrder, 0);
                    WriteEndianUInt16(binaryWriter, eByteOrder, 0xFFFF);
                    break;

                case ColorComponents.EColorComponent.Grayscale:
                default:
                    WriteEndianUInt16(binaryWriter, eByteOrder, value);
                    WriteEndianUInt16(binaryWriter, eByteOrder, value);
                    WriteEndianUInt16(binaryWriter, eByteOrder, value);
                    WriteEndianUInt16(binaryWriter, eByteOrder, 0xFFFF);
                    break;

                case ColorComponents.EColorComponent.Green:
                    WriteEndianUInt16(binaryWriter, eByteOrder, 0);
                    WriteEndianUInt16(binaryWriter, eByteOrder, value);
                    WriteEndianUInt16(binaryWriter, eByteOrder, 0);
                    WriteEndianUInt16(binaryWriter, eByteOrder, 0xFFFF);
                    break;

                case ColorComponents.EColorComponent.Red:
                    WriteEndianUInt16(binaryWriter, eByteOrder, 0);
                    WriteEndianUInt16(binaryWriter, eByteOrder, 0);
                    WriteEndianUInt16(binaryWriter, eByteOrder, value);
                    WriteEndianUInt16(binaryWriter, eByteOrder, 0xFFFF);
                    break;
            }
        }

        /// <summary>
        /// 16-bit dispatcher: 6 bytes per pixel for RGB and BGR and 8 for the alpha orders, with
        /// RGB as the fallback.
        /// </summary>
        public static void WriteColor(BinaryWriter binaryWriter, FileLayout.EByteOrder eByteOrder,
            Colorx.EColorComponentOrder eColorComponentOrder, ColorComponents.EColorComponent eColorPlane, UInt16 value)
        {
            switch (eColorComponentOrder)
            {
                case Colorx.EColorComponentOrder.RGB:
                default:
                    WriteRGB48(binaryWriter, eByteOrder, eColorPlane, value);
                    break;

                case Colorx.EColorComponentOrder.BGR:
                    WriteBGR48(binaryWriter, eByteOrder, eColorPlane, value);
                    break;

                case Colorx.EColorComponentOrder.ARGB:
                    WriteARGB64(binaryWriter, eByteOrder, eColorPlane, value);
                    break;

                case Colorx.EColorComponentOrder.ABGR:
                    WriteABGR64(binaryWriter, eByteOrder, eColorPlane, value);
                    break;

                case Colorx.EColorComponentOrder.RGBA:
                    WriteRGBA64(binaryWriter, eByteOrder, eColorPlane, value);
                    break;

                case Colorx.EColorComponentOrder.BGRA:
                    WriteBGRA64(binaryWriter, eByteOrder, eColorPlane, value);
                    break;
            }
        }

        /// <summary>
        /// 16-bit R, G, B pixel; Grayscale with 0x8000 writes that value in all three components.
        /// </summary>
        public static void WriteRGB48(BinaryWriter binaryWriter, FileLayout.EByteOrder eByteOrder,
            ColorComponents.EColorComponent eColorPlane, UInt16 value)
        {
            switch (eColorPlane)
            {
                case ColorComponents.EColorComponent.Red:
                    WriteEndianUInt16(binaryWriter, eByteOrder, value);
                    WriteEndianUInt16(binaryWriter, eByteOrder, 0);
                    WriteEndianUInt16(binaryWriter, eByteOrder, 0);
                    break;

                case ColorComponents.EColorComponent.Grayscale:
                default:
                    WriteEndianUInt16(binaryWriter, eByteOrder, value);
                    WriteEndianUInt16(binaryWriter, eByteOrder, value);
                    WriteEndianUInt16(binaryWriter, eByteOrder, value);
                    break;

                case ColorComponents.EColorComponent.Green:
                    WriteEndianUInt16(binaryWriter, eByteOrder, 0);
                    WriteEndianUInt16(binaryWriter, eByteOrder, value);
                    WriteEndianUInt16(binaryWriter, eByteOrder, 0);
                    break;

                case ColorComponents.EColorComponent.Blue:
                    WriteEndianUInt16(binaryWriter, eByteOrder, 0);
                    WriteEndianUInt16(binaryWriter, eByteOrder, 0);
                    WriteEndianUInt16(binaryWriter, eByteOrder, value);
                    break;
            }
        }

        /// <summary>
        /// 16-bit R, G, B, A pixel with 0xFFFF in the trailing alpha slot for colour planes.
        /// </summary>
        public static void WriteRGBA64(BinaryWriter binaryWriter, FileLayout.EByteOrder eByteOrder,
            ColorComponents.EColorComponent eColorPlane, UInt16 value)
        {
            switch (eColorPlane)
            {
                case ColorComponents.EColorComponent.Alpha:
                    WriteEndianUInt16(binaryWriter, eByteOrder, 0);
                    WriteEndianUInt16(binaryWriter, eByteOrder, 0);
                    WriteEndianUInt16(binaryWriter, eByteOrder, 0);
                    WriteEndianUInt16(binaryWriter, eByteOrder, value);
                    break;

                case ColorComponents.EColorComponent.Red:
                    WriteEndianUInt16(binaryWriter, eByteOrder, value);
                    WriteEndianUInt16(binaryWriter, eByteOrder, 0);
                    WriteEndianUInt16(binaryWriter, eByteOrder, 0);
                    WriteEndianUInt16(binaryWriter, eByteOrder, 0xFFFF);
                    break;

                case ColorComponents.EColorComponent.Grayscale:
                default:
                    WriteEndianUInt16(binaryWriter, eByteOrder, value);
                    WriteEndianUInt16(binaryWriter, eByteOrder, value);
                    WriteEndianUInt16(binaryWriter, eByteOrder, value);
                    WriteEndianUInt16(binaryWriter, eByteOrder, 0xFFFF);
                    break;

                case ColorComponents.EColorComponent.Green:
                    WriteEndianUInt16(binaryWriter, eByteOrder, 0);
                    WriteEndianUInt16(binaryWriter, eByteOrder, value);
                    WriteEndianUInt16(binaryWriter, eByteOrder, 0);
                    WriteEndianUInt16(binaryWriter, eByteOrder, 0xFFFF);
                    break;

                case ColorComponents.EColorComponent.Blue:
                    WriteEndianUInt16(binaryWriter, eByteOrder, 0);
                    WriteEndianUInt16(binaryWriter, eByteOrder, 0);
                    WriteEndianUInt16(binaryWriter, eByteOrder, value);
                    WriteEndianUInt16(binaryWriter, eByteOrder, 0xFFFF);
                    break;
            }
        }

        #endregion
        //-------------------------------------------------------------------------------------------
        #region Write Big Endian

        public static void WriteBigEndianDouble(BinaryWriter binaryWriter, Double value)
        {
            // Mirror of ReadBigEndianDouble: BitConverter gives host-order bytes, which are
            // reversed before writing, giving big-endian output on a little-endian host.
            Byte[] a = BitConverter.GetBytes(value);
            Array.Reverse(a);
            binaryWriter.Write(a);
        }

        /// <summary>
        /// Example: 1 as Int16 gives bytes 01 00, written as 00 01.
        /// </summary>
        public static void WriteBigEndianInt16(BinaryWriter binaryWriter, Int16 value)
        {
            Byte[] a = BitConverter.GetBytes(value);
            Array.Reverse(a);
            binaryWriter.Write(a);
        }

        /// <summary>
        /// Example: 258 gives 02 01 00 00, written as 00 00 01 02, which ReadBigEndianInt32 decodes
        /// back to 258.
        /// </summary>
        public static void WriteBigEndianInt32(BinaryWriter binaryWriter, Int32 value)
        {
            Byte[] a = BitConverter.GetBytes(value);
            Array.Reverse(a);
            binaryWriter.Write(a);
        }

        /// <summary>
        /// Eight-byte reversal; the most significant byte is written first.
        /// </summary>
        public static void WriteBigEndianInt64(BinaryWriter binaryWriter, Int64 value)
        {
            Byte[] a = BitConverter.GetBytes(value);
            Array.Reverse(a);
            binaryWriter.Write(a);
        }

        /// <summary>
        /// The float's four bytes are reversed without any change to their bits, so
        /// ReadBigEndianSingle restores the exact value.
        /// </summary>
        public static void WriteBigEndianSingle(BinaryWriter binaryWriter, Single value)
        {
            Byte[] a = BitConverter.GetBytes(value);
            Array.Reverse(a);
            binaryWriter.Write(a);
        }

        /// <summary>
        /// Example: 65280 gives 00 FF, written as FF 00.
        /// </summary>
        public static void WriteBigEndianUInt16(BinaryWriter binaryWriter, UInt16 value)
        {
            Byte[] a = BitConverter.GetBytes(value);
            Array.Reverse(a);
            binaryWriter.Write(a);
        }

        /// <summary>
        /// Example: 255 gives FF 00 00 00, written as 00 00 00 FF.
        /// </summary>
        public static void WriteBigEndianUInt32(BinaryWriter binaryWriter, UInt32 value)
        {
            Byte[] a = BitConverter.GetBytes(value);
            Array.Reverse(a);
            binaryWriter.Write(a);
        }

        /// <summary>
        /// Unsigned 64-bit counterpart of WriteBigEndianInt64.
        /// </summary>
        public static void WriteBigEndianUInt64(BinaryWriter binaryWriter, UInt64 value)
        {
            Byte[] a = BitConverter.GetBytes(value);
            Array.Reverse(a);
            binaryWriter.Write(a);
        }

        #endregion
        //-------------------------------------------------------------------------------------------
        #region Write Endian

        public static void WriteEndianDouble(BinaryWriter binaryWriter, FileLayout.EByteOrder eByteOrder, Double value)
        {
            // Any byte order other than Intel (little-endian) is written big-endian.
            if (eByteOrder == FileLayout.EByteOrder.Intel)
            {
                // BinaryWriter always writes little-endian, so no reversal is needed for
                // EByteOrder.Intel.
                binaryWriter.Write(value);
            }
            else
            {
                WriteBigEndianDouble(binaryWriter, value);
            }
        }

        /// <summary>
        /// Two-byte signed counterpart of ReadEndianInt16; data written here must be read back with
        /// the same EByteOrder value.
        /// </summary>
        public static void WriteEndianInt16(BinaryWriter binaryWriter, FileLayout.EByteOrder eByteOrder, Int16 value)
        {
            if (eByteOrder == FileLayout.EByteOrder.Intel)
            {
                binaryWriter.Write(value);
            }
            else
            {
                WriteBigEndianInt16(binaryWriter, value);
            }
        }

        /// <summary>
        /// Four-byte signed counterpart of ReadEndianInt32.
        /// </summary>
        public static void WriteEndianInt32(BinaryWriter binaryWriter, FileLayout.EByteOrder eByteOrder, Int32 value)
        {
            if (eByteOrder == FileLayout.EByteOrder.Intel)
            {
                binaryWriter.Write(value);
            }
            else
            {
                WriteBigEndianInt32(binaryWriter, value);
            }
        }

        /// <summary>
        /// Eight-byte signed counterpart of ReadEndianInt64.
        /// </summary>
        public static void WriteEndianInt64(BinaryWriter binaryWriter, FileLayout.EByteOrder eByteOrder, Int64 value)
        {
            if (eByteOrder == FileLayout.EByteOrder.Intel)
            {
                binaryWriter.Write(value);
            }
            else
            {
                WriteBigEndianInt64(binaryWriter, value);
            }
        }

        /// <summary>
        /// Used by every Single colour writer, so all components of a pixel share one byte order.
        /// </summary>
        public static void WriteEndianSingle(BinaryWriter binaryWriter, FileLayout.EByteOrder eByteOrder, Single value)
        {
            if (eByteOrder == FileLayout.EByteOrder.Intel)
            {
                binaryWriter.Write(value);
            }
            else
            {
                WriteBigEndianSingle(binaryWriter, value);
            }
        }

        /// <summary>
        /// Used by every 16-bit colour writer for each component, alpha included.
        /// </summary>
        public static void WriteEndianUInt16(BinaryWriter binaryWriter, FileLayout.EByteOrder eByteOrder, UInt16 value)
        {
            if (eByteOrder == FileLayout.EByteOrder.Intel)
            {
                binaryWriter.Write(value);
            }
            else
            {
                WriteBigEndianUInt16(binaryWriter, value);
            }
        }

        /// <summary>
        /// Used by every UInt32 colour writer for each component.
        /// </summary>
        public static void WriteEndianUInt32(BinaryWriter binaryWriter, FileLayout.EByteOrder eByteOrder, UInt32 value)
        {
            if (eByteOrder == FileLayout.EByteOrder.Intel)
            {
                binaryWriter.Write(value);
            }
            else
            {
                WriteBigEndianUInt32(binaryWriter, value);
            }
        }

        /// <summary>
        /// Eight-byte unsigned counterpart of ReadEndianUInt64.
        /// </summary>
        public static void WriteEndianUInt64(BinaryWriter binaryWriter, FileLayout.EByteOrder eByteOrder, UInt64 value)
        {
            if (eByteOrder == FileLayout.EByteOrder.Intel)
            {
                binaryWriter.Write(value);
            }
            else
            {
                WriteBigEndianUInt64(binaryWriter, value);
            }
        }

        #endregion
        //-------------------------------------------------------------------------------------------
        #region Write Array

        public static void WriteArray(BinaryWriter binaryWriter, Int16[] array)
        {
            // Writes elements back to back in little-endian with no count prefix, so the reader
            // must already know the length in order to size the array passed to ReadArray.
            for (Int32 i = 0; i < array.Length; i++)
            {
                binaryWriter.Write(array[i]);
            }
        }

        /// <summary>
        /// UInt16 version: two bytes per element.
        /// </summary>
        public static void WriteArray(BinaryWriter binaryWriter, UInt16[] array)
        {
            for (Int32 i = 0; i < array.Length; i++)
            {
                binaryWriter.Write(array[i]);
            }
        }

        /// <summary>
        /// Int32 version: four bytes per element.
        /// </summary>
        public static void WriteArray(BinaryWriter binaryWriter, Int32[] array)
        {
            for (Int32 i = 0; i < array.Length; i++)
            {
                binaryWriter.Write(array[i]);
            }
        }

        /// <summary>
        /// UInt32 version: four bytes per element.
        /// </summary>
        public static void WriteArray(BinaryWriter binaryWriter, UInt32[] array)
        {
            for (Int32 i = 0; i < array.Length; i++)
            {
                binaryWriter.Write(array[i]);
            }
        }

        /// <summary>
        /// Int64 version: eight bytes per element.
        /// </summary>
        public static void WriteArray(BinaryWriter binaryWriter, Int64[] array)
        {
            for (Int32 i = 0; i < array.Length; i++)
            {
                binaryWriter.Write(array[i]);
            }
        }

        /// <summary>
        /// UInt64 version: eight bytes per element.
        /// </summary>
        public static void WriteArray(BinaryWriter binaryWriter, UInt64[] array)
        {
            for (Int32 i = 0; i < array.Length; i++)
            {
                binaryWriter.Write(array[i]);
            }
        }

        #endregion
        //-------------------------------------------------------------------------------------------
        #region Write Misc

        public static void WriteBool(BinaryWriter binaryWriter, Boolean value)
        {
            // The int literals 0 and 1 select Write(int), so four bytes are written, matching what
            // ReadBool expects.
            if (value == false)
            {
                binaryWriter.Write(0);
            }
            else
            {
                binaryWriter.Write(1);
            }
        }

        /// <summary>
        /// ToArgb packs alpha, red, green and blue into one Int32 (0xAARRGGBB), the form that
        /// ReadColor expects.
        /// </summary>
        public static void WriteColor(BinaryWriter binaryWriter, Color color)
        {
            binaryWriter.Write(color.ToArgb());
        }

        /// <summary>
        /// This method writes a CR
        /// </summary>
        /// <param name="binaryWriter"></param>
        public static void WriteCR(BinaryWriter binaryWriter)
        {
            // CR is a Byte constant, so exactly one byte is written.
            binaryWriter.Write(CR);
        }

        /// <summary>
        /// This method writes a CRLF
        /// </summary>
        /// <param name="binaryWriter"></param>
        public static void WriteCRLF(BinaryWriter binaryWriter)
        {
            binaryWriter.Write(CR);
            binaryWriter.Write(LF);
        }

        /// <summary>
        /// Writes a four-byte field: the letters E, O and F followed by one zero pad byte from the
        /// fixed-length WriteString.
        /// </summary>
        public static void WriteEOF(BinaryWriter binaryWriter)
        {
            WriteString(binaryWriter, "EOF", 4);
        }

        public static void WriteEOL(BinaryWriter binaryWriter)
        {
            // Uses the platform line ending, so output differs by operating system: CR LF on
            // Windows, LF on Unix-like systems.
            Byte[] a = Encoding.ASCII.GetBytes(Environment.NewLine);
            binaryWriter.Write(a);
        }

        public static void WriteEOL(BinaryWriter binaryWriter, FileLayout.EEOLDelimiter eEOLDelimiter)
        {
            // Auto and any unlisted value use the platform ending through WriteEOL(BinaryWriter);
            // the other cases write fixed bytes on every platform.
            switch (eEOLDelimiter)
            {
                case FileLayout.EEOLDelimiter.Auto:
                default:
                    WriteEOL(binaryWriter);
                    break;

                case FileLayout.EEOLDelimiter.LF:
                    binaryWriter.Write(LF);
                    break;

                case FileLayout.EEOLDelimiter.CR:
                    binaryWriter.Write(CR);
                    break;

                case FileLayout.EEOLDelimiter.CRLF:
                    binaryWriter.Write(CR);
                    binaryWriter.Write(LF);
                    break;
            }
        }

        /// <summary>
        /// This method writes a LF (Line Feed)
        /// </summary>
        /// <param name="binaryWriter"></param>
        public static void WriteLF(BinaryWriter binaryWriter)
        {
            binaryWriter.Write(LF);
        }

        public static void WritePadding(BinaryWriter binaryWriter, Int32 count)
        {
            // Non-positive counts write nothing.
            if (count < 1)
            {
                return;
            }
            // The count is capped at 1 MiB, so one call writes at most 1,048,576 zero bytes: a
            // request for 2,000,000 writes 1,048,576.
            if (count > (1024 * 1024))
            {
                count = 1024 * 1024;
            }
            // A new zero-filled array serves as the padding.
            Byte[] array = new Byte[count];
            binaryWriter.Write(array);
        }

        public static void WritePadding(BinaryWriter binaryWriter, Int64 count)
        {
            // Int64 overload with the same cap, which also keeps the array size within what new
            // Byte[] accepts.
            if (count < 1)
            {
                return;
            }
            if (count > (1024 * 1024))
            {
                count = 1024 * 1024;
            }
            Byte[] array = new Byte[count];
            binaryWriter.Write(array);
        }

        public static void WriteString(BinaryWriter binaryWriter, String value)
        {
            // Null or empty writes nothing; there is no length prefix or terminator, so the reader
            // must know the byte count.
            if (String.IsNullOrEmpty(value))
            {
                return;
            }
            // Encoding.ASCII replaces each character outside ASCII with '?', one byte per
            // character.
            Byte[] array = Encoding.ASCII.GetBytes(value);
            binaryWriter.Write(array);
        }

        /// <summary>
        /// Fixed-width field of exactly length bytes. Example: HELLO with length 3 writes HEL; AB
        /// with length 4 writes A, B, 0, 0; null or empty with length 4 writes four zeros.
        /// </summary>
        public static void WriteString(BinaryWriter binaryWriter, String value, Int32 length)
        {
            // A non-positive length writes nothing, even for a non-empty value.
            if (length < 1)
            {
                return;
            }
            if(String.IsNullOrEmpty(value))
            {
                // An absent string still fills the field with zeros, so the fields that follow
                // keep their offsets.
                Byte[] a = new Byte[length];
                binaryWriter.Write(a);
                return;
            }
            if (value.Length > length)
            {
                // Truncation keeps the first length characters.
                value = value.Remove(length);
            }
            Byte[] array = Encoding.ASCII.GetBytes(value);
            binaryWriter.Write(array);
            // The pad is counted in characters, which matches the byte count because ASCII
            // encoding yields one byte per character.
            Int32 pad = (length - value.Length);
            if (pad > 0)
            {
                array = new Byte[pad];
                binaryWriter.Write(array);
            }
        }

        /// <summary>
        /// Like the previous overload, but pads on the right with padchar: AB with length 5 and '*'
        /// writes A, B, *, *, *. A null or empty value still yields zeros rather than padchar.
        /// </summary>
        public static void WriteString(BinaryWriter binaryWriter, String value, Int32 length, Char padchar)
        {
            if (length < 1)
                return;
            if (String.IsNullOrEmpty(value))
            {
                Byte[] a = new Byte[length];
                binaryWriter.Write(a);
                return;
            }
            if (value.Length > length)
                value = value.Remove(length);
            Byte[] array = Encoding.ASCII.GetBytes(value);
            binaryWriter.Write(array);
            Int32 pad = (length - value.Length);
            if (pad > 0)
            {
                // padchar is ASCII-encoded too, so a non-ASCII padchar becomes '?'.
                array = Encoding.ASCII.GetBytes(new String(padchar, pad));
                binaryWriter.Write(array);
            }
        }

        /// <summary>
        /// This method writes a line of text and appends a CRLF
        /// </summary>
        /// <param name="binaryWriter"></param>
        /// <param name="value"></param>
        public static void WriteTextLine(BinaryWriter binaryWriter, String value)
        {
            // Null or empty writes nothing at all, not even the CR LF, so this overload cannot
            // produce an empty line.
            if (String.IsNullOrEmpty(value))
            {
                return;
            }

            Byte[] array = Encoding.ASCII.GetBytes(value);
            binaryWriter.Write(array);
            // CR LF is written on every platform, unlike WriteEOL(BinaryWriter).
            binaryWriter.Write(CR);
            binaryWriter.Write(LF);
        }

        /// <summary>
        /// This method writes an integer and appends a CRLF
        /// </summary>
        /// <param name="binaryWriter"></param>
        /// <param name="value"></param>
        public static void WriteTextLine(BinaryWriter binaryWriter, Int32 value)
        {
            // Example: 42 is written as the characters 4 and 2 followed by CR and LF.
            Binary.WriteTextLine(binaryWriter, Convert.ToString(value));
        }

        #endregion

        #endregion

        #endregion
    }
}
