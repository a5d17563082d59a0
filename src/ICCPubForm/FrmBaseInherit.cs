/*
 * Runs a request/response transaction for each screen derived from it: check the input, build the
 * message in OperXmlObj, send it through CommClient, load any returned records into
 * CsDataImportObj and report the outcome. The steps come either from overridable methods
 * (SubmitTrans, which the submit button uses) or from three delegate fields that a screen assigns
 * (Submit). Shared state such as login data and dictionaries is read from process-wide singletons.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using BaseFormDll;
using CLNewStrQuery;
using CLPubFunction;
using DevComponents.DotNetBar;
using OperClass;
using pubField;
using SolmerenCmp.Transactions.Core;
using TransStrategy;

namespace ICCPubForm
{
    /// <summary>
    /// 交易步骤：检查输入、组报文、显示应答
    /// </summary>
    public delegate bool DegTransStep();

    /// <summary>
    /// 交易界面的基类：组报文头、发送接收、检查应答码，查询返回的记录装入 CsDataImportObj。
    /// 提交按钮 btnSubmit 的点击交给 btnSubmit_Click。
    /// </summary>
    public class FrmBaseInherit : BaseForm
    {
        protected OperXml OperXmlObj = new OperXml();
        protected csDataImport CsDataImportObj = new csDataImport();
        protected CSPubDialog PubDialog = new CSPubDialog();
        protected CSPubFuntion CSPubFuntionObj = new CSPubFuntion();
        protected ButtonX btnSubmit = new ButtonX();
        /// <summary>
        /// Submit invokes these three without a null check, so a screen that uses Submit must
        /// assign all of them first.
        /// </summary>
        protected DegTransStep DegCheckData;
        protected DegTransStep DegMakePackage;
        protected DegTransStep DegShowRecvMsg;
        /// <summary>
        /// 为 false 时，交易失败的应答不弹出提示
        /// </summary>
        protected bool IsShowDialog = true;
        public string TransCode = "";

        public FrmBaseInherit()
        {
            btnSubmit.Text = "提交";
            btnSubmit.Size = new Size(75, 25);
            // The handler calls the virtual btnSubmit_Click, so a screen overrides that method to
            // change what the button does.
            btnSubmit.Click += delegate(object sender, EventArgs e) { btnSubmit_Click(sender, e); };
            ribbonClient.Controls.Add(btnSubmit);
        }

        protected pubDataPool DataPoolObj
        {
            get { return pubDataPool.Instance; }
        }

        protected pubDictionary DictObj
        {
            get { return pubDictionary.Instance; }
        }

        /// <summary>
        /// 登录客户信息：CorpNo, OpNo, AuthNO
        /// </summary>
        protected csDataImport ClientInfo
        {
            get { return (csDataImport)pubDataPool.Instance.GetDatabyKey("ClientInfo"); }
        }

        /// <summary>
        /// 建设账户版
        /// </summary>
        protected bool IsSeldarel
        {
            get { return CSPubFuntion.AppVersion == AppVersion.ConstructionAccount; }
        }

        /// <summary>
        /// 按当前交易码的接口定义准备记录集的表头
        /// </summary>
        public virtual void Init()
        {
            // A head loaded here is replaced when a successful response carries records, because
            // LoadRows reloads the head.
            CsDataImportObj.loadHeadByInterFace(TransCode);
        }

        protected virtual bool CheckData()
        {
            return true;
        }

        /// <summary>
        /// 新建报文，写入报文头和当前交易码
        /// </summary>
        protected virtual bool MakePackage()
        {
            CommClient.MakeHead(OperXmlObj, TransCode);
            return true;
        }

        /// <summary>
        /// 交易失败时显示应答信息
        /// </summary>
        protected virtual bool ShowRecvMsg()
        {
            if (IsShowDialog && OperXmlObj.getXmlNodeText("/ap/RespCode") != "0000")
            {
                PubDialog.ShowDlgForm("交易失败：" + OperXmlObj.getXmlNodeText("/ap/RespInfo"), pubDlgInfo.mt_Information, pubDlgButton.mb_OK);
            }
            return true;
        }

        protected virtual void btnSubmit_Click(object sender, EventArgs e)
        {
            SubmitTrans();
        }

        public bool SubmitTrans()
        {
            return RunTrans(CheckData, MakePackage, ShowRecvMsg);
        }

        public bool Submit()
        {
            return RunTrans(DegCheckData, DegMakePackage, DegShowRecvMsg);
        }

        private bool RunTrans(DegTransStep checkData, DegTransStep makePackage, DegTransStep showRecvMsg)
        {
            // If the check or build step returns false, nothing is sent and the message step does
            // not run.
            if (!checkData() || !makePackage())
            {
                return false;
            }
            bool ok = SendRecv();
            if (ok)
            {
                // Records are loaded only when the response code is 0000; otherwise
                // CsDataImportObj keeps what it already held.
                CommClient.LoadRows(OperXmlObj, CsDataImportObj);
            }
            // showRecvMsg is evaluated first, so the result step also runs on failure; the call
            // returns true only when both that step and the exchange succeed.
            return showRecvMsg() && ok;
        }

        /// <summary>
        /// 发送 OperXmlObj 并装入应答；应答码为 0000 时成功。通讯失败时提示原因。
        /// </summary>
        public bool SendRecv()
        {
            string error;
            if (!CommClient.SendRecv(OperXmlObj, out error))
            {
                PubDialog.ShowDlgForm("与服务器通讯失败：" + error, pubDlgInfo.mt_Information, pubDlgButton.mb_OK);
                return false;
            }
            // A missing RespCode node reads as OperXml.ErrorText, which is not 0000, so the call
            // counts as failed.
            return OperXmlObj.getXmlNodeText("/ap/RespCode") == "0000";
        }

        /// <summary>
        /// 把最近一次交易的应答报文记入日志目录
        /// </summary>
        public void ImportToXml()
        {
            // The file name holds only the date, so each later transaction on the same day
            // overwrites the file.
            OperXmlObj.XmlDoc.Save(pubDataPath.LogPath + "Trans." + DateTime.Now.ToString("yyyyMMdd") + ".xml");
        }

        public TransStrategyClass CreateTransStrategyInstance(string transCode)
        {
            return new TransStrategyClass(transCode);
        }

        /// <summary>
        /// 从账户显示串填入交易的账号、省份和币种
        /// </summary>
        public void SetTransAccountInfo(ContAccountTransInfo info, string acctDisplayText)
        {
            csAccountQuery account = new csAccountQuery();
            info.AccNo = account.GetSubItem(acctDisplayText, csAccountQuery.dataID.AcctNo);
            // Prov is the raw code taken from the display string, not the dictionary name that
            // GetAccSubItem would give.
            info.Prov = account.GetSubItem(acctDisplayText, csAccountQuery.dataID.Prov);
            info.Cur = account.GetSubItem(acctDisplayText, csAccountQuery.dataID.Cur);
        }
    }
}
