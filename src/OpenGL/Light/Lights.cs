/*
 * Holds one ambient light, one directional light and seven OmniSpot lights as a single lighting
 * setup, sends their settings to fixed-function OpenGL, and reads and writes them as one versioned
 * binary file block. Construction builds the seven OmniSpot slots, numbered 0 to 6, and resets
 * everything to defaults without any OpenGL calls. SetLightingModel is the full setup: each light,
 * then color-material and specular material state. UpdateLighting resends the lights only.
 * ReadBlock and SaveBlock handle the group's active flag and the seven OmniSpot property sets in
 * the same byte order, so the two must change together.
 */
using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.FileFormats.Hmes;
using QUAMERA.HMES.FileIO;
using System.IO;
using System.Reflection;
using static QUAMERA.HMES.OpenGL.Light.OmniSpot;

namespace QUAMERA.HMES.OpenGL.Light
{
    /// <summary>
    /// Owns the sub-light objects for its whole life; callers reach them through AmbientLight,
    /// DirectionalLight and OmniSpotLight rather than replacing them.
    /// </summary>
    internal class Lights
    {
        private const string FILE_BLOCK_NAME = "OpenGLSceneLightOmniSpots";
        private const uint FILE_BLOCK_VERSION = 0x01000000;
        /// <summary>
        /// Passed to Common when the block header is read and written; ReadBlock skips the block
        /// when Common rejects it against this value.
        /// </summary>
        private const long FILE_BLOCK_SIZE = 640;
        private const long FILE_BLOCK_PROPERTIES_LENGTH = 564;
        /// <summary>
        /// Zero bytes after the seventh OmniSpot record and before the block end fields, written by
        /// SaveBlock and skipped by ReadBlock.
        /// </summary>
        private const int FILE_BLOCK_PADDING = 12;
        /// <summary>
        /// The loops below and the array length all use this count, and OmniSpotLight clamps
        /// indexes to 0..6, which assumes it stays seven.
        /// </summary>
        private const int OMNISPOT_COUNT = 7;

        #region fields
        /// <summary>
        /// The group's own flag; ReadBlock sets it directly, so it can differ from the flags held
        /// by the sub-lights.
        /// </summary>
        private bool m_nIsActive;
        private Ambient m_cGLAmbientLight = new Ambient();
        private Directional m_cGLDirectionalLight = new Directional();
        /// <summary>
        /// Filled once in the constructor and never reassigned, so references returned by
        /// OmniSpotLight stay valid after Copy, Default or ReadBlock.
        /// </summary>
        private OmniSpot[] m_caGLOmniSpotLight;
        private const bool ISACTIVE_DEFAULT = true;
        #endregion

        #region colors
        //Colors specific to Ambient.cs    Amb         Amb         Amb         Amb         Amb         Amb         Amb         Amb         Amb         Amb         Amb         Amb         Amb         Amb         Amb         Amb
        public static readonly System.Drawing.Color[] AmbientCustomColorSetColors ={
            System.Drawing.Color.FromArgb(-16514044), System.Drawing.Color.FromArgb(-16250872), System.Drawing.Color.FromArgb(-15987700), System.Drawing.Color.FromArgb(-15724528), System.Drawing.Color.FromArgb(-15461356), System.Drawing.Color.FromArgb(-15198184), System.Drawing.Color.FromArgb(-14935012), System.Drawing.Color.FromArgb(-14671840),
            System.Drawing.Color.FromArgb(-14408668), System.Drawing.Color.FromArgb(-14145496), System.Drawing.Color.FromArgb(-13882324), System.Drawing.Color.FromArgb(-13619152), System.Drawing.Color.FromArgb(-13355980), System.Drawing.Color.FromArgb(-13092808), System.Drawing.Color.FromArgb(-12829636), System.Drawing.Color.FromArgb(-12566464) };
        /// <summary>
        /// Sixteen-entry integer table kept beside the sixteen-entry Color table above.
        /// </summary>
        public static readonly int[] AmbientCustomColorSet ={
            0x040404, 0x080808, 0x0C0C0C, 0x101010, 0x141414, 0x181818, 0x1C1C1C, 0x202020,
            0x242424, 0x282828, 0x2C2C2C, 0x303030, 0x343434, 0x383838, 0x3C3C3C, 0x404040 };

