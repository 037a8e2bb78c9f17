/*
 * Computes a per-cell minimum-curvature map. For each cell it takes the mean curvature H and the
 * Gaussian curvature K from Common and writes H - sqrt(H^2 - K), clamped to 0..100. Execute
 * screens the inputs and picks a single-threaded or a row-strip-threaded path by map size. Both
 * paths clamp the cell length and terrain height and store them in Common's static properties
 * before any cell is processed, because GetDerivatives and GetHeight read those statics. The
 * threaded path then starts one worker per strip and joins them all before returning.
 */
using System;
using System.Threading;

namespace QUAMERA.HMES.Extractor;

internal class CurveMin {

    /// <summary>
    /// Returns false for an unusable source or an empty output; the dimension check and the
    /// clamping happen in the chosen path.
    /// </summary>
    public bool Execute( // returns false on error
        Datamap cDatamapSource,
        Datamap cDatamapOutput,
        float   fCellLength,
        float   fTerrainHeight
    ) {
        if( Datamap.IsNullOrEmptyOrZeroAltitudeRange( cDatamapSource ) ) {
            return false;
        }
        if( Datamap.IsNullOrEmpty( cDatamapOutput ) ) {
            return false;
        }
        // Map size alone decides the path; both paths apply the same per-cell rule.
        if( Scaling.DoUseThreadMethod( cDatamapSource.Width, cDatamapSource.Length ) == false ) {
            return Execute_S( cDatamapSource, cDatamapOutput, fCellLength, fTerrainHeight );
        }
        else {
            return Execute_T( cDatamapSource, cDatamapOutput, fCellLength, fTerrainHeight );
        }
    }
    #region Execute single-threaded method
    private bool Execute_S( // returns false on error
        Datamap cDatamapSource,
        Datamap cDatamapOutput,
        float   fCellLength,
        float   fTerrainHeight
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
        // Cell length and terrain height are clamped to 1..200, so 0.5 becomes 1 and 250 becomes
        // 200. The values must reach Common before the loop, because the derivative code reads
        // them from there and not from these parameters.
        fCellLength     = Numberx.Clamp( fCellLength,       Common.CELLLENGTH_MINIMUM,      Common.CELLLENGTH_MAXIMUM );
        fTerrainHeight  = Numberx.Clamp( fTerrainHeight,    Common.TERRAINHEIGHT_MINIMUM,   Common.TERRAINHEIGHT_MAXIMUM );
        Common.CellLength       = fCellLength;
        Common.TerrainHeight    = fTerrainHeight;

        int     x, y;
        float   fSlope  = 0;
        float   fUX     = 0;
        float   fUY     = 0;
        float   fVX     = 0;
        float   fVY     = 0;
        float   fVZ     = 0;
        int     iWidth  = cDatamapSource.Width;
        int     iLength = cDatamapSource.Length;

        for( y = 0 ; y < iLength ; ++y ) {
            for( x = 0 ; x < iWidth ; ++x ) {
                Common.GetDerivatives( cDatamapSource, x, y, out fUX, out fUY, out fVX, out fVY, out fVZ );
                float Mean  = Common.MeanCurvature(      fUX, fUY, fVX, fVY, fVZ );
                float Gauss = Common.GaussianCurvature(  fUX, fUY, fVX, fVY, fVZ );
                // Smaller principal curvature: with H = 3 and K = 5 this is 3 - sqrt(9 - 5) = 1.
                // The result is then clamped, so a negative value writes 0 and anything over 100
                // writes 100.
                fSlope = Mean - Mathx.SqrtSafe( ( Mean * Mean ) - Gauss );
                if( fSlope < 0.0f ) {
                    fSlope = 0.0f;
                }
                if( fSlope > 100.0f ) {
                    fSlope = 100.0f;
                }
                cDatamapOutput.Array[ y ][ x ] = fSlope;
            }
        }

        return true;
    }
    #endregion
    #region Execute multi-threaded method
    /// <summary>
    /// Performs the same validation and Common setup as the single-threaded path. The workers take
    /// no curvature parameters because they read the statics.
    /// </summary>
    private bool Execute_T( // returns false on error
        Datamap cDatamapSource,
        Datamap cDatamapOutput,
        float   fCellLength,
        float   fTerrainHeight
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
        fCellLength     = Numberx.Clamp( fCellLength,       Common.CELLLENGTH_MINIMUM,      Common.CELLLENGTH_MAXIMUM );
        fTerrainHeight  = Numberx.Clamp( fTerrainHeight,    Common.TERRAINHEIGHT_MINIMUM,   Common.TERRAINHEIGHT_MAXIMUM );
        Common.CellLength       = fCellLength;
        Common.TerrainHeight    = fTerrainHeight;

        int i;

        // The strip count comes from this call and the per-index bounds come from Scaling
        // afterwards, so this call runs before the configuration loop.
        int     iThreadStrips   = Scaling.CalculateArrayThreadStripProperties( cDatamapSource.Length );
                TCurveMin[]     arrThreads = new TCurveMin[ iThreadStrips ];

        for( i = 0 ; i < iThreadStrips ; ++i ) {
            arrThreads[ i ]                     = new TCurveMin();
            arrThreads[ i ].DatamapSource       = cDatamapSource;
            arrThreads[ i ].DatamapOutput       = cDatamapOutput;
            arrThreads[ i ].StripLineStart      = Scaling.ArrayThreadStripLineStart( i );
            arrThreads[ i ].StripLineEnd        = Scaling.ArrayThreadStripLineEnd( i );
        }
        // Starting every worker before joining any lets the strips run concurrently, and the
        // output is complete when the method returns.
        for( i = 0 ; i < iThreadStrips ; ++i ) {
            arrThreads[ i ].Thread.Start();
        }
        for( i = 0 ; i < iThreadStrips ; ++i) {
            arrThreads[ i ].Thread.Join();
        }

        return true;
    }

