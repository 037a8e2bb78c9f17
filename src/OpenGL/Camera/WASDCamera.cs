/*
 * Implements a free-moving first-person camera as a position plus an orthonormal basis of three
 * axes, from which a view matrix is rebuilt after every change. Default sets a start pose.
 * Position, Move, Dolly, TruckPedestal and Rotate change the position or orientation and end in
 * UpdateViewMatrix, which re-orthogonalizes the axes after any rotation. LookAt feeds the matrix
 * to OpenGL and only then recomputes the tilt and pan the properties report. ReadBlock and
 * WriteBlock carry angles, position and axes in a fixed 128-byte record.
 */
using System;
using System.IO;


namespace QUAMERA.HMES.OpenGL.Camera
{
    class WASDCamera
    {
        /// <summary>
        /// Bounds for the tilt argument of Position and for each single tilt step passed to Rotate.
        /// </summary>
        public const float TILT_MINIMUM = -89;
        public const float TILT_MAXIMUM = 89;

        /// <summary>
        /// Bounds for pan arguments; a pan of 400 is cut to 360.
        /// </summary>
        public const float PAN_MINIMUM = -360;
        public const float PAN_MAXIMUM = 360;

        private readonly static Math3D.Vector3f WORLD_YAXIS = new Math3D.Vector3f(0.0f, 1.0f, 0.0f);

        /// <summary>
        /// 32-byte name plus three floats (12) plus six three-float vectors (72) plus 12 bytes of
        /// padding gives 128.
        /// </summary>
        public const int FILE_BLOCK_SIZE = 128;
        private const string FILE_BLOCK_NAME = "WASDCamera";
        private const int FILE_BLOCK_PADDING = 12;

        /// <summary>
        /// Degrees written only by LookAt and ReadBlock. They lag behind Rotate and Position until
        /// the next LookAt.
        /// </summary>
        private float m_fCameraTilt;
        private float m_fCameraPan;

        /// <summary>
        /// Running pitch total that Rotate uses to stop the view turning past straight up or down;
        /// LookAt resets it from the matrix.
        /// </summary>
        private float m_fAccumulatedPitchDegrees;

        private Math3D.Vector3f m_vCameraPosition;
        private Math3D.Vector3f m_vTargetPosition;
        private Math3D.Vector3f m_vTargetVector;
        /// <summary>
        /// Camera right, up and back axes. The view direction is the negated Z axis, as Default
        /// sets m_vTargetVector to -m_vZAxis.
        /// </summary>
        private Math3D.Vector3f m_vXAxis;
        private Math3D.Vector3f m_vYAxis;
        private Math3D.Vector3f m_vZAxis;

        /// <summary>
        /// UpdateViewMatrix puts each axis down a column of the upper 3x3 and puts the negated
        /// axis-position dot products in M41 to M43.
        /// </summary>
        private Math3D.Matrix4x4f m_mxViewMatrix;

        public float TiltAngle
        {
            get
            {
                return m_fCameraTilt;
            }
        }

