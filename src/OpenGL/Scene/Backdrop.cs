/*
 * Holds one instance of each of the five backdrop variants and selects one with BackdropType.
 * Render, UpdateDisplayList, UpdateTextureList, TextureInformation and IsVisible act only on the
 * selected variant. Copy, Default, Release and ValidateProperties act on all five. ReadBlock and
 * WriteBlock store a fixed-size file block in this order: start and name/version fields, the type
 * as Int32, each variant's properties in a fixed order, one shared visibility flag, padding, and
 * end fields. Create builds resources only for the selected type, so it must run again after
 * BackdropType changes.
 */
using System;
using System.Drawing;

using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.FileFormats.Hmes;
using QUAMERA.HMES.FileIO;

namespace QUAMERA.HMES.OpenGL.Scene
{
    internal class Backdrop : IDisposable
    {
        /// <summary>
        /// Sixteen preset colours laid out as four rows of four.
        /// </summary>
        public static readonly Color[] CubeCustomColorSetColors = new Color[]
        {
            Color.FromArgb(176, 208, 255),
            Color.FromArgb(128, 160, 208),
            Color.FromArgb(144, 176, 224),
            Color.FromArgb(160, 192, 240),
            Color.FromArgb(128, 144, 208),
            Color.FromArgb(144, 160, 224),
            Color.FromArgb(160, 176, 240),
            Color.FromArgb(176, 192, 255),
            Color.FromArgb(208, 160, 128),
            Color.FromArgb(224, 176, 144),
            Color.FromArgb(240, 192, 160),
            Color.FromArgb(255, 208, 176),
            Color.FromArgb(128, 128, 128),
            Color.FromArgb(144, 144, 144),
            Color.FromArgb(160, 160, 160),
            Color.FromArgb(176, 176, 176)
        };

        /// <summary>
        /// Sixteen integer colour values in the same four-by-four layout as the table above.
        /// </summary>
        public static readonly int[] CubeCustomColorSet = new int[]
        {
            16765104, 13672576, 14725264, 15777952,
            13668480, 14721168, 15773856, 16761008,
             8429776,  9482464, 10535152, 11587839,
             8421504,  9474192, 10526880, 11579568
        };

        /// <summary>
        /// Entries follow the EBackdropType order, so an enum value cast to int indexes its display
        /// name.
        /// </summary>
        public static string[] BackdropTypeList =
        {
            Properties.Resources.zOpenGL_Scene_Backdrop_Type_Cube,
            Properties.Resources.zOpenGL_Scene_Backdrop_Type_CubeGradient,
            Properties.Resources.zOpenGL_Scene_Backdrop_Type_CubeTextured,
            Properties.Resources.zOpenGL_Scene_Backdrop_Type_Skydome,
            Properties.Resources.zOpenGL_Scene_Backdrop_Type_Skyplane
        };


        public const bool ISVISIBLE_DEFAULT = false;

        /// <summary>
        /// These numeric values are written to and read from files as Int32, so renumbering them
        /// would change how stored blocks are read.
        /// </summary>
        public enum EBackdropType
        {
            CubeSingle = 0,
            CubeGradient = 1,
            CubeTextured = 2,
            Skydome = 3,
            Skyplane = 4
        }

        /// <summary>
        /// ValidateEnum clamps values read from a file into the range from BACKDROPTYPE_MINIMUM to
        /// BACKDROPTYPE_MAXIMUM.
        /// </summary>
        public const EBackdropType BACKDROPTYPE_MINIMUM = EBackdropType.CubeSingle;
        public const EBackdropType BACKDROPTYPE_MAXIMUM = EBackdropType.Skyplane;
        public const EBackdropType BACKDROPTYPE_DEFAULT = EBackdropType.CubeSingle;


