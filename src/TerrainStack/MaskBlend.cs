/*
 * Blends two equally sized layers through a percentage mask and writes the result into the second
 * layer in place. Execute validates the inputs, works on a clone of the mask, and resamples that
 * clone to the layers' size when needed. It then runs the per-cell blend either on the calling
 * thread or across worker threads in row strips, as Scaling decides. Finally it recalculates the
 * output layer's properties.
 */
using QUAMERA.HMES.Modifier;
using System.Threading;

namespace QUAMERA.HMES.TerrainStack
{
    internal class MaskBlend
    {
        /// <summary>
        /// Returns false if any input is null or empty, if the two layers differ in dimensions, or
        /// if cloning or resampling the mask fails. In all of those cases neither layer has been
        /// written. Otherwise layer 1 is overwritten and the method returns true.
        /// </summary>
        public static bool Execute(Datamap cDatamapLayer0, Datamap cDatamapLayer1, Datamap cDatamapMask )
        {
            Datamap cMask = new();
            Resample cResample = new();


            if(Datamap.IsNullOrEmpty(cDatamapLayer0)) return false;
            if (Datamap.IsNullOrEmpty(cDatamapLayer1)) return false;
            if (Datamap.IsNullOrEmpty(cDatamapMask)) return false;

            if(!cDatamapLayer0.AreDimensionsEqual(cDatamapLayer1)) return false;
          
            // The mask is cloned so that resampling never alters the caller's mask.
            if (!cMask.Clone( cDatamapMask)) return false;

            int iWidth = cDatamapLayer0.Width;
            int iLength = cDatamapLayer0.Length;

            if (!cDatamapLayer0.AreDimensionsEqual(cMask))
            {
                // Resamples the clone to layer 0's size. Since both layers already match, a mask
                // of any size can then drive the blend.
                if (!cResample.Execute(cMask, iWidth, iLength, Resample.EQuality.Best, null)) return false;
            }

            if (!Scaling.DoUseThreadMethod(iWidth, iLength)) Execute_S(cDatamapLayer0, cDatamapLayer1, cMask);
            else Execute_T(cDatamapLayer0, cDatamapLayer1, cMask);


            cMask.Release();

            // Runs after blending because layer 1 now holds new values. Layer 0 is only read.
            cDatamapLayer1.CalculateProperties();

            return true;
        }


        private static void Execute_S(Datamap  cDatamapLayer0, Datamap cDatamapLayer1, Datamap cDatamapMask)
        {
            int i, j;
            float fValue0, fValue1, fMaskValue, fFloatingMaskValue, fFloatingMaskValueInverted;
            float fNewValue;

            int iWidth = cDatamapLayer0.Width;
            int iLength = cDatamapLayer0.Length;
            float[][] fDatamapLayer0 = cDatamapLayer0.Array;
            float[][] fDatamapLayer1 = cDatamapLayer1.Array;
            float[][] fDatamapMask = cDatamapMask.Array;


            // Arrays are indexed [row][column]: j runs over Length and i runs over Width.
            for (j = 0;  j < iLength; j++)
            {
              for (i = 0; i < iWidth; i++)
              {
                    fValue0 = fDatamapLayer0[j][i];
                    fValue1 = fDatamapLayer1[j][i];
                    fMaskValue = fDatamapMask[j][i];
                    
                    // The mask value is read as a percentage, where 0 keeps layer 0 and 100 keeps
                    // layer 1. Example: layer 0 = 20, layer 1 = 80 and mask = 25 give 20 × 0.75 +
                    // 80 × 0.25 = 15 + 20 = 35.
                    fFloatingMaskValue = fMaskValue * (float) 0.01;
                    fFloatingMaskValueInverted = (float)1.0 - (fMaskValue * (float) 0.01);

                    float fValue3 = fValue0 * fFloatingMaskValueInverted;
                    fValue1 = fValue1 * fFloatingMaskValue;
                    fNewValue = fValue3 + fValue1;
                    
                    // A mask value outside 0–100 pushes the weights outside [0,1]. For example,
                    // mask 150 with values 20 and 80 gives −10 + 120 = 110, which is stored as
                    // 100.
                    if (fNewValue < 0) fNewValue = (float)0.0;
                    if (fNewValue > 100) fNewValue = (float)100.0;

                    fDatamapLayer1[j][i] = fNewValue;
              }
            }
        }


