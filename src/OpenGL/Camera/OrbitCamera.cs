/*
 * Keeps a camera on a sphere around the origin, described by a radius, a yaw and a pitch in
 * radians, and recomputes the Cartesian position through SetCameraVector after every change. The
 * degree-based entry points (Position and the angle properties) convert to radians. Dolly and
 * Orbit adjust the stored values by deltas and clamp them. LookAt passes only the computed
 * position to Core.LookAt.
 */
#region Using Directives

using System;

using Math     = System.Math;
using GL       = QUAMERA.HMES.OpenGL.API;
using Vector3f = QUAMERA.HMES.Math3D.Vector3f;

#endregion

namespace QUAMERA.HMES.OpenGL.Camera
{
	internal class OrbitCamera
	{

		public const float	TILT_MINIMUM = -89.0f;
		public const float	TILT_MAXIMUM =  45.0f;
		public const float	PAN_MINIMUM  =   0.0f;
		public const float	PAN_MAXIMUM  = 360.0f;

		public const float	TARGET_MINIMUM = 8.0f;
		public const float	TARGET_MAXIMUM = 4.194304e+007f;

		/// <summary>
		/// Compass yaws in degrees. Default starts at PAN_YAW_NORTH.
		/// </summary>
		public const float	PAN_YAW_SOUTH =     0.0f;
		public const float	PAN_YAW_SOUTHEAST = 45.0f;
		public const float	PAN_YAW_EAST =      90.0f;
		public const float	PAN_YAW_NORTHEAST = 135.0f;
		public const float	PAN_YAW_NORTH =     180.0f;
		public const float	PAN_YAW_NORTHWEST = 225.0f;
		public const float	PAN_YAW_WEST =      270.0f;
		public const float	PAN_YAW_SOUTHWEST = 315.0f;

		/// <summary>
		/// If the name field takes FILE_BLOCK_SIZE / 2 = 32 bytes, the block adds up as 32 + 6
		/// floats × 4 + 8 padding bytes = 64.
		/// </summary>
		public const int FILE_BLOCK_SIZE = 64;

		private const string FILE_BLOCK_NAME = "OrbitCamera";
		private const int FILE_BLOCK_PADDING = 8;

		private const float RADIUS_MINIMUM = 8.0f;
		/// <summary>
		/// -1.553343 rad is about -89° and 0.7853982 rad is 45°, the same range as TILT_MINIMUM and
		/// TILT_MAXIMUM, applied by Orbit.
		/// </summary>
		private const float PITCH_RADIANS_MINIMUM = -1.553343f;
		private const float PITCH_RADIANS_MAXIMUM = 0.7853982f;

		private float m_fCameraRadius;
		/// <summary>
		/// Upper bound used by Dolly. Only Default sets it, and it is not saved in the file block.
		/// </summary>
		private float m_fCameraMaxRadius;

		private float m_fCameraYaw;
		private float m_fCameraPitch;

		private Vector3f m_vCameraPosition;

		/// <summary>
		/// The angle and distance setters store the value without clamping. Only Position, Dolly
		/// and Orbit clamp.
		/// </summary>
		public float TiltAngle
		{
			get { return Mathx.RadiansToDegrees(this.m_fCameraPitch); }
			set { this.m_fCameraPitch = Mathx.DegreesToRadians(value); this.SetCameraVector(); }
		}
		public float PanDirection
		{
			get { return Mathx.RadiansToDegrees(this.m_fCameraYaw); }
			set { this.m_fCameraYaw = Mathx.DegreesToRadians(value); this.SetCameraVector(); }
		}

