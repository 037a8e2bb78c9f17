using QUAMERA.HMES.DeviceExecute;
using static QUAMERA.HMES.DeviceExecute.DeviceManager;
using QUAMERA.HMES.Editor.Viewport;
using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.FileFormats.Hmes;
using static QUAMERA.HMES.FileFormats.Hmes.TSworld;
using QUAMERA.HMES.FileIO;
using QUAMERA.HMES.Modifier;
using QUAMERA.HMES.Properties;
using System;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

namespace QUAMERA.HMES.Devices.Modifiers
{
    using Common = QUAMERA.HMES.FileFormats.Hmes.Common;
	/// <summary>
	/// Version 4.1 - Serialized Device Class Component - A Device is a virtual object that can be inserted into a Device Stack to perform actions on an associated elevation datamap.
	/// <para>This Device blurs the elevations of an associated elevation datamap.</para>
	/// </summary>
	internal class BlurDevice : BModifierDevice, IModifierDevice
	{
		#region Declarations
		/// <summary>
		/// Version 4.1 - File Block Reference Name
		/// </summary>
		private const string FILE_BLOCK_NAME = "DevicesModifiersBlurDevice"; // 28 BYTES
		/// <summary>
		/// Version 4.1 - File Block Reference Version
		/// </summary>
		private const uint FILE_BLOCK_VERSION = 16777216; // 4 BYTES
		/// <summary>
		/// Version 4.1 - File Block Data Size
		/// </summary>
		private const long FILE_BLOCK_SIZE = 160L; // 8 BYTES
		/// <summary>
		/// Version 4.1 - File Block Properties Length
		/// </summary>
		private const long FILE_BLOCK_PROPERTIES_LENGTH = 20L;
		/// <summary>
		/// Version 4.1 - File Block Padding Size
		/// </summary>
		private const int FILE_BLOCK_PADDING = 12; // 12 BYTES -> DO NOT CHANGE - DEPRECIATED
		/// <summary>
		/// Version 4.1 - Properties Count
		/// </summary>
		private const int PROPERTIES_COUNT = 5;
		/// <summary>
		/// Version 4.1 - Create Default Constant
		/// </summary>
		private const bool DOBYPASS_DEFAULT = false;

		/// <summary>
		/// Version 4.1
		/// </summary>
		private Blur.EBlurStyle m_eBlurStyle;
		/// <summary>
		/// Version 4.1
		/// </summary>
		private Blur.EEdgeStyle m_eEdgeStyle;
		/// <summary>
		/// Version 4.1
		/// </summary>
		private int m_iRadius;
		/// <summary>
		/// Version 4.1
		/// </summary>
		private int m_iStrength;
		/// <summary>
		/// Version 4.1
		/// </summary>
		private int m_iPasses;
		/// <summary>
		/// Version 4.1
		/// </summary>
		private bool m_nDoBypass;

		/// <summary>
		/// Version 4.1
		/// </summary>
		private Blur m_cBlur = new Blur();
		#endregion Declarations


		#region INSTANCE
		public BlurDevice()
		{
			m_eDeviceType = DeviceManager.EDeviceType.ModifierBlur;
			m_eDeviceIdentifier = EBlockIdentifier.DeviceModifierBlur;
			m_eDeviceGroup = EDeviceGroup.Modifier;

			m_zDeviceTitle	 = Resources.zDevices_Modifiers_BlurDevice_Title;
			m_zDeviceName	 = Resources.zDevices_Modifiers_BlurDevice_Name;
			m_zDeviceComment = Resources.zDevices_Modifiers_BlurDevice_Title;

			m_lFileBlockSizeInBytes = FILE_BLOCK_SIZE;
			m_nDoesSupportTerrainStackMask = true;
			m_lMemoryUsed = 1; // BYTES
			m_nDoesSupportMultiThread = true;

			// Default sets the blur properties and resets the stopwatch, so a new device starts in
			// a valid state before any file or settings line is read.
			this.Default();
		}
		#endregion INSTANCE


		#region PROPERTIES
		public static string		 FileBlockName			{ get { return FILE_BLOCK_NAME;	  } }
		public static long			 FileBlockSize			{ get { return FILE_BLOCK_SIZE;	  } }
		public static uint			 FileBlockVersion		{ get { return FILE_BLOCK_VERSION; } }

