/*
 * Text box that, in Int mode, rejects typed characters other than digits and control keys, and
 * reads its text back as an int.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;

namespace PubControl
{
    /// <summary>
    /// 数字输入框：InputType 为 Int 时只接受数字，Value 为其整数值
    /// </summary>
    public class UCNumText : TextBoxX
    {
        public enum InType
        {
            Int
        }

        public InType InputType { get; set; }

        public int Value
        {
            get
            {
                int value;
                // Empty, non-numeric or out-of-range text gives 0; for example, "12a" gives 0.
                return int.TryParse(Text, out value) ? value : 0;
            }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // Control characters such as Backspace pass through so the text can still be edited.
            if (InputType == InType.Int && !char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
            base.OnKeyPress(e);
        }
    }
}
