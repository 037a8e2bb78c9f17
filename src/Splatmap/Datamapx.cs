using System;

using System.Threading;

//Contains TSplatBlendRGB,TSplatBlendRGBA
namespace QUAMERA.HMES.Splatmap
{
    //Datamap Splat Methods
    internal static class Datamapx
    {
        /// <summary>
        /// Worker for one horizontal strip of the RGB splat blend. Each instance owns only the
        /// lines from StripLineStart up to, but not including, StripLineEnd. The three datamaps are
        /// shared between workers, so strips must not overlap or two threads would write the same
        /// cells.
        /// </summary>
        private class TSplatBlendRGB
        {
            //Thread Object
            private System.Threading.Thread m_oThread;

            //Splat Blend Mode
            private Common.ESplatBlendMode eSplatBlendMode;

            //Red Datamap
            private Datamap m_cDatamapRed;

            //Green Datamap
            private Datamap m_cDatamapGreen;

            //Blue Datamap
            private Datamap m_cDatamapBlue;

            //Strip Line Start
            private int m_iStripLineStart;

            //Strip Line End
            private int m_iStripLineEnd;

            //Get Properties

            //!Thread Object
            public System.Threading.Thread Thread { get { return m_oThread; } }


            //Set Properties

            //Splat Blend Mode
            public Common.ESplatBlendMode SplatBlendMode { set { eSplatBlendMode = value; } }

            //Red Datamap
            public Datamap DatamapRed { set { m_cDatamapRed = value; } }

            //Green Datamap
            public Datamap DatamapGreen { set { m_cDatamapGreen = value; } }

            //Blue Datamap
            public Datamap DatamapBlue { set { m_cDatamapBlue = value; } }

            //Strip Line Start
            public int StripLineStart { set { m_iStripLineStart = value; } }

            //Strip Line End
            public int StripLineEnd { set { m_iStripLineEnd = value; } }

            //Constructor
            public TSplatBlendRGB()
            {
                // The thread is created here but not started. All properties must be set before
                // Thread.Start, because Execute reads them on the new thread.
                m_oThread = new System.Threading.Thread(this.Execute);
            }

            //Execute Thread
            public void Execute()
            {
                //Line&Column Counter
                int iColumn, iLine;

                //Values
                float fRed, fGreen, fBlue, fTotal, fProportion;

                //Dimensions
                int iDatamapWidth = m_cDatamapRed.Width;

                //Loop Line(s)
                for (iLine = m_iStripLineStart; iLine < m_iStripLineEnd; iLine++)
                {
                    //Loop Column(s)
                    for (iColumn = 0; iColumn < iDatamapWidth; iColumn++)
                    {
                        //Get Values
                        fRed = m_cDatamapRed.Array[iLine][iColumn];
                        // A strip stays inside the red map's rows, and the caller has already
                        // checked that all three maps have equal dimensions, so the same indices
                        // are valid for green and blue.
                        fGreen = m_cDatamapGreen.Array[iLine][iColumn];
                        fBlue = m_cDatamapBlue.Array[iLine][iColumn];

                        // Any mode other than Priority or Solid falls through to the proportional
                        // Blend behaviour.
                        switch (eSplatBlendMode)
                        {
                            //Blend
                            default:
                                {
                                    //Total
                                    fTotal = fRed + fGreen + fBlue;

                                    //Total > 100.0%
                                    if (fTotal > 100.0f)
                                    {
                                        //Calculate Proportion
                                        fProportion = 100.0f / fTotal;

                                        //Scale Values
                                        fRed *= fProportion;
                                        // Scaling every channel by 100/total keeps their ratios
                                        // and makes the sum exactly 100. For example, 60, 60 and
                                        // 30 give a total of 150 and a factor of about 0.667,
                                        // which yields 40, 40 and 20.
                                        fGreen *= fProportion;
                                        fBlue *= fProportion;

                                        //Set Values
                                        m_cDatamapRed.Array[iLine][iColumn] = fRed;
                                        // Cells whose total is at or below 100 are never written,
                                        // so in Blend mode values under 100% are left untouched.
                                        m_cDatamapGreen.Array[iLine][iColumn] = fGreen;
                                        m_cDatamapBlue.Array[iLine][iColumn] = fBlue;
                                    }
                                }
                                break;

                            // Priority
                            case Common.ESplatBlendMode.Priority:
                                {
                                    //total
                                    fTotal = fRed + fGreen + fBlue;

                                    //total>100
                                    if (fTotal > 100.0f)
                                    {
                                        //green
                                        fProportion = 100.0f - fRed;
                                        // Red has top priority and is never changed. Green is
                                        // capped at whatever share red leaves. For example, red 70
                                        // and green 50 make green 30.
                                        if (fGreen > fProportion)
                                        {
                                            // If red is above 100, this cap goes negative and
                                            // green is stored as a negative weight.
                                            fGreen = fProportion;
                                            m_cDatamapGreen.Array[iLine][iColumn] = fGreen;
                                        }

                                        //blue
                                        fProportion = 100.0f - (fRed + fGreen);
                                        // Blue's cap uses the already capped green, so blue only
                                        // gets what red and green leave. For example, red 70 and
                                        // capped green 30 leave 0 for blue.
                                        if (fBlue > fProportion)
                                        {
                                            fBlue = fProportion;
                                            m_cDatamapBlue.Array[iLine][iColumn] = fBlue;
                                        }
                                    }
                                }
                                break;

                            // Solid
                            case Common.ESplatBlendMode.Solid:
                                {
                                    //red >= green and >= blue
                                    if (fRed >= fGreen && fRed >= fBlue)
                                    {
                                        // Comparisons use >=, so ties go to the earlier channel:
                                        // red beats green and blue, and green beats blue. A cell
                                        // where all three are 0 becomes solid red.
                                        fRed = 100.0f;
                                        fGreen = 0.0f;
                                        fBlue = 0.0f;
                                    }
                                    //green >= red and >= blue
                                    else if (fGreen >= fRed && fGreen >= fBlue)
                                    {
                                        // This branch is reached only when red is strictly below
                                        // green or blue, so green wins here only if it is at least
                                        // blue.
                                        fRed = 0.0f;
                                        fGreen = 100.0f;
                                        fBlue = 0.0f;
                                    }
                                    //blue >= red and >= green
                                    else
                                    {
                                        // Every cell is overwritten in Solid mode, so the result
                                        // is always exactly one channel at 100 and the rest at 0.
                                        fRed = 0.0f;
                                        fGreen = 0.0f;
                                        fBlue = 100.0f;
                                    }

                                    //Set Values
                                    m_cDatamapRed.Array[iLine][iColumn] = fRed;
                                    m_cDatamapGreen.Array[iLine][iColumn] = fGreen;
                                    m_cDatamapBlue.Array[iLine][iColumn] = fBlue;
                                }
                                break;
                        }

                    }
                }
            }
        }


