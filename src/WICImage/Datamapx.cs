using System;
using System.IO;
using System.Numerics;
using System.Windows;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Extension = QUAMERA.HMES.FileSystem.Extension;

namespace QUAMERA.HMES.WICImage;

static internal class Datamapx
{
  //============================================================================
  // Function:  CopyBitmapSourceToDatamap
  //
  // Copy a data array from a Bitmap object to a Datamap object.
  //============================================================================
  public static Boolean CopyBitmapSourceToDatamap(BitmapSource bitmapSource,
    Datamap cDatamap, ColorComponents.EColorComponent eColorComponent)
  {
    // Null image or empty datamap gives false. The datamap's Width and Length bound every copy
    // loop below.
    if (bitmapSource is null)
    {
      return (false);
    }

    //-- Check Altimetry Map
    if (Datamap.IsNullOrEmpty(cDatamap))
    {
      return (false);
    }

    // Low-bit grayscale is widened to Gray8 and reuses the 8-bit path.
    if (bitmapSource.Format == PixelFormats.BlackWhite)
    {
      //-- 1 bit per pixel black & white bitmap.
      return (CopyBlackWhiteToDatamap(bitmapSource, cDatamap));
    }

    if (bitmapSource.Format == PixelFormats.Gray2)
    {
      //-- 2 bit per pixel grayscale bitmap.
      return (CopyGray2ToDatamap(bitmapSource, cDatamap));
    }

    if (bitmapSource.Format == PixelFormats.Gray4)
    {
      //-- 4 bit per pixel grayscale bitmap.
      return (CopyGray4ToDatamap(bitmapSource, cDatamap));
    }

    if (bitmapSource.Format == PixelFormats.Gray8)
    {
      //-- 8 bit per pixel grayscale bitmap.
      return (CopyGray8ToDatamap(bitmapSource, cDatamap));
    }

    if (bitmapSource.Format == PixelFormats.Gray16)
    {
      //-- 16 bits per pixel grayscale bitmap.
      return (CopyGray16ToDatamap(bitmapSource, cDatamap));
    }

    if (bitmapSource.Format == PixelFormats.Gray32Float)
    {
      //-- 32 bits per pixel grayscale bitmap.
      if (Common.IsGeoTIF)
      {
        // GeoTIF flags are global state on Common and are checked in this order. If IsGeoTIF is
        // set, IsGeoTIFRaw is not consulted.
        return (CopyGray32FloatGeoTIFToDatamap(bitmapSource, cDatamap));
      }

      if (Common.IsGeoTIFRaw)
      {
        return (CopyGray32FloatGeoTIFRawToDatamap(bitmapSource, cDatamap));
      }

      // Plain Gray32Float is read as a 0..1 fraction and scaled by 100.
      return (CopyGray32FloatToDatamap(bitmapSource, cDatamap));
    }

    // Indexed and CMYK sources are converted to Rgb24, so the palette colours become channels the
    // component selector can pick.
    if (bitmapSource.Format == PixelFormats.Indexed1)
    {
      //-- 1 bit per pixel indexed color bitmap.
      return (CopyIndexed1ToDatamap(bitmapSource, cDatamap, eColorComponent));
    }

    if (bitmapSource.Format == PixelFormats.Indexed2)
    {
      //-- 2 bit per pixel indexed color bitmap.
      return (CopyIndexed2ToDatamap(bitmapSource, cDatamap, eColorComponent));
    }

    if (bitmapSource.Format == PixelFormats.Indexed4)
    {
      //-- 4 bit per pixel indexed color bitmap.
      return (CopyIndexed4ToDatamap(bitmapSource, cDatamap, eColorComponent));
    }

    if (bitmapSource.Format == PixelFormats.Indexed8)
    {
      //-- 8 bit per pixel indexed color bitmap.
      return (CopyIndexed8ToDatamap(bitmapSource, cDatamap, eColorComponent));
    }

    if (bitmapSource.Format == PixelFormats.Cmyk32)
    {
      //-- 32 bits per pixel CMYK bitmap.
      return (CopyCmyk32ToDatamap(bitmapSource, cDatamap, eColorComponent));
    }

    // 5-5-5 and 5-6-5 are widened to Bgr24 before the byte path runs.
    if (bitmapSource.Format == PixelFormats.Bgr555)
    {
      //-- 16 bits per pixel BGR 5-5-5 bitmap.
      return (CopyBGR555ToDatamap(bitmapSource, cDatamap, eColorComponent));
    }

    if (bitmapSource.Format == PixelFormats.Bgr565)
    {
      //-- 16 bits per pixel BGR 5-6-5 bitmap.
      return (CopyBGR565ToDatamap(bitmapSource, cDatamap, eColorComponent));
    }

    // 10-10-10 is widened to Rgb48 so that its precision beyond 8 bits is kept.
    if (bitmapSource.Format == PixelFormats.Bgr101010)
    {
      //-- 32 bits per pixel BGR 10-10-10 bitmap.
      return (CopyBGR101010ToDatamap(bitmapSource, cDatamap, eColorComponent));
    }

    // For Bgr24 the colour component chooses the decoding: RGB16 and RGB24 combine channels into
    // one wide value, and any other value selects a single channel byte.
    if (bitmapSource.Format == PixelFormats.Bgr24)
    {
      //-- 24 bits per pixel BGR bitmap.
      if (eColorComponent == ColorComponents.EColorComponent.RGB16)
      {
        return (CopyBGR24RGB16ToDatamap(bitmapSource, cDatamap, eColorComponent));
      }

      if (eColorComponent == ColorComponents.EColorComponent.RGB24)
      {
        return (CopyBGR24RGB24ToDatamap(bitmapSource, cDatamap, eColorComponent));
      }

      return (CopyBGR24ToDatamap(bitmapSource, cDatamap, eColorComponent));
    }

    if (bitmapSource.Format == PixelFormats.Bgr32)
    {
      //-- 32 bits per pixel BGR bitmap.
      return (CopyBGR32ToDatamap(bitmapSource, cDatamap, eColorComponent));
    }

    if (bitmapSource.Format == PixelFormats.Bgra32)
    {
      //-- 32 bits per pixel BGRA bitmap.
      return (CopyBGRA32ToDatamap(bitmapSource, cDatamap, eColorComponent));
    }

    // Premultiplied and other listed alpha formats are rejected outright with false rather than
    // converted.
    if (bitmapSource.Format == PixelFormats.Pbgra32)
    {
      //-- 32 bits per pixel BGRA bitmap.
      return (false);
    }

    if (bitmapSource.Format == PixelFormats.Prgba64)
    {
      //-- 64 bits per pixel RGBA bitmap.
      return (false);
    }

    if (bitmapSource.Format == PixelFormats.Prgba128Float)
    {
      //-- 128 bits per pixel RGBA bitmap.
      return (false);
    }

    if (bitmapSource.Format == PixelFormats.Rgb24)
    {
      //-- 24 bits per pixel RGB bitmap.
      return (CopyRGB24ToDatamap(bitmapSource, cDatamap, eColorComponent));
    }

    if (bitmapSource.Format == PixelFormats.Rgb48)
    {
      //-- 48 bits per pixel RGB bitmap.
      return (CopyRGB48ToDatamap(bitmapSource, cDatamap, eColorComponent));
    }

    if (bitmapSource.Format == PixelFormats.Rgb128Float)
    {
      //-- 128 bits per pixel RGB bitmap.
      return (CopyRGB128FloatToDatamap(bitmapSource, cDatamap, eColorComponent));
    }

    if (bitmapSource.Format == PixelFormats.Rgba64)
    {
      //-- 64 bits per pixel RGBA bitmap.
      return (CopyRGBA64ToDatamap(bitmapSource, cDatamap, eColorComponent));
    }

    if (bitmapSource.Format == PixelFormats.Rgba128Float)
    {
      //-- 128 bits per pixel RGBA bitmap.
      return (CopyRGBA128FloatToDatamap(bitmapSource, cDatamap, eColorComponent));
    }



    //---- Not Supported
    return (false);
  }

  //============================================================================
  // Function:  CopyBlackWhiteToDatamap
  //
  // Copy a data array from a 1 bit per pixel black & white Bitmap object 
  // to a Datamap object.
  //============================================================================
  private static Boolean CopyBlackWhiteToDatamap(BitmapSource bitmapSource,
    Datamap cDatamap)
  {
    //-- Convert image to 8 bit per pixel grayscale.
    BitmapSource bitmapSource8bpp = new FormatConvertedBitmap(bitmapSource,
      PixelFormats.Gray8, null, 0.0);

    //-- Copy image data to the Datamap.
    return (CopyGray8ToDatamap(bitmapSource8bpp, cDatamap));
  }

  //============================================================================
  // Function:  CopyGray2ToDatamap
  //
  // Copy a data array from a 2 bit per pixel grayscale bitmap object 
  // to a Datamap object.
  //============================================================================
  private static Boolean CopyGray2ToDatamap(BitmapSource bitmapSource,
    Datamap cDatamap)
  {
    //-- Convert image to 8 bit per pixel grayscale.
    BitmapSource bitmapSource8bpp = new FormatConvertedBitmap(bitmapSource,
      PixelFormats.Gray8, null, 0.0);

    //-- Copy image data to the Datamap.
    return (CopyGray8ToDatamap(bitmapSource8bpp, cDatamap));
  }

  //============================================================================
  // Function:  CopyGray4ToDatamap
  //
  // Copy a data array from a 4 bit per pixel grayscale bitmap object 
  // to a Datamap object.
  //============================================================================
  private static Boolean CopyGray4ToDatamap(BitmapSource bitmapSource,
    Datamap cDatamap)
  {
    //-- Convert image to 8 bit per pixel grayscale.
    BitmapSource bitmapSource8bpp = new FormatConvertedBitmap(bitmapSource,
      PixelFormats.Gray8, null, 0.0);

    //-- Copy image data to the Datamap.
    return (CopyGray8ToDatamap(bitmapSource8bpp, cDatamap));
  }

  //============================================================================
  // Function:  CopyGray8ToDatamap
  //
  // Copy a data array from an 8 bit per pixel grayscale bitmap object 
  // to a Datamap object.
  //============================================================================
  private static Boolean CopyGray8ToDatamap(BitmapSource bitmapSource,
    Datamap cDatamap)
  {
    Int32 x, y, iIndex;
    Single fValue;
    Byte[] DataArray;

    //-- Get image data.
    Int32 iWidth = cDatamap.Width;
    Int32 iLength = cDatamap.Length;

    // Bytes per pixel.
    const Int32 iBytesPerPixel = 1;

    // Stride = (width) x (bytes per pixel).
    Int32 iBitmapStride = bitmapSource.PixelWidth * iBytesPerPixel;

    //-- Allocate data array to hold image data.
    try
    {
      // The buffer holds the image rows with no padding: stride x Length bytes. It is sized from
      // the image width but read using the datamap width.
      DataArray = new Byte[iBitmapStride * iLength];
    }
    catch
    {
      return (false);
    }

    //-- Copy image data to array.
    bitmapSource.CopyPixels(DataArray, iBitmapStride, 0);

    //-- Transfer data array to the datamap.
    for (y = 0; y < iLength; y++)      
    {
      for (x = 0; x < iWidth; x++)
      {
        //- Compute index.
        iIndex = y * iBitmapStride + x * iBytesPerPixel;

        //- Get value.
        fValue = DataArray[iIndex];

        //-- Normalize value and store result in datamap.
        fValue *= Normalmap.Common.Normalize.s_Byte2Single;

        if (fValue < Normalmap.Common.Normalize.s_MinHeight)
        {
          fValue = Normalmap.Common.Normalize.s_MinHeight;
        }

        if (fValue > Normalmap.Common.Normalize.s_MaxHeight)
        {
          fValue = Normalmap.Common.Normalize.s_MaxHeight;
        }

        //-- Store final result in datamap.
        cDatamap.Array[y][x] = fValue;
      }
    }

    //-- Calculate datamap statistics.
    cDatamap.CalculateProperties();

    return (true);
  }

  //============================================================================
  // Function:  CopyGray16ToDatamap
  //
  // Copy a data array from a 16 bit per pixel grayscale bitmap object 
  // to a Datamap object.
  //============================================================================
  private static Boolean CopyGray16ToDatamap(BitmapSource bitmapSource,
    Datamap cDatamap)
  {
    Int32 x, y, iDataIndex;
    Single fValue;
    UInt16[] DataArray;

    //-- Get image data.
    Int32 iWidth = cDatamap.Width;
    Int32 iLength = cDatamap.Length;

    // Bytes per pixel.
    const Int32 iBytesPerPixel = 2;
    // One UInt16 per pixel. Example: width 10 gives a byte stride of 20 and an element stride of
    // 10.
    const Int32 iBytesPerComponent = 1;

    // Stride = (width) x (bytes per pixel).
    Int32 iBitmapStride = bitmapSource.PixelWidth * iBytesPerPixel;
    // The element stride indexes the typed array. The byte stride is what CopyPixels and the
    // bitmap expect.
    Int32 iDataStride = bitmapSource.PixelWidth * iBytesPerComponent;

    //-- Allocate data array to hold image data.
    try
    {
      DataArray = new UInt16[iDataStride * iLength];
    }
    catch
    {
      return (false);
    }

    //-- Copy image data to array.
    bitmapSource.CopyPixels(DataArray, iBitmapStride, 0);

    //-- Transfer data array to the datamap.
    for (y = 0; y < iLength; y++)      
    {
      for (x = 0; x < iWidth; x++)
      {
        //- Compute array index.
        iDataIndex = y * iDataStride + x * iBytesPerComponent;

        //- Get value from data array.
        fValue = DataArray[iDataIndex];

        //-- Normalize value and store result in datamap.
        fValue *= Normalmap.Common.Normalize.s_UnsignedShort2Single;

        if (fValue < Normalmap.Common.Normalize.s_MinHeight)
        {
          fValue = Normalmap.Common.Normalize.s_MinHeight;
        }

        if (fValue > Normalmap.Common.Normalize.s_MaxHeight)
        {
          fValue = Normalmap.Common.Normalize.s_MaxHeight;
        }

        //- Store result in datamap.
        cDatamap.Array[y][x] = fValue;
      }
    }

    //-- Calculate datamap statistics.
    cDatamap.CalculateProperties();

    return (true);
  }

  //============================================================================
  // Function:  CopyGray32FloatToDatamap
  //
  // Copy a data array from a 32 bits per pixel grayscale bitmap object 
  // containing Single floating-point values to a Datamap object.
  //============================================================================
  private static Boolean CopyGray32FloatToDatamap(BitmapSource bitmapSource,
    Datamap cDatamap)
  {
    Int32 x, y, iDataIndex;
    Single fValue;
    Single[] DataArray;

    //-- Get image data.
    Int32 iWidth = cDatamap.Width;
    Int32 iLength = cDatamap.Length;

    // Bytes per pixel.
    const Int32 iBytesPerPixel = 4;
    // One Single per pixel, so the element stride equals the width while the byte stride is four
    // times it.
    const Int32 iBytesPerComponent = 1;

    // Stride = (width) x (bytes per pixel).
    Int32 iBitmapStride = bitmapSource.PixelWidth * iBytesPerPixel;
    Int32 iDataStride = bitmapSource.PixelWidth * iBytesPerComponent;

    //-- Allocate data array to hold image data.
    try
    {
      DataArray = new Single[iDataStride * iLength];
    }
    catch
    {
      return (false);
    }

    //-- Copy image data to array.
    bitmapSource.CopyPixels(DataArray, iBitmapStride, 0);

    //-- Transfer data array to the datamap.
    for (y = 0; y < iLength; y++)      
    {
      for (x = 0; x < iWidth; x++)
      {
        //- Compute array index.
        iDataIndex = y * iDataStride + x * iBytesPerComponent;

        //- Get value from data array.
        fValue = DataArray[iDataIndex];

        //-- Normalize value and store result in datamap.
        fValue *= 100.0f;

        if (fValue < Normalmap.Common.Normalize.s_MinHeight)
        {
          fValue = Normalmap.Common.Normalize.s_MinHeight;
        }

        if (fValue > Normalmap.Common.Normalize.s_MaxHeight)
        {
          fValue = Normalmap.Common.Normalize.s_MaxHeight;
        }

        //- Store result in datamap.
        cDatamap.Array[y][x] = fValue;
      }
    }

    //-- Calculate datamap statistics.
    cDatamap.CalculateProperties();

    return (true);
  }

  //============================================================================
  // Function:  CopyGray32FloatGeoTIFToDatamap
  //
  // Copy a data array from a 32 bits per pixel grayscale bitmap object 
  // containing Single floating-point values to a Datamap object.
  //============================================================================
  private static Boolean CopyGray32FloatGeoTIFToDatamap(BitmapSource bitmapSource,
    Datamap cDatamap)
  {
    Int32 x, y, iDataIndex;
    Single fValue;
    Single[] DataArray;

    //-- Get image data.
    Int32 iWidth = cDatamap.Width;
    Int32 iLength = cDatamap.Length;

    // Bytes per pixel.
    const Int32 iBytesPerPixel = 4;
    const Int32 iBytesPerComponent = 1;

    // Stride = (width) x (bytes per pixel).
    Int32 iBitmapStride = bitmapSource.PixelWidth * iBytesPerPixel;
    Int32 iDataStride = bitmapSource.PixelWidth * iBytesPerComponent;

    //-- Allocate data array to hold image data.
    try
    {
      DataArray = new Single[iDataStride * iLength];
    }
    catch
    {
      return (false);
    }

    //-- Copy image data to array.
    bitmapSource.CopyPixels(DataArray, iBitmapStride, 0);

    //-- Find Min/Max value.
    Int32 iLength2 = DataArray.Length;
    // Min starts at MaxValue and max at MinValue, so the first valid sample replaces both. If
    // every sample is no-data, they keep these start values.
    Single fMin = Single.MaxValue;
    Single fMax = Single.MinValue;

    // The scan runs over the whole copied buffer, not just the Width x Length cells that are read
    // later.
    for (y = 0; y < iLength2; y++)
    {
      fValue = DataArray[y];

      // Values at or below -9999 are treated as no-data. They are left out of the min/max scan, so
      // a void cannot become the minimum and stretch the range.
      if (fValue <= -9999.0f) //-- No Data
      {
        continue;
      }

      if (fValue < fMin)
      {
        //-- New Minimum found
        fMin = fValue;
      }

      if (fValue > fMax)
      {
        //-- New Maximum found
        fMax = fValue;
      }
    }

    //-- Rescale image data into range {0,100} for internal use
    if (fMin < Normalmap.Common.Normalize.s_MinHeight || fMax > Normalmap.Common.Normalize.s_MaxHeight)
    {
      // The range is taken before the no-data samples are replaced. A flat map (fMax == fMin)
      // uses a divisor of one, so every sample maps to the lowest height.
      Single fHeightRange = fMax - fMin;

      if (fHeightRange == 0.0f)
      {
        fHeightRange = 1.0f;
      }

      for (x = 0; x < iLength2; x++)
      {
        // The buffer is rewritten in place, so the transfer loop below reads the already rescaled
        // values.
        fValue = DataArray[x];

        //-- Handle no data cases - replace with minimum values
        if (fValue == Single.MinValue)
        {
          fValue = fMin;
        }

        if (fValue == -9999.0f)
        {
          fValue = fMin;
        }

        // Shifting by |fMin| moves the lowest valid sample to zero. Example: fMin -20, fMax 180, a
        // sample of 80 becomes 100, then 100 / 200 = 0.5, and after the x100 below it is 50.
        if (fMin < Normalmap.Common.Normalize.s_MinHeight) //-- Offset up to {0}
        {
          fValue += Math.Abs(fMin);
        }

        // The only downward shift is when the minimum is above the lower height limit. This branch
        // is reached only when fMax is above the upper limit.
        if (fMin > Normalmap.Common.Normalize.s_MinHeight) //-- Offset down to {0}
        {
          fValue -= Math.Abs(fMin);
        }

        //-- Rescale image data
        fValue /= fHeightRange;

        //-- Store result in DataArray
        DataArray[x] = fValue;
      }

      //-- Transfer data array to the datamap.
      for (y = 0; y < iLength; y++)      
      {
        for (x = 0; x < iWidth; x++)
        {
          //- Compute array index.
          iDataIndex = y * iDataStride + x * iBytesPerComponent;

          //- Get value from data array.
          fValue = DataArray[iDataIndex];

          //-- Normalize value and store result in datamap.
          fValue *= 100.0f;

          if (fValue < Normalmap.Common.Normalize.s_MinHeight)
          {
            fValue = Normalmap.Common.Normalize.s_MinHeight;
          }

          if (fValue > Normalmap.Common.Normalize.s_MaxHeight)
          {
            fValue = Normalmap.Common.Normalize.s_MaxHeight;
          }

          //- Store result in datamap.
          cDatamap.Array[y][x] = fValue;
        }
      }
    }
    else //-- Rescaling not required
    {
      //-- Transfer data array to the datamap.
      for (y = 0; y < iLength; y++)      
      {
        for (x = 0; x < iWidth; x++)
        {
          //- Compute array index.
          iDataIndex = y * iDataStride + x * iBytesPerComponent;

          //- Get value from data array.
          fValue = DataArray[iDataIndex];

          //-- Normalize value and store result in datamap.
          if (fValue < Normalmap.Common.Normalize.s_MinHeight)
          {
            fValue = Normalmap.Common.Normalize.s_MinHeight;
          }

          if (fValue > Normalmap.Common.Normalize.s_MaxHeight)
          {
            fValue = Normalmap.Common.Normalize.s_MaxHeight;
          }

          //- Store result in datamap.
          cDatamap.Array[y][x] = fValue;
        }
      }

    }

    //-- Calculate datamap statistics.
    cDatamap.CalculateProperties();

    return (true);
  }

