/*
 * Holds one shared InterfaceColors object and moves its color entries between memory and one
 * section of the settings file. Load and Save each walk eight groups in turn (Editor, Gizmos,
 * HeightmapViewer, Interface, MaskEditor, MeshConverter, Viewer, Viewport), indexing every entry
 * from 0 up to that group's count. Each entry's key comes from GetIniName and its value is a hex
 * string made by Colorx. Defaults hands the reset to the object itself. All three methods log a
 * debug event when they finish, and Load and Save turn any exception into a warning log entry
 * instead of passing it on.
 */
using System;
using System.Drawing;
using System.Reflection;

using QUAMERA.HMES.EventLog;
using static QUAMERA.HMES.InterfaceColors;
using QUAMERA.HMES.Properties;

namespace QUAMERA.HMES.Settings
{
 internal static class Colors
 {
  /// <summary>
  /// The object is created the first time the class is used. Defaults, Load, Save and the
  /// InterfaceColors property all work on this one field, so a color changed through the property
  /// is what Save writes next.
  /// </summary>
  private static InterfaceColors m_cInterfaceColors = new InterfaceColors();

  #region Properties

  public static InterfaceColors InterfaceColors { get { return m_cInterfaceColors; } }

  #endregion

  #region Methods

  /// <summary>
  /// Resets the colors in memory only; the settings file keeps its old values until Save runs.
  /// </summary>
  public static void Defaults()
  {
   m_cInterfaceColors.Defaults();

   DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Information_Settings,
                 MethodBase.GetCurrentMethod(), Resources.zSettings_Colors_EntriesDefaults_EventLog);
  }

