/*
 * Draws three immediate-mode buttons, and each one loads the named scene when clicked. OnGUI can
 * run several times per frame, so the button rectangles are rebuilt on every call.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;


public class Entry : MonoBehaviour
{
    void OnGUI()
    {
        if (GUI.Button(new Rect(150, 100, 500, 100), "AnalyticsEntry"))
        {
            Application.LoadLevel("AnalyticsEntry");
        }
        if (GUI.Button(new Rect(150, 300, 500, 100), "Push"))
        {
            Application.LoadLevel("PushDemo");
        }
        if (GUI.Button(new Rect(150, 500, 500, 100), "Social"))
        {
            Application.LoadLevel("SocialDemo");
        }
    }
}
