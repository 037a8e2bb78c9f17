using System;
using System.Reflection;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.GDIDrawing;
using QUAMERA.HMES.FileSystem;
using QUAMERA.HMES.Properties;

namespace QUAMERA.HMES
{
	/// <summary>
	/// Holds a 32-bit pixel array and a Bitmap that shares the same memory, so writes to the array
	/// show up in the bitmap without any copy. Create must succeed before any other method does
	/// work, and Release must run before the object is dropped so the pinned handle is freed.
	/// </summary>
	internal class BackBuffer
	{
		#region Member Variables

		/// <summary>
		/// True only between a successful Create and the next Release; every public method checks
		/// it first and returns quietly or returns false or zero when it is false.
		/// </summary>
		private bool              m_nIsBackbufferValid;

		private int               m_iBackbufferWidth;
		private int               m_iBackbufferHeight;

		/// <summary>
		/// Always equals width times height while valid and zero otherwise; the index-based methods
		/// check against this value.
		/// </summary>
		private int               m_iBackbufferSize;

		private UInt32[]          m_uiaBackbufferArray;

		/// <summary>
		/// Keeps the array pinned for as long as the Bitmap uses its address; freeing it while the
		/// Bitmap still exists would let the garbage collector move the pixels out from under the
		/// Bitmap.
		/// </summary>
		private GCHandle          m_gcArrayHandle;
		private Bitmap            m_bmpBackbufferBitmap;

		#endregion


		#region Methods

		public void BlendPixel(int index, UInt32 color)
		{
			// Blend the pixel at the specified index with the new pixel color. The pixel format of the new
			// pixel color must match the pixel format of the current buffer.

			// Return if the backbuffer is not initialized
			if (m_nIsBackbufferValid == false)
				return;

			// Return if the index is invalid
			if (index < 0)
				return;
			// Out-of-range indices are ignored rather than thrown, so callers can draw partly
			// off-screen shapes without clipping them first.
			if (index >= m_iBackbufferSize)
				return;

			// Get the pixel color and blend it with the external pixel color
			m_uiaBackbufferArray[index] = Colorx.Blend(m_uiaBackbufferArray[index], color);
		}

		public void BlendPixel(int x, int y, UInt32 color)
		{
			// Blend the pixel at the specified coordinate with the new pixel color. The pixel format of the new
			// pixel color must match the pixel format of the current buffer.

			// Return if the backbuffer is not initialized
			if (m_nIsBackbufferValid == false)
				return;

			// Return if the coordinate is invalid
			if (x < 0)
				return;
			// Each axis is checked on its own because a row-major index alone cannot catch an x
			// past the row end, which would wrap into the next row.
			if (x >= m_iBackbufferWidth)
				return;
			if (y < 0)
				return;
			if (y >= m_iBackbufferHeight)
				return;

			// Compute the pixel index
			int index = (y * m_iBackbufferWidth) + x;

			// Get the pixel color and blend it with the external pixel color
			m_uiaBackbufferArray[index] = Colorx.Blend(m_uiaBackbufferArray[index], color);
		}

		public void Clear(UInt32 uiColor)
		{
			// Return if the backbuffer is not initialized
			if (m_nIsBackbufferValid == false)
				return;

			// Clear the bitmap by filling the backbuffer array
			Arrayx.Fill(m_uiaBackbufferArray, uiColor);
		}

		public void Clear(Color color)
		{
			// Return if the backbuffer is not initialized
			if (m_nIsBackbufferValid == false)
				return;

			// Clear the bitmap by filling the backbuffer array
			Arrayx.Fill(m_uiaBackbufferArray, (UInt32)(0xFF000000 | color.ToArgb()));
		}

		public BackBuffer()
		{
			// Set the backbuffer status to invalid
			m_nIsBackbufferValid = false;

			// Set the backbuffer data to default values
			m_iBackbufferWidth     = 0;
			m_iBackbufferHeight    = 0;

			m_iBackbufferSize      = 0;
		}
        #endregion


        #region Property Accessors

        public bool IsValid
		{
			get { return m_nIsBackbufferValid; }
		}
		public int Width
		{
			get { return m_iBackbufferWidth; }
		}
		public int Height
		{
			get { return m_iBackbufferHeight; }
		}

		public int Size
		{
			get { return m_iBackbufferSize; }
		}

