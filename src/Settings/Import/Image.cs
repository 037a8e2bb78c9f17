/*
 * Holds image import options: the grayscale conversion method and, for each of the RGB8, RGBA8,
 * RGB16 and RGBA16 keys, which colour component is taken as the source. They live in static fields
 * that Defaults resets and that Load and Save move to and from one private profile section as
 * integers. Each method logs a debug event when it finishes. Load and Save catch any exception and
 * write it to the log as a warning.
 */
using QUAMERA.HMES.EventLog;
using System.Reflection;

namespace QUAMERA.HMES.Settings.Import
	{
	internal static class Image
		{
		#region Fields
		/// <summary>
		/// Zero value until Defaults or Load assigns it.
		/// </summary>
		private static Colorx.EGrayscaleConversionMethod m_eGrayscaleConversionMethod;

		/// <summary>
		/// One source component per layout; the RGB and RGBA fields differ only in the upper bound
		/// Load passes for them.
		/// </summary>
		private static ColorComponents.EColorComponent m_eSourceRGB8;
		private static ColorComponents.EColorComponent m_eSourceRGBA8;
		private static ColorComponents.EColorComponent m_eSourceRGB16;
		private static ColorComponents.EColorComponent m_eSourceRGBA16;
		#endregion

		#region Properties
		public static Colorx.EGrayscaleConversionMethod GrayscaleMethod
			{
			get {return m_eGrayscaleConversionMethod;}
			set {m_eGrayscaleConversionMethod = value;}
			}

		public static ColorComponents.EColorComponent SourceRGB8
			{
			get {return m_eSourceRGB8;}
			set {m_eSourceRGB8 = value;}
			}

		public static ColorComponents.EColorComponent SourceRGBA8
			{
			get {return m_eSourceRGBA8;}
			set {m_eSourceRGBA8 = value;}
			}

		public static ColorComponents.EColorComponent SourceRGB16
			{
			get {return m_eSourceRGB16;}
			set {m_eSourceRGB16 = value;}
			}

		public static ColorComponents.EColorComponent SourceRGBA16
			{
			get {return m_eSourceRGBA16;}
			set {m_eSourceRGBA16 = value;}
			}
		#endregion

		#region Methods
		public static void Defaults()
			{
			// Intensity matches the fallback Load passes for this key.
			m_eGrayscaleConversionMethod = Colorx.EGrayscaleConversionMethod.Intensity;

			// Grayscale is the default, the fallback and the lower bound in Load for all four
			// sources, so it must remain the lowest value they accept.
			m_eSourceRGB8 = ColorComponents.EColorComponent.Grayscale;
			m_eSourceRGBA8 = ColorComponents.EColorComponent.Grayscale;
			m_eSourceRGB16 = ColorComponents.EColorComponent.Grayscale;
			m_eSourceRGBA16 = ColorComponents.EColorComponent.Grayscale;

			DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Information_Settings, MethodInfo.GetCurrentMethod(), Properties.Resources.zSettings_Import_Image_EntriesDefault_EventLog);
			}

		public static void Load()
			{
			try
				{
				string zImportImage = Properties.Resources.zSettings_Import_Image_SectionName;

				// The accepted range goes from Intensity to Value, so those two must remain the
				// first and last members of EGrayscaleConversionMethod.
				m_eGrayscaleConversionMethod = (Colorx.EGrayscaleConversionMethod)PrivateProfile.ReadInteger(zImportImage, "GrayscaleConversionMethod", (int)Colorx.EGrayscaleConversionMethod.Intensity, (int)Colorx.EGrayscaleConversionMethod.Intensity, (int)Colorx.EGrayscaleConversionMethod.Value);

				// Layouts without an A in their key are bounded above by Red, while the RGBA keys
				// below are bounded above by Alpha.
				m_eSourceRGB8 = (ColorComponents.EColorComponent)PrivateProfile.ReadInteger(zImportImage, "SourceRGB8", (int)ColorComponents.EColorComponent.Grayscale, (int)ColorComponents.EColorComponent.Grayscale, (int)ColorComponents.EColorComponent.Red);
				// Alpha as the upper bound widens the range passed for RGBA layouts beyond that of
				// the RGB keys.
				m_eSourceRGBA8 = (ColorComponents.EColorComponent)PrivateProfile.ReadInteger(zImportImage, "SourceRGBA8", (int)ColorComponents.EColorComponent.Grayscale, (int)ColorComponents.EColorComponent.Grayscale, (int)ColorComponents.EColorComponent.Alpha);

				m_eSourceRGB16 = (ColorComponents.EColorComponent)PrivateProfile.ReadInteger(zImportImage, "SourceRGB16", (int)ColorComponents.EColorComponent.Grayscale, (int)ColorComponents.EColorComponent.Grayscale, (int)ColorComponents.EColorComponent.Red);
				m_eSourceRGBA16 = (ColorComponents.EColorComponent)PrivateProfile.ReadInteger(zImportImage, "SourceRGBA16", (int)ColorComponents.EColorComponent.Grayscale, (int)ColorComponents.EColorComponent.Grayscale, (int)ColorComponents.EColorComponent.Alpha);

				DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Information_Settings, MethodInfo.GetCurrentMethod(), Properties.Resources.zSettings_Import_Image_EntriesLoad_EventLog);
				}
			catch (System.Exception eException)
				{
				// A throw partway leaves earlier fields updated and later ones unchanged.
				DataLog.Write(DataLog.EEventLevel.Warning, DataLog.EEventID.Warning_PrivateProfile, MethodInfo.GetCurrentMethod(), Stringx.JoinWithSpace(Properties.Resources.zSettings_LoadError_EventLog, eException.Message));
				}
			}

		public static void Save()
			{
			try
				{
				string zImportImage = Properties.Resources.zSettings_Import_Image_SectionName;

				// Save writes the values as held, with no range check; bounds are only passed on
				// the next Load.
				PrivateProfile.WriteInteger(zImportImage, "GrayscaleConversionMethod", (int)m_eGrayscaleConversionMethod);

				PrivateProfile.WriteInteger(zImportImage, "SourceRGB8", (int)m_eSourceRGB8);
				PrivateProfile.WriteInteger(zImportImage, "SourceRGBA8", (int)m_eSourceRGBA8);
				PrivateProfile.WriteInteger(zImportImage, "SourceRGB16", (int)m_eSourceRGB16);
				PrivateProfile.WriteInteger(zImportImage, "SourceRGBA16", (int)m_eSourceRGBA16);

				DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Information_Settings, MethodInfo.GetCurrentMethod(), Properties.Resources.zSettings_Import_Image_EntriesSave_EventLog);
				}
			catch (System.Exception eException)
				{
				DataLog.Write(DataLog.EEventLevel.Warning, DataLog.EEventID.Warning_PrivateProfile, MethodInfo.GetCurrentMethod(), Stringx.JoinWithSpace(Properties.Resources.zSettings_SaveError_EventLog, eException.Message));
				}
			}
		#endregion
		}
	}
