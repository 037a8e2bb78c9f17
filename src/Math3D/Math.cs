namespace QUAMERA.HMES.Math3D
{
    /// <summary>
    /// 3D scene math. Files that import this namespace and also use System.Math need an alias
    /// (using Math = System.Math;), as the camera files have.
    /// </summary>
    internal static class Math
    {
        /// <summary>Degrees to radians: PI / 180.</summary>
        public const double DV_DEG_TO_RAD = System.Math.PI / 180.0;

        /// <summary>
        /// The distance at which a scene iWidth wide just fills a perspective view with a field of
        /// view of iFieldOfViewDegrees: (width / 2) / tan(fov / 2). A 90 degree view fits 384
        /// units at 192.
        /// </summary>
        public static float GetPerspectiveExtent(int iWidth, int iFieldOfViewDegrees)
        {
            double dHalfAngle = iFieldOfViewDegrees * System.Math.PI / 360.0;
            double dTangent = System.Math.Tan(dHalfAngle);
            if (dTangent <= 0.0) return iWidth;
            return (float)(iWidth * 0.5 / dTangent);
        }

        /// <summary>
        /// The height (Y) at the point vPosition (X, Z) on the triangle p1 p2 p3, by barycentric
        /// interpolation of the corners' heights. A degenerate triangle gives the first corner's
        /// height.
        /// </summary>
        public static float Barycentric(Vector3f p1, Vector3f p2, Vector3f p3, Vector2f vPosition)
        {
            float fDeterminant = (p2.Z - p3.Z) * (p1.X - p3.X) + (p3.X - p2.X) * (p1.Z - p3.Z);
            if (fDeterminant == 0.0f) return p1.Y;
            float l1 = ((p2.Z - p3.Z) * (vPosition.X - p3.X) + (p3.X - p2.X) * (vPosition.Y - p3.Z)) / fDeterminant;
            float l2 = ((p3.Z - p1.Z) * (vPosition.X - p3.X) + (p1.X - p3.X) * (vPosition.Y - p3.Z)) / fDeterminant;
            float l3 = 1.0f - l1 - l2;
            return l1 * p1.Y + l2 * p2.Y + l3 * p3.Y;
        }
    }
}