        //Datamap RGBAx4 Normalize
        //cBlue:Datamap instance of type Float
        //cGreen:Datamap instance of type Float
        //cRed:Datamap instance of type Float
        //cAlpha:Datamap instance of type Float
        //return:True if able to set values otherwise False
        public static bool NormalizeRGBA(Datamap cBlue, Datamap cGreen, Datamap cRed, Datamap cAlpha)
        {
            //Datamap Blue is Null or Empty
            if (Datamap.IsNullOrEmpty(cBlue)) { return false; }
            //Datamap Green is Null or Empty
            if (Datamap.IsNullOrEmpty(cGreen)) { return false; }
            //Datamap Red is Null or Empty
            if (Datamap.IsNullOrEmpty(cRed)) { return false; }
            //Datamap Alpha is Null or Empty
            if (Datamap.IsNullOrEmpty(cAlpha)) { return false; }

            //Blue Dimensions Not Equal To Green Dimensions
            if (!cBlue.AreDimensionsEqual(cGreen)) { return false; }
            //Blue Dimensions Not Equal To Red Dimensions
            if (!cBlue.AreDimensionsEqual(cRed)) { return false; }
            //Blue Dimensions Not Equal To Alpha Dimensions
            if (!cBlue.AreDimensionsEqual(cAlpha)) { return false; }

            //Values
            float fBlue, fGreen, fRed, fAlpha, fTotal, fProportion;

            //Loop Control
            int iColumn;
            // Dimensions are taken from blue, but all four maps were checked for equal size above,
            // so any of them would give the same bounds.
            int iDatamapWidth = cBlue.Width;
            int iLine;
            int iDatamapLength = cBlue.Length;

            //Loop Lines
            for (iLine = 0; iLine < iDatamapLength; iLine++)
            {
                //Loop Columns
                for (iColumn = 0; iColumn < iDatamapWidth; iColumn++)
                {
                    //Get Values
                    fBlue = cBlue.Array[iLine][iColumn];
                    // This path always runs on a single thread and always uses proportional
                    // scaling. It has no blend mode and never fills alpha.
                    fGreen = cGreen.Array[iLine][iColumn];
                    fRed = cRed.Array[iLine][iColumn];
                    fAlpha = cAlpha.Array[iLine][iColumn];

                    //Total
                    fTotal = fBlue + fGreen + fRed + fAlpha;

                    //Total > 100.0%
                    if (fTotal > 100.0f)
                    {
                        //Calculate Proportion
                        fProportion = 100.0f / fTotal;

                        //Scale Values
                        fBlue *= fProportion;
                        // The sum of all four channels is brought to 100 while their ratios are
                        // kept. For example, 50, 50, 50 and 50 give a total of 200 and a factor of
                        // 0.5, so each becomes 25.
                        fGreen *= fProportion;
                        fRed *= fProportion;
                        fAlpha *= fProportion;

                        //Set Values
                        cBlue.Array[iLine][iColumn] = fBlue;
                        cGreen.Array[iLine][iColumn] = fGreen;
                        cRed.Array[iLine][iColumn] = fRed;
                        cAlpha.Array[iLine][iColumn] = fAlpha;
                    }
                }
            }

            // The result is true whenever the checks pass, even if no cell needed scaling.
            return true;
        }

