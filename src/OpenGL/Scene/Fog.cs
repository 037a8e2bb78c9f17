/*
 * Holds the fog settings of the OpenGL scene, pushes them into the fixed-function OpenGL fog
 * state, and stores them in a versioned binary file block. A new Fog starts at the defaults and is
 * invisible. Callers change it through the properties, through Copy, or through ReadBlock, which
 * checks the block header, reads eight values in a fixed order and then clamps them into range.
 * CommitFog switches GL fog on or off from the visibility flag and, when on, sets mode, color,
 * density and start/end. RenderBackdropEnter and RenderBackdropLeave bracket backdrop drawing to
 * keep fog off backdrops unless DoFogBackdrop is set, and WriteBlock emits the same fields in the
 * order ReadBlock expects.
 */
using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.FileFormats.Hmes;
using QUAMERA.HMES.FileIO;
using QUAMERA.HMES.Properties;
using System.IO;
using System.Reflection;

namespace QUAMERA.HMES.OpenGL.Scene
{
    /// <summary>
    /// Fog class for the OpenGL scene fog settings
    /// Reads and writes its data into/from the OpenGLScene file block
    /// </summary>
    internal class Fog
    {
        #region File Block Attributes

        /// <summary>
        /// ReadBlock compares the stored block name and version with these; a block carrying
        /// another name or version is logged and skipped, and the current values stay.
        /// </summary>
        private const string FILE_BLOCK_NAME = "OpenGLSceneFog";
        private const uint FILE_BLOCK_VERSION = 16777216; // hex 1.0.0.0
        /// <summary>
        /// The same size is passed to the start-field reader and writer; if
        /// ReadDataBlockStartFields rejects it, ReadBlock returns before reading any property.
        /// </summary>
        private const long FILE_BLOCK_SIZE = 96;
        private const long FILE_BLOCK_PROPERTIES_LENGTH = 32;
        /// <summary>
        /// Zero, so ReadBytes and WritePadding move past no bytes; changing it changes the block
        /// layout for both reading and writing.
        /// </summary>
        private const int FILE_BLOCK_PADDING = 0;
        /// <summary>
        /// Matches the eight values read and written: mode, color source, custom color, density,
        /// start, end, backdrop flag and visibility.
        /// </summary>
        private const int PROPERTIES_COUNT = 8;

        #endregion File Block Attributes

        #region Classic Properties

        public enum EFogMode { Linear, Exponential, Exponential2 };

        /// <summary>
        /// Listed in the same order as the members of EFogMode.
        /// </summary>
        public static string[] FogModeList =
        {
            Resources.zOpenGL_Scene_Fog_FogMode_Linear,
            Resources.zOpenGL_Scene_Fog_FogMode_Exponential,
            Resources.zOpenGL_Scene_Fog_FogMode_Exponential2
        };

        public enum EFogColorSource { Viewport, Custom };

        /// <summary>
        /// Listed in the same order as the members of EFogColorSource.
        /// </summary>
        public static string[] FogColorSourceList =
        {
            Resources.zOpenGL_Scene_Fog_FogSource_Viewport,
            Resources.zOpenGL_Scene_Fog_FogSource_Custom
        };

        /// <summary>
        /// Density is kept as an integer and scaled by FOG_DENSITY_MULTIPLIER in CommitFog; these
        /// bounds are enforced only by ValidateProperties after a file read.
        /// </summary>
        public const int FOG_DENSITY_MINIMUM = 0;
        public const int FOG_DENSITY_MAXIMUM = 1000;
        public const int FOG_DENSITY_DEFAULT = 5;
        /// <summary>
        /// The int has a zero high byte, so this default color has alpha 0; only the validation
        /// after ReadBlock forces the alpha to 255.
        /// </summary>
        public static readonly System.Drawing.Color FOG_COLOR_DEFAULT = System.Drawing.Color.FromArgb(0x808080);
        public const int FOG_STARTEND_MINIMUM = 0; // Specifies the near depth cueing plane.
        public const int FOG_STARTEND_MAXIMUM = 20971520; // Specifies the far depth cueing plane.
        public const int FOG_START_DEFAULT = 0;
        public const int FOG_END_DEFAULT = 20971520;
        public const bool DOFOGBACKDROP_DEFAULT = false;
        public const bool ISVISIBLE_DEFAULT = false;

