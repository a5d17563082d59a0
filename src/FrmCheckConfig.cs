/*
 * Edits review-level (复核) rules for each transaction code and currency, in one of two modes chosen
 * by the inherited IsSeldarel flag. In SELDAREL mode the form queries through CheckConfigQryBO and
 * fills the grid row by row. It then adds, modifies or deletes rules through EditCheckConfigBO
 * with codes C306, C309 and C310. In the other mode it queries CQLT00 through SubmitTrans and
 * MakePackage, keeps the records in CsDataImportObj, and sends CMLT00 packages chosen by delegate
 * with ManagerFlag A, U or D. Both modes carry one rule in the shared Amt, level-count and flag
 * fields, filled from the selected row or the edit dialog just before a request is built.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ICCPubForm;
using pubField;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using System.Data;
using PubControl;
using SolmerenCmp.BusinessObjects.SysSettings;
using CLPubFunction;
using SolmerenCmp.Transactions.Core;
using OperClass;

namespace SysSetting
{
    /// <summary>
    /// 复核权限设置
    /// </summary>
    public class FrmCheckConfig
        : FrmBaseInherit
    {
        /// <summary>
        /// 查询复核信息的cme接口
        /// </summary>
        private const string seldarelInterface = "TrCode|Cur|MinAmt|MaxAmt|AuditWeight|LimitTimes|LowOpWeight|CheckFlag|LevelList|";

        /// <summary>
        /// Container for the components built by InitializeComponent; Dispose releases it when
        /// disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private LabelX labelX1;
        private LabelX labelX2;
        private ButtonX btnAdd;
        private ButtonX btnModify;
        private ButtonX btnDel;
        private UCcombox cmbCur;
        private GroupPanel groupPanel1;
        private GroupPanel groupPanel2;
        private UcShowDetail ucShowCheckConfig;
        private GroupPanel groupPanel3;
        private PanelEx panelEx2;
        /// <summary>
        /// Set to true once a query has started for the current selection. btnAdd_Click refuses to
        /// add while it is false, and each combo change handler sets it back to false.
        /// </summary>
        private bool Flag = false;
        private UCComboTree cmbTransCode;
        private UCcombox cmbTransCodeSeldarel;

        /// <summary>
        /// Amt through LowOpWeight hold one rule as strings. GetCurDataTableValue or the edit
        /// dialog result fills them, and the Make*CheckConfigPackage methods and the local add
        /// record read them.
        /// </summary>
        private string Amt;
        private string One;
        private string Two;
        private string Three;
        private string Four;
        private string Five;
        private string LimitTimes;
        private string AuditWeight;
        private string LowOpWeight;

        /// <summary>
        /// The rule being edited. GetCurDataTableValue fills it from the selected row, and it is
        /// replaced by the dialog result after an add or modify. It seeds the modify dialog and
        /// supplies the SELDAREL delete request.
        /// </summary>
        private CheckConfigInfo checkConfig;

        private string _controlFlag;
        /// <summary>
        /// Holds the control-mode code, not its display text. SELDAREL mode maps it back from the
        /// grid text through dictionary 120; the other mode reads the Flag column. It is compared
        /// with CheckConfigInfo.StrictControlValue to set IsStrictControl.
        /// </summary>
        private string ControlFlag
        {
            get { return _controlFlag; }
            set { _controlFlag = value; }
        }

        /// <summary>
        /// 构造方法
        /// </summary>
        public FrmCheckConfig()
        {
            // Must run first, because the lines below read and set properties on controls it
            // creates.
            InitializeComponent();

            //设置位置
            cmbTransCodeSeldarel.Left = cmbTransCode.Left;
            // Places the SELDAREL combo exactly over the tree combo, so toggling visibility swaps
            // one for the other in the same spot.
            cmbTransCodeSeldarel.Top = cmbTransCode.Top;

            //根据预定义变量显示控件
            cmbTransCode.Visible = !IsSeldarel;
            // Only one transaction selector shows. The query and package code reads
            // cmbTransCodeSeldarel in SELDAREL mode and cmbTransCode otherwise.
            cmbTransCodeSeldarel.Visible = IsSeldarel;

            // Init runs here once; FrmCheckConfig_Load does not run it again.
            Init();
        }

        /// <summary>
        /// 重写初始化函数
        /// </summary>
        public override void Init()
        {
            // Clears any amount left over from an earlier rule.
            Amt = "";
            //根据预定义变量决定交易码
            if (IsSeldarel)
            {
                // TransCode is chosen before base.Init is called. SubmitQueryTransSeldarel passes
                // this C307 to CheckConfigQryBO.
                TransCode = "C307";
            }
            else
            {
                TransCode = "CQLT00";
            }
            base.Init();
            //初始化GSCD条件
            cmbCur.InitValue = "01";

            //根据预定义变量初始化
            if (IsSeldarel)
            {
                // The nine columns are added in this order because other methods address cells by
                // index: 0 transaction name, 1 currency, 2 amount band, 3 to 7 the level one to
                // five counts, 8 control-mode text.
                ucShowCheckConfig.dgvSimeple.Columns.Add("Col7", "交易名称");
                ucShowCheckConfig.dgvSimeple.Columns.Add("Col8", "币种");
                ucShowCheckConfig.dgvSimeple.Columns.Add("Col0", "金额档");
                ucShowCheckConfig.dgvSimeple.Columns.Add("Col1", "一级人数");
                ucShowCheckConfig.dgvSimeple.Columns.Add("Col2", "二级人数");
                ucShowCheckConfig.dgvSimeple.Columns.Add("Col3", "三级人数");
                ucShowCheckConfig.dgvSimeple.Columns.Add("Col4", "四级人数");
                ucShowCheckConfig.dgvSimeple.Columns.Add("Col5", "五级人数");
                ucShowCheckConfig.dgvSimeple.Columns.Add("Col6", "控制方式");
            }
            else
            {
                // In this mode the grid binds from CsDataImportObj by TransCode. The CQLT00 header
                // loaded next defines the field names, such as Amt, Level1Count and Flag, that
                // GetFieldByNames and SetFieldByNames look up.
                ucShowCheckConfig.TransCode = TransCode;
                CsDataImportObj.loadHeadByInterFace("CQLT00");
            }
        }

        /// <summary>
        /// 封装查询复核权限报文
        /// </summary>
        /// <returns></returns>
        private bool MakeQryCheckConfigPackage()
        {
            // Builds the CQLT00 query on top of the base package. Only the selected transaction
            // key and currency are added as query conditions.
            base.MakePackage();
            OperXmlObj.updateXmlNode("/ap/CCTransCode", "CQLT00");
            OperXmlObj.insertXmlNode("/ap/Seldarel/TransCode", cmbTransCode.GetDictKey(), InsertModeType.ReplaceSameNameNode);
            OperXmlObj.insertXmlNode("/ap/Cmp/DbCur", cmbCur.GetDictKey(), InsertModeType.ReplaceSameNameNode);
            return true;
        }

        /// <summary>
        /// Clears the grid's data source, reassigns CsDataImportObj.dtIccData and binds it again by
        /// TransCode. Each classic add, modify and delete, and each successful query, calls this
        /// after changing CsDataImportObj.
        /// </summary>
        private void SetCheckConfig()
        {
            ucShowCheckConfig.UcDataSource = null;
            ucShowCheckConfig.UcDataSource = CsDataImportObj.dtIccData;
            ucShowCheckConfig.BindDatatoGrid(this.TransCode);
        }

        /// <summary>
        /// 封装增加复核权限报文
        /// </summary>
        /// <returns></returns>
        private bool MakeAddCheckConfigPackage()
        {
            // Carries the whole rule from the fields under CMLT00. ManagerFlag A is what separates
            // it from the modify (U) and delete (D) packages, which use the same transaction code.
            base.MakePackage();
            OperXmlObj.updateXmlNode("/ap/CCTransCode", "CMLT00");
            OperXmlObj.insertXmlNode("/ap/Seldarel/TransCode", cmbTransCode.GetDictKey(), InsertModeType.ReplaceSameNameNode);
            OperXmlObj.insertXmlNode("/ap/Seldarel/MaxAmt", Amt, InsertModeType.ReplaceSameNameNode);
            OperXmlObj.insertXmlNode("/ap/Seldarel/CkLvCount1", One, InsertModeType.ReplaceSameNameNode);
            OperXmlObj.insertXmlNode("/ap/Seldarel/CkLvCount2", Two, InsertModeType.ReplaceSameNameNode);
            OperXmlObj.insertXmlNode("/ap/Seldarel/CkLvCount3", Three, InsertModeType.ReplaceSameNameNode);
            OperXmlObj.insertXmlNode("/ap/Seldarel/CkLvCount4", Four, InsertModeType.ReplaceSameNameNode);
            OperXmlObj.insertXmlNode("/ap/Seldarel/CkLvCount5", Five, InsertModeType.ReplaceSameNameNode);
            OperXmlObj.insertXmlNode("/ap/Seldarel/AuditWeight", AuditWeight, InsertModeType.ReplaceSameNameNode);
            OperXmlObj.insertXmlNode("/ap/Seldarel/LimitTimes", LimitTimes, InsertModeType.ReplaceSameNameNode);
            OperXmlObj.insertXmlNode("/ap/Seldarel/LowOpWeight", LowOpWeight, InsertModeType.ReplaceSameNameNode);
            OperXmlObj.insertXmlNode("/ap/Seldarel/CkControl", ControlFlag, InsertModeType.ReplaceSameNameNode);
            OperXmlObj.insertXmlNode("/ap/Cmp/DbCur", cmbCur.GetDictKey(), InsertModeType.ReplaceSameNameNode);
            OperXmlObj.insertXmlNode("/ap/Cmp/ManagerFlag", "A", InsertModeType.ReplaceSameNameNode);
            return true;
        }

        /// <summary>
        /// 封装修改复核权限报文
        /// </summary>
        /// <returns></returns>
        private bool MakeModifyCheckConfigPackage()
        {
            // Sends the same nodes as the add package. Amt still holds the selected row's amount,
            // because btnModify_Click never copies the dialog's amount, so the amount band names
            // which rule changes.
            base.MakePackage();
            OperXmlObj.updateXmlNode("/ap/CCTransCode", "CMLT00");
            OperXmlObj.insertXmlNode("/ap/Seldarel/TransCode", cmbTransCode.GetDictKey(), InsertModeType.ReplaceSameNameNode);
            OperXmlObj.insertXmlNode("/ap/Seldarel/MaxAmt", Amt, InsertModeType.ReplaceSameNameNode);

            OperXmlObj.insertXmlNode("/ap/Seldarel/CkLvCount1", One, InsertModeType.ReplaceSameNameNode);
            OperXmlObj.insertXmlNode("/ap/Seldarel/CkLvCount2", Two, InsertModeType.ReplaceSameNameNode);
            OperXmlObj.insertXmlNode("/ap/Seldarel/CkLvCount3", Three, InsertModeType.ReplaceSameNameNode);
            OperXmlObj.insertXmlNode("/ap/Seldarel/CkLvCount4", Four, InsertModeType.ReplaceSameNameNode);
            OperXmlObj.insertXmlNode("/ap/Seldarel/CkLvCount5", Five, InsertModeType.ReplaceSameNameNode);
            OperXmlObj.insertXmlNode("/ap/Seldarel/AuditWeight", AuditWeight, InsertModeType.ReplaceSameNameNode);
            OperXmlObj.insertXmlNode("/ap/Seldarel/LimitTimes", LimitTimes, InsertModeType.ReplaceSameNameNode);
            OperXmlObj.insertXmlNode("/ap/Seldarel/LowOpWeight", LowOpWeight, InsertModeType.ReplaceSameNameNode);
            OperXmlObj.insertXmlNode("/ap/Seldarel/CkControl", ControlFlag, InsertModeType.ReplaceSameNameNode);

            OperXmlObj.insertXmlNode("/ap/Cmp/DbCur", cmbCur.GetDictKey(), InsertModeType.ReplaceSameNameNode);
            OperXmlObj.insertXmlNode("/ap/Cmp/ManagerFlag", "U", InsertModeType.ReplaceSameNameNode);
            return true;
        }

        /// <summary>
        /// 封装删除复核权限报文
        /// </summary>
        /// <returns></returns>
        private bool MakeDelCheckConfigPackage()
        {
            // Sends the amount band, the level counts and the control flag read from the selected
            // row. It includes no AuditWeight, LimitTimes or LowOpWeight nodes.
            base.MakePackage();
            OperXmlObj.updateXmlNode("/ap/CCTransCode", "CMLT00");
            OperXmlObj.insertXmlNode("/ap/Seldarel/TransCode", cmbTransCode.GetDictKey(), InsertModeType.ReplaceSameNameNode);
            OperXmlObj.insertXmlNode("/ap/Seldarel/MaxAmt", Amt, InsertModeType.ReplaceSameNameNode);
            OperXmlObj.insertXmlNode("/ap/Seldarel/CkLvCount1", One, InsertModeType.ReplaceSameNameNode);
            OperXmlObj.insertXmlNode("/ap/Seldarel/CkLvCount2", Two, InsertModeType.ReplaceSameNameNode);
            OperXmlObj.insertXmlNode("/ap/Seldarel/CkLvCount3", Three, InsertModeType.ReplaceSameNameNode);
            OperXmlObj.insertXmlNode("/ap/Seldarel/CkLvCount4", Four, InsertModeType.ReplaceSameNameNode);
            OperXmlObj.insertXmlNode("/ap/Seldarel/CkLvCount5", Five, InsertModeType.ReplaceSameNameNode);
            OperXmlObj.insertXmlNode("/ap/Seldarel/CkControl", ControlFlag, InsertModeType.ReplaceSameNameNode);
            OperXmlObj.insertXmlNode("/ap/Cmp/DbCur", cmbCur.GetDictKey(), InsertModeType.ReplaceSameNameNode);
            OperXmlObj.insertXmlNode("/ap/Cmp/ManagerFlag", "D", InsertModeType.ReplaceSameNameNode);
            return true;
        }

        /// <summary>
        /// Copies record Index into the string fields and checkConfig. SELDAREL mode reads the grid
        /// by cell position, and the other mode reads CsDataImportObj by field name, so Index must
        /// be valid for that source. Parsing throws FormatException on an empty or non-numeric
        /// value, such as an Amt of "" or a level count of "1.5".
        /// </summary>
        private void GetCurDataTableValue(int Index)
        {
            if (IsSeldarel)
            {
                // Cells 2 to 7 follow the column order set up in Init.
                Amt = ucShowCheckConfig.dgvSimeple.Rows[Index].Cells[2].Value.ToString();
                One = ucShowCheckConfig.dgvSimeple.Rows[Index].Cells[3].Value.ToString();
                Two = ucShowCheckConfig.dgvSimeple.Rows[Index].Cells[4].Value.ToString();
                Three = ucShowCheckConfig.dgvSimeple.Rows[Index].Cells[5].Value.ToString();
                Four = ucShowCheckConfig.dgvSimeple.Rows[Index].Cells[6].Value.ToString();
                Five = ucShowCheckConfig.dgvSimeple.Rows[Index].Cells[7].Value.ToString();
                // The grid shows the control mode as dictionary 120 text. GetSubID turns that text
                // back into the code used by the packages and the StrictControlValue comparison.
                ControlFlag = base.DictObj.GetSubID(120, Convert.ToString(ucShowCheckConfig.dgvSimeple.Rows[Index].Cells[8].Value));

                // A new CheckConfigInfo each call: the grid carries no audit weight, limit count or
                // lowest operator level, so none may be left over from an earlier add or modify.
                checkConfig = new CheckConfigInfo();

                checkConfig.Amount = double.Parse(Amt);
                checkConfig.Level1Count = Int32.Parse(One);
                checkConfig.Level2Count = Int32.Parse(Two);
                checkConfig.Level3Count = Int32.Parse(Three);
                checkConfig.Level4Count = Int32.Parse(Four);
                checkConfig.Level5Count = Int32.Parse(Five);
                checkConfig.IsStrictControl = ControlFlag == CheckConfigInfo.StrictControlValue;
            }
            else
            {
                Amt = CsDataImportObj.GetFieldByNames("Amt", Index);
                One = CsDataImportObj.GetFieldByNames("Level1Count", Index);
                Two = CsDataImportObj.GetFieldByNames("Level2Count", Index);
                Three = CsDataImportObj.GetFieldByNames("Level3Count", Index);
                Four = CsDataImportObj.GetFieldByNames("Level4Count", Index);
                Five = CsDataImportObj.GetFieldByNames("Level5Count", Index);
                AuditWeight = CsDataImportObj.GetFieldByNames("AuditWeight", Index);
                LowOpWeight = CsDataImportObj.GetFieldByNames("LowOpWeight", Index);
                LimitTimes = CsDataImportObj.GetFieldByNames("LimitTimes", Index);
                ControlFlag = CsDataImportObj.GetFieldByNames("Flag", Index);

                // Unlike the SELDAREL branch, this reuses the existing object. Every field it
                // carries is overwritten below, including Audit, LowestOperatorLevel and
                // LimitTimes.
                if (checkConfig == null)
                {
                    checkConfig = new CheckConfigInfo();
                }

                checkConfig.Amount = double.Parse(Amt);
                checkConfig.Level1Count = Int32.Parse(One);
                checkConfig.Level2Count = Int32.Parse(Two);
                checkConfig.Level3Count = Int32.Parse(Three);
                checkConfig.Level4Count = Int32.Parse(Four);
                checkConfig.Level5Count = Int32.Parse(Five);
                checkConfig.IsStrictControl = ControlFlag == CheckConfigInfo.StrictControlValue;
                // These three values come only from the CQLT00 data; the SELDAREL grid has no
                // columns for them.
                checkConfig.Audit = Int32.Parse(AuditWeight);
                checkConfig.LowestOperatorLevel = Int32.Parse(LowOpWeight);
                checkConfig.LimitTimes = Int32.Parse(LimitTimes);              

            }
        }

        #region 增加按钮点击事件
        /// <summary>
        /// 增加按钮点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Adding needs a query first, so the grid and CsDataImportObj match the current
            // transaction and currency. The classic duplicate check and the local record depend on
            // that match.
            if (Flag == false)
            {
                PubDialog.ShowDlgForm("请先进行查询，再增加记录", pubDlgInfo.mt_Information);
                return;
            }

            if (IsSeldarel)
            {
                // The SELDAREL add has its own flow and returns here.
                AddConfigSeldarel();
                return;
            }

            // Opens the shared edit dialog with no rule seeded. Any result other than OK abandons
            // the add with no field changed.
            FrmCheckModifySeldarel frmCheckModify = new FrmCheckModifySeldarel();

            frmCheckModify.Text = "增加复核级别设置";
            frmCheckModify.ShowDialog();

            if (frmCheckModify.DialogResult != DialogResult.OK)
            {
                return;
            }

            CheckConfigInfo tmpCheckConfig = frmCheckModify.CheckConfig;
            // Amt is the text from double.ToString, so the duplicate filter compares text. For
            // example, an amount of 50000 filters with Amt='50000'.
            Amt = tmpCheckConfig.Amount.ToString();

            // A non-negative index means a record with this amount already exists, so the add
            // stops and each selection keeps one rule per amount band.
            if (CsDataImportObj.getIndexByFilterStr("Amt='" + Amt + "'")>=0)
            {
                PubDialog.ShowDlgForm("请不要重复增加相同金额的设置", pubDlgInfo.mt_Information);
                return;
            }

            One = tmpCheckConfig.Level1Count.ToString();
            Two = tmpCheckConfig.Level2Count.ToString();
            Three = tmpCheckConfig.Level3Count.ToString();
            Four = tmpCheckConfig.Level4Count.ToString();
            Five = tmpCheckConfig.Level5Count.ToString();
            AuditWeight = tmpCheckConfig.Audit.ToString();
            LimitTimes = tmpCheckConfig.LimitTimes.ToString();
            LowOpWeight = tmpCheckConfig.LowestOperatorLevel.ToString();
            // IsStrictControlValue gives the control code in the same form that is read back from
            // the Flag column.
            ControlFlag = tmpCheckConfig.IsStrictControlValue;
            checkConfig = tmpCheckConfig;

            //设置委托
            DegCheckData = CheckData;
            // These delegates choose the validation, response and package builder that Submit
            // uses. Add, modify and delete each assign them again because each uses its own
            // package builder.
            DegShowRecvMsg = ShowRecvMsg;
            DegMakePackage = MakeAddCheckConfigPackage;

            if (!Submit())
            {
                return;
            }
            PubDialog.ShowDlgForm("增加复核设置成功", pubDlgInfo.mt_Information);

            // After the server accepts the add, the rule is appended locally as a pipe-separated
            // record. The order is CorpNo, transaction, currency, Amt, five level counts,
            // AuditWeight, LimitTimes, LowOpWeight, ControlFlag, so the grid updates without a new
            // query.
            string strAdd = base.ClientInfo.GetFieldByName("CorpNo") + "|"
                + cmbTransCode.GetDictKey() + "|" + cmbCur.GetDictKey() + "|" + Amt + "|"
                + One + "|" + Two + "|" + Three + "|" + Four + "|" + Five + "|" +
                AuditWeight + "|" + LimitTimes + "|" + LowOpWeight + "|" + ControlFlag + "|";

            CsDataImportObj.AddStringList(strAdd);
            // The updated records are also written to Data.0001 under pubDataPath.LogPath.
            CsDataImportObj.SaveToFile(pubDataPath.LogPath + "Data.0001", true);

            SetCheckConfig();

            Amt = "";
        }
        #endregion

        #region 修改按钮点击事件
        /// <summary>
        /// 修改按钮点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnModify_Click(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when no row is chosen. It starts at -1 and is set back to -1
            // after a SELDAREL delete.
            int intIndex = this.ucShowCheckConfig.SelectedIndex;

            if (intIndex < 0)
            {
                PubDialog.ShowDlgForm("请先选择一条记录", pubDlgInfo.mt_Information);
                return;
            }

            // The selected row is read before the mode branch. Both the SELDAREL dialog and the classic
            // dialog are seeded from checkConfig.
            GetCurDataTableValue(intIndex);

            if (IsSeldarel)
            {
                ModifyConfigSeldarel();
                return;
            }

            // The classic modify opens the dialog seeded from checkConfig with isModify set. The
            // dialog's amount is never read back.
            FrmCheckModifySeldarel frmCheckModify = new FrmCheckModifySeldarel();
            frmCheckModify.Text = "修改复核级别设置";
            frmCheckModify.SetCheckModify(checkConfig);
            frmCheckModify.isModify = true;
            frmCheckModify.ShowDialog();

            if (frmCheckModify.DialogResult != DialogResult.OK)
            {
                return;
            }

            // The dialog result replaces every field except Amt, which keeps the selected row's
            // amount.
            CheckConfigInfo tmpCheckConfig = frmCheckModify.CheckConfig;

            One = tmpCheckConfig.Level1Count.ToString();
            Two = tmpCheckConfig.Level2Count.ToString();
            Three = tmpCheckConfig.Level3Count.ToString();
            Four = tmpCheckConfig.Level4Count.ToString();
            Five = tmpCheckConfig.Level5Count.ToString();
            AuditWeight = tmpCheckConfig.Audit.ToString();
            LimitTimes = tmpCheckConfig.LimitTimes.ToString();
            LowOpWeight = tmpCheckConfig.LowestOperatorLevel.ToString();
            ControlFlag = tmpCheckConfig.IsStrictControlValue;
            checkConfig = tmpCheckConfig;

            //设置委托
            DegCheckData = CheckData;
            DegShowRecvMsg = ShowRecvMsg;
            DegMakePackage = MakeModifyCheckConfigPackage;

            if (!Submit())
            {
                return;
            }

            PubDialog.ShowDlgForm("修改复核设置成功", pubDlgInfo.mt_Information);

            // Updates the same record in CsDataImportObj by field name once the server accepts the
            // change. Amt is not written because the amount was not changed.
            CsDataImportObj.SetFieldByNames("Level1Count", One, intIndex);
            CsDataImportObj.SetFieldByNames("Level2Count", Two, intIndex);
            CsDataImportObj.SetFieldByNames("Level3Count", Three, intIndex);
            CsDataImportObj.SetFieldByNames("Level4Count", Four, intIndex);
            CsDataImportObj.SetFieldByNames("Level5Count", Five, intIndex);
            CsDataImportObj.SetFieldByNames("AuditWeight", AuditWeight, intIndex);
            CsDataImportObj.SetFieldByNames("LimitTimes", LimitTimes, intIndex);
            CsDataImportObj.SetFieldByNames("LowOpWeight", LowOpWeight, intIndex);
            CsDataImportObj.SetFieldByNames("Flag", ControlFlag, intIndex);

            SetCheckConfig();

            Amt = "";
        }
        #endregion

        #region 删除按钮点击事件
        /// <summary>
        /// 删除按钮点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDel_Click(object sender, EventArgs e)
        {
            int intIndex = this.ucShowCheckConfig.SelectedIndex;

            if (intIndex < 0)
            {
                PubDialog.ShowDlgForm("请先选择一条记录", pubDlgInfo.mt_Information);
                return;
            }

            // Nothing is read or sent unless the user confirms.
            if (PubDialog.ShowDlgForm("确定要删除吗？", pubDlgInfo.mt_Confirmation) != DialogResult.OK)
            {
                return;
            }

            // Fills the fields and checkConfig from the row. Both DeleteConfigSeldarel and
            // MakeDelCheckConfigPackage build their request from them.
            GetCurDataTableValue(intIndex);

            if (IsSeldarel)
            {
                DeleteConfigSeldarel();
                return;
            }

            //设置委托
            DegCheckData = CheckData;
            DegShowRecvMsg = ShowRecvMsg;
            DegMakePackage = MakeDelCheckConfigPackage;

            if (!Submit())
            {
                return;
            }

            PubDialog.ShowDlgForm("删除复核设置成功", pubDlgInfo.mt_Information);
            // Removes the local record and binds again, so the row leaves the grid without a new
            // query.
            CsDataImportObj.Delete(intIndex);
            SetCheckConfig();
        }
        #endregion

        #region 重写ShowRecvMsg函数
        /// <summary>
        /// 重写ShowRecvMsg函数
        /// </summary>
        /// <returns></returns>
        protected override bool ShowRecvMsg()
        {
            // Shows nothing and reports success. Each button shows its own message after Submit
            // returns true.
            return true;
        }
        #endregion

        #region 重写查询按钮事件
        /// <summary>
        /// 重写查询按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void btnSubmit_Click(object sender, EventArgs e)
        {
            // Old rows and data are dropped before either mode's query.
            ucShowCheckConfig.ClearRows();
            CsDataImportObj.Clear(false);

            bool bSuccess = false;

            if (IsSeldarel)
            {
                // Flag is set before CheckDataSeldarel runs, so it stays true even when the
                // selection check fails.
                Flag = true;
                SubmitQueryTransSeldarel();
                return;
            }

            // The classic query needs a transaction key. Without one, only a balloon tip shows and
            // Flag keeps its current value.
            if (cmbTransCode.GetDictKey().Trim() == "")
            {
                balloon("请选择一条二级交易", this.cmbTransCode);

                return;
            }

            Flag = true;
            TransCode = "CQLT00";
            // SubmitTrans builds its package through MakePackage, which this form overrides to
            // send the CQLT00 query.
            bSuccess = SubmitTrans();
            if (!bSuccess)
            {
                // When the query fails with response code 1028, the add dialog opens at once. Flag
                // is already true, so btnAdd_Click passes its check.
                if (OperXmlObj.getXmlNodeText("/ap/RespCode") == "1028")
                {
                    btnAdd_Click(btnAdd, EventArgs.Empty);
                }
            }
            else
            {
                SetCheckConfig();
                // A successful query with zero records still leaves Flag true, so the user can add
                // the first rule.
                if (CsDataImportObj.iRecordCounts == 0)
                {
                    PubDialog.ShowDlgForm("无相关复核设置记录", pubDlgInfo.mt_Information);
                }
            }
        }
        #endregion

        /// <summary>
        /// Runs the C307 query for the chosen SELDAREL transaction and currency. It parses the
        /// response against the seldarelInterface header and adds one grid row per record. It
        /// returns false on a failed selection check, an unreadable amount, or when the user goes
        /// on to add; otherwise it returns the business object's result.
        /// </summary>
        private bool SubmitQueryTransSeldarel()
        {
            if (!this.CheckDataSeldarel())
            {
                return false;
            }

            CheckConfigQryBO transInfo = new CheckConfigQryBO();
            transInfo.TransCode = TransCode;
            transInfo.SeldarelTransCode = cmbTransCodeSeldarel.GetDictKey();
            transInfo.DBCurrency = this.cmbCur.GetDictKey();
            bool bSuccess = transInfo.Execute();

            if (bSuccess)
            {
                ucShowCheckConfig.ClearRows();

                CLNewStrQuery.csDataImport data = new CLNewStrQuery.csDataImport();

                data.LoadHeadStr(seldarelInterface);

                // The response is parsed only when it is present and not OperXml.ErrorText;
                // otherwise no records are loaded.
                if (!string.IsNullOrEmpty(transInfo.RespPrvData) && transInfo.RespPrvData != OperXml.ErrorText)
                {
                    data.LoadIncludeHeadString(transInfo.RespPrvData);
                }

                //当查询大额限制列表数据为空时，提示先设置信息
                if (data.iRecordCounts <= 0)
                {
                    // If the user declines, the loop below runs zero times and the method returns
                    // bSuccess, which is true here.
                    DialogResult result = PubDialog.ShowDlgForm("该业务未设置复核权限，需要现在设置吗？", pubDlgInfo.mt_Confirmation);

                    if (result == DialogResult.OK)
                    {
                        // btnSubmit_Click set Flag before this query, so the add dialog opens.
                        btnAdd_Click(btnAdd, EventArgs.Empty);

                        return false;
                    }
                }

                double dMaxAmt = 0;
                for (int i = 0; i <= data.iRecordCounts - 1; i++)
                {
                    // LevelList holds the five level counts joined by '/', the same format
                    // ConfigInfoToTransInfo builds. For example, "1/2/0/0/0" gives 1 for level one
                    // and 2 for level two. It needs at least five parts, or ss[4] throws.
                    string s = data.GetFieldByNames("LevelList", i);
                    string[] ss = s.Split('/');

                    string maxAmt = data.GetFieldByNames("MaxAmt", i);
                    // An amount that does not parse stops the fill, and rows already added stay in
                    // the grid.
                    if (!double.TryParse(maxAmt, out dMaxAmt))
                    {
                        PubDialog.ShowDlgForm("返回金额档数据有误", pubDlgInfo.mt_Information);
                        return false;
                    }
                    else
                    {
                        // Rewrites the amount with two decimals, so 50000 becomes "50000.00". This
                        // matches the F2 text that the add and modify methods put in cell 2.
                        maxAmt = string.Format("{0:F2}", dMaxAmt);
                        data.SetFieldByNames("MaxAmt", maxAmt, i);
                    }

                    // The control-mode code is shown as its dictionary 120 text;
                    // GetCurDataTableValue maps it back with GetSubID.
                    var strCtrlMode = base.DictObj.GetValue(120, data.GetFieldByNames("CheckFlag", i));
                    // Values follow the Init column order. Transaction and currency text come from
                    // dictionaries 118 and 41, the same ones the two combos use as DictIndex.
                    ucShowCheckConfig.dgvSimeple.Rows.Add(
                       base.DictObj.GetValue(118, this.cmbTransCodeSeldarel.GetDictKey()),
                       base.DictObj.GetValue(41, this.cmbCur.GetDictKey()),
                       data.GetFieldByNames("MaxAmt", i),
                       ss[0],
                       ss[1],
                       ss[2],
                       ss[3],
                       ss[4],
                       strCtrlMode
                       );
                }
            }

            return bSuccess;
        }

        private bool CheckDataSeldarel()
        {
            // Both selections are required before the SELDAREL query; an empty combo text counts as no
            // selection.
            if (this.cmbTransCodeSeldarel.Text == string.Empty)
            {
                PubDialog.ShowDlgForm("请选择交易码", pubDlgInfo.mt_Information);
                return false;
            }
            if (this.cmbCur.Text == string.Empty)
            {
                PubDialog.ShowDlgForm("请选择货币码", pubDlgInfo.mt_Information);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Opens the edit dialog empty and sends C306 with the dialog's rule. On success it appends
        /// a matching row instead of querying again; a cancelled dialog leaves checkConfig
        /// unchanged.
        /// </summary>
        private void AddConfigSeldarel()
        {
            FrmCheckModifySeldarel frmCheckModify = new FrmCheckModifySeldarel();

            if (DialogResult.OK != frmCheckModify.ShowDialog())
            {
                return;
            }
            checkConfig = frmCheckModify.CheckConfig;

            EditCheckConfigBO transInfo = new EditCheckConfigBO();
            ConfigInfoToTransInfo(checkConfig, transInfo);

            transInfo.TransCode = "C306";
            transInfo.SeldarelTransCode = cmbTransCodeSeldarel.GetDictKey();
            transInfo.DBCurrency = this.cmbCur.GetDictKey();

            bool bSuccess = transInfo.Execute();

            if (bSuccess)
            {
                PubDialog.ShowDlgForm("增加复核设置成功");

                //直接在列表加入新增的数据
                this.ucShowCheckConfig.dgvSimeple.Rows.Add(
                    base.DictObj.GetValue(118, this.cmbTransCodeSeldarel.GetDictKey()),
                    base.DictObj.GetValue(41, this.cmbCur.GetDictKey()),
                    checkConfig.Amount.ToString("F2"),
                    checkConfig.Level1Count.ToString(),
                    checkConfig.Level2Count.ToString(),
                    checkConfig.Level3Count.ToString(),
                    checkConfig.Level4Count.ToString(),
                    checkConfig.Level5Count.ToString(),
                    base.DictObj.GetValue(120, checkConfig.IsStrictControlValue)
                    );
            }
            else
            {
                PubDialog.ShowDlgForm("增加复核设置失败");
            }
        }

        /// <summary>
        /// Copies the rule into the request, with the five level counts sent as one '/'-joined
        /// string. For example, counts 1, 2, 0, 0, 0 become "1/2/0/0/0". TransCode,
        /// SeldarelTransCode and DBCurrency are left for the caller to set.
        /// </summary>
        private static void ConfigInfoToTransInfo(CheckConfigInfo checkConfig, EditCheckConfigBO transInfo)
        {
            transInfo.AuditWeight = checkConfig.Audit;
            transInfo.CheckFlag = checkConfig.IsStrictControlValue;
            transInfo.LimitTimes = checkConfig.LimitTimes;
            transInfo.LowestOperatorWeight = checkConfig.LowestOperatorLevel;
            transInfo.MaxAmount = checkConfig.Amount;

            transInfo.ResponsePrivateData = string.Format("{0}/{1}/{2}/{3}/{4}",
                checkConfig.Level1Count,
                checkConfig.Level2Count,
                checkConfig.Level3Count,
                checkConfig.Level4Count,
                checkConfig.Level5Count);
        }

        /// <summary>
        /// Relies on btnModify_Click having filled checkConfig from the selected row, which seeds
        /// the dialog. It sends C309 and, on success, rewrites cells 2 to 8 of the selected row in
        /// place.
        /// </summary>
        private void ModifyConfigSeldarel()
        {
            FrmCheckModifySeldarel frmCheckModify = new FrmCheckModifySeldarel();
            frmCheckModify.SetCheckModify(checkConfig);
            frmCheckModify.isModify = true;

            if (DialogResult.OK != frmCheckModify.ShowDialog())
            {
                return;
            }

            checkConfig = frmCheckModify.CheckConfig;

            EditCheckConfigBO transInfo = new EditCheckConfigBO();
            ConfigInfoToTransInfo(checkConfig, transInfo);

            transInfo.TransCode = "C309";
            transInfo.SeldarelTransCode = cmbTransCodeSeldarel.GetDictKey();
            transInfo.DBCurrency = this.cmbCur.GetDictKey();

            bool bSuccess = transInfo.Execute();

            if (bSuccess)
            {
                //更新列表
                int index = this.ucShowCheckConfig.SelectedIndex;
                // Uses SelectedIndex as it stands after the dialog closes. The transaction and
                // currency cells keep their values.
                this.ucShowCheckConfig.dgvSimeple.Rows[index].Cells[2].Value = checkConfig.Amount.ToString("F2");
                this.ucShowCheckConfig.dgvSimeple.Rows[index].Cells[3].Value = checkConfig.Level1Count.ToString();
                this.ucShowCheckConfig.dgvSimeple.Rows[index].Cells[4].Value = checkConfig.Level2Count.ToString();
                this.ucShowCheckConfig.dgvSimeple.Rows[index].Cells[5].Value = checkConfig.Level3Count.ToString();
                this.ucShowCheckConfig.dgvSimeple.Rows[index].Cells[6].Value = checkConfig.Level4Count.ToString();
                this.ucShowCheckConfig.dgvSimeple.Rows[index].Cells[7].Value = checkConfig.Level5Count.ToString();
                this.ucShowCheckConfig.dgvSimeple.Rows[index].Cells[8].Value = base.DictObj.GetValue(120, checkConfig.IsStrictControlValue);

                PubDialog.ShowDlgForm("修改复核设置成功");
            }
            else
            {
                PubDialog.ShowDlgForm("修改复核设置失败");
            }
        }

        /// <summary>
        /// Sends C310 with the full rule in checkConfig, which btnDel_Click filled just before. On
        /// success it removes the selected row.
        /// </summary>
        private void DeleteConfigSeldarel()
        {
            EditCheckConfigBO transInfo = new EditCheckConfigBO();
            ConfigInfoToTransInfo(checkConfig, transInfo);

            transInfo.TransCode = "C310";
            transInfo.SeldarelTransCode = cmbTransCodeSeldarel.GetDictKey();
            transInfo.DBCurrency = this.cmbCur.GetDictKey();

            if (transInfo.Execute())
            {
                //删除列表
                int index = this.ucShowCheckConfig.SelectedIndex;
                // Removes the row that was selected when the delete was confirmed.
                this.ucShowCheckConfig.dgvSimeple.Rows.Remove(this.ucShowCheckConfig.dgvSimeple.Rows[index]);
                // Setting -1 makes modify and delete ask for a new selection instead of using a
                // stale index.
                this.ucShowCheckConfig.SelectedIndex = -1;

                PubDialog.ShowDlgForm("删除复核设置成功");
            }
            else
            {
                PubDialog.ShowDlgForm("删除复核设置失败");
            }
        }

        #region 重写MakePackage函数
        /// <summary>
        /// 重写MakePackage函数
        /// </summary>
        /// <returns></returns>
        protected override bool MakePackage()
        {
            // Supplies SubmitTrans with the CQLT00 query built by MakeQryCheckConfigPackage.
            base.MakePackage();

            return MakeQryCheckConfigPackage();
        }
        #endregion

        #region 货币码改变事件
        /// <summary>
        /// 货币码改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbCur_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A currency change drops the loaded rules and requires a new query before adding.
            CsDataImportObj.Clear(false);
            this.ucShowCheckConfig.ClearRows();
            Flag = false;
        }
        #endregion

        #region 面板列表双击事件
        /// <summary>
        /// 面板列表双击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ucShowCheckConfig_UcDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Double-clicking a row takes the same path as the modify button, including the
            // selection check.
            btnModify_Click(sender, e);
        }
        #endregion

        #region 交易码改变事件
        /// <summary>
        /// 交易码改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbTransCode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Both transaction combos are wired here; this does the same reset as a currency
            // change.
            ucShowCheckConfig.ClearRows();
            CsDataImportObj.Clear(false);
            Flag = false;
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit Dispose, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds the layout and wires the events. These are Click for the three buttons,
        /// SelectedIndexChanged for the currency combo and both transaction combos, UcDoubleClick
        /// for the grid, and Load. DictIndex 41 and 118 match the dictionaries used to render
        /// currency and transaction text in the grid.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.btnAdd = new DevComponents.DotNetBar.ButtonX();
            this.btnModify = new DevComponents.DotNetBar.ButtonX();
            this.btnDel = new DevComponents.DotNetBar.ButtonX();
            this.cmbCur = new PubControl.UCcombox();
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.cmbTransCodeSeldarel = new PubControl.UCcombox();
            this.cmbTransCode = new PubControl.UCComboTree(this.components);
            this.groupPanel2 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.groupPanel3 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.ucShowCheckConfig = new PubControl.UcShowDetail();
            this.panelEx2 = new DevComponents.DotNetBar.PanelEx();
            this.ribbonClient.SuspendLayout();
            this.groupPanel1.SuspendLayout();
            this.groupPanel2.SuspendLayout();
            this.groupPanel3.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSubmit
            // 
            this.btnSubmit.Location = new System.Drawing.Point(547, 45);
            this.btnSubmit.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnSubmit.Text = "查询";
            // 
            // ribbonClient
            // 
            this.ribbonClient.Controls.Add(this.groupPanel1);
            this.ribbonClient.Controls.Add(this.groupPanel2);
            // 
            // 
            // 
            this.ribbonClient.Style.Class = "RibbonClientPanel";
            // 
            // 
            // 
            this.ribbonClient.StyleMouseDown.Class = "";
            // 
            // 
            // 
            this.ribbonClient.StyleMouseOver.Class = "";
            this.ribbonClient.Controls.SetChildIndex(this.groupPanel2, 0);
            this.ribbonClient.Controls.SetChildIndex(this.groupPanel1, 0);
            this.ribbonClient.Controls.SetChildIndex(this.btnSubmit, 0);
            // 
            // labelX1
            // 
            this.labelX1.AutoSize = true;
            this.labelX1.BackColor = System.Drawing.Color.Transparent;
            this.labelX1.BackgroundStyle.Class = "";
            this.labelX1.Location = new System.Drawing.Point(15, 15);
            this.labelX1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(56, 18);
            this.labelX1.TabIndex = 2;
            this.labelX1.Text = "业务种类";
            // 
            // labelX2
            // 
            this.labelX2.AutoSize = true;
            this.labelX2.BackColor = System.Drawing.Color.Transparent;
            this.labelX2.BackgroundStyle.Class = "";
            this.labelX2.Location = new System.Drawing.Point(302, 15);
            this.labelX2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(44, 18);
            this.labelX2.TabIndex = 3;
            this.labelX2.Text = "货币码";
            // 
            // btnAdd
            // 
            this.btnAdd.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnAdd.Location = new System.Drawing.Point(510, 4);
            this.btnAdd.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 25);
            this.btnAdd.TabIndex = 1;
            this.btnAdd.Text = "增加";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnModify
            // 
            this.btnModify.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnModify.Location = new System.Drawing.Point(591, 4);
            this.btnModify.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnModify.Name = "btnModify";
            this.btnModify.Size = new System.Drawing.Size(75, 25);
            this.btnModify.TabIndex = 2;
            this.btnModify.Text = "修改";
            this.btnModify.Click += new System.EventHandler(this.btnModify_Click);
            // 
            // btnDel
            // 
            this.btnDel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDel.Location = new System.Drawing.Point(672, 4);
            this.btnDel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(75, 25);
            this.btnDel.TabIndex = 3;
            this.btnDel.Text = "删除";
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // cmbCur
            // 
            this.cmbCur.DictIndex = 41;
            this.cmbCur.DisplayMember = "Text";
            this.cmbCur.DispMode = PubControl.UCcombox.DisplayModeType.ByVal;
            this.cmbCur.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbCur.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCur.DropDownStype = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCur.FormattingEnabled = true;
            this.cmbCur.InitValue = "";
            this.cmbCur.ItemHeight = 17;
            this.cmbCur.Location = new System.Drawing.Point(349, 13);
            this.cmbCur.Margin = new System.Windows.Forms.Padding(0);
            this.cmbCur.Name = "cmbCur";
            this.cmbCur.Size = new System.Drawing.Size(175, 23);
            this.cmbCur.Sorted = true;
            this.cmbCur.TabIndex = 2;
            this.cmbCur.SelectedIndexChanged += new System.EventHandler(this.cmbCur_SelectedIndexChanged);
            // 
            // groupPanel1
            // 
            this.groupPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupPanel1.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.cmbTransCodeSeldarel);
            this.groupPanel1.Controls.Add(this.cmbTransCode);
            this.groupPanel1.Controls.Add(this.labelX1);
            this.groupPanel1.Controls.Add(this.cmbCur);
            this.groupPanel1.Controls.Add(this.labelX2);
            this.groupPanel1.Location = new System.Drawing.Point(10, 10);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(781, 81);
            // 
            // 
            // 
            this.groupPanel1.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground2;
            this.groupPanel1.Style.BackColorGradientAngle = 90;
            this.groupPanel1.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground;
            this.groupPanel1.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderBottomWidth = 1;
            this.groupPanel1.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBorder;
            this.groupPanel1.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderLeftWidth = 1;
            this.groupPanel1.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderRightWidth = 1;
            this.groupPanel1.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderTopWidth = 1;
            this.groupPanel1.Style.Class = "";
            this.groupPanel1.Style.CornerDiameter = 4;
            this.groupPanel1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel1.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedText;
            this.groupPanel1.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.groupPanel1.StyleMouseDown.Class = "";
            // 
            // 
            // 
            this.groupPanel1.StyleMouseOver.Class = "";
            this.groupPanel1.TabIndex = 0;
            this.groupPanel1.Text = "查询权限";
            // 
            // cmbTransCodeSeldarel
            // 
            this.cmbTransCodeSeldarel.DictIndex = 118;
            this.cmbTransCodeSeldarel.DisplayMember = "Text";
            this.cmbTransCodeSeldarel.DispMode = PubControl.UCcombox.DisplayModeType.ByVal;
            this.cmbTransCodeSeldarel.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbTransCodeSeldarel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTransCodeSeldarel.DropDownStype = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTransCodeSeldarel.FormattingEnabled = true;
            this.cmbTransCodeSeldarel.InitValue = "";
            this.cmbTransCodeSeldarel.ItemHeight = 15;
            this.cmbTransCodeSeldarel.Location = new System.Drawing.Point(77, 39);
            this.cmbTransCodeSeldarel.Name = "cmbTransCodeSeldarel";
            this.cmbTransCodeSeldarel.Size = new System.Drawing.Size(207, 21);
            this.cmbTransCodeSeldarel.Sorted = true;
            this.cmbTransCodeSeldarel.TabIndex = 5;
            this.cmbTransCodeSeldarel.SelectedIndexChanged += new System.EventHandler(this.cmbTransCode_SelectedIndexChanged);
            // 
            // cmbTransCode
            // 
            this.cmbTransCode.BackColor = System.Drawing.SystemColors.Window;
            // 
            // 
            // 
            this.cmbTransCode.BackgroundStyle.Class = "TextBoxBorder";
            this.cmbTransCode.ButtonDropDown.Visible = true;
            this.cmbTransCode.DictIndex = 499;
            this.cmbTransCode.InitValue = "";
            this.cmbTransCode.Location = new System.Drawing.Point(77, 14);
            this.cmbTransCode.Name = "cmbTransCode";
            this.cmbTransCode.Size = new System.Drawing.Size(207, 23);
            this.cmbTransCode.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cmbTransCode.TabIndex = 4;
            this.cmbTransCode.SelectedIndexChanged += new System.EventHandler(this.cmbTransCode_SelectedIndexChanged);
            // 
            // groupPanel2
            // 
            this.groupPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupPanel2.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.groupPanel2.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel2.Controls.Add(this.groupPanel3);
            this.groupPanel2.Controls.Add(this.panelEx2);
            this.groupPanel2.Location = new System.Drawing.Point(10, 101);
            this.groupPanel2.Name = "groupPanel2";
            this.groupPanel2.Size = new System.Drawing.Size(781, 391);
            // 
            // 
            // 
            this.groupPanel2.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground2;
            this.groupPanel2.Style.BackColorGradientAngle = 90;
            this.groupPanel2.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground;
            this.groupPanel2.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderBottomWidth = 1;
            this.groupPanel2.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBorder;
            this.groupPanel2.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderLeftWidth = 1;
            this.groupPanel2.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderRightWidth = 1;
            this.groupPanel2.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderTopWidth = 1;
            this.groupPanel2.Style.Class = "";
            this.groupPanel2.Style.CornerDiameter = 4;
            this.groupPanel2.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel2.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel2.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedText;
            this.groupPanel2.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.groupPanel2.StyleMouseDown.Class = "";
            // 
            // 
            // 
            this.groupPanel2.StyleMouseOver.Class = "";
            this.groupPanel2.TabIndex = 2;
            this.groupPanel2.Text = "设置权限";
            // 
            // groupPanel3
            // 
            // 
            // 
            // 
            this.groupPanel3.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel3.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel3.Controls.Add(this.ucShowCheckConfig);
            this.groupPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupPanel3.Location = new System.Drawing.Point(0, 0);
            this.groupPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.groupPanel3.Name = "groupPanel3";
            this.groupPanel3.Size = new System.Drawing.Size(775, 334);
            // 
            // 
            // 
            this.groupPanel3.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground2;
            this.groupPanel3.Style.BackColorGradientAngle = 90;
            this.groupPanel3.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground;
            this.groupPanel3.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel3.Style.BorderBottomWidth = 1;
            this.groupPanel3.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBorder;
            this.groupPanel3.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel3.Style.BorderLeftWidth = 1;
            this.groupPanel3.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel3.Style.BorderRightWidth = 1;
            this.groupPanel3.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel3.Style.BorderTopWidth = 1;
            this.groupPanel3.Style.Class = "";
            this.groupPanel3.Style.CornerDiameter = 4;
            this.groupPanel3.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel3.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel3.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedText;
            this.groupPanel3.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.groupPanel3.StyleMouseDown.Class = "";
            // 
            // 
            // 
            this.groupPanel3.StyleMouseOver.Class = "";
            this.groupPanel3.TabIndex = 4;
            // 
            // ucShowCheckConfig
            // 
            this.ucShowCheckConfig.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ucShowCheckConfig.BackColor = System.Drawing.Color.Transparent;
            this.ucShowCheckConfig.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucShowCheckConfig.IsShowDetail = false;
            this.ucShowCheckConfig.IsShowNo = false;
            this.ucShowCheckConfig.KeyColumnName = null;
            this.ucShowCheckConfig.Location = new System.Drawing.Point(0, 0);
            this.ucShowCheckConfig.Margin = new System.Windows.Forms.Padding(0);
            this.ucShowCheckConfig.Name = "ucShowCheckConfig";
            this.ucShowCheckConfig.SelectedIndex = -1;
            this.ucShowCheckConfig.SetColumnSize = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.ucShowCheckConfig.Size = new System.Drawing.Size(769, 328);
            this.ucShowCheckConfig.Sorted = true;
            this.ucShowCheckConfig.StrPreHeader = null;
            this.ucShowCheckConfig.TabIndex = 0;
            this.ucShowCheckConfig.TransCode = null;
            this.ucShowCheckConfig.UcDataFormat = null;
            this.ucShowCheckConfig.UcDataSource = null;
            this.ucShowCheckConfig.UcDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.ucShowCheckConfig_UcDoubleClick);
            // 
            // panelEx2
            // 
            this.panelEx2.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx2.Controls.Add(this.btnAdd);
            this.panelEx2.Controls.Add(this.btnModify);
            this.panelEx2.Controls.Add(this.btnDel);
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelEx2.Location = new System.Drawing.Point(0, 334);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(775, 33);
            // 
            // 
            // 
            this.panelEx2.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx2.Style.BackColor1.Alpha = ((byte)(0));
            this.panelEx2.Style.BackColor1.Color = System.Drawing.Color.Transparent;
            this.panelEx2.Style.BackColor2.Alpha = ((byte)(0));
            this.panelEx2.Style.BackColor2.Color = System.Drawing.Color.Transparent;
            this.panelEx2.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBorder;
            this.panelEx2.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedText;
            this.panelEx2.Style.GradientAngle = 90;
            this.panelEx2.TabIndex = 31;
            // 
            // FrmCheckConfig
            // 
            this.ClientSize = new System.Drawing.Size(820, 515);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "FrmCheckConfig";
            this.Text = "复核权限设置";
            this.Load += new System.EventHandler(this.FrmCheckConfig_Load);
            this.ribbonClient.ResumeLayout(false);
            this.groupPanel1.ResumeLayout(false);
            this.groupPanel1.PerformLayout();
            this.groupPanel2.ResumeLayout(false);
            this.groupPanel3.ResumeLayout(false);
            this.panelEx2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// InitializeComponent subscribes this to Load. Its empty body leaves all state as the
        /// constructor set it.
        /// </summary>
        private void FrmCheckConfig_Load(object sender, EventArgs e)
        {
            // Init has already run in the constructor; running it again would add the SELDAREL
            // mode's columns a second time.
        }
    }
}
