/*
 * Stamps a brush heightmap onto a target Datamap, centred on a given location, after clamping
 * every parameter to the ranges declared here. Execute sets the shared m_nHasAlpha flag and then
 * hands off to Execute_S or Execute_T, so those two must only be reached through it. Both paths
 * clone and resize the brush and its optional alpha map by the X/Y scale percentages, rotate them,
 * then combine each covered pixel with the target by alpha, if-higher or additive blending,
 * clamped to 0..100. Execute_T runs the same per-pixel loop in TBrush workers, each over its own
 * strip of brush rows, all writing into the one target array.
 */
using System;
using System.ComponentModel;
using System.Threading;

using QUAMERA.HMES.BackgroundWorkerProgress;

namespace QUAMERA.HMES.Modifier
{
    class Brush
    {
        // Source
        public enum EBrushSource
        { 
            ExternalFile,
            TerrainStack
        }
        /// <summary>
        /// Display names in the same order as the EBrushSource values, so an enum value cast to int
        /// indexes its label.
        /// </summary>
        public static string[] BrushSourceList = {"External File", "TerrainStack"};

        // Location
        public const int LOCATIONXY_DEFAULT = 0;
        /// <summary>
        /// Target-map pixel coordinates of the brush centre; Execute clamps both axes into this
        /// range before placing the brush.
        /// </summary>
        public const int LOCATIONXY_MINIMUM = -500000;
        public const int LOCATIONXY_MAXIMUM = 500000;
        //
        public const float LOCATIONH_DEFAULT = 0.0f;
        /// <summary>
        /// Height offset added to brush samples for the Alpha and IfHigher blends; the Additive
        /// blend ignores it.
        /// </summary>
        public const float LOCATIONH_MINIMUM = -100.0f;
        public const float LOCATIONH_MAXIMUM = 200.0f;

        // Scale
        public const float SCALEXY_DEFAULT = 100.0f;
        /// <summary>
        /// Percentages: the resample sizes multiply by 0.01f, so 100 keeps the brush size and 250
        /// makes a 40-pixel-wide brush (int)(40 * 2.5) = 100 pixels wide.
        /// </summary>
        public const float SCALEXY_MINIMUM = 1.0f;
        public const float SCALEXY_MAXIMUM = 500.0f;
        //
        public const float SCALEH_DEFAULT = 100.0f;
        /// <summary>
        /// Height scale in percent, capped at 100, so brush relief can be flattened but not
        /// exaggerated.
        /// </summary>
        public const float SCALEH_MINIMUM = 1.0f;
        public const float SCALEH_MAXIMUM = 100.0f;

        // Rotation
        public const float ROTATION_DEFAULT = 0.0f;
        /// <summary>
        /// Passed straight to RotateCustom.Execute; values outside 0..360 are clamped, not wrapped,
        /// so -10 becomes 0.
        /// </summary>
        public const float ROTATION_MINIMUM = 0.0f;
        public const float ROTATION_MAXIMUM = 360.0f;

        // Edge blend
        public const int EDGEBLEND_DEFAULT = 0;  
        /// <summary>
        /// EDGEBLEND_MAXIMUM is also the width in pixels of the fade band along each brush edge in
        /// the blend loops.
        /// </summary>
        public const int EDGEBLEND_MINIMUM = 0;
        public const int EDGEBLEND_MAXIMUM = 25;

        // Source
        public const EBrushSource BRUSHSOURCE_DEFAULT = EBrushSource.ExternalFile;
        public const EBrushSource BRUSHSOURCE_MINIMUM = EBrushSource.ExternalFile;
        public const EBrushSource BRUSHSOURCE_MAXIMUM = EBrushSource.TerrainStack;
        /// <summary>
        /// Must match the number of EBrushSource members.
        /// </summary>
        public const int BRUSHSOURCE_COUNT = 2;