        public const EFogMode FOGMODE_MINIMUM = EFogMode.Linear;
        public const EFogMode FOGMODE_MAXIMUM = EFogMode.Exponential2;
        public const EFogMode FOGMODE_DEFAULT = EFogMode.Linear;
        public const EFogColorSource FOGCOLORSOURCE_MINIMUM = EFogColorSource.Viewport;
        public const EFogColorSource FOGCOLORSOURCE_MAXIMUM = EFogColorSource.Custom;
        public const EFogColorSource FOGCOLORSOURCE_DEFAULT = EFogColorSource.Viewport;

        /// <summary>
        /// Fog mode
        /// </summary>
        private EFogMode m_eFogMode;
        /// <summary>
        /// Fog color source
        /// </summary>
        private EFogColorSource m_eFogColorSource;
        /// <summary>
        /// Custom fog Color
        /// </summary>
        private System.Drawing.Color m_colorFogCustomColor;
        /// <summary>
        /// Fog density
        /// </summary>
        private int m_iFogDensity;
        /// <summary>
        /// Fog start distance
        /// </summary>
        private int m_iFogStart;
        /// <summary>
        /// Fog end distance
        /// </summary>
        private int m_iFogEnd;
        /// <summary>
        /// If fog should be applies to the backdrops/backgrounds
        /// </summary>
        private bool m_nDoFogBackdrop;
        /// <summary>
        /// If the fog should be visible or invisible in the scene
        /// </summary>
        private bool m_nIsVisible;

        /// <summary>
        /// Turns the stored integer density into the GL density: the default 5 becomes 0.00000005
        /// and the maximum 1000 becomes 0.00001.
        /// </summary>
        private const float FOG_DENSITY_MULTIPLIER = 0.00000001F;

        #endregion Classic Properties

        #region Contructor

        /// <summary>
        /// Constructor
        /// </summary>
        public Fog()
        {
            // Routing through Default gives a new instance the same state as a reset, including an
            // invisible fog.
            Default();
        }

        #endregion Contructor

        #region Block Properties

        /// <summary>
        /// File block name
        /// </summary>
        public static string FileBlockName
        {
            get { return FILE_BLOCK_NAME; }
        }

        /// <summary>
        /// File block size
        /// </summary>
        public static long FileBlockSize
        {
            get { return FILE_BLOCK_SIZE; }
        }

        /// <summary>
        /// File block version
        /// </summary>
        public static uint FileBlockVersion
        {
            get { return FILE_BLOCK_VERSION; }
        }

        #endregion Block Properties

        #region Public Properties

        public EFogMode Mode
        {
            get { return m_eFogMode; }
            set { m_eFogMode = value; }
        }

        public EFogColorSource ColorSource
        {
            get { return m_eFogColorSource; }
            set { m_eFogColorSource = value; }
        }

        public System.Drawing.Color CustomColor
        {
            get { return m_colorFogCustomColor; }
            set { m_colorFogCustomColor = value; }
        }

        public int FogDensity
        {
            get { return m_iFogDensity; }
            set { m_iFogDensity = value; }
        }

        public int FogStart
        {
            get { return m_iFogStart; }
            set { m_iFogStart = value; }
        }

        public int FogEnd
        {
            get { return m_iFogEnd; }
            set { m_iFogEnd = value; }
        }

        public bool DoFogBackdrop
        {
            get { return m_nDoFogBackdrop; }
            set { m_nDoFogBackdrop = value; }
        }

        public bool IsVisible
        {
            get { return m_nIsVisible; }
            set { m_nIsVisible = value; }
        }

        #endregion Public Properties

