/*
 * Drives FrmAccGroupSet through UiHarness, with no argument string for the harness. It also holds
 * the list helpers that the FrmAccGroupSetSeldarel tests import statically: Name, Items and Check.
 * Each test opens the form inside Run and edits groups through the dialogs and buttons. It then
 * checks the combo and lists, and after a submit it checks the server rows and the files written.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using pubField;
using Xunit;
using static SysSetting.Tests.UiHarness;

namespace SysSetting.Tests
{
    public class AccGroupSetTests
    {
        /// <summary>
        /// Only the name is filled; the form chooses the number, which is 1002 after the existing
        /// 1001.
        /// </summary>
        internal static System.Action<Form> Name(string name)
        {
            return f => { Get<TextBox>(f, "txtCode").Text = name; Click(f, "btnOk"); };
        }

        /// <summary>
        /// Each item is reduced to its text up to the first space, which is the account number, and
        /// the numbers are sorted so the result does not depend on list order.
        /// </summary>
        internal static string[] Items(Form form, string list)
        {
            return Get<ListView>(form, list).Items.Cast<ListViewItem>().Select(i => i.Text.Split(' ')[0]).OrderBy(a => a).ToArray();
        }

        /// <summary>
        /// Every item is set, so items not named end up unchecked and checks from an earlier step
        /// do not carry over.
        /// </summary>
        internal static void Check(Form form, string list, params string[] accounts)
        {
            foreach (ListViewItem item in Get<ListView>(form, list).Items)
            {
                item.Checked = accounts.Contains(item.Text.Split(' ')[0]);
            }
        }

        /// <summary>
        /// Matches the full "number-name" text; a text not in the list gives index -1, which clears
        /// the combo's selection.
        /// </summary>
        private static void Select(Form form, string group)
        {
            ComboBox combo = Get<ComboBox>(form, "cmbGroup");
            combo.SelectedIndex = combo.Items.IndexOf(group);
        }

        [Fact]
        public void NewGroupMoveInMoveOutSave()
        {
            using (UiHarness h = new UiHarness())
            {
                Run(() =>
                {
                    FrmAccGroupSet form = Open<FrmAccGroupSet>("账户组设置");
                    ComboBox groups = Get<ComboBox>(form, "cmbGroup");
                    // The form opens on group 1000, with 1001 as the only other group; lxUnSel
                    // shows the count of the 6 ungrouped accounts.
                    Assert.Equal("1000-未分组账户", groups.Text);
                    Assert.Equal(new[] { "1000-未分组账户", "1001-结算户" }, groups.Items.Cast<string>());
                    Assert.Equal(6, Get<ListView>(form, "lvUnGroup").Items.Count);
                    Assert.Equal("6", Get<Label>(form, "lxUnSel").Text);
                    TreeView tree = Get<TreeView>(form, "treeView1");
                    Assert.Equal(new[] { "北京", "上海", "广东" }, tree.Nodes.Cast<TreeNode>().Select(n => n.Text));

                    Answer(Name("工资户"));
                    Click(form, "btnAddGroup");
                    Assert.Equal("1002-工资户", groups.Text);

                    Check(form, "lvUnGroup", "6222020100000012", "6222044000000032");
                    Click(form, "btnAddIn");
                    Get<DevComponents.DotNetBar.TabControl>(form, "tabControl1").SelectedTabIndex = 1;
                    Assert.True(Get<TabItem>(form, "tabItem2").IsSelected);
                    // The tree tab is selected before checking the 上海 node; this adds
                    // 6222031000000022 to the two accounts checked earlier, which makes 3, and
                    // lxSel shows 3.
                    tree.Nodes.Cast<TreeNode>().Single(n => n.Text == "上海").Checked = true;
                    Click(form, "btnAddIn");
                    Assert.Equal(new[] { "6222020100000012", "6222031000000022", "6222044000000032" }, Items(form, "lvGroup"));
                    Assert.Equal("3", Get<Label>(form, "lxSel").Text);

                    // 非当前组账户 offers the accounts of other groups too.
                    Get<ComboBox>(form, "comboBoxEx1").SelectedIndex = 1;
                    Assert.Contains("6222020100000011", Items(form, "lvUnGroup"));
                    Check(form, "lvUnGroup", "6222020100000011");
                    // The list tab is selected again before adding, because the tree tab was still
                    // selected.
                    Get<DevComponents.DotNetBar.TabControl>(form, "tabControl1").SelectedTabIndex = 0;
                    Click(form, "btnAddIn");
                    Check(form, "lvGroup", "6222020100000011", "6222044000000032");
                    Click(form, "btnMoveOut");
                    Assert.Equal(new[] { "6222020100000012", "6222031000000022" }, Items(form, "lvGroup"));
                    // 6222020100000011, taken from 1001, is listed under 1001 again after being
                    // moved out; 6222044000000032, taken from the ungrouped list, goes back to
                    // 1000.
                    Select(form, "1001-结算户");
                    Assert.Equal(new[] { "6222020100000011", "6222031000000021" }, Items(form, "lvGroup"));
                    Select(form, "1000-未分组账户");
                    Assert.Contains("6222044000000032", Items(form, "lvGroup"));

                    Answer(Ok, Ok);
                    Click(form, "buttonX1");
                    Assert.Equal("账户组设置成功", LastSeen);
                    // Reading the batch file makes the test fail if the submit did not write it
                    // under DetailPath.
                    string batch = File.ReadAllText(pubDataPath.DetailPath + "UpAccGroup.3100012345_0001");
                    Assert.Equal("CMLA00", h.Server.Received.Last());
                    // Group 1000 is left out; joining number and account gives for example
                    // 10026222020100000012, so group and member are checked together.
                    string[] saved = h.Server.AccountGroups.Where(r => r["GroupNo"] != "1000").Select(r => r["GroupNo"] + r["AccNo"]).ToArray();
                    Assert.Equal(new[] { "10016222020100000011", "10016222031000000021", "10026222020100000012", "10026222031000000022" }, saved.OrderBy(s => s));
                    // The server keeps its rows ordered by group number.
                    Assert.Equal(h.Server.AccountGroups.Select(r => r["GroupNo"]).OrderBy(g => g), h.Server.AccountGroups.Select(r => r["GroupNo"]));
                    // The local file AccGroup.acc holds the new group as its number and name
                    // separated by a tab.
                    Assert.Contains("1002\t工资户", File.ReadAllText(Path.Combine(h.DataDir, "AccGroup.acc")));

                    form.Close();
                    form = Open<FrmAccGroupSet>("账户组设置");
                    Select(form, "1002-工资户");
                    Assert.Equal(new[] { "6222020100000012", "6222031000000022" }, Items(form, "lvGroup"));
                    Click(form, "buttonX1");
                    Assert.Equal("设置未修改，不需要提交！", LastSeen);
                });
            }
        }

        [Fact]
        public void UngroupedGroupAndDuplicateNamesAreRefusedAndEmptyGroupsGo()
        {
            using (UiHarness h = new UiHarness())
            {
                Run(() =>
                {
                    FrmAccGroupSet form = Open<FrmAccGroupSet>("账户组设置");
                    ComboBox groups = Get<ComboBox>(form, "cmbGroup");
                    Answer(Name("新组"));
                    // Group 1000 can be neither renamed nor deleted, and a name that is already
                    // used is refused, so the combo still holds 2 groups.
                    Click(form, "btnModifyGroup");
                    Assert.Equal("不能修改未分组账户组名", LastSeen);
                    Click(form, "btnDelGroup");
                    Assert.Equal("不能删除未分组账户组", LastSeen);
                    Answer(Name("结算户"));
                    Click(form, "btnAddGroup");
                    Assert.Equal("不能添加相同的账户组名！", LastSeen);
                    Assert.Equal(2, groups.Items.Count);

                    // A new, still empty group can be renamed and deleted.
                    Answer(Name("临时"));
                    Click(form, "btnAddGroup");
                    Answer(Name("临时-二"));
                    Click(form, "btnModifyGroup");
                    Assert.Equal("1002-临时-二", groups.Text);
                    Answer(Ok);
                    Click(form, "btnDelGroup");
                    Assert.Equal(new[] { "1000-未分组账户", "1001-结算户" }, groups.Items.Cast<string>());

                    // Moving every member out asks, drops the group and returns the accounts to 1000.
                    Select(form, "1001-结算户");
                    Check(form, "lvGroup", "6222020100000011", "6222031000000021");
                    Answer(Ok);
                    Click(form, "btnMoveOut");
                    Assert.Equal(new[] { "1000-未分组账户" }, groups.Items.Cast<string>());
                    Assert.Equal(8, Items(form, "lvGroup").Length);
                    Assert.Equal("确定要将该组下所有账户删除吗？删除后该组将自动删除", Seen[Seen.Count - 1]);
                });
            }
        }

        [Fact]
        public void EditsNeverSavedDoNotComeBack()
        {
            using (new UiHarness())
            {
                Run(() =>
                {
                    FrmAccGroupSet form = Open<FrmAccGroupSet>("账户组设置");
                    Select(form, "1001-结算户");
                    Check(form, "lvGroup", "6222020100000011");
                    Click(form, "btnMoveOut");
                    Assert.Equal(new[] { "6222031000000021" }, Items(form, "lvGroup"));
                    form.Close();

                    // The move made before closing was never submitted, so the reopened form shows
                    // the original members and reports nothing to submit.
                    form = Open<FrmAccGroupSet>("账户组设置");
                    Select(form, "1001-结算户");
                    Assert.Equal(new[] { "6222020100000011", "6222031000000021" }, Items(form, "lvGroup"));
                    Click(form, "buttonX1");
                    Assert.Equal("设置未修改，不需要提交！", LastSeen);
                });
            }
        }
    }
}
