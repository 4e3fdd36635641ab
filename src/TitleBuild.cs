/*
 * Fills the scene with a 30 by 30 map of tile clones when the object starts. Each clone is named
 * by its h and l indices, given one of two colours in a checkerboard, and placed under parentObj
 * on a diagonal lattice.
 */
using UnityEngine;

public class TitleBuild : MonoBehaviour
{
    /// <summary>
    /// 六边形宽度
    /// </summary>
    public float tileWidth = 0.496f;
    /// <summary>
    /// 六边形高度
    /// </summary>
    public float tileHeight = 0.402f;

    /// <summary>
    /// 地图父节点
    /// </summary>
    public GameObject parentObj;
    /// <summary>
    /// 一个地图片区（六边形）的预设，包含一个地图片区的信息和功能
    /// </summary>
    public GameObject titleObj;

    void Start()
    {
        TitleMapBuild();
    }

    void Update()
    {

    }

    /// <summary>
    /// 地图块生成的规则集
    /// 数学推导集 将地图块生成的规则公式化
    /// </summary>
    public void TitleMapBuild()
    {
        // h and l both run from 0 to 29, so 900 tiles are created in each call.
        for (int h = 0; h < 30; h++)
        {
            for (int l = 0; l < 30; l++)
            {
                //根据 六边形和坐标映射 生成一个六边冽图块
                GameObject tile = GameObject.Instantiate(titleObj);
                tile.name = "h:" + h + "l:" + l;
                //修改图块的例和偶数不同颜色
                //如果源对象使用了动态加载 克隆对象需要 收集源对象的属性数据 而改动
                Renderer renderer = tile.transform.Find("linxing").GetComponent<Renderer>();
                // A tile is white when h + l is odd and green when it is even. For example, h=1,
                // l=0 gives white, and h=1, l=1 gives green.
                if (l % 2 == 0)
                {
                    if (h % 2 == 1)
                        renderer.material.color = Color.white;
                    else
                        renderer.material.color = new Color(100 / 255f, 224 / 255f, 2 / 255f);
                }
                else
                {
                    if (h % 2 == 1)
                        renderer.material.color = new Color(100 / 255f, 224 / 255f, 2 / 255f);
                    else
                        renderer.material.color = Color.white;
                }

                // The world position is set on the next line, so it overrides whatever local
                // placement the parenting produced.
                tile.transform.SetParent(parentObj.transform, false);
                //设置图块在世界场景父节点对象下的位置
                tile.transform.position = new Vector3((h * tileWidth / 2) - (l * tileWidth / 2), 0.1f, -((h + 1) * tileHeight / 2 + l * tileHeight / 2));
            }
        }
    }
}
