/*
 * Keeps the program's folder and default file-format settings in static fields, and loads and
 * saves them as key/value entries in one section through PrivateProfile. Each of fifteen folder
 * kinds has three pieces of state: a raw setting string, a folder type derived from that string,
 * and a current folder remembered between dialogs. GetFolderTypes turns each setting into a type
 * and, for Fixed or Relative types, copies the setting over the current folder. The Current
 * properties then use the type: Relative values have "%Project%" replaced by the current project
 * folder, and only Memory folders accept new values. Load reads every entry and then calls
 * GetFolderTypes, so a configured folder always overrides the remembered one. Defaults and
 * ResetLastFolder reset the state directly without touching storage.
 */
using QUAMERA.HMES.EventLog;
using static QUAMERA.HMES.FileFormats.Common;
using QUAMERA.HMES.Properties;
using System;
using System.Reflection;

namespace QUAMERA.HMES.Settings
{
    /// <summary>
    /// Static fields live for the whole process; until Defaults or Load runs, every string field is
    /// null and every type field holds Fixed, the zero enum value, so the Current setters of the
    /// typed folders ignore writes until one of those methods has set the types.
    /// </summary>
    static class File
    {
        /// <summary>
        /// Minimum and maximum span the numeric range 0 to 2 of EFolderType, Fixed being 0 and
        /// Relative being 2.
        /// </summary>
        public const EFolderType FOLDERTYPE_MINIMUM = EFolderType.Fixed;
        public const EFolderType FOLDERTYPE_MAXIMUM = EFolderType.Relative;
        /// <summary>
        /// Memory matches the type that Defaults assigns to every folder and that GetType returns
        /// for an empty or missing setting.
        /// </summary>
        public const EFolderType FOLDERTYPE_DEFAULT = EFolderType.Memory;

        /// <summary>
        /// Only Defaults uses this empty value for current folders; Load and ResetLastFolder seed
        /// current folders with the user's Documents or Pictures path instead.
        /// </summary>
        private const String CURRENTFOLDER_DEFAULT = "";
        /// <summary>
        /// Used as the fallback for every Settings key in Load; because GetType maps an empty
        /// string to Memory, a folder whose setting is absent from storage behaves as a Memory
        /// folder.
        /// </summary>
        private const String MEMORYTYPE_DEFAULT = "";

        /// <summary>
        /// The Current fields hold the last folder used for each kind; for Fixed and Relative kinds
        /// GetFolderTypes overwrites them with the configured path, and for Relative that path
        /// still holds the "%Project%" token, which the getter resolves on each read. The Settings
        /// fields hold the raw configured strings exactly as read or assigned. The first five
        /// Current fields have no matching setting or type.
        /// </summary>
        private static String
            m_zCurrentBatchEditorFolder,
            m_zCurrentHeightmapConverterFolder,
            m_zCurrentMaskEditorFolder,
            m_zCurrentMeshConverterFolder,
            m_zCurrentSkyConverterFolder,
            m_zCurrentBrushFolder,
            m_zCurrentColorsetFolder,
            m_zCurrentDeviceFolder,
            m_zCurrentHeightmapFolder,
            m_zCurrentImageFolder,
            m_zCurrentMapperFolder,
            m_zCurrentMaskFolder,
            m_zCurrentMeshFolder,
            m_zCurrentNoisemapFolder,
            m_zCurrentProjectFolder,
            m_zCurrentScreenshotFolder,
            m_zCurrentSkyFolder,
            m_zCurrentTerrainFolder,
            m_zCurrentTerrainStackFolder,
            m_zCurrentTextureFolder,
            m_zSettingsBrushFolder,
            m_zSettingsColorsetFolder,
            m_zSettingsDeviceFolder,
            m_zSettingsHeightmapFolder,
            m_zSettingsImageFolder,
            m_zSettingsMapperFolder,
            m_zSettingsMaskFolder,
            m_zSettingsMeshFolder,
            m_zSettingsNoisemapFolder,
            m_zSettingsProjectFolder,
            m_zSettingsScreenshotFolder,
            m_zSettingsSkyFolder,
            m_zSettingsTerrainFolder,
            m_zSettingsTerrainStackFolder,
            m_zSettingsTextureFolder;

        /// <summary>
        /// Each type field is derived from the matching Settings field by GetFolderTypes or set to
        /// Memory by Defaults; it decides whether the Current getter substitutes the project folder
        /// and whether the Current setter accepts a value.
        /// </summary>
        private static EFolderType
            m_eTypeBrushFolder,
            m_eTypeColorsetFolder,
            m_eTypeDeviceFolder,
            m_eTypeHeightmapFolder,
            m_eTypeImageFolder,
            m_eTypeMapperFolder,
            m_eTypeMaskFolder,
            m_eTypeMeshFolder,
            m_eTypeNoisemapFolder,
            m_eTypeProjectFolder,
            m_eTypeScreenshotFolder,
            m_eTypeSkyFolder,
            m_eTypeTerrainFolder,
            m_eTypeTerrainStackFolder,
            m_eTypeTextureFolder;

        /// <summary>
        /// Default formats for new files; Load reads them as integers with range bounds and Save
        /// writes their integer values.
        /// </summary>
        private static EHeightmapFormat m_eDefaultHeightmapFileFormat;
        private static EImageFormat m_eDefaultImageFileFormat;
        private static EMaskFormat m_eDefaultMaskFileFormat;

        // Access signatures
        public static String CurrentBatchEditorFolder
        {
            // The five editor and converter folders have no type field, so reads and writes pass
            // straight through with no token substitution and no gating, and any value, including
            // null, is stored as given.
            get
            {
                return m_zCurrentBatchEditorFolder;
            }
            set
            {
                m_zCurrentBatchEditorFolder = value;
            }
        }
        public static String CurrentHeightmapConverterFolder
        {
            get
            {
                return m_zCurrentHeightmapConverterFolder;
            }
            set
            {
                m_zCurrentHeightmapConverterFolder = value;
            }
        }
        public static String CurrentMaskEditorFolder
        {
            get
            {
                return m_zCurrentMaskEditorFolder;
            }
            set
            {
                m_zCurrentMaskEditorFolder = value;
            }
        }
        public static String CurrentMeshConverterFolder
        {
            get
            {
                return m_zCurrentMeshConverterFolder;
            }
            set
            {
                m_zCurrentMeshConverterFolder = value;
            }
        }
        public static String CurrentSkyConverterFolder
        {
            get
            {
                return m_zCurrentSkyConverterFolder;
            }
            set
            {
                m_zCurrentSkyConverterFolder = value;
            }
        }

