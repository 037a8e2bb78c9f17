/*
 * Mirrors every height in a datamap about a chosen centre: the map's own data centre, the midpoint
 * of the fixed 0 to 100 scale, a custom value, or the midpoint of a range that also limits which
 * heights change. Execute clamps the mode and values and returns early for a flat map. It then
 * asks Scaling whether the map's size calls for threads, and hands off to Execute_S, which walks
 * every row on the calling thread, or to Execute_T, which gives each TInvert a strip of rows. Both
 * paths apply the same formulas per cell, write into the map's array in place, and end with
 * CalculateProperties.
 */
using System.ComponentModel;
using QUAMERA.HMES.Properties;

namespace QUAMERA.HMES.Modifier
{
    /// <summary>
    /// Inverts a datamap at a center point
    /// </summary>
    class Invert
    {
        #region Enumarations
        /// <summary>
        /// Execute casts these values to int for clamping, so their order must run from DataCenter
        /// through Range with Range last. INVERTTYPE_COUNT counts these four members.
        /// </summary>
        public enum EInvertType
        {
            DataCenter = 0,
            FullCenter,
            Custom,
            Range,
        }
        #endregion Enumarations

        #region Constants
        /// <summary>
        /// The 0 to 100 scale comes from INVERTRANGETO_DEFAULT. Execute uses it as the upper clamp
        /// for the custom value and both range ends, and the mirroring code uses it both as the
        /// full-scale pivot and as the ceiling for results.
        /// </summary>
        public const float INVERTCUSTOMVALUE_DEFAULT = 50.0f;
        public const float INVERTRANGEFROM_DEFAULT = 0.0f;
        public const float INVERTRANGETO_DEFAULT = 100.0f;

        public const EInvertType INVERTTYPE_MINIMUM = EInvertType.DataCenter;
        public const EInvertType INVERTTYPE_MAXIMUM = EInvertType.Range;
        public const EInvertType INVERTTYPE_DEFAULT = EInvertType.DataCenter;
        public const int INVERTTYPE_COUNT = 4;
        #endregion Constants

        /// <summary>
        /// Performs the invert opration on the datamap.
        /// </summary>
        public bool Execute(
            Datamap cDatamap,
            EInvertType eInvertType,
            float fCustomValue,
            float fRangeFrom,
            float fRangeTo,
            BackgroundWorker cBackgroundWorker
        )
        {
            // Fails for a missing or empty map, or one with zero altitude range. This check runs
            // before any clamping.
            if (Datamap.IsNullOrEmptyOrZeroAltitudeRange(cDatamap))
            {
                return false;
            }

            // An enum value outside the defined members, which a cast can produce, snaps to the
            // nearest end rather than failing.
            if ((int)eInvertType < (int)EInvertType.DataCenter)
            {
                eInvertType = EInvertType.DataCenter;
            }

            if ((int)eInvertType > (int)EInvertType.Range)
            {
                eInvertType = EInvertType.Range;
            }

            // The custom value and both range ends are held within 0 to 100. From and to are not
            // reordered.
            if (fCustomValue < 0)
            {
                fCustomValue = 0;
            }

            if (fCustomValue > INVERTRANGETO_DEFAULT)
            {
                fCustomValue = INVERTRANGETO_DEFAULT;
            }

            if (fRangeFrom < 0)
            {
                fRangeFrom = 0;
            }

            if (fRangeFrom > INVERTRANGETO_DEFAULT)
            {
                fRangeFrom = INVERTRANGETO_DEFAULT;
            }

            if (fRangeTo < 0)
            {
                fRangeTo = 0;
            }

            if (fRangeTo > INVERTRANGETO_DEFAULT)
            {
                fRangeTo = INVERTRANGETO_DEFAULT;
            }

            //Do nothing if the range is flat
            if (cDatamap.Low == cDatamap.High)
            {
                return true;
            }

            // The choice of path depends only on the map's width and length. Both paths apply
            // identical formulas.
            if (!Scaling.DoUseThreadMethod(cDatamap.Width, cDatamap.Length))
            {
                return Execute_S(cDatamap, eInvertType, fCustomValue, fRangeFrom, fRangeTo, cBackgroundWorker);
            }

            return Execute_T(cDatamap, eInvertType, fCustomValue, fRangeFrom, fRangeTo, cBackgroundWorker);
        }

