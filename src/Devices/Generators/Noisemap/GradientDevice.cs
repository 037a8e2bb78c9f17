/*
 * Wraps a gradient noisemap generator as a device that can be edited, saved and restored. The
 * Gradient object in m_cNoisemap holds the generator settings, and the device moves them to and
 * from a binary file block, a standalone noisemap file, a comma-separated properties string and a
 * hold buffer. WriteBlock and ReadBlock handle the same fields in the same order, and so do
 * CreatePropertiesString and ParsePropertiesString, so a field added to one must be added to its
 * partner at the same position. Values read from a file or a string pass through
 * ValidateProperties, which clamps them into range, and Execute renders the noisemap into a
 * Datamap while a stopwatch times it.
 */
using System;
using System.IO;
using System.Windows.Forms;
using QUAMERA.HMES.FileFormats.Hmes;

namespace QUAMERA.HMES.Devices.Generators.Noisemap
{
	////////////////////////////////////////////////////////////////////////////////

	// BYTES	DATA TYPE		DESCRIPTION
	// 4		Int32			BLOCK SIZE:  DATA BLOCK NAME,VERSION,SIZE + DATA BLOCK
	// 32		ASCII-STR`32	DEVICE NAME

	// 32		ASCII-STR`32	DEVICE COMMENT

	// 4		Int32			SIGNED OFFSET X
	// 4		Int32			SIGNED OFFSET Y

	// 4		Int32			SEED NUMBER
	// 1		BOOLEAN			RESEED SWITCH

	// 4		Int32			GRADIENT TYPE		(EGradientType)
	// 4		Int32			GRADIENT SIZE
	// 4		Int32			GRADIENT LAYOUT

	// 4		Int32			DETAIL
	// 4		Int32			ROUGHNESS
	// 4		Int32			SHAPE

	// 4		Int32			DENSITY

	// 4		Int32			OUTPUT GAIN
	// 4		Int32			OUTPUT OFFSET

	// 4		Int32			ABS MODIFIER		(EGradientAbsModifier)
	// 1		BOOLEAN			PARTIAL X DERIVATIVE
	// 1		BOOLEAN			PARTIAL Y DERIVATIVE

	// 4		Int32			GRADIENT DAMPEN

	// 4		Int32			WARP					0..1000 (100% at 1000)
	// 1		BOOLEAN			WARP on/off
	// 4		Int32			WARP SEED				0..Int.MaxValue
	// 4		Int32			WARP INTERPOLATION
	// 4		Int32			WARP FREQUENCY			1..2000
	// 4		Int32			WARP GAIN				1..100%

	// [PADDING]

	////////////////////////////////////////////////////////////////////////////////

	//	GradientDevice	Generator device that produces a gradient noise
	//	m_cNoisemap()	The noisemap

	internal class GradientDevice : BNoisemapDevice
	{
		/// <summary>
		/// ReadBlock compares this name with the one stored in the block and skips the whole block
		/// if they differ, so renaming it makes existing files unreadable by this device.
		/// </summary>
		private const string FILE_BLOCK_NAME = "DevicesGeneratorsNoisemapGradient";

		// IMPORTANT: If you change the file block layout, you must:
		// increment FILE_BLOCK_VERSION and adjust FILE_BLOCK_SIZE accordingly
		// (new file version starts with old file version and then make adjustment)

		private const uint FILE_BLOCK_VERSION	= 0x01000000;
		/// <summary>
		/// Passed to both the block start read and the block start write, and copied into
		/// m_lFileBlockSizeInBytes by the constructor, so a single constant governs the size check
		/// in both directions.
		/// </summary>
		private const long FILE_BLOCK_SIZE		= 224;
		private const long FILE_BLOCK_PROPERTIES_LENGTH = 92;
		/// <summary>
		/// ReadBlock and WriteBlock both use this constant, which keeps the reader aligned with
		/// what the writer emitted before the block end fields.
		/// </summary>
		private const int FILE_BLOCK_PADDING	= 4;	// 0 to FILE_BLOCK_PADDING-1
		
		/// <summary>
		/// Counts only the noisemap settings: OffsetX through WarpGain gives 23 fields.
		/// ParsePropertiesString expects 5 more in front of them (identifier, group, title, name,
		/// comment), so a valid string splits into 28 parts.
		/// </summary>
		private const int PROPERTIES_COUNT = 23;




		/// <summary>
		/// The live settings that Execute renders and that the file, string and dialog code read
		/// and write; the device owns this one instance for its whole life.
		/// </summary>
		private QUAMERA.HMES.Noise.Noisemap.Gradient m_cNoisemap	= new QUAMERA.HMES.Noise.Noisemap.Gradient();
		/// <summary>
		/// Second settings set used by the hold buffer; CopyToHold and SwapWithHold move contents
		/// between it and m_cNoisemap, and neither reference is ever reassigned.
		/// </summary>
		private QUAMERA.HMES.Noise.Noisemap.Gradient m_cNoisemapHold = new QUAMERA.HMES.Noise.Noisemap.Gradient();