        /// <summary>
        /// Shows the pattern shared by every typed Current folder property: the getter resolves the
        /// project token only for Relative folders, and the setter only stores a value for Memory
        /// folders, so a configured Fixed or Relative folder cannot be changed by remembering a new
        /// dialog location.
        /// </summary>
        public static String CurrentBrushFolder
        {
            get
            {
                // Example: with the setting "%Project%\Brushes" and a current project folder of
                // "C:\Work", the field holds "%Project%\Brushes" and the getter returns
                // "C:\Work\Brushes".
                if (m_eTypeBrushFolder == EFolderType.Relative)
                {
                    // A Relative type only comes from GetFolderTypes, which in the same pass
                    // copies the non-empty setting containing the token into this field, so the
                    // field is not null on this path.
                    return m_zCurrentBrushFolder.Replace("%Project%", m_zCurrentProjectFolder);
                }
                return m_zCurrentBrushFolder;
            }
            set
            {
                // For Fixed or Relative folders an assignment is dropped without any error, so
                // callers cannot tell whether their value was kept.
                if (m_eTypeBrushFolder == EFolderType.Memory)
                {
                    m_zCurrentBrushFolder = value;
                }
            }
        }
        /// <summary>
        /// Same rules as the brush folder; the result is resolved again on every read, so changing
        /// the project folder changes what this getter returns at once.
        /// </summary>
        public static String CurrentColorsetFolder
        {
            get
            {
                if (m_eTypeColorsetFolder == EFolderType.Relative)
                {
                    // If the project folder is empty, as after Defaults, the token is replaced by
                    // nothing: "%Project%\Colorsets" comes back as "\Colorsets".
                    return m_zCurrentColorsetFolder.Replace("%Project%", m_zCurrentProjectFolder);
                }
                return m_zCurrentColorsetFolder;
            }
            set
            {
                if (m_eTypeColorsetFolder == EFolderType.Memory)
                {
                    m_zCurrentColorsetFolder = value;
                }
            }
        }
        /// <summary>
        /// Same Relative and Memory rules as the other typed folders; Load and ResetLastFolder seed
        /// it from the Documents folder.
        /// </summary>
        public static String CurrentDeviceFolder
        {
            get
            {
                if (m_eTypeDeviceFolder == EFolderType.Relative)
                {
                    return m_zCurrentDeviceFolder.Replace("%Project%", m_zCurrentProjectFolder);
                }
                return m_zCurrentDeviceFolder;
            }
            set
            {
                if (m_eTypeDeviceFolder == EFolderType.Memory)
                {
                    m_zCurrentDeviceFolder = value;
                }
            }
        }
        /// <summary>
        /// Same rules; the default heightmap file format is kept separately in
        /// DefaultHeightmapFileFormat.
        /// </summary>
        public static String CurrentHeightmapFolder
        {
            get
            {
                if (m_eTypeHeightmapFolder == EFolderType.Relative)
                {
                    return m_zCurrentHeightmapFolder.Replace("%Project%", m_zCurrentProjectFolder);
                }
                return m_zCurrentHeightmapFolder;
            }
            set
            {
                if (m_eTypeHeightmapFolder == EFolderType.Memory)
                {
                    m_zCurrentHeightmapFolder = value;
                }
            }
        }
        /// <summary>
        /// Same rules, but Load and ResetLastFolder seed this folder from the Pictures folder
        /// rather than Documents.
        /// </summary>
        public static String CurrentImageFolder
        {
            get
            {
                if (m_eTypeImageFolder == EFolderType.Relative)
                {
                    return m_zCurrentImageFolder.Replace("%Project%", m_zCurrentProjectFolder);
                }
                return m_zCurrentImageFolder;
            }
            set
            {
                if (m_eTypeImageFolder == EFolderType.Memory)
                {
                    m_zCurrentImageFolder = value;
                }
            }
        }
        /// <summary>
        /// Same Relative substitution and Memory-only setter as the other typed folders.
        /// </summary>
        public static String CurrentMapperFolder
        {
            get
            {
                if (m_eTypeMapperFolder == EFolderType.Relative)
                {
                    return m_zCurrentMapperFolder.Replace("%Project%", m_zCurrentProjectFolder);
                }
                return m_zCurrentMapperFolder;
            }
            set
            {
                if (m_eTypeMapperFolder == EFolderType.Memory)
                {
                    m_zCurrentMapperFolder = value;
                }
            }
        }
        /// <summary>
        /// Like the image folder, this one is seeded from the Pictures folder by Load and
        /// ResetLastFolder.
        /// </summary>
        public static String CurrentMaskFolder
        {
            get
            {
                if (m_eTypeMaskFolder == EFolderType.Relative)
                {
                    return m_zCurrentMaskFolder.Replace("%Project%", m_zCurrentProjectFolder);
                }
                return m_zCurrentMaskFolder;
            }
            set
            {
                if (m_eTypeMaskFolder == EFolderType.Memory)
                {
                    m_zCurrentMaskFolder = value;
                }
            }
        }
        /// <summary>
        /// Same rules as the other typed folders, seeded from Documents.
        /// </summary>
        public static String CurrentMeshFolder
        {
            get
            {
                if (m_eTypeMeshFolder == EFolderType.Relative)
                {
                    return m_zCurrentMeshFolder.Replace("%Project%", m_zCurrentProjectFolder);
                }
                return m_zCurrentMeshFolder;
            }
            set
            {
                if (m_eTypeMeshFolder == EFolderType.Memory)
                {
                    m_zCurrentMeshFolder = value;
                }
            }
        }
        /// <summary>
        /// Same rules as the other typed folders, seeded from Documents.
        /// </summary>
        public static String CurrentNoisemapFolder
        {
            get
            {
                if (m_eTypeNoisemapFolder == EFolderType.Relative)
                {
                    return m_zCurrentNoisemapFolder.Replace("%Project%", m_zCurrentProjectFolder);
                }
                return m_zCurrentNoisemapFolder;
            }
            set
            {
                if (m_eTypeNoisemapFolder == EFolderType.Memory)
                {
                    m_zCurrentNoisemapFolder = value;
                }
            }
        }
        /// <summary>
        /// Every Relative getter substitutes this field's raw value, so it acts as the root for all
        /// project-relative folders.
        /// </summary>
        public static String CurrentProjectFolder
        {
            get
            {
                // Project is the root and can not be relative
                return m_zCurrentProjectFolder;
            }
            set
            {
                // Project is the root and can only be fixed or in memory
                if (m_eTypeProjectFolder == EFolderType.Memory)
                {
                    // When the project setting is Fixed, assignments are ignored and the root
                    // stays at the configured path until the setting changes and GetFolderTypes
                    // runs again.
                    m_zCurrentProjectFolder = value;
                }
            }
        }
        /// <summary>
        /// Screenshots are seeded from the Pictures folder, like images and masks.
        /// </summary>
        public static String CurrentScreenshotFolder
        {
            get
            {
                if (m_eTypeScreenshotFolder == EFolderType.Relative)
                {
                    return m_zCurrentScreenshotFolder.Replace("%Project%", m_zCurrentProjectFolder);
                }
                return m_zCurrentScreenshotFolder;
            }
            set
            {
                if (m_eTypeScreenshotFolder == EFolderType.Memory)
                {
                    m_zCurrentScreenshotFolder = value;
                }
            }
        }
        /// <summary>
        /// Same rules as the other typed folders, seeded from Documents.
        /// </summary>
        public static String CurrentSkyFolder
        {
            get
            {
                if (m_eTypeSkyFolder == EFolderType.Relative)
                {
                    return m_zCurrentSkyFolder.Replace("%Project%", m_zCurrentProjectFolder);
                }
                return m_zCurrentSkyFolder;
            }
            set
            {
                if (m_eTypeSkyFolder == EFolderType.Memory)
                {
                    m_zCurrentSkyFolder = value;
                }
            }
        }
        /// <summary>
        /// Same rules as the other typed folders, seeded from Documents.
        /// </summary>
        public static String CurrentTerrainFolder
        {
            get
            {
                if (m_eTypeTerrainFolder == EFolderType.Relative)
                {
                    return m_zCurrentTerrainFolder.Replace("%Project%", m_zCurrentProjectFolder);
                }
                return m_zCurrentTerrainFolder;
            }
            set
            {
                if (m_eTypeTerrainFolder == EFolderType.Memory)
                {
                    m_zCurrentTerrainFolder = value;
                }
            }
        }
        /// <summary>
        /// Same rules as the other typed folders, seeded from Documents.
        /// </summary>
        public static String CurrentTerrainStackFolder
        {
            get
            {
                if (m_eTypeTerrainStackFolder == EFolderType.Relative)
                {
                    return m_zCurrentTerrainStackFolder.Replace("%Project%", m_zCurrentProjectFolder);
                }
                return m_zCurrentTerrainStackFolder;
            }
            set
            {
                if (m_eTypeTerrainStackFolder == EFolderType.Memory)
                {
                    m_zCurrentTerrainStackFolder = value;
                }
            }
        }
        /// <summary>
        /// Same rules as the other typed folders, seeded from Documents.
        /// </summary>
        public static String CurrentTextureFolder
        {
            get
            {
                if (m_eTypeTextureFolder == EFolderType.Relative)
                {
                    return m_zCurrentTextureFolder.Replace("%Project%", m_zCurrentProjectFolder);
                }
                return m_zCurrentTextureFolder;
            }
            set
            {
                if (m_eTypeTextureFolder == EFolderType.Memory)
                {
                    m_zCurrentTextureFolder = value;
                }
            }
        }

