
/*
 * Builds a convexity weightmap in stages: the extractor writes into the output from the input
 * using detail and strength, then exposure, optional inversion and statistics are applied to the
 * output in place.
 */
namespace QUAMERA.HMES.Devices.Weightmap
{
	class Convexity
	{
		private QUAMERA.HMES.Extractor.Convexity m_cConvexity = new QUAMERA.HMES.Extractor.Convexity();
		private QUAMERA.HMES.Modifier.Exposure m_cExposure = new QUAMERA.HMES.Modifier.Exposure();

		public Convexity() { }

		/// <summary>
		/// Returns false, changing nothing, when either datamap is null or empty; otherwise true.
		/// </summary>
		public bool Execute(Datamap? cDatamap, Datamap? cDatamapOutput, int iDetail, int iStrength, int iBrightness, int iConstrast, int iIntensity, bool nDoInvert)
		{
			// Validate parameters
			if( Datamap.IsNullOrEmpty( cDatamap ) )
			{
				return false;
			}
			if( Datamap.IsNullOrEmpty( cDatamapOutput ) )
			{
				return false;
			}

			// Find the convexity
			m_cConvexity.Execute( cDatamap, cDatamapOutput, iDetail, iStrength );

			// Exposure
			m_cExposure.Execute( cDatamapOutput, iBrightness, iConstrast, iIntensity, null );

			// Invert?
			if( nDoInvert )
			{
				cDatamapOutput.Invert();
			}

			// Statistics
			cDatamapOutput.CalculateProperties();

			return true;
		}

	}
}
