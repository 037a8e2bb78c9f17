/*
 * Turns a height map into a band mask. Cells whose value lies in the clamped [low, high] band get
 * 100, cells within the falloff distance outside the band get a linear ramp toward 0, and all
 * other cells get 0. Execute rejects an unusable source or an empty output, then picks the
 * single-threaded or the strip-threaded path from the map size. Both paths clamp the inputs and
 * derive the same falloff bounds and multiplier. The threaded path hands these to one worker per
 * row strip, each writing only its own rows of the shared output, and joins every worker before
 * returning.
 */
using System;
using System.Threading;

using QUAMERA.HMES.Filter;

namespace QUAMERA.HMES.Extractor;

/// <summary>
/// Keeps no state between calls; the constants give the accepted range and default for each of the
/// three parameters.
/// </summary>
internal class Altitude {

    public const float ALTITUDE_LOW_MINIMUM = 0.0f;

    public const float ALTITUDE_LOW_MAXIMUM = 100.0f;

    public const float ALTITUDE_LOW_DEFAULT = 0.0f;

    public const float ALTITUDE_HIGH_MINIMUM = 0.0f;

    public const float ALTITUDE_HIGH_MAXIMUM = 100.0f;

    public const float ALTITUDE_HIGH_DEFAULT = 100.0f;

    public const float ALTITUDE_FALLOFF_MINIMUM = 0.0f;

    public const float ALTITUDE_FALLOFF_MAXIMUM = 100.0f;

    public const float ALTITUDE_FALLOFF_DEFAULT = 0.0f;

