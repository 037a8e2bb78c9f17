/*
 * Stores the heightmap import byte order and data type in static fields and persists them as
 * integers in one private profile section. Defaults sets Intel and UShort, and Load uses the same
 * pair as fallbacks, so the reset state and the missing-key state agree. Save writes whatever the
 * fields currently hold. All three log a debug event, and exceptions in Load or Save are logged as
 * warnings rather than thrown.
 */
using QUAMERA.HMES.EventLog;
using System.Reflection;

namespace QUAMERA.HMES.Settings.Import
	{
	internal static class Heightmap
		{
		#region Fields
		/// <summary>
		/// Zero values until Defaults or Load assigns them.
		/// </summary>
		private static FileLayout.EByteOrder m_eByteOrder;
		private static FileLayout.EDataType m_eDataType;
		#endregion

		#region Properties
		public static FileLayout.EByteOrder ByteOrder
			{
			get {return m_eByteOrder;}
			set {m_eByteOrder = value;}
			}

		public static FileLayout.EDataType DataType
			{
			get {return m_eDataType;}
			set {m_eDataType = value;}
			}
		#endregion

		#region Methods
		public static void Defaults()
			{
			// Keep these in step with the fallback arguments in Load.
			m_eByteOrder = FileLayout.EByteOrder.Intel;
			m_eDataType = FileLayout.EDataType.UShort;

			DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Information_Settings, MethodInfo.GetCurrentMethod(), Properties.Resources.zSettings_Import_Heightmap_EntriesDefault_EventLog);
			}

		public static void Load()
			{
			try
				{
				string zImportHeightmap = Properties.Resources.zSettings_Import_Heightmap_SectionName;

				// Range from Intel to Motorola relies on those two staying the first and last
				// EByteOrder values; the integer is cast to the enum as is.
				m_eByteOrder = (FileLayout.EByteOrder)PrivateProfile.ReadInteger(zImportHeightmap, "ByteOrder", (int)FileLayout.EByteOrder.Intel, (int)FileLayout.EByteOrder.Intel, (int)FileLayout.EByteOrder.Motorola);
				m_eDataType = (FileLayout.EDataType)PrivateProfile.ReadInteger(zImportHeightmap, "DataType", (int)FileLayout.EDataType.UShort, (int)FileLayout.EDataType.SByte, (int)FileLayout.EDataType.Double);

				DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Information_Settings, MethodInfo.GetCurrentMethod(), Properties.Resources.zSettings_Import_Heightmap_EntriesLoad_EventLog);
				}
			catch (System.Exception eException)
				{
				// Fields assigned before a throwing read keep their new values.
				DataLog.Write(DataLog.EEventLevel.Warning, DataLog.EEventID.Warning_PrivateProfile, MethodInfo.GetCurrentMethod(), Stringx.JoinWithSpace(Properties.Resources.zSettings_LoadError_EventLog, eException.Message));
				}
			}

		public static void Save()
			{
			try
				{
				string zImportHeightmap = Properties.Resources.zSettings_Import_Heightmap_SectionName;

				// No range check on write; the bounds are passed again only on the next Load.
				PrivateProfile.WriteInteger(zImportHeightmap, "ByteOrder", (int)m_eByteOrder);
				PrivateProfile.WriteInteger(zImportHeightmap, "DataType", (int)m_eDataType);

				DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Information_Settings, MethodInfo.GetCurrentMethod(), Properties.Resources.zSettings_Import_Heightmap_EntriesSave_EventLog);
				}
			catch (System.Exception eException)
				{
				DataLog.Write(DataLog.EEventLevel.Warning, DataLog.EEventID.Warning_PrivateProfile, MethodInfo.GetCurrentMethod(), Stringx.JoinWithSpace(Properties.Resources.zSettings_SaveError_EventLog, eException.Message));
				}
			}
		#endregion
		}
	}
