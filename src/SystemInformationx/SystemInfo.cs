using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using QUAMERA.HMES.GDIImage;
using QUAMERA.HMES.OpenGL;
using QUAMERA.HMES.Platform;
using QUAMERA.HMES.Settings;

namespace QUAMERA.HMES.SystemInformationx
{
	/// <summary>
	/// System Information class.
	/// </summary>
	internal class SystemInfo
	{

		/// <summary>
		/// The System Information category longest string length specification.
		/// </summary>
		public const string g_zLongestString = "Application Private Data Folder";

		/// <summary>
		/// Gets the current display dots per inch x angular.
		/// </summary>
		/// <value>
		/// The current display dots per inch x angular.
		/// </value>
		[ReadOnly(true), Browsable(true), Category("Display"), DisplayName("DPI Angular X"), Description("The current system primary display dots per inch x angular.")]
		public string DisplayDPIXAngular
		{
			// Every DPI row is read from Platform.Display on each grid refresh, so it follows a
			// DPI change without the sheet being rebuilt. The number is converted with ToString
			// and shown as text.
			get { return QUAMERA.HMES.Platform.Display.DPIXAngular.ToString(); }
		}

		/// <summary>
		/// Gets the current display dots per inch y angular.
		/// </summary>
		/// <value>
		/// The current display dots per inch y angular.
		/// </value>
		[ReadOnly(true), Browsable(true), Category("Display"), DisplayName("DPI Angular Y"), Description("The current system primary display dots per inch y angular.")]
		public string DisplayDPIYAngular
		{
			get { return QUAMERA.HMES.Platform.Display.DPIYAngular.ToString(); }
		}

		/// <summary>
		/// Gets the current display dots per inch x effective.
		/// </summary>
		/// <value>
		/// The current display dots per inch x effective.
		/// </value>
		[ReadOnly(true), Browsable(true), Category("Display"), DisplayName("DPI Effective X"), Description("The current system primary display dots per inch x effective.")]
		public string DisplayDPIXEffective
		{
			get { return QUAMERA.HMES.Platform.Display.DPIXEffective.ToString(); }
		}

		/// <summary>
		/// Gets the current display dots per inch y effective.
		/// </summary>
		/// <value>
		/// The current display dots per inch y effective.
		/// </value>
		[ReadOnly(true), Browsable(true), Category("Display"), DisplayName("DPI Effective Y"), Description("The current system primary display dots per inch y effective.")]
		public string DisplayDPIYEffective
		{
			get { return QUAMERA.HMES.Platform.Display.DPIYEffective.ToString(); }
		}

		/// <summary>
		/// Gets the current display dots per inch x logical.
		/// </summary>
		/// <value>
		/// The current display dots per inch x logical.
		/// </value>
		[ReadOnly(true), Browsable(true), Category("Display"), DisplayName("DPI Logical X"), Description("The current system primary display dots per inch x logical.")]
		public string DisplayDPIXLogical
		{
			get { return QUAMERA.HMES.Platform.Display.DPIXLogical.ToString(); }
		}

		/// <summary>
		/// Gets the current display dots per inch y logical.
		/// </summary>
		/// <value>
		/// The current display dots per inch y logical.
		/// </value>
		[ReadOnly(true), Browsable(true), Category("Display"), DisplayName("DPI Logical Y"), Description("The current system primary display dots per inch y logical.")]
		public string DisplayDPIYLogical
		{
			get { return QUAMERA.HMES.Platform.Display.DPIYLogical.ToString(); }
		}

		/// <summary>
		/// Gets the current display dots per inch x raw.
		/// </summary>
		/// <value>
		/// The current display dots per inch x raw.
		/// </value>
		[ReadOnly(true), Browsable(true), Category("Display"), DisplayName("DPI Raw X"), Description("The current system primary display dots per inch x raw.")]
		public string DisplayDPIXRaw
		{
			get { return QUAMERA.HMES.Platform.Display.DPIXRaw.ToString(); }
		}

		/// <summary>
		/// Gets the current display dots per inch y raw.
		/// </summary>
		/// <value>
		/// The current display dots per inch y raw.
		/// </value>
		[ReadOnly(true), Browsable(true), Category("Display"), DisplayName("DPI Raw Y"), Description("The current system primary display dots per inch y raw.")]
		public string DisplayDPIYRaw
		{
			get { return QUAMERA.HMES.Platform.Display.DPIYRaw.ToString(); }
		}

		/// <summary>
		/// Gets the installed .NET 1.0 version number.
		/// </summary>
		/// <value>
		/// The installed .NET 1.0 version number.
		/// </value>
		[ReadOnly(true), Browsable(true), Category("dotNET"), DisplayName("Version 1.0"), Description("The installed .NET Framework 1.0 version number.")]
		public string NET10Version
		{
			// The .NET rows pass through Platform.NET strings unchanged. How an absent framework
			// is shown is decided there, not here.
			get { return QUAMERA.HMES.Platform.NET.NET10Version; }
		}

		/// <summary>
		/// Gets the installed .NET 1.1 version number.
		/// </summary>
		/// <value>
		/// The installed .NET 1.1 version number.
		/// </value>
		[ReadOnly(true), Browsable(true), Category("dotNET"), DisplayName("Version 1.1"), Description("The installed .NET Framework 1.1 version number.")]
		public string NET11Version
		{
			get { return QUAMERA.HMES.Platform.NET.NET11Version; }
		}

		/// <summary>
		/// Gets the installed .NET 2.0 version number.
		/// </summary>
		/// <value>
		/// The installed .NET 2.0 version number.
		/// </value>
		[ReadOnly(true), Browsable(true), Category("dotNET"), DisplayName("Version 2.0"), Description("The installed .NET Framework 2.0 version number.")]
		public string NET20Version
		{
			get { return QUAMERA.HMES.Platform.NET.NET20Version; }
		}

		/// <summary>
		/// Gets the installed .NET 3.0 version number.
		/// </summary>
		/// <value>
		/// The installed .NET 3.0 version number.
		/// </value>
		[ReadOnly(true), Browsable(true), Category("dotNET"), DisplayName("Version 3.0"), Description("The installed .NET Framework 3.0 version number.")]
		public string NET30Version
		{
			get { return QUAMERA.HMES.Platform.NET.NET30Version; }
		}

		/// <summary>
		/// Gets the installed .NET 3.5 version number.
		/// </summary>
		/// <value>
		/// The installed .NET 3.5 version number.
		/// </value>
		[ReadOnly(true), Browsable(true), Category("dotNET"), DisplayName("Version 3.5"), Description("The installed .NET Framework 3.5 version number.")]
		public string NET35Version
		{
			get { return QUAMERA.HMES.Platform.NET.NET35Version; }
		}

		/// <summary>
		/// Gets the installed .NET 4.0 version number.
		/// </summary>
		/// <value>
		/// The installed .NET 4.0 version number.
		/// </value>
		[ReadOnly(true), Browsable(true), Category("dotNET"), DisplayName("Version 4.0"), Description("The installed .NET Framework 4.0 version number.")]
		public string NET40Version
		{
			get { return QUAMERA.HMES.Platform.NET.NET40Version; }
		}