  /// <summary>
  /// Raw variant: samples are copied unscaled and unclamped, so the map can hold values outside the
  /// usual height range, including no-data markers.
  /// </summary>
  private static Boolean CopyGray32FloatGeoTIFRawToDatamap(
    BitmapSource bitmapSource, Datamap cDatamap)
  {
    Int32 x, y, iDataIndex;
    Single fValue;
    Single[] DataArray;

    //-- Get image data.
    Int32 iWidth = cDatamap.Width;
    Int32 iLength = cDatamap.Length;

    // Bytes per pixel.
    const Int32 iBytesPerPixel = 4;
    const Int32 iBytesPerComponent = 1;

    // Stride = (width) x (bytes per pixel).
    Int32 iBitmapStride = bitmapSource.PixelWidth * iBytesPerPixel;
    Int32 iDataStride = bitmapSource.PixelWidth * iBytesPerComponent;

    //-- Allocate data array to hold image data.
    try
    {
      DataArray = new Single[iDataStride * iLength];
    }
    catch
    {
      return (false);
    }

    //-- Copy image data to array.
    bitmapSource.CopyPixels(DataArray, iBitmapStride, 0);

    //-- Transfer data array to the datamap.
    for (y = 0; y < iLength; y++)      
    {
      for (x = 0; x < iWidth; x++)
      {
        //- Compute array index.
        iDataIndex = y * iDataStride + x * iBytesPerComponent;

        //- Get value from data array.
        fValue = DataArray[iDataIndex];

        //-- Store result in datamap.
        cDatamap.Array[y][x] = fValue;
      }
    }

    //-- Calculate datamap statistics.
    cDatamap.CalculateProperties();

    return (true);
  }

  //============================================================================
  // Function:  CopyIndexed1ToDatamap
  //
  // Copy a data array from a 1 bit per pixel indexed color bitmap object 
  // to a Datamap object.
  //============================================================================
  private static Boolean CopyIndexed1ToDatamap(BitmapSource bitmapSource,
    Datamap cDatamap, ColorComponents.EColorComponent eColorComponent)
  {
    //-- Convert image to 24 bit per pixel RGB format.
    BitmapSource bitmapSource24bpp = new FormatConvertedBitmap(bitmapSource,
      PixelFormats.Rgb24, null, 0.0);

    //-- Copy image data to the Datamap.
    return (CopyRGB24ToDatamap(bitmapSource24bpp, cDatamap, eColorComponent));
  }

  //============================================================================
  // Function:  CopyIndexed2ToDatamap
  //
  // Copy a data array from a 2 bit per pixel indexed color bitmap object 
  // to a Datamap object.
  //============================================================================
  private static Boolean CopyIndexed2ToDatamap(BitmapSource bitmapSource,
    Datamap cDatamap, ColorComponents.EColorComponent eColorComponent)
  {
    //-- Convert image to 24 bit per pixel RGB format.
    BitmapSource bitmapSource24bpp = new FormatConvertedBitmap(bitmapSource,
      PixelFormats.Rgb24, null, 0.0);

    //-- Copy image data to the Datamap.
    return (CopyRGB24ToDatamap(bitmapSource24bpp, cDatamap, eColorComponent));
  }

  //============================================================================
  // Function:  CopyIndexed4ToDatamap
  //
  // Copy a data array from a 4 bit per pixel indexed color bitmap object 
  // to a Datamap object.
  //============================================================================
  private static Boolean CopyIndexed4ToDatamap(BitmapSource bitmapSource,
    Datamap cDatamap, ColorComponents.EColorComponent eColorComponent)
  {
    //-- Convert image to 24 bit per pixel RGB format.
    BitmapSource bitmapSource24bpp = new FormatConvertedBitmap(bitmapSource,
      PixelFormats.Rgb24, null, 0.0);

    //-- Copy image data to the Datamap.
    return (CopyRGB24ToDatamap(bitmapSource24bpp, cDatamap, eColorComponent));
  }

  //============================================================================
  // Function:  CopyIndexed8ToDatamap
  //
  // Copy a data array from an 8 bit per pixel indexed color bitmap object 
  // to a Datamap object.
  //============================================================================
  private static Boolean CopyIndexed8ToDatamap(BitmapSource bitmapSource,
    Datamap cDatamap, ColorComponents.EColorComponent eColorComponent)
  {
    //-- Convert image to 24 bit per pixel RGB format.
    BitmapSource bitmapSource24bpp = new FormatConvertedBitmap(bitmapSource,
      PixelFormats.Rgb24, null, 0.0);

    //-- Copy image data to the Datamap.
    return (CopyRGB24ToDatamap(bitmapSource24bpp, cDatamap, eColorComponent));
  }

  //============================================================================
  // Function:  CopyCmyk32ToDatamap
  //
  // Copy a data array from a 32 bit per pixel CMYK bitmap object 
  // to a Datamap object.
  //============================================================================
  private static Boolean CopyCmyk32ToDatamap(BitmapSource bitmapSource,
    Datamap cDatamap, ColorComponents.EColorComponent eColorComponent)
  {
    //-- Convert image to 24 bit per pixel RGB format.
    BitmapSource bitmapSource24bpp = new FormatConvertedBitmap(bitmapSource,
      PixelFormats.Rgb24, null, 0.0);

    //-- Copy image data to the Datamap.
    return (CopyRGB24ToDatamap(bitmapSource24bpp, cDatamap, eColorComponent));
  }

  //============================================================================
  // Function:  CopyBGR555ToDatamap
  //
  // Copy a data array from a 16 bit per pixel BGR 5-5-5 bitmap object 
  // to a Datamap object.
  //============================================================================
  private static Boolean CopyBGR555ToDatamap(BitmapSource bitmapSource,
    Datamap cDatamap, ColorComponents.EColorComponent eColorComponent)
  {
    //-- Convert image to 24 bit per pixel RGB format.
    BitmapSource bitmapSource24bpp = new FormatConvertedBitmap(bitmapSource,
      PixelFormats.Bgr24, null, 0.0);

    //-- Copy image data to the Datamap.
    return (CopyBGR24ToDatamap(bitmapSource24bpp, cDatamap, eColorComponent));
  }

  //============================================================================
  // Function:  CopyBGR565ToDatamap
  //
  // Copy a data array from a 16 bit per pixel BGR 5-6-5 bitmap object 
  // to a Datamap object.
  //============================================================================
  private static Boolean CopyBGR565ToDatamap(BitmapSource bitmapSource,
    Datamap cDatamap, ColorComponents.EColorComponent eColorComponent)
  {
    //-- Convert image to 24 bit per pixel RGB format.
    BitmapSource bitmapSource24bpp = new FormatConvertedBitmap(bitmapSource,
      PixelFormats.Bgr24, null, 0.0);

    //-- Copy image data to the Datamap.
    return (CopyBGR24ToDatamap(bitmapSource24bpp, cDatamap, eColorComponent));
  }

  //============================================================================
  // Function:  CopyBGR101010ToDatamap
  //
  // Copy a data array from a 32 bit per pixel BGR 10-10-10 bitmap object 
  // to a Datamap object.
  //============================================================================
  private static Boolean CopyBGR101010ToDatamap(BitmapSource bitmapSource,
    Datamap cDatamap, ColorComponents.EColorComponent eColorComponent)
  {
    //-- Convert image to 48 bit per pixel RGB format.
    BitmapSource bitmapSource48bpp = new FormatConvertedBitmap(bitmapSource,
      PixelFormats.Rgb48, null, 0.0);

    //-- Copy image data to the Datamap.
    return (CopyRGB48ToDatamap(bitmapSource48bpp, cDatamap, eColorComponent));
  }

  //============================================================================
  // Function:  CopyBGR24ToDatamap
  //
  // Copy a data array from a 24 bit per pixel BGR bitmap object 
  // to a Datamap object.
  //============================================================================
  private static Boolean CopyBGR24ToDatamap(BitmapSource bitmapSource,
    Datamap cDatamap, ColorComponents.EColorComponent eColorComponent)
  {
    Int32 x, y, iIndex;
    Byte bB, bG, bR;
    Single fValue;
    Byte[] DataArray;

    //-- Get image data.
    Int32 iWidth = cDatamap.Width;
    Int32 iLength = cDatamap.Length;

    // Bytes per pixel.
    const Int32 iBytesPerPixel = 3;

    // Stride = (width) x (bytes per pixel).
    Int32 iBitmapStride = bitmapSource.PixelWidth * iBytesPerPixel;

    //-- Allocate data array to hold image data.
    try
    {
      DataArray = new Byte[iBitmapStride * iLength];
    }
    catch
    {
      return (false);
    }

    //-- Copy image data to array.
    bitmapSource.CopyPixels(DataArray, iBitmapStride, 0);

    //-- Transfer data array to the datamap.
    for (y = 0; y < iLength; y++)      
    {
      for (x = 0; x < iWidth; x++)
      {
        //- Compute index.
        iIndex = y * iBitmapStride + x * iBytesPerPixel;

        //- Get value.
        bB = DataArray[iIndex];
        bG = DataArray[iIndex + 1];
        bR = DataArray[iIndex + 2];

        //- Handle Color Components.
        bB = ColorComponents.GetGRGB24ColorComponentValue(eColorComponent, bR, bG, bB);
        fValue = bB;

        //-- Normalize value and store result in datamap.
        fValue *= Normalmap.Common.Normalize.s_Byte2Single;

        if (fValue < Normalmap.Common.Normalize.s_MinHeight)
        {
          fValue = Normalmap.Common.Normalize.s_MinHeight;
        }

        if (fValue > Normalmap.Common.Normalize.s_MaxHeight)
        {
          fValue = Normalmap.Common.Normalize.s_MaxHeight;
        }

        //-- Store final result in datamap.
        cDatamap.Array[y][x] = fValue;
      }
    }

    //-- Calculate datamap statistics.
    cDatamap.CalculateProperties();

    return (true);
  }

  //============================================================================
  // Function:  CopyBGR24RGB16ToDatamap
  //
  // Copy a data array from a 24 bit per pixel BGR bitmap object 
  // to a Datamap object.
  //============================================================================
  private static Boolean CopyBGR24RGB16ToDatamap(BitmapSource bitmapSource,
    Datamap cDatamap, ColorComponents.EColorComponent eColorComponent)     
  {
    Int32 x, y, iIndex;
    Byte bB, bG, bR;
    Single fValue;
    Byte[] DataArray;

    //-- Get image data
    Int32 iWidth = cDatamap.Width;
    Int32 iLength = cDatamap.Length;

    // Bytes per pixel.
    const Int32 iBytesPerPixel = 3;

    // Stride = (width) x (bytes per pixel).
    Int32 iBitmapStride = bitmapSource.PixelWidth * iBytesPerPixel;

    //-- Allocate data array to hold image data.
    try
    {
      DataArray = new Byte[iBitmapStride * iLength];
    }
    catch
    {
      return (false);
    }

    //-- Copy image data to array.
    bitmapSource.CopyPixels(DataArray, iBitmapStride, 0);

    //-- Transfer data array to the datamap.
    for (y = 0; y < iLength; y++)      
    {
      for (x = 0; x < iWidth; x++)
      {
        //- Compute index.
        iIndex = y * iBitmapStride + x * iBytesPerPixel;

        //- Get value.
        bB = DataArray[iIndex];
        bG = DataArray[iIndex + 1];
        bR = DataArray[iIndex + 2];

        //- Handle Color Components.
        fValue = bR * 256.0f + bG;

        //-- Normalize value and store result in datamap.
        fValue *= Normalmap.Common.Normalize.s_UnsignedShort2Single;

        if (fValue < Normalmap.Common.Normalize.s_MinHeight)
        {
          fValue = Normalmap.Common.Normalize.s_MinHeight;
        }

        if (fValue > Normalmap.Common.Normalize.s_MaxHeight)
        {
          fValue = Normalmap.Common.Normalize.s_MaxHeight;
        }

        //-- Store final result in datamap.
        cDatamap.Array[y][x] = fValue;
      }
    }

    //-- Calculate datamap statistics.
    cDatamap.CalculateProperties();

    return (true);
  }

  //============================================================================
  // Function:  CopyBGR24RGB24ToDatamap
  //
  // Copy a data array from a 24 bit per pixel BGR bitmap object 
  // to a Datamap object.
  //============================================================================
  private static Boolean CopyBGR24RGB24ToDatamap(BitmapSource bitmapSource,
    Datamap cDatamap, ColorComponents.EColorComponent eColorComponent)
  {
    Int32 x, y, iIndex;
    Byte bB, bG, bR;
    Single fValue;
    Byte[] DataArray;

    //-- Get image data
    Int32 iWidth = cDatamap.Width;
    Int32 iLength = cDatamap.Length;

    // Bytes per pixel
    const Int32 iBytesPerPixel = 3;

    // BMP format supports 24-bit RGB color encoding, so we take advantage of it.
    // Stride = (width) x (bytes per pixel).
    Int32 iBitmapStride = bitmapSource.PixelWidth * iBytesPerPixel;

    //-- Allocate data array to hold image data.
    try
    {
      DataArray = new Byte[iBitmapStride * iLength];
    }
    catch
    {
      return (false);
    }

    //-- Copy image data to array.
    bitmapSource.CopyPixels(DataArray, iBitmapStride, 0);

    //-- Transfer data array to the datamap.
    for (y = 0; y < iLength; y++)      
    {
      for (x = 0; x < iWidth; x++)
      {
        //- Compute index.
        iIndex = y * iBitmapStride + x * iBytesPerPixel;

        //- Get value.
        bB = DataArray[iIndex];
        bG = DataArray[iIndex + 1];
        bR = DataArray[iIndex + 2];

        //- Handle Color Components.
        fValue = bR * 65536.0f + bG * 256.0f + bB;

        //-- Normalize value and store result in datamap.
        fValue *= Normalmap.Common.Normalize.s_RGB24Bit2Single;

        if (fValue < Normalmap.Common.Normalize.s_MinHeight)
        {
          fValue = Normalmap.Common.Normalize.s_MinHeight;
        }

        if (fValue > Normalmap.Common.Normalize.s_MaxHeight)
        {
          fValue = Normalmap.Common.Normalize.s_MaxHeight;
        }

        //-- Store final result in datamap.
        cDatamap.Array[y][x] = fValue;
      }
    }

    //-- Calculate datamap statistics.
    cDatamap.CalculateProperties();

    return (true);
  }

  //============================================================================
  // Function:  CopyRGB24ToDatamap
  //
  // Copy a data array from a 24 bit per pixel RGB bitmap object 
  // to a Datamap object.
  //============================================================================
  private static Boolean CopyRGB24ToDatamap(BitmapSource bitmapSource,
    Datamap cDatamap, ColorComponents.EColorComponent eColorComponent)
  {
    Int32 x, y, iIndex;
    Byte bB, bG, bR;
    Single fValue;
    Byte[] DataArray;

    //-- Get image data.
    Int32 iWidth = cDatamap.Width;
    Int32 iLength = cDatamap.Length;

    // Bytes per pixel.
    const Int32 iBytesPerPixel = 3;

    // Stride = (width) x (bytes per pixel).
    Int32 iBitmapStride = bitmapSource.PixelWidth * iBytesPerPixel;

    //-- Allocate data array to hold image data.
    try
    {
      DataArray = new Byte[iBitmapStride * iLength];
    }
    catch
    {
      return (false);
    }

    //-- Copy image data to array.
    bitmapSource.CopyPixels(DataArray, iBitmapStride, 0);

    //-- Transfer data array to the datamap.
    for (y = 0; y < iLength; y++)      
    {
      for (x = 0; x < iWidth; x++)
      {
        //- Compute index.
        iIndex = y * iBitmapStride + x * iBytesPerPixel;

        //- Get value.
        bR = DataArray[iIndex];
        bG = DataArray[iIndex + 1];
        bB = DataArray[iIndex + 2];

        //- Handle Color Components.
        bB = ColorComponents.GetGRGB24ColorComponentValue(eColorComponent, bR, bG, bB);
        fValue = bB;

        //-- Normalize value and store result in datamap.
        fValue *= Normalmap.Common.Normalize.s_Byte2Single;

        if (fValue < Normalmap.Common.Normalize.s_MinHeight)
        {
          fValue = Normalmap.Common.Normalize.s_MinHeight;
        }

        if (fValue > Normalmap.Common.Normalize.s_MaxHeight)
        {
          fValue = Normalmap.Common.Normalize.s_MaxHeight;
        }

        //-- Store final result in datamap.
        cDatamap.Array[y][x] = fValue;
      }
    }

    //-- Calculate datamap statistics.
    cDatamap.CalculateProperties();

    return (true);
  }

