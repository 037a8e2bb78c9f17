using System;

using QUAMERA.HMES.Math3D;

namespace QUAMERA.HMES
{
    /// <summary>
    /// 3D vector helpers on loose float components and on Math3D.Vector3f.
    /// </summary>
    internal static class VectorMath
    {
        /// <summary>
        /// The unit normal of the triangle v1 v2 v3: (v2 - v1) x (v3 - v1), normalized. Seen from
        /// the side where the corners run counter-clockwise, the normal points at the viewer.
        /// </summary>
        public static void VectorNormal(float fX1, float fY1, float fZ1, float fX2, float fY2, float fZ2, float fX3, float fY3, float fZ3, ref float fNormalX, ref float fNormalY, ref float fNormalZ)
        {
            CrossProduct(fX2 - fX1, fY2 - fY1, fZ2 - fZ1, fX3 - fX1, fY3 - fY1, fZ3 - fZ1, ref fNormalX, ref fNormalY, ref fNormalZ);
            Normalize(ref fNormalX, ref fNormalY, ref fNormalZ);
        }

        public static void CrossProduct(float fX1, float fY1, float fZ1, float fX2, float fY2, float fZ2, ref float fX, ref float fY, ref float fZ)
        {
            fX = fY1 * fZ2 - fZ1 * fY2;
            fY = fZ1 * fX2 - fX1 * fZ2;
            fZ = fX1 * fY2 - fY1 * fX2;
        }

        public static Vector3f CrossProduct(Vector3f v1, Vector3f v2)
        {
            return new Vector3f(v1.Y * v2.Z - v1.Z * v2.Y, v1.Z * v2.X - v1.X * v2.Z, v1.X * v2.Y - v1.Y * v2.X);
        }

        public static float DotProduct(float fX1, float fY1, float fZ1, float fX2, float fY2, float fZ2)
        {
            return fX1 * fX2 + fY1 * fY2 + fZ1 * fZ2;
        }

        public static float DotProduct(Vector3f v1, Vector3f v2)
        {
            return v1.X * v2.X + v1.Y * v2.Y + v1.Z * v2.Z;
        }

        public static float Length(float fX, float fY, float fZ)
        {
            return (float)System.Math.Sqrt(fX * fX + fY * fY + fZ * fZ);
        }

        /// <summary>
        /// Scales the vector to length 1; a zero vector is left as it is.
        /// </summary>
        public static void Normalize(ref float fX, ref float fY, ref float fZ)
        {
            float fLength = Length(fX, fY, fZ);
            if (fLength == 0.0f) return;
            fX /= fLength;
            fY /= fLength;
            fZ /= fLength;
        }

        /// <summary>
        /// Normalizes the first three elements (x, y, z) of the array; a fourth element, such as
        /// the w of a light position, is left as it is.
        /// </summary>
        public static void Normalize(ref float[] faVector)
        {
            if (faVector == null || faVector.Length < 3) return;
            Normalize(ref faVector[0], ref faVector[1], ref faVector[2]);
        }
    }
}
