using System;
using System.Configuration;

namespace QUAMERA.HMES.Platform
{
    /// <summary>
    /// Where the program's web requests go. The App.config setting WebServerAddress is empty by default, so
    /// each request goes to the address its caller names; when it holds an address (e.g.
    /// http://localhost:8417/), each request goes there instead, with the original host as the first path
    /// segment and the rest of the original URL after it.
    /// </summary>
    internal static class WebServer
    {
        public static string Address(string zUrl)
        {
            string zServer = ConfigurationManager.AppSettings["WebServerAddress"];
            if (String.IsNullOrEmpty(zServer)) { return zUrl; }

            Uri cUri = new Uri(zUrl);
            return zServer.TrimEnd('/') + "/" + cUri.Host + cUri.PathAndQuery;
        }
    }
}
