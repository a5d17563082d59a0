/*
 * Two request objects for check settings, built on TransInfo. Each Execute starts a new message
 * carrying the caller's TransCode, writes its fields into fixed XML paths and returns true only if
 * the server answers 0000. One edit object covers add, change and delete, and which of these
 * happens depends on the TransCode it is given.
 */
using System;
using SolmerenCmp.Transactions.Core;

namespace SolmerenCmp.BusinessObjects.SysSettings
{
    /// <summary>
    /// 查询复核设置
    /// </summary>
    public class CheckConfigQryBO : TransInfo
    {
        public string SeldarelTransCode = "";
        public string DBCurrency = "";

        public bool Execute()
        {
            // MakeHead starts the new message, so it must come before any field is written.
            MakeHead();
            Xml.updateXmlNode("/ap/Seldarel/TransCode", SeldarelTransCode);
            Xml.updateXmlNode("/ap/Cmp/DbCur", DBCurrency);
            return Send();
        }
    }

    /// <summary>
    /// 增加、修改、删除一档复核设置（交易码 C306、C309、C310）
    /// </summary>
    public class EditCheckConfigBO : TransInfo
    {
        public string SeldarelTransCode = "";
        public string DBCurrency = "";
        public int AuditWeight;
        public string CheckFlag = "";
        public int LimitTimes;
        public int LowestOperatorWeight;
        public double MaxAmount;
        /// <summary>
        /// 各级复核人数“l1/l2/l3/l4/l5”
        /// </summary>
        public string ResponsePrivateData = "";

        public bool Execute()
        {
            MakeHead();
            Xml.updateXmlNode("/ap/Seldarel/TransCode", SeldarelTransCode);
            Xml.updateXmlNode("/ap/Cmp/DbCur", DBCurrency);
            // The amount is sent with two fixed decimals, so 1500 becomes "1500.00". F2 uses the
            // current culture's decimal separator.
            Xml.updateXmlNode("/ap/Seldarel/MaxAmt", MaxAmount.ToString("F2"));
            Xml.updateXmlNode("/ap/Seldarel/AuditWeight", AuditWeight.ToString());
            Xml.updateXmlNode("/ap/Seldarel/LimitTimes", LimitTimes.ToString());
            Xml.updateXmlNode("/ap/Seldarel/LowOpWeight", LowestOperatorWeight.ToString());
            Xml.updateXmlNode("/ap/Seldarel/CkControl", CheckFlag);
            // Reviewer counts per level travel in the private-data node, for example "2/1/0/0/0".
            Xml.updateXmlNode("/ap/Cmp/RespPrvData", ResponsePrivateData);
            return Send();
        }
    }
}
