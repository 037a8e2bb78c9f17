/*
 * Creates an OpenGL rendering context on the drawing panel, draws the scene into it on each paint,
 * and reads the frame back to find the world point or the color under the pointer. CreateContext
 * makes the context current and calls SetupRC, which sets the fixed GL state and builds the HUD,
 * origin-axes and world-extents objects once per context. A paint runs RenderNow, which runs
 * RenderScene, and then swaps the buffers. RenderScene saves the scene's matrices before the HUD
 * and stats change them, so UnprojectPointer can invert them later. DeleteContext clears both
 * flags, so the next CreateContext builds everything again.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using QUAMERA.HMES.OpenGL;
using QUAMERA.HMES.OpenGL.Scene;
using static QUAMERA.HMES.OpenGL.API;
using static QUAMERA.HMES.Settings.Colors;

namespace QUAMERA.HMES.Editor.Viewport
{
	using Camera = QUAMERA.HMES.OpenGL.Scene.Camera;
	/// <summary>
	/// Rendering context and drawing of xUCViewportControl.
	/// </summary>
	internal partial class xUCViewportControl
	{
		#region Constants
		/// <summary>
		/// OpenGL's GL_FLAT value; facet mode passes it to glShadeModel so that each triangle takes
		/// a single color.
		/// </summary>
		private const int GL_FLAT_SHADING = 0x1D00;
		/// <summary>
		/// OpenGL's GL_DEPTH_COMPONENT format, with which UnprojectPointer reads one depth value as
		/// a float.
		/// </summary>
		private const int GL_DEPTH_COMPONENT_FORMAT = 0x1902;
		private const int GL_VIEWPORT_PARAMETER = 0x0BA2;
		private const int STATS_FONT_SIZE = 12;
		#endregion

		#region Fields
		/// <summary>
		/// Device-context and rendering-context handles, filled through ref by
		/// Core.CreateRenderContext and handed back to Core.DeleteRenderContext.
		/// </summary>
		private IntPtr m_hDC = IntPtr.Zero;
		private IntPtr m_hRC = IntPtr.Zero;
		/// <summary>
		/// True only after the context was both created and made current, until DeleteContext runs;
		/// the paint, picking and public methods check it before any GL call.
		/// </summary>
		private bool m_nGLRCValid;
		/// <summary>
		/// Stays true across SetupRC calls so the HUD and axes objects are built once per context;
		/// DeleteContext resets it.
		/// </summary>
		private bool m_nSceneObjectsCreated;
		/// <summary>
		/// Display-list base of the stats font; 0 means none. RenderStats creates it when first
		/// needed, so ReleaseFont makes the next stats draw pick up the current font settings.
		/// </summary>
		private int m_iFontList;
		private readonly Stopwatch m_swRender = new Stopwatch();
		/// <summary>
		/// Raw Stopwatch ticks of the last RenderNow; RenderStats converts them with
		/// Stopwatch.Frequency.
		/// </summary>
		private long m_lRenderTicks;
		/// <summary>
		/// Column-major copies of the scene's matrices, in the layout glGetFloatv returns;
		/// m_faMatrix is the float buffer both reads share.
		/// </summary>
		private readonly double[] m_daModelview = new double[16];
		private readonly double[] m_daProjection = new double[16];
		private readonly float[] m_faMatrix = new float[16];
		#endregion

		private bool IsContextValid { get { return m_nGLRCValid; } }

		#region Context
		private void CreateContext()
		{
			// Calling it again while a context exists does nothing.
			if (m_nGLRCValid) { return; }
			// The pattern of PreviewOpenGLPanel: one context per drawing surface.
			m_nGLRCValid = Core.CreateRenderContext(m_panelView.Handle, ref m_hDC, ref m_hRC);
			if (!m_nGLRCValid) { return; }
			// If the new context cannot be made current it is deleted at once, so no half-valid
			// handles remain.
			if (OpenGL32_wglMakeCurrent(m_hDC, m_hRC) == 0)
			{
				Core.DeleteRenderContext(m_panelView.Handle, ref m_hDC, ref m_hRC);
				m_nGLRCValid = false;
				return;
			}
			// SetupRC issues GL calls, so it may only run once the context is current.
			SetupRC();
		}

		private void DeleteContext()
		{
			// The font's display lists belong to this context, so they are freed while it is still
			// current, before unbinding and deleting it.
			ReleaseFont();
			OpenGL32_wglMakeCurrent(IntPtr.Zero, IntPtr.Zero);
			Core.DeleteRenderContext(m_panelView.Handle, ref m_hDC, ref m_hRC);
			m_nGLRCValid = false;
			m_nSceneObjectsCreated = false;
		}

		private void SetupRC()
		{
			Core.ClearColor(Settings.Colors.InterfaceColors.GetColor(InterfaceColors.Viewport.Background));
			OpenGL32_glEnable(GL_DEPTH_TEST);
			OpenGL32_glEnable(GL_CULL_FACE);
			// Counter-clockwise triangles are front faces; with culling on, their back sides are
			// not drawn.
			OpenGL32_glFrontFace(GL_CCW);
			OpenGL32_glHint(GL_PERSPECTIVE_CORRECTION_HINT, GL_NICEST);
			OpenGL32_glPolygonMode(GL_FRONT_AND_BACK, GL_FILL);
			OpenGL32_glShadeModel(GL_SMOOTH);
			OpenGL32_glBlendFunc(GL_SRC_ALPHA, GL_ONE_MINUS_SRC_ALPHA);
			// The vertex and normal client arrays stay enabled for the whole life of the context.
			OpenGL32_glEnableClientState(GL_VERTEX_ARRAY);
			OpenGL32_glEnableClientState(GL_NORMAL_ARRAY);

			if (!m_nSceneObjectsCreated)
			{
				m_cHUDAxisTripod.Create(HUD_AXISTRIPOD_SIZE);
				m_cHUDCompass.Create(HUD_COMPASS_SIZE);
				m_cOriginAxes.Create(ORIGIN_AXES_SIZE);
				m_cWorldExtents.Create();
				m_nSceneObjectsCreated = true;
			}
			m_cLights.SetLightingModel();
			m_cCamera.DoVCSetProjection = true;
		}

		private void ReleaseFont()
		{
			if (m_iFontList != 0)
			{
				OpenGL.Font.ReleaseBitmapFont(m_iFontList);
				m_iFontList = 0;
			}
		}
		#endregion

		#region Painting
		/// <summary>
		/// A new size changes the aspect ratio, so the projection is marked stale and the panel
		/// repainted.
		/// </summary>
		private void panelView_Resize(object sender, EventArgs e)
		{
			m_cCamera.DoVCSetProjection = true;
			m_panelView.Invalidate();
		}

		private void panelView_Paint(object sender, PaintEventArgs e)
		{
			// A zero-sized panel, for example a minimized window, is not drawn.
			if (m_panelView.ClientSize.Width <= 0 || m_panelView.ClientSize.Height <= 0) { return; }
			if (!m_nGLRCValid)
			{
				// Without a context GDI paints the panel, and the error text appears only once
				// Initialize has set m_formMain.
				e.Graphics.Clear(this.BackColor);
				if (m_formMain != null)
				{
					e.Graphics.DrawString(Properties.Resources.z_Error_OpenGLControlInitializeError, this.Font, Brushes.Red, 20, 20);
				}
				return;
			}
			RenderNow();
			// RenderNow draws into the back buffer and this swap shows it; the screenshot methods
			// call RenderNow without swapping and read that buffer.
			GDI32_SwapBuffers(m_hDC);
		}

		/// <summary>
		/// Draws the scene into the back buffer (read back by the screenshot methods).
		/// </summary>
		private void RenderNow()
		{
			// The context is made current on every frame because another window may have made its
			// own current in between. The measured time covers RenderScene and glFlush, which only
			// submits the commands.
			MakeCurrentRC(true);
			m_swRender.Restart();
			RenderScene();
			OpenGL32_glFlush();
			m_swRender.Stop();
			m_lRenderTicks = m_swRender.ElapsedTicks;
		}

		private void SetProjection()
		{
			// Sizes are clamped to 1 so the aspect ratio never divides by zero.
			int iWidth = System.Math.Max(1, ViewWidth);
			int iHeight = System.Math.Max(1, ViewHeight);
			double dAspect = (double)iWidth / iHeight;
			OpenGL32_glViewport(0, 0, iWidth, iHeight);
			OpenGL32_glMatrixMode(GL_PROJECTION);
			OpenGL32_glLoadIdentity();
			if (m_cCamera.IsOrthoMode())
			{
				double dHalf = ORTHO_VOLUME_HALF * m_cCamera.DollyMultiplier;
				double dFar = Camera.POSITION_MAXIMUM * 2.0;
				// The shorter side spans 2 × dHalf. For 800 × 600 at a dolly multiplier of 1, x
				// runs ±87381 and y ±65536.
				if (iWidth <= iHeight)
				{
					OpenGL32_glOrtho(-dHalf, dHalf, -dHalf / dAspect, dHalf / dAspect, -dFar, dFar);
				}
				else
				{
					OpenGL32_glOrtho(-dHalf * dAspect, dHalf * dAspect, -dHalf, dHalf, -dFar, dFar);
				}
			}
			else
			{
				// The near plane follows the distance to the scene so that depth keeps its
				// precision from close-ups to views of the whole world.
				double dNear = PERSPECTIVE_NEAR_MINIMUM;
				if (m_cCamera.Mode == Camera.ECameraMode.Orbit)
				{
					// The near plane is 0.2 % of the orbit distance: a target 10000 units away
					// gives a near plane of 20, never less than the minimum.
					dNear = System.Math.Max(PERSPECTIVE_NEAR_MINIMUM, m_cCamera.TargetDistance * 0.002);
				}
				// A positive camera field of view takes precedence over the settings; it is capped
				// at 179 because a 180-degree perspective is undefined.
				int iFOV = m_cCamera.PerspectiveViewFOV > 0 ? m_cCamera.PerspectiveViewFOV : Settings.Scene.PerspectiveViewFOV;
				Core.SetPerspective(System.Math.Min(iFOV, 179), dAspect, dNear, PERSPECTIVE_FAR);
			}
			OpenGL32_glMatrixMode(GL_MODELVIEW);
			OpenGL32_glLoadIdentity();
		}

		private void RenderScene()
		{
			// The projection is set on every frame: the HUD icons change viewport and matrices.
			SetProjection();
			// The projection was just applied, so the stale flag is cleared.
			m_cCamera.DoVCSetProjection = false;

			// The background color is read on every frame, so a color setting change shows without
			// a new context.
			Core.ClearColor(Settings.Colors.InterfaceColors.GetColor(InterfaceColors.Viewport.Background));
			OpenGL32_glClear(GL_COLOR_BUFFER_BIT | GL_DEPTH_BUFFER_BIT);
			OpenGL32_glEnable(GL_DEPTH_TEST);

			OpenGL32_glMatrixMode(GL_MODELVIEW);
			OpenGL32_glLoadIdentity();
			m_cCamera.LookAt();

			// Backdrop, drawn first and with fog only when the fog asks for it.
			OpenGL32_glDisable(GL_LIGHTING);
			if (m_cBackdrop.IsVisible)
			{
				m_cFog.RenderBackdropEnter();
				OpenGL32_glDisable(GL_CULL_FACE);
				m_cBackdrop.Render();
				OpenGL32_glEnable(GL_CULL_FACE);
				// Clearing depth after the backdrop keeps it behind everything drawn later,
				// whatever depth its geometry had.
				OpenGL32_glClear(GL_DEPTH_BUFFER_BIT);
				m_cFog.RenderBackdropLeave();
			}

			// Terrain.
			if (m_cLights.IsActive)
			{
				// Lighting is on for the terrain only when lights are active and is switched off
				// afterwards, so grids and guides draw unlit.
				OpenGL32_glEnable(GL_LIGHTING);
				m_cLights.UpdateLighting();
				m_cLights.DirectionalLight.UpdateLightPosition();
			}
			if (m_cTerrain.IsVisible && m_eRenderMode != ERenderMode.None)
			{
				switch (m_eRenderMode)
				{
					case ERenderMode.Wireframe:
						OpenGL32_glPolygonMode(GL_FRONT_AND_BACK, GL_LINE);
						OpenGL32_glShadeModel(GL_SMOOTH);
						break;
					case ERenderMode.Facet:
						OpenGL32_glPolygonMode(GL_FRONT_AND_BACK, GL_FILL);
						OpenGL32_glShadeModel(GL_FLAT_SHADING);
						break;
					default:
						OpenGL32_glPolygonMode(GL_FRONT_AND_BACK, GL_FILL);
						OpenGL32_glShadeModel(GL_SMOOTH);
						break;
				}
				// The texture plane is drawn unlit and from both sides.
				if (m_eTerrainView == ETerrainView.TexturePlane)
				{
					OpenGL32_glDisable(GL_LIGHTING);
					OpenGL32_glDisable(GL_CULL_FACE);
					m_cTexturePlane.Render();
					OpenGL32_glEnable(GL_CULL_FACE);
				}
				else
				{
					m_cTerrain.Render();
				}
				// Fill and smooth shading are restored so the objects after the terrain are never
				// drawn in wireframe or facets.
				OpenGL32_glPolygonMode(GL_FRONT_AND_BACK, GL_FILL);
				OpenGL32_glShadeModel(GL_SMOOTH);
			}
			OpenGL32_glDisable(GL_LIGHTING);

			// Grids, guides and objects.
			if (m_cHomeGrid.IsVisible) { m_cHomeGrid.Render(); }
			m_cUserGrids.Render();
			if (m_nDoShowWorldExtents) { m_cWorldExtents.Render(); }
			if (m_nDoShowTerrainExtents && m_cTerrain.IsValid) { m_cTerrainExtents.Render(m_cTerrain); }
			if (m_nDoShowObjectBoundingBoxes) { m_cTerrain.RenderBounds(); }
			if (m_nDoShowOriginAxes) { m_cOriginAxes.Render(); }
			if (m_nDoShowPlanner) { Planner.PlannerList.Render(); }
			if (m_nDoShowWhiteBox) { WhiteBox.MeshList.Render(); }
			CameraBookmarks.Render();
			if (m_eActiveToolMode == EActiveToolMode.Topology) { Topology.Render(); }

			// Transparent objects last.
			OpenGL32_glDisable(GL_CULL_FACE);
			if (m_cDesigner.IsVisible) { m_cDesigner.Render(); }
			if (m_cWater.IsVisible) { m_cWater.Render(); }
			OpenGL32_glEnable(GL_CULL_FACE);

			// The scene's matrices are kept for the pointer's 3D position.
			StoreMatrices();

			// HUD.
			RenderHUD();
			// Stats draw after the HUD with their own pixel projection.
			RenderStats();
		}

		private void RenderHUD()
		{
			// The ortho views show fixed tripod icons; the other modes turn the tripod by the
			// camera's tilt and pan.
			if (m_cHUDAxisTripod.Visible)
			{
				switch (m_cCamera.Mode)
				{
					case Camera.ECameraMode.OrthoTop: m_cHUDAxisTripod.DrawHUDIconOrthoTop(); break;
					case Camera.ECameraMode.OrthoFront: m_cHUDAxisTripod.DrawHUDIconOrthoFront(); break;
					case Camera.ECameraMode.OrthoBack: m_cHUDAxisTripod.DrawHUDIconOrthoBack(); break;
					case Camera.ECameraMode.OrthoLeft: m_cHUDAxisTripod.DrawHUDIconOrthoLeft(); break;
					case Camera.ECameraMode.OrthoRight: m_cHUDAxisTripod.DrawHUDIconOrthoRight(); break;
					default: m_cHUDAxisTripod.DrawHUDIcon(-m_cCamera.TiltAngle, m_cCamera.PanDirection); break;
				}
			}
			// The compass shows only in perspective views.
			if (m_cHUDCompass.Visible && m_cCamera.IsPerspectiveMode())
			{
				m_cHUDCompass.DrawHUDIcon(ViewWidth, ViewHeight, m_cCamera.PanDirection);
			}
			OpenGL32_glEnable(GL_DEPTH_TEST);
		}

		/// <summary>
		/// Performance (render time or frame rate) and scene (terrain size, sections, triangles)
		/// lines in the top left corner.
		/// </summary>
		private void RenderStats()
		{
			// Nothing is set up, and no font is created, unless at least one stats line is wanted.
			if (!m_nDoShowPerformanceStats && !m_nDoShowSceneStats) { return; }
			if (m_iFontList == 0)
			{
				m_iFontList = OpenGL.Font.CreateBitmapFont(m_hDC, Settings.Viewport.FontName, Settings.Viewport.FontSize > 0 ? Settings.Viewport.FontSize : STATS_FONT_SIZE);
				// If font creation fails the stats are skipped, and creation is tried again on the
				// next frame.
				if (m_iFontList == 0) { return; }
			}
			int iWidth = System.Math.Max(1, ViewWidth);
			int iHeight = System.Math.Max(1, ViewHeight);
			OpenGL32_glViewport(0, 0, iWidth, iHeight);
			OpenGL32_glMatrixMode(GL_PROJECTION);
			OpenGL32_glLoadIdentity();
			// Pixel coordinates with the origin at the bottom left, so iLine starts 16 pixels
			// below the top edge and moves down 16 per line.
			OpenGL32_glOrtho(0, iWidth, 0, iHeight, -1, 1);
			OpenGL32_glMatrixMode(GL_MODELVIEW);
			OpenGL32_glLoadIdentity();
			OpenGL32_glDisable(GL_DEPTH_TEST);

			Color colorText = Settings.Colors.InterfaceColors.GetColor(InterfaceColors.Viewport.Grid);
			int iLine = iHeight - 16;
			if (m_nDoShowPerformanceStats)
			{
				// Ticks to milliseconds. For example, 50000 ticks at a frequency of 10000000 is 5
				// ms, shown as 200.0 fps. The 0.001 floor keeps the fps division finite.
				double dMilliseconds = System.Math.Max(0.001, m_lRenderTicks * 1000.0 / Stopwatch.Frequency);
				string zText = Settings.Scene.PerformanceStatsUnit == Settings.Scene.EPerformanceStatsUnits.fps
					? string.Format("{0:0.0} fps", 1000.0 / dMilliseconds)
					: string.Format("{0:0.00} ms", dMilliseconds);
				OpenGL.Font.PrintBitmapFontString(8, iLine, colorText, m_iFontList, zText);
				iLine -= 16;
			}
			// The terrain lines appear only while the terrain is valid.
			if (m_nDoShowSceneStats && m_cTerrain.IsValid)
			{
				OpenGL.Font.PrintBitmapFontString(8, iLine, colorText, m_iFontList, string.Format("{0} x {1}", m_cTerrain.VertexCountWidth, m_cTerrain.VertexCountLength));
				iLine -= 16;
				OpenGL.Font.PrintBitmapFontString(8, iLine, colorText, m_iFontList, string.Format("{0}/{1} sections, {2:n0}/{3:n0} triangles", m_cTerrain.RenderedSections, m_cTerrain.TotalSections, m_cTerrain.RenderedTriangles, m_cTerrain.TotalTriangles));
			}
			OpenGL32_glEnable(GL_DEPTH_TEST);
		}
		#endregion

		#region Picking
		private void StoreMatrices()
		{
			OpenGL32_glGetFloatv(GL_MODELVIEW_MATRIX, m_faMatrix);
			for (int i = 0; i < 16; i++) { m_daModelview[i] = m_faMatrix[i]; }
			OpenGL32_glGetFloatv(GL_PROJECTION_MATRIX, m_faMatrix);
			for (int i = 0; i < 16; i++) { m_daProjection[i] = m_faMatrix[i]; }
		}

		/// <summary>
		/// Sets Mouse3DCoordinate* to the world point under the window point (iX, iY), from the
		/// depth buffer of the last frame and the scene's matrices.
		/// </summary>
		private void UnprojectPointer(int iX, int iY)
		{
			int iWidth = ViewWidth;
			int iHeight = ViewHeight;
			// A point outside the view leaves the previous 3D coordinates as they were.
			if (iWidth <= 0 || iHeight <= 0 || iX < 0 || iY < 0 || iX >= iWidth || iY >= iHeight) { return; }
			MakeCurrentRC(true);
			byte[] baDepth = new byte[4];
			// Windows y runs down and OpenGL y runs up, so the row is flipped; the depth comes
			// back in the 0 to 1 range.
			OpenGL32_glReadPixels(iX, iHeight - 1 - iY, 1, 1, GL_DEPTH_COMPONENT_FORMAT, GL_FLOAT, baDepth);
			double dDepth = BitConverter.ToSingle(baDepth, 0);

			// Normalized device coordinates, then the inverse of projection * modelview.
			double[] daIn = {
				(2.0 * (iX + 0.5) / iWidth) - 1.0,
				(2.0 * (iHeight - 1 - iY + 0.5) / iHeight) - 1.0,
				(2.0 * dDepth) - 1.0,
				1.0 };
			// The inverse of projection × modelview maps normalized device coordinates back to
			// world space. The pixel centre x = 400 in an 800-wide view gives 2 × 400.5 / 800 − 1
			// = 0.00125.
			double[] daMatrix = MultiplyMatrix(m_daProjection, m_daModelview);
			double[] daInverse = InvertMatrix(daMatrix);
			// A singular matrix leaves the 3D coordinates unchanged.
			if (daInverse == null) { return; }
			double[] daOut = new double[4];
			// Multiplies the column-major inverse by the NDC vector: entry r sums row r across the
			// four columns.
			for (int r = 0; r < 4; r++)
			{
				daOut[r] = daInverse[r] * daIn[0] + daInverse[4 + r] * daIn[1] + daInverse[8 + r] * daIn[2] + daInverse[12 + r] * daIn[3];
			}
			// Dividing by w undoes the perspective; w = 0 would have no finite point.
			if (daOut[3] == 0.0) { return; }
			m_fMouse3DCoordinateX = (float)(daOut[0] / daOut[3]);
			m_fMouse3DCoordinateY = (float)(daOut[1] / daOut[3]);
			m_fMouse3DCoordinateZ = (float)(daOut[2] / daOut[3]);
		}

		private Color ReadPixelColor(int iX, int iY)
		{
			if (!IsContextValid) { return Color.Black; }
			// The scene is redrawn first so the back buffer holds the current frame.
			RenderNow();
			byte[] baPixel = new byte[4];
			// With an alignment of 1, the three-byte pixel is packed without row padding.
			OpenGL32_glPixelStorei(GL_PACK_ALIGNMENT, 1);
			OpenGL32_glReadPixels(iX, ViewHeight - 1 - iY, 1, 1, GL_BGR_EXT, GL_UNSIGNED_BYTE, baPixel);
			// The bytes arrive in blue, green, red order.
			return Color.FromArgb(baPixel[2], baPixel[1], baPixel[0]);
		}

		// Column-major 4x4 product A * B.
		private static double[] MultiplyMatrix(double[] daA, double[] daB)
		{
			// Element (row r, column c) is stored at c × 4 + r, as OpenGL lays out matrices.
			double[] daResult = new double[16];
			for (int c = 0; c < 4; c++)
			{
				for (int r = 0; r < 4; r++)
				{
					daResult[c * 4 + r] = daA[r] * daB[c * 4] + daA[4 + r] * daB[c * 4 + 1] + daA[8 + r] * daB[c * 4 + 2] + daA[12 + r] * daB[c * 4 + 3];
				}
			}
			return daResult;
		}

		// Gauss-Jordan inverse of a 4x4 matrix; null when singular.
		private static double[] InvertMatrix(double[] daM)
		{
			// Builds the augmented matrix [M | I] with rows and columns in natural order, reading
			// M's column-major storage.
			double[,] daA = new double[4, 8];
			for (int r = 0; r < 4; r++)
			{
				for (int c = 0; c < 4; c++)
				{
					daA[r, c] = daM[c * 4 + r];
					daA[r, c + 4] = (r == c) ? 1.0 : 0.0;
				}
			}
			for (int c = 0; c < 4; c++)
			{
				// Partial pivoting takes the row with the largest magnitude in this column, which
				// limits rounding error.
				int iPivot = c;
				for (int r = c + 1; r < 4; r++)
				{
					if (System.Math.Abs(daA[r, c]) > System.Math.Abs(daA[iPivot, c])) { iPivot = r; }
				}
				// A pivot this close to zero means the matrix is singular.
				if (System.Math.Abs(daA[iPivot, c]) < 1e-300) { return null; }
				if (iPivot != c)
				{
					for (int k = 0; k < 8; k++) { double d = daA[c, k]; daA[c, k] = daA[iPivot, k]; daA[iPivot, k] = d; }
				}
				double dPivot = daA[c, c];
				// The pivot row is scaled to 1 and eliminated from every other row. At the end the
				// left half is the identity and the right half the inverse.
				for (int k = 0; k < 8; k++) { daA[c, k] /= dPivot; }
				for (int r = 0; r < 4; r++)
				{
					if (r == c) { continue; }
					double dFactor = daA[r, c];
					if (dFactor == 0.0) { continue; }
					for (int k = 0; k < 8; k++) { daA[r, k] -= dFactor * daA[c, k]; }
				}
			}
			double[] daResult = new double[16];
			for (int r = 0; r < 4; r++)
			{
				// Writes the inverse back in column-major order.
				for (int c = 0; c < 4; c++) { daResult[c * 4 + r] = daA[r, c + 4]; }
			}
			return daResult;
		}
		#endregion

		/// <summary>
		/// Wheel messages sent to the control itself go to the same dolly handler as those on the
		/// panel.
		/// </summary>
		protected override void OnMouseWheel(MouseEventArgs e)
		{
			base.OnMouseWheel(e);
			panelView_MouseWheel(this, e);
		}
	}
}
