/*
 * Types a string into the sibling Text component at fSpeed characters per second. StartEffect
 * clears the label and arms the effect. Each Update then shows the first fSpeed × elapsed-time
 * characters until the whole string is visible, and OnFinish stops the effect, resets the timer
 * and invokes the onFinish callback.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class TypeTextWriter : MonoBehaviour
{
    [Range(1, 30)]
    public float fSpeed = 1;    // 字每秒
    float m_Timer = 0;   // 计时器
    string sContent;    // 整个字符串
    bool isActive = false;
    Text Showtext;

    [SerializeField]
    public Action onFinish;

    void Awake ()
    {
        Showtext = GetComponent<Text>();
    }

    public void StartEffect(string str)
    {
        isActive = true;
        sContent = str;
        Debug.Log("lenth++"+sContent.Length);
        Showtext.text = string.Empty;
    }

    public void OnFinish()
    {
        isActive = false;
        m_Timer = 0;
        Showtext.text = sContent;
        if (null == onFinish)
        {
            return;
        }
        onFinish();
    }

    void Update ()
    {
        OnStartWriter ();
    }

    void OnStartWriter ()
    {
        
        if (isActive)
        {
            // The check runs before the next substring, so completion fires one frame after the
            // last character appears. An empty string matches at once and finishes immediately.
            if(Showtext.text.Equals(sContent))
            {
                OnFinish();
                return;
            }

            // For example, fSpeed 10 after 0.35 s gives 3 characters, and the clamp caps the count
            // at the string length.
            int nCurCount = (int)(fSpeed * m_Timer);    // 现在显示几个字
            nCurCount = Mathf.Clamp (nCurCount, 0, sContent.Length);
			
            // 截取字符串
            Showtext.text = sContent.Substring (0, nCurCount);

            // m_Timer这个值持续增大，以便于之后求的nCurCount越来越大
            m_Timer += Time.deltaTime;

        }
    }
}