		/// <summary>
		/// Gets the installed .NET 4.5 version number.
		/// </summary>
		/// <value>
		/// The installed .NET 4.5 version number.
		/// </value>
		[ReadOnly(true), Browsable(true), Category("dotNET"), DisplayName("Version 4.5"), Description("The installed .NET Framework 4.5 version number.")]
		public string NET45Version
		{
			get { return QUAMERA.HMES.Platform.NET.NET45Version; }
		}

		/// <summary>
		/// Gets the installed .NET 4.6+ version number.
		/// </summary>
		/// <value>
		/// The installed .NET 4.6+ version number.
		/// </value>
		[ReadOnly(true), Browsable(true), Category("dotNET"), DisplayName("Version 4.6+"), Description("The installed .NET Framework 4.6+ version number.")]
		public string NET4xVersion
		{
			// This one row covers 4.6 and every later 4.x release, unlike the single-version rows
			// above it.
			get { return QUAMERA.HMES.Platform.NET.NET4xVersion; }
		}

		/// <summary>
		/// Gets the GDI+ image decoders.
		/// </summary>
		/// <value>
		/// The GDI+ image decoders.
		/// </value>
		[ReadOnly(true), Browsable(true), Category("GDI+ Image Decoders"), DisplayName("GDI+ Image Decoders"), Description("The GDI+ image decoders."), TypeConverterAttribute(typeof(SystemInformationx.myArrayConverter))]
		public object[] GDIDecoders
		{
			get
			{
				// A new list is built on every property read, so the decoder list is queried again
				// each time the grid refreshes this row.
				ArrayList _Decoders = new ArrayList();
				_Decoders.AddRange(QUAMERA.HMES.GDIImage.Common.GetImageDecoders());
				// ToArray returns a fresh object[] copy. myArrayConverter, named in the attribute
				// above, receives a plain array rather than the read-only wrapper.
				return ArrayList.ReadOnly(_Decoders).ToArray();
			}
		}

		/// <summary>
		/// Gets the GDI+ image encoders.
		/// </summary>
		/// <value>
		/// The GDI+ image encoders.
		/// </value>
		[ReadOnly(true), Browsable(true), Category("GDI+ Image Encoders"), DisplayName("GDI+ Image Encoders"), Description("The GDI+ image encoders."), TypeConverterAttribute(typeof(SystemInformationx.myArrayConverter))]
		public object[] GDIEncoders
		{
			get
			{
				// A new list is built on every property read, mirroring GDIDecoders, so both codec
				// rows stay in the same array shape for myArrayConverter.
				ArrayList _Encoders = new ArrayList();
				_Encoders.AddRange(QUAMERA.HMES.GDIImage.Common.GetImageEncoders());
				// A fresh object[] copy is returned each time, so callers cannot change the
				// encoder list through this property.
				return ArrayList.ReadOnly(_Encoders).ToArray();
			}
		}

		/// <summary>
		/// Gets the OpenGL version number.
		/// </summary>
		/// <value>
		/// The OpenGL version number.
		/// </value>
		[ReadOnly(true), Browsable(true), Category("OpenGL"), DisplayName("GL Version"), Description("The OpenGL version number.")]
		public float OpenGLVersion
		{
			// The version is exposed as a float, so the grid shows it in numeric form. The full
			// driver text is in OpenGLVersionString.
			get { return QUAMERA.HMES.OpenGL.Core.Version; }
		}

		/// <summary>
		/// Gets the OpenGL version information string.
		/// </summary>
		/// <value>
		/// The OpenGL version information string.
		/// </value>
		[ReadOnly(true), Browsable(true), Category("OpenGL"), DisplayName("GL Version string"), Description("The OpenGL version information string.")]
		public string OpenGLVersionString
		{
			get { return QUAMERA.HMES.OpenGL.Core.VersionString; }
		}

		/// <summary>
		/// Gets the OpenGL vendor information string.
		/// </summary>
		/// <value>
		/// The OpenGL vendor information string.
		/// </value>
		[ReadOnly(true), Browsable(true), Category("OpenGL"), DisplayName("GL Vendor"), Description("The OpenGL vendor information string.")]
		public string OpenGLVendorString
		{
			get { return QUAMERA.HMES.OpenGL.Core.VendorString; }
		}

		/// <summary>
		/// Gets the OpenGL renderer information string.
		/// </summary>
		/// <value>
		/// The OpenGL renderer information string.
		/// </value>
		[ReadOnly(true), Browsable(true), Category("OpenGL"), DisplayName("GL Renderer"), Description("The OpenGL renderer information string.")]
		public string OpenGLRendererString
		{
			get { return QUAMERA.HMES.OpenGL.Core.RendererString; }
		}

		/// <summary>
		/// Gets the current desktop color bit-depth.
		/// </summary>
		/// <value>
		/// The current desktop color bit-depth.
		/// </value>
		[ReadOnly(true), Browsable(true), Category("OpenGL"), DisplayName("Screen color bit-depth"), Description("The current desktop color bit-depth.")]
		public int ScreenColorBits
		{
			// This is the desktop bit depth, which can differ from OpenGLColorBits, the context's
			// color buffer.
			get { return QUAMERA.HMES.OpenGL.Core.ScreenColorBits; }
		}

		/// <summary>
		/// Gets the current OpenGL render context pixel format index.
		/// </summary>
		/// <value>
		/// The current OpenGL render context pixel format index.
		/// </value>
		[ReadOnly(true), Browsable(true), Category("OpenGL"), DisplayName("OpenGL format index"), Description("The current OpenGL render context pixel format index.")]
		public int PixelFormatIndex
		{
			get { return QUAMERA.HMES.OpenGL.Core.PixelFormatIndex; }
		}

		/// <summary>
		/// Gets whether the current OpenGL render context pixel format was the desired optimal format.
		/// </summary>
		/// <value>
		/// Whether the current OpenGL render context pixel format was the desired optimal format.
		/// </value>
		[ReadOnly(true), Browsable(true), Category("OpenGL"), DisplayName("OpenGL desired format"), Description("Whether the current OpenGL render context pixel format was the desired optimal format.")]
		public bool DesiredPixelFormat
		{
			// When this is false, the rows for the PFD bit depths show what was accepted in place
			// of the preferred format.
			get { return QUAMERA.HMES.OpenGL.Core.DesiredPixelFormat; }
		}

		/// <summary>
		/// Gets whether the current OpenGL render context pixel format is hardware accelerated.
		/// </summary>
		/// <value>
		/// The current OpenGL render context pixel format is hardware accelerated.
		/// </value>
		[ReadOnly(true), Browsable(true), Category("OpenGL"), DisplayName("OpenGL Hardware Accel."), Description("Whether the current OpenGL render context pixel format is hardware accelerated.")]
		public bool OpenGLHardwareAccel
		{
			// The PFD-prefixed rows all describe the pixel format chosen for the current render
			// context. They are not the maximums the adapter could offer.
			get { return QUAMERA.HMES.OpenGL.Core.PFDIsHardware; }
		}

		/// <summary>
		/// Gets the OpenGL render context pixel format accumulator-buffer bit-depth.
		/// </summary>
		/// <value>
		/// The current OpenGL render context pixel format accumulator-buffer bit-depth.
		/// </value>
		[ReadOnly(true), Browsable(true), Category("OpenGL"), DisplayName("RC accum-buffer bit-depth"), Description("The OpenGL render context pixel format accumulator-buffer bit-depth.")]
		public int OpenGLAccumBits
		{
			get { return QUAMERA.HMES.OpenGL.Core.PFDAccumBits; }
		}

