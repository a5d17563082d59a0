/*
 * Builds and shows a fixed-size modal dialog in code, with a message label and one or two buttons,
 * and returns the DialogResult of the button pressed. The shorter overloads fill in the
 * information kind, an empty caption and the button set, and all of them end in the four-argument
 * form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using pubField;

namespace CLPubFunction
{
    /// <summary>
    /// 模式消息框。按钮 mb_OK 只有“确定”，mb_OKAndCancel 为“确定”和“取消”；不给按钮时，确认类消息带“取消”。
    /// </summary>
    public class CSPubDialog
    {
        public DialogResult ShowDlgForm(string msg)
        {
            return ShowDlgForm(msg, pubDlgInfo.mt_Information);
        }

        public DialogResult ShowDlgForm(string msg, pubDlgInfo kind)
        {
            return ShowDlgForm(msg, kind, "", kind == pubDlgInfo.mt_Confirmation ? pubDlgButton.mb_OKAndCancel : pubDlgButton.mb_OK);
        }

        public DialogResult ShowDlgForm(string msg, pubDlgInfo kind, pubDlgButton buttons)
        {
            return ShowDlgForm(msg, kind, "", buttons);
        }

        public DialogResult ShowDlgForm(string msg, pubDlgInfo kind, string caption, pubDlgButton buttons)
        {
            using (Form dlg = new Form())
            {
                // An empty caption falls back to a title chosen by kind: one for confirmations and
                // another for every other kind.
                dlg.Text = caption != "" ? caption : (kind == pubDlgInfo.mt_Confirmation ? "确认" : "提示");
                dlg.FormBorderStyle = FormBorderStyle.FixedDialog;
                dlg.StartPosition = FormStartPosition.CenterScreen;
                dlg.MaximizeBox = false;
                dlg.MinimizeBox = false;
                dlg.ShowInTaskbar = false;
                dlg.ClientSize = new Size(360, 130);
                Label label = new Label();
                label.Text = msg;
                label.Location = new Point(20, 20);
                label.Size = new Size(320, 60);
                dlg.Controls.Add(label);
                Button ok = new Button();
                ok.Text = "确定";
                ok.DialogResult = DialogResult.OK;
                // Buttons keep the default 75-pixel width: a lone OK at x 140 sits near 180, the
                // centre of the 360-wide client area, and the pair at 95 and 190 spans 95–265,
                // which is also centred on 180.
                ok.Location = new Point(buttons == pubDlgButton.mb_OKAndCancel ? 95 : 140, 90);
                dlg.Controls.Add(ok);
                dlg.AcceptButton = ok;
                // With OK alone, Esc also closes the dialog with OK; a Cancel button takes over
                // this role below.
                dlg.CancelButton = ok;
                if (buttons == pubDlgButton.mb_OKAndCancel)
                {
                    Button cancel = new Button();
                    cancel.Text = "取消";
                    cancel.DialogResult = DialogResult.Cancel;
                    cancel.Location = new Point(190, 90);
                    dlg.Controls.Add(cancel);
                    dlg.CancelButton = cancel;
                }
                // ShowDialog blocks until a button or the title-bar close button ends the dialog,
                // and the using block then disposes the form.
                return dlg.ShowDialog();
            }
        }
    }
}
