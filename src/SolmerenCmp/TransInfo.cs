/*
 * Base class for request objects: a subclass sets TransCode, calls MakeHead, writes its nodes into
 * Xml and calls Send. Send posts the message and checks the reply code in the same Xml, so reply
 * nodes such as RespPrvData are read from it afterwards. ContAccountTransInfo also unpacks the
 * reply's records into Data.
 */
using System;
using CLNewStrQuery;
using OperClass;

namespace SolmerenCmp.Transactions.Core
{
    /// <summary>
    /// 交易对象的基类：组报文头、发送，应答码 0000 为成功
    /// </summary>
    public class TransInfo
    {
        public string TransCode = "";
        protected OperXml Xml = new OperXml();

        /// <summary>
        /// 新建报文；交易码写入 /ap/TransCode
        /// </summary>
        protected void MakeHead()
        {
            // An empty code is passed here, and the transaction code is written separately to
            // /ap/TransCode.
            CommClient.MakeHead(Xml, "");
            Xml.updateXmlNode("/ap/TransCode", TransCode);
        }

        protected bool Send()
        {
            string error;
            // Returns false on a transport failure (the error text is dropped) or on any reply
            // code other than "0000".
            return CommClient.SendRecv(Xml, out error) && Xml.getXmlNodeText("/ap/RespCode") == "0000";
        }

        /// <summary>
        /// 应答中带表头的记录
        /// </summary>
        public string RespPrvData
        {
            get { return Xml.getXmlNodeText("/ap/Cmp/RespPrvData"); }
        }
    }

    /// <summary>
    /// 账户的多级账簿查询
    /// </summary>
    public class ContAccountTransInfo : TransInfo
    {
        public string AccNo = "";
        public string Prov = "";
        public string Cur = "";
        public csDataImport Data = new csDataImport();

        public bool ExecuteList()
        {
            // Unlike MakeHead, this passes TransCode straight to CommClient.MakeHead and writes no
            // /ap/TransCode node.
            CommClient.MakeHead(Xml, TransCode);
            Xml.updateXmlNode("/ap/Cmp/DbAccNo", AccNo);
            Xml.updateXmlNode("/ap/Cmp/DbProv", Prov);
            Xml.updateXmlNode("/ap/Cmp/DbCur", Cur);
            if (!Send())
            {
                return false;
            }
            // A fresh table is made only after a successful reply, so on failure Data keeps the
            // previous result.
            Data = new csDataImport();
            CommClient.LoadRows(Xml, Data);
            return true;
        }
    }
}
