using System;
using System.Globalization;

/// <summary>
/// The interface language. Messages are looked up by EngineText; this class holds the list of
/// languages, their names and the one chosen.
/// </summary>
internal static class Lang {
    // The order is the one LanguagePicker lists; "cs" is the source language, whose text is the key.
    internal static readonly string[] Codes = { "cs", "en", "zh", "es", "id", "vi", "de", "fr", "ja", "ko" };
    private static readonly string[] Names = {
        "Čeština", "English", "中文", "Español", "Bahasa Indonesia", "Tiếng Việt", "Deutsch", "Français", "日本語", "한국어"
    };

    // The system's interface language when it is listed, else English; the main window's picker
    // changes it.
    internal static string Code =
        Array.IndexOf(Codes, CultureInfo.CurrentUICulture.TwoLetterISOLanguageName) >= 0 ?
        CultureInfo.CurrentUICulture.TwoLetterISOLanguageName : "en";

    internal static string Name(string code) {
        return Names[Array.IndexOf(Codes, code)];
    }

    internal static string Get(string key) {
        return EngineText.Get(key);
    }

    internal static string Format(string key, params object[] values) {
        return EngineText.Format(key, values);
    }
}