        //Colors specific to Diffuse.cs    Dif         Dif         Dif         Dif         Dif         Dif         Dif         Dif         Dif         Dif         Dif         Dif         Dif         Dif         Dif         Dif
        public static readonly System.Drawing.Color[] DiffuseCustomColorSetColors ={
            System.Drawing.Color.FromArgb(-1856), System.Drawing.Color.FromArgb(-1848), System.Drawing.Color.FromArgb(-1840), System.Drawing.Color.FromArgb(-1832), System.Drawing.Color.FromArgb(-1824), System.Drawing.Color.FromArgb(-1816), System.Drawing.Color.FromArgb(-1808), System.Drawing.Color.FromArgb(-1800),
            System.Drawing.Color.FromArgb(-64), System.Drawing.Color.FromArgb(-56), System.Drawing.Color.FromArgb(-48), System.Drawing.Color.FromArgb(-40), System.Drawing.Color.FromArgb(-32), System.Drawing.Color.FromArgb(-24), System.Drawing.Color.FromArgb(-16), System.Drawing.Color.FromArgb(-8) };
        public static readonly int[] DiffuseCustomColorSet ={
            0xC0F8FF, 0xC8F8FF, 0xD0F8FF, 0xD8F8FF, 0xE0F8FF, 0xE8F8FF, 0xF0F8FF, 0xF8F8FF,
            0xC0FFFF, 0xC8FFFF, 0xD0FFFF, 0xD8FFFF, 0xE0FFFF, 0xE8FFFF, 0xF0FFFF, 0xF8FFFF };

        //Colors specific to Specular.cs   Spe         Spe         Spe         Spe         Spe         Spe         Spe         Spe         Spe         Spe         Spe         Spe         Spe         Spe         Spe         Spe
        public static readonly System.Drawing.Color[] SpecularCustomColorSetColors ={
            System.Drawing.Color.FromArgb(-16777216), System.Drawing.Color.FromArgb(-15724528), System.Drawing.Color.FromArgb(-14671840), System.Drawing.Color.FromArgb(-13619152), System.Drawing.Color.FromArgb(-12566464), System.Drawing.Color.FromArgb(-11513776), System.Drawing.Color.FromArgb(-10461088), System.Drawing.Color.FromArgb(-9408400),
            System.Drawing.Color.FromArgb(-8355712), System.Drawing.Color.FromArgb(-7303024), System.Drawing.Color.FromArgb(-6250336), System.Drawing.Color.FromArgb(-5197648), System.Drawing.Color.FromArgb(-4144960), System.Drawing.Color.FromArgb(-3092272), System.Drawing.Color.FromArgb(-2039584), System.Drawing.Color.FromArgb(-986896) };
        public static readonly int[] SpecularCustomColorSet ={
            0x000000, 0x101010, 0x202020, 0x303030, 0x404040, 0x505050, 0x606060, 0x707070,
            0x808080, 0x909090, 0xA0A0A0, 0xB0B0B0, 0xC0C0C0, 0xD0D0D0, 0xE0E0E0, 0xF0F0F0 };
        #endregion

        #region constructors
        /// <summary>
        /// Each slot gets its index as its light number, so slot i drives the OpenGL light chosen
        /// by that OmniSpot's GetOpenGLLightNumber. Default runs last to put every sub-light into
        /// its default state.
        /// </summary>
        public Lights()
        {
            m_caGLOmniSpotLight = new OmniSpot[OMNISPOT_COUNT];
            for (int i = 0; i < OMNISPOT_COUNT; i++)
            {
                m_caGLOmniSpotLight[i] = new OmniSpot(i);
            }
            Default();
        }
        #endregion

        #region properties
        public bool IsActive
        {
            get { return m_nIsActive; }
            // Fans the flag out to every sub-light; each OmniSpot setter calls glEnable or
            // glDisable at once, so assigning this needs a current OpenGL context.
            set
            {
                m_nIsActive = value;
                m_cGLAmbientLight.IsActive = value;
                m_cGLDirectionalLight.IsActive = value;
                for (int i = 0; i < OMNISPOT_COUNT; i++)
                {
                    m_caGLOmniSpotLight[i].IsActive = value;
                }
            }
        }
        public Ambient AmbientLight { get { return m_cGLAmbientLight; } }
        public Directional DirectionalLight { get { return m_cGLDirectionalLight; } }
        #endregion

        #region public functions

        /// <summary>
        /// Copies values into this instance's existing sub-light objects instead of taking the
        /// other instance's references. OmniSpot.Copy leaves light number and type as they are, so
        /// slot i keeps driving the same OpenGL light. The flag is assigned to the field, so no
        /// OpenGL call comes from this level.
        /// </summary>
        public void Copy(Lights cLights)
        {
            m_nIsActive = cLights.IsActive;
            m_cGLAmbientLight.Copy(cLights.AmbientLight);
            m_cGLDirectionalLight.Copy(cLights.DirectionalLight);
            for (int i = 0; i < OMNISPOT_COUNT; i++)
            {
                m_caGLOmniSpotLight[i].Copy(cLights.OmniSpotLight(i));
            }
        }

