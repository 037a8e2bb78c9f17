/*
 * Builds a four-mask splatmap from an input datamap and can also write each mask and the combined
 * image to disk. Prepare must run first, because it allocates the four working datamaps and the
 * output image at one size, and Execute returns false if any of them is empty. Execute clamps
 * every tuning value to its declared range. It then fills the flowmap, steep, high and flat masks
 * from the input, passes all four to the RGBA splat blend, and packs them into the image exposed
 * by Image. Every buffer is reused, so each call overwrites the previous result.
 */
using QUAMERA.HMES.FileSystem;
using QUAMERA.HMES.Imagemap;
using QUAMERA.HMES.Modifier;
using System.ComponentModel;
using static QUAMERA.HMES.FileScale.Common;
using static QUAMERA.HMES.Splatmap.Common;

namespace QUAMERA.HMES.Biome
{
    internal class MeadowMountain
    {
        /// <summary>
        /// Zero iterations turns the flowmap off: Execute clears that mask instead of running the
        /// extractor, and 100 is the ceiling.
        /// </summary>
        public const int FLOWMAPITERATIONS_MINIMUM = 0;
        public const int FLOWMAPITERATIONS_MAXIMUM = 100;
        public const int FLOWMAPITERATIONS_DEFAULT = 5;
        /// <summary>
        /// Contrast amount passed to the Contrast modifier after the flowmap has been normalized.
        /// </summary>
        public const int FLOWMAPCONTRAST_MINIMUM = -100;
        public const int FLOWMAPCONTRAST_MAXIMUM = 100;
        public const int FLOWMAPCONTRAST_DEFAULT = 0;

        /// <summary>
        /// Slope angles in degrees. Execute uses the steep slope as the lower bound and a fixed 90
        /// as the upper bound, so the default of 90 makes both bounds equal.
        /// </summary>
        public const float STEEPSLOPE_MINIMUM = 0.0f;
        public const float STEEPSLOPE_MAXIMUM = 90.0f;
        public const float STEEPSLOPE_DEFAULT = 90.0f;
        public const float STEEPFALLOFF_MINIMUM = 0.0f;
        public const float STEEPFALLOFF_MAXIMUM = 90.0f;
        public const float STEEPFALLOFF_DEFAULT = 0.0f;

        /// <summary>
        /// Altitude on a 0 to 100 scale. Execute uses it as the lower bound with a fixed upper
        /// bound of 100, so the default again makes both bounds equal.
        /// </summary>
        public const float HIGHALTITUDE_MINIMUM = 0.0f;
        public const float HIGHALTITUDE_MAXIMUM = 100.0f;
        public const float HIGHALTITUDE_DEFAULT = 100.0f;
        public const float HIGHFALLOFF_MINIMUM = 0.0f;
        public const float HIGHFALLOFF_MAXIMUM = 100.0f;
        public const float HIGHFALLOFF_DEFAULT = 0.0f;

        /// <summary>
        /// Flat mask bounds. The slope extractor gets a fixed lower bound of 0 and this value as
        /// its upper bound, so the default of 0 makes both bounds equal.
        /// </summary>
        public const float FLATSLOPE_MINIMUM = 0.0f;
        public const float FLATSLOPE_MAXIMUM = 90.0f;
        public const float FLATSLOPE_DEFAULT = 0.0f;
        public const float FLATFALLOFF_MINIMUM = 0.0f;
        public const float FLATFALLOFF_MAXIMUM = 90.0f;
        public const float FLATFALLOFF_DEFAULT = 0.0f;

        /// <summary>
        /// Exposes the splatmap buffer that Execute fills, so it only holds a result after a
        /// successful Execute.
        /// </summary>
        public Image Image { get { return m_cImageSplatmap; } }