        /// <summary>
        /// Performs the invert opration on the datamap using the S algorithm.
        /// </summary>
        private bool Execute_S(
            Datamap cDatamap,
            EInvertType eInvertType,
            float fCustomValue,
            float fRangeFrom,
            float fRangeTo,
            BackgroundWorker cBackgroundWorker
        )
        {
            int iC,
                iB;
            float fA,
                fD;
            int iWidth,
                iLength;
            float[][] afValue;

            iWidth = cDatamap.Width;
            iLength = cDatamap.Length;
            afValue = cDatamap.Array;
            // The progress interval is the row count, and each finished row reports its index
            // against it.
            BackgroundWorkerProgress.Report.SetReportProgressInterval(iLength);

            //Invert at data center value
            if (eInvertType == EInvertType.DataCenter)
            {
                // Low and Range are read once before the loop, so every cell is mirrored about the
                // same centre while earlier cells are being rewritten.
                float fMin = cDatamap.Low;
                float fRange = cDatamap.Range;

                for (iC = 0; iC < iLength; iC++)
                {
                    for (iB = 0; iB < iWidth; iB++)
                    {
                        fA = afValue[iC][iB];

                        //Normalize the value
                        fA -= fMin;

                        //Invert the value
                        fA = fRange - fA;

                        //Denormalize the value
                        fA += fMin;

                        // The net effect is v' = Low + Range - (v - Low). With Low 20 and Range
                        // 60, a value of 30 becomes 70 and a value of 80 becomes 20.
                        afValue[iC][iB] = fA;
                    }
                    BackgroundWorkerProgress.Report.ReportProgress(iC, cBackgroundWorker);
                }

                cDatamap.CalculateProperties();
                return true;
            }

            //Invert at full center value
            if (eInvertType == EInvertType.FullCenter)
            {
                for (iC = 0; iC < iLength; iC++)
                {
                    for (iB = 0; iB < iWidth; iB++)
                    {
                        fA = afValue[iC][iB];
                        // Mirrors about 50 on the fixed scale, so 30 becomes 70. No clamp is
                        // applied in this mode.
                        afValue[iC][iB] = INVERTRANGETO_DEFAULT - fA;
                    }
                    BackgroundWorkerProgress.Report.ReportProgress(iC, cBackgroundWorker);
                }

                cDatamap.CalculateProperties();
                return true;
            }

            //Invert at custom value
            if (eInvertType == EInvertType.Custom)
            {
                for (iC = 0; iC < iLength; iC++)
                {
                    for (iB = 0; iB < iWidth; iB++)
                    {
                        fA = afValue[iC][iB];

                        // Cells equal to the custom value c are left alone. Every other cell maps
                        // to 2c - v, clamped to 0 to 100.
                        if (fA != fCustomValue)
                        {
                            if (fA > fCustomValue)
                            {
                                fA -= fCustomValue;
                                // Above the centre: with c at 30 and v at 80, 80 - 30 = 50 and 30
                                // - 50 = -20, which is clamped to 0.
                                fA = fCustomValue - fA;

                                if (fA < 0)
                                {
                                    fA = 0;
                                }

                                afValue[iC][iB] = fA;
                            }
                            else
                            {
                                fA = fCustomValue - fA;
                                // Below the centre: with c at 70 and v at 20, 70 - 20 = 50 and 70
                                // + 50 = 120, which is clamped to 100.
                                fA = fCustomValue + fA;

                                if (fA > INVERTRANGETO_DEFAULT)
                                {
                                    fA = INVERTRANGETO_DEFAULT;
                                }

                                afValue[iC][iB] = fA;
                            }
                        }
                    }

                    BackgroundWorkerProgress.Report.ReportProgress(iC, cBackgroundWorker);
                }

                cDatamap.CalculateProperties();
                return true;
            }

            //Invert at range center value
            if (eInvertType == EInvertType.Range)
            {
                // Equal ends give a range of zero width, so no value is moved, but the properties
                // are still recalculated.
                if (fRangeFrom == fRangeTo)
                {
                    //Invert not execute, invalid range range
                    cDatamap.CalculateProperties();
                    return true;
                }

                // The pivot is the midpoint of the two ends. From 20 to 60 gives 40, so 50 becomes
                // 30 and 25 becomes 55, while 70 and 10 stay put because they lie outside the
                // range.
                fD = fRangeFrom + ((fRangeTo - fRangeFrom) * 0.5f);

                for (iC = 0; iC < iLength; iC++)
                {
                    for (iB = 0; iB < iWidth; iB++)
                    {
                        fA = afValue[iC][iB];

                        if (fA != fD)
                        {
                            if (fA > fD)
                            {
                                // Only values up to the upper end move. When from is above to,
                                // neither this guard nor the lower one can hold, so the map keeps
                                // its values.
                                if (fA <= fRangeTo)
                                {
                                    fA -= fD;
                                    fA = fD - fA;

                                    if (fA < 0)
                                    {
                                        fA = 0;
                                    }

                                    afValue[iC][iB] = fA;
                                }
                            }
                            else
                            {
                                if (fA >= fRangeFrom)
                                {
                                    fA = fD - fA;
                                    fA = fD + fA;

                                    if (fA > INVERTRANGETO_DEFAULT)
                                    {
                                        fA = INVERTRANGETO_DEFAULT;
                                    }

                                    afValue[iC][iB] = fA;
                                }
                            }
                        }
                    }

                    BackgroundWorkerProgress.Report.ReportProgress(iC, cBackgroundWorker);
                }

                cDatamap.CalculateProperties();
                return true;
            }

            return true;
        }

