using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

using QUAMERA.HMES;
using QUAMERA.HMES.Editor;
using QUAMERA.HMES.EventLog;

using Xunit;

namespace HMES.Tests
{
    /// <summary>
    /// Editor jobs: saving a project clears its changed state, the Directional light
    /// sheet reads back the angles it set, and a logged exception stays one Event Log entry.
    /// </summary>
    public class ProjectSaveLightAndEventLogTests : IDisposable
    {
        private const BindingFlags PRIVATE = BindingFlags.NonPublic | BindingFlags.Instance;
        private readonly string m_zFolder = Path.Combine(Path.GetTempPath(), "HMES.ProjectSaveLightAndEventLogTests." + Guid.NewGuid().ToString("N"));

        public ProjectSaveLightAndEventLogTests()
        {
            Directory.CreateDirectory(m_zFolder);
        }

        public void Dispose()
        {
            try { Directory.Delete(m_zFolder, true); } catch (IOException) { }
        }

        [Fact]
        public void SavedProjectIsNoLongerChanged()
        {
            // The window's settings and log stay in the test's folder.
            string zData = Environment.GetEnvironmentVariable("XDG_DATA_HOME"), zConfig = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", m_zFolder);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", m_zFolder);
            QUAMERA.HMES.Platform.Startup.DoBypassStartupChecks = true;
            // The window loads as before it is shown (menus, viewport); its first-show dialogs are
            // not run, so it is not shown.
            xformMain f = new xformMain();
            try
            {
                typeof(xformMain).GetMethod("xformMain_Load", PRIVATE).Invoke(f, new object[] { f, EventArgs.Empty });
                Project cProject = (Project)typeof(xformMain).GetField("m_cProject", PRIVATE).GetValue(f);
                cProject.IsOpen = true;
                cProject.IsChanged = true;
                string zFilespec = Path.Combine(m_zFolder, "world.TSworld");

                // File > Save Project of a project that has its file; an error left by an earlier step
                // would otherwise wait in the save's message box.
                ErrorManager.ClearError();
                typeof(xformMain).GetMethod("FileSaveProject", PRIVATE).Invoke(f, new object[] { zFilespec, null });

                Assert.True(File.Exists(zFilespec));
                Assert.False(cProject.IsChanged);
                Assert.DoesNotContain("*", f.Text);
            }
            finally
            {
                QUAMERA.HMES.Platform.Startup.DoBypassStartupChecks = false;
                Environment.SetEnvironmentVariable("XDG_DATA_HOME", zData);
                Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", zConfig);
                foreach (Form cForm in Application.OpenForms.Cast<Form>().Where(c => c != f).ToList()) { cForm.Close(); }
            }
        }

        [Fact]
        public void DirectionalLightAnglesReadBackAsSet()
        {
            // As the Directional sheet's spin edits and the scene settings at start set them.
            QUAMERA.HMES.OpenGL.Light.Lights cLights = new QUAMERA.HMES.OpenGL.Light.Lights();
            cLights.DirectionalLight.LightPitchDegrees = -85;
            cLights.DirectionalLight.LightYawDegrees = 225;

            Assert.Equal(-85, cLights.DirectionalLight.LightPitchDegrees);
            Assert.Equal(225, cLights.DirectionalLight.LightYawDegrees);
        }

        [Fact]
        public void LoggedExceptionIsOneEventLogEntry()
        {
            string zSaved = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", m_zFolder);
            try
            {
                DataLog.IsEventLogEnabled = true;
                DataLog.Initialize();
                string zException;
                try { throw new IOException("log test"); }
                catch (IOException ex) { zException = ex.ToString(); }
                Assert.Contains("\n", zException);
                // As the software update check logs a failure.
                DataLog.Write(DataLog.EEventLevel.Error, DataLog.EEventID.Information_General, "ProjectSaveLightAndEventLogTests.Source", Stringx.FormatException(zException));

                using (xformEventLogViewer f = new xformEventLogViewer())
                {
                    f.Show();
                    Application.DoEvents();
                    var cGrid = f.Controls.Find("gridControlMain", true).OfType<DevExpress.XtraGrid.GridControl>().Single();
                    xformEventLogViewer.EventLogItem cItem = Assert.Single(((System.Collections.Generic.IEnumerable<xformEventLogViewer.EventLogItem>)cGrid.DataSource).ToList());
                    // The stack trace's line is in the same entry.
                    Assert.Contains("log test at HMES.Tests.ProjectSaveLightAndEventLogTests.", cItem.Message);
                    f.Close();
                }
            }
            finally
            {
                Environment.SetEnvironmentVariable("XDG_DATA_HOME", zSaved);
            }
        }
    }
}
