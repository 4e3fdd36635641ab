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
    // Section name to that section's keys and values.
    readonly Dictionary<string, Dictionary<string, string>> m_values = new Dictionary<string, Dictionary<string, string>>();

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
        // A null section or key is never in the file (and a Dictionary takes no null key).
        if (section == null || key == null) return defaultValue;
        Dictionary<string, string> keys;
        if (!m_values.TryGetValue(section, out keys)) return defaultValue;
        string value;
        if (!keys.TryGetValue(key, out value)) return defaultValue;
        return value;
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
            if (line[0] == '[' && line[line.Length - 1] == ']')
            {
                section = line.Substring(1, line.Length - 2).Trim();
            }
            else if (eq > 0)
            {
                SetValue(section, line.Substring(0, eq).Trim(), line.Substring(eq + 1).Trim());
            }
        }
    }

    // A key given again in a section overwrites the earlier value.
    void SetValue(string section, string key, string value)
    {
        Dictionary<string, string> keys;
        if (!m_values.TryGetValue(section, out keys))
        {
            keys = new Dictionary<string, string>();
            m_values[section] = keys;
        }
        keys[key] = value;
    }
}