        private static void Execute_T(Datamap cDatamapLayer0, Datamap cDatamapLayer1, Datamap cDatamapMask)
        {
            int i;

            // The strip bounds read below depend on this call having been made first for the same
            // Length.
            int iCalculationThreadCount = Scaling.CalculateArrayThreadStripProperties(cDatamapLayer0.Length);

            TMaskBlend[] aoCalculation = new TMaskBlend[iCalculationThreadCount];

            for (i = 0; i < iCalculationThreadCount; i++)
            {
                aoCalculation[i] = new TMaskBlend();
                aoCalculation[i].DatamapLayer0 = cDatamapLayer0;
                aoCalculation[i].DatamapLayer1 = cDatamapLayer1;
                aoCalculation[i].DatamapMask = cDatamapMask;
                aoCalculation[i].StripLineStart = Scaling.ArrayThreadStripLineStart(i);
                aoCalculation[i].StripLineEnd = Scaling.ArrayThreadStripLineEnd(i);
            }

            // All threads are started before any is joined, so the strips run concurrently. The
            // method returns only after every worker has finished, so Execute releases the mask
            // clone after all reads are done.
            for (i = 0; i < iCalculationThreadCount; i++) aoCalculation[i].Thread.Start();
            for (i = 0; i < iCalculationThreadCount; i++) aoCalculation[i].Thread.Join();
        }


        /// <summary>
        /// Worker for one row strip. All setters must be assigned before Thread is started, because
        /// the thread runs Execute on these fields.
        /// </summary>
        private class TMaskBlend
        {
            private Thread m_oThread;

            private Datamap m_cDatamapLayer0;
            private Datamap m_cDatamapLayer1;
            private Datamap m_cDatamapMask;

            private int m_iStripLineStart;
            private int m_iStripLineEnd;


            public Thread Thread
            {
                get { return m_oThread; }
            }

            public Datamap DatamapLayer0
            {
                set { m_cDatamapLayer0 = value; }
            }

            public Datamap DatamapLayer1
            {
                set { m_cDatamapLayer1 = value; }
            }

            public Datamap DatamapMask
            {
                set { m_cDatamapMask = value; }
            }

            public int StripLineStart
            {
                set { m_iStripLineStart = value; }
            }

            public int StripLineEnd
            {
                set { m_iStripLineEnd = value; }
            }


            public TMaskBlend()
            {
                m_oThread = new Thread(Execute);
            }


            public void Execute()
            {
                int i, j;
                float fValue0, fValue1, fMaskValue, fFloatingMaskValue, fFloatingMaskValueInverted;
                float fNewValue;

                int iWidth = m_cDatamapLayer0.Width;
                float[][] fDatamapLayer0 = m_cDatamapLayer0.Array;
                float[][] fDatamapLayer1 = m_cDatamapLayer1.Array;
                float[][] fDatamapMask = m_cDatamapMask.Array;


                // Rows run from start (inclusive) to end (exclusive). Workers share the three
                // arrays without locking, and each writes only the rows in its own range.
                for (j = m_iStripLineStart; j < m_iStripLineEnd; j++)
                {
                    for (i = 0; i < iWidth; i++)
                    {
                        fValue0 = fDatamapLayer0[j][i];
                        fValue1 = fDatamapLayer1[j][i];
                        fMaskValue = fDatamapMask[j][i];

                        fFloatingMaskValue = fMaskValue * (float) 0.01;
                        fFloatingMaskValueInverted = (float) 1.0 - (fMaskValue * (float) 0.01);

                        float fValue3 = fValue0 * fFloatingMaskValueInverted;
                        fValue1 = fValue1 * fFloatingMaskValue;
                        fNewValue = fValue3 + fValue1;
                        
                        // Uses the same formula and 0–100 clamp as Execute_S, so both paths give
                        // identical values.
                        if (fNewValue < (float)  0) fNewValue = (float) 0.0;
                        if (fNewValue > (float) 100) fNewValue = (float) 100.0;
                        
                        fDatamapLayer1[j][i] = fNewValue;
                    }
                }
            }
        }
    }
}
