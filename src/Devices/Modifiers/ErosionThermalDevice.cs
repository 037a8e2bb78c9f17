/*
 * Wraps a thermal erosion run on a datamap as a modifier device. It holds the thresholds,
 * strength, weighting, pass count and mask-saving options. Settings arrive through the edit
 * dialog, SetProperties, Copy, a binary file block or a comma-separated properties string.
 * ReadBlock, SetProperties and ParsePropertiesString finish by calling ValidateProperties, which
 * clamps them. Execute hands the settings and the deposit mask to the erosion object, times the
 * run and then calls SaveMasks, which writes the mask only when saving is on. ReadBlock and
 * WriteBlock share one field order, and LoadFile and SaveFile wrap that block in the modifier
 * header.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using QUAMERA.HMES.DeviceExecute;
using QUAMERA.HMES.Editor.Viewport;
using QUAMERA.HMES.Erosion;
using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.FileFormats.Hmes;
using QUAMERA.HMES.FileIO;
using QUAMERA.HMES.FrameSequence;
using QUAMERA.HMES.Properties;
using EMaskFormat = QUAMERA.HMES.FileFormats.Common.EMaskFormat;

namespace QUAMERA.HMES.Devices.Modifiers {
    using Common = QUAMERA.HMES.FileFormats.Hmes.Common;
	internal class ErosionThermalDevice : BModifierDevice, IModifierDevice, IDevice {

		/// <summary>
		/// ReadBlock passes this name together with the version below to the header check, and a
		/// failed check makes it skip the whole block without touching any field.
		/// </summary>
		public const	string		FILE_BLOCK_NAME				= "DevicesModifiersErosionThermalDevice";
		private const	uint		FILE_BLOCK_VERSION			= 0x01000000;
		/// <summary>
		/// Written as the block's start field, checked on read and also reported to the base class
		/// as m_lFileBlockSizeInBytes, so adding or widening fields in WriteBlock is expected to
		/// keep this total in step.
		/// </summary>
		private const	long		FILE_BLOCK_SIZE				= 496;
		private const	long		FILE_BLOCK_PROPERTIES_LENGTH= 356;
		/// <summary>
		/// Both WriteBlock and ReadBlock use this count, so the padding written after the
		/// properties is consumed on load before the end fields are checked.
		/// </summary>
		private const	int			FILE_BLOCK_PADDING			= 12;
		/// <summary>
		/// Counts the settings in the properties string: the two thresholds, strength, weighting
		/// type, passes, the three mask flags, mask format, masks folder and deposit file name,
		/// which makes 11. ParsePropertiesString expects exactly 5 header parts plus these.
		/// </summary>
		private const	int			PROPERTIES_COUNT			= 11;

		// *****************************************************************************

		private	ErosionThermal			m_cErosionThermal					= new ErosionThermal();

		/// <summary>
		/// ValidateProperties clamps the erosion settings to these ranges: lower threshold 0 to
		/// 100, upper threshold 1 to 100, strength 0 to 100 and passes 1 to 100. Each value is
		/// clamped on its own, so the lower threshold is not compared with the upper one.
		/// </summary>
		private	int						m_iLowerThreshold;
		private	int						m_iUpperThreshold;
		private	int						m_iStrength;
		private	ErosionThermal.EWeightingType	m_eWeightingType;
		private	int						m_iPasses;

		/// <summary>
		/// Only this flag decides whether SaveMasks writes anything. The auto-exposure and
		/// smoothing flags are instead passed straight into each erosion run.
		/// </summary>
		private	bool					m_nDoSaveMasks;
		private bool					m_nDoAutoExposureMasks;
		private bool					m_nDoSmoothMasks;
		private EMaskFormat				m_eMaskFormat;
		/// <summary>
		/// The folder is stored in a fixed width of 256 and the file name in a fixed width of 64 in
		/// the file block. ParsePropertiesString truncates both to the same widths.
		/// </summary>
		private string					m_zMasksFolder;
		private string					m_zDepositMaskFileName;

		/// <summary>
		/// The same instance is passed into every Execute call, returned by both DepositMask and
		/// ResultMaskA, and written out by SaveMasks.
		/// </summary>
		private	Datamap					m_cDepositMask				= new Datamap();

		/// <summary>
		/// The first Execute overload assigns this to the erosion object before the run.
		/// </summary>
		private	FrameSettings			m_cFrameSettings			= new FrameSettings();
		
		// *****************************************************************************
		#region Constructor

		public ErosionThermalDevice() {
			// These base-class fields identify the device. The identifier and group are also
			// written into, and checked against, the properties string.
			m_eDeviceType				= DeviceManager.EDeviceType.ModifierErosionThermal;
			m_eDeviceIdentifier			= TSworld.EBlockIdentifier.DeviceModifierErosionThermal;

			m_eDeviceGroup				= EDeviceGroup.ModifierErosion;
			m_zDeviceTitle				= Resources.zDevices_Modifiers_ErosionThermalDevice_Title;
			m_zDeviceName				= Resources.zDevices_Modifiers_ErosionThermalDevice_Name;
			m_zDeviceComment			= Resources.zDevices_Modifiers_ErosionThermalDevice_Title;

			m_lFileBlockSizeInBytes		= FILE_BLOCK_SIZE;

			m_nDoesSupportTerrainStackMask = true;
			m_lMemoryUsed				= 1;
			m_nDoesSupportMultiThread	= true;

			m_nHasResultMaskA			= true;				// has a deposit mask
			m_zResultMaskACaption		= Resources.zDevices_Modifiers_ErosionThermalDevice_MaskDeposit;

			// Called last so that every setting, the mask and the frame settings start from their
			// defaults.
			Default();
		}

		#endregion
		#region Accessors

		/// <summary>Get the file block name.</summary>
		public static string					FileBlockName					{ get { return FILE_BLOCK_NAME;				} }
		/// <summary>Get the file block size.</summary>
		public static long						FileBlockSize					{ get { return FILE_BLOCK_SIZE;				} }
		/// <summary>Get the file block version.</summary>
		public static uint						FileBlockVersion				{ get { return FILE_BLOCK_VERSION;			} }

		public int								LowerThreshold					{ get { return m_iLowerThreshold;			} set { m_iLowerThreshold				= value; } }
		public int								UpperThreshold					{ get { return m_iUpperThreshold;			} set { m_iUpperThreshold				= value; } }
		public int								Strength						{ get { return m_iStrength;					} set { m_iStrength						= value; } }
		public ErosionThermal.EWeightingType	WeightingType					{ get { return m_eWeightingType;			} set { m_eWeightingType				= value; } }
		public int								Passes							{ get { return m_iPasses;					} set { m_iPasses						= value; } }

		public bool								DoSaveMasks						{ get { return m_nDoSaveMasks;				} set { m_nDoSaveMasks					= value; } }
		public bool								DoAutoExposureMasks				{ get { return m_nDoAutoExposureMasks;		} set { m_nDoAutoExposureMasks			= value; } }
		public bool								DoSmoothMasks					{ get { return m_nDoSmoothMasks;			} set { m_nDoSmoothMasks				= value; } }
		public EMaskFormat						MaskFileFormat					{ get { return m_eMaskFormat;				} set { m_eMaskFormat					= value; } }
		public string							MasksFolder						{ get { return m_zMasksFolder;				} set { m_zMasksFolder					= value; } }

		public Datamap							DepositMask						{ get { return m_cDepositMask;				} }

		/// <summary>
		/// Returns the same Datamap instance as DepositMask, so the result mask shown by callers is
		/// the deposit mask itself.
		/// </summary>
		public override Datamap					ResultMaskA						{ get { return m_cDepositMask; } }

		public string							DepositMaskFileName				{ get { return m_zDepositMaskFileName;		} set { m_zDepositMaskFileName			= value; } }

		public FrameSettings					FrameSettings					{ get { return m_cFrameSettings;			} }

		#endregion
		#region Methods

		/// <summary>
		/// Reset this device to default values.
		/// </summary>
		public override void Default() {
			// Clears any time left over from an earlier run.
			m_swStopwatch.Reset();

			m_iLowerThreshold					= 0;
			m_iUpperThreshold					= 20;
			m_iStrength							= 25;
			m_eWeightingType					= ErosionThermal.EWeightingType.DifferenceWeighted;
			m_iPasses							= 5;

			m_nDoSaveMasks						= false;
			m_nDoAutoExposureMasks				= false;
			m_nDoSmoothMasks					= false;
			// The default mask format comes from the application settings, and the default folder
			// is the user's documents folder.
			m_eMaskFormat						= Settings.File.DefaultMaskFileFormat;
			m_zMasksFolder						= Platform.Folders.DocumentsFolder();
			m_zDepositMaskFileName				= Resources.zDevices_Modifiers_ErosionThermalDevice_MaskFileNameDeposit;

			// Frees a mask left from an earlier run. Otherwise a reset device would still report
			// its old deposit mask.
			if (m_cDepositMask.IsValid) {
				m_cDepositMask.Release();
			}

			m_cFrameSettings.Default();
		}

		/// <summary>
		/// Allow the user to edit this device's attributes.
		/// </summary>
		/// <returns>True if edit has completed successfully; otherwise false.</returns>
		public override bool Edit(xUCViewportControl cViewportControl) {
			// Clamps the values first so that the dialog opens with settings in range, even if
			// they came from an unchecked source.
			ValidateProperties();

			// When editing is to be skipped, the call counts as a successful edit and no dialog is
			// shown.
			if (m_nDoSkipEdit) {
				return true;
			}

			using (xformModifierErosionThermal dlg = new xformModifierErosionThermal()) {
				dlg.dlgErosionThermalDevice			= this;
				dlg.dlgEditorViewportControl		= cViewportControl;

				// Only the OK button counts as a completed edit. Cancel or closing the dialog
				// returns false.
				return (dlg.ShowDialog() == DialogResult.OK) ? true : false;
			}
		}
		/// <summary>
		/// Execute the function of this device. Passing parameters is optional. Using datamaps are optional.
		/// </summary>
		/// <returns>True if successfully executed; otherwise false.</returns>
		public override bool Execute(BackgroundWorker cBackgroundWorker) {
			// Runs on the device's own datamap. The stopwatch is reset and started around the
			// erosion call only, so the mask save below is not timed.
			m_cErosionThermal.FrameSettings	= m_cFrameSettings;
			m_swStopwatch.Reset();
			m_swStopwatch.Start();
			bool bResult = m_cErosionThermal.Execute(m_cDatamap, m_cDepositMask, m_iLowerThreshold, m_iUpperThreshold, m_iStrength, m_eWeightingType, m_nDoAutoExposureMasks, m_nDoSmoothMasks, m_iPasses, cBackgroundWorker);
			m_swStopwatch.Stop();
			// The mask is saved whatever the erosion result, as long as DoSaveMasks is set. The
			// erosion result is then returned unchanged.
			SaveMasks();
			return bResult;
		}
		/// <summary>
		/// Execute the function of this device. Passing parameters is optional. Using datamaps are optional.
		/// </summary>
		/// <returns>True if successfully executed; otherwise false.</returns>
		public override bool Execute(Datamap cDatamap, BackgroundWorker cBackgroundWorker) {
			m_swStopwatch.Reset();
			m_swStopwatch.Start();
			// Same sequence as the other overload, but the erosion runs on the datamap supplied by
			// the caller instead of m_cDatamap.
			bool bResult = m_cErosionThermal.Execute(cDatamap, m_cDepositMask, m_iLowerThreshold, m_iUpperThreshold, m_iStrength, m_eWeightingType, m_nDoAutoExposureMasks, m_nDoSmoothMasks, m_iPasses, cBackgroundWorker);
			m_swStopwatch.Stop();
			SaveMasks();
			return bResult;
		}

		/// <summary>
		/// Read file block data.
		/// </summary>
		public override void ReadBlock(BinaryReader binaryReader) {

			// Read start fields
			if (!Common.ReadDataBlockStartFields(binaryReader, FILE_BLOCK_SIZE)) {
				// When the block size does not match, the event is logged and the method returns
				// with all settings unchanged.
				DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockSize );
				return;
			}

			// Read header fields
			if (!Common.ReadDataBlockNameVersionFields(binaryReader, FILE_BLOCK_NAME, FILE_BLOCK_VERSION)) {
				// A name or version mismatch also returns early, before any device field is read.
				DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockVersion );
				return;
			}

			// Common to all devices
			m_zDeviceName						= Binary.ReadString(binaryReader, DEVICE_NAME_LENGTH);
			m_zDeviceComment					= Binary.ReadString(binaryReader, DEVICE_COMMENT_LENGTH);

			// Device properties
			m_iLowerThreshold					= binaryReader.ReadInt32();
			m_iUpperThreshold					= binaryReader.ReadInt32();
			m_iStrength							= binaryReader.ReadInt32();
			// The enum is cast from a raw integer without a range check. ValidateProperties at the
			// end clamps out-of-range values, for example 7 becomes MaximumAverageWeighted.
			m_eWeightingType					= (ErosionThermal.EWeightingType)binaryReader.ReadInt32();
			m_iPasses							= binaryReader.ReadInt32();

			m_nDoSaveMasks						= Binary.ReadBool(binaryReader);
			m_nDoAutoExposureMasks				= Binary.ReadBool(binaryReader);
			m_nDoSmoothMasks					= Binary.ReadBool(binaryReader);
			m_eMaskFormat						= (EMaskFormat)binaryReader.ReadInt32();
			// These widths must match the widths WriteBlock uses. Otherwise every field after them
			// would be read from the wrong offset.
			m_zMasksFolder						= Binary.ReadString(binaryReader, 256);
			m_zDepositMaskFileName				= Binary.ReadString(binaryReader, 64);

			// File block padding
			binaryReader.ReadBytes(FILE_BLOCK_PADDING);

			// Read end fields version is 0x00000000 and end delimiter is 0x00000000
			if (!Common.ReadDataBlockEndFields(binaryReader)) {
				// A bad end field is only logged. The values already read are kept, and they are
				// still validated below.
				DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockError );
			}

			ValidateProperties();
		}
		/// <summary>
		/// Write file block data.
		/// </summary>
		public override void WriteBlock(BinaryWriter binaryWriter) {

			// Write start fields
			Common.WriteDataBlockStartFields(  binaryWriter, FILE_BLOCK_SIZE);

			// Write header fields
			Common.WriteDataBlockNameVersionFields(binaryWriter, FILE_BLOCK_NAME, FILE_BLOCK_VERSION);

			// Common to all devices
			Binary.WriteString(binaryWriter, m_zDeviceName, DEVICE_NAME_LENGTH);
			Binary.WriteString(binaryWriter, m_zDeviceComment, DEVICE_COMMENT_LENGTH);

			// Device properties
			binaryWriter.Write(m_iLowerThreshold);
			// Each write mirrors ReadBlock's read in the same position, so any field change must
			// be made in both methods.
			binaryWriter.Write(m_iUpperThreshold);
			binaryWriter.Write(m_iStrength);
			binaryWriter.Write((int)m_eWeightingType);
			binaryWriter.Write(m_iPasses);

			Binary.WriteBool(binaryWriter, m_nDoSaveMasks);
			Binary.WriteBool(binaryWriter, m_nDoAutoExposureMasks);
			Binary.WriteBool(binaryWriter, m_nDoSmoothMasks);
			binaryWriter.Write((int)m_eMaskFormat);
			// Fixed widths of 256 and 64 keep the block at FILE_BLOCK_SIZE no matter how long the
			// strings are.
			Binary.WriteString(binaryWriter, m_zMasksFolder, 256);
			Binary.WriteString(binaryWriter, m_zDepositMaskFileName, 64);

			// File block padding
			Binary.WritePadding(binaryWriter, FILE_BLOCK_PADDING);

			// Write end fields version is 0x00000000 and end delimiter is 0x00000000
			Common.WriteDataBlockEndFields(binaryWriter);
		}

		/// <summary>
		/// Allow the user to load this device from file.
		/// </summary>
		public override bool LoadFile() {
			// An empty filespec means the user cancelled the dialog. That is returned as true, so
			// cancelling is not treated as a failure.
			string zFilespec = FileDialogx.GetDeviceOpenFilespec(FileFilter.FilterTSerosionthermalOpen);
			if (string.IsNullOrEmpty(zFilespec)) {
				return true;
			}

			FileStream nFileStream = null;
			try {
				bool nResult;
				nFileStream = System.IO.File.Open(zFilespec, FileMode.Open, FileAccess.Read, FileShare.Read);
				using (BinaryReader cBinaryReader = new BinaryReader(nFileStream, System.Text.Encoding.ASCII)) {
					// The reader now owns the stream and disposes it when the using block ends.
					// Clearing the local stops the finally block from disposing the stream a
					// second time.
					nFileStream = null;

					// The block is read only after the modifier header checks out. A bad header
					// leaves the settings untouched and returns false after a message.
					if (Common.ReadModifierHeader(cBinaryReader)) {
						ReadBlock(cBinaryReader);
						nResult = true;
					} else {
						nResult = false;
					}
				}

				if (!nResult) {
					DevExpressx.MessageBoxx.Exclamation(Resources.zDevices_Modifiers_LoadFileInvalid);
				} else {
					DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, MethodBase.GetCurrentMethod(), Resources.zDevices_Modifiers_ErosionThermal_LoadFile_EventLog );
				}
				return nResult;
			} catch (Exception x) {
				ErrorManager.SetError( Resources.z_File_Error_Read, x );
				ErrorManager.ShowErrorMsgbox();
				return false;
			} finally {
				// This disposes the stream only if an exception was thrown before the reader took
				// ownership of it.
				nFileStream?.Dispose();
			}
		}
		/// <summary>
		/// Allow the user to save this device to file.
		/// </summary>
		public override bool SaveFile() {

			string zFilespec = FileDialogx.GetDeviceSaveFilespec(FileFilter.FilterTSerosionthermalSave);
			if (string.IsNullOrEmpty(zFilespec)) {
				// An empty filespec means the user cancelled the dialog, which is reported as
				// success with nothing written.
				return true;
			}

			// Create a backup of an existing file
			if (!Filex.CreateFileBackup(zFilespec)) {
				// When the backup of an existing file cannot be made, the method stops before that
				// file is opened and truncated.
				return false;
			}

			FileStream nFileStream = null;
			try {
				nFileStream = new FileStream(zFilespec, FileMode.Create, FileAccess.Write, FileShare.Write);
				using (BinaryWriter cBinaryWriter = new BinaryWriter(nFileStream, System.Text.Encoding.ASCII)) {
					// The writer takes over disposal of the stream, as in LoadFile.
					nFileStream = null;

					Common.WriteModifierHeader(cBinaryWriter);
					WriteBlock(cBinaryWriter);
					// The footer follows the block, so a saved file has the order header, block,
					// footer. LoadFile checks only the header before reading the block.
					Common.WriteModifierFooter(cBinaryWriter);
				}

				// The saved path is appended to the log message.
				DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, MethodBase.GetCurrentMethod(), Resources.zDevices_Modifiers_ErosionThermal_SaveFile_EventLog.JoinWithSpace(zFilespec) );
				return true;
			} catch (Exception x) {
				ErrorManager.SetError( Resources.z_File_Error_Write, x );
				ErrorManager.ShowErrorMsgbox();
				return false;
			} finally {
				nFileStream?.Dispose();
			}
		}

		#endregion
		#region Accessors

		public void Copy(ErosionThermalDevice cSource) {
			// The colorset and datamap are assigned from the source's properties. The deposit mask
			// and frame settings are filled through their own Copy methods into this device's
			// existing instances. No validation runs here.
			m_cColorset							= cSource.Colorset;
			m_cDatamap							= cSource.Datamap;

			m_iLowerThreshold					= cSource.LowerThreshold;
			m_iUpperThreshold					= cSource.UpperThreshold;
			m_iStrength							= cSource.Strength;
			m_eWeightingType					= cSource.WeightingType;
			m_iPasses							= cSource.Passes;

			m_nDoSaveMasks						= cSource.DoSaveMasks;
			m_nDoAutoExposureMasks				= cSource.DoAutoExposureMasks;
			m_nDoSmoothMasks					= cSource.DoSmoothMasks;
			m_eMaskFormat						= cSource.MaskFileFormat;
			m_zMasksFolder						= cSource.MasksFolder;
			m_zDepositMaskFileName				= cSource.DepositMaskFileName;

			m_cDepositMask.Copy(cSource.DepositMask);

			m_cFrameSettings.Copy(cSource.FrameSettings);
		}

		/// <summary>
		/// Set the properties of this device.
		/// </summary>
		public void SetProperties(int iLowerThreshold, int iUpperThreshold, int iStrength, ErosionThermal.EWeightingType eWeightingType, int iPasses,
									bool nDoSaveMasks, bool nDoAutoExposureMasks, bool nDoSmoothMasks, EMaskFormat eMaskFileFormat, string zMasksFolder, string zDepositMaskFileName) {

			m_iLowerThreshold					= iLowerThreshold;
			m_iUpperThreshold					= iUpperThreshold;
			m_iStrength							= iStrength;
			m_eWeightingType					= eWeightingType;
			m_iPasses							= iPasses;

			m_nDoSaveMasks						= nDoSaveMasks;
			m_nDoAutoExposureMasks				= nDoAutoExposureMasks;
			m_nDoSmoothMasks					= nDoSmoothMasks;
			m_eMaskFormat						= eMaskFileFormat;
			m_zMasksFolder						= zMasksFolder;
			m_zDepositMaskFileName				= zDepositMaskFileName;

			// Clamps the caller's values straight away, so an out-of-range argument such as passes
			// 0 is stored as 1.
			ValidateProperties();
		}

		/// <summary>
		/// Save the masks.
		/// </summary>
		public void SaveMasks() {
			if (!m_nDoSaveMasks) {
				return;
			}

			SaveMasks(m_eMaskFormat, m_zMasksFolder, m_zDepositMaskFileName);
		}
		/// <summary>
		/// Save the masks.
		/// </summary>
		private void SaveMasks(EMaskFormat eMaskFormat, string zMasksFolder, string zDepositMaskFileName) {
			// Checks the flag again, so this overload writes nothing when saving is off, whoever
			// calls it.
			if (!m_nDoSaveMasks) {
				return;
			}

			if (string.IsNullOrEmpty(zDepositMaskFileName)) {
				return;
			}
			// Stops when there is no deposit file name or no mask data, for example before the
			// first run or after Default has released the mask.
			if (Datamap.IsNullOrEmpty(m_cDepositMask)) {
				return;
			}

			// The file name is appended directly to the qualified folder path, and the result is
			// saved in the requested mask format.
			FileFormats.Common.MaskSave( FileSystem.Path.Qualify(zMasksFolder) + zDepositMaskFileName, eMaskFormat, m_cDepositMask );
		}

		#endregion
		#region Helpers

		protected override string CreatePropertiesString() {
			try {
				System.Text.StringBuilder zBuilder = new System.Text.StringBuilder();

				// The header parts are the identifier and group as integer strings, then the
				// title, name and comment. The 11 settings follow in the same order that
				// ParsePropertiesString reads them.
				zBuilder.Append(Enumx.ToIntToString(m_eDeviceIdentifier));
				zBuilder.Append(',');
				zBuilder.Append(Enumx.ToIntToString(m_eDeviceGroup));
				zBuilder.Append(',');
				zBuilder.Append(m_zDeviceTitle);
				zBuilder.Append(',');
				// A comma in the name or comment becomes ';' so that it does not split the field.
				// Parsing does not change it back, so those commas come back as ';'.
				zBuilder.Append(m_zDeviceName?.Replace(',', ';'));
				zBuilder.Append(',');
				zBuilder.Append(m_zDeviceComment?.Replace(',', ';'));
				zBuilder.Append(',');
				zBuilder.Append( Convert.ToString(m_iLowerThreshold) );
				zBuilder.Append(',');
				zBuilder.Append( Convert.ToString(m_iUpperThreshold) );
				zBuilder.Append(',');
				zBuilder.Append( Convert.ToString(m_iStrength) );
				zBuilder.Append(',');
				zBuilder.Append(Enumx.ToIntToString(m_eWeightingType));
				zBuilder.Append(',');
				zBuilder.Append( Convert.ToString(m_iPasses) );
				zBuilder.Append(',');
				// Convert.ToString writes booleans as "True" or "False", which bool.TryParse
				// accepts when parsing.
				zBuilder.Append( Convert.ToString(m_nDoSaveMasks) );
				zBuilder.Append(',');
				zBuilder.Append( Convert.ToString(m_nDoAutoExposureMasks) );
				zBuilder.Append(',');
				zBuilder.Append( Convert.ToString(m_nDoSmoothMasks) );
				zBuilder.Append(',');
				zBuilder.Append(Enumx.ToIntToString(m_eMaskFormat));
				zBuilder.Append(',');
				// Here a comma becomes '|', which ParsePropertiesString turns back into a comma. A
				// null string appends nothing and leaves an empty part.
				zBuilder.Append(m_zMasksFolder?.Replace(',', '|'));
				zBuilder.Append(',');
				zBuilder.Append(m_zDepositMaskFileName?.Replace(',', '|'));

				return zBuilder.ToString();
			} catch {
				// Any failure while building the string yields an empty string instead of an
				// exception.
				return string.Empty;
			}
		}

		protected override bool ParsePropertiesString(string zProperties) {
			int iPart = 0;
			try {
				// A null string throws when Split is called. The catch below then resets the
				// device and returns false.
				string[] zProps = zProperties.Split(',');
				// The string must have exactly 5 header parts plus PROPERTIES_COUNT settings,
				// which is 16 parts. A comma in the folder or file name comes as '|', so it
				// leaves the count as it is.
				if (zProps.Length != 5 + PROPERTIES_COUNT) {
					throw new FormatException();
				}

				TSworld.EBlockIdentifier eDeviceIdentifier;
				// The identifier, group and title must all match this device. A string made by a
				// different device type is rejected, and the device is reset to its defaults.
				if (Enumx.ParseIntString(zProps[iPart++], out eDeviceIdentifier)) {
					if (eDeviceIdentifier != m_eDeviceIdentifier) {
						throw new FormatException();
					}
				} else {
					throw new FormatException();
				}

				BDevice.EDeviceGroup eDeviceGroup;
				if (Enumx.ParseIntString(zProps[iPart++], out eDeviceGroup)) {
					if (eDeviceGroup != m_eDeviceGroup) {
						throw new FormatException();
					}
				} else {
					throw new FormatException();
				}

				if ( !string.Equals(zProps[iPart++], m_zDeviceTitle) ) {
					throw new FormatException();
				}
				// Name and comment are truncated to the widths used in the file block.
				m_zDeviceName					= zProps[iPart++].Left(DEVICE_NAME_LENGTH);
				m_zDeviceComment				= zProps[iPart++].Left(DEVICE_COMMENT_LENGTH);

				int iValue;
				bool nValue;

				if (int.TryParse(zProps[iPart++], out iValue)) {
					m_iLowerThreshold = iValue;
				} else {
					throw new FormatException();
				}
				if (int.TryParse(zProps[iPart++], out iValue)) {
					m_iUpperThreshold = iValue;
				} else {
					throw new FormatException();
				}
				if (int.TryParse(zProps[iPart++], out iValue)) {
					m_iStrength = iValue;
				} else {
					throw new FormatException();
				}
				ErosionThermal.EWeightingType eValue;
				if (Enumx.ParseIntString( zProps[iPart++], out eValue )) {
					m_eWeightingType = eValue;
				} else {
					throw new FormatException();
				}
				if (int.TryParse(zProps[iPart++], out iValue)) {
					m_iPasses = iValue;
				} else {
					throw new FormatException();
				}

				if (bool.TryParse(zProps[iPart++], out nValue)) {
					m_nDoSaveMasks = nValue;
				} else {
					throw new FormatException();
				}
				if (bool.TryParse(zProps[iPart++], out nValue)) {
					m_nDoAutoExposureMasks = nValue;
				} else {
					throw new FormatException();
				}
				if (bool.TryParse(zProps[iPart++], out nValue)) {
					m_nDoSmoothMasks = nValue;
				} else {
					throw new FormatException();
				}

				EMaskFormat eEnum;
				if (Enumx.ParseIntString( zProps[iPart++], out eEnum )) {
					m_eMaskFormat = eEnum;
				} else {
					throw new FormatException();
				}
				// Restores commas that CreatePropertiesString turned into '|', then truncates to
				// the file block widths of 256 and 64.
				m_zMasksFolder					= zProps[iPart++].Replace('|', ',').Left(256);
				m_zDepositMaskFileName			= zProps[iPart++].Replace('|', ',').Left(64);

				ValidateProperties();

				return true;
			} catch {
				// Any failure, including one after some fields were already set, resets every
				// setting to its defaults. That way no partial mix of parsed and old values is
				// left.
				Default();
				return false;
			}
		}

		protected override void ValidateProperties() {
			// Each setting is pulled to the nearest end of its range, for example an upper
			// threshold of 0 becomes 1 and passes of 250 become 100.
			if (m_iLowerThreshold < 0)				m_iLowerThreshold = 0;										// 0 to 100
			if (m_iLowerThreshold > 100)			m_iLowerThreshold = 100;
			if (m_iUpperThreshold < 1)				m_iUpperThreshold = 1;										// 1 to 100
			if (m_iUpperThreshold > 100)			m_iUpperThreshold = 100;
			if (m_iStrength < 0)					m_iStrength = 0;											// 0 to 100
			if (m_iStrength > 100)					m_iStrength = 100;
			// Weighting values below 0 fall back to DifferenceWeighted, and values above 1 fall
			// back to MaximumAverageWeighted.
			if ((int)m_eWeightingType < 0)							m_eWeightingType = ErosionThermal.EWeightingType.DifferenceWeighted;		// 0 to 1
			if ((int)m_eWeightingType > 1)							m_eWeightingType = ErosionThermal.EWeightingType.MaximumAverageWeighted;
			if (m_iPasses < 1)						m_iPasses = 1;												// 1 to 100
			if (m_iPasses > 100)					m_iPasses = 100;

			// Mask format values below 0 become PNG_G8, and values above 10 become TSmap.
			if ((int)m_eMaskFormat < 0)			m_eMaskFormat = EMaskFormat.PNG_G8;
			if ((int)m_eMaskFormat > 10)		m_eMaskFormat = EMaskFormat.TSmap;
		}

		#endregion

	}

}