        private const string FILE_BLOCK_NAME = "OpenGLSceneBackdrop";
        private const UInt32 FILE_BLOCK_VERSION = 0x01000000;
        /// <summary>
        /// Passed to the start-field read and write. ReadBlock skips a stored block whose start
        /// fields do not match this size.
        /// </summary>
        private const long   FILE_BLOCK_SIZE =       2384L;
        private const long   FILE_BLOCK_PROPERTIES_LENGTH = 2320L;
        private const int    FILE_BLOCK_PADDING = 0;

        public static string FileBlockName { get { return FILE_BLOCK_NAME; } }
        public static long FileBlockSize { get { return FILE_BLOCK_SIZE; } }
        public static UInt32 FileBlockVersion { get { return FILE_BLOCK_VERSION; } }


        private const int PROPERTIES_COUNT = 36;


        private BackdropCube m_cBackdropCube;
        private BackdropCubeGradient m_cBackdropCubeGradient;
        private BackdropCubeTextured m_cBackdropCubeTextured;
        private BackdropSkydome m_cBackdropSkydome;
        private BackdropSkyplane m_cBackdropSkyplane;
        private EBackdropType m_eBackdropType;


        public Backdrop()
        {
            m_cBackdropCube = new BackdropCube();
            m_cBackdropCubeGradient = new BackdropCubeGradient();
            m_cBackdropCubeTextured = new BackdropCubeTextured();
            m_cBackdropSkydome = new BackdropSkydome();
            m_cBackdropSkyplane = new BackdropSkyplane();


            // Must run after all five variants exist, because Default calls into each of them.
            this.Default();
        }

        ~Backdrop()
        {
            Dispose(false);
        }


        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool nExplicitDispose)
        {
            Release();
        }


        public EBackdropType BackdropType
        {
            get
            {
                return m_eBackdropType;
            }
            set
            {
                m_eBackdropType = value;
            }
        }

        public BackdropCube BackdropCube { get { return m_cBackdropCube; } }
        public BackdropCubeGradient BackdropCubeGradient { get { return m_cBackdropCubeGradient; } }
        public BackdropCubeTextured BackdropCubeTextured { get { return m_cBackdropCubeTextured; } }
        public BackdropSkydome BackdropSkydome { get { return m_cBackdropSkydome; } }
        public BackdropSkyplane BackdropSkyplane { get { return m_cBackdropSkyplane; } }

        public string TextureInformation
        {
            get
            {
                // The two plain cube types have no texture and report an empty string; any
                // out-of-range type also falls into this case.
                switch (m_eBackdropType) {
                    default:
                    case EBackdropType.CubeSingle:
                    case EBackdropType.CubeGradient:
                        return string.Empty;

                    case EBackdropType.CubeTextured:
                        return m_cBackdropCubeTextured.TextureInformation;

                    case EBackdropType.Skydome:
                        return m_cBackdropSkydome.TextureInformation;

                    case EBackdropType.Skyplane:
                        return m_cBackdropSkyplane.TextureInformation;
                }
            }
        }


        public bool IsVisible
        {
            get
            {
                // The default label sends any out-of-range type to the single-colour cube,
                // matching Render and UpdateDisplayList.
                switch (m_eBackdropType) {
                    default:
                    case EBackdropType.CubeSingle:
                        return m_cBackdropCube.IsVisible;

                    case EBackdropType.CubeGradient:
                        return m_cBackdropCubeGradient.IsVisible;

                    case EBackdropType.CubeTextured:
                        return m_cBackdropCubeTextured.IsVisible;

                    case EBackdropType.Skydome:
                        return m_cBackdropSkydome.IsVisible;

                    case EBackdropType.Skyplane:
                        return m_cBackdropSkyplane.IsVisible;
                }
            }
            set
            {
                // Setting this changes only the selected variant, so the other variants keep their
                // own flags until ReadBlock sets all of them.
                switch (m_eBackdropType) {
                    default:
                    case EBackdropType.CubeSingle:
                        m_cBackdropCube.IsVisible = value;
                        break;

                    case EBackdropType.CubeGradient:
                        m_cBackdropCubeGradient.IsVisible = value;
                        break;

                    case EBackdropType.CubeTextured:
                        m_cBackdropCubeTextured.IsVisible = value;
                        break;

                    case EBackdropType.Skydome:
                        m_cBackdropSkydome.IsVisible = value;
                        break;

                    case EBackdropType.Skyplane:
                        m_cBackdropSkyplane.IsVisible = value;
                        break;
                }
            }
        }


