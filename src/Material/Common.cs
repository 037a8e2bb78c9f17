/*
 * Holds the material settings for the current project in static fields and moves them to and from
 * a versioned binary file block named "Material". Default() resets the fields this class owns
 * before a project is loaded. ReadBlock checks the block header, reads either the v1 or the v2
 * layout, then clamps the results through ValidateProperties. WriteBlock always writes the v2
 * layout. Besides its own fields, the block carries Colorset, Colormap and AutoMaterial values,
 * and the four custom colorset lists are stored as fixed 32-slot tables by the helper pair
 * ReadCustomColorset and WriteCustomColorset.
 */
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using DevExpress.XtraEditors.Repository;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.EventLog;
using Hmes = QUAMERA.HMES.FileFormats.Hmes;
using QUAMERA.HMES.FileIO;
using QUAMERA.HMES.Properties;

namespace QUAMERA.HMES.Material
{
	internal static class Common
	{
		// ---------------------------------------------------------------------
		// ----------- Material Types ------------------------------------------
		// ---------------------------------------------------------------------

		public static string[] MaterialTypeList =
		{
			"Grayscale",
			"Colorset",
			"Layer",
			"Splatmap",
			"Texture",
			"Auto-Material"
		};

		// NOTE: Do not change the order of these members; they are direct-accessed elsewhere.

		public enum EMaterialType
		{
			/// <summary>
			/// MaterialTypeList lines up with these values by position, and the two translate
			/// tables below map them to file indices, so all three must change together.
			/// </summary>
			Grayscale = 0,
			Colorset = 1,
			Layer = 2,
			Colormap = 3,
			Texture = 4,
			AutoMaterial = 5
		}

		/// <summary>
		/// ValidateMaterialTypeEnum uses these bounds to pull out-of-range values back into the
		/// enum.
		/// </summary>
		public const EMaterialType MATERIALTYPE_MINIMUM = EMaterialType.Grayscale;
		public const EMaterialType MATERIALTYPE_MAXIMUM = EMaterialType.AutoMaterial;
		public const EMaterialType MATERIALTYPE_DEFAULT = EMaterialType.Grayscale;

		private static EMaterialType m_eMaterialType = EMaterialType.Grayscale;
		/// <summary>
		/// Maps a material type index stored in the file to an enum value; for example, file index
		/// 2 becomes 3 (Colormap) and file index 5 becomes 2 (Layer).
		/// </summary>
		private static int[] m_iaMaterialTypeReadTranslate = { 0, 1, 3, 4, 5, 2 };
		/// <summary>
		/// Inverse of the read table, used when writing; for example, Layer (2) is written as 5 and
		/// Colormap (3) as 2, and reading 5 or 2 gives back 2 or 3.
		/// </summary>
		private static int[] m_iaMaterialTypeWriteTranslate = { 0, 1, 5, 2, 3, 4 };

		public static EMaterialType MaterialType { get { return m_eMaterialType; } set { m_eMaterialType = value; } }

		// ---------------------------------------------------------------------
		// ----------- Private Detail Texture ----------------------------------
		// ---------------------------------------------------------------------

		public const float UVSCALE_DEFAULT = 1.0f;

		/// <summary>
		/// These initial values match the DEFAULT constants below, which Default() restores.
		/// </summary>
		private static bool m_nDoUseDetailTexture = true;
		private static float m_fDetailTextureUTiling = 8.0f;
		private static float m_fDetailTextureVTiling = 8.0f;

		public const bool DOUSEDETAILTEXTURE_DEFAULT = true;
		public const float DETAILTEXTURETILING_DEFAULT = 8.0f;

		public static bool DoUseDetailTexture { get { return m_nDoUseDetailTexture; } set { m_nDoUseDetailTexture = value; } }
		public static float DetailTextureUTiling { get { return m_fDetailTextureUTiling; } set { m_fDetailTextureUTiling = value; } }
		public static float DetailTextureVTiling { get { return m_fDetailTextureVTiling; } set { m_fDetailTextureVTiling = value; } }

