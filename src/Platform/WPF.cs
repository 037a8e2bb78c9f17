using Microsoft.Win32;
using QUAMERA.HMES.Properties;
using System;
using System.Linq;
using System.Windows.Media;

namespace QUAMERA.HMES.Platform
{
    internal static class WPF
    {
        /// <summary>
        /// The full path includes the hive because Registry.GetValue requires it. A missing key
        /// gives null, which ends in Unknown.
        /// </summary>
        const string WPF_VERSION_REGISTRY_KEY = @"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\NET Framework Setup\NDP\v3.0\Setup\Windows Presentation Foundation";

        static bool m_nHasErrors = false;
        static bool m_nWPFRenderCapabilityIsSESRSupported = false;
        static string m_zWPFInstalledVersion;
        /// <summary>
        /// Starts null and stays null when no listed shader version is supported.
        /// </summary>
        static string m_zWPFRenderCapabilityPixelShaderVersions = null;
        /// <summary>
        /// Encoded as Major*10+Minor, e.g. 41 is 4.1 and 50 is 5.0.
        /// </summary>
        static int[] m_iWPFPixelShaderVersions = {10,11,12,13,14,20,30,40,41,50 };
        static string m_zWPFRenderCapabilityTier;

        public static bool HasErrors
        {
            get { return m_nHasErrors; }
        }

        public static string WPFVersion
        {
            get { return m_zWPFInstalledVersion; }
        }

        public static string WPFRCIsSESRSupported
        {
            get { return Stringx.BoolYesNo(m_nWPFRenderCapabilityIsSESRSupported); }
        }

        public static string WPFRCPixelShaderVersions
        {
            get { return m_zWPFRenderCapabilityPixelShaderVersions; }
        }

        public static string WPFRCTier
        {
            get { return m_zWPFRenderCapabilityTier; }
        }

        public static void GetProperties()
        {
            m_nHasErrors = false;
            GetWPFInstalledVersion();
            GetWPFRenderCapabilityIsSESRSupported();
            GetWPFRenderCapabilityPixelShaderVersions();
            GetWPFRenderCapabilityTier();
        }

        private static void GetWPFInstalledVersion()
        {
            // The WPF version information is stored in one of two registry values. The first value ("Version") is read first;
            // if it is empty, the second value ("ProductVersion") is used instead.

            try
            {
                m_zWPFInstalledVersion = (string)Registry.GetValue(WPF_VERSION_REGISTRY_KEY, "Version", null);
                if (string.IsNullOrEmpty(m_zWPFInstalledVersion))
                {
                    m_zWPFInstalledVersion = (string)Registry.GetValue(WPF_VERSION_REGISTRY_KEY, "ProductVersion", null);
                }

                if (string.IsNullOrEmpty(m_zWPFInstalledVersion))
                {
                    m_zWPFInstalledVersion = Resources.z_Unknown;
                }
            }
            catch
            {
                m_zWPFInstalledVersion = Resources.z_Unknown;
                m_nHasErrors = true;
            }
        }

        private static void GetWPFRenderCapabilityIsSESRSupported()
        {
            // Not wrapped in try, so an exception propagates out of GetProperties.
            m_nWPFRenderCapabilityIsSESRSupported = RenderCapability.IsShaderEffectSoftwareRenderingSupported;
        }

        private static void GetWPFRenderCapabilityPixelShaderVersions()
        {
            foreach (int nPixelShaderVersion in m_iWPFPixelShaderVersions)
            {
                // the IsPixelShaderVersionSupported method takes MajorVersion and MinorVersion as 'short' values
                short nMajorVersion = Convert.ToInt16(nPixelShaderVersion / 10);
                short nMinorVersion = Convert.ToInt16(nPixelShaderVersion % 10);

                if (RenderCapability.IsPixelShaderVersionSupported(nMajorVersion, nMinorVersion))
                {
                    // Each supported version is appended with a trailing space, e.g. "2.0 3.0 ".
                    m_zWPFRenderCapabilityPixelShaderVersions += Convert.ToString(nMajorVersion) + "." + Convert.ToString(nMinorVersion) + " ";
                }
            }
        }

        private static void GetWPFRenderCapabilityTier()
        {
            // the most significant 16 bits of the value represent the tier and the remaining bits are reserved internal system values.

            // On each tier value (from: http://msdn.microsoft.com/en-us/library/ms742073(v=vs.100).aspx  
            // Tier 0 - no hardware acceleration, DirectX less than 7.0
            // Tier 1 - partial hardware acceleration, DirectX 7.0 to 8.x, Minimum video memory 30 MB, Complexity limited by performance, Limited use of advanced WPF features, Minimum 2 MTUs for 2D
            // Tier 2 - most hardware acceleration, DirectX 9.0 or later, Pixel Shader version 2.0 or later, Vertex Shader version 2.0 or later, Text hardware accelerated, Minimum video memory of 128 MB, Minimum 4 MTUs for 3D

            int nRapidWPFTier = RenderCapability.Tier >> 16;

            switch (nRapidWPFTier)
            {
                case 0:
                    {
                        m_zWPFRenderCapabilityTier = "0  (no hardware acceleration, DirectX less than 7.0)";
                        break;
                    }
                case 1:
                    {
                        m_zWPFRenderCapabilityTier = "1  (partial hardware acceleration, DirectX 7.0 to 8.x, 30MB+, 2+ MTUs)";
                        break;
                    }
                case 2:
                    {
                        m_zWPFRenderCapabilityTier = "2  (most hardware acceleration, DirectX 9.0+, 120MB+, PS 2.0+, VS 2.0+, 4+ MTUs)";
                        break;
                    }
                default:
                    {
                        // Tiers not listed show their number followed by "(unknown)".
                        m_zWPFRenderCapabilityTier = Convert.ToString(nRapidWPFTier) + "  (unknown)";
                        break;
                    }
            }
        }
    }
}