		public Rectangle Rectangle
		{
			get { return new Rectangle(0, 0, m_iBackbufferWidth, m_iBackbufferHeight); }
		}

		/// <summary>
		/// Returns the live pinned array, not a copy, so writes through it change the Bitmap at
		/// once; a caller must not keep it after Release.
		/// </summary>
		public UInt32[] Array
		{
			get { return m_uiaBackbufferArray; }
		}
		/// <summary>
		/// Returns the Bitmap that wraps the array; it is disposed by Release and must not be used
		/// after that.
		/// </summary>
		public Bitmap Bitmap
		{
			get { return m_bmpBackbufferBitmap; }
		}

        #endregion


        #region Methods (continued)

        /// <summary>
        /// Returns false without changing anything when the buffer is invalid or the array is null,
        /// empty or of a different length.
        /// </summary>
        public bool CopyFromABGRArray(UInt32[] uiaArray)
		{
			// Copy the array data from an array of pixel data that uses the ABGR pixel format to the array 
			// that uses the ARGB pixel format. The two array sizes must be identical. This method is used 
			// to convert an array in the Lwo file format to the QUAMERA pixel format.

			// Return if the backbuffer is not initialized
			if (m_nIsBackbufferValid == false)
				return false;

			// Return if the array is null
			if (uiaArray == null)
				return false;

			// Return if the array has no data
			if (uiaArray.Length == 0)
				return false;

			// Return if the array data sizes are not the same
			if (uiaArray.Length != m_uiaBackbufferArray.Length)
				return false;

			// Copy the data from the external array to the backbuffer array while converting the pixel data
			// format from the ABGR pixel format to the QUAMERA pixel format.
			for (int i = 0; i < m_iBackbufferSize; i++)
				m_uiaBackbufferArray[i] = Colorx.ConvertABGRtoARGB(uiaArray[i]);

			return true;
		}

		public bool CopyFromARGBArray(UInt32[] uiaArray)
		{
			// Copy the array data from an array of pixel data to the internal backbuffer array. The two arrays
			// must have the same size and the same pixel format. This is used to save the rendered bitmap.

			// Return if the backbuffer is not initialized
			if (m_nIsBackbufferValid == false)
				return false;

			// Return if the array is null
			if (uiaArray == null)
				return false;

			// Return if the array has no data
			if (uiaArray.Length == 0)
				return false;

			// Return if the array data sizes are not the same
			if (uiaArray.Length != m_uiaBackbufferArray.Length)
				return false;

			// A straight copy with no format change, so the source must already be in the buffer's
			// ARGB layout.
			uiaArray.CopyTo(m_uiaBackbufferArray, 0);

			return true;
		}

		public void CopyToClipboard()
		{
			// Copy the backbuffer image to the system clipboard

			// Return if the backbuffer is not initialized
			if (m_nIsBackbufferValid == false)
				return;

			// Clipboard access can fail, for example when another process holds the clipboard or
			// the call is not on an STA thread; the failure is ignored and nothing is copied.
			try
			{
				Clipboard.SetDataObject(m_bmpBackbufferBitmap);
			}
			catch { }
		}

