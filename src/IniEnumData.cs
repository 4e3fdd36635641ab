using System.Collections.Generic;
using System.IO;
using UnityEngine;

/// <summary>
/// One INI configuration, read from the file m_cfgName under StreamingAssets or from a TextAsset that Lua
/// hands in. Lines: [section], key=value (both sides trimmed); blank lines and lines starting with ; or # skipped.
/// </summary>
public class IniEnumData
{
    public string m_cfgName;
    readonly Dictionary<(string, string), string> m_values = new Dictionary<(string, string), string>();

    public bool Load()
    {
        if (string.IsNullOrEmpty(m_cfgName)) return false;
        var path = Path.Combine(Application.streamingAssetsPath, m_cfgName);
        if (!File.Exists(path)) return false;
        Parse(File.ReadAllText(path));
        return true;
    }

    public bool LoadFromLua(TextAsset asset)
    {
        if (asset == null) return false;
        Parse(asset.text);
        return true;
    }

    public string GetValue(string section, string key, string defaultValue)
    {
        return m_values.TryGetValue((section, key), out var value) ? value : defaultValue;
    }

    public void Destroy()
    {
        m_values.Clear();
    }

    void Parse(string text)
    {
        m_values.Clear();
        var section = "";
        foreach (var raw in text.Split('\n'))
        {
            var line = raw.Trim();
            if (line.Length == 0 || line[0] == ';' || line[0] == '#') continue;
            int eq = line.IndexOf('=');
            if (line[0] == '[' && line[line.Length - 1] == ']') section = line.Substring(1, line.Length - 2).Trim();
            else if (eq > 0) m_values[(section, line.Substring(0, eq).Trim())] = line.Substring(eq + 1).Trim();
        }
    }
}
