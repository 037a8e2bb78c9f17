using System.IO;
using System.Reflection;
using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.FileFormats.Hmes;
using QUAMERA.HMES.FileIO;
using QUAMERA.HMES.OpenGL.Camera;

namespace QUAMERA.HMES.OpenGL.Scene
{
	/** 
	\file		main\OpenGL\Scene\Camera.cs
	\brief		Camera class declarations.
	\class		QUAMERA.HMES.OpenGL.Scene.Camera
	\par		Full description:
				Camera class maintains the view on the scene. There are
				different camera modes (free movement, orbital, ortho
				back, ortho front, ortho left, ortho right, ortho top, 
				and WASD-controled moments). Camera() class will get
				called when it is needed to prepare for the drawing of 
				any geometry. It is possible to save and restore the 
				camera bookmarks.
	*/
	internal class Camera
	{
		public const float POSITION_MINIMUM = -20971520f;
		/**< Minimum allowed value for the POSITION() function. */
		public const float POSITION_MAXIMUM = 20971520f;
		/**< Maximum allowed value for the POSITION() function. */
		public const float FREE_TILT_MINIMUM = -75;
		/**< Minimum allowed 'tilt' value for free camera. */
		public const float FREE_TILT_MAXIMUM = 75;
		/**< Maximum allowed 'tilt' value for free camera. */
		public const float FREE_PAN_MINIMUM = -360f;
		/**< Minimum allowed 'pan' value for free camera. */
		public const float FREE_PAN_MAXIMUM = 360f;
		/**< Maximum allowed 'pan' value for free camera. */
		public const float ORBIT_TILT_MINIMUM = -89f;
		/**< Minimum allowed 'tilt' value for orbit camera. */
		public const float ORBIT_TILT_MAXIMUM = 45f;
		/**< Maximum allowed 'tilt' value for orbit camera. */
		public const float ORBIT_PAN_MINIMUM = 0f;
		/**< Minimum allowed 'pan' value for orbit camera. */
		public const float ORBIT_PAN_MAXIMUM = 360f;
		/**< Maximum allowed 'pan' value for orbit camera. */
		public const float ORBIT_TARGET_MINIMUM = 8;
		/**< Minimum allowed 'orbit' target distance for orbit camera. */
		public const float ORBIT_TARGET_MAXIMUM = 41943040f;
		/**< Maximum allowed 'orbit' target distance for orbit camera. */
		public const float ORTHO_DOLLY_MINIMUM = 0.01f;
		/**< Minimum allowed 'dolly' value for ortho and ISO cameras. */
		public const float ORTHO_DOLLY_MAXIMUM = 100f;
		/**< Maximum allowed 'dolly' value for ortho and ISO cameras. */
		public const float WASD_TILT_MINIMUM = -89f;
		/**< Minimum allowed 'tilt' value for WASD camera. */
		public const float WASD_TILT_MAXIMUM = 89f;
		/**< Maximum allowed 'tilt' value for WASD camera. */
		public const float WASD_PAN_MINIMUM = -360f;
		/**< Minimum allowed 'pan' value for WASD camera. */
		public const float WASD_PAN_MAXIMUM = 360f;
		/**< Maximum allowed 'pan' value for WASD camera. */
		public const float WASD_EYEHEIGHT_MINIMUM = 10;
		/**< Minimum allowed distance from the XY plane at which the eye is positioned, when the WASD mode is active (centimeters). */
		public const float WASD_EYEHEIGHT_MAXIMUM = 100;
		/**< Maximum allowed distance from the XY plane at which the eye is positioned, when the WASD mode is active (centimeters). */
		public const float WASD_EYEHEIGHT_DEFAULT = 20;
		/**< Default distance from the XY plane at which the eye is positioned, when the WASD mode is active (centimeters). */


		public const int PERSPECTIVE_VIEW_FOV_MINIMUM = 30;
		/**< Minimum field of view (FOV) angle allowed for perpective mode cameras. */
		public const int PERSPECTIVE_VIEW_FOV_MAXIMUM = 180;
		/**< Maximum field of view (FOV) angle allowed for perpective mode cameras. */
		public const int PERSPECTIVE_VIEW_FOV_DEFAULT = 90;
		/**< Default field of view (FOV) angle for perpective mode cameras. */


		public enum ECameraMode
		{
			/**< Different camera modes.
			Free - camera can be tilt/pan with the mouse. This mode is 'perspective'.
			Orbit - camera tilt and pan are employed to orbit around a target in the scene. This mode is 'perspective'.
			OrthoBack - camera (from back) is in ortho mode.
			OrthoFront - camera (from front) is in ortho mode.
			OrthoLeft - camera (from left) is in ortho mode.
			OrthoRight - camera (from right) is in ortho mode.
			OrthoTop - camera (from top) is in ortho mode.
			WASD - camera is in first person gaming mode. This mode is 'perspective'.
			*/
			Free,
			/// <summary>
			/// The numeric values of these members are written to the project file. Inserting or
			/// reordering members changes how existing files are read.
			/// </summary>
			Orbit,
			OrthoBack,
			OrthoFront,
			OrthoLeft,
			OrthoRight,
			OrthoTop,
			WASD
		}

