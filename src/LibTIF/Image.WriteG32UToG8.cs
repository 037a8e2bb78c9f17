/*
 * Writes a single-band grayscale map to a TIFF file as 32-bit unsigned, 64-bit signed, 64-bit
 * unsigned or 8-bit samples. The source is either a Datamap of values or the gray bytes of an
 * Imagemap.Image. Each method rejects an empty path or source, then allocates one scanline buffer.
 * It then installs TagExtender, keeping the previous extender in the shared m_parentExtender,
 * opens the file, sets the baseline tags and compression, and calls WriteGeoTIFFTags. It converts
 * and writes one row at a time while reporting progress. After the loop the file is closed and the
 * previous extender put back, and the Datamap writers delete the file and return false when the
 * worker was cancelled.
 */
using System.ComponentModel;
using BitMiracle.LibTiff.Classic;
using QUAMERA.HMES.Imagemap;
using QUAMERA.HMES.BackgroundWorkerProgress;
using static QUAMERA.HMES.FileScale.Common;

namespace QUAMERA.HMES.LibTIF
{
	internal static partial class Image
	{
		/// <summary>
		/// Writes cDatamap as one 32-bit unsigned sample per pixel. Returns false for an empty path
		/// or map, a failed allocation, open or row write, or a cancellation, and true once every
		/// row is written.
		/// </summary>
		public static bool WriteG32U(string zFilespec, Datamap cDatamap, ETifCompression eTifCompression, EFileScale eFileScale, BackgroundWorker cBackgroundWorker)
		{
			// An empty path or map returns false before any library state is touched, so the error
			// handler and tag extender stay as they were.
			if (string.IsNullOrEmpty(zFilespec))
				return false;

			if (Datamap.IsNullOrEmpty(cDatamap))
				return false;

			// Tiff.SetErrorHandler is static, so MyErrorHandler applies to the whole library and
			// is in place before the file is opened or written.
			Tiff.SetErrorHandler(new MyErrorHandler());

			int	intx, inty, i;

			int intWidth		= cDatamap.Width;
			int intHeight		= cDatamap.Length;
			byte[] scanline;

			try
			{
				// Four bytes per pixel for the single 32-bit sample, reused for every row. A
				// failed allocation, for example for a very wide map, is recorded through
				// ErrorManager, and the method returns before the file is opened.
				scanline = new byte[intWidth * 4];
			}
			catch
			{
				ErrorManager.SetError(Properties.Resources.z_Error_AllocateMemoryBufferError);
				return false;
			}
			// Passes the row count to Report before the loop calls ReportProgress once per row.
			Report.SetReportProgressInterval(intHeight);

			// TagExtender is installed before Tiff.Open so it applies to the file being created.
			// The extender it replaces is kept in the static m_parentExtender and restored after
			// the using block.
			m_parentExtender	= Tiff.SetTagExtender(new Tiff.TiffExtendProc(TagExtender));

			using (Tiff tiff = Tiff.Open(zFilespec, "w"))
			{
				// Tiff.Open returns null when the file cannot be created, and the method then
				// reports failure without writing anything.
				if (tiff == null)
					return false;

				tiff.SetField(TiffTag.IMAGEWIDTH,	intWidth);
				tiff.SetField(TiffTag.IMAGELENGTH,	intHeight);
				tiff.SetField(TiffTag.SAMPLESPERPIXEL, 1);
				// 32 bits with SAMPLEFORMAT UINT marks each sample as an unsigned integer,
				// matching the four bytes built per pixel below.
				tiff.SetField(TiffTag.BITSPERSAMPLE, 32);
				tiff.SetField(TiffTag.SAMPLEFORMAT, SampleFormat.UINT);
				tiff.SetField(TiffTag.ORIENTATION, Orientation.TOPLEFT);
				// A strip height equal to the image height stores every row in one strip.
				tiff.SetField(TiffTag.ROWSPERSTRIP, intHeight);
				tiff.SetField(TiffTag.XRESOLUTION, 96.0);
				tiff.SetField(TiffTag.YRESOLUTION, 96.0);
				tiff.SetField(TiffTag.RESOLUTIONUNIT, ResUnit.INCH);
				tiff.SetField(TiffTag.PLANARCONFIG, PlanarConfig.CONTIG);
				// With MINISBLACK, zero is black, so larger values are lighter.
				tiff.SetField(TiffTag.PHOTOMETRIC, Photometric.MINISBLACK); // Or Photometric.MINISWHITE
				tiff.SetField(TiffTag.FILLORDER, FillOrder.MSB2LSB);

				// Only ETifCompression.None leaves the data uncompressed; any other value selects
				// LZW.
				switch (eTifCompression)
				{
					case ETifCompression.None:
						tiff.SetField(TiffTag.COMPRESSION, Compression.NONE);
						break;
					default:
						tiff.SetField(TiffTag.COMPRESSION, Compression.LZW);
						break;
				}

				// GeoTIFF tags are added after the baseline tags and before the first scanline,
				// while the directory can still take fields.
				WriteGeoTIFFTags(tiff);

				// Here i is the row and inty the column; intx is the byte offset into scanline and
				// restarts at 0 for each row.
				for (i = 0; i < intHeight; ++i)
				{
					intx = 0;
					for (inty = 0; inty < intWidth; ++inty)
					{
						// A value matching neither case writes no bytes for the pixel, so the
						// buffer keeps what it already held.
						switch (eFileScale)
						{
							case EFileScale.Normal:
							{
								// Maps 0 to 100 linearly onto the uint range. For example, 50
								// gives 50 × 42949672.95 = 2147483647.5, truncated to 2147483647
								// (0x7FFFFFFF).
								uint v = (uint)(cDatamap.Array[i][inty] * (4294967295.0 / 100.0));

								byte byte0 = (byte)(v & 0xff);
								byte byte1 = (byte)((v >> 8) & 0xff);
								byte byte2 = (byte)((v >> 16) & 0xff);
								byte byte3 = (byte)((v >> 24) & 0xff);

								// Bytes go least significant first, so 0x7FFFFFFF is stored as FF
								// FF FF 7F.
								scanline[intx++] = byte0;
								scanline[intx++] = byte1;
								scanline[intx++] = byte2;
								scanline[intx++] = byte3;
								break;
							}

							case EFileScale.Scale:
							{
								// The scaled result is truncated to uint by the cast, then split
								// into bytes exactly as in the Normal case.
								uint v = (uint)(FileScale.ScaleValues.GetScaledValue(cDatamap.Array[i][inty], cDatamap.Low, cDatamap.High));

								byte byte0 = (byte)(v & 0xff);
								byte byte1 = (byte)((v >> 8) & 0xff);
								byte byte2 = (byte)((v >> 16) & 0xff);
								byte byte3 = (byte)((v >> 24) & 0xff);

								scanline[intx++] = byte0;
								scanline[intx++] = byte1;
								scanline[intx++] = byte2;
								scanline[intx++] = byte3;
								break;
							}
						}
					}
					// A failed row write returns false at once. The using block still closes the
					// file, and this path does not delete it.
					if (!tiff.WriteScanline(scanline, i))
					{
						return false;
					}

					Report.ReportProgress(i, cBackgroundWorker);
					// Cancellation stops the loop after the row just written. The method then
					// deletes the part-written file and returns false.
					if (BackgroundWorkerx.CancellationPending(cBackgroundWorker))
						break;
				}
			}

			// Restores the extender saved before Tiff.Open, so later opens elsewhere no longer go
			// through TagExtender.
			Tiff.SetTagExtender(m_parentExtender);
			// Checked after the using block, once the Tiff is disposed and the file closed, so
			// File.Delete can remove the partial file.
			if (BackgroundWorkerx.CancellationPending(cBackgroundWorker))
			{
				System.IO.File.Delete(zFilespec);
				return false;
			}
			return true;
		}

