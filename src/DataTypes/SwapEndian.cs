/*
 * Reverses the byte order of floating-point and integer values. Each method takes the value's
 * bytes from BitConverter, reverses the array, and reads it back. GetBytes and the To methods use
 * the same host byte order, so the result's bit pattern is the input's bytes mirrored on any
 * machine. Overloads taking the opposite signedness return the reversed bits reinterpreted in the
 * named type, so no range check or clamping happens.
 */
using System;
using System.Text;

namespace QUAMERA.HMES.DataTypes
{
    static class SwapEndian
    {
        /// <summary>
        /// The reversed bits are read as a new double, so the result can be any value, including
        /// NaN or infinity.
        /// </summary>
        public static double Double(double dValue)
        {
            byte[] byteArray = BitConverter.GetBytes(dValue);
            Array.Reverse(byteArray);
            return BitConverter.ToDouble(byteArray, 0);
        }
        public static float Float(float fValue)
        {
            byte[] byteArray = BitConverter.GetBytes(fValue);
            Array.Reverse(byteArray);
            return BitConverter.ToSingle(byteArray, 0);
        }
        public static int Integer(int iValue)
        {
            byte[] byteArray = BitConverter.GetBytes(iValue);
            Array.Reverse(byteArray);
            return BitConverter.ToInt32(byteArray, 0);
        }
        /// <summary>
        /// Returns a signed result: 0x000000FF reverses to 0xFF000000, which reads as -16777216.
        /// </summary>
        public static int Integer(uint uiValue)
        {
            byte[] byteArray = BitConverter.GetBytes(uiValue);
            Array.Reverse(byteArray);
            return BitConverter.ToInt32(byteArray, 0);
        }
        public static long Long(long lValue)
        {
            byte[] byteArray = BitConverter.GetBytes(lValue);
            Array.Reverse(byteArray);
            return BitConverter.ToInt64(byteArray, 0);
        }
        public static long Long(ulong ulValue)
        {
            byte[] byteArray = BitConverter.GetBytes(ulValue);
            Array.Reverse(byteArray);
            return BitConverter.ToInt64(byteArray, 0);
        }
        /// <summary>
        /// 0x0102 (258) becomes 0x0201 (513).
        /// </summary>
        public static short Short(short sValue)
        {
            byte[] byteArray = BitConverter.GetBytes(sValue);
            Array.Reverse(byteArray);
            return BitConverter.ToInt16(byteArray, 0);
        }
        public static short Short(ushort usValue)
        {
            byte[] byteArray = BitConverter.GetBytes(usValue);
            Array.Reverse(byteArray);
            return BitConverter.ToInt16(byteArray, 0);
        }
        public static uint UInteger(uint uiValue)
        {
            byte[] byteArray = BitConverter.GetBytes(uiValue);
            Array.Reverse(byteArray);
            return BitConverter.ToUInt32(byteArray, 0);
        }
        /// <summary>
        /// -1 is 0xFFFFFFFF, which reverses to itself and reads as 4294967295.
        /// </summary>
        public static uint UInteger(int iValue)
        {
            byte[] byteArray = BitConverter.GetBytes(iValue);
            Array.Reverse(byteArray);
            return BitConverter.ToUInt32(byteArray, 0);
        }
        public static ulong ULong(ulong ulValue)
        {
            byte[] byteArray = BitConverter.GetBytes(ulValue);
            Array.Reverse(byteArray);
            return BitConverter.ToUInt64(byteArray, 0);
        }
        public static ulong ULong(long lValue)
        {
            byte[] byteArray = BitConverter.GetBytes(lValue);
            Array.Reverse(byteArray);
            return BitConverter.ToUInt64(byteArray, 0);
        }
        public static ushort UShort(ushort usValue)
        {
            byte[] byteArray = BitConverter.GetBytes(usValue);
            Array.Reverse(byteArray);
            return BitConverter.ToUInt16(byteArray, 0);
        }
        /// <summary>
        /// 1 (0x0001) becomes 0x0100, which reads as 256.
        /// </summary>
        public static ushort UShort(short sValue)
        {
            byte[] byteArray = BitConverter.GetBytes(sValue);
            Array.Reverse(byteArray);
            return BitConverter.ToUInt16(byteArray, 0);
        }
    }
}
