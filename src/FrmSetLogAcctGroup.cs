/*
 * Lets the user split one account's sub-ledgers (LogAccNo rows) into numbered, named groups and
 * save the whole grouping. A query runs two transactions in turn: CQRA21 fills AcctDataImport with
 * the sub-ledgers, then CQLT03 refills CsDataImportObj with the saved grouping rows. CompareAcct
 * then puts each sub-ledger that has no row into default group 1000 and refreshes changed names.
 * New, rename, delete and move work on CsDataImportObj in memory. LoadList rebuilds the ungrouped
 * list and the group combo from it, and selecting a group refills the grouped list. Saving writes
 * CsDataImportObj to a file and sends CMLA01 naming that file.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using DevComponents.DotNetBar;
using CLNewStrQuery;
using TransStrategy;
using SolmerenCmp.Transactions.Core;
using MenuClass;
using PubControl;
using pubField;
using ICCPubForm;

namespace SysSetting
{
    public partial class FrmSetLogAcctGroup : FrmBaseInherit
    {
        public FrmSetLogAcctGroup()
        {
            InitializeComponent();
        }

        #region 变量定义
        //账户操作类
        public csAccountQuery Account = null;
        //第二号策略类
        TransStrategyClass Trans2 = null;
        //保存文件名
        string GroupFileName = "";
        /// <summary>
        /// The name btnAdd_Click and btnEdit_Click use as the new group name once the FrmAddGroup
        /// dialog, which receives this form, has closed. Both handlers reset it to empty
        /// afterwards.
        /// </summary>
        public string AcctGroupName = "";
        #endregion

        #region 窗体事件和方法

        #region 初始化
        /// <summary>
        /// Sets the form's code to CQRA21 before base.Init runs. It then takes the shared account
        /// object from the data pool and fills the account combo for currency 01 under the same
        /// code. Called from the Load handler.
        /// </summary>
        public override void Init()
        {
            TransCode = "CQRA21";
            base.Init();

            Account = (csAccountQuery)DataPoolObj.GetDatabyKey("AcctObj");
            cmbDbAcct.TransCode = TransCode;
            cmbDbAcct.CurType = "01";
            cmbDbAcct.FillLogData();

            IsShowDialog = false;

            Trans2 = CreateTransStrategyInstance("CQLT03");
        }
        #endregion

        #region 查询账簿分组数据
        //查询账簿分组按钮
        protected override void btnSubmit_Click(object sender, EventArgs e)
        {            
            // The account text is the key from which province, account number and currency are
            // taken for every later step, so nothing runs without it.
            if (cmbDbAcct.Text == "")
            {
                PubDialog.ShowDlgForm("请选择一个账户!", pubDlgInfo.mt_Information, pubDlgButton.mb_OK);
                return;
            }
            // Buttons stay off while the queries run. The finally block turns Save and Submit back
            // on whatever the outcome, and btnState sets the move and group buttons from the combo
            // count.
            btnSubmit.Enabled = false;
            btnSave.Enabled = false;
            btnMoveAdd.Enabled = false;
            btnMoveDel.Enabled = false;
            try
            {
                // A failed sub-ledger query returns here, before SubmitQryAcctGroup replaces
                // CsDataImportObj, so the previously loaded grouping stays in place.
                if (!SubmitQryLogAcct()) return;

                // CompareAcct runs whether or not this query succeeds. If it left CsDataImportObj
                // without fields, CompareAcct loads the CQLT03 column heads so that rows can still
                // be inserted.
                SubmitQryAcctGroup();
                
                CompareAcct();
            }
            finally
            {
                btnSave.Enabled = true;
                btnSubmit.Enabled = true;
                btnState();
            }
        }
        //比较多级账簿和账簿组
        void CompareAcct()
        {
            //添加多级账簿里没有的账簿分组数据
            if (AcctDataImport.iRecordCounts <= 0) PubDialog.ShowDlgForm("没有账簿分组数据!", pubDlgInfo.mt_Information, pubDlgButton.mb_OK);
            else
            {
                csDataImport AcctDataImportTemp = null;
                // Builds AcctDataImportTemp from AcctDataImport over these eight fields with
                // duplicates removed, as the failure message states. A failure ends the merge
                // before any row is added.
                if (AcctDataImport.select(ref AcctDataImportTemp, true, "", ""
                    , new string[8] { "LogAccNo", "Level", "LogAccName", "UpLogAccNo", "Bak", "marker", "StartDate", "Status" }) == false)
                {
                    PubDialog.ShowDlgForm("去掉重复账簿分组数据错误!", pubDlgInfo.mt_Information, pubDlgButton.mb_OK);
                    return;
                }
                if (AcctDataImportTemp == null) return;
                // These three values, together with LogAccNo, identify one grouping row in the
                // filters below.
                string Prov = Account.GetSubItem(cmbDbAcct.Text, csAccountQuery.dataID.Prov);
                string AccNo = Account.GetSubItem(cmbDbAcct.Text, csAccountQuery.dataID.AcctNo);
                string Cur = Account.GetSubItem(cmbDbAcct.Text, csAccountQuery.dataID.Cur);
                // When the table has no columns, loading the CQLT03 head gives the Insert below
                // fields to write into.
                if (CsDataImportObj.iFieldCounts == 0)
                {
                    //交易失败
                    CsDataImportObj.loadHeadByInterFace("CQLT03");
                }
                for (int i = 0; i < AcctDataImportTemp.iRecordCounts; i++)
                {
                    string LogAccNo = AcctDataImportTemp.GetFieldByNames("LogAccNo", i);
                    string LogAccName = AcctDataImportTemp.GetFieldByNames("LogAccName", i);

                    csDataImport caData = new csDataImport();
                    string Str = "Prov = '" + Prov + "' and AccNo = '" + AccNo + "' and Cur = '" + Cur + "' and LogAccNo = '" + LogAccNo + "'";
                    // A sub-ledger with no row for this account is appended to group 1000. Because
                    // of short-circuiting, the select is never tried on an empty table, and a
                    // failed select also counts as missing. Example: the ledger query returns A
                    // and B, but the saved rows only hold A, so B is inserted into 1000 under its
                    // current name.
                    if (CsDataImportObj.iRecordCounts == 0
                        || !CsDataImportObj.select(ref caData, Str)
                        || (caData != null && caData.iRecordCounts == 0))
                    {
                        CsDataImportObj.Insert();
                        CsDataImportObj.SetFieldByName("CorpNo", ClientInfo.GetFieldByName("CorpNo"));
                        CsDataImportObj.SetFieldByName("GroupNo", "1000");
                        CsDataImportObj.SetFieldByName("GroupName", "未分组账簿");
                        CsDataImportObj.SetFieldByName("Prov", Prov);
                        CsDataImportObj.SetFieldByName("AccNo", AccNo);
                        CsDataImportObj.SetFieldByName("Cur", Cur);
                        CsDataImportObj.SetFieldByName("LogAccNo", LogAccNo);
                        CsDataImportObj.SetFieldByName("LogAccName", LogAccName);
                    }
                    else
                    {
                        // The row exists, so a second filter that also matches LogAccName tests
                        // whether the saved name is still current. If it is not, the name from the
                        // ledger query overwrites it in place, and the row keeps its group.
                        Str = "Prov = '" + Prov + "' and AccNo = '" + AccNo + "' and Cur = '" + Cur + "' and LogAccNo = '" + LogAccNo + "'"
                            + " and LogAccName ='" + LogAccName + "'";
                        if (!CsDataImportObj.select(ref caData, Str) || (caData != null && caData.iRecordCounts == 0))
                        {
                            int Index = CsDataImportObj.getIndexByFilterStr("Prov = '" + Prov + "' and AccNo = '" + AccNo + "' and Cur = '" + Cur + "' and LogAccNo = '" + LogAccNo + "'");
                            CsDataImportObj.SetFieldByNames("LogAccName", LogAccName, Index);
                        }

                    }
                    caData = null;
                }
                // The lists are rebuilt and the group buttons turned on only after the merge. The
                // branch for no data leaves them as they were.
                LoadList();
                btnAdd.Enabled = true;
                btnEdit.Enabled = true;
                btnDel.Enabled = true;
            }
        }
        //得到已经存在的组的ITEM表
        Dictionary<string, string> GetExistingGroupTable()
        {
            // Maps each LogAccNo to its GroupNo over every row. Dictionary.Add throws
            // ArgumentException if one LogAccNo appears in two rows.
            Dictionary<string, string> GroupTable = new Dictionary<string, string>();
            foreach (DataRow Row in CsDataImportObj.dtIccData.Rows)
            {
                GroupTable.Add((string)Row["LogAccNo"], (string)Row["GroupNo"]);
            }
            return GroupTable;
        }
        //维持交易报文
        bool MakePackageAcctGroup()
        {
            // MakePackage first writes the form's current TransCode. TransCode is then switched to
            // CQLT03 and the node overwritten, so TransCode stays CQLT03 for later packages.
            // MakePackageSave replaces it again with CMLA01.
            MakePackage();
            TransCode = "CQLT03";
            OperXmlObj.updateXmlNode("/ap/CCTransCode", "CQLT03");
            return true;
        }
        //维持交易报文
        protected override bool MakePackage()
        {
            // Every package built on this adds the debit account number, province and currency,
            // split out of the account combo text, after the base fields.
            base.MakePackage();
            OperXmlObj.updateXmlNode("/ap/CCTransCode", TransCode);
            OperXmlObj.updateXmlNode("/ap/Cmp/DbAccNo", Account.GetSubItem(cmbDbAcct.Text, csAccountQuery.dataID.AcctNo));
            OperXmlObj.updateXmlNode("/ap/Cmp/DbProv", Account.GetSubItem(cmbDbAcct.Text, csAccountQuery.dataID.Prov));
            OperXmlObj.updateXmlNode("/ap/Cmp/DbCur", Account.GetSubItem(cmbDbAcct.Text, csAccountQuery.dataID.Cur));
            return true;
        }
        //查询账簿分组
        bool SubmitQryAcctGroup()
        {
            try
            {
                // Replaced before the query, so nothing from an earlier query or account remains
                // in the grouping data that CompareAcct reads next.
                CsDataImportObj = new csDataImport();
                // Submit runs through these three delegates. Here base.CheckData is used, not this
                // form's override, and MakePackageAcctGroup builds the package.
                DegCheckData = base.CheckData;
                DegMakePackage = this.MakePackageAcctGroup;
                DegShowRecvMsg = this.ShowRecvMsg;
                return Submit();
            }
            catch (Exception e)
            {
                PubDialog.ShowDlgForm("查询多级账簿分组交易异常：" + e.Message, pubDlgInfo.mt_Information, pubDlgButton.mb_OK);
                return false;
            }
        }
        private bool SubmitQryLogAcct()
        {
            try
            {
                // The sub-ledger list comes from a separate account transaction object, not from
                // Submit. Its Data becomes AcctDataImport only on success, so a failure keeps the
                // previous list.
                ContAccountTransInfo TransInfo = new ContAccountTransInfo();
                TransInfo.TransCode = "CQRA21";
                SetTransAccountInfo(TransInfo, cmbDbAcct.Text);
                //获取多级账簿信息
                bool Ok = TransInfo.ExecuteList();
                if (Ok)
                {
                    AcctDataImport = TransInfo.Data;
                }
                return Ok;
            }
            catch (Exception e)
            {
                PubDialog.ShowDlgForm("查询多级账簿交易异常：" + e.Message, pubDlgInfo.mt_Information, pubDlgButton.mb_OK);
                return false;
            }
        }

        #endregion

        #region 画面相关控件操作
        //加载画面中需要显示的数据
        void LoadList()
        {
            lvUnGroup.Items.Clear();
            string Str;
            csDataImport logTmp = new csDataImport();

            // Default-group rows must match both GroupNo 1000 and this exact name.
            Str = "GroupNo = '1000' and  GroupName = '未分组账簿'";
            // An empty table returns right after the ungrouped list is cleared, leaving the group
            // combo and the grouped list untouched.
            if (CsDataImportObj.iRecordCounts == 0)
            {
                return;
            }
            //加载“未分组账簿”里的所有账簿
            if (!CsDataImportObj.select(ref logTmp, Str))
            {
                return;
            }
            if (logTmp.iRecordCounts != 0)
            {
                for (int i = 0; i < logTmp.iRecordCounts; i++)
                {
                    // Entries hold "LogAccNo,LogAccName". The move handlers split on ',' to find
                    // the row again.
                    string item = logTmp.GetFieldByNames("LogAccNo", i) + "," + logTmp.GetFieldByNames("LogAccName", i);
                    lvUnGroup.Items.Add(item);
                }
            }

            //加载账簿分组
            cmbGroup.Items.Clear();
            // The default group is always the first entry, even with no rows. The rest are the
            // distinct GroupNo-GroupName pairs of the rows, in row order, so groups added by
            // btnAdd_Click that hold no rows yet are dropped by this rebuild.
            cmbGroup.Items.Add("1000-未分组账簿");
            // GetFieldByName reads at the record cursor, so the cursor is reset to the first row
            // and advanced once per pass.
            CsDataImportObj.MoveFirst();
            for (int i = 0; i < CsDataImportObj.iRecordCounts; i++)
            {
                string GroupNo = CsDataImportObj.GetFieldByName("GroupNo");
                string GroupName = CsDataImportObj.GetFieldByName("GroupName");
                string item = GroupNo + "-" + GroupName;
                if (cmbGroup.Items.IndexOf(item) == -1)
                {
                    cmbGroup.Items.Add(item);
                }
                CsDataImportObj.MoveNext();
            }
            // Clearing the items leaves no selection, so index 0 is chosen. This raises
            // cmbGroup_SelectedIndexChanged, which refills the grouped list for the default group.
            if (cmbGroup.SelectedIndex == -1)
            {
                cmbGroup.SelectedIndex = 0;
            }
        }
        #endregion

        #region 检查输入域
        /// <summary>
        /// Serves as the check before the save. The group query uses base.CheckData instead.
        /// </summary>
        protected override bool CheckData()
        {
            if (cmbDbAcct.Text == "")
            {
                PubDialog.ShowDlgForm("请选择结算账号", pubDlgInfo.mt_Information, "", pubDlgButton.mb_OK);
                return false;
            }
            return true;
        }
        #endregion

        #endregion

        #region 控件事件

        #region 保存账簿分组
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Built from the corporation and operator numbers. MakePackageSave sends the same
                // name as BatchFileName.
                GroupFileName = "UpLogAccGroup." + ClientInfo.GetFieldByName("CorpNo")  + "_" + ClientInfo.GetFieldByName("OpNo");
                // Cancelling sends nothing.
                if (PubDialog.ShowDlgForm("确定要保存账簿分组吗？", pubDlgInfo.mt_Confirmation, "", pubDlgButton.mb_OKAndCancel) != DialogResult.OK)
                {
                    return;
                }
                // The whole table is written before Submit, so the file named in the package
                // exists when it is sent.
                CsDataImportObj.SaveToFile(pubDataPath.DetailPath + GroupFileName, false);
                // This time the form's own CheckData runs, and MakePackageSave builds the package.
                DegCheckData = this.CheckData;
                DegMakePackage = this.MakePackageSave;
                DegShowRecvMsg = this.ShowRecvMsg;
                //维持交易
                if (Submit())
                {
                    PubDialog.ShowDlgForm("设置成功", pubDlgInfo.mt_Information, pubDlgButton.mb_OK);
                }
            }
            catch (Exception ee)
            {
                PubDialog.ShowDlgForm("保存账簿分组交易异常：" + ee.Message, pubDlgInfo.mt_Information, pubDlgButton.mb_OK);
            }
        }
        //保存账簿分组
        bool MakePackageSave()
        {
            //维持交易报文
            MakePackage();
            // Replaces the code MakePackage wrote with CMLA01. TotalCount is the row count of
            // CsDataImportObj, grouped and ungrouped rows alike.
            OperXmlObj.updateXmlNode("/ap/CCTransCode", "CMLA01");
            OperXmlObj.updateXmlNode("/ap/Cmp/TotalCount", CsDataImportObj.iRecordCounts.ToString());
            OperXmlObj.updateXmlNode("/ap/Cmp/BatchFileName", GroupFileName);
            //全部维护
            OperXmlObj.updateXmlNode("/ap/Cmp/ManagerFlag", "A");
            OperXmlObj.updateXmlNode("/ap/FileFlag", "1");
            return true;
        }
        #endregion

        //窗体加载
        private void FrmSetLogAcctGroup_Load(object sender, EventArgs e)
        {
            Init();
        }
        //账户选择
        private void btnAcctSeck_Click(object sender, EventArgs e)
        {
            FrmPubDbAcct frmA = new FrmPubDbAcct();
            // Copies the combo's code, currency type and account type, so the dialog offers
            // accounts filtered the same way.
            frmA.isMultiSelect = false;
            frmA.TransCode = cmbDbAcct.TransCode;
            frmA.CurType = cmbDbAcct.CurType;
            frmA.AcctType = cmbDbAcct.AcctType;
            if (frmA.ShowDialog(this) == DialogResult.OK)
            {

                // The picked entry is looked up by text, and a text that is not found gives index
                // -1. Changing the index raises cmbDbAcct_SelectedIndexChanged, which clears all
                // lists.
                cmbDbAcct.SelectedIndex = cmbDbAcct.Items.IndexOf(frmA.OutList[0]);
            }
            
        }
        //新增
        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                FormMainInfo MainFormInfo = FormMainInfo.Instance;
                // The dialog receives this form. AcctGroupName is read once it closes.
                FrmAddGroup frm = new FrmAddGroup(this);
                MainFormInfo.FormShow(frm, "dialog");
                if (frm.DialogResult == DialogResult.Cancel)
                {
                    return;
                }
                // An empty name adds nothing, but the buttons are still updated.
                if (AcctGroupName != "")
                {
                    int MaxGroupNo = 0;
                    int ItemGroupNo = 0;
                    //取得列表中最大的账簿组号
                    for (int i = 0; i < cmbGroup.Items.Count; i++)
                    {
                        // The new group number is one more than the highest GroupNo in the combo,
                        // which also holds groups added but still empty. For example, groups 1000
                        // and 1003 give 1004. Every GroupNo must parse as an integer.
                        ItemGroupNo = Convert.ToInt32(cmbGroup.Items[i].ToString().Split('-')[0]);
                        if (ItemGroupNo > MaxGroupNo)
                        {
                            MaxGroupNo = ItemGroupNo;
                        }
                    }
                    MaxGroupNo++;
                    // Selecting the new entry raises cmbGroup_SelectedIndexChanged, which shows an
                    // empty grouped list because no row has this GroupNo yet. The group exists
                    // only in the combo until a ledger is moved in.
                    cmbGroup.Items.Add(MaxGroupNo.ToString() + "-" + AcctGroupName);
                    cmbGroup.SelectedIndex = cmbGroup.Items.IndexOf(MaxGroupNo.ToString() + "-" + AcctGroupName);             
                    // Reset so the next add or rename starts with no name.
                    AcctGroupName = "";
                }
                btnState();  
            }
            catch (Exception ee)
            {
                PubDialog.ShowDlgForm("新增账簿组出现异常：" + ee.Message, pubDlgInfo.mt_Information, pubDlgButton.mb_OK);
            }
        }
        //修改
        private void btnEdit_Click(object sender, EventArgs e)
        {
            try
            {
                if (cmbGroup.Text == "")
                {
                    PubDialog.ShowDlgForm("请选择需要修改的组别", pubDlgInfo.mt_Information, "", pubDlgButton.mb_OK);
                    return;
                }
                // Group 1000 is refused, protecting the default group's name.
                if (cmbGroup.Text.StartsWith("1000-"))
                {
                    PubDialog.ShowDlgForm("不能修改未分组账簿名", pubDlgInfo.mt_Information, "", pubDlgButton.mb_OK);
                    return;
                }
                FormMainInfo MainFormInfo = FormMainInfo.Instance;
                FrmAddGroup frm = new FrmAddGroup(this);
                frm.Text = "修改组名";
                MainFormInfo.FormShow(frm, "dialog");
                if (frm.DialogResult == DialogResult.Cancel)
                {
                    return;
                }
                // Combo entries are "GroupNo-GroupName", split at the first '-'. With no '-' in the
                // text, index 1 does not exist and the catch reports it.
                string[] NoAName = cmbGroup.Text.Split(new char[] { '-' }, 2);
                string GroupNo = NoAName[0];
                string GroupName = NoAName[1];
                // Every row of the group, matched on number and old name, gets the new name. A
                // null array means the group has no rows, and then only the combo entry changes.
                int[] Index = CsDataImportObj.getAllIndexByFilterStr("GroupNo = '" + GroupNo + "' and GroupName = '" + GroupName + "'");
                if (Index != null)
                {
                    for (int i = 0; i < Index.Length; i++)
                    {
                        CsDataImportObj.SetFieldByNames("GroupName", AcctGroupName, Index[i]);
                    }
                }
                // The entry is rewritten in place with the same number, so the selection stays on
                // this group.
                cmbGroup.Items[cmbGroup.SelectedIndex] = GroupNo + "-" + AcctGroupName;
                AcctGroupName = "";
            }
            catch (Exception ee)
            {
                PubDialog.ShowDlgForm("修改账簿组出现异常：" + ee.Message, pubDlgInfo.mt_Information, pubDlgButton.mb_OK);
            }
        }
        //删除
        private void btnDel_Click(object sender, EventArgs e)
        {
            try
            {
                if (cmbGroup.Text == "")
                {
                    PubDialog.ShowDlgForm("请选择需要删除的组别", pubDlgInfo.mt_Information, "", pubDlgButton.mb_OK);
                    return;
                }
                // Only Cancel stops here. Any other result goes on to delete.
                if (PubDialog.ShowDlgForm("确定要删除此账簿组吗？", pubDlgInfo.mt_Confirmation, "", pubDlgButton.mb_OKAndCancel) == DialogResult.Cancel)
                {
                    return;
                }
                string[] NoAName = cmbGroup.Text.Split(new char[] { '-' }, 2);
                string GroupNo = NoAName[0];
                string GroupName = NoAName[1];
                // The default group cannot be deleted, because it is where the ledgers of deleted
                // groups go.
                if (GroupNo == "1000" && GroupName == "未分组账簿")
                {
                    PubDialog.ShowDlgForm("已经是未分组账簿，不能再删了！", pubDlgInfo.mt_Information, pubDlgButton.mb_OK);
                    return;
                }
                //组中没有账簿时直接删除组别
                if (!(CsDataImportObj.dtIccData.Select("GroupNo = '" + GroupNo + "' and GroupName = '" + GroupName + "'").Length > 0))
                {
                    // A group with no rows exists only in the combo, so removing its entry is
                    // enough.
                    cmbGroup.Items.Remove(cmbGroup.Text); 
                }
                else
                {
                    //将账簿组中的账簿全部移到未分组账簿
                    while (CsDataImportObj.dtIccData.Select("GroupNo = '" + GroupNo + "' and GroupName = '" + GroupName + "'").Length > 0)
                    {
                        // Each pass moves the first matching row to group 1000, which lowers the
                        // match count by one, so the loop ends when the group is empty. Example:
                        // three rows in 1002 take three passes. LoadList then rebuilds the combo
                        // without this group, since no row carries it any more.
                        int Index = CsDataImportObj.getIndexByFilterStr("GroupNo = '" + GroupNo + "' and GroupName = '" + GroupName + "'");
                        CsDataImportObj.SetFieldByNames("GroupNo", "1000", Index);
                        CsDataImportObj.SetFieldByNames("GroupName", "未分组账簿", Index);
                    }
                    //加载列表
                    LoadList();
                }
                //设置状态
                btnState();
            }
            catch (Exception ee)
            {
                PubDialog.ShowDlgForm("删除账簿组出现异常：" + ee.Message, pubDlgInfo.mt_Information, pubDlgButton.mb_OK);
            }
        }
        //组别选择
        private void cmbGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            listGroup.Items.Clear();
            string temp = cmbGroup.Text;
            string GroupNo;
            string GroupName;
            // Splitting at the first '-' only keeps a name that itself contains '-' whole.
            // Example: "1003-Sales-North" gives GroupNo 1003 and GroupName "Sales-North".
            string[] arNoAName = temp.Split(new char[] { '-' }, 2);
            GroupNo = arNoAName[0];
            GroupName = arNoAName[1];
            csDataImport logTmp = new csDataImport();
            string Str = "GroupNo = '" + GroupNo + "' and  GroupName = '" + GroupName + "'";
            // logTmp starts as an empty object, so a group with no matching rows shows an empty
            // list.
            CsDataImportObj.select(ref logTmp, Str);
            if (logTmp.iRecordCounts != 0)
            {
                for (int i = 0; i < logTmp.iRecordCounts; i++)
                {
                    string item = logTmp.GetFieldByNames("LogAccNo", i) + "," + logTmp.GetFieldByNames("LogAccName", i);
                    listGroup.Items.Add(item);
                }
            }
            
        }
        #endregion
        //移动账簿到分组账簿
        private void btnMoveAdd_Click(object sender, EventArgs e)
        {
            if (cmbGroup.Text == "")
            {
                PubDialog.ShowDlgForm("请选择组别!", pubDlgInfo.mt_Information, "", pubDlgButton.mb_OK);
                return;
            }
            try
            {
                string[] arNoAName = cmbGroup.Text.Split(new char[] { '-' }, 2);
                string GroupNo = arNoAName[0];
                string GroupName = arNoAName[1];
                // Each checked ungrouped entry is split back into LogAccNo and LogAccName. The
                // first row matching both is moved to the selected group.
                if (lvUnGroup.CheckedIndices.Count > 0)
                {
                    System.Windows.Forms.ListView.CheckedListViewItemCollection items = lvUnGroup.CheckedItems;
                    foreach (ListViewItem item in items)
                    {
                        string[] LogNoAName = item.SubItems[0].Text.Split(',');
                        string LogAccNo = LogNoAName[0];
                        string LogAccName = LogNoAName[1];
                        int Index = CsDataImportObj.getIndexByFilterStr("LogAccNo = '" + LogAccNo + "' and LogAccName = '" + LogAccName + "'");
                        CsDataImportObj.SetFieldByNames("GroupNo", GroupNo, Index);
                        CsDataImportObj.SetFieldByNames("GroupName", GroupName, Index); 
                    }
                    // LoadList resets the combo to the default group, so the selected text is
                    // saved first and looked up afterwards. The target now has rows, so its entry
                    // is rebuilt and found again.
                    string temp = cmbGroup.Text;
                    LoadList();
                    cmbGroup.SelectedIndex = cmbGroup.Items.IndexOf(temp);
                }
                else
                {
                    PubDialog.ShowDlgForm("请选择未分组账簿", pubDlgInfo.mt_Information, pubDlgButton.mb_OK);
                    return;
                }
            }
            catch (Exception ee)
            {
                PubDialog.ShowDlgForm("移动账簿到账簿组发生异常：" + ee.Message, pubDlgInfo.mt_Information, pubDlgButton.mb_OK);
            }
        }
        //从分组账簿移出到未分组账簿
        private void btnMoveDel_Click(object sender, EventArgs e)
        {
            try
            {
                // Each checked grouped entry is matched back to its row by number and name and
                // returned to group 1000.
                if (listGroup.CheckedIndices.Count > 0)
                {
                    System.Windows.Forms.ListView.CheckedListViewItemCollection items = listGroup.CheckedItems;
                    foreach (ListViewItem item in items)
                    {
                        string[] LogNoAName = item.SubItems[0].Text.Split(',');
                        string LogAccNo = LogNoAName[0];
                        string LogAccName = LogNoAName[1];
                        int Index = CsDataImportObj.getIndexByFilterStr("LogAccNo = '" + LogAccNo + "' and LogAccName = '" + LogAccName + "'");
                        CsDataImportObj.SetFieldByNames("GroupNo", "1000", Index);
                        CsDataImportObj.SetFieldByNames("GroupName", "未分组账簿", Index); 
                    }
                    //保存当前选中的组
                    int i = cmbGroup.SelectedIndex;
                    LoadList();
                    // Restores the index, clamped to the last entry when the combo got shorter.
                    // Example: with 1000, 1001 and 1002 and with 1002 selected and emptied, two
                    // entries remain, so index 2 becomes 1 and shows 1001. Emptying 1001 instead
                    // keeps index 1, which now shows 1002.
                    if (i < cmbGroup.Items.Count - 1)
                    {
                        cmbGroup.SelectedIndex = i;
                    }
                    else
                        cmbGroup.SelectedIndex = cmbGroup.Items.Count-1;
                }
                else
                {
                    PubDialog.ShowDlgForm("请选择已分组账簿", pubDlgInfo.mt_Information, pubDlgButton.mb_OK);
                    return;
                }
                btnState();
            }
            catch (Exception ee)
            {
                PubDialog.ShowDlgForm("移动分组账簿到未分组账簿发生异常：" + ee.Message, pubDlgInfo.mt_Information, pubDlgButton.mb_OK);
            }
        }
        /// <summary>
        /// Move, rename and delete are on only when the combo holds an entry besides the default
        /// group. Example: after LoadList with only rows of group 1000, the count is 1 and all four
        /// are turned off. New, Save and Submit are not touched here.
        /// </summary>
        void btnState()
        {
            if (cmbGroup.Items.Count < 2)
            {
                btnMoveAdd.Enabled = false;
                btnMoveDel.Enabled = false;
                btnEdit.Enabled = false;
                btnDel.Enabled = false;
            }
            else
            {
                btnMoveAdd.Enabled = true;
                btnMoveDel.Enabled = true;
                btnEdit.Enabled = true;
                btnDel.Enabled = true;
            }
        }

        private void cmbDbAcct_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Changing the account clears all lists, and the save waits for the next query, so no
            // grouping is edited or saved against a different account.
            btnSave.Enabled = false;
            lvUnGroup.Items.Clear();
            listGroup.Items.Clear();
            cmbGroup.Items.Clear();
            CsDataImportObj = new csDataImport();
        }
    }
}