		// ---------------------------------------------------------------------
		// ----------- Private Texture Material --------------------------------
		// ---------------------------------------------------------------------

		private static string? m_zTextureDiffuseFilespec = null;

		private static uint m_uiTextureVertexColor = 0xFFC0C0C0;

		private static float m_fTextureUTiling = 32.0f;
		private static float m_fTextureVTiling = 32.0f;

		public const uint TEXTUREVERTEXCOLOR_DEFAULT = 0xFFC0C0C0;

		public const float TEXTURETILING_MINIMUM = 1.0f;
		public const float TEXTURETILING_MAXIMUM = 8192.0f;
		public const float TEXTURETILING_DEFAULT = 32.0f;

		public static string? TextureDiffuseFilespec { get { return m_zTextureDiffuseFilespec; } set { m_zTextureDiffuseFilespec = value; } }

		public static uint TextureVertexColor { get { return m_uiTextureVertexColor; } set { m_uiTextureVertexColor = value; } }

		/// <summary>
		/// The setters store any value; only ValidateProperties, which runs after a read, clamps
		/// the tiling to the TEXTURETILING range.
		/// </summary>
		public static float TextureUTiling { get { return m_fTextureUTiling; } set { m_fTextureUTiling = value; } }
		public static float TextureVTiling { get { return m_fTextureVTiling; } set { m_fTextureVTiling = value; } }

		// ---------------------------------------------------------------------
		// ---------- Methods: ValidateMaterialType ----------------------------
		// ---------------------------------------------------------------------

		static EMaterialType ValidateMaterialTypeEnum(EMaterialType value)
		{
			// Clamps by integer value; for example, (EMaterialType)7 becomes AutoMaterial and
			// (EMaterialType)(-1) becomes Grayscale.
			if ((int)value < (int)MATERIALTYPE_MINIMUM) value = EMaterialType.Grayscale;
			if ((int)value > (int)MATERIALTYPE_MAXIMUM) value = EMaterialType.AutoMaterial;
			return value; // Return possibly corrected value to caller.
		}

		// ---------------------------------------------------------------------
		// ----------- Methods: Default ----------------------------------------
		// ---------------------------------------------------------------------

		// Called BEFORE loading a project, to set properties to default values. 
		// This prevents properties from being carried over from previous new/loaded projects.
		// This must NEVER trigger events!

		public static void Default()
		{
			// Resets only the fields of this class; the Colorset, Colormap and AutoMaterial values
			// that ReadBlock also fills are not touched here.
			m_eMaterialType = EMaterialType.Grayscale;

			m_nDoUseDetailTexture = DOUSEDETAILTEXTURE_DEFAULT;
			m_fDetailTextureUTiling = DETAILTEXTURETILING_DEFAULT;
			m_fDetailTextureVTiling = DETAILTEXTURETILING_DEFAULT;

			m_zTextureDiffuseFilespec = null;
			m_uiTextureVertexColor = TEXTUREVERTEXCOLOR_DEFAULT;
			m_fTextureUTiling = TEXTURETILING_DEFAULT;
			m_fTextureVTiling = TEXTURETILING_DEFAULT;
		}

		// ---------------------------------------------------------------------
		// ----------- Properties: File Block - File Properties ----------------
		// ---------------------------------------------------------------------

		private const string FILE_BLOCK_NAME = "Material";

		/// <summary>
		/// ReadBlock compares the block version against these values exactly to choose a layout.
		/// </summary>
		private const uint FILE_BLOCK_VERSION1 = 0x01000000; // v1.0.0 (ushort major, minor, revision, build)
		private const uint FILE_BLOCK_VERSION2 = 0x02000000; // v2.0.0 (ushort major, minor, revision, build)

