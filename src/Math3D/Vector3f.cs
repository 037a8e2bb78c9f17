/*
 * A mutable 3D vector whose public fields can be written directly. Set, the Unit methods and
 * Normalize change it in place, while the operators return new vectors. Being a struct, it is
 * copied on assignment or return, so changing a copy leaves the original as it was.
 */
using System;

namespace QUAMERA.HMES.Math3D
{
    /// <summary>
    /// A 3D vector of floats (a position or a direction).
    /// </summary>
    internal struct Vector3f
    {
        public float X;
        public float Y;
        public float Z;

        public Vector3f(float fX, float fY, float fZ)
        {
            X = fX;
            Y = fY;
            Z = fZ;
        }

        /// <summary>
        /// All three components set to one value.
        /// </summary>
        public Vector3f(float fValue)
        {
            X = fValue;
            Y = fValue;
            Z = fValue;
        }

        public void Set(float fX, float fY, float fZ)
        {
            X = fX;
            Y = fY;
            Z = fZ;
        }

        public void UnitX()
        {
            Set(1.0f, 0.0f, 0.0f);
        }

        public void UnitY()
        {
            Set(0.0f, 1.0f, 0.0f);
        }

        public void UnitZ()
        {
            Set(0.0f, 0.0f, 1.0f);
        }

        /// <summary>
        /// The components are squared in float and the root is taken in double, so (3, 4, 0) gives
        /// 5.
        /// </summary>
        public float Length()
        {
            return (float)System.Math.Sqrt(X * X + Y * Y + Z * Z);
        }

        /// <summary>
        /// Scales the vector to length 1; a zero vector is left as it is.
        /// </summary>
        public void Normalize()
        {
            float fLength = Length();
            // Only an exact zero length is skipped, so (0, 3, 4) becomes (0, 0.6, 0.8).
            if (fLength == 0.0f) return;
            X /= fLength;
            Y /= fLength;
            Z /= fLength;
        }

        public static Vector3f operator +(Vector3f a, Vector3f b)
        {
            return new Vector3f(a.X + b.X, a.Y + b.Y, a.Z + b.Z);
        }

        public static Vector3f operator -(Vector3f a, Vector3f b)
        {
            return new Vector3f(a.X - b.X, a.Y - b.Y, a.Z - b.Z);
        }

        public static Vector3f operator -(Vector3f a)
        {
            return new Vector3f(-a.X, -a.Y, -a.Z);
        }

        public static Vector3f operator *(Vector3f a, float f)
        {
            return new Vector3f(a.X * f, a.Y * f, a.Z * f);
        }

        public static Vector3f operator *(float f, Vector3f a)
        {
            return new Vector3f(a.X * f, a.Y * f, a.Z * f);
        }

        /// <summary>
        /// A divisor of 0 follows float rules and gives infinities or NaN.
        /// </summary>
        public static Vector3f operator /(Vector3f a, float f)
        {
            return new Vector3f(a.X / f, a.Y / f, a.Z / f);
        }

        /// <summary>
        /// Float concatenation formats with the current culture, so the decimal separator can be a
        /// comma.
        /// </summary>
        public override string ToString()
        {
            return "(" + X + ", " + Y + ", " + Z + ")";
        }
    }
}
