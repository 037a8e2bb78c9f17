/*
 * Checks which combinations of image file format and pixel format System.Drawing can write and
 * then read back. RunTest walks five file formats, TestFormats tries fourteen pixel formats for
 * each one, and SaveLoad creates a 256x256 bitmap, paints it in quadrants, saves it to a file
 * under C:\Temp, reloads it and writes the outcome to DataLog. SaveLoad logs failures at
 * Information level instead of throwing, so one failing combination does not stop the rest.
 */
using QUAMERA.HMES.EventLog;
using System;
using System.Drawing;
using System.Drawing.Imaging;

namespace QUAMERA.HMES
{
	static class TestImageFormats
	{
		#region Methods (4)

		// Public Methods (1) 

		public static void RunTest()
		{
			TestFormats(ImageFormat.Bmp, "BMP");
			TestFormats(ImageFormat.Gif, "GIF");
			TestFormats(ImageFormat.Jpeg, "JPG");
			TestFormats(ImageFormat.Png, "PNG");
			TestFormats(ImageFormat.Tiff, "TIF");
		}


		// Private Methods (3) 

		private static void FillBitmap(Image image)
		{
			// Paints the four quadrants red, green, blue and yellow; 256 / 2 = 128 splits them
			// evenly. Graphics.FromImage throws for indexed pixel formats, and the empty catch
			// leaves those images blank so the save and load still run.
			try
			{
				using (Graphics g = Graphics.FromImage(image))
				{
					g.FillRectangle(Brushes.Red, 0, 0, image.Width / 2, image.Height / 2);
					g.FillRectangle(Brushes.Green, image.Width / 2, 0, image.Width / 2, image.Height / 2);
					g.FillRectangle(Brushes.Blue, 0, image.Height / 2, image.Width / 2, image.Height / 2);
					g.FillRectangle(Brushes.Yellow, image.Width / 2, image.Height / 2, image.Width / 2, image.Height / 2);
				}
			}
			catch
			{
			}
		}

		private static void SaveLoad(ImageFormat eImageFormat
															, PixelFormat ePixelFormat
															, string zImageFormatName
															, string zPixelFormatName)
		{
			try
			{
				// Create a new image
				string zFile = "C:\\Temp\\Test_" + zImageFormatName + "_" + zPixelFormatName + "." + zImageFormatName.ToLower();
				using (Image image = new Bitmap(256, 256, ePixelFormat))
				{
					// When the bitmap does not come out in the requested format, the case is
					// logged and skipped, so no file is written under the requested format's name.
					if (image.PixelFormat != ePixelFormat)
					{
						DataLog.Write(DataLog.EEventLevel.Information
												, DataLog.EEventID.Information_General
												, "TestImageFormats"
												, "Bitmap created is " + image.PixelFormat.ToString() + " and does not match requested " + zPixelFormatName);
						return;
					}
					FillBitmap(image);
					// Writes a file such as C:\Temp\Test_PNG_24bppRgb.png; a failed save lands in
					// the catch below.
					image.Save(zFile, eImageFormat);
					DataLog.Write(DataLog.EEventLevel.Information
											, DataLog.EEventID.Information_General
											, "TestImageFormats"
											, "Save " + zImageFormatName + " " + zPixelFormatName);
				}

				// Load it
				using (Image image = Image.FromFile(zFile))
				{
					// The pixel format logged here is the one read back from the file, which shows
					// what the file format kept. The first using block has already disposed the
					// saved image before FromFile opens the file.
					DataLog.Write(DataLog.EEventLevel.Information
											, DataLog.EEventID.Information_General
											, "TestImageFormats"
											, "Load " + zImageFormatName + " " + image.PixelFormat.ToString());
				}
			}
			catch (Exception exc)
			{
				// exc.ToString() puts the exception type, message and stack trace in the log.
				DataLog.Write(DataLog.EEventLevel.Information
										, DataLog.EEventID.Information_General
										, "TestImageFormats"
										, "Error with " + zImageFormatName + " " + zPixelFormatName + ": " + exc.ToString());
			}
		}

		private static void TestFormats(ImageFormat eImageFormat
															 , string zImageFormatName)
		{
			// Each call tries one pixel format and handles its own errors, so the order only
			// decides the order of the log entries.
			SaveLoad(eImageFormat, PixelFormat.Format1bppIndexed, zImageFormatName, "1bppIndexed");
			SaveLoad(eImageFormat, PixelFormat.Format4bppIndexed, zImageFormatName, "4bppIndexed");
			SaveLoad(eImageFormat, PixelFormat.Format8bppIndexed, zImageFormatName, "8bppIndexed");
			SaveLoad(eImageFormat, PixelFormat.Format16bppArgb1555, zImageFormatName, "16bppArgb1555");
			SaveLoad(eImageFormat, PixelFormat.Format16bppGrayScale, zImageFormatName, "16bppGrayScale");
			SaveLoad(eImageFormat, PixelFormat.Format16bppRgb555, zImageFormatName, "16bppRgb555");
			SaveLoad(eImageFormat, PixelFormat.Format16bppRgb565, zImageFormatName, "16bppRgb565");
			SaveLoad(eImageFormat, PixelFormat.Format24bppRgb, zImageFormatName, "24bppRgb");
			SaveLoad(eImageFormat, PixelFormat.Format32bppArgb, zImageFormatName, "32bppArgb");
			SaveLoad(eImageFormat, PixelFormat.Format32bppPArgb, zImageFormatName, "32bppPArgb");
			SaveLoad(eImageFormat, PixelFormat.Format32bppRgb, zImageFormatName, "32bppRgb");
			SaveLoad(eImageFormat, PixelFormat.Format48bppRgb, zImageFormatName, "48bppRgb");
			SaveLoad(eImageFormat, PixelFormat.Format64bppArgb, zImageFormatName, "64bppArgb");
			SaveLoad(eImageFormat, PixelFormat.Format64bppPArgb, zImageFormatName, "64bppPArgb");
		}

		#endregion Methods
	}
}