        public float PanDirection
        {
            get
            {
                return m_fCameraPan;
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

        public void Default()
        {
            m_fAccumulatedPitchDegrees = 0.0f;

            m_vCameraPosition.Set(0.0f, 128.0f, 2048.0f);
            m_vTargetPosition.Set(0.0f, 128.0f, 0.0f);

            m_vTargetVector.Set(0.0f, 0.0f, -1.0f);
            m_vXAxis.UnitX();
            m_vYAxis.UnitY();
            m_vZAxis.UnitZ();

            m_mxViewMatrix.Identity();

            // Worked start: Z = (0,0,2048) normalized = (0,0,1), X = worldY × Z = (1,0,0), Y = Z ×
            // X = (0,1,0). The camera starts 2048 units back at height 128, looking along -Z.
            m_vZAxis = m_vCameraPosition - m_vTargetPosition;
            m_vZAxis.Normalize();

            m_vTargetVector = -m_vZAxis;

            m_vXAxis = VectorMath.CrossProduct(WORLD_YAXIS, m_vZAxis);
            m_vXAxis.Normalize();

            m_vYAxis = VectorMath.CrossProduct(m_vZAxis, m_vXAxis);
            m_vYAxis.Normalize();

            // The axes were just built orthonormal, so false skips re-deriving them.
            UpdateViewMatrix(false);
        }

        /// <summary>
        /// Moving without rotating leaves the axes unchanged, so the matrix is rebuilt without
        /// orthogonalizing.
        /// </summary>
        public void Position(float fCameraX, float fCameraY, float fCameraZ)
        {
            m_vCameraPosition.Set(fCameraX, fCameraY, fCameraZ);
            UpdateViewMatrix(false);
        }

        public void Position(Math3D.Vector3f vPosition)
        {
            m_vCameraPosition = vPosition;
            UpdateViewMatrix(false);
        }

        /// <summary>
        /// Sets an absolute orientation. The axes are reset to world axes and rotated from scratch,
        /// so earlier rotations do not build up.
        /// </summary>
        public void Position(float fTiltAngle, float fPanDirection)
        {
            if (fTiltAngle < TILT_MINIMUM)
            {
                fTiltAngle = TILT_MINIMUM;
            }

            if (fTiltAngle > TILT_MAXIMUM)
            {
                fTiltAngle = TILT_MAXIMUM;
            }

            if (fPanDirection < PAN_MINIMUM)
            {
                fPanDirection = PAN_MINIMUM;
            }

            if (fPanDirection > PAN_MAXIMUM)
            {
                fPanDirection = PAN_MAXIMUM;
            }

            Math3D.Matrix4x4f mxTempRotation;

            mxTempRotation = new Math3D.Matrix4x4f();

            m_vXAxis.UnitX();
            m_vYAxis.UnitY();
            m_vZAxis.UnitZ();

            // The 180 offset pairs with the π that LookAt adds back. Pan 180 gives a rotation of
            // 0, which leaves the world axes, and LookAt then reports atan2(0,1)+π, or 180
            // degrees.
            fPanDirection -= 180;

            // Pan turns X and Z about world Y first, then tilt turns Y and Z about the new X, so
            // tilt is always about the camera's own horizontal axis.
            MatrixMath.Rotate(ref mxTempRotation, WORLD_YAXIS, fPanDirection);

            m_vXAxis = MatrixMath.MultiplyVectorByMatrix(m_vXAxis, mxTempRotation);
            m_vZAxis = MatrixMath.MultiplyVectorByMatrix(m_vZAxis, mxTempRotation);

            MatrixMath.Rotate(ref mxTempRotation, m_vXAxis, fTiltAngle);

            m_vYAxis = MatrixMath.MultiplyVectorByMatrix(m_vYAxis, mxTempRotation);
            m_vZAxis = MatrixMath.MultiplyVectorByMatrix(m_vZAxis, mxTempRotation);

            // True re-derives Y and X from Z, so rounding drift from the two rotations does not
            // skew the basis.
            UpdateViewMatrix(true);
        }

        /// <summary>
        /// Translation is split out. The copy with M41 to M43 zeroed is multiplied into the current
        /// OpenGL matrix as a pure rotation, and glTranslatef then adds the negated camera
        /// position, which OpenGL applies to vertices before that rotation.
        /// </summary>
        public void LookAt()
        {
            Math3D.Matrix4x4f mxSquelchTranslation;

            mxSquelchTranslation = new Math3D.Matrix4x4f();

            mxSquelchTranslation = m_mxViewMatrix;

            mxSquelchTranslation.M41 = 0.0f;
            mxSquelchTranslation.M42 = 0.0f;
            mxSquelchTranslation.M43 = 0.0f;

            API.OpenGL32_glMultMatrixf(mxSquelchTranslation.ToArray());

            API.OpenGL32_glTranslatef(-m_vCameraPosition.X, -m_vCameraPosition.Y, -m_vCameraPosition.Z);

            // 57.295776 is 180/π. This line and the tilt below both take asin of minus M23, the Z
            // axis Y component, so a level view gives 0.
            m_fAccumulatedPitchDegrees = 57.295776f * (float)Math.Asin(-m_mxViewMatrix.M23);

            m_fCameraTilt = (float)Math.Asin(-m_mxViewMatrix.M23);
            m_fCameraTilt = Mathx.RadiansToDegrees(m_fCameraTilt);

            // Pan comes from the X axis heading, atan2(-X.z, X.x), which lies in [-π, π]; adding π
            // moves it to [0, 2π], which is 0 to 360 degrees. The default X axis (1,0,0) gives
            // 180.
            m_fCameraPan = (float)Math.Atan2(-m_mxViewMatrix.M31, m_mxViewMatrix.M11);
            m_fCameraPan += (float)Math.PI;
            m_fCameraPan = Mathx.RadiansToDegrees(m_fCameraPan);
        }

        /// <summary>
        /// Dolly and TruckPedestal go through Move, so they use its choice of axes.
        /// </summary>
        public void Dolly(float fDistance)
        {
            Move(0.0f, 0.0f, fDistance);
        }

        public void TruckPedestal(float fXDistance, float fYDistance)
        {
            Move(fXDistance, fYDistance, 0.0f);
        }

        /// <summary>
        /// Movement follows the heading but not the pitch: X along the camera's right axis, Y along
        /// world up, and Z along worldY × X, which stays level.
        /// </summary>
        public void Move(float fXDistance, float fYDistance, float fZDistance)
        {
            Math3D.Vector3f vNewPosition = m_vCameraPosition;

            Math3D.Vector3f vZAxisCrossWorldY = new Math3D.Vector3f(0.0f);
            // With X = (1,0,0) this gives (0,0,-1), so a positive fZDistance moves toward -Z, the
            // default view direction. Normalizing makes the step length equal fZDistance.
            vZAxisCrossWorldY = VectorMath.CrossProduct(WORLD_YAXIS, m_vXAxis);
            vZAxisCrossWorldY.Normalize();

            vNewPosition += m_vXAxis * fXDistance;
            vNewPosition += WORLD_YAXIS * fYDistance;
            vNewPosition += vZAxisCrossWorldY * fZDistance;

            // Goes through Position so the view matrix picks up the new translation.
            Position(vNewPosition);
        }

        /// <summary>
        /// Applies relative turns in degrees. Each argument is clamped first, then the pitch total
        /// decides whether the tilt part may apply.
        /// </summary>
        public void Rotate(float fXTilt, float fYPan)
        {
            if (fXTilt < TILT_MINIMUM)
            {
                fXTilt = TILT_MINIMUM;
            }

            if (fXTilt > TILT_MAXIMUM)
            {
                fXTilt = TILT_MAXIMUM;
            }

            if (fYPan < PAN_MINIMUM)
            {
                fYPan = PAN_MINIMUM;
            }

            if (fYPan > PAN_MAXIMUM)
            {
                fYPan = PAN_MAXIMUM;
            }

            Math3D.Matrix4x4f mxTempRotation;

            mxTempRotation = new Math3D.Matrix4x4f();

            // Example: a total of 85 with fXTilt -10 gives 95, which is past 90. The whole tilt
            // for this call is dropped and the total is pinned at 90, while the pan still applies.
            m_fAccumulatedPitchDegrees -= fXTilt;

            if (m_fAccumulatedPitchDegrees > 90.0f)
            {
                fXTilt = 0;
                m_fAccumulatedPitchDegrees = 90.0f;
            }

            if (m_fAccumulatedPitchDegrees < -90.0f)
            {
                fXTilt = 0;
                m_fAccumulatedPitchDegrees = -90.0f;
            }

            // A zero step skips its rotation. Pan turns about world Y so the horizon stays level,
            // and tilt turns about the camera's own X axis.
            if (fYPan != 0.0f)
            {
                MatrixMath.Rotate(ref mxTempRotation, WORLD_YAXIS, fYPan);
                m_vXAxis = MatrixMath.MultiplyVectorByMatrix(m_vXAxis, mxTempRotation);
                m_vZAxis = MatrixMath.MultiplyVectorByMatrix(m_vZAxis, mxTempRotation);
            }

            if (fXTilt != 0.0f)
            {
                MatrixMath.Rotate(ref mxTempRotation, m_vXAxis, fXTilt);
                m_vYAxis = MatrixMath.MultiplyVectorByMatrix(m_vYAxis, mxTempRotation);
                m_vZAxis = MatrixMath.MultiplyVectorByMatrix(m_vZAxis, mxTempRotation);
            }

            UpdateViewMatrix(true);
        }

        /// <summary>
        /// Field order must match WriteBlock byte for byte, and the name is read and discarded. The
        /// view matrix is not part of the block and is not rebuilt here, so it stays as it was
        /// until Position, Move, Rotate or Default runs.
        /// </summary>
        public void ReadBlock(BinaryReader binaryReader)
        {
            FileIO.Binary.ReadString(binaryReader, 32);

            m_fCameraTilt = binaryReader.ReadSingle();
            m_fCameraPan = binaryReader.ReadSingle();

            m_fAccumulatedPitchDegrees = binaryReader.ReadSingle();

            m_vCameraPosition.X = binaryReader.ReadSingle();
            m_vCameraPosition.Y = binaryReader.ReadSingle();
            m_vCameraPosition.Z = binaryReader.ReadSingle();

            m_vTargetPosition.X = binaryReader.ReadSingle();
            m_vTargetPosition.Y = binaryReader.ReadSingle();
            m_vTargetPosition.Z = binaryReader.ReadSingle();

            m_vTargetVector.X = binaryReader.ReadSingle();
            m_vTargetVector.Y = binaryReader.ReadSingle();
            m_vTargetVector.Z = binaryReader.ReadSingle();

            m_vXAxis.X = binaryReader.ReadSingle();
            m_vXAxis.Y = binaryReader.ReadSingle();
            m_vXAxis.Z = binaryReader.ReadSingle();

            m_vYAxis.X = binaryReader.ReadSingle();
            m_vYAxis.Y = binaryReader.ReadSingle();
            m_vYAxis.Z = binaryReader.ReadSingle(); 

            m_vZAxis.X = binaryReader.ReadSingle();
            m_vZAxis.Y = binaryReader.ReadSingle();
            m_vZAxis.Z = binaryReader.ReadSingle();

            binaryReader.ReadBytes(FILE_BLOCK_PADDING);
        }

        public void WriteBlock(BinaryWriter binaryWriter)
        {
            FileIO.Binary.WriteString(binaryWriter, FILE_BLOCK_NAME, 32);

            binaryWriter.Write(m_fCameraTilt);
            binaryWriter.Write(m_fCameraPan);

            binaryWriter.Write(m_fAccumulatedPitchDegrees);

            binaryWriter.Write(m_vCameraPosition.X);
            binaryWriter.Write(m_vCameraPosition.Y);
            binaryWriter.Write(m_vCameraPosition.Z);

            binaryWriter.Write(m_vTargetPosition.X);
            binaryWriter.Write(m_vTargetPosition.Y);
            binaryWriter.Write(m_vTargetPosition.Z);

            binaryWriter.Write(m_vTargetVector.X);
            binaryWriter.Write(m_vTargetVector.Y);
            binaryWriter.Write(m_vTargetVector.Z);

            binaryWriter.Write(m_vXAxis.X);
            binaryWriter.Write(m_vXAxis.Y);
            binaryWriter.Write(m_vXAxis.Z);

            binaryWriter.Write(m_vYAxis.X);
            binaryWriter.Write(m_vYAxis.Y);
            binaryWriter.Write(m_vYAxis.Z);

            binaryWriter.Write(m_vZAxis.X);
            binaryWriter.Write(m_vZAxis.Y);
            binaryWriter.Write(m_vZAxis.Z);

            FileIO.Binary.WritePadding(binaryWriter, FILE_BLOCK_PADDING);
        }

        /// <summary>
        /// Orthogonalizing keeps Z's direction and rebuilds Y = Z × X and then X = Y × Z, pushing
        /// rounding error left by the rotations out of the basis.
        /// </summary>
        private void UpdateViewMatrix(bool nOrthogonalizeAxes)
        {
            if (nOrthogonalizeAxes)
            {
                m_vZAxis.Normalize();

                m_vYAxis = VectorMath.CrossProduct(m_vZAxis, m_vXAxis);
                m_vYAxis.Normalize();

                m_vXAxis = VectorMath.CrossProduct(m_vYAxis, m_vZAxis);
                m_vXAxis.Normalize();

                m_vTargetVector = -m_vXAxis;
            }

            m_mxViewMatrix.M11 = m_vXAxis.X;
            m_mxViewMatrix.M12 = m_vYAxis.X;
            m_mxViewMatrix.M13 = m_vZAxis.X;
            m_mxViewMatrix.M14 = 0.0f;

            m_mxViewMatrix.M21 = m_vXAxis.Y;
            m_mxViewMatrix.M22 = m_vYAxis.Y;
            m_mxViewMatrix.M23 = m_vZAxis.Y;
            m_mxViewMatrix.M24 = 0.0f;

            m_mxViewMatrix.M31 = m_vXAxis.Z;
            m_mxViewMatrix.M32 = m_vYAxis.Z;
            m_mxViewMatrix.M33 = m_vZAxis.Z;
            m_mxViewMatrix.M34 = 0.0f;

            // The negated dot products express the camera position in view space, so the camera
            // maps to the origin. At the default pose, M43 = -(0·0 + 1·0 + 0·128... ) taken with Z
            // = (0,0,1) is -(1·2048) = -2048.
            m_mxViewMatrix.M41 = -VectorMath.DotProduct(m_vXAxis, m_vCameraPosition);
            m_mxViewMatrix.M42 = -VectorMath.DotProduct(m_vYAxis, m_vCameraPosition);
            m_mxViewMatrix.M43 = -VectorMath.DotProduct(m_vZAxis, m_vCameraPosition);
            m_mxViewMatrix.M44 = 1.0f;
        }
    }
}