        // Blending type
        public enum EBlendType
        { 
            Alpha,
            IfHigher,
            Additive
        }
        public const EBlendType BLENDTYPE_DEFAULT = EBlendType.Additive;
        public const EBlendType BLENDTYPE_MINIMUM = EBlendType.Alpha;
        public const EBlendType BLENDTYPE_MAXIMUM = EBlendType.Additive;
        public const int BLENDTYPE_COUNT = 3;
        /// <summary>
        /// Labels in the order of the EBlendType values.
        /// </summary>
        public static string[] BlendTypeList = { "Alpha Blend", "If Higher Blend", "Additive Blend" };

        /*************************
         * Public 
         ************************/

        public bool Execute(Datamap cDatamap, Datamap cBrush, Datamap cAlpha, EBlendType eBlendType, int iLocationX, int iLocationY, float fLocationH,
            float fScaleX, float fScaleY, float fScaleH, float fRotation, int iEdgeBlend, 
            bool nIsPreview, BackgroundWorker cBackgroundWorker)
        {
            // Returns false without touching the target if it or the brush is null or empty; the
            // alpha map only has to be non-null. An alpha map that is empty or has no altitude
            // range is treated as absent, and the brush's own deviation from its corner value then
            // serves as alpha. After clamping, Scaling.DoUseThreadMethod decides from the target's
            // width and length whether the single-threaded or threaded path runs.
            if (Datamap.IsNullOrEmpty(cDatamap)) { return false; }
            if (Datamap.IsNullOrEmpty(cBrush)) { return false; }
            if (Datamap.IsNull(cAlpha)) { return false; }

            // Limit
            if ((int)eBlendType < 0) { eBlendType = EBlendType.Alpha; }
            // The int casts catch enum values outside the declared members, for example
            // (EBlendType)7 becomes Additive and (EBlendType)(-1) becomes Alpha.
            if ((int)eBlendType > ((int)EBlendType.Additive)) { eBlendType = EBlendType.Additive; }

            if (iLocationX < LOCATIONXY_MINIMUM) { iLocationX = LOCATIONXY_MINIMUM; }
            if (iLocationX > LOCATIONXY_MAXIMUM) { iLocationX = LOCATIONXY_MAXIMUM; }

            if (iLocationY < LOCATIONXY_MINIMUM) { iLocationY = LOCATIONXY_MINIMUM; }
            if (iLocationY > LOCATIONXY_MAXIMUM) { iLocationY = LOCATIONXY_MAXIMUM; }

            if (fLocationH < LOCATIONH_MINIMUM) { fLocationH = LOCATIONH_MINIMUM; }
            if (fLocationH > LOCATIONH_MAXIMUM) { fLocationH = LOCATIONH_MAXIMUM; }

            // For example, fScaleX 0 becomes 1 and 750 becomes 500.
            if (fScaleX < SCALEXY_MINIMUM) { fScaleX = SCALEXY_MINIMUM; }
            if (fScaleX > SCALEXY_MAXIMUM) { fScaleX = SCALEXY_MAXIMUM; }

            if (fScaleY < SCALEXY_MINIMUM) { fScaleY = SCALEXY_MINIMUM; }
            if (fScaleY > SCALEXY_MAXIMUM) { fScaleY = SCALEXY_MAXIMUM; }

            if (fScaleH < SCALEH_MINIMUM) { fScaleH = SCALEH_MINIMUM; }
            if (fScaleH > SCALEH_MAXIMUM) { fScaleH = SCALEH_MAXIMUM; }

            if (fRotation < ROTATION_MINIMUM) { fRotation = ROTATION_MINIMUM; }
            if (fRotation > ROTATION_MAXIMUM) { fRotation = ROTATION_MAXIMUM; }

            if (iEdgeBlend < EDGEBLEND_MINIMUM) { iEdgeBlend = EDGEBLEND_MINIMUM; }
            if (iEdgeBlend > EDGEBLEND_MAXIMUM) { iEdgeBlend = EDGEBLEND_MAXIMUM; }
            // The edge blend argument only has an effect through its on/off state: Alpha and
            // IfHigher always get 0 and Additive gets the full 25 when any edge blend is passed in.
            if (eBlendType != EBlendType.Additive) { iEdgeBlend = 0; }
            else if (iEdgeBlend > 0) { iEdgeBlend = EDGEBLEND_MAXIMUM; }

            // Has alpha?
            if (Datamap.IsNullOrEmptyOrZeroAltitudeRange(cAlpha)) { m_nHasAlpha = false; }
            else { m_nHasAlpha = true; }

            // Method
            if (!Scaling.DoUseThreadMethod(cDatamap.Width, cDatamap.Length))
            { return Execute_S(cDatamap, cBrush, cAlpha, eBlendType, iLocationX, iLocationY,
                  fLocationH, fScaleX, fScaleY, fScaleH, fRotation, iEdgeBlend,
                  nIsPreview, cBackgroundWorker); }
            else
            { return Execute_T(cDatamap, cBrush, cAlpha, eBlendType, iLocationX, iLocationY,
                  fLocationH, fScaleX, fScaleY, fScaleH, fRotation, iEdgeBlend,
                  nIsPreview, cBackgroundWorker); }
        }

