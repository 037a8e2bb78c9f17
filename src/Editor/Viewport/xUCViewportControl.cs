using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.Material;
using QUAMERA.HMES.OpenGL;
using QUAMERA.HMES.OpenGL.Light;
using QUAMERA.HMES.OpenGL.Scene;
using QUAMERA.HMES.WinForms.Controls;

namespace QUAMERA.HMES.Editor.Viewport
{
	using Camera = QUAMERA.HMES.OpenGL.Scene.Camera;
	using Terrain = QUAMERA.HMES.OpenGL.Scene.Terrain;
	using Designer = QUAMERA.HMES.OpenGL.Scene.Designer;
	using World = QUAMERA.HMES.OpenGL.Scene.World;
	/// <summary>
	/// The main window's 3D view. It holds the scene (terrain or texture plane, camera, lights,
	/// backdrop, fog, water, designer, grids, HUD) and draws it with its own OpenGL rendering context
	/// on a ViewportPanel. The mouse drives the camera according to the input mode; the devices,
	/// function panels and toolbox ask it to rebuild the terrain mesh and to redraw.
	/// </summary>
	[ToolboxItem(true)]
	[Description("Viewport that shows the terrain scene in 3D.")]
	internal partial class xUCViewportControl : UserControl
	{
		#region Types
		public enum EActiveToolMode
		{
			None,
			Topology
		}

		/// <summary>
		/// What a left drag in the viewport does. The camera modes move the camera; the others are
		/// owned by the tool that sets them.
		/// </summary>
		public enum EInputMode
		{
			None,
			CameraPointer,
			CameraOrbit,
			CameraDolly,
			CameraTruckPedestal,
			ObjectSelect,
			ObjectMove,
			ObjectRotate,
			ObjectScale,
			RegionSelection,
			PaintMask,
			PaintMesh
		}

		/// <summary>
		/// Mouse speed factors, a quarter to sixteen times (MouseSpeedsList holds their names).
		/// </summary>
		public enum EMouseSpeed
		{
			x025,
			x050,
			x100,
			x200,
			x400,
			x800,
			x1600
		}

		public enum ERenderMode
		{
			None,
			Wireframe,
			Facet,
			Smooth
		}

		public enum ETerrainView
		{
			TerrainMesh,
			TexturePlane
		}

		public enum EWidgetMode
		{
			None,
			Translation,
			Rotation,
			Scale
		}

		public delegate void CameraModeChangeHandler(object sender, Camera.ECameraMode e);
		public delegate void CameraMoveHandler(object sender);
		public delegate void InputModeChangeHandler(object sender, EInputMode e);
		public delegate void MouseCoordinatesHandler(object sender, MouseEventArgs e);
		public delegate void MouseSpeedChangeHandler(object sender, EMouseSpeed e);
		public delegate void MouseWheelSpeedChangeHandler(object sender, EMouseSpeed e);
		#endregion

		#region Events
		public event CameraModeChangeHandler CameraModeChange;
		public event CameraMoveHandler CameraMove;
		public event InputModeChangeHandler InputModeChange;
		public event MouseCoordinatesHandler MouseCoordinates;
		public event MouseSpeedChangeHandler MouseSpeedChange;
		public event MouseWheelSpeedChangeHandler MouseWheelSpeedChange;
		#endregion

		#region Constants
		/// <summary>
		/// Names of the EMouseSpeed values, in enum order.
		/// </summary>
		public static string[] MouseSpeedsList = {
			Properties.Resources.zUCViewportControl_MouseSpeed_Q,
			Properties.Resources.zUCViewportControl_MouseSpeed_H,
			Properties.Resources.zUCViewportControl_MouseSpeed_1,
			Properties.Resources.zUCViewportControl_MouseSpeed_2,
			Properties.Resources.zUCViewportControl_MouseSpeed_4,
			Properties.Resources.zUCViewportControl_MouseSpeed_8,
			Properties.Resources.zUCViewportControl_MouseSpeed_16 };

		/// <summary>
		/// Names of the ERenderMode values, in enum order.
		/// </summary>
		public static string[] RenderModesList = {
			Properties.Resources.zUCViewportControl_RenderMode_None,
			Properties.Resources.zUCViewportControl_RenderMode_Wireframe,
			Properties.Resources.zUCViewportControl_RenderMode_Facet,
			Properties.Resources.zUCViewportControl_RenderMode_Smooth };

		// World units per mouse-speed step for EMouseSpeed x025 .. x1600.
		private static readonly int[] m_iaMouseSpeed = { 25, 50, 100, 200, 400, 800, 1600 };