        /// <summary>
        /// Setting a Settings property stores the raw string only; the type and the current folder
        /// do not change until GetFolderTypes runs. Example: assigning "D:\Brushes" leaves the
        /// brush folder as Memory, and CurrentBrushFolder keeps its old value, until that call.
        /// </summary>
        public static String SettingsBrushFolder
        {
            get
            {
                return m_zSettingsBrushFolder;
            }
            set
            {
                m_zSettingsBrushFolder = value;
            }
        }
        /// <summary>
        /// Raw setting string; empty or exactly "%Memory%" means Memory, any value containing
        /// "%Project%" means Relative, anything else means Fixed.
        /// </summary>
        public static String SettingsColorsetFolder
        {
            get
            {
                return m_zSettingsColorsetFolder;
            }
            set
            {
                m_zSettingsColorsetFolder = value;
            }
        }
        public static String SettingsDeviceFolder
        {
            get
            {
                return m_zSettingsDeviceFolder;
            }
            set
            {
                m_zSettingsDeviceFolder = value;
            }
        }
        /// <summary>
        /// Raw setting string for heightmaps, classified by GetType like every other Settings
        /// value.
        /// </summary>
        public static String SettingsHeightmapFolder
        {
            get
            {
                return m_zSettingsHeightmapFolder;
            }
            set
            {
                m_zSettingsHeightmapFolder = value;
            }
        }
        /// <summary>
        /// Raw setting string; a Fixed value here overrides the Pictures-based current image folder
        /// once GetFolderTypes runs.
        /// </summary>
        public static String SettingsImageFolder
        {
            get
            {
                return m_zSettingsImageFolder;
            }
            set
            {
                m_zSettingsImageFolder = value;
            }
        }
        public static String SettingsMapperFolder
        {
            get
            {
                return m_zSettingsMapperFolder;
            }
            set
            {
                m_zSettingsMapperFolder = value;
            }
        }
        public static String SettingsMaskFolder
        {
            get
            {
                return m_zSettingsMaskFolder;
            }
            set
            {
                m_zSettingsMaskFolder = value;
            }
        }
        public static String SettingsNoisemapFolder
        {
            get
            {
                return m_zSettingsNoisemapFolder;
            }
            set
            {
                m_zSettingsNoisemapFolder = value;
            }
        }
        /// <summary>
        /// An empty or "%Memory%" value lets CurrentProjectFolder accept new folders; a fixed path
        /// pins the root that every Relative folder resolves against.
        /// </summary>
        public static String SettingsProjectFolder
        {
            get
            {
                return m_zSettingsProjectFolder;
            }
            set
            {
                m_zSettingsProjectFolder = value;
            }
        }
        /// <summary>
        /// Raw setting string for screenshots, classified by GetType.
        /// </summary>
        public static String SettingsScreenshotFolder
        {
            get
            {
                return m_zSettingsScreenshotFolder;
            }
            set
            {
                m_zSettingsScreenshotFolder = value;
            }
        }
        public static String SettingsSkyFolder
        {
            get
            {
                return m_zSettingsSkyFolder;
            }
            set
            {
                m_zSettingsSkyFolder = value;
            }
        }
        public static String SettingsTerrainFolder
        {
            get
            {
                return m_zSettingsTerrainFolder;
            }
            set
            {
                m_zSettingsTerrainFolder = value;
            }
        }
        public static String SettingsTerrainStackFolder
        {
            get
            {
                return m_zSettingsTerrainStackFolder;
            }
            set
            {
                m_zSettingsTerrainStackFolder = value;
            }
        }
        /// <summary>
        /// Raw setting string for textures, classified by GetType.
        /// </summary>
        public static String SettingsTextureFolder
        {
            get
            {
                return m_zSettingsTextureFolder;
            }
            set
            {
                m_zSettingsTextureFolder = value;
            }
        }

