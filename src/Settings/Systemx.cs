/*
 * Holds the process-wide system settings in static fields and moves them to and from the "System"
 * section of the private profile: mesh buffer mode, vertical sync mode, thread count and the
 * threading and vectoring switches. Defaults resets every field to its built-in value. Load reads
 * the mesh mode, vertical sync, thread count and threading switch, and Save writes all five stored
 * values. Each step logs a debug entry, and a failure inside Load or Save is caught and logged as
 * a warning instead of propagating. Defaults and Load both finish by recomputing the combined
 * threading-and-vectoring flag from the two switches.
 */
using System;

using System.Numerics;

using QUAMERA.HMES.EventLog;

namespace QUAMERA.HMES.Settings
{
    static class Systemx
    {
        /// <summary>
        /// Stored in the profile as its integer value, which Load reads with VA and VBOStream as
        /// bounds. IsMeshBufferModeVBO treats both VBO members alike.
        /// </summary>
        public enum EMeshBufferMode
        {
            VA,
            VBODynamic,
            VBOStream
        }

        /// <summary>
        /// Stored as its integer value, with Default and SyncOn as the bounds on load.
        /// VerticalSyncModesList follows this member order.
        /// </summary>
        public enum EVerticalSyncMode
        {
            Default,
            SyncOff,
            SyncOn
        }
        #region Constants
        private const EMeshBufferMode MESHBUFFERMODE_MINIMUM = EMeshBufferMode.VA;
        private const EMeshBufferMode MESHBUFFERMODE_MAXIMUM = EMeshBufferMode.VBOStream;
        private const EMeshBufferMode MESHBUFFERMODE_DEFAULT = EMeshBufferMode.VBOStream;
        /// <summary>
        /// Matches the three EMeshBufferMode members and the three entries of MeshBufferModesList.
        /// </summary>
        private const int MESHBUFFERMODES_COUNT = 3;
        private const EVerticalSyncMode VERTICALSYNCMODE_MINIMUM = EVerticalSyncMode.Default;
        private const EVerticalSyncMode VERTICALSYNCMODE_MAXIMUM = EVerticalSyncMode.SyncOn;
        private const EVerticalSyncMode VERTICALSYNCMODE_DEFAULT = EVerticalSyncMode.Default;
        private const int VERTICALSYNCMODES_COUNT = 3;
        private const string INI_SECTIONNAME = "System";
        private const string INI_KEY_MESHBUFFERMODE = "MeshBufferMode";
        private const string INI_KEY_VERTICALSYNC = "VerticalSync";
        /// <summary>
        /// Profile key names are shared by Load and Save; renaming one leaves values saved under
        /// the old key unread.
        /// </summary>
        private const string INI_KEY_THREADS = "Threads";

        private const string INI_KEY_USETHREADING = "UseThreading";

        private const string INI_KEY_USEVECTORING = "UseVectoring";

        #endregion

        #region Fields
        private static EMeshBufferMode m_eMeshBufferMode;
        private static EVerticalSyncMode m_eVerticalSyncMode;
        /// <summary>
        /// Defaults and the Load fallback both set 0, and Load passes 0 and 1024 as bounds.
        /// </summary>
        private static int m_iThreadCount;

        private const bool DOUSETHREADING_DEFAULT = true;
        private static bool m_nDoUseThreading = DOUSETHREADING_DEFAULT;

        private const bool DOUSEVECTORING_DEFAULT = false;
        private static bool m_nDoUseVectoring = DOUSEVECTORING_DEFAULT;

        /// <summary>
        /// Holds DoUseThreading AND DoUseVectoring as of the last SetDoUseThreadingAndVectoringFlag
        /// call. A switch changed without that call is not reflected here.
        /// </summary>
        private static bool m_nDoUseThreadingAndVectoring = false;
        #endregion

        #region Properties
        public static EMeshBufferMode MeshBufferMode
        {
            get
            {
                return m_eMeshBufferMode;
            }
            set
            {
                m_eMeshBufferMode = value;
            }
        }

        public static EVerticalSyncMode VerticalSync
        {
            get
            {
                return m_eVerticalSyncMode;
            }
            set
            {
                m_eVerticalSyncMode = value;
            }
        }

        public static int ThreadCount
        {
            get
            {
                return m_iThreadCount;
            }
            set
            {
                m_iThreadCount = value;
            }
        }

        /// <summary>
        /// Read-only. In the shown code only Defaults and Load change the threading switch.
        /// </summary>
        public static bool DoUseThreading
        {
            get { return m_nDoUseThreading; }
        }

        /// <summary>
        /// Read-only. Defaults sets it, and SetDoUseVectoringFlagFalseIfNoHardware can clear it.
        /// </summary>
        public static bool DoUseVectoring
        {
            get { return m_nDoUseVectoring;}
        }

        public static bool DoUseThreadingAndVectoring
        {
            get { return m_nDoUseThreadingAndVectoring; }
        }

        #endregion

        #region Methods
        /// <summary>
        /// The combined flag is recomputed only after both switches are set; with the defaults this
        /// gives true AND false = false.
        /// </summary>
        public static void Defaults()
        {
            m_eMeshBufferMode = MESHBUFFERMODE_DEFAULT;
            m_eVerticalSyncMode = VERTICALSYNCMODE_DEFAULT;
            m_iThreadCount = 0;
            m_nDoUseThreading = DOUSETHREADING_DEFAULT;
            m_nDoUseVectoring = DOUSEVECTORING_DEFAULT;
            SetDoUseThreadingAndVectoringFlag();

            DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Information_Settings, System.Reflection.MethodBase.GetCurrentMethod(), Properties.Resources.zSettings_System_EntriesDefault_EventLog);
        }

