/*
 * Runs the built program as a separate mono process with a German locale and a chosen data folder,
 * then reads its log file and standard error. One test waits for the window to show. Two start it
 * without DISPLAY so that Windows Forms fails, and check the exit code, the message on standard
 * error, the oversized log being moved to .old, and the fallback to TMPDIR when the data folder
 * cannot be used. Each test gets fresh folders from NewFolder, so runs never share a log.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Xunit;

// Lang.Code is static, so no test may run beside one that sets it.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class StartupTests {
    private static string NewFolder() {
        string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(folder);
        return folder;
    }

    // Starts the built program in German; without a display Windows Forms fails at once.
    private static Process Start(string dataHome, bool display, string tempFolder) {
        ProcessStartInfo info = new ProcessStartInfo("mono", "\"" + typeof(Program).Assembly.Location + "\"");
        info.UseShellExecute = false;
        info.RedirectStandardError = true;
        info.EnvironmentVariables["XDG_DATA_HOME"] = dataHome;
        info.EnvironmentVariables["LANG"] = "de_DE.UTF-8";
        // LC_ALL is removed because, when it is set, it overrides LANG and the program would not
        // see the German locale.
        info.EnvironmentVariables.Remove("LC_ALL");
        if (!display) info.EnvironmentVariables.Remove("DISPLAY");
        if (tempFolder != null) info.EnvironmentVariables["TMPDIR"] = tempFolder;
        return Process.Start(info);
    }

    private static string LogPathIn(string folder) {
        return Path.Combine(folder, "SyveRix", "MediaStudio", "spusteni.log");
    }

    [Fact]
    public void StartShowsTheWindowAndLogsInTheSystemLanguage() {
        string dataHome = NewFolder();
        string log = LogPathIn(dataHome);
        using (Process studio = Start(dataHome, true, null)) {
            try {
                Stopwatch clock = Stopwatch.StartNew();
                // Polls every 200 ms until the log holds the shown-window line, the process exits,
                // or 60 seconds pass, and the assertions below then tell which of these happened.
                while (!(File.Exists(log) && File.ReadAllText(log).Contains("Hauptfenster wurde angezeigt.")) &&
                    !studio.HasExited && clock.Elapsed < TimeSpan.FromSeconds(60)) Thread.Sleep(200);
                string text = File.ReadAllText(log);
                Assert.Contains("Media Studio " + typeof(Program).Assembly.GetName().Version + " wird gestartet", text);
                Assert.Contains("Hauptfenster wird erstellt." + Environment.NewLine + "Hauptfenster wurde angezeigt.", text);
            } finally {
                if (!studio.HasExited) studio.Kill();
            }
        }
    }

    [Fact]
    public void FailureIsLoggedAndReportedAfterTheFullLogIsSetAside() {
        string dataHome = NewFolder();
        string log = LogPathIn(dataHome);
        Directory.CreateDirectory(Path.GetDirectoryName(log));
        // The assertions below expect this file to end up unchanged as spusteni.log.old, with a
        // new log that holds none of its contents.
        File.WriteAllText(log, new string('x', 262145));
        using (Process studio = Start(dataHome, false, null)) {
            // Standard error is read to its end before WaitForExit, so a full redirect pipe cannot
            // stall the child process while the test waits.
            string errors = studio.StandardError.ReadToEnd();
            Assert.True(studio.WaitForExit(60000));
            Assert.Equal(1, studio.ExitCode);
            Assert.Contains("Media Studio wurde wegen eines Fehlers beendet.", errors);
            Assert.Contains("Protokoll: " + log, errors);
        }
        Assert.Equal(262145, new FileInfo(log + ".old").Length);
        string text = File.ReadAllText(log);
        Assert.DoesNotContain("xxxx", text);
        Assert.Contains("System.TypeInitializationException", text);
    }

    [Fact]
    public void LogFallsBackToTheTempFolder() {
        // A file where the data folder should be makes the first location fail.
        string dataHome = Path.Combine(NewFolder(), "file");
        File.WriteAllText(dataHome, "");
        string tempFolder = NewFolder();
        using (Process studio = Start(dataHome, false, tempFolder)) {
            string errors = studio.StandardError.ReadToEnd();
            Assert.True(studio.WaitForExit(60000));
            // With XDG_DATA_HOME pointing at a file, the reported log path must sit under TMPDIR
            // with the same relative layout.
            Assert.Contains("Protokoll: " + LogPathIn(tempFolder), errors);
        }
        Assert.Contains("System.TypeInitializationException", File.ReadAllText(LogPathIn(tempFolder)));
    }
}
