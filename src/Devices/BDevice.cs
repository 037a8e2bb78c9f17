/*
 * Base class for every device: it holds the state each device shares and offers virtual hooks that
 * do nothing here and report success, so a derived device overrides only the steps it needs. The
 * shared state is the type, group, name, comment, terrain-stack flags, capability and cancellation
 * flags, the working datamap, two result masks and a timing stopwatch. The clipboard copy and
 * paste go through CreatePropertiesString and ParsePropertiesString. A memory check has
 * CalculateMemoryUsed turn the m_lMemoryUsed code into bytes, and CanExecuteModifier compares that
 * figure with the memory available.
 */
using System.IO;
using System.Windows.Forms;
namespace QUAMERA.HMES.Devices
{
    internal class BDevice : IDevice
    {
        /// <summary>
        /// The numeric values are used as indexes into DeviceGroupTypeList and
        /// DeviceGroupTypeActionList, so adding or reordering members means changing both tables in
        /// the same order.
        /// </summary>
        public enum EDeviceGroup
        {
            None = 0,
            Control = 1,
            Extractor = 2,
            FileLoad = 3,
            FileSave = 4,
            Generator = 5,
            Modifier = 6,
            ModifierErosion = 7,
            Noisemap = 8
        }

        /// <summary>
        /// Indexed by (int)EDeviceGroup, so it must hold DEVICEGROUP_COUNT entries in enum order.
        /// ModifierErosion (7) reuses the Modifier caption, so both modifier groups show the same
        /// text.
        /// </summary>
        public static string[] DeviceGroupTypeList = new string[]
        {
            Properties.Resources.zBDevice_DeviceGroup_None,
            Properties.Resources.zBDevice_DeviceGroup_Control,
            Properties.Resources.zBDevice_DeviceGroup_Extractor,
            Properties.Resources.zBDevice_DeviceGroup_FileLoad,
            Properties.Resources.zBDevice_DeviceGroup_FileSave,
            Properties.Resources.zBDevice_DeviceGroup_Generator,
            Properties.Resources.zBDevice_DeviceGroup_Modifier,
            Properties.Resources.zBDevice_DeviceGroup_Modifier,
            Properties.Resources.zBDevice_DeviceGroup_Noisemap
        };

        /// <summary>
        /// Indexed the same way as DeviceGroupTypeList but gives each group's action text; entry 7
        /// repeats the Modifier action.
        /// </summary>
        public static string[] DeviceGroupTypeActionList = new string[]
        {
            Properties.Resources.zBDevice_DeviceGroup_None_Action,
            Properties.Resources.zBDevice_DeviceGroup_Control_Action,
            Properties.Resources.zBDevice_DeviceGroup_Extractor_Action,
            Properties.Resources.zBDevice_DeviceGroup_FileLoad_Action,
            Properties.Resources.zBDevice_DeviceGroup_FileSave_Action,
            Properties.Resources.zBDevice_DeviceGroup_Generator_Action,
            Properties.Resources.zBDevice_DeviceGroup_Modifier_Action,
            Properties.Resources.zBDevice_DeviceGroup_Modifier_Action,
            Properties.Resources.zBDevice_DeviceGroup_Noisemap_Action
        };

        public const int DEVICE_TITLE_LENGTH = 64; // bytes
        public const int DEVICE_NAME_LENGTH = 32; // bytes
        public const int DEVICE_COMMENT_LENGTH = 32; // bytes

        /// <summary>
        /// The inclusive range in which m_lMemoryUsed is read as a number of datamaps instead of a
        /// byte amount; see CalculateMemoryUsed.
        /// </summary>
        public const int MEMORYUSED_DATAMAPS_MINIMUM = 1;
        public const int MEMORYUSED_DATAMAPS_MAXIMUM = 10;

        public const EDeviceGroup DEVICEGROUP_DEFAULT = EDeviceGroup.None;
        public const EDeviceGroup DEVICEGROUP_MINIMUM = EDeviceGroup.None;
        public const EDeviceGroup DEVICEGROUP_MAXIMUM = EDeviceGroup.Noisemap;
        /// <summary>
        /// Noisemap is 8, so the count is 9, which matches the length of both string tables.
        /// </summary>
        public const int DEVICEGROUP_COUNT = (int)DEVICEGROUP_MAXIMUM + 1; // zero-based array

        protected const int BASE_PROPERTIES_COUNT = 5;