		/// <summary>
		/// These bounds are used by ValidateEnum through the literal Free and WASD values. A new
		/// mode added after WASD would need both places updated.
		/// </summary>
		public const ECameraMode CAMERAMODE_MINIMUM = Camera.ECameraMode.Free;
		public const ECameraMode CAMERAMODE_MAXIMUM = Camera.ECameraMode.WASD;
		public const ECameraMode CAMERAMODE_DEFAULT = Camera.ECameraMode.Orbit;


		private const string FILE_BLOCK_NAME = "OpenGLSceneCamera";
		/// <summary>
		/// A stored block is accepted only when its name and this version both match. Changing the
		/// layout without changing this value would let old data be read with the new layout.
		/// </summary>
		private const uint FILE_BLOCK_VERSION = 16777216u;
		/// <summary>
		/// FILE_BLOCK_SIZE is the value checked by ReadDataBlockStartFields. A block whose stored
		/// size differs is skipped as a whole.
		/// </summary>
		private const int FILE_BLOCK_SIZE = 336;
		private const int FILE_BLOCK_PROPERTIES_LENGTH = 264;
		private const int FILE_BLOCK_PADDING = 8;

		/// <summary>
		/// The entries follow the ECameraMode order, so a mode cast to int indexes its display
		/// name. Adding or reordering modes requires the same change here.
		/// </summary>
		public static string[] CameraModeList = {QUAMERA.HMES.Properties.Resources.zOpenGL_Scene_Camera_CameraMode_Free,
																											 	 QUAMERA.HMES.Properties.Resources.zOpenGL_Scene_Camera_CameraMode_Orbit,
														  													 QUAMERA.HMES.Properties.Resources.zOpenGL_Scene_Camera_CameraMode_OrthoBack,
														  													 QUAMERA.HMES.Properties.Resources.zOpenGL_Scene_Camera_CameraMode_OrthoFront,
														  													 QUAMERA.HMES.Properties.Resources.zOpenGL_Scene_Camera_CameraMode_OrthoLeft,
														  													 QUAMERA.HMES.Properties.Resources.zOpenGL_Scene_Camera_CameraMode_OrthoRight,
														  													 QUAMERA.HMES.Properties.Resources.zOpenGL_Scene_Camera_CameraMode_OrthoTop,
														  													 QUAMERA.HMES.Properties.Resources.zOpenGL_Scene_Camera_CameraMode_WASD};

		private const int PROPERTIES_COUNT = 2;

		private FreeCamera m_cGLFreeCamera;
		private OrbitCamera m_cGLOrbitCamera;
		private OrthoBackCamera m_cGLOrthoBackCamera;
		private OrthoFrontCamera m_cGLOrthoFrontCamera;
		private OrthoLeftCamera m_cGLOrthoLeftCamera;
		private OrthoRightCamera m_cGLOrthoRightCamera;
		private OrthoTopCamera m_cGLOrthoTopCamera;
		private WASDCamera m_cGLWasdCamera;
		private ECameraMode m_eCameraMode;
		/// <summary>
		/// The limits in this comment match the PERSPECTIVE_VIEW_FOV constants, but the setter does
		/// not enforce them.
		/// </summary>
		private int m_iPerspectiveViewFOV;	// 30 <= 90 <= 180
		/// <summary>
		/// The setter does not clamp the value. The range is only enforced after a file load, by
		/// ValidateProperties.
		/// </summary>
		private float m_fEyeHeight;		// 10 <= 20 <= 100
		/// <summary>
		/// This flag is only stored and reset here. Default sets it to false.
		/// </summary>
		private bool m_nDoVCSetProjection;
		private float m_fMouseSpeed;
		private float m_fMouseWheelSpeed;

		/**
		 * @brief Default constructor.
		 */
		public Camera()
		{
			m_cGLFreeCamera = new FreeCamera();
			m_cGLOrbitCamera = new OrbitCamera();
			m_cGLOrthoBackCamera = new OrthoBackCamera();
			m_cGLOrthoFrontCamera = new OrthoFrontCamera();
			m_cGLOrthoLeftCamera = new OrthoLeftCamera();
			m_cGLOrthoRightCamera = new OrthoRightCamera();
			m_cGLOrthoTopCamera = new OrthoTopCamera();
			m_cGLWasdCamera = new WASDCamera();
			// Every sub-camera must exist before Default runs, because Default calls Default on
			// each of them.
			Default();
		}