		/// <summary>
		/// Gets the OpenGL render context pixel format color-buffer bit-depth.
		/// </summary>
		/// <value>
		/// The current OpenGL render context pixel format color-buffer bit-depth.
		/// </value>
		[ReadOnly(true), Browsable(true), Category("OpenGL"), DisplayName("RC color-buffer bit-depth"), Description("The OpenGL render context pixel format color-buffer bit-depth.")]
		public int OpenGLColorBits
		{
			get { return QUAMERA.HMES.OpenGL.Core.PFDColorBits; }
		}

		/// <summary>
		/// Gets the OpenGL Render Context pixel format depth-buffer bit-depth.
		/// </summary>
		/// <value>
		/// The current OpenGL Render Context pixel format depth-buffer bit-depth.
		/// </value>
		[ReadOnly(true), Browsable(true), Category("OpenGL"), DisplayName("RC depth-buffer bit-depth"), Description("The OpenGL Render Context pixel format depth-buffer bit-depth.")]
		public int OpenGLDepthBits
		{
			get { return QUAMERA.HMES.OpenGL.Core.PFDDepthBits; }
		}

		/// <summary>
		/// Gets the OpenGL Render Context pixel format stencil-buffer bit-depth.
		/// </summary>
		/// <value>
		/// The current OpenGL Render Context pixel format stencil-buffer bit-depth.
		/// </value>
		[ReadOnly(true), Browsable(true), Category("OpenGL"), DisplayName("RC stencil-buffer bit-depth"), Description("The OpenGL render context pixel format stencil-buffer bit-depth.")]
		public int OpenGLStencilBits
		{
			get { return QUAMERA.HMES.OpenGL.Core.PFDStencilBits; }
		}

		/// <summary>
		/// Gets the OpenGL minimum supported line width.
		/// </summary>
		/// <value>
		/// The OpenGL minimum supported line width.
		/// </value>
		[ReadOnly(true), Browsable(true), Category("OpenGL"), DisplayName("Line width minimum"), Description("The OpenGL minimum supported line width.")]
		public float OpenGLLineWidthMinimum
		{
			get { return QUAMERA.HMES.OpenGL.Core.LineWidthMinimum; }
		}

		/// <summary>
		/// Gets the OpenGL maximum supported line width.
		/// </summary>
		/// <value>
		/// The OpenGL maximum supported line width.
		/// </value>
		[ReadOnly(true), Browsable(true), Category("OpenGL"), DisplayName("Line width maximum"), Description("The OpenGL maximum supported line width.")]
		public float OpenGLLineWidthMaximum
		{
			get { return QUAMERA.HMES.OpenGL.Core.LineWidthMaximum; }
		}

		/// <summary>
		/// Gets the OpenGL supported line width granularity (width steps).
		/// </summary>
		/// <value>
		/// The OpenGL supported line width granularity (width steps).
		/// </value>
		[ReadOnly(true), Browsable(true), Category("OpenGL"), DisplayName("Line width granularity"), Description("The OpenGL supported line width granularity (width steps).")]
		public float OpenGLLineWidthGranularity
		{
			get { return QUAMERA.HMES.OpenGL.Core.LineWidthGranularity; }
		}

		/// <summary>
		/// Gets the OpenGL minimum supported point size.
		/// </summary>
		/// <value>
		/// The OpenGL minimum supported point size.
		/// </value>
		[ReadOnly(true), Browsable(true), Category("OpenGL"), DisplayName("Point size minimum"), Description("The OpenGL minimum supported point size.")]
		public float OpenGLPointSizeMinimum
		{
			get { return QUAMERA.HMES.OpenGL.Core.PointSizeMinimum; }
		}

		/// <summary>
		/// Gets the OpenGL maximum supported point size.
		/// </summary>
		/// <value>
		/// The OpenGL maximum supported point size.
		/// </value>
		[ReadOnly(true), Browsable(true), Category("OpenGL"), DisplayName("Point size maximum"), Description("The OpenGL maximum supported point size.")]
		public float OpenGLPointSizeMaximum
		{
			get { return QUAMERA.HMES.OpenGL.Core.PointSizeMaximum; }
		}

		/// <summary>
		/// Gets the OpenGL supported point size granularity (size steps).
		/// </summary>
		/// <value>
		/// The OpenGL supported point size granularity (size steps).
		/// </value>
		[ReadOnly(true), Browsable(true), Category("OpenGL"), DisplayName("Point size granularity"), Description("The OpenGL supported point size granularity (size steps).")]
		public float OpenGLPointSizeGranularity
		{
			get { return QUAMERA.HMES.OpenGL.Core.PointSizeGranularity; }
		}

		/// <summary>
		/// Gets the OpenGL maximum supported texture size.
		/// </summary>
		/// <value>
		/// The OpenGL maximum supported texture size.
		/// </value>
		[ReadOnly(true), Browsable(true), Category("OpenGL"), DisplayName("Texture size maximum"), Description("The OpenGL maximum supported texture size.")]
		public int OpenGLTextureSizeMaximum
		{
			get { return QUAMERA.HMES.OpenGL.Core.TextureSizeMaximum; }
		}

		/// <summary>
		/// Gets the OpenGL extensions.
		/// </summary>
		/// <value>
		/// The OpenGL extensions.
		/// </value>
		[ReadOnly(true), Browsable(true), Category("OpenGL Extensions"), DisplayName("GL Extensions"), Description("The OpenGL extensions."), TypeConverterAttribute(typeof(SystemInformationx.myArrayConverter))]
		public object[] Extensions
		{
			get
			{
				ArrayList _ext = new ArrayList();
				// The extension list is copied only when the count is positive. With no current
				// context or no extensions, the grid gets an empty array and never null, so
				// myArrayConverter always has an array to expand.
				if (QUAMERA.HMES.OpenGL.Core.ExtensionsCount > 0)
				{
					_ext.AddRange(QUAMERA.HMES.OpenGL.Core.Extensions);
				}
				// Wrapping in ArrayList.ReadOnly and then calling ToArray still hands out a new
				// object[] on every read. Changes the grid or a caller makes to the returned array
				// never reach the collected extension list.
				return ArrayList.ReadOnly(_ext).ToArray();
			}
		}

		/// <summary>
		/// Gets whether Point Parameter is supported.
		/// </summary>
		/// <value>
		/// Point Parameter is supported.
		/// </value>
		[ReadOnly(true), Browsable(true), Category("OpenGL Ext Used"), DisplayName("PointParameter"), Description("Point Parameter supported.")]
		public bool PointParameter
		{
			get { return QUAMERA.HMES.OpenGL.Extension.IsSupportedPointParameter; }
		}

		/// <summary>
		/// Gets whether Swap Interval (VSync Control) is supported.
		/// </summary>
		/// <value>
		/// Swap Interval (VSync Control) is supported.
		/// </value>
		[ReadOnly(true), Browsable(true), Category("OpenGL Ext Used"), DisplayName("SwapInterval"), Description("Swap Interval (VSync Control) supported.")]
		public bool SwapInterval
		{
			// This reports only whether the extension is supported. Whether toggling it has any
			// effect is shown by SwapIntervalResponse.
			get { return QUAMERA.HMES.OpenGL.Extension.IsSupportedSwapInterval; }
		}

