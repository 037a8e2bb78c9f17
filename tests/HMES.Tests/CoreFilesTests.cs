/*
 * These tests cover the file-name helpers, the ini-style settings store, the event log
 * configuration, backups, progress reporting, dialog filters, value scaling, Datamap block IO,
 * interface colours, and the mesh, BMP, PNG and splat code paths. Several of these classes keep
 * static state, so each test that changes a setting saves it first and restores it in a finally
 * block. Settings tests also redirect XDG_DATA_HOME to a fresh temp folder while holding one
 * shared lock. Tests that touch disk work in a GUID-named temp folder and delete it recursively
 * afterwards.
 */
using System;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.IO;
using System.Linq;

using QUAMERA.HMES;
using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.FileScale;
using QUAMERA.HMES.FileSystem;

using Xunit;

using Directory = System.IO.Directory;
using Path = System.IO.Path;

namespace HMES.Tests
{
    /// <summary>
    /// The file, settings, progress and colour classes that the command line, the dialogs, the
    /// settings and every long job rest on.
    /// </summary>
    public class CoreFilesTests
    {
        // PrivateProfile writes to the private data folder, which follows XDG_DATA_HOME under
        // Mono; the settings tests point it at a temp folder one at a time.
        private static readonly object SettingsFolderLock = new object();

