/*
 * Static pixel helpers for Texture2D. They paste one texture into another, blend a watermark into
 * a chosen corner, and merge several textures by keeping the darkest value of each channel. They
 * read and write pixels on the CPU, so the textures involved must be readable.
 */
using System.Collections.Generic;
using UnityEngine;

public class TextureCombine : MonoBehaviour {
    public static Texture2D CombinTextures (Texture2D[] arr) {
        return CombinTextures(new List<Texture2D>(arr));
    }

    public static Texture2D CombineTwoTextures (Texture2D source, Texture2D target, int startWidth, int startHeight) {
        // Writes target's pixels into source with their lower-left corner at (startWidth,
        // startHeight) and returns source itself; the whole of target must fit inside source.
        source.SetPixels32(startWidth, startHeight, target.width, target.height, target.GetPixels32());
        source.Apply();
        return source;
    }

    public enum WaterMarkConrner {
        uperLeft,  //左上
        uperRight,  //右上
        lowerLeft,  //左下
        lowerRight  //右下
    }

    public static Texture2D TextureOverlay (Texture2D backTexture, Texture2D upTexture,WaterMarkConrner w,Vector2 dis) {
        //两张不同的图片，背景图和水印图，将水印绘制到背景图上 (背景，水印，绘制位置，偏移量)
        Color[] pixels = upTexture.GetPixels();

        // Offsets count inward from the chosen corner, and rows count from the bottom. A 1024x768
        // back, a 128x64 mark, lowerRight and dis (10, 20) give x = 1024 - 128 - 10 = 886 and y =
        // 20.
        int x = 0, y = 0;
        switch (w){
            case WaterMarkConrner.lowerLeft:
                x = (int)dis.x;
                y = (int)dis.y;
                break;
            case WaterMarkConrner.lowerRight:
                x = backTexture.width - upTexture.width - (int)dis.x;
                y = (int)dis.y;
                break;
            case WaterMarkConrner.uperLeft:
                x = (int)dis.x;
                y = backTexture.height - upTexture.height - (int)dis.y;
                break;
            case WaterMarkConrner.uperRight:
                x = backTexture.width - upTexture.width - (int)dis.x;
                y = backTexture.height - upTexture.height - (int)dis.y;
                break;
        }
		//从指定位置开始，循环将水印绘制到图片上，这个位置由dis和w决定
		for (int i = 0; i < upTexture.width; i++)
		{
			for (int j = 0; j < upTexture.height; j++)
			{
				//水印点在背景图上对应的位置
				int m = i + x;
				// pixels is row-major from the bottom row, so mark pixel (i, j) sits at index
				// width * j + i. Alpha 0 takes the background colour, alpha below 0.5 gets the
				// averaged mix, and any other pixel keeps the mark's colour.
				int n = j + y;
				//当水印点二维数组对应位置是透明颜色，则绘制与背景图相一致的颜色
				if (upTexture.GetPixel(i, j).a == 0)
				{
					Color color = backTexture.GetPixel(m, n);
					pixels[upTexture.width * j + i] = color;
				}
				else if (upTexture.GetPixel(i, j).a < 0.5)
				{//否则颜色叠加
					Color color = backTexture.GetPixel(m, n);

					// Example: background (1,1,1,1) and mark (0,0,0,0.25) give ((1,1,1,1) +
					// (0,0,0,0.25) * 0.75) / 2 = (0.5, 0.5, 0.5, 0.594).
					pixels[upTexture.width * j + i] = (color * color.a + upTexture.GetPixel(i, j) * (1 - upTexture.GetPixel(i, j).a)) / 2;
				}
			}
		}
        // backTexture is changed in place without Apply. The returned copy is RGB24, so alpha is
        // dropped.
        backTexture.SetPixels(x, y, upTexture.width, upTexture.height, pixels);
        Texture2D newTex = new Texture2D(backTexture.width, backTexture.height, TextureFormat.RGB24,false);
        newTex.SetPixels32(0, 0, backTexture.width, backTexture.height, backTexture.GetPixels32());
        newTex.Apply();
        return newTex;
    }

    /// <summary>
    /// The output takes the largest width and the largest height in the list; the list must not be
    /// empty.
    /// </summary>
    public static Texture2D CombinTextures(List<Texture2D> tex) {
        int texWidth = -1;
        int texHeight = -1;

        for (int i = 0; i < tex.Count; i++) {
            texWidth = Mathf.Max(texWidth, tex[i].width);
            texHeight = Mathf.Max(texHeight, tex[i].height);
        }

        var newTex = new Texture2D(texWidth, texHeight);

        // The result starts from the first texture's pixels. Each later texture is sampled
        // nearest-neighbour, stretched to the output size, and each channel keeps the lower value.
        var pixels = tex[0].GetPixels();
        Color c1, c2;

        int len = texWidth * texHeight;
        var lastX = texWidth - 1;
        var lastY = texHeight - 1;
        for (int i = 1; i < tex.Count; i++) {
            Texture2D t = tex[i];
            for (int j = 0; j < len; j++) {
                int y = j / texWidth;
                int x = j % texWidth;

                c1 = pixels[j];
                // Scaling by x / lastX maps the last output column onto the last source column:
                // with a 256-wide output and a 128-wide texture, x 255 reads 127 and x 128 reads
                // 63.
                c2 = t.GetPixel((int)(((float)x / lastX) * (t.width - 1)), (int)(((float)y / lastY) * (t.height - 1)));

                c1.r = Mathf.Min(c1.r, c2.r);
                c1.g = Mathf.Min(c1.g, c2.g);
                c1.b = Mathf.Min(c1.b, c2.b);
                c1.a = Mathf.Min(c1.a, c2.a);
                pixels[j] = c1;
            }
        }

        newTex.SetPixels(pixels);
        newTex.Apply();
        return newTex;
    }
}
