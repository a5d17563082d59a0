/*
 * Holds the single main window and its settings menu. Each menu item builds a new settings screen
 * and passes it to FormShow; the batch-import item first queries the server and stores the result
 * in the shared data pool. The window title and the account-group screen depend on the running
 * AppVersion.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CLNewStrQuery;
using CLPubFunction;
using OperClass;
using pubField;
using SysSetting;

namespace MenuClass
{
    /// <summary>
    /// 主窗口：菜单“系统设置”的每一项经 FormShow 打开一个设置界面
    /// </summary>
    public class FormMainInfo : Form
    {
        private static FormMainInfo instance;
        public MenuStrip MainMenu = new MenuStrip();

        public static FormMainInfo Instance
        {
            get
            {
                // A closed main window is disposed, so the next access builds a fresh one instead
                // of returning the disposed instance.
                if (instance == null || instance.IsDisposed)
                {
                    instance = new FormMainInfo();
                }
                return instance;
            }
        }

        private FormMainInfo()
        {
            Text = CSPubFuntion.AppVersion == AppVersion.ConstructionAccount ? "现金管理客户端（建设账户版）" : "现金管理客户端";
            ClientSize = new Size(900, 600);
            StartPosition = FormStartPosition.CenterScreen;
            ToolStripMenuItem menu = new ToolStripMenuItem("系统设置");
            menu.DropDownItems.Add("复核权限设置", null, delegate { FormShow(new FrmCheckConfig(), ""); });
            menu.DropDownItems.Add("账户组设置", null, delegate
            {
                FormShow(CSPubFuntion.AppVersion == AppVersion.ConstructionAccount ? (Form)new FrmAccGroupSetSeldarel() : new FrmAccGroupSet(), "");
            });
            menu.DropDownItems.Add("账簿组设置", null, delegate { FormShow(new FrmSetLogAcctGroup(), ""); });
            menu.DropDownItems.Add("批量导入设置", null, delegate
            {
                // The query runs, and its result is stored under BatchSetInfo, before the screen
                // is constructed.
                pubDataPool.Instance.SetDatabyKey("BatchSetInfo", QueryBatchSetInfo());
                FrmBatchSetInfo frm = new FrmBatchSetInfo();
                frm.LoadFlag = "1";
                FormShow(frm, "");
            });
            MainMenu.Items.Add(menu);
            Controls.Add(MainMenu);
            MainMenuStrip = MainMenu;
        }

        /// <summary>
        /// 本企业在服务器上的批量导入设置（CQLT01）；服务器连不上时为空
        /// </summary>
        private static csDataImport QueryBatchSetInfo()
        {
            OperXml xml = new OperXml();
            csDataImport setups = new csDataImport();
            string error;
            CommClient.MakeHead(xml, "CQLT01");
            // The response code is not checked here; rows are loaded whenever the exchange itself
            // succeeds and the reply carries them.
            if (CommClient.SendRecv(xml, out error))
            {
                CommClient.LoadRows(xml, setups);
            }
            return setups;
        }

        /// <summary>
        /// 显示界面；mode 为 "dialog" 时以模式对话框显示，关闭后才返回
        /// </summary>
        public void FormShow(Form form, string mode)
        {
            if (mode == "dialog")
            {
                form.ShowDialog();
            }
            else
            {
                // Setting Owner keeps the screen above the main window and closes it when the main
                // window closes.
                form.Owner = this;
                form.StartPosition = FormStartPosition.CenterParent;
                form.Show();
            }
        }
    }
}