		/// <summary>
		/// Sets the identity fields that ReadBlock and ParsePropertiesString later check, then
		/// calls Default() so a new device starts with default noisemap settings and a cleared
		/// stopwatch.
		/// </summary>
		public GradientDevice()
		{
			// System

			m_eDeviceType			= QUAMERA.HMES.DeviceExecute.DeviceManager.EDeviceType.GeneratorNoisemapGradient;
			m_eDeviceIdentifier		= QUAMERA.HMES.FileFormats.Hmes.TSworld.EBlockIdentifier.DeviceGeneratorNoisemapGradient;
			m_eDeviceGroup			= BDevice.EDeviceGroup.Noisemap;
			m_zDeviceTitle			= QUAMERA.HMES.Properties.Resources.zDevices_Generators_Noisemap_GradientDevice_Title;
			m_zDeviceName			= QUAMERA.HMES.Properties.Resources.zDevices_Generators_Noisemap_GradientDevice_Name;
			// The comment starts out as the same resource text as the title; it only becomes
			// distinct once a file or properties string supplies one.
			m_zDeviceComment		= QUAMERA.HMES.Properties.Resources.zDevices_Generators_Noisemap_GradientDevice_Title;

			// Tells the base class how many bytes this device's block occupies, using the same
			// value the read and write methods check.
			m_lFileBlockSizeInBytes	= FILE_BLOCK_SIZE;

			// Marks this device as safe for the multi-threaded execution path of the base class.
			m_nDoesSupportMultiThread = true;


			Default();
		}




		//
		// Static Access
		//

		public static string FileBlockName
		{
			// Static, so the block name, size and version can be read without creating a device.
			get { return FILE_BLOCK_NAME; }
		}

		public static long FileBlockSize
		{
			get { return FILE_BLOCK_SIZE; }
		}

		public static uint FileBlockVersion
		{
			get { return FILE_BLOCK_VERSION; }
		}


		//
		// Public Access
		//





		public QUAMERA.HMES.Noise.Noisemap.Gradient Noisemap
		{
			// Returns the live object, not a copy, so changes made through it take effect on the
			// device at once; SwapWithHold copies contents and leaves this reference in place, so
			// a caller holding it still sees current settings.
			get { return m_cNoisemap; }
		}




		//
		// General Device functions
		//


		public override void Default()
		{
			// Clearing the stopwatch here keeps the elapsed time from a previous run from
			// outliving a reset.
			m_swStopwatch.Reset();
			
			// Only the noisemap is reset; the device name and comment keep their current values.
			m_cNoisemap.Default();
		}




		/// <summary>
		/// Shows the modal editor for this device; the dialog receives the device itself and the
		/// viewport, so edits go straight into m_cNoisemap rather than into a copy.
		/// </summary>
		public override bool Edit(QUAMERA.HMES.Editor.Viewport.xUCViewportControl cViewportControl)
		{
			xformNoisemapGradient cForm = new xformNoisemapGradient();
			using( cForm )
			{
				cForm.dlgDeviceGeneratorNoisemapGradient = this;
				
				cForm.dlgEditorViewportControl	 = cViewportControl;
				
				// Only OK reports a change; any other result returns false after the form is
				// disposed by the using block.
				if( cForm.ShowDialog() == DialogResult.OK )
				{
					return true;
				}
			}

			return false;
		}




		public override bool Execute(Datamap cDatamapOutput, System.ComponentModel.BackgroundWorker cBackgroundWorker)
		{
			bool	nResult;
			
			// Reset before Start, so the elapsed time covers only this run and not earlier ones.
			m_swStopwatch.Reset();
			m_swStopwatch.Start();


			// The noisemap does the work; the result is passed back unchanged once the stopwatch
			// has stopped.
			nResult = m_cNoisemap.Execute(cDatamapOutput, cBackgroundWorker);

			
			m_swStopwatch.Stop();
			
			return nResult;
		}








