/*
 * Fills a Datamap by sampling a coherent-noise generator on a grid, either on the calling thread
 * or split into line strips that each run on their own thread. Both paths set x = OffsetX/4096 +
 * index/width and the matching y, take z from Layout and may warp all three. They then scale the
 * sample by the output gain, add the output offset, clamp to 0..100 and record any clamp in the
 * clipping flag. The threaded path gives each strip object a copy of every setting and merges the
 * strips' clipping flags after joining all threads.
 */
using System;
using System.ComponentModel;
using System.Threading;
using QUAMERA.HMES.BgndWorker;
using QUAMERA.HMES.BackgroundWorkerProgress;
using QUAMERA.HMES.Noise.Generator;
using QUAMERA.HMES.Settings;

namespace QUAMERA.HMES.Noise.Noisemap;

internal class BPerlin : BNoisemapField
{
    /// <summary>
    /// Returns false and leaves the map untouched when the map is null or empty or the generator is
    /// null; otherwise returns true, also after a cancel. Values are written straight into
    /// cDatamap.Array, indexed by line, then by column.
    /// </summary>
    public virtual bool Execute(
        Datamap cDatamap,
        Noise.Generator.BGenerator cNoiseGenerator,
        BackgroundWorker cBackgroundWorker)
    {
        if (Datamap.IsNullOrEmpty(cDatamap) || cNoiseGenerator == null)
            return false;
        // Reset here so the flag reflects only this run.
        this.m_nIsClipping = false;
        if (!Systemx.DoUseThreading)
        {
            double localLayoutValue = this.GetLocalLayoutValue();
            double localOutputGainValue = this.GetLocalOutputGainValue();
            double localOutputOffsetValue = this.GetLocalOutputOffsetValue();
            double localWarpFrequencyValue = this.GetLocalWarpFrequencyValue();
            double localWarpGainValue = this.GetLocalWarpGainValue();
            int width = cDatamap.Width;
            int length = cDatamap.Length;
            double dWidth = (double) width;
            double dLength = (double) length;
            BackgroundWorkerx.ReportProgressAndUserState(cBackgroundWorker, 0, new UserState(1));
            // Progress is set up against the line count, and ReportProgress below is passed the
            // line reached.
            Report.SetReportProgressInterval(length);
            for (int line = 0; line < length; ++line)
            {
                for (int index = 0; index < width; ++index)
                {
                    // Offsets scale with map size so that, after the divisions below, x =
                    // OffsetX/4096 + index/width; e.g. width 512, index 256 and OffsetX 0 give x =
                    // 0.5.
                    double offsetX = (double) this.m_iOffsetX * (double) width / OFFSETXY_DIVISOR;
                    double offsetY = (double) this.m_iOffsetY * (double) length / OFFSETXY_DIVISOR;
                    double x = (offsetX + (double) index) / dWidth;
                    double y = (offsetY + (double) line) / dLength;
                    double z = localLayoutValue;
                    // Warp changes x, y and z in place, using its own seed, interpolation,
                    // frequency and gain, before sampling.
                    if (this.m_nWarpEnable)
                        Warp.WarpCoordinates(ref x, ref y, ref z, this.m_iWarpSeed, this.m_eWarpInterpolationType, localWarpFrequencyValue, localWarpGainValue);
                    // Worked with defaults (gain 12.5, offset 50): a generator value of 0.2 gives
                    // 52.5, and 4.5 would give 106.25, which is clamped to 100 below.
                    float cellValue = (float) (cNoiseGenerator.GetValue(x, y, z) * localOutputGainValue + localOutputOffsetValue);
                    if (cellValue < 0.0f)
                    {
                        cellValue = 0.0f;
                        this.m_nIsClipping = true;
                    }
                    else if (cellValue > 100f)
                    {
                        cellValue = 100f;
                        this.m_nIsClipping = true;
                    }
                    cDatamap.Array[line][index] = cellValue;
                }
                Report.ReportProgress(line, cBackgroundWorker);
                // Cancellation is checked once per line, so a cancel leaves later lines as they
                // were, and true is still returned.
                if (BackgroundWorkerx.CancellationPending(cBackgroundWorker))
                    break;
            }
        }
        else
        {
            // Called before the ArrayThreadStrip lookups below, which are read by strip index.
            int count = Scaling.CalculateArrayThreadStripProperties(cDatamap.Length);
            BackgroundWorkerx.ReportProgressAndUserState(cBackgroundWorker, 0, new UserState(count, true));
            // One token source is shared by all strips, so a Cancel from any strip stops the
            // others at their next line check.
            CancellationTokenSource cancelTokenSrc = new CancellationTokenSource();
            BPerlin.TGenerateNoisemapStrip[] noisemapStripArray = new BPerlin.TGenerateNoisemapStrip[count];
            for (int index = 0; index < count; ++index)
            {
                noisemapStripArray[index] = new BPerlin.TGenerateNoisemapStrip();
                noisemapStripArray[index].CancellationTokenSource = cancelTokenSrc;
                noisemapStripArray[index].Datamap = cDatamap;
                noisemapStripArray[index].NoiseGenerator = cNoiseGenerator;
                // Each strip gets its own copy of the settings; its clipping flag starts false
                // because its constructor runs Default.
                noisemapStripArray[index].OffsetX = this.m_iOffsetX;
                noisemapStripArray[index].OffsetY = this.m_iOffsetY;
                noisemapStripArray[index].Layout = this.m_iLayout;
                noisemapStripArray[index].OutputGain = this.m_iOutputGain;
                noisemapStripArray[index].OutputOffset = this.m_iOutputOffset;
                noisemapStripArray[index].IsWarpEnable = this.m_nWarpEnable;
                noisemapStripArray[index].WarpSeed = this.m_iWarpSeed;
                noisemapStripArray[index].WarpInterpolationType = this.m_eWarpInterpolationType;
                noisemapStripArray[index].WarpFrequency = this.m_iWarpFrequency;
                noisemapStripArray[index].WarpGain = this.m_iWarpGain;
                noisemapStripArray[index].StripLineStart = Scaling.ArrayThreadStripLineStart(index);
                noisemapStripArray[index].StripLineEnd = Scaling.ArrayThreadStripLineEnd(index);
                noisemapStripArray[index].StripLineCount = Scaling.ArrayThreadStripLineCount(index);
            }
            // Only the first strip is given the BackgroundWorker; the other strips hold null for
            // it.
            noisemapStripArray[0].BackgroundWorker = cBackgroundWorker;
            for (int index = 0; index < count; ++index)
                noisemapStripArray[index].Thread.Start();
            // Joining every thread makes Execute block until all strips finish or stop on cancel,
            // so the flags read next and CalculateProperties see the final data.
            for (int index = 0; index < count; ++index)
                noisemapStripArray[index].Thread.Join();
            for (int index = 0; index < count; ++index)
            {
                if (noisemapStripArray[index].IsClipping)
                    this.m_nIsClipping = true;
            }
            cancelTokenSrc.Dispose();
        }
        // Recomputes the map's derived properties from the new cell values on both paths, and also
        // after a cancel.
        cDatamap.CalculateProperties();
        return true;
    }

