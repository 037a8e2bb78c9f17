/*
 * Hosts an OpenGL viewport inside a WinForms panel that draws a caller-supplied height map as a
 * colored, lit and optionally textured triangle mesh, with grid, axis, water and light-gizmo
 * overlays. Initialize must run once, after the support flags and PreviewType are set. It shrinks
 * the source into panel-owned original and modified maps of at most 512 per side, creates and
 * makes current the render context, builds the fixed index array, and marks the panel valid.
 * RenderPreviewData then rebuilds per-vertex positions, colors, texture coordinates and normals
 * from the selected map, and Refresh3D uploads them to a buffer object when VBO mode is used and
 * repaints. OnPaint draws the scene through one of three cameras and swaps buffers, while key and
 * mouse handlers move the cameras, the light, the water plane and the crop window. AccessLock and
 * AccessUnlock guard the vertex array, so a rebuild or draw that finds the flag already set skips
 * its work instead of overlapping.
 */
using System;
using System.Text;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using QUAMERA.HMES.GIS;
using QUAMERA.HMES.GDIDrawing;
using QUAMERA.HMES.GDIImage;
using QUAMERA.HMES.Material;
using QUAMERA.HMES.Math3D;
using QUAMERA.HMES.Modifier;
using QUAMERA.HMES.OpenGL;
using QUAMERA.HMES.Properties;
using QUAMERA.HMES.Settings;
using static QUAMERA.HMES.Settings.Colors;
using QUAMERA.HMES.OpenGL.Camera;
using QUAMERA.HMES.OpenGL.Light;
using QUAMERA.HMES.OpenGL.Scene;
using static QUAMERA.HMES.OpenGL.API;
using static QUAMERA.HMES.OpenGL.Extension;
using Common = QUAMERA.HMES.Material.Common;
using Image = System.Drawing.Image;
using Size = System.Drawing.Size;

namespace QUAMERA.HMES.WinForms.Preview
{
	/// <summary>
	/// Panel subclass that owns its own OpenGL render context on its window handle. Nearly every
	/// public member returns early until Initialize has succeeded and both the context and the 3D
	/// scene are valid.
	/// </summary>
	[ToolboxBitmap(typeof(Panel))]
	[ToolboxItem(true)]
	[ToolboxItemFilter("System.Windows.Forms")]
	[Description("A preview panel viewport control that shows a 3D mesh of the datamap.")]
	internal class PreviewOpenGLPanel : Panel
	{
		/// <summary>
		/// Selects which preview maps Initialize allocates and which view source is chosen first.
		/// Only OriginalAndModified allocates both maps and copies original into modified.
		/// </summary>
		public enum EPanelMode
		{
			ModifiedOnly,
			OriginalOnly,
			OriginalAndModified,
		}
		public const EPanelMode PANELMODE_MINIMUM = EPanelMode.ModifiedOnly;
		public const EPanelMode PANELMODE_MAXIMUM = EPanelMode.OriginalAndModified;
		public const EPanelMode PANELMODE_DEFAULT = EPanelMode.OriginalAndModified;
		/// <summary>
		/// Each COUNT constant is the highest enum value plus one. For example, PANELMODE_COUNT is
		/// (int)OriginalAndModified + 1 = 3, so the values are 0, 1 and 2.
		/// </summary>
		public const int PANELMODE_COUNT          = (int) PANELMODE_MAXIMUM + 1;

		/// <summary>
		/// Crop copies a centered window of the source at full resolution, which can be panned with
		/// the numeric pad. Resample scales the whole source down into the preview.
		/// </summary>
		public enum EPreviewType
		{
			Crop,
			Resample,
		}
		public const EPreviewType PREVIEWTYPE_MINIMUM = EPreviewType.Crop;
		public const EPreviewType PREVIEWTYPE_MAXIMUM = EPreviewType.Resample;
		public const EPreviewType PREVIEWTYPE_DEFAULT = EPreviewType.Resample;
		public const int PREVIEWTYPE_COUNT            = (int) PREVIEWTYPE_MAXIMUM + 1;

		/// <summary>
		/// Top and Front use orthographic projections with their own cameras, and Perspective uses
		/// the orbit camera. The DoSupportViewMode flags can disable each one.
		/// </summary>
		public enum EViewMode
		{
			Top,
			Front,
			Perspective,
		}
		public const EViewMode VIEWMODE_MINIMUM = EViewMode.Top;
		public const EViewMode VIEWMODE_MAXIMUM = EViewMode.Perspective;
		public const EViewMode VIEWMODE_DEFAULT = EViewMode.Perspective;
		public const int       VIEWMODE_COUNT   = (int) VIEWMODE_MAXIMUM + 1;

		/// <summary>
		/// Chooses which preview map, modified or original, GLFillMeshColorNormalVertexArray reads
		/// when it builds the mesh.
		/// </summary>
		public enum EViewSource
		{
			Modified,
			Original,
		}
		public const EViewSource VIEWSOURCE_MINIMUM = EViewSource.Modified;
		public const EViewSource VIEWSOURCE_MAXIMUM = EViewSource.Original;
		public const EViewSource VIEWSOURCE_DEFAULT = EViewSource.Modified;
		public const int         VIEWSOURCE_COUNT   = (int) VIEWSOURCE_MAXIMUM + 1;

		public delegate void ColorsetChangedHandler(object sender, Colorset.EName c);
		public event         ColorsetChangedHandler ColorsetChanged;
		/// <summary>
		/// Each On... method raises its event only when a handler is attached, passing this panel
		/// as the sender and the current value.
		/// </summary>
		protected virtual void OnColorsetChanged(Colorset.EName c)
		{
			if (ColorsetChanged is not null)
			{
				ColorsetChanged(this, c);
			}
		}

		public delegate void MouseWheelSpeedChangedHandler(object sender, int s);
		public event         MouseWheelSpeedChangedHandler MouseWheelSpeedChanged;
		protected virtual void OnMouseWheelSpeedChanged(int s)
		{
			if (MouseWheelSpeedChanged is not null)
			{
				MouseWheelSpeedChanged(this, s);
			}
		}

		public delegate void SceneStateChangedHandler(object sender);
		public event         SceneStateChangedHandler SceneStateChanged;
		protected virtual void OnSceneStateChanged()
		{
			if (SceneStateChanged is not null)
			{
				SceneStateChanged(this);
			}
		}

		public delegate void ViewModeChangedHandler(object sender, EViewMode v);
		public event         ViewModeChangedHandler ViewModeChanged;
		protected virtual void OnViewModeChanged(EViewMode v)
		{
			if (ViewModeChanged is not null)
			{
				ViewModeChanged(this, v);
			}
		}

		public delegate void ViewSourceChangedHandler(object sender, EViewSource v);
		public event         ViewSourceChangedHandler ViewSourceChanged;
		protected virtual void OnViewSourceChanged(EViewSource v)
		{
			if (ViewSourceChanged is not null)
			{
				ViewSourceChanged(this, v);
			}
		}

		/// <summary>
		/// The source map is the caller's full-size data and is only read. The original and
		/// modified maps are preview-sized maps owned by the panel and released in DisposeCore.
		/// </summary>
		private Datamap m_cDatamapSource;
		private Datamap m_cDatamapOriginal = new Datamap();
		private Datamap m_cDatamapModified = new Datamap();
		/// <summary>
		/// Set by Initialize only when both the render context and the 3D scene came up. Setters
		/// and actions check it first and do nothing while it is false.
		/// </summary>
		private bool    m_nIsValid;
		/// <summary>
		/// A plain flag rather than an OS lock. AccessLock returns false while it is set, and
		/// callers skip their work instead of waiting.
		/// </summary>
		private volatile bool m_nIsDatamapObjectLocked;

		/// <summary>
		/// Size of the source map captured in Initialize. The crop bounds, the pan speed and the
		/// vertical spacing factor are all derived from it.
		/// </summary>
		private int m_iDatamapSourceWidth;
		private int m_iDatamapSourceLength;
		private int m_iPreviewWidth;
		private int m_iPreviewLength;
		/// <summary>
		/// Preview width times length, which is the vertex count of the mesh built from the preview
		/// maps.
		/// </summary>
		private int m_iPreviewSize;

		/// <summary>
		/// Top-left corner of the crop window inside the source, in source samples. It is kept
		/// between the Min and Max fields below by the numeric-pad handlers.
		/// </summary>
		private int m_iPreviewTypeCropLeft;
		private int m_iPreviewTypeCropTop;
		private int m_iPreviewTypeCropMinLeft;
		private int m_iPreviewTypeCropMinTop;
		private int m_iPreviewTypeCropMaxLeft;
		private int m_iPreviewTypeCropMaxTop;
		/// <summary>
		/// Samples moved per numeric-pad press: the source width divided by 256. For a 2048-wide
		/// source this gives 8, and any source narrower than 256 gives 0.
		/// </summary>
		private int m_iPreviewTypeCropPanSpeed;
		private const int PREVIEWTYPECROPPANSPEED_DIVISOR = 256;

		/// <summary>
		/// Maps height values to vertex colors. Its name and auto-range state are what the
		/// ColorsetChanged event reports.
		/// </summary>
		private Colorset m_cColorset = new Colorset();

		private Resample m_cResample = new Resample();

		/// <summary>
		/// Panel mode and preview type are fixed by Initialize. The view mode and view source can
		/// change afterwards through their properties.
		/// </summary>
		private PreviewOpenGLPanel.EPanelMode  m_ePanelMode;
		private PreviewOpenGLPanel.EPreviewType m_ePreviewType = EPreviewType.Resample;
		private PreviewOpenGLPanel.EViewMode    m_eCurrentViewMode;
		private PreviewOpenGLPanel.EViewSource  m_eViewSource;

		/// <summary>
		/// These flags gate keyboard shortcuts, the initial view-mode fallback and the lines of the
		/// help popup, so set them before Initialize.
		/// </summary>
		private bool m_nDoSupportViewModeTop         = true;
		private bool m_nDoSupportViewModeFront       = true;
		private bool m_nDoSupportViewModePerspective = true;

		/// <summary>
		/// Local and material texturing both bind the same single texture name in m_iaTextureList
		/// when the mesh is drawn.
		/// </summary>
		private bool m_nDoSupportLocalTexture;
		private bool m_nDoSupportMaterialTexture;

		/// <summary>
		///   MouseDown/MouseMove/MouseUp operate as a sequence, not independently.
		///   Checking (e.Button == MouseButtons.Left) in OnMouseMove() is not
		///   reliable, so keep track of which buttons are down and maintain
		///   that state.
		/// </summary>
		private bool m_nMouseDownLeft;
		/// <summary>
		/// While this is set, the light gizmo is visible and drawn, and mouse movement orbits the
		/// directional light instead of the camera.
		/// </summary>
		private bool m_nMouseDownRight;

		/// <summary>
		/// Last mouse position seen. OnMouseMove turns the difference from it into camera or light
		/// motion and then stores the new position.
		/// </summary>
		private int m_iMouseXCoordinate;
		private int m_iMouseYCoordinate;

		/// <summary>
		/// Integer speed reported through MouseWheelSpeedChanged, paired with the float multiplier
		/// actually applied to wheel deltas. The middle button toggles both between 1x and 4x.
		/// </summary>
		private int   m_iMouseWheelSpeed = MOUSE_WHEEL_SPEED_1X;
		private float m_fMouseWheelSpeed = MOUSE_WHEEL_SPEED_1X_MUL;

		/// <summary>
		/// Scene overlays. Their geometry is created in GLSetupRC and disposed in GLRelease, and
		/// their Visible flags are toggled by the DoShow3D properties.
		/// </summary>
		private AxisTripod m_cAxisTripod = new AxisTripod();
		private SimpleGrid m_cSimpleGrid = new SimpleGrid();
		private SimpleWater m_cSimpleWater = new SimpleWater();

		/// <summary>
		/// Holds one OpenGL texture name. LoadTexture and SetLocalTexture delete it and generate a
		/// new one before binding a bitmap to it.
		/// </summary>
		private int[] m_iaTextureList = new int[1];

		/// <summary>
		/// One camera per view mode. GLSetCameraDefault and GLSetupRC reset them with the same
		/// arguments (384, 512 and SCENE_SIZE), so keep those in step.
		/// </summary>
		private OrthoTopCamera   m_cGLCameraOrthoTop   = new OrthoTopCamera();
		private OrthoFrontCamera m_cGLCameraOrthoFront = new OrthoFrontCamera();
		private OrbitCamera      m_cGLCameraOrbit      = new OrbitCamera();
		private Lights m_cLights = new Lights();

