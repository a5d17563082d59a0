namespace SysSetting
{
    partial class FrmCheckModifySeldarel
    {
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
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.labelX6 = new DevComponents.DotNetBar.LabelX();
            this.btnClose = new DevComponents.DotNetBar.ButtonX();
            this.chkControl = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.btnOk = new DevComponents.DotNetBar.ButtonX();
            this.edtAmt = new PubControl.UCmoney();
            this.edtFive = new PubControl.UCNumText();
            this.edtFour = new PubControl.UCNumText();
            this.edtThree = new PubControl.UCNumText();
            this.edtTwo = new PubControl.UCNumText();
            this.edtOne = new PubControl.UCNumText();
            this.ribbonClient.SuspendLayout();
            this.SuspendLayout();
            // 
            // ribbonClient
            // 
            this.ribbonClient.Controls.Add(this.btnOk);
            this.ribbonClient.Controls.Add(this.edtAmt);
            this.ribbonClient.Controls.Add(this.edtFive);
            this.ribbonClient.Controls.Add(this.edtFour);
            this.ribbonClient.Controls.Add(this.edtThree);
            this.ribbonClient.Controls.Add(this.edtTwo);
            this.ribbonClient.Controls.Add(this.edtOne);
            this.ribbonClient.Controls.Add(this.chkControl);
            this.ribbonClient.Controls.Add(this.btnClose);
            this.ribbonClient.Controls.Add(this.labelX6);
            this.ribbonClient.Controls.Add(this.labelX5);
            this.ribbonClient.Controls.Add(this.labelX4);
            this.ribbonClient.Controls.Add(this.labelX3);
            this.ribbonClient.Controls.Add(this.labelX2);
            this.ribbonClient.Controls.Add(this.labelX1);
            this.ribbonClient.Size = new System.Drawing.Size(583, 301);
            this.ribbonClient.Style.Class = "RibbonClientPanel";
            this.ribbonClient.StyleMouseDown.Class = "";
            this.ribbonClient.StyleMouseOver.Class = "";
            // 
            // labelX1
            // 
            this.labelX1.BackColor = System.Drawing.Color.Transparent;
            this.labelX1.BackgroundStyle.Class = "";
            this.labelX1.Location = new System.Drawing.Point(34, 37);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(75, 23);
            this.labelX1.TabIndex = 0;
            this.labelX1.Text = "金额档";
            // 
            // labelX2
            // 
            this.labelX2.BackColor = System.Drawing.Color.Transparent;
            this.labelX2.BackgroundStyle.Class = "";
            this.labelX2.Location = new System.Drawing.Point(34, 80);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(90, 23);
            this.labelX2.TabIndex = 1;
            this.labelX2.Text = "一级复核人数";
            // 
            // labelX3
            // 
            this.labelX3.BackColor = System.Drawing.Color.Transparent;
            this.labelX3.BackgroundStyle.Class = "";
            this.labelX3.Location = new System.Drawing.Point(293, 80);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(90, 23);
            this.labelX3.TabIndex = 2;
            this.labelX3.Text = "二级复核人数";
            // 
            // labelX4
            // 
            this.labelX4.BackColor = System.Drawing.Color.Transparent;
            this.labelX4.BackgroundStyle.Class = "";
            this.labelX4.Location = new System.Drawing.Point(34, 128);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(90, 23);
            this.labelX4.TabIndex = 3;
            this.labelX4.Text = "三级复核人数";
            // 
            // labelX5
            // 
            this.labelX5.BackColor = System.Drawing.Color.Transparent;
            this.labelX5.BackgroundStyle.Class = "";
            this.labelX5.Location = new System.Drawing.Point(293, 128);
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new System.Drawing.Size(90, 23);
            this.labelX5.TabIndex = 4;
            this.labelX5.Text = "四级复核人数";
            // 
            // labelX6
            // 
            this.labelX6.BackColor = System.Drawing.Color.Transparent;
            this.labelX6.BackgroundStyle.Class = "";
            this.labelX6.Location = new System.Drawing.Point(34, 179);
            this.labelX6.Name = "labelX6";
            this.labelX6.Size = new System.Drawing.Size(90, 23);
            this.labelX6.TabIndex = 5;
            this.labelX6.Text = "五级复核人数";
            // 
            // btnClose
            // 
            this.btnClose.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(301, 251);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 13;
            this.btnClose.Text = "关闭";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // chkControl
            // 
            this.chkControl.BackColor = System.Drawing.Color.Transparent;
            this.chkControl.BackgroundStyle.Class = "";
            this.chkControl.Location = new System.Drawing.Point(293, 179);
            this.chkControl.Name = "chkControl";
            this.chkControl.Size = new System.Drawing.Size(75, 23);
            this.chkControl.TabIndex = 6;
            this.chkControl.Text = "严格流程控制";
            // 
            // btnOk
            // 
            this.btnOk.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOk.Location = new System.Drawing.Point(207, 251);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 7;
            this.btnOk.Text = "确定";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // edtAmt
            // 
            this.edtAmt.ChnRight = true;
            this.edtAmt.DispChn = true;
            this.edtAmt.Location = new System.Drawing.Point(143, 30);
            this.edtAmt.Margin = new System.Windows.Forms.Padding(0);
            this.edtAmt.Name = "edtAmt";
            this.edtAmt.ReadOnly = false;
            this.edtAmt.Size = new System.Drawing.Size(390, 30);
            this.edtAmt.TabIndex = 0;
            // 
            // edtFive
            // 
            this.edtFive.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.edtFive.Border.Class = "TextBoxBorder";
            this.edtFive.InputType = PubControl.UCNumText.InType.Int;
            this.edtFive.Location = new System.Drawing.Point(143, 177);
            this.edtFive.MaxLength = 1;
            this.edtFive.Name = "edtFive";
            this.edtFive.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.edtFive.Size = new System.Drawing.Size(110, 21);
            this.edtFive.TabIndex = 5;
            this.edtFive.Text = "0";
            // 
            // edtFour
            // 
            this.edtFour.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.edtFour.Border.Class = "TextBoxBorder";
            this.edtFour.InputType = PubControl.UCNumText.InType.Int;
            this.edtFour.Location = new System.Drawing.Point(402, 128);
            this.edtFour.MaxLength = 1;
            this.edtFour.Name = "edtFour";
            this.edtFour.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.edtFour.Size = new System.Drawing.Size(110, 21);
            this.edtFour.TabIndex = 4;
            this.edtFour.Text = "0";
            // 
            // edtThree
            // 
            this.edtThree.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.edtThree.Border.Class = "TextBoxBorder";
            this.edtThree.InputType = PubControl.UCNumText.InType.Int;
            this.edtThree.Location = new System.Drawing.Point(143, 126);
            this.edtThree.MaxLength = 1;
            this.edtThree.Name = "edtThree";
            this.edtThree.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.edtThree.Size = new System.Drawing.Size(110, 21);
            this.edtThree.TabIndex = 3;
            this.edtThree.Text = "0";
            // 
            // edtTwo
            // 
            this.edtTwo.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.edtTwo.Border.Class = "TextBoxBorder";
            this.edtTwo.InputType = PubControl.UCNumText.InType.Int;
            this.edtTwo.Location = new System.Drawing.Point(402, 80);
            this.edtTwo.MaxLength = 1;
            this.edtTwo.Name = "edtTwo";
            this.edtTwo.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.edtTwo.Size = new System.Drawing.Size(110, 21);
            this.edtTwo.TabIndex = 2;
            this.edtTwo.Text = "0";
            // 
            // edtOne
            // 
            this.edtOne.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.edtOne.Border.Class = "TextBoxBorder";
            this.edtOne.InputType = PubControl.UCNumText.InType.Int;
            this.edtOne.Location = new System.Drawing.Point(143, 80);
            this.edtOne.MaxLength = 1;
            this.edtOne.Name = "edtOne";
            this.edtOne.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.edtOne.Size = new System.Drawing.Size(110, 21);
            this.edtOne.TabIndex = 1;
            this.edtOne.Text = "0";
            // 
            // FrmCheckModifySeldarel
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScroll = false;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(583, 301);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmCheckModify";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TabText = "复核设置";
            this.Text = "复核设置";
            this.Load += new System.EventHandler(this.FrmCheckModify_Load);
            this.ribbonClient.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.LabelX labelX6;
        private DevComponents.DotNetBar.LabelX labelX5;
        private DevComponents.DotNetBar.LabelX labelX4;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.ButtonX btnClose;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkControl;
        private PubControl.UCNumText edtFive;
        private PubControl.UCNumText edtFour;
        private PubControl.UCNumText edtThree;
        private PubControl.UCNumText edtTwo;
        private PubControl.UCNumText edtOne;
        private PubControl.UCmoney edtAmt;
        private DevComponents.DotNetBar.ButtonX btnOk;
    }
}