		/// <summary>
		/// Gets whether Swap Interval (VSync Control) responds to toggling but may not be adhered to by video driver.
		/// </summary>
		/// <value>
		/// Swap Interval (VSync Control) responds to toggling.
		/// </value>
		[ReadOnly(true), Browsable(true), Category("OpenGL Ext Used"), DisplayName("SwapIntervalResponse"), Description("Swap Interval (VSync Control) responds to toggling but may not be adhered to by video driver.")]
		public bool SwapIntervalResponse
		{
			// This is separate from SwapInterval. Support for the extension and the driver
			// actually reacting to a change are reported independently, and either can be true
			// without the other.
			get { return QUAMERA.HMES.OpenGL.Extension.CanChangeSwapInterval; }
		}

		/// <summary>
		/// Gets whether Vertex Buffer Object is supported.
		/// </summary>
		/// <value>
		/// Vertex Buffer Object is supported.
		/// </value>
		[ReadOnly(true), Browsable(true), Category("OpenGL Ext Used"), DisplayName("VBO"), Description("Vertex Buffer Object supported.")]
		public bool VBO
		{
			get { return QUAMERA.HMES.OpenGL.Extension.IsSupportedVBO; }
		}

		/// <summary>
		/// Gets the application private data folder path specification.
		/// <br>This folder is where the application configuration and logs files are written.</br>
		/// </summary>
		/// <value>
		/// The application private data folder path specification.
		/// </value>
		[ReadOnly(true), Browsable(true), Category("Paths"), DisplayName("Application Private Data Folder"), Description("The application private data folder path specification.\nThis folder is where the application configuration and logs files are written.")]
		public string PathPrivateDataFolder
		{
			// Folder paths are recomputed by a method call on every read rather than cached in
			// this class. Per the description, configuration and log files are written to this
			// folder.
			get { return QUAMERA.HMES.Platform.Folders.PrivateDataFolder(); }
		}

		/// <summary>
		/// Gets the common application data folder path specification.
		/// </summary>
		/// <value>
		/// The common application data folder path specification.
		/// </value>
		[ReadOnly(true), Browsable(true), Category("Paths"), DisplayName("CommonApplicationData Folder"), Description("The common application data folder path specification.")]
		public string PathCommonApplicationDataFolder
		{
			get { return QUAMERA.HMES.Platform.Folders.CommonApplicationDataFolder(); }
		}

		/// <summary>
		/// Gets the user account personal documents folder path specification.
		/// </summary>
		/// <value>
		/// The user account personal documents folder path specification.
		/// </value>
		[ReadOnly(true), Browsable(true), Category("Paths"), DisplayName("Documents Folder"), Description("The user account personal documents folder path specification.")]
		public string PathDocumentsFolder
		{
			get { return QUAMERA.HMES.Platform.Folders.DocumentsFolder(); }
		}

		/// <summary>
		/// Gets the user account local application data folder path specification.
		/// </summary>
		/// <value>
		/// The user account local application data folder path specification.
		/// </value>
		[ReadOnly(true), Browsable(true), Category("Paths"), DisplayName("LocalApplicationData Folder"), Description("The user account local application data folder path specification.")]
		public string PathLocalApplicationDataFolder
		{
			get { return QUAMERA.HMES.Platform.Folders.LocalApplicationDataFolder(); }
		}

		/// <summary>
		/// Gets the user account roaming application data folder path specification.
		/// </summary>
		/// <value>
		/// The user account roaming application data folder path specification.
		/// </value>
		[ReadOnly(true), Browsable(true), Category("Paths"), DisplayName("Roaming ApplicationData Folder"), Description("The user account roaming application data folder path specification.")]
		public string PathRoamingApplicationDataFolder
		{
			get { return QUAMERA.HMES.Platform.Folders.ApplicationDataFolder(); }
		}

		/// <summary>
		/// Gets the Windows operating system System folder path specification.
		/// </summary>
		/// <value>
		/// The Windows operating system System folder path specification.
		/// </value>
		[ReadOnly(true), Browsable(true), Category("Paths"), DisplayName("System Folder"), Description("The Windows operating system System folder path specification.")]
		public string PathSystemFolder
		{
			get { return QUAMERA.HMES.Platform.Folders.WindowsSystemFolder(); }
		}

		/// <summary>
		/// Gets the user account temporary folder or system temporary folder path specification.
		/// </summary>
		/// <value>
		/// The user account temporary folder or system temporary folder path specification.
		/// </value>
		[ReadOnly(true), Browsable(true), Category("Paths"), DisplayName("Temp Folder"), Description("The user account temporary folder or system temporary folder path specification.")]
		public string PathTempFolder
		{
			get { return QUAMERA.HMES.Platform.Folders.TempFolder(); }
		}

		/// <summary>
		/// Gets the application undo folder path specification.
		/// </summary>
		/// <value>
		/// The application undo folder path specification.
		/// </value>
		[ReadOnly(true), Browsable(true), Category("Paths"), DisplayName("Undo Folder"), Description("The application undo folder path specification.\nThis folder is typically the same folder as the Temp folder.")]
		public string PathUndoFolder
		{
			// This comes from the undo settings, not from Platform.Folders, so it can point
			// elsewhere than TempFolder when the user has chosen a folder.
			get { return QUAMERA.HMES.Settings.Undo.UndoFolder; }
		}

		/// <summary>
		/// Gets the application undo folder path specification is the application default temporary folder (versus a user specified folder).
		/// </summary>
		/// <value>
		/// The application undo folder path specification is the application default temporary folder (versus a user specified folder).
		/// </value>
		[ReadOnly(true), Browsable(true), Category("Paths"), DisplayName("Undo Folder is Default"), Description("The application undo folder path specification is the application default temporary folder (versus a user specified folder).")]
		public bool PathUndoFolderIsDefault
		{
			// This is true when the undo folder is the application default rather than a
			// user-specified folder.
			get { return QUAMERA.HMES.Settings.Undo.IsUndoFolderDefault; }
		}

		/// <summary>
		/// Gets the Windows operating system folder path specification.
		/// </summary>
		/// <value>
		/// The Windows operating system folder path specification.
		/// </value>
		[ReadOnly(true), Browsable(true), Category("Paths"), DisplayName("Windows Folder"), Description("The Windows operating system folder path specification.")]
		public string PathWindowsFolder
		{
			get { return QUAMERA.HMES.Platform.Folders.WindowsFolder(); }
		}

		/// <summary>
		/// Gets the current number of GDI handles to GUI objects in use by the process.
		/// </summary>
		/// <value>
		/// The current number of GDI handles to GUI objects in use by the process.
		/// </value>
		[ReadOnly(true), Browsable(true), Category("Resources"), DisplayName("GDI Object Count"), Description("The current number of GDI handles to GUI objects in use by the process.")]
		public string GDIObjectCount
		{
			// The count is converted to a string, so the grid shows it as read-only text with no
			// numeric editor. The peak and USER rows follow the same pattern.
			get { return Convert.ToString(QUAMERA.HMES.Platform.GUIResources.GDIResourceCount); }
		}

