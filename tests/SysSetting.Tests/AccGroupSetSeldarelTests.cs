/*
 * Drives FrmAccGroupSetSeldarel through UiHarness and checks both the form's lists and the
 * requests and group rows on the harness server. Group builds the handler for the group dialog.
 * Members reads one group's account numbers from the server rows, sorted the same way as Items
 * from AccGroupSetTests, so the two arrays can be compared directly. Each test runs its steps
 * inside Run. It passes the dialog answers to Answer before the click that opens the dialog, then
 * reads the resulting message from LastSeen.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CLNewStrQuery;
using OperClass;
using pubField;
using Xunit;
using static SysSetting.Tests.AccGroupSetTests;
using static SysSetting.Tests.UiHarness;

namespace SysSetting.Tests
{
    public class AccGroupSetSeldarelTests
    {
        /// <summary>
        /// The returned action fills the number box tbXAcctGrpNo and the name box txtCode, then
        /// presses btnOk. It can be passed to Answer as it is, or called from inside a larger
        /// handler, as the validation and rename steps do.
        /// </summary>
        private static System.Action<Form> Group(string no, string name)
        {
            return f =>
            {
                Get<TextBox>(f, "tbXAcctGrpNo").Text = no;
                Get<TextBox>(f, "txtCode").Text = name;
                Click(f, "btnOk");
            };
        }

        /// <summary>
        /// Only rows whose GroupNo matches exactly are taken. The numbers are sorted with OrderBy
        /// so the result lines up with Items; a group with no rows gives an empty array.
        /// </summary>
        private static string[] Members(UiHarness h, string group)
        {
            return h.Server.AccountGroups.Where(r => r["GroupNo"] == group).Select(r => r["AccNo"]).OrderBy(a => a).ToArray();
        }

        [Fact]
        public void LoadNewGroupMoveInSaveInPackagesOfForty()
        {
            // Every test in this file builds the harness with this same argument string, unlike
            // the FrmAccGroupSet tests.
            using (UiHarness h = new UiHarness("AppVersion=ConstructionAccount"))
            {
                Run(() =>
                {
                    // 40 more accounts, so that one group needs two C209 packages.
                    csAccountQuery accounts = (csAccountQuery)pubDataPool.Instance.GetDatabyKey("AcctAuthObj");
                    // i.ToString("00") pads to two digits, so i = 5 gives 6222020100000105 and i =
                    // 39 gives 6222020100000139; each number stays 16 digits and differs from the
                    // others.
                    for (int i = 0; i < 40; i++)
                    {
                        accounts.AddStringList("62220201000001" + i.ToString("00") + "|11|01|北京备用户" + i + "|1|1|");
                    }
                    // The extended list is stored back under the same key before the form opens,
                    // so the form's ungrouped list shows 45 accounts.
                    pubDataPool.Instance.SetDatabyKey("AcctAuthObj", accounts);
                    FrmAccGroupSetSeldarel form = Open<FrmAccGroupSetSeldarel>("账户组设置");
                    ComboBox groups = Get<ComboBox>(form, "cmbGroup");
                    Assert.Equal(new[] { "1000-未分组账户", "2001-集团直属" }, groups.Items.Cast<string>());
                    Assert.Equal(45, Items(form, "lvUnGroup").Length);
                    Assert.Equal(3, Get<TreeView>(form, "treeView1").Nodes.Count);

                    // Pressing OK with both boxes still empty puts the message in labelXrr and
                    // leaves the dialog open, so the same handler can then fill in 3001 and press
                    // OK again.
                    Answer(f =>
                    {
                        Click(f, "btnOk");
                        Assert.Equal("组号和组名都必须输", Get<Label>(f, "labelXrr").Text);
                        Group("3001", "备用户")(f);
                    });
                    Click(form, "btnAddGroup");
                    Assert.Equal("3001-备用户", groups.Text);
                    // A second add with the same number and name is refused with the
                    // duplicate-name message.
                    Answer(Group("3001", "备用户"));
                    Click(form, "btnAddGroup");
                    Assert.Equal("不能添加相同的账户组名！", LastSeen);

                    // After the add, the combo still shows 3001, so select-all moves every one of
                    // the 45 ungrouped accounts into the new group.
                    Get<CheckBox>(form, "chkSelectAllUnGroup").Checked = true;
                    Click(form, "btnAddIn");
                    Assert.Equal(45, Items(form, "lvGroup").Length);

                    // From the tree: 北京 lists every account of the province; those already in the group are skipped.
                    groups.SelectedIndex = groups.Items.IndexOf("2001-集团直属");
                    Get<DevComponents.DotNetBar.TabControl>(form, "tabControl1").SelectedTabIndex = 1;
                    Get<TreeView>(form, "treeView1").Nodes[0].Checked = true;
                    Click(form, "btnAddIn");
                    // The count and the Distinct count are both 46, so accounts that were already
                    // in 2001 and also sit under 北京 appear once.
                    Assert.Equal(46, Items(form, "lvGroup").Length);
                    Assert.Equal(46, Items(form, "lvGroup").Distinct().Count());

                    // One Ok is given for each confirmation that the submit raises.
                    Answer(Ok, Ok);
                    Click(form, "btnSubmit");
                    Assert.Equal("提交成功！", LastSeen);
                    // One C208 is followed by two C209 per group: 46 and 45 members, sent in
                    // packages of at most forty, split as 40 + 6 and 40 + 5.
                    Assert.Equal(new[] { "C208", "C209", "C209", "C209", "C209" }, h.Server.Received);
                    Assert.Equal(46, Members(h, "2001").Length);
                    Assert.Equal(45, Members(h, "3001").Length);
                    // The third request, the second C209, carries OpCod U.
                    Assert.Contains("<OpCod>U</OpCod>", h.Server.ReceivedXml[2]);
                    Assert.Equal(Items(form, "lvGroup"), Members(h, "2001"));

                    // Reopened in the same run: the same groups, and the tree tab is filled.
                    form.Close();
                    form = Open<FrmAccGroupSetSeldarel>("账户组设置");
                    Assert.Equal(new[] { "1000-未分组账户", "2001-集团直属", "3001-备用户" }, Get<ComboBox>(form, "cmbGroup").Items.Cast<string>());
                    Assert.Equal(new[] { "北京", "上海", "广东" }, Get<TreeView>(form, "treeView1").Nodes.Cast<TreeNode>().Select(n => n.Text));
                    // Nothing was changed since reopening, so the submit only reports that there
                    // is nothing to send.
                    Click(form, "btnSubmit");
                    Assert.Equal("设置未修改，不需要提交！", LastSeen);
                });
            }
        }

        [Fact]
        public void RenameMoveOutAndDeleteGroupsKnownToTheServer()
        {
            using (UiHarness h = new UiHarness("AppVersion=ConstructionAccount"))
            {
                Run(() =>
                {
                    // Adds server member rows for groups 2002 and 2003, so that deleting those
                    // groups has rows to remove.
                    h.Server.AccountGroups.Add(new Dictionary<string, string> { { "GroupNo", "2002" }, { "GroupName", "集团二部" }, { "Prov", "31" }, { "AccNo", "6222031000000022" }, { "Cur", "01" } });
                    h.Server.AccountGroups.Add(new Dictionary<string, string> { { "GroupNo", "2003" }, { "GroupName", "集团三部" }, { "Prov", "44" }, { "AccNo", "6222044000000032" }, { "Cur", "01" } });
                    // The same two groups are added to the local AGroupObj pool, which makes the
                    // form list them as existing groups.
                    csDataImport known = (csDataImport)pubDataPool.Instance.GetDatabyKey("AGroupObj");
                    known.AddStringList("2002|集团二部|");
                    known.AddStringList("2003|集团三部|");
                    pubDataPool.Instance.SetDatabyKey("AGroupObj", known);
                    FrmAccGroupSetSeldarel form = Open<FrmAccGroupSetSeldarel>("账户组设置");
                    ComboBox groups = Get<ComboBox>(form, "cmbGroup");

                    groups.SelectedIndex = groups.Items.IndexOf("2001-集团直属");
                    Answer(f =>
                    {
                        // During a rename the number box is disabled, so only the name changes and
                        // the group keeps number 2001.
                        Assert.False(Get<TextBox>(f, "tbXAcctGrpNo").Enabled);
                        Group("2001", "集团-总部")(f);
                    });
                    Click(form, "btnModifyGroup");
                    Assert.Equal("2001-集团-总部", groups.Text);
                    Check(form, "lvGroup", "6222044000000031");
                    Click(form, "btnMoveOut");
                    Assert.Equal(new[] { "6222020100000011", "6222031000000021" }, Items(form, "lvGroup"));

                    // Each delete is confirmed with one Ok.
                    foreach (string group in new[] { "2002-集团二部", "2003-集团三部" })
                    {
                        groups.SelectedIndex = groups.Items.IndexOf(group);
                        Answer(Ok);
                        Click(form, "btnDelGroup");
                    }
                    Assert.Equal(new[] { "1000-未分组账户", "2001-集团-总部" }, groups.Items.Cast<string>());

                    Answer(Ok, Ok);
                    Click(form, "btnSubmit");
                    Assert.Equal("提交成功！", LastSeen);
                    // Only the C211 requests are compared, one for each deleted group, so other
                    // requests in the list do not affect the check.
                    Assert.Equal(new[] { "C211", "C211" }, h.Server.Received.Where(c => c == "C211"));
                    Assert.Empty(Members(h, "2002"));
                    Assert.Empty(Members(h, "2003"));
                    Assert.Equal(new[] { "6222020100000011", "6222031000000021" }, Members(h, "2001"));
                    Assert.Equal("集团-总部", h.Server.AccountGroups.First(r => r["GroupNo"] == "2001")["GroupName"]);
                });
            }
        }

        [Fact]
        public void AGroupWhoseMembersCouldNotBeReadIsNotDeletedOnSave()
        {
            using (UiHarness h = new UiHarness("AppVersion=ConstructionAccount"))
            {
                Run(() =>
                {
                    // The server is stopped before the form opens, so reading the group data fails
                    // with the error message.
                    h.Server.Stop();
                    FrmAccGroupSetSeldarel form = Open<FrmAccGroupSetSeldarel>("账户组设置");
                    Assert.Equal("取组数据出错", LastSeen);
                    // Restarts on the port taken from CommClient.ServerUrl, so the later submits
                    // reach it.
                    h.Server.Start(new Uri(CommClient.ServerUrl).Port);

                    // Saved twice: as opened, and again after reopening from the saved rows.
                    foreach (string group in new[] { "3001", "3002" })
                    {
                        // Three answers per round: one for the new-group dialog, then two for the
                        // submit confirmations.
                        Answer(Group(group, "备用户"), Ok, Ok);
                        Click(form, "btnAddGroup");
                        Click(form, "btnSubmit");
                        Assert.Equal("提交成功！", LastSeen);
                        form.Close();
                        form = Open<FrmAccGroupSetSeldarel>("账户组设置");
                    }
                    // No C211 was sent, and 2001 still has its 3 server members after two saves,
                    // the second one made from the reloaded rows.
                    Assert.DoesNotContain("C211", h.Server.Received);
                    Assert.Equal(3, Members(h, "2001").Length);
                });
            }
        }
    }
}
