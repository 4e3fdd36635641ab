/*
 * Once, at Start, replaces the sibling Text's content with the first value returned by the
 * Lua-side DictManager.ParseText for UIKey; an empty key, a missing Text or an empty result leaves
 * the text unchanged.
 */
using UnityEngine;
using UnityEngine.UI;
using LuaFramework;

[DisallowMultipleComponent]
public class LocalizeText : MonoBehaviour
{
    public string UIKey          = string.Empty;

    void Start()
    {
        if (!string.IsNullOrEmpty(UIKey))
        {
            Text text = this.GetComponent<Text>();

            if (null != text)
            {
                object[] temp = Util.CallMethod("DictManager", "ParseText", UIKey);
                if (temp != null && temp.Length > 0)
                    text.text = temp[0].ToString();
            }
        }
    }
}
