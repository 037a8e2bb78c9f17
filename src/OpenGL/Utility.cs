using System;
using System.Diagnostics.CodeAnalysis;
using System.IO.Compression;
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;

#nullable enable

namespace QUAMERA.HMES.OpenGL;


/// <summary>
/// Static helpers that alter the current OpenGL matrix in place, so callers wrap them in whatever
/// push and pop they need.
/// </summary>
internal static class Utility
{
    /// <summary>
    /// Re-orientates the matrix such that the original vector points at the new vector.
    /// </summary>
    /// <param name="fOriginalVectorX">The original vector x.</param>
    /// <param name="fOriginalVectorY">The original vector y.</param>
    /// <param name="fOriginalVectorZ">The original vector z.</param>
    /// <param name="fNewVectorX">The new vector x.</param>
    /// <param name="fNewVectorY">The new vector y.</param>
    /// <param name="fNewVectorZ">The new vector z.</param>
    public static void glReOrientate(float fOriginalVectorX, float fOriginalVectorY, float fOriginalVectorZ, float fNewVectorX, float fNewVectorY, float fNewVectorZ)
    {
        // Calculate the axis.
        float fAxisX = 0, fAxisY = 0, fAxisZ = 0;
        // The cross product's length is the sine of the angle times both magnitudes, so the
        // rotation axis and angle both come from it.
        VectorMath.CrossProduct(fOriginalVectorX, fOriginalVectorY, fOriginalVectorZ, fNewVectorX, fNewVectorY, fNewVectorZ, ref fAxisX, ref fAxisY, ref fAxisZ);

        // Get the dotproduct.
        float fDotProduct = VectorMath.DotProduct(fOriginalVectorX, fOriginalVectorY, fOriginalVectorZ, fNewVectorX, fNewVectorY, fNewVectorZ);

        // Are the vectors the same?
        if (fDotProduct > 0.9999999f)
            return;

        // Special case.
        // Are the vectors opposite?
        if (fDotProduct < -0.9999999f)
        {
            // For opposite vectors the cross product is zero, so a helper vector is picked that
            // avoids the component where the original is largest; the original crossed with it
            // gives some perpendicular axis for a 180 degree turn.
            float fOppositeX = 0, fOppositeY = 1, fOppositeZ = 1;
            double ax = Math.Abs(fOriginalVectorX);
            if (ax > Math.Abs(fOriginalVectorY))
            {
                ax = Math.Abs(fOriginalVectorY);
                fOppositeX = 1;
                fOppositeY = 0;
                fOppositeZ = 1;
            }
            if (Math.Abs(fOriginalVectorZ) > ax)
            {
                fOppositeX = 1;
                fOppositeY = 1;
                fOppositeZ = 0;
            }

            // Cross product with this result.
            VectorMath.CrossProduct(fOriginalVectorX, fOriginalVectorY, fOriginalVectorZ, fOppositeX, fOppositeY, fOppositeZ, ref fAxisX, ref fAxisY, ref fAxisZ);

            // Normalise the axis.
            VectorMath.Normalize(ref fAxisX, ref fAxisY, ref fAxisZ);

            // Rotate 180 on this.
            API.OpenGL32_glRotatef(180, fAxisX, fAxisY, fAxisZ);
        }
        else
        {
            // Calculate the angle in degrees.
            var fLength = VectorMath.Length(fAxisX, fAxisY, fAxisZ);
            // Atan2 of sine-like length and cosine-like dot gives the angle over 0 to 180 degrees
            // without the precision loss of acos near the ends; it takes unit input vectors, since
            // the thresholds above compare the raw dot product.
            var fAngle = (float)(Math.Atan2(fLength, fDotProduct) / Math.PI * 180.0);

            // Normalise the axis.
            fAxisX /= fLength;
            // The length is not zero here, because the parallel and antiparallel cases have
            // already returned.
            fAxisY /= fLength;
            fAxisZ /= fLength;

            // Perform the actual re-orientation.
            API.OpenGL32_glRotatef(fAngle, fAxisX, fAxisY, fAxisZ);
        }
    }
}
