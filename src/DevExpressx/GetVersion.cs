/*
 * Reports the version of the DevExpress assembly that holds SimpleButton as a dotted
 * Major.Minor.Build.Revision string.
 */
using DevExpress.XtraEditors;
using PanelControlx = QUAMERA.HMES.DevExpressx.PanelControlx;
using System;
using Drawing = System.Drawing;
using Reflection = System.Reflection;
using Skin = QUAMERA.HMES.DevExpressx.Skin;

namespace QUAMERA.HMES.DevExpressx {
    internal static class GetVersion {

        public static string GetVersionString() {
            try {
                // SimpleButton only locates the loaded editors assembly; its type is not otherwise
                // used.
                Reflection.Assembly a = Reflection.Assembly.GetAssembly(typeof(SimpleButton));
                return string.Join(".",
                          Convert.ToString(a.GetName().Version.Major),
                          Convert.ToString(a.GetName().Version.Minor),
                          Convert.ToString(a.GetName().Version.Build),
                          Convert.ToString(a.GetName().Version.Revision));
            }
            catch {
                // Any exception is swallowed, so callers get an empty string instead of an error
                // and must treat empty as unknown.
                return string.Empty;
            }
        }

    } // End of class

} // End of namespace