		/// <summary>
		/// Writes the 8-bit gray values of cImage as 32-bit unsigned samples, each gray byte in the
		/// top byte of its sample. Gray 255 becomes 0xFF000000 (4278190080) and gray 1 becomes
		/// 16777216.
		/// </summary>
		public static bool WriteG32U(string zFilespec, Imagemap.Image cImage, ETifCompression eTifCompression, BackgroundWorker cBackgroundWorker)
		{
			if (string.IsNullOrEmpty(zFilespec))
				return false;

			if (Common.IsNullOrEmpty(cImage))
				return false;

			Tiff.SetErrorHandler(new MyErrorHandler());

			int	intx, inty, i;

			int intWidth		= cImage.Width;
			int intHeight		= cImage.Length;
			byte[] scanline;

			try
			{
				scanline = new byte[intWidth * 4];
			}
			catch
			{
				ErrorManager.SetError(Properties.Resources.z_Error_AllocateMemoryBufferError);
				return false;
			}
			Report.SetReportProgressInterval(intHeight);

			m_parentExtender	= Tiff.SetTagExtender(new Tiff.TiffExtendProc(TagExtender));

			using (Tiff tiff = Tiff.Open(zFilespec, "w"))
			{
				if (tiff == null)
					return false;

				tiff.SetField(TiffTag.IMAGEWIDTH,	intWidth);
				tiff.SetField(TiffTag.IMAGELENGTH,	intHeight);
				tiff.SetField(TiffTag.SAMPLESPERPIXEL, 1);
				tiff.SetField(TiffTag.BITSPERSAMPLE, 32);
				tiff.SetField(TiffTag.SAMPLEFORMAT, SampleFormat.UINT);
				tiff.SetField(TiffTag.ORIENTATION, Orientation.TOPLEFT);
				tiff.SetField(TiffTag.ROWSPERSTRIP, intHeight);
				tiff.SetField(TiffTag.XRESOLUTION, 96.0);
				tiff.SetField(TiffTag.YRESOLUTION, 96.0);
				tiff.SetField(TiffTag.RESOLUTIONUNIT, ResUnit.INCH);
				tiff.SetField(TiffTag.PLANARCONFIG, PlanarConfig.CONTIG);
				tiff.SetField(TiffTag.PHOTOMETRIC, Photometric.MINISBLACK); // Or Photometric.MINISWHITE
				tiff.SetField(TiffTag.FILLORDER, FillOrder.MSB2LSB);

				switch (eTifCompression)
				{
					case ETifCompression.None:
						tiff.SetField(TiffTag.COMPRESSION, Compression.NONE);
						break;
					default:
						tiff.SetField(TiffTag.COMPRESSION, Compression.LZW);
						break;
				}

				WriteGeoTIFFTags(tiff);

				for (i = 0; i < intHeight; ++i)
				{
					intx = 0;
					// inty walks columns and i rows; Grayscale takes the column first and the row
					// second.
					for (inty = 0; inty < intWidth; ++inty)
					{
						// Bytes are laid out least significant first, so three zero bytes followed
						// by the gray byte put gray in bits 24 to 31.
						byte byte0 = 0;
						byte byte1 = 0;
						byte byte2 = 0;
						byte byte3 = cImage.Grayscale(inty, i);

						scanline[intx++] = byte0;
						scanline[intx++] = byte1;
						scanline[intx++] = byte2;
						scanline[intx++] = byte3;
					}
					if (!tiff.WriteScanline(scanline, i))
					{
						return false;
					}

					Report.ReportProgress(i, cBackgroundWorker);
					if (BackgroundWorkerx.CancellationPending(cBackgroundWorker))
						break;
				}
			}

			Tiff.SetTagExtender(m_parentExtender);
			return true;
		}