        /// <summary>
        /// Performs the invert opration on the datamap using the T algorithm.
        /// </summary>
        private bool Execute_T(
            Datamap cDatamap,
            EInvertType eInvertType,
            float fCustomValue,
            float fRangeFrom,
            float fRangeTo,
            BackgroundWorker cBackgroundWorker
        )
        {
            int iC;

            //Compute the thread strip properties
            int iThreadStripCount = Scaling.CalculateArrayThreadStripProperties(cDatamap.Length);
            // The progress interval is the row count of one strip, because only the first thread
            // is given the worker and its rows stand for the whole job.
            BackgroundWorkerProgress.Report.SetReportProgressInterval(cDatamap.Length / iThreadStripCount);

            //Create threads
            TInvert[] cInvert = new TInvert[iThreadStripCount];

            // Every TInvert gets the same settings plus its own strip. The strip bounds are
            // queried from Scaling only after CalculateArrayThreadStripProperties has run for this
            // map's length.
            for (iC = 0; iC < iThreadStripCount; iC++)
            {
                cInvert[iC] = new TInvert();
                cInvert[iC].Datamap = cDatamap;
                cInvert[iC].InvertType = eInvertType;
                cInvert[iC].CustomValue = fCustomValue;
                cInvert[iC].RangeFrom = fRangeFrom;
                cInvert[iC].RangeTo = fRangeTo;
                cInvert[iC].StripLineStart = Scaling.ArrayThreadStripLineStart(iC);
                cInvert[iC].StripLineEnd = Scaling.ArrayThreadStripLineEnd(iC);
            }

            //Assign progress to the first thread
            cInvert[0].BackgroundWorker = cBackgroundWorker;

            //Start the threads
            for (iC = 0; iC < iThreadStripCount; iC++)
            {
                // Threads start only after every instance is fully configured, because each thread
                // reads its fields as soon as it runs. The threads after the first keep a null
                // worker.
                cInvert[iC].Thread.Start();
            }

            //Wait for all threads to complete
            for (iC = 0; iC < iThreadStripCount; iC++)
            {
                // Every thread is joined before CalculateProperties, so the properties are
                // computed from the fully inverted array. The method returns true whatever
                // happened in the individual strips.
                cInvert[iC].Thread.Join();
            }

            cDatamap.CalculateProperties();
            return true;
        }

