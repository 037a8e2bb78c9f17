/*
 * Builds a convexity map. It normalizes a copy of the source, Gaussian-blurs a second copy of that
 * result, passes the normalized and blurred maps to Difference with a factor derived from the
 * strength, and normalizes the output. The source itself is never written.
 */
using System;
using QUAMERA.HMES.Filter;

using QUAMERA.HMES.Modifier;

namespace QUAMERA.HMES.Extractor;

internal class Convexity {

    public const int CONVEXITY_DETAIL_MINIMUM   = 0;
    public const int CONVEXITY_DETAIL_MAXIMUM   = 256;
    public const int CONVEXITY_DETAIL_DEFAULT   = 0;

    public const int CONVEXITY_STRENGTH_MINIMUM = 0;
    public const int CONVEXITY_STRENGTH_MAXIMUM = 100;
    public const int CONVEXITY_STRENGTH_DEFAULT = 0;

    public bool Execute( // returns false on error
        Datamap cDatamapSource,
        Datamap cDatamapOutput,
        int     iDetail,
        int     iStrength
    ) {
        if( Datamap.IsNullOrEmptyOrZeroAltitudeRange( cDatamapSource ) ) {
            return false;
        }
        if( Datamap.IsNullOrEmpty( cDatamapOutput ) ) {
            return false;
        }
        if( cDatamapSource.AreDimensionsEqual( cDatamapOutput ) == false ) {
            return false;
        }
        if( iDetail < CONVEXITY_DETAIL_MINIMUM ) {
            iDetail = CONVEXITY_DETAIL_MINIMUM;
        }
        if( iDetail > CONVEXITY_DETAIL_MAXIMUM ) {
            iDetail = CONVEXITY_DETAIL_MAXIMUM;
        }
        if( iStrength < CONVEXITY_STRENGTH_MINIMUM ) {
            iStrength = CONVEXITY_STRENGTH_MINIMUM;
        }
        if( iStrength > CONVEXITY_STRENGTH_MAXIMUM ) {
            iStrength = CONVEXITY_STRENGTH_MAXIMUM;
        }
        // Strength is inverted to get the factor: 0 gives 25, 60 gives 10 and 100 gives 0.
        float   fFactor = ( ( float ) ( 100 - iStrength ) ) * 0.25f;
        Datamap cDatamapBlur = new();
        Datamap cDatamapNormalized = new();
        if( cDatamapBlur.Allocate( cDatamapSource.Width, cDatamapSource.Length ) == false ) {
            return false;
        }
        if( cDatamapNormalized.Allocate( cDatamapSource.Width, cDatamapSource.Length ) == false ) {
            return false;
        }
        // The output is cleared only after both work maps are allocated, so an allocation failure
        // returns false and leaves the output untouched.
        cDatamapOutput.Clear();
        cDatamapNormalized.Copy( cDatamapSource );
        cDatamapNormalized.Normalize();
        cDatamapBlur.Copy( cDatamapNormalized );

        m_cBlur.Gaussian( cDatamapBlur, Blur.EEdgeStyle.Extend, iDetail, CONVEXITY_STRENGTH_MAXIMUM, 1, null );
        // The normalized map is the first operand here; Concavity passes the two maps in the
        // opposite order.
        Difference.Execute( cDatamapNormalized, cDatamapBlur, cDatamapOutput, fFactor );
        cDatamapOutput.Normalize();
        return true;
    }

    /// <summary>
    /// One Blur instance is kept per Convexity object and reused by every call.
    /// </summary>
    private Blur m_cBlur = new();
}
