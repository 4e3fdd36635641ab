/*
 * Copies the screen pixels under the range rectangle into a texture and shows them in img. Capture
 * can be started from code or by ticking capture in the inspector. The read is delayed to the end
 * of the frame, after which CallBack runs.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class UICapture : MonoBehaviour
{
    public bool capture;
    /// 截取相机
    public Camera cam;
    /// 画布组件
    public Canvas canvas;
    /// 截取的Rect区域
    public RectTransform range;
    /// Rawimg
    public RawImage img;
    //回调
    public UnityAction CallBack;

    /// 存储贴图
    private Texture2D tex;

    /// <summary>
    /// Hides img first so that the previous capture does not show up in the new screenshot.
    /// </summary>
    public void Capture()
    {
        img.gameObject.SetActive(false);
        if (tex != null)
        {
            // Frees the previous texture before a new one is made, so repeated captures do not
            // pile up textures.
            Destroy(tex);
        }
        ///如果得到的截图模糊，缩放问题导致的，下面是缩放后等比例放大截图
        tex = new Texture2D(Convert.ToInt32(range.rect.width * canvas.scaleFactor), Convert.ToInt32(range.rect.height * canvas.scaleFactor), TextureFormat.RGBA32, false);
       
        StartCoroutine(takeScreenShot());
    }

    public IEnumerator takeScreenShot()
    {
        //等待渲染线程结束
        yield return new WaitForEndOfFrame();
        Vector2 p = RectTransformUtility.WorldToScreenPoint(cam, range.transform.position);

        /// 读取屏幕像素信息并存储为贴图数据
        ///屏幕坐标系和世界坐标系不一样，传进去的坐标需要根据屏幕坐标算
        tex.ReadPixels(new Rect(p.x, p.y - tex.height, tex.width, tex.height), 0, 0);
        ///Rect 是读取屏幕区域
        ///p.x, p.y - tex.height：正常像素是左下角开始的，但是图片是左上角开始，所以需要根据对应
        
        /// 将缓存区域的画笔颜色应用到画布上
        tex.Apply();
        /// 将图片赋予Rawimg，显示截图
        img.texture = tex;
        img.gameObject.SetActive(true);
        if (CallBack != null)
        {
            CallBack();
        }
    }

    private void Update()
    {
        if(capture)
        {
            capture = false;
            Capture();
        }
    }

    private void OnDestroy()
    {
        Destroy(tex);
    }
}