        /// <summary>
        /// Defines a Invert thread 
        /// </summary>
        private class TInvert
        {
            #region Fields
            /// <summary>
            /// Owned by this instance. Execute_T starts and joins it through the Thread property.
            /// </summary>
            private System.Threading.Thread m_oThread;
            private Datamap m_cDatamap;
            private EInvertType m_eInvertType;
            private float m_fCustomValue;
            private float m_fRangeFrom;
            private float m_fRangeTo;
            /// <summary>
            /// Set only on the first strip, which is the only one that reports progress to a
            /// worker.
            /// </summary>
            private BackgroundWorker m_cBackgroundWorker;
            /// <summary>
            /// This thread handles rows from StripLineStart up to, but not including, StripLineEnd,
            /// and touches no array rows outside them.
            /// </summary>
            private int m_iStripLineStart;
            private int m_iStripLineEnd;
            #endregion Fields

            #region Properties
            public System.Threading.Thread Thread
            {
                get
                {
                    return m_oThread;
                }
            }

            /// <summary>
            /// These properties are write-only. Execute_T sets each one once, before the thread
            /// starts.
            /// </summary>
            public Datamap Datamap
            {
                set
                {
                    m_cDatamap = value;
                }
            }

            public EInvertType InvertType
            {
                set
                {
                    m_eInvertType = value;
                }
            }


            public float CustomValue
            {
                set
                {
                    m_fCustomValue = value;
                }
            }

            public float RangeFrom
            {
                set
                {
                    m_fRangeFrom = value;
                }
            }

            public float RangeTo
            {
                set
                {
                    m_fRangeTo = value;
                }
            }

            public BackgroundWorker BackgroundWorker
            {
                set
                {
                    m_cBackgroundWorker = value;
                }
            }

            public int StripLineStart
            {
                set
                {
                    m_iStripLineStart = value;
                }
            }

            public int StripLineEnd
            {
                set
                {
                    m_iStripLineEnd = value;
                }
            }
            #endregion Properties

            #region Constructors
            public TInvert()
            {
                // Binding Execute here makes the thread ready as soon as the object exists. It
                // must not be started until the map, mode, values and strip bounds are assigned,
                // and like any Thread it can be started only once.
                m_oThread = new System.Threading.Thread(Execute);
            }
            #endregion Constructors

