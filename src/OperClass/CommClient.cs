/*
 * Builds request headers, sends the message and unpacks tabular replies for each transaction.
 * MakeHead must run first because it resets the document. SendRecv then replaces that same
 * document with the reply, and LoadRows reads the reply's record block into a record set.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using CLNewStrQuery;
using pubField;

namespace OperClass
{
    /// <summary>
    /// 与银行服务器的通讯：报文以 HTTP POST 发往设置中的地址，应答报文装回同一个 OperXml。
    /// 请求头 X-Xml-Length 为报文的字节数；/ap/FileFlag 为 1 时，报文后接批量文件
    /// （pubDataPath.DetailPath 下 /ap/Cmp/BatchFileName 所指的文件）。
    /// </summary>
    public static class CommClient
    {
        public static string ServerUrl = "";

        /// <summary>
        /// 新建报文并写入报文头
        /// </summary>
        public static void MakeHead(OperXml xml, string ccTransCode)
        {
            // Login data is read from row 0 of the ClientInfo record set; without that set, the
            // corp, operator and auth fields are empty strings.
            csDataImport client = (csDataImport)pubDataPool.Instance.GetDatabyKey("ClientInfo") ?? new csDataImport();
            // Reloading <ap/> drops whatever the object held, including a previous reply.
            xml.XmlDoc.LoadXml("<ap/>");
            xml.updateXmlNode("/ap/CCTransCode", ccTransCode);
            xml.updateXmlNode("/ap/CorpNo", client.GetFieldByNames("CorpNo", 0));
            xml.updateXmlNode("/ap/OpNo", client.GetFieldByNames("OpNo", 0));
            xml.updateXmlNode("/ap/AuthNo", client.GetFieldByNames("AuthNO", 0));
            xml.updateXmlNode("/ap/ReqDate", DateTime.Now.ToString("yyyyMMdd"));
            xml.updateXmlNode("/ap/ReqTime", DateTime.Now.ToString("HHmmss"));
            xml.updateXmlNode("/ap/FileFlag", "0");
        }

        /// <summary>
        /// 把应答中带表头的记录（/ap/Cmp 下的 FieldNum、RecordNum、RespPrvData）装入 target；
        /// 应答不带记录时 target 不变
        /// </summary>
        public static void LoadRows(OperXml xml, csDataImport target)
        {
            if (xml.getXmlNodeText("/ap/Cmp/FieldNum") == OperXml.ErrorText)
            {
                return;
            }
            // RecordNum counts records only, while the loader's count includes the head row, hence
            // the + 1; FieldNum and RecordNum must be numeric or int.Parse throws.
            target.LoadIncludeHeadString(xml.getXmlNodeText("/ap/Cmp/RespPrvData"),
                int.Parse(xml.getXmlNodeText("/ap/Cmp/FieldNum")), int.Parse(xml.getXmlNodeText("/ap/Cmp/RecordNum")) + 1);
        }

        /// <summary>
        /// 发送并接收；通讯失败时返回 false，error 为原因
        /// </summary>
        public static bool SendRecv(OperXml xml, out string error)
        {
            error = "";
            try
            {
                byte[] body = Encoding.UTF8.GetBytes(xml.XmlDoc.OuterXml);
                int xmlLength = body.Length;
                if (xml.getXmlNodeText("/ap/FileFlag") == "1")
                {
                    byte[] file = File.ReadAllBytes(pubDataPath.DetailPath + xml.getXmlNodeText("/ap/Cmp/BatchFileName"));
                    Array.Resize(ref body, xmlLength + file.Length);
                    file.CopyTo(body, xmlLength);
                }
                using (WebClient client = new WebClient())
                {
                    // A null proxy sends the request directly instead of through the system proxy.
                    client.Proxy = null;
                    // The header counts UTF-8 bytes of the XML, not characters, so the receiver
                    // can cut the body at that offset; e.g. 300 XML bytes plus a 1000-byte file
                    // are sent as 1300 bytes with a header of 300.
                    client.Headers.Add("X-Xml-Length", xmlLength.ToString());
                    xml.XmlDoc.LoadXml(Encoding.UTF8.GetString(client.UploadData(ServerUrl, "POST", body)));
                }
                return true;
            }
            catch (Exception ex)
            {
                // Any failure, from reading the batch file to a non-success HTTP status or an
                // unparsable reply, ends here as false with the exception message.
                error = ex.Message;
                return false;
            }
        }
    }
}
