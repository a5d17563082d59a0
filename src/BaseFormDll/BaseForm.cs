/*
 * Gives every screen a common base: a fill-docked ribbon client panel that holds the screen's
 * controls, one shared balloon tooltip for pointing at a control, and a helper that changes only a
 * control's right and bottom margins. Subclasses add their controls to ribbonClient, not to the
 * form itself.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar.Ribbon;

namespace BaseFormDll
{
    /// <summary>
    /// 所有界面的基类：窗体内容放在 ribbonClient 上
    /// </summary>
    public class BaseForm : Form
    {
        protected RibbonClientPanel ribbonClient;
        private ToolTip balloonTip = new ToolTip();

        public BaseForm()
        {
            // 基类按客户区 820×515 设计；未设 ribbonClient.Size 的界面以此为准
            ClientSize = new Size(820, 515);
            ribbonClient = new RibbonClientPanel();
            ribbonClient.Dock = DockStyle.Fill;
            ribbonClient.BackColor = SystemColors.Control;
            balloonTip.IsBalloon = true;
            this.Controls.Add(ribbonClient);
        }

        /// <summary>
        /// 界面标签页上的标题
        /// </summary>
        public string TabText { get; set; }

        /// <summary>
        /// 在控件旁显示气泡提示
        /// </summary>
        public void balloon(string title, string text, Control target)
        {
            balloonTip.ToolTipTitle = title;
            balloonTip.SetToolTip(target, text);
            // The tip opens at the target's bottom-left corner (y equals the target's height) and
            // closes after 3000 ms; SetToolTip also registers the same text as the hover tip.
            balloonTip.Show(text, target, 0, target.Height, 3000);
        }

        public void balloon(string text, Control target)
        {
            // Passes an empty title so that a title left on the shared ToolTip by an earlier call
            // is cleared.
            balloon("", text, target);
        }

        /// <summary>
        /// 调整控件的右、下边距，-1 表示不变
        /// </summary>
        public void ResetRightBottomMargin(Control c, int right, int bottom)
        {
            Padding m = c.Margin;
            // Padding is a struct, so a whole new value is assigned; e.g. margin (3,3,3,3) with
            // right 10 and bottom -1 becomes (3,3,10,3).
            c.Margin = new Padding(m.Left, m.Top, right < 0 ? m.Right : right, bottom < 0 ? m.Bottom : bottom);
        }
    }
}