		/// <summary>
		/// Gets the peak number of GDI handles to GUI objects used by the process.
		/// </summary>
		/// <value>
		/// The peak number of GDI handles to GUI objects used by the process.
		/// </value>
		[ReadOnly(true), Browsable(true), Category("Resources"), DisplayName("GDI Object Peak"), Description("The peak number of GDI handles to GUI objects used by the process.")]
		public string GDIObjectPeak
		{
			get { return Convert.ToString(QUAMERA.HMES.Platform.GUIResources.GDIResourcePeak); }
		}

		/// <summary>
		/// Gets the current number of USER handles to GUI objects in use by the process.
		/// </summary>
		/// <value>
		/// The current number of USER handles to GUI objects in use by the process.
		/// </value>
		[ReadOnly(true), Browsable(true), Category("Resources"), DisplayName("USER Object Count"), Description("The current number of USER handles to GUI objects in use by the process.")]
		public string USERObjectCount
		{
			get { return Convert.ToString(QUAMERA.HMES.Platform.GUIResources.USERResourceCount); }
		}

		/// <summary>
		/// Gets the peak number of USER handles to GUI objects used by the process.
		/// </summary>
		/// <value>
		/// The peak number of USER handles to GUI objects used by the process.
		/// </value>
		[ReadOnly(true), Browsable(true), Category("Resources"), DisplayName("USER Object Peak"), Description("The peak number of USER handles to GUI objects used by the process.")]
		public string USERObjectPeak
		{
			get { return Convert.ToString(QUAMERA.HMES.Platform.GUIResources.USERResourcePeak); }
		}

		/// <summary>
		/// Gets the amount of available memory.
		/// </summary>
		/// <value>
		/// The amount of available memory.
		/// </value>
		[ReadOnly(true), Browsable(true), Category("Resources"), DisplayName("Memory, Available"), Description("The amount of available memory.")]
		public string MemoryAvailable
		{
			// Every memory row in this class passes 2 as the second argument to
			// Stringx.FormatMemorySize, so all sizes are formatted the same way. Keep this value
			// matched across rows.
			get { return Stringx.FormatMemorySize(QUAMERA.HMES.Platform.Memory.MemoryAvailable, 2); }
		}

		/// <summary>
		/// Gets the amount of memory in use by the application.
		/// </summary>
		/// <value>
		/// The amount of memory in use by the application.
		/// </value>
		[ReadOnly(true), Browsable(true), Category("Resources"), DisplayName("Memory, In Use"), Description("The amount of memory in use by the application.")]
		public string MemoryInUse
		{
			// This uses the same formatting argument as MemoryAvailable, so the two figures can be
			// compared side by side.
			get { return Stringx.FormatMemorySize(QUAMERA.HMES.Platform.Memory.MemoryInUse, 2); }
		}

		/// <summary>
		/// Gets the amount of allocated Garbage Collection memory.
		/// </summary>
		/// <value>
		/// The amount of allocated Garbage Collection memory.
		/// </value>
		[ReadOnly(true), Browsable(true), Category("Resources"), DisplayName("Memory, Allocated GC"), Description("The amount of allocated Garbage Collection memory.")]
		public string GCTotalMemory
		{
			// Passing false means no collection is forced before measuring. The figure is the
			// current heap allocation, including garbage not yet collected, and reading it never
			// pauses the application.
			get { return Stringx.FormatMemorySize(GC.GetTotalMemory(false), 2); }
		}

		/// <summary>
		/// Gets the number of video monitor screens.
		/// </summary>
		/// <value>
		/// The number of video monitor screens.
		/// </value>
		[ReadOnly(true), Browsable(true), Category("Screens"), DisplayName("Screen Count"), Description("The number of video monitor screens.")]
		public int ScreenCount
		{
			// This is the count as reported by Platform.Screen. It is not derived from how many
			// ScreenNArea rows hold text.
			get { return QUAMERA.HMES.Platform.Screen.ScreenCount; }
		}

		/// <summary>
		/// Gets the dimensional desktop working area of video monitor screen 0.
		/// </summary>
		/// <value>
		/// The dimensional desktop working area of video monitor screen 0.
		/// </value>
		[ReadOnly(true), Browsable(true), Category("Screens"), DisplayName("Screen 0 Area"), Description("The dimensional desktop working area of video monitor screen 0.")]
		public string Screen0Area
		{
			// Exactly four fixed screen rows exist, numbered 0 to 3. ScreenCount can be higher,
			// and screens beyond index 3 get no row of their own.
			get { return QUAMERA.HMES.Platform.Screen.Screen0Area; }
		}

		/// <summary>
		/// Gets the dimensional desktop working area of video monitor screen 1.
		/// </summary>
		/// <value>
		/// The dimensional desktop working area of video monitor screen 1.
		/// </value>
		[ReadOnly(true), Browsable(true), Category("Screens"), DisplayName("Screen 1 Area"), Description("The dimensional desktop working area of video monitor screen 1.")]
		public string Screen1Area
		{
			get { return QUAMERA.HMES.Platform.Screen.Screen1Area; }
		}

		/// <summary>
		/// Gets the dimensional desktop working area of video monitor screen 2.
		/// </summary>
		/// <value>
		/// The dimensional desktop working area of video monitor screen 2.
		/// </value>
		[ReadOnly(true), Browsable(true), Category("Screens"), DisplayName("Screen 2 Area"), Description("The dimensional desktop working area of video monitor screen 2.")]
		public string Screen2Area
		{
			get { return QUAMERA.HMES.Platform.Screen.Screen2Area; }
		}

		/// <summary>
		/// Gets the dimensional desktop working area of video monitor screen 3.
		/// </summary>
		/// <value>
		/// The dimensional desktop working area of video monitor screen 3.
		/// </value>
		[ReadOnly(true), Browsable(true), Category("Screens"), DisplayName("Screen 3 Area"), Description("The dimensional desktop working area of video monitor screen 3.")]
		public string Screen3Area
		{
			get { return QUAMERA.HMES.Platform.Screen.Screen3Area; }
		}

		/// <summary>
		/// Gets the Operating System version caption.
		/// </summary>
		/// <value>
		/// The Operating System version caption.
		/// </value>
		[ReadOnly(true), Browsable(true), Category("System"), DisplayName("OS Caption"), Description("The Operating System version caption.")]
		public string OSCaption
		{
			get { return QUAMERA.HMES.Platform.OS.Caption; }
		}

		/// <summary>
		/// Gets the Operating System version build number.
		/// </summary>
		/// <value>
		/// The Operating System version build number.
		/// </value>
		[ReadOnly(true), Browsable(true), Category("System"), DisplayName("OS Version Build"), Description("The Operating System version build number.")]
		public string OSBuildNumber
		{
			get { return QUAMERA.HMES.Platform.OS.BuildNumber; }
		}

		/// <summary>
		/// Gets the Operating System version.
		/// </summary>
		/// <value>
		/// The Operating System version.
		/// </value>
		[ReadOnly(true), Browsable(true), Category("System"), DisplayName("OS Version"), Description("The Operating System version.")]
		public string OSVersion
		{
			get { return QUAMERA.HMES.Platform.OS.VersionString; }
		}