  /// <summary>
  /// Every entry falls back to its built-in default when the file has no value for it. If an
  /// exception stops the loops, the entries already set keep their loaded colors and the rest keep
  /// whatever they held before, and a warning is logged.
  /// </summary>
  public static void Load()
  {
   try
   {
    // All eight groups share this one section, so entries are told apart only by the key
    // GetIniName returns for each group and index.
    string m_strSectionName = Resources.zSettings_Colors_SectionName;

    int m_iCount;
    string m_sDefault;
    Color m_cDefault;

    // Editor
    m_iCount = 0;
    // The same index is cast to the group's enum for GetColorDefault and SetColor and is also
    // passed to GetIniName, so both must number entries the same way from 0 to EditorCount - 1.
    while (m_iCount < m_cInterfaceColors.EditorCount)
    {
     // The default color is turned into hex first because the file stores text. This string is
     // passed to ReadString and again to HexStringToColor, so a missing key yields exactly the
     // default color.
     m_sDefault = Colorx.ColorToHexString(m_cInterfaceColors.GetColorDefault((InterfaceColors.Editor)m_iCount));
     // Despite its name, m_cDefault holds the color read from the file, or the default when the
     // key is absent.
     m_cDefault = Colorx.HexStringToColor(PrivateProfile.ReadString(m_strSectionName,
                                                                    m_cInterfaceColors.GetIniName(Group.Editor, m_iCount),
                                                                    m_sDefault), m_sDefault, true);
     m_cInterfaceColors.SetColor((InterfaceColors.Editor)m_iCount, m_cDefault);

     m_iCount += 1;
    }

    // Gizmos
    m_iCount = 0;
    // The Gizmos loop uses Group.Gizmos for the key and the Gizmo enum for the cast; the other
    // groups use one name for both.
    while (m_iCount < m_cInterfaceColors.GizmosCount)
    {
     m_sDefault = Colorx.ColorToHexString(m_cInterfaceColors.GetColorDefault((InterfaceColors.Gizmo)m_iCount));
     m_cDefault = Colorx.HexStringToColor(PrivateProfile.ReadString(m_strSectionName,
                                                                    m_cInterfaceColors.GetIniName(Group.Gizmos, m_iCount),
                                                                    m_sDefault), m_sDefault, true);
     m_cInterfaceColors.SetColor((InterfaceColors.Gizmo)m_iCount, m_cDefault);

     m_iCount += 1;
    }

    // HeightmapViewer
    m_iCount = 0;
    while (m_iCount < m_cInterfaceColors.HeightmapViewerCount)
    {
     m_sDefault = Colorx.ColorToHexString(m_cInterfaceColors.GetColorDefault((InterfaceColors.HeightmapViewer)m_iCount));
     m_cDefault = Colorx.HexStringToColor(PrivateProfile.ReadString(m_strSectionName,
                                                                    m_cInterfaceColors.GetIniName(Group.HeightmapViewer, m_iCount),
                                                                    m_sDefault), m_sDefault, true);
     m_cInterfaceColors.SetColor((InterfaceColors.HeightmapViewer)m_iCount, m_cDefault);

     m_iCount += 1;
    }

    // Interface
    m_iCount = 0;
    while (m_iCount < m_cInterfaceColors.InterfaceCount)
    {
     m_sDefault = Colorx.ColorToHexString(m_cInterfaceColors.GetColorDefault((InterfaceColors.Interface)m_iCount));
     m_cDefault = Colorx.HexStringToColor(PrivateProfile.ReadString(m_strSectionName,
                                                                    m_cInterfaceColors.GetIniName(Group.Interface, m_iCount),
                                                                    m_sDefault), m_sDefault, true);
     m_cInterfaceColors.SetColor((InterfaceColors.Interface)m_iCount, m_cDefault);

     m_iCount += 1;
    }

    // MaskEditor
    m_iCount = 0;
    while (m_iCount < m_cInterfaceColors.MaskEditorCount)
    {
     m_sDefault = Colorx.ColorToHexString(m_cInterfaceColors.GetColorDefault((InterfaceColors.MaskEditor)m_iCount));
     m_cDefault = Colorx.HexStringToColor(PrivateProfile.ReadString(m_strSectionName,
                                                                    m_cInterfaceColors.GetIniName(Group.MaskEditor, m_iCount),
                                                                    m_sDefault), m_sDefault, true);
     m_cInterfaceColors.SetColor((InterfaceColors.MaskEditor)m_iCount, m_cDefault);

     m_iCount += 1;
    }

    // MeshConverter
    m_iCount = 0;
    while (m_iCount < m_cInterfaceColors.MeshConverterCount)
    {
     m_sDefault = Colorx.ColorToHexString(m_cInterfaceColors.GetColorDefault((InterfaceColors.MeshConverter)m_iCount));
     m_cDefault = Colorx.HexStringToColor(PrivateProfile.ReadString(m_strSectionName,
                                                                    m_cInterfaceColors.GetIniName(Group.MeshConverter, m_iCount),
                                                                    m_sDefault), m_sDefault, true);
     m_cInterfaceColors.SetColor((InterfaceColors.MeshConverter)m_iCount, m_cDefault);

     m_iCount += 1;
    }

    // Viewer
    m_iCount = 0;
    while (m_iCount < m_cInterfaceColors.ViewerCount)
    {
     m_sDefault = Colorx.ColorToHexString(m_cInterfaceColors.GetColorDefault((InterfaceColors.Viewer)m_iCount));
     m_cDefault = Colorx.HexStringToColor(PrivateProfile.ReadString(m_strSectionName,
                                                                    m_cInterfaceColors.GetIniName(Group.Viewer, m_iCount),
                                                                    m_sDefault), m_sDefault, true);
     m_cInterfaceColors.SetColor((InterfaceColors.Viewer)m_iCount, m_cDefault);

     m_iCount += 1;
    }

    // Viewport
    m_iCount = 0;
    while (m_iCount < m_cInterfaceColors.ViewportCount)
    {
     m_sDefault = Colorx.ColorToHexString(m_cInterfaceColors.GetColorDefault((InterfaceColors.Viewport)m_iCount));
     m_cDefault = Colorx.HexStringToColor(PrivateProfile.ReadString(m_strSectionName,
                                                                    m_cInterfaceColors.GetIniName(Group.Viewport, m_iCount),
                                                                    m_sDefault), m_sDefault, true);
     m_cInterfaceColors.SetColor((InterfaceColors.Viewport)m_iCount, m_cDefault);

     m_iCount += 1;
    }

    // This is logged only when every group finishes without an exception.
    DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Information_Settings,
                  MethodBase.GetCurrentMethod(), Resources.zSettings_Colors_EntriesLoad_EventLog);
   }