        /// <summary>
        /// The lock is held for the whole callback, so two callers never see each other's
        /// XDG_DATA_HOME. The previous value may be null. Restoring null through
        /// SetEnvironmentVariable removes the variable again.
        /// </summary>
        private static void WithTempSettingsFolder(Action<string> test)
        {
            lock (SettingsFolderLock)
            {
                string zSaved = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
                // The "N" GUID format gives 32 hex digits with no dashes, so every call gets a
                // new, empty folder.
                string zFolder = Path.Combine(Path.GetTempPath(), "hmes-settings-" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(zFolder);
                try
                {
                    Environment.SetEnvironmentVariable("XDG_DATA_HOME", zFolder);
                    test(zFolder);
                }
                finally
                {
                    // The variable is restored before the folder is deleted, and this happens even
                    // when the test throws, so later code never points at a deleted folder.
                    Environment.SetEnvironmentVariable("XDG_DATA_HOME", zSaved);
                    Directory.Delete(zFolder, true);
                }
            }
        }

        /// <summary>
        /// This is the same temp-folder pattern without the environment change or the lock. It is
        /// for tests that only write their own files.
        /// </summary>
        private static void WithTempFolder(Action<string> test)
        {
            string zFolder = Path.Combine(Path.GetTempPath(), "hmes-core-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(zFolder);
            try
            {
                test(zFolder);
            }
            finally
            {
                Directory.Delete(zFolder, true);
            }
        }

        [Fact]
        public void CommandLinePathsGiveTheFormatAndTheOutputName()
        {
            // -c takes the source format from the extension and names the output after it.
            string zSource = Path.Combine("maps", "hill.v2", "terrain.png");
            // The extension is taken from the last path part only, and ".png" maps to the PNG_LIB
            // reader.
            Assert.Equal(FileFormatIndex.EIndex.PNG_LIB, FileFormatIndex.IndexFromExtension(Extension.GetExtension(zSource)));
            // Only the file's extension is replaced. "hill.v2" stays as it is, and "r16" given
            // without a dot still yields ".r16".
            Assert.Equal(Path.Combine("maps", "hill.v2", "terrain.r16"), Extension.Change(zSource, "r16"));

            // A dotted folder is no extension: the name has none, so no format and the new one is added.
            string zBare = Path.Combine("maps", "hill.v2", "terrain");
            Assert.Equal(FileFormatIndex.EIndex.None, FileFormatIndex.IndexFromExtension(Extension.GetExtension(zBare)));
            // A new extension given with a leading dot is appended with a single dot, just as the
            // dotless form is.
            Assert.Equal(zBare + ".tif", Extension.Change(zBare, ".tif"));
            // With no extension to strip, the filespec comes back unchanged.
            Assert.Equal(zBare, Filespec.GetFilespecWithoutExtension(zBare));
            // The suffix goes between the name and the extension, giving "terrain_Flat.png".
            Assert.Equal(zBare + "_Flat.png", Filespec.AppendToFileName(zSource, "_Flat"));

            string zPath = null, zName = null, zExtension = null;
            Filespec.Split(zSource, ref zPath, ref zName, ref zExtension);
            // The three parts join back into the source exactly, so the path part keeps its
            // trailing separator.
            Assert.Equal(zSource, zPath + zName + zExtension);
            Assert.Equal("terrain", zName);
            Assert.Equal(".png", zExtension);
        }

        [Fact]
        public void IncrementalFilespecSkipsTakenNames()
        {
            string zFolder = Path.Combine(Path.GetTempPath(), "hmes-inc-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(zFolder);
            try
            {
                // The project name has no counter, and Island_001 already exists on disk.
                string zProject = Path.Combine(zFolder, "Island.TSworld");
                File.WriteAllText(Path.Combine(zFolder, "Island_001.TSworld"), "");
                // Numbering starts at 001. That name is taken, so the search moves on to 002.
                Assert.Equal(Path.Combine(zFolder, "Island_002.TSworld"), Filespec.CreateIncrementalFilespec(zProject));
                // An existing three-digit counter is read and incremented (009 to 010) even though
                // no file with that name exists.
                Assert.Equal(Path.Combine(zFolder, "Island_010.TSworld"), Filespec.CreateIncrementalFilespec(Path.Combine(zFolder, "Island_009.TSworld")));
            }
            finally
            {
                Directory.Delete(zFolder, true);
            }
        }

        [Fact]
        public void EventLogSettingsSurviveSaveAndLoad()
        {
            WithTempSettingsFolder(zFolder =>
            {
                // These statics are shared with the rest of the program's code under test, so
                // their values are saved for the finally block.
                bool nEnabled = DataLog.IsEventLogEnabled, nBackup = DataLog.BackupDeletedLogs;
                DataLog.ELoggingLevel eLevel = DataLog.LoggingLevel;
                try
                {
                    // Each value is set away from its opposite before saving, so the saved file
                    // holds distinguishable values.
                    DataLog.IsEventLogEnabled = false;
                    DataLog.BackupDeletedLogs = true;
                    DataLog.LoggingLevel = DataLog.ELoggingLevel.Debug;
                    DataLog.SaveConfig();

                    // The in-memory values are overwritten with the opposites, so the asserts
                    // below can pass only if LoadConfig reads them back from disk.
                    DataLog.IsEventLogEnabled = true;
                    DataLog.BackupDeletedLogs = false;
                    DataLog.LoggingLevel = DataLog.ELoggingLevel.Normal;
                    DataLog.LoadConfig();

                    Assert.False(DataLog.IsEventLogEnabled);
                    Assert.True(DataLog.BackupDeletedLogs);
                    Assert.Equal(DataLog.ELoggingLevel.Debug, DataLog.LoggingLevel);

                    // One plain ini file in the settings folder.
                    string[] zaFiles = Directory.GetFiles(zFolder, "*.INI", SearchOption.AllDirectories);
                    // All settings land in one file, searched for recursively under the redirected
                    // data folder.
                    Assert.Single(zaFiles);
                    // The system section is written as a bracketed header line of its own.
                    Assert.Contains("[" + QUAMERA.HMES.Properties.Resources.zSettings_System_SectionName + "]", File.ReadAllLines(zaFiles[0]));
                }
                finally
                {
                    DataLog.IsEventLogEnabled = nEnabled;
                    DataLog.BackupDeletedLogs = nBackup;
                    DataLog.LoggingLevel = eLevel;
                }
            });
        }

        [Fact]
        public void SettingsKeepSectionsApartAndRewriteInPlace()
        {
            WithTempSettingsFolder(zFolder =>
            {
                // ScaleY is written twice under Units and once under Scene, to check both section
                // separation and in-place rewriting.
                PrivateProfile.WriteInteger("Units", "ScaleY", 1024);
                PrivateProfile.WriteString("File", "CurrentHeightmapFolder", "/data/maps");
                PrivateProfile.WriteSingle("Units", "Ratio", 0.125f);
                PrivateProfile.WriteDouble("Scene", "FOV", 47.5);
                PrivateProfile.WriteInteger("Scene", "ScaleY", 7);
                PrivateProfile.WriteInteger("Units", "ScaleY", 2048);

                // The later write (2048) replaces the earlier 1024 value.
                Assert.Equal(2048, PrivateProfile.ReadInteger("Units", "ScaleY", 0, 0, 4096));
                // Section and key lookups ignore case. Scene's ScaleY keeps its own value of 7,
                // apart from the Units one.
                Assert.Equal(7, PrivateProfile.ReadInteger("scene", "scaley", 0, 0, 4096));
                Assert.Equal("/data/maps", PrivateProfile.ReadString("File", "CurrentHeightmapFolder", ""));
                // Single and double values come back exactly. Both are binary fractions, so text
                // conversion loses nothing.
                Assert.Equal(0.125f, PrivateProfile.ReadSingle("Units", "Ratio", 1f, 0f, 10f));
                Assert.Equal(47.5, PrivateProfile.ReadDouble("Scene", "FOV", 0, 0, 180));
                string zIni = Directory.GetFiles(zFolder, "*.INI", SearchOption.AllDirectories)[0];
                // Exactly one line reads "ScaleY=2048". The second write replaced the first line
                // rather than adding another, and Scene's entry reads 7.
                Assert.Single(File.ReadAllLines(zIni), "ScaleY=2048");
            });
        }

        [Fact]
        public void BackupBeforeOverwriteKeepsTheOldFileAsBak()
        {
            // -e saves over its source after Filex.CreateFileBackup.
            string zFolder = Path.Combine(Path.GetTempPath(), "hmes-bak-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(zFolder);
            // These two general settings steer CreateFileBackup and are static, so they are saved
            // for restoring.
            bool nBackup = QUAMERA.HMES.Settings.General.CreateBackupOnSave, nRecycle = QUAMERA.HMES.Settings.General.UseRecycleBinOnOverwrite;
            try
            {
                QUAMERA.HMES.Settings.General.CreateBackupOnSave = true;
                // With the recycle bin off, the backup takes the ".bak" route checked below.
                QUAMERA.HMES.Settings.General.UseRecycleBinOnOverwrite = false;
                string zFile = Path.Combine(zFolder, "hill.r16");
                File.WriteAllText(zFile, "old");
                // A stale .bak already exists, so the backup must replace it.
                File.WriteAllText(zFile + ".bak", "older");

                // The source is moved to ".bak": it no longer exists, and the old .bak content
                // "older" is replaced by "old".
                Assert.True(Filex.CreateFileBackup(zFile));
                Assert.False(File.Exists(zFile));
                Assert.Equal("old", File.ReadAllText(zFile + ".bak"));
            }
            finally
            {
                QUAMERA.HMES.Settings.General.CreateBackupOnSave = nBackup;
                QUAMERA.HMES.Settings.General.UseRecycleBinOnOverwrite = nRecycle;
                Directory.Delete(zFolder, true);
            }
        }

        [Fact]
        public void SettingsReadsFallBackToTheDefaultAndClampToTheRange()
        {
            WithTempSettingsFolder(zFolder =>
            {
                // No file yet.
                Assert.Equal(512, PrivateProfile.ReadInteger("Units", "ScaleY", 512, 32, 2048));
                // A missing key returns the default string.
                Assert.Equal("x", PrivateProfile.ReadString("Units", "Name", "x"));

                PrivateProfile.WriteInteger("Scene", "Yaw", 360);
                PrivateProfile.WriteString("Scene", "Pitch", "level");
                PrivateProfile.WriteSingle("Units", "SpacingX", 0.5f);

                // A stored 360 is above the maximum of 359, so the read clamps it to 359.
                Assert.Equal(359, PrivateProfile.ReadInteger("Scene", "Yaw", 0, 0, 359));
                // "level" is not an integer, so the read falls back to the default -10, which lies
                // inside -90..0.
                Assert.Equal(-10, PrivateProfile.ReadInteger("Scene", "Pitch", -10, -90, 0));
                // A stored 0.5 lies below the minimum of 1, so the read clamps it to 1.0 rather
                // than returning the default of 100.
                Assert.Equal(1.0f, PrivateProfile.ReadSingle("Units", "SpacingX", 100f, 1f, 65536f));
                Assert.True(PrivateProfile.ReadBoolean("Scene", "Missing", true));

                // CreateIniFile empties the file, so every read falls back again.
                Assert.True(PrivateProfile.CreateIniFile());
                // The file is empty again, so Yaw returns the default 0 instead of 359.
                Assert.Equal(0, PrivateProfile.ReadInteger("Scene", "Yaw", 0, 0, 359));
            });
        }

        [Fact]
        public void ProgressReachesTheWorkerOncePerPercent()
        {
            // ProgressChanged fires on thread-pool threads, so a concurrent queue collects the
            // percentages.
            var percents = new ConcurrentQueue<int>();
            using (var cWorker = new BackgroundWorker { WorkerReportsProgress = true })
            {
                cWorker.ProgressChanged += (s, e) => percents.Enqueue(e.ProgressPercentage);

                // An interval of 1000 spreads 1000 steps over 100 percent, reporting only when the
                // percent changes. Step 999 gives 99, so the pass yields 0 to 99.
                QUAMERA.HMES.BackgroundWorkerProgress.Report.SetReportProgressInterval(1000);
                for (int i = 0; i < 1000; i++)
                    QUAMERA.HMES.BackgroundWorkerProgress.Report.ReportProgress(i, cWorker);

                // A second pass after a reset reports from the start again.
                QUAMERA.HMES.BackgroundWorkerProgress.Report.ResetReportProgress();
                // After the reset, step 0 counts as new and reports 0 a second time. That makes
                // 101 events.
                QUAMERA.HMES.BackgroundWorkerProgress.Report.ReportProgress(0, cWorker);

                // A job without a worker, or with one that takes no progress, reports nothing.
                QUAMERA.HMES.BackgroundWorkerProgress.Report.ReportProgress(5, null);
                using (var cSilent = new BackgroundWorker())
                    QUAMERA.HMES.BackgroundWorkerProgress.Report.ReportProgress(5, cSilent);

                // The events are posted to the thread pool.
                for (int iWait = 0; iWait < 200 && percents.Count < 101; iWait++)
                    System.Threading.Thread.Sleep(10);
            }
            // This extra pause lets any stray extra event arrive, so a duplicate percent would
            // push the count past 101 and fail the comparison.
            System.Threading.Thread.Sleep(50);
            // Both sides are sorted because thread-pool delivery order is not fixed. The expected
            // values are 0..99 plus the second 0.
            Assert.Equal(Enumerable.Range(0, 100).Concat(new[] { 0 }).OrderBy(i => i), percents.OrderBy(i => i));
        }

        [Fact]
        public void DialogFiltersListTheFormatsInTheCallersOrder()
        {
            // A dialog filter alternates description and pattern around '|', so half the element
            // count is the entry count.
            Func<string, int> entries = zFilter => zFilter.Split('|').Length / 2;
            // Entries are 1-based. Entry i's pattern is element 2i-1: entry 1 is element 1, and
            // entry 35 is element 69.
            Func<string, int, string> pattern = (zFilter, iIndex) => zFilter.Split('|')[2 * iIndex - 1];

            // Import: one entry per EOpenIndex, the last (35) takes every pattern.
            Assert.Equal((int)FileFormatIndex.EOpenIndex.All, entries(FileFilter.FilterTerrainImport));
            // The last import entry combines the patterns of all formats, including bil and xml.
            string zAll = pattern(FileFilter.FilterTerrainImport, 35);
            Assert.Contains("*.bil", zAll.Split(';'));
            Assert.Contains("*.xml", zAll.Split(';'));
            // Export: one entry per ESaveIndex after None.
            Assert.Equal(Enum.GetValues(typeof(FileFormatIndex.ESaveIndex)).Length - 1, entries(FileFilter.FilterTerrainExport));

            // FileBrowse maps BMP, JPG, PNG, TIF to entries 1 to 4.
            Assert.Equal("*.jpg;*.jpeg;*.jpe", pattern(FileFilter.FilterImageColor24Save, 2));

            // Detection goes by the file's extension, ignoring case and the dot in the folder
            // name.
            Assert.True(FileFilter.IsImageFilter(Path.Combine("a.b", "MASK.PNG")));
            Assert.False(FileFilter.IsImageFilter("mask.tsmap"));
            Assert.True(FileFilter.IsHeightmapFilter("hill.TSmap"));
            // ".jpeg" is an alternate JPG extension, and an unknown one maps to Unknown rather
            // than failing.
            Assert.Equal(FileFilter.EFileType.JPG, FileFilter.FileTypeFromExtension(".jpeg"));
            Assert.Equal(FileFilter.EFileType.Unknown, FileFilter.FileTypeFromExtension(".xyz"));
        }

        [Fact]
        public void FileScaleRecordsTheRangeWithoutVoidsAndConvertsBothWays()
        {
            // ScaleValues is static. Default and Reset clear the range left by earlier code before
            // the values are recorded.
            ScaleValues.Default();
            ScaleValues.VoidValue = -32768;
            ScaleValues.Reset();
            // The void value -32768 is left out of the low/high range but sets HasVoids. The range
            // ends up 15..900.
            foreach (short s in new short[] { 120, -32768, 15, 900 })
                ScaleValues.SetNewValue(s);
            Assert.Equal(15.0, ScaleValues.LowValue);
            Assert.Equal(900.0, ScaleValues.HighValue);
            Assert.True(ScaleValues.HasVoids);

            // Scale maps the map's range onto the recorded one; Normal maps 0..100 onto the type.
            Assert.Equal(457.5, ScaleValues.GetScaledValue(50, 0, 100));
            // Scale maps 50 of 0..100 to 15 + 0.5 × 885 = 457.5, which rounds to 458.
            Assert.Equal((ushort)458, QUAMERA.HMES.FileScale.Convert.FloatToUShort(Common.EFileScale.Scale, 50f, 0f, 100f));
            // Normal maps 50 of 0..100 to half of 0..255, that is 127.5, which rounds to 128.
            Assert.Equal((byte)128, QUAMERA.HMES.FileScale.Convert.FloatToByte(Common.EFileScale.Normal, 50f, 0f, 100f));
            // The bottom of the source range goes to the bottom of the signed type.
            Assert.Equal(short.MinValue, QUAMERA.HMES.FileScale.Convert.FloatToShort(Common.EFileScale.Normal, 0f, 0f, 100f));
            // 140 lies above the 0..100 range and is clamped to the byte maximum, 255.
            Assert.Equal((byte)255, QUAMERA.HMES.FileScale.Convert.FloatToByte(Common.EFileScale.Normal, 140f, 0f, 100f));
            // For floating output, Normal gives a 0..1 fraction: 25 of 100 gives 0.25.
            Assert.Equal(0.25f, QUAMERA.HMES.FileScale.Convert.FloatToSingle(Common.EFileScale.Normal, 25f, 0f, 100f));
            // FileScaleList holds its entries in EFileScale order, so a list index converts
            // straight to the enum.
            Assert.Equal(Common.EFileScale.Scale, (Common.EFileScale)Array.IndexOf(Common.FileScaleList, QUAMERA.HMES.Properties.Resources.zFileScale_Scale));
            // The static scale state is reset so later code does not inherit this test's range and
            // void value.
            ScaleValues.Default();
        }

        [Fact]
        public void DatamapBlockLoadsIntoAMapOfAnotherSize()
        {
            // Opening a project reads its base map into the Datamap the program already holds.
            Datamap cSaved = new Datamap();
            // Array is indexed [row][column], so [3][4] is the last cell of a 5-wide, 4-long map.
            Assert.True(cSaved.Allocate(5, 4));
            cSaved.Array[3][4] = 60.0f;
            cSaved.CalculateProperties();
            MemoryStream cStream = new MemoryStream();
            Assert.True(cSaved.WriteBlock(new BinaryWriter(cStream)));
            // The stream is rewound so ReadBlock starts at the block written above.
            cStream.Position = 0;

            Datamap cOpened = new Datamap();
            // The target already holds a 3 × 2 map. ReadBlock must reallocate it to the stored 5 ×
            // 4 size instead of reading into the old one.
            Assert.True(cOpened.Allocate(3, 2));
            Assert.True(cOpened.ReadBlock(new BinaryReader(cStream)));
            Assert.Equal(5, cOpened.Width);
            Assert.Equal(4, cOpened.Array.Length);
            Assert.Equal(60.0f, cOpened.Array[3][4]);
        }

        [Fact]
        public void InterfaceColorKeysAreUniqueAndCopiesStandApart()
        {
            var cColors = new InterfaceColors();
            var keys = Enum.GetValues(typeof(InterfaceColors.Group)).Cast<InterfaceColors.Group>()
                .SelectMany(g => Enumerable.Range(0, cColors.GetGroupColorList(g).Length).Select(i => cColors.GetIniName(g, i)))
                .ToList();
            // Keys are compared ignoring case, as settings lookups do. Any two colours sharing a
            // key would overwrite each other in the ini file.
            Assert.Equal(keys.Count, keys.Distinct(StringComparer.OrdinalIgnoreCase).Count());
            Assert.Contains("Viewport_Background", keys);

            var cCopy = new InterfaceColors();
            cColors.SetColor(InterfaceColors.Viewport.Grid, System.Drawing.Color.Red);
            // Copy is taken after setting red and before the reset.
            cCopy.Copy(cColors);
            cColors.ResetGroup(InterfaceColors.Group.Viewport);
            // Resetting the source group leaves the copy red, so Copy does not share colour
            // storage with its source.
            Assert.Equal(System.Drawing.Color.Red.ToArgb(), cCopy.GetColor(InterfaceColors.Group.Viewport, (int)InterfaceColors.Viewport.Grid).ToArgb());
            // ResetGroup puts the source's grid colour back to its default.
            Assert.Equal(cColors.GetColorDefault(InterfaceColors.Viewport.Grid), cColors.GetColor(InterfaceColors.Viewport.Grid));
        }

        [Fact]
        public void StlExportReadsBackEveryRowTheLastOneIncluded()
        {
            // Export then import a binary mesh: the last grid row comes from its own vertices,
            // not from the row before it.
            WithTempFolder(zFolder =>
            {
                Datamap cSource = new Datamap();
                Assert.True(cSource.Allocate(4, 3));
                // The values are row-major in a 4-wide map. The spike of 100 starts row 1, and the
                // last row (5, 15, 25, 35) is the one under test.
                float[] faHeights = { 0, 10, 20, 30, 100, 50, 60, 70, 5, 15, 25, 35 };
                for (int i = 0; i < faHeights.Length; i++)
                    cSource.Array[i / 4][i % 4] = faHeights[i];
                cSource.CalculateProperties();

                string zFile = Path.Combine(zFolder, "map.stl");
                // Vertex spacing 1 and Z scale 100 are passed with a binary STL, and the values
                // below come back to two decimals.
                Assert.True(new QUAMERA.HMES.FileFormats.Mesh.STL { STLFormat = QUAMERA.HMES.FileFormats.Mesh.STL.ESTLFormat.Binary, ExportVertexSpacing = 1, ExportZScale = 100.0f }.SaveFile(zFile, cSource));
                Datamap cLoaded = new Datamap();
                Assert.True(QUAMERA.HMES.FileFormats.LoadFile.LoadDatamap(zFile, FileFormatIndex.EIndex.STL, cLoaded));
                // The importer rebuilds the 4-column width from the mesh.
                Assert.Equal(4, cLoaded.Width);
                for (int i = 0; i < faHeights.Length; i++)
                    Assert.Equal(faHeights[i], cLoaded.Array[i / 4][i % 4], 2);
            });
        }

        [Fact]
        public void BmpRowsKeepTheirFourBytePadding()
        {
            WithTempFolder(zFolder =>
            {
                // A top-down 24-bit file of width 3 with the image size left at 0, as other tools
                // write it: each 9-byte row is padded to 12.
                string zTopDown = Path.Combine(zFolder, "topdown.bmp");
                using (BinaryWriter cWriter = new BinaryWriter(File.Create(zTopDown)))
                {
                    // The file size is a 54-byte header plus two padded 12-byte rows. Pixel data
                    // starts at offset 54.
                    cWriter.Write((ushort)0x4D42); cWriter.Write(54 + 2 * 12); cWriter.Write(0); cWriter.Write(54);
                    // The info header is 40 bytes, width 3 and height -2. In BMP, a negative
                    // height means the rows are stored top-down.
                    foreach (int i in new[] { 40, 3, -2 }) cWriter.Write(i);
                    // One plane and 24 bits per pixel.
                    cWriter.Write((short)1); cWriter.Write((short)24);
                    // Compression, image size (left at 0), the two resolutions and the two colour
                    // counts are all zero.
                    foreach (int i in new[] { 0, 0, 0, 0, 0, 0 }) cWriter.Write(i);
                    foreach (byte[] baRow in new[] { new byte[] { 0, 51, 102 }, new byte[] { 153, 204, 255 } })
                    {
                        // Each gray value fills all three channels, giving 9 bytes a row. The 3
                        // zero bytes after it pad the row to 12.
                        foreach (byte bGray in baRow) cWriter.Write(new[] { bGray, bGray, bGray });
                        cWriter.Write(new byte[3]);
                    }
                }
                Datamap cLoaded = new Datamap();
                Assert.True(QUAMERA.HMES.FileFormats.LoadFile.LoadDatamap(zTopDown, FileFormatIndex.EIndex.BMP_GDI, cLoaded));
                // Gray steps of 51 out of 255 read back as steps of 20 on 0..100, in file order
                // because the rows are top-down.
                Assert.Equal(new[] { 0f, 20f, 40f, 60f, 80f, 100f }, cLoaded.Array.SelectMany(r => r).Select(f => (float)Math.Round(f, 2)));

                // -c to bmp16 pads each 6-byte row of a width-3 map to 8, and reads it back.
                string zG16 = Path.Combine(zFolder, "map16.bmp");
                Assert.True(QUAMERA.HMES.FileFormats.SaveFile.SaveDatamap(zG16, "bmp16", cLoaded));
                // A 16-bit row of 3 pixels is 6 bytes, padded to 8. Two rows after the 54-byte
                // header make 70 bytes.
                Assert.Equal(54 + 2 * 8, new FileInfo(zG16).Length);
                Datamap cG16 = new Datamap();
                Assert.True(QUAMERA.HMES.FileFormats.LoadFile.LoadDatamap(zG16, FileFormatIndex.EIndex.BMP_G16, cG16));
                // Rounding is to one decimal, since the values pass through the 16-bit format.
                Assert.Equal(new[] { 0f, 20f, 40f, 60f, 80f, 100f }, cG16.Array.SelectMany(r => r).Select(f => (float)Math.Round(f, 1)));
            });
        }

        [Fact]
        public void ImageLoadsIntoAnImagemapWithRedAndBlueInPlace()
        {
            // The image map holds ARGB, whether the file has its size or is resized to it.
            WithTempFolder(zFolder =>
            {
                string zFile = Path.Combine(zFolder, "tile.png");
                // Red and blue differ (200 and 10), so any swap of those channels would show in
                // the asserts.
                using (var cBitmap = new System.Drawing.Bitmap(2, 2, System.Drawing.Imaging.PixelFormat.Format32bppArgb))
                {
                    using (var cGraphics = System.Drawing.Graphics.FromImage(cBitmap))
                        cGraphics.Clear(System.Drawing.Color.FromArgb(255, 200, 30, 10));
                    cBitmap.Save(zFile, System.Drawing.Imaging.ImageFormat.Png);
                }
                // Size 2 matches the file, and size 1 forces a resize. The image is one solid
                // colour, so resizing keeps the values.
                foreach (int iSize in new[] { 2, 1 })
                {
                    var cImage = new QUAMERA.HMES.Imagemap.Image(iSize, iSize);
                    Assert.True(QUAMERA.HMES.GDIImage.Imagemapx.LoadImageToImagemap(zFile, cImage, true));
                    Assert.Equal(200, cImage.Red(0, 0));
                    Assert.Equal(30, cImage.Green(0, 0));
                    Assert.Equal(10, cImage.Blue(0, 0));
                }
            });
        }

        [Fact]
        public void MeshExportsWriteDecimalPointsUnderACommaCulture()
        {
            // A German desktop writes 1,5 for 1.5; the mesh formats must still write a point.
            System.Globalization.CultureInfo cSaved = System.Threading.Thread.CurrentThread.CurrentCulture;
            // The culture is saved outside the callback and set inside the try, so the finally
            // always restores it.
            WithTempFolder(zFolder =>
            {
                try
                {
                    System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
                    Datamap cSource = new Datamap();
                    Assert.True(cSource.Allocate(3, 2));
                    for (int i = 0; i < 6; i++)
                        cSource.Array[i / 3][i % 3] = 12.5f * i + 0.25f;
                    cSource.CalculateProperties();
                    Func<string, string[]> lines = zName => File.ReadAllLines(Path.Combine(zFolder, zName));

                    Assert.True(new QUAMERA.HMES.FileFormats.Mesh.ASE { ExportVertexAccuracy = 4, ExportVertexSpacing = 1, ExportZScale = 100.0f }.SaveFile(Path.Combine(zFolder, "map.ase"), cSource));
                    // Only the vertex lines are checked. Other lines of the ASE file are not
                    // inspected here.
                    Assert.All(lines("map.ase").Where(z => z.Contains("*MESH_VERTEX ")), z => Assert.DoesNotContain(",", z));

                    Assert.True(new QUAMERA.HMES.FileFormats.Mesh.STL { STLFormat = QUAMERA.HMES.FileFormats.Mesh.STL.ESTLFormat.ASCII, ExportVertexAccuracy = 4, ExportVertexSpacing = 1, ExportZScale = 100.0f }.SaveFile(Path.Combine(zFolder, "map.stl"), cSource));
                    Assert.All(lines("map.stl").Where(z => z.Trim().StartsWith("vertex")), z => Assert.DoesNotContain(",", z));

                    Assert.True(new QUAMERA.HMES.FileFormats.Mesh.TXT().SaveFile(Path.Combine(zFolder, "map.txt"), cSource));
                    Assert.All(lines("map.txt"), z => Assert.DoesNotContain(",", z));

                    Assert.True(new QUAMERA.HMES.FileFormats.Mesh.T3D().SaveFile(Path.Combine(zFolder, "map.t3d"), cSource));
                    // The T3D scale is written with points and six decimals.
                    Assert.Contains(lines("map.t3d"), z => z.Contains("DrawScale3D=(X=100.000000,Y=100.000000,Z=100.000000)"));

                    // FBX separates its values with commas: the vertex array holds as many as its header says.
                    Assert.True(new QUAMERA.HMES.FileFormats.Mesh.FBX { ExportVertexSpacing = 1, ExportZScale = 100.0f }.SaveFile(Path.Combine(zFolder, "map.fbx"), cSource));
                    string[] zaFbx = lines("map.fbx");
                    // A 3 × 2 map has 6 vertices of 3 coordinates each, so the header announces 18
                    // values.
                    int iHeader = Array.FindIndex(zaFbx, z => z.Trim() == "Vertices: *18 {");
                    Assert.True(iHeader >= 0);
                    // The first three characters of the data line are cut before splitting. A
                    // decimal comma would split some values in two and raise the count above 18.
                    Assert.Equal(18, zaFbx[iHeader + 1].Trim().Substring(3).TrimEnd(',').Split(',').Length);
                }
                finally
                {
                    System.Threading.Thread.CurrentThread.CurrentCulture = cSaved;
                }
            });
        }

        [Fact]
        public void T3dHeaderFollowsTheTurnedGridAndBlocksEndOnTheirOwnLine()
        {
            // UnrealEd orientation writes each map column as a row, so a 3 by 2 map gives rows of
            // 2; six values fill less than one line of eight.
            WithTempFolder(zFolder =>
            {
                Datamap cSource = new Datamap();
                Assert.True(cSource.Allocate(3, 2));
                cSource.CalculateProperties();
                string zFile = Path.Combine(zFolder, "map.t3d");
                Assert.True(new QUAMERA.HMES.FileFormats.Mesh.T3D().SaveFile(zFile, cSource));
                string[] zaLines = File.ReadAllLines(zFile);
                // A 3-wide, 2-long map has 6 values and a turned header of Width=2 and Height=3.
                Assert.Contains("            Count=6\tWidth=2\tHeight=3", zaLines);
                // Each End line stands alone with its indentation, not appended to a data line.
                Assert.Contains("         End TerrainHeight", zaLines);
                Assert.Contains("         End TerrainInfoData", zaLines);
            });
        }

        [Fact]
        public void SolidSplatGivesEachPixelOnlyItsDominantLayer()
        {
            // Pixel 0 is mostly red, pixel 1 mostly the A plane: each keeps that one layer at 255.
            var ePixel = System.Drawing.Imaging.PixelFormat.Format32bppArgb;
            // All three bitmaps are 2 × 1. A and K start transparent black apart from the pixels
            // set below.
            var cMasks = new System.Drawing.Bitmap(2, 1, ePixel);
            var cA = new System.Drawing.Bitmap(2, 1, ePixel);
            var cK = new System.Drawing.Bitmap(2, 1, ePixel);
            cMasks.SetPixel(0, 0, System.Drawing.Color.FromArgb(255, 200, 10, 10));
            cMasks.SetPixel(1, 0, System.Drawing.Color.FromArgb(255, 10, 10, 10));
            cA.SetPixel(0, 0, System.Drawing.Color.FromArgb(255, 0, 0, 0));
            cA.SetPixel(1, 0, System.Drawing.Color.FromArgb(255, 200, 200, 200));

            // The bitmaps are passed by reference, and the asserts read the blended results back
            // from these variables.
            Assert.True(QUAMERA.HMES.Splatmap.Bitmapx.SplatBlendRGBA(QUAMERA.HMES.Splatmap.Common.ESplatBlendMode.Solid, ref cMasks, ref cA, ref cK));

            // Red (200) dominates pixel 0, so the mask becomes pure red and A's blue channel
            // becomes 0.
            Assert.Equal(System.Drawing.Color.FromArgb(255, 255, 0, 0).ToArgb(), cMasks.GetPixel(0, 0).ToArgb());
            Assert.Equal(0, cA.GetPixel(0, 0).B);
            // A (200) dominates pixel 1, so all mask channels drop to 0 and A's blue channel rises
            // to 255.
            Assert.Equal(System.Drawing.Color.FromArgb(255, 0, 0, 0).ToArgb(), cMasks.GetPixel(1, 0).ToArgb());
            Assert.Equal(255, cA.GetPixel(1, 0).B);
            // K starts at 0 on both pixels and stays 0, since neither pixel is dominated by it.
            Assert.Equal(0, cK.GetPixel(0, 0).B);
            Assert.Equal(0, cK.GetPixel(1, 0).B);
        }
    }
}
