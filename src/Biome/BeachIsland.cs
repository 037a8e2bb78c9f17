/*
 * Builds a four-layer terrain splatmap from one height datamap and can write the layers and the
 * combined image to disk. Prepare allocates four working datamaps and the splatmap image at one
 * size. Execute then fills them in a fixed order: a beach band by altitude, a steep band by slope,
 * a flow layer, and a flat band by slope. It then blends the four layers, converts them into the
 * image and, given a path, saves five files named from it. The working maps, extractors and
 * modifiers are instance fields reused by every call, so Execute depends on a prior successful
 * Prepare.
 */
using QUAMERA.HMES.FileSystem;
using System.ComponentModel;

namespace QUAMERA.HMES.Biome
{
	internal class BeachIsland
	{
		/// <summary>
		/// Each Execute parameter has a MINIMUM and MAXIMUM pair that Execute clamps it to, plus a
		/// DEFAULT for callers. Altitude and beach falloff use a 0 to 100 scale; slopes and slope
		/// falloffs use 0 to 90.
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
		/// Execute fixes the upper bound of the steep band at STEEPSLOPE_MAXIMUM. With this
		/// default, the slope extractor therefore receives a band from 90 to 90.
		/// </summary>
		public const float	STEEPSLOPE_DEFAULT		= 90f;

		public const float	STEEPFALLOFF_MINIMUM	= 0f;
		public const float	STEEPFALLOFF_MAXIMUM	= 90f;
		public const float	STEEPFALLOFF_DEFAULT	= 0f;

		/// <summary>
		/// Zero is a valid setting: Execute then clears the flow layer instead of running the
		/// flowmap extractor.
		/// </summary>
		public const int	FLOWMAPITERATIONS_MINIMUM	= 0;
		public const int	FLOWMAPITERATIONS_MAXIMUM	= 100;
		public const int	FLOWMAPITERATIONS_DEFAULT	= 5;

		/// <summary>
		/// Contrast is the only signed range; after clamping it is passed straight to
		/// Modifier.Contrast.
		/// </summary>
		public const int	FLOWMAPCONTRAST_MINIMUM	= -100;
		public const int	FLOWMAPCONTRAST_MAXIMUM	= 100;
		public const int	FLOWMAPCONTRAST_DEFAULT	= 0;

		public const float	FLATSLOPE_MINIMUM		= 0f;
		public const float	FLATSLOPE_MAXIMUM		= 90f;
		public const float	FLATSLOPE_DEFAULT		= 0f;

		public const float	FLATFALLOFF_MINIMUM		= 0f;
		public const float	FLATFALLOFF_MAXIMUM		= 90f;
		public const float	FLATFALLOFF_DEFAULT		= 0f;

		public Imagemap.Image Image
		{
			// Exposes the splatmap field that DatamapToImage fills during Execute, so it is
			// meaningful only after Execute returns true.
			get { return m_cImageSplatmap; }
		}