		public override void ReadBlock(System.IO.BinaryReader binaryReader)
		{
			// If the block size stored in the file does not match FILE_BLOCK_SIZE, the block is
			// logged as skipped and nothing is read, so the current settings stay as they were.
			if( !FileFormats.Hmes.Common.ReadDataBlockStartFields(binaryReader, FILE_BLOCK_SIZE) )
			{
				QUAMERA.HMES.EventLog.DataLog.Write(QUAMERA.HMES.EventLog.DataLog.EEventLevel.Debug, QUAMERA.HMES.EventLog.DataLog.EEventID.Debug_FileBlock, System.Reflection.MethodInfo.GetCurrentMethod(), QUAMERA.HMES.Properties.Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockSize);
				return;
			}


			// A name or version mismatch also skips the block; any layout change therefore needs a
			// new version, or old files would be read with the wrong field order.
			if(!FileFormats.Hmes.Common.ReadDataBlockNameVersionFields(binaryReader, FILE_BLOCK_NAME, FILE_BLOCK_VERSION) )
			{
				QUAMERA.HMES.EventLog.DataLog.Write(QUAMERA.HMES.EventLog.DataLog.EEventLevel.Debug, QUAMERA.HMES.EventLog.DataLog.EEventID.Debug_FileBlock, System.Reflection.MethodInfo.GetCurrentMethod(), QUAMERA.HMES.Properties.Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockVersion);
				return;
			}


			// Fields are read in exactly the order WriteBlock writes them; reading one out of
			// place shifts every later value.
			m_zDeviceName						= QUAMERA.HMES.FileIO.Binary.ReadString(binaryReader, DEVICE_NAME_LENGTH);
			m_zDeviceComment					= QUAMERA.HMES.FileIO.Binary.ReadString(binaryReader, DEVICE_COMMENT_LENGTH);

			m_cNoisemap.OffsetX					= binaryReader.ReadInt32();
			m_cNoisemap.OffsetY					= binaryReader.ReadInt32();
	
			m_cNoisemap.NoiseGenerator.Seed		= binaryReader.ReadInt32();
			m_cNoisemap.NoiseGenerator.DoReseed	= QUAMERA.HMES.FileIO.Binary.ReadBool(binaryReader);

			// The stored integer is cast straight to the enum with no range check here;
			// ValidateProperties at the end brings an out-of-range value back to a valid member.
			m_cNoisemap.NoiseGenerator.GradientType = (QUAMERA.HMES.Noise.Generator.Gradient.EGradientType)binaryReader.ReadInt32();
			m_cNoisemap.NoiseGenerator.Size = binaryReader.ReadInt32();
			m_cNoisemap.Layout = binaryReader.ReadInt32();
			
			m_cNoisemap.NoiseGenerator.Detail = binaryReader.ReadInt32();
			m_cNoisemap.NoiseGenerator.Roughness = binaryReader.ReadInt32();
			m_cNoisemap.NoiseGenerator.Shape = binaryReader.ReadInt32();
			
			m_cNoisemap.NoiseGenerator.Density = binaryReader.ReadInt32();

			m_cNoisemap.OutputGain = binaryReader.ReadInt32();
			m_cNoisemap.OutputOffset = binaryReader.ReadInt32();

			m_cNoisemap.NoiseGenerator.AbsModifier = (QUAMERA.HMES.Noise.Generator.Gradient.EGradientAbsModifier)binaryReader.ReadInt32();
			m_cNoisemap.NoiseGenerator.DoAddDerivativeX = QUAMERA.HMES.FileIO.Binary.ReadBool(binaryReader);
			m_cNoisemap.NoiseGenerator.DoAddDerivativeY = QUAMERA.HMES.FileIO.Binary.ReadBool(binaryReader);

			m_cNoisemap.NoiseGenerator.Dampen = binaryReader.ReadInt32();

			m_cNoisemap.NoiseGenerator.Warp = binaryReader.ReadInt32();
			m_cNoisemap.IsWarpEnable = QUAMERA.HMES.FileIO.Binary.ReadBool(binaryReader);
			m_cNoisemap.WarpSeed = binaryReader.ReadInt32();
			m_cNoisemap.WarpInterpolationType = (QUAMERA.HMES.Noise.Generator.Warp.EInterpolationType)binaryReader.ReadInt32();
			m_cNoisemap.WarpFrequency = binaryReader.ReadInt32();
			m_cNoisemap.WarpGain = binaryReader.ReadInt32();



			// Read pad data
			binaryReader.ReadBytes(FILE_BLOCK_PADDING);


			// Read the block end fields
			if( !FileFormats.Hmes.Common.ReadDataBlockEndFields(binaryReader) )
			{
				// Record error
				QUAMERA.HMES.EventLog.DataLog.Write(QUAMERA.HMES.EventLog.DataLog.EEventLevel.Debug, QUAMERA.HMES.EventLog.DataLog.EEventID.Debug_FileBlock, System.Reflection.MethodInfo.GetCurrentMethod(), QUAMERA.HMES.Properties.Resources.zFileFormat_TSworld_EventLog_FileBlockError);
			}

			// Runs even when the end fields fail to check, so values read from a damaged block are
			// clamped. For example, a stored Detail of 20 becomes 16 and an OffsetX of 1500000
			// becomes 999999.
			ValidateProperties();
		}






		/// <summary>
		/// Writes start fields, name and version, the data fields in the order of the layout table,
		/// padding, then end fields; ReadBlock consumes them in the same sequence.
		/// </summary>
		public override void WriteBlock(System.IO.BinaryWriter binaryWriter)
		{
			FileFormats.Hmes.Common.WriteDataBlockStartFields(binaryWriter, FILE_BLOCK_SIZE);
			
			
			FileFormats.Hmes.Common.WriteDataBlockNameVersionFields(binaryWriter, FILE_BLOCK_NAME, FILE_BLOCK_VERSION);



			// Write the block data fields

			QUAMERA.HMES.FileIO.Binary.WriteString(binaryWriter, m_zDeviceName,			DEVICE_NAME_LENGTH);
			// Name and comment are written at their fixed lengths so every following field lands
			// at a fixed position in the block.
			QUAMERA.HMES.FileIO.Binary.WriteString(binaryWriter, m_zDeviceComment,		DEVICE_COMMENT_LENGTH);

			binaryWriter.Write(m_cNoisemap.OffsetX);
			binaryWriter.Write(m_cNoisemap.OffsetY);
			
			binaryWriter.Write(m_cNoisemap.NoiseGenerator.Seed);
			QUAMERA.HMES.FileIO.Binary.WriteBool(binaryWriter, m_cNoisemap.NoiseGenerator.DoReseed);

			// Enums are stored as their integer values, which ReadBlock casts back.
			binaryWriter.Write((int)m_cNoisemap.NoiseGenerator.GradientType);			
			binaryWriter.Write(m_cNoisemap.NoiseGenerator.Size);
			binaryWriter.Write(m_cNoisemap.Layout);
			
			binaryWriter.Write(m_cNoisemap.NoiseGenerator.Detail);
			binaryWriter.Write(m_cNoisemap.NoiseGenerator.Roughness);
			binaryWriter.Write(m_cNoisemap.NoiseGenerator.Shape);
			
			binaryWriter.Write(m_cNoisemap.NoiseGenerator.Density);

			binaryWriter.Write(m_cNoisemap.OutputGain);
			binaryWriter.Write(m_cNoisemap.OutputOffset);

			binaryWriter.Write((int)m_cNoisemap.NoiseGenerator.AbsModifier);
			QUAMERA.HMES.FileIO.Binary.WriteBool(binaryWriter, m_cNoisemap.NoiseGenerator.DoAddDerivativeX);
			QUAMERA.HMES.FileIO.Binary.WriteBool(binaryWriter, m_cNoisemap.NoiseGenerator.DoAddDerivativeY);

			binaryWriter.Write(m_cNoisemap.NoiseGenerator.Dampen);

			binaryWriter.Write(m_cNoisemap.NoiseGenerator.Warp);
			QUAMERA.HMES.FileIO.Binary.WriteBool(binaryWriter, m_cNoisemap.IsWarpEnable);
			binaryWriter.Write(m_cNoisemap.WarpSeed);
			binaryWriter.Write((int)m_cNoisemap.WarpInterpolationType);
			binaryWriter.Write(m_cNoisemap.WarpFrequency);
			binaryWriter.Write(m_cNoisemap.WarpGain);



			// Pad out remaining bytes
			QUAMERA.HMES.FileIO.Binary.WritePadding(binaryWriter, FILE_BLOCK_PADDING);



			// Nothing here catches errors; an exception from the writer goes to the caller, which
			// for SaveFile is its catch block.
			FileFormats.Hmes.Common.WriteDataBlockEndFields(binaryWriter);
		}








