using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

/// <summary>
/// Localisation: the strings of a language are a text file under Resources/Localization (English.txt),
/// one "key&lt;TAB&gt;text" a line ('#' starts a comment line, "\n" in a text is a line break).
/// </summary>
public static class LocalizerUtility
{
    public static string language = "English";

    private static Dictionary<string, string> _strings;

    /// <summary>
    /// Loads the strings of a language (the current one if null); L loads them on first use.
    /// </summary>
    public static void Load(string lang = null)
    {
        if (lang != null)
            language = lang;

        // The table is replaced even when the file is missing, so L then returns keys as they are.
        _strings = new Dictionary<string, string>();
        TextAsset asset = Resources.Load<TextAsset>("Localization/" + language);
        if (asset == null)
        {
            Debug.LogWarning("Localization not found: " + language);
            return;
        }

        // Lines are split on '\n' and any '\r' is trimmed, so both LF and CRLF files load.
        foreach (string raw in asset.text.Split('\n'))
        {
            string line = raw.TrimEnd('\r');
            int tab = line.IndexOf('\t');
            // A line needs a non-empty key before its tab. A later duplicate key overwrites the
            // earlier one.
            if (tab <= 0 || line.StartsWith("#"))
                continue;
            // A literal backslash-n in the file becomes a line break.
            _strings[line.Substring(0, tab)] = line.Substring(tab + 1).Replace("\\n", "\n");
        }
    }

    /// <summary>
    /// The text of key (the key itself if it has none), formatted with args if any are given.
    /// </summary>
    public static string L(string key, params object[] args)
    {
        if (key == null)
            return string.Empty;
        if (_strings == null)
            Load();

        string text;
        if (!_strings.TryGetValue(key, out text))
            text = key;

        if (args == null || args.Length == 0)
            return text;
        try
        {
            // The invariant culture keeps number and date formatting the same whatever the device
            // locale.
            return string.Format(CultureInfo.InvariantCulture, text, args);
        }
        catch (FormatException)
        {
            // On a malformed format string, the unformatted text is returned instead of throwing.
            return text;
        }
    }
}