        /*************************
         * Scalar 
         ************************/

        private const float MIN = 0.0f;
        /// <summary>
        /// Bounds that every blended target height is clamped to.
        /// </summary>
        private const float MAX = 100.0f;
        //
        private float m_fAlphaValue;
        /// <summary>
        /// m_fAlphaValue is the base level subtracted from every brush sample; m_nHasAlpha is set
        /// by Execute before either path runs.
        /// </summary>
        private bool m_nHasAlpha;

        /// <summary>
        /// Helpers kept across calls and applied to the cloned brush and alpha buffers.
        /// </summary>
        private Resample m_cResample = new Resample();
        private RotateCustom m_cRotate = new RotateCustom();

        /// <summary>
        /// Single-threaded path. It works on clones, so the caller's brush and alpha maps are not
        /// resized or rotated, and it writes straight into cDatamap.Array. The value at [0][0] is
        /// taken as the brush's zero level. Without an alpha map that value comes from the brush;
        /// otherwise it comes from the alpha map.
        /// </summary>
        private bool Execute_S(Datamap cDatamap, Datamap cBrush, Datamap cAlpha, EBlendType eBlendType, int iLocationX, int iLocationY, float fLocationH,
            float fScaleX, float fScaleY, float fScaleH, float fRotation, int iEdgeBlend,
            bool nIsPreview, BackgroundWorker cBackgroundWorker)
        {
            // Alpha
            if (!m_nHasAlpha) { m_fAlphaValue = cBrush.Array[0][0]; }
            else { m_fAlphaValue = cAlpha.Array[0][0]; }

            // Resample alpha
            Datamap cAlphaBuffer = new Datamap();
            // The alpha clone is first brought to the brush's size. The scale step below computes
            // both target sizes from cBrush, so this leaves the two buffers with equal dimensions
            // and shared [yo][x] indexes.
            if (m_nHasAlpha)
            {
                if (!cAlphaBuffer.Clone(cAlpha)) { ErrorManager.SetError(Properties.Resources.z_Error_AllocateMemoryBufferError); return false; }
                if (!cAlpha.AreDimensionsEqual(cBrush))
                {
                    m_cResample.Execute(cAlphaBuffer, cBrush.Width, cBrush.Length, Resample.EQuality.High, null);
                }
            }

            // Resample brush
            Datamap cBrushBuffer = new Datamap();
            if (!cBrushBuffer.Clone(cBrush)) { ErrorManager.SetError(Properties.Resources.z_Error_AllocateMemoryBufferError); return false; }
            //
            if (nIsPreview)
            {
                // Preview uses Fast resampling and Nearest rotation, while the final pass uses
                // Best and Bilinear. Sizes follow from the percentages: a 200x100 brush at 150%
                // and 50% becomes 300x50.
                m_cResample.Execute(cBrushBuffer, (int)(cBrush.Width * (fScaleX * 0.01f)), (int)(cBrush.Length * (fScaleY * 0.01f)), Resample.EQuality.Fast, null);
                m_cResample.Execute(cAlphaBuffer, (int)(cBrush.Width * (fScaleX * 0.01f)), (int)(cBrush.Length * (fScaleY * 0.01f)), Resample.EQuality.Fast, null);
            }
            else
            {
                m_cResample.Execute(cBrushBuffer, (int)(cBrush.Width * (fScaleX * 0.01f)), (int)(cBrush.Length * (fScaleY * 0.01f)), Resample.EQuality.Best, null);
                m_cResample.Execute(cAlphaBuffer, (int)(cBrush.Width * (fScaleX * 0.01f)), (int)(cBrush.Length * (fScaleY * 0.01f)), Resample.EQuality.Best, null);
            }
           
            // Rotate
            if (nIsPreview)
            {
                // Brush and alpha are rotated by the same angle and style so they stay aligned
                // pixel for pixel.
                m_cRotate.Execute(cBrushBuffer, RotateCustom.ERotateStyle.Nearest, fRotation, false, 
                    RotateCustom.EFillStyle.Minimum, 0.0f, null);

                m_cRotate.Execute(cAlphaBuffer, RotateCustom.ERotateStyle.Nearest, fRotation, false, 
                    RotateCustom.EFillStyle.Minimum, 0.0f, null);
            }
            else
            {
                m_cRotate.Execute(cBrushBuffer, RotateCustom.ERotateStyle.Bilinear, fRotation, false,
                    RotateCustom.EFillStyle.Minimum, 0.0f, null);

                m_cRotate.Execute(cAlphaBuffer, RotateCustom.ERotateStyle.Bilinear, fRotation, false,
                    RotateCustom.EFillStyle.Minimum, 0.0f, null);
            }
            
            // Stats
            int cx = cDatamap.Width;
            int cy = cDatamap.Length;
            int cx1 = cx - 1;
            int cy1 = cy - 1;
            // ex and ey are the brush size after scaling and rotation, which is what the loops
            // below walk.
            int ex = cBrushBuffer.Width;
            int ey = cBrushBuffer.Length;
            int ex2 = ex / 2;
            int ey2 = ey / 2;
            // Offset
            int ex3 = iLocationX - ex2;
            // Top-left target pixel of the brush, chosen so the brush's middle lands on the
            // location. Example: location (100, 50) with a 40x30 buffer gives ex3 = 80 and ey3 =
            // 35.
            int ey3 = iLocationY - ey2;

            int x, yo, xoo, yoo;
            float a, v, vo;
            // Height scale as a factor, e.g. 60% gives 0.6.
            float hscale = fScaleH * 0.01f;

            // Array
            float[][] aResult = cDatamap.Array;
            float[][] aBrush = cBrushBuffer.Array;

            // Report
            Report.SetReportProgressInterval(ey);
            // Progress is reported once per brush row, against an interval of ey rows.
            for (yo = 0; yo < ey; yo++)
            {
                for (x = 0; x < ex; x++)
                {
                    float ra = 1.0f;
                    float rb = 1.0f;
                    float rc = 1.0f;
                    float rd = 1.0f;
                    // Edge fade factors, all 1 without edge blend. ra and rc ramp by 0.04 per
                    // pixel from the left and top edges, reaching 1 at the 25th pixel; rb and rd
                    // do the same toward the right and bottom edges. Example with ex = 100: x = 0
                    // gives ra = 0, x = 10 gives ra = 0.4, and x = 99 gives rb = (100 - 99) * 0.04
                    // = 0.04.
                    if (iEdgeBlend > 0)
                    {
                        ra = (x * 4.0f) * 0.01f;
                        if (ra < 0.0f) { ra = 0.0f; }
                        if (ra > 1.0f) { ra = 1.0f; }

                        // Only the last EDGEBLEND_MAXIMUM columns get the right-hand falloff; when
                        // ex is below 25 every column is in that band.
                        if (x >= (ex - EDGEBLEND_MAXIMUM))
                        {
                            rb = ((ex - x) * 4.0f) * 0.01f;
                            if (rb < 0.0f) { rb = 0.0f; }
                            if (rb > 1.0f) { rb = 1.0f; }
                        }

                        rc = (yo * 4.0f) * 0.01f;
                        if (rc < 0.0f) { rc = 0.0f; }
                        if (rc > 1.0f) { rc = 1.0f; }

                        if (yo >= (ey - EDGEBLEND_MAXIMUM))
                        {
                            rd = ((ey - yo) * 4.0f) * 0.01f;
                            if (rd < 0.0f) { rd = 0.0f; }
                            if (rd > 1.0f) { rd = 1.0f; }
                        }
                    }

                    // Brush pixels that fall outside the target are skipped, so a brush lying
                    // partly off the map only changes the overlap.
                    xoo = ex3 + x;
                    if ((xoo >= 0) && (xoo <= cx1))
                    {
                        yoo = ey3 + yo;
                        if ((yoo >= 0) && (yoo <= cy1))
                        {
                            // v becomes the brush sample relative to the corner base level.
                            // Without an alpha map, a = |v| / 100, so samples far from that level
                            // blend in more strongly; with one, the alpha value / 100 is used.
                            v = aBrush[yo][x];
                            v -= m_fAlphaValue;

                            if (!m_nHasAlpha)
                            {
                                a = Math.Abs(v) * 0.01f;
                            }
                            else 
                            {
                                a = cAlphaBuffer.Array[yo][x] * 0.01f;
                            }

                            // For Alpha and IfHigher, v becomes an absolute height: scaled relief
                            // plus fLocationH, floored at 0. For Additive it stays a signed
                            // difference, so brush parts below the base level lower the terrain.
                            v *= hscale;
                            if (eBlendType != EBlendType.Additive)
                            {
                                v += fLocationH;
                                if (v < 0.0f) { v = 0.0f; }
                            }

                            // The fade multiplies the height itself. Near the edges it pulls Alpha
                            // and IfHigher stamps toward 0 and Additive stamps toward no change.
                            if (iEdgeBlend > 0)
                            {
                                v *= ra;
                                v *= rb;
                                v *= rc;
                                v *= rd;
                            }

                            // Alpha gives vo*(1-a) + v*a; e.g. vo = 40, v = 80, a = 0.25 gives 30
                            // + 20 = 50. IfHigher keeps the larger value, and Additive adds v to
                            // vo.
                            vo = aResult[yoo][xoo];
                            switch (eBlendType)
                            {
                                case EBlendType.Alpha: 
                                    v *= a;
                                    vo *= (1.0f - a);
                                    vo += v;
                                    break;

                                case EBlendType.IfHigher:
                                    if (v > vo) { vo = v; }
                                    break;

                                case EBlendType.Additive: vo += v;
                                    break;
                            }
                            
                            // Every blend result is clamped to MIN..MAX, so Additive stamps
                            // saturate at 0 and 100.
                            if (vo < MIN) { vo = MIN; }
                            if (vo > MAX) { vo = MAX; }

                            aResult[yoo][xoo] = vo;
                        }
                    }
                }

                Report.ReportProgress(yo, cBackgroundWorker);
            }

            // Sub
            cDatamap.CalculateProperties();
            // Reached after the target's derived properties were recalculated from all written
            // pixels.
            return true;
        }