        //Splat Blend RGB
        //eSplatBlendMode:Splat Blending Mode
        //cDatamapRed:Datamap instance of type Float
        //cDatamapGreen:Datamap instance of type Float
        //cDatamapBlue:Datamap instance of type Float
        //return:True if able to set values otherwise False
        public static bool SplatBlendRGB(Common.ESplatBlendMode eSplatBlendMode, Datamap cDatamapRed, Datamap cDatamapGreen, Datamap cDatamapBlue)
        {
            //Datamap Red is Null or Empty
            if (Datamap.IsNullOrEmpty(cDatamapRed)) { return false; }
            //Datamap Green is Null or Empty
            if (Datamap.IsNullOrEmpty(cDatamapGreen)) { return false; }
            //Datamap Blue is Null or Empty
            if (Datamap.IsNullOrEmpty(cDatamapBlue)) { return false; }

            //Red Datamap Dimensions Not Equal To Green Datamap Dimensions
            if (!cDatamapRed.AreDimensionsEqual(cDatamapGreen)) { return false; }
            //Red Datamap Dimensions Not Equal To Blue Datamap Dimensions
            if (!cDatamapRed.AreDimensionsEqual(cDatamapBlue)) { return false; }

            // Scaling decides from the map size whether threading is worth it. Both paths produce
            // the same values, because each cell depends only on its own channels.
            if (!Scaling.DoUseThreadMethod(cDatamapRed.Width, cDatamapRed.Length)) { Datamapx.SplatBlendRGB_S(eSplatBlendMode, cDatamapRed, cDatamapGreen, cDatamapBlue); }
            else { Datamapx.SplatBlendRGB_T(eSplatBlendMode, cDatamapRed, cDatamapGreen, cDatamapBlue); }

            // The result is true whenever validation passes. False means a null or empty map, or
            // maps of unequal size, and in that case nothing has been modified.
            return true;
        }


        //Splat Blend RGB Single-Threaded
        //eSplatBlendMode:Splat Blending Mode
        //cDatamapRed:Datamap instance of type Float
        //cDatamapGreen:Datamap instance of type Float
        //cDatamapBlue:Datamap instance of type Float
        private static void SplatBlendRGB_S(Common.ESplatBlendMode eSplatBlendMode, Datamap cDatamapRed, Datamap cDatamapGreen, Datamap cDatamapBlue)
        {
            //Values
            float fRed, fGreen, fBlue, fTotal, fProportion;

            //Loop Control
            int iColumn, iDatamapWidth = cDatamapRed.Width;
            // The loop bounds come from red, and the dimension checks in the caller guarantee
            // green and blue match them.
            int iLine, iDatamapLength = cDatamapRed.Length;

            //Loop Line(s)
            for (iLine = 0; iLine < iDatamapLength; iLine++)
            {
                //Loop Column(s)
                for (iColumn = 0; iColumn < iDatamapWidth; iColumn++)
                {
                    //Get Values
                    fRed = cDatamapRed.Array[iLine][iColumn];
                    fGreen = cDatamapGreen.Array[iLine][iColumn];
                    fBlue = cDatamapBlue.Array[iLine][iColumn];

                    // The default branch handles Blend and any unlisted mode. It mirrors
                    // TSplatBlendRGB.Execute, so a change to either must be repeated in the other.
                    switch (eSplatBlendMode)
                    {
                        //Blend
                        default:
                            {
                                //Total
                                fTotal = fRed + fGreen + fBlue;

                                //Total > 100.0%
                                if (fTotal > 100.0f)
                                {
                                    //Calculate Proportion
                                    fProportion = 100.0f / fTotal;

                                    //Scale Values
                                    fRed *= fProportion;
                                    // This keeps the channel ratios and forces the sum to 100. For
                                    // example, 80, 40 and 0 give a total of 120 and a factor of
                                    // 0.833, which yields about 66.7, 33.3 and 0.
                                    fGreen *= fProportion;
                                    fBlue *= fProportion;

                                    //Set Values
                                    cDatamapRed.Array[iLine][iColumn] = fRed;
                                    cDatamapGreen.Array[iLine][iColumn] = fGreen;
                                    cDatamapBlue.Array[iLine][iColumn] = fBlue;
                                }
                            }
                            break;

                        //Priority
                        case Common.ESplatBlendMode.Priority:
                            {
                                //Total
                                fTotal = fRed + fGreen + fBlue;

                                //Total > 100.0%
                                if (fTotal > 100.0f)
                                {
                                    //Green
                                    fProportion = 100.0f - fRed;
                                    // Earlier channels win. Red stays as it is, and green may take
                                    // only the room up to 100 that red leaves.
                                    if (fGreen > fProportion)
                                    {
                                        fGreen = fProportion;
                                        cDatamapGreen.Array[iLine][iColumn] = fGreen;
                                    }

                                    //Blue
                                    fProportion = 100.0f - (fRed + fGreen);
                                    // This uses green after capping, so blue's limit reflects the
                                    // adjusted green and not its original value.
                                    if (fBlue > fProportion)
                                    {
                                        fBlue = fProportion;
                                        cDatamapBlue.Array[iLine][iColumn] = fBlue;
                                    }
                                }
                            }
                            break;

                        //Solid
                        case Common.ESplatBlendMode.Solid:
                            {
                                //Red >= Green and >= Blue
                                if (fRed >= fGreen && fRed >= fBlue)
                                {
                                    // Ties resolve in the order red, then green, then blue,
                                    // because of the >= tests.
                                    fRed = 100.0f;
                                    fGreen = 0.0f;
                                    fBlue = 0.0f;
                                }
                                //Green >= Red and >= Blue
                                else if (fGreen >= fRed && fGreen >= fBlue)
                                {
                                    fRed = 0.0f;
                                    fGreen = 100.0f;
                                    fBlue = 0.0f;
                                }
                                //Blue >= Red and >= Green
                                else
                                {
                                    fRed = 0.0f;
                                    fGreen = 0.0f;
                                    fBlue = 100.0f;
                                }

                                //Set Values
                                cDatamapRed.Array[iLine][iColumn] = fRed;
                                cDatamapGreen.Array[iLine][iColumn] = fGreen;
                                cDatamapBlue.Array[iLine][iColumn] = fBlue;
                            }
                            break;
                    }
                }
            }
        }

