// Stand-in for the NGUI interface kit's Localization: reads Resources/Localization.txt, a CSV
// whose first row is KEY and the language names; a key missing in the chosen language falls back
// to English, a key missing everywhere returns the key.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

public static class Localization
{
    static List<string> languages;
    static Dictionary<string, string[]> table;
    public static string language = "English";

    public static string Get(string key)
    {
        Load();
        string[] row;
        if (!table.TryGetValue(key, out row)) return key;
        string value = Column(row, language);
        if (string.IsNullOrEmpty(value)) value = Column(row, "English");
        return string.IsNullOrEmpty(value) ? key : value;
    }

    static string Column(string[] row, string lang)
    {
        int i = languages.IndexOf(lang);
        return i >= 0 && i < row.Length ? row[i] : null;
    }

    static void Load()
    {
        if (table != null) return;
        table = new Dictionary<string, string[]>();
        // Reads the file straight from disk next to the program, whereas NGUI loads the
        // localization text as a Unity Resources asset.
        string[] lines = File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "Resources", "Localization.txt"));
        languages = Split(lines[0]);
        languages.RemoveAt(0);
        for (int i = 1; i < lines.Length; i++)
        {
            List<string> cells = Split(lines[i]);
            if (cells.Count < 2) continue;
            string key = cells[0];
            cells.RemoveAt(0);
            table[key] = cells.ConvertAll(c => c.Replace("\\n", "\n")).ToArray();
        }
    }

    static List<string> Split(string line)
    {
        List<string> cells = new List<string>();
        StringBuilder cell = new StringBuilder();
        bool quoted = false;
        for (int i = 0; i < line.Length; i++)
        {
            char c = line[i];
            if (quoted && c == '"' && i + 1 < line.Length && line[i + 1] == '"') { cell.Append('"'); i++; }
            else if (c == '"') quoted = !quoted;
            else if (c == ',' && !quoted) { cells.Add(cell.ToString()); cell.Clear(); }
            else cell.Append(c);
        }
        cells.Add(cell.ToString());
        return cells;
    }
}
