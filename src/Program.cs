using System.Windows.Forms;
using QUAMERA.HMES.CommandLine;

namespace QUAMERA.HMES
{
    /// <summary>
    /// The program's start: reads the command line first (the main window reads -s and -xd from
    /// it), runs a command-line job (-c convert, -e edit, -h help) or opens the main window.
    /// </summary>
    internal static class Program
    {
        [STAThread]
        private static int Main()
        {
            if (!Parser.GetCommandLine()) return 1;

            // The command-line jobs read the same settings as the main window (backup on save,
            // export options), so they are loaded the same way first.
            if (Parser.DoConvertFile || Parser.DoEditFile)
            {
                Settings.AllSettings.Defaults();
                Settings.AllSettings.Load();
            }

            if (Parser.DoConvertFile) return Parser.ConvertFile() ? 0 : 1;
            if (Parser.DoEditFile) return Parser.EditFile() ? 0 : 1;

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            if (Parser.DoShowHelp)
            {
                Application.Run(new formCommandLine());
                return 0;
            }

            // A failed start-up check closes and disposes the main window in its constructor.
            Editor.xformMain xMain = new Editor.xformMain();
            if (!xMain.IsDisposed) Application.Run(xMain);
            return 0;
        }
    }
}
