/*
 * Holds the pose of a fixed top-down view: a camera above the scene looking along -Y. It can slide
 * in X and Z inside the scene bounds and keeps a zoom factor. Default must run first, since it
 * sets the start pose and the bounds that TruckPedestal clamps to. LookAt passes the pose to
 * Core.LookAt, and ReadBlock and WriteBlock carry it in a fixed 64-byte record.
 */
using System.IO;


namespace QUAMERA.HMES.OpenGL.Camera
{
    class OrthoTopCamera
    {
        /// <summary>
        /// 32-byte name plus 20 bytes for five floats plus 12 bytes of padding gives 64.
        /// </summary>
        public const int FILE_BLOCK_SIZE = 64;
        private const string FILE_BLOCK_NAME = "OrthoTopCamera";
        private const int FILE_BLOCK_PADDING = 12;

        /// <summary>
        /// Clamp bounds for camera X and Z. Only Default sets them; ReadBlock does not restore
        /// them.
        /// </summary>
        private float m_fMinimumSceneDistance;
        private float m_fMaximumSceneDistance;

        private float m_fDollyMultiplier;
        /// <summary>
        /// Y coordinate of the point looked at. The target shares the camera's X and Z, so the view
        /// points straight down.
        /// </summary>
        private float m_fCameraTarget;

        private Math3D.Vector3f m_vCameraPosition;

        /// <summary>
        /// Fixed downward tilt reported for this view, matching the -Y line of sight.
        /// </summary>
        public float TiltAngle
        {
            get
            {
                return -90;
            }
        }

        public float Direction
        {
            get
            {
                return 0;
            }
        }

        public float DollyMultiplier
        {
            get
            {
                return m_fDollyMultiplier;
            }
            set
            {
                m_fDollyMultiplier = value;

                if (m_fDollyMultiplier < 0.01f)
                {
                    m_fDollyMultiplier = 0.01f;
                }

                if (m_fDollyMultiplier > 100)
                {
                    m_fDollyMultiplier = 100;
                }
            }
        }

        public float TargetDistance
        {
            get
            {
                return m_fCameraTarget;
            }
        }

        public float CameraPositionX
        {
            get
            {
                return m_vCameraPosition.X;
            }
        }

        public float CameraPositionY
        {
            get
            {
                return m_vCameraPosition.Y;
            }
        }

        public float CameraPositionZ
        {
            get
            {
                return m_vCameraPosition.Z;
            }
        }

        /// <summary>
        /// For fSceneSize 10: camera at (0, 10, 0) looking down to Y = -10, zoom 1, and X and Z
        /// confined to [-10, 10].
        /// </summary>
        public void Default(float fSceneSize)
        {
            m_fMaximumSceneDistance = fSceneSize;
            m_fMinimumSceneDistance = -fSceneSize;

            m_fDollyMultiplier = 1;

            m_fCameraTarget = -fSceneSize;

            m_vCameraPosition.X = 0;
            m_vCameraPosition.Y = fSceneSize;
            m_vCameraPosition.Z = 0;
        }

        /// <summary>
        /// fCameraY is ignored, so the height stays as Default or ReadBlock set it.
        /// </summary>
        public void Position(float fCameraX, float fCameraY, float fCameraZ)
        {
            m_vCameraPosition.X = fCameraX;
            m_vCameraPosition.Z = fCameraZ;
        }

        /// <summary>
        /// Up is -Z instead of world Y, because world Y is parallel to this downward line of sight
        /// and could not fix the image's orientation.
        /// </summary>
        public void LookAt()
        {
            Core.LookAt(m_vCameraPosition.X, m_vCameraPosition.Y, m_vCameraPosition.Z,
                        m_vCameraPosition.X, m_fCameraTarget, m_vCameraPosition.Z,
                        0, 0, -1);
        }

        /// <summary>
        /// Adds to the zoom factor and clamps it to [0.01, 100]; the camera height does not change.
        /// </summary>
        public void Dolly(float fDistance)
        {
            m_fDollyMultiplier += fDistance;

            if (m_fDollyMultiplier < 0.01f)
            {
                m_fDollyMultiplier = 0.01f;
            }

            if (m_fDollyMultiplier > 100)
            {
                m_fDollyMultiplier = 100;
            }
        }

        /// <summary>
        /// Moves over the ground plane: X, then Z, each clamped on its own; with size 10, Z = 7
        /// plus 4 ends at 10.
        /// </summary>
        public void TruckPedestal(float fDistanceX, float fDistanceZ)
        {
            m_vCameraPosition.X += fDistanceX;

            if (m_vCameraPosition.X < m_fMinimumSceneDistance)
            {
                m_vCameraPosition.X = m_fMinimumSceneDistance;
            }

            if (m_vCameraPosition.X > m_fMaximumSceneDistance)
            {
                m_vCameraPosition.X = m_fMaximumSceneDistance;
            }

            m_vCameraPosition.Z += fDistanceZ;

            if (m_vCameraPosition.Z < m_fMinimumSceneDistance)
            {
                m_vCameraPosition.Z = m_fMinimumSceneDistance;
            }

            if (m_vCameraPosition.Z > m_fMaximumSceneDistance)
            {
                m_vCameraPosition.Z = m_fMaximumSceneDistance;
            }
        }

        /// <summary>
        /// The name is read and discarded; the field order must stay in step with WriteBlock.
        /// </summary>
        public void ReadBlock(BinaryReader binaryReader)
        {
            FileIO.Binary.ReadString(binaryReader, 32);

            m_fDollyMultiplier = binaryReader.ReadSingle();
            m_fCameraTarget = binaryReader.ReadSingle();

            m_vCameraPosition.X = binaryReader.ReadSingle();
            m_vCameraPosition.Y = binaryReader.ReadSingle();
            m_vCameraPosition.Z = binaryReader.ReadSingle();

            binaryReader.ReadBytes(FILE_BLOCK_PADDING);
        }

        public void WriteBlock(BinaryWriter binaryWriter)
        {
            FileIO.Binary.WriteString(binaryWriter, FILE_BLOCK_NAME, 32);

            binaryWriter.Write(m_fDollyMultiplier);
            binaryWriter.Write(m_fCameraTarget);

            binaryWriter.Write(m_vCameraPosition.X);
            binaryWriter.Write(m_vCameraPosition.Y);
            binaryWriter.Write(m_vCameraPosition.Z);

            FileIO.Binary.WritePadding(binaryWriter, FILE_BLOCK_PADDING);
        }
    }
}
