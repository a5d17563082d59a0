// Stand-in of the bank's server for this project, NOT the real bank server: a small HTTP server on
// 127.0.0.1 that keeps the corporation's check rules, account groups, ledger groups and
// batch-import setups in memory and answers the transaction codes the system-settings screens send.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml;

namespace BankServer
{
    /// <summary>
    /// The stand-in server: transport (HTTP POST, header X-Xml-Length, XML then batch file) and
    /// state. The transactions themselves are in Transactions.cs.
    /// </summary>
    public partial class BankServer
    {
        /// <summary>Fields: TransCode, Cur, Amt, Level1Count..Level5Count, AuditWeight, LimitTimes, LowOpWeight, Flag.</summary>
        public List<Dictionary<string, string>> CheckRules = new List<Dictionary<string, string>>();

        /// <summary>Fields: GroupNo, GroupName, Prov, AccNo, Cur, and whatever else the batch file brings.</summary>
        public List<Dictionary<string, string>> AccountGroups = new List<Dictionary<string, string>>();

        /// <summary>Fields: CorpNo, GroupNo, GroupName, Prov, AccNo, Cur, LogAccNo, LogAccName.</summary>
        public List<Dictionary<string, string>> LedgerGroups = new List<Dictionary<string, string>>();

        /// <summary>Seed: AccNo, LogAccNo, Level, LogAccName, UpLogAccNo, Bak, marker, StartDate, Status.</summary>
        public List<Dictionary<string, string>> Ledgers = new List<Dictionary<string, string>>();

        /// <summary>Fields: CorpNo, TransCode, LoadFlag, LoadRow, FormatType, Parse, Parameter.</summary>
        public List<Dictionary<string, string>> BatchSetups = new List<Dictionary<string, string>>();

        /// <summary>Transaction code of each request handled, in order.</summary>
        public List<string> Received = new List<string>();

        /// <summary>Raw XML of each request, same order as Received.</summary>
        public List<string> ReceivedXml = new List<string>();

        /// <summary>Lock held around each request's handling; tests may take it to read the state.</summary>
        public readonly object SyncRoot = new object();

        private HttpListener _Listener;
        private Thread _Thread;

        /// <summary>The batch-import setups' file, written back on each CMLT01 so that they outlive a restart.</summary>
        private readonly string _BatchSetupFile;

        /// <summary>
        /// Loads the seed files (ledgers.txt, accgroups.txt, batchsetups.txt) from dataDir; a missing file means no seed.
        /// </summary>
        public BankServer(string dataDir)
        {
            Ledgers = ReadTable(Path.Combine(dataDir, "ledgers.txt"));
            AccountGroups = ReadTable(Path.Combine(dataDir, "accgroups.txt"));
            _BatchSetupFile = Path.Combine(dataDir, "batchsetups.txt");
            BatchSetups = ReadTable(_BatchSetupFile);
        }

        /// <summary>
        /// Listens on http://127.0.0.1:{port}/ and handles requests on a background thread.
        /// </summary>
        public void Start(int port)
        {
            _Listener = new HttpListener();
            _Listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            _Listener.Start();
            _Thread = new Thread(Loop);
            _Thread.IsBackground = true;
            _Thread.Name = "BankServer";
            _Thread.Start();
        }

        public void Stop()
        {
            HttpListener listener = _Listener;
            _Listener = null;
            if (listener == null)
            {
                return;
            }
            try
            {
                listener.Stop();
                listener.Close();
            }
            catch (Exception)
            {
            }
            if (_Thread != null && _Thread != Thread.CurrentThread)
            {
                _Thread.Join(2000);
            }
            _Thread = null;
        }

