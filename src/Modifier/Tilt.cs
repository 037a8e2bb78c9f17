/*
 * Tilts a height map by adding a gradient to it. Execute clamps both parameters and fills a
 * scratch map through the Linear gradient generator. It then shifts that map down by half of
 * fTiltAngle and adds it to the caller's map. The Add result is kept as IsClipping, and
 * CalculateProperties runs afterward.
 */
using System.ComponentModel;

using QUAMERA.HMES;
using QUAMERA.HMES.Generator.Gradient;

namespace QUAMERA.HMES.Modifier
{
    internal class Tilt
    {
        public const float TILT_DEGREES_MINIMUM = 0.0f;
        public const float TILT_DEGREES_MAXIMUM = 360.0f;
        public const float TILT_DEGREES_DEFAULT = 0.0f;

        public const float TILT_ANGLE_MINIMUM = 0.0f;
        public const float TILT_ANGLE_MAXIMUM = 100.0f;
        public const float TILT_ANGLE_DEFAULT = 0.0f;

        private bool m_nIsClipping = false;
        /// <summary>
        /// Reflects only the last run that reached the Add; an early return leaves the previous
        /// value in place.
        /// </summary>
        public bool IsClipping
        {
            get { return m_nIsClipping; }
        }


        Linear m_cLinear = new Linear();


        public bool Execute(Datamap cDatamap, float fTiltDegrees, float fTiltAngle, BackgroundWorker cBackgroundWorker)
        {
            float fOffset;
            int iWidth;
            int iLength;
            Datamap cDestDatamap;


            if (Datamap.IsNullOrEmpty(cDatamap) == true)
            {
                return false;
            }


            if (fTiltDegrees < TILT_DEGREES_MINIMUM)
            {
                fTiltDegrees = TILT_DEGREES_MINIMUM;
            }


            if (fTiltDegrees > TILT_DEGREES_MAXIMUM)
            {
                fTiltDegrees = TILT_DEGREES_MAXIMUM;
            }


            if (fTiltAngle < TILT_ANGLE_MINIMUM)
            {
                fTiltAngle = TILT_ANGLE_MINIMUM;
            }


            if (fTiltAngle > TILT_ANGLE_MAXIMUM)
            {
                fTiltAngle = TILT_ANGLE_MAXIMUM;
            }


            // A zero fTiltAngle returns true without touching the map or IsClipping.
            if (fTiltAngle == 0.0f)
            {
                return true;
            }

            
            iWidth = cDatamap.Width;
            iLength = cDatamap.Length;

            cDestDatamap = new Datamap();
            if (cDestDatamap.Allocate(iWidth, iLength) == false)
            {
                ErrorManager.SetError(Properties.Resources.z_Error_AllocateMemoryBufferError);
                return false;
            }

            m_cLinear.Execute(cDestDatamap, 0, 0, iWidth, iLength, fTiltDegrees, 0.0f, fTiltAngle, false, 0.0f);

            // Subtracting half centers the added gradient around zero if it spans 0 to fTiltAngle;
            // for example, fTiltAngle 40 shifts it by 20, so one side of the map rises and the
            // other falls.
            fOffset = fTiltAngle * 0.5f;
            cDestDatamap.SubtractNoClamp(fOffset);

            m_nIsClipping = cDatamap.Add(cDestDatamap);
            
            cDatamap.CalculateProperties();

            cDestDatamap.Release();
            cDestDatamap = null;

            return true;
        }
    }
}
