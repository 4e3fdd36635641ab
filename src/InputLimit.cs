/*
 * Limits an InputField by a weighted length in which CJK unified ideographs and any character
 * above 255 count as two, and characters 0–255 count as one. Awake installs the validator, which
 * rejects any keystroke that would push the weighted length past MaxLimit.
 */
using UnityEngine;
using UnityEngine.UI;

//用于InputField输入框字符长度限制
public class InputLimit : MonoBehaviour
{
    public InputField inputField;
    public int MaxLimit = 12;
    private int numChinese;
    private int numChar;
    private int numOther;

    void Awake()
    {
        inputField.onValidateInput = _OnValidateInput;
    }

    char _OnValidateInput(string text, int charIndex, char addedChar)
    {
        // Returning '\0' makes InputField discard the typed character; with MaxLimit 12, six CJK
        // characters fill the field, and "ab中" measures 1 + 1 + 2 = 4.
        if (CalculatePlaces(text + addedChar) > MaxLimit)
        {
            return '\0';
        }
        return addedChar;
    }

    //计算字符串真正长度
    public int CalculatePlaces(string mString)
    {
        numChinese = 0;
        numChar = 0;
        numOther = 0;
        int count = 0;
        foreach (char myChar in mString)
        {
            if (myChar >= 0x4E00 && myChar <= 0x9FA5)
            {
                count = count + 2;
                numChinese++;
            }
            else if(myChar >= 0 && myChar <= 255)
            {
                count++;
                numChar++;
            }
            else
            {
                count = count + 2;
                numOther++;
            }

        }
        return count;
    }
}