		public float TargetDistance
		{
			get { return this.m_fCameraRadius; }
			set { this.m_fCameraRadius = value; this.SetCameraVector(); }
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
		/// The radius starts at 5% of the scene size and may grow to 250%. With fSceneSize 1000,
		/// the radius is 50, the maximum is 2500, and SetCameraVector places the camera at about
		/// (0, 25, 43.3).
		/// </summary>
		public void Default(float fSceneSize)
		{
			this.m_fCameraRadius = fSceneSize * 0.05f;
			this.m_fCameraMaxRadius = fSceneSize * 2.5f;
			this.m_fCameraYaw = Mathx.DegreesToRadians(PAN_YAW_NORTH);
			this.m_fCameraPitch = Mathx.DegreesToRadians(-30.0f);

			this.SetCameraVector();
		}

		public void Position(float fTiltAngle, float fPanDirection)
		{

			if (fTiltAngle < TILT_MINIMUM)
				fTiltAngle = TILT_MINIMUM;

			if (fTiltAngle > TILT_MAXIMUM)
				fTiltAngle = TILT_MAXIMUM;

			if (fPanDirection < PAN_MINIMUM)
				fPanDirection = PAN_MINIMUM;

			if (fPanDirection > PAN_MAXIMUM)
				fPanDirection = PAN_MAXIMUM;

			this.m_fCameraPitch = Mathx.DegreesToRadians(fTiltAngle);
			this.m_fCameraYaw = Mathx.DegreesToRadians(fPanDirection);

			this.SetCameraVector();
		}

		public void LookAt()
		{
			Core.LookAt(this.m_vCameraPosition.X, this.m_vCameraPosition.Y, this.m_vCameraPosition.Z);
		}

		public void Dolly(float fDistance)
		{

			this.m_fCameraRadius += fDistance;

			if (this.m_fCameraRadius < RADIUS_MINIMUM)
				this.m_fCameraRadius = RADIUS_MINIMUM;

			if (this.m_fCameraRadius > this.m_fCameraMaxRadius)
				this.m_fCameraRadius = this.m_fCameraMaxRadius;

			this.SetCameraVector();
		}
		/// <summary>
		/// Takes deltas in radians. Pitch is clamped. Yaw wraps into [0, 2π] with a single add or
		/// subtract, so a delta larger than 2π leaves yaw outside that range.
		/// </summary>
		public void Orbit(float fPitchRadians, float fYawRadians)
		{

			this.m_fCameraPitch += fPitchRadians;
			if (this.m_fCameraPitch < PITCH_RADIANS_MINIMUM)
				this.m_fCameraPitch = PITCH_RADIANS_MINIMUM;

			if (this.m_fCameraPitch > PITCH_RADIANS_MAXIMUM)
				this.m_fCameraPitch = PITCH_RADIANS_MAXIMUM;

			this.m_fCameraYaw += fYawRadians;
			if (this.m_fCameraYaw < 0.0f)
				this.m_fCameraYaw = 6.2831855f + this.m_fCameraYaw;
			else if (this.m_fCameraYaw > 6.2831855f)
				this.m_fCameraYaw -= 6.2831855f;

			this.SetCameraVector();
		}

		/// <summary>
		/// Restores the saved position directly rather than recomputing it. The stored name is read
		/// and discarded.
		/// </summary>
		public void ReadBlock(System.IO.BinaryReader binaryReader)
		{
			QUAMERA.HMES.FileIO.Binary.ReadString(binaryReader, FILE_BLOCK_SIZE / 2);

			this.m_fCameraRadius = binaryReader.ReadSingle();
			this.m_fCameraYaw = binaryReader.ReadSingle();
			this.m_fCameraPitch = binaryReader.ReadSingle();

			this.m_vCameraPosition.X = binaryReader.ReadSingle();
			this.m_vCameraPosition.Y = binaryReader.ReadSingle();
			this.m_vCameraPosition.Z = binaryReader.ReadSingle();

			binaryReader.ReadBytes(FILE_BLOCK_PADDING);
		}

		public void WriteBlock(System.IO.BinaryWriter binaryWriter)
		{
			QUAMERA.HMES.FileIO.Binary.WriteString(binaryWriter, FILE_BLOCK_NAME, FILE_BLOCK_SIZE / 2);

			binaryWriter.Write(this.m_fCameraRadius);
			binaryWriter.Write(this.m_fCameraYaw);
			binaryWriter.Write(this.m_fCameraPitch);

			binaryWriter.Write(this.m_vCameraPosition.X);
			binaryWriter.Write(this.m_vCameraPosition.Y);
			binaryWriter.Write(this.m_vCameraPosition.Z);

			QUAMERA.HMES.FileIO.Binary.WritePadding(binaryWriter, FILE_BLOCK_PADDING);
		}

		/// <summary>
		/// Converts spherical to Cartesian with shifted angles. fPitch = π/2 - pitch measures from
		/// the vertical, so a negative pitch puts the camera above the origin. Example: yaw π and
		/// pitch -30° give fYaw = π/2 and fPitch = 120°, so X = 0, Z = 0.866r and Y = 0.5r.
		/// </summary>
		private void SetCameraVector()
		{

			float fYaw = this.m_fCameraYaw - 1.5707964f;
			float fPitch = 1.5707964f - this.m_fCameraPitch;

			this.m_vCameraPosition.X = -(this.m_fCameraRadius * (float)Math.Cos(fYaw) * (float)Math.Sin(fPitch));
			this.m_vCameraPosition.Z = this.m_fCameraRadius * (float)Math.Sin(fYaw) * (float)Math.Sin(fPitch);
			this.m_vCameraPosition.Y = -(this.m_fCameraRadius * (float)Math.Cos(fPitch));
		}
	}
}