    /// <summary>
    /// Returns false when the source fails the null, empty or zero-altitude-range test, or when the
    /// output is null or empty. The dimension check and the parameter clamping happen inside the
    /// chosen path, which also supplies the return value.
    /// </summary>
    public bool Execute( // returns false on error
        Datamap         cDatamapSource,
        Datamap         cDatamapOutput,
        float           fLow,
        float           fHigh,
        float           fFalloff
    ) {
        if( Datamap.IsNullOrEmptyOrZeroAltitudeRange( cDatamapSource ) ) {
            return false;
        }
        if( Datamap.IsNullOrEmpty( cDatamapOutput ) ) {
            return false;
        }
        // Scaling decides from width and length alone whether to split the work across threads;
        // both branches apply the same per-cell rule.
        if( Scaling.DoUseThreadMethod( cDatamapSource.Width, cDatamapSource.Length ) == false ) {
            return Execute_S( cDatamapSource, cDatamapOutput, fLow, fHigh, fFalloff );
        }
        else {
            return Execute_T( cDatamapSource, cDatamapOutput, fLow, fHigh, fFalloff );
        }
    }
    #region Execute single-threaded method
    /// <summary>
    /// A source and an output of different dimensions return false before any cell is written.
    /// </summary>
    private bool Execute_S( // returns false on error
        Datamap         cDatamapSource,
        Datamap         cDatamapOutput,
        float           fLow,
        float           fHigh,
        float           fFalloff
    ) {
        if( Datamap.IsNullOrEmpty( cDatamapSource ) ) {
            return false;
        }
        if( Datamap.IsNullOrEmpty( cDatamapOutput ) ) {
            return false;
        }
        if( cDatamapSource.AreDimensionsEqual( cDatamapOutput ) == false ) {
            return false;
        }
        // Each parameter is clamped to 0..100, so a low of -5 becomes 0 and a falloff of 150
        // becomes 100.
        if( fLow < ALTITUDE_LOW_MINIMUM ) {
            fLow = ALTITUDE_LOW_MINIMUM;
        }
        if( fLow > ALTITUDE_LOW_MAXIMUM ) {
            fLow = ALTITUDE_LOW_MAXIMUM;
        }
        if( fHigh < ALTITUDE_HIGH_MINIMUM ) {
            fHigh = ALTITUDE_HIGH_MINIMUM;
        }
        if( fHigh > ALTITUDE_HIGH_MAXIMUM ) {
            fHigh = ALTITUDE_HIGH_MAXIMUM;
        }
        if( fFalloff < ALTITUDE_FALLOFF_MINIMUM ) {
            fFalloff = ALTITUDE_FALLOFF_MINIMUM;
        }
        if( fFalloff > ALTITUDE_FALLOFF_MAXIMUM ) {
            fFalloff = ALTITUDE_FALLOFF_MAXIMUM;
        }
        int     x, y;
        float   fValue, fFalloffLow, fFalloffHigh, fFalloffMultiplier, fNewValue;
        int     iWidth, iLength;

        iWidth = cDatamapSource.Width;
        iLength = cDatamapSource.Length;

        // The lower ramp starts fFalloff below fLow but never below 0. With low 5 and falloff 10
        // it starts at 0, so a value of 0 gets (10 - 5) * 10 = 50 instead of a ramp that reaches
        // 0.
        fFalloffLow = fLow - fFalloff;
        if( fFalloffLow < ALTITUDE_LOW_MINIMUM ) {
            fFalloffLow = ALTITUDE_LOW_MINIMUM;
        }

        fFalloffHigh = fHigh + fFalloff;
        if( fFalloffHigh > ALTITUDE_HIGH_MAXIMUM ) {
            fFalloffHigh = ALTITUDE_HIGH_MAXIMUM;
        }

        // A zero falloff would divide by zero here. It also makes fFalloffLow equal fLow and
        // fFalloffHigh equal fHigh, so both ramp bands are empty and the multiplier is never used.
        if( fFalloff == 0.0f ) {
            fFalloffMultiplier = 0.0f;
        }
        else {
            // Scales the ramp so that a value right at the band edge maps to 100. With falloff 10
            // the multiplier is 10, and (10 - 0) * 10 = 100.
            fFalloffMultiplier = ALTITUDE_FALLOFF_MAXIMUM / ( float ) fFalloff;
        }

        for( y = 0 ; y < iLength ; ++y ) {
            for( x = 0 ; x < iWidth ; ++x ) {
                fValue = cDatamapSource.Array[ y ][ x ];
                // The band test runs first and its bounds are inclusive, so values equal to fLow
                // or fHigh get the full 100 and not a ramp value.
                if( ( fValue >= fLow ) && ( fValue <= fHigh ) ) {
                    cDatamapOutput.Array[ y ][ x ] = ALTITUDE_HIGH_MAXIMUM;
                    continue;
                }
                // Lower ramp: the output falls linearly with the distance below fLow. With low 30,
                // high 60 and falloff 10, fFalloffLow is 20; a value of 25 is 5 below fLow and
                // gives (10 - 5) * 10 = 50, and a value of 20 gives 0.
                if( ( fValue >= fFalloffLow ) && ( fValue < fLow ) ) {
                    fNewValue = fLow - fValue;
                    fNewValue = ( fFalloff - fNewValue ) * fFalloffMultiplier;
                    cDatamapOutput.Array[ y ][ x ] = fNewValue;
                    continue;
                }
                // The upper ramp mirrors the lower one. With high 60 and falloff 10, a value of 65
                // gives (10 - 5) * 10 = 50.
                if( ( fValue > fHigh ) && ( fValue <= fFalloffHigh ) ) {
                    fNewValue = fValue - fHigh;
                    fNewValue = ( fFalloff - fNewValue ) * fFalloffMultiplier;
                    cDatamapOutput.Array[ y ][ x ] = fNewValue;
                    continue;
                }
                // Everything outside the band and both ramps is written as 0, so every output cell
                // is overwritten on each run.
                cDatamapOutput.Array[ y ][ x ] = ALTITUDE_LOW_MINIMUM;
            }
        }

        return true;
    }
    #endregion
    #region Execute multi-threaded method
    /// <summary>
    /// Validates and derives the falloff values exactly as the single-threaded path does, then
    /// splits the rows into strips.
    /// </summary>
    private bool Execute_T( // returns false on error
        Datamap         cDatamapSource,
        Datamap         cDatamapOutput,
        float           fLow,
        float           fHigh,
        float           fFalloff
    ) {
        if( Datamap.IsNullOrEmpty( cDatamapSource ) ) {
            return false;
        }
        if( Datamap.IsNullOrEmpty( cDatamapOutput ) ) {
            return false;
        }
        if( cDatamapSource.AreDimensionsEqual( cDatamapOutput ) == false ) {
            return false;
        }
        if( fLow < ALTITUDE_LOW_MINIMUM ) {
            fLow = ALTITUDE_LOW_MINIMUM;
        }
        if( fLow > ALTITUDE_LOW_MAXIMUM ) {
            fLow = ALTITUDE_LOW_MAXIMUM;
        }
        if( fHigh < ALTITUDE_HIGH_MINIMUM ) {
            fHigh = ALTITUDE_HIGH_MINIMUM;
        }
        if( fHigh > ALTITUDE_HIGH_MAXIMUM ) {
            fHigh = ALTITUDE_HIGH_MAXIMUM;
        }
        if( fFalloff < ALTITUDE_FALLOFF_MINIMUM ) {
            fFalloff = ALTITUDE_FALLOFF_MINIMUM;
        }
        if( fFalloff > ALTITUDE_FALLOFF_MAXIMUM ) {
            fFalloff = ALTITUDE_FALLOFF_MAXIMUM;
        }
        int     i;
        float   fFalloffLow, fFalloffHigh, fFalloffMultiplier;

        fFalloffLow = fLow - fFalloff;
        if( fFalloffLow < ALTITUDE_LOW_MINIMUM ) {
            fFalloffLow = ALTITUDE_LOW_MINIMUM;
        }

        fFalloffHigh = fHigh + fFalloff;
        if( fFalloffHigh > ALTITUDE_HIGH_MAXIMUM ) {
            fFalloffHigh = ALTITUDE_HIGH_MAXIMUM;
        }

        if( fFalloff == 0.0f ) {
            fFalloffMultiplier = 0.0f;
        }
        else {
            fFalloffMultiplier = ALTITUDE_FALLOFF_MAXIMUM / ( float ) fFalloff;
        }

        // The strip count comes from this call, and each strip's row bounds are then looked up
        // from Scaling by index, so this call comes before the configuration loop.
        int     iThreadStrips   = Scaling.CalculateArrayThreadStripProperties( cDatamapSource.Length );
                TAltitude[]     arrThreads = new TAltitude[ iThreadStrips ];

        // Every worker is fully configured before any of them starts, because each thread reads
        // its fields only once it is running.
        for( i = 0 ; i < iThreadStrips ; ++i ) {
            arrThreads[ i ]                     = new TAltitude();
            arrThreads[ i ].DatamapSource       = cDatamapSource;
            arrThreads[ i ].DatamapOutput       = cDatamapOutput;
            arrThreads[ i ].Low                 = fLow;
            arrThreads[ i ].High                = fHigh;
            arrThreads[ i ].Falloff             = fFalloff;
            arrThreads[ i ].FalloffLow          = fFalloffLow;
            arrThreads[ i ].FalloffHigh         = fFalloffHigh;
            arrThreads[ i ].FalloffMultiplier   = fFalloffMultiplier;
            arrThreads[ i ].StripLineStart      = Scaling.ArrayThreadStripLineStart( i );
            arrThreads[ i ].StripLineEnd        = Scaling.ArrayThreadStripLineEnd( i );
        }
        // Starting all workers before joining any lets the strips run concurrently, and the method
        // returns only after every row has been written.
        for( i = 0 ; i < iThreadStrips ; ++i ) {
            arrThreads[ i ].Thread.Start();
        }
        for( i = 0 ; i < iThreadStrips ; ++i) {
            arrThreads[ i ].Thread.Join();
        }

        return true;
    }