		private const int HUD_AXISTRIPOD_SIZE = 32;
		private const int HUD_COMPASS_SIZE = 32;
		private const int ORIGIN_AXES_SIZE = 1024;
		private const int ORBIT_ANIMATE_INTERVAL = 40;
		private const float ORTHO_VOLUME_HALF = 65536.0f;
		private const float PERSPECTIVE_NEAR_MINIMUM = 1.0f;
		private const float PERSPECTIVE_FAR = World.WORLD_SIZE * 8.0f;
		#endregion

		#region Fields
		private xformMain m_formMain;
		private readonly ViewportPanel m_panelView;

		private readonly Terrain m_cTerrain = new Terrain();
		private readonly TexturePlane m_cTexturePlane = new TexturePlane();
		private readonly Camera m_cCamera = new Camera();
		private readonly Colorset m_cColorset = new Colorset();
		private readonly Backdrop m_cBackdrop = new Backdrop();
		private readonly Fog m_cFog = new Fog();
		private readonly HomeGrid m_cHomeGrid = new HomeGrid();
		private readonly UserGrids m_cUserGrids = new UserGrids();
		private readonly Water m_cWater = new Water();
		private readonly Designer m_cDesigner = new Designer();
		private readonly Lights m_cLights = new Lights();
		private readonly OpenGL.HUD.AxisTripod m_cHUDAxisTripod = new OpenGL.HUD.AxisTripod();
		private readonly OpenGL.HUD.Compass m_cHUDCompass = new OpenGL.HUD.Compass();
		private readonly OpenGL.Scene.AxisTripod m_cOriginAxes = new OpenGL.Scene.AxisTripod();
		private readonly WorldExtents m_cWorldExtents = new WorldExtents();
		private readonly TerrainExtents m_cTerrainExtents = new TerrainExtents();

		private EActiveToolMode m_eActiveToolMode = EActiveToolMode.None;
		private EWidgetMode m_eWidgetMode = EWidgetMode.None;
		private EInputMode m_eInputMode = EInputMode.CameraPointer;
		private EMouseSpeed m_eMouseSpeed = EMouseSpeed.x100;
		private EMouseSpeed m_eMouseWheelSpeed = EMouseSpeed.x100;
		private ERenderMode m_eRenderMode = ERenderMode.Smooth;
		private ETerrainView m_eTerrainView = ETerrainView.TerrainMesh;

		private bool m_nDoShowPerformanceStats;
		private bool m_nDoShowSceneStats;
		private bool m_nDoShowWorldExtents;
		private bool m_nDoShowTerrainExtents;
		private bool m_nDoShowOriginAxes;
		private bool m_nDoShowObjectBoundingBoxes;
		private bool m_nDoShowPlanner = true;
		private bool m_nDoShowWhiteBox = true;

		private readonly Timer m_timerOrbitAnimate = new Timer();
		private bool m_nCameraOrbitAnimate;
		private int m_iCameraOrbitAnimateSpeed = 1;

		// Mouse state: a drag runs from MouseDown to MouseUp.
		private MouseButtons m_eMouseButtonsDown = MouseButtons.None;
		private int m_iMouseX;
		private int m_iMouseY;
		private int m_iMouse2DPositionX;
		private int m_iMouse2DPositionY;
		private float m_fMouse3DCoordinateX;
		private float m_fMouse3DCoordinateY;
		private float m_fMouse3DCoordinateZ;
		private bool m_nDoPickFogColor;
		#endregion

		#region Constructor
		public xUCViewportControl()
		{
			m_panelView = new ViewportPanel();
			m_panelView.DoPaintBackground = false;
			m_panelView.Dock = DockStyle.Fill;
			m_panelView.Margin = new Padding(0);
			m_panelView.BackColor = Color.Black;
			m_panelView.Paint += new PaintEventHandler(panelView_Paint);
			m_panelView.Resize += new EventHandler(panelView_Resize);
			m_panelView.MouseDown += new MouseEventHandler(panelView_MouseDown);
			m_panelView.MouseMove += new MouseEventHandler(panelView_MouseMove);
			m_panelView.MouseUp += new MouseEventHandler(panelView_MouseUp);
			m_panelView.MouseWheel += new MouseEventHandler(panelView_MouseWheel);
			m_panelView.MouseEnter += new EventHandler(panelView_MouseEnter);
			this.Controls.Add(m_panelView);

			this.SetStyle(ControlStyles.Selectable, true);
			this.TabStop = true;
			this.BackColor = Color.Black;

			m_timerOrbitAnimate.Interval = ORBIT_ANIMATE_INTERVAL;
			m_timerOrbitAnimate.Tick += new EventHandler(timerOrbitAnimate_Tick);

			m_cTerrain.Colorset = m_cColorset;
			ApplyMouseSpeed();
		}
		#endregion