		/**
		 * @brief Read-only static property for file block name.
		 */
		public static string FileBlockName
		{
			get { return FILE_BLOCK_NAME; }
		}

		/**
		 * @brief Read-only static property for file block size.
		 */
		public static long FileBlockSize
		{
			get { return FILE_BLOCK_SIZE; }
		}

		/**
		 * @brief Read-only static property for file block version.
		 */
		public static uint FileBlockVersion
		{
		  get { return FILE_BLOCK_VERSION; }
		}

		/**
		 * @fn	Mode
		 * @brief Read/write property for camera mode.
		 * @property data member m_eCameraMode
		 * @return	Camera.ECameraMode
		 */
		public ECameraMode Mode
		{
			get { return m_eCameraMode; }
			set { m_eCameraMode = value; }
		}

		/**
		 * @fn	PerspectiveViewFOV
		 * @brief Field of view angle for perspective mode cameras.
		 * @property data member m_iPerspectiveViewFOV
		 * @param	value
		 */
		public int PerspectiveViewFOV
		{
			get { return m_iPerspectiveViewFOV; }
			set { m_iPerspectiveViewFOV = value; }
		}

		/**
		 * @fn	EyeHeight
		 * @brief Eye height for the WASD camera.
		 * @property data member m_fEyeHeight
		 * @param	value
		 */
		public float EyeHeight
		{
			get { return m_fEyeHeight; }
			set { m_fEyeHeight = value; }
		}

		/**
		 * @fn	TiltAngle
		 * @brief Tilt angle of the active camera; only the orbit camera can be set.
		 * @property data member m_eCameraMode
		 * @return	float.
		 */
		public float TiltAngle
		{
			get
			{
				switch (m_eCameraMode)
				{
					case ECameraMode.Free:
						return m_cGLFreeCamera.TiltAngle;
					case ECameraMode.Orbit:
						return m_cGLOrbitCamera.TiltAngle;
					case ECameraMode.OrthoBack:
						return m_cGLOrthoBackCamera.TiltAngle;
					case ECameraMode.OrthoFront:
						return m_cGLOrthoFrontCamera.TiltAngle;
					case ECameraMode.OrthoLeft:
						return m_cGLOrthoLeftCamera.TiltAngle;
					case ECameraMode.OrthoRight:
						return m_cGLOrthoRightCamera.TiltAngle;
					case ECameraMode.OrthoTop:
						return m_cGLOrthoTopCamera.TiltAngle;
					case ECameraMode.WASD:
						return m_cGLWasdCamera.TiltAngle;
					default:
						return 0f;
				}
			}

			// The setter only takes effect in Orbit mode. In any other mode the assigned value is
			// dropped without notice, so a read right after a write can return a different number.
			set
			{
				switch (m_eCameraMode)
				{
					case ECameraMode.Orbit:
						m_cGLOrbitCamera.TiltAngle = value;
						break;
				}
			}
		}

		/**
		 * @fn	PanDirection
		 * @brief Pan direction of the active camera; only the orbit camera can be set.
		 * @property data member m_eCameraMode
		 * @param	value
		 * @return	float.
		 */
		public float PanDirection
		{
			get
			{
				switch (m_eCameraMode)
				{
					case ECameraMode.Free:
						return m_cGLFreeCamera.PanDirection;
					case ECameraMode.Orbit:
						return m_cGLOrbitCamera.PanDirection;
					case ECameraMode.OrthoBack:
						return m_cGLOrthoBackCamera.PanDirection;
					case ECameraMode.OrthoFront:
						return m_cGLOrthoFrontCamera.PanDirection;
					case ECameraMode.OrthoLeft:
						return m_cGLOrthoLeftCamera.PanDirection;
					case ECameraMode.OrthoRight:
						return m_cGLOrthoRightCamera.PanDirection;
					case ECameraMode.OrthoTop:
						// The top camera reports its pan through Direction, while every other
						// camera uses PanDirection.
						return m_cGLOrthoTopCamera.Direction;
					case ECameraMode.WASD:
						return m_cGLWasdCamera.PanDirection;
					default:
						return 0f;
				}
			}

			// The setter only takes effect in Orbit mode. In any other mode the assigned value is
			// dropped without notice.
			set
			{
				switch (m_eCameraMode)
				{
					case ECameraMode.Orbit:
						m_cGLOrbitCamera.PanDirection = value;
						break;
				}
			}
		}