        //Splat Blend RGB Multi-Threaded
        //eSplatBlendMode:Splat Blending Mode
        //cDatamapRed:Datamap instance of type Float
        //cDatamapGreen:Datamap instance of type Float
        //cDatamapBlue:Datamap instance of type Float
        private static void SplatBlendRGB_T(Common.ESplatBlendMode eSplatBlendMode, Datamap cDatamapRed, Datamap cDatamapGreen, Datamap cDatamapBlue)
        {
            //Loop Control
            int iThread;

            //Get Thread Count
            int iThreadCount = Scaling.CalculateArrayThreadStripProperties(cDatamapRed.Length);

            //Create Thread Objects
            TSplatBlendRGB[] aoThread = new TSplatBlendRGB[iThreadCount];

            //Initialize Thread Objects
            for (iThread = 0; iThread < iThreadCount; iThread++)
            {
                // A fresh worker is made for each strip. Thread objects cannot be restarted, so
                // they are never reused between calls.
                aoThread[iThread] = new TSplatBlendRGB();
                aoThread[iThread].SplatBlendMode = eSplatBlendMode;
                aoThread[iThread].DatamapRed = cDatamapRed;
                aoThread[iThread].DatamapGreen = cDatamapGreen;
                aoThread[iThread].DatamapBlue = cDatamapBlue;
                // Strip bounds come from state that Scaling set in
                // CalculateArrayThreadStripProperties, so that call must come before these
                // lookups.
                aoThread[iThread].StripLineStart = Scaling.ArrayThreadStripLineStart(iThread);
                aoThread[iThread].StripLineEnd = Scaling.ArrayThreadStripLineEnd(iThread);
            }

            //Start Thread Objects
            for (iThread = 0; iThread < iThreadCount; iThread++)
            {
                // All workers start before any join, so the strips run concurrently.
                aoThread[iThread].Thread.Start();
            }

            //Make Sure Thread Objects Finish
            for (iThread = 0; iThread < iThreadCount; iThread++)
            {
                // Joining every thread ensures the maps are fully processed before the caller
                // reads them or returns true.
                aoThread[iThread].Thread.Join();
            }
        }


        /// <summary>
        /// Worker for one strip of the RGBA splat blend. It behaves like TSplatBlendRGB with a
        /// fourth, alpha channel, plus, in RGBA mode, a fill that sets alpha to the remainder.
        /// </summary>
        private class TSplatBlendRGBA
        {
            //Thread Object
            private System.Threading.Thread m_oThread;

            //Splat Blend Mode
            private Common.ESplatBlendMode eSplatBlendMode;

            //Splat RGBA Mode
            private Common.ESplatRGBAMode eSplatRGBAMode;

            //Red Datamap
            private Datamap m_cDatamapRed;

            //Green Datamap
            private Datamap m_cDatamapGreen;

            //Blue Datamap
            private Datamap m_cDatamapBlue;

            //Alpha Datamap
            private Datamap m_cDatamapAlpha;

