/*
 * Drives a fixed-direction camera that looks parallel to the Z axis from the negative side,
 * reporting tilt 0 and pan 180 as constants. Trucking and pedestal moves shift X and Y within
 * ±scene size. Dolly only changes a zoom multiplier kept in [0.01, 100] and does not move the
 * camera. Default has to run first because it sets the movement bounds, which are not part of the
 * file block.
 */
#region Using Directives

using System;

using Math     = System.Math;
using GL       = QUAMERA.HMES.OpenGL.API;
using Vector3f = QUAMERA.HMES.Math3D.Vector3f;

#endregion

namespace QUAMERA.HMES.OpenGL.Camera
{
	internal class OrthoBackCamera
	{

		/// <summary>
		/// If the name field takes FILE_BLOCK_SIZE / 2 = 32 bytes, the block adds up as 32 + 5
		/// floats × 4 + 12 padding bytes = 64.
		/// </summary>
		public const int FILE_BLOCK_SIZE = 64;
		public const string FILE_BLOCK_NAME = "OrthoBackCamera";

		private const int FILE_BLOCK_PADDING = 12;

		private float m_fMinimumSceneDistance;
		private float m_fMaximumSceneDistance;

		/// <summary>
		/// Stored and clamped here, but it does not affect the camera position or LookAt in this
		/// class.
		/// </summary>
		private float m_fDollyMultiplier;
		/// <summary>
		/// The Z coordinate of the point LookAt aims at, not a distance from the camera.
		/// </summary>
		private float m_fCameraTarget;
		private Vector3f m_vCameraPosition;

		public float TiltAngle
		{
			get { return 0.0f; }
		}
		public float PanDirection
		{
			get { return 180.0f; }
		}
		public float DollyMultiplier
		{
			get
			{
				return this.m_fDollyMultiplier;
			}
			set
			{
				this.m_fDollyMultiplier = value;

				if (this.m_fDollyMultiplier < 0.01f)
					this.m_fDollyMultiplier = 0.01f;

				if (this.m_fDollyMultiplier > 100.0f)
					this.m_fDollyMultiplier = 100.0f;
			}
		}
		public float TargetDistance
		{
			get { return this.m_fCameraTarget; }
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
		/// With fSceneSize 1000, the camera sits at (0, 0, -1000) aiming at z = 1000, and X and Y
		/// may later range over [-1000, 1000].
		/// </summary>
		public void Default(float fSceneSize)
		{

			this.m_fMaximumSceneDistance = fSceneSize;
			this.m_fMinimumSceneDistance = -fSceneSize;

			this.m_fDollyMultiplier = 1.0f;
			this.m_fCameraTarget = fSceneSize;

			this.m_vCameraPosition.X = 0.0f;
			this.m_vCameraPosition.Y = 0.0f;
			this.m_vCameraPosition.Z = -fSceneSize;

		}

		/// <summary>
		/// Takes only X and Y and ignores fCameraZ. No bounds are applied here, unlike in
		/// TruckPedestal.
		/// </summary>
		public void Position(float fCameraX, float fCameraY, float fCameraZ)
		{
			this.m_vCameraPosition.X = fCameraX;
			this.m_vCameraPosition.Y = fCameraY;
		}

		/// <summary>
		/// The target shares the camera's X and Y, so the view direction stays along +Z however the
		/// camera is trucked. Up is world +Y.
		/// </summary>
		public void LookAt()
		{

			Core.LookAt(
				this.m_vCameraPosition.X, this.m_vCameraPosition.Y, this.m_vCameraPosition.Z,
				this.m_vCameraPosition.X, this.m_vCameraPosition.Y, this.m_fCameraTarget,
				0.0f, 1.0f, 0.0f);

		}

		/// <summary>
		/// Adds fDistance to the multiplier rather than to the position. Example: 1 plus -2 gives
		/// -1, which is clamped to 0.01.
		/// </summary>
		public void Dolly(float fDistance)
		{

			this.m_fDollyMultiplier += fDistance;

			if (this.m_fDollyMultiplier < 0.01f)
				this.m_fDollyMultiplier = 0.01f;

			if (this.m_fDollyMultiplier > 100.0f)
				this.m_fDollyMultiplier = 100.0f;

		}

		/// <summary>
		/// Each axis is moved and then clamped to [m_fMinimumSceneDistance,
		/// m_fMaximumSceneDistance] on its own.
		/// </summary>
		public void TruckPedestal(float fDistanceX, float fDistanceY)
		{

			this.m_vCameraPosition.X = this.m_vCameraPosition.X + fDistanceX;
			if (this.m_vCameraPosition.X < this.m_fMinimumSceneDistance)
				this.m_vCameraPosition.X = this.m_fMinimumSceneDistance;
			if (this.m_vCameraPosition.X > this.m_fMaximumSceneDistance)
				this.m_vCameraPosition.X = this.m_fMaximumSceneDistance;

			this.m_vCameraPosition.Y = this.m_vCameraPosition.Y + fDistanceY;
			if (this.m_vCameraPosition.Y < this.m_fMinimumSceneDistance)
				this.m_vCameraPosition.Y = this.m_fMinimumSceneDistance;
			if (this.m_vCameraPosition.Y > this.m_fMaximumSceneDistance)
				this.m_vCameraPosition.Y = this.m_fMaximumSceneDistance;

		}

		/// <summary>
		/// The field order must match WriteBlock. The stored name is read and discarded.
		/// </summary>
		public void ReadBlock(System.IO.BinaryReader binaryReader)
		{
			QUAMERA.HMES.FileIO.Binary.ReadString(binaryReader, FILE_BLOCK_SIZE / 2);

			this.m_fDollyMultiplier = binaryReader.ReadSingle();
			this.m_fCameraTarget = binaryReader.ReadSingle();
			this.m_vCameraPosition.X = binaryReader.ReadSingle();
			this.m_vCameraPosition.Y = binaryReader.ReadSingle();
			this.m_vCameraPosition.Z = binaryReader.ReadSingle();

			binaryReader.ReadBytes(FILE_BLOCK_PADDING);
		}

		public void WriteBlock(System.IO.BinaryWriter binaryWriter)
		{
			QUAMERA.HMES.FileIO.Binary.WriteString(binaryWriter, FILE_BLOCK_NAME, FILE_BLOCK_SIZE / 2);

			binaryWriter.Write(this.m_fDollyMultiplier);
			binaryWriter.Write(this.m_fCameraTarget);
			binaryWriter.Write(this.m_vCameraPosition.X);
			binaryWriter.Write(this.m_vCameraPosition.Y);
			binaryWriter.Write(this.m_vCameraPosition.Z);

			QUAMERA.HMES.FileIO.Binary.WritePadding(binaryWriter, FILE_BLOCK_PADDING);
		}

	}
}
