/*
 * Wraps an XmlDocument rooted at ap and reads or writes element text by XPath, creating missing
 * elements along the path. A read never throws for a missing node; it returns ErrorText, which
 * callers compare against.
 */
using System;
using System.Xml;

namespace OperClass
{
    /// <summary>
    /// 插入节点的方式：imt_All 与 mt_Empty 总是追加新节点，其余替换同名节点（没有则建立）
    /// </summary>
    public enum InsertModeType
    {
        imt_All,
        mt_NoInsert,
        mt_Empty,
        ReplaceSameNameNode
    }

    /// <summary>
    /// 交易报文：根节点为 ap 的 XML 文档，节点以 /ap/... 路径访问
    /// </summary>
    public class OperXml
    {
        /// <summary>
        /// 取不到节点时返回的标记
        /// </summary>
        public const string ErrorText = "#NodeNotFound#";

        public XmlDocument XmlDoc = new XmlDocument();

        public OperXml()
        {
            XmlDoc.LoadXml("<ap/>");
        }

        public void updateXmlNode(string xpath, string value)
        {
            // Only the first match is updated; if there is none, the path is built.
            XmlNode node = XmlDoc.SelectSingleNode(xpath) ?? CreateNode(xpath);
            node.InnerText = value ?? "";
        }

        public void insertXmlNode(string xpath, string value, InsertModeType mode)
        {
            if (mode == InsertModeType.imt_All || mode == InsertModeType.mt_Empty)
            {
                // This always appends a new element, so repeated calls with the same path produce
                // several elements of that name.
                CreateNode(xpath).InnerText = value ?? "";
            }
            else
            {
                updateXmlNode(xpath, value);
            }
        }

        public string getXmlNodeText(string xpath)
        {
            XmlNode node = XmlDoc.SelectSingleNode(xpath);
            return node == null ? ErrorText : node.InnerText;
        }

        /// <summary>
        /// 建立路径的最后一级节点（总是新建），上级节点没有时一并建立
        /// </summary>
        private XmlNode CreateNode(string xpath)
        {
            int slash = xpath.LastIndexOf('/');
            string parentPath = xpath.Substring(0, slash);
            // Climbs until it finds an existing ancestor; for /ap/Cmp/FieldNum with no Cmp
            // element, Cmp is created under ap and FieldNum under Cmp.
            XmlNode parent = XmlDoc.SelectSingleNode(parentPath) ?? CreateNode(parentPath);
            return parent.AppendChild(XmlDoc.CreateElement(xpath.Substring(slash + 1)));
        }
    }
}
