/*
 * Moves one wind-driven particle over a height grid, read as Array[row][column], by at most one
 * cell length per call. Position, speed, age and sediment stay in fields between calls, so callers
 * repeat MoveWindParticle until it returns false. Height snaps to the terrain on the first step
 * and is never left below it afterwards. Carried sediment shortens each step and, above ground,
 * bends the speed downward.
 */
using System;
using QUAMERA.HMES.Math3D;
using Math = System.Math;

namespace QUAMERA.HMES.Erosion
{
    class ErosionWind
    {
        private Int32 m_iMaxAge = 512;
        private float m_fBoundaryLayer = 2.0f;
        private float m_fSuspension = 0.05f;
        private float m_fGravity = 0.1f;

        private Int32 m_iAge;
        private Vector3f m_Position;
        private Vector3f m_Speed;
        private Vector3f m_PSpeed;
        private float m_fSediment;

        private Random m_cRandom = new Random();

        public ErosionWind()
        {

        }

        /// <summary>
        /// Returns false once the position leaves the map or the age limit is passed. With
        /// m_iMaxAge at 512, 513 moves return true.
        /// </summary>
        private bool MoveWindParticle(Datamap cDatamap)
        {
            Vector3f cNPosT = default(Vector3f);
            cNPosT.X = (float)Math.Round(m_Position.X);
            cNPosT.Y = (float)Math.Round(m_Position.Y);
            if (m_Position.X < 0.0) return false;
            if (m_Position.X >= cDatamap.Width) return false;
            if (m_Position.Y < 0.0) return false;
            if (m_Position.Y >= cDatamap.Length) return false;
            if (m_iAge == 0)
            {
                m_Position.Z = cDatamap.Array[(int)m_Position.Y][(int)m_Position.X];
            }
            else
            {
                if (m_Position.Z < cDatamap.Array[(int)m_Position.Y][(int)m_Position.X])
                {
                    m_Position.Z = cDatamap.Array[(int)m_Position.Y][(int)m_Position.X];
                }
            }
            m_iAge++;
            if (m_iAge > m_iMaxAge + 1) return false;
            float fDif = (float)Math.Exp(-(m_Position.Z - cDatamap.Array[(int)m_Position.Y][(int)m_Position.X]) / m_fBoundaryLayer);
            m_PSpeed.Normalize();
            if (m_Position.Z > cDatamap.Array[(int)m_Position.Y][(int)m_Position.X])
            {
                m_Speed.Z -= m_fGravity * m_fSediment;
            }
            m_Speed.Normalize();
            // The unit speed scaled here sets the step length; for example, sediment 0.5 gives 1 -
            // 0.15 = 0.85 cells.
            m_Speed *= (1.0f - 0.3f * m_fSediment);
            m_Position += m_Speed;
            m_Speed.Normalize();
            return true;
        }
    }
}