		/**
		 * @fn	DollyMultiplier
		 * @brief Dolly multiplier of the active ortho camera.
		 * @property data member m_eCameraMode
		 * @param	value
		 * @return	float.
		 */
		public float DollyMultiplier
		{
			get
			{
				switch (m_eCameraMode)
				{
					case ECameraMode.Free:
						return 0;
					case ECameraMode.Orbit:
						return 0;
					case ECameraMode.OrthoBack:
						return m_cGLOrthoBackCamera.DollyMultiplier;
					case ECameraMode.OrthoFront:
						return m_cGLOrthoFrontCamera.DollyMultiplier;
					case ECameraMode.OrthoLeft:
						return m_cGLOrthoLeftCamera.DollyMultiplier;
					case ECameraMode.OrthoRight:
						return m_cGLOrthoRightCamera.DollyMultiplier;
					case ECameraMode.OrthoTop:
						return m_cGLOrthoTopCamera.DollyMultiplier;
					case ECameraMode.WASD:
						return 0;
					default:
						return 0;
				}
			}

			// Only the five ortho cameras store a dolly multiplier. In Free, Orbit and WASD modes
			// the assignment is ignored, and the getter returns 0 in those modes.
			set
			{
				switch (m_eCameraMode)
				{
					case ECameraMode.OrthoBack:
						m_cGLOrthoBackCamera.DollyMultiplier = value;
						break;
					case ECameraMode.OrthoFront:
						m_cGLOrthoFrontCamera.DollyMultiplier = value;
						break;
					case ECameraMode.OrthoLeft:
						m_cGLOrthoLeftCamera.DollyMultiplier = value;
						break;
					case ECameraMode.OrthoRight:
						m_cGLOrthoRightCamera.DollyMultiplier = value;
						break;
					case ECameraMode.OrthoTop:
						m_cGLOrthoTopCamera.DollyMultiplier = value;
						break;
					default:
						break;
				}
			}
		}

		/**
		 * @fn	TargetDistance
		 * @brief Orbit camera target distance (i.e. dolly).
		 * @property data member m_eCameraMode
		 * @return	float.
		 */
		public float TargetDistance
		{
			get
			{
				switch (m_eCameraMode)
				{
					// Free and WASD have no target, so 0 here means "not applicable" rather than a
					// real distance.
					case ECameraMode.Free:
						return 0;
					case ECameraMode.Orbit:
						return m_cGLOrbitCamera.TargetDistance;
					case ECameraMode.OrthoBack:
						return m_cGLOrthoBackCamera.TargetDistance;
					case ECameraMode.OrthoFront:
						return m_cGLOrthoFrontCamera.TargetDistance;
					case ECameraMode.OrthoLeft:
						return m_cGLOrthoLeftCamera.TargetDistance;
					case ECameraMode.OrthoRight:
						return m_cGLOrthoRightCamera.TargetDistance;
					case ECameraMode.OrthoTop:
						return m_cGLOrthoTopCamera.TargetDistance;
					case ECameraMode.WASD:
						return 0;
					default:
						return 0f;
				}
			}

			// Only the orbit camera accepts a new target distance. The ortho cameras report theirs
			// through the getter but cannot be set through this property.
			set
			{
				switch (m_eCameraMode)
				{
					case ECameraMode.Orbit:
						m_cGLOrbitCamera.TargetDistance = value;
						break;
				}
			}
		}

		/**
		 * @fn	CameraPositionX
		 * @brief X position of the active camera.
		 * @property data member m_eCameraMode
		 * @return	float.
		 */
		public float CameraPositionX
		{
			get
			{
				switch (m_eCameraMode)
				{
					case ECameraMode.Free:
						return m_cGLFreeCamera.CameraPositionX;
					case ECameraMode.Orbit:
						return m_cGLOrbitCamera.CameraPositionX;
					case ECameraMode.OrthoBack:
						return m_cGLOrthoBackCamera.CameraPositionX;
					case ECameraMode.OrthoFront:
						return m_cGLOrthoFrontCamera.CameraPositionX;
					case ECameraMode.OrthoLeft:
						return m_cGLOrthoLeftCamera.CameraPositionX;
					case ECameraMode.OrthoRight:
						return m_cGLOrthoRightCamera.CameraPositionX;
					case ECameraMode.OrthoTop:
						return m_cGLOrthoTopCamera.CameraPositionX;
					case ECameraMode.WASD:
						return m_cGLWasdCamera.CameraPositionX;
					default:
						return 0f;
				}
			}
		}

		/**
		 * @fn	CameraPositionY
		 * @brief Y position of the active camera.
		 * @property data member m_eCameraMode
		 * @return	float.
		 */
		public float CameraPositionY
		{
			get
			{
				switch (m_eCameraMode)
				{
					case ECameraMode.Free:
						return m_cGLFreeCamera.CameraPositionY;
					case ECameraMode.Orbit:
						return m_cGLOrbitCamera.CameraPositionY;
					case ECameraMode.OrthoBack:
						return m_cGLOrthoBackCamera.CameraPositionY;
					case ECameraMode.OrthoFront:
						return m_cGLOrthoFrontCamera.CameraPositionY;
					case ECameraMode.OrthoLeft:
						return m_cGLOrthoLeftCamera.CameraPositionY;
					case ECameraMode.OrthoRight:
						return m_cGLOrthoRightCamera.CameraPositionY;
					case ECameraMode.OrthoTop:
						return m_cGLOrthoTopCamera.CameraPositionY;
					case ECameraMode.WASD:
						return m_cGLWasdCamera.CameraPositionY;
					default:
						return 0f;
				}
			}
		}