  //============================================================================
  // Function:  CopyBGR32ToDatamap
  //
  // Copy a data array from a 32 bit per pixel BGR bitmap object 
  // to a Datamap object.
  //============================================================================
  private static Boolean CopyBGR32ToDatamap(BitmapSource bitmapSource,
    Datamap cDatamap, ColorComponents.EColorComponent eColorComponent)
  {
    Int32 x, y, iIndex;
    Byte bB, bG, bR;
    Single fValue;
    Byte[] DataArray;

    //-- Get image data.
    Int32 iWidth = cDatamap.Width;
    Int32 iLength = cDatamap.Length;

    // Bytes per pixel.
    const Int32 iBytesPerPixel = 4;

    // Stride = (width) x (bytes per pixel).
    Int32 iBitmapStride = bitmapSource.PixelWidth * iBytesPerPixel;

    //-- Allocate data array to hold image data.
    try
    {
      DataArray = new Byte[iBitmapStride * iLength];
    }
    catch
    {
      return (false);
    }

    //-- Copy image data to array.
    bitmapSource.CopyPixels(DataArray, iBitmapStride, 0);

    //-- Transfer data array to the datamap.
    for (y = 0; y < iLength; y++)      
    {
      for (x = 0; x < iWidth; x++)
      {
        //- Compute index.
        iIndex = y * iBitmapStride + x * iBytesPerPixel;

        //- Get value.
        bB = DataArray[iIndex];
        bG = DataArray[iIndex + 1];
        bR = DataArray[iIndex + 2];

        //- Handle Color Components.
        bB = ColorComponents.GetGRGB24ColorComponentValue(eColorComponent, bR, bG, bB);
        fValue = bB;

        //-- Normalize value and store result in datamap.
        fValue *= Normalmap.Common.Normalize.s_Byte2Single;

        if (fValue < Normalmap.Common.Normalize.s_MinHeight)
        {
          fValue = Normalmap.Common.Normalize.s_MinHeight;
        }

        if (fValue > Normalmap.Common.Normalize.s_MaxHeight)
        {
          fValue = Normalmap.Common.Normalize.s_MaxHeight;
        }

        //-- Store final result in datamap.
        cDatamap.Array[y][x] = fValue;
      }
    }

    //-- Calculate datamap statistics.
    cDatamap.CalculateProperties();

    return (true);
  }

  //============================================================================
  // Function:  CopyBGRA32ToDatamap
  //
  // Copy a data array from a 32 bit per pixel BGRA bitmap object 
  // to a Datamap object.
  //============================================================================
  private static Boolean CopyBGRA32ToDatamap(BitmapSource bitmapSource,
    Datamap cDatamap, ColorComponents.EColorComponent eColorComponent)
  {
    Int32 x, y, iIndex;
    Byte bB, bG, bR, bA;
    Single fValue;
    Byte[] DataArray;

    //-- Get image data.
    Int32 iWidth = cDatamap.Width;
    Int32 iLength = cDatamap.Length;

    // Bytes per pixel.
    const Int32 iBytesPerPixel = 4;

    // Stride = (width) x (bytes per pixel).
    Int32 iBitmapStride = bitmapSource.PixelWidth * iBytesPerPixel;

    //-- Allocate data array to hold image data.
    try
    {
      DataArray = new Byte[iBitmapStride * iLength];
    }
    catch
    {
      return (false);
    }

    //-- Copy image data to array.
    bitmapSource.CopyPixels(DataArray, iBitmapStride, 0);

    //-- Transfer data array to the datamap.
    for (y = 0; y < iLength; y++)      
    {
      for (x = 0; x < iWidth; x++)
      {
        //- Compute index.
        iIndex = y * iBitmapStride + x * iBytesPerPixel;

        //- Get value.
        bB = DataArray[iIndex];
        bG = DataArray[iIndex + 1];
        bR = DataArray[iIndex + 2];
        // The alpha byte is passed to the component selector, so alpha can be chosen as the height
        // source.
        bA = DataArray[iIndex + 3];

        //- Handle Color Components.
        bB = ColorComponents.GetGRGBA32ColorComponentValue(eColorComponent, bA, bR, bG, bB);
        fValue = bB;

        //-- Normalize value and store result in datamap.
        fValue *= Normalmap.Common.Normalize.s_Byte2Single;

        if (fValue < Normalmap.Common.Normalize.s_MinHeight)
        {
          fValue = Normalmap.Common.Normalize.s_MinHeight;
        }

        if (fValue > Normalmap.Common.Normalize.s_MaxHeight)
        {
          fValue = Normalmap.Common.Normalize.s_MaxHeight;
        }

        //-- Store final result in datamap.
        cDatamap.Array[y][x] = fValue;
      }
    }

    //-- Calculate datamap statistics.
    cDatamap.CalculateProperties();

    return (true);
  }

  //============================================================================
  // Function:  CopyRGB48ToDatamap
  //
  // Copy a data array from a 48 bit per pixel RGB bitmap object 
  // to a Datamap object.
  //============================================================================
  private static Boolean CopyRGB48ToDatamap(BitmapSource bitmapSource,
    Datamap cDatamap, ColorComponents.EColorComponent eColorComponent)
  {
    Int32 x, y, iDataIndex;
    UInt16 uR, uG, uB;
    Single fValue;
    UInt16[] DataArray;

    //-- Get image data.
    Int32 iWidth = cDatamap.Width;
    Int32 iLength = cDatamap.Length;

    // Bytes per pixel.
    const Int32 iBytesPerPixel = 6;
    // This counts UInt16 elements per pixel (3), not bytes. The buffer is indexed in elements
    // while CopyPixels takes the stride in bytes. Example: width 10 gives a stride of 60 bytes and
    // 30 elements.
    const Int32 iBytesPerComponent = 3;

    // Stride = (width) x (bytes per pixel).
    Int32 iBitmapStride = bitmapSource.PixelWidth * iBytesPerPixel;
    // The element stride indexes the UInt16 array. The byte stride is what CopyPixels expects.
    Int32 iDataStride = bitmapSource.PixelWidth * iBytesPerComponent;

    //-- Allocate data array to hold image data.
    try
    {
      DataArray = new UInt16[iDataStride * iLength];
    }
    catch
    {
      return (false);
    }

    //-- Copy image data to array.
    bitmapSource.CopyPixels(DataArray, iBitmapStride, 0);

    //-- Transfer data array to the datamap.
    for (y = 0; y < iLength; y++)      
    {
      for (x = 0; x < iWidth; x++)
      {
        //- Compute array index.
        iDataIndex = y * iDataStride + x * iBytesPerComponent;

        //- Get value from data array.
        uR = DataArray[iDataIndex];
        uG = DataArray[iDataIndex + 1];
        uB = DataArray[iDataIndex + 2];

        //- Handle Color Components.
        fValue = ColorComponents.GetGRGB48ColorComponentValue(eColorComponent, uR, uG, uB);

        //-- Normalize value and store result in datamap.
        fValue *= Normalmap.Common.Normalize.s_UnsignedShort2Single;

        if (fValue < Normalmap.Common.Normalize.s_MinHeight)
        {
          fValue = Normalmap.Common.Normalize.s_MinHeight;
        }

        if (fValue > Normalmap.Common.Normalize.s_MaxHeight)
        {
          fValue = Normalmap.Common.Normalize.s_MaxHeight;
        }

        //- Store result in datamap.
        cDatamap.Array[y][x] = fValue;
      }
    }

    //-- Calculate datamap statistics.
    cDatamap.CalculateProperties();

    return (true);
  }

  //============================================================================
  // Function:  CopyRGBA64ToDatamap
  //
  // Copy a data array from a 64 bit per pixel RGBA bitmap object 
  // to a Datamap object.
  //============================================================================
  private static Boolean CopyRGBA64ToDatamap(BitmapSource bitmapSource,
    Datamap cDatamap, ColorComponents.EColorComponent eColorComponent)
  {
    Int32 x, y, iDataIndex;
    UInt16 uR, uG, uB, uA;
    Single fValue;
    UInt16[] DataArray;

    //-- Get image data.
    Int32 iWidth = cDatamap.Width;
    Int32 iLength = cDatamap.Length;

    // Bytes per pixel.
    const Int32 iBytesPerPixel = 8;
    // This counts UInt16 elements per pixel (4) for RGBA64. Example: width 10 gives a stride of 80
    // bytes and 40 elements.
    const Int32 iBytesPerComponent = 4;

    // Stride = (width) x (bytes per pixel).
    Int32 iBitmapStride = bitmapSource.PixelWidth * iBytesPerPixel;
    Int32 iDataStride = bitmapSource.PixelWidth * iBytesPerComponent;

    //-- Allocate data array to hold image data.
    try
    {
      DataArray = new UInt16[iDataStride * iLength];
    }
    catch
    {
      return (false);
    }

    //-- Copy image data to array.
    bitmapSource.CopyPixels(DataArray, iBitmapStride, 0);

    //-- Transfer data array to the datamap.
    for (y = 0; y < iLength; y++)      
    {
      for (x = 0; x < iWidth; x++)
      {
        //- Compute array index.
        iDataIndex = y * iDataStride + x * iBytesPerComponent;

        //- Get value from data array.
        uR = DataArray[iDataIndex];
        uG = DataArray[iDataIndex + 1];
        uB = DataArray[iDataIndex + 2];
        uA = DataArray[iDataIndex + 3];

        //- Handle Color Components.
        fValue = ColorComponents.GetGRGBA64ColorComponentValue(eColorComponent, uA, uR, uG, uB);

        //-- Normalize value and store result in datamap.
        fValue *= Normalmap.Common.Normalize.s_UnsignedShort2Single;

        if (fValue < Normalmap.Common.Normalize.s_MinHeight)
        {
          fValue = Normalmap.Common.Normalize.s_MinHeight;
        }

        if (fValue > Normalmap.Common.Normalize.s_MaxHeight)
        {
          fValue = Normalmap.Common.Normalize.s_MaxHeight;
        }

        //- Store result in datamap.
        cDatamap.Array[y][x] = fValue;
      }
    }

    //-- Calculate datamap statistics.
    cDatamap.CalculateProperties();

    return (true);
  }

  //============================================================================
  // Function:  CopyRGB128FloatToDatamap
  //
  // Copy a data array from a 128 bit per pixel RGB Single-point bitmap object 
  // to a Datamap object.
  //============================================================================
  private static Boolean CopyRGB128FloatToDatamap(BitmapSource bitmapSource,
    Datamap cDatamap, ColorComponents.EColorComponent eColorComponent)
  {
    Int32 x, y, iDataIndex;
    Single fR, fG, fB, fValue;
    Single[] DataArray;

    //-- Get image data.
    Int32 iWidth = cDatamap.Width;
    Int32 iLength = cDatamap.Length;

    // Bytes per pixel.
    const Int32 iBytesPerPixel = 16;
    // This counts Single elements per pixel. The value drives both the buffer length and the
    // per-pixel index step.
    const Int32 iBytesPerComponent = 4;

    // Stride = (width) x (bytes per pixel).
    Int32 iBitmapStride = bitmapSource.PixelWidth * iBytesPerPixel;
    Int32 iDataStride = bitmapSource.PixelWidth * iBytesPerComponent;

    //-- Allocate data array to hold image data.
    try
    {
      DataArray = new Single[iDataStride * iLength];
    }
    catch
    {
      return (false);
    }

    //-- Copy image data to array.
    bitmapSource.CopyPixels(DataArray, iBitmapStride, 0);

    //-- Transfer data array to the datamap.
    for (y = 0; y < iLength; y++)      
    {
      for (x = 0; x < iWidth; x++)
      {
        //- Compute array index.
        iDataIndex = y * iDataStride + x * iBytesPerComponent;

        //- Get value from data array.
        fR = DataArray[iDataIndex];
        fG = DataArray[iDataIndex + 1];
        fB = DataArray[iDataIndex + 2];

        //- Handle Color Components.
        fValue = ColorComponents.GetGRGB96FColorComponentValue(eColorComponent, fR, fG, fB);

        //-- Normalize value and store result in datamap.
        fValue *= 100.0f;

        if (fValue < Normalmap.Common.Normalize.s_MinHeight)
        {
          fValue = Normalmap.Common.Normalize.s_MinHeight;
        }

        if (fValue > Normalmap.Common.Normalize.s_MaxHeight)
        {
          fValue = Normalmap.Common.Normalize.s_MaxHeight;
        }

        //- Store result in datamap.
        cDatamap.Array[y][x] = fValue;
      }
    }

    //-- Calculate datamap statistics.
    cDatamap.CalculateProperties();

    return (true);
  }

  //============================================================================
  // Function:  CopyRGBA128FloatToDatamap
  //
  // Copy a data array from a 128 bit per pixel RGBA Single-point bitmap object 
  // to a Datamap object.
  //============================================================================
  private static Boolean CopyRGBA128FloatToDatamap(BitmapSource bitmapSource,
    Datamap cDatamap, ColorComponents.EColorComponent eColorComponent)
  {
    Int32 x, y, iDataIndex;
    Single fR, fG, fB, fA, fValue;
    Single[] DataArray;

    //-- Get image data.
    Int32 iWidth = cDatamap.Width;
    Int32 iLength = cDatamap.Length;

    // Bytes per pixel.
    const Int32 iBytesPerPixel = 16;
    const Int32 iBytesPerComponent = 4;

    // Stride = (width) x (bytes per pixel).
    Int32 iBitmapStride = bitmapSource.PixelWidth * iBytesPerPixel;
    Int32 iDataStride = bitmapSource.PixelWidth * iBytesPerComponent;

    //-- Allocate data array to hold image data.
    try
    {
      DataArray = new Single[iDataStride * iLength];
    }
    catch
    {
      return (false);
    }

    //-- Copy image data to array.
    bitmapSource.CopyPixels(DataArray, iBitmapStride, 0);

    //-- Transfer data array to the datamap.
    for (y = 0; y < iLength; y++)      
    {
      for (x = 0; x < iWidth; x++)
      {
        //- Compute array index.
        iDataIndex = y * iDataStride + x * iBytesPerComponent;

        //- Get value from data array.
        fR = DataArray[iDataIndex];
        fG = DataArray[iDataIndex + 1];
        fB = DataArray[iDataIndex + 2];
        fA = DataArray[iDataIndex + 3];

        //- Handle Color Components.
        fValue = ColorComponents.GetGRGBA128FColorComponentValue(eColorComponent, fA, fR, fG, fB);

        //-- Normalize value and store result in datamap.
        fValue *= 100.0f;

        if (fValue < Normalmap.Common.Normalize.s_MinHeight)
        {
          fValue = Normalmap.Common.Normalize.s_MinHeight;
        }

        if (fValue > Normalmap.Common.Normalize.s_MaxHeight)
        {
          fValue = Normalmap.Common.Normalize.s_MaxHeight;
        }

        //- Store result in datamap.
        cDatamap.Array[y][x] = fValue;
      }
    }

    //-- Calculate datamap statistics.
    cDatamap.CalculateProperties();

    return (true);
  }

  /*--- CopyDatamapToWriteableBitmap Factory Functions ---*/
  //============================================================================
  // Function:  CopyDatamapToWriteableBitmap
  //
  // Copy the data in the specified Datamap to a writeable bitmap object
  // with the specified pixel format and matching the dimensions of the Datamap.
  // This also requires ECoordinateOrientation be set to South
  //============================================================================
  public static Boolean CopyDatamapToWriteableBitmap(Datamap cDatamap,
    ref WriteableBitmap writeableBitmap, PixelFormat pixelFormat,
    ColorComponents.EColorComponent eColorComponent)
  {
    //-- Sanity checks
    if (Datamap.IsNullOrEmpty(cDatamap))
    {
      // This early return happens before writeableBitmap is reset, so an empty datamap leaves the
      // caller's reference unchanged.
      return (false);
    }

    // The output is cleared before dispatch, so on an unsupported format or a failure the caller
    // sees null.
    writeableBitmap = null;

    if (pixelFormat == PixelFormats.Gray8)
    {
      //-- 8-bit Grayscale
      return (CopyDatamapToWriteableBitmapGray8(cDatamap, ref writeableBitmap));
    }

    if (pixelFormat == PixelFormats.Gray16)
    {
      //-- 16-bit Grayscale
      return (CopyDatamapToWriteableBitmapGray16(cDatamap, ref writeableBitmap));
    }

    if (pixelFormat == PixelFormats.Gray32Float)
    {
      //-- 32-bit Grayscale
      return (CopyDatamapToWriteableBitmapGray32Float(cDatamap, ref writeableBitmap));
    }

    if (pixelFormat == PixelFormats.Indexed8)
    {
      //-- 8 bit per pixel indexed color bitmap.
      return (CopyDatamapToWriteableBitmapIndexed8(cDatamap, ref writeableBitmap,
        eColorComponent));
    }

    if (pixelFormat == PixelFormats.Bgr24)
    {
      //-- 24-bit BGR
      if (eColorComponent == ColorComponents.EColorComponent.RGB16)
      {
        return (CopyDatamapToWriteableBitmapBGR24RGB16(cDatamap, ref writeableBitmap,
          eColorComponent));
      }

      if (eColorComponent == ColorComponents.EColorComponent.RGB24)
      {
        return (CopyDatamapToWriteableBitmapBGR24RGB24(cDatamap, ref writeableBitmap,
          eColorComponent));
      }

      return (CopyDatamapToWriteableBitmapBGR24(cDatamap, ref writeableBitmap,
        eColorComponent));
    }

    if (pixelFormat == PixelFormats.Bgr32)
    {
      //-- 32-bit BGR
      return (CopyDatamapToWriteableBitmapBGR32(cDatamap, ref writeableBitmap,
        eColorComponent));
    }

    if (pixelFormat == PixelFormats.Bgra32)
    {
      //-- 32-bit BGRA
      return (CopyDatamapToWriteableBitmapBGRA32(cDatamap, ref writeableBitmap,
        eColorComponent));
    }

    if (pixelFormat == PixelFormats.Rgb24)
    {
      //-- 24-bit RGB
      return (CopyDatamapToWriteableBitmapRGB24(cDatamap, ref writeableBitmap,
        eColorComponent));
    }

    if (pixelFormat == PixelFormats.Rgb48)
    {
      //-- 48-bit RGB
      return (CopyDatamapToWriteableBitmapRGB48(cDatamap, ref writeableBitmap,
        eColorComponent));
    }

    if (pixelFormat == PixelFormats.Rgba64)
    {
      //-- 64-bit RGBA
      return (CopyDatamapToWriteableBitmapRGBA64(cDatamap, ref writeableBitmap,
        eColorComponent));
    }

    if (pixelFormat == PixelFormats.Rgb128Float)
    {
      //-- 128-bit Floating Point RGB
      return (CopyDatamapToWriteableBitmapRGB128Float(cDatamap, ref writeableBitmap,
        eColorComponent));
    }

    if (pixelFormat == PixelFormats.Rgba128Float)
    {
      //-- 128-bit Floating Point RGBA
      return (CopyDatamapToWriteableBitmapRGBA128Float(cDatamap, ref writeableBitmap,
        eColorComponent));
    }

    //-- Not Supported Yet ...
    return (false);
  }

  //============================================================================
  // Function:  CopyDatamapToWriteableBitmapGray8
  //
  // Copy the data in the specified Datamap to a writeable bitmap object
  // with pixel format Gray8 and matching the dimensions of the Datamap.
  //============================================================================
  private static Boolean CopyDatamapToWriteableBitmapGray8(Datamap cDatamap,
    ref WriteableBitmap writeableBitmap)
  {
    try
    {
      if (Datamap.IsNullOrEmpty(cDatamap))
      {
        return (false);
      }

      writeableBitmap = null;

      Int32 x, y, iIndex, iValue;
      const Int32 iBytesPerPixel = 1;

      Int32 iWidth = cDatamap.Width;
      Int32 iLength = cDatamap.Length;

      //-- Stride = (Width x Bytes/Pixel)
      Int32 iDataStride = iWidth * iBytesPerPixel;

      // The bitmap is created at 96 DPI with the datamap's size, so one cell becomes one pixel.
      writeableBitmap = new WriteableBitmap(iWidth, iLength, 96, 96,
        PixelFormats.Gray8, null);

      Byte[] DataArray = new Byte[iDataStride * iLength];

      //-- Convert datamap data range {0,100} & type Single to Byte.
      for (y = 0; y < iLength; y++)
      {
        for (x = 0; x < iWidth; x++)
        {
          //- Compute iDataArray index.
          iIndex = y * iDataStride + x * iBytesPerPixel;

          //- Convert the Datamap range {0,100} & type Single to type UShort.
          iValue = (Int32)((cDatamap.Array[y][x] *
            Normalmap.Common.Normalize.s_Single2Byte) + 0.5f);

          //- Check limits.
          if (iValue < Byte.MinValue)
          {
            iValue = Byte.MinValue;
          }

          if (iValue > Byte.MaxValue)
          {
            iValue = Byte.MaxValue;
          }

          //- Grayscale color
          DataArray[iIndex] = (Byte)iValue;
        }
      }

      //-- Create the bitmap.
      writeableBitmap.WritePixels(new Int32Rect(0, 0, iWidth, iLength),
        DataArray, iDataStride, 0);

      return (true);
    }
    catch (Exception Exec)
    {
      // Any exception during the build is logged through ErrorManager and turned into false. A
      // partly built bitmap may remain in writeableBitmap.
      ErrorManager.SetError(Properties.Resources.z_Error_DatamapToBitmapFailure,
        Exec);
      return (false);
    }
  }

