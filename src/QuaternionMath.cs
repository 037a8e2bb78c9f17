/*
 * Provides quaternion helpers in two forms: one works on System.Numerics.Quaternion fields by
 * reference, and the other works on four separate double components. Conjugate, Copy, Multiply and
 * Normalize each change or fill their target in place and return nothing. The double forms let
 * callers keep the components in their own variables. No state is shared between calls.
 */
using System.Numerics;
using System;

namespace QUAMERA.HMES
{
    internal static class QuaternionMath
    {
        /// <summary>
        /// Calculates the conjugate of a quaternion.
        /// </summary>
        public static void Conjugate(ref Quaternion qQuat)
        {
            // Only the vector part is negated and W is kept, so (1,2,3,4) becomes (-1,-2,-3,4).
            // For a unit quaternion, this gives the inverse rotation.
            qQuat.X = -qQuat.X;
            qQuat.Y = -qQuat.Y;
            qQuat.Z = -qQuat.Z;
        }

        /// <summary>
        /// Calculates the conjugate of a quaternion.
        /// </summary>
        public static void Conjugate(ref double dQuatX, ref double dQuatY, ref double dQuatZ, ref double dQuatW)
        {
            // dQuatW is passed by reference but never written, so W comes back unchanged, as in
            // the Quaternion overload.
            dQuatX = -dQuatX;
            dQuatY = -dQuatY;
            dQuatZ = -dQuatZ;
        }

        /// <summary>
        /// Copies the source quaternion to the target.
        /// </summary>
        public static void Copy(ref Quaternion qSourceQuat, ref Quaternion qTargetQuat)
        {
            // The fields are copied one by one into the caller's variable, so the target ends up
            // equal to the source and the source is left unchanged.
            qTargetQuat.X = qSourceQuat.X;
            qTargetQuat.Y = qSourceQuat.Y;
            qTargetQuat.Z = qSourceQuat.Z;
            qTargetQuat.W = qSourceQuat.W;
        }

        /// <summary>
        /// Copies the source quaternion to the target.
        /// </summary>
        public static void Copy(ref double dSourceQuatX, ref double dSourceQuatY, ref double dSourceQuatZ, ref double dSourceQuatW, ref double dTargetQuatX, ref double dTargetQuatY, ref double dTargetQuatZ, ref double dTargetQuatW)
        {
            dTargetQuatX = dSourceQuatX;
            dTargetQuatY = dSourceQuatY;
            dTargetQuatZ = dSourceQuatZ;
            dTargetQuatW = dSourceQuatW;
        }

        /// <summary>
        /// Multiplies two quaternions together.
        /// </summary>
        public static void Multiply(ref Quaternion qSourceQuatA, ref Quaternion qSourceQuatB, ref Quaternion qTargetQuat)
        {
            // Computes the product A·B in that order; swapping A and B flips the sign of the
            // cross-product terms. Example: A = (1,0,0,0) and B = (0,1,0,0) give (0,0,1,0). The
            // target must not be the same variable as A or B, because X is written before the
            // lines for Y, Z and W read the sources.
            qTargetQuat.X = qSourceQuatA.W * qSourceQuatB.X + qSourceQuatA.X * qSourceQuatB.W + qSourceQuatA.Y * qSourceQuatB.Z - qSourceQuatA.Z * qSourceQuatB.Y;
            qTargetQuat.Y = qSourceQuatA.W * qSourceQuatB.Y - qSourceQuatA.X * qSourceQuatB.Z + qSourceQuatA.Y * qSourceQuatB.W + qSourceQuatA.Z * qSourceQuatB.X;
            qTargetQuat.Z = qSourceQuatA.W * qSourceQuatB.Z + qSourceQuatA.X * qSourceQuatB.Y - qSourceQuatA.Y * qSourceQuatB.X + qSourceQuatA.Z * qSourceQuatB.W;
            qTargetQuat.W = qSourceQuatA.W * qSourceQuatB.W - qSourceQuatA.X * qSourceQuatB.X - qSourceQuatA.Y * qSourceQuatB.Y - qSourceQuatA.Z * qSourceQuatB.Z;
        }

        /// <summary>
        /// Multiplies two quaternions together.
        /// </summary>
        public static void Multiply(double dQuatAx, double dQuatAy, double dQuatAz, double dQuatAw, double dQuatBx, double dQuatBy, double dQuatBz, double dQuatBw, ref double dQuatCx, ref double dQuatCy, ref double dQuatCz, ref double dQuatCw)
        {
            // The inputs here are passed by value, so the results may be written back into the
            // same variables that held A or B without disturbing the calculation. The formula
            // matches the Quaternion overload.
            dQuatCx = dQuatAw * dQuatBx + dQuatAx * dQuatBw + dQuatAy * dQuatBz - dQuatAz * dQuatBy;
            dQuatCy = dQuatAw * dQuatBy - dQuatAx * dQuatBz + dQuatAy * dQuatBw + dQuatAz * dQuatBx;
            dQuatCz = dQuatAw * dQuatBz + dQuatAx * dQuatBy - dQuatAy * dQuatBx + dQuatAz * dQuatBw;
            dQuatCw = dQuatAw * dQuatBw - dQuatAx * dQuatBx - dQuatAy * dQuatBy - dQuatAz * dQuatBz;
        }

        /// <summary>
        /// Normalizes a quaternion.
        /// </summary>
        public static void Normalize(ref Quaternion qQuat)
        {
            // The float sum is widened to double for Math.Sqrt and then cast back. Example:
            // (0,0,3,4) has magnitude 5 and becomes (0,0,0.6,0.8). A zero quaternion gives
            // magnitude 0, and every component becomes NaN.
            float dMagnitude = (float)Math.Sqrt(qQuat.X * qQuat.X + qQuat.Y * qQuat.Y + qQuat.Z * qQuat.Z + qQuat.W * qQuat.W);

            qQuat.X /= dMagnitude;
            qQuat.Y /= dMagnitude;
            qQuat.Z /= dMagnitude;
            qQuat.W /= dMagnitude;
        }

        /// <summary>
        /// Normalizes a quaternion.
        /// </summary>
        public static void Normalize(ref double dQuatX, ref double dQuatY, ref double dQuatZ, ref double dQuatW)
        {
            // This works like the float overload but in double precision. An all-zero input also
            // yields NaN in every component.
            double dMagnitude = Math.Sqrt(dQuatX * dQuatX + dQuatY * dQuatY + dQuatZ * dQuatZ + dQuatW * dQuatW);

            dQuatX = dQuatX / dMagnitude;
            dQuatY = dQuatY / dMagnitude;
            dQuatZ = dQuatZ / dMagnitude;
            dQuatW = dQuatW / dMagnitude;
        }
    }
}
