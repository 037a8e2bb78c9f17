/*
 * Runs the built program as a separate process on its own virtual X screen, with a saved terrain
 * given by -t, and drives it like a user: it clicks through the licence dialog and then the
 * terrain's open dialog with xdotool, and polls the program's logs until the editor reports it is
 * ready. The child shell writes its display name and auth file into a file in the test folder.
 * That file must be read into s_azScreen before any XDo call, because every xdotool run takes
 * DISPLAY and XAUTHORITY from it. The started process group is killed at the end whether the
 * asserts pass or fail.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;

using QUAMERA.HMES;
using QUAMERA.HMES.FileFormats.Hmes;

using Xunit;

namespace HMES.Tests
{
    /// <summary>
    /// The start with a file: HMES.exe -t FILE passes the start-up checks (CPU and memory read through
    /// WMI) and opens the terrain in the main window once the user has closed the licence dialog and
    /// confirmed the terrain's open dialog.
    /// </summary>
    public class StartSwitchTests : IDisposable
    {
        private readonly string m_zFolder = Path.Combine(Path.GetTempPath(), "HMES.StartSwitchTests." + Guid.NewGuid().ToString("N"));

        public StartSwitchTests()
        {
            Directory.CreateDirectory(m_zFolder);
        }

        public void Dispose()
        {
            try { Directory.Delete(m_zFolder, true); } catch (IOException) { }
        }

        [Fact]
        public void TerrainGivenWithTOpensInTheMainWindow()
        {
            Datamap cDatamap = new Datamap();
            // Array is indexed [row][column], so [47][63] is the last cell of the 64 by 48 map.
            Assert.True(cDatamap.Allocate(64, 48, 0.0f));
            cDatamap.Array[47][63] = 100.0f;
            string zTerrain = Path.Combine(m_zFolder, "hill.tsmap");
            Assert.True(new TSmap().SaveFile(zTerrain, cDatamap, null, null));
            // The user's own setting: no welcome window at the start.
            string zData = Path.Combine(m_zFolder, "data");
            Directory.CreateDirectory(Path.Combine(zData, "QUAMERA", "HMES"));
            // The file is written under the folder that is passed below as the child's
            // XDG_DATA_HOME, which is where the program looks for it.
            File.WriteAllText(Path.Combine(zData, "QUAMERA", "HMES", "HMES 1.0.INI"), "[General]\nShowWelcomeOnStartup=False\n");

            // The program gets a screen of its own, so no window or pointer grab of the test runner's is in its way.
            string zDisplay = Path.Combine(m_zFolder, "display");
            // setsid starts the command in a new session, so the kill below can signal its whole
            // process group through the started process's id. xvfb-run -a picks a free display,
            // and the inner sh records $DISPLAY and $XAUTHORITY before exec replaces it with mono.
            ProcessStartInfo cStart = new ProcessStartInfo("setsid", "xvfb-run -a -s \"-screen 0 1280x1024x24\" sh -c \"echo $DISPLAY $XAUTHORITY > '" + zDisplay + "'; exec mono '" + Path.Combine(Path.GetDirectoryName(typeof(StartSwitchTests).Assembly.Location), "HMES.exe") + "' -t '" + zTerrain + "'\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            };
            // MONO_IOMAP=all makes Mono lenient about path case and separators.
            cStart.EnvironmentVariables["MONO_IOMAP"] = "all";
            // HOME and both XDG folders point into m_zFolder, so the settings and logs the program
            // writes land where MainWindowTests.ReadLogs reads them and are removed in Dispose.
            cStart.EnvironmentVariables["HOME"] = m_zFolder;
            cStart.EnvironmentVariables["XDG_DATA_HOME"] = zData;
            cStart.EnvironmentVariables["XDG_CONFIG_HOME"] = Path.Combine(m_zFolder, "config");
            using (Process cProcess = Process.Start(cStart))
            {
                // Output and error are read asynchronously and dropped, so the child never blocks
                // on a full pipe.
                cProcess.OutputDataReceived += (s, e) => { };
                cProcess.ErrorDataReceived += (s, e) => { };
                cProcess.BeginOutputReadLine();
                cProcess.BeginErrorReadLine();
                try
                {
                    // Waits up to 60 × 500 ms = 30 s for the display file; if it never appears,
                    // ReadAllText throws and the test fails.
                    for (int i = 0; i < 60 && !File.Exists(zDisplay); i++) { Thread.Sleep(500); }
                    // The file holds "DISPLAY XAUTHORITY", so [0] is the display and [1] is the
                    // auth file.
                    s_azScreen = File.ReadAllText(zDisplay).Trim().Split(' ');
                    // The licence dialog comes first and has to be closed before the terrain's
                    // open dialog appears.
                    Assert.True(ClickWhenShown(cProcess, "License Key", "Close"), "no licence dialog: " + MainWindowTests.ReadLogs(m_zFolder));
                    Assert.True(ClickWhenShown(cProcess, "TSmap", "OK"), "no terrain open dialog: " + MainWindowTests.ReadLogs(m_zFolder));
                    string zLog = string.Empty;
                    // Checks the logs every 500 ms, up to 120 times (60 s), and stops early on
                    // "Editor ready" or when the program ends.
                    for (int i = 0; i < 120 && !zLog.Contains("Editor ready") && !cProcess.HasExited; i++)
                    {
                        Thread.Sleep(500);
                        zLog = MainWindowTests.ReadLogs(m_zFolder);
                    }
                    // Checked before the log lines, so an early exit reports the whole log.
                    Assert.False(cProcess.HasExited, "the program ended: " + zLog);
                    Assert.Contains("File load successful " + zTerrain, zLog);
                    Assert.Contains("Editor ready", zLog);
                    Assert.NotEmpty(XDo("search --onlyvisible --name \"^HMES\""));
                }
                finally
                {
                    // The minus before the id signals the whole process group (xvfb-run, the X
                    // server and mono), and "--" stops kill from reading the negative id as an
                    // option.
                    Process.Start("kill", "-TERM -- -" + cProcess.Id).WaitForExit();
                    cProcess.WaitForExit(10000);
                }
            }
        }

        // Waits for a window whose title holds zWindow, then clicks its button titled zButton, as the user does.
        private static bool ClickWhenShown(Process cProcess, string zWindow, string zButton)
        {
            // Polls every 500 ms, up to 240 times (2 minutes), and gives up once the program has
            // exited. The button is searched by its exact title among all visible windows only
            // after a window titled zWindow is found, and the first match is clicked 5 pixels in
            // from its corner.
            for (int i = 0; i < 240 && !cProcess.HasExited; i++)
            {
                Thread.Sleep(500);
                if (XDo("search --onlyvisible --name \"" + zWindow + "\"").Length == 0) { continue; }
                string[] azButton = XDo("search --onlyvisible --name \"^" + zButton + "$\"");
                if (azButton.Length == 0) { continue; }
                XDo("mousemove --window " + azButton[0] + " 5 5 click 1");
                return true;
            }
            return false;
        }

        // The program's screen: its display and the key to it.
        private static string[] s_azScreen;

        /// <summary>
        /// Runs xdotool on the program's screen and returns its output lines with empty ones
        /// dropped; error output is read and discarded.
        /// </summary>
        private static string[] XDo(string zArguments)
        {
            ProcessStartInfo cStart = new ProcessStartInfo("xdotool", zArguments) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
            cStart.EnvironmentVariables["DISPLAY"] = s_azScreen[0];
            cStart.EnvironmentVariables["XAUTHORITY"] = s_azScreen[1];
            using (Process cProcess = Process.Start(cStart))
            {
                string zOutput = cProcess.StandardOutput.ReadToEnd();
                cProcess.StandardError.ReadToEnd();
                cProcess.WaitForExit();
                return zOutput.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
            }
        }
    }
}
