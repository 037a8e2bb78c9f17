/*
 * Builds a concavity map. It normalizes a copy of the source, Gaussian-blurs a second copy of that
 * result, passes the blurred and normalized maps to Difference with a factor derived from the
 * strength, and normalizes the output. The source itself is never written.
 */
using System;
using QUAMERA.HMES.Filter;

using QUAMERA.HMES.Modifier;

namespace QUAMERA.HMES.Extractor;

internal class Concavity {

    public const int CONCAVITY_DETAIL_MINIMUM   = 0;
    public const int CONCAVITY_DETAIL_MAXIMUM   = 256;
    public const int CONCAVITY_DETAIL_DEFAULT   = 0;

    public const int CONCAVITY_STRENGTH_MINIMUM = 0;
    public const int CONCAVITY_STRENGTH_MAXIMUM = 100;
    public const int CONCAVITY_STRENGTH_DEFAULT = 0;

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
        if( iDetail < CONCAVITY_DETAIL_MINIMUM ) {
            iDetail = CONCAVITY_DETAIL_MINIMUM;
        }
        if( iDetail > CONCAVITY_DETAIL_MAXIMUM ) {
            iDetail = CONCAVITY_DETAIL_MAXIMUM;
        }
        if( iStrength < CONCAVITY_STRENGTH_MINIMUM ) {
            iStrength = CONCAVITY_STRENGTH_MINIMUM;
        }
        if( iStrength > CONCAVITY_STRENGTH_MAXIMUM ) {
            iStrength = CONCAVITY_STRENGTH_MAXIMUM;
        }
        // Strength is inverted to get the factor: 0 gives 25, 60 gives 10 and 100 gives 0.
        float   fFactor = ( ( float ) ( 100 - iStrength ) ) * 0.25f;
        Datamap cDatamapBlur = new();
        Datamap cDatamapNormalized = new();
        if( cDatamapBlur.Allocate(      cDatamapSource.Width, cDatamapSource.Length ) == false ) {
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

        m_cBlur.Gaussian( cDatamapBlur, Blur.EEdgeStyle.Extend, iDetail, CONCAVITY_STRENGTH_MAXIMUM, 1, null );
        // The blurred map is the first operand here; Convexity passes the two maps in the opposite
        // order.
        Difference.Execute( cDatamapBlur, cDatamapNormalized, cDatamapOutput, fFactor );
        cDatamapOutput.Normalize();
        return true;
    }

    /// <summary>
    /// One Blur instance is kept per Concavity object and reused by every call.
    /// </summary>
    private Blur m_cBlur = new();
}