        /// <summary>
        /// Reports the derived brush folder type as one of the words "Fixed", "Relative" or
        /// "Memory"; there is no setter, so the type changes only through the setting and
        /// GetFolderTypes.
        /// </summary>
        public static String TypeBrushFolder
        {
            get
            {
                return GetTypeString(m_eTypeBrushFolder);
            }
        }
        /// <summary>
        /// Read-only, derived type; its value is stale after a Settings assignment until
        /// GetFolderTypes runs.
        /// </summary>
        public static String TypeColorsetFolder
        {
            get
            {
                return GetTypeString(m_eTypeColorsetFolder);
            }
        }
        public static String TypeDeviceFolder
        {
            get
            {
                return GetTypeString(m_eTypeDeviceFolder);
            }
        }
        public static String TypeHeightmapFolder
        {
            get
            {
                return GetTypeString(m_eTypeHeightmapFolder);
            }
        }
        public static String TypeImageFolder
        {
            get
            {
                return GetTypeString(m_eTypeImageFolder);
            }
        }
        public static String TypeMapperFolder
        {
            get
            {
                return GetTypeString(m_eTypeMapperFolder);
            }
        }
        public static String TypeMaskFolder
        {
            get
            {
                return GetTypeString(m_eTypeMaskFolder);
            }
        }
        public static String TypeMeshFolder
        {
            get
            {
                return GetTypeString(m_eTypeMeshFolder);
            }
        }
        public static String TypeNoisemapFolder
        {
            get
            {
                return GetTypeString(m_eTypeNoisemapFolder);
            }
        }
        /// <summary>
        /// Reports the project folder's type, which governs only the CurrentProjectFolder setter
        /// because its getter never substitutes.
        /// </summary>
        public static String TypeProjectFolder
        {
            get
            {
                return GetTypeString(m_eTypeProjectFolder);
            }
        }
        public static String TypeScreenshotFolder
        {
            get
            {
                return GetTypeString(m_eTypeScreenshotFolder);
            }
        }
        public static String TypeSkyFolder
        {
            get
            {
                return GetTypeString(m_eTypeSkyFolder);
            }
        }
        public static String TypeTerrainFolder
        {
            get
            {
                return GetTypeString(m_eTypeTerrainFolder);
            }
        }
        public static String TypeTerrainStackFolder
        {
            get
            {
                return GetTypeString(m_eTypeTerrainStackFolder);
            }
        }
        /// <summary>
        /// Like the other Type properties, this maps Memory and any value outside the enum to
        /// "Memory".
        /// </summary>
        public static String TypeTextureFolder
        {
            get
            {
                return GetTypeString(m_eTypeTextureFolder);
            }
        }

        /// <summary>
        /// The setter accepts any enum value without a range check; only Load limits the stored
        /// integer through the bounds it passes.
        /// </summary>
        public static EHeightmapFormat DefaultHeightmapFileFormat
        {
            get
            {
                return m_eDefaultHeightmapFileFormat;
            }
            set
            {
                m_eDefaultHeightmapFileFormat = value;
            }
        }
        /// <summary>
        /// Same pass-through property as the heightmap format, with no range check in the setter.
        /// </summary>
        public static EImageFormat DefaultImageFileFormat
        {
            get
            {
                return m_eDefaultImageFileFormat;
            }
            set
            {
                m_eDefaultImageFileFormat = value;
            }
        }
        /// <summary>
        /// Same pass-through property as the heightmap format, with no range check in the setter.
        /// </summary>
        public static EMaskFormat DefaultMaskFileFormat
        {
            get
            {
                return m_eDefaultMaskFileFormat;
            }
            set
            {
                m_eDefaultMaskFileFormat = value;
            }
        }

