/*
 * Edits one review configuration in a dialog. SetCheckModify fills an amount box, five per-level
 * reviewer-count boxes and a strict-control checkbox from a CheckConfigInfo. OK checks the input,
 * writes the values back into that same checkConfig field and closes with DialogResult.OK; callers
 * then read it through CheckConfig. If SetCheckModify is never called, OK edits the default
 * instance created by the field initializer. isModify must be set before the form loads if it is
 * to lock the amount box.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace SysSetting
{
    public partial class FrmCheckModifySeldarel : BaseFormDll.BaseForm
    {
        #region
        public FrmCheckModifySeldarel()
        {
            InitializeComponent();
            #region 控件随内容而大小变化
            this.ribbonClient.Dock = DockStyle.Fill;
            #endregion
        }
        
        public void SetCheckModify(CheckConfigInfo config)
        {
            // Keeps the given config so that btnOk_Click writes its edits into it and CheckConfig
            // returns it.
            checkConfig = config;
            SetCheckModify(config.Amount.ToString(),
            config.Level1Count.ToString(),
            config.Level2Count.ToString(),
            config.Level3Count.ToString(),
            config.Level4Count.ToString(),
            config.Level5Count.ToString(),
             config.IsStrictControlValue);
        }

        private void SetCheckModify(string Amt, string One, string Two, string Three, string Four, string Five, string Control)
        {
            // The count boxes are integer-only with MaxLength 1 in the designer, so each count
            // shown or entered is a single digit.
            this.edtAmt.Text = Amt;
            this.edtOne.Text = One;
            this.edtTwo.Text = Two;
            this.edtThree.Text = Three;
            this.edtFour.Text = Four;
            this.edtFive.Text = Five;
            // The not-strict codes of either edition ("0", "2") or "否" clear the box. Any other
            // value, including an empty one, checks it.
            if (Control == CheckConfigInfo.NotStrictControlValueSeldarel || Control == CheckConfigInfo.NotStrictControlValue || Control == "否")
            {
                this.chkControl.Checked = false;
            }
            else
            {
                this.chkControl.Checked = true;
            }

        }     

        private void btnClose_Click(object sender, EventArgs e)
        {
            // btnClose also has DialogResult Cancel in the designer, so closing here leaves the
            // result as Cancel.
            this.Close();
        }

        private void GetOpLevel()
        {
            // Example: counts 2,1,0,0,0 give OutLimit "3" (2+1), OutAudit "4" (2·1 + 1·2) and
            // OutLowOp "2", because the chain picks the highest-numbered level whose count is
            // non-zero.
            OutLimit = (edtOne.Value + edtTwo.Value + edtThree.Value + edtFour.Value + edtFive.Value).ToString();
            OutAudit = (edtOne.Value + edtTwo.Value * 2 + edtThree.Value * 3 + edtFour.Value * 4 + edtFive.Value * 5).ToString();
            if (edtFive.Value > 0)
            {
                OutLowOp = "5";
            }
            else if (edtFour.Value > 0)
            {
                OutLowOp = "4";
            }
            else if (edtThree.Value > 0)
            {
                OutLowOp = "3";
            }
            else if (edtTwo.Value > 0)
            {
                OutLowOp = "2";
            }
            else if (edtOne.Value > 0)
            {
                OutLowOp = "1";
            }
            else
            {
                // Only reached when every count is zero, which btnOk_Click rejects before calling
                // this method.
                OutLowOp = "0";
            }

        }


        private void btnOk_Click(object sender, EventArgs e)
        {
            // Compares the displayed text, so the amount is rejected only when it is shown exactly
            // as "0.00".
            if (edtAmt.Text == "0.00")
            {
                PubDialog.ShowDlgForm("金额档不能为0", pubField.pubDlgInfo.mt_Information,
                    pubField.pubDlgButton.mb_OK);
                edtAmt.Focus();
                return;
            }
            if (edtFive.Value == 0 && edtFour.Value == 0 && edtOne.Value == 0 && edtThree.Value == 0 && edtTwo.Value == 0)
            {
                PubDialog.ShowDlgForm("至少有一个级别人数不能为0", pubField.pubDlgInfo.mt_Information,
                    pubField.pubDlgButton.mb_OK);
                return;
            }
            // Setting DialogResult before Close makes the form close with OK even though Close is
            // called explicitly.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OutAmt = edtAmt.Text;
            this.OutOne = edtOne.Text;
            this.OutTwo = edtTwo.Text;
            this.OutThree = edtThree.Text;
            this.OutFour = edtFour.Text;
            this.OutFive = edtFive.Text;
            // Must come before reading IsStrictControlValue so that OutControl reflects the
            // checkbox.
            checkConfig.IsStrictControl = chkControl.Checked;
            OutControl = checkConfig.IsStrictControlValue;
            // Has to run before the int.Parse calls below, which parse the strings it produces.
            GetOpLevel();

            checkConfig.Amount = edtAmt.Value;
            checkConfig.Level1Count = edtOne.Value;
            checkConfig.Level2Count = edtTwo.Value;
            checkConfig.Level3Count = edtThree.Value;
            checkConfig.Level4Count = edtFour.Value;
            checkConfig.Level5Count = edtFive.Value;
            checkConfig.LimitTimes = int.Parse(OutLimit);
            checkConfig.Audit = int.Parse(OutAudit);
            checkConfig.LowestOperatorLevel = int.Parse(OutLowOp);
            this.Close();
        }
        #endregion

        #region
        public bool isModify = false;
        CLPubFunction.CSPubDialog PubDialog = new CLPubFunction.CSPubDialog();
        CheckConfigInfo checkConfig = new CheckConfigInfo();
        [Obsolete("请使用CheckConfig")]
        private string OutAmt;
        [Obsolete("请使用CheckConfig")]
        private string OutOne;
        [Obsolete("请使用CheckConfig")]
        private string OutTwo;
        [Obsolete("请使用CheckConfig")]
        private string OutThree;
        [Obsolete("请使用CheckConfig")]
        private string OutFour;
        [Obsolete("请使用CheckConfig")]
        private string OutFive;
        [Obsolete("请使用CheckConfig")]
        private string OutControl;
        [Obsolete("请使用CheckConfig")]
        private string OutAudit;
        [Obsolete("请使用CheckConfig")]
        private string OutLimit;
        [Obsolete("请使用CheckConfig")]
        private string OutLowOp;
        /// <summary>
        /// Returns the same object btnOk_Click updates; read it only after the dialog returns OK.
        /// </summary>
        internal CheckConfigInfo CheckConfig
        {
            get
            {
                return checkConfig;
            }
        }
        #endregion

        private void FrmCheckModify_Load(object sender, EventArgs e)
        {
            if (isModify == true)
            {
                // Locks just the inner text box of the amount control; this only takes effect if
                // isModify was set before the form loaded.
                edtAmt.tbxMoney.ReadOnly = true;
            }
        }
    }
}