  //============================================================================
  // Function:  CopyDatamapToWriteableBitmapGray16
  //
  // Copy the data in the specified Datamap to a writeable bitmap object
  // with pixel format Gray16 and matching the dimensions of the Datamap.
  //============================================================================
  private static Boolean CopyDatamapToWriteableBitmapGray16(Datamap cDatamap,
    ref WriteableBitmap writeableBitmap)
  {
    try
    {
      if (Datamap.IsNullOrEmpty(cDatamap))
      {
        return (false);
      }

      writeableBitmap = null;

      Int32 x, y, iIndex, iValue;
      const Int32 iBytesPerPixel = 2;
      // The UInt16 array is sized and indexed in elements, while WritePixels gets the byte stride
      // iDataStride.
      const Int32 iBytesPerComponent = 1;

      Int32 iWidth = cDatamap.Width;
      Int32 iLength = cDatamap.Length;

      //-- Stride = (Width x Bytes/Pixel)
      Int32 iDataStride = iWidth * iBytesPerPixel;
      Int32 iIndexStride = iWidth * iBytesPerComponent;

      writeableBitmap = new WriteableBitmap(iWidth, iLength, 96, 96,
        PixelFormats.Gray16, null);

      UInt16[] DataArray = new UInt16[iIndexStride * iLength];

      //-- Convert datamap data range {0,100} & type Single to UInt16.
      for (y = 0; y < iLength; y++)
      {
        for (x = 0; x < iWidth; x++)
        {
          //- Compute iDataArray index.
          iIndex = y * iIndexStride + x * iBytesPerComponent;

          //- Convert the Datamap range {0,100} & type Single to type UShort.
          iValue = (Int32)((cDatamap.Array[y][x] *
            Normalmap.Common.Normalize.s_Single2UnsignedShort) + 0.5f);

          //- Check limits.
          if (iValue < UInt16.MinValue)
          {
            iValue = UInt16.MinValue;
          }

          if (iValue > UInt16.MaxValue)
          {
            iValue = UInt16.MaxValue;
          }

          //- Grayscale color
          DataArray[iIndex] = (UInt16)iValue;
        }
      }

      //-- Create the bitmap.
      writeableBitmap.WritePixels(new Int32Rect(0, 0, iWidth, iLength),
        DataArray, iDataStride, 0);

      return (true);
    }
    catch (Exception Exec)
    {
      ErrorManager.SetError(Properties.Resources.z_Error_DatamapToBitmapFailure,
        Exec);
      return (false);
    }
  }

  //============================================================================
  // Function:  CopyDatamapToWriteableBitmapGray32Float
  //
  // Copy the data in the specified Datamap to a writeable bitmap object
  // with pixel format PixelFormats.Gray32Float and matching the 
  // dimensions of the Datamap.
  //============================================================================
  private static Boolean CopyDatamapToWriteableBitmapGray32Float(Datamap cDatamap,
    ref WriteableBitmap writeableBitmap)
  {
    try
    {
      if (Datamap.IsNullOrEmpty(cDatamap))
      {
        return (false);
      }

      writeableBitmap = null;

      Int32 x, y, iIndex;
      Single fNormalization;
      const Int32 iBytesPerPixel = 4;
      // The Single array is indexed in elements, while WritePixels gets the byte stride.
      const Int32 iBytesPerComponent = 1;

      Int32 iWidth = cDatamap.Width;
      Int32 iLength = cDatamap.Length;

      //-- Stride = (Width x Bytes/Pixel)
      Int32 iDataStride = iWidth * iBytesPerPixel;
      Int32 iIndexStride = iWidth * iBytesPerComponent;

      writeableBitmap = new WriteableBitmap(iWidth, iLength, 96, 96,
        PixelFormats.Gray32Float, null);

      Single[] DataArray = new Single[iIndexStride * iLength];

      //-- Convert datamap data range {0,100} & type Single to Single.
      for (y = 0; y < iLength; y++)
      {
        for (x = 0; x < iWidth; x++)
        {
          //- Compute iDataArray index.
          iIndex = y * iIndexStride + x * iBytesPerComponent;

          //- Convert the Datamap range {0,100} & type Single to type Single.
          fNormalization = cDatamap.Array[y][x];
          // Float output is stored as a fraction, height / 100. Example: 37 becomes 0.37. It is
          // not clamped, so heights outside 0..100 pass through.
          fNormalization /= 100f;

          //- Grayscale color
          DataArray[iIndex] = fNormalization;
        }
      }

      //-- Create the bitmap.
      writeableBitmap.WritePixels(new Int32Rect(0, 0, iWidth, iLength),
        DataArray, iDataStride, 0);

      return (true);
    }
    catch (Exception Exec)
    {
      ErrorManager.SetError(Properties.Resources.z_Error_DatamapToBitmapFailure,
        Exec);
      return (false);
    }
  }

  //============================================================================
  // Function:  CopyDatamapToWriteableBitmapIndexed8
  //
  // Copy the data in the specified Datamap to a writeable bitmap object
  // with pixel format Indexed8 and matching the dimensions of the Datamap.
  //============================================================================
  private static Boolean CopyDatamapToWriteableBitmapIndexed8(Datamap cDatamap,
    ref WriteableBitmap writeableBitmap, ColorComponents.EColorComponent eColorComponent)
  {
    try
    {
      if (Datamap.IsNullOrEmpty(cDatamap))
      {
        return (false);
      }

      //-- Create a palette
      writeableBitmap = null;

      // The palette is chosen from the colour component. Grayscale, and any component not listed,
      // uses Gray256.
      switch (eColorComponent)
      {
        case ColorComponents.EColorComponent.Grayscale:
        default:
        {
          // Every palette case uses the same size and DPI. Only the palette differs.
          writeableBitmap = new WriteableBitmap(cDatamap.Width, cDatamap.Length, 96, 96,
            PixelFormats.Indexed8, BitmapPalettes.Gray256);
          break;
        }

        case ColorComponents.EColorComponent.Red:
        {
          writeableBitmap = new WriteableBitmap(cDatamap.Width, cDatamap.Length, 96, 96,
            PixelFormats.Indexed8, Common.BitmapPaletteRed());
          break;
        }

        case ColorComponents.EColorComponent.Green:
        {
          writeableBitmap = new WriteableBitmap(cDatamap.Width, cDatamap.Length, 96, 96,
            PixelFormats.Indexed8, Common.BitmapPaletteGreen());
          break;
        }

        case ColorComponents.EColorComponent.Blue:
        {
          writeableBitmap = new WriteableBitmap(cDatamap.Width, cDatamap.Length, 96, 96,
            PixelFormats.Indexed8, Common.BitmapPaletteBlue());
          break;
        }
      }

      //-- Now convert the Datamap data to the desired image format.
      Int32 x, y, iIndex, iValue;
      const Int32 iBytesPerPixel = 1;

      Int32 iWidth = cDatamap.Width;
      Int32 iLength = cDatamap.Length;

      //-- Stride = (Width x Bytes/Pixel)
      Int32 iDataStride = iWidth * iBytesPerPixel;

      Byte[] DataArray = new Byte[iDataStride * iLength];

      //-- Convert datamap data range {0,100} & type Single to Byte.
      for (y = 0; y < iLength; y++)
      {
        for (x = 0; x < iWidth; x++)
        {
          //- Compute iDataArray index.
          iIndex = y * iDataStride + x * iBytesPerPixel;

          //- Convert the Datamap range {0,100} & type Single to type UShort.
          iValue = (Int32)((cDatamap.Array[y][x] *
            Normalmap.Common.Normalize.s_Single2Byte) + 0.5f);

          //- Check limits.
          if (iValue < Byte.MinValue)
          {
            iValue = Byte.MinValue;
          }

          if (iValue > Byte.MaxValue)
          {
            iValue = Byte.MaxValue;
          }

          //- Grayscale color
          DataArray[iIndex] = (Byte)iValue;
        }
      }

      //-- Create the bitmap.
      writeableBitmap.WritePixels(new Int32Rect(0, 0, iWidth, iLength),
        DataArray, iDataStride, 0);

      return (true);
    }
    catch (Exception Exec)
    {
      ErrorManager.SetError(Properties.Resources.z_Error_DatamapToBitmapFailure,
        Exec);
      return (false);
    }
  }

  //============================================================================
  // Function:  CopyDatamapToWriteableBitmapBGR24
  //
  // Copy the data in the specified Datamap to a writeable bitmap object
  // with pixel format BGR24 and matching the dimensions of the Datamap.
  //============================================================================
  private static Boolean CopyDatamapToWriteableBitmapBGR24(Datamap cDatamap,
    ref WriteableBitmap writeableBitmap, ColorComponents.EColorComponent eColorComponent)
  {
    try
    {
      if (Datamap.IsNullOrEmpty(cDatamap))
      {
        return (false);
      }

      writeableBitmap = null;

      Int32 x, y, iIndex, iValue;
      const Int32 iBytesPerPixel = 3;

      Int32 iWidth = cDatamap.Width;
      Int32 iLength = cDatamap.Length;

      //-- Stride = (Width x Bytes/Pixel)
      Int32 iDataStride = iWidth * iBytesPerPixel;

      writeableBitmap = new WriteableBitmap(iWidth, iLength, 96, 96,
        PixelFormats.Bgr24, null);

      Byte[] DataArray = new Byte[iDataStride * iLength];

      //-- Convert datamap data range {0,100} & type Single to Byte.
      for (y = 0; y < iLength; y++)
      {
        for (x = 0; x < iWidth; x++)
        {
          //- Compute iDataArray index.
          iIndex = y * iDataStride + x * iBytesPerPixel;

          //- Convert the Datamap range {0,100} & type Single to type UShort.
          iValue = (Int32)((cDatamap.Array[y][x] *
            Normalmap.Common.Normalize.s_Single2Byte) + 0.5f);

          //- Check limits.
          if (iValue < Byte.MinValue)
          {
            iValue = Byte.MinValue;
          }

          if (iValue > Byte.MaxValue)
          {
            iValue = Byte.MaxValue;
          }

          //- GBR color write
          ColorComponents.WriteColorToByteArrayBGR24(DataArray, iIndex, (Byte)iValue, eColorComponent);
        }
      }

      //-- Create the bitmap.
      writeableBitmap.WritePixels(new Int32Rect(0, 0, iWidth, iLength),
        DataArray, iDataStride, 0);

      return (true);
    }
    catch (Exception Exec)
    {
      ErrorManager.SetError(Properties.Resources.z_Error_DatamapToBitmapFailure,
        Exec);
      return (false);
    }
  }

  //============================================================================
  // Function:  CopyDatamapToWriteableBitmapBGR24RGB16
  //
  // Copy the data in the specified Datamap to a writeable bitmap object
  // with pixel format BGR24 and matching the dimensions of the Datamap.
  //============================================================================
  private static Boolean CopyDatamapToWriteableBitmapBGR24RGB16(Datamap cDatamap,
    ref WriteableBitmap writeableBitmap, ColorComponents.EColorComponent eColorComponent)
  {
    try
    {
      if (Datamap.IsNullOrEmpty(cDatamap))
      {
        return (false);
      }

      writeableBitmap = null;

      Int32 x, y, iIndex, iValue;
      const Int32 iBytesPerPixel = 3;

      Int32 iWidth = cDatamap.Width;
      Int32 iLength = cDatamap.Length;

      //-- Stride = (Width x Bytes/Pixel)
      Int32 iDataStride = iWidth * iBytesPerPixel;

      writeableBitmap = new WriteableBitmap(iWidth, iLength, 96, 96,
        PixelFormats.Bgr24, null);

      Byte[] DataArray = new Byte[iDataStride * iLength];

      //-- Convert datamap data range {0,100} & type Single to Byte.
      for (y = 0; y < iLength; y++)
      {
        for (x = 0; x < iWidth; x++)
        {
          //- Compute iDataArray index.
          iIndex = y * iDataStride + x * iBytesPerPixel;

          //- Convert the Datamap range {0,100} & type Single to type UShort.
          iValue = (Int32)((cDatamap.Array[y][x] *
            Normalmap.Common.Normalize.s_Single2UnsignedShort) + 0.5f);

          //- Check limits.
          if (iValue < UInt16.MinValue)
          {
            iValue = UInt16.MinValue;
          }

          if (iValue > UInt16.MaxValue)
          {
            iValue = UInt16.MaxValue;
          }

          //- Convert value into RG bytes.
          Byte R = (Byte)((iValue & 65280) >> 8);
          Byte G = (Byte)((iValue & 255));
          Byte B = 0;
          // Bgr24 memory order is B, G, R, so R goes at offset +2 to match the reader's bR =
          // DataArray[iIndex + 2].
          DataArray[iIndex] = B;
          DataArray[iIndex + 1] = G;
          DataArray[iIndex + 2] = R;
        }
      }

      //-- Create the bitmap.
      writeableBitmap.WritePixels(new Int32Rect(0, 0, iWidth, iLength),
        DataArray, iDataStride, 0);

      return (true);
    }
    catch (Exception Exec)
    {
      ErrorManager.SetError(Properties.Resources.z_Error_DatamapToBitmapFailure,
        Exec);
      return (false);
    }
  }

  //============================================================================
  // Function:  CopyDatamapToWriteableBitmapBGR24RGB24
  //
  // Copy the data in the specified Datamap to a writeable bitmap object
  // with pixel format BGR24 and matching the dimensions of the Datamap.
  //
  // BMP format can encode up to 24 bit RGB No Alpha values, so we use it
  // to encode a full 24 bit value.
  //============================================================================
  private static Boolean CopyDatamapToWriteableBitmapBGR24RGB24(Datamap cDatamap,
    ref WriteableBitmap writeableBitmap, ColorComponents.EColorComponent eColorComponent)
  {
    try
    {
      if (Datamap.IsNullOrEmpty(cDatamap))
      {
        return (false);
      }

      writeableBitmap = null;

      Int32 x, y, iIndex, iValue;
      const Int32 iBytesPerPixel = 3;

      Int32 iWidth = cDatamap.Width;
      Int32 iLength = cDatamap.Length;

      //-- Stride = (Width x Bytes/Pixel)
      Int32 iDataStride = iWidth * iBytesPerPixel;

      writeableBitmap = new WriteableBitmap(iWidth, iLength, 96, 96,
        PixelFormats.Bgr24, null);

      Byte[] DataArray = new Byte[iDataStride * iLength];

      //-- Convert datamap data range {0,100} & type Single to Byte.
      for (y = 0; y < iLength; y++)
      {
        for (x = 0; x < iWidth; x++)
        {
          //- Compute iDataArray index.
          iIndex = y * iDataStride + x * iBytesPerPixel;

          //- Convert the Datamap range {0,100} & type Single to type UInt32(24bit).
          iValue = (Int32)((cDatamap.Array[y][x] * Normalmap.Common.Normalize.s_Single2RGB24Bit) + 0.5f);

          //- Check limits.
          if (iValue < 0)
          {
            iValue = 0;
          }

          // The upper clamp uses the 24-bit maximum, not Byte or UInt16, because this value spans
          // three channels.
          if (iValue > Normalmap.Common.Normalize.s_MaxRGB24Bit)
          {
            iValue = Normalmap.Common.Normalize.s_MaxRGB24Bit;
          }

          //- Convert value into BGR bytes.
          Byte R = (Byte)((iValue & 16711680) >> 16);
          Byte G = (Byte)((iValue & 65280) >> 8);
          Byte B = (Byte)(iValue & 255);
          DataArray[iIndex] = B;
          DataArray[iIndex + 1] = G;
          DataArray[iIndex + 2] = R;
        }
      }

      //-- Create the bitmap.
      writeableBitmap.WritePixels(new Int32Rect(0, 0, iWidth, iLength),
        DataArray, iDataStride, 0);

      return (true);
    }
    catch (Exception Exec)
    {
      ErrorManager.SetError(Properties.Resources.z_Error_DatamapToBitmapFailure,
        Exec);
      return (false);
    }
  }

  //============================================================================
  // Function:  CopyDatamapToWriteableBitmapBGR32
  //
  // Copy the data in the specified Datamap to a writeable bitmap object
  // with pixel format Bgr32 and matching the dimensions of the Datamap.
  //============================================================================
  private static Boolean CopyDatamapToWriteableBitmapBGR32(Datamap cDatamap,
    ref WriteableBitmap writeableBitmap, ColorComponents.EColorComponent eColorComponent)
  {
    try
    {
      // Bgr32 has no alpha channel, so an Alpha request falls back to Grayscale. This happens
      // before the writer is called, so the spare byte is never the only channel written.
      if (eColorComponent == ColorComponents.EColorComponent.Alpha)
      {
        eColorComponent = ColorComponents.EColorComponent.Grayscale;
      }

      if (Datamap.IsNullOrEmpty(cDatamap))
      {
        return (false);
      }

      writeableBitmap = null;

      Int32 x, y, iIndex, iValue;
      const Int32 iBytesPerPixel = 4;

      Int32 iWidth = cDatamap.Width;
      Int32 iLength = cDatamap.Length;

      //-- Stride = (Width x Bytes/Pixel)
      Int32 iDataStride = iWidth * iBytesPerPixel;

      writeableBitmap = new WriteableBitmap(iWidth, iLength, 96, 96,
        PixelFormats.Bgr32, null);

      Byte[] DataArray = new Byte[iDataStride * iLength];

      //-- Convert datamap data range {0,100} & type Single to Byte.
      for (y = 0; y < iLength; y++)
      {
        for (x = 0; x < iWidth; x++)
        {
          //- Compute iDataArray index.
          iIndex = y * iDataStride + x * iBytesPerPixel;

          //- Convert the Datamap range {0,100} & type Single to type UShort.
          iValue = (Int32)((cDatamap.Array[y][x] * Normalmap.Common.Normalize.s_Single2Byte) + 0.5f);

          //- Check limits.
          if (iValue < Byte.MinValue)
          {
            iValue = Byte.MinValue;
          }

          if (iValue > Byte.MaxValue)
          {
            iValue = Byte.MaxValue;
          }

          //- Set Color.
          ColorComponents.WriteColorToByteArrayBGRA32(DataArray, iIndex, (Byte)iValue, eColorComponent);
        }
      }

      //-- Create the bitmap.
      writeableBitmap.WritePixels(new Int32Rect(0, 0, iWidth, iLength),
        DataArray, iDataStride, 0);

      return (true);
    }
    catch (Exception Exec)
    {
      ErrorManager.SetError(Properties.Resources.z_Error_DatamapToBitmapFailure,
        Exec);
      return (false);
    }
  }