		#region Properties - scene objects
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Terrain Terrain { get { return m_cTerrain; } }

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public TexturePlane TexturePlane { get { return m_cTexturePlane; } }

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Camera Camera { get { return m_cCamera; } }

		/// <summary>
		/// The colorset the terrain is colored with; SetColorset applies a change.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Colorset Colorset { get { return m_cColorset; } }

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Backdrop Backdrop { get { return m_cBackdrop; } }

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Fog Fog { get { return m_cFog; } }

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public HomeGrid HomeGrid { get { return m_cHomeGrid; } }

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public UserGrids UserGrids { get { return m_cUserGrids; } }

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Water Water { get { return m_cWater; } }

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Designer Designer { get { return m_cDesigner; } }

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Lights Lights { get { return m_cLights; } }

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public OpenGL.HUD.AxisTripod HUDAxisTripod { get { return m_cHUDAxisTripod; } }

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public OpenGL.HUD.Compass HUDCompass { get { return m_cHUDCompass; } }
		#endregion

		#region Properties - modes
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public EActiveToolMode ActiveToolMode
		{
			get { return m_eActiveToolMode; }
			set { m_eActiveToolMode = value; RefreshViewport(); }
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public EWidgetMode WidgetMode
		{
			get { return m_eWidgetMode; }
			set { m_eWidgetMode = value; }
		}

		/// <summary>
		/// Input mode; the setter does not raise InputModeChange (the caller sets the interface).
		/// </summary>
		public EInputMode InputMode
		{
			get { return m_eInputMode; }
			set { m_eInputMode = value; }
		}

		/// <summary>
		/// Speed of camera moves by mouse drag and by keys.
		/// </summary>
		public EMouseSpeed MouseSpeed
		{
			get { return m_eMouseSpeed; }
			set { m_eMouseSpeed = value; ApplyMouseSpeed(); }
		}

		/// <summary>
		/// Speed of dollies by the mouse wheel.
		/// </summary>
		public EMouseSpeed MouseWheelSpeed
		{
			get { return m_eMouseWheelSpeed; }
			set { m_eMouseWheelSpeed = value; ApplyMouseSpeed(); }
		}

		/// <summary>
		/// World units one step of the mouse speed stands for (25 at x025 to 1600 at x1600).
		/// </summary>
		[Browsable(false)]
		public int MouseSpeedInt
		{
			get { return m_iaMouseSpeed[(int)m_eMouseSpeed]; }
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public ERenderMode RenderMode
		{
			get { return m_eRenderMode; }
			set { m_eRenderMode = value; RefreshViewport(); }
		}

		/// <summary>
		/// Whether the terrain shows as its 3D mesh or as a flat textured plane. Changing it builds
		/// the object for the new view.
		/// </summary>
		public ETerrainView TerrainView
		{
			get { return m_eTerrainView; }
			set
			{
				if (m_eTerrainView == value) { return; }
				m_eTerrainView = value;
				if (IsContextValid)
				{
					CreateTerrainMesh();
					RefreshViewport();
				}
			}
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool DoShowPerformanceStats { get { return m_nDoShowPerformanceStats; } set { m_nDoShowPerformanceStats = value; } }

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool DoShowSceneStats { get { return m_nDoShowSceneStats; } set { m_nDoShowSceneStats = value; } }

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool DoShowWorldExtents { get { return m_nDoShowWorldExtents; } set { m_nDoShowWorldExtents = value; } }

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool DoShowTerrainExtents { get { return m_nDoShowTerrainExtents; } set { m_nDoShowTerrainExtents = value; } }

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool DoShowOriginAxes { get { return m_nDoShowOriginAxes; } set { m_nDoShowOriginAxes = value; } }

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool DoShowObjectBoundingBoxes { get { return m_nDoShowObjectBoundingBoxes; } set { m_nDoShowObjectBoundingBoxes = value; } }

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool DoShowPlanner { get { return m_nDoShowPlanner; } set { m_nDoShowPlanner = value; } }

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool DoShowWhiteBox { get { return m_nDoShowWhiteBox; } set { m_nDoShowWhiteBox = value; } }

		/// <summary>
		/// While true (and the camera orbits), a timer turns the orbit camera by
		/// CameraOrbitAnimateSpeed degrees a tick.
		/// </summary>
		public bool CameraOrbitAnimate
		{
			get { return m_nCameraOrbitAnimate; }
			set
			{
				m_nCameraOrbitAnimate = value;
				m_timerOrbitAnimate.Enabled = value && !DesignMode;
			}
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int CameraOrbitAnimateSpeed
		{
			get { return m_iCameraOrbitAnimateSpeed; }
			set { m_iCameraOrbitAnimateSpeed = value; }
		}
		#endregion

		#region Properties - view and pointer
		[Browsable(false)]
		public int ViewWidth { get { return m_panelView.ClientSize.Width; } }

		[Browsable(false)]
		public int ViewHeight { get { return m_panelView.ClientSize.Height; } }

		[Browsable(false)]
		public int Mouse2DPositionX { get { return m_iMouse2DPositionX; } }

		[Browsable(false)]
		public int Mouse2DPositionY { get { return m_iMouse2DPositionY; } }

		/// <summary>
		/// World coordinates of the scene point under the pointer (the far plane point where there
		/// is no geometry).
		/// </summary>
		[Browsable(false)]
		public float Mouse3DCoordinateX { get { return m_fMouse3DCoordinateX; } }

		[Browsable(false)]
		public float Mouse3DCoordinateY { get { return m_fMouse3DCoordinateY; } }

		[Browsable(false)]
		public float Mouse3DCoordinateZ { get { return m_fMouse3DCoordinateZ; } }
		#endregion

		#region Methods - set up and state
		/// <summary>
		/// Creates the rendering context on the drawing panel and the scene's GL objects. Called once
		/// by the main window after OpenGL.Core is up; the context stays current afterwards.
		/// </summary>
		public void Initialize(xformMain formMain)
		{
			m_formMain = formMain;
			CreateContext();
			if (!IsContextValid)
			{
				DataLog.Write(DataLog.EEventLevel.Error, DataLog.EEventID.Error_General, MethodBase.GetCurrentMethod(), Properties.Resources.z_Error_OpenGLControlInitializeError);
				return;
			}
			SetToNewState();
			m_cColorset.Create(Settings.Scene.ColorsetName);
			m_cColorset.IsAutoRange = Settings.Scene.IsColorSetAutoRange;
			m_cTerrain.TerrainLODMode = Settings.Scene.TerrainLODMode;
			m_cTexturePlane.eTextureSize = Settings.Scene.TexturePlaneTextureSize;
			m_nDoShowPerformanceStats = Settings.Scene.PerformanceStatsVisible;
			m_nDoShowSceneStats = Settings.Scene.SceneStatsVisible;
			m_cHUDAxisTripod.Visible = Settings.Scene.ShowAxis;
			m_cHomeGrid.ResetProperties();
			m_cHomeGrid.Create();
			m_cUserGrids.ResetProperties();
			m_cUserGrids.Create();
			DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_Viewport, MethodBase.GetCurrentMethod(), "Viewport initialized (" + Core.RendererString + ")");
		}

		/// <summary>
		/// Frees the scene's GL objects and the rendering context.
		/// </summary>
		public void Release()
		{
			m_timerOrbitAnimate.Enabled = false;
			if (!IsContextValid) { return; }
			MakeCurrentRC(true);
			m_cTerrain.Release();
			m_cTexturePlane.Dispose();
			m_cBackdrop.Release();
			m_cWater.Dispose();
			m_cDesigner.Dispose();
			m_cHomeGrid.Dispose();
			m_cUserGrids.Release();
			m_cHUDAxisTripod.Dispose();
			m_cHUDCompass.Dispose();
			m_cOriginAxes.Dispose();
			m_cWorldExtents.Dispose();
			DeleteContext();
		}

		/// <summary>
		/// Puts the scene to the state of a new project: the scene objects take the settings'
		/// defaults, the cameras go home, the tool and widget modes end.
		/// </summary>
		public void SetToNewState()
		{
			m_cCamera.Default();
			m_cCamera.DoVCSetProjection = true;
			m_cBackdrop.Copy(Settings.Scene.Backdrop);
			m_cFog.Copy(Settings.Scene.Fog);
			m_cWater.Copy(Settings.Scene.Water);
			m_cDesigner.Copy(Settings.Scene.Designer);
			m_cLights.Copy(Settings.Scene.Lights);
			m_eActiveToolMode = EActiveToolMode.None;
			m_eWidgetMode = EWidgetMode.None;
			m_eTerrainView = ETerrainView.TerrainMesh;
			m_eRenderMode = ERenderMode.Smooth;
			CameraOrbitAnimate = false;
			ApplyMouseSpeed();
			if (!IsContextValid) { return; }
			MakeCurrentRC(true);
			m_cBackdrop.Create();
			m_cWater.Create();
			m_cDesigner.Create();
			m_cFog.CommitFog();
			m_cLights.SetLightingModel();
		}

		/// <summary>
		/// Takes the terrain, texture plane and designer out of the scene. The datamap they showed is
		/// not touched.
		/// </summary>
		public void ClearWorld()
		{
			if (IsContextValid) { MakeCurrentRC(true); }
			m_cTerrain.Release();
			m_cTerrain.Colorset = m_cColorset;
			m_cTexturePlane.Datamap = null;
			m_cTexturePlane.Dispose();
		}

		/// <summary>
		/// Builds the terrain mesh (or the texture plane) from the current terrain datamap.
		/// </summary>
		public void CreateTerrainMesh()
		{
			if (!IsContextValid) { return; }
			MakeCurrentRC(true);
			m_cTerrain.Colorset = m_cColorset;
			switch (m_eTerrainView)
			{
				default:
				case ETerrainView.TerrainMesh:
					m_cTerrain.Create();
					break;
				case ETerrainView.TexturePlane:
					// The terrain object still describes the extents and statistics.
					m_cTerrain.Create();
					m_cTexturePlane.Datamap = m_cTerrain.Datamap;
					m_cTexturePlane.Create((int)TerrainProperties.SpacingX, (int)TerrainProperties.SpacingY);
					break;
			}
			m_cCamera.DoVCSetProjection = true;
		}

		/// <summary>
		/// Applies a changed Colorset to the terrain colors and the texture plane, then redraws.
		/// </summary>
		public void SetColorset()
		{
			m_cTerrain.Colorset = m_cColorset;
			if (!IsContextValid) { return; }
			MakeCurrentRC(true);
			if (m_cTerrain.IsValid)
			{
				m_cTerrain.UpdateColors();
			}
			if (m_eTerrainView == ETerrainView.TexturePlane && !Datamap.IsNullOrEmpty(m_cTexturePlane.Datamap))
			{
				m_cTexturePlane.UpdateTextureList();
			}
			RefreshViewport();
		}

		/// <summary>
		/// Re-reads the viewport settings (mouse speeds, field of view, colors) and redraws.
		/// </summary>
		public void UpdateSettings()
		{
			m_cCamera.PerspectiveViewFOV = Settings.Scene.PerspectiveViewFOV;
			ApplyMouseSpeed();
			m_cCamera.DoVCSetProjection = true;
			if (IsContextValid)
			{
				MakeCurrentRC(true);
				m_cFog.CommitFog();
				ReleaseFont();
			}
			RefreshViewport();
		}

		/// <summary>
		/// Switches the camera mode and tells the listeners of CameraModeChange.
		/// </summary>
		public void SetCameraMode(Camera.ECameraMode eCameraMode)
		{
			if (m_cCamera.Mode == eCameraMode) { return; }
			m_cCamera.Mode = eCameraMode;
			m_cCamera.DoVCSetProjection = true;
			if (eCameraMode != Camera.ECameraMode.Orbit && m_nCameraOrbitAnimate)
			{
				CameraOrbitAnimate = false;
			}
			CameraModeChange?.Invoke(this, eCameraMode);
		}

		/// <summary>
		/// Moves the active camera so that the whole terrain is in view.
		/// </summary>
		public void ZoomExtents()
		{
			float fExtent = World.WORLD_SIZE / 64.0f;
			if (m_cTerrain.IsValid)
			{
				fExtent = System.Math.Max(m_cTerrain.ExtentsX1 - m_cTerrain.ExtentsX0, m_cTerrain.ExtentsZ1 - m_cTerrain.ExtentsZ0);
				fExtent = System.Math.Max(fExtent, m_cTerrain.Height);
			}
			if (m_cCamera.IsOrthoMode())
			{
				m_cCamera.Home();
				m_cCamera.DollyMultiplier = System.Math.Max(0.01f, System.Math.Min(100.0f, (fExtent * 0.6f) / ORTHO_VOLUME_HALF));
			}
			else if (m_cCamera.Mode == Camera.ECameraMode.Orbit)
			{
				// The orbit camera aims at the origin, the centre of the terrain's extents (heights centre on
				// 50); it backs off until the sphere round their corners fits the narrower half angle of the view.
				float fDiagonal = m_cTerrain.IsValid ? new Math3D.Vector3f(m_cTerrain.ExtentsX1 - m_cTerrain.ExtentsX0, (float)(TerrainProperties.SpacingH * TerrainProperties.ScaleH), m_cTerrain.ExtentsZ1 - m_cTerrain.ExtentsZ0).Length() : fExtent;
				double dHalfFOV = System.Math.Min(m_cCamera.PerspectiveViewFOV > 0 ? m_cCamera.PerspectiveViewFOV : 90, 179) * System.Math.PI / 360.0;
				dHalfFOV = System.Math.Min(dHalfFOV, System.Math.Atan(System.Math.Tan(dHalfFOV) * System.Math.Max(1, ViewWidth) / System.Math.Max(1, ViewHeight)));
				float fDistance = (float)(fDiagonal * 0.5 / System.Math.Sin(dHalfFOV));
				m_cCamera.TargetDistance = System.Math.Max(Camera.ORBIT_TARGET_MINIMUM, System.Math.Min(Camera.ORBIT_TARGET_MAXIMUM, fDistance));
			}
			else
			{
				m_cCamera.Home();
			}
			m_cCamera.DoVCSetProjection = true;
			RefreshViewport();
			CameraMove?.Invoke(this);
		}

		/// <summary>
		/// Makes the viewport's rendering context current (true) or releases it (false), so that
		/// another window can draw with its own context in between.
		/// </summary>
		public void MakeCurrentRC(bool nMakeCurrent)
		{
			if (!IsContextValid) { return; }
			if (nMakeCurrent)
			{
				API.OpenGL32_wglMakeCurrent(m_hDC, m_hRC);
			}
			else
			{
				API.OpenGL32_wglMakeCurrent(IntPtr.Zero, IntPtr.Zero);
			}
		}

		/// <summary>
		/// Redraws the scene now.
		/// </summary>
		public void RefreshViewport()
		{
			if (!IsContextValid) { return; }
			m_panelView.Invalidate();
			m_panelView.Update();
		}

		/// <summary>
		/// The next left click in the viewport picks the color under the pointer as the fog's custom
		/// color and hands it to the fog panel.
		/// </summary>
		public void GetFogCustomColorPixel()
		{
			m_nDoPickFogColor = true;
			m_panelView.Cursor = Cursors.Cross;
		}
		#endregion

		#region Methods - pictures
		/// <summary>
		/// Asks for a file and saves the current view to it.
		/// </summary>
		public void SaveScreenshot()
		{
			if (!IsContextValid) { return; }
			RenderNow();
			string zFilespec = Platform.Folders.PicturesFolder() + "Screenshot" + Properties.Resources.z_FileExtension_PNG;
			FrameBuffer.SaveFrameBufferToFile(ViewWidth, ViewHeight, Properties.Resources.zFormMain_ToolsSaveScreenshot_Status, zFilespec);
		}

		/// <summary>
		/// Saves the current view to zFilespec without asking.
		/// </summary>
		public bool SaveScreenshot(string zFilespec)
		{
			if (!IsContextValid) { return false; }
			RenderNow();
			return FrameBuffer.SaveFrameBufferToFile(ViewWidth, ViewHeight, null, zFilespec);
		}

		/// <summary>
		/// Asks for a file and saves the view scaled to iWidth x iHeight pixels.
		/// </summary>
		public bool SaveScreenshotCustomSize(int iWidth, int iHeight)
		{
			if (!IsContextValid || iWidth <= 0 || iHeight <= 0) { return false; }
			RenderNow();
			using (Bitmap bitmapView = FrameBuffer.FrameBufferToBitmap(ViewWidth, ViewHeight))
			{
				if (bitmapView == null) { return false; }
				using (Bitmap bitmap = new Bitmap(iWidth, iHeight, System.Drawing.Imaging.PixelFormat.Format24bppRgb))
				{
					using (Graphics graphics = Graphics.FromImage(bitmap))
					{
						graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
						graphics.DrawImage(bitmapView, 0, 0, iWidth, iHeight);
					}
					using (SaveFileDialog dialog = new SaveFileDialog())
					{
						dialog.Title = Properties.Resources.zFormMain_ToolsSaveScreenshot_Status;
						dialog.FileName = "Screenshot" + Properties.Resources.z_FileExtension_PNG;
						dialog.Filter = "PNG (*.png)|*.png";
						if (dialog.ShowDialog() != DialogResult.OK) { return false; }
						bitmap.Save(dialog.FileName, System.Drawing.Imaging.ImageFormat.Png);
					}
				}
			}
			return true;
		}

		/// <summary>
		/// Turns the orbit camera once round (fFrameStep degrees a frame) and saves every frame as
		/// zFilespec + 4-digit frame number + zExtension.
		/// </summary>
		public void CameraOrbitRecord(string zFilespec, string zExtension, float fFrameStep)
		{
			if (!IsContextValid || m_cCamera.Mode != Camera.ECameraMode.Orbit) { return; }
			if (fFrameStep <= 0) { fFrameStep = 1; }
			bool nAnimate = m_nCameraOrbitAnimate;
			CameraOrbitAnimate = false;
			float fRadians = (float)(fFrameStep * System.Math.PI / 180.0);
			int iFrame = 0;
			for (float fDegrees = 0; fDegrees < 360; fDegrees += fFrameStep)
			{
				SaveScreenshot(zFilespec + iFrame.ToString("0000") + zExtension);
				m_cCamera.Orbit(0, fRadians);
				iFrame++;
			}
			RefreshViewport();
			CameraMove?.Invoke(this);
			CameraOrbitAnimate = nAnimate;
		}
		#endregion

		#region Methods - mouse
		/// <summary>
		/// Camera.MouseSpeed and Camera.MouseWheelSpeed are factors around 1: the EMouseSpeed factor
		/// (x100 = 1) times the settings' scalar relative to its default.
		/// </summary>
		private void ApplyMouseSpeed()
		{
			float fMouseScalar = Settings.Viewport.MouseSpeedScalar > 0 ? Settings.Viewport.MouseSpeedScalar / 20.0f : 1.0f;
			float fWheelScalar = Settings.Viewport.MouseWheelSpeedScalar > 0 ? Settings.Viewport.MouseWheelSpeedScalar / 100.0f : 1.0f;
			m_cCamera.MouseSpeed = m_iaMouseSpeed[(int)m_eMouseSpeed] / 100.0f * fMouseScalar;
			m_cCamera.MouseWheelSpeed = m_iaMouseSpeed[(int)m_eMouseWheelSpeed] / 100.0f * fWheelScalar;
		}

		private void panelView_MouseEnter(object sender, EventArgs e)
		{
			// Wheel messages go to the focused control.
			if (!this.ContainsFocus && m_formMain != null && m_formMain.ContainsFocus) { this.Focus(); }
		}

		private void panelView_MouseDown(object sender, MouseEventArgs e)
		{
			if (!this.Focused) { this.Focus(); }
			m_eMouseButtonsDown |= e.Button;
			m_iMouseX = e.X;
			m_iMouseY = e.Y;

			if (m_nDoPickFogColor && e.Button == MouseButtons.Left)
			{
				m_nDoPickFogColor = false;
				m_panelView.Cursor = Cursors.Default;
				Color colorPixel = ReadPixelColor(e.X, e.Y);
				if (m_formMain != null) { m_formMain.dlgFunctionControl.SetFogCustomColor(colorPixel); }
				m_eMouseButtonsDown = MouseButtons.None;
			}
		}

		private void panelView_MouseUp(object sender, MouseEventArgs e)
		{
			m_eMouseButtonsDown &= ~e.Button;
		}

		/// <summary>
		/// Left drag moves the camera as the input mode says (the pointer mode orbits, turns or pans
		/// by camera mode); right drag pans (truck/pedestal); middle drag dollies.
		/// </summary>
		private void panelView_MouseMove(object sender, MouseEventArgs e)
		{
			m_iMouse2DPositionX = e.X;
			m_iMouse2DPositionY = e.Y;
			float fDeltaX = e.X - m_iMouseX;
			float fDeltaY = e.Y - m_iMouseY;
			m_iMouseX = e.X;
			m_iMouseY = e.Y;

			if (m_eMouseButtonsDown != MouseButtons.None && (fDeltaX != 0 || fDeltaY != 0))
			{
				EInputMode eDrag = EInputMode.None;
				if ((m_eMouseButtonsDown & MouseButtons.Left) != 0) { eDrag = m_eInputMode; }
				else if ((m_eMouseButtonsDown & MouseButtons.Right) != 0) { eDrag = EInputMode.CameraTruckPedestal; }
				else if ((m_eMouseButtonsDown & MouseButtons.Middle) != 0) { eDrag = EInputMode.CameraDolly; }

				if (DragCamera(eDrag, fDeltaX, fDeltaY))
				{
					RefreshViewport();
					CameraMove?.Invoke(this);
				}
			}

			if (IsContextValid && m_eMouseButtonsDown == MouseButtons.None)
			{
				UnprojectPointer(e.X, e.Y);
			}
			MouseCoordinates?.Invoke(this, e);
		}

		private bool DragCamera(EInputMode eDrag, float fDeltaX, float fDeltaY)
		{
			float fSpeed = m_cCamera.MouseSpeed;
			switch (eDrag)
			{
				case EInputMode.CameraPointer:
					switch (m_cCamera.Mode)
					{
						case Camera.ECameraMode.Orbit:
						case Camera.ECameraMode.Free:
						case Camera.ECameraMode.WASD:
							return DragCamera(EInputMode.CameraOrbit, fDeltaX, fDeltaY);
						default:
							return DragCamera(EInputMode.CameraTruckPedestal, fDeltaX, fDeltaY);
					}
				case EInputMode.CameraOrbit:
					if (m_cCamera.Mode == Camera.ECameraMode.Orbit)
					{
						m_cCamera.Orbit(-fDeltaY * 0.005f * fSpeed, -fDeltaX * 0.005f * fSpeed);
					}
					else
					{
						// Free and WASD turn in place; the ortho views do not turn.
						m_cCamera.Rotate(fDeltaY * 0.2f * fSpeed, fDeltaX * 0.2f * fSpeed);
					}
					return true;
				case EInputMode.CameraDolly:
					// Dragging down moves away, dragging up comes closer; one pixel is 1 % of the
					// distance (ortho: of the zoom) at speed x100.
					if (m_cCamera.IsOrthoMode())
					{
						m_cCamera.Dolly(fDeltaY * 0.01f * fSpeed * m_cCamera.DollyMultiplier);
					}
					else if (m_cCamera.Mode == Camera.ECameraMode.Orbit)
					{
						m_cCamera.Dolly(fDeltaY * 0.01f * fSpeed * m_cCamera.TargetDistance);
					}
					else
					{
						m_cCamera.Dolly(-fDeltaY * 100.0f * fSpeed);
					}
					m_cCamera.DoVCSetProjection = true;
					return true;
				case EInputMode.CameraTruckPedestal:
					if (m_cCamera.IsOrthoMode())
					{
						// The scene follows the pointer: a pixel is the ortho volume's size per pixel.
						float fUnits = (2.0f * ORTHO_VOLUME_HALF * m_cCamera.DollyMultiplier) / System.Math.Max(1, System.Math.Min(ViewWidth, ViewHeight));
						m_cCamera.TruckPedestal(-fDeltaX * fUnits, -fDeltaY * fUnits);
					}
					else
					{
						m_cCamera.TruckPedestal(-fDeltaX * 50.0f * fSpeed, fDeltaY * 50.0f * fSpeed);
					}
					return true;
				default:
					return false;
			}
		}

		/// <summary>
		/// A wheel notch dollies 10 % of the distance (ortho: of the zoom) at wheel speed x100.
		/// </summary>
		private void panelView_MouseWheel(object sender, MouseEventArgs e)
		{
			float fSteps = e.Delta / 120.0f;
			float fSpeed = m_cCamera.MouseWheelSpeed;
			if (m_cCamera.IsOrthoMode())
			{
				m_cCamera.Dolly(-fSteps * 0.1f * fSpeed * m_cCamera.DollyMultiplier);
			}
			else if (m_cCamera.Mode == Camera.ECameraMode.Orbit)
			{
				m_cCamera.Dolly(-fSteps * 0.1f * fSpeed * m_cCamera.TargetDistance);
			}
			else
			{
				m_cCamera.Dolly(fSteps * 1000.0f * fSpeed);
			}
			m_cCamera.DoVCSetProjection = true;
			RefreshViewport();
			CameraMove?.Invoke(this);
		}

		private void timerOrbitAnimate_Tick(object sender, EventArgs e)
		{
			if (!IsContextValid || m_cCamera.Mode != Camera.ECameraMode.Orbit) { return; }
			m_cCamera.Orbit(0, (float)(m_iCameraOrbitAnimateSpeed * System.Math.PI / 180.0));
			RefreshViewport();
			CameraMove?.Invoke(this);
		}
		#endregion

		#region Overrides
		protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus(e);
			m_panelView.Invalidate();
		}

		protected override void OnLostFocus(EventArgs e)
		{
			base.OnLostFocus(e);
			m_panelView.Invalidate();
		}

		protected override bool IsInputKey(Keys keyData)
		{
			// Arrow keys reach the main window's KeyDown handler instead of moving the focus.
			switch (keyData & Keys.KeyCode)
			{
				case Keys.Up:
				case Keys.Down:
				case Keys.Left:
				case Keys.Right:
					return true;
			}
			return base.IsInputKey(keyData);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				m_timerOrbitAnimate.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion
	}
}
