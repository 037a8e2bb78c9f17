/*
 * Builds a four-layer splatmap from one height datamap using beach, steep, high and flat bands,
 * and can save the layers and the combined image. Prepare sizes four working datamaps and the
 * image. Execute clamps its numbers, checks that every target was allocated, and extracts two
 * altitude bands and two slope bands through shared extractor instances. It then blends the bands,
 * converts them into the image and, given a path, writes five suffixed files in PNG or TIF form.
 * Every result lives in instance fields reused across calls, so Prepare must succeed before
 * Execute.
 */
using QUAMERA.HMES.FileSystem;
using System.ComponentModel;

namespace QUAMERA.HMES.Biome
{
	internal class BeachMountain
	{
		/// <summary>
		/// Each MINIMUM and MAXIMUM pair bounds one Execute argument and each DEFAULT is a starting
		/// value for callers. Altitude and falloff constants use 0 to 100; slope constants use 0 to
		/// 90.
		/// </summary>
		public const float	BEACHALTITUDE_MINIMUM	= 0f;
		public const float	BEACHALTITUDE_MAXIMUM	= 100f;
		public const float	BEACHALTITUDE_DEFAULT	= 0f;

		public const float	BEACHFALLOFF_MINIMUM	= 0f;
		public const float	BEACHFALLOFF_MAXIMUM	= 100f;
		public const float	BEACHFALLOFF_DEFAULT	= 0f;

		public const float	STEEPSLOPE_MINIMUM		= 0f;
		public const float	STEEPSLOPE_MAXIMUM		= 90f;
		/// <summary>
		/// The steep band's top is pinned at 90, so this default yields a band from 90 to 90.
		/// </summary>
		public const float	STEEPSLOPE_DEFAULT		= 90f;

		public const float	STEEPFALLOFF_MINIMUM	= 0f;
		public const float	STEEPFALLOFF_MAXIMUM	= 90f;
		public const float	STEEPFALLOFF_DEFAULT	= 0f;

		public const float	HIGHALTITUDE_MINIMUM	= 0f;
		public const float	HIGHALTITUDE_MAXIMUM	= 100f;
		/// <summary>
		/// Execute pins the high band's top at HIGHALTITUDE_MAXIMUM, so this default yields a band
		/// from 100 to 100.
		/// </summary>
		public const float	HIGHALTITUDE_DEFAULT	= 100f;

		public const float	HIGHFALLOFF_MINIMUM		= 0f;
		public const float	HIGHFALLOFF_MAXIMUM		= 100f;
		public const float	HIGHFALLOFF_DEFAULT		= 0f;

		public const float	FLATSLOPE_MINIMUM		= 0f;
		public const float	FLATSLOPE_MAXIMUM		= 90f;
		public const float	FLATSLOPE_DEFAULT		= 0f;

		public const float	FLATFALLOFF_MINIMUM		= 0f;
		public const float	FLATFALLOFF_MAXIMUM		= 90f;
		public const float	FLATFALLOFF_DEFAULT		= 0f;

		public Imagemap.Image Image
		{
			// Holds the splatmap written during Execute; read it only after Execute has returned
			// true.
			get { return m_cImageSplatmap; }
		}