  //============================================================================
  // Function:  CopyDatamapToWriteableBitmapBGRA32
  //
  // Copy the data in the specified Datamap to a writeable bitmap object
  // with pixel format BGRA32 and matching the dimensions of the Datamap.
  // Since the PixelFormats.Bgr32 DISCARDS the Alpha information
  // the Alpha value is propagated in ALL color channels.
  //============================================================================
  private static Boolean CopyDatamapToWriteableBitmapBGRA32(Datamap cDatamap,
    ref WriteableBitmap writeableBitmap, ColorComponents.EColorComponent eColorComponent)
  {
    try
    {
      if (Datamap.IsNullOrEmpty(cDatamap))
      {
        return (false);
      }

      writeableBitmap = null;

      Int32 x, y, iIndex, iValue;
      const Int32 iBytesPerPixel = 4;

      Int32 iWidth = cDatamap.Width;
      Int32 iLength = cDatamap.Length;

      //-- Stride = (Width x Bytes/Pixel)
      Int32 iDataStride = iWidth * iBytesPerPixel;

      writeableBitmap = new WriteableBitmap(iWidth, iLength, 96, 96,
        PixelFormats.Bgra32, null);

      Byte[] DataArray = new Byte[iDataStride * iLength];

      //-- Convert datamap data range {0,100} & type Single to Byte.
      for (y = 0; y < iLength; y++)
      {
        for (x = 0; x < iWidth; x++)
        {
          //- Compute iDataArray index.
          iIndex = y * iDataStride + x * iBytesPerPixel;

          //- Convert the Datamap range {0,100} & type Single to type UShort.
          iValue = (Int32)((cDatamap.Array[y][x] * Normalmap.Common.Normalize.s_Single2Byte) + 0.5f);

          //- Check limits.
          if (iValue < Byte.MinValue)
          {
            iValue = Byte.MinValue;
          }

          if (iValue > Byte.MaxValue)
          {
            iValue = Byte.MaxValue;
          }

          // The BGRA writer places the value by component, and alpha is a possible target here.
          ColorComponents.WriteColorToByteArrayBGRA32(DataArray, iIndex, (Byte)iValue, eColorComponent);
        }
      }

      //-- Create the bitmap.
      writeableBitmap.WritePixels(new Int32Rect(0, 0, iWidth, iLength),
        DataArray, iDataStride, 0);

      return (true);
    }
    catch (Exception Exec)
    {
      ErrorManager.SetError(Properties.Resources.z_Error_DatamapToBitmapFailure,
        Exec);
      return (false);
    }
  }

  //============================================================================
  // Function:  CopyDatamapToWriteableBitmapRGB24
  //
  // Copy the data in the specified Datamap to a writeable bitmap object
  // with pixel format RGB24 and matching the dimensions of the Datamap.
  //============================================================================
  private static Boolean CopyDatamapToWriteableBitmapRGB24(Datamap cDatamap,
    ref WriteableBitmap writeableBitmap, ColorComponents.EColorComponent eColorComponent)
  {
    try
    {
      if (Datamap.IsNullOrEmpty(cDatamap))
      {
        return (false);
      }

      writeableBitmap = null;

      Int32 x, y, iIndex, iValue;
      const Int32 iBytesPerPixel = 3;

      Int32 iWidth = cDatamap.Width;
      Int32 iLength = cDatamap.Length;

      //-- Stride = (Width x Bytes/Pixel)
      Int32 iDataStride = iWidth * iBytesPerPixel;

      writeableBitmap = new WriteableBitmap(iWidth, iLength, 96, 96,
        PixelFormats.Rgb24, null);

      Byte[] DataArray = new Byte[iDataStride * iLength];

      //-- Convert datamap data range {0,100} & type Single to Byte.
      for (y = 0; y < iLength; y++)
      {
        for (x = 0; x < iWidth; x++)
        {
          //- Compute iDataArray index.
          iIndex = y * iDataStride + x * iBytesPerPixel;

          //- Convert the Datamap range {0,100} & type Single to type UShort.
          iValue = (Int32)((cDatamap.Array[y][x] *
            Normalmap.Common.Normalize.s_Single2Byte) + 0.5f);

          //- Check limits.
          if (iValue < Byte.MinValue)
          {
            iValue = Byte.MinValue;
          }

          if (iValue > Byte.MaxValue)
          {
            iValue = Byte.MaxValue;
          }

          //- Write selected bit to RGB.
          ColorComponents.WriteColorToByteArrayRGB24(DataArray, iIndex, (Byte)iValue, eColorComponent);
        }
      }

      //-- Create the bitmap.
      writeableBitmap.WritePixels(new Int32Rect(0, 0, iWidth, iLength),
        DataArray, iDataStride, 0);

      return (true);
    }
    catch (Exception Exec)
    {
      ErrorManager.SetError(Properties.Resources.z_Error_DatamapToBitmapFailure,
        Exec);
      return (false);
    }

  }

  //============================================================================
  // Function:  CopyDatamapToWriteableBitmapRGB48
  //
  // Copy the data in the specified Datamap to a writeable bitmap object
  // with pixel format UInt16RGB and matching the dimensions of the Datamap.
  //============================================================================
  private static Boolean CopyDatamapToWriteableBitmapRGB48(Datamap cDatamap,
    ref WriteableBitmap writeableBitmap, ColorComponents.EColorComponent eColorComponent)
  {
    try
    {
      if (Datamap.IsNullOrEmpty(cDatamap))
      {
        return (false);
      }

      writeableBitmap = null;

      Int32 x, y, iIndex, iValue;
      const Int32 iBytesPerPixel = 6;
      // Three UInt16 elements per pixel. The element stride sizes the array and the byte stride
      // goes to WritePixels.
      const Int32 iBytesPerComponent = 3;

      Int32 iWidth = cDatamap.Width;
      Int32 iLength = cDatamap.Length;

      //-- Stride = (Width x Bytes/Pixel)
      Int32 iDataStride = iWidth * iBytesPerPixel;
      Int32 iIndexStride = iWidth * iBytesPerComponent;

      writeableBitmap = new WriteableBitmap(iWidth, iLength, 96, 96,
        PixelFormats.Rgb48, null);

      UInt16[] DataArray = new UInt16[iIndexStride * iLength];

      //-- Convert datamap data range {0,100} & type Single to UInt16.
      for (y = 0; y < iLength; y++)
      {
        for (x = 0; x < iWidth; x++)
        {
          //- Compute iDataArray index.
          iIndex = y * iIndexStride + x * iBytesPerComponent;

          //- Convert the Datamap range {0,100} & type Single to type UShort.
          iValue = (Int32)((cDatamap.Array[y][x] *
            Normalmap.Common.Normalize.s_Single2UnsignedShort) + 0.5f);

          //- Check limits.
          if (iValue < UInt16.MinValue)
          {
            iValue = UInt16.MinValue;
          }

          if (iValue > UInt16.MaxValue)
          {
            iValue = UInt16.MaxValue;
          }

          //- Convert bits to color
          ColorComponents.WriteColorToUShortArrayRGB48(DataArray, iIndex, (UInt16)iValue,
            eColorComponent);
        }
      }

      //-- Create the bitmap.
      writeableBitmap.WritePixels(new Int32Rect(0, 0, iWidth, iLength),
        DataArray, iDataStride, 0);

      return (true);
    }
    catch (Exception Exec)
    {
      ErrorManager.SetError(Properties.Resources.z_Error_DatamapToBitmapFailure,
        Exec);
      return (false);
    }
  }

  //============================================================================
  // Function:  CopyDatamapToWriteableBitmapRGBA64
  //
  // Copy the data in the specified Datamap to a writeable bitmap object
  // with pixel format UInt16RGBA and matching the dimensions of the Datamap.
  //============================================================================
  private static Boolean CopyDatamapToWriteableBitmapRGBA64(Datamap cDatamap,
    ref WriteableBitmap writeableBitmap, ColorComponents.EColorComponent eColorComponent)
  {
    try
    {
      if (Datamap.IsNullOrEmpty(cDatamap))
      {
        return (false);
      }

      writeableBitmap = null;

      Int32 x, y, iIndex, iValue;
      const Int32 iBytesPerPixel = 8;
      // Four UInt16 elements per pixel. The element stride sizes the array and the byte stride
      // goes to WritePixels.
      const Int32 iBytesPerComponent = 4;

      Int32 iWidth = cDatamap.Width;
      Int32 iLength = cDatamap.Length;

      //-- Stride = (Width x Bytes/Pixel)
      Int32 iDataStride = iWidth * iBytesPerPixel;
      Int32 iIndexStride = iWidth * iBytesPerComponent;

      writeableBitmap = new WriteableBitmap(iWidth, iLength, 96, 96,
        PixelFormats.Rgba64, null);

      UInt16[] DataArray = new UInt16[iIndexStride * iLength];

      //-- Convert datamap data range {0,100} & type Single to UInt16.
      for (y = 0; y < iLength; y++)
      {
        for (x = 0; x < iWidth; x++)
        {
          //- Compute iDataArray index.
          iIndex = y * iIndexStride + x * iBytesPerComponent;

          //- Convert the Datamap range {0,100} & type Single to type UShort.
          iValue = (Int32)((cDatamap.Array[y][x] *
            Normalmap.Common.Normalize.s_Single2UnsignedShort) + 0.5f);

          //- Check limits.
          if (iValue < UInt16.MinValue)
          {
            iValue = UInt16.MinValue;
          }

          if (iValue > UInt16.MaxValue)
          {
            iValue = UInt16.MaxValue;
          }

          //- Convert Datamap value into RGBA 64bpp pixel.
          ColorComponents.WriteColorToUShortArrayRGBA64(DataArray, iIndex, (UInt16)iValue,
            eColorComponent);
        }
      }

      //-- Create the bitmap.
      writeableBitmap.WritePixels(new Int32Rect(0, 0, iWidth, iLength),
        DataArray, iDataStride, 0);

      return (true);
    }
    catch (Exception Exec)
    {
      ErrorManager.SetError(Properties.Resources.z_Error_DatamapToBitmapFailure,
        Exec);
      return (false);
    }
  }

  //============================================================================
  // Function:  CopyDatamapToWriteableBitmapRGB128Float
  //
  // Copy the data in the specified Datamap to a writeable bitmap object
  // with pixel format PixelFormats.Rgb128Float and matching the 
  // dimensions of the Datamap.
  //============================================================================
  private static Boolean CopyDatamapToWriteableBitmapRGB128Float(Datamap cDatamap,
    ref WriteableBitmap writeableBitmap, ColorComponents.EColorComponent eColorComponent)
  {
    try
    {
      if (Datamap.IsNullOrEmpty(cDatamap))
      {
        return (false);
      }

      writeableBitmap = null;

      Int32 x, y, iIndex;
      Single fNormalization;
      const Int32 iBytesPerPixel = 16;
      // Four Singles per pixel. The element stride sizes the array and the byte stride goes to
      // WritePixels.
      const Int32 iBytesPerComponent = 4;

      Int32 iWidth = cDatamap.Width;
      Int32 iLength = cDatamap.Length;

      //-- Stride = (Width x Bytes/Pixel)
      Int32 iDataStride = iWidth * iBytesPerPixel;
      Int32 iIndexStride = iWidth * iBytesPerComponent;

      writeableBitmap = new WriteableBitmap(iWidth, iLength, 96, 96,
        PixelFormats.Rgb128Float, null);

      Single[] DataArray = new Single[iIndexStride * iLength];

      //-- Convert datamap data range {0,100} & type Single to Single.
      for (y = 0; y < iLength; y++)
      {
        for (x = 0; x < iWidth; x++)
        {
          //- Compute iDataArray index.
          iIndex = y * iIndexStride + x * iBytesPerComponent;

          //- Convert the Datamap range {0,100} & type Single to type Single.
          fNormalization = cDatamap.Array[y][x];
          // Float output is stored as height / 100 and is not clamped.
          fNormalization /= 100f;

          //- Add channel color.
          ColorComponents.WriteColorToFloatArrayRGB128Float(DataArray, iIndex,
            fNormalization, eColorComponent);
        }
      }

      //-- Create the bitmap.
      writeableBitmap.WritePixels(new Int32Rect(0, 0, iWidth, iLength),
        DataArray, iDataStride, 0);

      return (true);
    }
    catch (Exception Exec)
    {
      ErrorManager.SetError(Properties.Resources.z_Error_DatamapToBitmapFailure,
        Exec);
      return (false);
    }
  }

  //============================================================================
  // Function:  CopyDatamapToWriteableBitmapRGBA128Float
  //
  // Copy the data in the specified Datamap to a writeable bitmap object
  // with pixel format Rgba128Float and matching the dimensions of the Datamap.
  //============================================================================
  private static Boolean CopyDatamapToWriteableBitmapRGBA128Float(Datamap cDatamap,
    ref WriteableBitmap writeableBitmap, ColorComponents.EColorComponent eColorComponent)
  {
    try
    {
      if (Datamap.IsNullOrEmpty(cDatamap))
      {
        return (false);
      }

      writeableBitmap = null;

      Int32 x, y, iIndex;
      Single fNormalization;
      const Int32 iBytesPerPixel = 16;
      // Four Singles per pixel. The element stride sizes the array and the byte stride goes to
      // WritePixels.
      const Int32 iBytesPerComponent = 4;

      Int32 iWidth = cDatamap.Width;
      Int32 iLength = cDatamap.Length;

      //-- Stride = (Width x Bytes/Pixel)
      Int32 iDataStride = iWidth * iBytesPerPixel;
      Int32 iIndexStride = iWidth * iBytesPerComponent;

      writeableBitmap = new WriteableBitmap(iWidth, iLength, 96, 96,
        PixelFormats.Rgba128Float, null);

      Single[] DataArray = new Single[iIndexStride * iLength];

      //-- Convert datamap data range {0,100} & type Single to Single.
      for (y = 0; y < iLength; y++)
      {
        for (x = 0; x < iWidth; x++)
        {
          //- Compute iDataArray index.
          iIndex = y * iIndexStride + x * iBytesPerComponent;

          //- Convert the Datamap range {0,100} & type Single to type Single.
          fNormalization = cDatamap.Array[y][x];
          // Float output is stored as height / 100 and is not clamped.
          fNormalization /= 100f;

          //- Add channel color.
          ColorComponents.WriteColorToFloatArrayRGBA128Float(DataArray, iIndex,
            fNormalization, eColorComponent);
        }
      }

      //-- Create the bitmap.
      writeableBitmap.WritePixels(new Int32Rect(0, 0, iWidth, iLength),
        DataArray, iDataStride, 0);

      return (true);
    }
    catch (Exception Exec)
    {
      ErrorManager.SetError(Properties.Resources.z_Error_DatamapToBitmapFailure,
        Exec);
      return (false);
    }
  }

  /*--- CreateBitmapFromDatamap Factory Functions ---*/
  //============================================================================
  // Function:  CreateBitmapSourceFromDatamap
  //
  // This method converts a DataarrayType of data to an image where each unit
  // is represented by a single pixel.
  //============================================================================
  public static BitmapSource? CreateBitmapSourceFromDatamap(Datamap cDatamap,
    PixelFormat pixelFormat, ColorComponents.EColorComponent eColorComponent)
  {
    //-- Sanity checks
    if (Datamap.IsNullOrEmpty(cDatamap))
    {
      return (null);
    }

    if (pixelFormat == PixelFormats.Gray8)
    {
      return (CreateBitmapSourceFromDatamapGray8(cDatamap));
    }

    if (pixelFormat == PixelFormats.Gray16)
    {
      return (CreateBitmapSourceFromDatamapGray16(cDatamap));
    }

    if (pixelFormat == PixelFormats.Gray32Float)
    {
      return (CreateBitmapSourceFromDatamapGray32Float(cDatamap));
    }

    if (pixelFormat == PixelFormats.Indexed8)
    {
      return (CreateBitmapSourceFromDatamapIndexed8(cDatamap, eColorComponent));
    }

    // This path has no RGB16/RGB24 split. Bgr24 from here always writes a single byte through the
    // component writer.
    if (pixelFormat == PixelFormats.Bgr24)
    {
      return (CreateBitmapSourceFromDatamapBGR24(cDatamap, eColorComponent));
    }

    if (pixelFormat == PixelFormats.Bgr32)
    {
      return (CreateBitmapSourceFromDatamapBGR32(cDatamap, eColorComponent));
    }

    if (pixelFormat == PixelFormats.Bgra32)
    {
      return (CreateBitmapSourceFromDatamapBGRA32(cDatamap, eColorComponent));
    }

    if (pixelFormat == PixelFormats.Rgb24)
    {
      return (CreateBitmapSourceFromDatamapRGB24(cDatamap, eColorComponent));
    }

    if (pixelFormat == PixelFormats.Rgb48)
    {
      return (CreateBitmapSourceFromDatamapRGB48(cDatamap, eColorComponent));
    }

    if (pixelFormat == PixelFormats.Rgba64)
    {
      return (CreateBitmapSourceFromDatamapRGBA64(cDatamap, eColorComponent));
    }

    if (pixelFormat == PixelFormats.Rgb128Float)
    {
      return (CreateBitmapSourceFromDatamapRGB128Float(cDatamap, eColorComponent));
    }

    if (pixelFormat == PixelFormats.Rgba128Float)
    {
      return (CreateBitmapSourceFromDatamapRGBA128Float(cDatamap, eColorComponent));
    }

    //---- Not Supported
    return (null);
  }

  //============================================================================
  // Function:  CreateBitmapSourceFromDatamapGray8
  //
  // Extract, normalize and return the bitmap data corresponding to a single
  // data layer of a specified Datamap object
  //============================================================================
  private static BitmapSource? CreateBitmapSourceFromDatamapGray8(Datamap cDatamap)
  {
    try
    {
      if (Datamap.IsNullOrEmpty(cDatamap))
      {
        return (null);
      }

      //-- Get data size
      Int32 x, y, iIndex, iValue;
      const Int32 iPixelBytes = 1;

      Int32 iWidth = cDatamap.Width;
      Int32 iLength = cDatamap.Length;

      //-- Stride = (Width x Bytes/Pixel)
      Int32 iDataStride = iWidth * iPixelBytes;

      //-- Allocate
      Byte[] DataArray = new Byte[iDataStride * iLength];

      for (y = 0; y < iLength; y++)
      {
        for (x = 0; x < iWidth; x++)
        {
          //- Convert Datamap range {0,100} & type Single to {0,255} & type Byte.
          iValue = (Int32)((cDatamap.Array[y][x] * Normalmap.Common.Normalize.s_Single2Byte) + 0.5f);

          if (iValue < Byte.MinValue)
          {
            iValue = Byte.MinValue;
          }

          if (iValue > Byte.MaxValue)
          {
            iValue = Byte.MaxValue;
          }

          //-- Copy Gray value.
          iIndex = y * iDataStride + x * iPixelBytes;
          DataArray[iIndex] = (Byte)iValue;
        }
      }

      //-- Create BitmapSource
      return (BitmapSource.Create(iWidth, iLength, 96, 96, PixelFormats.Gray8,
        null, DataArray, iDataStride));
    }
    catch (Exception Exec)
    {
      // Exceptions are logged and turned into null for the caller.
      ErrorManager.SetError(Properties.Resources.z_Error_DatamapToBitmapFailure,
        Exec);
      return (null);
    }
  }

