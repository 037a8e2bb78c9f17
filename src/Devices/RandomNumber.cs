using System;

namespace QUAMERA.HMES.Devices
{
    /// <summary>
    /// Random values for the Random buttons of the device dialogs. Every instance draws from its
    /// own generator; the seeds come from one shared generator, so instances created in the same
    /// moment still give different values.
    /// </summary>
    internal class RandomNumber
    {
        private static readonly Random m_cSeedSource = new Random();

        private readonly Random m_cRandom;

        public RandomNumber()
        {
            int iSeed;
            lock (m_cSeedSource)
            {
                iSeed = m_cSeedSource.Next();
            }
            m_cRandom = new Random(iSeed);
        }

        /// <summary>
        /// A whole number from iMinimum to iMaximum, both included. The bounds may be given in
        /// either order.
        /// </summary>
        public int GetNumber(int iMinimum, int iMaximum)
        {
            if (iMinimum > iMaximum)
            {
                int iTemp = iMinimum;
                iMinimum = iMaximum;
                iMaximum = iTemp;
            }
            long lRange = (long)iMaximum - iMinimum + 1;
            long lOffset = (long)(m_cRandom.NextDouble() * lRange);
            if (lOffset >= lRange) lOffset = lRange - 1;
            return (int)(iMinimum + lOffset);
        }

        /// <summary>
        /// A number from dMinimum up to dMaximum.
        /// </summary>
        public double GetNumber(double dMinimum, double dMaximum)
        {
            return dMinimum + m_cRandom.NextDouble() * (dMaximum - dMinimum);
        }

        public bool GetBoolean()
        {
            return m_cRandom.Next(2) == 1;
        }
    }
}