    /// <summary>
    /// Worker for one band of lines; it inherits the field settings and the clipping flag, and owns
    /// a thread created in its constructor that runs GenerateStrip once started.
    /// </summary>
    private class TGenerateNoisemapStrip : BNoisemapField
    {
        private Thread m_oThread;
        private CancellationTokenSource m_oCancelTokenSrc;
        private Datamap m_cDatamap;
        private Noise.Generator.BGenerator m_cNoiseGenerator;
        private BackgroundWorker m_oBackgroundWorker;
        private int m_iStripLineStart;
        private int m_iStripLineEnd;
        private int m_iStripLineCount;

        public Thread Thread => this.m_oThread;

        public CancellationTokenSource CancellationTokenSource
        {
            set => this.m_oCancelTokenSrc = value;
        }

        public Datamap Datamap
        {
            set => this.m_cDatamap = value;
        }

        public Noise.Generator.BGenerator NoiseGenerator
        {
            set => this.m_cNoiseGenerator = value;
        }

        public BackgroundWorker BackgroundWorker
        {
            set => this.m_oBackgroundWorker = value;
        }

        public int StripLineStart
        {
            set => this.m_iStripLineStart = value;
        }

        public int StripLineEnd
        {
            set => this.m_iStripLineEnd = value;
        }

        public int StripLineCount
        {
            set => this.m_iStripLineCount = value;
        }

        public TGenerateNoisemapStrip()
        {
            this.m_oThread = new Thread(new ThreadStart(this.GenerateStrip));
        }

        /// <summary>
        /// Uses the same per-cell formula as the single-threaded loop, but only over lines from
        /// StripLineStart up to, not including, StripLineEnd. y is still divided by the full map
        /// length, so the strips form one continuous grid.
        /// </summary>
        private void GenerateStrip()
        {
            double localLayoutValue = this.GetLocalLayoutValue();
            double localOutputGainValue = this.GetLocalOutputGainValue();
            double localOutputOffsetValue = this.GetLocalOutputOffsetValue();
            double localWarpFrequencyValue = this.GetLocalWarpFrequencyValue();
            double localWarpGainValue = this.GetLocalWarpGainValue();
            int width = this.m_cDatamap.Width;
            int length = this.m_cDatamap.Length;
            double dWidth = (double) width;
            double dLength = (double) length;
            // The interval is the strip's own line count, matching the strip-relative line passed
            // to ReportProgress below.
            Report.SetReportProgressInterval(this.m_iStripLineCount);
            for (int scaledLine = this.m_iStripLineStart; scaledLine < this.m_iStripLineEnd; ++scaledLine)
            {
                for (int index = 0; index < width; ++index)
                {
                    double offsetX = (double) this.m_iOffsetX * (double) width / OFFSETXY_DIVISOR;
                    double offsetY = (double) this.m_iOffsetY * (double) length / OFFSETXY_DIVISOR;
                    double x = (offsetX + (double) index) / dWidth;
                    double y = (offsetY + (double) scaledLine) / dLength;
                    double z = localLayoutValue;
                    if (this.m_nWarpEnable)
                        Warp.WarpCoordinates(ref x, ref y, ref z, this.m_iWarpSeed, this.m_eWarpInterpolationType, localWarpFrequencyValue, localWarpGainValue);
                    float cellValue = (float) (this.m_cNoiseGenerator.GetValue(x, y, z) * localOutputGainValue + localOutputOffsetValue);
                    if (cellValue < 0.0f)
                    {
                        cellValue = 0.0f;
                        this.m_nIsClipping = true;
                    }
                    else if (cellValue > 100f)
                    {
                        cellValue = 100f;
                        this.m_nIsClipping = true;
                    }
                    this.m_cDatamap.Array[scaledLine][index] = cellValue;
                }
                Report.ReportProgress(scaledLine - this.m_iStripLineStart, this.m_oBackgroundWorker);
                // A worker cancel seen here becomes a cancel on the shared source, which the check
                // below and every other strip act on.
                if (BackgroundWorkerx.CancellationPending(this.m_oBackgroundWorker))
                    this.m_oCancelTokenSrc.Cancel();
                if (this.m_oCancelTokenSrc.IsCancellationRequested)
                    break;
            }
        }
    }
}
