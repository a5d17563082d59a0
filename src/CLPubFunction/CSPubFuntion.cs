using System;
using System.Collections.Specialized;

namespace CLPubFunction
{
    /// <summary>
    /// 程序版本
    /// </summary>
    public enum AppVersion
    {
        Standard,
        ConstructionAccount
    }

    /// <summary>
    /// 公共函数
    /// </summary>
    public class CSPubFuntion
    {
        /// <summary>
        /// 当前运行的版本，由启动程序按设置 AppVersion 设定
        /// </summary>
        public static AppVersion AppVersion = AppVersion.Standard;

        /// <summary>
        /// 字典显示文字“键-名称”的第 part 部分，0 为键
        /// </summary>
        public string UnPackDict(string dictText, int part)
        {
            string[] parts = dictText.Split(new char[] { '-' }, 2);
            return part < parts.Length ? parts[part] : "";
        }

        /// <summary>
        /// 按 sep 拆分 text 到 result。keepTail 为 false 时，结尾分隔符后的空串不计入。
        /// </summary>
        public void ParseString(char sep, string text, ref StringCollection result, bool keepTail)
        {
            result.Clear();
            if (string.IsNullOrEmpty(text))
            {
                return;
            }
            result.AddRange(text.Split(sep));
            if (!keepTail && text[text.Length - 1] == sep)
            {
                result.RemoveAt(result.Count - 1);
            }
        }
    }
}