		/// <summary>
		/// Gets the Operating System environment version information.
		/// </summary>
		/// <value>
		/// The Operating System environment version information.
		/// </value>
		[ReadOnly(true), Browsable(true), Category("System"), DisplayName("OS Environment"), Description("The Operating System environment version information.")]
		public string OSEVersion
		{
			// This row comes straight from the runtime's Environment.OSVersion. It sits next to
			// the Platform.OS rows so the two sources can be compared when they disagree.
			get { return Environment.OSVersion.VersionString; }
		}

		/// <summary>
		/// Gets the Operating System version information from the Registry.
		/// </summary>
		/// <value>
		/// The Operating System version information from the Registry.
		/// </value>
		[ReadOnly(true), Browsable(true), Category("System"), DisplayName("OS Registry"), Description("The Operating System version information from the Registry.")]
		public string OSRegVersion
		{
			// This is the registry-based reading, kept as a separate row from OSVersion so that
			// differences between the sources stay visible.
			get { return QUAMERA.HMES.Platform.OS.OSVersionRegistry; }
		}

		/// <summary>
		/// Gets the application execution mode.
		/// </summary>
		/// <value>
		/// The application execution mode.
		/// </value>
		[ReadOnly(true), Browsable(true), Category("System"), DisplayName("Application Mode"), Description("The application execution mode.")]
		public string AppMode
		{
			get
			{
				// Only two outcomes exist. Any value other than Is64Bit true is reported as 32-bit
				// x86, and there is no separate text for other processor architectures.
				if (!QUAMERA.HMES.Platform.OS.Is64Bit) return "Windows 32-bit x86 mode";
				return "Windows 64-bit x64 mode";
			}
		}

		/// <summary>
		/// Gets the total number of system processors.
		/// </summary>
		/// <value>
		/// The total number of system processors.
		/// </value>
		[ReadOnly(true), Browsable(true), Category("System"), DisplayName("Processors, Total"), Description("The total number of system processors.")]
		public int CPUTotalProcessors
		{
			// The total processor count, physical cores and logical cores are three separate
			// readings from Platform.CPU. No relation among them is enforced here.
			get { return QUAMERA.HMES.Platform.CPU.CPUCount; }
		}

		/// <summary>
		/// Gets the total number of system processor physical cores.
		/// </summary>
		/// <value>
		/// The total number of system processor physical cores.
		/// </value>
		[ReadOnly(true), Browsable(true), Category("System"), DisplayName("Processors, Physical Cores"), Description("The total number of system processor physical cores.")]
		public int CPUTotalPhysicalCores
		{
			get { return QUAMERA.HMES.Platform.CPU.CPUTotalPhysicalCores; }
		}

		/// <summary>
		/// Gets the total number of system processor logical cores.
		/// </summary>
		/// <value>
		/// The total number of system processor logical cores.
		/// </value>
		[ReadOnly(true), Browsable(true), Category("System"), DisplayName("Processors, Logical Cores"), Description("The total number of system processor logical cores.")]
		public int CPUTotalLogicalCores
		{
			get { return QUAMERA.HMES.Platform.CPU.CPUTotalLogicalCores; }
		}

		/// <summary>
		/// Gets the system processor name.
		/// </summary>
		/// <value>
		/// The system processor name.
		/// </value>
		[ReadOnly(true), Browsable(true), Category("System"), DisplayName("Processor 0"), Description("The system processor name.")]
		public string CPU0Name
		{
			get { return QUAMERA.HMES.Platform.CPU.CPU0Name; }
		}

		/// <summary>
		/// Gets the system processor information.
		/// </summary>
		/// <value>
		/// The system processor information.
		/// </value>
		[ReadOnly(true), Browsable(true), Category("System"), DisplayName("Processor 0 info"), Description("The system processor information.")]
		public string CPU0Information
		{
			get { return QUAMERA.HMES.Platform.CPU.CPU0Information; }
		}

		/// <summary>
		/// Gets the system processor name.
		/// </summary>
		/// <value>
		/// The system processor name.
		/// </value>
		[ReadOnly(true), Browsable(true), Category("System"), DisplayName("Processor 1"), Description("The system processor name.")]
		public string CPU1Name
		{
			// Processor 1 rows always appear, even on single-processor systems. What they contain
			// is decided by Platform.CPU.
			get { return QUAMERA.HMES.Platform.CPU.CPU1Name; }
		}

		/// <summary>
		/// Gets the system processor information.
		/// </summary>
		/// <value>
		/// The system processor information.
		/// </value>
		[ReadOnly(true), Browsable(true), Category("System"), DisplayName("Processor 1 info"), Description("The system processor information.")]
		public string CPU1Information
		{
			get { return QUAMERA.HMES.Platform.CPU.CPU1Information; }
		}

		/// <summary>
		/// Gets the total amount of system physical memory.
		/// </summary>
		/// <value>
		/// The total amount of system physical memory.
		/// </value>
		[ReadOnly(true), Browsable(true), Category("System"), DisplayName("Memory, Physical"), Description("The total amount of system physical memory.")]
		public string SystemRAM
		{
			// This uses the same formatting argument as the other memory rows. The source value
			// comes from Platform.RAM, not Platform.Memory.
			get { return Stringx.FormatMemorySize(QUAMERA.HMES.Platform.RAM.SystemRAM, 2); }
		}

		/// <summary>
		/// Gets the system processor SIMD SSE/AVX/AVX2 instructions are Hardware Accelerated.
		/// </summary>
		/// <value>
		/// The System Processor SIMD SSE/AVX/AVX2 Hardware Accelerated.
		/// </value>
		[ReadOnly(true), Browsable(true), Category("SIMD"), DisplayName("Processor SIMD Hardware"), Description("The system processor SIMD SSE/AVX/AVX2 instructions are Hardware Accelerated.")]
		public string SimdHardware
		{
			// This reads the runtime's own answer on whether System.Numerics vectors map to
			// hardware instructions. The bool is shown as the text "True" or "False", unlike
			// UXTheme, which goes through Stringx.BoolYesNo.
			get { return System.Numerics.Vector.IsHardwareAccelerated.ToString(); }
		}

		/// <summary>
		/// Gets the system processor SIMD SSE/AVX/AVX2 Register Size.
		/// </summary>
		/// <value>
		/// The System Processor SIMD SSE/AVX/AVX2 Register Size.
		/// </value>
		[ReadOnly(true), Browsable(true), Category("SIMD"), DisplayName("Processor SIMD Size"), Description("The system processor SIMD SSE/AVX/AVX2 Register Size.")]
		public string SimdRegisterSize
		{
			// Vector<float>.Count is the number of 32-bit float lanes in one SIMD register, so
			// multiplying by 32 gives the register width in bits. For example, 8 lanes gives
			// "256-bit" and 4 lanes gives "128-bit". Count is never zero, so a width is shown even
			// when SimdHardware reports False and the vector code falls back to software.
			get { return Convert.ToString(System.Numerics.Vector<float>.Count * 32) + "-bit"; }
		}

		/// <summary>
		/// Gets the current application theme skin name.
		/// </summary>
		/// <value>
		/// The current application theme skin name.
		/// </value>
		[ReadOnly(true), Browsable(true), Category("Theme"), DisplayName("Current Theme Name"), Description("The current application theme skin name.")]
		public string ThemeName
		{
			// The skin name is read from the settings at display time, so a theme change shows up
			// on the next grid refresh.
			get { return QUAMERA.HMES.Settings.Theme.SkinName; }
		}