		/// <summary>
		/// Writes cDatamap as signed 64-bit samples. The unsigned 0 to ulong.MaxValue range is
		/// shifted down by 2^63, so the lowest value is stored as long.MinValue and the highest as
		/// long.MaxValue.
		/// </summary>
		public static bool WriteG64S(string zFilespec, Datamap cDatamap, ETifCompression eTifCompression, EFileScale eFileScale, BackgroundWorker cBackgroundWorker)
		{
			if (string.IsNullOrEmpty(zFilespec))
				return false;

			if (Datamap.IsNullOrEmpty(cDatamap))
				return false;

			Tiff.SetErrorHandler(new MyErrorHandler());

			int	intx, inty, i;

			int intWidth		= cDatamap.Width;
			int intHeight		= cDatamap.Length;
			byte[] scanline;

			try
			{
				// Eight bytes per pixel for the single 64-bit sample.
				scanline = new byte[intWidth * 8];
			}
			catch
			{
				ErrorManager.SetError(Properties.Resources.z_Error_AllocateMemoryBufferError);
				return false;
			}
			Report.SetReportProgressInterval(intHeight);

			m_parentExtender	= Tiff.SetTagExtender(new Tiff.TiffExtendProc(TagExtender));

			using (Tiff tiff = Tiff.Open(zFilespec, "w"))
			{
				if (tiff == null)
					return false;

				tiff.SetField(TiffTag.IMAGEWIDTH,	intWidth);
				tiff.SetField(TiffTag.IMAGELENGTH,	intHeight);
				tiff.SetField(TiffTag.SAMPLESPERPIXEL, 1);
				tiff.SetField(TiffTag.BITSPERSAMPLE, 64);
				tiff.SetField(TiffTag.SAMPLEFORMAT, SampleFormat.INT);
				tiff.SetField(TiffTag.ORIENTATION, Orientation.TOPLEFT);
				tiff.SetField(TiffTag.ROWSPERSTRIP, intHeight);
				tiff.SetField(TiffTag.XRESOLUTION, 96.0);
				tiff.SetField(TiffTag.YRESOLUTION, 96.0);
				tiff.SetField(TiffTag.RESOLUTIONUNIT, ResUnit.INCH);
				tiff.SetField(TiffTag.PLANARCONFIG, PlanarConfig.CONTIG);
				tiff.SetField(TiffTag.PHOTOMETRIC, Photometric.MINISBLACK); // Or Photometric.MINISWHITE
				tiff.SetField(TiffTag.FILLORDER, FillOrder.MSB2LSB);

				switch (eTifCompression)
				{
					case ETifCompression.None:
						tiff.SetField(TiffTag.COMPRESSION, Compression.NONE);
						break;
					default:
						tiff.SetField(TiffTag.COMPRESSION, Compression.LZW);
						break;
				}

				WriteGeoTIFFTags(tiff);

				for (i = 0; i < intHeight; ++i)
				{
					intx = 0;
					for (inty = 0; inty < intWidth; ++inty)
					{
						switch (eFileScale)
						{
							case EFileScale.Normal:
							{
								// Values of 100 or more are clamped to ulong.MaxValue. The double
								// constant rounds to 2^64, so 100 times the factor would land at
								// or near 2^64, outside ulong. Below 100 the mapping is linear;
								// for example, 50 gives about 2^63.
								ulong v = cDatamap.Array[i][inty] >= 100.0f ? ulong.MaxValue : (ulong)(cDatamap.Array[i][inty] * (18446744073709551615.0 / 100.0));

								// The subtraction is in ulong and, in an unchecked context, wraps
								// below 2^63; the cast then reinterprets the bits. So v = 0 gives
								// long.MinValue, v = 2^63 gives 0, and v = ulong.MaxValue gives
								// long.MaxValue.
								long y = (long)( v - 9223372036854775808 );

								// Shifting a negative y copies the sign bit, but the 0xff mask
								// keeps only the wanted byte. The eight bytes are therefore the
								// two's-complement bits of y, least significant first.
								byte byte0 = (byte)(y & 0xff);
								byte byte1 = (byte)((y >> 8) & 0xff);
								byte byte2 = (byte)((y >> 16) & 0xff);
								byte byte3 = (byte)((y >> 24) & 0xff);
								byte byte4 = (byte)((y >> 32) & 0xff);
								byte byte5 = (byte)((y >> 40) & 0xff);
								byte byte6 = (byte)((y >> 48) & 0xff);
								byte byte7 = (byte)((y >> 56) & 0xff);

								scanline[intx++] = byte0;
								scanline[intx++] = byte1;
								scanline[intx++] = byte2;
								scanline[intx++] = byte3;
								scanline[intx++] = byte4;
								scanline[intx++] = byte5;
								scanline[intx++] = byte6;
								scanline[intx++] = byte7;
								break;
							}

							case EFileScale.Scale:
							{
								// The scaled result is truncated to ulong, then shifted by 2^63 as
								// in the Normal case, so a scaled 0 is stored as long.MinValue.
								ulong v = (ulong)(FileScale.ScaleValues.GetScaledValue(cDatamap.Array[i][inty], cDatamap.Low, cDatamap.High));

								long y = (long)(v - 9223372036854775808 );

								byte byte0 = (byte)(y & 0xff);
								byte byte1 = (byte)((y >> 8) & 0xff);
								byte byte2 = (byte)((y >> 16) & 0xff);
								byte byte3 = (byte)((y >> 24) & 0xff);
								byte byte4 = (byte)((y >> 32) & 0xff);
								byte byte5 = (byte)((y >> 40) & 0xff);
								byte byte6 = (byte)((y >> 48) & 0xff);
								byte byte7 = (byte)((y >> 56) & 0xff);

								scanline[intx++] = byte0;
								scanline[intx++] = byte1;
								scanline[intx++] = byte2;
								scanline[intx++] = byte3;
								scanline[intx++] = byte4;
								scanline[intx++] = byte5;
								scanline[intx++] = byte6;
								scanline[intx++] = byte7;
								break;
							}
						}
					}

					if (!tiff.WriteScanline(scanline, i))
					{
						return false;
					}

					Report.ReportProgress(i, cBackgroundWorker);
					if (BackgroundWorkerx.CancellationPending(cBackgroundWorker))
						break;
				}
			}

			Tiff.SetTagExtender(m_parentExtender);
			if (BackgroundWorkerx.CancellationPending(cBackgroundWorker))
			{
				System.IO.File.Delete(zFilespec);
				return false;
			}
			return true;
		}

