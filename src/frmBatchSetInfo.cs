/*
 * Edits the batch import settings for one transaction code and load flag. Init takes the saved
 * settings table from the data pool. The query button finds the matching record, fills the row,
 * format and separator boxes, and splits its Parameter string into the field mapping table MFS,
 * which then fills the list view. Clicking a list row copies its cells into the edit boxes, and
 * the arrow button writes the edited ERP index and length back into that row. On submit,
 * MakePackage turns the boxes and list rows into an XML request, joining the rows back into the
 * same pipe-separated format.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Specialized;
using pubField;
using ICCPubForm;

namespace SysSetting
{
    public class FrmBatchSetInfo : FrmBaseInherit
    {
        #region 变量定义
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.Controls.ListViewEx lvField;
        /// <summary>
        /// Saved settings records, searched by transaction code and LoadFlag. Init replaces this
        /// instance with the pooled data, so queries read only that data.
        /// </summary>
        private CLNewStrQuery.csDataImport FFS = new CLNewStrQuery.csDataImport();
        /// <summary>
        /// Field mapping table rebuilt by each query. Its record order matches the list view rows,
        /// and MakePackage relies on that order to pair each row with its ICCLen.
        /// </summary>
        private CLNewStrQuery.csDataImport MFS = new CLNewStrQuery.csDataImport();
        private DevComponents.DotNetBar.LabelX labelX8;
        private DevComponents.DotNetBar.LabelX labelX7;
        private DevComponents.DotNetBar.LabelX labelX6;
        private DevComponents.DotNetBar.LabelX labelX5;
        private DevComponents.DotNetBar.LabelX labelX4;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.Controls.TextBoxX txtParase;
        private DevComponents.DotNetBar.Controls.TextBoxX txtLen;
        private DevComponents.DotNetBar.Controls.TextBoxX txtERPCol;
        private DevComponents.DotNetBar.Controls.TextBoxX txtICCCol;
        private DevComponents.DotNetBar.Controls.TextBoxX txtField;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkMFS;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkFFS;
        private DevComponents.DotNetBar.LabelX labelX9;
        private DevComponents.DotNetBar.Controls.TextBoxX txtERPRow;
        private DevComponents.DotNetBar.ButtonX btnQry;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private DevComponents.DotNetBar.ButtonX btnChange;
        /// <summary>
        /// Not assigned in this class. A record matches only if its LoadFlag column equals this
        /// value, and MakePackage sends it as OpType.
        /// </summary>
        public string LoadFlag;        
        /// <summary>
        /// The query compares the first unpacked part of its text with TransCode, while MakePackage
        /// sends its dictionary key.
        /// </summary>
        private PubControl.UCcombox cmbTransCode;
        #endregion
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.lvField = new DevComponents.DotNetBar.Controls.ListViewEx();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.labelX6 = new DevComponents.DotNetBar.LabelX();
            this.labelX7 = new DevComponents.DotNetBar.LabelX();
            this.labelX8 = new DevComponents.DotNetBar.LabelX();
            this.labelX9 = new DevComponents.DotNetBar.LabelX();
            this.chkFFS = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkMFS = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.txtField = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtICCCol = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtERPCol = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtLen = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtParase = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtERPRow = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnQry = new DevComponents.DotNetBar.ButtonX();
            this.btnChange = new DevComponents.DotNetBar.ButtonX();
            this.cmbTransCode = new PubControl.UCcombox();
            this.ribbonClient.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSubmit
            // 
            this.btnSubmit.Location = new System.Drawing.Point(607, 428);
            this.btnSubmit.Text = "保存设置";
            // 
            // ribbonClient
            // 
            this.ribbonClient.Controls.Add(this.cmbTransCode);
            this.ribbonClient.Controls.Add(this.btnChange);
            this.ribbonClient.Controls.Add(this.btnQry);
            this.ribbonClient.Controls.Add(this.txtERPRow);
            this.ribbonClient.Controls.Add(this.txtParase);
            this.ribbonClient.Controls.Add(this.txtLen);
            this.ribbonClient.Controls.Add(this.txtERPCol);
            this.ribbonClient.Controls.Add(this.txtICCCol);
            this.ribbonClient.Controls.Add(this.txtField);
            this.ribbonClient.Controls.Add(this.chkMFS);
            this.ribbonClient.Controls.Add(this.chkFFS);
            this.ribbonClient.Controls.Add(this.labelX9);
            this.ribbonClient.Controls.Add(this.labelX8);
            this.ribbonClient.Controls.Add(this.labelX7);
            this.ribbonClient.Controls.Add(this.labelX6);
            this.ribbonClient.Controls.Add(this.labelX5);
            this.ribbonClient.Controls.Add(this.labelX4);
            this.ribbonClient.Controls.Add(this.labelX3);
            this.ribbonClient.Controls.Add(this.labelX2);
            this.ribbonClient.Controls.Add(this.labelX1);
            this.ribbonClient.Controls.Add(this.lvField);
            this.ribbonClient.Size = new System.Drawing.Size(817, 533);
            this.ribbonClient.Style.Class = "RibbonClientPanel";
            this.ribbonClient.Controls.SetChildIndex(this.lvField, 0);
            this.ribbonClient.Controls.SetChildIndex(this.labelX1, 0);
            this.ribbonClient.Controls.SetChildIndex(this.btnSubmit, 0);
            this.ribbonClient.Controls.SetChildIndex(this.labelX2, 0);
            this.ribbonClient.Controls.SetChildIndex(this.labelX3, 0);
            this.ribbonClient.Controls.SetChildIndex(this.labelX4, 0);
            this.ribbonClient.Controls.SetChildIndex(this.labelX5, 0);
            this.ribbonClient.Controls.SetChildIndex(this.labelX6, 0);
            this.ribbonClient.Controls.SetChildIndex(this.labelX7, 0);
            this.ribbonClient.Controls.SetChildIndex(this.labelX8, 0);
            this.ribbonClient.Controls.SetChildIndex(this.labelX9, 0);
            this.ribbonClient.Controls.SetChildIndex(this.chkFFS, 0);
            this.ribbonClient.Controls.SetChildIndex(this.chkMFS, 0);
            this.ribbonClient.Controls.SetChildIndex(this.txtField, 0);
            this.ribbonClient.Controls.SetChildIndex(this.txtICCCol, 0);
            this.ribbonClient.Controls.SetChildIndex(this.txtERPCol, 0);
            this.ribbonClient.Controls.SetChildIndex(this.txtLen, 0);
            this.ribbonClient.Controls.SetChildIndex(this.txtParase, 0);
            this.ribbonClient.Controls.SetChildIndex(this.txtERPRow, 0);
            this.ribbonClient.Controls.SetChildIndex(this.btnQry, 0);
            this.ribbonClient.Controls.SetChildIndex(this.btnChange, 0);
            this.ribbonClient.Controls.SetChildIndex(this.cmbTransCode, 0);
            // 
            // labelX1
            // 
            this.labelX1.BackColor = System.Drawing.Color.Transparent;
            this.labelX1.Location = new System.Drawing.Point(28, 35);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(62, 23);
            this.labelX1.TabIndex = 2;
            this.labelX1.Text = "业务种类";
            // 
            // lvField
            // 
            this.lvField.Border.Class = "RibbonGalleryContainer";
            this.lvField.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4});
            this.lvField.Cursor = System.Windows.Forms.Cursors.Default;
            this.lvField.Location = new System.Drawing.Point(99, 91);
            this.lvField.Name = "lvField";
            this.lvField.Size = new System.Drawing.Size(323, 360);
            this.lvField.TabIndex = 4;
            this.lvField.UseCompatibleStateImageBehavior = false;
            this.lvField.View = System.Windows.Forms.View.Details;
            this.lvField.Click += new System.EventHandler(this.lvField_Click);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "字段名称";
            this.columnHeader1.Width = 100;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "顺序号";
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "ERP顺序号";
            this.columnHeader3.Width = 70;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "ERP长度";
            this.columnHeader4.Width = 70;
            // 
            // labelX2
            // 
            this.labelX2.BackColor = System.Drawing.Color.Transparent;
            this.labelX2.Location = new System.Drawing.Point(28, 91);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(62, 23);
            this.labelX2.TabIndex = 5;
            this.labelX2.Text = "字段配置";
            // 
            // labelX3
            // 
            this.labelX3.BackColor = System.Drawing.Color.Transparent;
            this.labelX3.Location = new System.Drawing.Point(490, 93);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(76, 23);
            this.labelX3.TabIndex = 6;
            this.labelX3.Text = "ICC字段名称";
            // 
            // labelX4
            // 
            this.labelX4.BackColor = System.Drawing.Color.Transparent;
            this.labelX4.Location = new System.Drawing.Point(490, 122);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(76, 23);
            this.labelX4.TabIndex = 7;
            this.labelX4.Text = "ICC对应序号";
            // 
            // labelX5
            // 
            this.labelX5.BackColor = System.Drawing.Color.Transparent;
            this.labelX5.Location = new System.Drawing.Point(490, 151);
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new System.Drawing.Size(76, 23);
            this.labelX5.TabIndex = 8;
            this.labelX5.Text = "ERP对应序号";
            // 
            // labelX6
            // 
            this.labelX6.BackColor = System.Drawing.Color.Transparent;
            this.labelX6.Location = new System.Drawing.Point(490, 180);
            this.labelX6.Name = "labelX6";
            this.labelX6.Size = new System.Drawing.Size(76, 23);
            this.labelX6.TabIndex = 9;
            this.labelX6.Text = "ERP对应长度";
            // 
            // labelX7
            // 
            this.labelX7.BackColor = System.Drawing.Color.Transparent;
            this.labelX7.Location = new System.Drawing.Point(490, 220);
            this.labelX7.Name = "labelX7";
            this.labelX7.Size = new System.Drawing.Size(76, 23);
            this.labelX7.TabIndex = 10;
            this.labelX7.Text = "ERP文件从第";
            // 
            // labelX8
            // 
            this.labelX8.BackColor = System.Drawing.Color.Transparent;
            this.labelX8.Location = new System.Drawing.Point(637, 220);
            this.labelX8.Name = "labelX8";
            this.labelX8.Size = new System.Drawing.Size(45, 23);
            this.labelX8.TabIndex = 11;
            this.labelX8.Text = "行导入";
            // 
            // labelX9
            // 
            this.labelX9.BackColor = System.Drawing.Color.Transparent;
            this.labelX9.Location = new System.Drawing.Point(490, 259);
            this.labelX9.Name = "labelX9";
            this.labelX9.Size = new System.Drawing.Size(100, 23);
            this.labelX9.TabIndex = 12;
            this.labelX9.Text = "文件格式配置";
            // 
            // chkFFS
            // 
            this.chkFFS.BackColor = System.Drawing.Color.Transparent;
            this.chkFFS.Location = new System.Drawing.Point(490, 289);
            this.chkFFS.Name = "chkFFS";
            this.chkFFS.Size = new System.Drawing.Size(75, 23);
            this.chkFFS.TabIndex = 13;
            this.chkFFS.Text = "定长";
            // 
            // chkMFS
            // 
            this.chkMFS.BackColor = System.Drawing.Color.Transparent;
            this.chkMFS.Location = new System.Drawing.Point(491, 318);
            this.chkMFS.Name = "chkMFS";
            this.chkMFS.Size = new System.Drawing.Size(75, 23);
            this.chkMFS.TabIndex = 14;
            this.chkMFS.Text = "分隔符";
            // 
            // txtField
            // 
            this.txtField.Enabled = false;
            this.txtField.Location = new System.Drawing.Point(576, 93);
            this.txtField.Name = "txtField";
            this.txtField.Size = new System.Drawing.Size(106, 21);
            this.txtField.TabIndex = 15;
            // 
            // txtICCCol
            // 
            this.txtICCCol.Border.Class = "TextBoxBorder";
            this.txtICCCol.Enabled = false;
            this.txtICCCol.Location = new System.Drawing.Point(576, 124);
            this.txtICCCol.Name = "txtICCCol";
            this.txtICCCol.Size = new System.Drawing.Size(106, 21);
            this.txtICCCol.TabIndex = 16;
            // 
            // txtERPCol
            // 
            this.txtERPCol.Border.Class = "TextBoxBorder";
            this.txtERPCol.Location = new System.Drawing.Point(576, 153);
            this.txtERPCol.Name = "txtERPCol";
            this.txtERPCol.Size = new System.Drawing.Size(106, 21);
            this.txtERPCol.TabIndex = 17;
            // 
            // txtLen
            // 
            this.txtLen.Border.Class = "TextBoxBorder";
            this.txtLen.Location = new System.Drawing.Point(576, 182);
            this.txtLen.Name = "txtLen";
            this.txtLen.Size = new System.Drawing.Size(106, 21);
            this.txtLen.TabIndex = 18;
            // 
            // txtParase
            // 
            this.txtParase.Border.Class = "TextBoxBorder";
            this.txtParase.Location = new System.Drawing.Point(576, 318);
            this.txtParase.Name = "txtParase";
            this.txtParase.Size = new System.Drawing.Size(106, 21);
            this.txtParase.TabIndex = 19;
            // 
            // txtERPRow
            // 
            this.txtERPRow.Border.Class = "TextBoxBorder";
            this.txtERPRow.Location = new System.Drawing.Point(576, 220);
            this.txtERPRow.Name = "txtERPRow";
            this.txtERPRow.Size = new System.Drawing.Size(43, 21);
            this.txtERPRow.TabIndex = 20;
            // 
            // btnQry
            // 
            this.btnQry.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnQry.Location = new System.Drawing.Point(347, 35);
            this.btnQry.Name = "btnQry";
            this.btnQry.Size = new System.Drawing.Size(75, 23);
            this.btnQry.TabIndex = 21;
            this.btnQry.Text = "查询";
            this.btnQry.Click += new System.EventHandler(this.btnQry_Click);
            // 
            // btnChange
            // 
            this.btnChange.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnChange.Location = new System.Drawing.Point(438, 90);
            this.btnChange.Name = "btnChange";
            this.btnChange.Size = new System.Drawing.Size(34, 23);
            this.btnChange.TabIndex = 22;
            this.btnChange.Text = "<-";
            this.btnChange.Click += new System.EventHandler(this.btnChange_Click);
            // 
            // cmbTransCode
            // 
            this.cmbTransCode.DictIndex = 167;
            this.cmbTransCode.DispMode = 0;
            this.cmbTransCode.DropDownStype = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.cmbTransCode.InitValue = "";
            this.cmbTransCode.ItemHeight = 12;
            this.cmbTransCode.Location = new System.Drawing.Point(99, 35);
            this.cmbTransCode.Margin = new System.Windows.Forms.Padding(0);
            this.cmbTransCode.Name = "cmbTransCode";
            this.cmbTransCode.Size = new System.Drawing.Size(231, 20);
            this.cmbTransCode.Sorted = true;
            this.cmbTransCode.TabIndex = 23;
            // 
            // FrmBatchSetInfo
            // 
            this.ClientSize = new System.Drawing.Size(817, 532);
            this.Name = "FrmBatchSetInfo";
            this.TabText = "批量导入设置";
            this.Text = "批量导入设置";
            this.ribbonClient.ResumeLayout(false);
            this.ResumeLayout(false);

        }  
        #endregion
        #endregion
        #region 方法

        public FrmBatchSetInfo()
        {
            InitializeComponent();
            // Loads FFS at construction, so the query button can search it straight away.
            Init();
        }
        public override void  Init()
        {
 	        base.Init();
            FFS = (CLNewStrQuery.csDataImport)DataPoolObj.GetDatabyKey("BatchSetInfo");
        }

        private void btnQry_Click(object sender, EventArgs e)
        {
            
            int iCnt;

            string strPk = "";           
            // An empty selection stops before any search and leaves the list and boxes as they
            // were.
            if (cmbTransCode.Text == "")
            {
                PubDialog.ShowDlgForm("请选择交易", pubDlgInfo.mt_Information, pubDlgButton.mb_OK);
                return;
            }            
            // The loop breaks on the first match. With no match, strPk stays empty and the row,
            // format and separator boxes keep their earlier values.
            for (iCnt = 0; iCnt <= FFS.iRecordCounts - 1; iCnt++)
            {
                if (FFS.GetFieldByNames("TransCode", iCnt) == CSPubFuntionObj.UnPackDict(cmbTransCode.Text, 0) && FFS.GetFieldByNames("LoadFlag", iCnt) == LoadFlag)
                {
                    txtERPRow.Text = FFS.GetFieldByNames("LoadRow", iCnt);
                    // FormatType "0" checks the fixed-length box. Any other value, including an
                    // empty one, checks the separator box instead.
                    if (FFS.GetFieldByNames("FormatType", iCnt) == "0")
                    {
                        chkFFS.Checked = true;
                        chkMFS.Checked = false;
                    }
                    else
                    {
                        chkMFS.Checked = true;
                        chkFFS.Checked = false;
                    }
                    txtParase.Text = FFS.GetFieldByNames("Parse", iCnt);
                    strPk=FFS.GetFieldByNames("Parameter", iCnt);
                    break;
                }
            }
            string pk = "Field|ICC|ICCLen|ERP|ERPLen|";
            StringCollection strColl = new StringCollection();
            StringCollection sColl = new StringCollection();
            CSPubFuntionObj.ParseString('|', pk, ref strColl, false);
            MFS.LoadHead(strColl, strColl.Count);
            // The five header names become MFS columns, and the Parameter values are laid out
            // under them, so Amt|3|12|5|10| gives one record with Field Amt, ICC 3, ICCLen 12, ERP
            // 5 and ERPLen 10.
            CSPubFuntionObj.ParseString('|',strPk,ref sColl,false);
            MFS.LoadAddLineList(sColl);
            this.lvField.Items.Clear();
            for (iCnt = 0; iCnt <= MFS.iRecordCounts - 1; iCnt++)
            {
                // One cell per column; ICCLen is not shown and stays in MFS for the save.
                ListViewItem listItem = new ListViewItem(new string[] { MFS.GetFieldByNames("Field", iCnt), MFS.GetFieldByNames("ICC", iCnt), MFS.GetFieldByNames("ERP", iCnt), MFS.GetFieldByNames("ERPLen", iCnt) });
                this.lvField.Items.AddRange(new ListViewItem[]{listItem});
            }
        }
        private void lvField_Click(object sender, EventArgs e)
        {
            // With nothing selected, such as after a click on empty space, the edit boxes stay
            // unchanged.
            if (lvField.SelectedItems == null || lvField.SelectedIndices.Count == 0)
            {
                return;
            }
            int rowIndex = lvField.SelectedIndices[0];
            // Cells 0 to 3 hold Field, ICC, ERP and ERPLen, in the order btnQry added them.
            this.txtField.Text = lvField.Items[rowIndex].SubItems[0].Text;
            this.txtICCCol.Text = lvField.Items[rowIndex].SubItems[1].Text;
            this.txtERPCol.Text = lvField.Items[rowIndex].SubItems[2].Text;
            this.txtLen.Text = lvField.Items[rowIndex].SubItems[3].Text;
        }

        private void btnChange_Click(object sender, EventArgs e)
        {
            int nRowIndex;
            if (lvField.SelectedItems == null || lvField.SelectedIndices.Count == 0)
            {
                return;
            }
            // Only the ERP index is required. An empty length is accepted and written as it is.
            if (txtERPCol.Text == ""){
                PubDialog.ShowDlgForm("ERP对应字段不能为空", pubDlgInfo.mt_Information, pubDlgButton.mb_OK);
                return;
            }
            nRowIndex = lvField.SelectedIndices[0];
            // Only the ERP cells change; Field and ICC stay as queried, and nothing is sent until
            // submit.
            lvField.Items[nRowIndex].SubItems[2].Text = txtERPCol.Text;
            lvField.Items[nRowIndex].SubItems[3].Text = txtLen.Text;
        }

        protected override bool MakePackage()
        {
            int iCnt;
            string pk="";
            string strFormatType;
            base.MakePackage();
            OperXmlObj.updateXmlNode("/ap/CCTransCode", "CMLT01");
            OperXmlObj.insertXmlNode("/ap/Seldarel/CorpNo", ClientInfo.GetFieldByName("CorpNo"), OperClass.InsertModeType.mt_Empty);
            OperXmlObj.insertXmlNode("/ap/Seldarel/TransCode", cmbTransCode.GetDictKey(), OperClass.InsertModeType.mt_Empty);
            OperXmlObj.insertXmlNode("/ap/Seldarel/OpType", LoadFlag, OperClass.InsertModeType.mt_Empty);
            // The settings travel in nodes with other names: OpName carries the start row, CertNo
            // the format type and CertType the separator.
            OperXmlObj.insertXmlNode("/ap/Seldarel/OpName", txtERPRow.Text, OperClass.InsertModeType.mt_Empty);
            // Only chkFFS is tested. Checked gives "0" and unchecked gives "1", whatever chkMFS
            // shows, which matches the FormatType values the query reads.
            if (chkFFS.Checked == true)
            {
                strFormatType = "0";
            }
            else
            {
                strFormatType = "1";
            }
            OperXmlObj.insertXmlNode("/ap/Seldarel/CertNo", strFormatType, OperClass.InsertModeType.mt_Empty);
            OperXmlObj.insertXmlNode("/ap/Seldarel/CertType", txtParase.Text, OperClass.InsertModeType.mt_Empty);
            // MFS is indexed by list row, so the rows must stay in query order. With an empty
            // list, pk stays empty and DictValue is sent empty.
            for (iCnt = 0; iCnt <= lvField.Items.Count - 1; iCnt++)
            {
                // Each row is written as Field|ICC|ICCLen|ERP|ERPLen|, the format the query reads,
                // with ICCLen from the queried MFS row, and all rows are joined into one string.
                pk = pk + lvField.Items[iCnt].SubItems[0].Text + "|" + lvField.Items[iCnt].SubItems[1].Text + "|" + MFS.GetFieldByNames("ICCLen", iCnt) + "|" + lvField.Items[iCnt].SubItems[2].Text + "|" + lvField.Items[iCnt].SubItems[3].Text + "|";
            }
            OperXmlObj.insertXmlNode("/ap/Seldarel/DictValue", pk, OperClass.InsertModeType.mt_Empty);
            return true;
        }

        #endregion
    }
}