		/// <summary>
		/// Gets the system caption font.
		/// </summary>
		/// <value>
		/// The system caption font.
		/// </value>
		[ReadOnly(true), Browsable(true), Category("Theme"), DisplayName("System Caption Font"), Description("The system caption font.")]
		public string FontCaptionFont
		{
			// The font rows pass through Platform.Font strings as they are. Formatting is decided
			// there.
			get { return QUAMERA.HMES.Platform.Font.CaptionFont; }
		}

		/// <summary>
		/// Gets the system default font.
		/// </summary>
		/// <value>
		/// The system default font.
		/// </value>
		[ReadOnly(true), Browsable(true), Category("Theme"), DisplayName("System Default Font"), Description("The system default font.")]
		public string FontDefaultFont
		{
			get { return QUAMERA.HMES.Platform.Font.DefaultFont; }
		}

		/// <summary>
		/// Gets the system dialog font.
		/// </summary>
		/// <value>
		/// The system dialog font.
		/// </value>
		[ReadOnly(true), Browsable(true), Category("Theme"), DisplayName("System Dialog Font"), Description("The system dialog font.")]
		public string FontDialogFont
		{
			get { return QUAMERA.HMES.Platform.Font.DialogFont; }
		}

		/// <summary>
		/// Gets the system icontitle font.
		/// </summary>
		/// <value>
		/// The system icontitle font.
		/// </value>
		[ReadOnly(true), Browsable(true), Category("Theme"), DisplayName("System IconTitle Font"), Description("The system icontitle font.")]
		public string FontIconTitleFont
		{
			get { return QUAMERA.HMES.Platform.Font.IconTitleFont; }
		}

		/// <summary>
		/// Gets the system menu font.
		/// </summary>
		/// <value>
		/// The system menu font.
		/// </value>
		[ReadOnly(true), Browsable(true), Category("Theme"), DisplayName("System Menu Font"), Description("The system menu font.")]
		public string FontMenuFont
		{
			get { return QUAMERA.HMES.Platform.Font.MenuFont; }
		}

		/// <summary>
		/// Gets the system messagebox font.
		/// </summary>
		/// <value>
		/// The system messagebox font.
		/// </value>
		[ReadOnly(true), Browsable(true), Category("Theme"), DisplayName("System MessageBox Font"), Description("The system messagebox font.")]
		public string FontMessageBoxFont
		{
			get { return QUAMERA.HMES.Platform.Font.MessageBoxFont; }
		}

		/// <summary>
		/// Gets the system smallcaption font.
		/// </summary>
		/// <value>
		/// The system smallcaption font.
		/// </value>
		[ReadOnly(true), Browsable(true), Category("Theme"), DisplayName("System SmallCaption Font"), Description("The system smallcaption font.")]
		public string FontSmallCaptionFont
		{
			get { return QUAMERA.HMES.Platform.Font.SmallCaptionFont; }
		}

		/// <summary>
		/// Gets the system status font.
		/// </summary>
		/// <value>
		/// The system status font.
		/// </value>
		[ReadOnly(true), Browsable(true), Category("Theme"), DisplayName("System Status Font"), Description("The system status font.")]
		public string FontStatusFont
		{
			get { return QUAMERA.HMES.Platform.Font.StatusFont; }
		}

		/// <summary>
		/// Gets whether the Windows Vista and newer operating systems theme is being used.
		/// If False, then the Windows XP theme is being used.
		/// If True, then the Windows Vista+ theme is being used.
		/// </summary>
		/// <value>
		/// The new theme available on Windows Vista and newer operating systems.
		/// </value>
		[ReadOnly(true), Browsable(true), Category("Theme"), DisplayName("Vista+ UXTheme"), Description("Controls will be drawn using the new theme available on Windows Vista and newer operating syustems.")]
		public string UXTheme
		{
			// The answer relies on the WindowsVersion values being ordered, so that any version at
			// or above WindowsVista compares greater or equal. Adding enum members out of order
			// would change this row.
			get { return Stringx.BoolYesNo(QUAMERA.HMES.Platform.OS.Version >= QUAMERA.HMES.Platform.WindowsVersion.WindowsVista); }
		}

		/// <summary>
		/// Gets the primary video adapter name.
		/// </summary>
		/// <value>
		/// The primary video adapter name.
		/// </value>
		[ReadOnly(true), Browsable(true), Category("Video"), DisplayName("Video Adapter 0"), Description("The primary video adapter name.")]
		public string GPU0Name
		{
			// The Video rows are fixed slots for adapters 0 and 1. A third adapter has no rows.
			get { return QUAMERA.HMES.Platform.GPU.GPU0Name; }
		}

		/// <summary>
		/// Gets the primary video adapter compatibility information.
		/// <br>This is typically the video adapter chipset manufacturer.</br>
		/// </summary>
		/// <value>
		/// The primary video adapter compatibility information.
		/// </value>
		[ReadOnly(true), Browsable(true), Category("Video"), DisplayName("Video Adapter 0 compatibility"), Description("The primary video adapter compatibility information.\nThis is typically the video adapter chipset manufacturer.")]
		public string GPU0AdapterCompatibility
		{
			get { return QUAMERA.HMES.Platform.GPU.GPU0AdapterCompatibility; }
		}

		/// <summary>
		/// Gets the primary video adapter RAM memory size.
		/// </summary>
		/// <value>
		/// The primary video adapter RAM memory size.
		/// </value>
		[ReadOnly(true), Browsable(true), Category("Video"), DisplayName("Video Adapter 0 RAM"), Description("The primary video adapter RAM memory size.")]
		public string GPU0AdapterRAM
		{
			get { return QUAMERA.HMES.Platform.GPU.GPU0AdapterRAM; }
		}

		/// <summary>
		/// Gets the primary video adapter current refresh rate in Hertz (refreshes per second).
		/// </summary>
		/// <value>
		/// The primary video adapter current refresh rate in Hertz (refreshes per second).
		/// </value>
		[ReadOnly(true), Browsable(true), Category("Video"), DisplayName("Video Adapter 0 current refresh rate"), Description("The primary video adapter current refresh rate in Hertz (refreshes per second).")]
		public string GPU0CurrentRefreshRate
		{
			get { return QUAMERA.HMES.Platform.GPU.GPU0CurrentRefreshRate; }
		}

		/// <summary>
		/// Gets the primary video adapter driver version.
		/// </summary>
		/// <value>
		/// The primary video adapter driver version.
		/// </value>
		[ReadOnly(true), Browsable(true), Category("Video"), DisplayName("Video Adapter 0 driver"), Description("The primary video adapter driver version.")]
		public string GPU0DriverVersion
		{
			get { return QUAMERA.HMES.Platform.GPU.GPU0DriverVersion; }
		}

		/// <summary>
		/// Gets the primary video adapter current status.
		/// </summary>
		/// <value>
		/// The primary video adapter current status.
		/// </value>
		[ReadOnly(true), Browsable(true), Category("Video"), DisplayName("Video Adapter 0 status"), Description("The primary video adapter current status.")]
		public string GPU0Status
		{
			get { return QUAMERA.HMES.Platform.GPU.GPU0Status; }
		}