		/// <summary>
		/// Writes cDatamap as unsigned 64-bit samples. It uses the same Normal mapping as WriteG64S
		/// but without the signed shift, so 0 stays 0 and 100 or more becomes ulong.MaxValue.
		/// </summary>
		public static bool WriteG64U(string zFilespec, Datamap cDatamap, ETifCompression eTifCompression, EFileScale eFileScale, BackgroundWorker cBackgroundWorker)
		{
			if (string.IsNullOrEmpty(zFilespec))
				return false;

			if (Datamap.IsNullOrEmpty(cDatamap))
				return false;

			Tiff.SetErrorHandler(new MyErrorHandler());

			int	intx, inty, i;

			int intWidth		= cDatamap.Width;
			int intHeight		= cDatamap.Length;
			byte[] scanline;

			try
			{
				scanline = new byte[intWidth * 8];
			}
			catch
			{
				ErrorManager.SetError(Properties.Resources.z_Error_AllocateMemoryBufferError);
				return false;
			}
			Report.SetReportProgressInterval(intHeight);

			m_parentExtender	= Tiff.SetTagExtender(new Tiff.TiffExtendProc(TagExtender));

			using (Tiff tiff = Tiff.Open(zFilespec, "w"))
			{
				if (tiff == null)
					return false;

				tiff.SetField(TiffTag.IMAGEWIDTH,	intWidth);
				tiff.SetField(TiffTag.IMAGELENGTH,	intHeight);
				tiff.SetField(TiffTag.SAMPLESPERPIXEL, 1);
				tiff.SetField(TiffTag.BITSPERSAMPLE, 64);
				tiff.SetField(TiffTag.SAMPLEFORMAT, SampleFormat.UINT);
				tiff.SetField(TiffTag.ORIENTATION, Orientation.TOPLEFT);
				tiff.SetField(TiffTag.ROWSPERSTRIP, intHeight);
				tiff.SetField(TiffTag.XRESOLUTION, 96.0);
				tiff.SetField(TiffTag.YRESOLUTION, 96.0);
				tiff.SetField(TiffTag.RESOLUTIONUNIT, ResUnit.INCH);
				tiff.SetField(TiffTag.PLANARCONFIG, PlanarConfig.CONTIG);
				tiff.SetField(TiffTag.PHOTOMETRIC, Photometric.MINISBLACK); // Or Photometric.MINISWHITE
				tiff.SetField(TiffTag.FILLORDER, FillOrder.MSB2LSB);

				switch (eTifCompression)
				{
					case ETifCompression.None:
						tiff.SetField(TiffTag.COMPRESSION, Compression.NONE);
						break;
					default:
						tiff.SetField(TiffTag.COMPRESSION, Compression.LZW);
						break;
				}

				WriteGeoTIFFTags(tiff);

				for (i = 0; i < intHeight; ++i)
				{
					intx = 0;
					for (inty = 0; inty < intWidth; ++inty)
					{
						switch (eFileScale)
						{
							case EFileScale.Normal:
							{
								// The same clamp as in WriteG64S, since at 100 or above the
								// product would reach 2^64.
								ulong v = cDatamap.Array[i][inty] >= 100.0f ? ulong.MaxValue : (ulong)(cDatamap.Array[i][inty] * (18446744073709551615.0 / 100.0));

								// The same least-significant-first layout as the 32-bit writer,
								// extended to shifts 32 through 56.
								byte byte0 = (byte)(v & 0xff);
								byte byte1 = (byte)((v >> 8) & 0xff);
								byte byte2 = (byte)((v >> 16) & 0xff);
								byte byte3 = (byte)((v >> 24) & 0xff);
								byte byte4 = (byte)((v >> 32) & 0xff);
								byte byte5 = (byte)((v >> 40) & 0xff);
								byte byte6 = (byte)((v >> 48) & 0xff);
								byte byte7 = (byte)((v >> 56) & 0xff);

								scanline[intx++] = byte0;
								scanline[intx++] = byte1;
								scanline[intx++] = byte2;
								scanline[intx++] = byte3;
								scanline[intx++] = byte4;
								scanline[intx++] = byte5;
								scanline[intx++] = byte6;
								scanline[intx++] = byte7;
								break;
							}

							case EFileScale.Scale:
							{
								ulong v = (uint)(FileScale.ScaleValues.GetScaledValue(cDatamap.Array[i][inty], cDatamap.Low, cDatamap.High));

								byte byte0 = (byte)(v & 0xff);
								byte byte1 = (byte)((v >> 8) & 0xff);
								byte byte2 = (byte)((v >> 16) & 0xff);
								byte byte3 = (byte)((v >> 24) & 0xff);
								byte byte4 = (byte)((v >> 32) & 0xff);
								byte byte5 = (byte)((v >> 40) & 0xff);
								byte byte6 = (byte)((v >> 48) & 0xff);
								byte byte7 = (byte)((v >> 56) & 0xff);

								scanline[intx++] = byte0;
								scanline[intx++] = byte1;
								scanline[intx++] = byte2;
								scanline[intx++] = byte3;
								scanline[intx++] = byte4;
								scanline[intx++] = byte5;
								scanline[intx++] = byte6;
								scanline[intx++] = byte7;
								break;
							}
						}
					}
					if (!tiff.WriteScanline(scanline, i))
					{
						return false;
					}

					Report.ReportProgress(i, cBackgroundWorker);
					if (BackgroundWorkerx.CancellationPending(cBackgroundWorker))
						break;
				}
			}

			Tiff.SetTagExtender(m_parentExtender);
			if (BackgroundWorkerx.CancellationPending(cBackgroundWorker))
			{
				System.IO.File.Delete(zFilespec);
				return false;
			}
			return true;
		}

