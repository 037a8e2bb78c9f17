/*
 * Exercises the undo manager, the recent file list and the XYZ tile merge directly, and starts the
 * built executable under mono to see its main window come up. xUnit makes a new instance for each
 * test, so each test gets its own temporary folder, created in the constructor and deleted in
 * Dispose. The undo tests point the static undo settings at that folder through NewUndoManager, so
 * stored states can be counted as files, and Dispose puts those settings back. The start test also
 * sends the program's home and XDG folders there, then polls the logs it writes and the X window
 * list until both show the loaded viewport.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;

using QUAMERA.HMES;

using Xunit;

namespace HMES.Tests
{
    /// <summary>
    /// The main window: its start with a drawing viewport, the undo history, the recent project list
    /// and the XYZ tile import.
    /// </summary>
    public class MainWindowTests : IDisposable
    {
        /// <summary>
        /// The GUID in "N" form has no dashes and makes the folder unique per instance, so tests
        /// never share undo files or logs.
        /// </summary>
        private readonly string m_zFolder = Path.Combine(Path.GetTempPath(), "HMES.MainWindowTests." + Guid.NewGuid().ToString("N"));

        public MainWindowTests()
        {
            Directory.CreateDirectory(m_zFolder);
        }

        public void Dispose()
        {
            // These settings are static and outlive the instance; resetting them keeps a later
            // UndoManager from picking up this deleted folder or the disabled flag.
            QUAMERA.HMES.Settings.Undo.UndoDisable = false;
            QUAMERA.HMES.Settings.Undo.UndoFolder = string.Empty;
            // An IOException, such as a file still in use, is swallowed so cleanup cannot fail a
            // test that already passed.
            try { Directory.Delete(m_zFolder, true); } catch (IOException) { }
        }

        private static Datamap FilledDatamap(int iWidth, int iLength, float fValue)
        {
            Datamap cDatamap = new Datamap();
            Assert.True(cDatamap.Allocate(iWidth, iLength, fValue));
            return cDatamap;
        }

        private UndoManager NewUndoManager(bool nDisable)
        {
            // The static settings are written first and only then read by LoadSettings, so this
            // order is what gives the manager this test's folder and disable flag.
            QUAMERA.HMES.Settings.Undo.UndoFolder = m_zFolder;
            QUAMERA.HMES.Settings.Undo.UndoDisable = nDisable;
            UndoManager cUndoManager = new UndoManager();
            cUndoManager.LoadSettings();
            return cUndoManager;
        }

        [Fact]
        public void UndoRestoresNewestStateAndPushClearsRedo()
        {
            UndoManager cUndoManager = NewUndoManager(false);
            Datamap cTerrain = FilledDatamap(8, 8, 1.0f);
            // Each push stores the map as it is before the next edit: "First" holds 8 by 8 of 1.0,
            // "Second" holds 16 by 4 of 2.0, and the live map ends as 4 by 4 of 3.0.
            Assert.True(cUndoManager.PushUndo(UndoManager.EUndoActionType.Datamap, "First", cTerrain));
            cTerrain.Allocate(16, 4, 2.0f);
            Assert.True(cUndoManager.PushUndo(UndoManager.EUndoActionType.Datamap, "Second", cTerrain));
            cTerrain.Allocate(4, 4, 3.0f);

            Assert.Equal(2, cUndoManager.UndoCount);
            // Index 0 is the newest entry, so names come back in reverse push order; an index past
            // the two entries gives None rather than throwing.
            Assert.Equal("Second", cUndoManager.GetUndoActionName(0));
            Assert.Equal("First", cUndoManager.GetUndoActionName(1));
            Assert.Equal(QUAMERA.HMES.Editor.EUndoActionType.None, cUndoManager.GetUndoActionType(2));

            // Undo puts back the newest state, size included, and keeps the replaced one for redo.
            Assert.True(cUndoManager.PopUndo(cTerrain));
            // The pop replaces the live 4 by 4 map with the "Second" snapshot, so width and length
            // change back along with the values; (3, 2) lies inside the restored 16 by 4 grid.
            Assert.Equal(16, cTerrain.Width);
            Assert.Equal(4, cTerrain.Length);
            Assert.Equal(2.0f, cTerrain.GetValue(3, 2));
            Assert.Equal(1, cUndoManager.UndoCount);
            Assert.Equal(1, cUndoManager.RedoCount);

            // A new action makes the redo history void.
            Assert.True(cUndoManager.PushUndo(UndoManager.EUndoActionType.Datamap, "Third", cTerrain));
            // The pop left one undo entry, so the new push makes 2.
            Assert.Equal(0, cUndoManager.RedoCount);
            Assert.Equal(2, cUndoManager.UndoCount);

            cUndoManager.Clear();
            Assert.Equal(0, cUndoManager.UndoCount);
            // Clear removes the stored files as well as the entries, and a pop on the empty
            // history returns false.
            Assert.Empty(Directory.GetFiles(m_zFolder));
            Assert.False(cUndoManager.PopUndo(cTerrain));
        }

        [Fact]
        public void DisabledUndoStoresNothing()
        {
            UndoManager cUndoManager = NewUndoManager(true);
            Datamap cTerrain = FilledDatamap(8, 8, 1.0f);
            // The disable flag set through the settings shows on the manager after LoadSettings; a
            // push then returns false and writes no file.
            Assert.True(cUndoManager.DisableUndo);
            Assert.False(cUndoManager.PushUndo(UndoManager.EUndoActionType.Datamap, "First", cTerrain));
            Assert.Equal(0, cUndoManager.UndoCount);
            Assert.Empty(Directory.GetFiles(m_zFolder));
        }

        [Fact]
        public void RecentListKeepsEightNewestWithoutRepeats()
        {
            RecentFileList cList = new RecentFileList();
            for (int i = 1; i <= 10; i++)
            {
                // Ten paths, p1 to p10, are added newest first; the list keeps 8, so p1 and p2
                // drop off.
                cList.AddItem(Path.Combine(m_zFolder, "p" + i + ".tsw"));
            }
            // This matches p5 regardless of case: it moves to the top with the new spelling
            // instead of appearing twice, giving P5.TSW, p10, p9, p8, p7, p6, p4, p3.
            cList.AddItem(Path.Combine(m_zFolder, "P5.TSW"));

            Assert.Equal(8, cList.Count);
            // Positions are 1-based, and ItemFileName gives only the file name while Item gives
            // the full path; position 9 is past the end and yields an empty string.
            Assert.Equal("P5.TSW", cList.ItemFileName(1));
            Assert.Equal("p10.tsw", cList.ItemFileName(2));
            Assert.Equal("p3.tsw", cList.ItemFileName(8));
            Assert.Equal(string.Empty, cList.Item(9));

            File.WriteAllText(cList.Item(2), "x");
            Assert.True(cList.ValidateItemFilespec(2));
        }

        [Fact]
        public void XYZTilesAreStitchedIntoOneGrid()
        {
            // Two 2 x 2 tiles side by side, 10 units apart; (30, 0) has no point.
            string zTile0 = Path.Combine(m_zFolder, "tile_0.xyz");
            string zTile1 = Path.Combine(m_zFolder, "tile_1.xyz");
            // The points are 10 units apart; the last line of the second tile holds no numbers,
            // and the merge has to skip it and still return true.
            File.WriteAllLines(zTile0, new[] { "0 0 1", "10 0 2", "0 10 3", "10 10 4" });
            File.WriteAllLines(zTile1, new[] { "20 0 5", "20 10 7", "30 10 8", "not a point" });

            Datamap cDatamap = new Datamap();
            Assert.True(QUAMERA.HMES.Editor.ImportTileXYZ.xformImport.MergeTiles(new[] { zTile0, zTile1 }, cDatamap, null));

            // X values 0, 10, 20 and 30 give 4 columns, and Y values 0 and 10 give 2 rows.
            Assert.Equal(4, cDatamap.Width);
            Assert.Equal(2, cDatamap.Length);
            // Row 0 is the north (largest Y) row.
            Assert.Equal(3.0f, cDatamap.GetValue(0, 0));
            Assert.Equal(8.0f, cDatamap.GetValue(3, 0));
            Assert.Equal(1.0f, cDatamap.GetValue(0, 1));
            Assert.Equal(5.0f, cDatamap.GetValue(2, 1));
            // The missing point takes the lowest altitude.
            Assert.Equal(1.0f, cDatamap.GetValue(3, 1));
        }

        /// <summary>
        /// Starts the program with the README's command (MONO_IOMAP=all mono HMES.exe, here on the
        /// test's X display) and its settings in a temporary home, and waits for the main window: the
        /// event log must tell that the viewport made its rendering context and the load drew the
        /// world, and a top-level window with the program's title must be up.
        /// </summary>
        [Fact]
        public void ProgramStartsToMainWindowWithDrawingViewport()
        {
            string zExe = FindProgram();
            Assert.True(zExe != null, "src/bin/*/net48/HMES.exe not found; build the solution first");
            ProcessStartInfo cStart = new ProcessStartInfo("mono", "\"" + zExe + "\"")
            {
                UseShellExecute = false,
                WorkingDirectory = Path.GetDirectoryName(zExe),
                RedirectStandardOutput = true,
                RedirectStandardError = true
            };
            // HOME and the XDG folders put the program's settings and logs inside the test folder,
            // so ReadLogs finds them and the user's own settings stay untouched.
            cStart.EnvironmentVariables["MONO_IOMAP"] = "all";
            cStart.EnvironmentVariables["HOME"] = m_zFolder;
            cStart.EnvironmentVariables["XDG_DATA_HOME"] = Path.Combine(m_zFolder, "data");
            cStart.EnvironmentVariables["XDG_CONFIG_HOME"] = Path.Combine(m_zFolder, "config");
            using (Process cProcess = Process.Start(cStart))
            {
                // Empty handlers with asynchronous reads keep draining both redirected pipes, so
                // the program cannot stall on a full output buffer.
                cProcess.OutputDataReceived += (s, e) => { };
                cProcess.ErrorDataReceived += (s, e) => { };
                cProcess.BeginOutputReadLine();
                cProcess.BeginErrorReadLine();
                try
                {
                    bool nLoaded = false;
                    bool nWindow = false;
                    string zLog = string.Empty;
                    // At most 240 polls of 500 ms, about 120 seconds, ending early once both
                    // checks pass or the program exits.
                    for (int i = 0; i < 240 && !(nLoaded && nWindow) && !cProcess.HasExited; i++)
                    {
                        Thread.Sleep(500);
                        zLog = ReadLogs(m_zFolder);
                        nLoaded = zLog.Contains("Viewport initialized") && zLog.Contains("Viewport control initialized") && zLog.Contains("Render world");
                        // The window list is read only after the log shows the load; Contains on
                        // the array compares whole elements, so the title must be exactly "HMES".
                        nWindow = nLoaded && TopLevelWindowTitles().Contains("HMES");
                    }
                    Assert.False(cProcess.HasExited, "the program ended: " + zLog);
                    Assert.True(nLoaded, "the viewport did not come up: " + zLog);
                    Assert.True(nWindow, "no main window titled HMES");
                }
                finally
                {
                    // Only a running process is killed; the wait of up to 10 seconds lets it end
                    // before Dispose deletes the folder it writes in.
                    if (!cProcess.HasExited) { cProcess.Kill(); }
                    cProcess.WaitForExit(10000);
                }
            }
        }

        private static string FindProgram()
        {
            // Walks from the test assembly's folder up through each parent, trying Release before
            // Debug at every level, so the nearest build wins; returns null if none is found.
            for (DirectoryInfo cFolder = new DirectoryInfo(Path.GetDirectoryName(typeof(MainWindowTests).Assembly.Location)); cFolder != null; cFolder = cFolder.Parent)
            {
                foreach (string zConfiguration in new[] { "Release", "Debug" })
                {
                    string zExe = Path.Combine(cFolder.FullName, "src", "bin", zConfiguration, "net48", "HMES.exe");
                    if (File.Exists(zExe)) { return zExe; }
                }
            }
            return null;
        }

        internal static string ReadLogs(string zFolder)
        {
            string zText = string.Empty;
            foreach (string zFile in Directory.GetFiles(zFolder, "*.log", SearchOption.AllDirectories))
            {
                // FileShare.ReadWrite lets a log be opened while the running program still holds
                // it for writing; all *.log files are joined in the order GetFiles lists them.
                using (FileStream cStream = new FileStream(zFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                using (StreamReader cReader = new StreamReader(cStream))
                {
                    zText += cReader.ReadToEnd();
                }
            }
            return zText;
        }

        // The names of the X windows, from xwininfo.
        private static string[] TopLevelWindowTitles()
        {
            // Output is read to the end before WaitForExit, so a large window tree cannot block
            // the child on a full pipe.
            ProcessStartInfo cStart = new ProcessStartInfo("xwininfo", "-root -tree") { UseShellExecute = false, RedirectStandardOutput = true };
            using (Process cProcess = Process.Start(cStart))
            {
                string zOutput = cProcess.StandardOutput.ReadToEnd();
                cProcess.WaitForExit();
                // Keeps lines that start with a window id and contain a quote, and takes the text
                // between the first quote and the next, so 0x1a00003 "HMES": gives HMES; with no
                // closing quote, Math.Max turns the -1 into an empty name instead of an exception.
                return zOutput.Split('\n')
                    .Select(z => z.Trim())
                    .Where(z => z.StartsWith("0x") && z.Contains("\""))
                    .Select(z => z.Substring(z.IndexOf('"') + 1))
                    .Select(z => z.Substring(0, System.Math.Max(0, z.IndexOf('"'))))
                    .ToArray();
            }
        }
    }
}