        /// <summary>
        /// Sets only this object's flag to true; each sub-light's Default applies its own default,
        /// which for OmniSpot is inactive.
        /// </summary>
        public void Default()
        {
            m_nIsActive = ISACTIVE_DEFAULT;
            m_cGLAmbientLight.Default();
            m_cGLDirectionalLight.Default();
            for (int i = 0; i < OMNISPOT_COUNT; i++)
            {
                m_caGLOmniSpotLight[i].Default();
            }
       }

        #endregion

        #region OmniSpot Lights support
        /// <summary>
        /// Out-of-range indexes are clamped instead of throwing: -3 returns slot 0 and 9 returns
        /// slot 6.
        /// </summary>
        public OmniSpot OmniSpotLight(int iLightIndex)
        {
            if (iLightIndex < 0) { iLightIndex = 0; }
            if (iLightIndex > 6) { iLightIndex = 6; }
            return m_caGLOmniSpotLight[iLightIndex];
        }
        #endregion

        #region lighting
        /// <summary>
        /// Needs a current OpenGL context. The lights go first, then the shared front-face material
        /// state that applies to all of them.
        /// </summary>
        public void SetLightingModel()
        {
            m_cGLAmbientLight.SetLightingModel();
            m_cGLDirectionalLight.SetLightingModel();
            for (int i = 0; i < OMNISPOT_COUNT; i++)
            {
                m_caGLOmniSpotLight[i].SetLightingModel();
            }
            // Enable OpenGL color material
            API.OpenGL32_glEnable(API.GL_COLOR_MATERIAL);
            // With color material on, the current glColor sets the front ambient and diffuse
            // material, so mesh vertex colors drive those terms.
            API.OpenGL32_glColorMaterial(API.GL_FRONT, API.GL_AMBIENT_AND_DIFFUSE);
            // White specular material leaves each light's specular color unchanged in the
            // highlight.
            float[] m_pSpecularMaterial = { (float)1.0, (float)1.0, (float)1.0, (float)1.0 };
            API.OpenGL32_glMaterialfv(API.GL_FRONT, API.GL_SPECULAR, m_pSpecularMaterial);
            // OpenGL accepts shininess from 0 to 128; 64 gives a fairly tight highlight.
            API.OpenGL32_glMateriali(API.GL_FRONT, API.GL_SHININESS, 64);
        }

        /// <summary>
        /// Resends every light's state without touching material settings; it relies on
        /// SetLightingModel having set those up.
        /// </summary>
        public void UpdateLighting()
        {
            m_cGLAmbientLight.UpdateLight();
            m_cGLDirectionalLight.UpdateLight();
            for (int i = 0; i < OMNISPOT_COUNT; i++)
            {
                m_caGLOmniSpotLight[i].UpdateLight();
            }
        }
        #endregion
        #region file block support
        /// <summary>
        /// When the header fields or the name and version fail the checks, a debug event is logged
        /// and the method returns before any property is read, so the current settings stay as they
        /// were. After the properties are read, a failed end-field check is only logged, and the
        /// values already read are kept.
        /// </summary>
        public void ReadBlock(BinaryReader binaryReader)
        {
            if (!Common.ReadDataBlockStartFields(binaryReader, FILE_BLOCK_SIZE))
            {
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Properties.Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockSize);
                return;
            }
            if (!Common.ReadDataBlockNameVersionFields(binaryReader, FILE_BLOCK_NAME, FILE_BLOCK_VERSION))
            {
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Properties.Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockVersion);
                return;
            }
            //FILE_BLOCK properties
            //Do not use IsActive here as it will burn a lot of CPU time as each OmniSpot light gets turned off and on
            m_nIsActive = Binary.ReadBool(binaryReader);
            // Each OmniSpot reads its own fixed-size record, with its own padding, in slot order,
            // which must match SaveBlock.
            for (int i = 0; i < OMNISPOT_COUNT; i++)
            {
                m_caGLOmniSpotLight[i].ReadProperties(binaryReader);
            }
            //Read padding bytes
            binaryReader.ReadBytes(FILE_BLOCK_PADDING);