   catch (Exception ex)
   {
    // The warning joins a resource text and the exception message with a space. The exception does
    // not reach the caller, so the caller cannot tell a partial load from a full one.
    DataLog.Write(DataLog.EEventLevel.Warning, DataLog.EEventID.Warning_PrivateProfile,
                  MethodBase.GetCurrentMethod(), Stringx.JoinWithSpace(Resources.zSettings_LoadError_EventLog, ex.Message));
   }
  }

  /// <summary>
  /// Writes every color as it is now, including colors set through the property but never saved. If
  /// a write throws, earlier keys are already in the file, later ones are not written, and a
  /// warning is logged.
  /// </summary>
  public static void Save()
  {
   try
   {
    string m_strSectionName = Resources.zSettings_Colors_SectionName;

    int m_iCount;
    string m_sKey, m_sValue;

    // Editor
    m_iCount = 0;
    while (m_iCount < m_cInterfaceColors.EditorCount)
    {
     m_sKey = m_cInterfaceColors.GetIniName(Group.Editor, m_iCount);
     // GetColor reads the current value, not the default, so Save after Defaults writes the
     // default colors back to the file.
     m_sValue = Colorx.ColorToHexString(m_cInterfaceColors.GetColor((InterfaceColors.Editor)m_iCount));

     // Keys are written in the same group and index order that Load reads them, using the same
     // GetIniName keys, so a saved file loads back into the same entries.
     PrivateProfile.WriteString(m_strSectionName, m_sKey, m_sValue);

     m_iCount += 1;
    }

    // Gizmos
    m_iCount = 0;
    while (m_iCount < m_cInterfaceColors.GizmosCount)
    {
     m_sKey = m_cInterfaceColors.GetIniName(Group.Gizmos, m_iCount);
     m_sValue = Colorx.ColorToHexString(m_cInterfaceColors.GetColor((InterfaceColors.Gizmo)m_iCount));

     PrivateProfile.WriteString(m_strSectionName, m_sKey, m_sValue);

     m_iCount += 1;
    }

    // HeightmapViewer
    m_iCount = 0;
    while (m_iCount < m_cInterfaceColors.HeightmapViewerCount)
    {
     m_sKey = m_cInterfaceColors.GetIniName(Group.HeightmapViewer, m_iCount);
     m_sValue = Colorx.ColorToHexString(m_cInterfaceColors.GetColor((InterfaceColors.HeightmapViewer)m_iCount));

     PrivateProfile.WriteString(m_strSectionName, m_sKey, m_sValue);

     m_iCount += 1;
    }

    // Interface
    m_iCount = 0;
    while (m_iCount < m_cInterfaceColors.InterfaceCount)
    {
     m_sKey = m_cInterfaceColors.GetIniName(Group.Interface, m_iCount);
     m_sValue = Colorx.ColorToHexString(m_cInterfaceColors.GetColor((InterfaceColors.Interface)m_iCount));

     PrivateProfile.WriteString(m_strSectionName, m_sKey, m_sValue);

     m_iCount += 1;
    }

    // MaskEditor
    m_iCount = 0;
    while (m_iCount < m_cInterfaceColors.MaskEditorCount)
    {
     m_sKey = m_cInterfaceColors.GetIniName(Group.MaskEditor, m_iCount);
     m_sValue = Colorx.ColorToHexString(m_cInterfaceColors.GetColor((InterfaceColors.MaskEditor)m_iCount));

     PrivateProfile.WriteString(m_strSectionName, m_sKey, m_sValue);

     m_iCount += 1;
    }

    // MeshConverter
    m_iCount = 0;
    while (m_iCount < m_cInterfaceColors.MeshConverterCount)
    {
     m_sKey = m_cInterfaceColors.GetIniName(Group.MeshConverter, m_iCount);
     m_sValue = Colorx.ColorToHexString(m_cInterfaceColors.GetColor((InterfaceColors.MeshConverter)m_iCount));

     PrivateProfile.WriteString(m_strSectionName, m_sKey, m_sValue);

     m_iCount += 1;
    }

    // Viewer
    m_iCount = 0;
    while (m_iCount < m_cInterfaceColors.ViewerCount)
    {
     m_sKey = m_cInterfaceColors.GetIniName(Group.Viewer, m_iCount);
     m_sValue = Colorx.ColorToHexString(m_cInterfaceColors.GetColor((InterfaceColors.Viewer)m_iCount));

     PrivateProfile.WriteString(m_strSectionName, m_sKey, m_sValue);

     m_iCount += 1;
    }

    // Viewport
    m_iCount = 0;
    while (m_iCount < m_cInterfaceColors.ViewportCount)
    {
     m_sKey = m_cInterfaceColors.GetIniName(Group.Viewport, m_iCount);
     m_sValue = Colorx.ColorToHexString(m_cInterfaceColors.GetColor((InterfaceColors.Viewport)m_iCount));

     PrivateProfile.WriteString(m_strSectionName, m_sKey, m_sValue);

     m_iCount += 1;
    }

    DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Information_Settings,
                  MethodBase.GetCurrentMethod(), Resources.zSettings_Colors_EntriesSave_EventLog);
   }

   catch (Exception ex)
   {
    // As in Load, the failure is only logged, using the save-error text.
    DataLog.Write(DataLog.EEventLevel.Warning, DataLog.EEventID.Warning_PrivateProfile,
                  MethodBase.GetCurrentMethod(), Stringx.JoinWithSpace(Resources.zSettings_SaveError_EventLog, ex.Message));
   }
  }

  #endregion
 }
}
