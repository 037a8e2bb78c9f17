/*
 * Holds the export options for byte order, data type and whether a header file is written, in
 * static fields shared across the program, and moves them between those fields and one section of
 * the private profile. Defaults assigns fixed values, Load reads each key from the profile, and
 * Save writes the current values back. Each of the three logs a debug event when it finishes. Load
 * and Save catch any exception and log it as a warning instead of throwing.
 */
using QUAMERA.HMES.EventLog;
using System.Reflection;

namespace QUAMERA.HMES.Settings.Export
	{
	internal static class Dem
		{
		#region Constants
		/// <summary>
		/// Used both by Defaults and as the fallback passed to ReadBoolean, so a reset and a
		/// missing key give the same value.
		/// </summary>
		private const bool DOWRITEHEADERFILE_DEFAULT = false;
		#endregion

		#region Fields
		/// <summary>
		/// These static fields hold their zero values until Defaults or Load assigns them.
		/// </summary>
		private static FileLayout.EByteOrder m_eByteOrder;
		private static FileLayout.EDataType m_eDataType;
		private static bool m_nDoWriteHeaderFile;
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

		public static bool DoWriteHeaderFile
			{
			get {return m_nDoWriteHeaderFile;}
			set {m_nDoWriteHeaderFile = value;}
			}
		#endregion

		#region Methods
		public static void Defaults()
			{
			// Intel and UShort are also the fallbacks Load passes, so a reset and a load from an
			// empty section end in the same state.
			m_eByteOrder = FileLayout.EByteOrder.Intel;
			m_eDataType = FileLayout.EDataType.UShort;
			m_nDoWriteHeaderFile = DOWRITEHEADERFILE_DEFAULT;

			DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Information_Settings, MethodInfo.GetCurrentMethod(), Properties.Resources.zSettings_Export_Dem_EntriesDefault_EventLog);
			}

		public static void Load()
			{
			try
				{
				// The section name comes from resources, so Load and Save address the same section
				// only while both read this same resource.
				string zExportDem = Properties.Resources.zSettings_Export_Dem_SectionName;

				// Intel and Motorola are passed as the bounds, so every EByteOrder member sits
				// inside the range only while those two stay the lowest and highest values. The
				// int result is cast straight back to the enum.
				m_eByteOrder = (FileLayout.EByteOrder)PrivateProfile.ReadInteger(zExportDem, "ByteOrder", (int)FileLayout.EByteOrder.Intel, (int)FileLayout.EByteOrder.Intel, (int)FileLayout.EByteOrder.Motorola);
				m_eDataType = (FileLayout.EDataType)PrivateProfile.ReadInteger(zExportDem, "DataType", (int)FileLayout.EDataType.UShort, (int)FileLayout.EDataType.SByte, (int)FileLayout.EDataType.Double);
				m_nDoWriteHeaderFile = PrivateProfile.ReadBoolean(zExportDem, "WriteHeaderFile", DOWRITEHEADERFILE_DEFAULT);

				DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Information_Settings, MethodInfo.GetCurrentMethod(), Properties.Resources.zSettings_Export_Dem_EntriesLoad_EventLog);
				}
			catch (System.Exception eException)
				{
				// Reached if any read throws; fields assigned before the failure keep their new
				// values and the rest keep what they held before.
				DataLog.Write(DataLog.EEventLevel.Warning, DataLog.EEventID.Warning_PrivateProfile, MethodInfo.GetCurrentMethod(), Stringx.JoinWithSpace(Properties.Resources.zSettings_LoadError_EventLog, eException.Message));
				}
			}

		public static void Save()
			{
			try
				{
				string zExportDem = Properties.Resources.zSettings_Export_Dem_SectionName;

				// Enums are written as their integer values, the same form Load casts back.
				PrivateProfile.WriteInteger(zExportDem, "ByteOrder", (int)m_eByteOrder);
				PrivateProfile.WriteInteger(zExportDem, "DataType", (int)m_eDataType);
				PrivateProfile.WriteBoolean(zExportDem, "WriteHeaderFile", m_nDoWriteHeaderFile);

				DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Information_Settings, MethodInfo.GetCurrentMethod(), Properties.Resources.zSettings_Export_Dem_EntriesSave_EventLog);
				}
			catch (System.Exception eException)
				{
				DataLog.Write(DataLog.EEventLevel.Warning, DataLog.EEventID.Warning_PrivateProfile, MethodInfo.GetCurrentMethod(), Stringx.JoinWithSpace(Properties.Resources.zSettings_SaveError_EventLog, eException.Message));
				}
			}
		#endregion
		}
	}
