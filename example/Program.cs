// The engine's part, and no more: a small scene of the project's components, frames run, what they did printed.
using System;
using UnityEngine;
using UnityEngine.UI;

static class Program
{
    static void Main()
    {
        EngineHost.Reset();
        EngineHost.SetScreenSize(800, 600);

        var camera = new GameObject("Main Camera", typeof(Camera)) { tag = "MainCamera" };
        camera.transform.position = new Vector3(0, 0, -10);

        var cube = new GameObject("Cube", typeof(BoxCollider), typeof(Cube));
        cube.transform.position = new Vector3(2.7f, 1.2f, 0);
        // FindPath only prints its two arguments here.
        cube.GetComponent<Cube>().FindPath = (x, y) => Console.WriteLine("Cube clicked: FindPath(" + x + ", " + y + ")");

        var label = new GameObject("Label", typeof(Text), typeof(TypeTextWriter));
        var writer = label.GetComponent<TypeTextWriter>();
        writer.fSpeed = 10;
        writer.onFinish = () => Console.WriteLine("TypeTextWriter finished: \"" + label.GetComponent<Text>().text + "\"");

        // The game's Lua starts through LuaManager and drives a bound component.
        var lua = new GameObject("GameManager").AddComponent<LuaFramework.LuaManager>();
        // The component becomes the Lua global writer, so the chunk below can set its speed and
        // start its effect.
        lua.LuaState["writer"] = writer;
        lua.DoString("writer.fSpeed = 10 writer:StartEffect('Hello, Lua!')");

        // The mouse is put on the cube's screen position as this camera projects it, and the
        // button is held down.
        EngineHost.MousePosition = camera.GetComponent<Camera>().WorldToScreenPoint(cube.transform.position);
        EngineHost.SetMouseButton(0, true);
        // 90 frames of 1/60 s, 1.5 s in all; every 30th frame prints the label, three lines in
        // all.
        for (int frame = 1; frame <= 90; frame++)
        {
            EngineHost.RunFrame(1f / 60f);
            if (frame % 30 == 0) Console.WriteLine("Frame " + frame + ": label shows \"" + label.GetComponent<Text>().text + "\"");
        }
        // The last 40 frames then run with the button up.
        EngineHost.SetMouseButton(0, false);
        EngineHost.RunFrames(40);
    }
}
