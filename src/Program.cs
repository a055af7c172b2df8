/*
 * Starts the program: Main opens a startup log, installs a handler for unhandled exceptions and
 * runs the main window. It returns 0 when the window closes normally, or 1 after a caught
 * exception. logPath is set only after a log write succeeds, so WriteLog does nothing when no log
 * could be opened. ReportFailure may be reached from both the catch in Main and the AppDomain
 * handler. The errorReported flag lets only the first failure be reported.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

internal static class Program {
    [DllImport("user32.dll", CharSet = CharSet.Unicode)]
    private static extern int MessageBoxW(IntPtr owner, string text, string caption, uint type);

    private static string logPath;
    private static int errorReported;

    [STAThread]
    private static int Main() {
        try {
            OpenStartupLog();
            AppDomain.CurrentDomain.UnhandledException +=
                delegate(object sender, UnhandledExceptionEventArgs args) {
                    ReportFailure(args.ExceptionObject as Exception ??
                        new Exception(Convert.ToString(args.ExceptionObject)));
                };
            // UI-thread exceptions are thrown instead of shown in the framework's dialog, so they
            // reach Main's catch or the handler above. This is set before any window exists.
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.ThrowException);
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            WriteLog(Lang.Get("Vytvářím hlavní okno."));
            using (StudioWindow window = new StudioWindow()) {
                window.Shown += delegate { WriteLog(Lang.Get("Hlavní okno bylo zobrazeno.")); };
                Application.Run(window);
            }
            return 0;
        } catch (Exception ex) {
            ReportFailure(ex);
            return 1;
        }
    }

    private static void OpenStartupLog() {
        string timestamp = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        // The first attempt uses local application data and the second uses the temp folder. A
        // failed attempt is swallowed and the next folder is tried.
        for (int attempt = 0; attempt < 2; attempt++) {
            try {
                string folder;
                if (attempt == 0) folder = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
                else folder = Path.GetTempPath();
                if (string.IsNullOrWhiteSpace(folder)) continue;
                string directory = Path.Combine(folder, "SyveRix", "MediaStudio");
                Directory.CreateDirectory(directory);
                string path = Path.Combine(directory, "spusteni.log");
                // Above 256 KiB the log is copied to .old, replacing any earlier copy, and then
                // emptied.
                if (File.Exists(path) && new FileInfo(path).Length > 262144) {
                    File.Copy(path, path + ".old", true);
                    File.WriteAllText(path, "");
                }
                File.AppendAllText(path, Environment.NewLine + timestamp + "  " +
                    Lang.Format("Spouštím Media Studio {0}", typeof(Program).Assembly.GetName().Version) +
                    " | CLR " + Environment.Version +
                    (Environment.Is64BitProcess ? " x64" : " x86") + Environment.NewLine);
                logPath = path;
                return;
            } catch (Exception) { }
        }
    }

    private static void WriteLog(string message) {
        try {
            if (logPath != null) File.AppendAllText(logPath, message + Environment.NewLine);
        } catch (Exception) { }
    }

    private static void ReportFailure(Exception ex) {
        // Exchange returns the old value, so only the first caller sees 0 and goes on. Later
        // failures return at once.
        if (Interlocked.Exchange(ref errorReported, 1) != 0) return;
        WriteLog(ex.ToString());
        string message = Lang.Get("Media Studio se zastavilo při chybě.") + Environment.NewLine +
            Environment.NewLine + ex.GetBaseException().Message;
        if (logPath != null) message += Environment.NewLine + Environment.NewLine +
            Lang.Format("Protokol: {0}", logPath);
        try {
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                MessageBoxW(IntPtr.Zero, message, "SyveRix Media Studio", 0x00000010 | 0x00010000);
            else MessageBox.Show(message, "SyveRix Media Studio", MessageBoxButtons.OK, MessageBoxIcon.Error);
        } catch (Exception) {
            Console.Error.WriteLine(message);
        }
    }
}