		/**
		 * @fn	CameraPositionZ
		 * @brief Z position of the active camera.
		 * @property data member m_eCameraMode
		 * @return	float.
		 */
		public float CameraPositionZ
		{
			get
			{
				switch (m_eCameraMode)
				{
					case ECameraMode.Free:
						return m_cGLFreeCamera.CameraPositionZ;
					case ECameraMode.Orbit:
						return m_cGLOrbitCamera.CameraPositionZ;
					case ECameraMode.OrthoBack:
						return m_cGLOrthoBackCamera.CameraPositionZ;
					case ECameraMode.OrthoFront:
						return m_cGLOrthoFrontCamera.CameraPositionZ;
					case ECameraMode.OrthoLeft:
						return m_cGLOrthoLeftCamera.CameraPositionZ;
					case ECameraMode.OrthoRight:
						return m_cGLOrthoRightCamera.CameraPositionZ;
					case ECameraMode.OrthoTop:
						return m_cGLOrthoTopCamera.CameraPositionZ;
					case ECameraMode.WASD:
						return m_cGLWasdCamera.CameraPositionZ;
					default:
						return 0f;
				}
			}
		}

		/**
		 * @fn	DoVCSetProjection
		 * @property data member m_nDoVCSetProjection
		 * @param	value
		 */
		public bool DoVCSetProjection
		{
			get { return m_nDoVCSetProjection; }
			set { m_nDoVCSetProjection = value; }
		}

		/**
		 * @fn	MouseSpeed
		 * @property data member m_fMouseSpeed
		 * @param	value
		 */
		public float MouseSpeed
		{
			get { return m_fMouseSpeed; }
			set { m_fMouseSpeed = value; }
		}

		/**
		 * @fn	MouseWheelSpeed
		 * @property data member m_fMouseWheelSpeed
		 * @param	value
		 */
		public float MouseWheelSpeed
		{
			get { return m_fMouseWheelSpeed; }
			set { m_fMouseWheelSpeed = value; }
		}

		/**
		 * @fn	Default
		 * @brief Resets all cameras to their default state.
		 * @return	<none>.
		 */
		public void Default()
		{
			// The mode is reset to Orbit here as well. Calling Default therefore also switches the
			// active view, unlike Home.
			m_eCameraMode = CAMERAMODE_DEFAULT;
			// The field of view comes from the application settings rather than
			// PERSPECTIVE_VIEW_FOV_DEFAULT, so a reset follows the user's current setting.
			m_iPerspectiveViewFOV = QUAMERA.HMES.Settings.Scene.PerspectiveViewFOV;
			m_fEyeHeight = WASD_EYEHEIGHT_DEFAULT;
			m_nDoVCSetProjection = false;
			m_cGLFreeCamera.Default();
			// All distance-based cameras start at 10485760, which is one quarter of
			// ORBIT_TARGET_MAXIMUM (41943040) and half of POSITION_MAXIMUM (20971520). Home uses
			// the same value, so both must be changed together.
			m_cGLOrbitCamera.Default(10485760f);
			m_cGLOrthoBackCamera.Default(10485760f);
			m_cGLOrthoFrontCamera.Default(10485760f);
			m_cGLOrthoLeftCamera.Default(10485760f);
			m_cGLOrthoRightCamera.Default(10485760f);
			m_cGLOrthoTopCamera.Default(10485760f);
			m_cGLWasdCamera.Default();
		}


		/**
		 * @fn	Home
		 * @brief Resets the active camera to its default state.
		 * @return	<none>.
		 */
		public void Home()
		{
			// Only the active camera is reset. The mode, the field of view, the eye height and the
			// other cameras keep their state.
			switch (m_eCameraMode)
			{
				case ECameraMode.Free:
					m_cGLFreeCamera.Default();
					break;

				case ECameraMode.Orbit:
					m_cGLOrbitCamera.Default(10485760f);
					break;

				case ECameraMode.OrthoBack:
					m_cGLOrthoBackCamera.Default(10485760f);
					break;

				case ECameraMode.OrthoFront:
					m_cGLOrthoFrontCamera.Default(10485760f);
					break;

				case ECameraMode.OrthoLeft:
					m_cGLOrthoLeftCamera.Default(10485760f);
					break;

				case ECameraMode.OrthoRight:
					m_cGLOrthoRightCamera.Default(10485760f);
					break;

				case ECameraMode.OrthoTop:
					m_cGLOrthoTopCamera.Default(10485760f);
					break;

				case ECameraMode.WASD:
					m_cGLWasdCamera.Default();
					break;
			}
		}