        /// <summary>
        /// Same preparation as Execute_S, after which the pixel loop is split over TBrush workers
        /// by brush row.
        /// </summary>
        private bool Execute_T(Datamap cDatamap,
            Datamap cBrush, Datamap cAlpha, EBlendType eBlendType, int iLocationX, int iLocationY, float fLocationH,
            float fScaleX, float fScaleY, float fScaleH, float fRotation, int iEdgeBlend,
            bool nIsPreview, BackgroundWorker cBackgroundWorker)
        {
            // Alpha
            if (!m_nHasAlpha) { m_fAlphaValue = cBrush.Array[0][0]; }
            else { m_fAlphaValue = cAlpha.Array[0][0]; }

            // Resample alpha
            Datamap cAlphaBuffer = new Datamap();
            if (m_nHasAlpha)
            {
                if (!cAlphaBuffer.Clone(cAlpha)) { ErrorManager.SetError(Properties.Resources.z_Error_AllocateMemoryBufferError); return false; }
                if (!cAlpha.AreDimensionsEqual(cBrush))
                {
                    m_cResample.Execute(cAlphaBuffer, cBrush.Width, cBrush.Length, Resample.EQuality.High, null);
                }
            }

            // Resample brush
            Datamap cBrushBuffer = new Datamap();
            if (!cBrushBuffer.Clone(cBrush)) { ErrorManager.SetError(Properties.Resources.z_Error_AllocateMemoryBufferError); return false; }
            //
            if (nIsPreview)
            {
                m_cResample.Execute(cBrushBuffer, (int)(cBrush.Width * (fScaleX * 0.01f)), (int)(cBrush.Length * (fScaleY * 0.01f)), Resample.EQuality.Fast, null);
                m_cResample.Execute(cAlphaBuffer, (int)(cBrush.Width * (fScaleX * 0.01f)), (int)(cBrush.Length * (fScaleY * 0.01f)), Resample.EQuality.Fast, null);
            }
            else
            {
                m_cResample.Execute(cBrushBuffer, (int)(cBrush.Width * (fScaleX * 0.01f)), (int)(cBrush.Length * (fScaleY * 0.01f)), Resample.EQuality.Best, null);
                m_cResample.Execute(cAlphaBuffer, (int)(cBrush.Width * (fScaleX * 0.01f)), (int)(cBrush.Length * (fScaleY * 0.01f)), Resample.EQuality.Best, null);
            }

            // Rotate
            if (nIsPreview)
            {
                m_cRotate.Execute(cBrushBuffer, RotateCustom.ERotateStyle.Nearest, fRotation, false,
                    RotateCustom.EFillStyle.Minimum, 0.0f, null);

                m_cRotate.Execute(cAlphaBuffer, RotateCustom.ERotateStyle.Nearest, fRotation, false,
                    RotateCustom.EFillStyle.Minimum, 0.0f, null);
            }
            else
            {
                m_cRotate.Execute(cBrushBuffer, RotateCustom.ERotateStyle.Bilinear, fRotation, false,
                    RotateCustom.EFillStyle.Minimum, 0.0f, null);

                m_cRotate.Execute(cAlphaBuffer, RotateCustom.ERotateStyle.Bilinear, fRotation, false,
                    RotateCustom.EFillStyle.Minimum, 0.0f, null);
            }

            // Threading
            int thread_count, t;
            // Splits the scaled brush's rows into strips and returns how many. The report interval
            // set next is rows per thread, because only thread 0 gets the BackgroundWorker and
            // counts its own rows from 0; the others report with null.
            thread_count = Scaling.CalculateArrayThreadStripProperties(cBrushBuffer.Length);

            // Reporting
            Report.SetReportProgressInterval(cBrushBuffer.Length / thread_count);

            // Create threads
            TBrush[] threads = new TBrush[thread_count];
            // Every worker gets the same target, buffers and settings, and only the strip bounds
            // differ. Each brush row yo maps to the single target row ey3 + yo, so workers whose
            // strips do not overlap write different rows of the shared array.
            for (t = 0; t < thread_count; t++)
            {
                threads[t] = new TBrush();
                threads[t].Datamap = cDatamap;
                threads[t].Brush = cBrushBuffer;
                threads[t].Alpha = cAlphaBuffer;
                threads[t].BlendType = eBlendType;
                threads[t].AlphaValue = m_fAlphaValue;
                threads[t].HasAlpha = m_nHasAlpha;
                threads[t].LocationX = iLocationX;
                threads[t].LocationY = iLocationY;
                threads[t].LocationH = fLocationH;
                threads[t].ScaleH = fScaleH;
                threads[t].EdgeBlend = iEdgeBlend;
                // Bounds for thread t, read from Scaling after the strip layout above was
                // computed.
                threads[t].StripLineStart = Scaling.ArrayThreadStripLineStart(t);
                threads[t].StripLineEnd = Scaling.ArrayThreadStripLineEnd(t);
            }

            // Set background worker for thread 0 only
            threads[0].BackgroundWorker = cBackgroundWorker;

            // Start threads
            for (t = 0; t < thread_count; t++) { threads[t].Thread.Start(); }

            // Wait until threads finish
            for (t = 0; t < thread_count; t++) { threads[t].Thread.Join(); }

            // Sub
            cDatamap.CalculateProperties();
            // Reached only after every worker was started and joined, so CalculateProperties saw
            // all rows written.
            return true;
        }