        public void Copy(Backdrop cBackdrop)
        {
            // Copies the type and every variant, including the variants that are not selected.
            m_eBackdropType = cBackdrop.BackdropType;
            m_cBackdropCube.Copy(cBackdrop.BackdropCube);
            m_cBackdropCubeGradient.Copy(cBackdrop.BackdropCubeGradient);
            m_cBackdropCubeTextured.Copy(cBackdrop.BackdropCubeTextured);
            m_cBackdropSkydome.Copy(cBackdrop.BackdropSkydome);
            m_cBackdropSkyplane.Copy(cBackdrop.BackdropSkyplane);
        }

        public void Default()
        {
            // Resets the settings of each variant; the selected type is left as it is.
            m_cBackdropCube.Default();
            m_cBackdropCubeGradient.Default();
            m_cBackdropCubeTextured.Default();
            m_cBackdropSkydome.Default();
            m_cBackdropSkyplane.Default();
        }


        public void Create()
        {
            // Builds the display list first and then the textures, both for the selected variant
            // only.
            UpdateDisplayList();
            UpdateTextureList();
        }

        public void UpdateDisplayList()
        {
            switch (m_eBackdropType) {
                default:
                case EBackdropType.CubeSingle:
                    m_cBackdropCube.UpdateDisplayList();
                    break;

                case EBackdropType.CubeGradient:
                    m_cBackdropCubeGradient.UpdateDisplayList();
                    break;

                case EBackdropType.CubeTextured:
                    m_cBackdropCubeTextured.UpdateDisplayList();
                    break;

                case EBackdropType.Skydome:
                    m_cBackdropSkydome.UpdateDisplayList();
                    break;

                case EBackdropType.Skyplane:
                    m_cBackdropSkyplane.UpdateDisplayList();
                    break;
            }
        }

        public void UpdateTextureList()
        {
            // There is no default branch because the single-colour and gradient cubes have no
            // textures; for those types this call does nothing.
            switch (m_eBackdropType) {
                case EBackdropType.CubeTextured:
                    m_cBackdropCubeTextured.UpdateTextureList();
                    break;

                case EBackdropType.Skydome:
                    m_cBackdropSkydome.UpdateTextureList();
                    break;

                case EBackdropType.Skyplane:
                    m_cBackdropSkyplane.UpdateTextureList();
                    break;
            }
        }


        public void Release()
        {
            // Releases all five variants, not only the selected one.
            m_cBackdropCube.Release();
            m_cBackdropCubeGradient.Release();
            m_cBackdropCubeTextured.Release();
            m_cBackdropSkydome.Release();
            m_cBackdropSkyplane.Release();
        }

        public void Render()
        {
            switch (m_eBackdropType) {
                default:
                case EBackdropType.CubeSingle:
                    m_cBackdropCube.Render();
                    break;

                case EBackdropType.CubeGradient:
                    m_cBackdropCubeGradient.Render();
                    break;

                case EBackdropType.CubeTextured:
                    m_cBackdropCubeTextured.Render();
                    break;

                case EBackdropType.Skydome:
                    m_cBackdropSkydome.Render();
                    break;

                case EBackdropType.Skyplane:
                    m_cBackdropSkyplane.Render();
                    break;
            }
        }


        public void ReadBlock(System.IO.BinaryReader binaryReader)
        {
            // When the start fields or the name/version fields do not match, the method returns
            // before any property is read and the current settings are kept.
            if (!Common.ReadDataBlockStartFields(binaryReader, FILE_BLOCK_SIZE)) {
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock,
                              System.Reflection.MethodBase.GetCurrentMethod(), Properties.Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockSize);
                return;
            }