  //============================================================================
  // Function:  CreateBitmapSourceFromDatamapGray16
  //
  // Extract, normalize and return the bitmap data corresponding to a single
  // data layer of a specified Datamap object
  //============================================================================
  private static BitmapSource? CreateBitmapSourceFromDatamapGray16(Datamap cDatamap)
  {
    try
    {
      if (Datamap.IsNullOrEmpty(cDatamap))
      {
        return (null);
      }

      //-- Get data size
      Int32 x, y, iIndex, iValue;
      const Int32 iPixelBytes = 2;
      // One UInt16 per pixel. BitmapSource.Create takes the byte stride (iDataStride), not this
      // element stride.
      const Int32 iIndexBytes = 1;

      Int32 iWidth = cDatamap.Width;
      Int32 iLength = cDatamap.Length;

      //-- Stride = (Width x Bytes/Pixel)
      Int32 iDataStride = iWidth * iPixelBytes;
      Int32 iIndexStride = iWidth * iIndexBytes;

      //-- Allocate
      UInt16[] DataArray = new UInt16[iIndexStride * iLength];

      for (y = 0; y < iLength; y++)
      {
        for (x = 0; x < iWidth; x++)
        {
          //- Convert Datamap range {0,100} & type Single to [0,65535] & type UShort.
          iValue = (Int32)((cDatamap.Array[y][x] * Normalmap.Common.Normalize.s_Single2UnsignedShort) + 0.5f);

          if (iValue < UInt16.MinValue)
          {
            iValue = UInt16.MinValue;
          }

          if (iValue > UInt16.MaxValue)
          {
            iValue = UInt16.MaxValue;
          }

          //-- Copy Gray value.
          iIndex = y * iIndexStride + x * iIndexBytes;
          DataArray[iIndex] = (UInt16)iValue;
        }
      }

      //-- Create BitmapSource
      return (BitmapSource.Create(iWidth, iLength, 96, 96, PixelFormats.Gray16,
        null, DataArray, iDataStride));
    }
    catch (Exception Exec)
    {
      ErrorManager.SetError(Properties.Resources.z_Error_DatamapToBitmapFailure,
        Exec);
      return (null);
    }
  }

  //============================================================================
  // Function:  CreateBitmapSourceFromDatamapGray32Float
  //
  // Extract, normalize and return the bitmap data corresponding to a single
  // data layer of a specified Datamap object
  //============================================================================
  private static BitmapSource? CreateBitmapSourceFromDatamapGray32Float(Datamap cDatamap)
  {
    try
    {
      if (Datamap.IsNullOrEmpty(cDatamap))
      {
        return (null);
      }

      //-- Get data size
      Int32 x, y, iIndex;
      Single fNormalization;
      const Int32 iPixelBytes = 4;
      // One Single per pixel. BitmapSource.Create takes the byte stride.
      const Int32 iIndexBytes = 1;

      Int32 iWidth = cDatamap.Width;
      Int32 iLength = cDatamap.Length;

      //-- Stride = (Width x Bytes/Pixel)
      Int32 iDataStride = iWidth * iPixelBytes;
      Int32 iIndexStride = iWidth * iIndexBytes;

      //-- Allocate
      Single[] DataArray = new Single[iIndexStride * iLength];

      for (y = 0; y < iLength; y++)
      {
        for (x = 0; x < iWidth; x++)
        {
          //- Convert Datamap range {0,100} & type Single to {0,1} & type Single.
          fNormalization = cDatamap.Array[y][x];
          // Float output is stored as height / 100 and is not clamped. Example: 37 becomes 0.37.
          fNormalization /= 100f;

          //-- Copy Gray value.
          iIndex = y * iIndexStride + x * iIndexBytes;
          DataArray[iIndex] = fNormalization;
        }
      }

      //-- Create BitmapSource
      return (BitmapSource.Create(iWidth, iLength, 96, 96, PixelFormats.Gray32Float,
        null, DataArray, iDataStride));
    }
    catch (Exception Exec)
    {
      ErrorManager.SetError(Properties.Resources.z_Error_DatamapToBitmapFailure,
        Exec);
      return (null);
    }
  }

  //============================================================================
  // Function:  CreateBitmapSourceFromDatamapIndexed8
  //
  // Extract, normalize and return the bitmap data corresponding to a single
  // data layer of a specified Datamap object
  //============================================================================
  private static BitmapSource? CreateBitmapSourceFromDatamapIndexed8(Datamap cDatamap, 
    ColorComponents.EColorComponent eColorComponent)
  {
    try
    {
      if (Datamap.IsNullOrEmpty(cDatamap))
      {
        return (null);
      }

      //-- Get data size
      Int32 x, y, iIndex, iValue;
      const Int32 iPixelBytes = 1;

      Int32 iWidth = cDatamap.Width;
      Int32 iLength = cDatamap.Length;

      //-- Stride = (Width x Bytes/Pixel)
      Int32 iDataStride = iWidth * iPixelBytes;

      //-- Allocate
      Byte[] DataArray = new Byte[iDataStride * iLength];

      for (y = 0; y < iLength; y++)
      {
        for (x = 0; x < iWidth; x++)
        {
          //- Convert Datamap range {0,100} & type Single to {0,255} & type Byte.
          iIndex = y * iDataStride + x * iPixelBytes;
          // Heights outside the range are clamped, so they land on the first or last palette
          // entry.
          iValue = (Int32)((cDatamap.Array[y][x] * Normalmap.Common.Normalize.s_Single2Byte) + 0.5f);

          // Here the else-if is equivalent to two separate checks, because a value cannot be both
          // below 0 and above 255.
          if (iValue < Byte.MinValue)
          {
            iValue = Byte.MinValue;
          }
          else if (iValue > Byte.MaxValue)
          {
            iValue = Byte.MaxValue;
          }

          //-- Copy indexed value.
          DataArray[iIndex] = (Byte)iValue;
        }
      }

      //-- Create BitmapSource
      switch (eColorComponent)
      {
        case ColorComponents.EColorComponent.Grayscale:
        default:
        {
          return (BitmapSource.Create(iWidth, iLength, 96, 96, PixelFormats.Indexed8,
            BitmapPalettes.Gray256, DataArray, iDataStride));
        }

        case ColorComponents.EColorComponent.Red:
        {
          return (BitmapSource.Create(iWidth, iLength, 96, 96, PixelFormats.Indexed8,
            Common.BitmapPaletteRed(), DataArray, iDataStride));
        }

        case ColorComponents.EColorComponent.Green:
        {
          return (BitmapSource.Create(iWidth, iLength, 96, 96, PixelFormats.Indexed8,
            Common.BitmapPaletteGreen(), DataArray, iDataStride));
        }

        case ColorComponents.EColorComponent.Blue:
        {
          return (BitmapSource.Create(iWidth, iLength, 96, 96, PixelFormats.Indexed8,
            Common.BitmapPaletteBlue(), DataArray, iDataStride));
        }
      }
    }
    catch (Exception Exec)
    {
      ErrorManager.SetError(Properties.Resources.z_Error_DatamapToBitmapFailure,
        Exec);
      return (null);
    }
  }

  //============================================================================
  // Function:  CreateBitmapSourceFromDatamapBGR24
  //
  // Create and populate a BitmapSourcePixelFormat..Bmp24bpp object as a grayscale 24bp BMP image.
  // Assumes CoordinateOrientation South.
  //============================================================================
  private static BitmapSource? CreateBitmapSourceFromDatamapBGR24(Datamap cDatamap,
    ColorComponents.EColorComponent eColorComponent)
  {
    try
    {
      if (Datamap.IsNullOrEmpty(cDatamap))
      {
        return (null);
      }

      //-- Get data size
      Int32 x, y, iIndex, iValue;
      const Int32 iPixelBytes = 3;

      Int32 iWidth = cDatamap.Width;
      Int32 iLength = cDatamap.Length;

      //-- Stride = (Width x Bytes/Pixel)
      Int32 iDataStride = iWidth * iPixelBytes;

      //-- Allocate
      Byte[] DataArray = new Byte[iDataStride * iLength];

      for (y = 0; y < iLength; y++)
      {
        for (x = 0; x < iWidth; x++)
        {
          //- Convert Datamap range {0,100} & type Single to {0,255} & type Byte.
          iIndex = y * iDataStride + x * iPixelBytes;
          // The height is rounded and clamped to a byte before the component write.
          iValue = (Int32)((cDatamap.Array[y][x] *
            Normalmap.Common.Normalize.s_Single2Byte) + 0.5f);

          if (iValue < Byte.MinValue)
          {
            iValue = Byte.MinValue;
          }
          else if (iValue > Byte.MaxValue)
          {
            iValue = Byte.MaxValue;
          }

          //-- Copy color value.
          ColorComponents.WriteColorToByteArrayBGR24(DataArray, iIndex, (Byte)iValue, eColorComponent);
        }
      }

      //-- Create BitmapSource
      return (BitmapSource.Create(iWidth, iLength, 96, 96, PixelFormats.Bgr24,
        null, DataArray, iDataStride));
    }
    catch (Exception Exec)
    {
      ErrorManager.SetError(Properties.Resources.z_Error_DatamapToBitmapFailure,
        Exec);
      return (null);
    }
  }

  //============================================================================
  // Function:  CreateBitmapSourceFromDatamapBGR32
  //
  // Extract, normalize and return the bitmap data corresponding to a single
  // data layer of a specified Datamap object
  //============================================================================
  private static BitmapSource? CreateBitmapSourceFromDatamapBGR32(Datamap cDatamap,
    ColorComponents.EColorComponent eColorComponent)
  {
    try
    {
      //-- The Alpha component is ignored.
      if (eColorComponent == ColorComponents.EColorComponent.Alpha)
      {
        eColorComponent = ColorComponents.EColorComponent.Grayscale;
      }

      if (Datamap.IsNullOrEmpty(cDatamap))
      {
        return (null);
      }

      //-- Get data size
      Int32 x, y, iIndex, iValue;
      const Int32 iPixelBytes = 4;

      Int32 iWidth = cDatamap.Width;
      Int32 iLength = cDatamap.Length;

      //-- Stride = (Width x Bytes/Pixel)
      Int32 iDataStride = iWidth * iPixelBytes;

      //-- Allocate
      Byte[] DataArray = new Byte[iDataStride * iLength];

      for (y = 0; y < iLength; y++)
      {
        for (x = 0; x < iWidth; x++)
        {
          //- Convert Datamap range {0,100} & type Single to {0,255} & type Byte.
          iIndex = y * iDataStride + x * iPixelBytes;
          // The height is rounded and clamped to a byte before the component write.
          iValue = (Int32)((cDatamap.Array[y][x] * 
            Normalmap.Common.Normalize.s_Single2Byte) + 0.5f);

          if (iValue < Byte.MinValue)
          {
            iValue = Byte.MinValue;
          }
          else if (iValue > Byte.MaxValue)
          {
            iValue = Byte.MaxValue;
          }

          //-- Copy color value.
          ColorComponents.WriteColorToByteArrayBGRA32(DataArray, iIndex,
            (Byte)iValue, eColorComponent);
        }
      }

      //-- Create BitmapSource
      return (BitmapSource.Create(iWidth, iLength, 96, 96, PixelFormats.Bgr32,
        null, DataArray, iDataStride));
    }
    catch (Exception Exec)
    {
      ErrorManager.SetError(Properties.Resources.z_Error_DatamapToBitmapFailure,
        Exec);
      return (null);
    }
  }

  //============================================================================
  // Function:  CreateBitmapSourceFromDatamapBGRA32
  //
  // Extract, normalize and return the bitmap data corresponding to a single
  // data layer of a specified Datamap object
  //============================================================================
  private static BitmapSource? CreateBitmapSourceFromDatamapBGRA32(Datamap cDatamap,
    ColorComponents.EColorComponent eColorComponent)
  {
    try
    {
      if (Datamap.IsNullOrEmpty(cDatamap))
      {
        return (null);
      }

      //-- Get data size
      Int32 x, y, iIndex, iValue;
      const Int32 iPixelBytes = 4;

      Int32 iWidth = cDatamap.Width;
      Int32 iLength = cDatamap.Length;

      //-- Stride = (Width x Bytes/Pixel)
      Int32 iDataStride = iWidth * iPixelBytes;

      //-- Allocate
      Byte[] DataArray = new Byte[iDataStride * iLength];

      for (y = 0; y < iLength; y++)
      {
        for (x = 0; x < iWidth; x++)
        {
          //- Convert Datamap range {0,100} & type Single to {0,255} & type Byte.
          iIndex = y * iDataStride + x * iPixelBytes;
          // The height is rounded and clamped to a byte before the component write.
          iValue = (Int32)((cDatamap.Array[y][x] * Normalmap.Common.Normalize.s_Single2Byte) + 0.5f);

          if (iValue < Byte.MinValue)
          {
            iValue = Byte.MinValue;
          }
          else if (iValue > Byte.MaxValue)
          {
            iValue = Byte.MaxValue;
          }

          //-- Copy color value.
          ColorComponents.WriteColorToByteArrayBGRA32(DataArray, iIndex, (Byte)iValue, eColorComponent);
        }
      }

      //-- Create BitmapSource
      return (BitmapSource.Create(iWidth, iLength, 96, 96, PixelFormats.Bgra32,
        null, DataArray, iDataStride));
    }
    catch (Exception Exec)
    {
      ErrorManager.SetError(Properties.Resources.z_Error_DatamapToBitmapFailure,
        Exec);
      return (null);
    }
  }

  //============================================================================
  // Function:  CreateBitmapSourceFromDatamapRGB24
  //
  // Extract, normalize and return the bitmap data corresponding to a single
  // data layer of a specified Datamap object
  //============================================================================
  private static BitmapSource? CreateBitmapSourceFromDatamapRGB24(Datamap cDatamap,
    ColorComponents.EColorComponent eColorComponent)
  {
    try
    {
      if (Datamap.IsNullOrEmpty(cDatamap))
      {
        return (null);
      }

      //-- Get data size
      Int32 x, y, iIndex, iValue;
      const Int32 iPixelBytes = 3;

      Int32 iWidth = cDatamap.Width;
      Int32 iLength = cDatamap.Length;

      //-- Stride = (Width x Bytes/Pixel)
      Int32 iDataStride = iWidth * iPixelBytes;

      //-- Allocate
      Byte[] DataArray = new Byte[iDataStride * iLength];

      for (y = 0; y < iLength; y++)
      {
        for (x = 0; x < iWidth; x++)
        {
          //- Convert Datamap range {0,100} & type Single to {0,255} & type Byte.
          iIndex = y * iDataStride + x * iPixelBytes;
          // The height is rounded and clamped to a byte before the component write.
          iValue = (Int32)((cDatamap.Array[y][x] * Normalmap.Common.Normalize.s_Single2Byte) + 0.5f);

          if (iValue < Byte.MinValue)
          {
            iValue = Byte.MinValue;
          }

          if (iValue > Byte.MaxValue)
          {
            iValue = Byte.MaxValue;
          }

          //- Write based on component type.
          ColorComponents.WriteColorToByteArrayRGB24(DataArray, iIndex, (Byte)iValue,
            eColorComponent);
        }
      }

      //-- Create BitmapSource
      return (BitmapSource.Create(iWidth, iLength, 96, 96, PixelFormats.Rgb24,
        null, DataArray, iDataStride));
    }
    catch (Exception Exec)
    {
      ErrorManager.SetError(Properties.Resources.z_Error_DatamapToBitmapFailure,
        Exec);
      return (null);
    }
  }

  //============================================================================
  // Function:  CreateBitmapSourceFromDatamapRGB48
  //
  // Extract, normalize and return the bitmap data corresponding to a single
  // data layer of a specified Datamap object
  //============================================================================
  private static BitmapSource? CreateBitmapSourceFromDatamapRGB48(Datamap cDatamap,
    ColorComponents.EColorComponent eColorComponent)
  {
    try
    {
      if (Datamap.IsNullOrEmpty(cDatamap))
      {
        return (null);
      }

      //-- Get data size
      Int32 x, y, iIndex, iValue;
      const Int32 iPixelBytes = 6;
      // Three UInt16 elements per pixel. The array is indexed by elements and Create gets the byte
      // stride.
      const Int32 iIndexBytes = 3;

      Int32 iWidth = cDatamap.Width;
      Int32 iLength = cDatamap.Length;

      //-- Stride = (Width x Bytes/Pixel)
      Int32 iDataStride = iWidth * iPixelBytes;
      Int32 iIndexStride = iWidth * iIndexBytes;

      //-- Allocate
      UInt16[] DataArray = new UInt16[iIndexStride * iLength];

      for (y = 0; y < iLength; y++)
      {
        for (x = 0; x < iWidth; x++)
        {
          //- Convert Datamap range {0,100} & type Single to [0,65535] & type UShort.
          iIndex = y * iIndexStride + x * iIndexBytes;
          // The height is rounded and clamped to 16 bits before the component write.
          iValue = (Int32)((cDatamap.Array[y][x] * Normalmap.Common.Normalize.s_Single2UnsignedShort) + 0.5f);

          if (iValue < UInt16.MinValue)
          {
            iValue = UInt16.MinValue;
          }

          if (iValue > UInt16.MaxValue)
          {
            iValue = UInt16.MaxValue;
          }

          //- Write based on color.
          ColorComponents.WriteColorToUShortArrayRGB48(DataArray, iIndex, (UInt16)iValue,
            eColorComponent);
        }
      }

      //-- Create BitmapSource
      return (BitmapSource.Create(iWidth, iLength, 96, 96, PixelFormats.Rgb48,
        null, DataArray, iDataStride));
    }
    catch (Exception Exec)
    {
      ErrorManager.SetError(Properties.Resources.z_Error_DatamapToBitmapFailure,
        Exec);
      return (null);
    }
  }

  //============================================================================
  // Function:  CreateBitmapSourceFromDatamapRGBA64
  //
  // Extract, normalize and return the bitmap data corresponding to a single
  // data layer of a specified Datamap object
  //============================================================================
  private static BitmapSource? CreateBitmapSourceFromDatamapRGBA64(Datamap cDatamap,
    ColorComponents.EColorComponent eColorComponent)
  {
    try
    {
      if (Datamap.IsNullOrEmpty(cDatamap))
      {
        return (null);
      }

      //-- Get data size
      Int32 x, y, iIndex, iValue;
      const Int32 iPixelBytes = 8;
      // Four UInt16 elements per pixel. The array is indexed by elements and Create gets the byte
      // stride.
      const Int32 iIndexBytes = 4;

      Int32 iWidth = cDatamap.Width;
      Int32 iLength = cDatamap.Length;

      //-- Stride = (Width x Bytes/Pixel)
      Int32 iDataStride = iWidth * iPixelBytes;
      Int32 iIndexStride = iWidth * iIndexBytes;

      //-- Allocate
      UInt16[] DataArray = new UInt16[iIndexStride * iLength];

      for (y = 0; y < iLength; y++)
      {
        for (x = 0; x < iWidth; x++)
        {
          //- Convert Datamap range {0,100} & type Single to [0,65535] & type UShort.
          iIndex = y * iIndexStride + x * iIndexBytes;
          // The height is rounded and clamped to 16 bits before the component write.
          iValue = (Int32)((cDatamap.Array[y][x] * Normalmap.Common.Normalize.s_Single2UnsignedShort) + 0.5f);

          if (iValue < UInt16.MinValue)
          {
            iValue = UInt16.MinValue;
          }

          if (iValue > UInt16.MaxValue)
          {
            iValue = UInt16.MaxValue;
          }

          //- Write based on color.
          ColorComponents.WriteColorToUShortArrayRGBA64(DataArray, iIndex, (UInt16)iValue,
            eColorComponent);
        }
      }

      //-- Create BitmapSource
      return (BitmapSource.Create(iWidth, iLength, 96, 96, PixelFormats.Rgba64,
        null, DataArray, iDataStride));
    }
    catch (Exception Exec)
    {
      ErrorManager.SetError(Properties.Resources.z_Error_DatamapToBitmapFailure,
        Exec);
      return (null);
    }
  }

