/*
 * Swaps a UI Image's material between a lazily created grayscale material and the default.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using UnityEngine.U2D;
using UnityEngine.Sprites;
using DG.Tweening;
using DG.Tweening.Core;
using System.Reflection.Emit;
using UnityEngine.Networking;

public static class UIImageGray
{
    private static Material grayMat;
    /// <summary>
    /// All greyed images share one material, which is built from the shader on the first call.
    /// </summary>
    private static Material GetGrayMat()
    {
        if (grayMat == null)
        {
            var shader = Shader.Find("Custom/UI-Gray");
            if (shader == null)
            {
                Debug.Log("null");
                // When the shader is missing, SetUIGray assigns null, which leaves the image with
                // its default look.
                return null;
            }
            grayMat = new Material(shader);
        }
        return grayMat;
    }
    public static void SetUIGray(Image img)
    {
        img.material = GetGrayMat();
        img.SetMaterialDirty();
    }
    public static void Recovery(Image img)
    {
        // Setting the material to null puts back the Graphic's default UI material.
        img.material = null;
    }
}