        /// <summary>
        /// Every device starts with the Device block identifier; the field is protected, so a
        /// derived class can assign a different one.
        /// </summary>
        protected FileFormats.Hmes.TSworld.EBlockIdentifier m_eDeviceIdentifier = FileFormats.Hmes.TSworld.EBlockIdentifier.Device;
        protected DeviceExecute.DeviceManager.EDeviceType m_eDeviceType;
        protected EDeviceGroup m_eDeviceGroup;
        protected string m_zDeviceName;
        protected string m_zDeviceComment;
        protected long m_lFileBlockSizeInBytes;
        protected bool m_nIsOnTerrainStack;
        protected bool m_nDoesSupportTerrainStackMask;
        /// <summary>
        /// Encoded value: 0 means no memory, 1 to 10 is a count of datamap-sized buffers, and any
        /// other value is taken as a fixed byte amount.
        /// </summary>
        protected long m_lMemoryUsed;

        protected bool m_nDoesSupportMultiThread;
        protected bool m_nDoesSupportSIMD;
        protected bool m_nIsClipping;
        protected bool m_nDoSkipEdit;
        protected bool m_nDoesSupportCancellation;
        protected bool m_nDoCancelAsync;
        /// <summary>
        /// Only a derived class can set this; callers read it through WasCancelled. DoCancelAsync,
        /// by contrast, is writable from outside.
        /// </summary>
        protected bool m_nWasCancelled;

        protected bool m_nHasResultMaskA;
        protected bool m_nHasResultMaskB;
        protected string m_zResultMaskACaption;
        protected string m_zResultMaskBCaption;

        protected string m_zDeviceTitle = Properties.Resources.zDevices_DefaultDeviceTitle;
        protected Editor.xformMain m_cFormMain;
        protected Datamap m_cDatamap;
        protected Material.Colorset m_cColorset = new Material.Colorset();
        protected Datamap m_cResultMaskA;
        protected Datamap m_cResultMaskB;

        /// <summary>
        /// Backs ExecuteTime and ExecuteTimeInTicks; this class only reads and resets it and never
        /// starts it.
        /// </summary>
        protected System.Diagnostics.Stopwatch m_swStopwatch = new System.Diagnostics.Stopwatch();

        public DeviceExecute.DeviceManager.EDeviceType Type => m_eDeviceType;

        public FileFormats.Hmes.TSworld.EBlockIdentifier Identifier => m_eDeviceIdentifier;

        public EDeviceGroup Group => m_eDeviceGroup;

        public string Title => m_zDeviceTitle;

        public string Name
        {
            get => m_zDeviceName;
            set => m_zDeviceName = value;
        }

        public string Comment
        {
            get => m_zDeviceComment;
            set => m_zDeviceComment = value;
        }

        public long FileBlockSizeInBytes => m_lFileBlockSizeInBytes;

        public bool IsOnTerrainStack
        {
            get => m_nIsOnTerrainStack;
            set => m_nIsOnTerrainStack = value;
        }

        public bool DoesSupportTerrainStackMask
        {
            get => m_nDoesSupportTerrainStackMask;
            set => m_nDoesSupportTerrainStackMask = value;
        }

        public long MemoryUsed => m_lMemoryUsed;

        /// <summary>
        /// Returns 0 when the device has no SIMD support, whatever the processor offers; otherwise
        /// it returns the count from Scaling.
        /// </summary>
        public virtual int SIMDCount
        {
            get
            {
                if (!m_nDoesSupportSIMD) { return 0; }
                return Scaling.GetSSEAVXCount();
            }
        }

        /// <summary>
        /// Falls back to 1 thread when the device has no multithreading support, instead of using
        /// the count from Scaling.
        /// </summary>
        public virtual int ThreadCount
        {
            get
            {
                if (!m_nDoesSupportMultiThread) { return 1; }
                return Scaling.GetThreadCount();
            }
        }

        /// <summary>
        /// Reading truncates the elapsed milliseconds to int. Assigning any value resets the
        /// stopwatch to zero and stops it, and the assigned value is discarded.
        /// </summary>
        public int ExecuteTime
        {
            get => (int)m_swStopwatch.ElapsedMilliseconds;
            set => m_swStopwatch.Reset();
        }

        /// <summary>
        /// Shares the stopwatch with ExecuteTime, so setting either property clears both readings.
        /// </summary>
        public int ExecuteTimeInTicks
        {
            get => (int)m_swStopwatch.ElapsedTicks;
            set => m_swStopwatch.Reset();
        }

        public bool IsClipping => m_nIsClipping;

        public bool DoSkipEdit
        {
            get => m_nDoSkipEdit;
            set => m_nDoSkipEdit = value;
        }

        public bool DoesSupportsCancellation
        {
            get => m_nDoesSupportCancellation;
            set => m_nDoesSupportCancellation = value;
        }

        public bool DoCancelAsync
        {
            get => m_nDoCancelAsync;
            set => m_nDoCancelAsync = value;
        }

        public bool WasCancelled => m_nWasCancelled;

        public bool HasResultMaskA => m_nHasResultMaskA;

        public bool HasResultMaskB => m_nHasResultMaskB;