		// Internal structure limits:
		private const long FILE_BLOCK_SIZE_V1 = 1648; // Total #bytes of file block, including preceding size field.
		/// <summary>
		/// ReadBlock accepts only FILE_BLOCK_SIZE_V1 or FILE_BLOCK_SIZE_V2 as a block size.
		/// </summary>
		private const long FILE_BLOCK_PROPERTIES_LENGTH_V1 = 1572; // #bytes of file block data, excluding preceding size field.
		private const int FILE_BLOCK_PADDING_V1 = 12;
		private const int PROPERTIES_COUNT_V1 = 14;

		// Internal structure limits:
		private const long FILE_BLOCK_SIZE_V2 = 1984; // Total #bytes of file block, including preceding size field.
		private const long FILE_BLOCK_PROPERTIES_LENGTH_V2 = 1904; // #bytes of file block data, excluding preceding size field.
		private const int FILE_BLOCK_PADDING_V2 = 16;
		private const int PROPERTIES_COUNT_V2 = 34;

		/// <summary>
		/// Both the size and the version reported here are the v2 values, because WriteBlock writes
		/// only v2.
		/// </summary>
		public static string FileBlockName => FILE_BLOCK_NAME;
		public static long FileBlockSize => FILE_BLOCK_SIZE_V2;
		public static uint FileBlockVersion => FILE_BLOCK_VERSION2;

		/// <summary>
		/// Each of the three header checks logs a silent Debug event and returns on failure, so no
		/// property is changed and ValidateProperties is not run.
		/// </summary>
		public static void ReadBlock(System.IO.BinaryReader binaryReader, Colorset colorset)
		{
			if (!Hmes.Common.ReadDataBlockStartFields(binaryReader, out var iBlockSize))
			{
				DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockSize); // (silent)
				return;
			}
			// Either size is accepted with either version; the size is not matched to the version
			// read next.
			if (iBlockSize != FILE_BLOCK_SIZE_V1 && iBlockSize != FILE_BLOCK_SIZE_V2)
			{
				DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockSize); // (silent)
				return;
			}