		/// <summary>
		/// Returns false if the buffer is already valid, so Release must be called before Create is
		/// called again with a new size.
		/// </summary>
		public bool Create(int iWidth, int iHeight)
		{
			// This method creates a QUAMERA 32-bit true color backbuffer texture object having the specified
			// width and height. The QUAMERA 32-bit true color pixel format is ARGB 8888.

			// A Bitmap object is also created that encapsulates the backbuffer. This makes it easy to draw
			// the backbuffer to a Windows form or to save the backbuffer to a graphic file.

			// Return if the backbuffer is already initialized
			if (m_nIsBackbufferValid == true)
				return false;

			// Return if the width or height is invalid
			if (iWidth == 0) return false;
			// Only zero sizes are rejected here; a negative size makes the array allocation throw,
			// which the catch below turns into a false return.
			if (iHeight == 0) return false;

			try
			{
				// Create the backbuffer UInt32 array that will store the image data
				m_uiaBackbufferArray = new UInt32[iWidth * iHeight];

				// Pin the managed memory, which allows the garbage collector to manage the array memory, but
				// also prevents the garbage collector from relocating the array while the array data is 
				// being accessed by external code. The handle is required to release the array when the
				// object is disposed.
				m_gcArrayHandle = GCHandle.Alloc(m_uiaBackbufferArray, GCHandleType.Pinned);

				// Get a pointer to memory that contains the array elements. The pointer is passed to the bitmap
				// to tell the bitmap where the image data is stored in memory.
				IntPtr ip = Marshal.UnsafeAddrOfPinnedArrayElement(m_uiaBackbufferArray, 0);

				// Create the backbuffer bitmap. The pixels are always opaque, so the premultiplied format
				// holds the same values; unlike the straight one, GDI+ under Mono draws it from the shared
				// memory each time instead of from a copy taken at the first draw.
				m_bmpBackbufferBitmap = new Bitmap(iWidth, iHeight, iWidth * 4, PixelFormat.Format32bppPArgb, ip);
				// The address is cleared once the Bitmap holds it; the memory remains owned by the
				// pinned handle.
				ip = IntPtr.Zero;

				// Set the backbuffer status to valid
				m_nIsBackbufferValid = true;

				// Save the backbuffer attributes
				m_iBackbufferWidth     = iWidth;
				m_iBackbufferHeight    = iHeight;

				m_iBackbufferSize      = iWidth * iHeight;

				return true;
			}
			catch
			{
				// Release any memory that may have been allocated for the backbuffer
				Release();

				DataLog.Write(DataLog.EEventLevel.Warning,
                              DataLog.EEventID.Warning_General,
				              MethodBase.GetCurrentMethod(),
				              Resources.zBackBuffer_MemoryAllocationWarning_EventLog);
				return false;
			}
		}

		/// <summary>
		/// Returns 0 when the buffer is invalid or the index is out of range; callers cannot tell
		/// this apart from a stored pixel whose value is 0.
		/// </summary>
		public UInt32 GetPixel(int index)
		{
			// Return if the backbuffer is not initialized
			if (m_nIsBackbufferValid == false)
				return 0;

			// Return if the index is invalid
			if (index < 0)
				return 0;
			if (index >= m_iBackbufferSize)
				return 0;

			return m_uiaBackbufferArray[index];
		}

		public UInt32 GetPixel(int x, int y)
		{
			// Return if the backbuffer is not initialized
			if (m_nIsBackbufferValid == false)
				return 0;

			// Return if the coordinate is invalid
			if (x < 0)
				return 0;
			if (x >= m_iBackbufferWidth)
				return 0;
			if (y < 0)
				return 0;
			if (y >= m_iBackbufferHeight)
				return 0;

			// Compute the pixel index
			int index = (y * m_iBackbufferWidth) + x;

			return m_uiaBackbufferArray[index];
		}

		/// <summary>
		/// Safe to call more than once and on a buffer that was never created, because each
		/// resource is checked before it is released.
		/// </summary>
		public void Release()
		{
			// Releases memory that was allocated by this class

			// Release the array handle
			if (m_gcArrayHandle.IsAllocated == true)
				m_gcArrayHandle.Free();

			// Dispose of the Bitmap object
			if (m_bmpBackbufferBitmap != null)
				m_bmpBackbufferBitmap.Dispose();

			// Set the backbuffer status to invalid
			m_nIsBackbufferValid = false;

			// Destroy the backbuffer attributes
			m_iBackbufferWidth     = 0;
			m_iBackbufferHeight    = 0;

			m_iBackbufferSize      = 0;

			m_uiaBackbufferArray   = null;

			m_bmpBackbufferBitmap  = null;

		}