        /*************************
        * Thread
        ************************/

        private class TBrush
        {
            /// <summary>
            /// Worker for Execute_T. It holds its own copy of the parameters and a Thread bound to
            /// Execute, and blends brush rows from m_iStripLineStart up to, but not including,
            /// m_iStripLineEnd into the shared target array.
            /// </summary>
            private const float MIN = 0.0f;
            private const float MAX = 100.0f;
            //
            private Thread m_oThread;
            private Datamap m_cDatamap;
            private Datamap m_cBrush;
            private Datamap m_cAlpha;
            private EBlendType m_eBlendType;
            private float m_fAlphaValue;
            private bool m_nHasAlpha;
            private int m_iLocationX;
            private int m_iLocationY;
            private float m_fLocationH;
            private float m_fScaleH;
            private int m_iEdgeBlend;
            private BackgroundWorker m_cBackgroundWorker;
            //
            private int m_iStripLineStart;
            private int m_iStripLineEnd;

            /// <summary>
            /// The setters are write-only, and Execute_T fills them all before calling
            /// Thread.Start.
            /// </summary>
            public Thread Thread { get { return m_oThread; } }
            public Datamap Datamap { set { m_cDatamap = value; } }
            public Datamap Brush { set { m_cBrush = value; } }
            public Datamap Alpha { set { m_cAlpha = value; } }
            public EBlendType BlendType { set { m_eBlendType = value; } }
            public float AlphaValue { set { m_fAlphaValue = value; } }
            public bool HasAlpha { set { m_nHasAlpha = value; } }
            public int LocationX { set { m_iLocationX = value; } }
            public int LocationY { set { m_iLocationY = value; } }
            public float LocationH { set { m_fLocationH = value; } }
            public float ScaleH { set { m_fScaleH = value; } }
            public int EdgeBlend { set { m_iEdgeBlend = value; } }
            public int StripLineStart { set { m_iStripLineStart = value; } }
            public int StripLineEnd { set { m_iStripLineEnd = value; } }
            public BackgroundWorker BackgroundWorker { set { m_cBackgroundWorker = value; } }