            /// <summary>
            /// Performs the invert opration on the datamap.
            /// </summary>
            public void Execute()
            {
                int iC,
                    iB;
                float fA,
                    fD;
                int iWidth;
                float[][] afValue;

                // Width and array come from the shared map. All strips write into that same array,
                // each within its own rows.
                iWidth = m_cDatamap.Width;
                afValue = m_cDatamap.Array;

                //Invert at data center value
                if (m_eInvertType == EInvertType.DataCenter)
                {
                    // Uses the same formula as Execute_S, limited to this strip's rows.
                    float fMin = m_cDatamap.Low;
                    float fRange = m_cDatamap.Range;

                    for (iC = m_iStripLineStart; iC < m_iStripLineEnd; iC++)
                    {
                        for (iB = 0; iB < iWidth; iB++)
                        {
                            fA = afValue[iC][iB];

                            //Normalize the value
                            fA -= fMin;

                            //Invert the value
                            fA = fRange - fA;

                            //Denormalize the value
                            fA += fMin;

                            afValue[iC][iB] = fA;
                        }

                        // Reports the row index. On strips other than the first, the worker passed
                        // here is null.
                        BackgroundWorkerProgress.Report.ReportProgress(iC, m_cBackgroundWorker);
                    }

                    return;
                }

                //Invert at full center value
                if (m_eInvertType == EInvertType.FullCenter)
                {
                    for (iC = m_iStripLineStart; iC < m_iStripLineEnd; iC++)
                    {
                        for (iB = 0; iB < iWidth; iB++)
                        {
                            fA = afValue[iC][iB];
                            // Fixed-scale mirror, unclamped, the same as in Execute_S.
                            afValue[iC][iB] = INVERTRANGETO_DEFAULT - fA;
                        }

                        BackgroundWorkerProgress.Report.ReportProgress(iC, m_cBackgroundWorker);
                    }

                    return;
                }

                //Invert at custom value
                if (m_eInvertType == EInvertType.Custom)
                {
                    for (iC = m_iStripLineStart; iC < m_iStripLineEnd; iC++)
                    {
                        for (iB = 0; iB < iWidth; iB++)
                        {
                            fA = afValue[iC][iB];

                            // Custom mirroring follows the same 2c - v rule, with the same 0 and
                            // 100 clamps, as Execute_S.
                            if (fA != m_fCustomValue)
                            {
                                if (fA > m_fCustomValue)
                                {
                                    fA -= m_fCustomValue;
                                    fA = m_fCustomValue - fA;

                                    if (fA < 0)
                                    {
                                        fA = 0;
                                    }

                                    afValue[iC][iB] = fA;
                                }
                                else
                                {
                                    fA = m_fCustomValue - fA;
                                    fA = m_fCustomValue + fA;

                                    if (fA > INVERTRANGETO_DEFAULT)
                                    {
                                        fA = INVERTRANGETO_DEFAULT;
                                    }

                                    afValue[iC][iB] = fA;
                                }
                            }
                        }

                        BackgroundWorkerProgress.Report.ReportProgress(iC, m_cBackgroundWorker);
                    }

                    return;
                }

                //Invert at range center value
                if (m_eInvertType == EInvertType.Range)
                {
                    // Every strip holds the same range ends, so all strips skip together, and
                    // Execute_T still recalculates properties after the joins.
                    if (m_fRangeFrom == m_fRangeTo)
                    {
                        //Invert not execute, invalid range range
                        return;
                    }

                    // Each thread computes the midpoint from identical range ends, so all strips
                    // agree on the pivot.
                    fD = m_fRangeFrom + ((m_fRangeTo - m_fRangeFrom) * 0.5f);

                    for (iC = m_iStripLineStart; iC < m_iStripLineEnd; iC++)
                    {
                        for (iB = 0; iB < iWidth; iB++)
                        {
                            fA = afValue[iC][iB];

                            if (fA != fD)
                            {
                                if (fA > fD)
                                {
                                    if (fA <= m_fRangeTo)
                                    {
                                        fA -= fD;
                                        fA = fD - fA;

                                        if (fA < 0)
                                        {
                                            fA = 0;
                                        }

                                        afValue[iC][iB] = fA;
                                    }
                                }
                                else
                                {
                                    if (fA >= m_fRangeFrom)
                                    {
                                        fA = fD - fA;
                                        fA = fD + fA;

                                        if (fA > INVERTRANGETO_DEFAULT)
                                        {
                                            fA = INVERTRANGETO_DEFAULT;
                                        }

                                        afValue[iC][iB] = fA;
                                    }
                                }
                            }
                        }

                        BackgroundWorkerProgress.Report.ReportProgress(iC, m_cBackgroundWorker);
                    }

                    return;
                }
            }
        }
    }
}
