/*
 * Money entry box wrapping one TextBox. Its Text always reads back the parsed amount with two
 * decimals, and both assigning Text and leaving the box rewrite the box in that form.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace PubControl
{
    /// <summary>
    /// 金额输入框：Text 为两位小数的金额，Value 为其数值
    /// </summary>
    public class UCmoney : UserControl
    {
        public TextBox tbxMoney = new TextBox();

        public UCmoney()
        {
            tbxMoney.Location = new Point(0, 3);
            tbxMoney.Width = 200;
            tbxMoney.TextAlign = HorizontalAlignment.Right;
            // On leaving, the typed text is replaced by the formatted amount; for example,
            // "1,234.5" becomes "1234.50".
            tbxMoney.Leave += delegate { tbxMoney.Text = Text; };
            Controls.Add(tbxMoney);
        }

        public bool ChnRight { get; set; }
        public bool DispChn { get; set; }

        public bool ReadOnly
        {
            get { return tbxMoney.ReadOnly; }
            set { tbxMoney.ReadOnly = value; }
        }

        public double Value
        {
            get
            {
                double value;
                // Uses invariant culture, so '.' is the decimal point and ',' a group separator
                // whatever the system locale. Unparseable text counts as 0.
                return double.TryParse(tbxMoney.Text, NumberStyles.Number, CultureInfo.InvariantCulture, out value) ? value : 0;
            }
        }

        public override string Text
        {
            get { return Value.ToString("0.00", CultureInfo.InvariantCulture); }
            // Writes the raw value first so the getter can parse it, then writes back the
            // formatted result; for example, "abc" becomes "0.00".
            set { tbxMoney.Text = value; tbxMoney.Text = Text; }
        }
    }
}
