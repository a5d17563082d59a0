using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CLPubFunction;
using PubControl;
using Xunit;
using static SysSetting.Tests.UiHarness;

namespace SysSetting.Tests
{
    public class CheckConfigTests
    {
        /// <summary>Answers the 复核设置 dialog with an amount, five level counts and the strict box.</summary>
        internal static System.Action<Form> Fill(string amount, string levels, bool strict)
        {
            return f =>
            {
                Get<UCmoney>(f, "edtAmt").tbxMoney.Text = amount;
                string[] counts = levels.Split('/');
                string[] boxes = { "edtOne", "edtTwo", "edtThree", "edtFour", "edtFive" };
                for (int i = 0; i < 5; i++) Get<UCNumText>(f, boxes[i]).Text = counts[i];
                Get<CheckBox>(f, "chkControl").Checked = strict;
                Click(f, "btnOk");
            };
        }

        private static FrmCheckConfig OpenWithTransaction()
        {
            FrmCheckConfig form = Open<FrmCheckConfig>("复核权限设置");
            UCComboTree tree = Get<UCComboTree>(form, "cmbTransCode");
            tree.SelectedNode = tree.Nodes["01"].Nodes["0101"];
            return form;
        }

        private static void SelectRow(FrmCheckConfig form, int row)
        {
            Get<UcShowDetail>(form, "ucShowCheckConfig").SelectedIndex = row;
        }

        [Fact]
        public void QueryAddModifyDeleteAgainstTheServer()
        {
            using (UiHarness h = new UiHarness())
            {
                Run(() =>
                {
                    FrmCheckConfig form = OpenWithTransaction();
                    // No rules yet: reply 1028 goes straight into the add dialog.
                    Answer(Fill("50000", "1/2/0/0/0", true), Ok);
                    Click(form, "btnSubmit");
                    Assert.Equal(new[] { "增加复核级别设置", "增加复核设置成功" }, Seen);
                    Answer(Fill("200000", "1/1/1/0/0", false), Ok);
                    Click(form, "btnAdd");
                    DataGridView grid = Get<UcShowDetail>(form, "ucShowCheckConfig").dgvSimeple;
                    Assert.Equal(2, grid.Rows.Count);

                    Dictionary<string, string> first = h.Server.CheckRules.Single(r => r["Amt"] == "50000");
                    Assert.Equal(new[] { "0101", "01", "1", "2", "5", "3", "2", "1" },
                        new[] { first["TransCode"], first["Cur"], first["Level1Count"], first["Level2Count"], first["AuditWeight"], first["LimitTimes"], first["LowOpWeight"], first["Flag"] });
                    Assert.Equal("2", h.Server.CheckRules.Single(r => r["Amt"] == "200000")["Flag"]);

                    // Modify the second tier: the dialog opens with its values, not strict, amount locked.
                    SelectRow(form, 1);
                    Answer(f =>
                    {
                        Assert.Equal("200000.00", Get<UCmoney>(f, "edtAmt").Text);
                        Assert.False(Get<CheckBox>(f, "chkControl").Checked);
                        Assert.True(Get<UCmoney>(f, "edtAmt").tbxMoney.ReadOnly);
                        Fill("999", "0/0/2/0/0", true)(f);
                    }, Ok);
                    Click(form, "btnModify");
                    Dictionary<string, string> second = h.Server.CheckRules.Single(r => r["Amt"] == "200000");
                    Assert.Equal(new[] { "0", "2", "6", "2", "3", "1" },
                        new[] { second["Level1Count"], second["Level3Count"], second["AuditWeight"], second["LimitTimes"], second["LowOpWeight"], second["Flag"] });
                    Click(form, "btnSubmit");
                    Assert.Equal("2", grid.Rows[1].Cells["Level3Count"].Value);

                    // Delete the first tier after confirming.
                    SelectRow(form, 0);
                    Answer(Ok, Ok);
                    Click(form, "btnDel");
                    Assert.Equal("删除复核设置成功", LastSeen);
                    Assert.Equal(new[] { "200000" }, h.Server.CheckRules.Select(r => r["Amt"]));
                    Assert.Equal(1, grid.Rows.Count);
                });
            }
        }

        [Fact]
        public void RefusalsBeforeAnythingIsSent()
        {
            using (UiHarness h = new UiHarness())
            {
                Run(() =>
                {
                    FrmCheckConfig form = Open<FrmCheckConfig>("复核权限设置");
                    Click(form, "btnSubmit");
                    Assert.Equal("请选择一条二级交易", Get<ToolTip>(form, "balloonTip").GetToolTip(Get<Control>(form, "cmbTransCode")));
                    Click(form, "btnAdd");
                    Assert.Equal("请先进行查询，再增加记录", LastSeen);
                    Click(form, "btnModify");
                    Assert.Equal("请先选择一条记录", LastSeen);
                    Click(form, "btnDel");
                    Assert.Equal("请先选择一条记录", LastSeen);

                    UCComboTree tree = Get<UCComboTree>(form, "cmbTransCode");
                    tree.SelectedNode = tree.Nodes["02"].Nodes["0201"];
                    Answer(Fill("50000", "1/0/0/0/0", true), Ok);
                    Click(form, "btnSubmit");
                    // The same amount again is refused by the form itself.
                    Answer(Fill("50000", "2/0/0/0/0", true), Ok);
                    Click(form, "btnAdd");
                    Assert.Equal("请不要重复增加相同金额的设置", LastSeen);
                    // A currency change asks for a new query before an add.
                    Get<UCcombox>(form, "cmbCur").InitValue = "14";
                    Click(form, "btnAdd");
                    Assert.Equal("请先进行查询，再增加记录", LastSeen);
                    Assert.Equal(new[] { "CQLT00", "CMLT00" }, h.Server.Received);
                });
            }
        }

        [Fact]
        public void DialogRefusesZeroAmountAndZeroLevelsAndDerivesTheTotals()
        {
            using (new UiHarness())
            {
                Run(() =>
                {
                    FrmCheckModifySeldarel dialog = new FrmCheckModifySeldarel();
                    dialog.Show();
                    Answer(Ok, Ok);
                    Fill("0", "1/0/0/0/0", true)(dialog);
                    Assert.Equal("金额档不能为0", LastSeen);
                    Fill("100", "0/0/0/0/0", true)(dialog);
                    Assert.Equal("至少有一个级别人数不能为0", LastSeen);
                    Assert.True(dialog.Visible);

                    Fill("100", "0/1/0/2/0", false)(dialog);
                    CheckConfigInfo config = Get<CheckConfigInfo>(dialog, "CheckConfig");
                    Assert.Equal(new[] { 3, 10, 4 }, new[] { config.LimitTimes, config.Audit, config.LowestOperatorLevel });
                    Assert.Equal("2", config.IsStrictControlValue);
                    CSPubFuntion.AppVersion = AppVersion.ConstructionAccount;
                    Assert.Equal("0", config.IsStrictControlValue);
                    config.IsStrictControl = true;
                    Assert.Equal("1", config.IsStrictControlValue);
                });
            }
        }

        [Fact]
        public void TheButtonsLieInsideTheWindow()
        {
            using (new UiHarness())
            {
                Run(() =>
                {
                    FrmCheckConfig form = Open<FrmCheckConfig>("复核权限设置");
                    foreach (string name in new[] { "btnAdd", "btnModify", "btnDel" })
                    {
                        Control button = Get<Control>(form, name);
                        Assert.True(form.ClientRectangle.Contains(form.RectangleToClient(button.RectangleToScreen(button.ClientRectangle))), name);
                    }
                });
            }
        }
    }
}