            /// <summary>
            /// The thread is created here but not started; Execute_T starts it once the setters
            /// have run.
            /// </summary>
            public TBrush() { m_oThread = new Thread(Execute); }

            /// <summary>
            /// Same per-pixel blend as Execute_S, restricted to this strip. yo stays an absolute
            /// brush row, so the top and bottom fade factors and the target row ey3 + yo match the
            /// single-threaded result. iReportPos counts this strip's rows from 0, matching the
            /// per-thread report interval.
            /// </summary>
            public void Execute()
            {
                // Report
                int iReportPos = 0;

                // Stats
                int cx = m_cDatamap.Width;
                int cy = m_cDatamap.Length;
                int cx1 = cx - 1;
                int cy1 = cy - 1;
                int ex = m_cBrush.Width;
                int ey = m_cBrush.Length;
                int ex2 = ex / 2;
                int ey2 = ey / 2;
                // Offset
                int ex3 = m_iLocationX - ex2;
                int ey3 = m_iLocationY - ey2;
                //
                int x, yo, xoo, yoo;
                float a, v, vo;
                float hscale = m_fScaleH * 0.01f;

                // Array
                float[][] aResult = m_cDatamap.Array;
                float[][] aBrush = m_cBrush.Array;

                // Execute
                for (yo = m_iStripLineStart; yo < m_iStripLineEnd; yo++)
                {
                    for (x = 0; x < ex; x++)
                    {
                        float ra = 1.0f;
                        float rb = 1.0f;
                        float rc = 1.0f;
                        float rd = 1.0f;
                        if (m_iEdgeBlend > 0)
                        {
                            ra = (x * 4.0f) * 0.01f;
                            if (ra < 0.0f) { ra = 0.0f; }
                            if (ra > 1.0f) { ra = 1.0f; }

                            if (x >= (ex - EDGEBLEND_MAXIMUM))
                            {
                                rb = ((ex - x) * 4.0f) * 0.01f;
                                if (rb < 0.0f) { rb = 0.0f; }
                                if (rb > 1.0f) { rb = 1.0f; }
                            }

                            rc = (yo * 4.0f) * 0.01f;
                            if (rc < 0.0f) { rc = 0.0f; }
                            if (rc > 1.0f) { rc = 1.0f; }

                            if (yo >= (ey - EDGEBLEND_MAXIMUM))
                            {
                                rd = ((ey - yo) * 4.0f) * 0.01f;
                                if (rd < 0.0f) { rd = 0.0f; }
                                if (rd > 1.0f) { rd = 1.0f; }
                            }
                        }

                        xoo = ex3 + x;
                        if ((xoo >= 0) && (xoo <= cx1))
                        {
                            yoo = ey3 + yo;
                            if ((yoo >= 0) && (yoo <= cy1))
                            {
                                v = aBrush[yo][x];
                                v -= m_fAlphaValue;

                                if (!m_nHasAlpha)
                                {
                                    a = Math.Abs(v) * 0.01f;
                                }
                                else
                                {
                                    a = m_cAlpha.Array[yo][x] * 0.01f;
                                }

                                v *= hscale;
                                if (m_eBlendType != EBlendType.Additive)
                                {
                                    v += m_fLocationH;
                                    if (v < 0.0f) { v = 0.0f; }
                                }

                                if (m_iEdgeBlend > 0)
                                {
                                    v *= ra;
                                    v *= rb;
                                    v *= rc;
                                    v *= rd;
                                }

                                vo = aResult[yoo][xoo];
                                switch (m_eBlendType)
                                {
                                    case EBlendType.Alpha:
                                        v *= a;
                                        vo *= (1.0f - a);
                                        vo += v;
                                        break;

                                    case EBlendType.IfHigher:
                                        if (v > vo) { vo = v; }
                                        break;

                                    case EBlendType.Additive: vo += v;
                                        break;
                                }

                                if (vo < MIN) { vo = MIN; }
                                if (vo > MAX) { vo = MAX; }

                                aResult[yoo][xoo] = vo;
                            }
                        }
                    }

                    // Report
                    Report.ReportProgress(iReportPos++, m_cBackgroundWorker);
                }
            }
        }
    }
}