            // The properties have already been stored by now, so this check cannot undo them.
            if (!Common.ReadDataBlockEndFields(binaryReader))
            {
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Properties.Resources.zFileFormat_TSworld_EventLog_FileBlockError);
            }

            // Runs even when the end fields failed.
            ValidateProperties();
        }

        /// <summary>
        /// Writes the same sequence ReadBlock reads: header, name and version, group flag, seven
        /// OmniSpot records, padding, end fields. It returns true on every path; a writer exception
        /// propagates to the caller.
        /// </summary>
        public bool SaveBlock(BinaryWriter binaryWriter)
        {
            Common.WriteDataBlockStartFields(binaryWriter, FILE_BLOCK_SIZE);
            Common.WriteDataBlockNameVersionFields(binaryWriter, FILE_BLOCK_NAME, FILE_BLOCK_VERSION);
            //FILE_BLOCK properties
            Binary.WriteBool(binaryWriter, m_nIsActive);
            for (int i = 0; i < OMNISPOT_COUNT; i++)
            {
                m_caGLOmniSpotLight[i].WriteProperties(binaryWriter);
            }
            //Write padding bytes
            Binary.WritePadding(binaryWriter, FILE_BLOCK_PADDING);

            Common.WriteDataBlockEndFields(binaryWriter);
            return true;

        }

        private void ValidateProperties()
        {
        }

        #endregion
    }

    /// <summary>
    /// Settings for one OmniSpot light, kept in fields and sent to the OpenGL light that matches
    /// its light number. Color and position setters send their value to OpenGL at once, while cone
    /// angle and direction setters only store the value.
    /// </summary>
    internal class OmniSpot
    {
        #region constants
        //OmniSpotLightType
        public enum EOmniSpotLightType : int
        {
            /// <summary>
            /// The numeric values are saved as 32-bit integers in the file, so they must not
            /// change.
            /// </summary>
            Omni = 0,
            Spot = 1
        }
        /// <summary>
        /// Indexed by the enum's numeric value, so entry 0 must stay Omni and entry 1 Spot.
        /// </summary>
        public static string[] OmniSpotLightTypeList =
        {
            QUAMERA.HMES.Properties.Resources.zOpenGL_Scene_Light_OmniSpot_LightType_Omni,
            QUAMERA.HMES.Properties.Resources.zOpenGL_Scene_Light_OmniSpot_LightType_Spot
        };

        /// <summary>
        /// Range of the light number; GetOpenGLLightNumber maps each number in it to one OpenGL
        /// light.
        /// </summary>
        public const int LIGHTNUMBER_MINIMUM = 0x00000000;
        public const int LIGHTNUMBER_MAXIMUM = 0x00000006;

        public const EOmniSpotLightType LIGHTTYPE_MINIMUM = EOmniSpotLightType.Omni;
        public const EOmniSpotLightType LIGHTTYPE_MAXIMUM = EOmniSpotLightType.Spot;

        public static readonly System.Drawing.Color COLOR_AMBIENT_DEFAULT = System.Drawing.Color.FromArgb(0x000000);
        public static readonly System.Drawing.Color COLOR_DIFFUSE_DEFAULT = System.Drawing.Color.FromArgb(0xFFFFF8);
        public static readonly System.Drawing.Color COLOR_SPECULAR_DEFAULT = System.Drawing.Color.FromArgb(0x000000);
        public const float POSITIONX_DEFAULT = 0.00f;
        public const float POSITIONY_DEFAULT = 0.00f;
        public const float POSITIONZ_DEFAULT = 0.00f;
        /// <summary>
        /// Range ValidateProperties applies to each position axis after a file read; setters do not
        /// apply it.
        /// </summary>
        public const float POSITION_MINIMUM = -5242880.0F;
        public const float POSITION_MAXIMUM = 5242880.0F;

        public const float CONEANGLE_DEFAULT = 0.00f;

        public const float CUTOFF_MINIMUM = 0.00F;
        public const float CUTOFF_MAXIMUM = 90.00F;
        /// <summary>
        /// Lies outside the 0 to 90 range above; in OpenGL 180 is the special cutoff that turns off
        /// the spot cone and lights in all directions.
        /// </summary>
        public const float CUTOFF_DEFAULT = 180.00F;

        public const float EXPONENT_MINIMUM = 0.00F;
        /// <summary>
        /// Matches the 0 to 128 range OpenGL allows for the spot exponent.
        /// </summary>
        public const float EXPONENT_MAXIMUM = 128.00F;
        public const float EXPONENT_DEFAULT = 0.00F;

        public const float DIRECTIONX_DEFAULT = 0.00f;
        public const float DIRECTIONY_DEFAULT = 0.00f;
        public const float DIRECTIONZ_DEFAULT = 0.00f;

        /// <summary>
        /// Equals the thirteen values ReadProperties reads: one bool, two ints, three colors and
        /// seven floats.
        /// </summary>
        private const int PROPERTIES_COUNT = 0x0D;
        /// <summary>
        /// Twelve zero bytes at the end of each light's record.
        /// </summary>
        private const int FILE_BLOCK_PADDING = 0x0C;
        #endregion
        #region fields
        private bool m_nIsActive = ISACTIVE_DEFAULT;
        /// <summary>
        /// Index 0 to 6 within the group, not an OpenGL light constant; GetOpenGLLightNumber does
        /// that conversion.
        /// </summary>
        private int m_iLightNumber;
        private EOmniSpotLightType m_eLightType;
        private System.Drawing.Color m_colorLightAmbientColor;
        private System.Drawing.Color m_colorLightDiffuseColor;
        private System.Drawing.Color m_colorLightSpecularColor;
        private float m_fLightPositionX;
        private float m_fLightPositionY;
        private float m_fLightPositionZ;
        private float m_fSpotlightConeAngle;
        //Should only exist in Spotlight
        private float m_fSpotLightCutoff;
        private float m_fSpotLightExponent;
        /// <summary>
        /// With the defaults 1, 0 and 0, OpenGL's factor 1 / (c + l*d + q*d*d) is 1 at every
        /// distance d, so there is no falloff.
        /// </summary>
        private float m_fSpotLightConstantAttenuation;
        private float m_fSpotLightLinearAttenuation;
        private float m_fSpotLightQuadraticAttenuation;
        private float m_fSpotlightDirectionX;
        private float m_fSpotlightDirectionY;
        private float m_fSpotlightDirectionZ;
        private bool m_nDoShowMesh;
        private const bool ISACTIVE_DEFAULT = false;
        #endregion

        #region constructors
        /// <summary>
        /// Light number and type keep their zero values: slot 0 and Omni.
        /// </summary>
        public OmniSpot()
        {
            Default();
        }
        /// <summary>
        /// The number is clamped first and survives Default, which does not reset number or type.
        /// </summary>
        public OmniSpot(int iLightNumber)
        {
            m_iLightNumber = ValidateLightNumber(iLightNumber);
            Default();
        }
        public OmniSpot(int iLightNumber, EOmniSpotLightType eLightType)
        {
            m_iLightNumber = ValidateLightNumber(iLightNumber);
            m_eLightType = ValidateLightType(eLightType);
            Default();
        }
        #endregion

        //Used by Lights.cs, which manages Ambient, Directional and OmniSpot lights
        #region properties
        public bool IsActive
        {
            get
            { return m_nIsActive; }
            // Sends glEnable or glDisable for this light at once, so it needs a current OpenGL
            // context.
            set
            { m_nIsActive = value; SetLightActive(); }
        }
        public int LightNumber
        {
            get { return m_iLightNumber; }
            // Clamped rather than rejected: 9 becomes 6.
            set { m_iLightNumber = ValidateLightNumber(value); }
        }
        public EOmniSpotLightType LightType
        {
            get { return m_eLightType; }
            set { m_eLightType = ValidateLightType(value); }
        }
        public System.Drawing.Color LightAmbientColor
        {
            get { return m_colorLightAmbientColor; }
            // Each color setter sends only its own color component to OpenGL.
            set { m_colorLightAmbientColor = value; SetLightAmbientColor(); }
        }
        public System.Drawing.Color LightDiffuseColor
        {
            get { return m_colorLightDiffuseColor; }
            set { m_colorLightDiffuseColor = value; SetLightDiffuseColor(); }
        }
        public System.Drawing.Color LightSpecularColor
        {
            get { return m_colorLightSpecularColor; }
            set { m_colorLightSpecularColor = value; SetLightSpecularColor(); }
        }
        public float LightPositionX
        {
            get { return m_fLightPositionX; }
            // Any one axis setter resends the full position, using all three stored axes.
            set { m_fLightPositionX = value; SetLightPosition(); }
        }
        public float LightLocationY
        {
            get { return m_fLightPositionY; }
            set { m_fLightPositionY = value; SetLightPosition(); }
        }
        public float LightLocationZ
        {
            get { return m_fLightPositionZ; }
            set { m_fLightPositionZ = value; SetLightPosition(); }
        }
        /// <summary>
        /// These setters only store the value; nothing reaches OpenGL until another method sends
        /// it.
        /// </summary>
        public float SpotlightConeAngle { get { return m_fSpotlightConeAngle; } set { m_fSpotlightConeAngle = value; } }
        public float SpotlightDirectionX { get { return m_fSpotlightDirectionX; } set { m_fSpotlightDirectionX = value; } }
        public float SpotlightDirectionY { get { return m_fSpotlightDirectionY; } set { m_fSpotlightDirectionY = value; } }
        public float SpotlightDirectionZ { get { return m_fSpotlightDirectionZ; } set { m_fSpotlightDirectionZ = value; } }
        #endregion

        #region public functions

        /// <summary>
        /// Copies the active flag, colors, position, cone angle and direction as plain field
        /// values, with no OpenGL calls. Light number, type, cutoff, exponent and attenuation keep
        /// this instance's values.
        /// </summary>
        public void Copy(OmniSpot cOmniSpot)
        {
            m_nIsActive = cOmniSpot.IsActive;
            m_colorLightAmbientColor = cOmniSpot.LightAmbientColor;
            m_colorLightDiffuseColor = cOmniSpot.LightDiffuseColor;
            m_colorLightSpecularColor = cOmniSpot.LightSpecularColor;
            m_fLightPositionX = cOmniSpot.LightPositionX;
            m_fLightPositionY = cOmniSpot.LightLocationY;
            m_fLightPositionZ = cOmniSpot.LightLocationZ;
            m_fSpotlightConeAngle = cOmniSpot.SpotlightConeAngle;
            m_fSpotlightDirectionX = cOmniSpot.SpotlightDirectionX;
            m_fSpotlightDirectionY = cOmniSpot.SpotlightDirectionY;
            m_fSpotlightDirectionZ = cOmniSpot.SpotlightDirectionZ;
        }

        /// <summary>
        /// Resets state in memory only, with no OpenGL calls. It leaves light number and type
        /// alone, which lets the constructors set them before calling it.
        /// </summary>
        public void Default()
        {
            m_nIsActive = ISACTIVE_DEFAULT;
            m_colorLightAmbientColor = COLOR_AMBIENT_DEFAULT;
            m_colorLightDiffuseColor = COLOR_DIFFUSE_DEFAULT;
            m_colorLightSpecularColor = COLOR_SPECULAR_DEFAULT;
            m_fLightPositionX = POSITIONX_DEFAULT;
            m_fLightPositionY = POSITIONY_DEFAULT;
            m_fLightPositionZ = POSITIONZ_DEFAULT;
            m_fSpotlightConeAngle = CONEANGLE_DEFAULT;
            m_fSpotLightCutoff = CUTOFF_DEFAULT;
            m_fSpotLightExponent = EXPONENT_DEFAULT;
            m_fSpotLightConstantAttenuation = 1f;
            m_fSpotLightLinearAttenuation = 0f;
            m_fSpotLightQuadraticAttenuation = 0f;
            m_fSpotlightDirectionX = DIRECTIONX_DEFAULT;
            m_fSpotlightDirectionY = DIRECTIONY_DEFAULT;
            m_fSpotlightDirectionZ = DIRECTIONZ_DEFAULT;
        }
        #endregion

        #region lighting
        /// <summary>
        /// Needs a current OpenGL context; it sends position, colors and the enable flag.
        /// </summary>
        public void SetLightingModel()
        {
            SetLightPosition();
            SetLightColor();
            SetLightActive();
        }
        /// <summary>
        /// Sends the same three groups of state as SetLightingModel, in the reverse order.
        /// </summary>
        public void UpdateLight()
        {
            SetLightActive();
            SetLightColor();
            SetLightPosition();
        }
        #endregion

        #region file propertyblock support
        /// <summary>
        /// Reads fields in the exact order WriteProperties writes them. The integer reads are 4
        /// bytes and the seven floats are 4 bytes each, followed by 12 padding bytes. Out-of-range
        /// values are clamped afterwards by ValidateProperties instead of being rejected. Values
        /// are stored directly without OpenGL calls, so the light is not updated until
        /// SetLightingModel or UpdateLight runs.
        /// </summary>
        public bool ReadProperties(BinaryReader binaryReader)
        {
            m_nIsActive = Binary.ReadBool(binaryReader);//1
            m_iLightNumber = binaryReader.ReadInt32();//4
            // Any integer casts into the enum, for example 5; ValidateProperties clamps it
            // afterwards.
            m_eLightType = (EOmniSpotLightType)binaryReader.ReadInt32();//4
            m_colorLightAmbientColor = Binary.ReadColor(binaryReader);//4
            m_colorLightDiffuseColor = Binary.ReadColor(binaryReader);//4
            m_colorLightSpecularColor = Binary.ReadColor(binaryReader);//4

            m_fLightPositionX = binaryReader.ReadSingle();//4
            m_fLightPositionY = binaryReader.ReadSingle();//4
            m_fLightPositionZ = binaryReader.ReadSingle();//4
            m_fSpotlightConeAngle = binaryReader.ReadSingle();//4
            m_fSpotlightDirectionX = binaryReader.ReadSingle();//4
            m_fSpotlightDirectionY = binaryReader.ReadSingle();//4
            m_fSpotlightDirectionZ = binaryReader.ReadSingle();//4
            //Read padding bytes: 12
            binaryReader.ReadBytes(FILE_BLOCK_PADDING);

            // Light number, type and position are clamped here; colors, cone angle and direction
            // are kept as read.
            ValidateProperties();
            return true;
        }

        /// <summary>
        /// Always returns true. The field order and padding must match ReadProperties, or every
        /// later record in the block would be read out of step.
        /// </summary>
        public bool WriteProperties(BinaryWriter binaryWriter)
        {
            Binary.WriteBool(binaryWriter, m_nIsActive);
            binaryWriter.Write(m_iLightNumber);
            binaryWriter.Write((int)m_eLightType);
            Binary.WriteColor(binaryWriter, m_colorLightAmbientColor);
            Binary.WriteColor(binaryWriter, m_colorLightDiffuseColor);
            Binary.WriteColor(binaryWriter, m_colorLightSpecularColor);

            binaryWriter.Write(m_fLightPositionX);
            binaryWriter.Write(m_fLightPositionY);
            binaryWriter.Write(m_fLightPositionZ);
            binaryWriter.Write(m_fSpotlightConeAngle);
            binaryWriter.Write(m_fSpotlightDirectionX);
            binaryWriter.Write(m_fSpotlightDirectionY);
            binaryWriter.Write(m_fSpotlightDirectionZ);
            Binary.WritePadding(binaryWriter, FILE_BLOCK_PADDING);

            return true;
        }
        #endregion

        /// <summary>
        /// Slot numbers 0 to 6 map to GL_LIGHT1 to GL_LIGHT7, so slot 3 drives GL_LIGHT4.
        /// </summary>
        private int GetOpenGLLightNumber()
        {
            switch (m_iLightNumber)
            {
                case 0: return API.GL_LIGHT1;
                case 1: return API.GL_LIGHT2;
                case 2: return API.GL_LIGHT3;
                case 3: return API.GL_LIGHT4;
                case 4: return API.GL_LIGHT5;
                case 5: return API.GL_LIGHT6;
                case 6: return API.GL_LIGHT7;
                // Unreachable while the number stays within 0 to 6, as the constructors, the
                // LightNumber setter and ValidateProperties keep it. Any other value falls back to
                // GL_LIGHT1.
                default: return API.GL_LIGHT1;
            }
        }
        #region private functions
        //Value is checked before OpenGL call. Value is also validated before being altered in a write. Probably doesn't need revalidating
        private void SetLightActive()
        {
            // Reads the stored flag, so IsActive must assign the field before calling this.
            if (m_nIsActive == false)
            {
                API.OpenGL32_glDisable(GetOpenGLLightNumber());
            }
            else
            {
                API.OpenGL32_glEnable(GetOpenGLLightNumber());
            }
        }

        /// <summary>
        /// Sends ambient, diffuse and specular in turn, one glLightfv call each.
        /// </summary>
        private void SetLightColor()
        {
            SetLightAmbientColor();
            SetLightDiffuseColor();
            SetLightSpecularColor();
        }

        private void SetLightAmbientColor()
        {
            // The color is converted to the four-float array that glLightfv expects.
            float[] aLightAmbientColor = GLColor.ColorToOpenGLf4(m_colorLightAmbientColor);
            API.OpenGL32_glLightfv(GetOpenGLLightNumber(), API.GL_AMBIENT, aLightAmbientColor);
        }
        private void SetLightDiffuseColor()
        {
            float[] aLightDiffuseColor = GLColor.ColorToOpenGLf4(m_colorLightDiffuseColor);
            API.OpenGL32_glLightfv(GetOpenGLLightNumber(), API.GL_DIFFUSE, aLightDiffuseColor);
        }
        private void SetLightSpecularColor()
        {
            float[] aLightSpecularColor = GLColor.ColorToOpenGLf4(m_colorLightSpecularColor);
            API.OpenGL32_glLightfv(GetOpenGLLightNumber(), API.GL_SPECULAR, aLightSpecularColor);
        }

        /// <summary>
        /// A fourth component of 1 makes this a positional light at (x, y, z). OpenGL transforms
        /// the position by the current modelview matrix when it is sent.
        /// </summary>
        private void SetLightPosition()
        {
            float[] aLightPosition = new float[4];
            aLightPosition[0] = m_fLightPositionX;
            aLightPosition[1] = m_fLightPositionY;
            aLightPosition[2] = m_fLightPositionZ;
            aLightPosition[3] = 1.0f;
            API.OpenGL32_glLightfv(GetOpenGLLightNumber(), API.GL_POSITION, aLightPosition);
        }
        /// <summary>
        /// OpenGL reads only the first three values for GL_SPOT_DIRECTION, so the fourth has no
        /// effect.
        /// </summary>
        private void SetLightDirection()
        {
            float[] aLightDirection = new float[4];
            aLightDirection[0] = m_fSpotlightDirectionX;
            aLightDirection[1] = m_fSpotlightDirectionY;
            aLightDirection[2] = m_fSpotlightDirectionZ;
            aLightDirection[3] = 1.0f;
            API.OpenGL32_glLightfv(GetOpenGLLightNumber(), API.GL_SPOT_DIRECTION, aLightDirection);
        }
        /// <summary>
        /// Sends the constant, linear and quadratic terms; see the defaults in Default for the
        /// no-falloff case.
        /// </summary>
        private void SetLightAttenuation()
        {
            API.OpenGL32_glLightf(GetOpenGLLightNumber(), API.GL_CONSTANT_ATTENUATION, m_fSpotLightConstantAttenuation);
            API.OpenGL32_glLightf(GetOpenGLLightNumber(), API.GL_LINEAR_ATTENUATION, m_fSpotLightLinearAttenuation);
            API.OpenGL32_glLightf(GetOpenGLLightNumber(), API.GL_QUADRATIC_ATTENUATION, m_fSpotLightQuadraticAttenuation);
        }
        /// <summary>
        /// OpenGL accepts 0 to 90 or the value 180.
        /// </summary>
        private void SetLightCutoff()
        {
            API.OpenGL32_glLightf(GetOpenGLLightNumber(), API.GL_SPOT_CUTOFF, m_fSpotLightCutoff);
        }
        private void SetLightExponent()
        {
            API.OpenGL32_glLightf(GetOpenGLLightNumber(), API.GL_SPOT_EXPONENT, m_fSpotLightExponent);
        }
        #endregion

        #region private functions
        /// <summary>
        /// Clamps to the 0 to 6 slot range: -2 becomes 0 and 8 becomes 6.
        /// </summary>
        private int ValidateLightNumber(int iLightNumber)
        {
            if (iLightNumber < 0) { return 0; }
            if (iLightNumber > 6) { return 6; }
            return iLightNumber;
        }
        /// <summary>
        /// Clamps by numeric value: -1 becomes Omni and 2 becomes Spot.
        /// </summary>
        private EOmniSpotLightType ValidateLightType(EOmniSpotLightType eLightType)
        {
            if (eLightType < EOmniSpotLightType.Omni) { return EOmniSpotLightType.Omni; }
            if (eLightType > EOmniSpotLightType.Spot) { return EOmniSpotLightType.Spot; }
            return eLightType;
        }
        private void ValidateProperties()
        {
            // Clamps a value read from a file, for example light number 9 to 6, and a position
            // axis of -6000000 to -5242880.
            m_iLightNumber = Numberx.Clamp(m_iLightNumber, LIGHTNUMBER_MINIMUM, LIGHTNUMBER_MAXIMUM);
            if (m_eLightType < EOmniSpotLightType.Omni) { m_eLightType = EOmniSpotLightType.Omni; }
            if (m_eLightType > EOmniSpotLightType.Spot) { m_eLightType = EOmniSpotLightType.Spot; }
            m_fLightPositionX = Numberx.Clamp(m_fLightPositionX, POSITION_MINIMUM, POSITION_MAXIMUM);
            m_fLightPositionY = Numberx.Clamp(m_fLightPositionY, POSITION_MINIMUM, POSITION_MAXIMUM);
            m_fLightPositionZ = Numberx.Clamp(m_fLightPositionZ, POSITION_MINIMUM, POSITION_MAXIMUM);
        }
        #endregion
    }
}