            //Strip Line Start
            private int m_iStripLineStart;

            //Strip Line End
            private int m_iStripLineEnd;

            //Get Properties

            //!Thread Object
            public System.Threading.Thread Thread { get { return m_oThread; } }

            //Set Properties

            //!Splat Blend Mode
            public Common.ESplatBlendMode SplatBlendMode { set { eSplatBlendMode = value; } }

            //!Splat RGBA Mode
            public Common.ESplatRGBAMode SplatRGBAMode { set { eSplatRGBAMode = value; } }

            //!Red Datamap
            public Datamap DatamapRed { set { m_cDatamapRed = value; } }

            //!Green Datamap
            public Datamap DatamapGreen { set { m_cDatamapGreen = value; } }

            //!Blue Datamap
            public Datamap DatamapBlue { set { m_cDatamapBlue = value; } }

            //!Alpha Datamap
            public Datamap DatamapAlpha { set { m_cDatamapAlpha = value; } }

            //!Strip Line Start
            public int StripLineStart { set { m_iStripLineStart = value; } }

            //!Strip Line End
            public int StripLineEnd { set { m_iStripLineEnd = value; } }

            //Constructor
            public TSplatBlendRGBA()
            {
                // This is created unstarted. Every setter must run before Start, because Execute
                // reads the fields on the worker thread.
                m_oThread = new System.Threading.Thread(Execute);
            }

            //Execute Thread
            public void Execute()
            {
                //Line&Column Counter
                int iColumn, iLine;

                //Values
                float fRed, fGreen, fBlue, fAlpha, fTotal, fProportion;

                //Dimensions
                int iDatamapWidth = m_cDatamapRed.Width;

                //Loop Line(s)
                for (iLine = m_iStripLineStart; iLine < m_iStripLineEnd; iLine++)
                {
                    //Loop Column(s)
                    for (iColumn = 0; iColumn < iDatamapWidth; iColumn++)
                    {
                        //Get Values
                        fRed = m_cDatamapRed.Array[iLine][iColumn];
                        fGreen = m_cDatamapGreen.Array[iLine][iColumn];
                        fBlue = m_cDatamapBlue.Array[iLine][iColumn];
                        // All four maps share the indices, because the caller has verified that
                        // their dimensions are equal.
                        fAlpha = m_cDatamapAlpha.Array[iLine][iColumn];

                        switch (eSplatBlendMode)
                        {
                            //Blend
                            default:
                                {
                                    //Total
                                    fTotal = fRed + fGreen + fBlue + fAlpha;

                                    //Total > 100.0%
                                    if (fTotal > 100.0f)
                                    {
                                        //Calculate Proportion
                                        fProportion = 100.0f / fTotal;

                                        //Scale Values
                                        fRed *= fProportion;
                                        // All four channels are scaled together, so alpha takes
                                        // part in the proportional reduction.
                                        fGreen *= fProportion;
                                        fBlue *= fProportion;
                                        fAlpha *= fProportion;

                                        //Set Values
                                        m_cDatamapRed.Array[iLine][iColumn] = fRed;
                                        // Cells are written only when the four-channel total
                                        // exceeds 100.
                                        m_cDatamapGreen.Array[iLine][iColumn] = fGreen;
                                        m_cDatamapBlue.Array[iLine][iColumn] = fBlue;
                                        m_cDatamapAlpha.Array[iLine][iColumn] = fAlpha;
                                    }
                                    //Total <= 100.0%
                                    else
                                    {
                                        //Calculate Alpha
                                        if (eSplatRGBAMode == Common.ESplatRGBAMode.RGBA)
                                        {
                                            //Total
                                            fTotal = fRed + fGreen + fBlue;

                                            //Fill Alpha
                                            m_cDatamapAlpha.Array[iLine][iColumn] = 100.0f - fTotal;
                                        }
                                    }
                                }
                                // The earlier else branch applies to the RGBA (four-plane) mode
                                // only. It sets alpha to 100 minus red, green and blue, which
                                // discards any alpha already stored. For example, 20, 30 and 10
                                // give an alpha of 40.
                                break;

                            // Priority
                            case Common.ESplatBlendMode.Priority:
                                {
                                    //total
                                    fTotal = fRed + fGreen + fBlue + fAlpha;

                                    //total > 100
                                    if (fTotal > 100.0f)
                                    {
                                        //green
                                        fProportion = 100.0f - fRed;
                                        // Priority order is red, then green, then blue, then
                                        // alpha. Each later channel is capped by what the earlier
                                        // ones leave.
                                        if (fGreen > fProportion)
                                        {
                                            fGreen = fProportion;
                                            m_cDatamapGreen.Array[iLine][iColumn] = fGreen;
                                        }

                                        //blue
                                        fProportion = 100.0f - (fRed + fGreen);
                                        if (fBlue > fProportion)
                                        {
                                            fBlue = fProportion;
                                            m_cDatamapBlue.Array[iLine][iColumn] = fBlue;
                                        }

                                        //alpha
                                        fProportion = 100f - (fRed + fGreen + fBlue);
                                        // Alpha gets the last remainder. For example, red 50,
                                        // green 30 and blue 20 leave 0 for alpha.
                                        if (fAlpha > fProportion)
                                        {
                                            fAlpha = fProportion;
                                            m_cDatamapAlpha.Array[iLine][iColumn] = fAlpha;
                                        }
                                    }
                                    //total <= 100
                                    else
                                    {
                                        //calculate alpha
                                        if (eSplatRGBAMode == Common.ESplatRGBAMode.RGBA)
                                        {
                                            //total
                                            fTotal = fRed + fGreen + fBlue;

                                            //fill alpha
                                            m_cDatamapAlpha.Array[iLine][iColumn] = 100.0f - fTotal;
                                        }
                                    }
                                }
                                break;

                            // Solid
                            case Common.ESplatBlendMode.Solid:
                                {
                                    //red >= green, blue and alpha
                                    if (fRed >= fGreen && fRed >= fBlue && fRed >= fAlpha)
                                    {
                                        // Ties go to the earlier channel in the order red, green,
                                        // blue, alpha. An all-zero cell becomes solid red.
                                        fRed = 100.0f;
                                        fGreen = 0.0f;
                                        fBlue = 0.0f;
                                        fAlpha = 0.0f;
                                    }
                                    //green >= red, blue and alpha
                                    else if (fGreen >= fRed && fGreen >= fBlue && fGreen >= fAlpha)
                                    {
                                        fRed = 0.0f;
                                        fGreen = 100.0f;
                                        fBlue = 0.0f;
                                        fAlpha = 0.0f;
                                    }
                                    //blue >= red, green and alpha
                                    else if (fBlue >= fRed && fBlue >= fGreen && fBlue >= fAlpha)
                                    {
                                        fRed = 0.0f;
                                        fGreen = 0.0f;
                                        fBlue = 100.0f;
                                        fAlpha = 0.0f;
                                    }
                                    //alpha is greatest
                                    else
                                    {
                                        // This is reached only when alpha is strictly greater than
                                        // every other channel.
                                        fRed = 0.0f;
                                        fGreen = 0.0f;
                                        fBlue = 0.0f;
                                        fAlpha = 100.0f;
                                    }

                                    //Set Values
                                    m_cDatamapRed.Array[iLine][iColumn] = fRed;
                                    m_cDatamapGreen.Array[iLine][iColumn] = fGreen;
                                    m_cDatamapBlue.Array[iLine][iColumn] = fBlue;
                                    m_cDatamapAlpha.Array[iLine][iColumn] = fAlpha;
                                }
                                break;
                        }
                    }
                }
            }
        }