		/**
		 * @fn	IsOrthoMode
		 * @return	true if the active camera is an ortho camera.
		 */
		public bool IsOrthoMode()
		{
			// Every mode is either ortho or perspective. These two checks are meant to split the
			// enum with no overlap.
			if (m_eCameraMode == ECameraMode.OrthoBack || m_eCameraMode == ECameraMode.OrthoFront || m_eCameraMode == ECameraMode.OrthoLeft || m_eCameraMode == ECameraMode.OrthoRight || m_eCameraMode == ECameraMode.OrthoTop)
				return true;

			return false;
		}

		/**
		 * @fn	IsPerspectiveMode
		 * @return	true if the active camera is a perspective camera.
		 */
		public bool IsPerspectiveMode()
		{
			// This must stay the exact complement of IsOrthoMode for all valid modes.
			if (m_eCameraMode == ECameraMode.Free || m_eCameraMode == ECameraMode.Orbit || m_eCameraMode == ECameraMode.WASD)
				return true;

			return false;
		}

		/**
		 * @fn	Position
		 * @brief Set camera position
		 *
		 * @param	fCameraX	X position of the eye
		 * @param	fCameraY 	Y position of the eye
		 * @param	fCameraZ 	Z position of the eye
		 * @return	<none>.
		 */
		public void Position(float fCameraX, float fCameraY, float fCameraZ)
		{
			// Orbit mode has no case here. The orbit camera's eye is derived from its tilt, pan
			// and target distance, so an explicit eye position is ignored in that mode.
			switch (m_eCameraMode)
			{
				case ECameraMode.Free:
					m_cGLFreeCamera.Position(fCameraX, fCameraY, fCameraZ);
					break;
				case ECameraMode.OrthoBack:
					m_cGLOrthoBackCamera.Position(fCameraX, fCameraY, fCameraZ);
					break;
				case ECameraMode.OrthoFront:
					m_cGLOrthoFrontCamera.Position(fCameraX, fCameraY, fCameraZ);
					break;
				case ECameraMode.OrthoLeft:
					m_cGLOrthoLeftCamera.Position(fCameraX, fCameraY, fCameraZ);
					break;
				case ECameraMode.OrthoRight:
					m_cGLOrthoRightCamera.Position(fCameraX, fCameraY, fCameraZ);
					break;
				case ECameraMode.OrthoTop:
					m_cGLOrthoTopCamera.Position(fCameraX, fCameraY, fCameraZ);
					break;
				case ECameraMode.WASD:
					m_cGLWasdCamera.Position(fCameraX, fCameraY, fCameraZ);
					break;
			}
		}

		/**
		 * @fn	Position
		 * @param	fTiltAngle	  	The tilt angle.
		 * @param	fPanDirection 	The pan direction.
		 * @return	<none>.
		 */
		public void Position(float fTiltAngle, float fPanDirection)
		{
			// Only the perspective cameras take angles. In the ortho modes this call does nothing.
			switch (m_eCameraMode)
			{
				case ECameraMode.Free:
					m_cGLFreeCamera.Position(fTiltAngle, fPanDirection);
					break;
				case ECameraMode.Orbit:
					m_cGLOrbitCamera.Position(fTiltAngle, fPanDirection);
					break;
				case ECameraMode.WASD:
					m_cGLWasdCamera.Position(fTiltAngle, fPanDirection);
					break;
			}
		}

		/**
		 * @fn	LookAt
		 * @return	<none>.
		 */
		public void LookAt()
		{
			// This applies the active camera's view. It should be called while preparing each
			// frame, so the matching camera's state is used.
			switch (m_eCameraMode)
			{
				case ECameraMode.Free:
					m_cGLFreeCamera.LookAt();
					break;
				case ECameraMode.Orbit:
					m_cGLOrbitCamera.LookAt();
					break;
				case ECameraMode.OrthoBack:
					m_cGLOrthoBackCamera.LookAt();
					break;
				case ECameraMode.OrthoFront:
					m_cGLOrthoFrontCamera.LookAt();
					break;
				case ECameraMode.OrthoLeft:
					m_cGLOrthoLeftCamera.LookAt();
					break;
				case ECameraMode.OrthoRight:
					m_cGLOrthoRightCamera.LookAt();
					break;
				case ECameraMode.OrthoTop:
					m_cGLOrthoTopCamera.LookAt();
					break;
				case ECameraMode.WASD:
					m_cGLWasdCamera.LookAt();
					break;
			}
		}


