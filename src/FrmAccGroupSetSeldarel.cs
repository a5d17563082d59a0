/*
 * Lets the user sort accounts into named groups and save that grouping to the back end. Init
 * builds one in-memory table, AccGrp, with a row per account and group; ungrouped accounts carry
 * GroupNo 1000. The table comes either from a copy kept in DataPoolObj, or from fetching each
 * back-end group's members with C208 and merging in the account list. The "number-name" entries of
 * cmbGroup drive loadList, which fills the member list, the candidate list and the province tree
 * from AccGrp and AcctAuthObj. The move, add, rename and delete handlers change only AccGrp and
 * cmbGroup, and they set isModify. Submit sends C211 for each back-end group that is gone and C209
 * batches of at most 40 members per group, then stores both tables in the pool for the next Init.
 */
using System;
using System.Collections.Specialized;
using System.Collections.Generic;
using System.Windows.Forms;

using ICCPubForm;
using BaseFormDll;
using CLNewStrQuery;
using CLPubFunction;
using pubField;
using Microsoft.Win32;
using PubControl;
using MenuClass;
using DevComponents.DotNetBar.Controls;
using InsertModeType = OperClass.InsertModeType;

namespace SysSetting
{
    /// <summary>
    /// Form that owns the grouping table for one session; the list views and the tree only show
    /// AccGrp and are rebuilt by loadList after each change.
    /// </summary>
    public class FrmAccGroupSetSeldarel : FrmBaseInherit
    {
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private DevComponents.DotNetBar.Controls.ListViewEx lvGroup;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkSelectAllGroup;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkSelectAllUnGroup;
        private DevComponents.DotNetBar.ButtonX btnModifyGroup;
        private DevComponents.DotNetBar.ButtonX btnDelGroup;
        private DevComponents.DotNetBar.ButtonX btnAddGroup;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbGroup;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.ButtonX btnMoveOut;
        private DevComponents.DotNetBar.ButtonX btnAddIn;
        private DevComponents.DotNetBar.Controls.ListViewEx lvUnGroup;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx1;
        private DevComponents.Editors.ComboItem comboItem1;
        private DevComponents.Editors.ComboItem comboItem2;
        private DevComponents.DotNetBar.TabControl tabControl1;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel1;
        private DevComponents.DotNetBar.TabItem tabItem1;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel2;
        private System.Windows.Forms.TreeView treeView1;
        private DevComponents.DotNetBar.TabItem tabItem2;
        private DevComponents.DotNetBar.LabelX lxSel;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.LabelX lxUnSel;
        private DevComponents.DotNetBar.LabelX labelX2;

        /// <summary>
        /// Back-end group list taken from the pool under "AGroupObj", one record per group with
        /// GroupNo and GroupName. CompareAcct fetches each group's members from it, and SaveChange
        /// compares it with AccGrp to find groups that were removed; it stays null when the pool
        /// has no such entry.
        /// </summary>
        private CLNewStrQuery.csDataImport AcctGroupNo = null;

        /// <summary>
        /// Working table of account-to-group rows with the columns Prov, AccNo, Cur, AccName,
        /// AccType, GroupNo and GroupName. An account in several groups has one row per group. An
        /// account in none has a single row with GroupNo 1000, which the move-out and delete
        /// handlers create instead of dropping its last row.
        /// </summary>
        private CLNewStrQuery.csAccountQuery AccGrp = null;
        /// <summary>
        /// Filled by reference in LoadUnGroupAndProv with the Prov column of AccGrp, sorted
        /// ascending.
        /// </summary>
        private CLNewStrQuery.csDataImport cdProv = new csDataImport();
        /// <summary>
        /// Null when the pool has no such entry; the first call made on it then throws into the
        /// nearest catch, which shows the message.
        /// </summary>
        private CLNewStrQuery.csAccountQuery AcctAuthObj = null;//查询账户数据

        /// <summary>
        /// Set by the handlers that edit AccGrp or the group list; btnSubmit_Click sends nothing
        /// while it is false.
        /// </summary>
        private bool isModify = false;
        private int CurrentMaxNo =0;
        /// <summary>
        /// Province labels for the tree, one per record of cdProv; stays null if the province
        /// select in LoadUnGroupAndProv does not succeed.
        /// </summary>
        private String[] saProv = null;
        /// <summary>
        /// Read after the add or rename dialog returns: an empty AcctGroupName means no name came
        /// back, otherwise it and OutAcctGroupNo form the new "number-name" entry.
        /// </summary>
        public String AcctGroupName = "";
        public String OutAcctGroupNo = "";

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Only lays out the controls; the data is loaded by Init, which the Load event calls.
        /// </summary>
        public FrmAccGroupSetSeldarel()
        {
            InitializeComponent();
            ResetRightBottomMargin(lvGroup,-1,10);//调整list view的边距
        }
        /// <summary>
        /// 对话框初始化
        /// </summary>
        public override void Init()
        {
            // Builds AccGrp in one of two ways, then fills both combo boxes. Any exception is
            // shown as a message and leaves the form partly filled.
            try
            {
                base.Init();
                // The back-end group list is optional; without it CompareAcct merges only the
                // account list, so every account starts as ungrouped.
                if (this.DataPoolObj.GetDatabyKey("AGroupObj")!=null) 
                {
                    //收集从查询修改账户组备选项中的帐户组
                    this.AcctGroupNo = (csDataImport)this.DataPoolObj.GetDatabyKey("AGroupObj");
                }
                this.AcctAuthObj = (csAccountQuery)this.DataPoolObj.GetDatabyKey("AcctAuthObj");
                
                // A fresh table for the case where the pool holds no saved grouping; the else
                // branch replaces it with the saved one.
                this.AccGrp = new csAccountQuery();
                this.AccGrp.ProductId = 1;

                //没有账户组数据时，则从账户列表中获取账户列表
                if (this.DataPoolObj.GetDatabyKey("AccTmpGrpObj") == null)
                {
                    // The seven names match the count passed to LoadHead and are the columns that
                    // the rest of the form reads and sets by name.
                    string HeadStr = "Prov|AccNo|Cur|AccName|AccType|GroupNo|GroupName";
                    StringCollection HeadTokens = new StringCollection();
                    HeadTokens.AddRange(HeadStr.Split('|'));
                    this.AccGrp.LoadHead(HeadTokens, 7);
                    // First visit: fetch the members of each back-end group, add the accounts that
                    // are in none, then select the first group.
                    CompareAcct();
                }
               else
                {
                    // The saved table already carries the names, types and 1000 rows from an
                    // earlier merge, so CompareAcct is not run again.
                    this.AccGrp = (csAccountQuery)this.DataPoolObj.GetDatabyKey("AccTmpGrpObj");

                    string GroupNoName = "";
                    this.AccGrp.MoveFirst();
                    while (!this.AccGrp.IsEof())
                    {
                        // Each distinct GroupNo-GroupName pair becomes one combo entry, for
                        // example rows with 2001 and Payroll give "2001-Payroll"; the Contains
                        // check keeps repeated pairs out.
                        GroupNoName = this.AccGrp.GetFieldByName("GroupNo") + "-" + this.AccGrp.GetFieldByName("GroupName");
                        if (!(this.cmbGroup.Items.Contains(GroupNoName)))
                        {
                            this.cmbGroup.Items.Add(GroupNoName);
                        }
                        this.AccGrp.MoveNext();
                    }
                    // Must run before SelectedIndex is set. The index change raises
                    // cmbGroup_SelectedIndexChanged, whose loadList reaches FillUnGroup, and that
                    // needs saProv and the ungrouped entry to exist.
                    LoadUnGroupAndProv();
                    // cmbGroup is Sorted, so index 0 is the first entry in sort order, not the
                    // first one added.
                    this.cmbGroup.SelectedIndex = 0;
                } 
                // Selecting the first candidate mode raises comboBoxEx1_SelectedIndexChanged,
                // which rebuilds the candidate list. While the group was being selected above,
                // comboBoxEx1 still had empty text, so FillUnGroup took its ungrouped branch.
                this.comboBoxEx1.SelectedIndex = 0;
             
            }
            catch (Exception ex) { this.PubDialog.ShowDlgForm("初始化账户数据发生异常！" + ex.Message, pubDlgInfo.mt_Information); }
        }