  //============================================================================
  // Function:  CreateBitmapSourceFromDatamapRGB128Float
  //
  // Extract, normalize and return the bitmap data corresponding to a single
  // data layer of a specified Datamap object
  //============================================================================
  private static BitmapSource? CreateBitmapSourceFromDatamapRGB128Float(Datamap cDatamap,
    ColorComponents.EColorComponent eColorComponent)
  {
    try
    {
      if (Datamap.IsNullOrEmpty(cDatamap))
      {
        return (null);
      }

      //-- Get data size
      Int32 x, y, iIndex;
      Single fNormalization;
      const Int32 iPixelBytes = 16;
      // Four Singles per pixel. The array is indexed by elements and Create gets the byte stride.
      const Int32 iIndexBytes = 4;

      Int32 iWidth = cDatamap.Width;
      Int32 iLength = cDatamap.Length;

      //-- Stride = (Width x Bytes/Pixel)
      Int32 iDataStride = iWidth * iPixelBytes;
      Int32 iIndexStride = iWidth * iIndexBytes;

      //-- Allocate
      Single[] DataArray = new Single[iIndexStride * iLength];

      for (y = 0; y < iLength; y++)
      {
        for (x = 0; x < iWidth; x++)
        {
          //-- Compute index.
          iIndex = y * iIndexStride + x * iIndexBytes;

          //- Convert Datamap range {0,100} & type Single to {0,1} & type Single.
          fNormalization = cDatamap.Array[y][x];
          // Float output is stored as height / 100 and is not clamped.
          fNormalization /= 100f;

          //- Copy to data array.
          ColorComponents.WriteColorToFloatArrayRGB128Float(DataArray, iIndex,
            fNormalization, eColorComponent);
        }
      }

      //-- Create BitmapSource
      return (BitmapSource.Create(iWidth, iLength, 96, 96, PixelFormats.Rgb128Float,
        null, DataArray, iDataStride));
    }
    catch (Exception Exec)
    {
      ErrorManager.SetError(Properties.Resources.z_Error_DatamapToBitmapFailure,
        Exec);
      return (null);
    }
  }

  //============================================================================
  // Function:  CreateBitmapSourceFromDatamapRGBA128Float
  //
  // Extract, normalize and return the bitmap data corresponding to a single
  // data layer of a specified Datamap object
  //============================================================================
  private static BitmapSource? CreateBitmapSourceFromDatamapRGBA128Float(Datamap cDatamap,
    ColorComponents.EColorComponent eColorComponent)
  {
    try
    {
      if (Datamap.IsNullOrEmpty(cDatamap))
      {
        return (null);
      }

      //-- Get data size
      Int32 x, y, iIndex;
      Single fNormalization;
      const Int32 iPixelBytes = 16;
      // Four Singles per pixel. The array is indexed by elements and Create gets the byte stride.
      const Int32 iIndexBytes = 4;

      Int32 iWidth = cDatamap.Width;
      Int32 iLength = cDatamap.Length;

      //-- Stride = (Width x Bytes/Pixel)
      Int32 iDataStride = iWidth * iPixelBytes;
      Int32 iIndexStride = iWidth * iIndexBytes;

      //-- Allocate
      Single[] DataArray = new Single[iIndexStride * iLength];

      for (y = 0; y < iLength; y++)
      {
        for (x = 0; x < iWidth; x++)
        {
          //-- Compute index.
          iIndex = y * iIndexStride + x * iIndexBytes;

          //- Convert Datamap range {0,100} & type Single to {0,1} & type Single.
          fNormalization = cDatamap.Array[y][x];
          // Float output is stored as height / 100 and is not clamped.
          fNormalization /= 100f;

          //- Copy to data array.
          ColorComponents.WriteColorToFloatArrayRGBA128Float(DataArray, iIndex,
            fNormalization, eColorComponent);
        }
      }

      //-- Create BitmapSource
      return (BitmapSource.Create(iWidth, iLength, 96, 96, PixelFormats.Rgba128Float,
        null, DataArray, iDataStride));
    }
    catch (Exception Exec)
    {
      ErrorManager.SetError(Properties.Resources.z_Error_DatamapToBitmapFailure,
        Exec);
      return (null);
    }
  }

  //============================================================================
  // Function:  LoadImageByFileExtension
  //
  // Using the file extension, load the specified Image file into the
  // specified Datamap object.
  //============================================================================
  public static Boolean LoadImageByFileExtension(String zFilespec,
    Datamap cDatamap, ColorComponents.EColorComponent eColorComponent)
  {
    //-- Sanity checks
    if (String.IsNullOrEmpty(zFilespec))
    {
      return (false);
    }

    // This overload needs a datamap that already has a size, because the image is checked against
    // it.
    if (Datamap.IsNullOrEmpty(cDatamap))
    {
      return (false);
    }

    //-- Allocate work variables.
    BitmapSource? bitmapSource = null;

    //-- Get the file name extension.
    String? zExtension = Extension.GetExtension(zFilespec);

    if (String.IsNullOrEmpty(zExtension))
    {
      return (false);
    }

    // The extension is lower-cased so that, for example, ".PNG" and ".png" take the same branch.
    zExtension = zExtension.ToLower();

    // Each case decodes the file, checks its size against the datamap, then copies.
    switch (zExtension)
    {
      //-------------------------------------------------------
      case ".bmp":
      {
        if (!Common.LoadFileToBitmapSource(zFilespec,
          Common.EWICImageEncoder.BMP, ref bitmapSource))
        {
          return (false);
        }

        // The image must exactly match the existing datamap size. A mismatch gives false with
        // nothing copied and no error set.
        if (bitmapSource!.PixelWidth != cDatamap.Width)
        {
          return (false);
        }

        if (bitmapSource.PixelHeight != cDatamap.Length)
        {
          return (false);
        }

        return (CopyBitmapSourceToDatamap(bitmapSource, cDatamap, eColorComponent));
      }

      //-------------------------------------------------------
      case ".gif":
      {
        if (!Common.LoadFileToBitmapSource(zFilespec,
          Common.EWICImageEncoder.GIF, ref bitmapSource))
        {
          return (false);
        }

        if (bitmapSource!.PixelWidth != cDatamap.Width)
        {
          return (false);
        }

        if (bitmapSource.PixelHeight != cDatamap.Length)
        {
          return (false);
        }

        return (CopyBitmapSourceToDatamap(bitmapSource, cDatamap, eColorComponent));
      }

      //-------------------------------------------------------
      case ".jpe":
      case ".jpg":
      case ".jpeg":
      {
        if (!Common.LoadFileToBitmapSource(zFilespec,
          Common.EWICImageEncoder.JPG, ref bitmapSource))
        {
          return (false);
        }

        if (bitmapSource!.PixelWidth != cDatamap.Width)
        {
          return (false);
        }

        if (bitmapSource.PixelHeight != cDatamap.Length)
        {
          return (false);
        }

        return (CopyBitmapSourceToDatamap(bitmapSource, cDatamap, eColorComponent));
      }

      //-------------------------------------------------------
      case ".jxr":
      case ".hdp":
      case ".wdp":
      {
        if (!Common.LoadFileToBitmapSource(zFilespec,
          Common.EWICImageEncoder.JXR, ref bitmapSource))
        {
          return (false);
        }

        if (bitmapSource!.PixelWidth != cDatamap.Width)
        {
          return (false);
        }

        if (bitmapSource.PixelHeight != cDatamap.Length)
        {
          return (false);
        }

        return (CopyBitmapSourceToDatamap(bitmapSource, cDatamap, eColorComponent));
      }

      //-------------------------------------------------------
      case ".png":
      {
        if (!Common.LoadFileToBitmapSource(zFilespec,
          Common.EWICImageEncoder.PNG, ref bitmapSource))
        {
          return (false);
        }

        if (bitmapSource!.PixelWidth != cDatamap.Width)
        {
          return (false);
        }

        if (bitmapSource.PixelHeight != cDatamap.Length)
        {
          return (false);
        }

        return (CopyBitmapSourceToDatamap(bitmapSource, cDatamap, eColorComponent));
      }

      //-------------------------------------------------------
      case ".tif":
      case ".tiff":
      {
        if (!Common.LoadFileToBitmapSource(zFilespec,
          Common.EWICImageEncoder.TIF, ref bitmapSource))
        {
          return (false);
        }

        if (bitmapSource!.PixelWidth != cDatamap.Width)
        {
          return (false);
        }

        if (bitmapSource.PixelHeight != cDatamap.Length)
        {
          return (false);
        }

        return (CopyBitmapSourceToDatamap(bitmapSource, cDatamap, eColorComponent));
      }

      //-------------------------------------------------------
      default:
      {
        // Only an unknown extension records an error. Load or size failures above return false
        // silently.
        ErrorManager.SetError(Properties.Resources.z_File_Error_InvalidFileExtension);
        return (false);
      }
    }
  }

  //============================================================================
  // Function:  LoadImageByFileFormatIndex
  //
  // Using the File Format Index, load the specified Image file into the
  // specified Datamap object.
  //============================================================================
  public static Boolean LoadImageByFileFormatIndex(String zFilespec,
    FileFormatIndex.EIndex eFileFormatIndex, Datamap cDatamap,
    ColorComponents.EColorComponent eColorComponent)
  {
    //-- Sanity checks
    if (String.IsNullOrEmpty(zFilespec))
    {
      return (false);
    }

    // This overload needs a datamap that already has a size, because the image is checked against
    // it.
    if (Datamap.IsNullOrEmpty(cDatamap))
    {
      return (false);
    }

    //-- Allocate work variables.
    BitmapSource? bitmapSource = null;

    // The index picks the decoder directly; the file extension is ignored.
    switch (eFileFormatIndex)
    {
      //-------------------------------------------------------
      case FileFormatIndex.EIndex.BMP_WIC:
      {
        if (!Common.LoadFileToBitmapSource(zFilespec,
          Common.EWICImageEncoder.BMP, ref bitmapSource))
        {
          return (false);
        }

        // Width and height must both match the datamap, or nothing is copied.
        if (bitmapSource!.PixelWidth != cDatamap.Width)
        {
          return (false);
        }

        if (bitmapSource.PixelHeight != cDatamap.Length)
        {
          return (false);
        }

        return (CopyBitmapSourceToDatamap(bitmapSource, cDatamap, eColorComponent));
      }

      //-------------------------------------------------------
      case FileFormatIndex.EIndex.GIF_WIC:
      {
        if (!Common.LoadFileToBitmapSource(zFilespec,
          Common.EWICImageEncoder.GIF, ref bitmapSource))
        {
          return (false);
        }

        if (bitmapSource!.PixelWidth != cDatamap.Width)
        {
          return (false);
        }

        if (bitmapSource.PixelHeight != cDatamap.Length)
        {
          return (false);
        }

        return (CopyBitmapSourceToDatamap(bitmapSource, cDatamap, eColorComponent));
      }

      //-------------------------------------------------------
      case FileFormatIndex.EIndex.JPG_WIC:
      {
        if (!Common.LoadFileToBitmapSource(zFilespec,
          Common.EWICImageEncoder.JPG, ref bitmapSource))
        {
          return (false);
        }

        if (bitmapSource!.PixelWidth != cDatamap.Width)
        {
          return (false);
        }

        if (bitmapSource.PixelHeight != cDatamap.Length)
        {
          return (false);
        }

        return (CopyBitmapSourceToDatamap(bitmapSource, cDatamap, eColorComponent));
      }

      //-------------------------------------------------------
      case FileFormatIndex.EIndex.JXR:
      {
        if (!Common.LoadFileToBitmapSource(zFilespec,
          Common.EWICImageEncoder.JXR, ref bitmapSource))
        {
          return (false);
        }

        if (bitmapSource!.PixelWidth != cDatamap.Width)
        {
          return (false);
        }

        if (bitmapSource.PixelHeight != cDatamap.Length)
        {
          return (false);
        }

        return (CopyBitmapSourceToDatamap(bitmapSource, cDatamap, eColorComponent));
      }

      //-------------------------------------------------------
      case FileFormatIndex.EIndex.PNG_WIC:
      {
        if (!Common.LoadFileToBitmapSource(zFilespec,
          Common.EWICImageEncoder.PNG, ref bitmapSource))
        {
          return (false);
        }

        if (bitmapSource!.PixelWidth != cDatamap.Width)
        {
          return (false);
        }

        if (bitmapSource.PixelHeight != cDatamap.Length)
        {
          return (false);
        }

        return (CopyBitmapSourceToDatamap(bitmapSource, cDatamap, eColorComponent));
      }

      //-------------------------------------------------------
      case FileFormatIndex.EIndex.TIF_WIC:
      {
        if (!Common.LoadFileToBitmapSource(zFilespec,
          Common.EWICImageEncoder.TIF, ref bitmapSource))
        {
          return (false);
        }

        if (bitmapSource!.PixelWidth != cDatamap.Width)
        {
          return (false);
        }

        if (bitmapSource.PixelHeight != cDatamap.Length)
        {
          return (false);
        }

        return (CopyBitmapSourceToDatamap(bitmapSource, cDatamap, eColorComponent));
      }

      //-------------------------------------------------------
      default:
      {
        // Only an unknown format index records an error.
        ErrorManager.SetError(Properties.Resources.z_File_Error_InvalidFileType);
        return (false);
      }
    }
  }

  //============================================================================
  // Function:  LoadNewImageByFileExtension
  //
  // Using the file extension, load the specified Image file into the
  // specified Datamap object.
  // This declaration allocates the Datamap to the size of the Image being loaded.
  //============================================================================
  public static Boolean LoadNewImageByFileExtension(String zFilespec,
    Datamap cDatamap, ColorComponents.EColorComponent eColorComponent)
  {
    //-- Sanity checks
    if (String.IsNullOrEmpty(zFilespec))
    {
      return (false);
    }

    // Here only null is rejected, not an empty datamap, because Allocate sizes it from the image
    // next.
    if (cDatamap is null)
    {
      return (false);
    }

    //-- Allocate work variables.
    BitmapSource? bitmapSource = null;

    //-- Get the file name extension.
    String? zExtension = Extension.GetExtension(zFilespec);

    if (String.IsNullOrEmpty(zExtension))
    {
      return (false);
    }

    zExtension = zExtension.ToLower();

    // Each case decodes the file, resizes the datamap to the image, then copies.
    switch (zExtension)
    {
      //-------------------------------------------------------
      case ".bmp":
      {
        if (!Common.LoadFileToBitmapSource(zFilespec,
          Common.EWICImageEncoder.BMP, ref bitmapSource))
        {
          return (false);
        }

        // Allocation must come before the copy: the copy loops take their bounds from the
        // datamap's Width and Length.
        if (!cDatamap.Allocate(bitmapSource!.PixelWidth, bitmapSource.PixelHeight))
        {
          return (false);
        }

        return (CopyBitmapSourceToDatamap(bitmapSource, cDatamap, eColorComponent));
      }

      //-------------------------------------------------------
      case ".gif":
      {
        if (!Common.LoadFileToBitmapSource(zFilespec,
          Common.EWICImageEncoder.GIF, ref bitmapSource))
        {
          return (false);
        }

        if (!cDatamap.Allocate(bitmapSource!.PixelWidth, bitmapSource.PixelHeight))
        {
          return (false);
        }

        return (CopyBitmapSourceToDatamap(bitmapSource, cDatamap, eColorComponent));
      }

      //-------------------------------------------------------
      case ".jpe":
      case ".jpg":
      case ".jpeg":
      {
        if (!Common.LoadFileToBitmapSource(zFilespec,
          Common.EWICImageEncoder.JPG, ref bitmapSource))
        {
          return (false);
        }

        if (!cDatamap.Allocate(bitmapSource!.PixelWidth, bitmapSource.PixelHeight))
        {
          return (false);
        }

        return (CopyBitmapSourceToDatamap(bitmapSource, cDatamap, eColorComponent));
      }

      //-------------------------------------------------------
      case ".jxr":
      case ".hdp":
      case ".wdp":
      {
        if (!Common.LoadFileToBitmapSource(zFilespec,
          Common.EWICImageEncoder.JXR, ref bitmapSource))
        {
          return (false);
        }

        if (!cDatamap.Allocate(bitmapSource!.PixelWidth, bitmapSource.PixelHeight))
        {
          return (false);
        }

        return (CopyBitmapSourceToDatamap(bitmapSource, cDatamap, eColorComponent));
      }

      //-------------------------------------------------------
      case ".png":
      {
        if (!Common.LoadFileToBitmapSource(zFilespec,
          Common.EWICImageEncoder.PNG, ref bitmapSource))
        {
          return (false);
        }

        if (!cDatamap.Allocate(bitmapSource!.PixelWidth, bitmapSource.PixelHeight))
        {
          return (false);
        }

        return (CopyBitmapSourceToDatamap(bitmapSource, cDatamap, eColorComponent));
      }

      //-------------------------------------------------------
      case ".tif":
      case ".tiff":
      {
        if (!Common.LoadFileToBitmapSource(zFilespec,
          Common.EWICImageEncoder.TIF, ref bitmapSource))
        {
          return (false);
        }

        if (!cDatamap.Allocate(bitmapSource!.PixelWidth, bitmapSource.PixelHeight))
        {
          return (false);
        }

        return (CopyBitmapSourceToDatamap(bitmapSource, cDatamap, eColorComponent));
      }

      //-------------------------------------------------------
      default:
      {
        ErrorManager.SetError(Properties.Resources.z_File_Error_InvalidFileExtension);
        return (false);
      }
    }
  }

  //============================================================================
  // Function:  LoadNewImageByFileFormatIndex
  //
  // Using the File Format Index, load the specified Image file into the
  // specified Datamap object.
  // This declaration allocates the Datamap to the size of the Image being loaded.
  //============================================================================
  public static Boolean LoadNewImageByFileFormatIndex(String zFilespec,
    FileFormatIndex.EIndex eFileFormatIndex, Datamap cDatamap,
    ColorComponents.EColorComponent eColorComponent)
  {
    //-- Sanity checks
    if (String.IsNullOrEmpty(zFilespec))
    {
      return (false);
    }

    // Only null is rejected, because the datamap is resized to the image next.
    if (cDatamap is null)
    {
      return (false);
    }

    //-- Allocate work variables.
    BitmapSource? bitmapSource = null;

    // Each case decodes the file, resizes the datamap to the image, then copies.
    switch (eFileFormatIndex)
    {
      //-------------------------------------------------------
      case FileFormatIndex.EIndex.BMP_WIC:
      {
        if (!Common.LoadFileToBitmapSource(zFilespec,
          Common.EWICImageEncoder.BMP, ref bitmapSource))
        {
          return (false);
        }

        // Allocation must come before the copy, which takes its bounds from the datamap
        // dimensions.
        if (!cDatamap.Allocate(bitmapSource!.PixelWidth, bitmapSource.PixelHeight))
        {
          return (false);
        }

        return (CopyBitmapSourceToDatamap(bitmapSource, cDatamap, eColorComponent));
      }

      //-------------------------------------------------------
      case FileFormatIndex.EIndex.GIF_WIC:
      {
        if (!Common.LoadFileToBitmapSource(zFilespec,
          Common.EWICImageEncoder.GIF, ref bitmapSource))
        {
          return (false);
        }

        if (!cDatamap.Allocate(bitmapSource!.PixelWidth, bitmapSource.PixelHeight))
        {
          return (false);
        }

        return (CopyBitmapSourceToDatamap(bitmapSource, cDatamap, eColorComponent));
      }

      //-------------------------------------------------------
      case FileFormatIndex.EIndex.JPG_WIC:
      {
        if (!Common.LoadFileToBitmapSource(zFilespec,
          Common.EWICImageEncoder.JPG, ref bitmapSource))
        {
          return (false);
        }

        if (!cDatamap.Allocate(bitmapSource!.PixelWidth, bitmapSource.PixelHeight))
        {
          return (false);
        }

        return (CopyBitmapSourceToDatamap(bitmapSource, cDatamap, eColorComponent));
      }

      //-------------------------------------------------------
      case FileFormatIndex.EIndex.JXR:
      {
        if (!Common.LoadFileToBitmapSource(zFilespec,
          Common.EWICImageEncoder.JXR, ref bitmapSource))
        {
          return (false);
        }

        if (!cDatamap.Allocate(bitmapSource!.PixelWidth, bitmapSource.PixelHeight))
        {
          return (false);
        }

        return (CopyBitmapSourceToDatamap(bitmapSource, cDatamap, eColorComponent));
      }

      //-------------------------------------------------------
      case FileFormatIndex.EIndex.PNG_WIC:
      {
        if (!Common.LoadFileToBitmapSource(zFilespec,
          Common.EWICImageEncoder.PNG, ref bitmapSource))
        {
          return (false);
        }

        if (!cDatamap.Allocate(bitmapSource!.PixelWidth, bitmapSource.PixelHeight))
        {
          return (false);
        }

        return (CopyBitmapSourceToDatamap(bitmapSource, cDatamap, eColorComponent));
      }

      //-------------------------------------------------------
      case FileFormatIndex.EIndex.TIF_WIC:
      {
        if (!Common.LoadFileToBitmapSource(zFilespec,
          Common.EWICImageEncoder.TIF, ref bitmapSource))
        {
          return (false);
        }

        if (!cDatamap.Allocate(bitmapSource!.PixelWidth, bitmapSource.PixelHeight))
        {
          return (false);
        }

        return (CopyBitmapSourceToDatamap(bitmapSource, cDatamap, eColorComponent));
      }

      //-------------------------------------------------------
      default:
      {
        ErrorManager.SetError(Properties.Resources.z_File_Error_InvalidFileType);
        return (false);
      }
    }
  }

