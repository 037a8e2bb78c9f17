/*
 * Reads descriptive attributes and version numbers from the assembly that holds this code and
 * returns them as strings. Each attribute reader looks up one attribute type and takes the first
 * match. It returns an empty string when none is found or when the lookup or cast throws.
 * TargetFramework reduces the framework display name to the version text after its last space and
 * returns ".NET?" on failure. The Version helpers build their text from parts of the assembly
 * version, passing pairs of parts to JoinWithPeriod.
 */
using System;
using System.Reflection;
using System.Runtime.Versioning;

namespace QUAMERA.HMES
{
   internal static class Assemblyx
   {
      #region METHODS
      public static string Company()
      {
         try
         {
            object[] l_oaAttributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCompanyAttribute), false);
            // An assembly without a company attribute gives an empty array here, which becomes an
            // empty string rather than an index error.
            if (l_oaAttributes.Length == 0) return string.Empty;
            return ((AssemblyCompanyAttribute)l_oaAttributes[0]).Company;
         }
         catch { return string.Empty; }
      }
      public static string Copyright()
      {
         try
         {
            object[] l_oaAttributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false);
            if ((l_oaAttributes == null) || (l_oaAttributes.Length == 0)) return string.Empty;
            return ((AssemblyCopyrightAttribute)l_oaAttributes[0]).Copyright;
         }
         catch { return string.Empty; }
      }
      public static string Description()
      {
         try
         {
            object[] l_oaAttributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyDescriptionAttribute), false);
            if ((l_oaAttributes == null) || (l_oaAttributes.Length == 0)) return string.Empty;
            return ((AssemblyDescriptionAttribute)l_oaAttributes[0]).Description;
         }
         catch { return string.Empty; }
      }
      public static string Product()
      {
         try
         {
            object[] l_oaAttributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyProductAttribute), false);
            if ((l_oaAttributes == null) || (l_oaAttributes.Length == 0)) return string.Empty;
            return ((AssemblyProductAttribute)l_oaAttributes[0]).Product;
         }
         catch { return string.Empty; }
      }
      public static string TargetFramework()
      {
         try
         {
            // This default is kept when no TargetFrameworkAttribute is found, and it reduces to
            // "0.0".
            string l_sFramework = ".NET Framework 0.0";
            object[] l_oaAttributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(TargetFrameworkAttribute), true);
            if (l_oaAttributes.Length != 0) l_sFramework = ((TargetFrameworkAttribute)l_oaAttributes[0]).FrameworkDisplayName;
            // The search starts from the end, so the space inside ".NET Framework" is skipped and
            // the version number is found in both name forms.
            int l_iFirstSpaceLocation = l_sFramework.LastIndexOf(" ");
            // l_iLength counts the characters after the last space. For ".NET Framework 4.8" the
            // length is 18 and the last space sits at 14, so 18 - 14 - 1 = 3, the length of "4.8".
            // With no space, LastIndexOf gives -1 and the whole name is counted.
            int l_iLength = l_sFramework.Length - l_iFirstSpaceLocation - 1;
            l_sFramework = l_sFramework.Right(l_iLength);
            return l_sFramework;
         }
         catch { return ".NET?"; }
      }
      public static string Title()
      {
         try
         {
            object[] l_oaAttributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyTitleAttribute), false);
            if ((l_oaAttributes == null) || (l_oaAttributes.Length == 0)) return string.Empty;
            return ((AssemblyTitleAttribute)l_oaAttributes[0]).Title;
         }
         catch { return string.Empty; }
      }
      public static string Version()
      {
         return Assembly.GetExecutingAssembly().GetName().Version.ToString();
      }
      /// <summary>
      /// Build and Revision are read from separate GetName calls and turned into text before being
      /// joined.
      /// </summary>
      public static string VersionBuildRev()
      {
         return Assembly.GetExecutingAssembly().GetName().Version.Build.ToString()
            .JoinWithPeriod( Assembly.GetExecutingAssembly().GetName().Version.Revision.ToString() );
      }
      public static string VersionMajMin()
      {
         return Assembly.GetExecutingAssembly().GetName().Version.Major.ToString()
            .JoinWithPeriod(Assembly.GetExecutingAssembly().GetName().Version.Minor.ToString());
      }
      public static string VersionMajor()
      {
         return Assembly.GetExecutingAssembly().GetName().Version.Major.ToString();
      }
      public static string VersionMajZero()
      {
         return Assembly.GetExecutingAssembly().GetName().Version.Major.ToString()
            .JoinWithPeriod("0");
      }
      #endregion
   }
}