        /// <summary>
        /// 对账户组数据进行检查，以后台为主，在前台增加新，前台有未分组账户时则增加此项
        /// </summary>
        private void CompareAcct()
        {
            #region 先获取后台账户数据，以及取出账户的组信息
            // Merges two sources into AccGrp: the members of every back-end group through
            // GetGroupData, then every account in AcctAuthObj. Example: group 2001 holds account
            // A, and AcctAuthObj lists A and B. AccGrp then ends with A in 2001, with its name and
            // type copied from AcctAuthObj, and B in 1000.
            if (this.AcctGroupNo != null)
            {//判断是否有以后台账户组数据显示的情况，有则加入到账户组信息
                if (AcctGroupNo.iRecordCounts > 0)
                {
                    this.AcctGroupNo.MoveFirst();
                    while (!this.AcctGroupNo.IsEof())
                    {
                        // A failed fetch adds no rows for that group, and its record is removed
                        // from AcctGroupNo instead of the cursor advancing.
                        if (!GetGroupData(AcctGroupNo.GetFieldByName("GroupNo"), AcctGroupNo.GetFieldByName("GroupName")))
                        {
                            this.PubDialog.ShowDlgForm("取组数据出错", pubDlgInfo.mt_Information);
                            // Its members are unknown, so the save must not take the group as deleted.
                            this.AcctGroupNo.Delete(this.AcctGroupNo.iCurRecordNo);
                            continue;
                        }
                        this.AcctGroupNo.MoveNext();
                    }
                }
            }
            #endregion

            this.AcctAuthObj.MoveFirst(); //移动游标到开始位置
            string acctNo = "";
            while (!this.AcctAuthObj.IsEof())
            {                
                acctNo = this.AcctAuthObj.GetFieldByName("AccNo");
                // An account with no row yet belongs to no fetched group, so it gets a single 1000
                // row filled from the account list.
                if (this.AccGrp.getIndexByFilterStr("AccNo='" + acctNo + "'") < 0)
                {
                    this.AccGrp.Insert();
                    this.AccGrp.SetFieldByName("GroupNo", "1000");
                    this.AccGrp.SetFieldByName("GroupName", "未分组账户");
                    this.AccGrp.SetFieldByName("Prov", this.AcctAuthObj.GetFieldByName("Prov"));
                    this.AccGrp.SetFieldByName("AccNo", this.AcctAuthObj.GetFieldByName("AccNo"));
                    this.AccGrp.SetFieldByName("Cur", this.AcctAuthObj.GetFieldByName("Cur"));
                    this.AccGrp.SetFieldByName("AccName", this.AcctAuthObj.GetFieldByName("AccName"));
                    this.AccGrp.SetFieldByName("AccType", this.AcctAuthObj.GetFieldByName("AccType"));
                }
                else
                {
                    // An account already in one or more groups keeps its rows. Only the name and
                    // type, which GetGroupData does not fetch, are copied onto each of them.
                    int[] intIndex = this.AccGrp.getAllIndexByFilterStr("AccNo='" + acctNo + "'");
                    foreach (int index in intIndex)
                    {
                        this.AccGrp.SetFieldByNames("AccName", this.AcctAuthObj.GetFieldByName("AccName"), index);
                        this.AccGrp.SetFieldByNames("AccType", this.AcctAuthObj.GetFieldByName("AccType"), index);
                    }
                }
                this.AcctAuthObj.MoveNext();
            }
            string GroupNoName = "";            
            // Lists every group present after the merge, including 1000 when at least one account
            // ended up ungrouped.
            this.AccGrp.MoveFirst();
            while (!this.AccGrp.IsEof())
            {
                GroupNoName = this.AccGrp.GetFieldByName("GroupNo") + "-" + this.AccGrp.GetFieldByName("GroupName");
                if (!(this.cmbGroup.Items.Contains(GroupNoName)))
                {
                    this.cmbGroup.Items.Add(GroupNoName);
                }
                this.AccGrp.MoveNext();
            }
            // Same order as in Init: the provinces and the ungrouped entry must exist before the
            // selection change reloads the lists.
            LoadUnGroupAndProv();
            this.cmbGroup.SelectedIndex = 0;
        }

        /// <summary>
        /// Adds the ungrouped entry and reads the provinces for the tree, whichever way AccGrp was
        /// loaded.
        /// </summary>
        private void LoadUnGroupAndProv()
        {
            //初始化的时候创建，如果遍历后未曾添加或者账户均属于某一组，则check后仍为null
            if (!this.cmbGroup.Items.Contains("1000-未分组账户"))
            {
                // Guarantees at least one entry, so the callers' SelectedIndex = 0 is in range
                // even when every account belongs to some group.
                this.cmbGroup.Items.Add("1000-未分组账户");
            }
            //获取省行数据
            if(this.AccGrp.select(ref cdProv, true, "", "Prov ASC",new string[]{"Prov"}))
            {
                saProv = new string[cdProv.iRecordCounts];
                for (int i = 0; i < cdProv.iRecordCounts; i++)
                {
                    // The label stored is the value DictObj gives for the Prov code, not the code
                    // itself; FillUnGroup compares it with the Prov that GetAccSubItem returns.
                    saProv[i] = this.DictObj.GetValue(40, cdProv.GetFieldByNames("Prov", i));
                }
            }
        }

        /// <summary>
        /// Reads one group's members from the back end (C208) and appends them to AccGrp. Only
        /// Prov, AccNo and Cur come back, so AccName and AccType are filled in later by
        /// CompareAcct. Returns false on a failed SendRecv or an exception, adding nothing.
        /// </summary>
        private bool GetGroupData(string GroupNo, string GroupName) 
        {
            int FieldNum = 0;
            int RecordNum = 0;
            string Retdata = "";
            //取字段个数
            StringCollection HeadTokens = new StringCollection();
            string[] HeadArrays = { "Prov", "AccNo", "Cur" };
            HeadTokens.AddRange(HeadArrays);

            try
            {
                // MakePackage starts a new request before the transaction code and the group
                // number are written into it.
                MakePackage();                
                this.OperXmlObj.updateXmlNode("/ap/TransCode", "C208");
                this.OperXmlObj.updateXmlNode("/ap/Seldarel/AccGroupNo", GroupNo);//组编号
                if (SendRecv())
                {
                    // int.Parse throws on a missing or non-numeric count, and the catch turns that
                    // into false.
                    FieldNum = int.Parse(this.OperXmlObj.getXmlNodeText("/ap/Seldarel/FieldNum"));//返回字段个数
                    RecordNum = int.Parse(this.OperXmlObj.getXmlNodeText("/ap/Seldarel/RecordNum"));//返回记录条数
                    Retdata = this.OperXmlObj.getXmlNodeText("/ap/Cmp/RespPrvData");

                    csDataImport AccList = new csDataImport();
                    // The field count comes from the reply, while the header names stay the three
                    // listed above.
                    AccList.LoadHead(HeadTokens, FieldNum);
                    AccList.LoadIncludeHeadString(Retdata, FieldNum, RecordNum+1);
                    AccList.MoveFirst();
                    while (!AccList.IsEof())
                    {
                        // Each member row is tagged with the group it was fetched for, because the
                        // reply itself carries no group fields.
                        this.AccGrp.Insert();
                        this.AccGrp.SetFieldByName("Prov", AccList.GetFieldByName("Prov"));
                        this.AccGrp.SetFieldByName("AccNo", AccList.GetFieldByName("AccNo"));
                        this.AccGrp.SetFieldByName("Cur", AccList.GetFieldByName("Cur"));
                        this.AccGrp.SetFieldByName("GroupNo", GroupNo);
                        this.AccGrp.SetFieldByName("GroupName", GroupName);
                        AccList.MoveNext();
                    }
                    return true;
                }
                return false;
            }
            catch (Exception e)
            {
                e.ToString();
                return false;
            }
        }

        /// <summary>
        /// Only fills the C211 request with the group number and always returns true; the caller
        /// sends it.
        /// </summary>
        private bool makeDelRePorts(string GroupNo) 
        {
            MakePackage();
            this.OperXmlObj.updateXmlNode("/ap/TransCode", "C211");
            this.OperXmlObj.updateXmlNode("/ap/Seldarel/AccGroupNo", GroupNo);//组编号
            return true;
        }

        /// <summary>
        /// Works in two phases: first it drops back-end groups that AccGrp no longer has, then it
        /// uploads all current groups through SaveTrans. The result reflects only SaveTrans. A
        /// failed C211 leaves that group's record in AcctGroupNo, where the next submit checks it
        /// again.
        /// </summary>
        private bool SaveChange() 
        {
            if (this.AcctGroupNo != null)
            {
                string acctGroupNoCurr = "";///当前账户组号
                AcctGroupNo.MoveFirst();
                while (!AcctGroupNo.IsEof())
                {
                    acctGroupNoCurr = AcctGroupNo.GetFieldByName("GroupNo");
                    // A back-end group number with no row left in AccGrp is reported with C211,
                    // for example after btnDelGroup_Click deleted all its rows or moved them to
                    // 1000.
                    if (this.AccGrp.getIndexByFilterStr("GroupNo='" + acctGroupNoCurr + "'") < 0)
                    {   //未删除并且删除标记为未删除，后台数据中前台没有这个账户组则将改删除标记修改为已删除 20100705
                        {
                            this.makeDelRePorts(acctGroupNoCurr);
                            if (SendRecv())
                            {
                                // Once the reply succeeds the record is removed, so the copy that
                                // btnSubmit_Click stores in the pool no longer lists the group.
                                this.ImportToXml();
                                // Delete moves the cursor onto the next record, so MoveNext is
                                // skipped; otherwise that record would not be checked.
                                AcctGroupNo.Delete(AcctGroupNo.iCurRecordNo);
                                continue;
                            }
                        }
                    }
                    if (!AcctGroupNo.IsEof())
                    {
                        AcctGroupNo.MoveNext();
                    }
                }
            }            
                if (SaveTrans())
                {
                    return true;
                }
          
            return false;
        }

