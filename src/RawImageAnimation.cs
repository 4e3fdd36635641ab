/*
 * Plays a sprite sheet on a RawImage, in edit mode too, by moving its uvRect to the tile that
 * matches the elapsed time.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 游戏序列帧，UV动画类
/// </summary>

[ExecuteInEditMode, RequireComponent(typeof(RawImage))]
public class RawImageAnimation : MonoBehaviour
{
    public int TileX = 4;
    public int TileY = 4;
    public int Fps = 24;

    RawImage image; 

    // Use this for initialization
    void Awake()
    {
        image = GetComponent<RawImage>();
    }

    // Update is called once per frame
    void Update()
    {
        // The frame index wraps over TileX*TileY tiles, read row by row; at Fps 24 on a 4x4 sheet,
        // Time.time 1.0 gives 24 % 16 = 8, so x is 0 and y is 2.
        int fpsIndex = (int)(Time.time * Fps) % (TileX * TileY);
        int x = fpsIndex % TileX;
        int y = fpsIndex / TileX;

        //计算uv的基础步长
        Vector2 size = new Vector2(1.0f / TileX, 1.0f / TileY);

        //offectUV会匹配当前的uv来进行改变
        Vector2 offsetUV = new Vector2(x * size.x, 1.0f - size.y - y * size.y);

        // Rows are counted from the top of the texture because UV y starts at the bottom: row 2 of
        // 4 gives an offset y of 1 - 0.25 - 0.5 = 0.25.
        image.uvRect = new Rect(offsetUV, size); 
    }
}