		//
		// Hold Buffer
		//

		
		public override void CopyToHold()
		{
			// Overwrites whatever the hold buffer held before, and marks it as BufferA so that
			// SwapWithHold can toggle the marker.
			m_cNoisemapHold.Copy(m_cNoisemap);

			m_eHoldBuffer = EHoldBuffer.BufferA;
		}
		
		
		
		
		public override void SwapWithHold()
		{
			// A third object is needed because Copy overwrites its target; copying current into
			// hold directly would lose current before it could be moved.
			QUAMERA.HMES.Noise.Noisemap.Gradient cNoisemap = new QUAMERA.HMES.Noise.Noisemap.Gradient();
			
			cNoisemap.Copy(m_cNoisemap);

			// Contents move between the existing objects rather than swapping references, so
			// anything holding the Noisemap reference keeps seeing the active settings.
			m_cNoisemap.Copy(m_cNoisemapHold);
			m_cNoisemapHold.Copy(cNoisemap);




			// Toggles the marker on each swap; if it is neither BufferA nor BufferB, it is left as
			// it is.
			if( m_eHoldBuffer == EHoldBuffer.BufferA )		m_eHoldBuffer = EHoldBuffer.BufferB;
			else if( m_eHoldBuffer == EHoldBuffer.BufferB )	m_eHoldBuffer = EHoldBuffer.BufferA;

		}



		//
		// Load/Save device from/to file
		//



		public override bool LoadFile()
		{
			bool			nResult;
			string			zFilespec;
			FileStream		cFile = null;


			zFilespec = FileDialogx.GetNoisemapOpenFilespec(FileFilter.FilterTSnoisemapGradientOpen);
			// An empty or null path means the dialog was cancelled, which returns true so that a
			// cancel is not reported as a failure.
			if( string.IsNullOrEmpty(zFilespec) )
			{
				return true;	// User cancel
			}


			try
			{
				// Open Device Data File into Stream
				cFile = System.IO.File.Open(zFilespec, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read);
				// From here the BinaryReader owns the stream and will dispose it, so cFile is set
				// to null next to keep the finally block from disposing it a second time.
				using( BinaryReader binaryReader = new BinaryReader(cFile, System.Text.Encoding.ASCII) )
				{
					cFile = null;

					// Only a valid noisemap header leads to ReadBlock; ReadBlock can still skip a
					// mismatched block by itself, in which case the load reports success with the
					// settings unchanged.
					if( FileFormats.Hmes.Common.ReadNoisemapHeader(binaryReader) )
					{
						ReadBlock(binaryReader);
						
						nResult = true;
					}
					else
					{
						nResult = false;
					}
				}


				// A bad header produces a warning box and a false return; the stored file path is
				// not updated in that case.
				if( nResult == false )
				{
					QUAMERA.HMES.DevExpressx.MessageBoxx.Exclamation(QUAMERA.HMES.Properties.Resources.zDevices_Generators_Noisemap_LoadFileInvalid);
				}
				else
				{
					// The path is recorded only after a successful read, so later saves default to
					// the file that was actually loaded.
					NoisemapFilespec = zFilespec;
					
					// Do eventlog last
					QUAMERA.HMES.EventLog.DataLog.Write(QUAMERA.HMES.EventLog.DataLog.EEventLevel.Information, QUAMERA.HMES.EventLog.DataLog.EEventID.Information_General, System.Reflection.MethodInfo.GetCurrentMethod(), QUAMERA.HMES.Properties.Resources.zDevices_Generators_Noisemap_Gradient_LoadFile_EventLog);
				}

				return nResult;
			}
			catch( Exception cException )
			{
				ErrorManager.SetError(QUAMERA.HMES.Properties.Resources.z_File_Error_Read, cException);
				ErrorManager.ShowErrorMsgbox();

				return false;
			}
			finally
			{
				if( cFile != null )			// Is non-null if an error occurs before the normal dispose call
				{
					cFile.Dispose();
				}
			}
		}








