using System;
using System.IO;
using System.Linq;

using QUAMERA.HMES;
using QUAMERA.HMES.FileFormats.Hmes;

using Xunit;

namespace HMES.Tests
{
    /// <summary>
    /// File menu jobs (Save Terrain As / Open Terrain, Import / Export Terrain) and the viewport's
    /// texture loading that the window start and New Terrain go through.
    /// </summary>
    public class TerrainFileMenuTests : IDisposable
    {
        private readonly string m_zFolder = Path.Combine(Path.GetTempPath(), "HMES.TerrainFileMenuTests." + Guid.NewGuid().ToString("N"));

        public TerrainFileMenuTests()
        {
            Directory.CreateDirectory(m_zFolder);
        }

        public void Dispose()
        {
            try { Directory.Delete(m_zFolder, true); } catch (IOException) { }
        }

        /// <summary>
        /// Save Terrain As writes the selected map with the terrain spacings; Open Terrain reads the
        /// size and spacings first (GetProperties), then the heights into a map of that size.
        /// </summary>
        [Theory]
        [InlineData((int)TSmap.ECompression.None)]
        [InlineData((int)TSmap.ECompression.GZip)]
        public void SavedTerrainOpensWithItsHeightsAndSpacings(int iCompression)
        {
            TSmap.ECompression eCompression = (TSmap.ECompression)iCompression;
            Datamap cSource = new Datamap();
            Assert.True(cSource.Allocate(7, 5, 0.0f));
            for (int y = 0; y < 5; y++)
            {
                for (int x = 0; x < 7; x++)
                {
                    cSource.Array[y][x] = x * 10.0f + y;
                }
            }
            string zFilespec = Path.Combine(m_zFolder, "terrain.tsmap");
            TSmap cWriter = new TSmap { FileCompression = eCompression, ScaleX = 2.0f, ScaleY = 3.0f, ScaleH = 4.0f };
            Assert.True(cWriter.SaveFile(zFilespec, cSource, null, null));

            TSmap cReader = new TSmap();
            Assert.True(cReader.GetProperties(zFilespec));
            Assert.Equal(7, cReader.Width);
            Assert.Equal(5, cReader.Length);
            Assert.Equal(eCompression, cReader.FileCompression);
            Assert.Equal(new[] { 2.0f, 3.0f, 4.0f }, new[] { cReader.ScaleX, cReader.ScaleY, cReader.ScaleH });
            Datamap cLoaded = new Datamap();
            Assert.True(cLoaded.Allocate(cReader.Width, cReader.Length));
            Assert.True(cReader.LoadFile(zFilespec, cLoaded, null));
            Assert.Equal(64.0f, cLoaded.Array[4][6]);
            Assert.Equal(cSource.Array.SelectMany(a => a), cLoaded.Array.SelectMany(a => a));
        }

        /// <summary>
        /// Import and Export Terrain take the format from the chosen entry of the dialog's type list
        /// (1-based FilterIndex), not from the typed extension: each entry must name its format.
        /// </summary>
        [Theory]
        [InlineData(false, "ASC ESRI files", (int)FileFormatIndex.EIndex.ASC_ESRI)]
        [InlineData(false, "PNG (LIB) files", (int)FileFormatIndex.EIndex.PNG_LIB)]
        [InlineData(false, "R16 files", (int)FileFormatIndex.EIndex.R16)]
        [InlineData(true, "ASC ESRI files", (int)FileFormatIndex.EIndex.ASC_ESRI)]
        [InlineData(true, "PNG (LIB) files", (int)FileFormatIndex.EIndex.PNG_LIB)]
        [InlineData(true, "R16 files", (int)FileFormatIndex.EIndex.R16)]
        [InlineData(true, "TIF (LIB) files", (int)FileFormatIndex.EIndex.TIF_LIB)]
        public void DialogTypeEntryPicksItsFormat(bool nImport, string zEntry, int iExpected)
        {
            string[] zaParts = (nImport ? FileFilter.FilterTerrainImport : FileFilter.FilterTerrainExport).Split('|');
            int iFilterIndex = Array.FindIndex(zaParts, z => z.StartsWith(zEntry + " (")) / 2 + 1;
            Assert.True(iFilterIndex > 0, zEntry + " is not in the list");

            FileFormatIndex.EIndex eIndex = nImport ? FileFormatIndex.TranslateOpenIndex(iFilterIndex) : FileFormatIndex.TranslateSaveIndex(iFilterIndex);

            Assert.Equal((FileFormatIndex.EIndex)iExpected, eIndex);
        }

        /// <summary>
        /// Scene objects without a texture file (the designer at start and after New Terrain) load
        /// no texture and must leave no error behind: the next job's error box would show it.
        /// </summary>
        [Fact]
        public void ObjectWithoutTextureFileLeavesNoError()
        {
            ErrorManager.ClearError();

            Assert.Null(QUAMERA.HMES.OpenGL.Texture.Load(string.Empty));
            Assert.True(ErrorManager.IsSuccess);

            Assert.Null(QUAMERA.HMES.OpenGL.Texture.Load(Path.Combine(m_zFolder, "missing.png")));
            Assert.False(ErrorManager.IsSuccess);
            ErrorManager.ClearError();
        }
    }
}