        public string ResultMaskACaption => m_zResultMaskACaption;

        public string ResultMaskBCaption => m_zResultMaskBCaption;

        public virtual Editor.xformMain FormMain
        {
            get => m_cFormMain;
            set => m_cFormMain = value;
        }

        public virtual Datamap Datamap
        {
            get => m_cDatamap;
            set => m_cDatamap = value;
        }

        public virtual Material.Colorset Colorset
        {
            get => m_cColorset;
            set => m_cColorset = value;
        }

        public virtual Datamap ResultMaskA
        {
            get => m_cResultMaskA;
            set => m_cResultMaskA = value;
        }

        public virtual Datamap ResultMaskB
        {
            get => m_cResultMaskB;
            set => m_cResultMaskB = value;
        }

        /// <summary>
        /// The base hooks from here on either do nothing or return true, which lets a device
        /// without its own Edit, Prepare or Execute pass as successful.
        /// </summary>
        public virtual void Default()
        {
        }

        public virtual bool Edit(Editor.Viewport.xUCViewportControl cViewportControl)
        {
            return true;
        }

        public virtual bool Prepare()
        {
            return true;
        }

        public virtual bool Execute(System.ComponentModel.BackgroundWorker cBackgroundWorker)
        {
            return true;
        }

        /// <summary>
        /// Builds the text with CreatePropertiesString. A null or empty result leaves the clipboard
        /// untouched, so a device that does not override that method copies nothing. Any exception
        /// is turned into an information message instead of propagating.
        /// </summary>
        public virtual void ToClipboard()
        {
            try
            {
                string zDeviceProperties = CreatePropertiesString();
                if (string.IsNullOrEmpty(zDeviceProperties)) { return; }

                Clipboard.SetDataObject(zDeviceProperties);
            }
            catch
            {
                DevExpressx.MessageBoxx.Information(Properties.Resources.zDevices_ToClipboard_Error);
            }
        }

        /// <summary>
        /// Returns silently when the clipboard holds no text, and otherwise passes the text to
        /// ParsePropertiesString. Any failure, including access to the clipboard, shows an
        /// information message.
        /// </summary>
        public virtual void FromClipboard()
        {
            try
            {
                if (!Clipboard.GetDataObject().GetDataPresent(DataFormats.Text)) { return; }

                string zDeviceProperties = Clipboard.GetDataObject().GetData(DataFormats.Text).ToString();
                ParsePropertiesString(zDeviceProperties);
            }
            catch
            {
                DevExpressx.MessageBoxx.Information(Properties.Resources.zDevices_FromClipboard_Error);
            }
        }

        /// <summary>
        /// Reading and writing the device's file block are left to derived classes; the base reads
        /// and writes no bytes.
        /// </summary>
        public virtual void ReadBlock(BinaryReader binaryReader)
        {
        }

        public virtual void WriteBlock(BinaryWriter binaryWriter)
        {
        }

        /// <summary>
        /// Example: with m_lMemoryUsed = 3 and a datamap whose MemoryUsage is 4,000,000, the result
        /// is 12,000,000. With m_lMemoryUsed = 11 or more, the value itself is returned as bytes.
        /// </summary>
        public virtual long CalculateMemoryUsed()
        {
            // No datamaps in use
            if (m_lMemoryUsed == 0) { return 0; }

            // Fixed Number of Datamaps in use
            if ((m_lMemoryUsed >= MEMORYUSED_DATAMAPS_MINIMUM) &&
                (m_lMemoryUsed <= MEMORYUSED_DATAMAPS_MAXIMUM))
            {
                // With no datamap selected, a count-based device reports 0 bytes, so
                // CanExecuteModifier then only needs some memory to be available.
                if (Datamap.IsNullOrEmpty(m_cDatamap)) { return 0; } // No Datamap has been selected
                return m_lMemoryUsed * m_cDatamap.MemoryUsage;
            }

            // Fixed amount of Memory in use
            return m_lMemoryUsed;
        }

        /// <summary>
        /// The comparison is strict: if the available memory equals the estimate, the method
        /// returns false.
        /// </summary>
        public virtual bool CanExecuteModifier()
        {
            if (Platform.Memory.MemoryAvailable > CalculateMemoryUsed())
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public virtual void FixupTerrainStackIndexes()
        {
        }

        /// <summary>
        /// The base returns an empty string, which makes ToClipboard skip the clipboard.
        /// </summary>
        protected virtual string CreatePropertiesString()
        {
            return string.Empty;
        }

        /// <summary>
        /// The base accepts any text and returns true without reading it.
        /// </summary>
        protected virtual bool ParsePropertiesString(string zProperties)
        {
            return true;
        }

        protected virtual void ValidateProperties()
        {
        }
    }
}