		/**
		 * @fn	Dolly
		 * @param	fDistance	The distance.
		 * @return	<none>.
		 */
		public void Dolly(float fDistance)
		{
			// Every mode forwards the dolly distance. Each camera interprets it in its own way,
			// for example the ortho cameras against their dolly multiplier limits.
			switch (m_eCameraMode)
			{
				case ECameraMode.Free:
					m_cGLFreeCamera.Dolly(fDistance);
					break;
				case ECameraMode.Orbit:
					m_cGLOrbitCamera.Dolly(fDistance);
					break;
				case ECameraMode.OrthoBack:
					m_cGLOrthoBackCamera.Dolly(fDistance);
					break;
				case ECameraMode.OrthoFront:
					m_cGLOrthoFrontCamera.Dolly(fDistance);
					break;
				case ECameraMode.OrthoLeft:
					m_cGLOrthoLeftCamera.Dolly(fDistance);
					break;
				case ECameraMode.OrthoRight:
					m_cGLOrthoRightCamera.Dolly(fDistance);
					break;
				case ECameraMode.OrthoTop:
					m_cGLOrthoTopCamera.Dolly(fDistance);
					break;
				case ECameraMode.WASD:
					m_cGLWasdCamera.Dolly(fDistance);
					break;
			}
		}

		/**
		 * @fn	TruckPedestal
		 * @param	fTruckDistance	  	Truck Distance.
		 * @param	fPedestalDistance 	Pedestal Distance.
		 * @return	<none>.
		 */
		public void TruckPedestal(float fTruckDistance, float fPedestalDistance)
		{
			// Orbit mode is missing here, so trucking and pedestal moves do nothing while
			// orbiting.
			switch (m_eCameraMode)
			{
				case ECameraMode.Free:
					m_cGLFreeCamera.TruckPedestal(fTruckDistance, fPedestalDistance);
					break;
				case ECameraMode.OrthoBack:
					m_cGLOrthoBackCamera.TruckPedestal(fTruckDistance, fPedestalDistance);
					break;
				case ECameraMode.OrthoFront:
					m_cGLOrthoFrontCamera.TruckPedestal(fTruckDistance, fPedestalDistance);
					break;
				case ECameraMode.OrthoLeft:
					m_cGLOrthoLeftCamera.TruckPedestal(fTruckDistance, fPedestalDistance);
					break;
				case ECameraMode.OrthoRight:
					m_cGLOrthoRightCamera.TruckPedestal(fTruckDistance, fPedestalDistance);
					break;
				case ECameraMode.OrthoTop:
					m_cGLOrthoTopCamera.TruckPedestal(fTruckDistance, fPedestalDistance);
					break;
				case ECameraMode.WASD:
					m_cGLWasdCamera.TruckPedestal(fTruckDistance, fPedestalDistance);
					break;
			}
		}

		/**
		 * @fn	Orbit
		 * @param	fPitchRadians	The pitch radians.
		 * @param	fYawRadians  	The yaw radians.
		 * @return	<none>.
		 */
		public void Orbit(float fPitchRadians, float fYawRadians)
		{
			// This only acts in Orbit mode. In other modes the call does nothing.
			switch (m_eCameraMode)
			{
				case ECameraMode.Orbit:
					m_cGLOrbitCamera.Orbit(fPitchRadians, fYawRadians);
					break;
			}
		}

		/**
		 * @fn	Rotate
		 * @param	fXTilt	The tilt.
		 * @param	fYPan 	The pan.
		 * @return	<none>.
		 */
		public void Rotate(float fXTilt, float fYPan)
		{
			// Only Free and WASD turn in place. In Orbit mode, use Orbit instead; the ortho views
			// are not rotated at all.
			switch (m_eCameraMode)
			{
				case ECameraMode.Free:
					m_cGLFreeCamera.Rotate(fXTilt, fYPan);
					break;
				case ECameraMode.WASD:
					m_cGLWasdCamera.Rotate(fXTilt, fYPan);
					break;
			}
		}

