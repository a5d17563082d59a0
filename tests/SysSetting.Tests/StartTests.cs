using System.Linq;
using System.Windows.Forms;
using PubControl;
using Xunit;
using static SysSetting.Tests.UiHarness;

namespace SysSetting.Tests
{
    public class StartTests
    {
        [Theory]
        [InlineData("Standard")]
        [InlineData("ConstructionAccount")]
        public void EveryMenuEntryOpensItsScreenWithItsData(string edition)
        {
            using (new UiHarness("AppVersion=" + edition))
            {
                Run(() =>
                {
                    FrmCheckConfig check = Open<FrmCheckConfig>("复核权限设置");
                    Assert.True(check.Visible);
                    Form groups = edition == "Standard" ? (Form)Open<FrmAccGroupSet>("账户组设置") : Open<FrmAccGroupSetSeldarel>("账户组设置");
                    Assert.NotEmpty(Get<ListView>(groups, "lvUnGroup").Items);
                    Assert.NotEmpty(Get<TreeView>(groups, "treeView1").Nodes);
                    FrmSetLogAcctGroup ledgers = Open<FrmSetLogAcctGroup>("账簿组设置");
                    Assert.Equal(7, Get<UcAccount>(ledgers, "cmbDbAcct").Items.Count);
                    FrmBatchSetInfo batch = Open<FrmBatchSetInfo>("批量导入设置");
                    Assert.Equal(2, Get<UCcombox>(batch, "cmbTransCode").Items.Count);
                    Assert.Empty(Seen);
                });
            }
        }
    }
}