		public override bool SaveFile()
		{
			string			zFilespec;
			FileStream		cFile = null;


			// The dialog is seeded with the current file name; an empty result is treated as a
			// cancel and returns true, as in LoadFile.
			zFilespec = FileDialogx.GetNoisemapSaveFilespec(FileFilter.FilterTSnoisemapGradientSave, NoisemapFileName);
			if( string.IsNullOrEmpty(zFilespec) )
			{
				return true;	// User cancel
			}

			// Create backup of existing file if specified
			if( !Filex.CreateFileBackup(zFilespec) )
			{
				// If the backup of an existing file cannot be made, the save stops before the file
				// is opened, so the old file is left intact.
				return false;
			}

			try
			{
				// Create Device Data File in Stream
				cFile = new FileStream(zFilespec, System.IO.FileMode.Create, System.IO.FileAccess.Write, System.IO.FileShare.Write);
				// FileMode.Create truncates any existing file. The header, the device block and
				// the footer are then written in that order inside one writer, and the stream
				// handle is released to the writer just as in LoadFile.
				using( BinaryWriter binaryWriter = new BinaryWriter(cFile, System.Text.Encoding.ASCII) )
				{
					// Write Header
					cFile = null;
					FileFormats.Hmes.Common.WriteNoisemapHeader(binaryWriter);


					// Write Device Data
					WriteBlock(binaryWriter);


					// Write Footer
					FileFormats.Hmes.Common.WriteNoisemapFooter(binaryWriter);
				}

				// The path is recorded only after the writer has closed without an exception.
				NoisemapFilespec = zFilespec;


				// Do eventlog last
				QUAMERA.HMES.EventLog.DataLog.Write(QUAMERA.HMES.EventLog.DataLog.EEventLevel.Information, QUAMERA.HMES.EventLog.DataLog.EEventID.Information_General, System.Reflection.MethodInfo.GetCurrentMethod(), Stringx.JoinWithSpace(QUAMERA.HMES.Properties.Resources.zDevices_Generators_Noisemap_Gradient_SaveFile_EventLog, zFilespec));
				return true;
			}
			catch( Exception cException )
			{
				ErrorManager.SetError(QUAMERA.HMES.Properties.Resources.z_File_Error_Write, cException);
				ErrorManager.ShowErrorMsgbox();

				return false;
			}
			finally
			{
				if( cFile != null )			// Is non-null if an error occurs before the normal dispose call
				{
					cFile.Dispose();
				}
			}
		}





		public override void RandomizeProperties()
		{
			// Gives a random value to each setting within a range; OutputGain and OutputOffset are
			// not touched and keep their current values.
			RandomNumber	cRandomNumber = new RandomNumber();
			
			
			m_cNoisemap.OffsetX = cRandomNumber.GetNumber(-999999,999999);
			m_cNoisemap.OffsetY = cRandomNumber.GetNumber(-999999,999999);
			m_cNoisemap.NoiseGenerator.Seed = cRandomNumber.GetNumber(0, int.MaxValue);
			m_cNoisemap.NoiseGenerator.DoReseed = cRandomNumber.GetBoolean();
			// The integers are cast straight to enum values.
			m_cNoisemap.NoiseGenerator.GradientType = (QUAMERA.HMES.Noise.Generator.Gradient.EGradientType)cRandomNumber.GetNumber(0, 2);
			// Size is drawn from 5 to 2500, a narrower span than the 5 to 10000 that
			// ValidateProperties accepts.
			m_cNoisemap.NoiseGenerator.Size = cRandomNumber.GetNumber(5,2500);
			m_cNoisemap.Layout = cRandomNumber.GetNumber(0,1000);
			m_cNoisemap.NoiseGenerator.Detail = cRandomNumber.GetNumber(1,16);
			m_cNoisemap.NoiseGenerator.Roughness = cRandomNumber.GetNumber(1,100);
			m_cNoisemap.NoiseGenerator.Shape = cRandomNumber.GetNumber(1,19);
			m_cNoisemap.NoiseGenerator.Density = cRandomNumber.GetNumber(100,400);
			m_cNoisemap.NoiseGenerator.AbsModifier = (QUAMERA.HMES.Noise.Generator.Gradient.EGradientAbsModifier)cRandomNumber.GetNumber(0, 5);
			m_cNoisemap.NoiseGenerator.DoAddDerivativeX = cRandomNumber.GetBoolean();
			m_cNoisemap.NoiseGenerator.DoAddDerivativeY = cRandomNumber.GetBoolean();
			m_cNoisemap.NoiseGenerator.Dampen = cRandomNumber.GetNumber(1,200);
			m_cNoisemap.NoiseGenerator.Warp = cRandomNumber.GetNumber(0,1000);
			m_cNoisemap.IsWarpEnable = cRandomNumber.GetBoolean();
			m_cNoisemap.WarpSeed = cRandomNumber.GetNumber(0, int.MaxValue);
			m_cNoisemap.WarpInterpolationType = (QUAMERA.HMES.Noise.Generator.Warp.EInterpolationType)cRandomNumber.GetNumber(0, 2);
			m_cNoisemap.WarpFrequency = cRandomNumber.GetNumber(1,2000);
			// No ValidateProperties call follows, so the ranges in this method are the only limits
			// applied.
			m_cNoisemap.WarpGain = cRandomNumber.GetNumber(1,100);
		}







		//
		// Copy
		//
		
		public void Copy(GradientDevice cSource)
		{
			m_cDatamap		= cSource.Datamap;		// CAREFUL, creates reference pointer, not a copy!

			// The device keeps its own m_cNoisemap instance; only its contents are filled from the
			// source through Gradient.Copy.
			m_cNoisemap.Copy(cSource.Noisemap);
		}







		//
		// Properties functions
		//
		