        #region Public Methods
        /// <summary>
        /// Sixteen colors in two rows of eight, each with an opaque alpha byte of 0xFF.
        /// </summary>
        public static readonly System.Drawing.Color[] FogCustomColorsetColors =
        {
            System.Drawing.Color.FromArgb(unchecked((int)0xFF000000)), System.Drawing.Color.FromArgb(unchecked((int)0xFF202020)), System.Drawing.Color.FromArgb(unchecked((int)0xFF404040)), System.Drawing.Color.FromArgb(unchecked((int)0xFF606060)), System.Drawing.Color.FromArgb(unchecked((int)0xFF808080)), System.Drawing.Color.FromArgb(unchecked((int)0xFFA0A0A0)), System.Drawing.Color.FromArgb(unchecked((int)0xFFC0C0C0)), System.Drawing.Color.FromArgb(unchecked((int)0xFFE0E0E0)),
            System.Drawing.Color.FromArgb(unchecked((int)0xFF102040)), System.Drawing.Color.FromArgb(unchecked((int)0xFF304060)), System.Drawing.Color.FromArgb(unchecked((int)0xFF506080)), System.Drawing.Color.FromArgb(unchecked((int)0xFF7080A0)), System.Drawing.Color.FromArgb(unchecked((int)0xFF503020)), System.Drawing.Color.FromArgb(unchecked((int)0xFF705040)), System.Drawing.Color.FromArgb(unchecked((int)0xFF907060)), System.Drawing.Color.FromArgb(unchecked((int)0xFFB09080)),
        };

        /// <summary>
        /// Sixteen plain RGB ints with no alpha byte.
        /// </summary>
        public static int[] FogCustomColorset =
        {
                 0x00, 0x202020, 0x404040, 0x606060, 0x808080, 0xA0A0A0, 0xC0C0C0, 0xE0E0E0,
            0x402010, 0x604030, 0x806050, 0xA08070, 0x203050, 0x405070, 0x607090, 0x8090B0
        };
        /// <summary>
        /// Copies every setting except IsVisible, so the target keeps its own visibility; a null
        /// cFog throws on the first property access.
        /// </summary>
        public void Copy(Fog cFog)
        {
            m_eFogMode = cFog.Mode;
            m_eFogColorSource = cFog.ColorSource;
            m_colorFogCustomColor = cFog.CustomColor;
            m_iFogDensity = cFog.FogDensity;
            m_iFogStart = cFog.FogStart;
            m_iFogEnd = cFog.FogEnd;
            m_nDoFogBackdrop = cFog.DoFogBackdrop;
        }

        /// <summary>
        /// Reset the fog sttings
        /// </summary>
        public void Default()
        {
            // ResetProperties leaves visibility untouched, so Default sets it separately here.
            ResetProperties();

            m_nIsVisible = ISVISIBLE_DEFAULT;
        }

        /// <summary>
        /// Reset the fog properties to their defaults
        /// Properties: FogMode, FogColor, FogDensity, FogStart, FogEnd, DoFogBackdrop
        /// Note: IsVisible is not included here
        /// </summary>
        public void ResetProperties()
        {
            m_eFogMode = FOGMODE_DEFAULT;
            m_eFogColorSource = FOGCOLORSOURCE_DEFAULT;
            m_colorFogCustomColor = FOG_COLOR_DEFAULT;
            m_iFogDensity = FOG_DENSITY_DEFAULT;
            m_iFogStart = FOG_START_DEFAULT;
            m_iFogEnd = FOG_END_DEFAULT;
            m_nDoFogBackdrop = DOFOGBACKDROP_DEFAULT;
        }

