using System;
using System.Configuration;

namespace QUAMERA.HMES.Platform
{
    /// <summary>
    /// Where the program's web requests go. The App.config setting WebServerAddress is empty by default, so
    /// each request goes to the address its caller names; when it holds an address (e.g.
    /// http://localhost:8417/), each request goes there instead, with the original host as the first path
    /// segment and the rest of the original URL after it. The file is read at each request, so a changed
    /// address takes effect at once.
    /// </summary>
    internal static class WebServer
    {
        public static string Address(string zUrl)
        {
            KeyValueConfigurationElement cServer = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).AppSettings.Settings["WebServerAddress"];
            if (cServer == null || String.IsNullOrEmpty(cServer.Value)) { return zUrl; }

            Uri cUri = new Uri(zUrl);
            return cServer.Value.TrimEnd('/') + "/" + cUri.Host + cUri.PathAndQuery;
        }
    }
}