  //============================================================================
  // Function:  SaveImageByWICImageEncoder
  //
  // Save the specified Datamap object to an Image file using the
  // specified encoder.
  //============================================================================
  public static Boolean SaveImageByWICImageEncoder(String zFilespec, 
    Common.EWICImageEncoder eImageEncoder, PixelFormat pixelFormat,
    Datamap cDatamap, ColorComponents.EColorComponent eColorComponent)
  {
    // Default overload: JPG quality 100, JXR quality 1, no PNG interlace, LZW TIF compression.
    // Only the encoder in use reads its own setting.
    return (Datamapx.SaveImageByWICImageEncoder
      (zFilespec, eImageEncoder, pixelFormat, cDatamap, eColorComponent, 100, 
      1f, false, Common.ETIFCompression.LZW));
  }

  //============================================================================
  // Function:  SaveImageByWICImageEncoder
  //
  // Save the specified Datamap object to an Image file using the
  // specified encoder.
  // iJPGQualityLevel  0...100
  //============================================================================
  public static Boolean SaveImageByWICImageEncoder(String zFilespec,
    Common.EWICImageEncoder eImageEncoder, PixelFormat pixelFormat, 
    Datamap cDatamap, ColorComponents.EColorComponent eColorComponent, 
    Int32 iJPGQualityLevel)
  {
    // Only the JPG quality differs from the defaults (JXR 1, no interlace, LZW).
    return (Datamapx.SaveImageByWICImageEncoder
      (zFilespec, eImageEncoder, pixelFormat, cDatamap, eColorComponent, 
      iJPGQualityLevel, 1f, false, Common.ETIFCompression.LZW));
  }

  //============================================================================
  // Function:  SaveImageByWICImageEncoder
  //
  // Save the specified Datamap object to an Image file using the
  // specified encoder.
  //============================================================================
  public static Boolean SaveImageByWICImageEncoder(String zFilespec,
    Common.EWICImageEncoder eImageEncoder, PixelFormat pixelFormat, 
    Datamap cDatamap, ColorComponents.EColorComponent eColorComponent, 
    Single fJXRImageQualityLevel)
  {
    // Only the JXR quality differs from the defaults (JPG 100, no interlace, LZW).
    return (Datamapx.SaveImageByWICImageEncoder
      (zFilespec, eImageEncoder, pixelFormat, cDatamap, eColorComponent, 
      100, fJXRImageQualityLevel, false, Common.ETIFCompression.LZW));
  }

  //============================================================================
  // Function:  SaveImageByWICImageEncoder
  //
  // Save the specified Datamap object to an Image file using the
  // specified encoder.
  //============================================================================
  public static Boolean SaveImageByWICImageEncoder(String zFilespec,
    Common.EWICImageEncoder eImageEncoder, PixelFormat pixelFormat, 
    Datamap cDatamap, ColorComponents.EColorComponent eColorComponent, 
    Boolean nPNGInterlace)
  {
    // Only the PNG interlace flag differs from the defaults (JPG 100, JXR 1, LZW).
    return (Datamapx.SaveImageByWICImageEncoder
      (zFilespec, eImageEncoder, pixelFormat, cDatamap, eColorComponent, 
      100, 1f, nPNGInterlace, Common.ETIFCompression.LZW));
  }

  //============================================================================
  // Function:  SaveImageByWICImageEncoder
  //
  // Save the specified Datamap object to an Image file using the
  // specified encoder.
  //============================================================================
  public static Boolean SaveImageByWICImageEncoder(String zFilespec,
    Common.EWICImageEncoder eImageEncoder, PixelFormat pixelFormat, 
    Datamap cDatamap, ColorComponents.EColorComponent eColorComponent, 
    Common.ETIFCompression eTIFCompressed)
  {
    // Only the TIF compression differs from the defaults (JPG 100, JXR 1, no interlace).
    return (Datamapx.SaveImageByWICImageEncoder
      (zFilespec, eImageEncoder, pixelFormat, cDatamap, eColorComponent,
      100, 1f, false, eTIFCompressed));
  }

  //============================================================================
  // Function:  SaveImageByWICImageEncoder
  //
  // Save the specified Datamap object to an Image file using the
  // specified encoder.
  // iJPGQualityLevel  0...100
  //============================================================================
  public static Boolean SaveImageByWICImageEncoder(String zFilespec,
    Common.EWICImageEncoder eImageEncoder, PixelFormat pixelFormat,
    Datamap cDatamap, ColorComponents.EColorComponent eColorComponent, 
    Int32 iJPGQualityLevel, Single fJXRImageQualityLevel, Boolean nPNGInterlace,
    Common.ETIFCompression eTIFCompressed)
  {
    //-- Sanity checks
    if (String.IsNullOrEmpty(zFilespec))
    {
      return (false);
    }

    if (Datamap.IsNullOrEmpty(cDatamap))
    {
      return (false);
    }

    //-- Check if we would delete an File by creating the Image.
    if (!Filex.CreateFileBackup(zFilespec))
    {
      return (false);
    }

    //-- Allocate and copy the datamap image data.
    WriteableBitmap? writeableBitmap = null;

    // For Bgr24, the colour component also picks the packing. RGB16 splits a 16-bit value over R
    // and G, RGB24 splits a 24-bit value over R, G and B, and any other component writes one byte.
    if (!CopyDatamapToWriteableBitmap(cDatamap, ref writeableBitmap, pixelFormat, eColorComponent))
    {
      return (false);
    }

    //-- Set Quality Level settings (defaults will be overridden, if desired).
    Common.JPGQualityLevel = iJPGQualityLevel;
    Common.JXRImageQualityLevel = fJXRImageQualityLevel;
    Common.PNGInterlaceOption= nPNGInterlace;
    Common.TIFCompression = eTIFCompressed;

    //-- Write the image file to a WriteableBitmap using the specified encoder.
    return (Common.SaveWritableBitmapToFile(zFilespec, eImageEncoder, writeableBitmap));
  }

  //============================================================================
  // Function:  SaveImageByWICImageFormat
  //
  // Using the specified image format, save the specified Datamap object
  // to an Image file.
  //============================================================================
  public static Boolean SaveImageByWICImageFormat(String zFilespec, 
    Common.EWICImageExportFormat eImageFormat, Datamap cDatamap, 
    ColorComponents.EColorComponent eColorComponent)
  {
    // Same defaults as the encoder overloads: JPG 100, JXR 1, no interlace, LZW.
    return (Datamapx.SaveImageByWICImageFormat(zFilespec, eImageFormat, 
      cDatamap, eColorComponent, 100, 1f, false,Common.ETIFCompression.LZW));
  }

  //============================================================================
  // Function:  SaveImageByWICImageFormat
  //
  // Using the specified image format, save the specified Datamap object
  // to an Image file.
  // iJPGQualityLevel  0...100
  //============================================================================
  public static Boolean SaveImageByWICImageFormat(String zFilespec, 
    Common.EWICImageExportFormat eImageFormat, Datamap cDatamap,
    ColorComponents.EColorComponent eColorComponent, Int32 iJPGQualityLevel)
  {
    // Only the JPG quality differs from the defaults.
    return (Datamapx.SaveImageByWICImageFormat(zFilespec, eImageFormat,
      cDatamap, eColorComponent, iJPGQualityLevel, 1f, false, Common.ETIFCompression.LZW));
  }

  //============================================================================
  // Function:  SaveImageByWICImageFormat
  //
  // Using the specified image format, save the specified Datamap object
  // to an Image file.
  //============================================================================
  public static Boolean SaveImageByWICImageFormat(String zFilespec, 
    Common.EWICImageExportFormat eImageFormat, Datamap cDatamap,
    ColorComponents.EColorComponent eColorComponent, Single fJXRImageQualityLevel)
  {
    // Only the JXR quality differs from the defaults.
    return (Datamapx.SaveImageByWICImageFormat
      (zFilespec, eImageFormat, cDatamap, eColorComponent, 100, fJXRImageQualityLevel,
      false, Common.ETIFCompression.LZW));
  }

  //============================================================================
  // Function:  SaveImageByWICImageFormat
  //
  // Using the specified image format, save the specified Datamap object
  // to an Image file.
  //============================================================================
  public static Boolean SaveImageByWICImageFormat(String zFilespec, 
    Common.EWICImageExportFormat eImageFormat, Datamap cDatamap,
    ColorComponents.EColorComponent eColorComponent, Boolean nPNGInterlace)
  {
    // Only the PNG interlace flag differs from the defaults.
    return (Datamapx.SaveImageByWICImageFormat
      (zFilespec, eImageFormat, cDatamap, eColorComponent, 100, 1f, nPNGInterlace,
      Common.ETIFCompression.LZW));
  }

  //============================================================================
  // Function:  SaveImageByWICImageFormat
  //
  // Using the specified image format, save the specified Datamap object
  // to an Image file.
  //============================================================================
  public static Boolean SaveImageByWICImageFormat(String zFilespec, 
    Common.EWICImageExportFormat eImageFormat, Datamap cDatamap,
    ColorComponents.EColorComponent eColorComponent, 
    Common.ETIFCompression eTIFCompressed)
  {
    // Only the TIF compression differs from the defaults.
    return (Datamapx.SaveImageByWICImageFormat
      (zFilespec, eImageFormat, cDatamap, eColorComponent, 100, 1f, 
      false, eTIFCompressed));
  }

  //============================================================================
  // Function:  SaveImageByWICImageFormat
  //
  // Using the specified image format, save the specified Datamap object
  // to an Image file.
  // iJPGQualityLevel  0...100
  //============================================================================
  public static Boolean SaveImageByWICImageFormat(String zFilespec, 
    Common.EWICImageExportFormat eImageFormat, Datamap cDatamap,
    ColorComponents.EColorComponent eColorComponent, Int32 iJPGQualityLevel,
    Single fJXRImageQualityLevel, Boolean nPNGInterlace, 
    Common.ETIFCompression eTIFCompression)
  {
    //-- Sanity checks
    if (String.IsNullOrEmpty(zFilespec))
    {
      return (false);
    }

    if (Datamap.IsNullOrEmpty(cDatamap))
    {
      return (false);
    }

    //-- Check if we would delete an File by creating the Image.
    if (!Filex.CreateFileBackup(zFilespec))
    {
      return (false);
    }

    WriteableBitmap? writeableBitmap = null;
    // Defaults that every listed case overwrites. An unlisted export format returns false before
    // they are used.
    PixelFormat pixelFormat = PixelFormats.Gray8;
    Common.EWICImageEncoder eImageEncoder = Common.EWICImageEncoder.PNG;

    //-- Determine PixelFormat and EWICImageEncoder.
    switch (eImageFormat)
    {
      //-------------------------------------------------------
      case Common.EWICImageExportFormat.BmpIndexed8:
      {
        eImageEncoder = Common.EWICImageEncoder.BMP;
        pixelFormat = PixelFormats.Indexed8;
        break;
      }

      //-------------------------------------------------------
      case Common.EWICImageExportFormat.BmpBgr24:
      {
        eImageEncoder = Common.EWICImageEncoder.BMP;
        pixelFormat = PixelFormats.Bgr24;
        break;
      }

      //-------------------------------------------------------
      case Common.EWICImageExportFormat.BmpBgr32:
      {
        eImageEncoder = Common.EWICImageEncoder.BMP;
        pixelFormat = PixelFormats.Bgr32;
        break;
      }

      //-------------------------------------------------------
      case Common.EWICImageExportFormat.GifIndexed8:
      {
        eImageEncoder = Common.EWICImageEncoder.GIF;
        pixelFormat = PixelFormats.Indexed8;
        break;
      }

      //-------------------------------------------------------
      case Common.EWICImageExportFormat.JpgGrayscale8:
      {
        eImageEncoder = Common.EWICImageEncoder.JPG;
        pixelFormat = PixelFormats.Gray8;
        break;
      }

      //-------------------------------------------------------
      case Common.EWICImageExportFormat.JpgBgr24:
      {
        eImageEncoder = Common.EWICImageEncoder.JPG;
        pixelFormat = PixelFormats.Bgr24;
        break;
      }

      //-------------------------------------------------------
      case Common.EWICImageExportFormat.JxrGrayscale8:
      {
        eImageEncoder = Common.EWICImageEncoder.JXR;
        pixelFormat = PixelFormats.Gray8;
        break;
      }

      //-------------------------------------------------------
      case Common.EWICImageExportFormat.JxrGrayscale16:
      {
        eImageEncoder = Common.EWICImageEncoder.JXR;
        pixelFormat = PixelFormats.Gray16;
        break;
      }

      //-------------------------------------------------------
      case Common.EWICImageExportFormat.JxrGrayscale32Float:
      {
        eImageEncoder = Common.EWICImageEncoder.JXR;
        pixelFormat = PixelFormats.Gray32Float;
        break;
      }

      //-------------------------------------------------------
      case Common.EWICImageExportFormat.JxrBgr24:
      {
        eImageEncoder = Common.EWICImageEncoder.JXR;
        pixelFormat = PixelFormats.Bgr24;
        break;
      }

      //-------------------------------------------------------
      case Common.EWICImageExportFormat.JxrRgb24:
      {
        eImageEncoder = Common.EWICImageEncoder.JXR;
        pixelFormat = PixelFormats.Rgb24;
        break;
      }

      //-------------------------------------------------------
      case Common.EWICImageExportFormat.JxrBgr32:
      {
        eImageEncoder = Common.EWICImageEncoder.JXR;
        pixelFormat = PixelFormats.Bgr32;
        break;
      }

      //-------------------------------------------------------
      case Common.EWICImageExportFormat.JxrBgra32:
      {
        eImageEncoder = Common.EWICImageEncoder.JXR;
        pixelFormat = PixelFormats.Bgra32;
        break;
      }

      //-------------------------------------------------------
      case Common.EWICImageExportFormat.JxrRgb48:
      {
        eImageEncoder = Common.EWICImageEncoder.JXR;
        pixelFormat = PixelFormats.Rgb48;
        break;
      }

      //-------------------------------------------------------
      case Common.EWICImageExportFormat.JxrRgba64:
      {
        eImageEncoder = Common.EWICImageEncoder.JXR;
        pixelFormat = PixelFormats.Rgba64;
        break;
      }

      //-------------------------------------------------------
      case Common.EWICImageExportFormat.JxrRgb128Float:
      {
        eImageEncoder = Common.EWICImageEncoder.JXR;
        pixelFormat = PixelFormats.Rgb128Float;
        break;
      }

      //-------------------------------------------------------
      case Common.EWICImageExportFormat.JxrRgba128Float:
      {
        eImageEncoder = Common.EWICImageEncoder.JXR;
        pixelFormat = PixelFormats.Rgba128Float;
        break;
      }

      //-------------------------------------------------------
      case Common.EWICImageExportFormat.PngIndexed8:
      {
        eImageEncoder = Common.EWICImageEncoder.PNG;
        pixelFormat = PixelFormats.Indexed8;
        break;
      }

      //-------------------------------------------------------
      case Common.EWICImageExportFormat.PngGrayscale8:
      {
        eImageEncoder = Common.EWICImageEncoder.PNG;
        pixelFormat = PixelFormats.Gray8;
        break;
      }

      //-------------------------------------------------------
      case Common.EWICImageExportFormat.PngGrayscale16:
      {
        eImageEncoder = Common.EWICImageEncoder.PNG;
        pixelFormat = PixelFormats.Gray16;
        break;
      }

      //-------------------------------------------------------
      case Common.EWICImageExportFormat.PngBgr24:
      {
        eImageEncoder = Common.EWICImageEncoder.PNG;
        pixelFormat = PixelFormats.Bgr24;
        break;
      }

      //-------------------------------------------------------
      case Common.EWICImageExportFormat.PngBgra32:
      {
        eImageEncoder = Common.EWICImageEncoder.PNG;
        pixelFormat = PixelFormats.Bgra32;
        break;
      }

      //-------------------------------------------------------
      case Common.EWICImageExportFormat.PngRgb48:
      {
        eImageEncoder = Common.EWICImageEncoder.PNG;
        pixelFormat = PixelFormats.Rgb48;
        break;
      }

      //-------------------------------------------------------
      case Common.EWICImageExportFormat.PngRgba64:
      {
        eImageEncoder = Common.EWICImageEncoder.PNG;
        pixelFormat = PixelFormats.Rgba64;
        break;
      }

      //-------------------------------------------------------
      case Common.EWICImageExportFormat.TifGrayscale8:
      {
        eImageEncoder = Common.EWICImageEncoder.TIF;
        pixelFormat = PixelFormats.Gray8;
        break;
      }

      //-------------------------------------------------------
      case Common.EWICImageExportFormat.TifGrayscale16:
      {
        eImageEncoder = Common.EWICImageEncoder.TIF;
        pixelFormat = PixelFormats.Gray16;
        break;
      }

      //-------------------------------------------------------
      case Common.EWICImageExportFormat.TifBgr24:
      {
        eImageEncoder = Common.EWICImageEncoder.TIF;
        pixelFormat = PixelFormats.Bgr24;
        break;
      }

      //-------------------------------------------------------
      case Common.EWICImageExportFormat.TifBgra32:
      {
        eImageEncoder = Common.EWICImageEncoder.TIF;
        pixelFormat = PixelFormats.Bgra32;
        break;
      }

      //-------------------------------------------------------
      case Common.EWICImageExportFormat.TifRgb48:
      {
        eImageEncoder = Common.EWICImageEncoder.TIF;
        pixelFormat = PixelFormats.Rgb48;
        break;
      }

      //-------------------------------------------------------
      case Common.EWICImageExportFormat.TifRgba64:
      {
        eImageEncoder = Common.EWICImageEncoder.TIF;
        pixelFormat = PixelFormats.Rgba64;
        break;
      }

      //-------------------------------------------------------
      default:
      {
        // Unknown export formats fail without setting an error.
        return (false);
      }
    }

    //-- Allocate and copy the datamap image data.
    if (!CopyDatamapToWriteableBitmap(cDatamap, ref writeableBitmap, pixelFormat, eColorComponent))
    {
      return (false);
    }

    //-- Set Quality Level settings (defaults will be overridden, if desired).
    Common.JPGQualityLevel = iJPGQualityLevel;
    Common.JXRImageQualityLevel = fJXRImageQualityLevel;
    Common.PNGInterlaceOption = nPNGInterlace;
    Common.TIFCompression = eTIFCompression;

    //-- Write the image file to a WriteableBitmap using the specified encoder.
    return (Common.SaveWritableBitmapToFile(zFilespec, eImageEncoder, writeableBitmap));
  }
}
//----------------------------------------------------------------------------
//                      End of class Datamapx
//============================================================================
