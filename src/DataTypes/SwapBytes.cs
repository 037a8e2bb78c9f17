/*
 * Reverses the byte order of 32-bit and 16-bit unsigned values using masks and shifts instead of
 * arrays.
 */
namespace QUAMERA.HMES.DataTypes
{
    static class SwapBytes
    {
        public static uint UInteger(uint uiValue)
        {
            uint ui1 = uiValue & 0x000000FF;
            uint ui2 = uiValue & 0x0000FF00;
            uint ui3 = uiValue & 0x00FF0000;
            uint ui4 = uiValue & 0xFF000000;

            ushort us1 = (ushort)(ui4 >> 24);
            ui3 >>= 8;
            ui2 <<= 8;
            ui1 <<= 24;

            // Each byte lands in its mirrored position, so 0x11223344 becomes 0x44332211. The
            // parts never overlap, so adding them acts as OR.
            return (us1 + ui3 + ui2 + ui1);
        }
        public static ushort UShort(ushort usValue)
        {
            ushort us1 = (ushort)(usValue & 0x00FF);
            ushort us2 = (ushort)(usValue & 0xFF00);

            ushort usHigh = (ushort)(us2 >> 8);
            ushort usLow = (ushort)(us1 << 8);
            return (ushort)(usHigh + usLow);
        }
    }
}
