// Stand-in for the web servers the program asks and this machine can't reach: the software update server (its
// version file), the map tile servers of the Topography Explorer and the elevation tile server (Terrarium PNG and
// GeoTIFF) of the Mapper Explorer. It serves on http://localhost:PORT/ (PORT is the first argument, 8417 by default)
// what the program's own code reads when the WebServerAddress setting in HMES.exe.config points at it; the original
// host is the first path segment of each request. The tiles are made per request (Tiles.cs); the only file served
// as it is is version.txt, and only for the version file of its own major version ("...<major>version.txt").
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace WebServer
{
    public static class Program
    {
        static int Main(string[] args)
        {
            int iPort = args.Length > 0 ? int.Parse(args[0]) : 8417;
            Start(iPort);
            Console.WriteLine("Serving on http://localhost:" + iPort + "/ (Ctrl+C ends)");
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }

        /// <summary>Starts serving on the port and returns the listener; each request is answered on the thread pool.</summary>
        public static HttpListener Start(int iPort)
        {
            HttpListener cListener = new HttpListener();
            cListener.Prefixes.Add("http://localhost:" + iPort + "/");
            cListener.Start();
            new Thread(() =>
            {
                while (cListener.IsListening)
                {
                    HttpListenerContext cContext;
                    try { cContext = cListener.GetContext(); } catch { return; }
                    ThreadPool.QueueUserWorkItem(_ => Answer(cContext));
                }
            }) { IsBackground = true }.Start();
            return cListener;
        }

        static void Answer(HttpListenerContext cContext)
        {
            string zPath = cContext.Request.Url.AbsolutePath;
            byte[] baBody = null;
            string zType = "image/png";
            try
            {
                if (zPath.EndsWith("version.txt"))
                {
                    string zVersion = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "version.txt"));
                    string zMajor = zVersion.Split(new char[0], StringSplitOptions.RemoveEmptyEntries)[1].Split('.')[0];
                    if (Regex.Match(zPath, @"(\d+)version\.txt$").Groups[1].Value == zMajor)
                    {
                        baBody = Encoding.ASCII.GetBytes(zVersion);
                        zType = "text/plain";
                    }
                }
                else
                {
                    baBody = Tiles.Make(zPath, ref zType);
                }
            }
            catch (Exception cException)
            {
                Console.WriteLine(zPath + ": " + cException.Message);
            }
            Console.WriteLine((baBody == null ? "404 " : "200 ") + zPath);
            cContext.Response.StatusCode = baBody == null ? 404 : 200;
            cContext.Response.ContentType = zType;
            if (baBody != null) cContext.Response.OutputStream.Write(baBody, 0, baBody.Length);
            cContext.Response.Close();
        }
    }
}