        //Splat Blend RGBAx4
        //eSplatBlendMode:Splat Blending Mode
        //eSplatRGBAMode:Splat RGBA Mode
        //cDatamapRed:Datamap instance of type Float
        //cDatamapGreen:Datamap instance of type Float
        //cDatamapBlue:Datamap instance of type Float
        //cDatamapAlpha:Datamap instance of type Float
        //return:True if able to set values otherwise False
        public static bool SplatBlendRGBA(Common.ESplatBlendMode eSplatBlendMode, Common.ESplatRGBAMode eSplatRGBAMode, Datamap cDatamapRed, Datamap cDatamapGreen, Datamap cDatamapBlue, Datamap cDatamapAlpha)
        {
            //Datamap Red is Null or Empty
            if (Datamap.IsNullOrEmpty(cDatamapRed)) { return false; }
            //Datamap Green is Null or Empty
            if (Datamap.IsNullOrEmpty(cDatamapGreen)) { return false; }
            //Datamap Blue is Null or Empty
            if (Datamap.IsNullOrEmpty(cDatamapBlue)) { return false; }
            //Datamap Alpha is Null or Empty
            if (Datamap.IsNullOrEmpty(cDatamapAlpha)) { return false; }

            //Red Datamap Dimensions Not Equal To Green Datamap Dimensions
            if (!cDatamapRed.AreDimensionsEqual(cDatamapGreen)) { return false; }
            //Red Datamap Dimensions Not Equal To Blue Datamap Dimensions
            if (!cDatamapRed.AreDimensionsEqual(cDatamapBlue)) { return false; }
            //Red Datamap Dimensions Not Equal To Alpha Datamap Dimensions
            if (!cDatamapRed.AreDimensionsEqual(cDatamapAlpha)) { return false; }

            // Both paths give identical per-cell results. Scaling only chooses between them based
            // on map size.
            if (!Scaling.DoUseThreadMethod(cDatamapRed.Width, cDatamapRed.Length)) { Datamapx.SplatBlendRGBA_S(eSplatBlendMode, eSplatRGBAMode, cDatamapRed, cDatamapGreen, cDatamapBlue, cDatamapAlpha); }
            else { Datamapx.SplatBlendRGBA_T(eSplatBlendMode, eSplatRGBAMode, cDatamapRed, cDatamapGreen, cDatamapBlue, cDatamapAlpha); }

            // The result is true once validation passes. False leaves every map unmodified.
            return true;
        }


