/*
 * Turns account records into one-line display strings and parses such strings back into their
 * parts. getSpecialAcctList reads the fields of matching records through the inherited record-set
 * lookups. GetSubItem splits a display string at its first space and its last '(' and needs no
 * loaded records. GetAccSubItem adds a dictionary lookup for the province.
 */
using System;
using System.Collections.Specialized;
using System.Data;

namespace CLNewStrQuery
{
    /// <summary>
    /// 账户记录集。Each account is shown as one display string
    /// "AccNo AccName (Prov,Cur,AccType)", built from the record's own fields, so two record sets
    /// give the same string for the same account.
    /// </summary>
    public class csAccountQuery : csDataImport
    {
        /// <summary>
        /// 账户显示串中的各项
        /// </summary>
        public enum dataID
        {
            AcctNo, Prov, Cur, AcctName, AcctType
        }

        public int ProductId;

        /// <summary>
        /// 符合条件的每条记录的账户显示串；过滤条件有误时为 null
        /// </summary>
        public StringCollection getSpecialAcctList(string filter)
        {
            try
            {
                StringCollection list = new StringCollection();
                foreach (int i in getAllIndexByFilterStr(filter))
                {
                    list.Add(string.Format("{0} {1} ({2},{3},{4})", GetFieldByNames("AccNo", i), GetFieldByNames("AccName", i),
                        GetFieldByNames("Prov", i), GetFieldByNames("Cur", i), GetFieldByNames("AccType", i)));
                }
                // Records come in ascending record-number order, because getAllIndexByFilterStr
                // sorts them.
                return list;
            }
            catch (Exception)
            {
                // An invalid filter makes the DataTable select throw, so null here is different
                // from an empty list, which means no record matched.
                return null;
            }
        }

        /// <summary>
        /// 从账户显示串中取一项（省份为代码）
        /// </summary>
        public string GetSubItem(string acctDisplay, dataID id)
        {
            int space = acctDisplay.IndexOf(' ');
            int open = acctDisplay.LastIndexOf('(');
            // Text with no space before a last '(', or with no closing ')', is taken as a bare
            // account number, so every other part is empty.
            if (space < 0 || open < space || !acctDisplay.EndsWith(")"))
            {
                return id == dataID.AcctNo ? acctDisplay.Trim() : "";
            }
            // Example "100 Main Fund (11,CNY,2)": space is 3 and open is 14, the inner text is
            // "11,CNY,2", the number is "100", and the name is "Main Fund" after trimming.
            string[] codes = acctDisplay.Substring(open + 1, acctDisplay.Length - open - 2).Split(',');
            switch (id)
            {
                case dataID.AcctNo:
                    return acctDisplay.Substring(0, space);
                case dataID.AcctName:
                    return acctDisplay.Substring(space + 1, open - space - 1).Trim();
                case dataID.Prov:
                    return codes[0];
                case dataID.Cur:
                    return codes.Length > 1 ? codes[1] : "";
                default:
                    return codes.Length > 2 ? codes[2] : "";
            }
        }

        /// <summary>
        /// 同 GetSubItem，但省份取字典 40 的显示名
        /// </summary>
        public string GetAccSubItem(string acctDisplay, dataID id)
        {
            string value = GetSubItem(acctDisplay, id);
            // Only the province is translated: its code is looked up in dictionary 40, and every
            // other part comes back as parsed.
            return id == dataID.Prov ? pubField.pubDictionary.Instance.GetValue(40, value) : value;
        }
    }
}