		public	  Blur.EBlurStyle	 BlurStyle				{ get { return m_eBlurStyle; }					set { m_eBlurStyle = value; } }
		public	  Blur.EEdgeStyle	 EdgeStyle				{ get { return m_eEdgeStyle; }					set { m_eEdgeStyle = value; } }
		public	  int				 Radius					{ get { return m_iRadius; }						set { m_iRadius = value; } }
		public	  int				 Strength				{ get { return m_iStrength; }					set { m_iStrength = value; } }
		public	  int				 Passes					{ get { return m_iPasses; }						set { m_iPasses = value; } }
		public	  bool				 Bypass					{ get { return m_nDoBypass; }					set { m_nDoBypass = value; } }
		#endregion PROPERTIES


		#region METHODS
		/// <summary>
		/// Version 4.1 - Resets and Defaults each Device Property
		/// </summary>
		public override void Default()
		{
			m_swStopwatch.Reset();

			m_eBlurStyle	= Blur.EBlurStyle.Average;
			m_eEdgeStyle	= Blur.EEdgeStyle.Extend;
			m_iRadius		= 1;
			m_iStrength		= 0;
			m_iPasses		= 1;
			m_nDoBypass		= DOBYPASS_DEFAULT;
		}

		/// <summary>
		/// Version 4.1 - Executes a dialog form box to edit the Device
		/// </summary>
		public override bool Edit(xUCViewportControl cViewportControl)
		{
			// Properties are clamped before the dialog opens, so the dialog always starts from
			// valid values even after a direct property set.
			this.ValidateProperties();
			// When editing is skipped the device counts as accepted and keeps its current
			// settings.
			if (m_nDoSkipEdit == true)
			{
				return true;
			}
			else
			{
				using (xformModifierBlur dlgBlurDevice = new xformModifierBlur())
				{
					dlgBlurDevice.dlgBlurDevice = this;
					dlgBlurDevice.dlgEditorViewportControl = cViewportControl;
					if (dlgBlurDevice.ShowDialog() == DialogResult.OK)
					{
						return true;
					}
					else
					{
						return false;
					}
				}
			}
		}


		/// <summary>
		/// Version 4.1 - Executes the Device as part of a Device Stack.  No parameters are passed since the Datamap exists in an object at a scope that all devices can access.  This is section is not reached if the Device has been bypassed in the Device Stack.
		/// </summary>
		public override bool Execute(BackgroundWorker cBackgroundWorker)
		{
			// The stopwatch is reset before each run, so it times only the latest execution rather
			// than adding up across runs.
			m_swStopwatch.Reset();
			m_swStopwatch.Start();
			bool result = m_cBlur.Execute(m_cDatamap, m_eBlurStyle, m_eEdgeStyle, m_iRadius, m_iStrength, m_iPasses, cBackgroundWorker);
			m_swStopwatch.Stop();

			return result;
		}
		/// <summary>
		/// Executes the device on the given separate Datamap
		/// </summary>
		public override bool Execute(Datamap cDatamap, BackgroundWorker cBackgroundWorker)
		{
			m_swStopwatch.Reset();
			m_swStopwatch.Start();
			bool result = m_cBlur.Execute(cDatamap, m_eBlurStyle, m_eEdgeStyle, m_iRadius, m_iStrength, m_iPasses, cBackgroundWorker);
			m_swStopwatch.Stop();

			return result;
		}


		/// <summary>
		/// Version 4.1 - Reads the file block from the open file
		/// </summary>
		public override void ReadBlock(BinaryReader binaryReader)
		{
			// A block whose size or name and version does not match is skipped with a debug log
			// entry and the current property values are left as they were, so a failed read keeps
			// defaults or earlier values.
			if (Common.ReadDataBlockStartFields(binaryReader, FILE_BLOCK_SIZE) == false) { DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockSize); return; }
			if (Common.ReadDataBlockNameVersionFields(binaryReader, FILE_BLOCK_NAME, FILE_BLOCK_VERSION) == false) { DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockVersion); return; }

			m_zDeviceName	 = Binary.ReadString(binaryReader, DEVICE_NAME_LENGTH);
			m_zDeviceComment = Binary.ReadString(binaryReader, DEVICE_COMMENT_LENGTH);

			m_eBlurStyle	= (Blur.EBlurStyle)binaryReader.ReadInt32();
			m_eEdgeStyle	= (Blur.EEdgeStyle)binaryReader.ReadInt32();
			m_iRadius		= binaryReader.ReadInt32();
			m_iStrength		= binaryReader.ReadInt32();
			m_iPasses		= binaryReader.ReadInt32();

			// Skipping the fixed padding keeps the reader aligned with the block's end fields; the
			// count must match what WriteBlock pads.
			binaryReader.ReadBytes(FILE_BLOCK_PADDING);

