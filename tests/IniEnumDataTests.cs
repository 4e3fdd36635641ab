/*
 * Writes an ini file into the streaming assets folder and reads it from Lua through IniEnumData.
 * When the file is missing, the data is loaded from a TextAsset instead. Looking up a missing
 * section, or a line starting with '#', returns the default, as does any lookup after Destroy.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class IniEnumDataTests : LuaTest
{
    [Fact]
    public void LoadsAFileOrATextAssetAndFallsBackToTheDefault()
    {
        Directory.CreateDirectory(Application.streamingAssetsPath);
        File.WriteAllText(Path.Combine(Application.streamingAssetsPath, "game.ini"), "; net\n[net]\n host = a.org \n# port=1\n");
        lua["asset"] = new TextAsset("[s]\r\nk=v\r\n");
        var r = lua.DoString(@"local ini = IniEnumData.New()
            ini.m_cfgName = 'game.ini'
            local r = { ini:Load(), ini:GetValue('net', 'host', 'd'), ini:GetValue('net', '# port', 'd'), ini:GetValue('x', 'host', 'd') }
            ini.m_cfgName = 'missing.ini'
            r[5], r[6], r[7] = ini:Load(), ini:LoadFromLua(asset), ini:GetValue('s', 'k', 'd')
            ini:Destroy()
            r[8] = ini:GetValue('s', 'k', 'd')
            return table.unpack(r)");
        // Spaces around the key and value are trimmed, and the TextAsset's CRLF line ends are
        // handled.
        Assert.Equal(new object[] { true, "a.org", "d", "d", false, true, "v", "d" }, r);
    }
}