		/// <summary>
		/// Returns false on an empty source, on an unallocated target, on a failing extraction or
		/// blend, or on a save path whose extension is missing or not handled. Out-of-range numbers
		/// are clamped instead of refused.
		/// </summary>
		public bool Execute(Datamap cDatamap,
							HMES.Splatmap.Common.ESplatBlendMode eSplatBlendMode, HMES.Splatmap.Common.ESplatRGBAMode eSplatRGBAMode,
							float fBeachAltitude, float fBeachFalloff,
						    float fSteepSlope, float fSteepFalloff,
							float fHighAltitude, float fHighFalloff,
							float fFlatSlope, float fFlatFalloff,
							string zFilespec, bool nSave16bit, BackgroundWorker? cBackgroundWorker)
		{	//	Set limits.
			if (Datamap.IsNullOrEmpty(cDatamap)) return false;

			// Values below the minimum become Blend, while values above Solid clamp to Solid.
			if (eSplatBlendMode < HMES.Splatmap.Common.SPLATBLENDMODE_MINIMUM)	eSplatBlendMode = HMES.Splatmap.Common.ESplatBlendMode.Blend;
			if (eSplatBlendMode > HMES.Splatmap.Common.ESplatBlendMode.Solid)eSplatBlendMode = HMES.Splatmap.Common.ESplatBlendMode.Solid;

			// Each argument is forced into its range; for example fHighAltitude 150 becomes 100
			// and fFlatFalloff -5 becomes 0.
			if (fBeachAltitude	< BEACHALTITUDE_MINIMUM)	fBeachAltitude	= BEACHALTITUDE_MINIMUM;
			if (fBeachAltitude	> BEACHALTITUDE_MAXIMUM)	fBeachAltitude	= BEACHALTITUDE_MAXIMUM;
			if (fBeachFalloff	< BEACHFALLOFF_MINIMUM)		fBeachFalloff	= BEACHFALLOFF_MINIMUM;
			if (fBeachFalloff	> BEACHFALLOFF_MAXIMUM)		fBeachFalloff	= BEACHFALLOFF_MAXIMUM;
			if (fSteepSlope		< STEEPSLOPE_MINIMUM)		fSteepSlope		= STEEPSLOPE_MINIMUM;
			if (fSteepSlope		> STEEPSLOPE_MAXIMUM)		fSteepSlope		= STEEPSLOPE_MAXIMUM;
			if (fSteepFalloff	< STEEPFALLOFF_MINIMUM)		fSteepFalloff	= STEEPFALLOFF_MINIMUM;
			if (fSteepFalloff	> STEEPFALLOFF_MAXIMUM)		fSteepFalloff	= STEEPFALLOFF_MAXIMUM;
			if (fHighAltitude	< HIGHALTITUDE_MINIMUM)		fHighAltitude	= HIGHALTITUDE_MINIMUM;
			if (fHighAltitude	> HIGHALTITUDE_MAXIMUM)		fHighAltitude	= HIGHALTITUDE_MAXIMUM;
			if (fHighFalloff	< HIGHFALLOFF_MINIMUM)		fHighFalloff	= HIGHFALLOFF_MINIMUM;
			if (fHighFalloff	> HIGHFALLOFF_MAXIMUM)		fHighFalloff	= HIGHFALLOFF_MAXIMUM;
			if (fFlatSlope		< FLATSLOPE_MINIMUM)		fFlatSlope		= FLATSLOPE_MINIMUM;
			if (fFlatSlope		> FLATSLOPE_MAXIMUM)		fFlatSlope		= FLATSLOPE_MAXIMUM;
			if (fFlatFalloff	< FLATFALLOFF_MINIMUM)		fFlatFalloff	= FLATFALLOFF_MINIMUM;
			if (fFlatFalloff	> FLATFALLOFF_MAXIMUM)		fFlatFalloff	= FLATFALLOFF_MAXIMUM;
			//	Validate datamaps.
			if (Datamap.IsNullOrEmpty(m_cDatamapBeach))		return false;
			// These checks succeed only after Prepare has allocated the four bands and the image.
			// They do not compare sizes with cDatamap.
			if (Datamap.IsNullOrEmpty(m_cDatamapSteep))		return false;
			if (Datamap.IsNullOrEmpty(m_cDatamapHigh))		return false;
			if (Datamap.IsNullOrEmpty(m_cDatamapFlat))		return false;
			if (Imagemap.Common.IsNullOrEmpty(m_cImageSplatmap))	return false;

			//	Beach.
			BackgroundWorkerx.ReportProgress(cBackgroundWorker, 0, "Extract 1");
			// The beach band runs from altitude 0 up to fBeachAltitude, with fBeachFalloff as the
			// third argument.
			if (!m_cAltitude.Execute(cDatamap, m_cDatamapBeach, 0f, fBeachAltitude, fBeachFalloff))
			{
				return false;
			}

			//	Steep.
			BackgroundWorkerx.ReportProgress(cBackgroundWorker, 12, "Extract 2");
			// fSteepSlope moves only the lower edge, while the top stays at STEEPSLOPE_MAXIMUM.
			if (!m_cSlope.Execute(cDatamap, m_cDatamapSteep, fSteepSlope, STEEPSLOPE_MAXIMUM, fSteepFalloff))
			{
				return false;
			}

			//	High.
			BackgroundWorkerx.ReportProgress(cBackgroundWorker, 24, "Extract 3");
			// The same m_cAltitude instance as the beach band is used, this time with the top
			// pinned at HIGHALTITUDE_MAXIMUM. The high band therefore mirrors the beach band,
			// whose bottom is pinned at 0.
			if (!m_cAltitude.Execute(cDatamap, m_cDatamapHigh, fHighAltitude, HIGHALTITUDE_MAXIMUM, fHighFalloff))
			{
				return false;
			}

			//	Flat.
			BackgroundWorkerx.ReportProgress(cBackgroundWorker, 36, "Extract 4");
			// m_cSlope is reused with the bottom pinned at 0 and fFlatSlope as the top.
			if (!m_cSlope.Execute(cDatamap, m_cDatamapFlat, 0f, fFlatSlope, fFlatFalloff))
			{
				return false;
			}

			//	Splatmap.
			BackgroundWorkerx.ReportProgress(cBackgroundWorker, 48, "Blend");
			// Both this blend and DatamapToImage take beach, steep, high and flat in that order.
			// Changing the order in one call only would put layers in different image positions.
			if (!HMES.Splatmap.Datamapx.SplatBlendRGBA(eSplatBlendMode, eSplatRGBAMode, m_cDatamapBeach, m_cDatamapSteep, m_cDatamapHigh, m_cDatamapFlat))
			{
				return false;
			}
			BackgroundWorkerx.ReportProgress(cBackgroundWorker, 60, "Splatmap");
			Imagemap.Datamapx.DatamapToImage(m_cDatamapBeach, m_cDatamapSteep, m_cDatamapHigh, m_cDatamapFlat, m_cImageSplatmap);

			// A null or empty path returns true after the in-memory build, with nothing written.
			if (!string.IsNullOrEmpty(zFilespec))
			{
				// Suffixes appended to zFilespec give five names from one base path.
				string	sFilespecBeach		= FileSystem.Filespec.AppendToFileName(zFilespec, "_Beach");
				string	sFilespecSteep		= FileSystem.Filespec.AppendToFileName(zFilespec, "_Steep");
				string	sFilespecHigh		= FileSystem.Filespec.AppendToFileName(zFilespec, "_High");
				string	sFilespecFlat		= FileSystem.Filespec.AppendToFileName(zFilespec, "_Flat");

				string	sFilespecSplatmap	= FileSystem.Filespec.AppendToFileName(zFilespec, "_Splatmap");

				// All five backups are taken before the extension check, so an unhandled extension
				// still leaves them in place.
				Filex.CreateFileBackup(sFilespecBeach);
				Filex.CreateFileBackup(sFilespecSteep);
				Filex.CreateFileBackup(sFilespecHigh);
				Filex.CreateFileBackup(sFilespecFlat);
				Filex.CreateFileBackup(sFilespecSplatmap);
				
				string?	sFileExt	= zFilespec.GetExtension();
				if (string.IsNullOrEmpty(sFileExt)) return false;
				// Lowercasing makes the comparisons below insensitive to the case of the extension
				// on zFilespec.
				sFileExt	= sFileExt.ToLower();

				if (sFileExt == FileSystem.Extension.EXR)
				{
				}
				else
				if (sFileExt == FileSystem.Extension.PNG)
				{
					// nSave16bit chooses 8-bit or 16-bit grayscale for the four bands, while the
					// splatmap always goes through SavePNG.
					if (!nSave16bit)
					{
						BackgroundWorkerx.ReportProgress(cBackgroundWorker, 75, "File 1");
						LibPNG.Image.WriteG8(sFilespecBeach,	m_cDatamapBeach,	null);
						BackgroundWorkerx.ReportProgress(cBackgroundWorker, 80, "File 2");
						LibPNG.Image.WriteG8(sFilespecSteep,	m_cDatamapSteep,	null);
						BackgroundWorkerx.ReportProgress(cBackgroundWorker, 85, "File 3");
						LibPNG.Image.WriteG8(sFilespecHigh,		m_cDatamapHigh,		null);
						BackgroundWorkerx.ReportProgress(cBackgroundWorker, 90, "File 4");
						LibPNG.Image.WriteG8(sFilespecFlat,		m_cDatamapFlat,		null);
					}
					else
					{
						BackgroundWorkerx.ReportProgress(cBackgroundWorker, 75, "File 1");
						LibPNG.Image.WriteG16(sFilespecBeach,	m_cDatamapBeach,	null);
						BackgroundWorkerx.ReportProgress(cBackgroundWorker, 80, "File 2");
						LibPNG.Image.WriteG16(sFilespecSteep,	m_cDatamapSteep,	null);
						BackgroundWorkerx.ReportProgress(cBackgroundWorker, 85, "File 3");
						LibPNG.Image.WriteG16(sFilespecHigh,	m_cDatamapHigh,		null);
						BackgroundWorkerx.ReportProgress(cBackgroundWorker, 90, "File 4");
						LibPNG.Image.WriteG16(sFilespecFlat,	m_cDatamapFlat,		null);
					}
					BackgroundWorkerx.ReportProgress(cBackgroundWorker, 95, "File 5");
					Imagemap.Common.SavePNG(sFilespecSplatmap, m_cImageSplatmap);
				}
				else
				if (sFileExt == FileSystem.Extension.TIF || sFileExt == FileSystem.Extension.TIFF)
				{
					// Both TIF spellings land here; bands are written uncompressed with
					// EFileScale.Normal, and the 16-bit case uses WriteG16U.
					if (!nSave16bit)
					{
						BackgroundWorkerx.ReportProgress(cBackgroundWorker, 75, "File 1");
						LibTIF.Image.WriteG8(sFilespecBeach,	m_cDatamapBeach,	LibTIF.Image.ETifCompression.None,
												FileScale.Common.EFileScale.Normal, null);
						BackgroundWorkerx.ReportProgress(cBackgroundWorker, 80, "File 2");
						LibTIF.Image.WriteG8(sFilespecSteep,	m_cDatamapSteep,	LibTIF.Image.ETifCompression.None,
												FileScale.Common.EFileScale.Normal, null);
						BackgroundWorkerx.ReportProgress(cBackgroundWorker, 85, "File 3");
						LibTIF.Image.WriteG8(sFilespecHigh,		m_cDatamapHigh,		LibTIF.Image.ETifCompression.None,
												FileScale.Common.EFileScale.Normal, null);
						BackgroundWorkerx.ReportProgress(cBackgroundWorker, 90, "File 4");
						LibTIF.Image.WriteG8(sFilespecFlat,		m_cDatamapFlat,		LibTIF.Image.ETifCompression.None,
												FileScale.Common.EFileScale.Normal, null);
					}
					else
					{
						BackgroundWorkerx.ReportProgress(cBackgroundWorker, 75, "File 1");
						LibTIF.Image.WriteG16U(sFilespecBeach,	m_cDatamapBeach,	LibTIF.Image.ETifCompression.None,
												FileScale.Common.EFileScale.Normal, null);
						BackgroundWorkerx.ReportProgress(cBackgroundWorker, 80, "File 2");
						LibTIF.Image.WriteG16U(sFilespecSteep,	m_cDatamapSteep,	LibTIF.Image.ETifCompression.None,
												FileScale.Common.EFileScale.Normal, null);
						BackgroundWorkerx.ReportProgress(cBackgroundWorker, 85, "File 3");
						LibTIF.Image.WriteG16U(sFilespecHigh,	m_cDatamapHigh,		LibTIF.Image.ETifCompression.None,
												FileScale.Common.EFileScale.Normal, null);
						BackgroundWorkerx.ReportProgress(cBackgroundWorker, 90, "File 4");
						LibTIF.Image.WriteG16U(sFilespecFlat,	m_cDatamapFlat,		LibTIF.Image.ETifCompression.None,
												FileScale.Common.EFileScale.Normal, null);
					}
					BackgroundWorkerx.ReportProgress(cBackgroundWorker, 95, "File 5");
					Imagemap.Common.SaveTIF(sFilespecSplatmap, m_cImageSplatmap);
				}
				else	return false;
			}

			// Reached when no path was given or the extension matched a branch above.
			return true;
		}

