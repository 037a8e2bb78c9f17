/*
 * Maintains a free-flying camera as a position plus three orthonormal axes, and turns them into a
 * view matrix that LookAt applies to the current OpenGL matrix. Default, Position, Move and Rotate
 * change the position or the axes, and each ends in UpdateViewMatrix, so m_mxViewMatrix follows
 * every one of those changes. Changes to the angles also re-orthonormalize the axes. Tilt and pan
 * angles are outputs here: LookAt derives them from the matrix rather than taking them as inputs.
 * ReadBlock and WriteBlock move the whole state in one fixed field order, and ReadBlock sets the
 * fields without rebuilding the matrix.
 */
#region Using Directives

using System;
using System.IO;

using Math     = System.Math;
using GL       = QUAMERA.HMES.OpenGL.API;
using Vector3f = QUAMERA.HMES.Math3D.Vector3f;
using Matrix4x4f = QUAMERA.HMES.Math3D.Matrix4x4f;

#endregion

namespace QUAMERA.HMES.OpenGL.Camera
{
	internal class FreeCamera
	{
		/// <summary>
		/// Tilt limits in degrees. Position clamps its tilt argument to them, and Rotate checks its
		/// running pitch sum against them.
		/// </summary>
		public const float TILT_MINIMUM = -75.0f;
		public const float TILT_MAXIMUM = 75.0f;
		/// <summary>
		/// Position clamps pan to this range before subtracting 180.
		/// </summary>
		public const float PAN_MINIMUM = -360.0f;
		public const float PAN_MAXIMUM = 360.0f;
		/// <summary>
		/// If the name field written by WriteString takes FILE_BLOCK_SIZE / 4 = 32 bytes, the block
		/// adds up as 32 + 21 floats × 4 + FILE_BLOCK_PADDING 12 = 128.
		/// </summary>
		public const int FILE_BLOCK_SIZE = 128;

		private const string FILE_BLOCK_NAME = "FreeCamera";
		private const int FILE_BLOCK_PADDING = 12;

		/// <summary>
		/// Stored in degrees and written only by LookAt and ReadBlock, so TiltAngle and
		/// PanDirection report the state as of the last LookAt call.
		/// </summary>
		private float		m_fCameraTilt;
		private float		m_fCameraPan;
		/// <summary>
		/// Running sum of the tilt steps passed to Rotate. LookAt resets it to the tilt read back
		/// from the matrix.
		/// </summary>
		private float		m_fAccumulatedPitchDegrees;

		private Vector3f	m_vCameraPosition;
		private Vector3f	m_vTargetPosition;
		private Vector3f	m_vTargetVector;

		private Vector3f	m_vXAxis;
		private Vector3f	m_vYAxis;
		/// <summary>
		/// Z points from the target back to the camera (see Default), so the view looks along -Z. X
		/// is the right axis and Y the up axis.
		/// </summary>
		private Vector3f	m_vZAxis;
		/// <summary>
		/// UpdateViewMatrix fills this with the axes as columns of the upper 3×3 block and the
		/// translation in row 4.
		/// </summary>
		private Matrix4x4f	m_mxViewMatrix;

		private static readonly Vector3f WORLD_YAXIS = new Vector3f(0.0f, 1.0f, 0.0f);

		public float TiltAngle
		{
			get { return this.m_fCameraTilt; }
		}
		public float PanDirection
		{
			get { return this.m_fCameraPan; }
		}
		public float CameraPositionX
		{
			get { return this.m_vCameraPosition.X; }
		}
		public float CameraPositionY
		{
			get { return this.m_vCameraPosition.Y; }
		}
		public float CameraPositionZ
		{
			get { return this.m_vCameraPosition.Z; }
		}

