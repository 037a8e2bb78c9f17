/*
 * Holds a terrace modifier's settings: a range mode and a fixed list of 25 terrace items. It hands
 * them to a Terrace instance to run on a datamap, and edits them in a dialog. The settings are
 * stored in two forms, a fixed-size binary file block and a comma-separated properties string, and
 * each reader mirrors its writer's field order exactly. The constructor must build the list before
 * anything indexes items 0 to 24. ValidateProperties clamps every value after reading, parsing or
 * setting, and before editing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows;
using System.Windows.Forms;
using QUAMERA.HMES.DeviceExecute;
using QUAMERA.HMES.Editor.Viewport;
using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.FileFormats.Hmes;
using static QUAMERA.HMES.FileFormats.Hmes.TSworld;
using QUAMERA.HMES.FileIO;
using QUAMERA.HMES.Modifier;
using QUAMERA.HMES.Properties;

namespace QUAMERA.HMES.Devices.Modifiers
{
    using Common = QUAMERA.HMES.FileFormats.Hmes.Common;
	internal class TerraceDevice : BModifierDevice, IModifierDevice, IDevice
	{
		/// <summary>
		/// Written by WriteBlock and compared by ReadBlock; a block carrying another name is
		/// skipped.
		/// </summary>
		private const string FILE_BLOCK_NAME = "DevicesModifiersTerraceDevice";

		/// <summary>
		/// ReadBlock skips any block whose stored version differs from this value.
		/// </summary>
		private const uint FILE_BLOCK_VERSION = 16777216u;

		/// <summary>
		/// The constructor, ReadBlock and WriteBlock repeat this literal rather than using the
		/// constant, so a change must be made in each place.
		/// </summary>
		private const long FILE_BLOCK_SIZE = 1136L;

		private const long FILE_BLOCK_PROPERTIES_LENGTH = 1004L;

		/// <summary>
		/// Trailing bytes that WriteBlock writes after the items and ReadBlock skips.
		/// </summary>
		private const int FILE_BLOCK_PADDING = 4;

		private const int PROPERTIES_COUNT = 2;

		/// <summary>
		/// One engine per device, reused by both Execute overloads.
		/// </summary>
		private Terrace m_cTerrace = new Terrace();

		/// <summary>
		/// Holds exactly 25 items once the constructor has run; every loop in the class indexes 0
		/// to 24 without checking Count.
		/// </summary>
		private List<TerraceItem> m_listTerraceItems;

		private Terrace.ERangeMode m_eRangeMode;

		public static string FileBlockName => "DevicesModifiersTerraceDevice";

		public static long FileBlockSize => 1136L;

		public static uint FileBlockVersion => 16777216u;

		public Terrace.ERangeMode RangeMode
		{
			get
			{
				return m_eRangeMode;
			}
			set
			{
				m_eRangeMode = value;
			}
		}

		/// <summary>
		/// Returns the device's own list, so changes made through it change the device; Copy reads
		/// a source device through this.
		/// </summary>
		public List<TerraceItem> TerraceList => m_listTerraceItems;

		/// <summary>
		/// CreateTerraceList must run before Default, because Default writes into the 25 items that
		/// it creates.
		/// </summary>
		public TerraceDevice()
		{
			m_eDeviceType = DeviceManager.EDeviceType.ModifierTerrace;
			m_eDeviceIdentifier = TSworld.EBlockIdentifier.DeviceModifierTerrace;
			m_eDeviceGroup = EDeviceGroup.Modifier;
			m_zDeviceTitle = Resources.zDevices_Modifiers_TerraceDevice_Title;
			m_zDeviceName = Resources.zDevices_Modifiers_TerraceDevice_Name;
			m_zDeviceComment = Resources.zDevices_Modifiers_TerraceDevice_Title;
			m_lFileBlockSizeInBytes = 1136L;
			m_nDoesSupportTerrainStackMask = true;
			m_nDoesSupportMultiThread = true;
			CreateTerraceList();
			Default();
		}

		/// <summary>
		/// Resets the timer, the range mode and every item's settings, but keeps each item's Index
		/// and Name.
		/// </summary>
		public override void Default()
		{
			m_swStopwatch.Reset();
			m_eRangeMode = Terrace.ERangeMode.Absolute;
			for (int i = 0; i < 25; i++)
			{
				m_listTerraceItems[i].IsActive = false;
				m_listTerraceItems[i].Shape = Terrace.ETerraceShape.Default;
				m_listTerraceItems[i].Start = 0f;
				m_listTerraceItems[i].Height = 0f;
				m_listTerraceItems[i].Strength = 0;
			}
		}

		/// <summary>
		/// Validates first so the dialog opens on clamped values. When m_nDoSkipEdit is set, it
		/// returns true without showing anything; otherwise true means the dialog closed with OK.
		/// </summary>
		public override bool Edit(xUCViewportControl cViewportControl)
		{
			ValidateProperties();
			if (m_nDoSkipEdit)
			{
				return true;
			}
			using (xformModifierTerrace xformModifierTerrace = new xformModifierTerrace())
			{
				xformModifierTerrace.dlgTerraceDevice = this;
				xformModifierTerrace.dlgEditorViewportControl = cViewportControl;
				if (xformModifierTerrace.ShowDialog() == DialogResult.OK)
				{
					return true;
				}
				return false;
			}
		}

		/// <summary>
		/// Runs on the device's own m_cDatamap; the stopwatch times only the Terrace call, and its
		/// result is passed through unchanged.
		/// </summary>
		public override bool Execute(BackgroundWorker cBackgroundWorker)
		{
			m_swStopwatch.Reset();
			m_swStopwatch.Start();
			bool result = m_cTerrace.Execute(m_cDatamap, m_listTerraceItems, m_eRangeMode, cBackgroundWorker);
			m_swStopwatch.Stop();
			return result;
		}

		/// <summary>
		/// Same as the other overload, but runs on the caller's datamap instead of m_cDatamap.
		/// </summary>
		public override bool Execute(Datamap cDatamap, BackgroundWorker cBackgroundWorker)
		{
			m_swStopwatch.Reset();
			m_swStopwatch.Start();
			bool result = m_cTerrace.Execute(cDatamap, m_listTerraceItems, m_eRangeMode, cBackgroundWorker);
			m_swStopwatch.Stop();
			return result;
		}

		/// <summary>
		/// If the block size check fails, it logs and reads nothing further; a name or version
		/// mismatch also logs and returns. A failed end check is only logged, so values already
		/// read stay in place.
		/// </summary>
		public override void ReadBlock(BinaryReader binaryReader)
		{
			if (!Common.ReadDataBlockStartFields(binaryReader, 1136L))
			{
				DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockSize);
			}
			else
			{
				if (!Common.ReadDataBlockNameVersionFields(binaryReader, FILE_BLOCK_NAME, 16777216u))
				{
					DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockVersion);
					return;
				}
				m_zDeviceName = Binary.ReadString(binaryReader, DEVICE_NAME_LENGTH);
				m_zDeviceComment = Binary.ReadString(binaryReader, DEVICE_COMMENT_LENGTH);
				// Cast without a range check; the ValidateProperties call at the end clamps it.
				m_eRangeMode = (Terrace.ERangeMode)binaryReader.ReadInt32();
				// Each item is stored as Index, a 16-length Name, IsActive, Shape, Start, Height
				// and Strength, in the same order WriteBlock uses.
				for (int i = 0; i < 25; i++)
				{
					m_listTerraceItems[i].Index = binaryReader.ReadInt32();
					m_listTerraceItems[i].Name = Binary.ReadString(binaryReader, 16);
					m_listTerraceItems[i].IsActive = Binary.ReadBool(binaryReader);
					m_listTerraceItems[i].Shape = (Terrace.ETerraceShape)binaryReader.ReadInt32();
					m_listTerraceItems[i].Start = binaryReader.ReadSingle();
					m_listTerraceItems[i].Height = binaryReader.ReadSingle();
					m_listTerraceItems[i].Strength = binaryReader.ReadInt32();
				}
				// Skips the padding written by WritePadding so that the end fields line up.
				binaryReader.ReadBytes(4);
				if (!Common.ReadDataBlockEndFields(binaryReader))
				{
					DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockError);
				}
				// Clamps enum casts and numbers read from the file into their allowed ranges.
				ValidateProperties();
			}
		}

		/// <summary>
		/// Writes no validation of its own; values are expected to be already clamped by the calls
		/// that set them.
		/// </summary>
		public override void WriteBlock(BinaryWriter binaryWriter)
		{
			Common.WriteDataBlockStartFields(binaryWriter, 1136L);
			Common.WriteDataBlockNameVersionFields(binaryWriter, FILE_BLOCK_NAME, 16777216u);
			Binary.WriteString(binaryWriter, m_zDeviceName, DEVICE_NAME_LENGTH);
			Binary.WriteString(binaryWriter, m_zDeviceComment, DEVICE_COMMENT_LENGTH);
			binaryWriter.Write((int)m_eRangeMode);
			for (int i = 0; i < 25; i++)
			{
				binaryWriter.Write(m_listTerraceItems[i].Index);
				Binary.WriteString(binaryWriter, m_listTerraceItems[i].Name, 16);
				Binary.WriteBool(binaryWriter, m_listTerraceItems[i].IsActive);
				binaryWriter.Write((int)m_listTerraceItems[i].Shape);
				binaryWriter.Write(m_listTerraceItems[i].Start);
				binaryWriter.Write(m_listTerraceItems[i].Height);
				binaryWriter.Write(m_listTerraceItems[i].Strength);
			}
			Binary.WritePadding(binaryWriter, 4);
			Common.WriteDataBlockEndFields(binaryWriter);
		}

		/// <summary>
		/// Same resets as Default apart from the stopwatch; Index and Name are also kept here.
		/// </summary>
		public void ClearList()
		{
			m_eRangeMode = Terrace.ERangeMode.Absolute;
			for (int i = 0; i < 25; i++)
			{
				m_listTerraceItems[i].IsActive = false;
				m_listTerraceItems[i].Shape = Terrace.ETerraceShape.Default;
				m_listTerraceItems[i].Start = 0f;
				m_listTerraceItems[i].Height = 0f;
				m_listTerraceItems[i].Strength = 0;
			}
		}

		/// <summary>
		/// Copies the colorset, datamap and range mode, then copies the item values field by field
		/// into this device's own items, so the two lists stay separate. Device name and comment
		/// are not copied, and nothing is clamped afterward.
		/// </summary>
		public void Copy(TerraceDevice cSource)
		{
			m_cColorset = cSource.Colorset;
			m_cDatamap = cSource.Datamap;
			m_eRangeMode = cSource.RangeMode;
			for (int i = 0; i < 25; i++)
			{
				m_listTerraceItems[i].Index = cSource.TerraceList[i].Index;
				m_listTerraceItems[i].Name = cSource.TerraceList[i].Name;
				m_listTerraceItems[i].IsActive = cSource.TerraceList[i].IsActive;
				m_listTerraceItems[i].Shape = cSource.TerraceList[i].Shape;
				m_listTerraceItems[i].Start = cSource.TerraceList[i].Start;
				m_listTerraceItems[i].Height = cSource.TerraceList[i].Height;
				m_listTerraceItems[i].Strength = cSource.TerraceList[i].Strength;
			}
		}

		public void SetProperties(Terrace.ERangeMode eRangeMode)
		{
			m_eRangeMode = eRangeMode;
			ValidateProperties();
		}

		/// <summary>
		/// Builds items with Index 0 to 24 and names "Terrace 1" to "Terrace 25", all inactive with
		/// zero values.
		/// </summary>
		private void CreateTerraceList()
		{
			m_listTerraceItems = new List<TerraceItem>();
			bool isActive = false;
			Terrace.ETerraceShape shape = Terrace.ETerraceShape.Default;
			float start = 0f;
			float height = 0f;
			int strength = 0;
			for (int i = 0; i < 25; i++)
			{
				string name = "Terrace " + Convert.ToString(i + 1);
				m_listTerraceItems.Add(new TerraceItem
				{
					Index = i,
					Name = name,
					IsActive = isActive,
					Shape = shape,
					Start = start,
					Height = height,
					Strength = strength
				});
			}
		}

		/// <summary>
		/// Field order is identifier, group, title, name, comment, range mode, then seven fields
		/// per item: 6 + 25 × 7 = 181 fields, which matches the count ParsePropertiesString
		/// requires. Any exception yields an empty string, which splits into one field and so fails
		/// parsing.
		/// </summary>
		protected override string CreatePropertiesString()
		{
			try
			{
				StringBuilder stringBuilder = new StringBuilder();
				stringBuilder.Append(Enumx.ToIntToString(m_eDeviceIdentifier));
				stringBuilder.Append(",");
				stringBuilder.Append(Enumx.ToIntToString(m_eDeviceGroup));
				stringBuilder.Append(",");
				stringBuilder.Append(m_zDeviceTitle);
				stringBuilder.Append(",");
				// Commas become semicolons so that the name cannot add fields to the split.
				stringBuilder.Append(m_zDeviceName?.Replace(',', ';'));
				stringBuilder.Append(",");
				stringBuilder.Append(m_zDeviceComment?.Replace(',', ';'));
				stringBuilder.Append(",");
				stringBuilder.Append(Enumx.ToIntToString(m_eRangeMode));
				for (int i = 0; i < 25; i++)
				{
					stringBuilder.Append(",");
					stringBuilder.Append(Convert.ToString(m_listTerraceItems[i].Index));
					stringBuilder.Append(",");
					stringBuilder.Append(m_listTerraceItems[i].Name);
					stringBuilder.Append(",");
					// Convert.ToString on a bool gives "True" or "False", which bool.TryParse
					// reads back.
					stringBuilder.Append(Convert.ToString(m_listTerraceItems[i].IsActive));
					stringBuilder.Append(",");
					stringBuilder.Append(Enumx.ToIntToString(m_listTerraceItems[i].Shape));
					stringBuilder.Append(",");
					// G9 with the invariant culture keeps a float's full precision and uses a dot
					// separator, so the parse reads back the same value on any locale.
					stringBuilder.Append(m_listTerraceItems[i].Start.ToString("G9", CultureInfo.InvariantCulture));
					stringBuilder.Append(",");
					stringBuilder.Append(m_listTerraceItems[i].Height.ToString("G9", CultureInfo.InvariantCulture));
					stringBuilder.Append(",");
					stringBuilder.Append(Convert.ToString(m_listTerraceItems[i].Strength));
				}
				return stringBuilder.ToString();
			}
			catch
			{
				return string.Empty;
			}
		}

		/// <summary>
		/// The identity fields are checked before anything is assigned. On any failure the catch
		/// calls Default, which restores the range mode and item settings but not item Index and
		/// Name or the device name and comment. Those may therefore keep values parsed before the
		/// failure.
		/// </summary>
		protected override bool ParsePropertiesString(string zProperties)
		{
			try
			{
				int iIndex = 0;
				string[] azProperties = zProperties.Split(',');
				// A string whose field count is not 181 fails here before anything is assigned.
				if (azProperties.Length != 6 + 25 * 7)
				{
					throw new FormatException();
				}
				// The identifier, group and title must each match this device, so a string from
				// another device type is rejected.
				if (Enumx.ParseIntString<TSworld.EBlockIdentifier>(azProperties[iIndex++], out var eDeviceIdentifier))
				{
					if (eDeviceIdentifier != m_eDeviceIdentifier)
					{
						throw new FormatException();
					}
				}
				else
				{
					throw new FormatException();
				}
				if (Enumx.ParseIntString<EDeviceGroup>(azProperties[iIndex++], out var eDeviceGroup))
				{
					if (eDeviceGroup != m_eDeviceGroup)
					{
						throw new FormatException();
					}
				}
				else
				{
					throw new FormatException();
				}
				if (!string.Equals(azProperties[iIndex++], m_zDeviceTitle))
				{
					throw new FormatException();
				}
				// Limited with Stringx.Left to the same lengths the binary block uses for name and
				// comment.
				m_zDeviceName = Stringx.Left(azProperties[iIndex++], DEVICE_NAME_LENGTH);
				m_zDeviceComment = Stringx.Left(azProperties[iIndex++], DEVICE_COMMENT_LENGTH);
				if (Enumx.ParseIntString<Terrace.ERangeMode>(azProperties[iIndex++], out var eRangeMode))
				{
					m_eRangeMode = eRangeMode;
				}
				else
				{
					throw new FormatException();
				}
				for (int i = 0; i < 25; i++)
				{
					if (int.TryParse(azProperties[iIndex++], out var iValue))
					{
						m_listTerraceItems[i].Index = iValue;
					}
					else
					{
						throw new FormatException();
					}
					m_listTerraceItems[i].Name = Stringx.Left(azProperties[iIndex++], 16);
					if (bool.TryParse(azProperties[iIndex++], out var nValue))
					{
						m_listTerraceItems[i].IsActive = nValue;
					}
					else
					{
						throw new FormatException();
					}
					if (Enumx.ParseIntString<Terrace.ETerraceShape>(azProperties[iIndex++], out var eTerraceShape))
					{
						m_listTerraceItems[i].Shape = eTerraceShape;
					}
					else
					{
						throw new FormatException();
					}
					// Invariant culture with Float and AllowThousands matches the G9 invariant
					// output written by CreatePropertiesString.
					if (float.TryParse(azProperties[iIndex++], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out var fValue))
					{
						m_listTerraceItems[i].Start = fValue;
					}
					else
					{
						throw new FormatException();
					}
					if (float.TryParse(azProperties[iIndex++], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out fValue))
					{
						m_listTerraceItems[i].Height = fValue;
					}
					else
					{
						throw new FormatException();
					}
					if (int.TryParse(azProperties[iIndex++], out iValue))
					{
						m_listTerraceItems[i].Strength = iValue;
					}
					else
					{
						throw new FormatException();
					}
				}
				// Clamps parsed values, since the parsing itself accepts any integer for enums and
				// any float.
				ValidateProperties();
				return true;
			}
			catch
			{
				Default();
				return false;
			}
		}

		/// <summary>
		/// Clamps the range mode to Absolute to Relative and each shape to Default to Extreme by
		/// enum order. Start, Height and Strength are each clamped to 0 to 100. For example, Start
		/// 120 becomes 100 and Strength −5 becomes 0. Index and Name are not checked.
		/// </summary>
		protected override void ValidateProperties()
		{
			if (m_eRangeMode < Terrace.ERangeMode.Absolute)
			{
				m_eRangeMode = Terrace.ERangeMode.Absolute;
			}
			if (m_eRangeMode > Terrace.ERangeMode.Relative)
			{
				m_eRangeMode = Terrace.ERangeMode.Relative;
			}
			for (int i = 0; i < 25; i++)
			{
				if (m_listTerraceItems[i].Shape < Terrace.ETerraceShape.Default)
				{
					m_listTerraceItems[i].Shape = Terrace.ETerraceShape.Default;
				}
				if (m_listTerraceItems[i].Shape > Terrace.ETerraceShape.Extreme)
				{
					m_listTerraceItems[i].Shape = Terrace.ETerraceShape.Extreme;
				}
				if (m_listTerraceItems[i].Start < 0f)
				{
					m_listTerraceItems[i].Start = 0f;
				}
				if (m_listTerraceItems[i].Start > 100f)
				{
					m_listTerraceItems[i].Start = 100f;
				}
				if (m_listTerraceItems[i].Height < 0f)
				{
					m_listTerraceItems[i].Height = 0f;
				}
				if (m_listTerraceItems[i].Height > 100f)
				{
					m_listTerraceItems[i].Height = 100f;
				}
				if (m_listTerraceItems[i].Strength < 0)
				{
					m_listTerraceItems[i].Strength = 0;
				}
				if (m_listTerraceItems[i].Strength > 100)
				{
					m_listTerraceItems[i].Strength = 100;
				}
			}
		}
	}
}