        /// <summary>
        /// Set the default entries
        /// </summary>
        public static void Defaults()
        {
            // The editor and converter folders are emptied too, so after Defaults every current
            // folder, including the project root, is an empty string rather than a system folder.
            m_zCurrentBatchEditorFolder = CURRENTFOLDER_DEFAULT;
            m_zCurrentHeightmapConverterFolder = CURRENTFOLDER_DEFAULT;
            m_zCurrentMaskEditorFolder = CURRENTFOLDER_DEFAULT;
            m_zCurrentMeshConverterFolder = CURRENTFOLDER_DEFAULT;
            m_zCurrentSkyConverterFolder = CURRENTFOLDER_DEFAULT;

            // With the project root empty, any later Relative folder resolves to its text with the
            // token removed.
            m_zCurrentBrushFolder = CURRENTFOLDER_DEFAULT;
            m_zCurrentColorsetFolder = CURRENTFOLDER_DEFAULT;
            m_zCurrentDeviceFolder = CURRENTFOLDER_DEFAULT;
            m_zCurrentHeightmapFolder = CURRENTFOLDER_DEFAULT;
            m_zCurrentImageFolder = CURRENTFOLDER_DEFAULT;
            m_zCurrentMapperFolder = CURRENTFOLDER_DEFAULT;
            m_zCurrentMaskFolder = CURRENTFOLDER_DEFAULT;
            m_zCurrentMeshFolder = CURRENTFOLDER_DEFAULT;
            m_zCurrentNoisemapFolder = CURRENTFOLDER_DEFAULT;
            m_zCurrentProjectFolder = CURRENTFOLDER_DEFAULT;
            m_zCurrentScreenshotFolder = CURRENTFOLDER_DEFAULT;
            m_zCurrentSkyFolder = CURRENTFOLDER_DEFAULT;
            m_zCurrentTerrainFolder = CURRENTFOLDER_DEFAULT;
            m_zCurrentTerrainStackFolder = CURRENTFOLDER_DEFAULT;
            m_zCurrentTextureFolder = CURRENTFOLDER_DEFAULT;

            // Empty settings are exactly what GetType maps to Memory, so setting the types to
            // Memory directly below keeps settings and types consistent without calling
            // GetFolderTypes.
            m_zSettingsBrushFolder = MEMORYTYPE_DEFAULT;
            m_zSettingsColorsetFolder = MEMORYTYPE_DEFAULT;
            m_zSettingsDeviceFolder = MEMORYTYPE_DEFAULT;
            m_zSettingsHeightmapFolder = MEMORYTYPE_DEFAULT;
            m_zSettingsImageFolder = MEMORYTYPE_DEFAULT;
            m_zSettingsMapperFolder = MEMORYTYPE_DEFAULT;
            m_zSettingsMaskFolder = MEMORYTYPE_DEFAULT;
            m_zSettingsMeshFolder = MEMORYTYPE_DEFAULT;
            m_zSettingsNoisemapFolder = MEMORYTYPE_DEFAULT;
            m_zSettingsProjectFolder = MEMORYTYPE_DEFAULT;
            m_zSettingsScreenshotFolder = MEMORYTYPE_DEFAULT;
            m_zSettingsSkyFolder = MEMORYTYPE_DEFAULT;
            m_zSettingsTerrainFolder = MEMORYTYPE_DEFAULT;
            m_zSettingsTerrainStackFolder = MEMORYTYPE_DEFAULT;
            m_zSettingsTextureFolder = MEMORYTYPE_DEFAULT;

            // Every folder becomes Memory, so all Current setters accept values after Defaults.
            m_eTypeBrushFolder = EFolderType.Memory;
            m_eTypeColorsetFolder = EFolderType.Memory;
            m_eTypeDeviceFolder = EFolderType.Memory;
            m_eTypeHeightmapFolder = EFolderType.Memory;
            m_eTypeImageFolder = EFolderType.Memory;
            m_eTypeMapperFolder = EFolderType.Memory;
            m_eTypeMaskFolder = EFolderType.Memory;
            m_eTypeMeshFolder = EFolderType.Memory;
            m_eTypeNoisemapFolder = EFolderType.Memory;
            m_eTypeProjectFolder = EFolderType.Memory;
            m_eTypeScreenshotFolder = EFolderType.Memory;
            m_eTypeSkyFolder = EFolderType.Memory;
            m_eTypeTerrainFolder = EFolderType.Memory;
            m_eTypeTerrainStackFolder = EFolderType.Memory;
            m_eTypeTextureFolder = EFolderType.Memory;

            // These are the same formats that Load falls back to when a key is absent.
            m_eDefaultHeightmapFileFormat = FileFormats.Common.EHeightmapFormat.TSmap;
            m_eDefaultImageFileFormat = FileFormats.Common.EImageFormat.PNG;
            m_eDefaultMaskFileFormat = FileFormats.Common.EMaskFormat.TIF_G8;

            // Logged at Debug level with the calling method so the reset shows up in the event
            // log.
            DataLog.Write
            (
                DataLog.EEventLevel.Debug,
                DataLog.EEventID.Information_Settings,
                MethodBase.GetCurrentMethod(),
                Resources.zSettings_File_EntriesDefault_EventLog
            );
        }

        /// <summary>
        /// Get the folder types
        /// </summary>
        public static void GetFolderTypes()
        {
            // Types must be derived before the copy step below, because SetFixed reads the freshly
            // set type field; reversing the two blocks would decide the copy on the previous
            // types.
            m_eTypeBrushFolder = GetType(m_zSettingsBrushFolder);
            m_eTypeColorsetFolder = GetType(m_zSettingsColorsetFolder);
            m_eTypeDeviceFolder = GetType(m_zSettingsDeviceFolder);
            m_eTypeHeightmapFolder = GetType(m_zSettingsHeightmapFolder);
            m_eTypeImageFolder = GetType(m_zSettingsImageFolder);
            m_eTypeMapperFolder = GetType(m_zSettingsMapperFolder);
            m_eTypeMaskFolder = GetType(m_zSettingsMaskFolder);
            m_eTypeMeshFolder = GetType(m_zSettingsMeshFolder);
            m_eTypeNoisemapFolder = GetType(m_zSettingsNoisemapFolder);
            m_eTypeProjectFolder = GetType(m_zSettingsProjectFolder);
            m_eTypeScreenshotFolder = GetType(m_zSettingsScreenshotFolder);
            m_eTypeSkyFolder = GetType(m_zSettingsSkyFolder);
            m_eTypeTerrainFolder = GetType(m_zSettingsTerrainFolder);
            m_eTypeTerrainStackFolder = GetType(m_zSettingsTerrainStackFolder);
            m_eTypeTextureFolder = GetType(m_zSettingsTextureFolder);

            // For Fixed and Relative folders the configured path replaces the remembered one, so
            // the Current field always mirrors the setting; Memory keeps the Current value as is.
            m_zCurrentBrushFolder = SetFixed(m_eTypeBrushFolder, m_zSettingsBrushFolder, m_zCurrentBrushFolder);
            m_zCurrentColorsetFolder = SetFixed(m_eTypeColorsetFolder, m_zSettingsColorsetFolder, m_zCurrentColorsetFolder);
            m_zCurrentDeviceFolder = SetFixed(m_eTypeDeviceFolder, m_zSettingsDeviceFolder, m_zCurrentDeviceFolder);
            m_zCurrentHeightmapFolder = SetFixed(m_eTypeHeightmapFolder, m_zSettingsHeightmapFolder, m_zCurrentHeightmapFolder);
            m_zCurrentImageFolder = SetFixed(m_eTypeImageFolder, m_zSettingsImageFolder, m_zCurrentImageFolder);
            m_zCurrentMapperFolder = SetFixed(m_eTypeMapperFolder, m_zSettingsMapperFolder, m_zCurrentMapperFolder);
            m_zCurrentMaskFolder = SetFixed(m_eTypeMaskFolder, m_zSettingsMaskFolder, m_zCurrentMaskFolder);
            m_zCurrentMeshFolder = SetFixed(m_eTypeMeshFolder, m_zSettingsMeshFolder, m_zCurrentMeshFolder);
            m_zCurrentNoisemapFolder = SetFixed(m_eTypeNoisemapFolder, m_zSettingsNoisemapFolder, m_zCurrentNoisemapFolder);
            // Example: a project setting of "D:\Projects" is Fixed, so the current project root
            // becomes "D:\Projects" and every Relative folder resolves against it from then on.
            m_zCurrentProjectFolder = SetFixed(m_eTypeProjectFolder, m_zSettingsProjectFolder, m_zCurrentProjectFolder);
            m_zCurrentScreenshotFolder = SetFixed(m_eTypeScreenshotFolder, m_zSettingsScreenshotFolder, m_zCurrentScreenshotFolder);
            m_zCurrentSkyFolder = SetFixed(m_eTypeSkyFolder, m_zSettingsSkyFolder, m_zCurrentSkyFolder);
            m_zCurrentTerrainFolder = SetFixed(m_eTypeTerrainFolder, m_zSettingsTerrainFolder, m_zCurrentTerrainFolder);
            m_zCurrentTerrainStackFolder = SetFixed(m_eTypeTerrainStackFolder, m_zSettingsTerrainStackFolder, m_zCurrentTerrainStackFolder);
            m_zCurrentTextureFolder = SetFixed(m_eTypeTextureFolder, m_zSettingsTextureFolder, m_zCurrentTextureFolder);
        }
        