        public static void Load()
        {
            try
            {
                // Read as an integer with VBOStream as the fallback and the MINIMUM and MAXIMUM
                // constants as bounds, then cast back to the enum.
                m_eMeshBufferMode = (EMeshBufferMode)PrivateProfile.ReadInteger(INI_SECTIONNAME, INI_KEY_MESHBUFFERMODE, (int)EMeshBufferMode.VBOStream, (int)MESHBUFFERMODE_MINIMUM, (int)MESHBUFFERMODE_MAXIMUM);
                m_eVerticalSyncMode = (EVerticalSyncMode)PrivateProfile.ReadInteger(INI_SECTIONNAME, INI_KEY_VERTICALSYNC, (int)VERTICALSYNCMODE_DEFAULT, (int)VERTICALSYNCMODE_MINIMUM, (int)VERTICALSYNCMODE_MAXIMUM);
                m_iThreadCount = PrivateProfile.ReadInteger(INI_SECTIONNAME, INI_KEY_THREADS, 0, 0, 1024);

                // Only the threading switch is read back here. The vectoring field keeps the value
                // it had before Load, and the combined flag is recomputed from both.
                m_nDoUseThreading = PrivateProfile.ReadBoolean(INI_SECTIONNAME, INI_KEY_USETHREADING, true);
                SetDoUseThreadingAndVectoringFlag();

                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Information_Settings, System.Reflection.MethodBase.GetCurrentMethod(), Properties.Resources.zSettings_System_EntriesLoad_EventLog);
            }
            catch (Exception ex)
            {
                DataLog.Write(DataLog.EEventLevel.Warning, DataLog.EEventID.Warning_PrivateProfile, System.Reflection.MethodBase.GetCurrentMethod(), Stringx.JoinWithSpace(Properties.Resources.zSettings_LoadError_EventLog, ex.Message));
            }
        }

        public static void Save()
        {
            try
            {
                // The event log's own configuration is saved first, inside the same try, so an
                // exception there skips every System key below.
                DataLog.SaveConfig();

                PrivateProfile.WriteInteger(INI_SECTIONNAME, INI_KEY_MESHBUFFERMODE, (int)m_eMeshBufferMode);
                PrivateProfile.WriteInteger(INI_SECTIONNAME, INI_KEY_VERTICALSYNC, (int)m_eVerticalSyncMode);
                PrivateProfile.WriteInteger(INI_SECTIONNAME, INI_KEY_THREADS, m_iThreadCount);

                PrivateProfile.WriteBoolean(INI_SECTIONNAME, INI_KEY_USETHREADING, m_nDoUseThreading);

                PrivateProfile.WriteBoolean(INI_SECTIONNAME, INI_KEY_USEVECTORING, m_nDoUseVectoring);

                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Information_Settings, System.Reflection.MethodBase.GetCurrentMethod(), Properties.Resources.zSettings_System_EntriesSave_EventLog);
            }
            catch (Exception ex)
            {
                DataLog.Write(DataLog.EEventLevel.Warning, DataLog.EEventID.Warning_PrivateProfile, System.Reflection.MethodBase.GetCurrentMethod(), Stringx.JoinWithSpace(Properties.Resources.zSettings_SaveError_EventLog, ex.Message));
            }
        }

        /// <summary>
        /// Example: VBODynamic or VBOStream gives true, and VA gives false.
        /// </summary>
        public static bool IsMeshBufferModeVBO()
        {
            if (MeshBufferMode == EMeshBufferMode.VBODynamic | MeshBufferMode == EMeshBufferMode.VBOStream)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Starts from true and clears it if either switch is off, so the result is threading AND
        /// vectoring. For example, true and true gives true, while true and false gives false.
        /// </summary>
        private static void SetDoUseThreadingAndVectoringFlag()
        {
            m_nDoUseThreadingAndVectoring = true;
            if (!m_nDoUseThreading)
            {
                m_nDoUseThreadingAndVectoring = false;
            }
            if (!m_nDoUseVectoring)
            {
                m_nDoUseThreadingAndVectoring = false;
            }
        }
        
        /// <summary>
        /// Vector.IsHardwareAccelerated reports whether System.Numerics vector operations get SIMD
        /// hardware support. Only the vectoring field changes here; the combined flag keeps its
        /// value until SetDoUseThreadingAndVectoringFlag runs again.
        /// </summary>
        private static void SetDoUseVectoringFlagFalseIfNoHardware()
        {
            if (!Vector.IsHardwareAccelerated)
            {
                m_nDoUseVectoring = false;
            }
        }

        #endregion

        #region List

        /// <summary>
        /// Display names in EMeshBufferMode order, so the enum value cast to int indexes its entry.
        /// For example, (int)VBOStream = 2 selects the third string.
        /// </summary>
        public static string[] MeshBufferModesList = new string[]
        {
            Properties.Resources.zSettings_System_MeshBufferModeVA,
            Properties.Resources.zSettings_System_MeshBufferModeVBODynamic,
            Properties.Resources.zSettings_System_MeshBufferModeVBOStream
        };

        /// <summary>
        /// Indexed like MeshBufferModesList but by EVerticalSyncMode; for example, SyncOff = 1
        /// selects the second string.
        /// </summary>
        public static string[] VerticalSyncModesList = new string[]
        {
            Properties.Resources.zSettings_System_VerticalSyncAdapterDefault,
            Properties.Resources.zSettings_System_VerticalSyncOff,
            Properties.Resources.zSettings_System_VerticalSyncOn
        };

        #endregion
    }
}
