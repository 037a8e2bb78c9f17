/*
 * Runs the extractor's low-frequency routine as a weightmap step in one call. It returns without
 * doing anything if either map is null or empty. Otherwise it fills the output map from the input
 * with the given detail and strength, then inverts the output in place if asked.
 */
using static QUAMERA.HMES.ColorComponents;
using QUAMERA.HMES.Devices;
using QUAMERA.HMES.Editor.Viewport;
using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.Extractor;
using QUAMERA.HMES.FileFormats;
using static QUAMERA.HMES.FileFormats.Common;
using static QUAMERA.HMES.FileFormats.Hmes.TSworld;
using QUAMERA.HMES.FileIO;
using QUAMERA.HMES.Modifier;
using QUAMERA.HMES.Properties;
using System;


namespace QUAMERA.HMES.Devices.Weightmap
{
	//
	// Frequency Low Extractor
	//
	internal class FrequencyLow
	{
		#region Constructors and Destructor

		public FrequencyLow()
		{
		}

		#endregion

		#region Methods

		public void Execute(Datamap cDatamap, Datamap cDatamapOutput, Int32 iDetail, Int32 iStrength,
		 Boolean nDoInvert)
		{
			if (Datamap.IsNullOrEmpty(cDatamap))
				return;

			if (Datamap.IsNullOrEmpty(cDatamapOutput))
				return;

			// The output map must already exist and be non-empty, because this method never
			// allocates it.
			m_cFrequencyLow.Execute(cDatamap, cDatamapOutput, iDetail, iStrength);

			if (nDoInvert)
				cDatamapOutput.Invert();
		}

		#endregion

		#region Data members

		/// <summary>
		/// The name is fully qualified because inside this class the simple name FrequencyLow would
		/// mean the class itself.
		/// </summary>
		private QUAMERA.HMES.Extractor.FrequencyLow m_cFrequencyLow = new();

		#endregion
	}
}