    /// <summary>
    /// Worker for one row strip. Its set-only properties must be assigned before its thread starts,
    /// and its Execute covers rows StripLineStart up to but not including StripLineEnd.
    /// </summary>
    private class TCurveMin {
        private Thread      m_oThread;

        private Datamap     m_cDatamapSource;
        private Datamap     m_cDatamapOutput;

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
        public int StripLineStart {
            set { m_iStripLineStart = value; }
        }
        public int StripLineEnd {
            set { m_iStripLineEnd = value; }
        }


        public TCurveMin() {
            m_oThread = new Thread( Execute );
        }


        /// <summary>
        /// Applies the same per-cell rule as the single-threaded loop, limited to this strip's
        /// rows. Neighbour reads may cross into other strips of the shared source, which no worker
        /// writes.
        /// </summary>
        public void Execute() {
            int     x, y;
            float   fSlope  = 0;
            float   fUX     = 0;
            float   fUY     = 0;
            float   fVX     = 0;
            float   fVY     = 0;
            float   fVZ     = 0;
            int     iWidth  = m_cDatamapSource.Width;

            for( y = m_iStripLineStart ; y < m_iStripLineEnd ; ++y ) {
                for( x = 0 ; x < iWidth ; ++x ) {
                    Common.GetDerivatives( m_cDatamapSource, x, y, out fUX, out fUY, out fVX, out fVY, out fVZ );
                    float Mean  = Common.MeanCurvature(      fUX, fUY, fVX, fVY, fVZ );
                    float Gauss = Common.GaussianCurvature(  fUX, fUY, fVX, fVY, fVZ );
                    fSlope = Mean - Mathx.SqrtSafe( ( Mean * Mean ) - Gauss );
                    if( fSlope < 0.0f ) {
                        fSlope = 0.0f;
                    }
                    if( fSlope > 100.0f ) {
                        fSlope = 100.0f;
                    }
                    m_cDatamapOutput.Array[ y ][ x ] = fSlope;
                }
            }
        }
    }
    #endregion
}
