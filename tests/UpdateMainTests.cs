/*
 * Drives UpdateMain through engine frames to check how it copies listed files from the app content
 * folder into the data folder and when it calls Lua's Game.OnInitOK. The checks cover a first
 * start and a later start that finds the data already there.
 */
using System.IO;
using LuaFramework;
using UnityEngine;
using Xunit;

public class UpdateMainTests
{
    /// <summary>
    /// xUnit builds a new instance for each test, so the engine host is reset before every test.
    /// </summary>
    public UpdateMainTests() { EngineHost.Reset(); }

    [Fact]
    public void FirstStartExtractsEachListedFileThenInitialisesOnceAndSecondStartCopiesNothing()
    {
        string root = Path.Combine(Path.GetTempPath(), "updatemain-" + Path.GetRandomFileName());
        EngineHost.StreamingAssetsPath = Path.Combine(root, "app");
        EngineHost.PersistentDataPath = Path.Combine(root, "data");
        Directory.CreateDirectory(Path.Combine(EngineHost.StreamingAssetsPath, "lua"));
        // The list names two files in order; the first-frame checks depend on that order.
        File.WriteAllText(Util.AppContentPath + "files.txt", "lua/main.lua|9f2c\nconfig.txt|77aa\n");
        File.WriteAllText(Util.AppContentPath + "lua/main.lua", "print('hi')");
        File.WriteAllText(Util.AppContentPath + "config.txt", "v=1");

        var lua = new GameObject("lua").AddComponent<LuaManager>();
        lua.DoString("Game = { inits = 0 } function Game.OnInitOK() Game.inits = Game.inits + 1 end");
        // Lua numbers come back as doubles, so the counts below are compared as 0.0, 1.0 and 2.0.
        object Inits() { return lua.DoString("return Game.inits")[0]; }

        new GameObject("main").AddComponent<UpdateMain>();
        EngineHost.RunFrame();
        // After one frame only the first listed file has been copied.
        Assert.True(File.Exists(Util.DataPath + "lua/main.lua"));
        Assert.False(File.Exists(Util.DataPath + "config.txt"));
        EngineHost.RunFrames(2);
        Assert.Equal("v=1", File.ReadAllText(Util.DataPath + "config.txt"));
        Assert.Equal(File.ReadAllText(Util.AppContentPath + "files.txt"), File.ReadAllText(Util.DataPath + "files.txt"));
        // The files are all copied by now, but Game.OnInitOK has not been called yet.
        Assert.Equal(0.0, Inits());
        EngineHost.RunFrames(3);
        Assert.Equal(1.0, Inits());

        // The source copy of config.txt changes, so the later check can show that the second start
        // did not copy it again.
        File.WriteAllText(Util.AppContentPath + "config.txt", "v=2");
        new GameObject("main2").AddComponent<UpdateMain>();
        EngineHost.RunFrame();
        // With the data already present, the second start calls Game.OnInitOK within a single
        // frame.
        Assert.Equal(2.0, Inits());
        Assert.Equal("v=1", File.ReadAllText(Util.DataPath + "config.txt"));
        Directory.Delete(root, true);
    }
}