		/// <summary>
		/// Native device context and rendering context handles for this panel. GLRelease makes them
		/// current, deletes the context and then zeroes them.
		/// </summary>
		private bool m_nGLRCValid;
		private IntPtr m_hPanelDC = IntPtr.Zero;
		private IntPtr m_hglRC = IntPtr.Zero;
		private bool m_n3DSceneValid;

		/// <summary>
		/// Times each RenderScene call so OnPaint can derive m_iOpenGLRenderFPS.
		/// </summary>
		private Stopwatch m_swStopwatch = new Stopwatch();

		/// <summary>
		/// Height at which the water plane is drawn. It is changed by the +, -, S and End keys.
		/// </summary>
		private float m_fWaterPlaneZ;

		/// <summary>
		/// Wheel speed pairs: 1 with 0.01 and 4 with 0.04. The 1x multiplier is also reused as the
		/// pan factor for mouse drags in the orthographic views.
		/// </summary>
		private const int   MOUSE_WHEEL_SPEED_1X     = 1;
		private const int   MOUSE_WHEEL_SPEED_4X     = 4;
		private const float MOUSE_WHEEL_SPEED_1X_MUL = 0.01f;
		private const float MOUSE_WHEEL_SPEED_4X_MUL = 0.04f;
		private const float SCENE_SIZE = 256;
		private const int   SCENE_WIDTH = 384;
		private const float PERSPECTIVE_NEAR_PLANE = 1;
		private const float PERSPECTIVE_FAR_PLANE = 2048;
		private const float ORTHO_NEAR_PLANE = 1;
		private const float ORTHO_FAR_PLANE = 2048;
		/// <summary>
		/// Orthographic half-extent: the volume is 320 units wide, so it spans -160 to 160 before
		/// scaling by the camera's DollyMultiplier and the aspect ratio.
		/// </summary>
		private const float ORTHO_VOLUME = 320;
		private const float ORTHO_VOLUME_MIN = -(ORTHO_VOLUME / 2);
		private const float ORTHO_VOLUME_MAX = (ORTHO_VOLUME / 2);

		/// <summary>
		/// LIGHTGIZMO_ARROW is also reused as the help popup's 16-pixel screen offset.
		/// </summary>
		private const int AXIS_ICON_SIZE    = 32;
		private const int GRID_EXTENTS      = 5;
		private const int GRID_SPACING      = 32;
		/// <summary>
		/// Two buffer objects when VBO mode is used: slot 0 holds triangle indices and slot 1 holds
		/// interleaved vertex attributes.
		/// </summary>
		private const int VBO_COUNT         = 2;
		private const int VBO_INDEX         = 0;
		private const int VBO_VNC           = 1;
		private const int LIGHTGIZMO_ARROW  = 16;
		private const int LIGHTGIZMO_CUBE   = 1;
		private const int LIGHTGIZMO_LENGTH = 160;
		private const int WATER_EXTENTS     = 128;

		/// <summary>
		/// Usage hint for the vertex buffer upload. It is set in Initialize to dynamic or stream
		/// draw according to the mesh buffer mode.
		/// </summary>
		private uint[] m_uiaVBOBufferObjects;
		private int    m_iVBOBufferUsage;

		/// <summary>
		/// Counts for a grid of W by L vertices: W*L vertices, (W-1)*(L-1)*2 triangles and three
		/// indices per triangle. All three are zeroed whenever allocation fails or the scene is
		/// released.
		/// </summary>
		private int m_iMeshIndexCount;
		private int m_iMeshVertexCount;
		private int m_iMeshTriangleCount;

		/// <summary>
		/// The index array is built once in GLFillMeshIndexArray. The vertex attribute array is
		/// rewritten on every RenderPreviewData call.
		/// </summary>
		private int[]                         m_iaMeshIndex;
		private VertexAttributeVNTC[]         m_eaVertexAttributes;

		/// <summary>
		/// Despite the name, this holds frames per second derived from the last render time, not a
		/// time in milliseconds.
		/// </summary>
		private int m_iOpenGLRenderFPS;

		/// <summary>
		/// The help popup and its shadow are child labels of this panel. They are set up in
		/// HelpPopupInitialize and toggled with F1.
		/// </summary>
		private Label m_labelHelpPopup = new Label();
		private Label m_labelHelpPopupShadow = new Label();

		private System.ComponentModel.IContainer components;

		public PreviewOpenGLPanel()
		{
			// This call is required by the Windows.Forms designer.
			InitializeComponent();

			// Opaque, UserPaint and AllPaintingInWmPaint leave all drawing to OnPaint, so WinForms
			// does not erase over the GL surface. Selectable and TabStop let the panel take focus
			// and receive key input.
			SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			SetStyle(ControlStyles.Opaque, true);
			SetStyle(ControlStyles.Selectable, true);
			SetStyle(ControlStyles.UserPaint, true);
			TabStop = true;
		}

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}

		/// <summary>
		/// Releases GL resources before the maps and labels, because GLRelease needs the
		/// still-valid handles to make the context current.
		/// </summary>
		private void DisposeCore()
		{
			GLRelease();
			if (m_cDatamapOriginal is not null) { m_cDatamapOriginal.Release(); }
			if (m_cDatamapModified is not null) { m_cDatamapModified.Release(); }
			if (m_labelHelpPopup is not null) { m_labelHelpPopup.Dispose(); }
			if (m_labelHelpPopupShadow is not null) { m_labelHelpPopupShadow.Dispose(); }
		}

		#region Public Properties