		public void SetProperties(int iOffsetX, int iOffsetY, int iSeed, bool nReseed, QUAMERA.HMES.Noise.Generator.Gradient.EGradientType eGradientType, int iSize, int iLayout, int iDetail, int iRoughness, int iShape, int iDensity, int iOutputGain, int iOutputOffset, QUAMERA.HMES.Noise.Generator.Gradient.EGradientAbsModifier eAbsModifier, bool nAddDerivativeX, bool nAddDerivativeY, int iDampen, int iWarp, bool nWarpEnabled, int iWarpSeed, QUAMERA.HMES.Noise.Generator.Warp.EInterpolationType eWarpInterp, int iWarpFrequency, int iWarpGain)
		{
			// Values are stored exactly as given; unlike ReadBlock and ParsePropertiesString, no
			// clamping or enum validation is applied here.
			m_cNoisemap.OffsetX								= iOffsetX;
			m_cNoisemap.OffsetY								= iOffsetY;
			
			m_cNoisemap.NoiseGenerator.Seed					= iSeed;
			m_cNoisemap.NoiseGenerator.DoReseed				= nReseed;

			m_cNoisemap.NoiseGenerator.GradientType			= eGradientType;
			m_cNoisemap.NoiseGenerator.Size					= iSize;
			m_cNoisemap.Layout								= iLayout;
			
			m_cNoisemap.NoiseGenerator.Detail				= iDetail;
			m_cNoisemap.NoiseGenerator.Roughness			= iRoughness;
			m_cNoisemap.NoiseGenerator.Shape				= iShape;
			
			m_cNoisemap.NoiseGenerator.Density				= iDensity;

			m_cNoisemap.OutputGain							= iOutputGain;
			m_cNoisemap.OutputOffset						= iOutputOffset;

			m_cNoisemap.NoiseGenerator.AbsModifier			= eAbsModifier;
			m_cNoisemap.NoiseGenerator.DoAddDerivativeX		= nAddDerivativeX;
			m_cNoisemap.NoiseGenerator.DoAddDerivativeY		= nAddDerivativeY;

			m_cNoisemap.NoiseGenerator.Dampen				= iDampen;
			
			m_cNoisemap.NoiseGenerator.Warp					= iWarp;
			m_cNoisemap.IsWarpEnable						= nWarpEnabled;
			m_cNoisemap.WarpSeed							= iWarpSeed;
			m_cNoisemap.WarpInterpolationType				= eWarpInterp;
			m_cNoisemap.WarpFrequency						= iWarpFrequency;
			m_cNoisemap.WarpGain							= iWarpGain;
		}




		
		protected override string CreatePropertiesString()
		{
			try
			{
				// Builds the same field order that ParsePropertiesString reads: identifier, group,
				// title, name, comment, then the 23 noisemap settings, joined by commas.
				System.Text.StringBuilder	cValue = new System.Text.StringBuilder();
					
				cValue.Append(QUAMERA.HMES.Enumx.ToIntToString(m_eDeviceIdentifier));
				cValue.Append(",");
				cValue.Append(QUAMERA.HMES.Enumx.ToIntToString(m_eDeviceGroup));
				cValue.Append(",");
				cValue.Append(m_zDeviceTitle);
				cValue.Append(",");
				
				// Commas in the name and comment become semicolons, so the string still splits
				// into exactly 28 parts; "Hills, north" is stored as "Hills; north". A null name
				// appends nothing and leaves an empty field.
				cValue.Append(m_zDeviceName?.Replace(',', ';'));
				cValue.Append(",");
				cValue.Append(m_zDeviceComment?.Replace(',', ';'));
				cValue.Append(",");
					
				cValue.Append(Convert.ToString(m_cNoisemap.OffsetX));
				cValue.Append(",");
				cValue.Append(Convert.ToString(m_cNoisemap.OffsetY));
				cValue.Append(",");
					
				cValue.Append(Convert.ToString(m_cNoisemap.NoiseGenerator.Seed));
				cValue.Append(",");
				// Booleans come out as "True" or "False", which bool.TryParse in
				// ParsePropertiesString accepts.
				cValue.Append(Convert.ToString(m_cNoisemap.NoiseGenerator.DoReseed));
				cValue.Append(",");

				cValue.Append(QUAMERA.HMES.Enumx.ToIntToString(m_cNoisemap.NoiseGenerator.GradientType));
				cValue.Append(",");
				cValue.Append(Convert.ToString(m_cNoisemap.NoiseGenerator.Size));
				cValue.Append(",");
				cValue.Append(Convert.ToString(m_cNoisemap.Layout));
				cValue.Append(",");
					
				cValue.Append(Convert.ToString(m_cNoisemap.NoiseGenerator.Detail));
				cValue.Append(",");
				cValue.Append(Convert.ToString(m_cNoisemap.NoiseGenerator.Roughness));
				cValue.Append(",");
				cValue.Append(Convert.ToString(m_cNoisemap.NoiseGenerator.Shape));
				cValue.Append(",");

				cValue.Append(Convert.ToString(m_cNoisemap.NoiseGenerator.Density));
				cValue.Append(",");

				cValue.Append(Convert.ToString(m_cNoisemap.OutputGain));
				cValue.Append(",");
				cValue.Append(Convert.ToString(m_cNoisemap.OutputOffset));
				cValue.Append(",");
					
				cValue.Append(QUAMERA.HMES.Enumx.ToIntToString(m_cNoisemap.NoiseGenerator.AbsModifier));
				cValue.Append(",");
				cValue.Append(Convert.ToString(m_cNoisemap.NoiseGenerator.DoAddDerivativeX));
				cValue.Append(",");
				cValue.Append(Convert.ToString(m_cNoisemap.NoiseGenerator.DoAddDerivativeY));
				cValue.Append(",");
					
				cValue.Append(Convert.ToString(m_cNoisemap.NoiseGenerator.Dampen));
				cValue.Append(",");

				cValue.Append(Convert.ToString(m_cNoisemap.NoiseGenerator.Warp));
				cValue.Append(",");
				cValue.Append(Convert.ToString(m_cNoisemap.IsWarpEnable));
				cValue.Append(",");
				cValue.Append(Convert.ToString(m_cNoisemap.WarpSeed));
				cValue.Append(",");

				cValue.Append(QUAMERA.HMES.Enumx.ToIntToString(m_cNoisemap.WarpInterpolationType));
				cValue.Append(",");
				cValue.Append(Convert.ToString(m_cNoisemap.WarpFrequency));
				cValue.Append(",");
				cValue.Append(Convert.ToString(m_cNoisemap.WarpGain));


				return cValue.ToString();
			}
			catch
			{
				// Any exception while building the string gives an empty string rather than a
				// partial one.
				return "";
			}
		}






