/*
 * Checks that message lookups follow Lang.Code, whether it is set directly, set in a loop over
 * every listed code, or set through the main window's picker. Each test leaves Lang.Code changed,
 * so they rely on the assembly-wide switch in StartupTests that stops tests from running in
 * parallel.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

public class LanguageTests {
    [Fact]
    public void MessagesFollowTheChosenLanguage() {
        Lang.Code = "de";
        Assert.Equal("Vorgang abgebrochen.", Lang.Get("Akce byla zrušena."));
        // EngineText is called directly here to show that it reads the same Lang.Code that
        // Lang.Get goes through.
        Assert.Equal("ffmpeg (Code 2)", EngineText.Format("{0} (kód {1})", "ffmpeg", 2));
        // The source language has no column: its text is the key.
        Lang.Code = "cs";
        Assert.Equal("ffmpeg (kód 2)", Lang.Format("{0} (kód {1})", "ffmpeg", 2));
        Assert.Equal("Akce byla zrušena.", EngineText.Get("Akce byla zrušena."));
    }

    [Fact]
    public void EveryLanguageHasTheMessagesTheProgramWrites() {
        foreach (string code in Lang.Codes) {
            Lang.Code = code;
            Assert.Contains("Media Studio 1.0", Lang.Format("Spouštím Media Studio {0}", "1.0"));
            Assert.Contains("/log", Lang.Format("Protokol: {0}", "/log"));
            // These results go unchecked, so each lookup only has to return without throwing for
            // every language.
            Lang.Get("Vytvářím hlavní okno.");
            Lang.Get("Hlavní okno bylo zobrazeno.");
            Lang.Get("Media Studio se zastavilo při chybě.");
        }
    }

    [Fact]
    public void PickingALanguageInTheMainWindowSetsIt() {
        using (StudioWindow window = new StudioWindow()) {
            window.Show();
            Application.DoEvents();
            LanguagePicker picker = window.Controls.OfType<LanguagePicker>().Single();
            Assert.Equal(Lang.Codes.Length, picker.Items.Count);
            // Setting SelectedItem raises SelectedIndexChanged, whose handler in StudioWindow
            // copies SelectedCode into Lang.Code.
            picker.SelectedItem = "Deutsch";
            Assert.Equal("de", Lang.Code);
            Assert.Equal("Vorgang abgebrochen.", Lang.Get("Akce byla zrušena."));
            picker.SelectedItem = "Čeština";
            Assert.Equal("Akce byla zrušena.", Lang.Get("Akce byla zrušena."));
        }
    }
}
