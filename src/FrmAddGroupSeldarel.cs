/*
 * Modal dialog that asks for an account group number and name and hands them back to the form that
 * opened it. Confirming with either trimmed field empty shows a message in labelXrr and keeps the
 * dialog open; otherwise the values are written to the owner's properties and the dialog closes.
 * Cancel closes without writing anything.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using BaseFormDll;

namespace SysSetting
{
    public class FrmAddGroupSeldarel : BaseForm
    {
        System.ComponentModel.IContainer components = null;

        public FrmAddGroupSeldarel(Form FormObj)
        {
            InitializeComponent();

            // The cast throws InvalidCastException unless the owner is a FrmAccGroupSetSeldarel; a null
            // owner leaves no target, so confirming only closes.
            FrmSetAcctSetObj = (FrmAccGroupSetSeldarel)FormObj;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }      

        private DevComponents.DotNetBar.ButtonX btnExit;
        private DevComponents.DotNetBar.ButtonX btnOk;
        public TextBoxX tbXAcctGrpNo;
        public DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.LabelX labelXrr;
        public TextBoxX txtCode;
        public DevComponents.DotNetBar.LabelX labelAccNo;

        /// <summary>
        /// Checked before FrmSetAcctSetObj in btnOk_Click; when set, only the group name is written
        /// back, not the number.
        /// </summary>
        private FrmAccGroupSetSeldarel FrmSetLogAcctGroupObj = null;
        private FrmAccGroupSetSeldarel FrmSetAcctSetObj = null;

        /// <summary>
        /// Tab order puts the group number first and the name second; the IME is off for the number
        /// box and on for the name box.
        /// </summary>
        private void InitializeComponent()
        {            
            this.btnOk = new DevComponents.DotNetBar.ButtonX();
            this.btnExit = new DevComponents.DotNetBar.ButtonX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.tbXAcctGrpNo = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelXrr = new DevComponents.DotNetBar.LabelX();
            this.txtCode = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelAccNo = new DevComponents.DotNetBar.LabelX();
            this.ribbonClient.SuspendLayout();
            this.SuspendLayout();
            // 
            // ribbonClient
            // 
            this.ribbonClient.Controls.Add(this.txtCode);
            this.ribbonClient.Controls.Add(this.labelAccNo);
            this.ribbonClient.Controls.Add(this.labelXrr);
            this.ribbonClient.Controls.Add(this.btnExit);
            this.ribbonClient.Controls.Add(this.btnOk);
            this.ribbonClient.Controls.Add(this.tbXAcctGrpNo);
            this.ribbonClient.Controls.Add(this.labelX1);
            this.ribbonClient.Size = new System.Drawing.Size(407, 183);
            // 
            // 
            // 
            this.ribbonClient.Style.Class = "RibbonClientPanel";
            this.ribbonClient.StyleMouseDown.Class = "";
            this.ribbonClient.StyleMouseOver.Class = "";
            // 
            // btnOk
            // 
            this.btnOk.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOk.Location = new System.Drawing.Point(140, 122);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 2;
            this.btnOk.Text = "确定";
            this.btnOk.Click += new System.EventHandler(btnOk_Click);
            // 
            // btnExit
            // 
            this.btnExit.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnExit.Location = new System.Drawing.Point(246, 122);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(75, 23);
            this.btnExit.TabIndex = 3;
            this.btnExit.Text = "取消";
            this.btnExit.Click += new System.EventHandler(this.buttonX1_Click);
            // 
            // labelX1
            // 
            this.labelX1.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelX1.BackgroundStyle.Class = "";
            this.labelX1.Location = new System.Drawing.Point(57, 12);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(102, 17);
            this.labelX1.TabIndex = 18;
            this.labelX1.Text = "请输入账户组号";
            // 
            // tbXAcctGrpNo
            // 
            // 
            // 
            // 
            this.tbXAcctGrpNo.Border.Class = "TextBoxBorder";
            this.tbXAcctGrpNo.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.tbXAcctGrpNo.Location = new System.Drawing.Point(57, 34);
            this.tbXAcctGrpNo.Name = "tbXAcctGrpNo";
            this.tbXAcctGrpNo.Size = new System.Drawing.Size(261, 21);
            this.tbXAcctGrpNo.TabIndex = 0;
            this.tbXAcctGrpNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCode_KeyPress);
            // 
            // labelXrr
            // 
            this.labelXrr.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelXrr.BackgroundStyle.Class = "";
            this.labelXrr.Location = new System.Drawing.Point(57, 102);
            this.labelXrr.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelXrr.Name = "labelXrr";
            this.labelXrr.Size = new System.Drawing.Size(263, 16);
            this.labelXrr.TabIndex = 4;
            // 
            // txtCode
            // 
            // 
            // 
            // 
            this.txtCode.Border.Class = "TextBoxBorder";
            this.txtCode.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtCode.Location = new System.Drawing.Point(57, 77);
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(261, 21);
            this.txtCode.TabIndex = 1;
            // 
            // labelAccNo
            // 
            this.labelAccNo.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelAccNo.BackgroundStyle.Class = "";
            this.labelAccNo.Location = new System.Drawing.Point(57, 59);
            this.labelAccNo.Name = "labelAccNo";
            this.labelAccNo.Size = new System.Drawing.Size(102, 17);
            this.labelAccNo.TabIndex = 24;
            this.labelAccNo.Text = "请输入账户组名";
            // 
            // FrmAddGroup
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(407, 183);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmAddGroup";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.TabText = "增加组名";
            this.Text = "增加组名";
            this.ribbonClient.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// 点击取消按钮
        /// </summary>
        private void buttonX1_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 确定
        /// </summary>       
        private void btnOk_Click(object sender, EventArgs e)
        {
            // Trimming makes whitespace-only input count as empty, but the values written back
            // below are not trimmed.
            if ((tbXAcctGrpNo.Text.Trim() == "") || (txtCode.Text.Trim() == ""))
            {
                labelXrr.Text = "组号和组名都必须输";
            }
            else
            {
                // Clears any message left by an earlier failed attempt.
                labelXrr.Text = "";

                if (FrmSetLogAcctGroupObj != null)
                {
                    FrmSetLogAcctGroupObj.AcctGroupName = txtCode.Text;
                }
                else if (FrmSetAcctSetObj != null)
                {
                    FrmSetAcctSetObj.AcctGroupName = txtCode.Text;
                    FrmSetAcctSetObj.OutAcctGroupNo = tbXAcctGrpNo.Text;
                }

                // Only reached with valid input, so a failed check leaves the dialog open for
                // correction.
                this.Close();
            }           
        }

        private void txtCode_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

    }
}