        /// <summary>
        /// Sends every combo entry, 1000 included, as C209 requests of at most 40 member rows each.
        /// The first request of a group carries OpCod A and later ones carry U. It returns false at
        /// the first failed SendRecv, and groups sent before that point stay sent.
        /// </summary>
        private bool SaveTrans()
        {
            string queryData="";                
            int opt = 0;
            int begin = 0;
            StringCollection AcctGroup = new StringCollection();
            //获取当前账户组的账户组编号            
            object[] o = new object[cmbGroup.Items.Count];
            cmbGroup.Items.CopyTo(o, 0);
            foreach (object t in o)
            {
                AcctGroup.Add(t.ToString());
            }
            csDataImport ctmpData=new csDataImport();

            foreach (String acctGroupIndex in AcctGroup) 
            {
                string tmp = acctGroupIndex;
                // Split at the first '-', so a name may hold '-' itself.
                string group = tmp.Split(new char[] { '-' }, 2)[0];//账户组编号
                string Name = tmp.Split(new char[] { '-' }, 2)[1];//账户组名称
                
                // Only Prov, AccNo and Cur are selected, and the FieldNum sent below is taken from
                // this selection.
                if (this.AccGrp.select(ref ctmpData, true, "GroupNo='" + group + "'",
                    "", new String[] { "Prov", "AccNo", "Cur" }))
                {

                    // begin and opt restart for each group, so each group's first request is again
                    // an A.
                    begin = 0;
                    opt = 0;
                    // Example with 95 rows: the requests cover rows 0-39 (RecordNum 40, A), 40-79
                    // (40, U) and 80-94 (15, U), and begin ends at 95. A group with no rows sends
                    // nothing.
                    while (ctmpData.iRecordCounts - begin > 0)
                    {
                        MakePackage();
                        // More than 40 rows left takes a full batch; exactly 40 goes to the else
                        // branch and finishes the group in one request.
                        if (ctmpData.iRecordCounts - begin > 40)
                        {
                            // The end index is inclusive, as the else branch's RecordNum shows, so
                            // begin + 39 gives 40 rows.
                            queryData = ctmpData.SaveToString(begin, begin + 39);
                            this.OperXmlObj.insertXmlNode("/ap/Seldarel/RecordNum", "40", InsertModeType.mt_NoInsert);
                        }
                        else
                        {
                            queryData = ctmpData.SaveToString(begin, ctmpData.iRecordCounts - 1);
                            this.OperXmlObj.insertXmlNode("/ap/Seldarel/RecordNum", (ctmpData.iRecordCounts - begin).ToString(), InsertModeType.mt_NoInsert);
                        }
                        // MakePackage above resets the request on each pass, so the transaction
                        // code and every Seldarel field are written again for each batch.
                        this.OperXmlObj.updateXmlNode("/ap/TransCode", "C209");
                        if (opt == 0)
                        {
                            this.OperXmlObj.insertXmlNode("/ap/Corp/OpCod", "A", InsertModeType.mt_NoInsert);
                        }
                        else
                        {
                            this.OperXmlObj.insertXmlNode("/ap/Corp/OpCod", "U", InsertModeType.mt_NoInsert);
                        }
                        this.OperXmlObj.insertXmlNode("/ap/Seldarel/FieldNum", ctmpData.iFieldCounts.ToString(), InsertModeType.mt_NoInsert);
                        this.OperXmlObj.insertXmlNode("/ap/Seldarel/AccGroupNo", group, InsertModeType.mt_NoInsert);
                        this.OperXmlObj.insertXmlNode("/ap/Seldarel/AccGroupName", Name, InsertModeType.mt_NoInsert);
                        this.OperXmlObj.insertXmlNode("/ap/Cmp/RespPrvData", queryData, InsertModeType.mt_NoInsert);
                        if(SendRecv())
                        {
                            this.ImportToXml();
                        }
                        else
                        {
                            return false;
                        }
                        // Advances by the same rule as the batch choice above, so begin never
                        // passes iRecordCounts.
                        if (ctmpData.iRecordCounts - begin > 40)
                        {
                            begin += 40;
                        }
                        else
                        {
                            begin = ctmpData.iRecordCounts;
                        }
                        opt++;                                               
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Collects the AccNo of every AccGrp row in the given group. It returns an empty
        /// collection when the select does not succeed or matches nothing.
        /// </summary>
        private StringCollection makeNodeList(string GroupNoStr)
        {
            StringCollection rt = new StringCollection();

            csDataImport ctmpData = new csDataImport();

            if (this.AccGrp.select(ref ctmpData, "GroupNo='" + GroupNoStr + "'"))
            {
                ctmpData.MoveFirst();
                while (!ctmpData.IsEof())
                {
                    rt.Add(ctmpData.GetFieldByName("AccNo"));
                    ctmpData.MoveNext();
                }
            }
            return rt;
        }
        /// <summary>
        /// 点提交事件
        /// </summary>
        protected override void btnSubmit_Click(object sender, EventArgs e)
        {
            try
            {
                // Without an edit nothing is sent.
                if (this.isModify)
                {
                    if (this.PubDialog.ShowDlgForm("确定要保存该账户组吗？", pubDlgInfo.mt_Confirmation, pubDlgButton.mb_OKAndCancel) == DialogResult.OK)
                    {
                        if (this.SaveChange())
                        {
                            this.PubDialog.ShowDlgForm("提交成功！", pubDlgInfo.mt_Information);
                            // Both tables go back to the pool only after a full save. Init reads
                            // them under these keys the next time, taking the saved grouping
                            // instead of fetching again.
                            this.DataPoolObj.SetDatabyKey("AccTmpGrpObj", this.AccGrp);                      
                            this.DataPoolObj.SetDatabyKey("AGroupObj", this.AcctGroupNo);
                        
                        }
                    }
                }
                else
                {
                    this.PubDialog.ShowDlgForm("设置未修改，不需要提交！", pubDlgInfo.mt_Information);
                }
            }
            catch (Exception ex)
            {
                this.PubDialog.ShowDlgForm("提交交易发生异常！" + ex.Message, pubDlgInfo.mt_Information);
            }
        }

        private void FrmAccGroupSet_Load(object sender, EventArgs e)
        {
            // Runs Init on Load, after InitializeComponent has created the controls that Init
            // fills.
            Init();
        }

        ///未组全选
        private void chkSelectAllUnGroup_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking the box clears every item, not only those it had checked.
            if (chkSelectAllUnGroup.Checked)
            {
                foreach (ListViewItem li in lvUnGroup.Items)
                    li.Checked = true;
            }
            else
            {
                foreach (ListViewItem li in lvUnGroup.Items)
                    li.Checked = false;

            }
        
        }
        ///组全选
        private void chkSelectAllGroup_CheckedChanged(object sender, EventArgs e)
        {
            // Same as the candidate box, applied to the member list.
            if (chkSelectAllGroup.Checked)
            {
                foreach (ListViewItem li in lvGroup.Items)                
                    li.Checked = true;
            }
            else
            {
                foreach (ListViewItem li in lvGroup.Items)                
                    li.Checked = false;
            }
        }

       
        /// <summary>
        /// 添加或修改账户组中的添加账户操作，由于首先查找账户组中的账户则不用判断是否已经存在，即在账户结果列表中没有此，如果没有则添加至账户组
        /// </summary>
        private void Updata(string AcctGroupNo,string GroupName,string AcctStr) 
        {
             // Used by the tree tab of btnAddIn_Click. AcctStr is the node text, and the account
             // number taken from it finds the account's first AccGrp row. A 1000 row is moved into
             // the group in place. Otherwise a new row is added that copies OptLevel from that
             // first row and the account details from AcctAuthObj.
             string AcctNo = this.AccGrp.GetSubItem(AcctStr, 
                 csAccountQuery.dataID.AcctNo );
             int idx = this.AccGrp.getIndexByFilterStr(" AccNo='"+AcctNo+"'");
             //原来帐号在“未分组账户”中
             if (this.AccGrp.GetFieldByNames("GroupNo", idx).Trim() == "1000")
             {
                 this.AccGrp.SetFieldByNames("GroupNo", AcctGroupNo, idx);
                 this.AccGrp.SetFieldByNames("GroupName", GroupName, idx);
             }
             else
             {
                 this.AccGrp.Insert();
                 this.AccGrp.SetFieldByName("CorpNo", this.ClientInfo.GetFieldByName("CorpNo"));
                 this.AccGrp.SetFieldByName("GroupNo", AcctGroupNo);
                 this.AccGrp.SetFieldByName("GroupName", GroupName);
                 this.AccGrp.SetFieldByName("OptLevel", this.AccGrp.GetFieldByNames("OptLevel", idx));
                 this.AccGrp.SetFieldByName("Prov", this.AcctAuthObj.GetSubItem(AcctStr, csAccountQuery.dataID.Prov));
                 this.AccGrp.SetFieldByName("AccNo", this.AcctAuthObj.GetSubItem(AcctStr, csAccountQuery.dataID.AcctNo));
                 this.AccGrp.SetFieldByName("Cur", this.AcctAuthObj.GetSubItem(AcctStr, csAccountQuery.dataID.Cur));
                 this.AccGrp.SetFieldByName("AccName", this.AcctAuthObj.GetSubItem(AcctStr, csAccountQuery.dataID.AcctName));
                 this.AccGrp.SetFieldByName("AccType", this.AcctAuthObj.GetSubItem(AcctStr, csAccountQuery.dataID.AcctType));                             	
             } 
        }

        private void btnAddIn_Click(object sender, EventArgs e)
        {
            try
            {
                string[] TmpStrs = null;
                // The selected entry is split at the first '-' into number and name, as everywhere
                // in this form.
                string GroupNoStr = cmbGroup.Items[cmbGroup.SelectedIndex].ToString();
                TmpStrs = GroupNoStr.Split(new char[] { '-' }, 2);//新格式
                string AcctGroupNo = TmpStrs[0];
                string GroupName = TmpStrs[1];
                // Accounts are never moved into 1000 by hand. They get a 1000 row only from
                // CompareAcct, or when their last membership is removed.
                if (AcctGroupNo == "1000") 
                {
                    this.PubDialog.ShowDlgForm("不能从未分组账户中移出到未分组", pubDlgInfo.mt_Information);
                    return;
                }
                
                #region 重新分配账户至账户组 
                // The tree tab takes only checked account nodes, one level below the province
                // nodes. Checking a province checks its accounts through treeView1_AfterCheck.
                if(this.tabItem2.IsSelected) //增加分类浏览列的账户移入到账户组中  
                { 
                        for (int i = 0; i < this.treeView1.Nodes.Count; i++)
                        { 
                               for (int j = 0; j < this.treeView1.Nodes[i].Nodes.Count; j++)
                               {
                                       if (this.treeView1.Nodes[i].Nodes[j].Checked)
                                       {
                                               // lvGroup items are keyed by their text, so an
                                               // account already in the group is skipped.
                                               if (this.lvGroup.Items.ContainsKey(this.treeView1.Nodes[i].Nodes[j].Text))
                                               {
                                                       continue;
                                               }
                                               else
                                               {
                                                                   string AcctNo=this.treeView1.Nodes[i].Nodes[j].Text;
                                                                   this.Updata(AcctGroupNo, GroupName, AcctNo);
                                               }
                                       }
                               }
                        } 
                        // Set even when no node was checked; the return skips the list path, and
                        // the finally block still refreshes the counts.
                        this.isModify = true;
                        this.loadList();//刷新列表
                        return;
                }
                int idex = -1;
                if (lvUnGroup.CheckedIndices.Count > 0)
                {
                    ListView.CheckedListViewItemCollection lvItem = lvUnGroup.CheckedItems;
                    foreach (ListViewItem li in lvItem) 
                    {                      
                        if (lvGroup.Items.ContainsKey(li.SubItems[0].Text))
                        { 
                            continue;   
                        }
                        string AcctStr = li.SubItems[0].Text;
                        string Acct = this.AccGrp.GetSubItem(AcctStr, csAccountQuery.dataID.AcctNo);///获取账户编号
                        // More than one AccGrp entry for the account means it already belongs to
                        // other groups, so a new row is added and the old ones stay.
                        if (this.AccGrp.getSpecialAcctList(" AccNo='" + Acct + "'").Count > 1)//将所有取到的已经在组中的帐加至账户组中
                        {
                            // idex is the account's first row, whose OptLevel the new row copies.
                            idex = this.AccGrp.getIndexByFilterStr("AccNo='" + Acct + "'");
                            this.AccGrp.Insert();
                            this.AccGrp.SetFieldByName("CorpNo", this.ClientInfo.GetFieldByName("CorpNo"));
                            this.AccGrp.SetFieldByName("GroupNo", AcctGroupNo);
                            this.AccGrp.SetFieldByName("GroupName", GroupName);
                            this.AccGrp.SetFieldByName("OptLevel", this.AccGrp.GetFieldByNames("OptLevel", idex));
                            this.AccGrp.SetFieldByName("Prov", this.AcctAuthObj.GetSubItem(AcctStr, csAccountQuery.dataID.Prov));
                            this.AccGrp.SetFieldByName("AccNo", this.AcctAuthObj.GetSubItem(AcctStr, csAccountQuery.dataID.AcctNo));
                            this.AccGrp.SetFieldByName("Cur", this.AcctAuthObj.GetSubItem(AcctStr, csAccountQuery.dataID.Cur));
                            this.AccGrp.SetFieldByName("AccName", this.AcctAuthObj.GetSubItem(AcctStr, csAccountQuery.dataID.AcctName));
                            this.AccGrp.SetFieldByName("AccType", this.AcctAuthObj.GetSubItem(AcctStr, csAccountQuery.dataID.AcctType));
                        }
                        else//添加至账户组
                        {
                            //赋值账户组中未分组账户为该账户组信息
                            idex = this.AccGrp.getIndexByFilterStr("AccNo='" + Acct + "'");
                            // A single row still in 1000 is reused in place, so the account leaves
                            // the ungrouped list instead of showing in both.
                            if (this.AccGrp.GetFieldByNames("GroupNo", idex).Trim() == "1000")
                            {
                                this.AccGrp.SetFieldByNames("CorpNo", this.ClientInfo.GetFieldByName("CorpNo"), idex);
                                this.AccGrp.SetFieldByNames("GroupNo", AcctGroupNo, idex);
                                this.AccGrp.SetFieldByNames("GroupName", GroupName, idex);
                                this.AccGrp.SetFieldByNames("Prov", this.AcctAuthObj.GetSubItem(AcctStr, csAccountQuery.dataID.Prov), idex);
                                this.AccGrp.SetFieldByNames("AccNo", this.AcctAuthObj.GetSubItem(AcctStr, csAccountQuery.dataID.AcctNo), idex);
                                this.AccGrp.SetFieldByNames("Cur", this.AcctAuthObj.GetSubItem(AcctStr, csAccountQuery.dataID.Cur), idex);
                                this.AccGrp.SetFieldByNames("AccName", this.AcctAuthObj.GetSubItem(AcctStr, csAccountQuery.dataID.AcctName), idex);
                                this.AccGrp.SetFieldByNames("AccType", this.AcctAuthObj.GetSubItem(AcctStr, csAccountQuery.dataID.AcctType), idex);
                            }
                            else
                            {
                                // A single row in another group: the account keeps it and gains a
                                // row here, for example only 2002 becomes 2002 and 2001.
                                this.AccGrp.Insert();
                                this.AccGrp.SetFieldByName("CorpNo", this.ClientInfo.GetFieldByName("CorpNo"));
                                this.AccGrp.SetFieldByName("GroupNo", AcctGroupNo);
                                this.AccGrp.SetFieldByName("GroupName", GroupName);
                                this.AccGrp.SetFieldByName("OptLevel", this.AccGrp.GetFieldByNames("OptLevel", idex));
                                this.AccGrp.SetFieldByName("Prov", this.AcctAuthObj.GetSubItem(AcctStr, csAccountQuery.dataID.Prov));
                                this.AccGrp.SetFieldByName("AccNo", this.AcctAuthObj.GetSubItem(AcctStr, csAccountQuery.dataID.AcctNo));
                                this.AccGrp.SetFieldByName("Cur", this.AcctAuthObj.GetSubItem(AcctStr, csAccountQuery.dataID.Cur));
                                this.AccGrp.SetFieldByName("AccName", this.AcctAuthObj.GetSubItem(AcctStr, csAccountQuery.dataID.AcctName));
                                this.AccGrp.SetFieldByName("AccType", this.AcctAuthObj.GetSubItem(AcctStr, csAccountQuery.dataID.AcctType));
                            }
                        }
                    }
                     this.isModify = true;
                     this.loadList();//刷新列表
                }
                else
                {
                    this.PubDialog.ShowDlgForm("请选择需要归类的账户", pubDlgInfo.mt_Information);
                    return;
                }
              
                #endregion
            }
            catch (Exception ex)
            {
                this.PubDialog.ShowDlgForm("移动账户到账户组发生异常！" + ex.Message, pubDlgInfo.mt_Information);
            }
            finally
            {
                // The finally block keeps both count labels in step with the lists on every exit,
                // including early returns and errors.
                lxSel.Text = lvGroup.Items.Count.ToString();
                lxUnSel.Text = lvUnGroup.Items.Count.ToString();
            }
        }

        private void btnMoveOut_Click(object sender, EventArgs e)
        {
            try
            {
                string AcctGroupNo = "";
                string GroupName = "";
                string[] TmpStrs = null;
                string GroupNoStr = cmbGroup.Items[this.cmbGroup.SelectedIndex].ToString();
                TmpStrs = GroupNoStr.Split(new char[] { '-' }, 2);//新格式
                AcctGroupNo = TmpStrs[0];
                GroupName = TmpStrs[1];
                if (AcctGroupNo == "1000")
                {
                    this.PubDialog.ShowDlgForm("不能从未分组账户中移出到未分组", pubDlgInfo.mt_Information);
                    return;
                }

                if (this.lvGroup.CheckedIndices.Count > 0)
                {
                    // Removing every member empties the group. After confirmation its combo entry
                    // is removed at once, since no AccGrp row will carry it afterwards.
                    if (this.lvGroup.CheckedIndices.Count == this.lvGroup.Items.Count)
                    {
                        if (this.PubDialog.ShowDlgForm("确定要将该组下所有账户删除吗？删除后该组将自动删除", pubDlgInfo.mt_Confirmation, "", pubDlgButton.mb_OKAndCancel) != DialogResult.OK)
                        {
                            return;
                        }
                        //从账户组中移出
                        cmbGroup.Items.Remove(AcctGroupNo + "-" + GroupName);
                    }
                    int opt = -1;

                    ListView.CheckedListViewItemCollection lvItem = lvGroup.CheckedItems;
                    foreach (ListViewItem li in lvItem)
                    {
                        #region 从现有账户组中移出
                        string AcctStr = li.SubItems[0].Text;
                        string Acct = this.AcctAuthObj.GetSubItem(AcctStr, csAccountQuery.dataID.AcctNo);///获取账户编号
                        // opt is this account's row in the selected group; number, name and
                        // account must all match.
                        opt = this.AccGrp.getIndexByFilterStr("GroupNo = '" + AcctGroupNo + "' AND GroupName = '" + GroupName + "'" + " AND AccNo='" + Acct + "'");
                        // With other memberships the row is dropped; as the last one it becomes a
                        // 1000 row, so no account leaves AccGrp. Example: A in 2001 and 2002,
                        // moved out of 2001, keeps only 2002; B, only in 2001, goes back to
                        // ungrouped.
                        if (this.AccGrp.getSpecialAcctList("AccNo='" + Acct + "'").Count > 1)
                        {
                            //datapool 表中该账号下可能正确分给某组，该组名不为被删除的此组 20100820
                            this.AccGrp.Delete(opt);
                        }
                        else 
                        {
                            //用于修改账户组中指定账户作为未分组账户
                            this.AccGrp.SetFieldByNames("GroupNo", "1000", opt);
                            this.AccGrp.SetFieldByNames("GroupName", "未分组账户", opt);
                        }
                        #endregion
                    }
                    this.isModify = true;
                    this.loadList();//刷新列表
                }
                else
                {
                    this.PubDialog.ShowDlgForm("请选择需要删除的账户", pubDlgInfo.mt_Information);
                    return;
                }
            }
            catch (Exception ex)
            {
                this.PubDialog.ShowDlgForm("删除账户组中选定账户发生异常！" + ex.Message, pubDlgInfo.mt_Information);
            }
            finally
            {
                lxSel.Text = lvGroup.Items.Count.ToString();
                lxUnSel.Text = lvUnGroup.Items.Count.ToString();
            }
        }
        //新建组
        private void btnAddGroup_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog receives this form, and the code below expects AcctGroupName and
                // OutAcctGroupNo to hold its result once FormShow returns.
                MenuClass.FormMainInfo frminfo = MenuClass.FormMainInfo.Instance;                    
                FrmAddGroupSeldarel FrmAdd = new FrmAddGroupSeldarel(this);
                frminfo.FormShow(FrmAdd, "dialog");

                if (this.AcctGroupName != "")
                {
                    for (int i = 0; i < this.cmbGroup.Items.Count; i++)
                    {
                        // Duplicates are judged on the whole "number-name" text, so the same name
                        // under another number is accepted.
                        if (this.cmbGroup.Items[i].ToString() == this.OutAcctGroupNo.Trim() + "-" + this.AcctGroupName.Trim())
                        {
                            this.PubDialog.ShowDlgForm("不能添加相同的账户组名！", pubDlgInfo.mt_Information);
                            return;
                        }                        
                    }
                    this.CurrentMaxNo++;
                    // The new group has no AccGrp rows yet. It exists only as a combo entry until
                    // accounts are moved in, and SaveTrans sends nothing for it while it is empty.
                    cmbGroup.Items.Add(this.OutAcctGroupNo.Trim() + "-" + this.AcctGroupName.Trim());
                    this.cmbGroup.SelectedIndex = this.cmbGroup.Items .Count-1;
                }
                // Cleared so that the next dialog result starts from empty.
                this.AcctGroupName = "";//clear
                this.isModify = true;

            }
            catch (Exception ex)
            {
                this.PubDialog.ShowDlgForm("添加账户组发生异常！" + ex.Message, pubDlgInfo.mt_Information);
            }
            finally
            {
                this.lxSel.Text = this.lvGroup.Items.Count.ToString();
                this.lxUnSel.Text = this.lvUnGroup.Items.Count.ToString();
            }
        }
        /// <summary>
        /// 删除账户组 同时将账户组中账户由组改为未分组账户
        /// </summary>
        private void btnDelGroup_Click(object sender, EventArgs e)
        {           
            try
            {
                if (this.cmbGroup.SelectedIndex < 0)
                {
                    this.PubDialog.ShowDlgForm("请选择需要删除的账户组名", pubDlgInfo.mt_Information);
                    return;
                }
                string AcctGroupNoStr = "";
                string GroupName = "";
                string[] TmpStrs = null;
                string GroupNoStr = cmbGroup.Items[this.cmbGroup.SelectedIndex].ToString();
             
                TmpStrs = GroupNoStr.Split(new char[] { '-' }, 2);//新格式
                AcctGroupNoStr = TmpStrs[0];
                GroupName = TmpStrs[1];
                // The ungrouped group is recognised here by its name, not by the number 1000.
                if (GroupName == "未分组账户") 
                {
                    this.PubDialog.ShowDlgForm("不能删除未分组账户组", pubDlgInfo.mt_Information);
                    return;
                }
                if (this.PubDialog.ShowDlgForm("确定要将删除该账户组吗？", pubDlgInfo.mt_Confirmation, "", pubDlgButton.mb_OKAndCancel) != DialogResult.OK)
                {
                    return;
                }

                int tempGroupOpt = -1;
                // Each pass removes one row from the match, either by deleting it or by moving it
                // to 1000, so the loop ends. Example: group 2001 with A, also in 2002, and B, only
                // here. A's 2001 row is deleted and B's row becomes 1000-未分组账户.
                while (this.AccGrp.dtIccData.Select("GroupNo = '" + AcctGroupNoStr + "' and GroupName = '"+GroupName+"'").Length>0  )
                {
                    tempGroupOpt = this.AccGrp.getIndexByFilterStr("GroupNo = '" + AcctGroupNoStr + "' and GroupName = '" + GroupName + "'");               
                    //从DataStable中删去该已删除账户组组织信息                    
                    
                    if(this.AccGrp.getSpecialAcctList("AccNo='" + this.AccGrp.GetFieldByNames("AccNo", tempGroupOpt) +
                        "'").Count>1)
                    {
                        //该账户在其他账户组中存在，则直接除去
                        this.AccGrp.Delete(tempGroupOpt);
                    }
                    else 
                    {
                        //该账户在其他账户组中不存在，则改为未分组账户
                        this.AccGrp.SetFieldByNames("GroupNo", "1000", tempGroupOpt);
                        this.AccGrp.SetFieldByNames("GroupName", "未分组账户", tempGroupOpt);
                    }
                    
                }
                
                this.isModify = true;
                // Once the entry is gone no AccGrp row keeps this number, which SaveChange later
                // reports with C211 if the group came from the back end.
                cmbGroup.Items.Remove(AcctGroupNoStr + "-" + GroupName);
                //怕该界面在有所删除动作后切换了账户组但没有保存造成下个账户组名由于以前删除的账户组名紊乱
                if (cmbGroup.Items.Count == 0) 
                {
                    this.cmbGroup.SelectedIndex = -1;
                }
                else 
                {
                    this.cmbGroup.SelectedIndex = 0;               
                }

                // Called directly as well, so the lists follow the new selection even if setting
                // the index raised no change event.
                loadList();
            }
            catch (Exception ex)
            {
                this.PubDialog.ShowDlgForm("删除账户组发生异常！" + ex.Message, pubDlgInfo.mt_Information);
            }
            finally
            {
                this.lxSel.Text = this.lvGroup.Items.Count.ToString();
                this.lxUnSel.Text = this.lvUnGroup.Items.Count.ToString();
            }
        }

        private void btnModifyGroup_Click(object sender, EventArgs e)
        {
            if (this.cmbGroup.SelectedIndex < 0)
            {
                this.PubDialog.ShowDlgForm("请选择需要修改的账户组名", pubDlgInfo.mt_Information);
            }
            else
            {
                try
                {
                    MenuClass.FormMainInfo frminfo = MenuClass.FormMainInfo.Instance;
                    FrmAddGroupSeldarel FrmAdd = new FrmAddGroupSeldarel(this);
                    FrmAdd.Text = "修改组名"; //和新建组中比较，唯一区别
                    // The dialog is preloaded from the current entry with the number box disabled,
                    // so only the name can be edited there.
                    string[] TmpStr = this.cmbGroup.Text.Split(new char[] { '-' }, 2);
                    FrmAdd.tbXAcctGrpNo.Text = TmpStr[0];
                    FrmAdd.txtCode.Text = TmpStr[1];
                    FrmAdd.tbXAcctGrpNo.Enabled = false;
                    frminfo.FormShow(FrmAdd, "dialog");

                    if (this.AcctGroupName != "")
                    {
                        for (int i = 0; i < this.cmbGroup.Items.Count; i++)
                        {
                            // This check also catches an unchanged result. If the dialog returns
                            // the same number and name, the edited entry matches itself here;
                            // without this return the rename loop below would never end, because
                            // its rows would keep matching.
                            if (this.cmbGroup.Items[i].ToString() == this.OutAcctGroupNo.Trim() + "-" + this.AcctGroupName.Trim())
                            {
                                this.PubDialog.ShowDlgForm("不能存在相同的账户组名！", pubDlgInfo.mt_Information);
                                return;
                            }
                        }
                        //修改时选择内存表数据修改，也包括与UI相关的部分
                        string AcctGroupNo = "";
                        string GroupName;
                        string[] TmpStrs = null;
                        string GroupNoStr = this.cmbGroup.Text;
                        TmpStrs = GroupNoStr.Split(new char[] { '-' }, 2);//新格式
                        AcctGroupNo = TmpStrs[0];
                        GroupName = TmpStrs[1];
                        // The ungrouped group is refused by its name, as in btnDelGroup_Click.
                        if (GroupName == "未分组账户") 
                        {
                            this.PubDialog.ShowDlgForm("不能修改未分组账户组名", pubDlgInfo.mt_Information);
                            return;                        
                        }
                        // Each pass rewrites one row to the new number and name so that it no
                        // longer matches; for example, three rows in 2001-Old become three rows in
                        // 2001-New.
                        while (this.AccGrp.dtIccData.Select("GroupNo = '" + AcctGroupNo + "' and GroupName = '"+GroupName+"'").Length>0 )
                        {
                            int tempGroupOpt = this.AccGrp.getIndexByFilterStr("GroupNo = '" + AcctGroupNo + "' and GroupName = '" + GroupName + "'");
                                this.AccGrp.SetFieldByNames("GroupName", this.AcctGroupName, tempGroupOpt);
                                this.AccGrp.SetFieldByNames("GroupNo", this.OutAcctGroupNo, tempGroupOpt);
                            //从DataStable中修改该已修改账户组组织信息
  
                        }
                        // Replacing the entry keeps cmbGroup and AccGrp in step before loadList
                        // rebuilds the views.
                        this.cmbGroup.Items[this.cmbGroup.SelectedIndex] = this.OutAcctGroupNo.Trim() + "-" + this.AcctGroupName.Trim();
                    }
                    this.AcctGroupName = "";//clear
                    this.isModify = true;

                    this.loadList();
                }
                catch (Exception ex)
                {
                    this.PubDialog.ShowDlgForm("修改账户组名发生异常！" + ex.Message,
                        pubDlgInfo.mt_Information);
                }
            
            }
        }

        /// <summary>
        /// The buttons are disabled for the ungrouped entry, in line with the 1000 checks inside
        /// both move handlers.
        /// </summary>
        private void cmbGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.cmbGroup.Text.Trim() == "1000-未分组账户")
            {
                this.btnAddIn.Enabled = false;
                this.btnMoveOut.Enabled = false;
            }
            else
            {
                this.btnAddIn.Enabled = true;
                this.btnMoveOut.Enabled = true;
            }
            // Every selection change, including those made in code, rebuilds both lists, the tree
            // and the count labels.
            this.loadList();
            lxSel.Text = lvGroup.Items.Count.ToString();
            lxUnSel.Text = lvUnGroup.Items.Count.ToString();
        }  
        /// <summary>
        /// 添加工作
        /// </summary>
        private void loadList() 
        {
            // Both lists start empty, so a failed or empty lookup below leaves nothing stale on
            // screen.
            this.lvGroup.Items.Clear(); 
            this.lvUnGroup.Items.Clear();
            // An empty combo list gets the ungrouped entry back, so there is always something to
            // select. It is not selected here, so the text stays empty and GetSelectGroup returns
            // at once.
            if (this.cmbGroup.Items.Count == 0)
            {
                this.cmbGroup.Items.Add("1000-未分组账户");  
            }
            string sText = this.cmbGroup.Text.Trim();            
            GetSelectGroup(sText);

            // Resetting the select-all boxes keeps them from showing checked over freshly loaded
            // rows.
            chkSelectAllGroup.Checked = false;
            chkSelectAllUnGroup.Checked = false;
            //处理列头过宽时线条不完整问题
            lvGroup.AutoResizeColumns(ColumnHeaderAutoResizeStyle.None);
            lvUnGroup.AutoResizeColumns(ColumnHeaderAutoResizeStyle.None);
        }
        