			if (!Hmes.Common.ReadDataBlockNameVersionFields(binaryReader, FILE_BLOCK_NAME, out var uiBlockVersion))
			{
				DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockVersion); // (silent)
				return;
			}

			// Data fields, v1:
			if (uiBlockVersion == FILE_BLOCK_VERSION1)
			{
				// An index outside 0..5 throws IndexOutOfRangeException from the translate table
				// before any validation runs.
				int iIndex = binaryReader.ReadInt32();
				m_eMaterialType = (EMaterialType)m_iaMaterialTypeReadTranslate[iIndex];

				// Colorset properties:
				colorset.IsAutoRange = Binary.ReadBool(binaryReader);
				colorset.Name = (Colorset.EName)binaryReader.ReadInt32();
				// Each 320-byte run is 32 slots of a 4-byte int plus 6 bytes, the same layout
				// ReadCustomColorset reads. The bytes are discarded, so the custom colorset lists
				// keep their current content.
				binaryReader.ReadBytes(320); // Eat deprecated [Texture Colorset 1] values.
				binaryReader.ReadBytes(320); // Eat deprecated [Texture Colorset 2] values.
				binaryReader.ReadBytes(320); // Eat deprecated [Texture Colorset 3] values.
				binaryReader.ReadBytes(320); // Eat deprecated [Texture Colorset 4] values.

				// Detail Texture properties:
				m_nDoUseDetailTexture = Binary.ReadBool(binaryReader);
				m_fDetailTextureUTiling = binaryReader.ReadSingle();
				m_fDetailTextureVTiling = binaryReader.ReadSingle();

				// TextureMaterial properties:
				m_zTextureDiffuseFilespec = Binary.ReadString(binaryReader, 256);
				m_uiTextureVertexColor = binaryReader.ReadUInt32();
				m_fTextureUTiling = binaryReader.ReadSingle();
				m_fTextureVTiling = binaryReader.ReadSingle();

				binaryReader.ReadBytes(FILE_BLOCK_PADDING_V1);
			}

			// Data fields, v2:
			else if (uiBlockVersion == FILE_BLOCK_VERSION2)
			{
				int iIndex = binaryReader.ReadInt32();
				// Uses the same file-to-enum translation as v1.
				m_eMaterialType = (EMaterialType)m_iaMaterialTypeReadTranslate[iIndex];

				// Colorset properties:
				colorset.IsAutoRange = Binary.ReadBool(binaryReader);
				colorset.Name = (Colorset.EName)binaryReader.ReadInt32();
				// The four lists are read in the order 1 to 4, which is the order WriteBlock
				// writes them in.
				ReadCustomColorset(binaryReader, Colorset.Custom1Colorset);
				ReadCustomColorset(binaryReader, Colorset.Custom2Colorset);
				ReadCustomColorset(binaryReader, Colorset.Custom3Colorset);
				ReadCustomColorset(binaryReader, Colorset.Custom4Colorset);

				// Colormap properties:
				Colormap.SplatmapFilespec = Binary.ReadString(binaryReader, 256);
				Colormap.RPlaneColor = Binary.ReadColor(binaryReader);
				Colormap.GPlaneColor = Binary.ReadColor(binaryReader);
				Colormap.BPlaneColor = Binary.ReadColor(binaryReader);
				Colormap.APlaneColor = Binary.ReadColor(binaryReader);
				Colormap.KPlaneColor = Binary.ReadColor(binaryReader);

				// TextureMaterial properties:
				m_zTextureDiffuseFilespec = Binary.ReadString(binaryReader, 256);
				m_uiTextureVertexColor = binaryReader.ReadUInt32();
				m_fTextureUTiling = binaryReader.ReadSingle();
				m_fTextureVTiling = binaryReader.ReadSingle();

				// Auto-Material properties:
				AutoMaterial.SplatBlendMode = (Splatmap.Common.ESplatBlendMode)binaryReader.ReadInt32();
				AutoMaterial.LowHigh = binaryReader.ReadSingle();
				AutoMaterial.LowFalloff = binaryReader.ReadSingle();
				AutoMaterial.SteepMin = binaryReader.ReadSingle();
				AutoMaterial.SteepFalloff = binaryReader.ReadSingle();
				AutoMaterial.HighLow = binaryReader.ReadSingle();
				AutoMaterial.HighFalloff = binaryReader.ReadSingle();
				AutoMaterial.FlatMax = binaryReader.ReadSingle();
				AutoMaterial.FlatFalloff = binaryReader.ReadSingle();
				AutoMaterial.RPlaneColor = Binary.ReadColor(binaryReader);
				AutoMaterial.GPlaneColor = Binary.ReadColor(binaryReader);
				AutoMaterial.BPlaneColor = Binary.ReadColor(binaryReader);
				AutoMaterial.APlaneColor = Binary.ReadColor(binaryReader);
				AutoMaterial.KPlaneColor = Binary.ReadColor(binaryReader);

				// Detail Texture properties:
				m_nDoUseDetailTexture = Binary.ReadBool(binaryReader);
				m_fDetailTextureUTiling = binaryReader.ReadSingle();
				m_fDetailTextureVTiling = binaryReader.ReadSingle();

				binaryReader.ReadBytes(FILE_BLOCK_PADDING_V2);
			}

			// A failed end-field check is only logged; the values already read stay in place and
			// are still validated.
			if (!Hmes.Common.ReadDataBlockEndFields(binaryReader))
			{
				DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockError);
			}

			ValidateProperties(colorset);
		}

		/// <summary>
		/// Clears the list, reads 32 fixed slots of 10 bytes each, and keeps only slots whose
		/// StartIndex is not -1. If either argument is null, it returns without reading any bytes.
		/// </summary>
		private static void ReadCustomColorset(System.IO.BinaryReader binaryReader, List<Colorset.GradientItem> listCustomColorset)
		{
			if (binaryReader == null) return;
			if (listCustomColorset == null) return;

			listCustomColorset.Clear();
			for (int i = 0; i < 32; i++)
			{
				int iStartIndex = binaryReader.ReadInt32(); // ... StartIndex
				byte uiFromRed = binaryReader.ReadByte(); // ...... FromRGB
				byte uiFromGreen = binaryReader.ReadByte();
				byte uiFromBlue = binaryReader.ReadByte();
				byte uiToRed = binaryReader.ReadByte(); // ...... ToRGB
				byte uiToGreen = binaryReader.ReadByte();
				byte uiToBlue = binaryReader.ReadByte();

				// The -1 slots are the empty fillers from WriteCustomColorset; for example, a list
				// of 3 items is written as 3 items plus 29 fillers and reads back as 3 items.
				if (iStartIndex != -1) listCustomColorset.Add(new Colorset.GradientItem() { StartIndex = iStartIndex, FromRed = uiFromRed, FromGreen = uiFromGreen, FromBlue = uiFromBlue, ToRed = uiToRed, ToGreen = uiToGreen, ToBlue = uiToBlue });
			}
		}

		/// <summary>
		/// Runs after every successful header read to bring the material type, colorset name and
		/// tiling values back into range.
		/// </summary>
		private static void ValidateProperties(Colorset colorset)
		{
			m_eMaterialType = ValidateMaterialTypeEnum(m_eMaterialType);
			colorset.Name = Colorset.ValidateNameEnum(colorset.Name);

			// The detail tiling values use the texture tiling limits; for example, 0.5 becomes 1.0
			// and 10000 becomes 8192.
			m_fDetailTextureUTiling = Numberx.Clamp(m_fDetailTextureUTiling, TEXTURETILING_MINIMUM, TEXTURETILING_MAXIMUM);
			m_fDetailTextureVTiling = Numberx.Clamp(m_fDetailTextureVTiling, TEXTURETILING_MINIMUM, TEXTURETILING_MAXIMUM);

			m_fTextureUTiling = Numberx.Clamp(m_fTextureUTiling, TEXTURETILING_MINIMUM, TEXTURETILING_MAXIMUM);
			m_fTextureVTiling = Numberx.Clamp(m_fTextureVTiling, TEXTURETILING_MINIMUM, TEXTURETILING_MAXIMUM);
		}

		/// <summary>
		/// Writes the v2 layout in the same field order as the v2 branch of ReadBlock, so any
		/// change here needs the matching change there.
		/// </summary>
		public static void WriteBlock(System.IO.BinaryWriter binaryWriter, Colorset colorset)
		{
			Hmes.Common.WriteDataBlockStartFields(binaryWriter, FILE_BLOCK_SIZE_V2);
			Hmes.Common.WriteDataBlockNameVersionFields(binaryWriter, FILE_BLOCK_NAME, FILE_BLOCK_VERSION2);

			// Data fields:

			int iIndex = m_iaMaterialTypeWriteTranslate[(int)m_eMaterialType];
			binaryWriter.Write(iIndex);

			// Colorset properties:
			Binary.WriteBool(binaryWriter, colorset.IsAutoRange);
			binaryWriter.Write((int)colorset.Name);
			WriteCustomColorset(binaryWriter, Colorset.Custom1Colorset);
			WriteCustomColorset(binaryWriter, Colorset.Custom2Colorset);
			WriteCustomColorset(binaryWriter, Colorset.Custom3Colorset);
			WriteCustomColorset(binaryWriter, Colorset.Custom4Colorset);

			// Colormap properties:
			Binary.WriteString(binaryWriter, Colormap.SplatmapFilespec, 256);
			Binary.WriteColor(binaryWriter, Colormap.RPlaneColor);
			Binary.WriteColor(binaryWriter, Colormap.GPlaneColor);
			Binary.WriteColor(binaryWriter, Colormap.BPlaneColor);
			Binary.WriteColor(binaryWriter, Colormap.APlaneColor);
			Binary.WriteColor(binaryWriter, Colormap.KPlaneColor);

			// TextureMaterial properties:
			Binary.WriteString(binaryWriter, m_zTextureDiffuseFilespec, 256);
			binaryWriter.Write(m_uiTextureVertexColor);
			binaryWriter.Write(m_fTextureUTiling);
			binaryWriter.Write(m_fTextureVTiling);

			// Auto-Material properties:
			binaryWriter.Write((int)AutoMaterial.SplatBlendMode);
			// Each value is cast to float so it is written as a 4-byte Single, matching the
			// ReadSingle calls in ReadBlock.
			binaryWriter.Write((float)AutoMaterial.LowHigh);
			binaryWriter.Write((float)AutoMaterial.LowFalloff);
			binaryWriter.Write((float)AutoMaterial.SteepMin);
			binaryWriter.Write((float)AutoMaterial.SteepFalloff);
			binaryWriter.Write((float)AutoMaterial.HighLow);
			binaryWriter.Write((float)AutoMaterial.HighFalloff);
			binaryWriter.Write((float)AutoMaterial.FlatMax);
			binaryWriter.Write((float)AutoMaterial.FlatFalloff);
			Binary.WriteColor(binaryWriter, AutoMaterial.RPlaneColor);
			Binary.WriteColor(binaryWriter, AutoMaterial.GPlaneColor);
			Binary.WriteColor(binaryWriter, AutoMaterial.BPlaneColor);
			Binary.WriteColor(binaryWriter, AutoMaterial.APlaneColor);
			Binary.WriteColor(binaryWriter, AutoMaterial.KPlaneColor);

			// Detail Texture properties:
			Binary.WriteBool(binaryWriter, m_nDoUseDetailTexture);
			binaryWriter.Write(m_fDetailTextureUTiling);
			binaryWriter.Write(m_fDetailTextureVTiling);

			// Writes the 16 padding bytes that the v2 read branch consumes.
			Binary.WritePadding(binaryWriter, FILE_BLOCK_PADDING_V2);

			Hmes.Common.WriteDataBlockEndFields(binaryWriter);
		}

		/// <summary>
		/// Always writes exactly 32 slots (320 bytes), so entries past the 32nd are not stored and
		/// shorter lists are filled out with empty slots.
		/// </summary>
		private static void WriteCustomColorset(System.IO.BinaryWriter binaryWriter, List<Colorset.GradientItem> listCustomColorset)
		{
			if (binaryWriter == null) return;
			if (listCustomColorset == null) return;

			int iiCount = listCustomColorset.Count;
			for (int i = 0; i < 32; i++)
			{
				if (i < iiCount)
				{
					binaryWriter.Write(listCustomColorset[i].StartIndex); // ... StartIndex
					binaryWriter.Write(listCustomColorset[i].FromRed); // ....... FromRGB
					binaryWriter.Write(listCustomColorset[i].FromGreen);
					binaryWriter.Write(listCustomColorset[i].FromBlue);
					binaryWriter.Write(listCustomColorset[i].ToRed); // ....... ToRGB
					binaryWriter.Write(listCustomColorset[i].ToGreen);
					binaryWriter.Write(listCustomColorset[i].ToBlue);
				}
				else
				{
					// A StartIndex of -1 marks the slot as empty, and ReadCustomColorset skips it.
					binaryWriter.Write(-1); // ... StartIndex
					binaryWriter.Write((byte)0); // ... FromRGB
					binaryWriter.Write((byte)0);
					binaryWriter.Write((byte)0);
					binaryWriter.Write((byte)0); // ... ToRGB
					binaryWriter.Write((byte)0);
					binaryWriter.Write((byte)0);
				}
			}
		}
	}
}
