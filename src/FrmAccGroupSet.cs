/*
 * Edits which groups each authorized account belongs to and uploads the result. Init takes two
 * shared csAccountQuery tables from the data pool: AcctAuthObj lists the accounts, and AccGrp
 * holds one row per account-and-group pairing, with group 1000 (未分组账户) holding accounts that are
 * in no other group. CompareAcct gives every account without a row a group-1000 row and fills
 * cmbGroup with "No-Name" entries. Selecting an entry shows its members in lvGroup and, through
 * FillUnGroup, the candidate accounts in lvUnGroup and treeView1. The move, delete and rename
 * handlers change AccGrp rows in memory and set isModify; saving sends them and then writes AccGrp
 * back to the data pool and to its local file.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using MenuClass;
using ICCPubForm;
using CLNewStrQuery;
using pubField;
using CLPubFunction;
using OperClass;
using DevComponents.DotNetBar;


namespace SysSetting
{
    /// <summary>
    /// Inherits from FrmBaseInherit and overrides its Init, MakePackage and btnSubmit_Click.
    /// </summary>
    public class FrmAccGroupSet : FrmBaseInherit 
    {
        /// <summary>
        /// Group-membership table: one row per pairing of account and group, so an account in two
        /// groups has two rows. GroupNo 1000 named 未分组账户 marks an account that is in no other
        /// group.
        /// </summary>
        private csAccountQuery AccGrp = null;               //账户组
        /// <summary>
        /// Accounts the form works with; every account shown comes from here, and so do the fields
        /// copied into new AccGrp rows.
        /// </summary>
        private csAccountQuery AcctAuthObj = null;              //账户
        /// <summary>
        /// Receives the Prov column of AccGrp, sorted ascending, in CompareAcct.
        /// </summary>
        private csDataImport cdProv = new csDataImport();             //账户省份
        /// <summary>
        /// Province names translated through DictObj, one per cdProv record; FillUnGroup makes one
        /// tree root per entry and matches accounts to them by exact string.
        /// </summary>
        private string[] saProv = null;
     
        /// <summary>
        /// Set by the edit handlers and cleared only after a successful save; while it is false,
        /// saving only reports that nothing changed.
        /// </summary>
        private bool isModify = false;
        /// <summary>
        /// The add and rename handlers read this after the FrmAddGroup dialog, which is given this
        /// form, closes; they act only when it is non-empty and then reset it to empty.
        /// </summary>
        public string AcctGroupName = "";                   //新建的组名

        /// <summary>
        /// Highest numeric GroupNo found by CompareAcct; btnAddGroup_Click increments it to number
        /// a new group, so 1003 gives 1004.
        /// </summary>
        private int CurrentMaxNo = 0;             //记录最大组号

        public FrmAccGroupSet()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Defers all data loading to Init when the form's Load event fires.
        /// </summary>
        private void FrmAccGroupSet_Load(object sender, EventArgs e)
        {
            Init();  
        }

        /// <summary>
        /// 初始化
        /// </summary>
        public override void Init ()
        {
	        // If either shared table is missing from the data pool, Init shows a message and stops
	        // with AccGrp still null and both lists empty; any exception becomes a dialog instead
	        // of propagating.
	        try 
            {
                base.Init(); 
                //获得账户
		        object oAccGrp = DataPoolObj.GetDatabyKey("AcctGroupObj");
		        object oAcctAuthObj = DataPoolObj.GetDatabyKey("AcctAuthObj");

		        if (oAccGrp == null || oAcctAuthObj == null)
		        {
			        PubDialog.ShowDlgForm(LocaleFramework.GetString("@FailedToInitAccounts"), pubDlgInfo.mt_Information, pubDlgButton.mb_OK);
			        return;
		        }
                // A wrong object type in the pool makes these casts throw, and the catch below
                // reports it.
                AccGrp = (csAccountQuery)oAccGrp;
                AcctAuthObj = (csAccountQuery)oAcctAuthObj;              	
                // CompareAcct must run before the combo index is set, because setting comboBoxEx1
                // triggers FillUnGroup, which needs AccGrp, AcctAuthObj and saProv.
                CompareAcct();

                // Index 0 is the 未分组账户 filter, so the candidate views start with accounts that
                // belong to no named group.
                comboBoxEx1.SelectedIndex = 0;                
	        }
	        catch (System.Exception ex)
	        {
		        PubDialog.ShowDlgForm(LocaleFramework.GetFormattedString("@ExceptionOccurInInitAccounts", ex.Message), pubDlgInfo.mt_Information, pubDlgButton.mb_OK);
	        }
        }

        /// <summary>
        /// 加载账户组数据
        /// </summary>
        private void CompareAcct()
        {
	        // Works in three passes: give every authorized account missing from AccGrp a
	        // group-1000 row, collect combo entries while tracking CurrentMaxNo, then build
	        // saProv, ending with loadList to show the first group. An exception, such as a
	        // GroupNo that Convert.ToInt32 cannot parse, skips the remaining passes and shows a
	        // message.
	        try
	        {
		        string s = "";
		        AcctAuthObj.MoveFirst();
		        string sAcctNo = "";

		        while (!AcctAuthObj.IsEof())
		        {
			        sAcctNo = AcctAuthObj.GetFieldByName("AccNo");
			           
			        // A negative index means no AccGrp row has this AccNo; the copied row gives
			        // Updata's later lookup by AccNo a row for every account listed here.
			        if (AccGrp.getIndexByFilterStr("AccNo='" + sAcctNo + "'") < 0)
			        {
				        AccGrp.Insert();
				        AccGrp.SetFieldByName("CorpNo", ClientInfo.GetFieldByName("CorpNo"));
				        AccGrp.SetFieldByName("GroupNo", "1000");
				        AccGrp.SetFieldByName("GroupName", "未分组账户");
				        AccGrp.SetFieldByName("OptLevel",AcctAuthObj.GetFieldByName("OptLevel"));
				        AccGrp.SetFieldByName("Prov", AcctAuthObj.GetFieldByName("Prov"));
				        AccGrp.SetFieldByName("AccNo", AcctAuthObj.GetFieldByName("AccNo"));
				        AccGrp.SetFieldByName("Cur", AcctAuthObj.GetFieldByName("Cur"));
				        AccGrp.SetFieldByName("AccName", AcctAuthObj.GetFieldByName("AccName"));
				        AccGrp.SetFieldByName("AccType", AcctAuthObj.GetFieldByName("AccType"));
			        }

			        AcctAuthObj.MoveNext();
		        }

		        AccGrp.MoveFirst();
		        int iGpNo = 0;
		        while (!AccGrp.IsEof())
		        {
			        iGpNo = Convert.ToInt32(AccGrp.GetFieldByName("GroupNo"));
			        if (iGpNo > CurrentMaxNo) CurrentMaxNo = iGpNo;
			        // Combo entries use the form "GroupNo-GroupName", for example "1001-Payroll".
			        // Other handlers split at the first '-' to get the number and the name back.
			        s = iGpNo.ToString() + "-" + AccGrp.GetFieldByName("GroupName");
			        
			        // Contains keeps one combo entry per number-and-name pair, even though a group
			        // has one row per member account.
			        if (!cmbGroup.Items.Contains(s))
			        {
				        cmbGroup.Items.Add(s);
			        }

			        AccGrp.MoveNext();
		        }

		        // CompareAcct offers group 1000 even when every account belongs to a named group.
		        if(!cmbGroup.Items.Contains("1000-未分组账户"))
		        {
			        cmbGroup.Items.Add("1000-未分组账户");
		        }

		        // saProv is built only if the select succeeds; otherwise it stays null.
		        if (AccGrp.select(ref cdProv, true, "", "Prov ASC", "Prov"))
		        {
			        saProv = new string[cdProv.iRecordCounts];
			        for (int i = 0; i < cdProv.iRecordCounts; i++)
			        {
				        // DictObj turns each stored Prov value into the label used for the tree
				        // roots.
				        saProv[i] = DictObj.GetValue(40, cdProv.GetFieldByNames("Prov",i));
			        }
		        }
  
		        // loadList selects the first entry, and the change event from that selection
		        // refreshes both lists.
		        loadList();
	        }
	        catch (System.Exception ex)
	        {
		        PubDialog.ShowDlgForm("生成账户组初始化树异常！" + ex.Message, pubDlgInfo.mt_Information, pubDlgButton.mb_OK);
	        }
        }

        /// <summary>
        /// Refresh path used by the cmbGroup change handler: it clears both lists, rebuilds them
        /// for the selected group and unticks both select-all boxes. Unlike loadList, it carries on
        /// after setting SelectedIndex to 0, so that assignment re-enters this method through the
        /// change handler before this call continues.
        /// </summary>
        private void loadListExt()
        {
            //刷新
	        if (cmbGroup.SelectedIndex < 0 && cmbGroup.Items.Count > 0)
	        {
		        cmbGroup.SelectedIndex = 0;
	        }
            

            // The text is read after the selection is forced, so it holds a "No-Name" entry
            // whenever the combo has items; empty text makes GetSelectGroup do nothing.
            string sText = cmbGroup.Text.Trim();	
	        lvGroup.Items.Clear();
	        lvUnGroup.Items.Clear();	
	        // Adding the 1000 entry here does not select it, so sText is still empty on this pass.
	        if (cmbGroup.Items.Count == 0)
	        {
		        cmbGroup.Items.Add("1000-未分组账户");
	        }
	        GetSelectGroup(sText);
	        // If a select-all box was ticked, clearing it fires its handler, which unticks every
	        // newly listed item.
	        chkSelectAllGroup.Checked = false;
	        chkSelectAllUnGroup.Checked = false;
	        lvGroup.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
	        lvUnGroup.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
        }


        /// <summary>
        /// Refresh used after edits. When nothing is selected but entries exist, it only selects
        /// index 0 and returns, because that change fires cmbGroup_SelectedIndexChanged, which
        /// refreshes through loadListExt.
        /// </summary>
        private void loadList()
        {
	        //刷新
	        if (cmbGroup.SelectedIndex < 0 && cmbGroup.Items.Count > 0)
	        {
		        cmbGroup.SelectedIndex = 0;
                return;
	        }
            

            string sText = cmbGroup.Text.Trim();	
	        lvGroup.Items.Clear();
	        lvUnGroup.Items.Clear();	
	        if (cmbGroup.Items.Count == 0)
	        {
		        cmbGroup.Items.Add("1000-未分组账户");
	        }
	        // GetSelectGroup re-reads membership from AccGrp, so edits made just before show at
	        // once.
	        GetSelectGroup(sText);
	        chkSelectAllGroup.Checked = false;
	        chkSelectAllUnGroup.Checked = false;
	        lvGroup.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
	        lvUnGroup.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
        }

        /// <summary>
        /// Fills the request XML for the group upload: header fields from ClientInfo, a count of
        /// AccGrp rows, and the name of a batch file that holds the rows.
        /// </summary>
        protected override bool  MakePackage()
        {
	        base.MakePackage();

	        OperXmlObj.updateXmlNode("/ap/FileFlag","1");
	        OperXmlObj.updateXmlNode("/ap/CCTransCode", "CMLA00");
	        OperXmlObj.updateXmlNode("/ap/CorpNo", ClientInfo.GetFieldByName("CorpNo"));
	        OperXmlObj.updateXmlNode("/ap/OpNo", ClientInfo.GetFieldByName("OpNo"));
	        OperXmlObj.updateXmlNode("/ap/AuthNo", ClientInfo.GetFieldByName("AuthNO"));

	        OperXmlObj.insertXmlNode("/ap/Cmp/ManagerFlag","A",InsertModeType.imt_All);
	        // TotalCount is the number of AccGrp rows, one per account-and-group pair, not the
	        // number of groups.
	        OperXmlObj.insertXmlNode("/ap/Cmp/TotalCount",AccGrp.iRecordCounts.ToString(),InsertModeType.imt_All);

	        // For example, CorpNo C01 and OpNo 7 give UpAccGroup.C01_7, which is written under
	        // pubDataPath.DetailPath.
	        string sBatchFile = "UpAccGroup." + ClientInfo.GetFieldByName("CorpNo") + "_" + ClientInfo.GetFieldByName("OpNo") ;
	        string sLocDir = pubDataPath.DetailPath;
	        // Copies the listed columns of every row, ordered by GroupNo, into CsDataImportObj,
	        // which is then saved to the batch file; OptLevel is not among the columns.
	        AccGrp.select(ref CsDataImportObj,true,"","GroupNo ASC","CorpNo","GroupNo","GroupName","Prov","AccNo","Cur","AccType","AccName","SubTypeNo");
	        CsDataImportObj.SaveToFileExt(sLocDir + sBatchFile,false);
	        OperXmlObj.insertXmlNode("/ap/Cmp/BatchFileName",sBatchFile,InsertModeType.imt_All);
	        return true;
        }
        //将节点栏转换成字符串
        private StringCollection makeNodeList(string GroupNoStr)
        {
	        // Collects the AccNo of each AccGrp row with the given GroupNo, in row order; a failed
	        // select returns an empty collection.
	        StringCollection NodeList = new StringCollection();
	        csDataImport cd = new csDataImport();
            if (AccGrp.select(ref cd, "GroupNo='" + GroupNoStr + "'"))
            {
                cd.MoveFirst();
                while (!cd.IsEof())
                {
                    NodeList.Add(cd.GetFieldByName("AccNo"));
                    cd.MoveNext();
                }
            }
	        return NodeList;
        }
        #region 事件
        /// <summary>
        /// Saves only when isModify is set and the user confirms. After a successful SubmitTrans it
        /// puts AccGrp back in the data pool, writes it to its local file, calls ImportToXml and
        /// shows the RespInfo text of the reply XML. If SubmitTrans fails, isModify stays true so
        /// the user can save again.
        /// </summary>
        protected override void btnSubmit_Click(object sender, EventArgs e)
        {
	        try
	        {
		        if (isModify == true)
		        {
			        if (PubDialog.ShowDlgForm(LocaleFramework.GetString("@ConfirmSaveAccountGroup"), pubDlgInfo.mt_Confirmation, pubDlgButton.mb_OKAndCancel) == DialogResult.OK)
			        {
				        if (SubmitTrans())
				        {
					        DataPoolObj.SetDatabyKey("AcctGroupObj",AccGrp);
					        AccGrp.SaveToFileExt(AccGrp.LocalFileName,false);
					        ImportToXml();

                            PubDialog.ShowDlgForm(OperXmlObj.getXmlNodeText("/ap/RespInfo"), pubDlgInfo.mt_Information, pubDlgButton.mb_OK);
					        isModify = false;
				        }
			        }
		        }
		        else
		        {
			        PubDialog.ShowDlgForm(LocaleFramework.GetString("@SettingsUnchanged"), pubDlgInfo.mt_Information, pubDlgButton.mb_OK);
		        }
            }
	        catch(System.Exception Exp)
	        {
		        PubDialog.ShowDlgForm(LocaleFramework.GetFormattedString("@ExceptionOccurInSubmitTrans", Exp.Message), pubDlgInfo.mt_Information, pubDlgButton.mb_OK);
	        }
        }

        /// <summary>
        /// Gets a name from the FrmAddGroup dialog, rejects it if, trimmed, it equals the name part
        /// of any entry, and adds "CurrentMaxNo+1-Name" to cmbGroup. No AccGrp row is created, so
        /// the group exists only in the combo until an account is moved in; CompareAcct and
        /// LoadGroup rebuild the list from rows.
        /// </summary>
        private void btnAddGroup_Click(object sender, EventArgs e)
        {

            try
            {
                FormMainInfo frmMainInfo = FormMainInfo.Instance;
                FrmAddGroup frmGroup = new FrmAddGroup(this);
                frmMainInfo.FormShow(frmGroup, "dialog");

                if (AcctGroupName != "")
                {
                    for (int i = 0; i < cmbGroup.Items.Count; i++)
                    {
                        // Split with a limit of 2 keeps any '-' inside the name, so "1002-A-B"
                        // yields the name "A-B".
                        string sName = cmbGroup.Items[i].ToString().Split(new char[] { '-' }, 2)[1];
                        if (sName.Trim() == AcctGroupName.Trim())
                        {
                            PubDialog.ShowDlgForm(LocaleFramework.GetString("@CannotAddWithTheSameGroupName"), pubDlgInfo.mt_Information, pubDlgButton.mb_OK);
                            return;
                        }
                    }
                    CurrentMaxNo++;

                    cmbGroup.Items.Add(CurrentMaxNo.ToString() + "-" + AcctGroupName);
                    cmbGroup.SelectedIndex = cmbGroup.Items.Count - 1;
                }
                AcctGroupName = "";
                isModify = true;
            }
            catch (System.Exception ex)
            {
                PubDialog.ShowDlgForm(LocaleFramework.GetFormattedString("@ExceptionOccurInAddingGroup", ex.Message), pubDlgInfo.mt_Information, pubDlgButton.mb_OK);
            }
            finally
            {
                // The finally block refreshes both counters on every exit, including the early
                // return.
                lxSel.Text = lvGroup.Items.Count.ToString();
                lxUnSel.Text = lvUnGroup.Items.Count.ToString();
            }
        }

        /// <summary>
        /// Deletes the selected group one row at a time. A row whose account has another AccGrp row
        /// is deleted, and an account's last row is moved to group 1000, so no account loses its
        /// only membership. For example, with account A in 1001 and 1002 and B only in 1001,
        /// deleting 1001 removes A's 1001 row and turns B's row into a 1000 row.
        /// </summary>
        private void btnDelGroup_Click(object sender, EventArgs e)
        {
            try
            {
                if (cmbGroup.SelectedIndex < 0)
                {
                    balloon("提示", LocaleFramework.GetString("@SelectOneGroupToDelete"), cmbGroup);
                    return;
                }
                string[] strArray = cmbGroup.Items[cmbGroup.SelectedIndex].ToString().Split(new char[] { '-' }, 2);
                string No = strArray[0];
                string name = strArray[1];

                // The ungrouped group is matched by name here, while the add and move handlers
                // match it by the number 1000.
                if (name == "未分组账户")
                {
                    PubDialog.ShowDlgForm(LocaleFramework.GetString("@CannotDeleteUngroupedGroup"), pubDlgInfo.mt_Information, pubDlgButton.mb_OK);
                    return;
                }

                if (PubDialog.ShowDlgForm(LocaleFramework.GetString("@ConfirmToDeleteAccoutGroup"), pubDlgInfo.mt_Confirmation, "", pubDlgButton.mb_OKAndCancel) != DialogResult.OK)
                {
                    return;
                }

                int index;
                // Each pass deletes or relabels one matching row, and the loop ends once dtIccData
                // has no row left with this number and name.
                do
                {
                    // Single quotes in the name are doubled so the filter stays a valid DataTable
                    // expression.
                    index = AccGrp.getIndexByFilterStr("GroupNo = '" + No + "' and GroupName = '" + name.Replace("'", "''") + "'");
                    if (AccGrp.getSpecialAcctList("AccNo='" + AccGrp.GetFieldByNames("AccNo", index) + "'").Count > 1)
                    {
                        AccGrp.Delete(index);
                    }
                    else
                    {
                        AccGrp.SetFieldByNames("GroupNo", "1000", index);
                        AccGrp.SetFieldByNames("GroupName", "未分组账户", index);
                    }
                }
                while (AccGrp.dtIccData.Select("GroupNo = '" + No + "' and GroupName = '" + name.Replace("'", "''") + "'").Length > 0);

                isModify = true;
                // Removing the entry and selecting index 0 triggers the change handler; loadList
                // then refreshes again with the selection in place.
                cmbGroup.Items.Remove(No + "-" + name);
                if (cmbGroup.Items.Count > 0) cmbGroup.SelectedIndex = 0;
                loadList();
            }
            catch (System.Exception ex)
            {
                PubDialog.ShowDlgForm(LocaleFramework.GetFormattedString("@ExceptionOccurInDeleteAccountGroup", ex.Message), pubDlgInfo.mt_Information, pubDlgButton.mb_OK);
            }
            finally
            {
                lxSel.Text = lvGroup.Items.Count.ToString();
                lxUnSel.Text = lvUnGroup.Items.Count.ToString();
            }
        }

        /// <summary>
        /// Adds the ticked candidates to the selected group. On the list tab it reads ticks from
        /// lvUnGroup; on the tree tab it reads the account nodes under each province root. Each
        /// account goes through Updata, and group 1000 is refused as a target.
        /// </summary>
        private void btnAddIn_Click(object sender, EventArgs e)
        {
            try
            {
                // These locals hide the public AcctGroupName field, which this handler leaves
                // untouched.
                string AcctGroupNo, AcctGroupName, AcctNo;
                // A SelectedIndex of -1 makes the indexer throw, and the catch reports it as a
                // move error.
                string[] strArray = cmbGroup.Items[cmbGroup.SelectedIndex].ToString().Split(new char[] { '-' }, 2);
                AcctGroupNo = strArray[0];
                AcctGroupName = strArray[1];
                if (AcctGroupNo == "1000")
                {
                    PubDialog.ShowDlgForm(LocaleFramework.GetString("@CannotMoveAccountFromUnGroupedToUngrouped"), pubDlgInfo.mt_Information, pubDlgButton.mb_OK);
                    return;
                }

                if (tabItem1.IsSelected)
                {
                    if (lvUnGroup.CheckedIndices.Count > 0)
                    {
                        foreach (ListViewItem chedLvItem in lvUnGroup.CheckedItems)
                        {
                            if (lvGroup.Items.ContainsKey(chedLvItem.SubItems[0].Text))
                                continue;
                            AcctNo = chedLvItem.SubItems[0].Text;
                            Updata(AcctGroupNo, AcctGroupName, AcctNo);
                        }
                        isModify = true;
                        loadList();
                    }
                    else
                    {
                        PubDialog.ShowDlgForm(LocaleFramework.GetString("@SelectAccountsToBeGrouped"), pubDlgInfo.mt_Information, pubDlgButton.mb_OK);
                        return;
                    }
                }
                else
                {
                    // Only the second level is scanned, because FillUnGroup builds province roots
                    // with account strings as their children.
                    for (int i = 0; i < treeView1.Nodes.Count; i++)
                    {
                        for (int j = 0; j < treeView1.Nodes[i].Nodes.Count; j++)
                        {
                            if (treeView1.Nodes[i].Nodes[j].Checked)
                            {
                                if (lvGroup.Items.ContainsKey(treeView1.Nodes[i].Nodes[j].Text))
                                    continue;
                                AcctNo = treeView1.Nodes[i].Nodes[j].Text;
                                Updata(AcctGroupNo, AcctGroupName, AcctNo);
                            }
                        }

                    }
                    isModify = true;
                    loadList();
                }
            }
            catch (System.Exception ex)
            {
                PubDialog.ShowDlgForm(LocaleFramework.GetFormattedString("@ExceptionOccurInMoveAccountsToGroup", ex.Message), pubDlgInfo.mt_Information, pubDlgButton.mb_OK);
            }
            finally
            {
                lxSel.Text = lvGroup.Items.Count.ToString();
                lxUnSel.Text = lvUnGroup.Items.Count.ToString();
            }
        }

        /// <summary>
        /// Puts one account into a group. AcctStr is a display string from the candidate views, and
        /// GetSubItem extracts the AccNo from it. If the first AccGrp row for that AccNo is in
        /// group 1000, that row is relabelled, so the account leaves the ungrouped set. Otherwise a
        /// new row is added with OptLevel from the found row and the other fields parsed from
        /// AcctStr.
        /// </summary>
        private void Updata(string AcctGroupNo, string GroupName, string AcctStr)
        {
            string AcctNo = AccGrp.GetSubItem(AcctStr, csAccountQuery.dataID.AcctNo);

            int index = AccGrp.getIndexByFilterStr(" AccNo='" + AcctNo + "'");
            if (AccGrp.GetFieldByNames("GroupNo", index).Trim() == "1000")
            {
                AccGrp.SetFieldByNames("GroupNo", AcctGroupNo, index);
                AccGrp.SetFieldByNames("GroupName", GroupName, index);
            }
            else
            {
                // Joining another group never removes an existing membership; it adds a second
                // row.
                AccGrp.Insert();
                AccGrp.SetFieldByName("CorpNo", ClientInfo.GetFieldByName("CorpNo"));
                AccGrp.SetFieldByName("GroupNo", AcctGroupNo);
                AccGrp.SetFieldByName("GroupName", GroupName);
                AccGrp.SetFieldByName("OptLevel", AccGrp.GetFieldByNames("OptLevel", index));
                AccGrp.SetFieldByName("Prov", AcctAuthObj.GetSubItem(AcctStr, csAccountQuery.dataID.Prov));
                AccGrp.SetFieldByName("AccNo", AcctAuthObj.GetSubItem(AcctStr, csAccountQuery.dataID.AcctNo));
                AccGrp.SetFieldByName("Cur", AcctAuthObj.GetSubItem(AcctStr, csAccountQuery.dataID.Cur));
                AccGrp.SetFieldByName("AccName", AcctAuthObj.GetSubItem(AcctStr, csAccountQuery.dataID.AcctName));
                AccGrp.SetFieldByName("AccType", AcctAuthObj.GetSubItem(AcctStr, csAccountQuery.dataID.AcctType));
            }
        }

        /// <summary>
        /// Takes the ticked accounts out of the selected group by the same rule as group deletion:
        /// delete the row if the account has other rows, otherwise turn it into a group-1000 row.
        /// Ticking every member empties the group, so after confirmation its combo entry is removed
        /// first.
        /// </summary>
        private void btnMoveOut_Click(object sender, EventArgs e)
        {
            try
            {
                string AcctGroupNo, AcctGroupName, AcctNo;
                string[] strArray = cmbGroup.Items[cmbGroup.SelectedIndex].ToString().Split(new char[] { '-' }, 2);
                AcctGroupNo = strArray[0];
                AcctGroupName = strArray[1];
                if (AcctGroupNo == "1000")
                {
                    PubDialog.ShowDlgForm(LocaleFramework.GetString("@CannotMoveAccountFromUnGroupedToUngrouped"), pubDlgInfo.mt_Information, pubDlgButton.mb_OK);
                    return;
                }
                if (lvGroup.CheckedIndices.Count > 0)
                {
                    if (lvGroup.CheckedIndices.Count == lvGroup.Items.Count)
                    {
                        if (PubDialog.ShowDlgForm(LocaleFramework.GetString("@ConfirmDeleteAllAccountsFromTheGroup"), pubDlgInfo.mt_Confirmation, "", pubDlgButton.mb_OKAndCancel) == DialogResult.OK)
                        {
                            cmbGroup.Items.RemoveAt(cmbGroup.SelectedIndex);
                        }
                        else
                        {
                            return;
                        }
                    }
                    foreach (ListViewItem checkedLVItem in lvGroup.CheckedItems)
                    {


                        AcctNo = checkedLVItem.SubItems[0].Text;
                        string sAcctNo = AcctAuthObj.GetSubItem(AcctNo, csAccountQuery.dataID.AcctNo);

                        // The filter needs the number, the name and the account together, because
                        // the same account can have rows in several groups.
                        int index = AccGrp.getIndexByFilterStr("GroupNo = '" + AcctGroupNo + "' AND GroupName = '" + AcctGroupName.Replace("'", "''") + "' AND AccNo='" + sAcctNo + "'");
                        if (AccGrp.getSpecialAcctList("AccNo='" + sAcctNo + "'").Count > 1)
                        {
                            AccGrp.Delete(index);
                        }
                        else
                        {
                            AccGrp.SetFieldByNames("GroupNo", "1000", index);
                            AccGrp.SetFieldByNames("GroupName", "未分组账户", index);
                        }


                    }
                    isModify = true;
                    loadList();
                }
                else
                {
                    PubDialog.ShowDlgForm(LocaleFramework.GetString("@SelectAccountToDelete"), pubDlgInfo.mt_Information, pubDlgButton.mb_OK);
                    return;
                }
            }
            catch (System.Exception ex)
            {
                PubDialog.ShowDlgForm(LocaleFramework.GetFormattedString("@ExceptionOccursInDeleteAccountFromGroup", ex.Message), pubDlgInfo.mt_Information, pubDlgButton.mb_OK);
            }
            finally
            {
                lxSel.Text = lvGroup.Items.Count.ToString();
                lxUnSel.Text = lvUnGroup.Items.Count.ToString();
            }
        }

        /// <summary>
        /// Group 1000 can be neither a move target nor a move source, so both move buttons are
        /// disabled while the exact entry "1000-未分组账户" is selected.
        /// </summary>
        private void cmbGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbGroup.Text.Trim() == "1000-未分组账户")
            {
                btnAddIn.Enabled = false;
                btnMoveOut.Enabled = false;
            }
            else
            {
                btnAddIn.Enabled = true;
                btnMoveOut.Enabled = true;
            }
            loadListExt();

            lxSel.Text = lvGroup.Items.Count.ToString();
            lxUnSel.Text = lvUnGroup.Items.Count.ToString();
        }

        /// <summary>
        /// Fills lvGroup with the display strings of rows matching the group's number and name,
        /// then calls FillUnGroup with the number. A null list shows a message and skips
        /// FillUnGroup, leaving the candidate views unchanged; empty text does nothing.
        /// </summary>
        private void GetSelectGroup(string sText)
        {
            try
            {
                if (sText == "")
                {
                    return;
                }
                // Expects the "No-Name" form; text without '-' makes index 1 throw, and the catch
                // reports it as a load failure.
                string[] GroupStrArray = sText.Split(new char[] { '-' }, 2);
                string GroupNo = GroupStrArray[0];
                string GroupName = GroupStrArray[1];
                lvGroup.Items.Clear();
                StringCollection sAcctList = AccGrp.getSpecialAcctList("GroupNo='" + GroupNo + "' AND GroupName='" + GroupName.Replace("'", "''") + "'");
                if (sAcctList != null)
                {
                    if (sAcctList.Count > 0)
                    {
                        foreach (string sAcct in sAcctList)
                        {
                            ListViewItem item = new ListViewItem(new string[] { sAcct });
                            lvGroup.Items.Add(item);
                        }
                    }
                }
                else
                {
                    PubDialog.ShowDlgForm(LocaleFramework.GetString("@FailedToGetAccountsOfGroup"), pubDlgInfo.mt_Information, pubDlgButton.mb_OK);
                    return;
                }
                FillUnGroup(GroupNo);               
            }
            catch (System.Exception)
            {
                PubDialog.ShowDlgForm(LocaleFramework.GetString("@FailedToGetAccountsOfGroup"), pubDlgInfo.mt_Information, pubDlgButton.mb_OK);
            }
        }

        /// <summary>
        /// Renames the selected group and keeps its number. FrmAddGroup gets the current name
        /// through AccName and a rename title. The new name must differ from every existing name,
        /// and each AccGrp row with the old number and name takes the new name before the combo
        /// entry is replaced.
        /// </summary>
        private void btnModifyGroup_Click(object sender, EventArgs e)
        {
               if (cmbGroup.SelectedIndex < 0)
                {
                    PubDialog.ShowDlgForm(LocaleFramework.GetString("@SelectTheGroupToModify"), pubDlgInfo.mt_Information, pubDlgButton.mb_OK);
                    return;
                }

            try
            {
                string[] strArray = cmbGroup.Items[cmbGroup.SelectedIndex].ToString().Split(new char[] { '-' }, 2);
                string No = strArray[0];
                string name = strArray[1];

                FormMainInfo frmMainInfo = FormMainInfo.Instance;
                FrmAddGroup frmGroup = new FrmAddGroup(this);
                frmGroup.AccName = name;
                frmGroup.Text = "修改组名";
                frmMainInfo.FormShow(frmGroup, "dialog");
                if (AcctGroupName != "")
                {
                    for (int i = 0; i < cmbGroup.Items.Count; i++)
                    {
                        string sName = cmbGroup.Items[i].ToString().Split(new char[] { '-' }, 2)[1];
                        if (sName.Trim() == AcctGroupName.Trim())
                        {
                            PubDialog.ShowDlgForm(LocaleFramework.GetString("@CannotAddWithTheSameGroupName"), pubDlgInfo.mt_Information, pubDlgButton.mb_OK);
                            return;
                        }
                    }
                    // This check runs after the dialog, so a rename of the ungrouped group is
                    // refused only once a new name has been entered.
                    if (name == "未分组账户")
                    {
                        PubDialog.ShowDlgForm(LocaleFramework.GetString("@CannotModifyUnGroupedGroup"), pubDlgInfo.mt_Information, pubDlgButton.mb_OK);
                        return;
                    }

                    int index;
                    // Each pass renames one row, which then no longer matches the old name, so the
                    // loop ends once every row is renamed.
                    do
                    {
                        index = AccGrp.getIndexByFilterStr("GroupNo = '" + No + "' and GroupName = '" + name.Replace("'", "''") + "'");
                        AccGrp.SetFieldByNames("GroupName", AcctGroupName, index);
                    }
                    while (AccGrp.dtIccData.Select("GroupNo = '" + No + "' and GroupName = '" + name.Replace("'", "''") + "'").Length > 0);
                    cmbGroup.Items[cmbGroup.SelectedIndex] = No + "-" + AcctGroupName;
                }
                AcctGroupName = "";
                isModify = true;
                loadList();
            }
            catch (System.Exception ex)
            {
                PubDialog.ShowDlgForm(LocaleFramework.GetFormattedString("@ExceptionOccurInModifyGroup", ex.Message), pubDlgInfo.mt_Information, pubDlgButton.mb_OK);
            }
        }

        /// <summary>
        /// Builds the candidate accounts for lvUnGroup and, by province, for treeView1. With
        /// comboBoxEx1 at index 0, every account with a row outside group 1000 is excluded; any
        /// other index excludes only members of GroupNo. For example, with A only in 1000 and B in
        /// 1001, index 0 shows only A, while index 1 with group 1002 selected shows both.
        /// </summary>
        private void FillUnGroup(string GroupNo)
        {
            StringCollection SelectAcct = new StringCollection();
            // The filter 1 = 1 matches every row, so AllAcct lists all authorized accounts.
            StringCollection AllAcct = AcctAuthObj.getSpecialAcctList("1 = 1");
            StringCollection StrCol;
            if (comboBoxEx1.SelectedIndex == 0)
                StrCol = AccGrp.getSpecialAcctList("GroupNo <>'1000'");
            else
                StrCol = AccGrp.getSpecialAcctList("GroupNo='" + GroupNo + "'");

            // A null exclusion list leaves both views as they were.
            if (StrCol == null) return;
            lvUnGroup.Items.Clear();
            treeView1.Nodes.Clear();
            // An account whose province equals no saProv entry appears in neither view; list items
            // are added under the same test as tree nodes, so both tabs show the same set.
            for (int i = 0; i < saProv.Length; i++)
            {
                TreeNode ProRoot = new TreeNode(saProv[i]);
                treeView1.Nodes.Add(ProRoot);
                foreach (string Acct in AllAcct)
                {
                    if (AccGrp.GetAccSubItem(Acct, csAccountQuery.dataID.Prov) == saProv[i])
                    {
                        // Contains compares whole display strings, so an account is excluded only
                        // when both tables format it identically.
                        if (StrCol.Contains(Acct)) continue;
                        TreeNode AcctNode = new TreeNode(Acct);
                        ProRoot.Nodes.Add(AcctNode);
                        ListViewItem item = new ListViewItem(new string[] { Acct });
                        lvUnGroup.Items.Add(item);
                    }
                }
            }
        }

        /// <summary>
        /// Ticks or unticks every list item and every province root; each root's AfterCheck handler
        /// then passes the state down to its accounts.
        /// </summary>
        private void chkSelectAllUnGroup_CheckedChanged(object sender, EventArgs e)
        {
            foreach (ListViewItem item in lvUnGroup.Items)
            {
                item.Checked = chkSelectAllUnGroup.Checked;
            }

            for (int i = 0; i < treeView1.Nodes.Count; i++)
            {
                treeView1.Nodes[i].Checked = chkSelectAllUnGroup.Checked;
            }
        }

        /// <summary>
        /// Copies the select-all state onto every item in lvGroup.
        /// </summary>
        private void chkSelectAllGroup_CheckedChanged(object sender, EventArgs e)
        {
            if (chkSelectAllGroup.Checked)
            {
                foreach (ListViewItem item in lvGroup.Items)
                {
                    item.Checked = true;
                }
            }
            else
            {
                foreach (ListViewItem item in lvGroup.Items)
                {
                    item.Checked = false;
                }
            }
        }

        /// <summary>
        /// Copies a node's checked state to its direct children; setting a child raises AfterCheck
        /// for that child, so the state reaches every level below.
        /// </summary>
        private void treeView1_AfterCheck(object sender, TreeViewEventArgs e)
        {
            TreeNode node = e.Node;
            int intCount = node.GetNodeCount(false);
            for (int j = 0; j < intCount; j++)
            {
                node.Nodes[j].Checked = node.Checked;
            }
        }

        /// <summary>
        /// Refreshes only the candidate views for the new filter mode and leaves lvGroup as it is.
        /// Split without a limit is enough here because only the number before the first '-' is
        /// used.
        /// </summary>
        private void comboBoxEx1_SelectedIndexChanged(object sender, EventArgs e)
        {
            string sText = cmbGroup.Text.Trim();
            if (sText == "")
            {
                return;
            }
            string[] GroupStrArray = sText.Split('-');
            string GroupNo = GroupStrArray[0];
            lvUnGroup.Items.Clear();
            FillUnGroup(GroupNo);

            lxSel.Text = lvGroup.Items.Count.ToString();
            lxUnSel.Text = lvUnGroup.Items.Count.ToString();
        }

        /// <summary>
        /// Shows the help text for the candidate filter as a balloon beside the link.
        /// </summary>
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            balloon("提示", LocaleFramework.GetString("@HelpUnGroupedGroupContent"), linkLabel1);
        }

        /// <summary>
        /// Rebuilds cmbGroup from the distinct number-and-name pairs in AccGrp plus the 1000 entry,
        /// then selects index 0, which triggers a refresh. Unlike CompareAcct, it adds no rows and
        /// leaves CurrentMaxNo unchanged.
        /// </summary>
        private void LoadGroup()
        {
            cmbGroup.Items.Clear();
            AccGrp.MoveFirst();
            while (!AccGrp.IsEof())
            {
                int iGpNo = Convert.ToInt32(AccGrp.GetFieldByName("GroupNo"));
                string s = iGpNo.ToString() + "-" + AccGrp.GetFieldByName("GroupName");
                if(!cmbGroup.Items.Contains(s))
                {
                    cmbGroup.Items.Add(s);
                }
                AccGrp.MoveNext();
            }
            if(!cmbGroup.Items.Contains("1000-未分组账户"))
            {
                cmbGroup.Items.Add("1000-未分组账户");
            }
            cmbGroup.SelectedIndex = 0;
         }

        #endregion

        #region 窗体设计器生成的代码

        private System.ComponentModel.IContainer components = null;

        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private DevComponents.DotNetBar.Controls.ListViewEx lvUnGroup;
        private DevComponents.DotNetBar.Controls.ListViewEx lvGroup;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.ButtonX btnMoveOut;
        private DevComponents.DotNetBar.ButtonX btnAddIn;
        private DevComponents.DotNetBar.ButtonX btnDelGroup;
        private DevComponents.DotNetBar.ButtonX btnAddGroup;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbGroup;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private DevComponents.DotNetBar.ButtonX btnModifyGroup;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkSelectAllUnGroup;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkSelectAllGroup;
        private System.Windows.Forms.TreeView treeView1;
        private DevComponents.DotNetBar.TabControl tabControl1;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel1;
        private DevComponents.DotNetBar.TabItem tabItem1;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel2;
        private DevComponents.DotNetBar.TabItem tabItem2;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx1;
        private DevComponents.Editors.ComboItem comboItem1;
        private DevComponents.Editors.ComboItem comboItem2;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private DevComponents.DotNetBar.LabelX lxSel;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.LabelX lxUnSel;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.PanelEx panelEx2;
        private DevComponents.DotNetBar.ButtonX buttonX1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: candidate tabs at the top, group members below them, move buttons and
        /// counters on the right, and group controls along the top. The visible save button
        /// buttonX1 is wired to btnSubmit_Click while the inherited btnSubmit is hidden. cmbGroup
        /// has Sorted set, so its entries are ordered as strings rather than by number.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.tabControl1 = new DevComponents.DotNetBar.TabControl();
            this.tabControlPanel1 = new DevComponents.DotNetBar.TabControlPanel();
            this.lvUnGroup = new DevComponents.DotNetBar.Controls.ListViewEx();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.tabItem1 = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel2 = new DevComponents.DotNetBar.TabControlPanel();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.tabItem2 = new DevComponents.DotNetBar.TabItem(this.components);
            this.lvGroup = new DevComponents.DotNetBar.Controls.ListViewEx();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.panelEx2 = new DevComponents.DotNetBar.PanelEx();
            this.btnAddIn = new DevComponents.DotNetBar.ButtonX();
            this.chkSelectAllUnGroup = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lxSel = new DevComponents.DotNetBar.LabelX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.lxUnSel = new DevComponents.DotNetBar.LabelX();
            this.chkSelectAllGroup = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.btnMoveOut = new DevComponents.DotNetBar.ButtonX();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.cmbGroup = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboBoxEx1 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboItem1 = new DevComponents.Editors.ComboItem();
            this.comboItem2 = new DevComponents.Editors.ComboItem();
            this.btnAddGroup = new DevComponents.DotNetBar.ButtonX();
            this.btnDelGroup = new DevComponents.DotNetBar.ButtonX();
            this.btnModifyGroup = new DevComponents.DotNetBar.ButtonX();
            this.buttonX1 = new DevComponents.DotNetBar.ButtonX();
            this.ribbonClient.SuspendLayout();
            this.groupPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl1)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabControlPanel1.SuspendLayout();
            this.tabControlPanel2.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.panelEx1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSubmit
            // 
            this.btnSubmit.Location = new System.Drawing.Point(699, 481);
            this.btnSubmit.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnSubmit.Size = new System.Drawing.Size(91, 25);
            this.btnSubmit.Text = "保存分组设置";
            this.btnSubmit.Visible = false;
            // 
            // ribbonClient
            // 
            this.ribbonClient.Controls.Add(this.groupPanel1);
            this.ribbonClient.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ribbonClient.Size = new System.Drawing.Size(820, 543);
            this.ribbonClient.Style.Class = "RibbonClientPanel";
            this.ribbonClient.StyleMouseDown.Class = "";
            this.ribbonClient.StyleMouseOver.Class = "";
            this.ribbonClient.Controls.SetChildIndex(this.groupPanel1, 0);
            this.ribbonClient.Controls.SetChildIndex(this.btnSubmit, 0);
            // 
            // groupPanel1
            // 
            this.groupPanel1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.groupPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupPanel1.BackColor = System.Drawing.Color.Transparent;
            this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.tabControl1);
            this.groupPanel1.Controls.Add(this.lvGroup);
            this.groupPanel1.Controls.Add(this.panelEx2);
            this.groupPanel1.Controls.Add(this.panelEx1);
            this.groupPanel1.IsShadowEnabled = true;
            this.groupPanel1.Location = new System.Drawing.Point(15, 10);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(792, 516);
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
            this.groupPanel1.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel1.StyleMouseDown.Class = "";
            this.groupPanel1.StyleMouseOver.Class = "";
            this.groupPanel1.TabIndex = 2;
            this.groupPanel1.Text = "账户组设置";
            // 
            // tabControl1
            // 
            this.tabControl1.BackColor = System.Drawing.Color.Transparent;
            this.tabControl1.CanReorderTabs = true;
            this.tabControl1.Controls.Add(this.tabControlPanel1);
            this.tabControl1.Controls.Add(this.tabControlPanel2);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 34);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedTabFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.tabControl1.SelectedTabIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(671, 227);
            this.tabControl1.TabIndex = 10;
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
            this.tabControlPanel1.Size = new System.Drawing.Size(671, 199);
            this.tabControlPanel1.Style.BackColor1.Color = System.Drawing.Color.FromArgb(142, 179, 231);
            this.tabControlPanel1.Style.BackColor2.Color = System.Drawing.Color.FromArgb(223, 237, 254);
            this.tabControlPanel1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel1.Style.BorderColor.Color = System.Drawing.Color.FromArgb(59, 97, 156);
            this.tabControlPanel1.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Bottom;
            this.tabControlPanel1.Style.GradientAngle = 90;
            this.tabControlPanel1.TabIndex = 1;
            this.tabControlPanel1.TabItem = this.tabItem1;
            // 
            // lvUnGroup
            // 
            this.lvUnGroup.Border.Class = "RibbonGalleryContainer";
            this.lvUnGroup.CheckBoxes = true;
            this.lvUnGroup.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.columnHeader1 });
            this.lvUnGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvUnGroup.FullRowSelect = true;
            this.lvUnGroup.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvUnGroup.Location = new System.Drawing.Point(1, 1);
            this.lvUnGroup.Name = "lvUnGroup";
            this.lvUnGroup.Size = new System.Drawing.Size(669, 197);
            this.lvUnGroup.TabIndex = 0;
            this.lvUnGroup.UseCompatibleStateImageBehavior = false;
            this.lvUnGroup.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "账户";
            this.columnHeader1.Width = 600;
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
            this.tabControlPanel2.Size = new System.Drawing.Size(671, 199);
            this.tabControlPanel2.Style.BackColor1.Color = System.Drawing.Color.FromArgb(142, 179, 231);
            this.tabControlPanel2.Style.BackColor2.Color = System.Drawing.Color.FromArgb(223, 237, 254);
            this.tabControlPanel2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel2.Style.BorderColor.Color = System.Drawing.Color.FromArgb(59, 97, 156);
            this.tabControlPanel2.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Bottom;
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
            this.treeView1.Size = new System.Drawing.Size(669, 197);
            this.treeView1.TabIndex = 8;
            this.treeView1.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterCheck);
            // 
            // tabItem2
            // 
            this.tabItem2.AttachedControl = this.tabControlPanel2;
            this.tabItem2.Name = "tabItem2";
            this.tabItem2.Text = "分类显示";
            // 
            // lvGroup
            // 
            this.lvGroup.BackColor = System.Drawing.SystemColors.Window;
            this.lvGroup.Border.Class = "RibbonGalleryContainer";
            this.lvGroup.CheckBoxes = true;
            this.lvGroup.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.columnHeader2 });
            this.lvGroup.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lvGroup.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvGroup.Location = new System.Drawing.Point(0, 261);
            this.lvGroup.Name = "lvGroup";
            this.lvGroup.Size = new System.Drawing.Size(671, 231);
            this.lvGroup.TabIndex = 0;
            this.lvGroup.UseCompatibleStateImageBehavior = false;
            this.lvGroup.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "账户                                                                                                                                                                                ";
            this.columnHeader2.Width = 600;
            // 
            // panelEx2
            // 
            this.panelEx2.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx2.Controls.Add(this.buttonX1);
            this.panelEx2.Controls.Add(this.btnAddIn);
            this.panelEx2.Controls.Add(this.chkSelectAllUnGroup);
            this.panelEx2.Controls.Add(this.lxSel);
            this.panelEx2.Controls.Add(this.labelX2);
            this.panelEx2.Controls.Add(this.labelX3);
            this.panelEx2.Controls.Add(this.lxUnSel);
            this.panelEx2.Controls.Add(this.chkSelectAllGroup);
            this.panelEx2.Controls.Add(this.btnMoveOut);
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelEx2.Location = new System.Drawing.Point(671, 34);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(115, 458);
            this.panelEx2.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx2.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx2.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx2.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx2.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx2.Style.GradientAngle = 90;
            this.panelEx2.TabIndex = 15;
            // 
            // btnAddIn
            // 
            this.btnAddIn.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnAddIn.Location = new System.Drawing.Point(10, 44);
            this.btnAddIn.Name = "btnAddIn";
            this.btnAddIn.Size = new System.Drawing.Size(74, 43);
            this.btnAddIn.TabIndex = 1;
            this.btnAddIn.Text = "移入\r\n>>";
            this.btnAddIn.Click += new System.EventHandler(this.btnAddIn_Click);
            // 
            // chkSelectAllUnGroup
            // 
            this.chkSelectAllUnGroup.BackgroundStyle.Class = "";
            this.chkSelectAllUnGroup.Location = new System.Drawing.Point(10, 16);
            this.chkSelectAllUnGroup.Name = "chkSelectAllUnGroup";
            this.chkSelectAllUnGroup.Size = new System.Drawing.Size(58, 23);
            this.chkSelectAllUnGroup.TabIndex = 5;
            this.chkSelectAllUnGroup.Text = "全选";
            this.chkSelectAllUnGroup.CheckedChanged += new System.EventHandler(this.chkSelectAllUnGroup_CheckedChanged);
            // 
            // lxSel
            // 
            this.lxSel.BackgroundStyle.Class = "";
            this.lxSel.Location = new System.Drawing.Point(10, 349);
            this.lxSel.Name = "lxSel";
            this.lxSel.Size = new System.Drawing.Size(86, 23);
            this.lxSel.TabIndex = 13;
            // 
            // labelX2
            // 
            this.labelX2.BackgroundStyle.Class = "";
            this.labelX2.Location = new System.Drawing.Point(10, 94);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(86, 23);
            this.labelX2.TabIndex = 13;
            this.labelX2.Text = "待选账户数：";
            // 
            // labelX3
            // 
            this.labelX3.BackgroundStyle.Class = "";
            this.labelX3.Location = new System.Drawing.Point(10, 320);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(86, 23);
            this.labelX3.TabIndex = 13;
            this.labelX3.Text = "已选账户数：";
            // 
            // lxUnSel
            // 
            this.lxUnSel.BackgroundStyle.Class = "";
            this.lxUnSel.Location = new System.Drawing.Point(10, 123);
            this.lxUnSel.Name = "lxUnSel";
            this.lxUnSel.Size = new System.Drawing.Size(86, 23);
            this.lxUnSel.TabIndex = 13;
            // 
            // chkSelectAllGroup
            // 
            this.chkSelectAllGroup.BackgroundStyle.Class = "";
            this.chkSelectAllGroup.Location = new System.Drawing.Point(10, 227);
            this.chkSelectAllGroup.Name = "chkSelectAllGroup";
            this.chkSelectAllGroup.Size = new System.Drawing.Size(58, 23);
            this.chkSelectAllGroup.TabIndex = 5;
            this.chkSelectAllGroup.Text = "全选";
            this.chkSelectAllGroup.CheckedChanged += new System.EventHandler(this.chkSelectAllGroup_CheckedChanged);
            // 
            // btnMoveOut
            // 
            this.btnMoveOut.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnMoveOut.Location = new System.Drawing.Point(10, 265);
            this.btnMoveOut.Name = "btnMoveOut";
            this.btnMoveOut.Size = new System.Drawing.Size(70, 43);
            this.btnMoveOut.TabIndex = 1;
            this.btnMoveOut.Text = "移除\r\n<<";
            this.btnMoveOut.Click += new System.EventHandler(this.btnMoveOut_Click);
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx1.Controls.Add(this.linkLabel1);
            this.panelEx1.Controls.Add(this.labelX1);
            this.panelEx1.Controls.Add(this.cmbGroup);
            this.panelEx1.Controls.Add(this.comboBoxEx1);
            this.panelEx1.Controls.Add(this.btnAddGroup);
            this.panelEx1.Controls.Add(this.btnDelGroup);
            this.panelEx1.Controls.Add(this.btnModifyGroup);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(786, 34);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 14;
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Location = new System.Drawing.Point(15, 13);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(77, 12);
            this.linkLabel1.TabIndex = 12;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "备选账户类型";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // labelX1
            // 
            this.labelX1.AutoSize = true;
            this.labelX1.BackgroundStyle.Class = "";
            this.labelX1.Location = new System.Drawing.Point(283, 9);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(31, 18);
            this.labelX1.TabIndex = 2;
            this.labelX1.Text = "组别";
            // 
            // cmbGroup
            // 
            this.cmbGroup.DisplayMember = "Text";
            this.cmbGroup.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGroup.FormattingEnabled = true;
            this.cmbGroup.Location = new System.Drawing.Point(320, 6);
            this.cmbGroup.Name = "cmbGroup";
            this.cmbGroup.Size = new System.Drawing.Size(152, 22);
            this.cmbGroup.Sorted = true;
            this.cmbGroup.TabIndex = 3;
            this.cmbGroup.SelectedIndexChanged += new System.EventHandler(this.cmbGroup_SelectedIndexChanged);
            // 
            // comboBoxEx1
            // 
            this.comboBoxEx1.DisplayMember = "Text";
            this.comboBoxEx1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxEx1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEx1.FormattingEnabled = true;
            this.comboBoxEx1.Items.AddRange(new object[] { this.comboItem1, this.comboItem2 });
            this.comboBoxEx1.Location = new System.Drawing.Point(98, 6);
            this.comboBoxEx1.Name = "comboBoxEx1";
            this.comboBoxEx1.Size = new System.Drawing.Size(164, 22);
            this.comboBoxEx1.TabIndex = 11;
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
            // btnAddGroup
            // 
            this.btnAddGroup.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnAddGroup.Location = new System.Drawing.Point(506, 6);
            this.btnAddGroup.Name = "btnAddGroup";
            this.btnAddGroup.Size = new System.Drawing.Size(52, 25);
            this.btnAddGroup.TabIndex = 4;
            this.btnAddGroup.Text = "新建组";
            this.btnAddGroup.Click += new System.EventHandler(this.btnAddGroup_Click);
            // 
            // btnDelGroup
            // 
            this.btnDelGroup.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDelGroup.Location = new System.Drawing.Point(564, 6);
            this.btnDelGroup.Name = "btnDelGroup";
            this.btnDelGroup.Size = new System.Drawing.Size(52, 25);
            this.btnDelGroup.TabIndex = 4;
            this.btnDelGroup.Text = "删除组";
            this.btnDelGroup.Click += new System.EventHandler(this.btnDelGroup_Click);
            // 
            // btnModifyGroup
            // 
            this.btnModifyGroup.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnModifyGroup.Location = new System.Drawing.Point(622, 6);
            this.btnModifyGroup.Name = "btnModifyGroup";
            this.btnModifyGroup.Size = new System.Drawing.Size(52, 25);
            this.btnModifyGroup.TabIndex = 4;
            this.btnModifyGroup.Text = "改组名";
            this.btnModifyGroup.Click += new System.EventHandler(this.btnModifyGroup_Click);
            // 
            // buttonX1
            // 
            this.buttonX1.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX1.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.buttonX1.Location = new System.Drawing.Point(10, 378);
            this.buttonX1.Name = "buttonX1";
            this.buttonX1.Size = new System.Drawing.Size(91, 23);
            this.buttonX1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonX1.TabIndex = 14;
            this.buttonX1.Text = "保存分组设置";
            this.buttonX1.Click += new System.EventHandler(this.btnSubmit_Click);
            // 
            // FrmAccGroupSet
            // 
            this.ClientSize = new System.Drawing.Size(820, 543);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "FrmAccGroupSet";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TabText = "账户组设置";
            this.Text = "账户组设置";
            this.Load += new System.EventHandler(this.FrmAccGroupSet_Load);
            this.ribbonClient.ResumeLayout(false);
            this.groupPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabControl1)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabControlPanel1.ResumeLayout(false);
            this.tabControlPanel2.ResumeLayout(false);
            this.panelEx2.ResumeLayout(false);
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

    }
}