        /// <summary>
        /// Returns false when the input or any prepared buffer is empty, when an extractor or the
        /// blend fails, or when a filespec has a missing or unsupported extension.
        /// cBackgroundWorker is nullable and receives progress from 0 to 95. nSave16bit only
        /// affects the four mask files.
        /// </summary>
        public bool Execute(Datamap cDatamap, ESplatBlendMode eSplatBlendMode, ESplatRGBAMode eSplatRGBAMode, int iFlowmapIterations, int iFlowmapContrast, float fSteepSlope, float fSteepFalloff, float fHighAltitude, float fHighFalloff, float fFlatSlope, float fFlatFalloff, string zFilespec, bool nSave16bit, BackgroundWorker? cBackgroundWorker)
        {
            if (Datamap.IsNullOrEmpty(cDatamap)) { return false; }

            // An out-of-range blend mode is remapped rather than rejected: below the minimum
            // becomes Blend, above the maximum becomes Solid.
            if (eSplatBlendMode < SPLATBLENDMODE_MINIMUM)
            {
                eSplatBlendMode = ESplatBlendMode.Blend;
            }
            if (eSplatBlendMode > SPLATBLENDMODE_MAXIMUM)
            {
                eSplatBlendMode = ESplatBlendMode.Solid;
            }
            // Every other value is clamped to its MINIMUM and MAXIMUM pair. For example, an
            // iteration count of 250 becomes 100 and a contrast of -130 becomes -100.
            if (iFlowmapIterations < FLOWMAPITERATIONS_MINIMUM)
            {
                iFlowmapIterations = FLOWMAPITERATIONS_MINIMUM;
            }
            if (iFlowmapIterations > FLOWMAPITERATIONS_MAXIMUM)
            {
                iFlowmapIterations = FLOWMAPITERATIONS_MAXIMUM;
            }
            if (iFlowmapContrast < FLOWMAPCONTRAST_MINIMUM)
            {
                iFlowmapContrast = FLOWMAPCONTRAST_MINIMUM;
            }
            if (iFlowmapContrast > FLOWMAPCONTRAST_MAXIMUM)
            {
                iFlowmapContrast = FLOWMAPCONTRAST_MAXIMUM;
            }
            if (fSteepSlope < STEEPSLOPE_MINIMUM)
            {
                fSteepSlope = STEEPSLOPE_MINIMUM;
            }
            if (fSteepSlope > STEEPSLOPE_MAXIMUM)
            {
                fSteepSlope = STEEPSLOPE_MAXIMUM;
            }
            if (fSteepFalloff < STEEPFALLOFF_MINIMUM)
            {
                fSteepFalloff = STEEPFALLOFF_MINIMUM;
            }
            if (fSteepFalloff > STEEPFALLOFF_MAXIMUM)
            {
                fSteepFalloff = STEEPFALLOFF_MAXIMUM;
            }
            if (fHighAltitude < HIGHALTITUDE_MINIMUM)
            {
                fHighAltitude = HIGHALTITUDE_MINIMUM;
            }
            if (fHighAltitude > HIGHALTITUDE_MAXIMUM)
            {
                fHighAltitude = HIGHALTITUDE_MAXIMUM;
            }
            if (fHighFalloff < HIGHFALLOFF_MINIMUM)
            {
                fHighFalloff = HIGHFALLOFF_MINIMUM;
            }
            if (fHighFalloff > HIGHFALLOFF_MAXIMUM)
            {
                fHighFalloff = HIGHFALLOFF_MAXIMUM;
            }
            if (fFlatSlope < FLATSLOPE_MINIMUM)
            {
                fFlatSlope = FLATSLOPE_MINIMUM;
            }
            if (fFlatSlope > FLATSLOPE_MAXIMUM)
            {
                fFlatSlope = FLATSLOPE_MAXIMUM;
            }
            if (fFlatFalloff < FLATFALLOFF_MINIMUM)
            {
                fFlatFalloff = FLATFALLOFF_MINIMUM;
            }
            if (fFlatFalloff > FLATFALLOFF_MAXIMUM)
            {
                fFlatFalloff = FLATFALLOFF_MAXIMUM;
            }

            // These checks only pass once Prepare has allocated every buffer. They run before any
            // extraction, so a failure here leaves all buffers untouched.
            if (Datamap.IsNullOrEmpty(m_cDatamapFlowmap)) { return false; }
            if (Datamap.IsNullOrEmpty(m_cDatamapSteep)) { return false; }
            if (Datamap.IsNullOrEmpty(m_cDatamapHigh)) { return false; }
            if (Datamap.IsNullOrEmpty(m_cDatamapFlat)) { return false; }
            if (Imagemap.Common.IsNullOrEmpty(m_cImageSplatmap)) { return false; }

            BackgroundWorkerx.ReportProgress(cBackgroundWorker, 0, "Extract 1");
            // Clearing rather than skipping means the blend sees an empty flowmap instead of stale
            // data from an earlier call.
            if (iFlowmapIterations == 0)
            {
                m_cDatamapFlowmap.Clear();
            }
            else
            {
                // The flow result is normalized first so the contrast step works on a known range.
                // Histogram equalization then runs last, on the contrast-adjusted values.
                if (!m_cFlowmap.Execute(cDatamap, m_cDatamapFlowmap, iFlowmapIterations, null)) { return false; }
                m_cDatamapFlowmap.Normalize();
                m_cContrast.Execute(m_cDatamapFlowmap, iFlowmapContrast, null);
                m_cAutoExposure.Execute(m_cDatamapFlowmap);
            }

            BackgroundWorkerx.ReportProgress(cBackgroundWorker, 12, "Extract 2");
            // Steep mask covers slopes from fSteepSlope up to 90 degrees with the given falloff.
            // The same Slope instance is reused for the flat mask below.
            if (!m_cSlope.Execute(cDatamap, m_cDatamapSteep, fSteepSlope, 90.0f, fSteepFalloff)) { return false; }

            BackgroundWorkerx.ReportProgress(cBackgroundWorker, 24, "Extract 3");
            // High mask covers altitudes from fHighAltitude up to 100 with the given falloff.
            if (!m_cAltitude.Execute(cDatamap, m_cDatamapHigh, fHighAltitude, 100.0f, fHighFalloff)) { return false; }

            BackgroundWorkerx.ReportProgress(cBackgroundWorker, 36, "Extract 4");
            // Flat mask reuses the slope extractor, from 0 up to fFlatSlope, so steep and flat can
            // overlap when fFlatSlope exceeds fSteepSlope.
            if (!m_cSlope.Execute(cDatamap, m_cDatamapFlat, 0.0f, fFlatSlope, fFlatFalloff)) { return false; }

            BackgroundWorkerx.ReportProgress(cBackgroundWorker, 48, "Blend");
            // The masks go in flowmap, steep, high, flat order, the same order in which
            // DatamapToImage receives them next.
            if (!QUAMERA.HMES.Splatmap.Datamapx.SplatBlendRGBA(eSplatBlendMode, eSplatRGBAMode, m_cDatamapFlowmap, m_cDatamapSteep, m_cDatamapHigh, m_cDatamapFlat)) { return false; }

            BackgroundWorkerx.ReportProgress(cBackgroundWorker, 60, "Splatmap");
            Imagemap.Datamapx.DatamapToImage(m_cDatamapFlowmap, m_cDatamapSteep, m_cDatamapHigh, m_cDatamapFlat, m_cImageSplatmap);

            // A null or empty filespec skips all file output, and the method returns true with
            // results only in memory.
            if (!string.IsNullOrEmpty(zFilespec))
            {
                // Each output gets its own suffix on the base file name, so one filespec yields
                // five files.
                string? zFilespecFlowmap = Filespec.AppendToFileName(zFilespec, "_Flowmap");
                string? zFilespecSteep = Filespec.AppendToFileName(zFilespec, "_Steep");
                string? zFilespecHigh = Filespec.AppendToFileName(zFilespec, "_High");
                string? zFilespecFlat = Filespec.AppendToFileName(zFilespec, "_Flat");
                string? zFilespecSplatmap = Filespec.AppendToFileName(zFilespec, "_Splatmap");

                // Existing files are backed up before the extension is checked. The backups are
                // therefore made even when the extension turns out to be unsupported and the
                // method returns false.
                Filex.CreateFileBackup(zFilespecFlowmap);
                Filex.CreateFileBackup(zFilespecSteep);
                Filex.CreateFileBackup(zFilespecHigh);
                Filex.CreateFileBackup(zFilespecFlat);
                Filex.CreateFileBackup(zFilespecSplatmap);

                string? zExtension = Extension.GetExtension(zFilespec);
                if (string.IsNullOrEmpty(zExtension)) { return false; }

                // Lower-casing makes the match case-insensitive, so .PNG and .Tiff are accepted
                // too.
                zExtension = zExtension.ToLower();
                switch (zExtension)
                {

                    // The .exr case writes no files and still returns true.
                    case ".exr":

                        break;

                    case ".png":

                        // The four masks are written as 8-bit or, with nSave16bit, 16-bit
                        // greyscale PNGs. Progress moves in steps of 5 from 75.
                        if (!nSave16bit)
                        {
                            BackgroundWorkerx.ReportProgress(cBackgroundWorker, 75, "File 1");
                            LibPNG.Image.WriteG8(zFilespecFlowmap, m_cDatamapFlowmap, null);
                            BackgroundWorkerx.ReportProgress(cBackgroundWorker, 80, "File 2");
                            LibPNG.Image.WriteG8(zFilespecSteep, m_cDatamapSteep, null);
                            BackgroundWorkerx.ReportProgress(cBackgroundWorker, 85, "File 3");
                            LibPNG.Image.WriteG8(zFilespecHigh, m_cDatamapHigh, null);
                            BackgroundWorkerx.ReportProgress(cBackgroundWorker, 90, "File 4");
                            LibPNG.Image.WriteG8(zFilespecFlat, m_cDatamapFlat, null);
                        }
                        else
                        {
                            BackgroundWorkerx.ReportProgress(cBackgroundWorker, 75, "File 1");
                            LibPNG.Image.WriteG16(zFilespecFlowmap, m_cDatamapFlowmap, null);
                            BackgroundWorkerx.ReportProgress(cBackgroundWorker, 80, "File 2");
                            LibPNG.Image.WriteG16(zFilespecSteep, m_cDatamapSteep, null);
                            BackgroundWorkerx.ReportProgress(cBackgroundWorker, 85, "File 3");
                            LibPNG.Image.WriteG16(zFilespecHigh, m_cDatamapHigh, null);
                            BackgroundWorkerx.ReportProgress(cBackgroundWorker, 90, "File 4");
                            LibPNG.Image.WriteG16(zFilespecFlat, m_cDatamapFlat, null);
                        }

                        // The combined splatmap image is saved through the image helper whatever
                        // the mask bit depth.
                        BackgroundWorkerx.ReportProgress(cBackgroundWorker, 95, "File 5");
                        Imagemap.Common.SavePNG(zFilespecSplatmap, m_cImageSplatmap);

                        break;

                    // Both TIFF spellings share this branch. Masks are written uncompressed with
                    // EFileScale.Normal, and the 16-bit path uses the unsigned writer.
                    case ".tif":
                    case ".tiff":

                        if (!nSave16bit)
                        {
                            BackgroundWorkerx.ReportProgress(cBackgroundWorker, 75, "File 1");
                            LibTIF.Image.WriteG8(zFilespecFlowmap, m_cDatamapFlowmap, LibTIF.Image.ETifCompression.None, EFileScale.Normal, null);
                            BackgroundWorkerx.ReportProgress(cBackgroundWorker, 80, "File 2");
                            LibTIF.Image.WriteG8(zFilespecSteep, m_cDatamapSteep, LibTIF.Image.ETifCompression.None, EFileScale.Normal, null);
                            BackgroundWorkerx.ReportProgress(cBackgroundWorker, 85, "File 3");
                            LibTIF.Image.WriteG8(zFilespecHigh, m_cDatamapHigh, LibTIF.Image.ETifCompression.None, EFileScale.Normal, null);
                            BackgroundWorkerx.ReportProgress(cBackgroundWorker, 90, "File 4");
                            LibTIF.Image.WriteG8(zFilespecFlat, m_cDatamapFlat, LibTIF.Image.ETifCompression.None, EFileScale.Normal, null);
                        }
                        else
                        {
                            BackgroundWorkerx.ReportProgress(cBackgroundWorker, 75, "File 1");
                            LibTIF.Image.WriteG16U(zFilespecFlowmap, m_cDatamapFlowmap, LibTIF.Image.ETifCompression.None, EFileScale.Normal, null);
                            BackgroundWorkerx.ReportProgress(cBackgroundWorker, 80, "File 2");
                            LibTIF.Image.WriteG16U(zFilespecSteep, m_cDatamapSteep, LibTIF.Image.ETifCompression.None, EFileScale.Normal, null);
                            BackgroundWorkerx.ReportProgress(cBackgroundWorker, 85, "File 3");
                            LibTIF.Image.WriteG16U(zFilespecHigh, m_cDatamapHigh, LibTIF.Image.ETifCompression.None, EFileScale.Normal, null);
                            BackgroundWorkerx.ReportProgress(cBackgroundWorker, 90, "File 4");
                            LibTIF.Image.WriteG16U(zFilespecFlat, m_cDatamapFlat, LibTIF.Image.ETifCompression.None, EFileScale.Normal, null);
                        }

                        BackgroundWorkerx.ReportProgress(cBackgroundWorker, 95, "File 5");
                        Imagemap.Common.SaveTIF(zFilespecSplatmap, m_cImageSplatmap);

                        break;

                    // Any other extension returns false, after backups of the target names have
                    // already been made.
                    default:

                        return false;

                }
            }

            return true;
        }

