/*
 * Holds a raster as a jagged array of rows, each row an array of packed 32-bit pixels with alpha,
 * red, green and blue from the high to the low byte, indexed as [y][x]. Allocate creates or
 * replaces the storage and sets the validity flag that every pixel reader and writer checks first;
 * Release clears that flag. Fill, Zero and SetAlpha255 touch every pixel, while the per-pixel
 * accessors extract one channel or OR one into a pixel. The PixelFormat tag is only a label:
 * storage stays 8:8:8:8, and Allocate resets the tag to ARGB32.
 */
using System;

namespace QUAMERA.HMES.Imagemap;

// Image structure

internal class Image
{
    public enum EPixelFormat
    {
        G8,
        G16,
        RGB24,
        RGB48,
        ARGB32,
        ARGB64
    };

    private const int DIMENSION_MINIMUM = 1;
    private const int DIMENSION_MAXIMUM = 2146435071;

    private EPixelFormat m_ePixelFormat = EPixelFormat.ARGB32;

    private uint[][] m_uiaArray;
    private int m_iWidth;
    private int m_iLength;
    /// <summary>
    /// Set only by a successful Allocate; while it is false, the getters return 0 and the setters
    /// do nothing.
    /// </summary>
    private bool m_nIsValid;

    public Image()
    {
    }

    public Image(int iWidth, int iLength)
    {
        // The result of Allocate is discarded here, so callers must check IsValid after
        // construction.
        Allocate(iWidth, iLength);
    }

    public uint[][] Array => m_uiaArray;

    public EPixelFormat PixelFormat
    {
        get => m_ePixelFormat;
        set => m_ePixelFormat = value;
    }

    public int Width => m_iWidth;

    public int Length => m_iLength;

    public bool IsValid => m_nIsValid;

    public bool Allocate(int iWidth, int iLength)
    {
        // Validity is cleared before the checks, so a rejected size or a failed allocation leaves
        // the image invalid even if it held data before.
        m_nIsValid = false;

        // Check dimensions
        if (iWidth < DIMENSION_MINIMUM)
            return false;
        // Both dimensions must lie between DIMENSION_MINIMUM and DIMENSION_MAXIMUM inclusive, so a
        // valid image always has at least one pixel.
        if (iWidth > DIMENSION_MAXIMUM)
            return false;
        if (iLength < DIMENSION_MINIMUM)
            return false;
        if (iLength > DIMENSION_MAXIMUM)
            return false;

        try
        {
            // Allocate memory
            m_uiaArray = new uint[iLength][];
            // One array is created per row; an exception partway through is caught below and
            // reported, and the method then returns false.
            for (var a = 0; a < iLength; a++)
                m_uiaArray[a] = new uint[iWidth];

            // Update image state
            m_ePixelFormat = EPixelFormat.ARGB32;
            // Width and length are stored only after every row has been created.
            m_iWidth = iWidth;
            m_iLength = iLength;
            m_nIsValid = true;
            return true;
        }
        catch (Exception cException)
        {
            ErrorManager.SetError(Properties.Resources.z_Error_ArrayMemoryAllocationFailure, cException);
            return false;
        }
    }

    /// <summary>
    /// Drops the array reference and restores the state of a newly constructed Image, so the
    /// accessors do nothing until Allocate succeeds again.
    /// </summary>
    public void Release()
    {
        m_uiaArray = null;
        m_iWidth = 0;
        m_iLength = 0;
        m_nIsValid = false;
        m_ePixelFormat = EPixelFormat.ARGB32;
    }

    public string GetPixelFormatString()
    {
        // Any value outside the enum falls back to the ARGB32 label.
        switch (m_ePixelFormat)
        {
            case EPixelFormat.G8:
                return "Image 8-bit Grayscale as 8:8:8:8";
            case EPixelFormat.G16:
                return "Image 16-bit Grayscale as 8:8:8:8";
            case EPixelFormat.RGB24:
                return "Image 24-bit RGB as 8:8:8:8";
            case EPixelFormat.RGB48:
                return "Image 48-bit RGB as 8:8:8:8";
            case EPixelFormat.ARGB32:
                return "Image 32-bit ARGB as 8:8:8:8";
            case EPixelFormat.ARGB64:
                return "Image 64-bit ARGB as 8:8:8:8";
            default:
                return "Image 32-bit ARGB as 8:8:8:8";
        }
    }

    public void Fill(uint uiValue)
    {
        if (!m_nIsValid)
            return;
        // These zero-size checks never trigger on a valid image, because Allocate rejects
        // dimensions below 1.
        if (m_iWidth == 0)
            return;
        if (m_iLength == 0)
            return;

        var iLength = m_iLength;
        for (var a = 0; a < iLength; a++)
        {
            var iWidth = m_iWidth;
            for (var b = 0; b < iWidth; b++)
                m_uiaArray[a][b] = uiValue;
        }
    }

    public void Fill(uint uiRed, uint uiGreen, uint uiBlue)
    {
        if (!m_nIsValid)
            return;
        if (m_iWidth == 0)
            return;
        if (m_iLength == 0)
            return;

        // Channel values are expected in 0..255, since larger values carry into the neighbouring
        // byte. For red 255, green 128 and blue 0, the pixel is 0xFFFF8000, with alpha forced to
        // 255.
        var uiARGB = 0xff000000 + (uiRed << 16) + (uiGreen << 8) + uiBlue;
        var iLength = m_iLength;
        for (var a = 0; a < iLength; a++)
        {
            var iWidth = m_iWidth;
            for (var b = 0; b < iWidth; b++)
                m_uiaArray[a][b] = uiARGB;
        }
    }