        /// <summary>
        /// 取账户组表中的账户
        /// </summary>
        /// <param name="sText">new="组号-组名"</param>
        private void GetSelectGroup(string sText)
        {
            try
            {
                if (sText == "") 
                {
                    return;
                }
                string[] TmpStrs = null;
                string AcctGroupNo;
                string GroupName;
                // Text without '-' leaves one element, so reading TmpStrs[1] throws into the catch
                // below.
                TmpStrs = sText.Split(new char[] { '-' }, 2);//新格式
                AcctGroupNo = TmpStrs[0];
                GroupName = TmpStrs[1];

                //列表账户组中添加组名
                this.lvGroup.Items.Clear();
                // Members match on both number and name, so rows with this number under another
                // name are not shown.
                StringCollection GrpList = this.AccGrp.getSpecialAcctList("GroupNo='" + AcctGroupNo + "'" + " AND GroupName='" + GroupName + "'");
                //确认该账户组有帐
                if (GrpList != null)
                {
                    if (GrpList.Count > 0)
                    {
                        foreach (string Item in GrpList)
                        {
                            // Keyed by its text, so the move-in handler can tell it is already here.
                            this.lvGroup.Items.Add(Item, Item, -1);
                        }
                    }
                }
                else
                {
                    this.PubDialog.ShowDlgForm("取组成员发生异常", pubDlgInfo.mt_Information);
                    return;
                }
                // GrpList is passed on so that the non-current mode can leave out the group's own
                // accounts.
                FillUnGroup(GrpList);
            }
            catch(Exception ex)
            {
                this.PubDialog.ShowDlgForm("取组成员发生异常！" + ex.Message, pubDlgInfo.mt_Information);
            }      
        }
        /// <summary>
        /// 添加未组账户
        /// </summary>
        private void FillUnGroup(StringCollection GroupList) 
        {
            StringCollection aryUnGroup = null;
            StringCollection TmpList = this.AccGrp.getSpecialAcctList("1 = 1");//账户组的账户成员账户列表           
            StringCollection TmpList2 = this.AcctAuthObj.getSpecialAcctList("1 = 1");//AccInfo.acc文件数据

            //非当前组账户取账户列表与账户组成员账户集合的差集
            if (this.comboBoxEx1.Text.Trim() == "非当前组账户")
            {
                if (this.cmbGroup.SelectedIndex == -1)
                {
                    return;
                }
                if (TmpList2 == null)
                {
                    return;
                }
                this.lvUnGroup.Items.Clear();
                foreach (string AcctNo in TmpList2)
                {
                    if (!GroupList.Contains(AcctNo))
                    {
                        ListViewItem tmpli = new ListViewItem(new string[] { AcctNo });
                        this.lvUnGroup.Items.Add(tmpli);
                    }
                }
            }
            else//未分组账户
            { 
                this.lvUnGroup.Items.Clear();
                aryUnGroup = this.AccGrp.getSpecialAcctList("GroupNo ='1000' OR GroupName ='未分组账户'");
                if (aryUnGroup != null)
                {
                    foreach (string tmpAcct in aryUnGroup)
                    {
                        ListViewItem tmpli2 = new ListViewItem(new string[] { tmpAcct });
                        this.lvUnGroup.Items.Add(tmpli2);
                    }
                }
            }

            //添加treeview的设置
            treeView1.Nodes.Clear(); //省行节点
            // Throws if saProv is null, that is, if the province select failed. The caller reports
            // it.
            for (int i = 0; i < saProv.Length; i++)
            {
                TreeNode provNode = new TreeNode(saProv[i]);
                treeView1.Nodes.Add(provNode);

                //添加每一个省行下的账户
                foreach (string acctNo in TmpList2)
                {
                    // The match is on text: the Prov that GetAccSubItem returns against the label
                    // built in LoadUnGroupAndProv.
                    if (this.AccGrp.GetAccSubItem(acctNo, csAccountQuery.dataID.Prov) == saProv[i])
                    {
                        TreeNode acctNode = new TreeNode(acctNo);
                        provNode.Nodes.Add(acctNode);
                    }
                }
            }
        }
        
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Shows the help text for the two candidate modes next to the link.
            balloon("提示", "未分组账户：指的是尚未分到任何组的账户；非当前组账户：指的是非当前组账户，但有可能已分配到其他组。", linkLabel1);
        }

        private void treeView1_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // Checking or unchecking a node copies that state to its direct children, and each
            // child change raises this handler again for its own children.
            int control_num = e.Node.GetNodeCount(false);
            //-- chk_all下的所有子节点跟随被勾选或取消勾选
            for (int i = 0; i < control_num; i++)
            {
                //-- 设置子节点算法运算
                e.Node.Nodes[i].Checked = e.Node.Checked;
            }
        }

        private void comboBoxEx1_SelectedIndexChanged(object sender, EventArgs e)
        {
            StringCollection UnGroupList = null;

            // Members are picked by number alone, from the text before the first '-', unlike
            // GetSelectGroup, which also matches the name.
            StringCollection TmpList1 = this.AccGrp.getSpecialAcctList("GroupNo='" + cmbGroup.Text.Split('-')[0].Trim() + "'");//账户组的账户成员账户列表           
            StringCollection TmpList2 = this.AcctAuthObj.getSpecialAcctList("1 = 1");//AccInfo.acc文件数据
            //非当前组账户取账户列表与账户组成员账户集合的差集

            if (this.comboBoxEx1.Text.Trim() == "非当前组账户")
            {
                       if (this.cmbGroup.SelectedIndex == -1)
                        {
                            return;
                        }
                        if (TmpList2 == null)
                        {
                            return;
                        }
                        this.lvUnGroup.Items.Clear();
                        foreach (string AcctNo in TmpList2)
                        {
                            ListViewItem tmpli = new ListViewItem(new string[] { AcctNo });
                            if (!TmpList1.Contains(AcctNo))
                            {
                                this.lvUnGroup.Items.Add(tmpli);
                            }
                        }           
            }
            else// 未分组账户
            {
                        this.lvUnGroup.Items.Clear();
                        UnGroupList = this.AccGrp.getSpecialAcctList("GroupNo ='1000' OR GroupName ='未分组账户'");//账户组中账户组号为1000的账户，即未分组账户，对在只有一个账户组时不做改动，由csAccountQuery类完成 20100705
                        if (UnGroupList != null)
                        {
                            foreach (string lv in UnGroupList)
                            {
                                this.lvUnGroup.Items.Add(lv);
                            }
                        }
            }

            lxSel.Text = lvGroup.Items.Count.ToString();
            lxUnSel.Text = lvUnGroup.Items.Count.ToString();
        }

        /// <summary>
        /// Releases the designer container created in InitializeComponent, then the base form's
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: creates the controls and wires every event handler in this form.
        /// cmbGroup is Sorted, both list views sort ascending, and comboBoxEx1's two items carry
        /// the texts that FillUnGroup compares against.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.lxSel = new DevComponents.DotNetBar.LabelX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.lxUnSel = new DevComponents.DotNetBar.LabelX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.tabControl1 = new DevComponents.DotNetBar.TabControl();
            this.tabControlPanel1 = new DevComponents.DotNetBar.TabControlPanel();
            this.lvUnGroup = new DevComponents.DotNetBar.Controls.ListViewEx();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.tabItem1 = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel2 = new DevComponents.DotNetBar.TabControlPanel();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.tabItem2 = new DevComponents.DotNetBar.TabItem(this.components);
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.comboBoxEx1 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboItem1 = new DevComponents.Editors.ComboItem();
            this.comboItem2 = new DevComponents.Editors.ComboItem();
            this.lvGroup = new DevComponents.DotNetBar.Controls.ListViewEx();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.chkSelectAllGroup = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkSelectAllUnGroup = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.btnModifyGroup = new DevComponents.DotNetBar.ButtonX();
            this.btnDelGroup = new DevComponents.DotNetBar.ButtonX();
            this.btnAddGroup = new DevComponents.DotNetBar.ButtonX();
            this.cmbGroup = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.btnMoveOut = new DevComponents.DotNetBar.ButtonX();
            this.btnAddIn = new DevComponents.DotNetBar.ButtonX();
            this.ribbonClient.SuspendLayout();
            this.groupPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl1)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabControlPanel1.SuspendLayout();
            this.tabControlPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSubmit
            // 
            this.btnSubmit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSubmit.Location = new System.Drawing.Point(685, 408);
            this.btnSubmit.Size = new System.Drawing.Size(91, 28);
            this.btnSubmit.Text = "保存分组设置";
            // 
            // ribbonClient
            // 
            this.ribbonClient.Controls.Add(this.groupPanel1);
            this.ribbonClient.Size = new System.Drawing.Size(820, 534);
            this.ribbonClient.Style.Class = "RibbonClientPanel";
            this.ribbonClient.StyleMouseDown.Class = "";
            this.ribbonClient.StyleMouseOver.Class = "";
            this.ribbonClient.Controls.SetChildIndex(this.groupPanel1, 0);
            this.ribbonClient.Controls.SetChildIndex(this.btnSubmit, 0);
            // 
            // groupPanel1
            // 
            this.groupPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupPanel1.BackColor = System.Drawing.Color.Transparent;
            this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.lxSel);
            this.groupPanel1.Controls.Add(this.labelX3);
            this.groupPanel1.Controls.Add(this.lxUnSel);
            this.groupPanel1.Controls.Add(this.labelX2);
            this.groupPanel1.Controls.Add(this.tabControl1);
            this.groupPanel1.Controls.Add(this.linkLabel1);
            this.groupPanel1.Controls.Add(this.comboBoxEx1);
            this.groupPanel1.Controls.Add(this.lvGroup);
            this.groupPanel1.Controls.Add(this.chkSelectAllGroup);
            this.groupPanel1.Controls.Add(this.chkSelectAllUnGroup);
            this.groupPanel1.Controls.Add(this.btnModifyGroup);
            this.groupPanel1.Controls.Add(this.btnDelGroup);
            this.groupPanel1.Controls.Add(this.btnAddGroup);
            this.groupPanel1.Controls.Add(this.cmbGroup);
            this.groupPanel1.Controls.Add(this.labelX1);
            this.groupPanel1.Controls.Add(this.btnMoveOut);
            this.groupPanel1.Controls.Add(this.btnAddIn);
            this.groupPanel1.IsShadowEnabled = true;
            this.groupPanel1.Location = new System.Drawing.Point(10, 10);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(783, 514);
            this.groupPanel1.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.groupPanel1.Style.BackColorGradientAngle = 90;
            this.groupPanel1.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.groupPanel1.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderBottomWidth = 1;
            this.groupPanel1.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel1.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderLeftWidth = 1;
            this.groupPanel1.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderRightWidth = 1;
            this.groupPanel1.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderTopWidth = 1;
            this.groupPanel1.Style.Class = "";
            this.groupPanel1.Style.CornerDiameter = 4;
            this.groupPanel1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel1.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel1.StyleMouseDown.Class = "";
            this.groupPanel1.StyleMouseOver.Class = "";
            this.groupPanel1.TabIndex = 3;
            this.groupPanel1.Text = "账户组设置";
            // 
            // lxSel
            // 
            this.lxSel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lxSel.AutoSize = true;
            this.lxSel.BackgroundStyle.Class = "";
            this.lxSel.Location = new System.Drawing.Point(671, 356);
            this.lxSel.Name = "lxSel";
            this.lxSel.Size = new System.Drawing.Size(13, 16);
            this.lxSel.TabIndex = 18;
            this.lxSel.Text = "0";
            // 
            // labelX3
            // 
            this.labelX3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelX3.AutoSize = true;
            this.labelX3.BackgroundStyle.Class = "";
            this.labelX3.Location = new System.Drawing.Point(671, 331);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(81, 18);
            this.labelX3.TabIndex = 19;
            this.labelX3.Text = "已选账户数：";
            // 
            // lxUnSel
            // 
            this.lxUnSel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lxUnSel.BackgroundStyle.Class = "";
            this.lxUnSel.Location = new System.Drawing.Point(670, 144);
            this.lxUnSel.Name = "lxUnSel";
            this.lxUnSel.Size = new System.Drawing.Size(86, 23);
            this.lxUnSel.TabIndex = 16;
            // 
            // labelX2
            // 
            this.labelX2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelX2.BackgroundStyle.Class = "";
            this.labelX2.Location = new System.Drawing.Point(670, 115);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(86, 23);
            this.labelX2.TabIndex = 17;
            this.labelX2.Text = "待选账户数：";
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.BackColor = System.Drawing.Color.Transparent;
            this.tabControl1.CanReorderTabs = true;
            this.tabControl1.Controls.Add(this.tabControlPanel1);
            this.tabControl1.Controls.Add(this.tabControlPanel2);
            this.tabControl1.Location = new System.Drawing.Point(16, 37);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedTabFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.tabControl1.SelectedTabIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(647, 222);
            this.tabControl1.TabIndex = 15;
            this.tabControl1.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.FixedWithNavigationBox;
            this.tabControl1.Tabs.Add(this.tabItem1);
            this.tabControl1.Tabs.Add(this.tabItem2);
            this.tabControl1.Text = "tabControl1";
            // 
            // tabControlPanel1
            // 
            this.tabControlPanel1.Controls.Add(this.lvUnGroup);
            this.tabControlPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel1.Location = new System.Drawing.Point(0, 28);
            this.tabControlPanel1.Name = "tabControlPanel1";
            this.tabControlPanel1.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel1.Size = new System.Drawing.Size(647, 194);
            this.tabControlPanel1.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(179)))), ((int)(((byte)(231)))));
            this.tabControlPanel1.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(237)))), ((int)(((byte)(254)))));
            this.tabControlPanel1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel1.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(97)))), ((int)(((byte)(156)))));
            this.tabControlPanel1.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel1.Style.GradientAngle = 90;
            this.tabControlPanel1.TabIndex = 1;
            this.tabControlPanel1.TabItem = this.tabItem1;
            // 
            // lvUnGroup
            // 
            this.lvUnGroup.Border.Class = "RibbonGalleryContainer";
            this.lvUnGroup.CheckBoxes = true;
            this.lvUnGroup.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.lvUnGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvUnGroup.FullRowSelect = true;
            this.lvUnGroup.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvUnGroup.Location = new System.Drawing.Point(1, 1);
            this.lvUnGroup.Name = "lvUnGroup";
            this.lvUnGroup.Size = new System.Drawing.Size(645, 192);
            this.lvUnGroup.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.lvUnGroup.TabIndex = 0;
            this.lvUnGroup.TileSize = new System.Drawing.Size(500, 50);
            this.lvUnGroup.UseCompatibleStateImageBehavior = false;
            this.lvUnGroup.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "账户";
            this.columnHeader1.Width = 560;
            // 
            // tabItem1
            // 
            this.tabItem1.AttachedControl = this.tabControlPanel1;
            this.tabItem1.Name = "tabItem1";
            this.tabItem1.Text = "列表显示";
            // 
            // tabControlPanel2
            // 
            this.tabControlPanel2.Controls.Add(this.treeView1);
            this.tabControlPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel2.Location = new System.Drawing.Point(0, 28);
            this.tabControlPanel2.Name = "tabControlPanel2";
            this.tabControlPanel2.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel2.Size = new System.Drawing.Size(647, 194);
            this.tabControlPanel2.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(179)))), ((int)(((byte)(231)))));
            this.tabControlPanel2.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(237)))), ((int)(((byte)(254)))));
            this.tabControlPanel2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel2.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(97)))), ((int)(((byte)(156)))));
            this.tabControlPanel2.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel2.Style.GradientAngle = 90;
            this.tabControlPanel2.TabIndex = 2;
            this.tabControlPanel2.TabItem = this.tabItem2;
            // 
            // treeView1
            // 
            this.treeView1.CheckBoxes = true;
            this.treeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView1.FullRowSelect = true;
            this.treeView1.Location = new System.Drawing.Point(1, 1);
            this.treeView1.Name = "treeView1";
            this.treeView1.Size = new System.Drawing.Size(645, 192);
            this.treeView1.TabIndex = 8;
            this.treeView1.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterCheck);
            // 
            // tabItem2
            // 
            this.tabItem2.AttachedControl = this.tabControlPanel2;
            this.tabItem2.Name = "tabItem2";
            this.tabItem2.Text = "分类显示";
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Location = new System.Drawing.Point(15, 10);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(77, 12);
            this.linkLabel1.TabIndex = 14;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "备选账户类型";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // comboBoxEx1
            // 
            this.comboBoxEx1.DisplayMember = "Text";
            this.comboBoxEx1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxEx1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEx1.FormattingEnabled = true;
            this.comboBoxEx1.Items.AddRange(new object[] {
            this.comboItem1,
            this.comboItem2});
            this.comboBoxEx1.Location = new System.Drawing.Point(98, 5);
            this.comboBoxEx1.Name = "comboBoxEx1";
            this.comboBoxEx1.Size = new System.Drawing.Size(164, 22);
            this.comboBoxEx1.TabIndex = 13;
            this.comboBoxEx1.SelectedIndexChanged += new System.EventHandler(this.comboBoxEx1_SelectedIndexChanged);
            // 
            // comboItem1
            // 
            this.comboItem1.Text = "未分组账户";
            // 
            // comboItem2
            // 
            this.comboItem2.Text = "非当前组账户";
            // 
            // lvGroup
            // 
            this.lvGroup.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvGroup.BackColor = System.Drawing.SystemColors.Window;
            this.lvGroup.Border.Class = "RibbonGalleryContainer";
            this.lvGroup.CheckBoxes = true;
            this.lvGroup.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader2});
            this.lvGroup.FullRowSelect = true;
            this.lvGroup.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvGroup.Location = new System.Drawing.Point(17, 271);
            this.lvGroup.Name = "lvGroup";
            this.lvGroup.Size = new System.Drawing.Size(646, 199);
            this.lvGroup.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.lvGroup.TabIndex = 0;
            this.lvGroup.TileSize = new System.Drawing.Size(500, 50);
            this.lvGroup.UseCompatibleStateImageBehavior = false;
            this.lvGroup.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "账户  ";
            this.columnHeader2.Width = 560;
            // 
            // chkSelectAllGroup
            // 
            this.chkSelectAllGroup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkSelectAllGroup.BackgroundStyle.Class = "";
            this.chkSelectAllGroup.Location = new System.Drawing.Point(671, 271);
            this.chkSelectAllGroup.Name = "chkSelectAllGroup";
            this.chkSelectAllGroup.Size = new System.Drawing.Size(58, 23);
            this.chkSelectAllGroup.TabIndex = 5;
            this.chkSelectAllGroup.Text = "全选";
            this.chkSelectAllGroup.CheckedChanged += new System.EventHandler(this.chkSelectAllGroup_CheckedChanged);
            // 
            // chkSelectAllUnGroup
            // 
            this.chkSelectAllUnGroup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkSelectAllUnGroup.BackgroundStyle.Class = "";
            this.chkSelectAllUnGroup.Location = new System.Drawing.Point(671, 37);
            this.chkSelectAllUnGroup.Name = "chkSelectAllUnGroup";
            this.chkSelectAllUnGroup.Size = new System.Drawing.Size(58, 23);
            this.chkSelectAllUnGroup.TabIndex = 5;
            this.chkSelectAllUnGroup.Text = "全选";
            this.chkSelectAllUnGroup.CheckedChanged += new System.EventHandler(this.chkSelectAllUnGroup_CheckedChanged);
            // 
            // btnModifyGroup
            // 
            this.btnModifyGroup.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnModifyGroup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnModifyGroup.Location = new System.Drawing.Point(650, 5);
            this.btnModifyGroup.Name = "btnModifyGroup";
            this.btnModifyGroup.Size = new System.Drawing.Size(67, 23);
            this.btnModifyGroup.TabIndex = 4;
            this.btnModifyGroup.Text = "改组名";
            this.btnModifyGroup.Click += new System.EventHandler(this.btnModifyGroup_Click);
            // 
            // btnDelGroup
            // 
            this.btnDelGroup.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDelGroup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDelGroup.Location = new System.Drawing.Point(577, 5);
            this.btnDelGroup.Name = "btnDelGroup";
            this.btnDelGroup.Size = new System.Drawing.Size(67, 23);
            this.btnDelGroup.TabIndex = 4;
            this.btnDelGroup.Text = "删除组";
            this.btnDelGroup.Click += new System.EventHandler(this.btnDelGroup_Click);
            // 
            // btnAddGroup
            // 
            this.btnAddGroup.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnAddGroup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAddGroup.Location = new System.Drawing.Point(504, 5);
            this.btnAddGroup.Name = "btnAddGroup";
            this.btnAddGroup.Size = new System.Drawing.Size(67, 23);
            this.btnAddGroup.TabIndex = 4;
            this.btnAddGroup.Text = "新建组";
            this.btnAddGroup.Click += new System.EventHandler(this.btnAddGroup_Click);
            // 
            // cmbGroup
            // 
            this.cmbGroup.DisplayMember = "Text";
            this.cmbGroup.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGroup.FormattingEnabled = true;
            this.cmbGroup.Location = new System.Drawing.Point(337, 5);
            this.cmbGroup.Name = "cmbGroup";
            this.cmbGroup.Size = new System.Drawing.Size(152, 22);
            this.cmbGroup.Sorted = true;
            this.cmbGroup.TabIndex = 3;
            this.cmbGroup.SelectedIndexChanged += new System.EventHandler(this.cmbGroup_SelectedIndexChanged);
            // 
            // labelX1
            // 
            this.labelX1.AutoSize = true;
            this.labelX1.BackgroundStyle.Class = "";
            this.labelX1.Location = new System.Drawing.Point(300, 7);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(31, 18);
            this.labelX1.TabIndex = 2;
            this.labelX1.Text = "组别";
            // 
            // btnMoveOut
            // 
            this.btnMoveOut.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnMoveOut.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnMoveOut.Location = new System.Drawing.Point(671, 300);
            this.btnMoveOut.Name = "btnMoveOut";
            this.btnMoveOut.Size = new System.Drawing.Size(85, 25);
            this.btnMoveOut.TabIndex = 1;
            this.btnMoveOut.Text = "移出<<";
            this.btnMoveOut.Click += new System.EventHandler(this.btnMoveOut_Click);
            // 
            // btnAddIn
            // 
            this.btnAddIn.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnAddIn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAddIn.Location = new System.Drawing.Point(671, 66);
            this.btnAddIn.Name = "btnAddIn";
            this.btnAddIn.Size = new System.Drawing.Size(58, 43);
            this.btnAddIn.TabIndex = 1;
            this.btnAddIn.Text = "移入\r\n>>";
            this.btnAddIn.Click += new System.EventHandler(this.btnAddIn_Click);
            // 
            // FrmAccGroupSetSeldarel
            // 
            this.ClientSize = new System.Drawing.Size(820, 534);
            this.Name = "FrmAccGroupSet";
            this.TabText = "设置账户组";
            this.Text = "设置账户组";
            this.Load += new System.EventHandler(this.FrmAccGroupSet_Load);
            this.ribbonClient.ResumeLayout(false);
            this.groupPanel1.ResumeLayout(false);
            this.groupPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl1)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabControlPanel1.ResumeLayout(false);
            this.tabControlPanel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
