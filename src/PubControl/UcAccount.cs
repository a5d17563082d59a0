/*
 * Account dropdown: FillLogData lists the account display strings that match CurType and AcctType,
 * and GetAccounts, which builds the filter, is also used by FrmPubDbAcct.
 */
using System;
using System.Collections.Specialized;
using CLNewStrQuery;
using DevComponents.DotNetBar.Controls;
using pubField;

namespace PubControl
{
    /// <summary>
    /// 账户下拉框：列出数据池“AcctObj”中符合币种、账户类型的账户显示串
    /// </summary>
    public class UcAccount : ComboBoxEx
    {
        public string TransCode { get; set; }
        public string CurType { get; set; }
        public string AcctType { get; set; }

        public void FillLogData()
        {
            Items.Clear();
            foreach (string acct in GetAccounts(CurType, AcctType))
            {
                Items.Add(acct);
            }
        }

        /// <summary>
        /// 币种、账户类型为空时不限
        /// </summary>
        internal static StringCollection GetAccounts(string curType, string acctType)
        {
            // GetDatabyKey hands back a copy, so filtering here never touches the pooled accounts,
            // and a missing key gives an empty list.
            csAccountQuery accounts = (csAccountQuery)pubDataPool.Instance.GetDatabyKey("AcctObj");
            // Starts with an always-true condition so each optional clause can be appended with
            // AND; curType "01" gives "1 = 1 AND Cur = '01'".
            string filter = "1 = 1";
            if (!string.IsNullOrEmpty(curType)) filter += " AND Cur = '" + curType + "'";
            if (!string.IsNullOrEmpty(acctType)) filter += " AND AccType = '" + acctType + "'";
            return accounts == null ? new StringCollection() : accounts.getSpecialAcctList(filter);
        }
    }
}