        /// <summary>
        /// Reset the last folders
        /// </summary>
        public static void ResetLastFolder()
        {
            // Environment.GetFolderPath returns an empty string when the special folder does not
            // exist, so the reset values can be empty on such systems.
            String zDocuments = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
            String zPictures = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);

            // The fields are written directly, bypassing the property setters, so Fixed and
            // Relative folders are also overwritten; calling GetFolderTypes afterwards copies
            // their configured paths back in.
            m_zCurrentBatchEditorFolder = zDocuments;
            m_zCurrentHeightmapConverterFolder = zDocuments;
            m_zCurrentMaskEditorFolder = zDocuments;
            m_zCurrentMeshConverterFolder = zDocuments;
            m_zCurrentSkyConverterFolder = zDocuments;

            // A Relative folder reset here loses its "%Project%" template, so its getter still
            // performs a replacement but finds no token and returns the plain reset path.
            m_zCurrentBrushFolder = zDocuments;
            m_zCurrentColorsetFolder = zDocuments;
            m_zCurrentDeviceFolder = zDocuments;
            m_zCurrentHeightmapFolder = zDocuments;
            // Image, mask and screenshot folders start in Pictures; every other folder, including
            // the project root, starts in Documents.
            m_zCurrentImageFolder = zPictures;
            m_zCurrentMapperFolder = zDocuments;
            m_zCurrentMaskFolder = zPictures;
            m_zCurrentMeshFolder = zDocuments;
            m_zCurrentNoisemapFolder = zDocuments;
            // The project root is reset as well, which changes what all Relative getters resolve
            // against once their templates are restored.
            m_zCurrentProjectFolder = zDocuments;
            m_zCurrentScreenshotFolder = zPictures;
            m_zCurrentSkyFolder = zDocuments;
            m_zCurrentTerrainFolder = zDocuments;
            m_zCurrentTerrainStackFolder = zDocuments;
            m_zCurrentTextureFolder = zDocuments;

            // Logged at Debug level after all fields are reset.
            DataLog.Write
            (
                DataLog.EEventLevel.Debug,
                DataLog.EEventID.Information_Settings,
                MethodBase.GetCurrentMethod(),
                Resources.zSettings_File_ResetLastFolder_EventLog
            );
        }

