/*
 * Extends InputField so it can cut its text until a weighted length stays within characterLimit,
 * with each character counted under one of four schemes. CheckLimit picks the scheme from the
 * serialized splitType and writes the result back to text. GetSplitName trims the text to at most
 * characterLimit + 1 characters and passes it to the matching splitter. Each splitter walks
 * character by character, adds to a running size and stops before the first character that would
 * push the size past characterLimit.
 */
using System.Text;
using UnityEngine.Serialization;

namespace UnityEngine.UI
{
    public class CustomInputField : InputField
    {
#region 解决中文截断问题

        /// <summary>
        /// FormerlySerializedAs keeps values that were saved under the field name SplitType.
        /// </summary>
        [FormerlySerializedAs("SplitType")] [SerializeField]
        private SplitType splitType = SplitType.ASCII;

        public void CheckLimit()
        {
            text = GetSplitName((int) splitType);
        }


        /// <summary>
        ///     获得指定编码格式 字符流字节数不大于characterLimit,截图一部分名称
        /// </summary>
        /// <param name="checkType">格式:1.ASCII  2.GB2312  3.Unicode  4.UTF-8 </param>
        /// <returns></returns>
        public string GetSplitName(int checkType)
        {
            // Only the first characterLimit + 1 characters are measured, so limit 4 and "abcdefg"
            // measure "abcde"; a checkType other than 1–4 yields an empty string.
            string measured = text.Substring(0, text.Length < characterLimit + 1 ? text.Length : characterLimit + 1);

            if (checkType == 1)
            {
                return SplitNameByASCII(measured);
            }

            if (checkType == 2)
            {
                return SplitNameByGB(measured);
            }

            if (checkType == 3)
            {
                return SplitNameByUnicode(measured);
            }

            if (checkType == 4)
            {
                return SplitNameByUTF8(measured);
            }

            return "";
        }


        /// <summary>
        ///     使用UTF8进行编码长度检测，如果一个字符流的字节数大于characterLimit则截取
        /// </summary>
        /// <param name="temp"></param>
        /// <returns></returns>
        private string SplitNameByUTF8(string temp)
        {
            string name = "";
            int size = 0;
            for (int i = 0; i < temp.Length; i++)
            {
                string newTemp = temp.Substring(i, 1);
                // Any character whose UTF-8 form is longer than one byte counts as two, even when
                // it takes three bytes.
                if (Encoding.UTF8.GetByteCount(newTemp) > 1)
                {
                    size += 2;
                }
                else
                {
                    size++;
                }

                if (size > characterLimit)
                {
                    break;
                }

                name += newTemp;
            }

            return name;
        }


        /// <summary>
        ///     使用Unicode进行格式编码，如果一个字符流的长度大于characterLimit就截取
        /// </summary>
        /// <param name="temp"></param>
        /// <returns></returns>
        private string SplitNameByUnicode(string temp)
        {
            string name = "";
            int size = 0;
            for (var i = 0; i < temp.Length; i++)
            {
                var newTemp = temp.Substring(i, 1);
                byte[] bytes = Encoding.Unicode.GetBytes(newTemp);

                // In UTF-16 little-endian the second byte is the high byte of the code unit, so it
                // is zero for characters up to U+00FF, which count as one, while all others count
                // as two.
                if (bytes.Length == 2)
                {
                    if (bytes[1] == 0)
                    {
                        size += 1;
                    }
                    else
                    {
                        size += 2;
                    }
                }

                if (size > characterLimit)
                {
                    break;
                }

                name += newTemp;
            }

            return name;
        }


        /// <summary>
        ///     使用GB2312进行编码长度检测，如果一个字节大于长度就替掉
        /// </summary>
        /// <param name="temp"></param>
        /// <returns></returns>
        private string SplitNameByGB(string temp)
        {
            string name = "";

            int size = 0;
            for (int i = 0; i < temp.Length; i++)
            {
                string newTemp = temp.Substring(i, 1);
                // Encoding.Default depends on the platform and runtime, so the set of characters
                // that count as two can vary; a single-byte result counts as one.
                if (Encoding.Default.GetBytes(newTemp).Length == 1)
                {
                    size += 1;
                }
                else
                {
                    size += 2;
                }

                if (size > characterLimit)
                {
                    break;
                }

                name += newTemp;
            }

            return name;
        }


        /// <summary>
        ///     使用ACSII进行编码长度检测，如果一个字节大于长度就替掉
        /// </summary>
        /// <param name="temp"></param>
        /// <returns></returns>
        private string SplitNameByASCII(string temp)
        {
            byte[] asciiStr = Encoding.ASCII.GetBytes(temp);
            string name = "";

            int size = 0;
            for (int i = 0; i < temp.Length; i++)
            {
                // Encoding.ASCII writes 63 ('?') for a character outside ASCII, so such characters
                // count as two.
                if (asciiStr[i] == 63)
                {
                    size += 2;
                }
                else
                {
                    size += 1;
                }

                if (size <= characterLimit)
                {
                    name += temp.Substring(i, 1);
                }
                else if (size > characterLimit)
                {
                    break;
                }
            }

            // When every measured character fit, the whole measured string is returned.
            if (size <= characterLimit)
            {
                name = temp;
            }

            return name;
        }

        /// <summary>
        /// The values 1–4 match the checkType numbers that GetSplitName accepts.
        /// </summary>
        public enum SplitType
        {
            ASCII = 1,
            GB = 2,
            Unicode = 3,
            UTF8 = 4
        }

#endregion
    }
}
