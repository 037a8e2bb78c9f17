using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using QUAMERA.HMES.Editor.Viewport;
using QUAMERA.HMES.OpenGL.Scene;

using Xunit;

namespace HMES.Tests
{
    /// <summary>
    /// Keys at the main window as the user presses them: real clicks and key presses (xdotool) on the tests'
    /// screen, handled by the program as it runs.
    /// </summary>
    public class MainWindowMenuKeysTests : IClassFixture<MainWindowFixture>
    {
        private readonly MainWindowFixture m_cMain;

        public MainWindowMenuKeysTests(MainWindowFixture cMain)
        {
            m_cMain = cMain;
        }

        private xUCViewportControl Viewport { get { return m_cMain.Window.dlgViewportControl; } }

        private MenuStrip MainMenu { get { return m_cMain.Window.MainMenuStrip; } }

        [Fact]
        public void ViewportLetterThatIsAMenuMnemonicOpensNoMenu()
        {
            // The user clicks into the viewport and presses F: the front view, and the File menu (&File) stays shut.
            Point cCentre = m_cMain.Run(() => Viewport.PointToScreen(new Point(Viewport.Width / 2, Viewport.Height / 2)));
            Press("mousemove " + cCentre.X + " " + cCentre.Y + " click 1");
            Press("key f");
            Assert.Equal(Camera.ECameraMode.OrthoFront, m_cMain.Run(() => Viewport.Camera.Mode));
            Assert.Empty(m_cMain.Run(() => MainMenu.Items.OfType<ToolStripMenuItem>().Where(i => i.DropDown.Visible).Select(i => i.Text).ToList()));

            // The next key is the viewport's too: F3 steps the render mode on.
            xUCViewportControl.ERenderMode eBefore = m_cMain.Run(() => Viewport.RenderMode);
            Press("key F3");
            Assert.NotEqual(eBefore, m_cMain.Run(() => Viewport.RenderMode));
        }

        // Runs xdotool on the tests' screen, then lets the program handle what it did for a second.
        private void Press(string zArguments)
        {
            using (Process cProcess = Process.Start(new ProcessStartInfo("xdotool", zArguments) { UseShellExecute = false }))
            {
                cProcess.WaitForExit();
            }
            MessageLoopKeys cKeys = new MessageLoopKeys();
            Application.AddMessageFilter(cKeys);
            m_cMain.Pump(1000);
            Application.RemoveMessageFilter(cKeys);
        }

        /// <summary>
        /// Mono's DoEvents hands a key straight to its control; the message loop that the program runs in
        /// (Application.Run) first lets the control and its form take it (shortcuts, mnemonics), as this does.
        /// </summary>
        private sealed class MessageLoopKeys : IMessageFilter
        {
            public bool PreFilterMessage(ref Message m)
            {
                Control cControl = m.Msg >= 0x100 && m.Msg <= 0x109 ? Control.FromHandle(m.HWnd) : null;
                return cControl != null && cControl.PreProcessControlMessage(ref m) == PreProcessControlState.MessageProcessed;
            }
        }
    }
}