		/// <summary>
		/// Fills the whole buffer by bilinear sampling from a source array of the given size in
		/// ARGB layout. The output alpha is always opaque. Unlike the other methods, this one does
		/// not check the valid flag or the source array.
		/// </summary>
		public void ResampleFromARGBArray(UInt32[] uiaArray, int iArrayWidth, int iArrayHeight)
		{
			double dScaleX = (double)iArrayWidth  / m_iBackbufferWidth;
			// This is the source pixels per buffer pixel. For example, a source 512 wide resampled
			// into 256 gives 2.0, so buffer x 10 samples source x 20.
			double dScaleY = (double)iArrayHeight / m_iBackbufferHeight;
			for (int y = 0; y < m_iBackbufferHeight; y++)
			{
				for (int x = 0; x < m_iBackbufferWidth; x++)
				{
					// Compute the source x and y
					double dSourceX = x * dScaleX;
					double dSourceY = y * dScaleY;

					// Compute the source x and y indices
					int iSourceIndexX = (int)Math.Floor(dSourceX);
					int iSourceIndexY = (int)Math.Floor(dSourceY);

					// Clamp the source x and y indices to the bounds of the array
					if (iSourceIndexX < 0)
						iSourceIndexX = 0;
					// Clamping keeps a rounding overshoot at the last row or column from reading
					// past the source array.
					if (iSourceIndexX >= iArrayWidth)
						iSourceIndexX = iArrayWidth - 1;

					if (iSourceIndexY < 0)
						iSourceIndexY = 0;
					if (iSourceIndexY >= iArrayHeight)
						iSourceIndexY = iArrayHeight - 1;

					// Compute the neighboring source x and y indices
					int iSourceNeighborX = iSourceIndexX + 1;
					int iSourceNeighborY = iSourceIndexY + 1;

					// Correct the neighboring source x and y indices if they are out of bounds
					if (iSourceNeighborX >= iArrayWidth)
						iSourceNeighborX = iSourceIndexX;
					if (iSourceNeighborY >= iArrayHeight)
						iSourceNeighborY = iSourceIndexY;


					// Compute the fractional x and y components based on the source and source neighbor
					// x and y indices.
					double dFractX = dSourceX - Math.Floor(dSourceX);
					// The fraction is the weight of the neighbour. For example, a source x of
					// 20.25 gives 0.75 of pixel 20 and 0.25 of pixel 21.
					double dFractY = dSourceY - Math.Floor(dSourceY);

					// Compute the inverted fractional x and y components
					double dInvFractX = 1.0f - dFractX;
					double dInvFractY = 1.0f - dFractY;


					// Get the pixel colors for the source coordinates
					UInt32 uiColor00 = uiaArray[iSourceIndexX    + (iSourceIndexY    * iArrayWidth)];
					UInt32 uiColor01 = uiaArray[iSourceIndexX    + (iSourceNeighborY * iArrayWidth)];
					UInt32 uiColor10 = uiaArray[iSourceNeighborX + (iSourceIndexY    * iArrayWidth)];
					UInt32 uiColor11 = uiaArray[iSourceNeighborX + (iSourceNeighborY * iArrayWidth)];


					// Extract the red, green and blue component color values from the pixel color
					double dRed00 =   (uiColor00 & 0x00FF0000) >> 16;
					double dRed01 =   (uiColor01 & 0x00FF0000) >> 16;
					double dRed10 =   (uiColor10 & 0x00FF0000) >> 16;
					double dRed11 =   (uiColor11 & 0x00FF0000) >> 16;

					double dGreen00 = (uiColor00 & 0x0000FF00) >> 8;
					double dGreen01 = (uiColor01 & 0x0000FF00) >> 8;
					double dGreen10 = (uiColor10 & 0x0000FF00) >> 8;
					double dGreen11 = (uiColor11 & 0x0000FF00) >> 8;

					double dBlue00 =   uiColor00 & 0x000000FF;
					double dBlue01 =   uiColor01 & 0x000000FF;
					double dBlue10 =   uiColor10 & 0x000000FF;
					double dBlue11 =   uiColor11 & 0x000000FF;


					// Compute the source texel interpolated red, green and blue component color values
					double dRedInterp =   (dInvFractY * (dInvFractX * dRed00   + dFractX * dRed10))   + (dFractY * (dInvFractX * dRed01   + dFractX * dRed11));
					double dGreenInterp = (dInvFractY * (dInvFractX * dGreen00 + dFractX * dGreen10)) + (dFractY * (dInvFractX * dGreen01 + dFractX * dGreen11));
					double dBlueInterp =  (dInvFractY * (dInvFractX * dBlue00  + dFractX * dBlue10))  + (dFractY * (dInvFractX * dBlue01  + dFractX * dBlue11));


					// Compute the source texel interpolated color values
					int iRedInterp =   (int)Math.Floor(dRedInterp);
					int iGreenInterp = (int)Math.Floor(dGreenInterp);
					int iBlueInterp =  (int)Math.Floor(dBlueInterp);


					// Clamp the source texel interpolated color values to the bounds of 0 to 255
					if (iRedInterp > 255) iRedInterp = 255;
					if (iGreenInterp > 255) iGreenInterp = 255;
					if (iBlueInterp > 255) iBlueInterp = 255;


					// Combine the source texel interpolated red, green and blue component color values into a
					// new color value
					UInt32 uiColorInterp = (UInt32)(0xFF000000  +
						                    (iRedInterp << 16)   +
						                    (iGreenInterp << 8)  +
						                    iBlueInterp);


					// Compute the backbuffer array index
					int iResampleIndex = (y * m_iBackbufferWidth) + x;

					// Set the pixel color in the backbuffer array
					m_uiaBackbufferArray[iResampleIndex] = uiColorInterp;
				}
			}
		}

