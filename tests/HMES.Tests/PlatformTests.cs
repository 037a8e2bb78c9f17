/*
 * Two xUnit checks on what the windows rely on. The first reads every static property of the
 * resources class, skipping its ResourceManager and CultureInfo, and requires each to have a
 * value, with enough strings and bitmaps and a non-public Icon among them. The second shows a
 * form, initialises the OpenGL core on a hidden panel, and creates a context on a second panel
 * that fills the form. It then draws a red plane over a blue clear and checks the pixels both
 * through glReadPixels and through a bitmap of the frame buffer.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using QUAMERA.HMES.OpenGL;
using QUAMERA.HMES.OpenGL.Primitives;
using Xunit;

namespace HMES.Tests
{
    /// <summary>
    /// What every window stands on: the resources behind Properties.Resources, and the OpenGL context the
    /// viewport and the previews draw through.
    /// </summary>
    public class PlatformTests
    {
        [Fact]
        public void EveryResourceHasAValue()
        {
            int iStrings = 0, iImages = 0;
            foreach (PropertyInfo cProperty in typeof(QUAMERA.HMES.Properties.Resources).GetProperties(BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public))
            {
                // These two are the class's plumbing rather than resources, and Culture is
                // normally null in generated resource classes, so it would fail the null check.
                if (cProperty.PropertyType == typeof(System.Resources.ResourceManager) || cProperty.PropertyType == typeof(System.Globalization.CultureInfo)) continue;
                object oValue = cProperty.GetValue(null);
                Assert.True(oValue != null, cProperty.Name);
                if (oValue is string) iStrings++;
                if (oValue is Bitmap) iImages++;
            }
            // The counts are floors, so they catch resources lost in bulk rather than a single
            // one.
            Assert.True(iStrings > 4000 && iImages > 400);
            Assert.IsType<Icon>(typeof(QUAMERA.HMES.Properties.Resources).GetProperties(BindingFlags.Static | BindingFlags.NonPublic).First(p => p.PropertyType == typeof(Icon)).GetValue(null));
        }

        [Fact]
        public void APlaneDrawnThroughTheContextReadsBackAndMakesABitmap()
        {
            using (var cForm = new Form { ClientSize = new Size(160, 120) })
            {
                var cStatus = new Panel { Size = new Size(10, 10), Visible = false };
                var cView = new Panel { Dock = DockStyle.Fill };
                cForm.Controls.Add(cStatus);
                cForm.Controls.Add(cView);
                cForm.Show();
                // Lets the shown form process its pending window messages before the handles are
                // handed to the GL calls.
                Application.DoEvents();
                Assert.True(Core.Initialize(cStatus.Handle));

                IntPtr hDC = IntPtr.Zero, hRC = IntPtr.Zero;
                Assert.True(Core.CreateRenderContext(cView.Handle, ref hDC, ref hRC));
                // Deleting the context in finally frees it even when an assertion throws.
                try
                {
                    Assert.NotEqual(0, API.OpenGL32_wglMakeCurrent(hDC, hRC));
                    int w = cView.ClientSize.Width, h = cView.ClientSize.Height;
                    API.OpenGL32_glViewport(0, 0, w, h);
                    Core.ClearColor(Color.Blue);
                    API.OpenGL32_glClear(API.GL_COLOR_BUFFER_BIT | API.GL_DEPTH_BUFFER_BIT);
                    API.OpenGL32_glMatrixMode(API.GL_PROJECTION); API.OpenGL32_glLoadIdentity();
                    Core.SetPerspective(60, (double)w / h, 1, 100);
                    API.OpenGL32_glMatrixMode(API.GL_MODELVIEW); API.OpenGL32_glLoadIdentity();
                    // The eye is 10 units up the Y axis and looks down at the origin; since it
                    // looks along Y, -Z is used as the up direction.
                    Core.LookAt(0, 10, 0, 0, 0, 0, 0, 0, -1);
                    API.OpenGL32_glColor3f(Color.Red);
                    API.OpenGL32_glCallList(new SolidPlane().CreateDisplayList(4, 4, true));
                    API.OpenGL32_glFlush();

                    byte[] abCentre = new byte[4];
                    // Samples the single pixel at the view's centre, which the plane should cover.
                    API.OpenGL32_glReadPixels(w / 2, h / 2, 1, 1, 0x1908, API.GL_UNSIGNED_BYTE, abCentre);
                    Assert.Equal(new byte[] { 255, 0, 0, 255 }, abCentre);
                    using (Bitmap cBitmap = FrameBuffer.FrameBufferToBitmap(w, h))
                    {
                        // (1, h-2) is one pixel in from a corner, outside the plane, so it should
                        // keep the blue clear colour.
                        Color cCentre = cBitmap.GetPixel(w / 2, h / 2), cCorner = cBitmap.GetPixel(1, h - 2);
                        Assert.True(cCentre.R == 255 && cCentre.G == 0 && cCentre.B == 0, cCentre.ToString());
                        Assert.True(cCorner.R == 0 && cCorner.B == 255, cCorner.ToString());
                    }
                }
                finally { Core.DeleteRenderContext(cView.Handle, ref hDC, ref hRC); }
            }
        }
    }
}