		/// <summary>
		/// Gets the primary video adapter current video mode description.
		/// <br>Screen resolution width × screen resolution height × number of colors.</br>
		/// </summary>
		/// <value>
		/// The primary video adapter current video mode description.
		/// </value>
		[ReadOnly(true), Browsable(true), Category("Video"), DisplayName("Video Adapter 0 video mode"), Description("The primary video adapter current video mode description.\nScreen resolution width × screen resolution height × number of colors.")]
		public string GPU0VideoModeDescription
		{
			get { return QUAMERA.HMES.Platform.GPU.GPU0VideoModeDescription; }
		}

		/// <summary>
		/// Gets the primary video adapter video processor information.
		/// </summary>
		/// <value>
		/// The primary video adapter video processor information.
		/// </value>
		[ReadOnly(true), Browsable(true), Category("Video"), DisplayName("Video Adapter 0 video processor"), Description("The primary video adapter video processor information.")]
		public string GPU0VideoProcessor
		{
			get { return QUAMERA.HMES.Platform.GPU.GPU0VideoProcessor; }
		}

		/// <summary>
		/// Gets the secondary video adapter name.
		/// </summary>
		/// <value>
		/// The secondary video adapter name.
		/// </value>
		[ReadOnly(true), Browsable(true), Category("Video"), DisplayName("Video Adapter 1"), Description("The secondary video adapter name.")]
		public string GPU1Name
		{
			// Adapter 1 rows are always listed, whatever their content on a single-adapter
			// machine.
			get { return QUAMERA.HMES.Platform.GPU.GPU1Name; }
		}

		/// <summary>
		/// Gets the secondary video adapter compatibility information.
		/// <br>This is typically the video adapter chipset manufacturer.</br>
		/// </summary>
		/// <value>
		/// The secondary video adapter compatibility information.
		/// </value>
		[ReadOnly(true), Browsable(true), Category("Video"), DisplayName("Video Adapter 1 compatibility"), Description("The secondary video adapter compatibility information.\nThis is typically the video adapter chipset manufacturer.")]
		public string GPU1AdapterCompatibility
		{
			get { return QUAMERA.HMES.Platform.GPU.GPU1AdapterCompatibility; }
		}

		/// <summary>
		/// Gets the secondary video adapter RAM memory size.
		/// </summary>
		/// <value>
		/// The secondary video adapter RAM memory size.
		/// </value>
		[ReadOnly(true), Browsable(true), Category("Video"), DisplayName("Video Adapter 1 RAM"), Description("The primary video adapter RAM memory size.")]
		public string GPU1AdapterRAM
		{
			get { return QUAMERA.HMES.Platform.GPU.GPU1AdapterRAM; }
		}

		/// <summary>
		/// Gets the secondary video adapter current refresh rate in Hertz (refreshes per second).
		/// </summary>
		/// <value>
		/// The secondary video adapter current refresh rate in Hertz (refreshes per second).
		/// </value>
		[ReadOnly(true), Browsable(true), Category("Video"), DisplayName("Video Adapter 1 current refresh rate"), Description("The secondary video adapter current refresh rate in Hertz (refreshes per second).")]
		public string GPU1CurrentRefreshRate
		{
			get { return QUAMERA.HMES.Platform.GPU.GPU1CurrentRefreshRate; }
		}

		/// <summary>
		/// Gets the secondary video adapter driver version.
		/// </summary>
		/// <value>
		/// The secondary video adapter driver version.
		/// </value>
		[ReadOnly(true), Browsable(true), Category("Video"), DisplayName("Video Adapter 1 driver"), Description("The secondary video adapter driver version.")]
		public string GPU1DriverVersion
		{
			get { return QUAMERA.HMES.Platform.GPU.GPU1DriverVersion; }
		}

		/// <summary>
		/// Gets the secondary video adapter current status.
		/// </summary>
		/// <value>
		/// The secondary video adapter current status.
		/// </value>
		[ReadOnly(true), Browsable(true), Category("Video"), DisplayName("Video Adapter 1 status"), Description("The secondary video adapter current status.")]
		public string GPU1Status
		{
			get { return QUAMERA.HMES.Platform.GPU.GPU1Status; }
		}

		/// <summary>
		/// Gets the secondary video adapter current video mode description.
		/// <br>Screen resolution width × screen resolution height × number of colors.</br>
		/// </summary>
		/// <value>
		/// The secondary video adapter current video mode description.
		/// </value>
		[ReadOnly(true), Browsable(true), Category("Video"), DisplayName("Video Adapter 1 video mode"), Description("The secondary video adapter current video mode description.\nScreen resolution width × screen resolution height × number of colors.")]
		public string GPU1VideoModeDescription
		{
			get { return QUAMERA.HMES.Platform.GPU.GPU1VideoModeDescription; }
		}

		/// <summary>
		/// Gets the secondary video adapter video processor information.
		/// </summary>
		/// <value>
		/// The secondary video adapter video processor information.
		/// </value>
		[ReadOnly(true), Browsable(true), Category("Video"), DisplayName("Video Adapter 1 video processor"), Description("The secondary video adapter video processor information.")]
		public string GPU1VideoProcessor
		{
			get { return QUAMERA.HMES.Platform.GPU.GPU1VideoProcessor; }
		}

		/// <summary>
		/// Gets the WPF RenderCapability is Shader Effect Software Rendering Supported.
		/// </summary>
		/// <value>
		/// The WPF RenderCapability is Shader Effect Software Rendering Supported.
		/// </value>
		[ReadOnly(true), Browsable(true), Category("Windows Presentation Foundation"), DisplayName("RC Is SESR Supported"), Description("The WPF RenderCapability is Shader Effect Software Rendering supported.")]
		public string WPFRCIsSESRSupported
		{
			// The WPF rows pass through Platform.WPF strings, so they appear as text even for
			// yes/no and tier values.
			get { return QUAMERA.HMES.Platform.WPF.WPFRCIsSESRSupported; }
		}

		/// <summary>
		/// Gets the WPF RenderCapability Pixel Shader Versions.
		/// </summary>
		/// <value>
		/// The WPF RenderCapability Pixel Shader versions.
		/// </value>
		[ReadOnly(true), Browsable(true), Category("Windows Presentation Foundation"), DisplayName("RC PixelShader Versions"), Description("The WPF RenderCapability Pixel Shader versions.")]
		public string WPFRCPixelShaderVersions
		{
			get { return QUAMERA.HMES.Platform.WPF.WPFRCPixelShaderVersions; }
		}

		/// <summary>
		/// Gets the WPF RenderCapability Tier.
		/// </summary>
		/// <value>
		/// The WPF RenderCapability rendering Tier level.
		/// </value>
		[ReadOnly(true), Browsable(true), Category("Windows Presentation Foundation"), DisplayName("RC Tier"), Description("The WPF RenderCapability rendering Tier level.")]
		public string WPFRCTier
		{
			get { return QUAMERA.HMES.Platform.WPF.WPFRCTier; }
		}

		/// <summary>
		/// Gets the WPF installed version.
		/// </summary>
		/// <value>
		/// The WPF installed version.
		/// </value>
		[ReadOnly(true), Browsable(true), Category("Windows Presentation Foundation"), DisplayName("Version"), Description("The WPF installed version.")]
		public string WPFVersion
		{
			get { return QUAMERA.HMES.Platform.WPF.WPFVersion; }
		}
	}
}