		protected override bool ParsePropertiesString(string zProperties)
		{
			try
			{
				int						n = 0;
				string[]				zParameter;

				QUAMERA.HMES.FileFormats.Hmes.TSworld.EBlockIdentifier	eBlockIdentifier;
				EDeviceGroup			eDeviceGroup;
				bool					nValue;
				int						iValue;
				QUAMERA.HMES.Noise.Generator.Gradient.EGradientType eGradientType;
				QUAMERA.HMES.Noise.Generator.Gradient.EGradientAbsModifier eAbsModifier;
				QUAMERA.HMES.Noise.Generator.Warp.EInterpolationType eInterpType;
				
				
				
				// A null argument makes Split throw, which the catch below turns into a false
				// return after Default().
				zParameter = zProperties.Split(',');
				// The count must be exactly 5 header fields plus PROPERTIES_COUNT; a string with a
				// field more or a field fewer is rejected outright.
				if( zParameter.Length != PROPERTIES_COUNT+5 )
				{
					throw new System.FormatException();
				}

				
				// The identifier, group and title must all match this device, so a string made by
				// a different device type is refused before any setting is changed.
				if( QUAMERA.HMES.Enumx.ParseIntString(zParameter[n++], out eBlockIdentifier) )
				{
					if( eBlockIdentifier != m_eDeviceIdentifier )	throw new System.FormatException();
				}
				else
				{
					throw new System.FormatException();
				}
				
				if( QUAMERA.HMES.Enumx.ParseIntString(zParameter[n++], out eDeviceGroup) )
				{
					if( eDeviceGroup != m_eDeviceGroup )			throw new System.FormatException();
				}
				else
				{
					throw new System.FormatException();
				}

				if( !String.Equals(zParameter[n++], m_zDeviceTitle) )	throw new System.FormatException();
				
				// Name and comment are cut to the fixed lengths used in the file block, so they
				// always fit when written back by WriteBlock.
				m_zDeviceName							= Stringx.Left(zParameter[n++], DEVICE_NAME_LENGTH);
				m_zDeviceComment						= Stringx.Left(zParameter[n++], DEVICE_COMMENT_LENGTH);
					
				if( int.TryParse(zParameter[n++], out iValue) )			m_cNoisemap.OffsetX = iValue;
				else													throw new System.FormatException();
				if( int.TryParse(zParameter[n++], out iValue) )			m_cNoisemap.OffsetY = iValue;
				else													throw new System.FormatException();
				
				if( int.TryParse(zParameter[n++], out iValue) )			m_cNoisemap.NoiseGenerator.Seed = iValue;
				else													throw new System.FormatException();
				// The index n advances once per field, so each test must stay in the same order as
				// in CreatePropertiesString.
				if( bool.TryParse(zParameter[n++], out nValue) )		m_cNoisemap.NoiseGenerator.DoReseed = nValue;
				else													throw new System.FormatException();

				if( QUAMERA.HMES.Enumx.ParseIntString(zParameter[n++], out eGradientType) )
																		m_cNoisemap.NoiseGenerator.GradientType = eGradientType;
				else													throw new System.FormatException();
				if( int.TryParse(zParameter[n++], out iValue) )			m_cNoisemap.NoiseGenerator.Size = iValue;
				else													throw new System.FormatException();
				if( int.TryParse(zParameter[n++], out iValue) )			m_cNoisemap.Layout = iValue;
				else													throw new System.FormatException();
					
				if( int.TryParse(zParameter[n++], out iValue) )			m_cNoisemap.NoiseGenerator.Detail = iValue;
				else													throw new System.FormatException();
				if( int.TryParse(zParameter[n++], out iValue) )			m_cNoisemap.NoiseGenerator.Roughness = iValue;
				else													throw new System.FormatException();
				if( int.TryParse(zParameter[n++], out iValue) )			m_cNoisemap.NoiseGenerator.Shape = iValue;
				else													throw new System.FormatException();

				if( int.TryParse(zParameter[n++], out iValue) )			m_cNoisemap.NoiseGenerator.Density = iValue;
				else													throw new System.FormatException();

				if( int.TryParse(zParameter[n++], out iValue) )			m_cNoisemap.OutputGain = iValue;
				else													throw new System.FormatException();
				if( int.TryParse(zParameter[n++], out iValue) )			m_cNoisemap.OutputOffset = iValue;
				else													throw new System.FormatException();
					
				if( QUAMERA.HMES.Enumx.ParseIntString(zParameter[n++], out eAbsModifier) )
																		m_cNoisemap.NoiseGenerator.AbsModifier = eAbsModifier;
				else													throw new System.FormatException();
				if( bool.TryParse(zParameter[n++], out nValue) )		m_cNoisemap.NoiseGenerator.DoAddDerivativeX = nValue;
				else													throw new System.FormatException();
				if( bool.TryParse(zParameter[n++], out nValue) )		m_cNoisemap.NoiseGenerator.DoAddDerivativeY = nValue;
				else													throw new System.FormatException();
					
				if( int.TryParse(zParameter[n++], out iValue) )			m_cNoisemap.NoiseGenerator.Dampen = iValue;
				else													throw new System.FormatException();

				if( int.TryParse(zParameter[n++], out iValue) )			m_cNoisemap.NoiseGenerator.Warp = iValue;
				else													throw new System.FormatException();
				if( bool.TryParse(zParameter[n++], out nValue) )		m_cNoisemap.IsWarpEnable = nValue;
				else													throw new System.FormatException();
				if( int.TryParse(zParameter[n++], out iValue) )			m_cNoisemap.WarpSeed = iValue;
				else													throw new System.FormatException();

				if( QUAMERA.HMES.Enumx.ParseIntString(zParameter[n++], out eInterpType) )
																		m_cNoisemap.WarpInterpolationType = eInterpType;
				else													throw new System.FormatException();
				if( int.TryParse(zParameter[n++], out iValue) )			m_cNoisemap.WarpFrequency = iValue;
				else													throw new System.FormatException();
				if( int.TryParse(zParameter[n++], out iValue) )			m_cNoisemap.WarpGain = iValue;
				else													throw new System.FormatException();
		
					
				// Clamps what was parsed; a Density of 50, for example, is stored as 100.
				ValidateProperties();
				return true;
			}
			catch
			{
				// On any failure the noisemap settings go back to defaults. Fields already
				// assigned before the failing one, such as the name and comment, keep their new
				// values, because Default() does not reset them.
				Default();
				return false;
			}
		}