            if (!Common.ReadDataBlockNameVersionFields(binaryReader, FILE_BLOCK_NAME, FILE_BLOCK_VERSION)) {
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock,
                              System.Reflection.MethodBase.GetCurrentMethod(), Properties.Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockVersion);
                return;
            }


            // This is a raw cast, so the value can be out of range until ValidateProperties clamps
            // it at the end of the read.
            m_eBackdropType = (EBackdropType)binaryReader.ReadInt32();

            // The fields carry no tags, so this order must match WriteBlock exactly or every later
            // value is read from the wrong offset.
            m_cBackdropCube.ReadProperties(binaryReader);
            m_cBackdropCubeGradient.ReadProperties(binaryReader);
            m_cBackdropCubeTextured.ReadProperties(binaryReader);
            m_cBackdropSkydome.ReadProperties(binaryReader);
            m_cBackdropSkyplane.ReadProperties(binaryReader);

            // The file holds one visibility flag for all variants. WriteBlock stores the selected
            // variant's flag, so after a read every variant shares that value.
            bool nVisible = Binary.ReadBool(binaryReader);
            m_cBackdropCube.IsVisible = nVisible;
            m_cBackdropCubeGradient.IsVisible = nVisible;
            m_cBackdropCubeTextured.IsVisible = nVisible;
            m_cBackdropSkydome.IsVisible = nVisible;
            m_cBackdropSkyplane.IsVisible = nVisible;

            binaryReader.ReadBytes(FILE_BLOCK_PADDING);


            // A mismatch in the end fields is only logged; the values already read are kept and
            // still validated.
            if (!Common.ReadDataBlockEndFields(binaryReader)) {
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock,
                              System.Reflection.MethodBase.GetCurrentMethod(), Properties.Resources.zFileFormat_TSworld_EventLog_FileBlockError);
            }


            ValidateProperties();
        }


        public void WriteBlock(System.IO.BinaryWriter binaryWriter)
        {
            Common.WriteDataBlockStartFields(binaryWriter, FILE_BLOCK_SIZE);
            Common.WriteDataBlockNameVersionFields(binaryWriter, FILE_BLOCK_NAME, FILE_BLOCK_VERSION);

            // The type goes out as it is held; clamping happens only on read.
            binaryWriter.Write((Int32)m_eBackdropType);

            m_cBackdropCube.WriteProperties(binaryWriter);
            m_cBackdropCubeGradient.WriteProperties(binaryWriter);
            m_cBackdropCubeTextured.WriteProperties(binaryWriter);
            m_cBackdropSkydome.WriteProperties(binaryWriter);
            m_cBackdropSkyplane.WriteProperties(binaryWriter);

            // Reads the IsVisible property, which returns the selected variant's flag only.
            Binary.WriteBool(binaryWriter, IsVisible);

            Binary.WritePadding(binaryWriter, FILE_BLOCK_PADDING);

            Common.WriteDataBlockEndFields(binaryWriter);
        }


        /// <summary>
        /// Worked example: a stored value of 7 returns Skyplane (4), -1 returns CubeSingle (0), and
        /// 2 passes through unchanged.
        /// </summary>
        private EBackdropType ValidateEnum(EBackdropType value)
        {
            if ((int)value < (int)BACKDROPTYPE_MINIMUM) {
                return BACKDROPTYPE_MINIMUM;
            }

            if ((int)value > (int)BACKDROPTYPE_MAXIMUM) {
                return BACKDROPTYPE_MAXIMUM;
            }

            return value;
        }

        /// <summary>
        /// Runs at the end of every read that gets past the start and name/version checks, after
        /// all fields have been assigned.
        /// </summary>
        private void ValidateProperties()
        {
            m_eBackdropType = ValidateEnum(m_eBackdropType);

            m_cBackdropCube.ValidateProperties();
            m_cBackdropCubeGradient.ValidateProperties();
            m_cBackdropCubeTextured.ValidateProperties();
            m_cBackdropSkydome.ValidateProperties();
            m_cBackdropSkyplane.ValidateProperties();
        }
    }
}
