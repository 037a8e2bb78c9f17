/*
 * Keeps the import byte order and data type in static fields and copies them to and from one
 * private profile section. Defaults assigns Intel and UShort, Load reads both keys with those same
 * values as fallbacks, and Save writes both as integers. Every path logs a debug event when it
 * completes. Load and Save turn any exception into a warning entry instead of throwing.
 */
using QUAMERA.HMES.EventLog;
using System.Reflection;

namespace QUAMERA.HMES.Settings.Import
	{
	internal static class Dem
		{
		#region Fields
		/// <summary>
		/// Zero values until Defaults or Load runs.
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
			m_eByteOrder = FileLayout.EByteOrder.Intel;
			m_eDataType = FileLayout.EDataType.UShort;

			DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Information_Settings, MethodInfo.GetCurrentMethod(), Properties.Resources.zSettings_Import_Dem_EntriesDefault_EventLog);
			}

		public static void Load()
			{
			try
				{
				string zImportDem = Properties.Resources.zSettings_Import_Dem_SectionName;

				// The bounds are the Intel and Motorola members themselves. The value is cast back
				// to EByteOrder with no further check here.
				m_eByteOrder = (FileLayout.EByteOrder)PrivateProfile.ReadInteger(zImportDem, "ByteOrder", (int)FileLayout.EByteOrder.Intel, (int)FileLayout.EByteOrder.Intel, (int)FileLayout.EByteOrder.Motorola);
				// SByte and Double are the bounds, so an EDataType member whose value lies outside
				// them would fall outside the range passed here.
				m_eDataType = (FileLayout.EDataType)PrivateProfile.ReadInteger(zImportDem, "DataType", (int)FileLayout.EDataType.UShort, (int)FileLayout.EDataType.SByte, (int)FileLayout.EDataType.Double);

				DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Information_Settings, MethodInfo.GetCurrentMethod(), Properties.Resources.zSettings_Import_Dem_EntriesLoad_EventLog);
				}
			catch (System.Exception eException)
				{
				// If the first read succeeds and the second throws, the byte order is already
				// updated while the data type keeps its previous value.
				DataLog.Write(DataLog.EEventLevel.Warning, DataLog.EEventID.Warning_PrivateProfile, MethodInfo.GetCurrentMethod(), Stringx.JoinWithSpace(Properties.Resources.zSettings_LoadError_EventLog, eException.Message));
				}
			}

		public static void Save()
			{
			try
				{
				string zImportDem = Properties.Resources.zSettings_Import_Dem_SectionName;

				// Stored as plain integers, the form Load reads back and casts.
				PrivateProfile.WriteInteger(zImportDem, "ByteOrder", (int)m_eByteOrder);
				PrivateProfile.WriteInteger(zImportDem, "DataType", (int)m_eDataType);

				DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Information_Settings, MethodInfo.GetCurrentMethod(), Properties.Resources.zSettings_Import_Dem_EntriesSave_EventLog);
				}
			catch (System.Exception eException)
				{
				DataLog.Write(DataLog.EEventLevel.Warning, DataLog.EEventID.Warning_PrivateProfile, MethodInfo.GetCurrentMethod(), Stringx.JoinWithSpace(Properties.Resources.zSettings_SaveError_EventLog, eException.Message));
				}
			}
		#endregion
		}
	}
