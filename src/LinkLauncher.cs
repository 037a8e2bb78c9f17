/*
 * Opens web addresses and two PDF documents stored beside the executable through the operating
 * system's shell. Failures are reported to the user in an information box, and each attempt is
 * recorded in the event log. LaunchUrl does the work for web addresses, and every fixed-address
 * wrapper further down only forwards its literal to it, so LaunchUrl's empty check, error box and
 * log entries apply to all of them. The two file launchers share one pattern: build a path under
 * the startup folder, check that the file exists, open it, then log. No state is kept between
 * calls.
 */
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.Properties;
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace QUAMERA.HMES
{
    internal static class LinkLauncher
    {
        /// <summary>
        /// Launches a URL.
        /// </summary>
        public static void LaunchUrl(string zUrl)
        {
            // The log write also sits inside the try, so a failure in Process.Start skips the
            // success entry and goes straight to the error box and the error entry.
            try
            {
                // A null or empty address returns at once with no message and no log entry, so the
                // caller gets no sign that nothing was opened.
                if (string.IsNullOrEmpty(zUrl))
                {
                    return;
                }

                // UseShellExecute = true lets the shell pick the handler registered for the
                // address's scheme, such as the default browser for http or https. Without it,
                // Process.Start would try to run the address as an executable file.
                ProcessStartInfo processStartInfo = new ProcessStartInfo
                {
                    FileName = zUrl,
                    UseShellExecute = true
                };
                Process.Start(processStartInfo);

                // The success entry records only the resource text and the calling method, not the
                // address that was opened.
                DataLog.Write(DataLog.EEventLevel.Information,
                              DataLog.EEventID.Information_General,
                              MethodBase.GetCurrentMethod(),
                              Resources.zLinkLauncher_Url_EventLog);
            }
            catch (Exception ex)
            {
                // May fail in Run-Time Environment if the user does not have a default program for the URL.

                MessageBoxx.Information(Stringx.JoinWithNewline(Resources.zLinkLauncher_Url_Error, zUrl));

                // The error entry joins the same resource text with the exception message, so the
                // log shows why the launch failed while the box shows which address failed.
                DataLog.Write(DataLog.EEventLevel.Error,
                              DataLog.EEventID.Information_General,
                              MethodBase.GetCurrentMethod(),
                              Stringx.JoinWithSpace(Resources.zLinkLauncher_Url_EventLog, ex.Message));
            }
        }

        /// <summary>
        /// Launches the Reference Manual PDF file.
        /// </summary>
        public static void LaunchFileReferenceManual()
        {
            // The path is built before the try so the catch can name it in its error box. It
            // combines the startup folder with a file name taken from resources; for example,
            // folder C:\App and name Manual.pdf give C:\App\Manual.pdf. A rooted name in resources
            // would replace the folder entirely.
            string zFileName = Path.Combine(Application.StartupPath, Resources.zLinkLauncher_ReferenceManual_FileName);

            try
            {
                // Checking for the file first turns the common missing-file case into a specific
                // message instead of an exception. A file that exists but has no registered viewer
                // still throws from Process.Start and lands in the catch.
                if (File.Exists(zFileName))
                {
                    ProcessStartInfo processStartInfo = new ProcessStartInfo
                    {
                        FileName = zFileName,
                        UseShellExecute = true
                    };
                    Process.Start(processStartInfo);
                }
                else
                {
                    MessageBoxx.Information(Stringx.JoinWithNewline(Resources.zLinkLauncher_ReferenceManual_Error, zFileName));
                }

                // This information entry is written after either branch, so a missing file is
                // logged the same way as a successful open.
                DataLog.Write(DataLog.EEventLevel.Information,
                              DataLog.EEventID.Information_General,
                              MethodBase.GetCurrentMethod(),
                              Resources.zLinkLauncher_ReferenceManual_EventLog);
            }
            catch (Exception ex)
            {
                // The catch shows the shared file-error text with the path, not the
                // manual-specific text used for a missing file, so the two kinds of failure read
                // differently to the user.
                MessageBoxx.Information(Stringx.JoinWithNewline(Resources.zLinkLauncher_File_Error, zFileName));

                DataLog.Write(DataLog.EEventLevel.Error,
                              DataLog.EEventID.Information_General,
                              MethodBase.GetCurrentMethod(),
                              Stringx.JoinWithSpace(Resources.zLinkLauncher_ReferenceManual_EventLog, ex.Message));
            }
        }

        /// <summary>
        /// Launches the Release Notes PDF file.
        /// </summary>
        public static void LaunchFileReleaseNotes()
        {
            // The same path rule as the reference manual applies, using the release-notes file
            // name from resources.
            string zFileName = Path.Combine(Application.StartupPath, Resources.zLinkLauncher_ReleaseNotes_FileName);

            try
            {
                // The order matches the reference manual: existence check, then either a shell
                // open or a missing-file box, then one information entry either way.
                if (File.Exists(zFileName))
                {
                    ProcessStartInfo processStartInfo = new ProcessStartInfo
                    {
                        FileName = zFileName,
                        UseShellExecute = true
                    };
                    Process.Start(processStartInfo);
                }
                else
                {
                    MessageBoxx.Information(Stringx.JoinWithNewline(Resources.zLinkLauncher_ReleaseNotes_Error, zFileName));
                }

                DataLog.Write(DataLog.EEventLevel.Information,
                              DataLog.EEventID.Information_General,
                              MethodBase.GetCurrentMethod(),
                              Resources.zLinkLauncher_ReleaseNotes_EventLog);
            }
            catch (Exception ex)
            {
                // As with the manual, an exception here shows the shared file-error text, and the
                // error entry adds the exception message.
                MessageBoxx.Information(Stringx.JoinWithNewline(Resources.zLinkLauncher_File_Error, zFileName));

                DataLog.Write(DataLog.EEventLevel.Error,
                              DataLog.EEventID.Information_General,
                              MethodBase.GetCurrentMethod(),
                              Stringx.JoinWithSpace(Resources.zLinkLauncher_ReleaseNotes_EventLog, ex.Message));
            }
        }

        /// <summary>
        /// Launches the Blog URL.
        /// </summary>
        public static void LaunchUrlBlog()
        {
            // Each wrapper from here on passes one fixed address to LaunchUrl. Changing a
            // destination only means editing its literal; the empty check, shell launch and
            // logging all stay in LaunchUrl.
            LaunchUrl(zUrl: "https://www.samplestudio.example/home/blog/");
        }

        /// <summary>
        /// Launches the Discord URL.
        /// </summary>
        public static void LaunchUrlDiscord()
        {
            LaunchUrl(zUrl: "https://discord.gg/EXAMPLE_INVITE");
        }

        /// <summary>
        /// Launches the Facebook Page URL.
        /// </summary>
        public static void LaunchUrlFacebookPage()
        {
            LaunchUrl(zUrl: "https://www.facebook.com/SampleStudio/");
        }

        /// <summary>
        /// Launches the Facebook Group URL.
        /// </summary>
        public static void LaunchUrlFacebookGroup()
        {
            LaunchUrl(zUrl: "https://www.facebook.com/groups/EXAMPLE_GROUP_ID");
        }

        /// <summary>
        /// Launches the Forums URL.
        /// </summary>
        public static void LaunchUrlForums()
        {
            LaunchUrl(zUrl: "https://www.samplestudio.example/forums/");
        }

        /// <summary>
        /// Launches the Google Asset URL.
        /// </summary>
        public static void LaunchUrlGoogleAsset()
        {
            LaunchUrl(zUrl: "https://drive.google.com/drive/folders/EXAMPLE_FOLDER_ID_ASSET?usp=drive_link");
        }

        /// <summary>
        /// Launches the Google Drive 1 URL.
        /// </summary>
        public static void LaunchUrlGoogleDrive1()
        {
            LaunchUrl(zUrl: "https://drive.google.com/drive/folders/EXAMPLE_FOLDER_ID_1?usp=drive_link");
        }

        /// <summary>
        /// Launches the Google Drive 1.40 URL.
        /// </summary>
        public static void LaunchUrlGoogleDrive1_40()
        {
            LaunchUrl(zUrl: "https://drive.google.com/drive/folders/EXAMPLE_FOLDER_ID_1_40?usp=drive_link");
        }

        /// <summary>
        /// Launches the Google Drive 2 URL.
        /// </summary>
        public static void LaunchUrlGoogleDrive2()
        {
            LaunchUrl(zUrl: "https://drive.google.com/drive/folders/EXAMPLE_FOLDER_ID_2?usp=drive_link");
        }

        /// <summary>
        /// Launches the Google Drive 2.40 URL.
        /// </summary>
        public static void LaunchUrlGoogleDrive2_40()
        {
            LaunchUrl(zUrl: "https://drive.google.com/drive/folders/EXAMPLE_FOLDER_ID_2_40?usp=drive_link");
        }

        /// <summary>
        /// Launches the Instagram URL.
        /// </summary>
        public static void LaunchUrlInstagram()
        {
            LaunchUrl(zUrl: "https://www.instagram.com/samplestudio/");
        }

        /// <summary>
        /// Launches the Patreon URL.
        /// </summary>
        public static void LaunchUrlPatreon()
        {
            LaunchUrl(zUrl: "https://www.patreon.com/samplestudio");
        }

        /// <summary>
        /// Launches the PayPal URL.
        /// </summary>
        public static void LaunchUrlPayPal()
        {
            LaunchUrl(zUrl: "https://www.paypal.com/");
        }

        /// <summary>
        /// Launches the Reference Manual URL.
        /// </summary>
        public static void LaunchUrlReferenceManual()
        {
            // This opens an online page, unlike LaunchFileReferenceManual, which opens the local
            // PDF and shows a box if that file is absent.
            LaunchUrl(zUrl: "https://www.samplestudio.example/terresculptor/");
        }

        /// <summary>
        /// Launches the Shopify URL.
        /// </summary>
        public static void LaunchUrlShopify()
        {
            LaunchUrl(zUrl: "https://shop.samplestudio.example");
        }

        /// <summary>
        /// Launches the Support URL.
        /// </summary>
        public static void LaunchUrlSupport()
        {
            LaunchUrl(zUrl: "https://www.samplestudio.example/home/support/");
        }

        /// <summary>
        /// Launches the TerreSculptor URL.
        /// </summary>
        public static void LaunchUrlTerreSculptor()
        {
            LaunchUrl(zUrl: "https://www.samplestudio.example/home/terresculptor/");
        }

        /// <summary>
        /// Launches the Twitch URL.
        /// </summary>
        public static void LaunchUrlTwitch()
        {
            // This address and the one in LaunchUrlWiki use http rather than https. The shell
            // passes either scheme to its registered handler in the same way.
            LaunchUrl(zUrl: "http://www.twitch.tv/samplestudio");
        }

        /// <summary>
        /// Launches the Twitter URL.
        /// </summary>
        public static void LaunchUrlTwitter()
        {
            LaunchUrl(zUrl: "https://x.com/samplestudio");
        }

        /// <summary>
        /// Launches the Website URL.
        /// </summary>
        public static void LaunchUrlWebsite()
        {
            LaunchUrl(zUrl: "https://www.samplestudio.example/");
        }

        /// <summary>
        /// Launches the Wiki URL.
        /// </summary>
        public static void LaunchUrlWiki()
        {
            LaunchUrl(zUrl: "http://www.wikihost.example/wiki/");
        }

        /// <summary>
        /// Launches the YouTube URL.
        /// </summary>
        public static void LaunchUrlYouTube()
        {
            // As with every wrapper here, an address that cannot be opened shows the error box
            // with that address and writes an error entry, and nothing is returned to the caller.
            LaunchUrl(zUrl: "https://www.youtube.com/channel/EXAMPLE_CHANNEL_ID");
        }
    }
}
