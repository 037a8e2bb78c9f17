/*
 * Holds the width, length and pixel type of one image in static fields, set through SetFileInfo
 * and formatted by GetFileInfo into a short description string.
 */
namespace QUAMERA.HMES.FileFormats
{
    using System;

    internal static class FileInfo
    {
        public const EFileType FILETYPE_MINIMUM = EFileType.None;
        public const EFileType FILETYPE_MAXIMUM = EFileType.RGBA64;
        public const EFileType FILETYPE_DEFAULT = EFileType.None;
        public const int FILETYPE_COUNT = 2;

        private static int m_iWidth = 0;
        private static int m_iLength = 0;
        private static EFileType m_eFileType = EFileType.None;
        /// <summary>
        /// Indexed by the EFileType value, so its order must match the enum. Index 0 is null for
        /// None, which string concatenation turns into nothing.
        /// </summary>
        public static String[] FileTypeList = { null, "32-bit Float", "64-bit Float", "8-bit Grayscale", "16-bit Grayscale", "32-bit Grayscale", "64-bit Grayscale", "24-bit RGB", "32-bit RGBA", "48-bit RGB", "64-bit RGBA" };

        public static String GetFileInfo()
        {
            // For SetFileInfo(1024, 2048, EFileType.Gray16), under a culture that groups digits
            // with commas, this returns "1,024×2,048 16-bit Grayscale".
            return (m_iWidth.ToString("N0") + "×" + m_iLength.ToString("N0") + " " + FileTypeList[(int)m_eFileType]);
        }

        public enum EFileType
        {
            None,
            Float32,
            Float64,
            Gray8,
            Gray16,
            Gray32,
            Gray64,
            RGB24,
            RGBA32,
            RGB48,
            RGBA64
        }

        public static void SetFileInfo(int iWidth, int iLength, EFileType eFileType)
        {
            m_iWidth = iWidth;
            m_iLength = iLength;
            m_eFileType = eFileType;
        }
    }
}
