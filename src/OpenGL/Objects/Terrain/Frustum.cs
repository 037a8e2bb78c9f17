namespace QUAMERA.HMES.OpenGL.Objects.Terrain;

/// <summary>Tests bounds against the view frustum of the current projection and modelview matrices.</summary>
internal static class Frustum
{
    private static readonly float[] m_faProjection = new float[16];
    private static readonly float[] m_faModelview  = new float[16];
    private static readonly float[] m_faClip       = new float[16];

    /// <summary>Whether a sphere lies at least partly inside the view frustum.</summary>
    public static bool SphereInFrustum(float fX, float fY, float fZ, float fRadius)
    {
        API.OpenGL32_glGetFloatv(API.GL_PROJECTION_MATRIX, m_faProjection);
        API.OpenGL32_glGetFloatv(API.GL_MODELVIEW_MATRIX, m_faModelview);

        // Clip = Projection * Modelview (column-major).
        for (int c = 0; c < 4; c++)
        {
            for (int r = 0; r < 4; r++)
            {
                m_faClip[c * 4 + r] = m_faProjection[r]      * m_faModelview[c * 4]
                                    + m_faProjection[4 + r]  * m_faModelview[c * 4 + 1]
                                    + m_faProjection[8 + r]  * m_faModelview[c * 4 + 2]
                                    + m_faProjection[12 + r] * m_faModelview[c * 4 + 3];
            }
        }

        // The six planes are row 3 plus or minus rows 0, 1 and 2; a sphere wholly behind any one is outside.
        for (int nRow = 0; nRow < 3; nRow++)
        {
            for (int nSign = -1; nSign <= 1; nSign += 2)
            {
                float fA = m_faClip[3]  + nSign * m_faClip[nRow];
                float fB = m_faClip[7]  + nSign * m_faClip[4 + nRow];
                float fC = m_faClip[11] + nSign * m_faClip[8 + nRow];
                float fD = m_faClip[15] + nSign * m_faClip[12 + nRow];
                float fLength = (float)System.Math.Sqrt(fA * fA + fB * fB + fC * fC);
                if (fLength == 0.0f) { continue; }

                if ((fA * fX + fB * fY + fC * fZ + fD) / fLength <= -fRadius)
                {
                    return false;
                }
            }
        }

        return true;
    }
}
