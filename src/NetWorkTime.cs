using System;
using System.Collections;
using UnityEngine;

public class NetWorkTime : MonoBehaviour {
    public string monthAndDay = "";

    void Update() {
        StartCoroutine(GetTime());
    }

    IEnumerator GetTime() {
        WWW www = new WWW("http://www.hko.gov.hk/cgi-bin/gts/time5a.pr?a=1");
        yield return www;
        // monthAndDay is set from the local clock only when the reply is empty or whitespace;
        // otherwise it keeps its current value.
        if (www.text == "" || www.text.Trim() == "") {
            monthAndDay = DateTime.Now.Month + "_" + DateTime.Now.Day;
        } else {
            Debug.Log(www.text.Substring(2, 10));
            www.Dispose();
        }
    }
}
