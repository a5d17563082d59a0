/*
 * Shared state for the screens: dialog enums, the local directory paths set at startup, the data
 * pool, and the dictionary and interface tables loaded from text files. Lookups build filter
 * strings for csDataImport and read fields by name at the record numbers that match. The pool
 * copies record sets on the way in and out, so one screen's edits do not reach another.
 */
using System;
using System.Collections.Generic;
using CLNewStrQuery;

namespace pubField
{
    /// <summary>
    /// 对话框类型
    /// </summary>
    public enum pubDlgInfo
    {
        mt_Information,
        mt_Confirmation
    }

    /// <summary>
    /// 对话框按钮：0 只有确定，3 确定和取消
    /// </summary>
    public enum pubDlgButton
    {
        mb_OK = 0,
        mb_OKAndCancel = 3
    }

    /// <summary>
    /// 本地目录，各以路径分隔符结尾；由启动程序设置
    /// </summary>
    public static class pubDataPath
    {
        public static string DataPath = "";
        /// <summary>
        /// 批量上传文件目录
        /// </summary>
        public static string DetailPath = "";
        public static string LogPath = "";
    }

    /// <summary>
    /// 数据池：按名字存放各界面共用的数据。记录集存取的都是副本，界面上未保存的修改不进数据池。
    /// </summary>
    public class pubDataPool
    {
        public static readonly pubDataPool Instance = new pubDataPool();
        private readonly Dictionary<string, object> pool = new Dictionary<string, object>();

        public object GetDatabyKey(string key)
        {
            object value;
            // An unknown key gives null; a csDataImport comes back as a new copy, and any other
            // object as the same reference.
            return pool.TryGetValue(key, out value) ? Copy(value) : null;
        }

        public void SetDatabyKey(string key, object value)
        {
            // Copies on store as well, so later edits to the caller's object stay out of the pool.
            // Null is stored as null.
            pool[key] = Copy(value);
        }

        private static object Copy(object value)
        {
            csDataImport data = value as csDataImport;
            return data == null ? value : data.Copy();
        }
    }

    /// <summary>
    /// 数据字典：字典号 + 键 → 显示文字；Parent 为树形字典的上级键
    /// </summary>
    public class pubDictionary
    {
        public static readonly pubDictionary Instance = new pubDictionary();
        /// <summary>
        /// 字段 DictIndex, Key, Text, Parent
        /// </summary>
        public csDataImport Data = new csDataImport();

        public string GetValue(int dictIndex, string key)
        {
            // The key is passed through Quote, so a key such as O'K stays a single quoted literal
            // inside the filter.
            return Data.GetFieldByNames("Text", Data.getIndexByFilterStr(Filter(dictIndex) + " AND Key = '" + Quote(key) + "'"));
        }

        public string GetSubID(int dictIndex, string displayText)
        {
            return Data.GetFieldByNames("Key", Data.getIndexByFilterStr(Filter(dictIndex) + " AND Text = '" + Quote(displayText) + "'"));
        }

        /// <summary>
        /// 一个字典的全部条目的记录号，按文件顺序
        /// </summary>
        public int[] GetEntries(int dictIndex)
        {
            return Data.getAllIndexByFilterStr(Filter(dictIndex));
        }

        /// <summary>
        /// 条目的显示文字“键-名称”（CSPubFuntion.UnPackDict 的逆）
        /// </summary>
        public string GetDisplayText(int entry)
        {
            // For example, Key "01" and Text "Cash" give "01-Cash", the text the dictionary
            // dropdowns display.
            return Data.GetFieldByNames("Key", entry) + "-" + Data.GetFieldByNames("Text", entry);
        }

        private static string Filter(int dictIndex)
        {
            // The index is compared as a quoted string, so 3 gives "DictIndex = '3'".
            return "DictIndex = '" + dictIndex + "'";
        }

        private static string Quote(string value)
        {
            // Null becomes "" and each ' is doubled, so the value can sit inside a quoted filter
            // literal.
            return (value ?? "").Replace("'", "''");
        }
    }

    /// <summary>
    /// 接口定义：交易码的字段表头及其中文标题
    /// </summary>
    public static class pubInterface
    {
        /// <summary>
        /// 字段 TransCode, Field, Title
        /// </summary>
        public static csDataImport Data = new csDataImport();

        public static string GetHead(string transCode)
        {
            string head = "";
            // Collects field names in file order, each followed by '|', such as "AccNo|Cur|", the
            // same head format as LoadHeadStr. An unknown code gives "".
            foreach (int i in Data.getAllIndexByFilterStr("TransCode = '" + transCode + "'"))
            {
                head += Data.GetFieldByNames("Field", i) + "|";
            }
            return head;
        }

        public static string GetTitle(string transCode, string field)
        {
            int i = Data.getIndexByFilterStr("TransCode = '" + transCode + "' AND Field = '" + field + "'");
            // A negative index means no title is defined, so the raw field name is returned.
            return i < 0 ? field : Data.GetFieldByNames("Title", i);
        }
    }
}