			// A bad end marker is only logged; the properties already read are kept and still
			// validated below.
			if (Common.ReadDataBlockEndFields(binaryReader) == false) { DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockError); }

			// Values read from a file are clamped here, so an out-of-range enum or count in a
			// saved block becomes a usable setting rather than reaching the blur.
			this.ValidateProperties();
		}
		/// <summary>
		/// Version 4.1 - Writes the file block to the open file
		/// </summary>
		public override void WriteBlock(BinaryWriter binaryWriter)
		{
			Common.WriteDataBlockStartFields(binaryWriter, FILE_BLOCK_SIZE);
			Common.WriteDataBlockNameVersionFields(binaryWriter, FILE_BLOCK_NAME, FILE_BLOCK_VERSION);

			Binary.WriteString(binaryWriter, m_zDeviceName, DEVICE_NAME_LENGTH);
			Binary.WriteString(binaryWriter, m_zDeviceComment, DEVICE_COMMENT_LENGTH);

			// Field order and widths here must mirror ReadBlock exactly: blur style, edge style,
			// radius, strength, passes, each as a 32-bit int. Reordering or resizing them breaks
			// files already saved.
			binaryWriter.Write((int)m_eBlurStyle);
			binaryWriter.Write((int)m_eEdgeStyle);
			binaryWriter.Write(m_iRadius);
			binaryWriter.Write(m_iStrength);
			binaryWriter.Write(m_iPasses);

			Binary.WritePadding(binaryWriter, FILE_BLOCK_PADDING);

			Common.WriteDataBlockEndFields(binaryWriter);
		}


		/// <summary>
		/// Version 4.1 - Copies each property from the source to the calling device
		/// </summary>
		public void Copy(BlurDevice cSource)
		{
			// The datamap and colorset are taken over as references along with the blur settings,
			// while the name and comment stay as they were.
			m_cDatamap		= cSource.Datamap;
			m_cColorset		= cSource.Colorset;
			m_eBlurStyle	= cSource.BlurStyle;
			m_eEdgeStyle	= cSource.EdgeStyle;
			m_iRadius		= cSource.Radius;
			m_iStrength		= cSource.Strength;
			m_iPasses		= cSource.Passes;
			m_nDoBypass		= cSource.Bypass;
		}
		/// <summary>
		/// Version 4.1 - Explicitly sets all device properties at once
		/// </summary>
		public void SetProperties(Blur.EBlurStyle eBlurStyle, Blur.EEdgeStyle eEdgeStyle, int iRadius, int iStrength, int iPasses, bool nBypass)
		{
			m_eBlurStyle	= eBlurStyle;
			m_eEdgeStyle	= eEdgeStyle;
			m_iRadius		= iRadius;
			m_iStrength		= iStrength;
			m_iPasses		= iPasses;
			m_nDoBypass		= nBypass;

			// Values set together are clamped at once, so callers may pass out-of-range numbers.
			this.ValidateProperties();
		}
		#endregion METHODS


		#region PARSER
		/// <summary>
		/// Version 4.1 - Creates a string of the device parameters
		/// </summary>
		protected override string CreatePropertiesString()
		{
			try
			{
				StringBuilder zDataLine = new StringBuilder();
				zDataLine.Append(Enumx.ToIntToString(m_eDeviceIdentifier));
				zDataLine.Append(",");
				zDataLine.Append(Enumx.ToIntToString(m_eDeviceGroup));
				zDataLine.Append(",");
				zDataLine.Append(m_zDeviceTitle);
				zDataLine.Append(",");
				zDataLine.Append(m_zDeviceName?.Replace(',', ';'));
				zDataLine.Append(",");
				zDataLine.Append(m_zDeviceComment?.Replace(',', ';'));

				zDataLine.Append(",");
				zDataLine.Append(Enumx.ToIntToString(m_eBlurStyle));
				zDataLine.Append(",");
				zDataLine.Append(Enumx.ToIntToString(m_eEdgeStyle));
				zDataLine.Append(",");
				zDataLine.Append(Convert.ToString(m_iRadius));
				zDataLine.Append(",");
				zDataLine.Append(Convert.ToString(m_iStrength));
				zDataLine.Append(",");
				zDataLine.Append(Convert.ToString(m_iPasses));
				zDataLine.Append(",");
				// The bypass flag is written through Convert.ToString, giving the text that
				// bool.TryParse accepts on the way back in.
				zDataLine.Append(Convert.ToString(m_nDoBypass));

				return zDataLine.ToString();
			}
			catch
			{
				// Any exception while building the line yields an empty string rather than a
				// partial line.
				return string.Empty;
			}
		}
		/// <summary>
		/// Version 4.1 - Parses a string of the device parameters
		/// </summary>
		protected override bool ParsePropertiesString(string zProperties)
		{
			int i = 0;
			try
			{
				string[] zPropertyArray = zProperties.Split(',');
				// Exactly 11 fields are required, or the whole line is rejected.
				if (zPropertyArray.Length != 11) { throw new FormatException(); } // { EBlockIdentifier }, { EDeviceGroup }, { TITLE }, { NAME }, { COMMENT }, { EBlurStyle }, { EEdgeStyle }, { Radius }, { Strength }, { Passes }, { Bypass }

				// The identifier, group and title must match this device's own values, so a line
				// written by another device type is refused instead of being read into these
				// fields.
				if (Enumx.ParseIntString(zPropertyArray[i++], out EBlockIdentifier eWorldBlockIdentifier )) { if (eWorldBlockIdentifier		   != m_eDeviceIdentifier) { throw new FormatException(); } } else { throw new FormatException(); }
				if (Enumx.ParseIntString(zPropertyArray[i++], out EDeviceGroup	 eDeviceGroup			    )) { if (eDeviceGroup					   != m_eDeviceGroup	 ) { throw new FormatException(); } } else { throw new FormatException(); }
				if (string.Equals(zPropertyArray[i++], m_zDeviceTitle, StringComparison.Ordinal) == false) { throw new FormatException(); }

				// Name and comment are cut to 32 characters to match the fixed string width used
				// in the file block.
				m_zDeviceName    = Stringx.Left(zPropertyArray[i++], DEVICE_NAME_LENGTH);
				m_zDeviceComment = Stringx.Left(zPropertyArray[i++], DEVICE_COMMENT_LENGTH);

				if (Enumx.ParseIntString(zPropertyArray[i++], out Blur.EBlurStyle eBlurStyle)) { m_eBlurStyle = eBlurStyle; } else { throw new FormatException(); }
				if (Enumx.ParseIntString(zPropertyArray[i++], out Blur.EEdgeStyle eEdgeStyle)) { m_eEdgeStyle = eEdgeStyle; } else { throw new FormatException(); }

				if (int.TryParse (zPropertyArray[i++], out int iValue)) { m_iRadius		= iValue; } else { throw new FormatException(); }
				if (int.TryParse (zPropertyArray[i++], out			  iValue)) { m_iStrength	= iValue; } else { throw new FormatException(); }
				if (int.TryParse (zPropertyArray[i++], out			  iValue)) { m_iPasses		= iValue; } else { throw new FormatException(); }
				if (bool.TryParse(zPropertyArray[i++], out bool nValue))	 { m_nDoBypass		= nValue; } else { throw new FormatException(); }

				this.ValidateProperties();
				return true;
			}
			catch
			{
				// Any failure resets every property to its default, so a partly parsed line never
				// leaves a mix of new and old values.
				this.Default();
				return false;
			}
		}
		#endregion PARSER


		#region NORMALIZER
		/// <summary>
		/// Version 4.1 - Forces device properties into a valid state.
		/// </summary>
		protected override void ValidateProperties()
		{
			// The blur style is clamped between Average and Radial, and the edge style between
			// Extend and Wrap, so any integer cast from a file or a settings line ends up inside
			// the enum's declared span.
			if (m_eBlurStyle < Blur.EBlurStyle.Average ) { m_eBlurStyle = Blur.EBlurStyle.Average; }
			if (m_eBlurStyle > Blur.EBlurStyle.Radial  ) { m_eBlurStyle = Blur.EBlurStyle.Radial;  }

			if (m_eEdgeStyle < Blur.EEdgeStyle.Extend  ) { m_eEdgeStyle = Blur.EEdgeStyle.Extend;  }
			if (m_eEdgeStyle > Blur.EEdgeStyle.Wrap    ) { m_eEdgeStyle = Blur.EEdgeStyle.Wrap;    }

			// Radius is kept in 1 to 256 and passes in 1 to 10, so a zero or negative value from a
			// file or a settings line still gives at least one pass with a radius of one. For
			// example, passes 25 becomes 10 and radius 0 becomes 1.
			if (m_iRadius    <   1) { m_iRadius   =   1;  }
			if (m_iRadius    > 256) { m_iRadius   = 256;  }
			// Strength is kept in 0 to 100; the default of 0 sits at the bottom of that range.
			if (m_iStrength  <   0) { m_iStrength =   0;  }
			if (m_iStrength  > 100) { m_iStrength = 100;  }
			if (m_iPasses    <   1) { m_iPasses   =   1;  }
			if (m_iPasses    >  10) { m_iPasses   =  10;  } // so much filtering is going to kill performance
		}
		#endregion NORMALIZER
	}
}