        /// <summary>
        /// Applies the fog settings to the OpenGL
        /// </summary>
        public void CommitFog()
        {
            // IsVisible property check
            if (!m_nIsVisible)
            {
                // Visibility disabled
                API.OpenGL32_glDisable(Constants.GLFog);

                // Returning early leaves the GL fog mode, color, density and range from the last
                // visible commit in place; they are set again on the next commit with fog visible.
                return;
            }

            // Visibility enabled
            API.OpenGL32_glEnable(Constants.GLFog);

            // Mode property
            switch (m_eFogMode)
            {
                // Any value outside the enum falls through to the Linear case, so an unvalidated
                // mode still yields a valid GL fog mode.
                default:
                case EFogMode.Linear: { API.OpenGL32_glFogi(Constants.GLFogMode, Constants.GLLinear); break; }
                case EFogMode.Exponential: { API.OpenGL32_glFogi(Constants.GLFogMode, Constants.GLExp); break; }
                case EFogMode.Exponential2: { API.OpenGL32_glFogi(Constants.GLFogMode, Constants.GLExp2); break; }
            }

            // Color Source property
            switch (m_eFogColorSource)
            {
                default:
                case EFogColorSource.Viewport:
                {
                    // Takes the viewport background color from the interface settings so the fog
                    // blends into the background; the stored custom color is ignored in this case.
                    API.OpenGL32_glFogfv(Constants.GLFogColor, GLColor.ColorToOpenGLf4(Settings.Colors.InterfaceColors.GetColor(InterfaceColors.Viewport.Background)));
                    break;
                }
                case EFogColorSource.Custom:
                {
                    API.OpenGL32_glFogfv(Constants.GLFogColor, GLColor.ColorToOpenGLf4(m_colorFogCustomColor));
                    break;
                }
            }

            // FogDesity property
            API.OpenGL32_glFogf(Constants.GLFogDensity, m_iFogDensity * FOG_DENSITY_MULTIPLIER);

            // FogStart & FogEnd properties (0+ meters)
            API.OpenGL32_glFogi(Constants.GLFogStart, m_iFogStart);
            // All parameters are sent whatever the mode; in standard OpenGL start and end affect
            // only linear fog, and density only the two exponential modes.
            API.OpenGL32_glFogi(Constants.GLFogEnd, m_iFogEnd);
        }

        /// <summary>
        /// Render the fog before backdrops
        /// </summary>
        public void RenderBackdropEnter()
        {
            // DoFogBackdrop property check
            if (m_nIsVisible && (m_nDoFogBackdrop == false))
            {
                // Visibility disabled
                API.OpenGL32_glDisable(Constants.GLFog);
            }
        }

        /// <summary>
        /// Render the fog after backdrops
        /// </summary>
        public void RenderBackdropLeave()
        {
            // Re-enables fog whenever it is visible, even if RenderBackdropEnter did not disable
            // it; the expected order is CommitFog, then RenderBackdropEnter, the backdrop drawing,
            // and RenderBackdropLeave.
            if (m_nIsVisible)
            {
                // Only GL_FOG is switched back on; the parameters set by CommitFog are still in
                // effect.
                API.OpenGL32_glEnable(Constants.GLFog);
            }
        }

        /// <summary>
        /// Read data from file block
        /// </summary>
        /// <param name="binaryReader">BinaryReader</param>
        public void ReadBlock(BinaryReader binaryReader)
        {
            // On a size mismatch the block is logged at debug level and skipped, so every field
            // keeps its previous value and ValidateProperties does not run.
            if (!Common.ReadDataBlockStartFields(binaryReader, FILE_BLOCK_SIZE))
            {
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockSize);

                return;
            }

            // A name or version mismatch is handled the same way: logged, nothing read, previous
            // values kept.
            if (!Common.ReadDataBlockNameVersionFields(binaryReader, FILE_BLOCK_NAME, FILE_BLOCK_VERSION))
            {
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockVersion);

                return;
            }

            // Read Fog Properties
            m_eFogMode = (EFogMode)binaryReader.ReadInt32();
            // Raw ints are cast to the enums without a range check; out-of-range values are
            // corrected only by ValidateProperties at the end.
            m_eFogColorSource = (EFogColorSource)binaryReader.ReadInt32();
            m_colorFogCustomColor = Binary.ReadColor(binaryReader);
            m_iFogDensity = binaryReader.ReadInt32();
            m_iFogStart = binaryReader.ReadInt32();
            m_iFogEnd = binaryReader.ReadInt32();
            m_nDoFogBackdrop = Binary.ReadBool(binaryReader);
            m_nIsVisible = Binary.ReadBool(binaryReader);

