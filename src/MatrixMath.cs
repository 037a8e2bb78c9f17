/*
 * Provides matrix arithmetic for rotations. Rotate fills a 4x4 matrix from an axis and an angle in
 * degrees, and the two MultiplyVectorByMatrix overloads apply a matrix to a vector, one through
 * Matrix4x4f fields and one through a flat 16-element float array. Both overloads use each matrix
 * row as the weights for one result component.
 */
using QUAMERA.HMES.Math3D;
using System;
using Math = System.Math;

namespace QUAMERA.HMES
{
    internal static class MatrixMath
    {
        /// <summary>
        /// Multiplies a vector by a matrix.
        /// </summary>
        public static Vector3f MultiplyVectorByMatrix(Vector3f vVector, Matrix4x4f mxMatrix)
        {
            // Each result component is the dot product of the vector with one row of the
            // upper-left 3x3 block, so any translation stored in the fourth row or column has no
            // effect. For example, after Rotate with axis (0,0,1) and 90, the vector (1,0,0) gives
            // X = M11 ≈ 0, Y = M21 ≈ 1, Z = M31 = 0.
            return new Vector3f
            {
                X = (vVector.X * mxMatrix.M11) + (vVector.Y * mxMatrix.M12) + (vVector.Z * mxMatrix.M13),
                Y = (vVector.X * mxMatrix.M21) + (vVector.Y * mxMatrix.M22) + (vVector.Z * mxMatrix.M23),
                Z = (vVector.X * mxMatrix.M31) + (vVector.Y * mxMatrix.M32) + (vVector.Z * mxMatrix.M33)
            };
        }

        /// <summary>
        /// Multiplies a vector by a matrix.
        /// </summary>
        public static void MultiplyVectorByMatrix(float fVectorX, float fVectorY, float fVectorZ, float fVectorW, float[] faMatrix, ref float fResultX, ref float fResultY, ref float fResultZ, ref float fResultW)
        {
            // The array is read row by row in groups of four, so it needs at least 16 elements; a
            // shorter array throws IndexOutOfRangeException. W = 1 brings indices 3, 7 and 11 into
            // the result, while W = 0 leaves them out.
            fResultX = (fVectorX * faMatrix[0]) + (fVectorY * faMatrix[1]) + (fVectorZ * faMatrix[2]) + (fVectorW * faMatrix[3]);
            fResultY = (fVectorX * faMatrix[4]) + (fVectorY * faMatrix[5]) + (fVectorZ * faMatrix[6]) + (fVectorW * faMatrix[7]);
            fResultZ = (fVectorX * faMatrix[8]) + (fVectorY * faMatrix[9]) + (fVectorZ * faMatrix[10]) + (fVectorW * faMatrix[11]);
            fResultW = (fVectorX * faMatrix[12]) + (fVectorY * faMatrix[13]) + (fVectorZ * faMatrix[14]) + (fVectorW * faMatrix[15]);
        }

        /// <summary>
        /// Rotates a matrix by an angle around an axis.
        /// </summary>
        public static void Rotate(ref Matrix4x4f mxMatrix, Vector3f fAxis, float fAngle)
        {
            // The formula below assumes a unit axis. Normalizing here lets callers pass an axis of
            // any nonzero length.
            fAxis.Normalize();

            // The factor converts degrees to radians for Sin and Cos, so an angle of 90 gives s ≈
            // 1 and c ≈ 0. Cos is not exactly zero in floating point.
            float s = (float)Math.Sin(fAngle * 0.017453292519943295);
            float c = (float)Math.Cos(fAngle * 0.017453292519943295);

            // t = 1 - c scales the axis outer-product terms below. The symmetric pairs reuse t_xy,
            // t_xz and t_yz instead of computing them again.
            float t = 1.0f - c;

            float t_xx = t * fAxis.X * fAxis.X;
            float t_xy = t * fAxis.X * fAxis.Y;
            float t_xz = t * fAxis.X * fAxis.Z;
            float t_yx = t_xy;
            float t_yy = t * fAxis.Y * fAxis.Y;
            float t_yz = t * fAxis.Y * fAxis.Z;
            float t_zx = t_xz;
            float t_zy = t_yz;
            float t_zz = t * fAxis.Z * fAxis.Z;

            float s_x = s * fAxis.X;
            float s_y = s * fAxis.Y;
            float s_z = s * fAxis.Z;

            // Every entry is overwritten, so the earlier contents of mxMatrix are discarded rather
            // than combined with the rotation. With axis (0,0,1) and 90 degrees, s_z = 1 and t_zz
            // = 1, which gives M12 = -1, M21 = 1, M33 = 1, and M11 and M22 ≈ 0.
            mxMatrix.M11 = t_xx + c;
            mxMatrix.M12 = t_xy - s_z;
            mxMatrix.M13 = t_xz + s_y;
            mxMatrix.M14 = 0.0f;
            mxMatrix.M21 = t_yx + s_z;
            mxMatrix.M22 = t_yy + c;
            mxMatrix.M23 = t_yz - s_x;
            mxMatrix.M24 = 0.0f;
            mxMatrix.M31 = t_zx - s_y;
            mxMatrix.M32 = t_zy + s_x;
            mxMatrix.M33 = t_zz + c;
            mxMatrix.M34 = 0.0f;
            mxMatrix.M41 = 0.0f;
            mxMatrix.M42 = 0.0f;
            mxMatrix.M43 = 0.0f;
            mxMatrix.M44 = 1.0f;
        }
    }
}