        //Splat Blend RGBAx4 Single-Threaded
        //eSplatBlendMode:Splat Blending Mode
        //eSplatRGBAMode:Splat RGBA Mode
        //cDatamapRed:Datamap instance of type Float
        //cDatamapGreen:Datamap instance of type Float
        //cDatamapBlue:Datamap instance of type Float
        //cDatamapAlpha:Datamap instance of type Float
        private static void SplatBlendRGBA_S(Common.ESplatBlendMode eSplatBlendMode, Common.ESplatRGBAMode eSplatRGBAMode, Datamap cDatamapRed, Datamap cDatamapGreen, Datamap cDatamapBlue, Datamap cDatamapAlpha)
        {
            //Values
            float fRed, fGreen, fBlue, fAlpha, fTotal, fProportion;

            //Loop Control
            int iColumn, iDatamapWidth = cDatamapRed.Width;
            // The bounds are taken from red, which the caller verified has the same dimensions as
            // the other three maps.
            int iLine, iDatamapLength = cDatamapRed.Length;

            //Loop Line(s)
            for (iLine = 0; iLine < iDatamapLength; iLine++)
            {
                //Loop Column(s)
                for (iColumn = 0; iColumn < iDatamapWidth; iColumn++)
                {
                    //Get Values
                    fRed = cDatamapRed.Array[iLine][iColumn];
                    // This path must stay in step with TSplatBlendRGBA.Execute, because the choice
                    // between the two depends only on map size.
                    fGreen = cDatamapGreen.Array[iLine][iColumn];
                    fBlue = cDatamapBlue.Array[iLine][iColumn];
                    fAlpha = cDatamapAlpha.Array[iLine][iColumn];

                    switch (eSplatBlendMode)
                    {
                        //Blend
                        default:
                            {
                                //Total
                                fTotal = fRed + fGreen + fBlue + fAlpha;

                                //Total > 100.0%
                                if (fTotal > 100.0f)
                                {
                                    //Calculate Proportion
                                    fProportion = 100.0f / fTotal;

                                    //Scale Values
                                    fRed *= fProportion;
                                    // Four-channel proportional scaling. For example, 40, 40, 40
                                    // and 40 give a total of 160 and a factor of 0.625, so each
                                    // becomes 25.
                                    fGreen *= fProportion;
                                    fBlue *= fProportion;
                                    fAlpha *= fProportion;

                                    //Set Values
                                    cDatamapRed.Array[iLine][iColumn] = fRed;
                                    cDatamapGreen.Array[iLine][iColumn] = fGreen;
                                    cDatamapBlue.Array[iLine][iColumn] = fBlue;
                                    cDatamapAlpha.Array[iLine][iColumn] = fAlpha;
                                }
                                //Total <= 100.0%
                                else
                                {
                                    //Calculate Alpha
                                    if (eSplatRGBAMode == Common.ESplatRGBAMode.RGBA)
                                    {
                                        //Total
                                        fTotal = fRed + fGreen + fBlue;

                                        //Fill Alpha
                                        cDatamapAlpha.Array[iLine][iColumn] = 100.0f - fTotal;
                                    }
                                }
                            }
                            break;

                        //Priority
                        case Common.ESplatBlendMode.Priority:
                            {
                                //Total
                                fTotal = fRed + fGreen + fBlue + fAlpha;

                                //Total > 100.0%
                                if (fTotal > 100.0f)
                                {
                                    //Green
                                    fProportion = 100.0f - fRed;
                                    // Red is never altered. Green is capped first, and blue and
                                    // alpha are then capped using the already reduced values.
                                    if (fGreen > fProportion)
                                    {
                                        fGreen = fProportion;
                                        cDatamapGreen.Array[iLine][iColumn] = fGreen;
                                    }

                                    //Blue
                                    fProportion = 100.0f - (fRed + fGreen);
                                    if (fBlue > fProportion)
                                    {
                                        fBlue = fProportion;
                                        cDatamapBlue.Array[iLine][iColumn] = fBlue;
                                    }

                                    //Alpha
                                    fProportion = 100.0f - (fRed + fGreen + fBlue);
                                    // Alpha's cap uses the adjusted green and blue, so alpha only
                                    // receives what remains after the higher-priority channels.
                                    if (fAlpha > fProportion)
                                    {
                                        fAlpha = fProportion;
                                        cDatamapAlpha.Array[iLine][iColumn] = fAlpha;
                                    }
                                }
                                //Total <= 100.0%
                                else
                                {
                                    //Calculate Alpha
                                    if (eSplatRGBAMode == Common.ESplatRGBAMode.RGBA)
                                    {
                                        //Total
                                        fTotal = fRed + fGreen + fBlue;

                                        //Fill Alpha
                                        cDatamapAlpha.Array[iLine][iColumn] = 100.0f - fTotal;
                                    }
                                }
                            }
                            break;

                        //Solid
                        case Common.ESplatBlendMode.Solid:
                            {
                                //Red >= Green, Blue and Alpha
                                if (fRed >= fGreen && fRed >= fBlue && fRed >= fAlpha)
                                {
                                    // Solid overwrites every cell, leaving exactly one channel at
                                    // 100 and the rest at 0.
                                    fRed = 100.0f;
                                    fGreen = 0.0f;
                                    fBlue = 0.0f;
                                    fAlpha = 0.0f;
                                }
                                //Green >= Red, Blue and Alpha
                                else if (fGreen >= fRed && fGreen >= fBlue && fGreen >= fAlpha)
                                {
                                    fRed = 0.0f;
                                    fGreen = 100.0f;
                                    fBlue = 0.0f;
                                    fAlpha = 0.0f;
                                }
                                //Blue >= Red, Green and Alpha
                                else if (fBlue >= fRed && fBlue >= fGreen && fBlue >= fAlpha)
                                {
                                    fRed = 0.0f;
                                    fGreen = 0.0f;
                                    fBlue = 100.0f;
                                    fAlpha = 0.0f;

                                }
                                //Alpha Is Greatest
                                else
                                {
                                    fRed = 0.0f;
                                    fGreen = 0.0f;
                                    fBlue = 0.0f;
                                    fAlpha = 100.0f;
                                }

                                //Set Values
                                cDatamapRed.Array[iLine][iColumn] = fRed;
                                cDatamapGreen.Array[iLine][iColumn] = fGreen;
                                cDatamapBlue.Array[iLine][iColumn] = fBlue;
                                cDatamapAlpha.Array[iLine][iColumn] = fAlpha;
                            }
                            break;
                    }
                }
            }
        }

