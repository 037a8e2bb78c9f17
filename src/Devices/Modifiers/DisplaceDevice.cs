/*
 * Wraps a displacement modifier as an editable, saveable terrain device. It holds settings for an
 * X and a Y displacement channel and builds two displacement datamaps from one of four sources:
 * the terrain itself, external heightmap files, Perlin noise or terrain stack items. It then
 * passes those maps, with offsets, magnitudes and sign flags, to a Displace modifier. Execute uses
 * whatever maps the last CreateDisplaceSource call (through Prepare) or Update call left in the
 * shared fields, so one of those must run first. Settings persist as a fixed-size binary block and
 * as a comma-separated properties string, and both load paths end in ValidateProperties, which
 * clamps every range.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Text;

using QUAMERA.HMES.DeviceExecute;
using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.Editor.Viewport;
using static QUAMERA.HMES.FileFormats.Hmes.TSworld;
using QUAMERA.HMES.FileIO;
using QUAMERA.HMES.FileFormats;
using System.Diagnostics;
using System.Reflection;
using QUAMERA.HMES.Modifier;
using QUAMERA.HMES.Noise.Noisemap;
using QUAMERA.HMES.Properties;
using System.Windows.Forms;
using QUAMERA.HMES.TerrainStack;
using QUAMERA.HMES.FileFormats.Hmes;

namespace QUAMERA.HMES.Devices.Modifiers
{	// QUAMERA.HMES.Devices.Modifiers.DisplaceDevice

	/// <summary>
	/// Device holding displacement settings plus the working datamaps and helper modifiers that
	/// CreateDisplaceSource fills and Execute consumes.
	/// </summary>
	internal class DisplaceDevice : BModifierDevice
	{	// DisplaceDevice
		/// <summary>
		/// Name and version are checked on read, so a block with a different name or version is
		/// skipped rather than parsed.
		/// </summary>
		private const string FILE_BLOCK_NAME             = "DevicesModifiersDisplaceDevice";
		private const uint   FILE_BLOCK_VERSION          = 0x0100_0000;
		/// <summary>
		/// Total block size passed to the start-field helpers on both read and write; it must
		/// change together with the field list in ReadBlock and WriteBlock.
		/// </summary>
		private const long   FILE_BLOCK_SIZE             = 736;
		private const long   FILE_BLOCK_PROPERTIES_LENGTH = 596;
		/// <summary>
		/// Bytes written after the last property and skipped on read, so the reader lands on the
		/// end fields.
		/// </summary>
		private const int    FILE_BLOCK_PADDING          = 12;
		/// <summary>
		/// Counts the device-specific items in the properties string: source, 6 X/Y
		/// offset-magnitude-sign items, 2 filespecs, 8 noisemap items and 4 stack items, giving 21.
		/// </summary>
		private const int PROPERTIES_COUNT = 21;

		/// <summary>
		/// Chooses which branch of CreateDisplaceSource builds the displacement maps;
		/// ValidateProperties clamps it into the Feedback..TerrainStack range.
		/// </summary>
		private Displace.EDisplaceSource m_eDisplaceSource;
		private int    m_iXOffset;
		private int    m_iXMagnitude;
		/// <summary>
		/// Sign flag carried next to the magnitude, since ValidateProperties keeps the magnitude
		/// itself at 0 or above.
		/// </summary>
		private bool   m_nXMagnitudeIsMinus;
		private int    m_iYOffset;
		private int    m_iYMagnitude;
		private bool   m_nYMagnitudeIsMinus;
		/// <summary>
		/// Heightmap paths for the ExternalFile source; stored in 256-character fields in the
		/// binary block and cut to 256 when parsed.
		/// </summary>
		private string m_zXFilespec;
		private string m_zYFilespec;
		/// <summary>
		/// Perlin settings for the Noisemap source, clamped in ValidateProperties (size 5..10000,
		/// layout 0..1000, density 100..400).
		/// </summary>
		private int    m_iXNoisemapSeed;
		private int    m_iXNoisemapSize;
		private int    m_iXNoisemapLayout;
		private int    m_iXNoisemapDensity;
		private int    m_iYNoisemapSeed;
		private int    m_iYNoisemapSize;
		private int    m_iYNoisemapLayout;
		private int    m_iYNoisemapDensity;
		/// <summary>
		/// Stack item index with its GUID; the GUID is kept so FixupTerrainStackIndexes can
		/// recompute the index after the stack changes.
		/// </summary>
		private int    m_iXTerrainStackIndex;
		private long   m_lXTerrainStackIndexGUID;
		private int    m_iYTerrainStackIndex;
		private long   m_lYTerrainStackIndexGUID;

		/// <summary>
		/// Helpers and working maps are created once and reused; CreateDisplaceSource releases and
		/// refills the two displacement maps on each call.
		/// </summary>
		private Displace       m_cDisplace              = new Displace();
		private Datamap        m_cDatamapDisplacementX  = new Datamap();
		private Datamap        m_cDatamapDisplacementY  = new Datamap();
		private FlipHorizontal m_modifierFlipHorizontal = new FlipHorizontal();
		private FlipVertical   m_modifierFlipVertical   = new FlipVertical();
		private Resample       m_modifierResample       = new Resample();
		private Perlin         m_noisemapPerlinX        = new Perlin();
		private Perlin         m_noisemapPerlinY        = new Perlin();

		/// <summary>
		/// Sets identity, group, titles and the block size used by the file helpers, then applies
		/// the defaults.
		/// </summary>
		public DisplaceDevice()
		{	// DisplaceDevice
			m_eDeviceType            = DeviceManager.EDeviceType.ModifierDisplace;
			m_eDeviceIdentifier      = EBlockIdentifier.DeviceModifierDisplace;
			m_eDeviceGroup           = EDeviceGroup.Modifier;
			m_zDeviceTitle           = Resources.zDevices_Modifiers_DisplaceDevice_Title;
			m_zDeviceName            = Resources.zDevices_Modifiers_DisplaceDevice_Name;
			m_zDeviceComment			= Resources.zDevices_Modifiers_DisplaceDevice_Title;
			m_lFileBlockSizeInBytes  = FILE_BLOCK_SIZE;
			m_nDoesSupportTerrainStackMask = true;
			m_lMemoryUsed            = 3;

			// Gives a new device the same settings that a failed ParsePropertiesString falls back
			// to.
			Default();
		}	// DisplaceDevice

		public static string FileBlockName
		{	// FileBlockName
			get {	return FILE_BLOCK_NAME;	}
		}	// FileBlockName

		public static long FileBlockSize
		{	// FileBlockSize
			get {	return FILE_BLOCK_SIZE;	}
		}	// FileBlockSize

		public static uint FileBlockVersion
		{	// FileBlockVersion
			get {	return FILE_BLOCK_VERSION;	}
		}	// FileBlockVersion

		public Displace.EDisplaceSource DisplaceSource
		{	// DisplaceSource
			get {	return m_eDisplaceSource;	}
			set {	m_eDisplaceSource = value;	}
		}	// DisplaceSource

		public int XOffset
		{	// XOffset
			get {	return m_iXOffset;	}
			set {	 m_iXOffset = value;	}
		}	// XOffset

		public int XMagnitude
		{	// XMagnitude
			get {	return m_iXMagnitude;	}
			set {	 m_iXMagnitude = value;	}
		}	// XMagnitude

		public bool XMagnitudeIsMinus
		{	// XMagnitudeIsMinus
			get {	return m_nXMagnitudeIsMinus;	}
			set {	 m_nXMagnitudeIsMinus = value;	}
		}	// XMagnitudeIsMinus

		public int YOffset
		{	// YOffset
			get {	return m_iYOffset;	}
			set {	 m_iYOffset = value;	}
		}	// YOffset

		public int YMagnitude
		{	// YMagnitude
			get {	return m_iYMagnitude;	}
			set {	 m_iYMagnitude = value;	}
		}	// YMagnitude

		public bool YMagnitudeIsMinus
		{	// YMagnitudeIsMinus
			get {	return m_nYMagnitudeIsMinus;	}
			set {	 m_nYMagnitudeIsMinus = value;	}
		}	// YMagnitudeIsMinus

		public string XFilespec
		{	// XFilespec
			get { return m_zXFilespec; }
			set { m_zXFilespec = value; }
		}	// XFilespec

		public string YFilespec
		{	// YFilespec
			get { return m_zYFilespec; }
			set { m_zYFilespec = value; }
		}	// YFilespec

		public int XNoisemapSeed
		{	// XNoisemapSeed
			get { return m_iXNoisemapSeed; }
			set { m_iXNoisemapSeed = value; }
		}	// XNoisemapSeed

		public int XNoisemapSize
		{	// XNoisemapSize
			get { return m_iXNoisemapSize; }
			set { m_iXNoisemapSize = value; }
		}	// XNoisemapSize

		public int XNoisemapLayout
		{	// XNoisemapLayout
			get { return m_iXNoisemapLayout; }
			set { m_iXNoisemapLayout = value; }
		}	// XNoisemapLayout

		public int XNoisemapDensity
		{	// XNoisemapDensity
			get { return m_iXNoisemapDensity; }
			set { m_iXNoisemapDensity = value; }
		}	// XNoisemapDensity

		public int YNoisemapSeed
		{	// YNoisemapSeed
			get { return m_iYNoisemapSeed; }
			set { m_iYNoisemapSeed = value; }
		}	// YNoisemapSeed

		public int YNoisemapSize
		{	// YNoisemapSize
			get { return m_iYNoisemapSize; }
			set { m_iYNoisemapSize = value; }
		}	// YNoisemapSize

		public int YNoisemapLayout
		{	// YNoisemapLayout
			get { return m_iYNoisemapLayout; }
			set { m_iYNoisemapLayout = value; }
		}	// YNoisemapLayout

		public int YNoisemapDensity
		{	// YNoisemapDensity
			get { return m_iYNoisemapDensity; }
			set { m_iYNoisemapDensity = value; }
		}	// YNoisemapDensity

		public int XTerrainStackIndex
		{	// XTerrainStackIndex
			get { return m_iXTerrainStackIndex; }
			set { m_iXTerrainStackIndex = value; }
		}	// XTerrainStackIndex

		public long XTerrainStackIndexGUID
		{	// XTerrainStackIndexGUID
			get { return m_lXTerrainStackIndexGUID; }
			set { m_lXTerrainStackIndexGUID = value; }
		}	// XTerrainStackIndexGUID

		public int YTerrainStackIndex
		{	// YTerrainStackIndex
			get { return m_iYTerrainStackIndex; }
			set { m_iYTerrainStackIndex = value; }
		}	// YTerrainStackIndex

		public long YTerrainStackIndexGUID
		{	// YTerrainStackIndexGUID
			get { return m_lYTerrainStackIndexGUID; }
			set { m_lYTerrainStackIndexGUID = value; }
		}	// YTerrainStackIndexGUID

		/// <summary>
		/// Returns the field itself, so callers see the same map that CreateDisplaceSource fills
		/// and Execute reads.
		/// </summary>
		public Datamap DatamapDisplacementX
		{	// DatamapDisplacementX
			get { return m_cDatamapDisplacementX; }
		}	// DatamapDisplacementX

		public Datamap DatamapDisplacementY
		{	// DatamapDisplacementY
			get { return m_cDatamapDisplacementY; }
		}	// DatamapDisplacementY

		/// <summary>
		/// Restores the Feedback source with zero offsets and magnitudes. Noisemap size and density
		/// start at 200, inside the ranges ValidateProperties enforces, and stack references start
		/// at zero.
		/// </summary>
		public override void Default()
		{	// Default
			m_swStopwatch.Reset();

			m_eDisplaceSource               = Displace.EDisplaceSource.Feedback;

			m_iXOffset                     = 0;
			m_iXMagnitude                  = 0;
			m_nXMagnitudeIsMinus           = false;
			m_iYOffset                     = 0;
			m_iYMagnitude                  = 0;
			m_nYMagnitudeIsMinus           = false;
			m_zXFilespec							= null;
			m_zYFilespec							= null;
			m_iXNoisemapSeed               = 0;
			m_iXNoisemapSize               = 200;
			m_iXNoisemapLayout             = 0;
			m_iXNoisemapDensity            = 200;
			m_iYNoisemapSeed               = 0;
			m_iYNoisemapSize               = 200;
			m_iYNoisemapLayout             = 0;
			m_iYNoisemapDensity            = 200;
			m_iXTerrainStackIndex           = 0;
			m_lXTerrainStackIndexGUID       = 0;
			m_iYTerrainStackIndex           = 0;
			m_lYTerrainStackIndexGUID       = 0;
		}	// Default

		/// <summary>
		/// Clamps settings before the dialog opens so it shows valid values. When editing is
		/// skipped it reports success without a dialog. Otherwise it returns true only when the
		/// dialog closes with OK.
		/// </summary>
		public override bool Edit(xUCViewportControl cViewportControl)
		{	// Edit
			ValidateProperties();

			if (m_nDoSkipEdit == true)
			{	// Skip edit
				return true;
			}

			// The dialog receives this device and the viewport control, and works on the device
			// directly through them.
			using (Devices.Modifiers.xformModifierDisplace cEdit = new Devices.Modifiers.xformModifierDisplace())
			{	// Edit
				cEdit.dlgDisplaceDevice         = this;
				cEdit.dlgEditorViewportControl  = cViewportControl;

				if (cEdit.ShowDialog() == DialogResult.OK)
				{	// OK
					return true;
				}	// OK
			}	// Edit

			return false;
		}	// Edit

		/// <summary>
		/// Builds the displacement maps from the device's own datamap and returns true whatever
		/// CreateDisplaceSource reports.
		/// </summary>
		public override bool Prepare()
		{	// Prepare
			CreateDisplaceSource(m_cDatamap);

			return true;
		}	// Prepare

		/// <summary>
		/// Runs the displacement on the device's own datamap with the maps built earlier. The
		/// stopwatch is reset first so it times only this run.
		/// </summary>
		public override bool Execute(BackgroundWorker cBackgroundWorker)
		{	// Execute
			m_swStopwatch.Reset();
			m_swStopwatch.Start();

			// The X and Y offset, magnitude and sign values are passed through unchanged; they
			// were clamped by the last ValidateProperties call.
			bool nResult = m_cDisplace.Execute(m_cDatamap, m_cDatamapDisplacementX, m_cDatamapDisplacementY, m_iXOffset, m_iXMagnitude, m_nXMagnitudeIsMinus,
															m_iYOffset, m_iYMagnitude, m_nYMagnitudeIsMinus, cBackgroundWorker);

			m_swStopwatch.Stop();

			return nResult;
		}	// Execute

		/// <summary>
		/// Same as the other overload, but displaces a datamap supplied by the caller while still
		/// using the displacement maps already built.
		/// </summary>
		public override bool Execute(Datamap cDatamap, BackgroundWorker cBackgroundWorker)
		{	// Execute
			m_swStopwatch.Reset();
			m_swStopwatch.Start();

			bool nResult = m_cDisplace.Execute(cDatamap, m_cDatamapDisplacementX, m_cDatamapDisplacementY, m_iXOffset, m_iXMagnitude, m_nXMagnitudeIsMinus,
															m_iYOffset, m_iYMagnitude, m_nYMagnitudeIsMinus, cBackgroundWorker);

			m_swStopwatch.Stop();

			return nResult;
		}	// Execute

		/// <summary>
		/// Reads fields in exactly the order WriteBlock writes them. A bad block size, name or
		/// version logs a debug event and returns with the current settings untouched. A bad end
		/// field only logs, so values already read are kept.
		/// </summary>
		public override void ReadBlock(BinaryReader binaryReader)
		{	// ReadBlock
			if (QUAMERA.HMES.FileFormats.Hmes.Common.ReadDataBlockStartFields(binaryReader, FILE_BLOCK_SIZE) == false)
			{	// Invalid
				DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockSize);
				return;
			}	// Invalid

			if (QUAMERA.HMES.FileFormats.Hmes.Common.ReadDataBlockNameVersionFields(binaryReader, FILE_BLOCK_NAME, FILE_BLOCK_VERSION) == false)
			{	// Invalid
				DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockVersion);
				return;
			}	// Invalid

			// Name and comment use the fixed widths shared with WriteBlock.
			m_zDeviceName                  = Binary.ReadString(binaryReader, DEVICE_NAME_LENGTH);
			m_zDeviceComment               = Binary.ReadString(binaryReader, DEVICE_COMMENT_LENGTH);

			// The integer is cast to the enum without a range check; ValidateProperties at the end
			// pulls an out-of-range value back into the enum range.
			m_eDisplaceSource              = (Displace.EDisplaceSource)binaryReader.ReadInt32();

			m_iXOffset                    = binaryReader.ReadInt32();
			m_iXMagnitude                 = binaryReader.ReadInt32();
			m_nXMagnitudeIsMinus          = Binary.ReadBool(binaryReader);
			m_iYOffset                    = binaryReader.ReadInt32();
			m_iYMagnitude                 = binaryReader.ReadInt32();
			m_nYMagnitudeIsMinus          = Binary.ReadBool(binaryReader);
			m_zXFilespec						= Binary.ReadString(binaryReader, 256);
			m_zYFilespec						= Binary.ReadString(binaryReader, 256);
			m_iXNoisemapSeed              = binaryReader.ReadInt32();
			m_iXNoisemapSize              = binaryReader.ReadInt32();
			m_iXNoisemapLayout            = binaryReader.ReadInt32();
			m_iXNoisemapDensity           = binaryReader.ReadInt32();
			m_iYNoisemapSeed              = binaryReader.ReadInt32();
			m_iYNoisemapSize              = binaryReader.ReadInt32();
			m_iYNoisemapLayout            = binaryReader.ReadInt32();
			m_iYNoisemapDensity           = binaryReader.ReadInt32();
			m_iXTerrainStackIndex          = binaryReader.ReadInt32();
			m_lXTerrainStackIndexGUID      = binaryReader.ReadInt64();
			m_iYTerrainStackIndex          = binaryReader.ReadInt32();
			m_lYTerrainStackIndexGUID      = binaryReader.ReadInt64();

			// Padding is read and discarded so the following end-field check starts at the right
			// position.
			binaryReader.ReadBytes(FILE_BLOCK_PADDING);

			if (QUAMERA.HMES.FileFormats.Hmes.Common.ReadDataBlockEndFields(binaryReader) == false)
			{	// Failed
				DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockError);
			}	// Failed

			// Clamps everything just read, because file values are not range-checked during
			// reading.
			ValidateProperties();
		}	// ReadBlock

		/// <summary>
		/// Writes the same fields ReadBlock reads, in the same order and at the same widths,
		/// followed by padding and the end fields, to fill FILE_BLOCK_SIZE.
		/// </summary>
		public override void WriteBlock(BinaryWriter binaryWriter)
		{	// WriteBlock
			QUAMERA.HMES.FileFormats.Hmes.Common.WriteDataBlockStartFields(binaryWriter, FILE_BLOCK_SIZE);
			QUAMERA.HMES.FileFormats.Hmes.Common.WriteDataBlockNameVersionFields(binaryWriter, FILE_BLOCK_NAME, FILE_BLOCK_VERSION);

			Binary.WriteString(binaryWriter, m_zDeviceName, DEVICE_NAME_LENGTH);
			Binary.WriteString(binaryWriter, m_zDeviceComment, DEVICE_COMMENT_LENGTH);

			binaryWriter.Write((int)m_eDisplaceSource);

			binaryWriter.Write(m_iXOffset);
			binaryWriter.Write(m_iXMagnitude);
			Binary.WriteBool(binaryWriter, m_nXMagnitudeIsMinus);
			binaryWriter.Write(m_iYOffset);
			binaryWriter.Write(m_iYMagnitude);
			Binary.WriteBool(binaryWriter, m_nYMagnitudeIsMinus);
			// Filespecs are written at a fixed width of 256, matching the read in ReadBlock and
			// the truncation in ParsePropertiesString.
			Binary.WriteString(binaryWriter, m_zXFilespec, 256);
			Binary.WriteString(binaryWriter, m_zYFilespec, 256);
			binaryWriter.Write(m_iXNoisemapSeed);
			binaryWriter.Write(m_iXNoisemapSize);
			binaryWriter.Write(m_iXNoisemapLayout);
			binaryWriter.Write(m_iXNoisemapDensity);
			binaryWriter.Write(m_iYNoisemapSeed);
			binaryWriter.Write(m_iYNoisemapSize);
			binaryWriter.Write(m_iYNoisemapLayout);
			binaryWriter.Write(m_iYNoisemapDensity);
			binaryWriter.Write(m_iXTerrainStackIndex);
			binaryWriter.Write(m_lXTerrainStackIndexGUID);			
			binaryWriter.Write(m_iYTerrainStackIndex);
			binaryWriter.Write(m_lYTerrainStackIndexGUID);

			Binary.WritePadding(binaryWriter, FILE_BLOCK_PADDING);

			QUAMERA.HMES.FileFormats.Hmes.Common.WriteDataBlockEndFields(binaryWriter);
		}	// WriteBlock

		/// <summary>
		/// Recomputes the X stack index from its stored GUID. When the lookup returns 0, the GUID
		/// is also cleared to 0.
		/// </summary>
		public override void FixupTerrainStackIndexes()
		{	// FixupTerrainStackIndexes
			m_iXTerrainStackIndex = Stack.GetStackItemGUIDIndex(m_lXTerrainStackIndexGUID);
			if (m_iXTerrainStackIndex == 0)
			{	// Zero
				m_lXTerrainStackIndexGUID = 0;
			}	// Zero

		}	// FixupTerrainStackIndexes

		/// <summary>
		/// Takes the source's Colorset and Datamap values and its settings. Device name, comment
		/// and the displacement maps are not copied, and no validation is run afterwards.
		/// </summary>
		public void Copy(DisplaceDevice cSource)
		{	// Copy
			m_cColorset                 = cSource.Colorset;
			m_cDatamap                  = cSource.Datamap;

			m_eDisplaceSource          = cSource.m_eDisplaceSource;

			m_iXOffset                 = cSource.XOffset;
			m_iXMagnitude              = cSource.XMagnitude;
			m_nXMagnitudeIsMinus       = cSource.XMagnitudeIsMinus;
			m_iYOffset                 = cSource.YOffset;
			m_iYMagnitude              = cSource.YMagnitude;
			m_nYMagnitudeIsMinus       = cSource.YMagnitudeIsMinus;
			m_zXFilespec					 = cSource.XFilespec;
			m_zYFilespec					 = cSource.YFilespec;
			m_iXNoisemapSeed           = cSource.XNoisemapSeed;
			m_iXNoisemapSize           = cSource.XNoisemapSize;
			m_iXNoisemapLayout         = cSource.XNoisemapLayout;
			m_iXNoisemapDensity        = cSource.XNoisemapDensity;
			m_iYNoisemapSeed           = cSource.YNoisemapSeed;
			m_iYNoisemapSize           = cSource.YNoisemapSize;
			m_iYNoisemapLayout         = cSource.YNoisemapLayout;
			m_iYNoisemapDensity        = cSource.YNoisemapDensity;
			m_iXTerrainStackIndex       = cSource.XTerrainStackIndex;
			m_lXTerrainStackIndexGUID   = cSource.XTerrainStackIndexGUID;

			m_iYTerrainStackIndex       = cSource.YTerrainStackIndex;
			m_lYTerrainStackIndexGUID   = cSource.YTerrainStackIndexGUID;
		}	// Copy

		/// <summary>
		/// Sets only the source, offsets, magnitudes and signs, then clamps them. For example, an X
		/// offset of 700 on a 512-wide datamap becomes 511.
		/// </summary>
		public void SetProperties(Displace.EDisplaceSource eDisplaceSource,
										int iXOffset, int iXMagnitude, bool nXMagnitudeIsMinus,
										int iYOffset, int iYMagnitude, bool nYMagnitudeIsMinus
										)
		{	// SetProperties
			m_eDisplaceSource           = eDisplaceSource;

			m_iXOffset                 = iXOffset;
			m_iXMagnitude              = iXMagnitude;
			m_nXMagnitudeIsMinus       = nXMagnitudeIsMinus;
			m_iYOffset                 = iYOffset;
			m_iYMagnitude              = iYMagnitude;
			m_nYMagnitudeIsMinus       = nYMagnitudeIsMinus;

			ValidateProperties();
		}	// SetProperties

		/// <summary>
		/// Rebuilds both displacement maps at the size of cDatamap from the current source. It
		/// returns false when a file load or an allocation fails, and true otherwise, including
		/// when a filespec is empty and that map is simply left released.
		/// </summary>
		public bool CreateDisplaceSource(Datamap cDatamap)
		{	// CreateDisplaceSource
			// Target size is taken before any work, because each branch resamples or allocates its
			// maps to this width and length.
			int iWidth  = cDatamap.Width;
			int iLength = cDatamap.Length;

			// Both maps are released first, so a branch that fills only one map, or returns early,
			// leaves the other map empty rather than stale.
			m_cDatamapDisplacementX.Release();
			m_cDatamapDisplacementY.Release();

			switch (m_eDisplaceSource)
			{	// Switch on Data Source
				// The terrain displaces itself: each map is a normalized copy of the input,
				// mirrored on one axis and inverted, so X and Y get different patterns from the
				// same data.
				case Displace.EDisplaceSource.Feedback:			
				{	// Feedback
					m_cDatamapDisplacementX.Clone(cDatamap);
					m_cDatamapDisplacementX.Normalize();

               // Flipping before the inversion mirrors the map horizontally for X, while Y below
               // is mirrored vertically.
               m_modifierFlipHorizontal.Execute(m_cDatamapDisplacementX);      
               m_cDatamapDisplacementX.Invert();

					m_cDatamapDisplacementY.Clone(cDatamap);
					m_cDatamapDisplacementY.Normalize();

               m_modifierFlipVertical.Execute(m_cDatamapDisplacementY);
               m_cDatamapDisplacementY.Invert();
				}	// Feedback
				break;

				// Each channel is loaded only when its filespec is set. Loaded maps are resampled
				// to the terrain size at Best quality, so a file of any size lines up cell for
				// cell with the terrain.
				case Displace.EDisplaceSource.ExternalFile:
				{	// ExternalFile
					// An empty filespec skips the channel, leaving that map released from the
					// earlier call.
					if (string.IsNullOrEmpty(m_zXFilespec) == false)
					{	// Valid
						// A failed load stops the whole build; when X fails, Y is not attempted.
						if (QUAMERA.HMES.FileFormats.Common.HeightmapLoad(m_zXFilespec, m_cDatamapDisplacementX) == false)
						{	// Failed
							return false;
						}	// Failed

						m_modifierResample.Execute(m_cDatamapDisplacementX, iWidth, iLength, Resample.EQuality.Best);
					}	// Valid

					if (string.IsNullOrEmpty(m_zYFilespec) == false)
					{	// Valid
						if (QUAMERA.HMES.FileFormats.Common.HeightmapLoad(m_zYFilespec, m_cDatamapDisplacementY) == false)
						{	// Failed
							return false;
						}	// Failed

						m_modifierResample.Execute(m_cDatamapDisplacementY, iWidth, iLength, Resample.EQuality.Best);
					}	// Valid
				}	// ExternalFile
				break;

				// Each map is allocated at terrain size and then filled by its own Perlin
				// generator, so the X and Y channels can use different seeds, sizes, layouts and
				// densities.
				case Displace.EDisplaceSource.Noisemap:
				{	// Noisemap
					if (m_cDatamapDisplacementX.Allocate(iWidth, iLength) == false)
					{	// Failed
						return false;
					}	// Failed

					// Resetting to defaults first stops values from an earlier run leaking into
					// settings not assigned below.
					m_noisemapPerlinX.Default();
					m_noisemapPerlinX.NoiseGenerator.Seed			= m_iXNoisemapSeed;
					m_noisemapPerlinX.NoiseGenerator.Size			= m_iXNoisemapSize;
					m_noisemapPerlinX.Layout                     = m_iXNoisemapLayout;
					// Detail, roughness, shape, gain and offset are fixed here; only seed, size,
					// layout and density come from the device settings.
					m_noisemapPerlinX.NoiseGenerator.Detail		= 10;
					m_noisemapPerlinX.NoiseGenerator.Roughness	= 50;
					m_noisemapPerlinX.NoiseGenerator.Shape			= 1; // Round
					m_noisemapPerlinX.NoiseGenerator.Density		= m_iXNoisemapDensity;
					m_noisemapPerlinX.OutputGain						= 50;
					// An output offset of 500 with a gain of 50 keeps the noise centred, as the
					// inline comment marks.
					m_noisemapPerlinX.OutputOffset					= 500; // Center

					m_noisemapPerlinX.Generate(m_cDatamapDisplacementX);

					if (m_cDatamapDisplacementY.Allocate(iWidth, iLength) == false)
					{	// Failed
						return false;
					}	// Failed

					m_noisemapPerlinY.Default();
					m_noisemapPerlinY.NoiseGenerator.Seed			= m_iYNoisemapSeed;
					m_noisemapPerlinY.NoiseGenerator.Size			= m_iYNoisemapSize;
					m_noisemapPerlinY.Layout                     = m_iYNoisemapLayout;
					m_noisemapPerlinY.NoiseGenerator.Detail		= 10;
					m_noisemapPerlinY.NoiseGenerator.Roughness	= 50;
					m_noisemapPerlinY.NoiseGenerator.Shape			= 1; // Round
					m_noisemapPerlinY.NoiseGenerator.Density		= m_iYNoisemapDensity;
					m_noisemapPerlinY.OutputGain						= 50;
					m_noisemapPerlinY.OutputOffset					= 500; // Center

					m_noisemapPerlinY.Generate(m_cDatamapDisplacementY);
				}	// Noisemap
				break;

				// Both maps are cloned from the stack item at m_iXTerrainStackIndex and resampled
				// at Best quality to the terrain size.
				case Displace.EDisplaceSource.TerrainStack:
				{	// TerrainStack
					m_cDatamapDisplacementX.Clone(Stack.Items[m_iXTerrainStackIndex].Datamap);
					m_cDatamapDisplacementY.Clone(Stack.Items[m_iXTerrainStackIndex].Datamap);

					m_modifierResample.Execute(m_cDatamapDisplacementX, iWidth, iLength, Resample.EQuality.Best);
					m_modifierResample.Execute(m_cDatamapDisplacementY, iWidth, iLength, Resample.EQuality.Best);
				}	// TerrainStack
				break;
			}	// Switch on Data Source
	

			return true;
		}	// CreateDisplaceSource

		/// <summary>
		/// Editor refresh of the X map when its file changes, acting only for the ExternalFile
		/// source. An empty filespec releases the map. A failed load returns silently with whatever
		/// HeightmapLoad left in the map. A successful load is resampled with Fast quality.
		/// </summary>
		public void UpdateDisplaceXFilespec(int iWidth, int iLength)
		{	// UpdateDisplaceXFilespec
		   if (m_eDisplaceSource == Displace.EDisplaceSource.ExternalFile)
			{	// External file
				if (string.IsNullOrEmpty(m_zXFilespec) == true)
				{	// No file selected
					m_cDatamapDisplacementX.Release();
					return;
				}	// No file selected

				if (QUAMERA.HMES.FileFormats.Common.HeightmapLoad(m_zXFilespec, m_cDatamapDisplacementX) == false)
				{	// Load failed
					return;
				}	// Load failed

				m_modifierResample.Execute(m_cDatamapDisplacementX, iWidth, iLength, Resample.EQuality.Fast);
			}	// External file
		}	// UpdateDisplaceXFilespec

		/// <summary>
		/// Editor refresh of the Y map, acting only for the ExternalFile source. An empty filespec
		/// releases the map and a failed load returns silently. A successful load is resampled with
		/// Best quality.
		/// </summary>
		public void UpdateDisplaceYFilespec(int iWidth, int iLength)
		{	// UpdateDisplaceYFilespec
		   if (m_eDisplaceSource == Displace.EDisplaceSource.ExternalFile)
			{	// External file
				if (string.IsNullOrEmpty(m_zYFilespec) == true)
				{	// No file selected
					m_cDatamapDisplacementY.Release();
					return;
				}	// No file selected

				if (QUAMERA.HMES.FileFormats.Common.HeightmapLoad(m_zYFilespec, m_cDatamapDisplacementY) == false)
				{	// Load failed
					return;
				}	// Load failed

				m_modifierResample.Execute(m_cDatamapDisplacementY, iWidth, iLength, Resample.EQuality.Best);
			}	// External file
		}	// UpdateDisplaceYFilespec

		/// <summary>
		/// Regenerates the X noise map in place when the source is Noisemap. No Allocate or Default
		/// call is made, so the map is filled at its current size and Perlin settings not assigned
		/// here keep their previous values.
		/// </summary>
		public void UpdateDisplaceXNoisemap()
		{	// UpdateDisplaceXNoisemap
			if (m_eDisplaceSource == Displace.EDisplaceSource.Noisemap)
			{	// Noisemap
		      m_noisemapPerlinX.NoiseGenerator.Seed			= m_iXNoisemapSeed;
				m_noisemapPerlinX.NoiseGenerator.Size			= m_iXNoisemapSize;
				m_noisemapPerlinX.Layout                     = m_iXNoisemapLayout;
				m_noisemapPerlinX.NoiseGenerator.Detail		= 10;
				m_noisemapPerlinX.NoiseGenerator.Roughness	= 50;
				m_noisemapPerlinX.NoiseGenerator.Shape			= 1; // Round
				m_noisemapPerlinX.NoiseGenerator.Density		= m_iXNoisemapDensity;
				m_noisemapPerlinX.OutputGain						= 50;
				m_noisemapPerlinX.OutputOffset					= 500; // Center

				m_noisemapPerlinX.Generate(m_cDatamapDisplacementX);
			}	// Noisemap
		}	// UpdateDisplaceXNoisemap

		/// <summary>
		/// Y counterpart of UpdateDisplaceXNoisemap, filling the Y map at its current size without
		/// resetting the generator.
		/// </summary>
		public void UpdateDisplaceYNoisemap()
		{	// UpdateDisplaceYNoisemap
			if (m_eDisplaceSource == Displace.EDisplaceSource.Noisemap)
			{	// Noisemap
		      m_noisemapPerlinY.NoiseGenerator.Seed			= m_iYNoisemapSeed;
				m_noisemapPerlinY.NoiseGenerator.Size			= m_iYNoisemapSize;
				m_noisemapPerlinY.Layout                     = m_iYNoisemapLayout;
				m_noisemapPerlinY.NoiseGenerator.Detail		= 10;
				m_noisemapPerlinY.NoiseGenerator.Roughness	= 50;
				m_noisemapPerlinY.NoiseGenerator.Shape			= 1; // Round
				m_noisemapPerlinY.NoiseGenerator.Density		= m_iYNoisemapDensity;
				m_noisemapPerlinY.OutputGain						= 50;
				m_noisemapPerlinY.OutputOffset					= 500; // Center

				m_noisemapPerlinY.Generate(m_cDatamapDisplacementY);
			}	// Noisemap
		}	// UpdateDisplaceYNoisemap

      #region Overrides

      /// <summary>
      /// Builds the comma-separated form read back by ParsePropertiesString: 5 header items
      /// followed by the 21 device items in a fixed order. Commas inside the name and comment
      /// become ';', and commas inside filespecs become '|', so splitting gives exactly 26 items.
      /// Any exception yields an empty string.
      /// </summary>
      protected override string CreatePropertiesString()
      {   // CreatePropertiesString
         try
         {   // Try
            StringBuilder tProperties = new StringBuilder();

            tProperties.Append(m_eDeviceIdentifier.ToIntToString());
            tProperties.Append(",");
            tProperties.Append(m_eDeviceGroup.ToIntToString());
            tProperties.Append(",");
            tProperties.Append(m_zDeviceTitle);
            tProperties.Append(",");
            // A null name appends nothing, which leaves an empty item and keeps the item count
            // unchanged.
            tProperties.Append(m_zDeviceName?.Replace(',', ';'));
            tProperties.Append(",");
            tProperties.Append(m_zDeviceComment?.Replace(',', ';'));
            tProperties.Append(",");

            tProperties.Append(m_eDisplaceSource.ToIntToString());

            tProperties.Append(",");
            tProperties.Append(Convert.ToString(m_iXOffset));
            tProperties.Append(",");
            tProperties.Append(Convert.ToString(m_iXMagnitude));
            tProperties.Append(",");
            // Convert.ToString gives "True" or "False", which bool.TryParse in the parser accepts.
            tProperties.Append(Convert.ToString(m_nXMagnitudeIsMinus));
            tProperties.Append(",");
            tProperties.Append(Convert.ToString(m_iYOffset));
            tProperties.Append(",");
            tProperties.Append(Convert.ToString(m_iYMagnitude));
            tProperties.Append(",");
            tProperties.Append(Convert.ToString(m_nYMagnitudeIsMinus));
            tProperties.Append(",");
            // The '|' substitution is undone in ParsePropertiesString, so paths with commas
            // survive the round trip.
            tProperties.Append(m_zXFilespec?.Replace(',', '|'));
            tProperties.Append(",");
            tProperties.Append(m_zYFilespec?.Replace(',', '|'));
            tProperties.Append(",");
            tProperties.Append(Convert.ToString(m_iXNoisemapSeed));
            tProperties.Append(",");
            tProperties.Append(Convert.ToString(m_iXNoisemapSize));
            tProperties.Append(",");
            tProperties.Append(Convert.ToString(m_iXNoisemapLayout));
            tProperties.Append(",");
            tProperties.Append(Convert.ToString(m_iXNoisemapDensity));
            tProperties.Append(",");
            tProperties.Append(Convert.ToString(m_iYNoisemapSeed));
            tProperties.Append(",");
            tProperties.Append(Convert.ToString(m_iYNoisemapSize));
            tProperties.Append(",");
            tProperties.Append(Convert.ToString(m_iYNoisemapLayout));
            tProperties.Append(",");
            tProperties.Append(Convert.ToString(m_iYNoisemapDensity));
            tProperties.Append(",");
            tProperties.Append(Convert.ToString(m_iXTerrainStackIndex));
            tProperties.Append(",");
            tProperties.Append(Convert.ToString(m_lXTerrainStackIndexGUID));
            tProperties.Append(",");
            tProperties.Append(Convert.ToString(m_iYTerrainStackIndex));
            tProperties.Append(",");
            tProperties.Append(Convert.ToString(m_lYTerrainStackIndexGUID));

            return tProperties.ToString();
         }   // Try

         catch
         {   // Catch
            return string.Empty;
         }   // Catch
      }   // CreatePropertiesString

      /// <summary>
      /// Parses the string written by CreatePropertiesString. The item count, device identifier,
      /// group and title must all match this device. Every failure, including a null string, which
      /// throws in Split, lands in the catch, which restores Default settings and returns false,
      /// discarding any fields already assigned.
      /// </summary>
      protected override bool ParsePropertiesString(string zProperties)
      {  // ParsePropertiesString
         try
         {  // Try
            int iIndex = 0;

            // A comma in a filespec is written as '|', so splitting on commas keeps the item count
            // that the length check below expects.
            string[] tProperties = zProperties.Split(',');

            // 26 items are expected: the 5 header items (identifier, group, title, name, comment)
            // plus the 21 device items.
            if (tProperties.Length != PROPERTIES_COUNT + 5)
            {   // Invalid length
               throw new FormatException();
            }   // Invalid length

            if (tProperties[iIndex++].ParseIntString(out EBlockIdentifier eBlockIdentifier) == false)
            {  // Invalid value
               throw new FormatException();
            }  // Invalid value

            if (eBlockIdentifier != m_eDeviceIdentifier)
            {  // Invalid value
               throw new FormatException();
            }  // Invalid value

            if (tProperties[iIndex++].ParseIntString(out EDeviceGroup eDeviceGroup) == false)
            {  // Invalid value
               throw new FormatException();
            }  // Invalid value

            if (eDeviceGroup != m_eDeviceGroup)
            {  // Invalid value
               throw new FormatException();
            }  // Invalid value

            if (string.Equals(tProperties[iIndex++], m_zDeviceTitle) == false)
            {  // Invalid value
               throw new FormatException();
            }  // Invalid value

            // Name and comment are truncated to their binary widths; the ';' that replaced commas
            // is not turned back into ','.
            m_zDeviceName     = tProperties[iIndex++].Left(DEVICE_NAME_LENGTH);
            m_zDeviceComment = tProperties[iIndex++].Left(DEVICE_COMMENT_LENGTH);

            {  // Displace
               // The source must parse to a value, but its range is only enforced by
               // ValidateProperties at the end.
               if (tProperties[iIndex++].ParseIntString(out Displace.EDisplaceSource eDisplaceSource) == true)
               {  // Valid
                  m_eDisplaceSource = eDisplaceSource;
               }  // Valid
               else
               {  // Invalid
                  throw new FormatException();
               }  // Invalid
               
               if (int.TryParse(tProperties[iIndex++], out int iXOffset) == true)
               {  // Valid
                  m_iXOffset = iXOffset;
               }  // Valid
               else
               {  // Invalid
                  throw new FormatException();
               }  // Invalid

               if (int.TryParse(tProperties[iIndex++], out int iXMagnitude) == true)
               {  // Valid
                  m_iXMagnitude = iXMagnitude;
               }  // Valid
               else
               {  // Invalid
                  throw new FormatException();
               }  // Invalid

               if (bool.TryParse(tProperties[iIndex++], out bool nIsMinus) == true)
               {  // Valid
                  m_nXMagnitudeIsMinus = nIsMinus;
               }  // Valid
               else
               {  // Invalid
                  throw new FormatException();
               }  // Invalid

               if (int.TryParse(tProperties[iIndex++], out int iYOffset) == true)
               {  // Valid
                  m_iYOffset = iYOffset;
               }  // Valid
               else
               {  // Invalid
                  throw new FormatException();
               }  // Invalid

               if (int.TryParse(tProperties[iIndex++], out int iYMagnitude) == true)
               {  // Valid
                  m_iYMagnitude = iYMagnitude;
               }  // Valid
               else
               {  // Invalid
                  throw new FormatException();
               }  // Invalid

               if (bool.TryParse(tProperties[iIndex++], out nIsMinus) == true)
               {  // Valid
                  m_nYMagnitudeIsMinus = nIsMinus;
               }  // Valid
               else
               {  // Invalid
                  throw new FormatException();
               }  // Invalid

               // Restores commas from '|' and truncates to 256 characters, matching the width the
               // binary block stores.
               m_zXFilespec = tProperties[iIndex++].Replace('|', ',').Left(256);
               m_zYFilespec = tProperties[iIndex++].Replace('|', ',').Left(256);

               // The offset and magnitude locals are reused as scratch for the following noisemap
               // and stack values; each parsed value goes only to the field assigned in its own
               // branch.
               if (int.TryParse(tProperties[iIndex++], out iXOffset) == true)
               {  // Valid
                  m_iXNoisemapSeed = iXOffset;
               }  // Valid
               else
               {  // Invalid
                  throw new FormatException();
               }  // Invalid

               if (int.TryParse(tProperties[iIndex++], out iXOffset) == true)
               {  // Valid
                  m_iXNoisemapSize = iXOffset;
               }  // Valid
               else
               {  // Invalid
                  throw new FormatException();
               }  // Invalid

               if (int.TryParse(tProperties[iIndex++], out iXOffset) == true)
               {  // Valid
                  m_iXNoisemapLayout = iXOffset;
               }  // Valid
               else
               {  // Invalid
                  throw new FormatException();
               }  // Invalid

               if (int.TryParse(tProperties[iIndex++], out iXOffset) == true)
               {  // Valid
                  m_iXNoisemapDensity = iXOffset;
               }  // Valid
               else
               {  // Invalid
                  throw new FormatException();
               }  // Invalid

               if (int.TryParse(tProperties[iIndex++], out iYOffset) == true)
               {  // Valid
                  m_iYNoisemapSeed = iYOffset;
               }  // Valid
               else
               {  // Invalid
                  throw new FormatException();
               }  // Invalid

               if (int.TryParse(tProperties[iIndex++], out iYOffset) == true)
               {  // Valid
                  m_iYNoisemapSize = iYOffset;
               }  // Valid
               else
               {  // Invalid
                  throw new FormatException();
               }  // Invalid

               if (int.TryParse(tProperties[iIndex++], out iYOffset) == true)
               {  // Valid
                  m_iYNoisemapLayout = iYOffset;
               }  // Valid
               else
               {  // Invalid
                  throw new FormatException();
               }  // Invalid

               if (int.TryParse(tProperties[iIndex++], out iYOffset) == true)
               {  // Valid
                  m_iYNoisemapDensity = iYOffset;
               }  // Valid
               else
               {  // Invalid
                  throw new FormatException();
               }  // Invalid

               if (int.TryParse(tProperties[iIndex++], out iXMagnitude) == true)
               {  // Valid
                  m_iXTerrainStackIndex = iXMagnitude;
               }  // Valid
               else
               {  // Invalid
                  throw new FormatException();
               }  // Invalid

               // GUIDs are parsed as long to match the 64-bit fields written by WriteBlock.
               if (long.TryParse(tProperties[iIndex++], out long lGUID) == true)
               {  // Valid
                  m_lXTerrainStackIndexGUID = lGUID;
               }  // Valid
               else
               {  // Invalid
                  throw new FormatException();
               }  // Invalid

               if (int.TryParse(tProperties[iIndex++], out iXMagnitude) == true)
               {  // Valid
                  m_iYTerrainStackIndex = iXMagnitude;
               }  // Valid
               else
               {  // Invalid
                  throw new FormatException();
               }  // Invalid

               if (long.TryParse(tProperties[iIndex++], out lGUID) == true)
               {  // Valid
                  m_lYTerrainStackIndexGUID = lGUID;
               }  // Valid
               else
               {  // Invalid
                  throw new FormatException();
               }  // Invalid
            }  // Displace

            // Parsing checks format only, so ranges are enforced here before reporting success.
            ValidateProperties();
            return true;
         }  // Try

         catch
         {  // Catch
            Default();
            return false;
         }  // Catch
      }  // ParsePropertiesString

      /// <summary>
      /// Clamps every setting into its allowed range and is called after editing, setting, reading
      /// and parsing. Offset limits depend on the current datamap, so the same offset can be kept
      /// or cut depending on the terrain loaded at the time.
      /// </summary>
      protected override void ValidateProperties()
      {  // ValidateProperties
         // The two checks depend on the enum order, with Feedback lowest and TerrainStack highest.
         if (m_eDisplaceSource < Displace.EDisplaceSource.Feedback)
         {   // Error checking
            m_eDisplaceSource = Displace.EDisplaceSource.Feedback;
         }   // Error checking

			if (m_eDisplaceSource > Displace.EDisplaceSource.TerrainStack)
			{	// Error checking
			   m_eDisplaceSource = Displace.EDisplaceSource.TerrainStack;
			}	// Error checking

			// With no terrain loaded there is no size to limit against, so both offsets are forced
			// to 0.
			if (Datamap.IsNullOrEmpty(m_cDatamap) == true)
			{	// Null or empty datamap
				m_iXOffset     = Numberx.Clamp(m_iXOffset, 0, 0);
				m_iXMagnitude  = Numberx.Clamp(m_iXMagnitude, 0, 2000000);

				m_iYOffset     = Numberx.Clamp(m_iYOffset, 0, 0);
				m_iYMagnitude  = Numberx.Clamp(m_iYMagnitude, 0, 2000000);
			}	// Null or empty datamap
			else
			{	// Valid datamap
				// Offsets may reach one cell short of the map size in either direction; for a
				// 1024-wide map, an X offset of -1500 becomes -1023 and 1500 becomes 1023.
				m_iXOffset     = Numberx.Clamp(m_iXOffset, -(m_cDatamap.Width-1), m_cDatamap.Width-1);
				// Magnitudes are limited to 0..2000000 in both branches; direction is carried by
				// the separate sign flags.
				m_iXMagnitude  = Numberx.Clamp(m_iXMagnitude, 0, 2000000);

				m_iYOffset     = Numberx.Clamp(m_iYOffset, -(m_cDatamap.Length-1), m_cDatamap.Length-1);
				m_iYMagnitude  = Numberx.Clamp(m_iYMagnitude, 0, 2000000);
			}	// Valid datamap

			// Seeds are kept non-negative, so a negative seed from a file or string becomes 0.
			m_iXNoisemapSeed     = Numberx.Clamp(m_iXNoisemapSeed, 0, Int32.MaxValue);
			m_iXNoisemapSize     = Numberx.Clamp(m_iXNoisemapSize, 5, 10000);
			m_iXNoisemapLayout   = Numberx.Clamp(m_iXNoisemapLayout, 0, 1000);
			m_iXNoisemapDensity  = Numberx.Clamp(m_iXNoisemapDensity, 100, 400);

			m_iYNoisemapSeed     = Numberx.Clamp(m_iYNoisemapSeed, 0, Int32.MaxValue);
			m_iYNoisemapSize     = Numberx.Clamp(m_iYNoisemapSize, 5, 10000);
			m_iYNoisemapLayout   = Numberx.Clamp(m_iYNoisemapLayout, 0, 1000);
			m_iYNoisemapDensity  = Numberx.Clamp(m_iYNoisemapDensity, 100, 400);

			// Stack indexes are limited to 0..998, and the GUIDs below are pulled into the
			// GUID_MINIMUM..GUID_MAXIMUM range.
			m_iXTerrainStackIndex      = Numberx.Clamp(m_iXTerrainStackIndex, 0, 998);
			if (m_lXTerrainStackIndexGUID < GUID.GUID_MINIMUM)
			{	// Invalid
				m_lXTerrainStackIndexGUID = GUID.GUID_MINIMUM;
			}	// Invalid

			if (m_lXTerrainStackIndexGUID > GUID.GUID_MAXIMUM)
			{	// Invalid
				m_lXTerrainStackIndexGUID = GUID.GUID_MAXIMUM;
			}	// Invalid

			m_iYTerrainStackIndex      = Numberx.Clamp(m_iYTerrainStackIndex, 0, 998);
			if (m_lYTerrainStackIndexGUID < GUID.GUID_MINIMUM)
			{	// Invalid
				m_lYTerrainStackIndexGUID = GUID.GUID_MINIMUM;
			}	// Invalid

			if (m_lYTerrainStackIndexGUID > GUID.GUID_MAXIMUM)
			{	// Invalid
				m_lYTerrainStackIndexGUID = GUID.GUID_MAXIMUM;
			}	// Invalid
		}  // ValidateProperties

      #endregion
   }	// DisplaceDevice
}	// QUAMERA.HMES.Devices.Modifiers
