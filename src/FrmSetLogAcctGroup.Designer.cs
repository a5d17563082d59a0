namespace SysSetting
{
    partial class FrmSetLogAcctGroup
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.btnSave = new DevComponents.DotNetBar.ButtonX();
            this.cmbDbAcct = new PubControl.UcAccount();
            this.btnEdit = new DevComponents.DotNetBar.ButtonX();
            this.listGroup = new DevComponents.DotNetBar.Controls.ListViewEx();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.lvUnGroup = new DevComponents.DotNetBar.Controls.ListViewEx();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.btnMoveDel = new DevComponents.DotNetBar.ButtonX();
            this.btnMoveAdd = new DevComponents.DotNetBar.ButtonX();
            this.btnDel = new DevComponents.DotNetBar.ButtonX();
            this.btnAdd = new DevComponents.DotNetBar.ButtonX();
            this.cmbGroup = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.btnAcctSeck = new DevComponents.DotNetBar.ButtonX();
            this.labelAccNo = new DevComponents.DotNetBar.LabelX();
            this.ribbonClient.SuspendLayout();
            this.groupPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSubmit
            // 
            this.btnSubmit.Location = new System.Drawing.Point(262, 74);
            this.btnSubmit.Size = new System.Drawing.Size(105, 25);
            this.btnSubmit.TabIndex = 1;
            this.btnSubmit.Text = "查询账簿分组";
            // 
            // ribbonClient
            // 
            this.ribbonClient.Controls.Add(this.groupPanel1);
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
            this.groupPanel1.BackColor = System.Drawing.Color.Transparent;
            this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.btnSave);
            this.groupPanel1.Controls.Add(this.cmbDbAcct);
            this.groupPanel1.Controls.Add(this.btnEdit);
            this.groupPanel1.Controls.Add(this.listGroup);
            this.groupPanel1.Controls.Add(this.lvUnGroup);
            this.groupPanel1.Controls.Add(this.btnMoveDel);
            this.groupPanel1.Controls.Add(this.btnMoveAdd);
            this.groupPanel1.Controls.Add(this.btnDel);
            this.groupPanel1.Controls.Add(this.btnAdd);
            this.groupPanel1.Controls.Add(this.cmbGroup);
            this.groupPanel1.Controls.Add(this.labelX3);
            this.groupPanel1.Controls.Add(this.btnAcctSeck);
            this.groupPanel1.Controls.Add(this.labelAccNo);
            this.groupPanel1.IsShadowEnabled = true;
            this.groupPanel1.Location = new System.Drawing.Point(12, 12);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(798, 490);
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
            this.groupPanel1.TabIndex = 0;
            this.groupPanel1.Text = "账簿分组";
            // 
            // btnSave
            // 
            this.btnSave.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSave.BackColor = System.Drawing.Color.Transparent;
            this.btnSave.Location = new System.Drawing.Point(672, 429);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(105, 25);
            this.btnSave.TabIndex = 36;
            this.btnSave.Text = "保存账簿分组";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // cmbDbAcct
            // 
            this.cmbDbAcct.AcctType = "";
            this.cmbDbAcct.CurType = "";
            this.cmbDbAcct.DisplayMember = "Text";
            this.cmbDbAcct.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbDbAcct.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDbAcct.DropDownWidth = 550;
            this.cmbDbAcct.FormattingEnabled = true;
            this.cmbDbAcct.ItemHeight = 16;
            this.cmbDbAcct.Location = new System.Drawing.Point(90, 13);
            this.cmbDbAcct.Name = "cmbDbAcct";
            this.cmbDbAcct.Size = new System.Drawing.Size(262, 22);
            this.cmbDbAcct.TabIndex = 1;
            this.cmbDbAcct.TransCode = "";
            this.cmbDbAcct.SelectedIndexChanged += new System.EventHandler(this.cmbDbAcct_SelectedIndexChanged);
            // 
            // btnEdit
            // 
            this.btnEdit.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnEdit.Enabled = false;
            this.btnEdit.Location = new System.Drawing.Point(621, 41);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(75, 25);
            this.btnEdit.TabIndex = 38;
            this.btnEdit.Text = "改组名";
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // listGroup
            // 
            this.listGroup.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.listGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.listGroup.Border.Class = "RibbonGalleryContainer";
            this.listGroup.CheckBoxes = true;
            this.listGroup.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader2});
            this.listGroup.FullRowSelect = true;
            this.listGroup.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listGroup.Location = new System.Drawing.Point(441, 71);
            this.listGroup.Name = "listGroup";
            this.listGroup.Size = new System.Drawing.Size(336, 352);
            this.listGroup.TabIndex = 37;
            this.listGroup.UseCompatibleStateImageBehavior = false;
            this.listGroup.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "组别";
            this.columnHeader2.Width = 335;
            // 
            // lvUnGroup
            // 
            this.lvUnGroup.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.lvUnGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lvUnGroup.Border.Class = "RibbonGalleryContainer";
            this.lvUnGroup.CheckBoxes = true;
            this.lvUnGroup.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.lvUnGroup.FullRowSelect = true;
            this.lvUnGroup.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvUnGroup.Location = new System.Drawing.Point(16, 71);
            this.lvUnGroup.Name = "lvUnGroup";
            this.lvUnGroup.Size = new System.Drawing.Size(336, 352);
            this.lvUnGroup.TabIndex = 36;
            this.lvUnGroup.UseCompatibleStateImageBehavior = false;
            this.lvUnGroup.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "未分组账簿";
            this.columnHeader1.Width = 335;
            // 
            // btnMoveDel
            // 
            this.btnMoveDel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnMoveDel.Enabled = false;
            this.btnMoveDel.Location = new System.Drawing.Point(358, 263);
            this.btnMoveDel.Name = "btnMoveDel";
            this.btnMoveDel.Size = new System.Drawing.Size(75, 23);
            this.btnMoveDel.TabIndex = 34;
            this.btnMoveDel.Text = "移除<<--";
            this.btnMoveDel.Click += new System.EventHandler(this.btnMoveDel_Click);
            // 
            // btnMoveAdd
            // 
            this.btnMoveAdd.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnMoveAdd.Enabled = false;
            this.btnMoveAdd.Location = new System.Drawing.Point(358, 216);
            this.btnMoveAdd.Name = "btnMoveAdd";
            this.btnMoveAdd.Size = new System.Drawing.Size(75, 23);
            this.btnMoveAdd.TabIndex = 33;
            this.btnMoveAdd.Text = "增加-->>";
            this.btnMoveAdd.Click += new System.EventHandler(this.btnMoveAdd_Click);
            // 
            // btnDel
            // 
            this.btnDel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDel.Enabled = false;
            this.btnDel.Location = new System.Drawing.Point(702, 41);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(75, 25);
            this.btnDel.TabIndex = 30;
            this.btnDel.Text = "删除组";
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnAdd.Enabled = false;
            this.btnAdd.Location = new System.Drawing.Point(540, 41);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 25);
            this.btnAdd.TabIndex = 29;
            this.btnAdd.Text = "新建组";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // cmbGroup
            // 
            this.cmbGroup.DisplayMember = "Text";
            this.cmbGroup.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGroup.FormattingEnabled = true;
            this.cmbGroup.ItemHeight = 16;
            this.cmbGroup.Location = new System.Drawing.Point(520, 13);
            this.cmbGroup.Name = "cmbGroup";
            this.cmbGroup.Size = new System.Drawing.Size(257, 22);
            this.cmbGroup.TabIndex = 28;
            this.cmbGroup.SelectedIndexChanged += new System.EventHandler(this.cmbGroup_SelectedIndexChanged);
            // 
            // labelX3
            // 
            this.labelX3.AutoSize = true;
            this.labelX3.BackColor = System.Drawing.Color.Transparent;
            this.labelX3.BackgroundStyle.Class = "";
            this.labelX3.Location = new System.Drawing.Point(446, 15);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(68, 18);
            this.labelX3.TabIndex = 27;
            this.labelX3.Text = "请选择组别";
            // 
            // btnAcctSeck
            // 
            this.btnAcctSeck.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnAcctSeck.Location = new System.Drawing.Point(136, 41);
            this.btnAcctSeck.Name = "btnAcctSeck";
            this.btnAcctSeck.Size = new System.Drawing.Size(105, 25);
            this.btnAcctSeck.TabIndex = 25;
            this.btnAcctSeck.Text = "账户组查询";
            this.btnAcctSeck.Click += new System.EventHandler(this.btnAcctSeck_Click);
            // 
            // labelAccNo
            // 
            this.labelAccNo.AutoSize = true;
            this.labelAccNo.BackColor = System.Drawing.Color.Transparent;
            this.labelAccNo.BackgroundStyle.Class = "";
            this.labelAccNo.Location = new System.Drawing.Point(15, 15);
            this.labelAccNo.Name = "labelAccNo";
            this.labelAccNo.Size = new System.Drawing.Size(68, 18);
            this.labelAccNo.TabIndex = 23;
            this.labelAccNo.Text = "请选择账户";
            // 
            // FrmSetLogAcctGroup
            // 
            this.ClientSize = new System.Drawing.Size(820, 515);
            this.Name = "FrmSetLogAcctGroup";
            this.TabText = "账簿组设置";
            this.Text = "账簿组设置";
            this.Load += new System.EventHandler(this.FrmSetLogAcctGroup_Load);
            this.ribbonClient.ResumeLayout(false);
            this.groupPanel1.ResumeLayout(false);
            this.groupPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        public DevComponents.DotNetBar.ButtonX btnDel;
        public DevComponents.DotNetBar.ButtonX btnAdd;
        public DevComponents.DotNetBar.LabelX labelX3;
        public DevComponents.DotNetBar.ButtonX btnAcctSeck;
        public DevComponents.DotNetBar.LabelX labelAccNo;
        private DevComponents.DotNetBar.ButtonX btnMoveDel;
        private DevComponents.DotNetBar.ButtonX btnMoveAdd;
        private DevComponents.DotNetBar.Controls.ListViewEx lvUnGroup;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private DevComponents.DotNetBar.Controls.ListViewEx listGroup;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private DevComponents.DotNetBar.ButtonX btnSave;
        public DevComponents.DotNetBar.ButtonX btnEdit;
        private PubControl.UcAccount cmbDbAcct;
        public DevComponents.DotNetBar.Controls.ComboBoxEx cmbGroup;
        private CLNewStrQuery.csDataImport AcctDataImport;
    }
}
