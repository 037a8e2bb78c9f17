/*
 * Shared math for the curvature extractors. GetHeight reads a cell with edge clamping and scales
 * it by the static terrain height. GetDerivatives builds slope and second-derivative estimates
 * from the 3x3 neighbourhood using the static cell length, and the two curvature functions combine
 * those estimates. CellLength and TerrainHeight are process-wide static state, so callers set them
 * before computing, and every caller sees the last values written.
 */
using System;

namespace QUAMERA.HMES.Extractor;

internal static class Common {
    #region constants

    public const float CELLLENGTH_MINIMUM       = 1.0f;
    public const float CELLLENGTH_MAXIMUM       = 200.0f;
    public const float CELLLENGTH_DEFAULT       = 10.0f;

    public const float TERRAINHEIGHT_MINIMUM    = 1.0f;
    public const float TERRAINHEIGHT_MAXIMUM    = 200.0f;
    public const float TERRAINHEIGHT_DEFAULT    = 10.0f;

    #endregion
    #region globals
    /// <summary>
    /// The default of 10 applies until a caller assigns the properties; the curvature extractors
    /// overwrite both values on every run.
    /// </summary>
    private static float    m_fCellLength       = Common.CELLLENGTH_DEFAULT;
    private static float    m_fTerrainHeight    = Common.TERRAINHEIGHT_DEFAULT;

    #endregion
    #region properties
    public static float CellLength {
        get { return m_fCellLength; }
        set { m_fCellLength = value; }
    }

    public static float TerrainHeight {
        get { return m_fTerrainHeight; }
        set { m_fTerrainHeight = value; }
    }


    #endregion
    /// <summary>
    /// Samples form a 3x3 grid with rows y+1, y and y-1 and columns x-1, x and x+1. Example: with
    /// cell length 10 and scaled heights rising by 10 per column, columns x+1 and x-1 differ by 20
    /// in each of the three rows, so u1 = 60 / 60 = 1 and ux is -1. All five outputs are the
    /// negated estimates.
    /// </summary>
    public static void GetDerivatives(
        Datamap cDatamap,
        int     iX, int     iY,
        out float ux, out float uy, out float vx, out float vy, out float vz
    ) {
        float   fCell2XY = m_fCellLength;
        float   fCell2X2Y2 = fCell2XY * fCell2XY;
        float   fSample1 = GetHeight( cDatamap, iX - 1, iY + 1 );
        float   fSample2 = GetHeight( cDatamap, iX, iY + 1 );
        float   fSample3 = GetHeight( cDatamap, iX + 1, iY + 1 );
        float   fSample4 = GetHeight( cDatamap, iX - 1, iY );
        float   fSample5 = GetHeight( cDatamap, iX, iY );
        float   fSample6 = GetHeight( cDatamap, iX + 1, iY );
        float   fSample7 = GetHeight( cDatamap, iX - 1, iY - 1 );
        float   fSample8 = GetHeight( cDatamap, iX, iY - 1 );
        float   fSample9 = GetHeight( cDatamap, iX + 1, iY - 1 );
        float   u1 = ( fSample3 + fSample6 + fSample9 - fSample1 - fSample4 - fSample7 ) / ( 6 * fCell2XY );
        float   u2 = ( fSample1 + fSample2 + fSample3 - fSample7 - fSample8 - fSample9 ) / ( 6 * fCell2XY );
        float   v1 = ( fSample1 + fSample3 + fSample4 + fSample6 + fSample7 + fSample9 - 2 * ( fSample2 + fSample5 + fSample8 ) ) / ( 3 * fCell2X2Y2 );
        float   v2 = ( fSample1 + fSample2 + fSample3 + fSample7 + fSample8 + fSample9 - 2 * ( fSample4 + fSample5 + fSample6 ) ) / ( 3 * fCell2X2Y2 );
        float   v3 = ( fSample3 + fSample7 - fSample1 - fSample9 ) / ( 4 * fCell2X2Y2 );
        
        ux = -u1;
        uy = -u2;
        vx = -v1;
        vy = -v2;
        vz = -v3;
    }

    /// <summary>
    /// Out-of-range coordinates are clamped to the nearest edge, so x = -1 reads column 0 and x =
    /// Width reads column Width - 1.
    /// </summary>
    public static float GetHeight(
        Datamap cDatamap,
        int     iX,
        int     iY
    ) {
        if( iX < 0 ) {
            iX = 0;
        }
        if( iX >= cDatamap.Width ) {
            iX = cDatamap.Width - 1;
        }
        if( iY < 0 ) {
            iY = 0;
        }
        if( iY >= cDatamap.Length ) {
            iY = cDatamap.Length - 1;
        }
        return cDatamap.Array[ iY ][ iX ] * m_fTerrainHeight;
    }

    /// <summary>
    /// Computes (vx*vy - vz^2) / (1 + ux^2 + uy^2)^2, with the division done through
    /// Mathx.DivideSafe.
    /// </summary>
    public static float GaussianCurvature(
        float ux, float uy,
        float vx, float vy, float vz
    ) {
        float   fUX2 = ux * ux;
        float   fUY2 = uy * uy;
        float   ku2 = fUX2 + fUY2;
        float   kv = ( vx * vy ) - ( vz * vz);
        float   ku2Plus1Squared = ( float ) Math.Pow( ku2 + 1, 2 );
        return Mathx.DivideSafe( kv, ku2Plus1Squared );
    }

    /// <summary>
    /// Computes ((1 + uy^2)*vx - 2*vz*ux*uy + (1 + ux^2)*vy) / (2 * (1 + ux^2 + uy^2)^1.5), with
    /// the division again done through Mathx.DivideSafe.
    /// </summary>
    public static float MeanCurvature(
        float ux, float uy,
        float vx, float vy, float vz
    ) {
        float   fUX2         = ux * ux;
        float   fUY2         = uy * uy;
        float   fKU2         = fUX2 + fUY2;
        float   fKU2PlusOne  = fKU2 + 1;
        float   fUYSquared   = 1 + fUY2;
        float   fUXSquared   = 1 + fUX2;
        float   fX1          = fUYSquared * vx;
        float   fX2          = 2 * vz * ux * uy;
        float   fX3          = fUXSquared * vy;
        float   fValueX      = fX1 - fX2 + fX3;
        float   fValueY      = ( float ) ( 2 * Math.Pow( fKU2PlusOne, 1.5 ) );
        return Mathx.DivideSafe( fValueX, fValueY );
    }
}
