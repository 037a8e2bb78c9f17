/*
 * Holds the pose of a fixed left-side view: a camera at negative X looking along +X. It can slide
 * in Z and Y inside the scene bounds and keeps a zoom factor. Default must run first, since it
 * sets the start pose and the clamp bounds used by TruckPedestal. LookAt passes the pose to
 * Core.LookAt, and ReadBlock and WriteBlock move the pose through a fixed 64-byte record.
 */
using System.IO;


namespace QUAMERA.HMES.OpenGL.Camera
{
    class OrthoLeftCamera
    {
        /// <summary>
        /// 32-byte name plus five 4-byte floats plus 12 bytes of padding comes to 64 bytes.
        /// </summary>
        public const int FILE_BLOCK_SIZE = 64;
        private const string FILE_BLOCK_NAME = "OrthoLeftCamera";
        private const int FILE_BLOCK_PADDING = 12;

        /// <summary>
        /// Clamp bounds for camera Y and Z. Only Default writes them; ReadBlock keeps whatever was
        /// there before.
        /// </summary>
        private float m_fMinimumSceneDistance;
        private float m_fMaximumSceneDistance;

        private float m_fDollyMultiplier;
        /// <summary>
        /// X coordinate of the point looked at. The target shares the camera's Y and Z, so the view
        /// runs along the X axis.
        /// </summary>
        private float m_fCameraTarget;

        private Math3D.Vector3f m_vCameraPosition;

        public float TiltAngle
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// Fixed heading reported for this view; it matches the +X view direction set up in
        /// Default.
        /// </summary>
        public float PanDirection
        {
            get
            {
                return 270;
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
        /// For fSceneSize 10: camera at (-10, 0, 0) looking toward X = 10, zoom 1, and Y and Z
        /// confined to [-10, 10].
        /// </summary>
        public void Default(float fSceneSize)
        {
            m_fMaximumSceneDistance = fSceneSize;
            m_fMinimumSceneDistance = -fSceneSize;

            m_fDollyMultiplier = 1;

            m_fCameraTarget = fSceneSize;

            m_vCameraPosition.X = -fSceneSize;
            m_vCameraPosition.Y = 0;
            m_vCameraPosition.Z = 0;
        }

        /// <summary>
        /// fCameraX is ignored, which keeps the camera at the X distance set by Default or
        /// ReadBlock.
        /// </summary>
        public void Position(float fCameraX, float fCameraY, float fCameraZ)
        {
            m_vCameraPosition.Y = fCameraY;
            m_vCameraPosition.Z = fCameraZ;
        }

        /// <summary>
        /// Eye at the camera, target point at X = m_fCameraTarget on the same Y and Z, world Y as
        /// up.
        /// </summary>
        public void LookAt()
        {
            Core.LookAt(m_vCameraPosition.X, m_vCameraPosition.Y, m_vCameraPosition.Z,
                        m_fCameraTarget, m_vCameraPosition.Y, m_vCameraPosition.Z,
                        0, 1, 0);
        }

        /// <summary>
        /// Adds to the zoom factor and clamps it to [0.01, 100]; the camera position does not
        /// change.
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
        /// The first argument moves Z, not X, because this view looks along X; each axis is clamped
        /// separately, so Z = -9 minus 3 stops at -10.
        /// </summary>
        public void TruckPedestal(float fDistanceZ, float fDistanceY)
        {
            m_vCameraPosition.Z += fDistanceZ;

            if (m_vCameraPosition.Z < m_fMinimumSceneDistance)
            {
                m_vCameraPosition.Z = m_fMinimumSceneDistance;
            }

            if (m_vCameraPosition.Z > m_fMaximumSceneDistance)
            {
                m_vCameraPosition.Z = m_fMaximumSceneDistance;
            }

            m_vCameraPosition.Y += fDistanceY;

            if (m_vCameraPosition.Y < m_fMinimumSceneDistance)
            {
                m_vCameraPosition.Y = m_fMinimumSceneDistance;
            }

            if (m_vCameraPosition.Y > m_fMaximumSceneDistance)
            {
                m_vCameraPosition.Y = m_fMaximumSceneDistance;
            }
        }

        /// <summary>
        /// The name field is read and dropped; the order of the fields must match WriteBlock
        /// exactly.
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