    /// <summary>
    /// Worker for one row strip. Its set-only properties carry the clamped parameters and the
    /// precomputed falloff values, and its thread runs Execute over rows StripLineStart up to but
    /// not including StripLineEnd.
    /// </summary>
    private class TAltitude {
        private Thread      m_oThread;

        private Datamap     m_cDatamapSource;
        private Datamap     m_cDatamapOutput;

        private float       m_fLow;
        private float       m_fHigh;
        private float       m_fFalloff;
        private float       m_fFalloffLow;
        private float       m_fFalloffHigh;
        private float       m_fFalloffMultiplier;

        private int         m_iStripLineStart;
        private int         m_iStripLineEnd;

        // properties
        //      thread access
        public Thread Thread {
            get { return m_oThread; }
        }

        public Datamap DatamapSource {
            set { m_cDatamapSource = value; }
        }
        public Datamap DatamapOutput {
            set { m_cDatamapOutput = value; }
        }
        public float Low {
            set { m_fLow = value; }
        }
        public float High {
            set { m_fHigh = value; }
        }
        public float Falloff {
            set { m_fFalloff = value; }
        }
        public float FalloffLow {
            set { m_fFalloffLow = value; }
        }
        public float FalloffHigh {
            set { m_fFalloffHigh = value; }
        }
        public float FalloffMultiplier {
            set { m_fFalloffMultiplier = value; }
        }
        public int StripLineStart {
            set { m_iStripLineStart = value; }
        }
        public int StripLineEnd {
            set { m_iStripLineEnd = value; }
        }


        public TAltitude() {
            // The thread is created here but not started; the caller starts it after all
            // properties are set.
            m_oThread = new Thread( Execute );
        }


        /// <summary>
        /// Applies the same per-cell rule as the single-threaded loop, limited to this strip's
        /// rows. All workers read the shared source and each writes only its own rows of the shared
        /// output.
        /// </summary>
        public void Execute() {
            int     x, y;
            float   fValue, fNewValue;
            int     iWidth;

            iWidth = m_cDatamapSource.Width;

            for( y = m_iStripLineStart ; y < m_iStripLineEnd ; ++y ) {
                for( x = 0 ; x < iWidth ; ++x ) {
                    fValue = m_cDatamapSource.Array[ y ][ x ];
                    if( ( fValue >= m_fLow ) && ( fValue <= m_fHigh ) ) {
                        m_cDatamapOutput.Array[ y ][ x ] = ALTITUDE_HIGH_MAXIMUM;
                        continue;
                    }
                    if( ( fValue >= m_fFalloffLow ) && ( fValue < m_fLow ) ) {
                        fNewValue = m_fLow - fValue;
                        fNewValue = ( m_fFalloff - fNewValue ) * m_fFalloffMultiplier;
                        m_cDatamapOutput.Array[ y ][ x ] = fNewValue;
                        continue;
                    }
                    if( ( fValue > m_fHigh ) && ( fValue <= m_fFalloffHigh ) ) {
                        fNewValue = fValue - m_fHigh;
                        fNewValue = ( m_fFalloff - fNewValue ) * m_fFalloffMultiplier;
                        m_cDatamapOutput.Array[ y ][ x ] = fNewValue;
                        continue;
                    }
                    m_cDatamapOutput.Array[ y ][ x ] = ALTITUDE_LOW_MINIMUM;
                }
            }
        }
    }
    #endregion
}
