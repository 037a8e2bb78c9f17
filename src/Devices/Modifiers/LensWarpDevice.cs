using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace QUAMERA.HMES.Devices.Modifiers
{
	/// <summary>
	/// Defines the LensWarp Device that warps/skews the Datamap.
	/// </summary>
	internal class LensWarpDevice : BModifierDevice, IModifierDevice, IDevice
	{
		#region Private Constants

		/// <summary>
		/// This define contains the Device Block Name. 
		/// </summary>
		private const string FILE_BLOCK_NAME = "DevicesModifiersLensWarpDevice";

		/// <summary>
		/// This define contains the Device Block Version. 
		/// </summary>
		private const UInt32 FILE_BLOCK_VERSION = 0x01000000;

		/// <summary>
		/// This define contains the Device Block Size. 
		/// </summary>
		private const long FILE_BLOCK_SIZE = 144;

		/// <summary>
		/// This define contains the Properties Data Size. 
		/// </summary>
		private const long FILE_BLOCK_PROPERTIES_LENGTH = 16;

		/// <summary>
		/// This define contains the Padding Data Size. 
		/// </summary>
		private const Int32 FILE_BLOCK_PADDING = 0;

		/// <summary>
		/// The property count.
		/// </summary>
		private const Int32 PROPERTIES_COUNT = 4;

		#endregion Private Constants

		#region Private Variables

		private QUAMERA.HMES.Modifier.LensWarp.EWarpType m_eWarpType;
		private Int32 m_iParameter1;
		private Int32 m_iParameter2;
		private Int32 m_iSuperSample;

		#endregion Private Variables

		#region Private Objects

		private QUAMERA.HMES.Modifier.LensWarp m_cLensWarp = new QUAMERA.HMES.Modifier.LensWarp();

		#endregion Private Objects

		#region Constructor

		/// <summary>
		/// LensWarpDevice.
		/// </summary>
		public LensWarpDevice() : base()
		{
			m_eDeviceType = DeviceExecute.DeviceManager.EDeviceType.ModifierLensWarp;
			m_eDeviceIdentifier = FileFormats.Hmes.TSworld.EBlockIdentifier.DeviceModifierLensWarp;
			m_eDeviceGroup = BDevice.EDeviceGroup.Modifier;
			m_zDeviceTitle = Properties.Resources.zDevices_Modifiers_LensWarpDevice_Title;
			m_zDeviceName = Properties.Resources.zDevices_Modifiers_LensWarpDevice_Name;
			m_zDeviceComment = Properties.Resources.zDevices_Modifiers_LensWarpDevice_Title;
			
			// The base class uses this value to know how many bytes the block occupies.
			m_lFileBlockSizeInBytes = FILE_BLOCK_SIZE;

			m_nDoesSupportTerrainStackMask = true;

			// Flat, nominal memory figure for this device.
			m_lMemoryUsed = 1;

			Default();
		}

		#endregion Constructor

		#region Public Properties

		/// <summary>
		/// Get the File Block Name. 
		/// </summary>
		public static string FileBlockName
		{
			get { return FILE_BLOCK_NAME; }
		}

		/// <summary>
		/// Get the File Block Size. 
		/// </summary>
		public static long FileBlockSize
		{
			get { return FILE_BLOCK_SIZE; }
		}

		/// <summary>
		/// Get the File Block Version. 
		/// </summary>
		public static UInt32 FileBlockVersion
		{
			get { return FILE_BLOCK_VERSION; }
		}

		/// <summary>
		/// Get/Set the Warp Type Parameter.
		/// </summary>
		public QUAMERA.HMES.Modifier.LensWarp.EWarpType WarpType
		{
			get { return m_eWarpType; }
			set { m_eWarpType = value; }
		}

		/// <summary>
		/// Get/Set the Parameter 1.
		/// </summary>
		public Int32 Parameter1
		{
			get { return m_iParameter1; }
			set { m_iParameter1 = value; }
		}

		/// <summary>
		/// Get/Set the Parameter 2.
		/// </summary>
		public Int32 Parameter2
		{
			get { return m_iParameter2; }
			set { m_iParameter2 = value; }
		}

		/// <summary>
		/// Get/Set the SuperSample.
		/// </summary>
		public Int32 SuperSample
		{
			get { return m_iSuperSample; }
			set { m_iSuperSample = value; }
		}

		#endregion Public Properties

		#region Public Methods

		/// <summary>
		/// Default the values.
		/// </summary>
		public override void Default()
		{
			// These defaults are already inside the ranges ValidateProperties enforces, so no
			// clamping is needed here.
			m_swStopwatch.Reset();

			m_eWarpType = QUAMERA.HMES.Modifier.LensWarp.EWarpType.SquareRoot;
			m_iParameter1 = 450;
			m_iParameter2 = 450;
			m_iSuperSample = 1;
		}

		/// <summary>
		/// Edit this device.
		/// </summary>
		/// <param name="cViewportControl">Source Viewport Control.</param>
		/// <returns>True if the edit was accepted or skipped.</returns>
		public override bool Edit(Editor.Viewport.xUCViewportControl cViewportControl)
		{
			// Values are clamped before the dialog sees them, even when the edit is skipped.
			ValidateProperties();

			// Do Skip Edit option.
			if (m_nDoSkipEdit == true)
			{
				// With skip-edit set, the edit counts as accepted without showing the dialog.
				return true;
			}

			using (var dialog = new xformModifierLensWarp())
			{
				dialog.dlgLensWarpDevice = this;
				dialog.dlgEditorViewportControl = cViewportControl;

				//Edit
				if (dialog.ShowDialog() == DialogResult.OK)
				{
					return true;
				}
			}

			// False means the dialog closed with anything other than OK.
			return false;
		}

		/// <summary>
		/// Execute the Device Onto the Source Datamap.
		/// </summary>
		/// <param name="cBackgroundWorker">BackgroundWorker of this Execute so progress bar can be updated.</param>
		/// <returns>Success of Device Execute.</returns>
		public override bool Execute(System.ComponentModel.BackgroundWorker? cBackgroundWorker)
		{
			// The stopwatch is reset before each run, so it times only the latest warp.
			m_swStopwatch.Reset();
			m_swStopwatch.Start();

			// Execute the Device.
			m_cLensWarp.Execute(m_cDatamap, m_eWarpType, m_iParameter1, m_iParameter2, m_iSuperSample, cBackgroundWorker);

			m_swStopwatch.Stop();

			// Always reports success. No failure from the warp itself is surfaced here.
			return (true);
		}
		/// <summary>
		/// Runs on the passed datamap. The device's own m_cDatamap is not reassigned.
		/// </summary>
		public override bool Execute(Datamap cDatamap, System.ComponentModel.BackgroundWorker? cBackgroundWorker)
		{
			m_swStopwatch.Reset();
			m_swStopwatch.Start();

			// Execute the Device onto cDatamap.
			m_cLensWarp.Execute(cDatamap, m_eWarpType, m_iParameter1, m_iParameter2, m_iSuperSample, cBackgroundWorker);

			m_swStopwatch.Stop();

			return (true);
		}

		/// <summary>
		/// Read the binary format file block.
		/// </summary>
		/// <param name="binaryReader">BinaryReader for the file.</param>
		public override void ReadBlock(BinaryReader binaryReader)
		{
			// Check Data Block Fields.
			if (FileFormats.Hmes.Common.ReadDataBlockStartFields(binaryReader, FILE_BLOCK_SIZE) == false)
			{
				EventLog.DataLog.Write(EventLog.DataLog.EEventLevel.Debug, EventLog.DataLog.EEventID.Debug_FileBlock,
									   (System.Reflection.MethodBase.GetCurrentMethod()),
									   Properties.Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockSize);
				
				// When the size or the name/version check fails, the method returns before reading
				// any fields, so the current settings stay unchanged.
				return;
			}

			// Check Data Block Fields.
			if (FileFormats.Hmes.Common.ReadDataBlockNameVersionFields(binaryReader, FILE_BLOCK_NAME, FILE_BLOCK_VERSION) == false)
			{
				EventLog.DataLog.Write(EventLog.DataLog.EEventLevel.Debug, EventLog.DataLog.EEventID.Debug_FileBlock,
									   (System.Reflection.MethodBase.GetCurrentMethod()),
									   Properties.Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockVersion);

				return;
			}

			// Read the Device Parameters.
            m_zDeviceName = FileIO.Binary.ReadString(binaryReader, DEVICE_NAME_LENGTH);
            m_zDeviceComment = FileIO.Binary.ReadString(binaryReader, DEVICE_COMMENT_LENGTH);

            // Field order here must match WriteBlock exactly: name, comment, then four Int32
            // values (warp type, Parameter1, Parameter2, SuperSample). That makes the 16 bytes
            // counted by FILE_BLOCK_PROPERTIES_LENGTH.
            m_eWarpType = (QUAMERA.HMES.Modifier.LensWarp.EWarpType)binaryReader.ReadInt32();
            m_iParameter1 = binaryReader.ReadInt32();
            m_iParameter2 = binaryReader.ReadInt32();
            m_iSuperSample = binaryReader.ReadInt32();

			//Read Padding
            binaryReader.ReadBytes(FILE_BLOCK_PADDING);

			// Check Data Block Fields.
            if (FileFormats.Hmes.Common.ReadDataBlockEndFields(binaryReader) == false)
            {
                // A bad end marker is only logged. The values already read are kept and still
                // clamped below.
                EventLog.DataLog.Write(EventLog.DataLog.EEventLevel.Debug, EventLog.DataLog.EEventID.Debug_FileBlock,
                                       (System.Reflection.MethodBase.GetCurrentMethod()),
                                       Properties.Resources.zFileFormat_TSworld_EventLog_FileBlockError);
            }

			// File values can be out of range or hold an unknown enum integer, so they are clamped
			// before use.
			ValidateProperties();
		}

		/// <summary>
		/// Write the binary format file block.
		/// </summary>
		/// <param name="binaryWriter">BinaryWriter for the file.</param>
		public override void WriteBlock(BinaryWriter binaryWriter)
		{
			// Write Data Block Fields.
			FileFormats.Hmes.Common.WriteDataBlockStartFields(binaryWriter, FILE_BLOCK_SIZE);
			FileFormats.Hmes.Common.WriteDataBlockNameVersionFields(binaryWriter, FILE_BLOCK_NAME, FILE_BLOCK_VERSION);

            FileIO.Binary.WriteString(binaryWriter, m_zDeviceName, DEVICE_NAME_LENGTH);
            FileIO.Binary.WriteString(binaryWriter, m_zDeviceComment, DEVICE_COMMENT_LENGTH);

            // The enum is written as Int32 so its size stays 4 bytes. Any reorder or added field
            // changes the 144-byte block size and needs a new FILE_BLOCK_VERSION.
            binaryWriter.Write((Int32)m_eWarpType);
			binaryWriter.Write(m_iParameter1);
			binaryWriter.Write(m_iParameter2);
			binaryWriter.Write(m_iSuperSample);

			// Write Zero Padding onto Device Data.
			FileIO.Binary.WritePadding(binaryWriter, FILE_BLOCK_PADDING);

			// Write Data Block Fields.
			FileFormats.Hmes.Common.WriteDataBlockEndFields(binaryWriter);
		}

		/// <summary>
		/// Copy this From Source to this object.
		/// </summary>
		/// <param name="cSource">This Source.</param> 
		public void Copy(LensWarpDevice cSource)
		{
			// Name and comment are not copied, so the target keeps its own. No clamping is done
			// here.
			m_cDatamap = cSource.Datamap;
			m_cColorset = cSource.Colorset;

			m_eWarpType = cSource.WarpType;
			m_iParameter1 = cSource.Parameter1;
			m_iParameter2 = cSource.Parameter2;
			m_iSuperSample = cSource.SuperSample;
		}

		/// <summary>
		/// Set the properties.
		/// </summary>
		/// <param name="eWarpType">The Warp Type.</param>
		/// <param name="iParameter1">The Parameter 1 value.</param>
		/// <param name="iParameter2">The Parameter 2 value.</param>
		/// <param name="iSuperSample">The SuperSample value.</param>
		public void SetProperties(QUAMERA.HMES.Modifier.LensWarp.EWarpType eWarpType, Int32 iParameter1, Int32 iParameter2, Int32 iSuperSample)
		{
			m_eWarpType = eWarpType;
			m_iParameter1 = iParameter1;
			m_iParameter2 = iParameter2;
			m_iSuperSample = iSuperSample;

			// Caller values are clamped, so the stored values may differ from the arguments.
			ValidateProperties();
		}

		#endregion Public Methods

		#region Protected Methods

		/// <summary>
		/// Create the Properties string method. 
		/// </summary>
		protected override string CreatePropertiesString()
		{
			// On any failure the caller gets an empty string instead of an exception.
			try
			{
				StringBuilder sbBuilder = new StringBuilder();

				// Identifier and group are written as integers. ParsePropertiesString requires
				// both, plus the title, to match this device exactly.
				sbBuilder.Append(Enumx.ToIntToString(m_eDeviceIdentifier));
				sbBuilder.Append(",");
				sbBuilder.Append(Enumx.ToIntToString(m_eDeviceGroup));
				sbBuilder.Append(",");
				sbBuilder.Append(m_zDeviceTitle);
				sbBuilder.Append(",");
              
                sbBuilder.Append(m_zDeviceName?.Replace(",", ";"));
                sbBuilder.Append(",");
                sbBuilder.Append(m_zDeviceComment?.Replace(",", ";"));
                sbBuilder.Append(",");

                sbBuilder.Append(Enumx.ToIntToString(m_eWarpType));
				sbBuilder.Append(",");
				sbBuilder.Append(Convert.ToString(m_iParameter1));
				sbBuilder.Append(",");
                sbBuilder.Append(Convert.ToString(m_iParameter2));
                sbBuilder.Append(",");
                sbBuilder.Append(Convert.ToString(m_iSuperSample));

				return (sbBuilder.ToString());
			}
			catch
			{
				return (string.Empty);
			}
		}

		/// <summary>
		/// Parse the Properties string method. 
		/// </summary>
		/// <param name="zProperties">Properties string.</param>
		/// <returns>True on Success.</returns>
		protected override bool ParsePropertiesString(string zProperties)
		{
			try
			{
				string[] strStrings;
				Int32 nPropertyIndex = 0;
				FileFormats.Hmes.TSworld.EBlockIdentifier eDeviceIdentifier;
                BDevice.EDeviceGroup eDeviceGroup;
                int iValue;
                QUAMERA.HMES.Modifier.LensWarp.EWarpType eWarpType;

                // Split the Source String.
                strStrings = zProperties.Split(',');

				// Check the Source Strings.
				if (strStrings.Length != 9)
				{
					throw new FormatException("");
				}

				// Device Identifier.
				if (Enumx.ParseIntString(strStrings[nPropertyIndex++], out eDeviceIdentifier) == true)
				{
					// A line from a different device type is rejected here, before any field of
					// this device is changed.
					if (eDeviceIdentifier != this.m_eDeviceIdentifier)
					{
						throw new FormatException("");
					}
				}
				else
				{
					throw new FormatException("");
				}

				// Device Group.
				if (Enumx.ParseIntString(strStrings[nPropertyIndex++], out eDeviceGroup) == true)
				{
					if (eDeviceGroup != this.m_eDeviceGroup)
					{
						throw new FormatException("");
					}
				}
				else
				{
					throw new FormatException("");
				}

				// Device Title.
				if (string.Equals(strStrings[nPropertyIndex++], this.m_zDeviceTitle) == false)
				{
					throw new FormatException("");
				}

                // Device Name.
                this.m_zDeviceName = Stringx.Left(strStrings[nPropertyIndex++], DEVICE_NAME_LENGTH);

				// Device Comment.
				this.m_zDeviceComment = Stringx.Left(strStrings[nPropertyIndex++], DEVICE_COMMENT_LENGTH);
			
				// Warp Type.
				if (Enumx.ParseIntString(strStrings[nPropertyIndex++], out eWarpType) == true)
				{
					// Fields are assigned as they are parsed, so a later failure would leave a
					// partial update. The catch block's Default() overwrites that partial state.
					m_eWarpType = eWarpType;
				}
				else
				{
					throw new FormatException("");
				}

				if (Int32.TryParse(strStrings[nPropertyIndex++], out iValue) == true)
				{
					m_iParameter1 = iValue;
				}
				else
				{
					throw new FormatException("");
				}

				if (Int32.TryParse(strStrings[nPropertyIndex++], out iValue) == true)
				{
					m_iParameter2 = iValue;
				}
				else
				{
					throw new FormatException("");
				}

				if (Int32.TryParse(strStrings[nPropertyIndex++], out iValue) == true)
				{
					m_iSuperSample = iValue;
				}
				else
				{
					throw new FormatException("");
				}

				// Validate Properties.
				ValidateProperties();

				return (true);
			}
			catch
			{
				// Default on Error.
				Default();

				return (false);
			}
		}
		
		/// <summary>
		/// Validate the Properties.
		/// </summary>
		protected override void ValidateProperties()
		{
			// Values are clamped rather than rejected. For example, Parameter1 = 0 becomes 1, 5000
			// becomes 1000, and SuperSample = 7 becomes 3. A warp type below zero falls back to
			// SquareRoot, and one above Logarithmic is capped at Logarithmic.
			if (m_eWarpType < 0) m_eWarpType = QUAMERA.HMES.Modifier.LensWarp.EWarpType.SquareRoot;
			if (m_eWarpType > QUAMERA.HMES.Modifier.LensWarp.EWarpType.Logarithmic) m_eWarpType = QUAMERA.HMES.Modifier.LensWarp.EWarpType.Logarithmic;
			if (m_iParameter1 < 1) m_iParameter1 = 1;
			if (m_iParameter1 > 1000) m_iParameter1 = 1000;
			if (m_iParameter2 < 1) m_iParameter2 = 1;
			if (m_iParameter2 > 1000) m_iParameter2 = 1000;
			if (m_iSuperSample < 0) m_iSuperSample = 0;
			if (m_iSuperSample > 3) m_iSuperSample = 3;
		}

		#endregion Protected Methods
	}
}
