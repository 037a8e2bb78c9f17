/*
 * Loads an EXR file through the V3 API, prints the part type, size and channel count of the first
 * part's base level, then saves that image unchanged to a second path. The other method only
 * checks that the older LoadEXR call succeeds. Each failure throws InvalidOperationException
 * carrying the library status.
 */
using System;

using TinyEXR;
using TinyEXR.V3;

namespace QUAMERA.HMES.LibEXR
{
    /// <summary>
    /// Hand-run checks that an EXR file loads and saves.
    /// </summary>
    internal class Test
    {
        #region Methods

        public void TestExr()
        {
            string zInPath = @"H:\HeightMap.exr";
            string zOutPath = @"H:\HeightMapOut.exr";

            var loadResult = ExrFile.LoadFromFile(zInPath);
            if (!loadResult.IsSuccess || loadResult.Value == null)
            {
                throw new InvalidOperationException($"EXR load failed: {loadResult.Status}", loadResult.Error);
            }

            var image = loadResult.Value;
            var part = image.Parts[0];
            var level = part.GetLevel(0, 0);

            Console.WriteLine($"{part.Header.PartType}: {level.Width}x{level.Height}, {level.Channels.Count} channels");

            // The loaded image object is saved as is, so this checks a load-save round trip.
            var saveResult = ExrFile.SaveToFile(image, zOutPath);
            if (!saveResult.IsSuccess)
            {
                throw new InvalidOperationException($"EXR save failed: {saveResult.Status}", saveResult.Error);
            }
        }

        public void TestExrV1()
        {
            // Only the status is checked; the returned pixels and size go unused.
            var status = Exr.LoadEXR("H:\\HeightMap.exr", out var pixels, out var width, out var height);
            if (status != ResultCode.Success)
            {
                throw new InvalidOperationException($"LoadEXR failed: {status}");
            }
        }

        #endregion
    }
}