		/// <summary>
		/// Writes the gray bytes of cImage as unsigned 64-bit samples, each gray byte in the top
		/// byte. Gray g is stored as g × 2^56, so gray 1 becomes 72057594037927936.
		/// </summary>
		public static bool WriteG64U(string zFilespec, Imagemap.Image cImage, ETifCompression eTifCompression, BackgroundWorker cBackgroundWorker)
		{
			if (string.IsNullOrEmpty(zFilespec))
				return false;

			if (Common.IsNullOrEmpty(cImage))
				return false;

			Tiff.SetErrorHandler(new MyErrorHandler());

			int	intx, inty, i;

			int intWidth		= cImage.Width;
			int intHeight		= cImage.Length;
			byte[] scanline;

			try
			{
				scanline = new byte[intWidth * 8];
			}
			catch
			{
				ErrorManager.SetError(Properties.Resources.z_Error_AllocateMemoryBufferError);
				return false;
			}
			Report.SetReportProgressInterval(intHeight);


			m_parentExtender	= Tiff.SetTagExtender(new Tiff.TiffExtendProc(TagExtender));

			using (Tiff tiff = Tiff.Open(zFilespec, "w"))
			{
				if (tiff == null)
					return false;

				tiff.SetField(TiffTag.IMAGEWIDTH,	intWidth);
				tiff.SetField(TiffTag.IMAGELENGTH,	intHeight);
				tiff.SetField(TiffTag.SAMPLESPERPIXEL, 1);
				tiff.SetField(TiffTag.BITSPERSAMPLE, 64);
				tiff.SetField(TiffTag.SAMPLEFORMAT, SampleFormat.UINT);
				tiff.SetField(TiffTag.ORIENTATION, Orientation.TOPLEFT);
				tiff.SetField(TiffTag.ROWSPERSTRIP, intHeight);
				tiff.SetField(TiffTag.XRESOLUTION, 96.0);
				tiff.SetField(TiffTag.YRESOLUTION, 96.0);
				tiff.SetField(TiffTag.RESOLUTIONUNIT, ResUnit.INCH);
				tiff.SetField(TiffTag.PLANARCONFIG, PlanarConfig.CONTIG);
				tiff.SetField(TiffTag.PHOTOMETRIC, Photometric.MINISBLACK); // Or Photometric.MINISWHITE
				tiff.SetField(TiffTag.FILLORDER, FillOrder.MSB2LSB);

				switch (eTifCompression)
				{
					case ETifCompression.None:
						tiff.SetField(TiffTag.COMPRESSION, Compression.NONE);
						break;
					default:
						tiff.SetField(TiffTag.COMPRESSION, Compression.LZW);
						break;
				}

				WriteGeoTIFFTags(tiff);

				for (i = 0; i < intHeight; ++i)
				{
					intx = 0;
					// Grayscale is read for column inty and row i. The seven zero bytes written
					// before it put it in bits 56 to 63.
					for (inty = 0; inty < intWidth; ++inty)
					{
						byte byte0 = 0;
						byte byte1 = 0;
						byte byte2 = 0;
						byte byte3 = 0;
						byte byte4 = 0;
						byte byte5 = 0;
						byte byte6 = 0;
						byte byte7 = cImage.Grayscale(inty, i);

						scanline[intx++] = byte0;
						scanline[intx++] = byte1;
						scanline[intx++] = byte2;
						scanline[intx++] = byte3;
						scanline[intx++] = byte4;
						scanline[intx++] = byte5;
						scanline[intx++] = byte6;
						scanline[intx++] = byte7;
					}
					if (!tiff.WriteScanline(scanline, i))
					{
						return false;
					}

					Report.ReportProgress(i, cBackgroundWorker);
					if (BackgroundWorkerx.CancellationPending(cBackgroundWorker))
						break;
				}
			}

			Tiff.SetTagExtender(m_parentExtender);
			return true;
		}