        private void Loop()
        {
            HttpListener listener = _Listener;
            while (listener != null && listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception)
                {
                    break;
                }
                try
                {
                    Serve(context);
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine("BankServer: " + ex.Message);
                    try
                    {
                        context.Response.Abort();
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }

        private void Serve(HttpListenerContext context)
        {
            byte[] body;
            using (MemoryStream ms = new MemoryStream())
            {
                context.Request.InputStream.CopyTo(ms);
                body = ms.ToArray();
            }
            int xmlLength;
            if (!int.TryParse(context.Request.Headers["X-Xml-Length"], out xmlLength) || xmlLength < 0 || xmlLength > body.Length)
            {
                xmlLength = body.Length;
            }
            string xml = StripBom(Encoding.UTF8.GetString(body, 0, xmlLength));
            string file = body.Length > xmlLength ? StripBom(Encoding.UTF8.GetString(body, xmlLength, body.Length - xmlLength)) : "";

            string answer;
            lock (SyncRoot)
            {
                answer = Handle(xml, file);
            }

            byte[] bytes = new UTF8Encoding(false).GetBytes(answer);
            context.Response.StatusCode = 200;
            context.Response.ContentType = "text/xml; charset=utf-8";
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.OutputStream.Close();
        }

        /// <summary>
        /// Handles one request (XML and batch file text, "" if none) and returns the reply XML.
        /// Callers hold SyncRoot.
        /// </summary>
        public string Handle(string xml, string file)
        {
            Request req;
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(xml);
                req = new Request(doc, file);
            }
            catch (XmlException ex)
            {
                Received.Add("");
                ReceivedXml.Add(xml);
                return Reply.Fail("9998", "报文格式错误：" + ex.Message).ToString();
            }
            string code = req.Get("/ap/CCTransCode");
            if (code.Length == 0)
            {
                code = req.Get("/ap/TransCode");
            }
            Received.Add(code);
            ReceivedXml.Add(xml);
            return Dispatch(code, req).ToString();
        }

        #region 文本文件

        private static string StripBom(string text)
        {
            return text.Length > 0 && text[0] == '\uFEFF' ? text.Substring(1) : text;
        }

        /// <summary>
        /// Non-blank lines of a tab-separated text, each split into its fields; a line starting
        /// with '#' is a comment.
        /// </summary>
        public static List<string[]> SplitLines(string text)
        {
            List<string[]> lines = new List<string[]>();
            foreach (string raw in StripBom(text ?? "").Split('\n'))
            {
                string line = raw.TrimEnd('\r');
                if (line.Trim().Length == 0 || line.StartsWith("#"))
                {
                    continue;
                }
                lines.Add(line.Split('\t'));
            }
            return lines;
        }

        /// <summary>
        /// Records of a tab-separated text with head: one dictionary per line keyed by the head's names.
        /// </summary>
        public static List<Dictionary<string, string>> ParseTable(string text)
        {
            List<Dictionary<string, string>> rows = new List<Dictionary<string, string>>();
            List<string[]> lines = SplitLines(text);
            if (lines.Count == 0)
            {
                return rows;
            }
            string[] head = lines[0];
            for (int i = 1; i < lines.Count; i++)
            {
                rows.Add(MakeRow(head, lines[i]));
            }
            return rows;
        }

        private static List<Dictionary<string, string>> ReadTable(string path)
        {
            return File.Exists(path) ? ParseTable(File.ReadAllText(path, Encoding.UTF8)) : new List<Dictionary<string, string>>();
        }

        /// <summary>
        /// One record from field names and values; missing values are "".
        /// </summary>
        public static Dictionary<string, string> MakeRow(string[] names, string[] values)
        {
            Dictionary<string, string> row = new Dictionary<string, string>();
            for (int i = 0; i < names.Length; i++)
            {
                string name = names[i].Trim();
                if (name.Length > 0)
                {
                    row[name] = i < values.Length ? values[i].Trim() : "";
                }
            }
            return row;
        }

        #endregion
    }

    /// <summary>
    /// A request: its XML, nodes read by path (missing node = ""), and the batch file's text.
    /// </summary>
    public class Request
    {
        public XmlDocument Doc;
        public string File;

        public Request(XmlDocument doc, string file)
        {
            Doc = doc;
            File = file ?? "";
        }

        public string Get(string path)
        {
            XmlNode node = Doc.SelectSingleNode(path);
            return node == null ? "" : node.InnerText.Trim();
        }
    }

    /// <summary>
    /// A reply: &lt;ap&gt;&lt;RespCode/&gt;&lt;RespInfo/&gt;...&lt;/ap&gt;, nodes set by path.
    /// </summary>
    public class Reply
    {
        public XmlDocument Doc = new XmlDocument();

        public Reply(string code, string info)
        {
            Doc.AppendChild(Doc.CreateXmlDeclaration("1.0", "utf-8", null));
            Doc.AppendChild(Doc.CreateElement("ap"));
            Set("/ap/RespCode", code);
            Set("/ap/RespInfo", info);
        }

        public static Reply Ok(string info)
        {
            return new Reply("0000", info);
        }

        public static Reply Fail(string code, string info)
        {
            return new Reply(code, info);
        }

        /// <summary>
        /// Sets the text of the node at an absolute path such as /ap/Cmp/RespPrvData, creating it.
        /// </summary>
        public Reply Set(string path, string value)
        {
            XmlNode node = Doc.DocumentElement;
            string[] parts = path.Trim('/').Split('/');
            for (int i = 1; i < parts.Length; i++)
            {
                XmlNode child = node.SelectSingleNode(parts[i]);
                if (child == null)
                {
                    child = node.AppendChild(Doc.CreateElement(parts[i]));
                }
                node = child;
            }
            node.InnerText = value ?? "";
            return this;
        }

        /// <summary>
        /// Rows with head: FieldNum, RecordNum and RespPrvData (head names then values, each followed by
        /// '|'; a '|' inside a value is written "\|").
        /// </summary>
        public Reply Rows(string countPath, string dataPath, string[] head, List<string[]> records)
        {
            StringBuilder sb = new StringBuilder();
            foreach (string name in head)
            {
                sb.Append(name).Append('|');
            }
            foreach (string[] record in records)
            {
                foreach (string value in record)
                {
                    sb.Append(value.Replace("|", "\\|")).Append('|');
                }
            }
            Set(countPath + "/FieldNum", head.Length.ToString());
            Set(countPath + "/RecordNum", records.Count.ToString());
            Set(dataPath + "/RespPrvData", sb.ToString());
            return this;
        }

        public override string ToString()
        {
            using (MemoryStream ms = new MemoryStream())
            {
                XmlWriterSettings settings = new XmlWriterSettings();
                settings.Encoding = new UTF8Encoding(false);
                settings.Indent = false;
                using (XmlWriter writer = XmlWriter.Create(ms, settings))
                {
                    Doc.Save(writer);
                }
                return new UTF8Encoding(false).GetString(ms.ToArray());
            }
        }
    }
}
