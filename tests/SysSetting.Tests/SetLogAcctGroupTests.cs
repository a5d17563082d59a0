using System.IO;
using System.Linq;
using System.Windows.Forms;
using PubControl;
using pubField;
using Xunit;
using static SysSetting.Tests.AccGroupSetTests;
using static SysSetting.Tests.UiHarness;

namespace SysSetting.Tests
{
    public class SetLogAcctGroupTests
    {
        private static void Pick(FrmSetLogAcctGroup form, string accNo)
        {
            Answer(f =>
            {
                ListBox list = All<ListBox>(f).Single();
                list.SelectedIndex = list.Items.Cast<string>().ToList().FindIndex(a => a.StartsWith(accNo));
                Click(f, "btnOk");
            });
            Click(form, "btnAcctSeck");
        }

        private static void CheckLedgers(Form form, string list, params string[] ledgers)
        {
            foreach (ListViewItem item in Get<ListView>(form, list).Items)
            {
                item.Checked = ledgers.Contains(item.Text.Split(',')[0]);
            }
        }

        [Fact]
        public void QueryNewGroupMoveInSaveAndQueryAgain()
        {
            using (UiHarness h = new UiHarness())
            {
                Run(() =>
                {
                    FrmSetLogAcctGroup form = Open<FrmSetLogAcctGroup>("账簿组设置");
                    UcAccount account = Get<UcAccount>(form, "cmbDbAcct");
                    Assert.Equal(7, account.Items.Count);
                    Click(form, "btnSubmit");
                    Assert.Equal("请选择一个账户!", LastSeen);

                    Pick(form, "6222020100000011");
                    Assert.StartsWith("6222020100000011", account.Text);
                    Click(form, "btnSubmit");
                    ComboBox groups = Get<ComboBox>(form, "cmbGroup");
                    Assert.Equal("1000-未分组账簿", groups.Text);
                    Assert.Contains("110102,差旅费账簿", Get<ListView>(form, "lvUnGroup").Items.Cast<ListViewItem>().Select(i => i.Text));
                    Assert.Equal(4, Get<ListView>(form, "lvUnGroup").Items.Count);

                    Answer(Name("差旅"));
                    Click(form, "btnAdd");
                    Assert.Equal("1001-差旅", groups.Text);
                    Answer(Name("办公"));
                    Click(form, "btnAdd");
                    Assert.Equal("1002-办公", groups.Text);
                    Answer(Cancel);
                    Click(form, "btnAdd");
                    Assert.Equal(3, groups.Items.Count);

                    groups.SelectedIndex = groups.Items.IndexOf("1001-差旅");
                    CheckLedgers(form, "lvUnGroup", "110101", "110102", "1102");
                    Click(form, "btnMoveAdd");
                    Assert.Equal("1001-差旅", groups.Text);
                    CheckLedgers(form, "listGroup", "1102");
                    Click(form, "btnMoveDel");
                    Assert.Equal(new[] { "110101,工资账簿", "110102,差旅费账簿" }, Get<ListView>(form, "listGroup").Items.Cast<ListViewItem>().Select(i => i.Text));

                    Answer(Cancel);
                    Click(form, "btnSave");
                    Assert.DoesNotContain("CMLA01", h.Server.Received);
                    Answer(Ok, Ok);
                    Click(form, "btnSave");
                    Assert.Equal("设置成功", LastSeen);
                    Assert.Equal(4, File.ReadAllLines(pubDataPath.DetailPath + "UpLogAccGroup.3100012345_0001").Length);
                    Assert.Equal(new[] { "110101", "110102" }, h.Server.LedgerGroups.Where(r => r["GroupNo"] == "1001").Select(r => r["LogAccNo"]));

                    Click(form, "btnSubmit");
                    Assert.Equal(new[] { "1000-未分组账簿", "1001-差旅" }, groups.Items.Cast<string>());
                    Assert.Equal(new[] { "CQRA21", "CQLT03", "CMLA01", "CQRA21", "CQLT03" }, h.Server.Received);
                });
            }
        }

        [Fact]
        public void RenameDeleteAndAnAccountWithoutLedgers()
        {
            using (new UiHarness())
            {
                Run(() =>
                {
                    FrmSetLogAcctGroup form = Open<FrmSetLogAcctGroup>("账簿组设置");
                    Pick(form, "6222044000000031");
                    Click(form, "btnSubmit");
                    Assert.Equal("没有账簿分组数据!", LastSeen);

                    Pick(form, "6222031000000021");
                    Click(form, "btnSubmit");
                    ComboBox groups = Get<ComboBox>(form, "cmbGroup");
                    Answer(Name("上海"));
                    Click(form, "btnAdd");
                    CheckLedgers(form, "lvUnGroup", "2101", "210101");
                    Click(form, "btnMoveAdd");
                    Answer(Name("上海-工资"));
                    Click(form, "btnEdit");
                    Assert.Equal("1001-上海-工资", groups.Text);
                    Assert.Equal(2, Get<ListView>(form, "listGroup").Items.Count);

                    groups.SelectedIndex = 0;
                    Click(form, "btnEdit");
                    Assert.Equal("不能修改未分组账簿名", LastSeen);

                    groups.SelectedIndex = 1;
                    Answer(Cancel);
                    Click(form, "btnDel");
                    Assert.Equal(2, groups.Items.Count);
                    Answer(Ok);
                    Click(form, "btnDel");
                    Assert.Equal(new[] { "1000-未分组账簿" }, groups.Items.Cast<string>());
                    Assert.Equal(3, Get<ListView>(form, "lvUnGroup").Items.Count);
                });
            }
        }

        [Fact]
        public void AnAccountChangeDropsTheQueriedRows()
        {
            using (UiHarness h = new UiHarness())
            {
                Run(() =>
                {
                    FrmSetLogAcctGroup form = Open<FrmSetLogAcctGroup>("账簿组设置");
                    Pick(form, "6222020100000011");
                    Click(form, "btnSubmit");
                    Pick(form, "6222020100000012");
                    // Nothing is saved for the new account before it is queried.
                    Assert.False(Get<Button>(form, "btnSave").Enabled);

                    Pick(form, "6222020100000011");
                    Click(form, "btnSubmit");
                    Assert.Equal(4, Get<ListView>(form, "lvUnGroup").Items.Count);
                    Assert.True(Get<Button>(form, "btnSave").Enabled);
                });
            }
        }
    }
}
