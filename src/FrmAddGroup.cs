/*
 * A small dialog that collects a group name and writes it back into the form that opened it. The
 * constructor checks the passed form's type and keeps a reference to either a FrmAccGroupSet,
 * relabelling the prompt, or a FrmSetLogAcctGroup. On OK, the text box value goes to that owner's
 * AcctGroupName before the dialog closes.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using BaseFormDll;

namespace SysSetting
{
	public class FrmAddGroup : BaseForm
	{

        private string psAccName;
        /// <summary>
        /// The constructor sets at most one of these two references. If the passed form is neither
        /// type, both stay null and OK writes nothing back.
        /// </summary>
        private FrmSetLogAcctGroup FrmSetLogAcctGroupObj = null;
        private FrmAccGroupSet FrmSetAcctSetObj = null;
        private DevComponents.DotNetBar.Controls.TextBoxX txtCode;
        private DevComponents.DotNetBar.ButtonX btnExit;
        private DevComponents.DotNetBar.ButtonX btnOk;
        public DevComponents.DotNetBar.LabelX labelAccNo;
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public FrmAddGroup(Form FormObj)
		{
			

			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();

            // InitializeComponent must run first, because it creates labelAccNo and txtCode.
            if (FormObj is FrmAccGroupSet)
            {
                FrmSetAcctSetObj = (FrmAccGroupSet)FormObj;
                this.labelAccNo.Text = "请输入账户组名";
                this.txtCode.Text = psAccName;
            }
            else if (FormObj is FrmSetLogAcctGroup)
            {
                FrmSetLogAcctGroupObj = (FrmSetLogAcctGroup)FormObj;
            }

            // Giving each button a DialogResult lets a ShowDialog caller tell OK from Cancel.
            this.btnExit.DialogResult = DialogResult.Cancel;
            this.btnOk.DialogResult = DialogResult.OK;
		}

        public string AccName
        {
            // Calling this setter after construction replaces any text the constructor put in the
            // box.
            set { txtCode.Text = value; }

        }
        private void buttonX1_Click(object sender, System.EventArgs e)
        {
            this.Close();

        }

        private void btnOk_Click(object sender, System.EventArgs e)
        {
            if (FrmSetLogAcctGroupObj != null)
            {
                FrmSetLogAcctGroupObj.AcctGroupName = this.txtCode.Text;
            }
            else if (FrmSetAcctSetObj != null)
            {
                FrmSetAcctSetObj.AcctGroupName = this.txtCode.Text;
            }
           // The owner's AcctGroupName is assigned before Close, so it is already set when
           // ShowDialog returns.
           this.Close();
        
        }

        private void txtCode_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            this.labelAccNo = new DevComponents.DotNetBar.LabelX();
            this.txtCode = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnOk = new DevComponents.DotNetBar.ButtonX();
            this.btnExit = new DevComponents.DotNetBar.ButtonX();
            this.ribbonClient.SuspendLayout();
            this.SuspendLayout();
            // 
            // ribbonClient
            // 
            this.ribbonClient.Controls.Add(this.btnExit);
            this.ribbonClient.Controls.Add(this.btnOk);
            this.ribbonClient.Controls.Add(this.txtCode);
            this.ribbonClient.Controls.Add(this.labelAccNo);
            this.ribbonClient.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ribbonClient.Size = new System.Drawing.Size(475, 259);
            this.ribbonClient.Style.Class = "RibbonClientPanel";
            // 
            // labelAccNo
            // 
            this.labelAccNo.BackColor = System.Drawing.Color.Transparent;
            this.labelAccNo.Location = new System.Drawing.Point(70, 54);
            this.labelAccNo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelAccNo.Name = "labelAccNo";
            this.labelAccNo.Size = new System.Drawing.Size(119, 24);
            this.labelAccNo.TabIndex = 18;
            this.labelAccNo.Text = "请输入账簿组名";
            // 
            // txtCode
            // 
            this.txtCode.Border.Class = "TextBoxBorder";
            this.txtCode.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtCode.Location = new System.Drawing.Point(70, 86);
            this.txtCode.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtCode.MaxLength = 70;
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(304, 30);
            this.txtCode.TabIndex = 0;
            this.txtCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCode_KeyPress);
            // 
            // btnOk
            // 
            this.btnOk.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOk.Location = new System.Drawing.Point(102, 152);
            this.btnOk.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(87, 33);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "增加";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnExit
            // 
            this.btnExit.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnExit.Location = new System.Drawing.Point(226, 152);
            this.btnExit.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(87, 33);
            this.btnExit.TabIndex = 21;
            this.btnExit.Text = "取消";
            this.btnExit.Click += new System.EventHandler(this.buttonX1_Click);
            // 
            // FrmAddGroup
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(475, 259);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "FrmAddGroup";
            this.TabText = "增加组名";
            this.Text = "增加组名";
            this.ribbonClient.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
	}
}
