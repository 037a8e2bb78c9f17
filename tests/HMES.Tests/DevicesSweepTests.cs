using System;
using System.ComponentModel;

using QUAMERA.HMES;
using QUAMERA.HMES.Devices;
using QUAMERA.HMES.Devices.Weightmap;

using Xunit;

using SplatCommon = QUAMERA.HMES.Splatmap.Common;
using SplatDatamapx = QUAMERA.HMES.Splatmap.Datamapx;

namespace HMES.Tests
{
    /// <summary>
    /// The Weightmap menu devices run as xformMain runs them (slot 0 as the datamap, a fresh mask
    /// as result A), and the splat blend rule the biome devices rest on.
    /// </summary>
    public class DevicesSweepTests
    {
        private const int SIZE = 16;

        private static Datamap NewDatamap(Func<int, int, float> fHeight)
        {
            Datamap cDatamap = new Datamap();
            Assert.True(cDatamap.Allocate(SIZE, SIZE, 0.0f));
            for (int y = 0; y < SIZE; y++)
                for (int x = 0; x < SIZE; x++)
                    cDatamap.Array[y][x] = fHeight(x, y);
            cDatamap.CalculateProperties();
            return cDatamap;
        }

        private static Datamap RunExtractor(BExtractorDevice cDevice, Datamap cDatamap)
        {
            cDevice.Datamap = cDatamap;
            cDevice.ResultMaskA = new Datamap();
            Assert.True(cDevice.ResultMaskA.Allocate(SIZE, SIZE));
            cDevice.Execute((BackgroundWorker)null);
            return cDevice.ResultMaskA;
        }

        [Fact]
        public void SteepMaskIsHighOnTheSlopeAndZeroOnTheFlat()
        {
            // Flat at 0 for x < 8, then a ramp rising 10 per cell.
            Datamap cMask = RunExtractor(new SteepDevice(), NewDatamap((x, y) => x < 8 ? 0.0f : (x - 7) * 10.0f));

            Assert.Equal(0.0f, cMask.Array[8][2]);
            Assert.True(cMask.Array[8][12] > 50.0f);
            Assert.InRange(cMask.High, 0.0f, 100.0f);
        }

        [Fact]
        public void UphillMaskMarksTheFootOfTheHillAndNotItsTop()
        {
            // A square-sided hill of 100 on ground at 0.
            Datamap cMask = RunExtractor(new UphillDevice(), NewDatamap((x, y) => (x >= 6 && x < 10 && y >= 6 && y < 10) ? 100.0f : 0.0f));

            Assert.True(cMask.Array[8][5] > 0.0f);
            Assert.Equal(0.0f, cMask.Array[8][8]);
            Assert.Equal(0.0f, cMask.Array[1][1]);
        }

        [Fact]
        public void FlowmapDeviceWritesAWeightmapInRange()
        {
            Datamap cMask = RunExtractor(new FlowmapDevice(), NewDatamap((x, y) => 100.0f - (x + y) * 3.0f));

            Assert.True(cMask.IsValid);
            Assert.InRange(cMask.Low, 0.0f, 100.0f);
            Assert.InRange(cMask.High, 0.0f, 100.0f);
        }

        [Theory]
        [InlineData((int)SplatCommon.ESplatRGBAMode.RGBA, 40.0f)]
        [InlineData((int)SplatCommon.ESplatRGBAMode.RGBAK, 5.0f)]
        public void FourPlaneBlendFillsAlphaWithTheRestOnlyInRGBAMode(int iMode, float fAlpha)
        {
            Datamap cRed = NewDatamap((x, y) => 20.0f);
            Datamap cGreen = NewDatamap((x, y) => 30.0f);
            Datamap cBlue = NewDatamap((x, y) => 10.0f);
            Datamap cAlpha = NewDatamap((x, y) => 5.0f);

            Assert.True(SplatDatamapx.SplatBlendRGBA(SplatCommon.ESplatBlendMode.Blend, (SplatCommon.ESplatRGBAMode)iMode, cRed, cGreen, cBlue, cAlpha));

            Assert.Equal(fAlpha, cAlpha.Array[3][3]);
            Assert.Equal(20.0f, cRed.Array[3][3]);
        }
    }
}