        //Splat Blend RGBAx4 Multi-Threaded
        //eSplatBlendMode:Splat Blending Mode
        //eSplatRGBAMode:Splat RGBA Mode
        //cDatamapRed:Datamap instance of type Float
        //cDatamapGreen:Datamap instance of type Float
        //cDatamapBlue:Datamap instance of type Float
        //cDatamapAlpha:Datamap instance of type Float
        private static void SplatBlendRGBA_T(Common.ESplatBlendMode eSplatBlendMode, Common.ESplatRGBAMode eSplatRGBAMode, Datamap cDatamapRed, Datamap cDatamapGreen, Datamap cDatamapBlue, Datamap cDatamapAlpha)
        {
            //Loop Control
            int iThread;

            //Get Thread Count
            int iThreadCount = Scaling.CalculateArrayThreadStripProperties(cDatamapRed.Length);

            //Create Thread Objects
            TSplatBlendRGBA[] aoSplatBlendRGBAThread = new TSplatBlendRGBA[iThreadCount];

            //Initialize Thread Objects
            for (iThread = 0; iThread < iThreadCount; iThread++)
            {
                // Each strip gets its own worker object, because a thread cannot be started a
                // second time.
                aoSplatBlendRGBAThread[iThread] = new TSplatBlendRGBA();
                aoSplatBlendRGBAThread[iThread].SplatBlendMode = eSplatBlendMode;
                aoSplatBlendRGBAThread[iThread].SplatRGBAMode = eSplatRGBAMode;
                aoSplatBlendRGBAThread[iThread].DatamapRed = cDatamapRed;
                aoSplatBlendRGBAThread[iThread].DatamapGreen = cDatamapGreen;
                aoSplatBlendRGBAThread[iThread].DatamapBlue = cDatamapBlue;
                aoSplatBlendRGBAThread[iThread].DatamapAlpha = cDatamapAlpha;
                // These lookups depend on the strip layout computed by
                // CalculateArrayThreadStripProperties just above.
                aoSplatBlendRGBAThread[iThread].StripLineStart = Scaling.ArrayThreadStripLineStart(iThread);
                aoSplatBlendRGBAThread[iThread].StripLineEnd = Scaling.ArrayThreadStripLineEnd(iThread);
            }

            //Start Thread Objects
            for (iThread = 0; iThread < iThreadCount; iThread++)
            {
                aoSplatBlendRGBAThread[iThread].Thread.Start();
            }

            //Make Sure Thread Objects Finish
            for (iThread = 0; iThread < iThreadCount; iThread++)
            {
                // Every worker must finish before returning, otherwise the caller could see
                // partially blended maps.
                aoSplatBlendRGBAThread[iThread].Thread.Join();
            }
        }
    }
}