		/// <summary>
		/// Returns false on an empty source, on any unallocated working map, on a failing extractor
		/// or blend, or on a save path whose extension is missing or not handled. Out-of-range
		/// numeric arguments are clamped rather than rejected.
		/// </summary>
		public bool Execute(Datamap cDatamap,
							HMES.Splatmap.Common.ESplatBlendMode eSplatBlendMode, HMES.Splatmap.Common.ESplatRGBAMode eSplatRGBAMode,
							float fBeachAltitude, float fBeachFalloff,
						    float fSteepSlope, float fSteepFalloff, int iFlowmapIterations, int iFlowmapContrast,
							float fFlatSlope, float fFlatFalloff,
							string zFilespec, bool nSave16bit, BackgroundWorker? cBackgroundWorker)
		{	//	Set limits.
			if (Datamap.IsNullOrEmpty(cDatamap)) return false;

			// Blend modes outside the enum's range clamp to Blend below and to Solid above.
			if (eSplatBlendMode < HMES.Splatmap.Common.SPLATBLENDMODE_MINIMUM)	eSplatBlendMode = HMES.Splatmap.Common.ESplatBlendMode.Blend;
			if (eSplatBlendMode > HMES.Splatmap.Common.ESplatBlendMode.Solid)eSplatBlendMode = HMES.Splatmap.Common.ESplatBlendMode.Solid;

			// Every number is clamped into its range; for example fSteepSlope 120 becomes 90 and
			// iFlowmapContrast -150 becomes -100.
			if (fBeachAltitude	< BEACHALTITUDE_MINIMUM)	fBeachAltitude	= BEACHALTITUDE_MINIMUM;
			if (fBeachAltitude	> BEACHALTITUDE_MAXIMUM)	fBeachAltitude	= BEACHALTITUDE_MAXIMUM;
			if (fBeachFalloff	< BEACHFALLOFF_MINIMUM)		fBeachFalloff	= BEACHFALLOFF_MINIMUM;
			if (fBeachFalloff	> BEACHFALLOFF_MAXIMUM)		fBeachFalloff	= BEACHFALLOFF_MAXIMUM;
			if (fSteepSlope		< STEEPSLOPE_MINIMUM)		fSteepSlope		= STEEPSLOPE_MINIMUM;
			if (fSteepSlope		> STEEPSLOPE_MAXIMUM)		fSteepSlope		= STEEPSLOPE_MAXIMUM;
			if (fSteepFalloff	< STEEPFALLOFF_MINIMUM)		fSteepFalloff	= STEEPFALLOFF_MINIMUM;
			if (fSteepFalloff	> STEEPFALLOFF_MAXIMUM)		fSteepFalloff	= STEEPFALLOFF_MAXIMUM;
			if (iFlowmapIterations < FLOWMAPITERATIONS_MINIMUM)	iFlowmapIterations	= FLOWMAPITERATIONS_MINIMUM;
			if (iFlowmapIterations > FLOWMAPITERATIONS_MAXIMUM)	iFlowmapIterations	= FLOWMAPITERATIONS_MAXIMUM;
			if (iFlowmapContrast < FLOWMAPCONTRAST_MINIMUM)		iFlowmapContrast	= FLOWMAPCONTRAST_MINIMUM;
			if (iFlowmapContrast > FLOWMAPCONTRAST_MAXIMUM)		iFlowmapContrast	= FLOWMAPCONTRAST_MAXIMUM;
			if (fFlatSlope		< FLATSLOPE_MINIMUM)		fFlatSlope		= FLATSLOPE_MINIMUM;
			if (fFlatSlope		> FLATSLOPE_MAXIMUM)		fFlatSlope		= FLATSLOPE_MAXIMUM;
			if (fFlatFalloff	< FLATFALLOFF_MINIMUM)		fFlatFalloff	= FLATFALLOFF_MINIMUM;
			if (fFlatFalloff	> FLATFALLOFF_MAXIMUM)		fFlatFalloff	= FLATFALLOFF_MAXIMUM;
			//	Validate datamaps.
			if (Datamap.IsNullOrEmpty(m_cDatamapBeach))		return false;
			// These checks fail unless Prepare has allocated every target. No size comparison with
			// cDatamap is made here.
			if (Datamap.IsNullOrEmpty(m_cDatamapSteep))		return false;
			if (Datamap.IsNullOrEmpty(m_cDatamapFlowmap))	return false;
			if (Datamap.IsNullOrEmpty(m_cDatamapFlat))		return false;
			if (Imagemap.Common.IsNullOrEmpty(m_cImageSplatmap))	return false;

			//	Beach.
			BackgroundWorkerx.ReportProgress(cBackgroundWorker, 0, "Extract 1");
			// The beach band starts at altitude 0 and rises to fBeachAltitude, with fBeachFalloff
			// as the third argument. Progress is reported at 0, 12, 24, 36, 48 and 60 for
			// computing, and at 75 to 95 for the file writes.
			if (!m_cAltitude.Execute(cDatamap, m_cDatamapBeach, 0f, fBeachAltitude, fBeachFalloff))
			{
				return false;
			}

			//	Steep.
			BackgroundWorkerx.ReportProgress(cBackgroundWorker, 12, "Extract 2");
			// Only the lower edge fSteepSlope moves, since the top is pinned at
			// STEEPSLOPE_MAXIMUM. The same m_cSlope instance is used again for the flat band
			// below.
			if (!m_cSlope.Execute(cDatamap, m_cDatamapSteep, fSteepSlope, STEEPSLOPE_MAXIMUM, fSteepFalloff))
			{
				return false;
			}

			//	Flowmap.
			BackgroundWorkerx.ReportProgress(cBackgroundWorker, 24, "Extract 3");
			// With zero iterations the layer is cleared, and the normalize, contrast and
			// equalisation steps are all skipped.
			if (iFlowmapIterations == 0)
				m_cDatamapFlowmap.Clear();
			else
			{
				if (!m_cFlowmap.Execute(cDatamap, m_cDatamapFlowmap, iFlowmapIterations, null))
				{
					return false;
				}
				// Normalize runs first, so contrast and histogram equalisation act on normalized
				// values rather than on the raw extractor output.
				m_cDatamapFlowmap.Normalize();
				m_cContrast.Execute(m_cDatamapFlowmap, iFlowmapContrast, null);	//	Assume cannot fail.
				m_cAutoExposure.Execute(m_cDatamapFlowmap);	//	Assume cannot fail.
			}

			//	Flat.
			BackgroundWorkerx.ReportProgress(cBackgroundWorker, 36, "Extract 4");
			// The flat band mirrors the steep one: its bottom is pinned at 0 and fFlatSlope sets
			// the top. The default of 0 therefore passes a band from 0 to 0.
			if (!m_cSlope.Execute(cDatamap, m_cDatamapFlat, 0f, fFlatSlope, fFlatFalloff))
			{
				return false;
			}

			//	Splatmap.
			BackgroundWorkerx.ReportProgress(cBackgroundWorker, 48, "Blend");
			// The blend and DatamapToImage both take the layers as beach, steep, flowmap, flat.
			// Reordering one call without the other changes which layer lands in which position of
			// the image.
			if (!HMES.Splatmap.Datamapx.SplatBlendRGBA(eSplatBlendMode, eSplatRGBAMode, m_cDatamapBeach, m_cDatamapSteep, m_cDatamapFlowmap, m_cDatamapFlat))
			{
				return false;
			}
			BackgroundWorkerx.ReportProgress(cBackgroundWorker, 60, "Splatmap");
			Imagemap.Datamapx.DatamapToImage(m_cDatamapBeach, m_cDatamapSteep, m_cDatamapFlowmap, m_cDatamapFlat, m_cImageSplatmap);

			// A null or empty zFilespec skips all saving and returns true, leaving the results
			// only in memory through Image.
			if (!string.IsNullOrEmpty(zFilespec))
			{
				// All five output names come from zFilespec with a suffix appended, so one base
				// path yields the Beach, Steep, Flowmap, Flat and Splatmap files.
				string	sFilespecBeach		= FileSystem.Filespec.AppendToFileName(zFilespec, "_Beach");
				string	sFilespecSteep		= FileSystem.Filespec.AppendToFileName(zFilespec, "_Steep");
				string	sFilespecFlowmap	= FileSystem.Filespec.AppendToFileName(zFilespec, "_Flowmap");
				string	sFilespecFlat		= FileSystem.Filespec.AppendToFileName(zFilespec, "_Flat");

				string	sFilespecSplatmap	= FileSystem.Filespec.AppendToFileName(zFilespec, "_Splatmap");

				// Backups for all five names are made before the extension is examined. They are
				// therefore made even when the method then returns false for a missing or
				// unhandled extension.
				Filex.CreateFileBackup(sFilespecBeach);
				Filex.CreateFileBackup(sFilespecSteep);
				Filex.CreateFileBackup(sFilespecFlowmap);
				Filex.CreateFileBackup(sFilespecFlat);
				Filex.CreateFileBackup(sFilespecSplatmap);
				
				string?	sFileExt	= zFilespec.GetExtension();
				if (string.IsNullOrEmpty(sFileExt)) return false;
				// Lowercasing lets an upper-case extension on zFilespec compare against the
				// FileSystem.Extension constants.
				sFileExt	= sFileExt.ToLower();

				if (sFileExt == FileSystem.Extension.EXR)
				{
				}
				else
				if (sFileExt == FileSystem.Extension.PNG)
				{
					// The four layers are written as 8-bit or 16-bit grayscale according to
					// nSave16bit, while the splatmap goes through SavePNG in both cases.
					if (!nSave16bit)
					{
						BackgroundWorkerx.ReportProgress(cBackgroundWorker, 75, "File 1");
						LibPNG.Image.WriteG8(sFilespecBeach,	m_cDatamapBeach,	null);
						BackgroundWorkerx.ReportProgress(cBackgroundWorker, 80, "File 2");
						LibPNG.Image.WriteG8(sFilespecSteep,	m_cDatamapSteep,	null);
						BackgroundWorkerx.ReportProgress(cBackgroundWorker, 85, "File 3");
						LibPNG.Image.WriteG8(sFilespecFlowmap,	m_cDatamapFlowmap,	null);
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
						LibPNG.Image.WriteG16(sFilespecFlowmap,	m_cDatamapFlowmap,	null);
						BackgroundWorkerx.ReportProgress(cBackgroundWorker, 90, "File 4");
						LibPNG.Image.WriteG16(sFilespecFlat,	m_cDatamapFlat,		null);
					}
					BackgroundWorkerx.ReportProgress(cBackgroundWorker, 95, "File 5");
					Imagemap.Common.SavePNG(sFilespecSplatmap, m_cImageSplatmap);
				}
				else
				if (sFileExt == FileSystem.Extension.TIF || sFileExt == FileSystem.Extension.TIFF)
				{
					// TIF and TIFF share this branch; layers are written uncompressed with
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
						LibTIF.Image.WriteG8(sFilespecFlowmap,	m_cDatamapFlowmap,	LibTIF.Image.ETifCompression.None,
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
						LibTIF.Image.WriteG16U(sFilespecFlowmap,m_cDatamapFlowmap,	LibTIF.Image.ETifCompression.None,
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

			// Reached when zFilespec is empty or its extension matched one of the branches above.
			return true;
		}

		/// <summary>
		/// Allocates all five targets at iWidth by iLength and returns false at the first failing
		/// Allocate, leaving any target before it allocated. Call it before Execute, whose
		/// emptiness checks reject unallocated targets.
		/// </summary>
		public bool Prepare(int iWidth, int iLength)
		{	//	Create target datamaps.
			if (!m_cDatamapBeach.Allocate(iWidth, iLength))		return false;
			if (!m_cDatamapSteep.Allocate(iWidth, iLength))		return false;
			if (!m_cDatamapFlowmap.Allocate(iWidth, iLength))	return false;
			if (!m_cDatamapFlat.Allocate(iWidth, iLength))		return false;
			if (!m_cImageSplatmap.Allocate(iWidth, iLength))	return false;
			return true;
		}

		//#####################################################################################

		private Datamap	m_cDatamapBeach		= new Datamap();
		/// <summary>
		/// These four datamaps are the extractor outputs, the blend inputs and the sources of the
		/// grayscale files.
		/// </summary>
		private Datamap	m_cDatamapSteep		= new Datamap();
		private Datamap	m_cDatamapFlowmap	= new Datamap();
		private Datamap	m_cDatamapFlat		= new Datamap();

		/// <summary>
		/// Sized by Prepare, filled by DatamapToImage and exposed through Image.
		/// </summary>
		Imagemap.Image	m_cImageSplatmap	= new Imagemap.Image();

		//	Extractors.
		private Extractor.Altitude	m_cAltitude		= new Extractor.Altitude();
		/// <summary>
		/// One instance of each extractor and modifier lives as long as the object and is reused by
		/// every Execute call.
		/// </summary>
		private Extractor.Flowmap	m_cFlowmap		= new Extractor.Flowmap();
		private Extractor.Slope		m_cSlope		= new Extractor.Slope();

		//	Modifiers.
		private Modifier.EqHistogram	m_cAutoExposure	= new Modifier.EqHistogram();
		/// <summary>
		/// In Execute, m_cContrast runs before m_cAutoExposure, and both act on the flow layer
		/// only.
		/// </summary>
		private Modifier.Contrast		m_cContrast		= new Modifier.Contrast();
	}
}