            // Reserved: Padding
            binaryReader.ReadBytes(FILE_BLOCK_PADDING);

            // A bad end marker is only logged; the values already read are kept and still
            // validated.
            if (!Common.ReadDataBlockEndFields(binaryReader))
            {
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockError);
            }

            // For example, a stored mode of 7 becomes Exponential2, a density of 5000 becomes 1000
            // and a start of -10 becomes 0.
            ValidateProperties();
        }

        /// <summary>
        /// Write data to file block
        /// </summary>
        /// <param name="binaryWriter">BinaryWriter</param>
        public bool WriteBlock(BinaryWriter binaryWriter)
        {
            // Fields are written in exactly the order ReadBlock reads them, so reordering either
            // side breaks reading of saved blocks.
            Common.WriteDataBlockStartFields(binaryWriter, FILE_BLOCK_SIZE);
            Common.WriteDataBlockNameVersionFields(binaryWriter, FILE_BLOCK_NAME, FILE_BLOCK_VERSION);

            // Write Fog Properties
            binaryWriter.Write((int)m_eFogMode);
            binaryWriter.Write((int)m_eFogColorSource);
            Binary.WriteColor(binaryWriter, m_colorFogCustomColor);
            binaryWriter.Write(m_iFogDensity);
            binaryWriter.Write(m_iFogStart);
            binaryWriter.Write(m_iFogEnd);
            Binary.WriteBool(binaryWriter, m_nDoFogBackdrop);
            Binary.WriteBool(binaryWriter, m_nIsVisible);

            // Additional Padding
            Binary.WritePadding(binaryWriter, FILE_BLOCK_PADDING);

            Common.WriteDataBlockEndFields(binaryWriter);

            // Always returns true; exceptions from the writer are not caught here.
            return true;
        }

        #endregion Public Methods

        #region File Block Validation Methods

        /// <summary>
        /// Clamps to the nearest end of the enum, so -1 becomes Linear and 5 becomes Exponential2;
        /// this relies on the members being declared in ascending order.
        /// </summary>
        private EFogMode ValidateEnum(EFogMode value)
        {
            if (value < EFogMode.Linear)
            {
                value = EFogMode.Linear;
            }

            if (value > EFogMode.Exponential2)
            {
                value = EFogMode.Exponential2;
            }

            return value;
        }

        /// <summary>
        /// Same clamping for the color source: -3 becomes Viewport and 2 becomes Custom.
        /// </summary>
        private EFogColorSource ValidateEnum(EFogColorSource value)
        {
            if (value < EFogColorSource.Viewport)
            {
                value = EFogColorSource.Viewport;
            }

            if (value > EFogColorSource.Custom)
            {
                value = EFogColorSource.Custom;
            }

            return value;
        }

        /// <summary>
        /// Runs only at the end of ReadBlock; values set through the properties are not checked. It
        /// also forces the custom color's alpha to 255 while keeping its RGB.
        /// </summary>
        private void ValidateProperties()
        {
            m_eFogMode = ValidateEnum(m_eFogMode);
            m_eFogColorSource = ValidateEnum(m_eFogColorSource);

            // Clamp Custom Fog Color
            m_colorFogCustomColor = System.Drawing.Color.FromArgb(255, m_colorFogCustomColor);

            // Clamp Density
            m_iFogDensity = Numberx.Clamp(m_iFogDensity, FOG_DENSITY_MINIMUM, FOG_DENSITY_MAXIMUM);

            // Clamp Start & End
            m_iFogStart = Numberx.Clamp(m_iFogStart, FOG_STARTEND_MINIMUM, FOG_STARTEND_MAXIMUM);
            // Start and end are each clamped on their own to the same range.
            m_iFogEnd = Numberx.Clamp(m_iFogEnd, FOG_STARTEND_MINIMUM, FOG_STARTEND_MAXIMUM);
        }

        #endregion File Block Validation Methods
    }
}
