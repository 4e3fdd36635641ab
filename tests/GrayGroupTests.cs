/*
 * Greys every Image under the root from Lua through the static SetGray, including the image on an
 * inactive child. Setting the Gray property to false then puts each image back on its default
 * material.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GrayGroupTests : LuaTest
{
    [Fact]
    public void GreysEveryImageUnderTheObjectAndRestoresThem()
    {
        var root = new GameObject("root", typeof(Image), typeof(GrayGroup));
        var child = new GameObject("child", typeof(Image));
        child.transform.SetParent(root.transform, false);
        child.SetActive(false);
        var images = root.GetComponentsInChildren<Image>(true);
        lua["go"] = root;
        lua["g"] = root.GetComponent<GrayGroup>();
        lua.DoString("GrayGroup.SetGray(go, true)");
        Assert.All(images, i => Assert.Equal("Custom/UI-Gray", i.material.shader.name));
        lua.DoString("g.Gray = false");
        Assert.All(images, i => Assert.Same(i.defaultMaterial, i.material));
    }
}