        /// <summary>
        /// A null title skips the dialog and saves straight to the given filespec. An empty result
        /// from the dialog is taken as a cancel.
        /// </summary>
        public void SaveBitmapToImageFile(string zBrowseDialogTitle, string zFilespec)
        {
            // Save the current backbuffer image to an image file.

            // If the specified save file browse dialog title parameter is not null, show a save file dialog to
            // prompt the user to specify the image file to save. The save file browse dialog sets the filespec.
            // If the save file browse dialog title is null, do not show the save file browse dialog.

            // Return if the backbuffer is not initialized
            if (m_nIsBackbufferValid == false)
                return;

            if (zBrowseDialogTitle != null)
            {
                // Set the save file browse dialog title and image file type filters. The image file browse
                // dialog is initialized with the specified filespec.

                zFilespec = FileBrowse.BrowseForSaveBitmap(zBrowseDialogTitle, zFilespec,
                                                           Settings.File.CurrentScreenshotFolder);

                if (zFilespec.Length == 0)
                    return;
            }


            // Save the current folder where the images are stored
            Settings.File.CurrentScreenshotFolder = Path.GetName(zFilespec);


            Bitmapx.SaveBitmap(m_bmpBackbufferBitmap, zFilespec);
        }

        public void SetPixel(int index, UInt32 color)
		{
			// Return if the backbuffer is not initialized
			if (m_nIsBackbufferValid == false)
				return;

			// Return if the index is invalid
			if (index < 0)
				return;
			if (index >= m_iBackbufferSize)
				return;

			m_uiaBackbufferArray[index] = color;
		}

		public void SetPixel(int x, int y, UInt32 color)
		{
			// Return if the backbuffer is not initialized
			if (m_nIsBackbufferValid == false)
				return;

			// Return if the coordinate is invalid
			if (x < 0)
				return;
			if (x >= m_iBackbufferWidth)
				return;
			if (y < 0)
				return;
			if (y >= m_iBackbufferHeight)
				return;

			// Compute the pixel index
			int index = (y * m_iBackbufferWidth) + x;

			m_uiaBackbufferArray[index] = color;
		}

		/// <summary>
		/// The conversion is done in place and is not undone, so the buffer stays in BGRA order
		/// afterwards. Any later drawing or display that assumes ARGB will show the wrong colours
		/// until the data is rebuilt.
		/// </summary>
		public void SetPixelFormatBGRA()
		{
			// This method converts the pixel format of the back buffer pixel data from the COMMON pixel format
			// "Alpha, Red, Green, Blue" to the IMAGE FILE pixel format "Blue, Green, Red, Alpha". This allows
			// the back buffer to be saved to an image file.

			// Return if the backbuffer is not initialized
			if (m_nIsBackbufferValid == false)
				return;

			// Convert the pixel format for all pixels
			for (int i = 0; i < m_iBackbufferSize; i++)
			{
				m_uiaBackbufferArray[i] = Colorx.ConvertARGBtoBGRA(m_uiaBackbufferArray[i]);
			}
		}

		/// <summary>
		/// The conversion is done in place and is not undone; afterwards the Bitmap, which still
		/// reads ARGB, will show the channels in the wrong places.
		/// </summary>
		public void SetPixelFormatRGBA()
		{
			// This method converts the pixel format of the back buffer pixel data from the COMMON pixel format 
			// "Alpha, Red, Green, Blue" to the IMAGE FILE pixel format "Red, Green, Blue, Alpha". This allows
			// the back buffer to be saved to an image file.

			// Return if the backbuffer is not initialized
			if (m_nIsBackbufferValid == false)
				return;

			// Convert the pixel format for all pixels
			for (int i = 0; i < m_iBackbufferSize; i++)
			{
				m_uiaBackbufferArray[i] = Colorx.ConvertARGBtoRGBA(m_uiaBackbufferArray[i]);
			}
		}

		#endregion
    }
}
