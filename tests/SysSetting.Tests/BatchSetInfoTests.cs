/*
 * Drives FrmBatchSetInfo, the batch import setup screen, through UiHarness. A transaction code is
 * chosen through UCcombox.InitValue and queried; rows of lvField are loaded into the edit boxes,
 * changed with btnChange and saved with btnSubmit. Afterwards the tests check the requests and
 * BatchSetups on the harness server. They also check the screen after a reopen and when the server
 * is down.
 */
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using PubControl;
using Xunit;
using static SysSetting.Tests.UiHarness;

namespace SysSetting.Tests
{
    public class BatchSetInfoTests
    {
        /// <summary>
        /// Each row is returned as the texts of all its subitems, in column order.
        /// </summary>
        private static string[][] Rows(FrmBatchSetInfo form)
        {
            return Get<ListView>(form, "lvField").Items.Cast<ListViewItem>()
                .Select(i => i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray()).ToArray();
        }

        /// <summary>
        /// The code is put into the combo by InitValue before btnQry is clicked.
        /// </summary>
        private static void Query(FrmBatchSetInfo form, string transCode)
        {
            Get<UCcombox>(form, "cmbTransCode").InitValue = transCode;
            Click(form, "btnQry");
        }

        /// <summary>
        /// Setting Selected does not raise the list's Click event, so the private lvField_Click
        /// handler is invoked by reflection. Clearing the selection first leaves exactly one row
        /// selected.
        /// </summary>
        private static void ClickRow(FrmBatchSetInfo form, int row)
        {
            ListView list = Get<ListView>(form, "lvField");
            list.SelectedIndices.Clear();
            list.Items[row].Selected = true;
            typeof(FrmBatchSetInfo).GetMethod("lvField_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { list, System.EventArgs.Empty });
        }

        [Fact]
        public void QueryChangeARowAndSave()
        {
            using (UiHarness h = new UiHarness())
            {
                Run(() =>
                {
                    FrmBatchSetInfo form = Open<FrmBatchSetInfo>("批量导入设置");
                    // With no transaction chosen, the query is refused with a message.
                    Click(form, "btnQry");
                    Assert.Equal("请选择交易", LastSeen);

                    Query(form, "CMBP01");
                    Assert.Equal("2", Get<TextBox>(form, "txtERPRow").Text);
                    Assert.Equal(",", Get<TextBox>(form, "txtParase").Text);
                    Assert.Equal(new[] { false, true }, new[] { Get<CheckBox>(form, "chkFFS").Checked, Get<CheckBox>(form, "chkMFS").Checked });
                    // A row holds the field name, the ICC column, the ERP column and the length;
                    // the next check shows these same four values copied into txtField, txtICCCol,
                    // txtERPCol and txtLen.
                    Assert.Equal(new[] { "RecAcc", "2", "1", "24" }, Rows(form)[1]);
                    Assert.Equal(4, Get<ListView>(form, "lvField").Columns.Count);

                    ClickRow(form, 1);
                    Assert.Equal(new[] { "RecAcc", "2", "1", "24" },
                        new[] { "txtField", "txtICCCol", "txtERPCol", "txtLen" }.Select(t => Get<TextBox>(form, t).Text));
                    // An empty ERP column is refused and the row keeps its values.
                    Get<TextBox>(form, "txtERPCol").Text = "";
                    Click(form, "btnChange");
                    Assert.Equal("ERP对应字段不能为空", LastSeen);
                    Get<TextBox>(form, "txtERPCol").Text = "5";
                    Get<TextBox>(form, "txtLen").Text = "18";
                    Click(form, "btnChange");
                    Assert.Equal(new[] { "RecAcc", "2", "5", "18" }, Rows(form)[1]);

                    Click(form, "btnSubmit");
                    // Exactly two requests reach the server: the one successful query and the
                    // save.
                    Assert.Equal(new[] { "CQLT01", "CMLT01" }, h.Server.Received);
                    var setup = h.Server.BatchSetups.Single(r => r["TransCode"] == "CMBP01");
                    Assert.Equal(new[] { "3100012345", "1", "2", "1", "," },
                        new[] { setup["CorpNo"], setup["LoadFlag"], setup["LoadRow"], setup["FormatType"], setup["Parse"] });
                    // Each field takes five values in the parameter string; RecAcc is saved as
                    // 2|20|5|18, with the new ERP column 5 and length 18. The other fields are
                    // saved as they were queried.
                    Assert.Equal("PayAcc|1|20|2|22|RecAcc|2|20|5|18|Amount|3|15|4|16|Summary|4|30|3|32|", setup["Parameter"]);

                    // The server, started again, still has it.
                    Assert.Equal(setup["Parameter"], new BankServer.BankServer(Path.Combine(h.DataDir, "Server")).BatchSetups.Single(r => r["TransCode"] == "CMBP01")["Parameter"]);

                    // Opened again, the screen shows the saved setup from the server.
                    form.Close();
                    form = Open<FrmBatchSetInfo>("批量导入设置");
                    Query(form, "CMBP01");
                    Assert.Equal(new[] { "RecAcc", "2", "5", "18" }, Rows(form)[1]);
                });
            }
        }

        [Fact]
        public void OnlyTheFormatOfTheQueriedSetupIsChecked()
        {
            using (new UiHarness())
            {
                Run(() =>
                {
                    FrmBatchSetInfo form = Open<FrmBatchSetInfo>("批量导入设置");
                    // CMBP02 checks only chkFFS. A later query of CMBP01 clears it and checks
                    // chkMFS, and the list is replaced by its 4 rows rather than added to.
                    Query(form, "CMBP02");
                    Assert.Equal(new[] { true, false }, new[] { Get<CheckBox>(form, "chkFFS").Checked, Get<CheckBox>(form, "chkMFS").Checked });
                    Assert.Equal(new[] { "RecName", "2", "20", "38" }, Rows(form)[1]);
                    Query(form, "CMBP01");
                    Assert.Equal(new[] { false, true }, new[] { Get<CheckBox>(form, "chkFFS").Checked, Get<CheckBox>(form, "chkMFS").Checked });
                    Assert.Equal(4, Rows(form).Length);
                });
            }
        }

        [Fact]
        public void WithoutTheServerTheScreenOpensWithNoSetup()
        {
            using (UiHarness h = new UiHarness())
            {
                // The server is stopped before the form opens, so the query shows an empty list.
                h.Server.Stop();
                Run(() =>
                {
                    FrmBatchSetInfo form = Open<FrmBatchSetInfo>("批量导入设置");
                    Query(form, "CMBP01");
                    Assert.Empty(Rows(form));
                });
            }
        }
    }
}
