/*
 * Fills monthAndDay with the current month and day, written M_d without leading zeros, from a web
 * time service's reply. Update starts a new request coroutine every frame.
 */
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
        // An empty reply gives today's date from the local clock; otherwise the reply's seconds since 1970.
        if (www.text == "" || www.text.Trim() == "") {
            monthAndDay = DateTime.Now.Month + "_" + DateTime.Now.Day;
            www.Dispose();
        } else {
            Debug.Log(www.text.Substring(2, 10));
            // Reads ten characters from index 2; a shorter reply or non-digits throw here, leaving
            // monthAndDay unchanged.
            monthAndDay = DateTimeOffset.FromUnixTimeSeconds(long.Parse(www.text.Substring(2, 10))).LocalDateTime.ToString("M_d");
            www.Dispose();
        }
    }
}
