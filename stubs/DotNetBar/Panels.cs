// Replacement of the DevComponents DotNetBar controls, written for this project on plain WinForms.
// This file: PanelEx, GroupPanel (a panel with a caption; children are laid out below it inside
// a 3-px border, in the designer's coordinates relative to that inner area) and RibbonClientPanel.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class PanelEx : Panel
    {
        public ItemStyle Style { get; } = new ItemStyle();
        public Color CanvasColor { get; set; } = SystemColors.Control;
        public eDotNetBarStyle ColorSchemeStyle { get; set; }
    }
}

namespace DevComponents.DotNetBar.Controls
{
    public class GroupPanel : Panel
    {
        const int BorderWidth = 3, CaptionHeight = 18;
        static readonly Color BorderColor = Color.FromArgb(101, 147, 207);
        bool childrenPlaced;

        public GroupPanel()
        {
            SetStyle(ControlStyles.ResizeRedraw, true);
        }

        public ElementStyle Style { get; } = new ElementStyle();
        public ElementStyle StyleMouseDown { get; } = new ElementStyle();
        public ElementStyle StyleMouseOver { get; } = new ElementStyle();
        public Color CanvasColor { get; set; } = SystemColors.Control;
        public eDotNetBarStyle ColorSchemeStyle { get; set; }
        public bool IsShadowEnabled { get; set; }

        /// <summary>Client area inside the border, below the caption when there is one.</summary>
        public override Rectangle DisplayRectangle
        {
            get
            {
                Rectangle r = base.DisplayRectangle;
                int top = BorderWidth + (string.IsNullOrEmpty(Text) ? 0 : CaptionHeight);
                return new Rectangle(r.X + BorderWidth, r.Y + top,
                    Math.Max(0, r.Width - 2 * BorderWidth), Math.Max(0, r.Height - top - BorderWidth));
            }
        }

        /// <summary>
        /// The designer places non-docked children relative to the area inside the border and
        /// below the caption; when the handle is first created they are moved there once.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (childrenPlaced)
                return;
            childrenPlaced = true;
            Point offset = DisplayRectangle.Location - (Size)base.DisplayRectangle.Location;
            foreach (Control child in Controls)
                if (child.Dock == DockStyle.None)
                    child.Location += (Size)offset;
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            PerformLayout();
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (Pen pen = new Pen(BorderColor))
                e.Graphics.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
            if (string.IsNullOrEmpty(Text))
                return;
            Rectangle caption = new Rectangle(BorderWidth + 2, BorderWidth, Width - 2 * BorderWidth - 4, CaptionHeight);
            StringAlignment align = Style.TextAlignment == eStyleTextAlignment.Center ? StringAlignment.Center
                : Style.TextAlignment == eStyleTextAlignment.Far ? StringAlignment.Far : StringAlignment.Near;
            using (StringFormat format = new StringFormat { Alignment = align, LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter })
            using (Brush brush = new SolidBrush(ForeColor))
                e.Graphics.DrawString(Text, Font, brush, caption, format);
        }
    }
}

namespace DevComponents.DotNetBar.Ribbon
{
    public class RibbonClientPanel : Panel
    {
        public ElementStyle Style { get; } = new ElementStyle();
        public ElementStyle StyleMouseDown { get; } = new ElementStyle();
        public ElementStyle StyleMouseOver { get; } = new ElementStyle();
    }
}