		/// <summary>
		/// Read-only accessors for the three maps. Callers write into DatamapModified and then call
		/// RenderPreviewData and Refresh3D to see the change.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Datamap DatamapSource
		{
			get { return m_cDatamapSource; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Datamap DatamapOriginal
		{
			get { return m_cDatamapOriginal; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Datamap DatamapModified
		{
			get { return m_cDatamapModified; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Colorset Colorset
		{
			get { return m_cColorset; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool DoSupportViewModeTop
		{
			get { return m_nDoSupportViewModeTop; }
			set { m_nDoSupportViewModeTop = value; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool DoSupportViewModeFront
		{
			get { return m_nDoSupportViewModeFront; }
			set { m_nDoSupportViewModeFront = value; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool DoSupportViewModePerspective
		{
			get { return m_nDoSupportViewModePerspective; }
			set { m_nDoSupportViewModePerspective = value; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool DoSupportLocalTexture
		{
			get { return m_nDoSupportLocalTexture; }
			set { m_nDoSupportLocalTexture = value; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool DoSupportMaterialTexture
		{
			get { return m_nDoSupportMaterialTexture; }
			set { m_nDoSupportMaterialTexture = value; }
		}

		/// <summary>
		/// Must be set before Initialize, which reads it to size the preview and to choose between
		/// crop and resample. Out-of-range values are clamped to Crop or Resample.
		/// </summary>
		public PreviewOpenGLPanel.EPreviewType PreviewType
		{
			get
			{
				return m_ePreviewType;
			}
			set
			{
				if ((int) value  < (int) EPreviewType.Crop)    { value = EPreviewType.Crop; }
				if ((int) value  > (int) EPreviewType.Resample) { value = EPreviewType.Resample; }
				m_ePreviewType = value;
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool IsValid
		{
			get { return m_nIsValid; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int MouseXCoordinate
		{
			get { return m_iMouseXCoordinate; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int MouseYCoordinate
		{
			get { return m_iMouseYCoordinate; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int PreviewWidth
		{
			get { return m_iPreviewWidth; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int PreviewLength
		{
			get { return m_iPreviewLength; }
		}

		/// <summary>
		/// Switching the view sets the projection for the new camera, rebuilds and uploads the
		/// mesh, repaints, and raises ViewModeChanged. It is ignored when the panel is invalid, the
		/// mode is unsupported or it is already current.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public PreviewOpenGLPanel.EViewMode ViewMode
		{
			get
			{
				return m_eCurrentViewMode;
			}
			set
			{
				if (m_nIsValid == false)          { return; }
				if (ValidateViewMode(value) == false) { return; }

				if (value == m_eCurrentViewMode) { return; }
				SetViewModeProperties(value);
				RenderPreviewData();
				Refresh3D();
				OnViewModeChanged(m_eCurrentViewMode);
			}
		}

		/// <summary>
		/// Returns a one-letter tag for the current view. Unknown values fall back to "P".
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string ViewModeName
		{
			get
			{
				switch (m_eCurrentViewMode)
				{
					case EViewMode.Top:         return "T";
					case EViewMode.Front:       return "F";
					case EViewMode.Perspective: return "P";
					default:                    return "P";
				}
			}
		}

		/// <summary>
		/// Changing the source picks which preview map the mesh is built from, then rebuilds,
		/// uploads and repaints. Setting the current value again does nothing.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public PreviewOpenGLPanel.EViewSource ViewSource
		{
			get
			{
				return m_eViewSource;
			}
			set
			{
				if (m_nIsValid == false) { return; }

				if (value == m_eViewSource) { return; }
				m_eViewSource = value;
				RenderPreviewData();
				Refresh3D();
				OnViewSourceChanged(m_eViewSource);
			}
		}

		/// <summary>
		/// Auto-range changes how heights map to colors, so the mesh colors are rebuilt and
		/// uploaded before ColorsetChanged is raised.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool IsColorsetAutoRange
		{
			get { return m_cColorset.IsAutoRange; }
			set
			{
				if (m_nIsValid == false) { return; }

				m_cColorset.IsAutoRange = value;
				RenderPreviewData();
				Refresh3D();
				OnColorsetChanged(m_cColorset.Name);
			}
		}

		/// <summary>
		/// The overlays are separate from the mesh, so these setters only repaint and raise
		/// SceneStateChanged. The mesh is not rebuilt.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool DoShow3DAxis
		{
			get { return m_cAxisTripod.Visible; }
			set
			{
				if (m_nIsValid == false) { return; }

				if (value == m_cAxisTripod.Visible) { return; }
				m_cAxisTripod.Visible = value;
				this.Refresh();
				OnSceneStateChanged();
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool DoShow3DGrid
		{
			get { return m_cSimpleGrid.Visible; }
			set
			{
				if (m_nIsValid == false) { return; }

				if (value == m_cSimpleGrid.Visible) { return; }
				m_cSimpleGrid.Visible = value;
				this.Refresh();
				OnSceneStateChanged();
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool DoShow3DWater
		{
			get { return m_cSimpleWater.Visible; }
			set
			{
				if (m_nIsValid == false) { return; }

				if (value == m_cSimpleWater.Visible) { return; }
				m_cSimpleWater.Visible = value;
				this.Refresh();
				OnSceneStateChanged();
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int MouseWheelSpeed
		{
			get { return m_iMouseWheelSpeed; }
		}

		/// <summary>
		/// Frames per second of the last paint, computed in OnPaint as 1000 divided by the render
		/// time in whole milliseconds.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int RenderSceneFps
		{
			get { return m_iOpenGLRenderFPS; }
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Returns false only when the source map is null or empty, and in that case the view mode
		/// has already been applied. It returns true even when the context or scene failed, leaving
		/// IsValid false so later calls do nothing and OnPaint shows an error text.
		/// </summary>
		public bool Initialize(PreviewOpenGLPanel.EPanelMode ePanelMode, PreviewOpenGLPanel.EViewMode eInitialViewMode, Datamap cDatamapSource)
		{
			if ((int) ePanelMode < (int) EPanelMode.ModifiedOnly) { ePanelMode = EPanelMode.ModifiedOnly; }
			if ((int) ePanelMode > (int) EPanelMode.OriginalAndModified) { ePanelMode = EPanelMode.OriginalAndModified; }
			m_ePanelMode = ePanelMode;

			if ((int) eInitialViewMode < (int) EViewMode.Top) { eInitialViewMode = EViewMode.Top; }
			if ((int) eInitialViewMode > (int) EViewMode.Perspective) { eInitialViewMode = EViewMode.Perspective; }
			// If the requested mode is disabled, the first supported one in the order Top, Front,
			// Perspective is used. If none is supported, the clamped request is kept.
			if (ValidateViewMode(eInitialViewMode) == false)
			{
				if (m_nDoSupportViewModeTop == true)           { eInitialViewMode = EViewMode.Top; }
				else if (m_nDoSupportViewModeFront == true)       { eInitialViewMode = EViewMode.Front; }
				else if (m_nDoSupportViewModePerspective == true) { eInitialViewMode = EViewMode.Perspective; }
			}
			SetViewModeProperties(eInitialViewMode);

			// Nothing below runs for a null or empty source, so no maps, context or textures are
			// created.
			if (Datamap.IsNullOrEmpty(cDatamapSource) == true) { return false; }

			m_cDatamapSource = cDatamapSource;
			m_iDatamapSourceWidth = cDatamapSource.Width;
			m_iDatamapSourceLength = cDatamapSource.Length;

			this.BackColor = Settings.Colors.InterfaceColors.GetColor(InterfaceColors.Viewport.Background);

			// Every mode starts on the modified map except OriginalOnly, which only has an
			// original map to show.
			switch (m_ePanelMode)
			{
				case EPanelMode.ModifiedOnly:
				{
					m_eViewSource = EViewSource.Modified;
					break;
				}
				case EPanelMode.OriginalOnly:
				{
					m_eViewSource = EViewSource.Original;
					break;
				}
				case EPanelMode.OriginalAndModified:
				{
					m_eViewSource = EViewSource.Modified;
					break;
				}
			}

			// Overlay visibility starts from the global scene settings, and the colorset always
			// resets to Earth.
			m_cAxisTripod.Visible = Scene.ShowAxis;
			m_cSimpleGrid.Visible = Grids.HomeGrid.IsVisible;
			m_cSimpleWater.Visible = Scene.Water.IsVisible;

			m_cColorset.Create(Colorset.EName.Earth);

			// Crop limits each side to 512 independently. For example, a 2048x300 source gives a
			// 512x300 preview window.
			if (m_ePreviewType == EPreviewType.Crop)
			{
				m_iPreviewWidth = 512;
				m_iPreviewLength = 512;
				if (m_iDatamapSourceWidth < m_iPreviewWidth) { m_iPreviewWidth = m_iDatamapSourceWidth; }
				if (m_iDatamapSourceLength < m_iPreviewLength) { m_iPreviewLength = m_iDatamapSourceLength; }
				m_iPreviewSize = m_iPreviewWidth * m_iPreviewLength;
			}
			else  // EPreviewType.Resample:
			{
				m_iPreviewWidth = 512;
				m_iPreviewLength = 512;
				if (m_iDatamapSourceWidth < m_iPreviewWidth) { m_iPreviewWidth = m_iDatamapSourceWidth; }
				if (m_iDatamapSourceLength < m_iPreviewLength) { m_iPreviewLength = m_iDatamapSourceLength; }
				// Resample first squares the size to the larger clamped side, then lets
				// GetScaledDimensions adjust it to the source proportions. For example, a 1000x300
				// source goes 512x300, then 512x512, before that call.
				if (m_iPreviewWidth > m_iPreviewLength) { m_iPreviewLength = m_iPreviewWidth; }
				if (m_iPreviewLength > m_iPreviewWidth) { m_iPreviewWidth = m_iPreviewLength; }
				GDIDrawing.Bitmapx.GetScaledDimensions(m_iDatamapSourceWidth, m_iDatamapSourceLength, ref m_iPreviewWidth, ref m_iPreviewLength);
				m_iPreviewSize = m_iPreviewWidth * m_iPreviewLength;
			}

			// Maps are filled with 50, which GLFillMeshColorNormalVertexArray treats as height
			// zero. A map not yet written therefore draws as a flat plane.
			switch (m_ePanelMode)
			{
				case EPanelMode.ModifiedOnly:
				{
					m_cDatamapModified.Allocate(m_iPreviewWidth, m_iPreviewLength);
					m_cDatamapModified.Fill(50);
					break;
				}
				case EPanelMode.OriginalOnly:
				{
					m_cDatamapOriginal.Allocate(m_iPreviewWidth, m_iPreviewLength);
					m_cDatamapOriginal.Fill(50);
					m_cResample.Execute(m_cDatamapSource, m_cDatamapOriginal, Resample.EQuality.Normal, null);
					m_cDatamapOriginal.CopyStatistics(m_cDatamapSource);
					break;
				}
				case EPanelMode.OriginalAndModified:
				{
					m_cDatamapOriginal.Allocate(m_iPreviewWidth, m_iPreviewLength);
					m_cDatamapModified.Allocate(m_iPreviewWidth, m_iPreviewLength);
					m_cDatamapOriginal.Fill(50);
					m_cDatamapModified.Fill(50);
					switch (m_ePreviewType)
					{
						case PreviewOpenGLPanel.EPreviewType.Crop:
						{
							// Cropping is only needed when the source is larger than the preview
							// on some side. Otherwise the smaller source is resampled just as in
							// Resample mode.
							if ((m_iDatamapSourceWidth > m_iPreviewWidth) || (m_iDatamapSourceLength > m_iPreviewLength))
							{
								// The window starts centered. For example, a 2048x1024 source with
								// a 512x512 preview gives left 768, top 256, max left 1535 and max
								// top 511.
								m_iPreviewTypeCropLeft   = (m_iDatamapSourceWidth  - m_iPreviewWidth)  / 2;
								m_iPreviewTypeCropTop    = (m_iDatamapSourceLength - m_iPreviewLength) / 2;

								m_iPreviewTypeCropMaxLeft = m_iDatamapSourceWidth  - m_iPreviewWidth  - 1;
								m_iPreviewTypeCropMaxTop  = m_iDatamapSourceLength - m_iPreviewLength - 1;

								m_iPreviewTypeCropPanSpeed = m_iDatamapSourceWidth / PREVIEWTYPECROPPANSPEED_DIVISOR;

								m_cDatamapOriginal.Allocate(m_iPreviewWidth, m_iPreviewLength);
								m_cDatamapSource.CopyRegion(m_iPreviewTypeCropLeft, m_iPreviewTypeCropTop, m_iPreviewWidth, m_iPreviewLength, 0, 0, m_cDatamapOriginal);
								m_cDatamapOriginal.CalculateProperties();
							}
							else
							{
								m_cResample.Execute(m_cDatamapSource, m_cDatamapOriginal, Resample.EQuality.Normal, null);
								m_cDatamapOriginal.CopyStatistics(m_cDatamapSource);
							}
							break;
						}
						case PreviewOpenGLPanel.EPreviewType.Resample:
						{
							m_cResample.Execute(m_cDatamapSource, m_cDatamapOriginal, Resample.EQuality.Normal, null);
							m_cDatamapOriginal.CopyStatistics(m_cDatamapSource);
							break;
						}
					}
					break;
				}
			}

			// Create the OpenGL rendering context.
			m_nGLRCValid = OpenGL.Core.CreateRenderContext(this.Handle, ref m_hPanelDC, ref m_hglRC);
			// The context is made current before GLSetupRC because that method issues GL calls and
			// creates buffers. If making it current fails, the scene is never set up and the panel
			// stays invalid.
			if (m_nGLRCValid == true)
			{
				if (OpenGL32_wglMakeCurrent(m_hPanelDC, m_hglRC) == 0)
				{
					m_nGLRCValid = false;
				}
				else
				{
					GLSetupRC();
				}
			}
			// Any other mesh buffer mode leaves the usage value unchanged.
			if (Systemx.MeshBufferMode == Systemx.EMeshBufferMode.VBODynamic)
			{
				m_iVBOBufferUsage = GL_DYNAMIC_DRAW;
			}
			else if (Systemx.MeshBufferMode == Systemx.EMeshBufferMode.VBOStream)
			{
				m_iVBOBufferUsage = GL_STREAM_DRAW;
			}

			// Needs the current context, because it deletes and generates texture names.
			LoadTexture();

			m_nMouseDownLeft = false;
			m_nMouseDownRight = false;
			m_iMouseXCoordinate = 0;
			m_iMouseYCoordinate = 0;
			m_iMouseWheelSpeed = MOUSE_WHEEL_SPEED_1X;
			m_fMouseWheelSpeed = MOUSE_WHEEL_SPEED_1X_MUL;

			// IsValid must be true before the calls below, because RenderPreviewData returns early
			// while it is false.
			m_nIsValid = true;
			if (m_nGLRCValid == false) { m_nIsValid = false; }
			if (m_n3DSceneValid == false) { m_nIsValid = false; }

			HelpPopupInitialize();

			// Events are raised once so listeners can sync their UI with the initial colorset,
			// wheel speed, overlay state, view mode and view source.
			OnColorsetChanged(m_cColorset.Name);
			OnMouseWheelSpeedChanged(m_iMouseWheelSpeed);
			OnSceneStateChanged();
			OnViewModeChanged(eInitialViewMode);
			OnViewSourceChanged(m_eViewSource);

			// Copying first makes the modified map start as the original, so both sources draw the
			// same terrain until the caller edits the modified one.
			if (m_ePanelMode == EPanelMode.OriginalAndModified)
			{
				CopyDatamapOriginalToModified();
			}
			RenderPreviewData();
			Refresh3D();

			return true;
		}

		/// <summary>
		/// Returns true and sets the flag when it was clear. Returns false when it is already held,
		/// and the caller must then skip its work. Every true result must be paired with
		/// AccessUnlock.
		/// </summary>
		public bool AccessLock()
		{
			if (m_nIsDatamapObjectLocked == true) { return false; }

			m_nIsDatamapObjectLocked = true;
			return true;
		}

		public void AccessUnlock()
		{
			m_nIsDatamapObjectLocked = false;
		}

		/// <summary>
		/// Fails when either map is null or empty, which happens in ModifiedOnly and OriginalOnly
		/// modes, where one of the maps is never allocated. Otherwise it returns the result of
		/// Datamap.Copy.
		/// </summary>
		public bool CopyDatamapOriginalToModified()
		{
			if (Datamap.IsNullOrEmpty(m_cDatamapOriginal) == true) { return false; }
			if (Datamap.IsNullOrEmpty(m_cDatamapModified) == true) { return false; }
			return m_cDatamapModified.Copy(m_cDatamapOriginal);
		}

		/// <summary>
		/// Rebuilds the CPU-side vertex array only. Refresh3D must follow to upload it in VBO mode
		/// and to repaint. If the lock is held, the rebuild is silently skipped.
		/// </summary>
		public void RenderPreviewData()
		{
			if (m_nIsValid == false) { return; }

			if (AccessLock() == true)
			{
				GLFillMeshColorNormalVertexArray();
				AccessUnlock();
			}
		}

		/// <summary>
		/// Uploads the whole vertex array to buffer slot 1 when VBO mode is used and a mesh exists,
		/// then repaints. In vertex-array mode the array is read directly at draw time, so only the
		/// repaint is needed.
		/// </summary>
		public void Refresh3D()
		{
			if ((this.m_nIsValid == true) && (this.m_nGLRCValid == true) && (this.m_n3DSceneValid == true))
			{
				if (m_iMeshVertexCount != 0)
				{
					if (Systemx.IsMeshBufferModeVBO() == true)
					{
						// Set the current buffer object and update its data contents.
						OpenGL32_glBindBuffer(GL_ARRAY_BUFFER, m_uiaVBOBufferObjects[VBO_VNC]);
						// Size in bytes is vertex count times struct size. For a 512x512 preview
						// that is 262144 vertices times Marshal.SizeOf of one attribute record.
						OpenGL32_glBufferData(GL_ARRAY_BUFFER, m_iMeshVertexCount * Marshal.SizeOf(m_eaVertexAttributes[0]), m_eaVertexAttributes, m_iVBOBufferUsage);
					}
				}
			}
			this.Refresh();
		}

		/// <summary>
		/// Restores the current view's camera defaults. The orthographic views also recompute the
		/// projection, since their projection scales with the camera's DollyMultiplier.
		/// </summary>
		public void ResetCamera()
		{
			if (m_nIsValid == false) { return; }

			switch (m_eCurrentViewMode)
			{
				case EViewMode.Top:
				{
					GLSetCameraDefault();
					GLSetProjection();
					this.Refresh();
					break;
				}
				case EViewMode.Front:
				{
					GLSetCameraDefault();
					GLSetProjection();
					this.Refresh();
					break;
				}
				// The perspective projection does not depend on the orbit camera, so only the
				// camera is reset.
				case EViewMode.Perspective:
				{
					GLSetCameraDefault();
					this.Refresh();
					break;
				}
			}
		}

		public void ResetLight()
		{
			if (m_nIsValid == false) { return; }

			m_cLights.DirectionalLight.ResetLightPosition();
			this.Refresh();
		}

		/// <summary>
		/// With texture material and material texturing enabled, any requested colorset is replaced
		/// by Single before it is created.
		/// </summary>
		public void SelectColorset(Colorset.EName eName, bool nIsAutoRange)
		{
			if (m_nIsValid == false) { return; }

			if ((Common.MaterialType == Common.EMaterialType.Texture) && (m_nDoSupportMaterialTexture == true))
			{
				eName = Colorset.EName.Single;
			}
			m_cColorset.Create(eName, nIsAutoRange);
			RenderPreviewData();
			Refresh3D();
			OnColorsetChanged(m_cColorset.Name);
		}

		public void SelectColorsetName(Colorset.EName eName)
		{
			if (m_nIsValid == false) { return; }

			m_cColorset.Create(eName);
			RenderPreviewData();
			Refresh3D();
			OnColorsetChanged(m_cColorset.Name);
		}

		/// <summary>
		/// Steps the colorset index with wraparound over 0 to 24. For example, forward from 24 goes
		/// to 0 and backward from 0 goes to 24.
		/// </summary>
		public void CycleColorsetNames(bool nDirection)
		{
			if (m_nIsValid == false) { return; }

			int iColorsetName; iColorsetName = (int) m_cColorset.Name;

			if (nDirection == true) // Color toward the right.
			{
				iColorsetName++;
				if (iColorsetName >= 25) { iColorsetName = 0; }
			}
			else // Color toward the left.
			{
				iColorsetName--;
				if (iColorsetName < 0) { iColorsetName = 24; }
			}
			m_cColorset.Create((Colorset.EName) iColorsetName);
			RenderPreviewData();
			Refresh3D();
			OnColorsetChanged(m_cColorset.Name);
		}

		/// <summary>
		/// Each toggle calls its property setter, so the rebuild, repaint and event logic stays in
		/// one place.
		/// </summary>
		public void ToggleColorsetIsAutoRange()
		{
			if (m_nIsValid == false) { return; }

			if (m_cColorset.IsAutoRange == false) { IsColorsetAutoRange = true; }
			else { IsColorsetAutoRange = false; }
		}

		public void ToggleShow3DAxis()
		{
			if (m_nIsValid == false) { return; }

			if (m_cAxisTripod.Visible == false) { DoShow3DAxis = true; }
			else { DoShow3DAxis = false; }
		}

		public void ToggleShow3DGrid()
		{
			if (m_nIsValid == false) { return; }

			if (m_cSimpleGrid.Visible == false) { DoShow3DGrid = true; }
			else { DoShow3DGrid = false; }
		}

		public void ToggleShow3DWater()
		{
			if (m_nIsValid == false) { return; }

			if (m_cSimpleWater.Visible == false) { DoShow3DWater = true; }
			else { DoShow3DWater = false; }
		}

		/// <summary>
		/// Saves the current framebuffer at the panel's size, using the resource strings as the
		/// dialog title and default file name.
		/// </summary>
		public void SaveScreenshot()
		{
			if (m_nIsValid == false) { return; }

			OpenGL.FrameBuffer.SaveFrameBufferToFile(this.Width, this.Height, Resources.zScreenshot_FileSaveDialog_Title, Resources.zScreenshot_FileSaveDialog_FileName);
		}

		/// <summary>
		/// Same as SaveScreenshot, but passes no title and a fixed file path.
		/// </summary>
		public void SaveFrame(string zFilespec)
		{
			if (m_nIsValid == false) { return; }

			OpenGL.FrameBuffer.SaveFrameBufferToFile(this.Width, this.Height, null, zFilespec);
		}

		/// <summary>
		///   Called to allow the user to use their own, custom
		///   texture.
		/// </summary>
		/// <param name="cBitmap"></param>
		public void SetLocalTexture(Bitmap cBitmap)
		{
			// Null or zero-sized bitmaps are ignored, and the existing texture is kept.
			if (cBitmap is null)                { return; }
			if (cBitmap.Width == 0)          { return; }
			if (cBitmap.Height == 0)         { return; }

			// Replaces the single texture name with a fresh one, then binds the bitmap to it with
			// edge clamping. The context must be current.
			OpenGL.Texture.DeleteTextureList(1, ref m_iaTextureList);
			OpenGL32_glGenTextures(1, m_iaTextureList);

			OpenGL.Texture.Bind(cBitmap, m_iaTextureList[0], true, GL_CLAMP_TO_EDGE);
		}

		#endregion

		#region Protected Methods

		/// <summary>
		/// Clears the panel with GDI using BackColor, outside the paint cycle.
		/// </summary>
		private void ClearThePanelToBackColor()
		{
			using (System.Drawing.Graphics cGraphics = Graphics.FromHwnd(this.Handle))
			{
				cGraphics.Clear(this.BackColor);
			}
		}

		/// <summary>
		/// Marking arrows as input keys makes WinForms deliver them to OnKeyDown instead of using
		/// them to move focus between controls.
		/// </summary>
		protected override void OnPreviewKeyDown(PreviewKeyDownEventArgs e)
		{
			base.OnPreviewKeyDown(e);
			// We want to 'eat' arrow keys and not pass them to the form (main form).
			//
			switch (e.KeyCode)
			{
				case Keys.Right:   { e.IsInputKey = true; break; }
				case Keys.Down:    { e.IsInputKey = true; break; }
				case Keys.Left:    { e.IsInputKey = true; break; }
				case Keys.Up:      { e.IsInputKey = true; break; }
			}
		}

		/// <summary>
		/// The first switch handles keys that work in every view, and the second handles camera
		/// keys for the current view. Alt and Ctrl combinations are ignored.
		/// </summary>
		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);

			if (e.Alt == true)     { return; }
			if (e.Control == true) { return; }

			float fSpeed;
			// Shift selects the fast step for camera keys, usually five times the normal one (0.5
			// versus 2.5, for example).
			switch (e.KeyCode)
			{
				case Keys.F1:
				{
					HelpPopupToggle();
					e.Handled = true;
					break;
				}
				case Keys.T:
				{
					if (m_nDoSupportViewModeTop == true)
					{
						ViewMode = EViewMode.Top;
						e.Handled = true;
					}
					break;
				}
				case Keys.F:
				{
					if (m_nDoSupportViewModeFront == true)
					{
						ViewMode = EViewMode.Front;
						e.Handled = true;
					}
					break;
				}
				case Keys.P:
				{
					if (m_nDoSupportViewModePerspective == true)
					{
						ViewMode = EViewMode.Perspective;
						e.Handled = true;
					}
					break;
				}
				case Keys.C:
				{
					this.CycleColorsetNames(e.Shift == false);
					e.Handled = true;
					break;
				}
				case Keys.R:
				{
					this.ToggleColorsetIsAutoRange();
					e.Handled = true;
					break;
				}
				case Keys.A:
				{
					this.ToggleShow3DAxis();
					e.Handled = true;
					break;
				}
				case Keys.G:
				{
					this.ToggleShow3DGrid();
					e.Handled = true;
					break;
				}
				case Keys.W:
				{
					this.ToggleShow3DWater();
					e.Handled = true;
					break;
				}
				case Keys.Home:
				{
					this.ResetCamera();
					e.Handled = true;
					break;
				}
				case Keys.L:
				{
					this.ResetLight();
					e.Handled = true;
					break;
				}
				// The water plane moves in steps of 0.1. End resets it to 0, and S sets it from
				// the editor sea level.
				case Keys.Add: // + (Main)
				{
					m_fWaterPlaneZ += 0.1f;
					this.Refresh();
					e.Handled = true;
					break;
				}
				case Keys.Subtract: // - (Main)
				{
					m_fWaterPlaneZ -= 0.1f;
					this.Refresh();
					e.Handled = true;
					break;
				}
				case Keys.End:
				{
					m_fWaterPlaneZ = 0;
					this.Refresh();
					e.Handled = true;
					break;
				}
				case Keys.S:
				{
					// The editor sea level is converted to world height and multiplied by a fixed
					// factor before use as the water plane height.
					float fSeaLevel = Datamap.ToWorldH(GIS.Common.GetEditorSeaLevel());
					m_fWaterPlaneZ = fSeaLevel * 0.00015f;
					this.Refresh();
					e.Handled = true;
					break;
				}
				// Numeric-pad 8, 2, 4 and 6 pan the crop window by the pan speed, clamped to the
				// Min and Max fields. Numeric-pad 5 recenters it. All are ignored unless the
				// preview type is Crop.
				case Keys.NumPad8: // Numeric Pad
				{
					if ((m_ePreviewType == EPreviewType.Crop) && (m_iPreviewTypeCropTop > m_iPreviewTypeCropMinTop))
					{
						m_iPreviewTypeCropTop -= m_iPreviewTypeCropPanSpeed;
						if (m_iPreviewTypeCropTop < m_iPreviewTypeCropMinTop) { m_iPreviewTypeCropTop = m_iPreviewTypeCropMinTop; }
						NumPadReCrop();
					}
					e.Handled = true;
					break;
				}
				case Keys.NumPad2: // Numeric Pad
				{
					if ((m_ePreviewType == EPreviewType.Crop) && (m_iPreviewTypeCropTop < m_iPreviewTypeCropMaxTop))
					{
						m_iPreviewTypeCropTop += m_iPreviewTypeCropPanSpeed;
						if (m_iPreviewTypeCropTop > m_iPreviewTypeCropMaxTop) { m_iPreviewTypeCropTop = m_iPreviewTypeCropMaxTop; }
						NumPadReCrop();
					}
					e.Handled = true;
					break;
				}
				// Recentering uses the same formula as Initialize. When the source is smaller than
				// the preview, NumPadReCrop returns without copying anything.
				case Keys.NumPad5: // Numeric Pad
				{
					if (m_ePreviewType == EPreviewType.Crop)
					{
						m_iPreviewTypeCropLeft = (m_iDatamapSourceWidth - m_iPreviewWidth)  / 2;
						m_iPreviewTypeCropTop  = (m_iDatamapSourceLength - m_iPreviewLength) / 2;
						NumPadReCrop();
					}
					e.Handled = true;
					break;
				}
				case Keys.NumPad4: // Numeric Pad
				{
					if ((m_ePreviewType == EPreviewType.Crop) && (m_iPreviewTypeCropLeft > m_iPreviewTypeCropMinLeft))
					{
						m_iPreviewTypeCropLeft -= m_iPreviewTypeCropPanSpeed;
						if (m_iPreviewTypeCropLeft < m_iPreviewTypeCropMinLeft) { m_iPreviewTypeCropLeft = m_iPreviewTypeCropMinLeft; }
						NumPadReCrop();
					}
					e.Handled = true;
					break;
				}
				case Keys.NumPad6: // Numeric Pad
				{
					if ((m_ePreviewType == EPreviewType.Crop) && (m_iPreviewTypeCropLeft < m_iPreviewTypeCropMaxLeft))
					{
						m_iPreviewTypeCropLeft += m_iPreviewTypeCropPanSpeed;
						if (m_iPreviewTypeCropLeft > m_iPreviewTypeCropMaxLeft) { m_iPreviewTypeCropLeft = m_iPreviewTypeCropMaxLeft; }
						NumPadReCrop();
					}
					e.Handled = true;
					break;
				}
			}
			// Camera keys are interpreted per view mode, and each view uses its own camera and
			// step sizes.
			switch (m_eCurrentViewMode)
			{
				case EViewMode.Top:
				{
					switch (e.KeyCode)
					{
						// Home and End were already handled by the first switch, and this case
						// gives them no camera action.
						case Keys.End:
						case Keys.Home:
						{
							break;
						}
						// In Top view, Up pedestals by -0.5, while in Front view Up pedestals by
						// +0.5. The sign convention differs between the two orthographic cameras.
						case Keys.Up:
						{
							if (e.Shift == false) { fSpeed = -0.5f; }
							else { fSpeed = -2.5f; }
							m_cGLCameraOrthoTop.TruckPedestal(0, fSpeed);
							this.Refresh();
							e.Handled = true;
							break;
						}
						case Keys.Down:
						{
							if (e.Shift == false) { fSpeed = 0.5f; }
							else { fSpeed = 2.5f; }
							m_cGLCameraOrthoTop.TruckPedestal(0, fSpeed);
							this.Refresh();
							e.Handled = true;
							break;
						}
						case Keys.Left:
						{
							if (e.Shift == false) { fSpeed = -0.5f; }
							else { fSpeed = -2.5f; }
							m_cGLCameraOrthoTop.TruckPedestal(fSpeed, 0);
							this.Refresh();
							e.Handled = true;
							break;
						}
						case Keys.Right:
						{
							if (e.Shift == false) { fSpeed = 0.5f; }
							else { fSpeed = 2.5f; }
							m_cGLCameraOrthoTop.TruckPedestal(fSpeed, 0);
							this.Refresh();
							e.Handled = true;
							break;
						}
						case Keys.PageUp:
						{
							if (e.Shift == false) { fSpeed = -0.001f; }
							else { fSpeed = -0.005f; }
							m_cGLCameraOrthoTop.Dolly(fSpeed);
							GLSetProjection();
							this.Refresh();
							e.Handled = true;
							break;
						}
						case Keys.PageDown:
						{
							if (e.Shift == false) { fSpeed = 0.001f; }
							else { fSpeed = 0.005f; }
							m_cGLCameraOrthoTop.Dolly(fSpeed);
							GLSetProjection();
							this.Refresh();
							e.Handled = true;
							break;
						}
					}
					break;
				}
				case EViewMode.Front:
				{
					switch (e.KeyCode)
					{
						case Keys.End:
						case Keys.Home:
						{
							break;
						}
						// Front-view Page Up and Page Down dolly by 0.001 or 0.005 and must
						// recompute the projection, because the orthographic volume scales with
						// the dolly multiplier.
						case Keys.Up:
						{
							if (e.Shift == false) { fSpeed = 0.5f; }
							else { fSpeed = 2.5f; }
							m_cGLCameraOrthoFront.TruckPedestal(0, fSpeed);
							this.Refresh();
							e.Handled = true;
							break;
						}
						case Keys.Down:
						{
							if (e.Shift == false) { fSpeed = -0.5f; }
							else { fSpeed = -2.5f; }
							m_cGLCameraOrthoFront.TruckPedestal(0, fSpeed);
							this.Refresh();
							e.Handled = true;
							break;
						}
						case Keys.Left:
						{
							if (e.Shift == false) { fSpeed = -0.5f; }
							else { fSpeed = -2.5f; }
							m_cGLCameraOrthoFront.TruckPedestal(fSpeed, 0);
							this.Refresh();
							e.Handled = true;
							break;
						}
						case Keys.Right:
						{
							if (e.Shift == false) { fSpeed = 0.5f; }
							else { fSpeed = 2.5f; }
							m_cGLCameraOrthoFront.TruckPedestal(fSpeed, 0);
							this.Refresh();
							e.Handled = true;
							break;
						}
						case Keys.PageUp:
						{
							if (e.Shift == false) { fSpeed = -0.001f; }
							else { fSpeed = -0.005f; }
							m_cGLCameraOrthoFront.Dolly(fSpeed);
							GLSetProjection();
							this.Refresh();
							e.Handled = true;
							break;
						}
						case Keys.PageDown:
						{
							if (e.Shift == false) { fSpeed = 0.001f; }
							else { fSpeed = 0.005f; }
							m_cGLCameraOrthoFront.Dolly(fSpeed);
							GLSetProjection();
							this.Refresh();
							e.Handled = true;
							break;
						}
					}
					break;
				}
				case EViewMode.Perspective:
				{
					switch (e.KeyCode)
					{
						case Keys.End:
						case Keys.Home:
						{
							break;
						}
						// In perspective, Up and Down dolly the orbit camera by 1 or 5 units, and
						// no projection update is needed.
						case Keys.Up:
						{
							if (e.Shift == false) { fSpeed = -1; }
							else { fSpeed = -5; }
							m_cGLCameraOrbit.Dolly(fSpeed);
							this.Refresh();
							e.Handled = true;
							break;
						}
						case Keys.Down:
						{
							if (e.Shift == false) { fSpeed = 1; }
							else { fSpeed = 5; }
							m_cGLCameraOrbit.Dolly(fSpeed);
							this.Refresh();
							e.Handled = true;
							break;
						}
						// Left and Right orbit around one axis by 0.01 or 0.05. Page Up and Page
						// Down orbit around the other axis by 0.005 or 0.025.
						case Keys.Left:
						{
							if (e.Shift == false) { fSpeed = -0.01f; }
							else { fSpeed = -0.050f; }
							m_cGLCameraOrbit.Orbit(0, fSpeed);
							this.Refresh();
							e.Handled = true;
							break;
						}
						case Keys.Right:
						{
							if (e.Shift == false) { fSpeed = 0.01f; }
							else { fSpeed = 0.050f; }
							m_cGLCameraOrbit.Orbit(0, fSpeed);
							this.Refresh();
							e.Handled = true;
							break;
						}
						case Keys.PageUp:
						{
							if (e.Shift == false) { fSpeed = -0.005f; }
							else { fSpeed = -0.025f; }
							m_cGLCameraOrbit.Orbit(fSpeed, 0);
							this.Refresh();
							e.Handled = true;
							break;
						}
						case Keys.PageDown:
						{
							if (e.Shift == false) { fSpeed = +0.005f; }
							else { fSpeed = +0.025f; }
							m_cGLCameraOrbit.Orbit(fSpeed, 0);
							this.Refresh();
							e.Handled = true;
							break;
						}
					}
					break;
				}
			}
		}

		/// <summary>
		/// Re-extracts the crop window from the source into the original map, refreshes its
		/// properties, mirrors it into the modified map in OriginalAndModified mode, and then
		/// rebuilds and uploads the mesh.
		/// </summary>
		private void NumPadReCrop()
		{
			if (m_ePreviewType != EPreviewType.Crop) { return; }
			// When the source already fits inside the preview on both sides there is no window to
			// move, so nothing is copied.
			if ((m_iDatamapSourceWidth <= m_iPreviewWidth) && (m_iDatamapSourceLength <= m_iPreviewLength)) { return; }

			m_cDatamapOriginal.Allocate(m_iPreviewWidth, m_iPreviewLength);
			m_cDatamapSource.CopyRegion(m_iPreviewTypeCropLeft, m_iPreviewTypeCropTop, m_iPreviewWidth, m_iPreviewLength, 0, 0, m_cDatamapOriginal);
			m_cDatamapOriginal.CalculateProperties();
			if (m_ePanelMode == EPanelMode.OriginalAndModified)
			{
				CopyDatamapOriginalToModified();
			}
			RenderPreviewData();
			Refresh3D();
		}

		/// <summary>
		/// Takes focus on click so the key shortcuts work. Records which buttons are down for
		/// OnMouseMove and stores the position that the next move is measured from.
		/// </summary>
		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			if (this.Focused == false) { this.Focus(); }
			switch (e.Button)
			{
				case MouseButtons.Left:
				{
					m_nMouseDownLeft = true;
					break;
				}
				case MouseButtons.Right:
				{
					m_nMouseDownRight = true;
					m_cLights.DirectionalLight.Gizmo.IsVisible = true;
					this.Refresh();
					break;
				}
				// The middle button toggles wheel speed between 1x (multiplier 0.01) and 4x
				// (multiplier 0.04) and reports the new integer speed.
				case MouseButtons.Middle:
				{
					if (m_iMouseWheelSpeed != MOUSE_WHEEL_SPEED_1X)
					{
						m_iMouseWheelSpeed = MOUSE_WHEEL_SPEED_1X;
						m_fMouseWheelSpeed = MOUSE_WHEEL_SPEED_1X_MUL;
					}
					else
					{
						m_iMouseWheelSpeed = MOUSE_WHEEL_SPEED_4X;
						m_fMouseWheelSpeed = MOUSE_WHEEL_SPEED_4X_MUL;
					}
					OnMouseWheelSpeedChanged(m_iMouseWheelSpeed);
					break;
				}
				case MouseButtons.XButton1:  break;
				case MouseButtons.XButton2:  break;
				case MouseButtons.None:      break;
			}
			m_iMouseXCoordinate = e.X;
			m_iMouseYCoordinate = e.Y;
		}

		/// <summary>
		/// Uses the delta from the last stored position. Left drag moves the current camera and
		/// right drag orbits the light. Both can apply during the same move.
		/// </summary>
		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);

			float fTranslateX = e.X - m_iMouseXCoordinate;
			float fTranslateY = e.Y - m_iMouseYCoordinate;
			// The stored position is updated only when the mouse actually moved, so a zero move
			// leaves it unchanged.
			if ((fTranslateX != 0) || (fTranslateY != 0))
			{
				if (m_nMouseDownLeft == true)
				{
					float fX;
					float fY;
					switch (m_eCurrentViewMode)
					{
						case EViewMode.Top:
						{
							// Orthographic pan: a 10-pixel drag with a speed scalar of 1 gives 10
							// * 1 * 0.01 = 0.1 units. Top negates both axes, while Front keeps the
							// vertical sign.
							fX = fTranslateX * Viewport.MouseSpeedScalar * MOUSE_WHEEL_SPEED_1X_MUL;
							fY = fTranslateY * Viewport.MouseSpeedScalar * MOUSE_WHEEL_SPEED_1X_MUL;
							m_cGLCameraOrthoTop.TruckPedestal(-fX, -fY);
							this.Refresh();
							break;
						}
						case EViewMode.Front:
						{
							fX = fTranslateX * Viewport.MouseSpeedScalar * MOUSE_WHEEL_SPEED_1X_MUL;
							fY = fTranslateY * Viewport.MouseSpeedScalar * MOUSE_WHEEL_SPEED_1X_MUL;
							m_cGLCameraOrthoFront.TruckPedestal(-fX, fY);
							this.Refresh();
							break;
						}
						case EViewMode.Perspective:
						{
							// Perspective orbit scales the drag by 0.001, so a 10-pixel drag with
							// scalar 1 orbits by 0.01. Vertical motion feeds the first orbit
							// argument and horizontal motion the second.
							fX = fTranslateX * Viewport.MouseSpeedScalar;
							fY = fTranslateY * Viewport.MouseSpeedScalar;
							fX *= 0.001f;
							fY *= 0.001f;
							m_cGLCameraOrbit.Orbit(-fY, -fX);
							this.Refresh();
							break;
						}
					}
				}
				// Light orbit uses the same 0.001 scaling as the perspective camera, but without
				// negation.
				if (m_nMouseDownRight == true)
				{
					float fX = fTranslateX * Viewport.MouseSpeedScalar;
					float fY = fTranslateY * Viewport.MouseSpeedScalar;
					fX *= 0.001f;
					fY *= 0.001f;
					m_cLights.DirectionalLight.OrbitLight(fY, fX);
					this.Refresh();
				}

				m_iMouseXCoordinate = e.X;
				m_iMouseYCoordinate = e.Y;
			}
		}

		/// <summary>
		/// Releasing the right button also hides the light gizmo and repaints so it disappears.
		/// </summary>
		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			if (e.Button == MouseButtons.Left)
			{
				m_nMouseDownLeft = false;
			}
			if (e.Button == MouseButtons.Right)
			{
				m_nMouseDownRight = false;
				m_cLights.DirectionalLight.Gizmo.IsVisible = false;
				this.Refresh();
			}
		}

		/// <summary>
		/// Wheel delta is scaled by the viewport setting and the current speed multiplier. For
		/// example, 120 * 1 * 0.01 = 1.2, which dollies the perspective camera by -1.2 or an
		/// orthographic camera by -0.0012, followed by a projection update.
		/// </summary>
		protected override void OnMouseWheel(MouseEventArgs e)
		{
			base.OnMouseWheel(e);

			float fSpeed;

			switch (m_eCurrentViewMode)
			{
				case EViewMode.Top:
				{
					fSpeed = e.Delta;
					fSpeed *= Viewport.MouseWheelSpeedScalar;
					fSpeed *= m_fMouseWheelSpeed;
					m_cGLCameraOrthoTop.Dolly(-fSpeed * 0.001f);
					GLSetProjection();
					this.Refresh();
					break;
				}
				case EViewMode.Front:
				{
					fSpeed = e.Delta;
					fSpeed *= Viewport.MouseWheelSpeedScalar;
					fSpeed *= m_fMouseWheelSpeed;
					m_cGLCameraOrthoFront.Dolly(-fSpeed * 0.001f);
					GLSetProjection();
					this.Refresh();
					break;
				}
				case EViewMode.Perspective:
				{
					fSpeed = e.Delta;
					fSpeed *= Viewport.MouseWheelSpeedScalar;
					fSpeed *= m_fMouseWheelSpeed;
					m_cGLCameraOrbit.Dolly(-fSpeed);
					this.Refresh();
					break;
				}
			}
		}

		/// <summary>
		/// Does nothing for a zero-sized or hidden panel. It clears to BackColor while the panel is
		/// invalid and draws a red or yellow error text when the context or the scene failed.
		/// Otherwise it renders through OpenGL and swaps buffers.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);

			if (this.Width == 0)    { return; }
			if (this.Height == 0)   { return; }
			if (this.Visible == false) { return; }
			if (m_nIsValid == false)
			{
				e.Graphics.Clear(this.BackColor);
				return;
			}

			if (m_nGLRCValid == false)
			{
				e.Graphics.Clear(this.BackColor);
				e.Graphics.DrawString(Resources.z_Error_OpenGLControlInitializeError, this.Font, System.Drawing.Brushes.Red, 20, 20);
				return;
			}

			if (m_n3DSceneValid == false)
			{
				e.Graphics.Clear(this.BackColor);
				e.Graphics.DrawString(Resources.z_Error_OpenGLControlInitializeError, this.Font, System.Drawing.Brushes.Yellow, 20, 20);
				return;
			}

			// The stopwatch is started and reset around each render, so it measures only this
			// frame's draw calls.
			m_swStopwatch.Start();
			RenderScene();
			m_swStopwatch.Stop();

			// A render under 1 ms is clamped to 1 to avoid dividing by zero, giving 1000 fps. For
			// example, 8 ms gives 1000 / 8 = 125.
			m_iOpenGLRenderFPS = (int) m_swStopwatch.ElapsedMilliseconds;
			if (m_iOpenGLRenderFPS == 0) { m_iOpenGLRenderFPS = 1; }
			m_iOpenGLRenderFPS = (int) (1000.0 / m_iOpenGLRenderFPS);
			m_swStopwatch.Reset();

			// The scene is drawn to the back buffer, and swapping after rendering shows it.
			GDI32_SwapBuffers(m_hPanelDC);
		}

		protected override void OnPaintBackground(PaintEventArgs pevent)
		{
			// Do not call base.OnPaintBackground(), because we are going to draw over it.
		}

		/// <summary>
		/// Managed cleanup runs only when disposing is true, and the base Panel is disposed last.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing == true)
			{
				DisposeCore();
			}
			if (disposing && (components is not null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// Builds the F1 help overlay: a shadow label offset 2 pixels behind an info-colored label.
		/// The view-mode lines appear only for supported views, so the support flags must be set
		/// before Initialize.
		/// </summary>
		private void HelpPopupInitialize()
		{
			m_labelHelpPopupShadow.AutoSize = false;
			m_labelHelpPopupShadow.BackColor = Colorx.Darken(Settings.Colors.InterfaceColors.GetColor(InterfaceColors.Viewport.Background), 10);
			m_labelHelpPopupShadow.BorderStyle = BorderStyle.None;
			m_labelHelpPopupShadow.Location = new Point(18, 18);
			m_labelHelpPopupShadow.Parent = this;
			m_labelHelpPopupShadow.Visible = false;

			m_labelHelpPopup.AutoSize = false;
			m_labelHelpPopup.BackColor = SystemColors.Info;
			m_labelHelpPopup.BorderStyle = BorderStyle.FixedSingle;
			m_labelHelpPopup.Padding = new Padding(8);
			m_labelHelpPopup.Font = new System.Drawing.Font("Lucida Console", 8);
			m_labelHelpPopup.ForeColor = SystemColors.ControlText;
			m_labelHelpPopup.Location = new Point(LIGHTGIZMO_ARROW, LIGHTGIZMO_ARROW);
			m_labelHelpPopup.Parent = this;
			m_labelHelpPopup.Visible = false;

			// Child index 0 is topmost, so the help label draws above its shadow.
			this.Controls.SetChildIndex(m_labelHelpPopup, 0);
			this.Controls.SetChildIndex(m_labelHelpPopupShadow, 1);

			StringBuilder cStringBuilder = new StringBuilder();
			if (DoSupportViewModeTop == true)         { cStringBuilder.AppendLine("[T] = Top view"); }
			if (DoSupportViewModeFront == true)       { cStringBuilder.AppendLine("[F] = Front view"); }
			if (DoSupportViewModePerspective == true) { cStringBuilder.AppendLine("[P] = Perspective view"); }
			cStringBuilder.AppendLine();
			cStringBuilder.AppendLine("[C]        = Colorset cycle forward");
			cStringBuilder.AppendLine("[shift][C] = Colorset cycle backward");
			cStringBuilder.AppendLine("[R]        = Colorset AutoRange toggle");
			cStringBuilder.AppendLine();
			cStringBuilder.AppendLine("[A] = Axis icon toggle");
			cStringBuilder.AppendLine("[G] = Grid toggle");
			cStringBuilder.AppendLine("[L] = reset Lights");
			cStringBuilder.AppendLine("[W] = Water plane toggle");
			cStringBuilder.AppendLine();
			cStringBuilder.AppendLine("[←]         = Camera truck left    / orbit left");
			cStringBuilder.AppendLine("[→]         = Camera truck right   / orbit right");
			cStringBuilder.AppendLine("[↑]         = Camera pedestal up   / dolly in");
			cStringBuilder.AppendLine("[↓]         = Camera pedestal down / dolly out");
			cStringBuilder.AppendLine("[PgUp]      = Camera dolly in      / pitch up");
			cStringBuilder.AppendLine("[PgDn]      = Camera dolly out     / pitch down");
			cStringBuilder.AppendLine("[shift]+... = Camera action fast speed");
			cStringBuilder.AppendLine("[Home]      = reset Camera");
			cStringBuilder.AppendLine();
			cStringBuilder.AppendLine("[+]   = Water plane up");
			cStringBuilder.AppendLine("[-]   = Water plane down");
			cStringBuilder.AppendLine("[S]   = Water plane sea level");
			cStringBuilder.AppendLine("[End] = reset Water plane");
			cStringBuilder.AppendLine();
			cStringBuilder.AppendLine("[mouse left] = Camera movement");
			cStringBuilder.AppendLine("[mouse wheel] = Camera dolly");
			cStringBuilder.AppendLine("[mouse middle] = mouse wheel speed");
			cStringBuilder.AppendLine("[mouse right] = Light movement");
			m_labelHelpPopup.Text = cStringBuilder.ToString();
			// AutoSize is turned on only after the text is set, so the label sizes itself to the
			// full text. The shadow then copies that size.
			m_labelHelpPopup.AutoSize = true;
			m_labelHelpPopupShadow.Size = new Size(m_labelHelpPopup.Width, m_labelHelpPopup.Height);
		}

		/// <summary>
		/// Shows or hides the label and shadow together.
		/// </summary>
		private void HelpPopupToggle()
		{
			if (m_labelHelpPopup.Visible == false)
			{
				m_labelHelpPopupShadow.Visible = true;
				m_labelHelpPopup.Visible = true;
			}
			else
			{
				m_labelHelpPopup.Visible = false;
				m_labelHelpPopupShadow.Visible = false;
			}
		}

		/// <summary>
		/// Loads a texture only when material texturing is supported. Only the Texture material
		/// type binds a bitmap, and the other types return after a new, unbound texture name has
		/// been generated.
		/// </summary>
		private void LoadTexture()
		{
			if (m_nDoSupportMaterialTexture == false) { return; }

			Bitmap cBitmap = null;

			OpenGL.Texture.DeleteTextureList(1, ref m_iaTextureList);
			OpenGL32_glGenTextures(1, m_iaTextureList);

			switch (Common.MaterialType)
			{
				case Common.EMaterialType.Grayscale:   { return; }
				case Common.EMaterialType.Colorset:    { return; }
				case Common.EMaterialType.Layer:       { return; }
				case Common.EMaterialType.Colormap:    { return; }
				case Common.EMaterialType.Texture:
				{
					// Falls back to the built-in default texture image when no file is set or when
					// loading the file yields no bitmap.
					if (string.IsNullOrEmpty(Common.TextureDiffuseFilespec) == true)
					{
						cBitmap = new Bitmap((Image) Resources.imgTextureDefault);
					}
					else
					{
						GDIImage.Bitmapx.LoadBitmapAs32bpp(Common.TextureDiffuseFilespec, ref cBitmap);
						if (cBitmap is null)
						{
							cBitmap = new Bitmap((Image) Resources.imgTextureDefault);
						}
					}
					break;
				}
				case Common.EMaterialType.AutoMaterial:{ return; }
				default:                                { return; }
			}
			// The bitmap is bound to the texture name and then disposed.
			OpenGL.Texture.Bind(cBitmap, m_iaTextureList[0], true, GL_CLAMP_TO_EDGE);
			cBitmap.Dispose();
		}

		/// <summary>
		/// Every view-mode change goes through here so the cursor and projection always match the
		/// current mode.
		/// </summary>
		private void SetViewModeProperties(EViewMode eViewMode)
		{
			m_eCurrentViewMode = eViewMode;
			this.Cursor = Cursors.Cross;
			GLSetProjection();
		}

		/// <summary>
		/// Returns the support flag for a known mode and false for any other value.
		/// </summary>
		private bool ValidateViewMode(PreviewOpenGLPanel.EViewMode eViewMode)
		{
			switch (eViewMode)
			{
				case EViewMode.Top:         { return m_nDoSupportViewModeTop; }
				case EViewMode.Front:       { return m_nDoSupportViewModeFront; }
				case EViewMode.Perspective: { return m_nDoSupportViewModePerspective; }
			}
			return false;
		}

		/// <summary>
		/// Runs once with the context current. It sets the fixed GL state, creates the overlay
		/// geometry, allocates the mesh arrays and fills the index array, sets camera defaults and
		/// the projection, then sets lighting, and finally marks the scene valid.
		/// </summary>
		private void GLSetupRC()
		{
			OpenGL.Core.ClearColor(Settings.Colors.InterfaceColors.GetColor(InterfaceColors.Viewport.Background));
			OpenGL32_glEnable(GL_CULL_FACE);
			OpenGL32_glEnable(GL_DEPTH_TEST);
			OpenGL32_glFrontFace(GL_CCW);
			OpenGL32_glHint(GL_PERSPECTIVE_CORRECTION_HINT, GL_NICEST);
			OpenGL32_glPolygonMode(GL_FRONT_AND_BACK, GL_FILL);
			OpenGL32_glShadeModel(GL_SMOOTH);
			OpenGL32_glBlendFunc(GL_SRC_ALPHA, GL_ONE_MINUS_SRC_ALPHA);

			// Color and vertex arrays are enabled here once. RenderScene additionally enables the
			// normal and texture-coordinate arrays around the mesh draw.
			OpenGL32_glEnableClientState(GL_COLOR_ARRAY);
			OpenGL32_glEnableClientState(GL_VERTEX_ARRAY);

			m_cAxisTripod.Create(AXIS_ICON_SIZE);
			m_cSimpleGrid.Create(GRID_EXTENTS, GRID_SPACING);
			m_cLights.DirectionalLight.Gizmo.Create(LIGHTGIZMO_ARROW, LIGHTGIZMO_CUBE, LIGHTGIZMO_LENGTH);
			m_cSimpleWater.Create(WATER_EXTENTS);

			// When allocation fails, the mesh counts are zero, so later fills, uploads and draws
			// skip the mesh while the overlays still render.
			if (this.GLAllocateMeshArrays() == true)
			{
				this.GLFillMeshIndexArray();
			}

			m_cGLCameraOrthoTop.Default(384);
			m_cGLCameraOrthoFront.Default(512);
			m_cGLCameraOrbit.Default(SCENE_SIZE);
			m_cGLCameraOrbit.TargetDistance = Math3D.Math.GetPerspectiveExtent(SCENE_WIDTH, Scene.PerspectiveViewFOV);

			GLSetProjection();

			m_cLights.SetLightingModel();

			// Colors must be set after a mode!
			m_cLights.AmbientLight.LightColor = Scene.Lights.AmbientLight.LightColor;
			m_cLights.DirectionalLight.LightDiffuseColor = Scene.Lights.DirectionalLight.LightDiffuseColor;

			// Setting this flag last means IsValid ends up true only if the whole setup above ran.
			m_n3DSceneValid = true;
		}

		/// <summary>
		/// Tears down in reverse: overlay geometry, buffer objects and arrays first, then the
		/// render context. The mesh counts and validity flags are cleared so nothing later tries to
		/// draw.
		/// </summary>
		private void GLRelease()
		{
			// The lists and buffers below are this panel's; another window's context may be current.
			if (m_nGLRCValid) { OpenGL32_wglMakeCurrent(m_hPanelDC, m_hglRC); }
			m_cAxisTripod.Dispose();
			m_cSimpleGrid.Dispose();
			m_cLights.DirectionalLight.Gizmo.Dispose();
			m_cSimpleWater.Dispose();

			// Buffer names are deleted only in VBO mode and when they were generated, and the
			// array reference is cleared either way.
			if (Systemx.IsMeshBufferModeVBO() == true)
			{
				if (m_uiaVBOBufferObjects is not null)
				{
					OpenGL32_glDeleteBuffers(VBO_COUNT, m_uiaVBOBufferObjects);
				}
				m_uiaVBOBufferObjects = null;
			}

			m_iaMeshIndex = null;
			m_eaVertexAttributes = null;

			m_iMeshIndexCount = 0;
			m_iMeshVertexCount = 0;
			m_iMeshTriangleCount = 0;

			m_n3DSceneValid = false;

			OpenGL.Core.DeleteRenderContext(this.Handle, ref m_hPanelDC, ref m_hglRC);
			m_hPanelDC = IntPtr.Zero;
			m_hglRC = IntPtr.Zero;
			m_nGLRCValid = false;
		}

		/// <summary>
		/// Sizes the mesh from the preview. For a 3x2 preview that gives 6 vertices, 2*1*2 = 4
		/// triangles and 12 indices, and for 512x512 it gives 262144 vertices and 1566726 indices.
		/// A zero side yields no mesh.
		/// </summary>
		private bool GLAllocateMeshArrays()
		{
			int iWidth  = m_iPreviewWidth;
			int iLength = m_iPreviewLength;
			if ((iWidth == 0) || (iLength == 0))
			{
				m_iMeshIndexCount    = 0;
				m_iMeshVertexCount   = 0;
				m_iMeshTriangleCount = 0;
				return false;
			}

			m_iMeshVertexCount   = iWidth * iLength;
			m_iMeshTriangleCount = (iWidth - 1) * (iLength - 1) * 2;
			m_iMeshIndexCount    = m_iMeshTriangleCount * 3;

			// If either array cannot be allocated, everything is reset to an empty mesh so no
			// caller indexes into a partial allocation.
			try
			{
				m_iaMeshIndex        = new int[m_iMeshIndexCount];
				m_eaVertexAttributes = new VertexAttributeVNTC[m_iMeshVertexCount];
			}
			catch
			{
				m_iaMeshIndex        = null;
				m_eaVertexAttributes = null;
				m_iMeshIndexCount    = 0;
				m_iMeshVertexCount   = 0;
				m_iMeshTriangleCount = 0;
				return false;
			}

			// Buffer names are generated here, but the data is uploaded later: indices in
			// GLFillMeshIndexArray and vertices in Refresh3D.
			if (Systemx.IsMeshBufferModeVBO() == true)
			{
				m_uiaVBOBufferObjects = new uint[VBO_COUNT];
				OpenGL32_glGenBuffers(VBO_COUNT, m_uiaVBOBufferObjects);
			}

			return true;
		}

		/// <summary>
		/// Splits each grid cell into two triangles. For a 3-wide grid, the cell at (0,0) uses
		/// vertices a=0, b=3, c=1 and d=4, giving triangles (0,3,1) and (1,3,4). The indices never
		/// change after this, so they are uploaded once as static data.
		/// </summary>
		private bool GLFillMeshIndexArray()
		{
			if (m_iMeshIndexCount == 0) { return false; }

			int iX, iY, iWidth, iLength, iI;

			iI      = 0;
			iWidth  = m_iPreviewWidth;
			iLength = m_iPreviewLength;
			for (iY = 0; iY < (iLength - 1); iY++)
			{
				for (iX = 0; iX < (iWidth - 1); iX++)
				{
					// a is the cell's top-left vertex, b the one below it, c the one to its right,
					// and d the diagonal, all as row * width + column.
					int iUVNCaIndex    = (iY * iWidth) + iX;
					int iUVNCbIndex    = ((iY + 1) * iWidth) + iX;
					int iUVNCcIndex    = (iY * iWidth) + (iX + 1);
					int iUVNCdIndex    = ((iY + 1) * iWidth) + (iX + 1);

					// Draw them in the appropriate order so that they are "right-side out"
					// for GL_CULL_FACE and GL_BACK and GL_CCW.
					m_iaMeshIndex[iI++] = iUVNCaIndex;
					m_iaMeshIndex[iI++] = iUVNCbIndex;
					m_iaMeshIndex[iI++] = iUVNCcIndex;

					m_iaMeshIndex[iI++] = iUVNCcIndex;
					m_iaMeshIndex[iI++] = iUVNCbIndex;
					m_iaMeshIndex[iI++] = iUVNCdIndex;
				}
			}

			// The indices are copied into buffer slot 0 with a static-draw hint, because only the
			// vertex data changes later.
			if (Systemx.IsMeshBufferModeVBO() == true)
			{
				// Set the current buffer object and update its data contents.
				OpenGL32_glBindBuffer(GL_ELEMENT_ARRAY_BUFFER, m_uiaVBOBufferObjects[VBO_INDEX]);
				OpenGL32_glBufferData(GL_ELEMENT_ARRAY_BUFFER, m_iMeshIndexCount * Marshal.SizeOf(m_iaMeshIndex[0]), m_iaMeshIndex, GL_STATIC_DRAW);
			}

			return true;
		}

		/// <summary>
		/// Fills every vertex record from the selected preview map: position from grid position and
		/// height, color from the colorset, texture coordinates from grid position, a red border in
		/// crop mode, and normals from one triangle per cell.
		/// </summary>
		private bool GLFillMeshColorNormalVertexArray()
		{
			if (m_iMeshVertexCount == 0) { return false; }

			int   iX, iY, iWidth, iLength, iUVCIndex, iV, iC;
			float fValue, fX, fY, fZ, fLow, fScalar, fTexCoordStep, fWidthHalf, fLengthHalf, fSpacingH, fScaleH;

			// Modified is used for any view source other than Original.
			Datamap cMap;
			if (m_eViewSource == EViewSource.Original)
			{
				cMap = m_cDatamapOriginal;
			}
			else // EViewSource.Modified:
			{
				cMap = m_cDatamapModified;
			}

			float fCameraSize;
			iWidth  = m_iPreviewWidth;
			iLength = m_iPreviewLength;
			// Horizontal spacing scales the longer side to 256 units. For example, a 512-wide
			// preview gives 512/512/2 = 0.5, so x spans -128 to 127.5.
			if (m_iPreviewWidth >= m_iPreviewLength) { fCameraSize = 512.0f / m_iPreviewWidth / 2; }
			else                                     { fCameraSize = 512.0f / m_iPreviewLength / 2; }

			// The vertical factor depends on the source size: Crop uses 512 over the smaller
			// source side capped at 512, while Resample uses 512 over the source side matching the
			// longer preview side. For example, a 2048-wide resampled source gives 0.25, which is
			// then multiplied by the terrain spacing ratio and halved.
			if (m_ePreviewType == EPreviewType.Crop)
			{
				if (m_iDatamapSourceWidth <= m_iDatamapSourceLength) { fZ = m_iDatamapSourceWidth; }
				else                                                 { fZ = m_iDatamapSourceLength; }
				if (fZ > 512)                                        { fZ = 512; }
				fZ = 512 / fZ;
				fSpacingH = TerrainProperties.SpacingH / TerrainProperties.SpacingX * fZ / 2;
			}
			else // EPreviewType.Resample:
			{
				if (m_iPreviewWidth >= m_iPreviewLength) { fZ = m_iDatamapSourceWidth; }
				else                                     { fZ = m_iDatamapSourceLength; }
				fZ = 512 / fZ;
				fSpacingH = TerrainProperties.SpacingH / TerrainProperties.SpacingX * fZ / 2;
			}

			// The percentage height scale from the terrain properties becomes a plain multiplier,
			// so 100 means 1.
			fScaleH = TerrainProperties.ScaleH / 100.0f;
			fWidthHalf = iWidth / 2;
			fLengthHalf = iLength / 2;
			fScalar = cMap.AutorangeColorsetScalar;
			fLow = cMap.Low;
			// Texture coordinates step by 1/512 per vertex. A 512-wide preview therefore covers U
			// from 0 to 511/512, and a smaller preview uses only part of the texture.
			fTexCoordStep = 1.0f / 512;
			iV = 0;
			iC = 0;

			for (iY = 0; iY < iLength; iY++)
			{
				for (iX = 0; iX < iWidth; iX++)
				{
					// Vertex.
					fValue = cMap.Array[iY][iX];
					// Heights are centered on 50, so the fill value of 50 maps to y = 0. The grid
					// row becomes z, and the scaled height becomes y.
					fZ = fValue - 50;
					fZ *= fScaleH;
					fX = (iX - fWidthHalf) * fCameraSize;
					fY = fZ * fSpacingH;
					fZ = (iY - fLengthHalf) * fCameraSize;

					m_eaVertexAttributes[iV].fVertexX = fX;
					m_eaVertexAttributes[iV].fVertexY = fY;
					m_eaVertexAttributes[iV].fVertexZ = fZ;
					iV++;

					// Colorset color.
					uint  uiColor;
					// Non-grayscale colorsets without auto-range color by the raw value.
					// Grayscale, or any colorset with auto-range, maps the value through the map's
					// low value and autorange scalar.
					if ((m_cColorset.Name != Colorset.EName.Grayscale) && (m_cColorset.IsAutoRange == false))
					{
						uiColor = m_cColorset.ColorABGR(fValue);
					}
					else
					{
						uiColor = m_cColorset.ColorABGR(fValue, fLow, fScalar);
					}
					m_eaVertexAttributes[iC].uiColorABGR = uiColor;
					iC++;

					// Texture coordinate.
					// For this objective: X & Y axis = U & V.
					iUVCIndex = (iY * iWidth) + iX;
					m_eaVertexAttributes[iUVCIndex].fTexCoordU = (iX * fTexCoordStep);
					m_eaVertexAttributes[iUVCIndex].fTexCoordV = (iY * fTexCoordStep);
				}
			}

			// In crop mode, the colors of the first and last rows and columns are overwritten with
			// the fixed border color after the colorset pass.
			if (m_ePreviewType == EPreviewType.Crop)
			{
				// Outline the border of the mesh in 'red'.
				const uint MESHBORDER_COLOR_ABGR = 0xFF0000FF;
				iY = (iLength - 1);
				for (iX = 0; iX < iWidth; iX++)
				{
					m_eaVertexAttributes[iX].uiColorABGR           = MESHBORDER_COLOR_ABGR;
					m_eaVertexAttributes[(iY * iWidth) + iX].uiColorABGR = MESHBORDER_COLOR_ABGR;
				}
				iX = (iWidth - 1);
				for (iY = 0; iY < iLength; iY++)
				{
					m_eaVertexAttributes[(iY * iWidth) + 0].uiColorABGR  = MESHBORDER_COLOR_ABGR;
					m_eaVertexAttributes[(iY * iWidth) + iX].uiColorABGR = MESHBORDER_COLOR_ABGR;
				}
			}

			// Calculate the normals for each triangle.
			float fTriangleNormalX, fTriangleNormalY, fTriangleNormalZ;
			fTriangleNormalX = 0;
			fTriangleNormalY = 0;
			fTriangleNormalZ = 0;
			// Each vertex gets the normal of the first triangle (a, b, c) of the cell it starts.
			// The last column and last row, which start no cell, copy the normal of the cell next
			// to them, and the bottom-right corner copies the last cell's normal.
			for (iY = 0; iY < (iLength - 1); iY++)
			{
				for (iX = 0; iX < (iWidth - 1); iX++)
				{
					int iUVCaIndex    = (iY * iWidth) + iX;
					int iUVCbIndex    = ((iY + 1) * iWidth) + iX;
					int iUVCcIndex    = (iY * iWidth) + (iX + 1);

					float fVertexAX = m_eaVertexAttributes[iUVCaIndex].fVertexX;
					float fVertexAY = m_eaVertexAttributes[iUVCaIndex].fVertexY;
					float fVertexAZ = m_eaVertexAttributes[iUVCaIndex].fVertexZ;

					float fVertexBX = m_eaVertexAttributes[iUVCbIndex].fVertexX;
					float fVertexBY = m_eaVertexAttributes[iUVCbIndex].fVertexY;
					float fVertexBZ = m_eaVertexAttributes[iUVCbIndex].fVertexZ;

					float fVertexCX = m_eaVertexAttributes[iUVCcIndex].fVertexX;
					float fVertexCY = m_eaVertexAttributes[iUVCcIndex].fVertexY;
					float fVertexCZ = m_eaVertexAttributes[iUVCcIndex].fVertexZ;

					VectorMath.VectorNormal(fVertexAX, fVertexAY, fVertexAZ, fVertexBX, fVertexBY, fVertexBZ, fVertexCX, fVertexCY, fVertexCZ,
						ref fTriangleNormalX,
						ref fTriangleNormalY,
						ref fTriangleNormalZ);

					m_eaVertexAttributes[iUVCaIndex].fNormalX = fTriangleNormalX;
					m_eaVertexAttributes[iUVCaIndex].fNormalY = fTriangleNormalY;
					m_eaVertexAttributes[iUVCaIndex].fNormalZ = fTriangleNormalZ;
					if (iX == (iWidth - 2))
					{
						m_eaVertexAttributes[iUVCcIndex].fNormalX = fTriangleNormalX;
						m_eaVertexAttributes[iUVCcIndex].fNormalY = fTriangleNormalY;
						m_eaVertexAttributes[iUVCcIndex].fNormalZ = fTriangleNormalZ;
					}
					if (iY == (iLength - 2))
					{
						m_eaVertexAttributes[iUVCbIndex].fNormalX = fTriangleNormalX;
						m_eaVertexAttributes[iUVCbIndex].fNormalY = fTriangleNormalY;
						m_eaVertexAttributes[iUVCbIndex].fNormalZ = fTriangleNormalZ;
						if (iX == (iWidth - 2))
						{
							m_eaVertexAttributes[iUVCbIndex + 1].fNormalX = fTriangleNormalX;
							m_eaVertexAttributes[iUVCbIndex + 1].fNormalY = fTriangleNormalY;
							m_eaVertexAttributes[iUVCbIndex + 1].fNormalZ = fTriangleNormalZ;
						}
					}
				}
			}

			return true;
		}

		/// <summary>
		/// Resets only the camera of the current view, with the same arguments GLSetupRC uses.
		/// </summary>
		private void GLSetCameraDefault()
		{
			switch (m_eCurrentViewMode)
			{
				case EViewMode.Top:
				{
					m_cGLCameraOrthoTop.Default(384);
					break;
				}
				case EViewMode.Front:
				{
					m_cGLCameraOrthoFront.Default(512);
					break;
				}
				case EViewMode.Perspective:
				{
					m_cGLCameraOrbit.Default(SCENE_SIZE);
					m_cGLCameraOrbit.TargetDistance = Math3D.Math.GetPerspectiveExtent(SCENE_WIDTH, Scene.PerspectiveViewFOV);
					break;
				}
			}
		}

		/// <summary>
		/// Sets the viewport to the client area and loads the projection for the current view. The
		/// orthographic views size the 320-unit volume by the dolly multiplier and keep the short
		/// window side at that size, and the perspective view uses the scene's field of view.
		/// </summary>
		private void GLSetProjection()
		{
			double fAspectRatio, fSize;
			int iWidth  = this.ClientSize.Width;
			int iHeight = this.ClientSize.Height;
			// A zero height would make the aspect ratio divide by zero, so it is raised to 1.
			if (iHeight == 0) { iHeight = 1; }

			switch (m_eCurrentViewMode)
			{
				case EViewMode.Top:
				{
					fSize = m_cGLCameraOrthoTop.DollyMultiplier;
					OpenGL32_glViewport(0, 0, iWidth, iHeight);
					OpenGL32_glMatrixMode(GL_PROJECTION);
					OpenGL32_glLoadIdentity();
					fAspectRatio = (double) iWidth / (double) iHeight;
					// A tall window keeps x at -160 to 160 and shrinks y by the aspect ratio. A
					// wide window, for example 800x400 with aspect 2, widens x to -320 to 320 and
					// keeps y at -160 to 160, both times the dolly multiplier.
					if (iWidth <= iHeight)
					{
						OpenGL32_glOrtho(ORTHO_VOLUME_MIN * fSize, ORTHO_VOLUME_MAX * fSize, (ORTHO_VOLUME_MIN * fSize) / fAspectRatio, (ORTHO_VOLUME_MAX * fSize) / fAspectRatio, ORTHO_NEAR_PLANE, ORTHO_FAR_PLANE);
					}
					else
					{
						OpenGL32_glOrtho((ORTHO_VOLUME_MIN * fSize) * fAspectRatio, (ORTHO_VOLUME_MAX * fSize) * fAspectRatio, ORTHO_VOLUME_MIN * fSize, ORTHO_VOLUME_MAX * fSize, ORTHO_NEAR_PLANE, ORTHO_FAR_PLANE);
					}
					break;
				}
				case EViewMode.Front:
				{
					fSize = m_cGLCameraOrthoFront.DollyMultiplier;
					OpenGL32_glViewport(0, 0, iWidth, iHeight);
					OpenGL32_glMatrixMode(GL_PROJECTION);
					OpenGL32_glLoadIdentity();
					fAspectRatio = (double) iWidth / (double) iHeight;
					if (iWidth <= iHeight)
					{
						OpenGL32_glOrtho(ORTHO_VOLUME_MIN * fSize, ORTHO_VOLUME_MAX * fSize, (ORTHO_VOLUME_MIN * fSize) / fAspectRatio, (ORTHO_VOLUME_MAX * fSize) / fAspectRatio, ORTHO_NEAR_PLANE, ORTHO_FAR_PLANE);
					}
					else
					{
						OpenGL32_glOrtho((ORTHO_VOLUME_MIN * fSize) * fAspectRatio, (ORTHO_VOLUME_MAX * fSize) * fAspectRatio, ORTHO_VOLUME_MIN * fSize, ORTHO_VOLUME_MAX * fSize, ORTHO_NEAR_PLANE, ORTHO_FAR_PLANE);
					}
					break;
				}
				// Only the perspective case switches back to the modelview matrix and clears it
				// after setting the projection.
				case EViewMode.Perspective:
				{
					OpenGL32_glViewport(0, 0, iWidth, iHeight);
					OpenGL32_glMatrixMode(GL_PROJECTION);
					OpenGL32_glLoadIdentity();
					OpenGL.Core.SetPerspective(Scene.PerspectiveViewFOV, (double) iWidth / (double) iHeight, PERSPECTIVE_NEAR_PLANE, PERSPECTIVE_FAR_PLANE);
					OpenGL32_glMatrixMode(GL_MODELVIEW);
					OpenGL32_glLoadIdentity();
					break;
				}
			}
		}

		/// <summary>
		/// Draws one frame into the back buffer: clear, camera transform, light position, grid,
		/// light gizmo while the right button is down, the mesh under the access lock, then the
		/// axis and water overlays. OnPaint swaps the buffers afterwards.
		/// </summary>
		private void RenderScene()
		{
			if ((m_nGLRCValid == false) || (m_n3DSceneValid == false)) { return; }

			OpenGL32_glClear(GL_COLOR_BUFFER_BIT | GL_DEPTH_BUFFER_BIT);

			// The camera transform is pushed here and popped at the end, so each frame starts
			// again from the same matrix.
			OpenGL32_glPushMatrix();
			switch (m_eCurrentViewMode)
			{
				case EViewMode.Top:         { m_cGLCameraOrthoTop.LookAt(); break; }
				case EViewMode.Front:       { m_cGLCameraOrthoFront.LookAt(); break; }
				case EViewMode.Perspective: { m_cGLCameraOrbit.LookAt(); break; }
			}

			// The light position.
			m_cLights.DirectionalLight.UpdateLightPosition();

			// The grid.
			m_cSimpleGrid.Render();

			// The light.
			if (m_nMouseDownRight == true) { m_cLights.DirectionalLight.RenderGizmo(); }

			// If a rebuild holds the lock, the mesh is skipped for this frame while the overlays
			// are still drawn.
			if (this.AccessLock() == true)
			{
				if (m_iMeshIndexCount != 0)
				{
					OpenGL32_glEnable(GL_LIGHTING);
					OpenGL32_glEnableClientState(GL_COLOR_ARRAY);
					OpenGL32_glEnableClientState(GL_NORMAL_ARRAY);
					OpenGL32_glEnableClientState(GL_TEXTURE_COORD_ARRAY);

					// Local and material texturing both bind the one texture name. The same
					// conditions are checked again after the draw to unbind it.
					if (m_nDoSupportLocalTexture == true)
					{
						OpenGL32_glEnable(GL_TEXTURE_2D);
						OpenGL32_glBindTexture(GL_TEXTURE_2D, m_iaTextureList[0]);
					}
					if ((m_nDoSupportMaterialTexture == true) && (Common.MaterialType == Common.EMaterialType.Texture))
					{
						OpenGL32_glEnable(GL_TEXTURE_2D);
						OpenGL32_glBindTexture(GL_TEXTURE_2D, m_iaTextureList[0]);
					}

					// Vertex-array mode hands OpenGL pointers into the managed array, so the array
					// is pinned for the draw to keep its address fixed, and the handle is freed in
					// finally.
					if (Settings.Systemx.MeshBufferMode == Systemx.EMeshBufferMode.VA)
					{
						GCHandle gcVertexAttributes = GCHandle.Alloc(m_eaVertexAttributes, GCHandleType.Pinned);
						try
						{
							nint hDataAddress = Marshal.UnsafeAddrOfPinnedArrayElement(m_eaVertexAttributes, 0);
							OpenGL32_glVertexPointerip(3, GL_FLOAT, Marshal.SizeOf(m_eaVertexAttributes[0]), hDataAddress);

							// Each attribute pointer advances by the byte size of the previous
							// field: 3 floats of position (12 bytes), 3 floats of normal (12),
							// then 2 floats of texture coordinates (8), reaching the four color
							// bytes at offset 32.
							hDataAddress += (3 * 4);
							OpenGL32_glNormalPointerip(GL_FLOAT, Marshal.SizeOf(m_eaVertexAttributes[0]), hDataAddress);

							hDataAddress += (3 * 4);
							OpenGL32_glTexCoordPointerip(2, GL_FLOAT, Marshal.SizeOf(m_eaVertexAttributes[0]), hDataAddress);

							hDataAddress += (2 * 4);
							OpenGL32_glColorPointerip(4, GL_UNSIGNED_BYTE, Marshal.SizeOf(m_eaVertexAttributes[0]), hDataAddress);

							OpenGL32_glDrawElementsi(GL_TRIANGLES, m_iMeshIndexCount, GL_UNSIGNED_INT, m_iaMeshIndex);
						}
						catch { }
						finally
						{
							gcVertexAttributes.Free();
						}
					}
					else
					{
						// Bind our vertex/texture/color data.
						OpenGL32_glBindBuffer(GL_ARRAY_BUFFER, m_uiaVBOBufferObjects[VBO_VNC]);
						// Buffer mode uses the same interleaved layout, but with byte offsets into
						// buffer slot 1 instead of memory addresses.
						OpenGL32_glVertexPointerVBO(3, GL_FLOAT, Marshal.SizeOf(m_eaVertexAttributes[0]), 0);         // 00
						OpenGL32_glNormalPointerVBO(GL_FLOAT, Marshal.SizeOf(m_eaVertexAttributes[0]), 12);           // 12
						OpenGL32_glTexCoordPointerVBO(2, GL_FLOAT, Marshal.SizeOf(m_eaVertexAttributes[0]), 24);       // 24
						OpenGL32_glColorPointerVBO(4, GL_UNSIGNED_BYTE, Marshal.SizeOf(m_eaVertexAttributes[0]), 32);  // 32

						// Bind our index data and render everything.
						OpenGL32_glBindBuffer(GL_ELEMENT_ARRAY_BUFFER, m_uiaVBOBufferObjects[VBO_INDEX]);
						// Draws all triangles from the index buffer in slot 0. Unbinding both
						// buffers afterwards keeps later overlay draws from reading them as
						// sources.
						OpenGL32_glDrawElementsVBO(GL_TRIANGLES, m_iMeshIndexCount, GL_UNSIGNED_INT, 0);

						// Reset the client state to its default.
						OpenGL32_glBindBuffer(GL_ARRAY_BUFFER, 0);
						OpenGL32_glBindBuffer(GL_ELEMENT_ARRAY_BUFFER, 0);
					}

					// Texturing, lighting and the extra client arrays are switched off after the
					// mesh, so the axis and water overlays drawn next are not affected.
					if (m_nDoSupportLocalTexture == true)
					{
						OpenGL32_glBindTexture(GL_TEXTURE_2D, 0);
						OpenGL32_glDisable(GL_TEXTURE_2D);
					}
					if ((m_nDoSupportMaterialTexture == true) && (Common.MaterialType == Common.EMaterialType.Texture))
					{
						OpenGL32_glBindTexture(GL_TEXTURE_2D, 0);
						OpenGL32_glDisable(GL_TEXTURE_2D);
					}

					OpenGL32_glDisableClientState(GL_TEXTURE_COORD_ARRAY);
					OpenGL32_glDisableClientState(GL_NORMAL_ARRAY);
					OpenGL32_glDisableClientState(GL_COLOR_ARRAY);
					OpenGL32_glDisable(GL_LIGHTING);
				}
				this.AccessUnlock();
			}

			// The 3d axis.
			m_cAxisTripod.Render(ORTHO_VOLUME_MIN, 0, ORTHO_VOLUME_MIN);

			// The water.
			m_cSimpleWater.Render(0, m_fWaterPlaneZ, 0);

			// Restores the matrix pushed before the camera transform, then flushes the queued
			// commands before OnPaint swaps buffers.
			OpenGL32_glPopMatrix();

			OpenGL32_glFlush();
		}
		#endregion
	}
}