		/// <summary>
		/// Allocates the four bands and the image at iWidth by iLength, stopping with false at the
		/// first failure; targets allocated before the failure keep their allocation.
		/// </summary>
		public bool Prepare(int iWidth, int iLength)
		{	//	Create target datamaps.
			if (!m_cDatamapBeach.Allocate(iWidth, iLength))	return false;
			if (!m_cDatamapSteep.Allocate(iWidth, iLength))	return false;
			if (!m_cDatamapHigh.Allocate(iWidth, iLength))	return false;
			if (!m_cDatamapFlat.Allocate(iWidth, iLength))	return false;
			if (!m_cImageSplatmap.Allocate(iWidth, iLength))return false;
			return true;
		}

		//#####################################################################################

		private Datamap	m_cDatamapBeach		= new Datamap();
		private Datamap	m_cDatamapSteep		= new Datamap();
		/// <summary>
		/// The high band is the third layer in both blending and saving.
		/// </summary>
		private Datamap	m_cDatamapHigh		= new Datamap();
		private Datamap	m_cDatamapFlat		= new Datamap();

		Imagemap.Image	m_cImageSplatmap	= new Imagemap.Image();

		//	Extractors.
		private Extractor.Altitude	m_cAltitude		= new Extractor.Altitude();
		/// <summary>
		/// With no flow layer here, only two extractors and no modifiers are kept, each reused by
		/// every Execute call.
		/// </summary>
		private Extractor.Slope		m_cSlope		= new Extractor.Slope();
	}
}
