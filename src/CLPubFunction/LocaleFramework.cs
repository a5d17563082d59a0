/*
 * Looks up display text by key in a shared static table, falls back to the key itself, and can
 * format the result with arguments.
 */
using System;
using System.Collections.Generic;

namespace CLPubFunction
{
    /// <summary>
    /// 本地化文字表：@键 → 文字，由启动程序从数据文件填入
    /// </summary>
    public static class LocaleFramework
    {
        public static readonly Dictionary<string, string> Strings = new Dictionary<string, string>();

        public static string GetString(string key)
        {
            string text;
            return Strings.TryGetValue(key, out text) ? text : key;
        }

        public static string GetFormattedString(string key, params object[] args)
        {
            // The text found is used as the format string, so braces in it act as placeholders.
            return string.Format(GetString(key), args);
        }
    }
}