		/// <summary>
		/// Places the camera 2048 units along +Z from a target at height 128. Traced: Z =
		/// normalize((0,128,2048) - (0,128,0)) = (0,0,1), X = worldY × Z = (1,0,0), Y = Z × X =
		/// (0,1,0).
		/// </summary>
		public void Default()
		{
			this.m_fAccumulatedPitchDegrees = 0.0f;

			this.m_vCameraPosition.Set(0.0f, 128.0f, 2048.0f);
			this.m_vTargetPosition.Set(0.0f, 128.0f, 0.0f);
			this.m_vTargetVector.Set(0.0f, 0.0f, -1.0f);

			this.m_vXAxis.UnitX();
			this.m_vYAxis.UnitY();
			this.m_vZAxis.UnitZ();

			this.m_mxViewMatrix.Identity();

			this.m_vZAxis = this.m_vCameraPosition - this.m_vTargetPosition;
			this.m_vZAxis.Normalize();
			this.m_vTargetVector = -this.m_vZAxis;

			this.m_vXAxis = VectorMath.CrossProduct(WORLD_YAXIS, this.m_vZAxis);
			this.m_vXAxis.Normalize();
			this.m_vYAxis = VectorMath.CrossProduct(this.m_vZAxis, this.m_vXAxis);
			this.m_vYAxis.Normalize();

			// The axes are already orthonormal at this point, so no re-orthogonalization is
			// requested.
			this.UpdateViewMatrix(false);
		}
		/// <summary>
		/// Moves the camera without touching the axes, so only the translation row of the view
		/// matrix changes.
		/// </summary>
		public void Position(float fCameraX, float fCameraY, float fCameraZ)
		{
			this.m_vCameraPosition.Set(fCameraX, fCameraY, fCameraZ);
			this.UpdateViewMatrix(false);
		}
		public void Position(Vector3f vPosition)
		{
			this.m_vCameraPosition = vPosition;
			this.UpdateViewMatrix(false);
		}
		/// <summary>
		/// Sets an absolute orientation from degrees, discarding the current axes. The position
		/// stays where it is.
		/// </summary>
		public void Position(float fTiltAngle, float fPanDirection)
		{

			if (fTiltAngle < FreeCamera.TILT_MINIMUM)
				fTiltAngle = FreeCamera.TILT_MINIMUM;

			if (fTiltAngle > FreeCamera.TILT_MAXIMUM)
				fTiltAngle = FreeCamera.TILT_MAXIMUM;

			if (fPanDirection < FreeCamera.PAN_MINIMUM)
				fPanDirection = FreeCamera.PAN_MINIMUM;

			if (fPanDirection > FreeCamera.PAN_MAXIMUM)
				fPanDirection = FreeCamera.PAN_MAXIMUM;

			Matrix4x4f mxRotate = new Matrix4x4f();

			// Starts from the unit axes so the result does not depend on earlier rotations.
			this.m_vXAxis.UnitX();
			this.m_vYAxis.UnitY();
			this.m_vZAxis.UnitZ();

			// Shifts pan so that 180 means no rotation, which matches the default frame and the
			// pan LookAt reports for it.
			fPanDirection -= 180.0f;

			// Pans about world up first, then tilts about the panned X axis. Reversing the order
			// would tilt about the unpanned X axis.
			MatrixMath.Rotate(ref mxRotate, WORLD_YAXIS, fPanDirection);
			this.m_vXAxis = MatrixMath.MultiplyVectorByMatrix(this.m_vXAxis, mxRotate);
			this.m_vZAxis = MatrixMath.MultiplyVectorByMatrix(this.m_vZAxis, mxRotate);

			MatrixMath.Rotate(ref mxRotate, this.m_vXAxis, fTiltAngle);
			this.m_vYAxis = MatrixMath.MultiplyVectorByMatrix(this.m_vYAxis, mxRotate);
			this.m_vZAxis = MatrixMath.MultiplyVectorByMatrix(this.m_vZAxis, mxRotate);

			this.UpdateViewMatrix(true);
		}

		/// <summary>
		/// Multiplies the current OpenGL matrix by the view rotation and then by the inverse
		/// translation, then reads tilt and pan back from the matrix. For the default frame, M23 =
		/// Z.y = 0 gives a tilt of 0.
		/// </summary>
		public void LookAt()
		{
			Matrix4x4f mxRotation = new Matrix4x4f();

			mxRotation = this.m_mxViewMatrix;
			// The translation is cleared here because glTranslatef by the negated position
			// supplies it next.
			mxRotation.M41 = 0.0f;
			mxRotation.M42 = 0.0f;
			mxRotation.M43 = 0.0f;

			GL.OpenGL32_glMultMatrixf( mxRotation.ToArray() );
			GL.OpenGL32_glTranslatef(-this.m_vCameraPosition.X, -this.m_vCameraPosition.Y, -this.m_vCameraPosition.Z);

			this.m_fAccumulatedPitchDegrees = 57.295776f*(float)Math.Asin(-this.m_mxViewMatrix.M23);
			this.m_fCameraTilt = (float)Math.Asin(-this.m_mxViewMatrix.M23);
			this.m_fCameraTilt = Mathx.RadiansToDegrees(this.m_fCameraTilt);
			// M31 and M11 are the Z and X components of the X axis. Adding π maps the default X
			// axis (1,0,0) to 180 degrees, the value Position treats as no pan.
			this.m_fCameraPan = (float)Math.Atan2(-this.m_mxViewMatrix.M31, this.m_mxViewMatrix.M11);
			this.m_fCameraPan = this.m_fCameraPan + 3.1415927f;
			this.m_fCameraPan = Mathx.RadiansToDegrees(this.m_fCameraPan);
		}