		//
		// Internal Functions
		//


		private void ValidateProperties()
		{
			// Each setting is clamped into a fixed range, for example an OffsetX of -2000000
			// becomes -999999. The boolean switches need no check, and the enums go through
			// EnumValidate.
			m_cNoisemap.OffsetX = QUAMERA.HMES.Generics.Numberx.Clamp(m_cNoisemap.OffsetX, -999999, 999999);
			m_cNoisemap.OffsetY = QUAMERA.HMES.Generics.Numberx.Clamp(m_cNoisemap.OffsetY, -999999, 999999);
			
			// A negative seed becomes 0; the upper bound is int.MaxValue, so any non-negative
			// value passes unchanged.
			m_cNoisemap.NoiseGenerator.Seed = QUAMERA.HMES.Generics.Numberx.Clamp(m_cNoisemap.NoiseGenerator.Seed, 0, int.MaxValue);
			m_cNoisemap.NoiseGenerator.GradientType = QUAMERA.HMES.Noise.Generator.Gradient.EnumValidate(m_cNoisemap.NoiseGenerator.GradientType);
			// Size accepts up to 10000, wider than the 2500 that RandomizeProperties draws.
			m_cNoisemap.NoiseGenerator.Size = QUAMERA.HMES.Generics.Numberx.Clamp(m_cNoisemap.NoiseGenerator.Size, 5, 10000);
			m_cNoisemap.Layout = QUAMERA.HMES.Generics.Numberx.Clamp(m_cNoisemap.Layout, 0, 1000);
			
			m_cNoisemap.NoiseGenerator.Detail = QUAMERA.HMES.Generics.Numberx.Clamp(m_cNoisemap.NoiseGenerator.Detail, 1, 16);
			m_cNoisemap.NoiseGenerator.Roughness = QUAMERA.HMES.Generics.Numberx.Clamp(m_cNoisemap.NoiseGenerator.Roughness, 1, 100);
			m_cNoisemap.NoiseGenerator.Shape = QUAMERA.HMES.Generics.Numberx.Clamp(m_cNoisemap.NoiseGenerator.Shape, 1, 19);
			
			m_cNoisemap.NoiseGenerator.Density = QUAMERA.HMES.Generics.Numberx.Clamp(m_cNoisemap.NoiseGenerator.Density, 100, 400);
			
			// OutputGain is clamped to 1..300 and OutputOffset to 0..1000. These two values are
			// read from files and strings but never randomized.
			m_cNoisemap.OutputGain = QUAMERA.HMES.Generics.Numberx.Clamp(m_cNoisemap.OutputGain, 1, 300);
			m_cNoisemap.OutputOffset = QUAMERA.HMES.Generics.Numberx.Clamp(m_cNoisemap.OutputOffset, 0, 1000);
			
			// The enum checks live on the generator classes; they let ReadBlock and
			// ParsePropertiesString cast or parse integers without checking ranges themselves.
			m_cNoisemap.NoiseGenerator.AbsModifier = QUAMERA.HMES.Noise.Generator.Gradient.EnumValidate(m_cNoisemap.NoiseGenerator.AbsModifier);
			m_cNoisemap.NoiseGenerator.Dampen = QUAMERA.HMES.Generics.Numberx.Clamp(m_cNoisemap.NoiseGenerator.Dampen, 1, 200);
			
			m_cNoisemap.NoiseGenerator.Warp = QUAMERA.HMES.Generics.Numberx.Clamp(m_cNoisemap.NoiseGenerator.Warp, 0, 1000);
			m_cNoisemap.WarpSeed = QUAMERA.HMES.Generics.Numberx.Clamp(m_cNoisemap.WarpSeed, 0, int.MaxValue);
			m_cNoisemap.WarpInterpolationType = QUAMERA.HMES.Noise.Generator.Warp.EnumValidate(m_cNoisemap.WarpInterpolationType);
			m_cNoisemap.WarpFrequency = QUAMERA.HMES.Generics.Numberx.Clamp(m_cNoisemap.WarpFrequency, 1, 2000);
			m_cNoisemap.WarpGain = QUAMERA.HMES.Generics.Numberx.Clamp(m_cNoisemap.WarpGain, 1, 100);
		}
	}
}