        /// <summary>
        /// Load the entries from the file using INI-Format
        /// </summary>
        public static void Load()
        {
            try
            {
                // One section name from the resources is used for every key, both here and in
                // Save.
                String zSection = Resources.zSettings_File_SectionName;
                // These system folders are passed to ReadString as the values to use for each
                // current folder, giving the same seeds as ResetLastFolder.
                String zDocuments = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
                String zPictures = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);

                // The keys are literal strings and must match those written by Save exactly, or a
                // saved value would never be read back.
                m_zCurrentBrushFolder = PrivateProfile.ReadString(zSection, "CurrentBrushFolder", zDocuments);
                m_zCurrentColorsetFolder = PrivateProfile.ReadString(zSection, "CurrentColorsetFolder", zDocuments);
                m_zCurrentDeviceFolder = PrivateProfile.ReadString(zSection, "CurrentDeviceFolder", zDocuments);
                m_zCurrentHeightmapFolder = PrivateProfile.ReadString(zSection, "CurrentHeightmapFolder", zDocuments);
                // Image, mask and screenshot current folders fall back to Pictures rather than
                // Documents.
                m_zCurrentImageFolder = PrivateProfile.ReadString(zSection, "CurrentImageFolder", zPictures);
                m_zCurrentMapperFolder = PrivateProfile.ReadString(zSection, "CurrentMapperFolder", zDocuments);
                m_zCurrentMaskFolder = PrivateProfile.ReadString(zSection, "CurrentMaskFolder", zPictures);
                m_zCurrentMeshFolder = PrivateProfile.ReadString(zSection, "CurrentMeshFolder", zDocuments);
                m_zCurrentNoisemapFolder = PrivateProfile.ReadString(zSection, "CurrentNoisemapFolder", zDocuments);
                m_zCurrentProjectFolder = PrivateProfile.ReadString(zSection, "CurrentProjectFolder", zDocuments);
                m_zCurrentScreenshotFolder = PrivateProfile.ReadString(zSection, "CurrentScreenshotFolder", zPictures);
                m_zCurrentSkyFolder = PrivateProfile.ReadString(zSection, "CurrentSkyFolder", zDocuments);
                m_zCurrentTerrainFolder = PrivateProfile.ReadString(zSection, "CurrentTerrainFolder", zDocuments);
                m_zCurrentTerrainStackFolder = PrivateProfile.ReadString(zSection, "CurrentTerrainStackFolder", zDocuments);
                m_zCurrentTextureFolder = PrivateProfile.ReadString(zSection, "CurrentTextureFolder", zDocuments);
                
                // Missing settings fall back to an empty string, which GetType later classifies as
                // Memory.
                m_zSettingsBrushFolder = PrivateProfile.ReadString(zSection, "SettingsBrushFolder", MEMORYTYPE_DEFAULT);
                m_zSettingsColorsetFolder = PrivateProfile.ReadString(zSection, "SettingsColorsetFolder", MEMORYTYPE_DEFAULT);
                m_zSettingsDeviceFolder = PrivateProfile.ReadString(zSection, "SettingsDeviceFolder", MEMORYTYPE_DEFAULT);
                m_zSettingsHeightmapFolder = PrivateProfile.ReadString(zSection, "SettingsHeightmapFolder", MEMORYTYPE_DEFAULT);
                m_zSettingsImageFolder = PrivateProfile.ReadString(zSection, "SettingsImageFolder", MEMORYTYPE_DEFAULT);
                m_zSettingsMapperFolder = PrivateProfile.ReadString(zSection, "SettingsMapperFolder", MEMORYTYPE_DEFAULT);
                m_zSettingsMaskFolder = PrivateProfile.ReadString(zSection, "SettingsMaskFolder", MEMORYTYPE_DEFAULT);
                m_zSettingsMeshFolder = PrivateProfile.ReadString(zSection, "SettingsMeshFolder", MEMORYTYPE_DEFAULT);
                m_zSettingsNoisemapFolder = PrivateProfile.ReadString(zSection, "SettingsNoisemapFolder", MEMORYTYPE_DEFAULT);
                m_zSettingsProjectFolder = PrivateProfile.ReadString(zSection, "SettingsProjectFolder", MEMORYTYPE_DEFAULT);
                m_zSettingsScreenshotFolder = PrivateProfile.ReadString(zSection, "SettingsScreenshotFolder", MEMORYTYPE_DEFAULT);
                m_zSettingsSkyFolder = PrivateProfile.ReadString(zSection, "SettingsSkyFolder", MEMORYTYPE_DEFAULT);
                m_zSettingsTerrainFolder = PrivateProfile.ReadString(zSection, "SettingsTerrainFolder", MEMORYTYPE_DEFAULT);
                m_zSettingsTerrainStackFolder = PrivateProfile.ReadString(zSection, "SettingsTerrainStackFolder", MEMORYTYPE_DEFAULT);
                m_zSettingsTextureFolder = PrivateProfile.ReadString(zSection, "SettingsTextureFolder", MEMORYTYPE_DEFAULT);

                // Each format is read as an integer with the bounds 0 to 6, 0 to 4 and 0 to 10
                // passed to ReadInteger, and is then cast to its enum without any further check.
                m_eDefaultHeightmapFileFormat = (EHeightmapFormat)PrivateProfile.ReadInteger(zSection, "DefaultHeightmapFileFormat", (int)EHeightmapFormat.TSmap, 0, 6);
                m_eDefaultImageFileFormat = (EImageFormat)PrivateProfile.ReadInteger(zSection, "DefaultImageFileFormat", (int)EImageFormat.PNG, 0, 4);
                m_eDefaultMaskFileFormat = (EMaskFormat)PrivateProfile.ReadInteger(zSection, "DefaultMaskFileFormat", (int)EMaskFormat.TIF_G8, 0, 10);

                // Must run after all settings are read: it derives the types and then overwrites
                // the current folder of every Fixed or Relative kind. Example: a stored current
                // brush folder "C:\Old" with setting "E:\Brushes" ends as "E:\Brushes".
                GetFolderTypes();

                // The Debug entry is written only when every read and GetFolderTypes completed
                // without an exception.
                DataLog.Write
                (
                    DataLog.EEventLevel.Debug,
                    DataLog.EEventID.Information_Settings,
                    MethodBase.GetCurrentMethod(),
                    Resources.zSettings_File_EntriesLoad_EventLog
                );
            }
            catch (Exception oException)
            {
                // On an exception the fields assigned before the failure keep their new values and
                // the rest keep their previous ones, and GetFolderTypes may not have run, so types
                // can lag behind the settings; the warning joins the resource text and the
                // exception message with a space.
                DataLog.Write
                (
                    DataLog.EEventLevel.Warning,
                    DataLog.EEventID.Warning_PrivateProfile,
                    MethodBase.GetCurrentMethod(),
                    Stringx.JoinWithSpace(Resources.zSettings_LoadError_EventLog, oException.Message)
                );
            }
        }

        /// <summary>
        /// Save the entries to the file using INI-Format
        /// </summary>
        public static void Save()
        {
            try
            {
                // Section
                String zSection = Resources.zSettings_File_SectionName;

                // Write the ini contents
                PrivateProfile.WriteString(zSection, "CurrentBrushFolder", m_zCurrentBrushFolder);
                // Current folders are written as held in the fields, so Relative folders are
                // stored with their "%Project%" template, not the resolved path.
                PrivateProfile.WriteString(zSection, "CurrentColorsetFolder", m_zCurrentColorsetFolder);
                PrivateProfile.WriteString(zSection, "CurrentDeviceFolder", m_zCurrentDeviceFolder);
                PrivateProfile.WriteString(zSection, "CurrentHeightmapFolder", m_zCurrentHeightmapFolder);
                PrivateProfile.WriteString(zSection, "CurrentImageFolder", m_zCurrentImageFolder);
                PrivateProfile.WriteString(zSection, "CurrentMapperFolder", m_zCurrentMapperFolder);
                PrivateProfile.WriteString(zSection, "CurrentMaskFolder", m_zCurrentMaskFolder);
                PrivateProfile.WriteString(zSection, "CurrentMeshFolder", m_zCurrentMeshFolder);
                PrivateProfile.WriteString(zSection, "CurrentNoisemapFolder", m_zCurrentNoisemapFolder);
                // The project root is saved as its raw value, which Load reads back as the current
                // project folder.
                PrivateProfile.WriteString(zSection, "CurrentProjectFolder", m_zCurrentProjectFolder);
                PrivateProfile.WriteString(zSection, "CurrentScreenshotFolder", m_zCurrentScreenshotFolder);
                PrivateProfile.WriteString(zSection, "CurrentSkyFolder", m_zCurrentSkyFolder);
                PrivateProfile.WriteString(zSection, "CurrentTerrainFolder", m_zCurrentTerrainFolder);
                PrivateProfile.WriteString(zSection, "CurrentTerrainStackFolder", m_zCurrentTerrainStackFolder);
                PrivateProfile.WriteString(zSection, "CurrentTextureFolder", m_zCurrentTextureFolder);
                // Settings are written raw, so Load reproduces the same types through
                // GetFolderTypes.
                PrivateProfile.WriteString(zSection, "SettingsBrushFolder", m_zSettingsBrushFolder);
                PrivateProfile.WriteString(zSection, "SettingsColorsetFolder", m_zSettingsColorsetFolder);
                PrivateProfile.WriteString(zSection, "SettingsDeviceFolder", m_zSettingsDeviceFolder);
                PrivateProfile.WriteString(zSection, "SettingsHeightmapFolder", m_zSettingsHeightmapFolder);
                PrivateProfile.WriteString(zSection, "SettingsImageFolder", m_zSettingsImageFolder);
                PrivateProfile.WriteString(zSection, "SettingsMapperFolder", m_zSettingsMapperFolder);
                PrivateProfile.WriteString(zSection, "SettingsMaskFolder", m_zSettingsMaskFolder);
                PrivateProfile.WriteString(zSection, "SettingsMeshFolder", m_zSettingsMeshFolder);
                PrivateProfile.WriteString(zSection, "SettingsNoisemapFolder", m_zSettingsNoisemapFolder);
                PrivateProfile.WriteString(zSection, "SettingsProjectFolder", m_zSettingsProjectFolder);
                PrivateProfile.WriteString(zSection, "SettingsScreenshotFolder", m_zSettingsScreenshotFolder);
                PrivateProfile.WriteString(zSection, "SettingsSkyFolder", m_zSettingsSkyFolder);
                PrivateProfile.WriteString(zSection, "SettingsTerrainFolder", m_zSettingsTerrainFolder);
                PrivateProfile.WriteString(zSection, "SettingsTerrainStackFolder", m_zSettingsTerrainStackFolder);
                PrivateProfile.WriteString(zSection, "SettingsTextureFolder", m_zSettingsTextureFolder);
                
                // Formats are stored as their integer values, which Load reads back as integers
                // within its bounds and casts to the enums.
                PrivateProfile.WriteInteger(zSection, "DefaultHeightmapFileFormat", (int)m_eDefaultHeightmapFileFormat);
                PrivateProfile.WriteInteger(zSection, "DefaultImageFileFormat", (int)m_eDefaultImageFileFormat);
                PrivateProfile.WriteInteger(zSection, "DefaultMaskFileFormat", (int)m_eDefaultMaskFileFormat);

                // The Debug entry is written only after every key has been written.
                DataLog.Write
                (
                    DataLog.EEventLevel.Debug,
                    DataLog.EEventID.Information_Settings,
                    MethodBase.GetCurrentMethod(),
                    Resources.zSettings_File_EntriesSave_EventLog
                );
            }
            catch (Exception oException)
            {
                // Keys written before a failure are not undone by this method, and the warning
                // carries the exception message.
                DataLog.Write
                (
                    DataLog.EEventLevel.Warning,
                    DataLog.EEventID.Warning_PrivateProfile,
                    MethodBase.GetCurrentMethod(),
                    Stringx.JoinWithSpace(Resources.zSettings_SaveError_EventLog, oException.Message)
                );
            }
        }

        #region Internal

        /// <summary>
        /// Returns the EFolderType based on the passed settings
        /// </summary>
        /// <param name="zSetting">the setting</param>
        /// <returns>the corresponding EFolderType</returns>
        private static EFolderType GetType(String zSetting)
        {
            // Null and empty settings are handled first, so the comparisons below never run on
            // null.
            if (zSetting == null || zSetting.Length <= 0)
            {
                return EFolderType.Memory;
            }
            else if (zSetting == "%Memory%")
            {
                // The comparison is exact and case-sensitive: "%memory%" or "%Memory%\Sub" fall
                // through and end up Fixed.
                return EFolderType.Memory;
            }
            else if (zSetting.Contains("%Project%"))
            {
                // The token may appear anywhere in the string, so both "%Project%\Textures" and
                // "D:\%Project%" are Relative; the Contains check is case-sensitive, so
                // "%project%" makes the folder Fixed.
                return EFolderType.Relative;
            }
            // Any other non-empty string, such as "D:\Textures", is taken as a fixed path; this
            // method does not check that the path exists.
            return EFolderType.Fixed;
        }

        /// <summary>
        /// Returns the string corresponding to the EFolderType
        /// </summary>
        /// <param name="eType">the EFolderType</param>
        /// <returns>the corresponding string</returns>
        private static String GetTypeString(EFolderType eType)
        {
            // The returned words are the enum member names.
            switch (eType)
            {
                case EFolderType.Fixed:
                    return "Fixed";
                case EFolderType.Relative:
                    return "Relative";
                // Memory and any value cast from outside the enum both map to "Memory".
                default:
                    return "Memory";
            }
        }

        /// <summary>
        /// Returns the module folder if the fixed is set, otherwise returns current module folder
        /// </summary>
        /// <param name="eType">the EFolderType</param>
        /// <param name="zSetting">the configured module setting</param>
        /// <param name="zCurrent">the current module setting</param>
        /// <returns>the module folder depending on the setting</returns>
        private static String SetFixed(EFolderType eType, String zSetting, String zCurrent)
        {
            // Relative is included because its current field must hold the token template, which
            // the Current getter resolves against the project folder on every read.
            if (eType == EFolderType.Fixed || eType == EFolderType.Relative)
            {
                return zSetting;
            }
            // For Memory the remembered folder is kept unchanged, so a folder chosen in a dialog
            // survives GetFolderTypes.
            return zCurrent;
        }

        #endregion

        /// <summary>
        /// The folder types that can be set
        /// </summary>
        public enum EFolderType
        {
            /// <summary>
            /// Fixed is 0, the default value of an unassigned enum field, which is why type fields
            /// read as Fixed before Defaults or Load run.
            /// </summary>
            Fixed = 0,
            Memory = 1,     // Allow access to the stored memory
            Relative = 2    // Allow relative and fixed paths, relative inside the current project only
        }
    }
}
