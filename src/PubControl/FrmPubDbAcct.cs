/*
 * Modal account picker. The Load handler fills the list from UcAccount.GetAccounts using CurType
 * and AcctType. OK or a double-click copies the selected display strings into OutList and closes
 * the form with DialogResult.OK. Callers set isMultiSelect, CurType and AcctType before showing
 * it, because they are read only at load time.
 */
using System;
using System.Collections.Specialized;
using System.Drawing;
using System.Windows.Forms;
using BaseFormDll;
using DevComponents.DotNetBar;

namespace PubControl
{
    /// <summary>
    /// 选择账户：选中的账户显示串放在 OutList
    /// </summary>
    public class FrmPubDbAcct : BaseForm
    {
        public bool isMultiSelect = true;
        public string TransCode = "";
        public string CurType = "";
        public string AcctType = "";
        public StringCollection OutList = new StringCollection();
        private ListBox lstAcct = new ListBox();
        private ButtonX btnOk = new ButtonX();
        private ButtonX btnExit = new ButtonX();

        public FrmPubDbAcct()
        {
            Text = "选择账户";
            TabText = Text;
            ClientSize = new Size(520, 330);
            StartPosition = FormStartPosition.CenterParent;
            lstAcct.SetBounds(12, 12, 496, 270);
            btnOk.SetBounds(352, 292, 75, 25);
            btnOk.Text = "确定";
            btnExit.SetBounds(433, 292, 75, 25);
            btnExit.Text = "取消";
            btnExit.DialogResult = DialogResult.Cancel;
            btnOk.Click += btnOk_Click;
            lstAcct.DoubleClick += btnOk_Click;
            ribbonClient.Controls.AddRange(new Control[] { lstAcct, btnOk, btnExit });
            AcceptButton = btnOk;
            CancelButton = btnExit;
            Load += delegate
            {
                // Set at load rather than in the constructor, so an isMultiSelect value assigned
                // after construction still takes effect.
                lstAcct.SelectionMode = isMultiSelect ? SelectionMode.MultiExtended : SelectionMode.One;
                foreach (string acct in UcAccount.GetAccounts(CurType, AcctType))
                {
                    lstAcct.Items.Add(acct);
                }
            };
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // With nothing selected the click does nothing and the dialog stays open.
            if (lstAcct.SelectedItems.Count == 0)
            {
                return;
            }
            // OutList is cleared only on a successful pick, so Cancel leaves the previous result
            // in place.
            OutList.Clear();
            foreach (object acct in lstAcct.SelectedItems)
            {
                OutList.Add((string)acct);
            }
            DialogResult = DialogResult.OK;
        }
    }
}