    // Specialized method to zero out the image with a full alpha channel
    public void Zero()
    {
        if (!m_nIsValid)
            return;
        if (m_iWidth == 0)
            return;
        if (m_iLength == 0)
            return;

        var iLength = m_iLength;
        for (var a = 0; a < iLength; a++)
        {
            var iWidth = m_iWidth;
            for (var b = 0; b < iWidth; b++)
                m_uiaArray[a][b] = 0xff000000;
        }
    }

    public uint GetValue(int iX, int iY)
    {
        if (!m_nIsValid)
            return 0;
        if (m_iWidth == 0)
            return 0;
        if (m_iLength == 0)
            return 0;

        // Coordinates are not range-checked, so an index outside the image throws from the array
        // access; the row (iY) comes first.
        return m_uiaArray[iY][iX];
    }

    //--- Access pixels with A:R:G:B as 8:8:8:8

    public void SetValue(int iX, int iY, uint uiValue)
    {
        if (!m_nIsValid)
            return;
        if (m_iWidth == 0)
            return;
        if (m_iLength == 0)
            return;

        m_uiaArray[iY][iX] = uiValue;
    }

    public void SetARGB(int iX, int iY, byte bAlpha, byte bRed, byte bGreen, byte bBlue)
    {
        if (!m_nIsValid)
            return;
        if (m_iWidth == 0)
            return;
        if (m_iLength == 0)
            return;

        // bAlpha << 24 is an int and is negative for alpha 128 and above; the cast to uint keeps
        // the bit pattern. Alpha 255 with red 16, green 32 and blue 48 gives 0xFF102030.
        var iAlpha = bAlpha << 24;
        uint uiRed = (uint)bRed << 16;
        uint uiGreen = (uint)bGreen << 8;
        uint uiBlue = bBlue;
        var uiARGB = (uint)iAlpha + uiRed + uiGreen + uiBlue;
        m_uiaArray[iY][iX] = uiARGB;
    }

    public void SetAlpha255()
    {
        if (!m_nIsValid)
            return;
        if (m_iWidth == 0)
            return;
        if (m_iLength == 0)
            return;

        var iLength = m_iLength;
        for (var a = 0; a < iLength; a++)
        {
            var iWidth = m_iWidth;
            // The OR sets alpha to 255 while keeping the colour bytes.
            for (var b = 0; b < iWidth; b++)
                m_uiaArray[a][b] |= 0xff000000;
        }
    }

    public byte Alpha(int iX, int iY)
    {
        if (!m_nIsValid)
            return 0;
        if (m_iWidth == 0)
            return 0;
        if (m_iLength == 0)
            return 0;
        return (byte)((m_uiaArray[iY][iX] & 0xff000000) >> 24);
    }

    public void Alpha(int iX, int iY, byte bAlpha)
    {
        if (!m_nIsValid)
            return;
        if (m_iWidth == 0)
            return;
        if (m_iLength == 0)
            return;

        uint uiAlpha = (uint)bAlpha << 24;
        // The new bits are ORed into the pixel and the channel is not cleared first, so this can
        // only add bits: setting 0x0F over an existing 0xF0 yields 0xFF. The Red, Green and Blue
        // setters work the same way.
        m_uiaArray[iY][iX] |= uiAlpha;
    }

    public byte Red(int iX, int iY)
    {
        if (!m_nIsValid)
            return 0;
        if (m_iWidth == 0)
            return 0;
        if (m_iLength == 0)
            return 0;
        return (byte)((m_uiaArray[iY][iX] & 0x00ff0000) >> 16);
    }

    public void Red(int iX, int iY, byte bRed)
    {
        if (!m_nIsValid)
            return;
        if (m_iWidth == 0)
            return;
        if (m_iLength == 0)
            return;

        uint uiRed = (uint)bRed << 16;
        m_uiaArray[iY][iX] |= uiRed;
    }

    public byte Green(int iX, int iY)
    {
        if (!m_nIsValid)
            return 0;
        if (m_iWidth == 0)
            return 0;
        if (m_iLength == 0)
            return 0;
        return (byte)((m_uiaArray[iY][iX] & 0x0000ff00) >> 8);
    }

    public void Green(int iX, int iY, byte bGreen)
    {
        if (!m_nIsValid)
            return;
        if (m_iWidth == 0)
            return;
        if (m_iLength == 0)
            return;

        uint uiGreen = (uint)bGreen << 8;
        m_uiaArray[iY][iX] |= uiGreen;
    }

    public byte Blue(int iX, int iY)
    {
        if (!m_nIsValid)
            return 0;
        if (m_iWidth == 0)
            return 0;
        if (m_iLength == 0)
            return 0;
        return (byte)(m_uiaArray[iY][iX] & 0x000000ff);
    }

    public void Blue(int iX, int iY, byte bBlue)
    {
        if (!m_nIsValid)
            return;
        if (m_iWidth == 0)
            return;
        if (m_iLength == 0)
            return;

        uint uiBlue = bBlue;
        m_uiaArray[iY][iX] |= uiBlue;
    }

    public byte Grayscale(int iX, int iY)
    {
        if (!m_nIsValid)
            return 0;
        if (m_iWidth == 0)
            return 0;
        if (m_iLength == 0)
            return 0;

        uint uiRed = (m_uiaArray[iY][iX] & 0x00ff0000) >> 16;
        uint uiGreen = (m_uiaArray[iY][iX] & 0x0000ff00) >> 8;
        var uiBlue = m_uiaArray[iY][iX] & 0x000000ff;
        // Unweighted mean of the three colour channels with integer division, ignoring alpha, so
        // red 255, green 0 and blue 0 give 85.
        return (byte)((uiRed + uiGreen + uiBlue) / 3);
    }
}