		public void Dolly(float fDistance)
		{
			Move(0.0f, 0.0f, fDistance);
		}
		public void TruckPedestal(float fXDistance, float fYDistance)
		{
			Move(fXDistance, fYDistance, 0.0f);
		}
		/// <summary>
		/// X moves along the camera's right axis and Y along world up. Z moves along worldY × X,
		/// which stays horizontal whatever the tilt. With X = (1,0,0) that axis is (0,0,-1), so a
		/// positive Z distance moves toward the default target.
		/// </summary>
		public void Move(float fXDistance, float fYDistance, float fZDistance)
		{
			Vector3f vCameraPosition = this.m_vCameraPosition;
			Vector3f vTrackAxis = new Vector3f(0.0f);

			vTrackAxis = VectorMath.CrossProduct(WORLD_YAXIS, this.m_vXAxis);
			vTrackAxis.Normalize();

			vCameraPosition += this.m_vXAxis * fXDistance;
			vCameraPosition += FreeCamera.WORLD_YAXIS * fYDistance;
			vCameraPosition += vTrackAxis * fZDistance;

			// Goes through Position so the view matrix is rebuilt.
			this.Position(vCameraPosition);
		}

		public void Rotate(float fXTilt, float fYPan)
		{

			Matrix4x4f mxRotate = new Matrix4x4f();

			this.m_fAccumulatedPitchDegrees += fXTilt;
			// When the running sum reaches ±75, the sum is set back to 0 and this tilt step is
			// dropped, while pan still applies. Example: a sum of 70 plus a step of 10 gives 80,
			// so no tilt is applied and the sum becomes 0.
			if ( this.m_fAccumulatedPitchDegrees <= TILT_MINIMUM || this.m_fAccumulatedPitchDegrees >= TILT_MAXIMUM )
			{
				this.m_fAccumulatedPitchDegrees = 0.0f;
				fXTilt = 0.0f;
			}

			// Pan goes first so the tilt below rotates about the panned X axis.
			if (fYPan != 0.0f)
			{
				MatrixMath.Rotate(ref mxRotate, WORLD_YAXIS, fYPan);
				this.m_vXAxis = MatrixMath.MultiplyVectorByMatrix(this.m_vXAxis, mxRotate);
				this.m_vZAxis = MatrixMath.MultiplyVectorByMatrix(this.m_vZAxis, mxRotate);
			}

			if (fXTilt != 0.0f)
			{
				MatrixMath.Rotate(ref mxRotate, this.m_vXAxis, fXTilt);
				this.m_vYAxis = MatrixMath.MultiplyVectorByMatrix(this.m_vYAxis, mxRotate);
				this.m_vZAxis = MatrixMath.MultiplyVectorByMatrix(this.m_vZAxis, mxRotate);
			}

			// Re-orthonormalizes so rounding error from repeated rotations does not skew the axes.
			this.UpdateViewMatrix(true);
		}