        /// <summary>
        /// Allocates all five buffers at iWidth by iLength. Execute never reallocates them, so it
        /// works at whatever size Prepare last set. Allocation stops at the first failure, leaving
        /// the later buffers as they were.
        /// </summary>
        public bool Prepare(int iWidth, int iLength)
        {
            if (!m_cDatamapFlowmap.Allocate(iWidth, iLength)) { return false; }
            if (!m_cDatamapSteep.Allocate(iWidth, iLength)) { return false; }
            if (!m_cDatamapHigh.Allocate(iWidth, iLength)) { return false; }
            if (!m_cDatamapFlat.Allocate(iWidth, iLength)) { return false; }
            if (!m_cImageSplatmap.Allocate(iWidth, iLength)) { return false; }

            return true;
        }

        /// <summary>
        /// Single-channel working masks shared by the extraction, blend and save steps of every
        /// Execute.
        /// </summary>
        private Datamap m_cDatamapFlowmap = new Datamap();
        private Datamap m_cDatamapSteep = new Datamap();
        private Datamap m_cDatamapHigh = new Datamap();
        private Datamap m_cDatamapFlat = new Datamap();

        /// <summary>
        /// Output image, written by DatamapToImage and returned by the Image property.
        /// </summary>
        private Image m_cImageSplatmap = new Image();

        /// <summary>
        /// Extractors and modifiers are held as fields, so each instance creates them once and
        /// reuses them across calls.
        /// </summary>
        private Extractor.Altitude m_cAltitude = new Extractor.Altitude();
        private Extractor.Flowmap m_cFlowmap = new Extractor.Flowmap();
        private Extractor.Slope m_cSlope = new Extractor.Slope();
        private EqHistogram m_cAutoExposure = new EqHistogram();
        private Contrast m_cContrast = new Contrast();
    }
}
