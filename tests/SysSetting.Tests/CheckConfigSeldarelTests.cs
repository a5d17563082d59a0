using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PubControl;
using Xunit;
using static SysSetting.Tests.CheckConfigTests;
using static SysSetting.Tests.UiHarness;

namespace SysSetting.Tests
{
    public class CheckConfigSeldarelTests
    {
        private static string[] Row(DataGridView grid, int row)
        {
            // Every cell must hold a value; a null Value would throw here.
            return grid.Rows[row].Cells.Cast<DataGridViewCell>().Select(c => c.Value.ToString()).ToArray();
        }

        [Fact]
        public void QueryAddModifyDeleteThroughTheBusinessObjects()
        {
            using (UiHarness h = new UiHarness("AppVersion=ConstructionAccount"))
            {
                Run(() =>
                {
                    FrmCheckConfig form = Open<FrmCheckConfig>("复核权限设置");
                    DataGridView grid = Get<UcShowDetail>(form, "ucShowCheckConfig").dgvSimeple;
                    // Nine columns, matching the nine values checked at 489.
                    Assert.Equal(9, grid.Columns.Count);
                    Assert.True(Get<UCcombox>(form, "cmbTransCodeSeldarel").Visible);

                    Click(form, "btnSubmit");
                    Assert.Equal("请选择交易码", LastSeen);
                    Get<UCcombox>(form, "cmbTransCodeSeldarel").InitValue = "S102";
                    // The answers, in order: accept setting up now, fill the rule dialog, confirm
                    // success.
                    Answer(Ok, Fill("80000", "2/1/0/0/0", true), Ok);
                    Click(form, "btnSubmit");
                    Assert.Equal(new[] { "请选择交易码", "该业务未设置复核权限，需要现在设置吗？", "复核设置", "增加复核设置成功" }, Seen);
                    // The five level counts fill columns 3 to 7. The checked control box shows as
                    // 严格控制.
                    Assert.Equal(new[] { "批量支付", "人民币", "80000.00", "2", "1", "0", "0", "0", "严格控制" }, Row(grid, 0));
                    Answer(Fill("300000.5", "1/1/1/1/0", false), Ok);
                    Click(form, "btnAdd");

                    Click(form, "btnSubmit");
                    // Amounts come back with two decimals, so 300000.5 lists as 300000.50.
                    Assert.Equal(new[] { "80000.00", "300000.50" }, new[] { Row(grid, 0)[2], Row(grid, 1)[2] });
                    Assert.Equal("非严格控制", Row(grid, 1)[8]);

                    Get<UcShowDetail>(form, "ucShowCheckConfig").SelectedIndex = 0;
                    Answer(f =>
                    {
                        // While modifying, the amount cannot be edited. The rule is found by
                        // amount at 506.
                        Assert.True(Get<UCmoney>(f, "edtAmt").tbxMoney.ReadOnly);
                        Assert.True(Get<CheckBox>(f, "chkControl").Checked);
                        Fill("80000", "3/0/0/0/1", false)(f);
                    }, Ok);
                    Click(form, "btnModify");
                    Assert.Equal(new[] { "批量支付", "人民币", "80000.00", "3", "0", "0", "0", "1", "非严格控制" }, Row(grid, 0));
                    Dictionary<string, string> rule = h.Server.CheckRules.Single(r => r["Amt"] == "80000.00");
                    // Flag 0 goes with the unchecked control box.
                    Assert.Equal(new[] { "S102", "01", "3", "1", "0", "4", "8", "5" },
                        new[] { rule["TransCode"], rule["Cur"], rule["Level1Count"], rule["Level5Count"], rule["Flag"], rule["LimitTimes"], rule["AuditWeight"], rule["LowOpWeight"] });

                    Get<UcShowDetail>(form, "ucShowCheckConfig").SelectedIndex = 1;
                    Answer(Ok, Ok);
                    Click(form, "btnDel");
                    Assert.Equal("删除复核设置成功", LastSeen);
                    Assert.Equal(1, grid.Rows.Count);
                    Assert.Equal(new[] { "80000.00" }, h.Server.CheckRules.Select(r => r["Amt"]));
                    // The delete carries none of the weights of the row modified before it.
                    Assert.Contains("<AuditWeight>0</AuditWeight>", h.Server.ReceivedXml.Last());
                    // Query, two adds, query, modify, delete. The submit without a code sent
                    // nothing.
                    Assert.Equal(new[] { "C307", "C306", "C306", "C307", "C309", "C310" }, h.Server.Received);
                });
            }
        }

        [Fact]
        public void EmptyResultCanBeDeclinedAndABadAmountStopsTheListing()
        {
            using (UiHarness h = new UiHarness("AppVersion=ConstructionAccount"))
            {
                Run(() =>
                {
                    FrmCheckConfig form = Open<FrmCheckConfig>("复核权限设置");
                    Get<UCcombox>(form, "cmbTransCodeSeldarel").InitValue = "S101";
                    // Declining the offer stops there: no further dialog opens.
                    Answer(Cancel);
                    Click(form, "btnSubmit");
                    Assert.Equal(new[] { "该业务未设置复核权限，需要现在设置吗？" }, Seen);

                    // An amount that is not a number makes the listing fail with a message.
                    h.Server.CheckRules.Add(new Dictionary<string, string>
                    {
                        { "TransCode", "S101" }, { "Cur", "01" }, { "Amt", "一万" }, { "Level1Count", "1" }, { "Level2Count", "0" },
                        { "Level3Count", "0" }, { "Level4Count", "0" }, { "Level5Count", "0" }, { "AuditWeight", "1" },
                        { "LimitTimes", "1" }, { "LowOpWeight", "1" }, { "Flag", "1" }
                    });
                    Click(form, "btnSubmit");
                    Assert.Equal("返回金额档数据有误", LastSeen);
                    // The listing stops with the bad row, and the grid stays empty.
                    Assert.Equal(0, Get<UcShowDetail>(form, "ucShowCheckConfig").dgvSimeple.Rows.Count);
                });
            }
        }

        [Fact]
        public void ACurrencyChangeEmptiesTheGrid()
        {
            using (UiHarness h = new UiHarness("AppVersion=ConstructionAccount"))
            {
                Run(() =>
                {
                    FrmCheckConfig form = Open<FrmCheckConfig>("复核权限设置");
                    Get<UCcombox>(form, "cmbTransCodeSeldarel").InitValue = "S101";
                    Answer(Ok, Fill("50000", "1/0/0/0/0", true), Ok);
                    Click(form, "btnSubmit");
                    DataGridView grid = Get<UcShowDetail>(form, "ucShowCheckConfig").dgvSimeple;
                    Assert.Equal(1, grid.Rows.Count);

                    Get<UCcombox>(form, "cmbCur").InitValue = "14";
                    // Changing the currency clears the grid at once.
                    Assert.Equal(0, grid.Rows.Count);
                    Click(form, "btnDel");
                    // With the grid empty, delete has nothing selected and sends nothing. The rule
                    // stays on the server.
                    Assert.Equal("请先选择一条记录", LastSeen);
                    Assert.Single(h.Server.CheckRules);
                });
            }
        }
    }
}