		/// <summary>
		/// Reads the fields in the same order WriteBlock writes them. The stored name is read and
		/// discarded.
		/// </summary>
		public void ReadBlock(System.IO.BinaryReader binaryReader)
		{
			QUAMERA.HMES.FileIO.Binary.ReadString(binaryReader, FILE_BLOCK_SIZE / 4);

			this.m_fCameraTilt = binaryReader.ReadSingle();
			this.m_fCameraPan = binaryReader.ReadSingle();
			this.m_fAccumulatedPitchDegrees = binaryReader.ReadSingle();

			this.m_vCameraPosition.X = binaryReader.ReadSingle();
			this.m_vCameraPosition.Y = binaryReader.ReadSingle();
			this.m_vCameraPosition.Z = binaryReader.ReadSingle();

			this.m_vTargetPosition.X = binaryReader.ReadSingle();
			this.m_vTargetPosition.Y = binaryReader.ReadSingle();
			this.m_vTargetPosition.Z = binaryReader.ReadSingle();

			this.m_vTargetVector.X = binaryReader.ReadSingle();
			this.m_vTargetVector.Y = binaryReader.ReadSingle();
			this.m_vTargetVector.Z = binaryReader.ReadSingle();

			this.m_vXAxis.X = binaryReader.ReadSingle();
			this.m_vXAxis.Y = binaryReader.ReadSingle();
			this.m_vXAxis.Z = binaryReader.ReadSingle();

			this.m_vYAxis.X = binaryReader.ReadSingle();
			this.m_vYAxis.Y = binaryReader.ReadSingle();
			this.m_vYAxis.Z = binaryReader.ReadSingle();

			this.m_vZAxis.X = binaryReader.ReadSingle();
			this.m_vZAxis.Y = binaryReader.ReadSingle();
			this.m_vZAxis.Z = binaryReader.ReadSingle();

			// Consumes the padding so the reader ends at the end of the block.
			binaryReader.ReadBytes(FILE_BLOCK_PADDING);
		}
		public void WriteBlock(System.IO.BinaryWriter binaryWriter)
		{
			QUAMERA.HMES.FileIO.Binary.WriteString(binaryWriter, FILE_BLOCK_NAME, FILE_BLOCK_SIZE / 4);

			binaryWriter.Write(this.m_fCameraTilt);
			binaryWriter.Write(this.m_fCameraPan);
			binaryWriter.Write(this.m_fAccumulatedPitchDegrees);

			binaryWriter.Write(this.m_vCameraPosition.X); 
			binaryWriter.Write(this.m_vCameraPosition.Y); 
			binaryWriter.Write(this.m_vCameraPosition.Z); 

			binaryWriter.Write(this.m_vTargetPosition.X);
			binaryWriter.Write(this.m_vTargetPosition.Y);
			binaryWriter.Write(this.m_vTargetPosition.Z);

			binaryWriter.Write(this.m_vTargetVector.X);
			binaryWriter.Write(this.m_vTargetVector.Y);
			binaryWriter.Write(this.m_vTargetVector.Z);

			binaryWriter.Write(this.m_vXAxis.X);
			binaryWriter.Write(this.m_vXAxis.Y);
			binaryWriter.Write(this.m_vXAxis.Z);

			binaryWriter.Write(this.m_vYAxis.X);
			binaryWriter.Write(this.m_vYAxis.Y);
			binaryWriter.Write(this.m_vYAxis.Z);

			binaryWriter.Write(this.m_vZAxis.X);
			binaryWriter.Write(this.m_vZAxis.Y);
			binaryWriter.Write(this.m_vZAxis.Z);

			QUAMERA.HMES.FileIO.Binary.WritePadding(binaryWriter, FILE_BLOCK_PADDING);
		}

		/// <summary>
		/// When bOrthogonalizeAxes is set, Z is kept as the reference direction and Y and X are
		/// rebuilt from it by cross products, which leaves all three unit length and mutually
		/// perpendicular.
		/// </summary>
		private void UpdateViewMatrix(bool bOrthogonalizeAxes)
		{

			if ( bOrthogonalizeAxes )
			{
				this.m_vZAxis.Normalize();
				this.m_vYAxis = VectorMath.CrossProduct(this.m_vZAxis, this.m_vXAxis);
				this.m_vYAxis.Normalize();

				this.m_vXAxis = VectorMath.CrossProduct(this.m_vYAxis, this.m_vZAxis);
				this.m_vXAxis.Normalize();

				this.m_vTargetVector = -this.m_vXAxis;
			}

			this.m_mxViewMatrix.M11 = this.m_vXAxis.X;
			this.m_mxViewMatrix.M12 = this.m_vYAxis.X;
			this.m_mxViewMatrix.M13 = this.m_vZAxis.X;
			this.m_mxViewMatrix.M14 = 0.0f;

			this.m_mxViewMatrix.M21 = this.m_vXAxis.Y;
			this.m_mxViewMatrix.M22 = this.m_vYAxis.Y;
			this.m_mxViewMatrix.M23 = this.m_vZAxis.Y;
			this.m_mxViewMatrix.M24 = 0.0f;

			this.m_mxViewMatrix.M31 = this.m_vXAxis.Z;
			this.m_mxViewMatrix.M32 = this.m_vYAxis.Z;
			this.m_mxViewMatrix.M33 = this.m_vZAxis.Z;
			this.m_mxViewMatrix.M34 = 0.0f;

			// The translation is minus the camera position projected on each axis. For the default
			// frame this gives (0, -128, -2048).
			this.m_mxViewMatrix.M41 = -VectorMath.DotProduct(this.m_vXAxis, this.m_vCameraPosition);
			this.m_mxViewMatrix.M42 = -VectorMath.DotProduct(this.m_vYAxis, this.m_vCameraPosition);
			this.m_mxViewMatrix.M43 = -VectorMath.DotProduct(this.m_vZAxis, this.m_vCameraPosition);
			this.m_mxViewMatrix.M44 = 1.0f;

		}
	}
}