		/// <summary>
		/// Writes cDatamap as 8-bit samples, one byte per pixel. Unlike the wider writers it sets
		/// no SAMPLEFORMAT tag, and its loops use inty for the row and intx for the column.
		/// </summary>
		public static bool WriteG8(string zFilespec, Datamap cDatamap, ETifCompression eTifCompression, EFileScale eFileScale, BackgroundWorker cBackgroundWorker)
		{
			if (string.IsNullOrEmpty(zFilespec))
				return false;

			if (Datamap.IsNullOrEmpty(cDatamap))
				return false;

			Tiff.SetErrorHandler(new MyErrorHandler());

			int	intx, inty;

			int intWidth		= cDatamap.Width;
			int intHeight		= cDatamap.Length;
			byte[] scanline;

			try
			{
				// One byte per pixel, indexed directly by column rather than through a running
				// offset.
				scanline = new byte[intWidth];
			}
			catch
			{
				ErrorManager.SetError(Properties.Resources.z_Error_AllocateMemoryBufferError);
				return false;
			}
			Report.SetReportProgressInterval(intHeight);


			m_parentExtender	= Tiff.SetTagExtender(new Tiff.TiffExtendProc(TagExtender));

			using (Tiff cTiff = Tiff.Open(zFilespec, "w"))
			{
				if (cTiff == null)
					return false;

				cTiff.SetField(TiffTag.IMAGEWIDTH,		intWidth);
				cTiff.SetField(TiffTag.IMAGELENGTH,		intHeight);
				cTiff.SetField(TiffTag.SAMPLESPERPIXEL,	1);
				cTiff.SetField(TiffTag.BITSPERSAMPLE,	8);
				cTiff.SetField(TiffTag.ORIENTATION,		Orientation.TOPLEFT);
				cTiff.SetField(TiffTag.ROWSPERSTRIP,	intHeight);
				cTiff.SetField(TiffTag.XRESOLUTION,		96.0);
				cTiff.SetField(TiffTag.YRESOLUTION,		96.0);
				cTiff.SetField(TiffTag.RESOLUTIONUNIT,	ResUnit.INCH);
				cTiff.SetField(TiffTag.PLANARCONFIG,	PlanarConfig.CONTIG);
				cTiff.SetField(TiffTag.PHOTOMETRIC,		Photometric.MINISBLACK); // Or Photometric.MINISWHITE
				cTiff.SetField(TiffTag.FILLORDER,		FillOrder.MSB2LSB);

				switch (eTifCompression)
				{
					case ETifCompression.None:
						cTiff.SetField(TiffTag.COMPRESSION, Compression.NONE);
						break;
					default:
						cTiff.SetField(TiffTag.COMPRESSION, Compression.LZW);
						break;
				}

				WriteGeoTIFFTags(cTiff);

				for (inty = 0; inty < intHeight; ++inty)
				{
					for (intx = 0; intx < intWidth; ++intx)
					{
						switch (eFileScale)
						{
							case EFileScale.Normal:
								// Maps 0 to 100 onto the byte range. For example, 50 × 2.55 gives
								// 127.5, which the cast truncates to 127.
								scanline[intx] = ((byte)(cDatamap.Array[inty][intx] * 2.55f));
								break;

							case EFileScale.Scale:
								// The scaled result is truncated to a byte by the cast.
								scanline[intx] = ((byte)(FileScale.ScaleValues.GetScaledValue(cDatamap.Array[inty][intx], cDatamap.Low, cDatamap.High)));
								break;
						}
					}
					// Writes the row just filled, with its index inty, and returns false at once
					// if the write fails.
					if (!cTiff.WriteScanline(scanline, inty))
					{
						return false;
					}

					Report.ReportProgress(inty, cBackgroundWorker);
					if (BackgroundWorkerx.CancellationPending(cBackgroundWorker))
						break;
				}
			}

			Tiff.SetTagExtender(m_parentExtender);
			// As in WriteG32U, cancellation deletes the partial file only after the using block
			// has closed it, and the method returns false.
			if (BackgroundWorkerx.CancellationPending(cBackgroundWorker))
			{
				System.IO.File.Delete(zFilespec);
				return false;
			}
			return true;
		}
	}
}