		/**
		 * @fn	ReadBlock
		 * @param	binaryReader  	The binary reader.
		 * @return	<none>.
		 */
		public void ReadBlock(BinaryReader binaryReader)
		{
			// Read fields
			if (!Common.ReadDataBlockStartFields(binaryReader, FILE_BLOCK_SIZE))
			{
				DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), QUAMERA.HMES.Properties.Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockSize);
				return;
			}
			if (!Common.ReadDataBlockNameVersionFields(binaryReader, FILE_BLOCK_NAME, FILE_BLOCK_VERSION))
			{
				DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), QUAMERA.HMES.Properties.Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockVersion);
				return;
			}

			// Read properties
			m_eCameraMode = (ECameraMode)binaryReader.ReadInt32();
			m_fEyeHeight = binaryReader.ReadSingle();
			// Bookmarks are read in the middle of this block. Their data counts toward
			// FILE_BLOCK_SIZE, so a change to their layout changes this block's size as well.
			CameraBookmarks.ReadBlock(binaryReader);
			// Read padding
			binaryReader.ReadBytes(FILE_BLOCK_PADDING);

			// Read ending fields
			if (!Common.ReadDataBlockEndFields(binaryReader))
				DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), QUAMERA.HMES.Properties.Resources.zFileFormat_TSworld_EventLog_FileBlockError);

			// Clamping runs only after the block was accepted: if the size or the name and version
			// check fails, the method returns early and no field is changed. It still runs when
			// only the ending fields fail, so values read from a partly damaged block are forced
			// back into range.
			ValidateProperties();
		}

		/**
		 * @fn	WriteBlock
		 * @param	binaryWriter	The binary writer.
		 * @return	<none>.
		 */
		public void WriteBlock(BinaryWriter binaryWriter)
		{
			// Write fields
			Common.WriteDataBlockStartFields(binaryWriter, FILE_BLOCK_SIZE);
			Common.WriteDataBlockNameVersionFields(binaryWriter, FILE_BLOCK_NAME, FILE_BLOCK_VERSION);
			// Write properties
			binaryWriter.Write((int)m_eCameraMode);
			// The cast keeps the stored width at four bytes, the same width ReadSingle consumes.
			binaryWriter.Write(m_fEyeHeight);
			// Bookmarks are written inside this block rather than as their own block. ReadBlock
			// expects them in this same position.
			CameraBookmarks.WriteBlock(binaryWriter);
			// Write padding
			Binary.WritePadding(binaryWriter, FILE_BLOCK_PADDING);
			// Write ending fields
			Common.WriteDataBlockEndFields(binaryWriter);
		}

		/**
		 * @fn	ValidateEnum
		 * @param	value	The value.
		 * @return	a Camera.ECameraMode.
		 */
		private ECameraMode ValidateEnum(ECameraMode value)
		{
			// Out-of-range modes snap to the nearest end rather than to the default. A stored 9
			// becomes WASD, and a stored -1 becomes Free.
			if (value < ECameraMode.Free)
				value = ECameraMode.Free;

			if (value > ECameraMode.WASD)
				value = ECameraMode.WASD;

			return value;
		}

		/**
		 * @fn	ValidateProperties
		 * @return	<none>.
		 */
		private void ValidateProperties()
		{
			// The eye height and the orbit values are clamped, but the free, WASD and ortho
			// position values are not clamped here.
			m_eCameraMode = ValidateEnum(m_eCameraMode);
			// The eye height is clamped to 10..100, so a stored 0 loads as 10.
			m_fEyeHeight = Numberx.Clamp(m_fEyeHeight, WASD_EYEHEIGHT_MINIMUM, WASD_EYEHEIGHT_MAXIMUM);
			m_cGLOrbitCamera.TiltAngle = Numberx.Clamp(m_cGLOrbitCamera.TiltAngle, ORBIT_TILT_MINIMUM, ORBIT_TILT_MAXIMUM);
			// The orbit pan is limited to 0..360, while the free and WASD pan may range from -360
			// to 360.
			m_cGLOrbitCamera.PanDirection = Numberx.Clamp(m_cGLOrbitCamera.PanDirection, ORBIT_PAN_MINIMUM, ORBIT_PAN_MAXIMUM);
			// The orbit target distance is clamped to 8..41943040, so a stored 0 loads as 8.
			m_cGLOrbitCamera.TargetDistance = Numberx.Clamp(m_cGLOrbitCamera.TargetDistance, ORBIT_TARGET_MINIMUM, ORBIT_TARGET_MAXIMUM);
			// Every ortho multiplier is kept within 0.01..100. Because the minimum is above zero,
			// a stored 0 never reaches the camera.
			m_cGLOrthoBackCamera.DollyMultiplier = Numberx.Clamp(m_cGLOrthoBackCamera.DollyMultiplier, ORTHO_DOLLY_MINIMUM, ORTHO_DOLLY_MAXIMUM);
			m_cGLOrthoFrontCamera.DollyMultiplier = Numberx.Clamp(m_cGLOrthoFrontCamera.DollyMultiplier, ORTHO_DOLLY_MINIMUM, ORTHO_DOLLY_MAXIMUM);
			m_cGLOrthoLeftCamera.DollyMultiplier = Numberx.Clamp(m_cGLOrthoLeftCamera.DollyMultiplier, ORTHO_DOLLY_MINIMUM, ORTHO_DOLLY_MAXIMUM);
			m_cGLOrthoRightCamera.DollyMultiplier = Numberx.Clamp(m_cGLOrthoRightCamera.DollyMultiplier, ORTHO_DOLLY_MINIMUM, ORTHO_DOLLY_MAXIMUM);
			m_cGLOrthoTopCamera.DollyMultiplier = Numberx.Clamp(m_cGLOrthoTopCamera.DollyMultiplier, ORTHO_DOLLY_MINIMUM, ORTHO_DOLLY_MAXIMUM);
		}
	}
}
