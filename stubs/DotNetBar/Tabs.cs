// Replacement of the DevComponents DotNetBar controls, written for this project on plain WinForms.
// This file: TabControl (a panel with a 28-px tab strip at the top), TabItem (one tab header) and
// TabControlPanel (the page shown for a tab). Clicking a header selects its tab; only the selected
// tab's AttachedControl is visible.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class TabControl : Panel, ISupportInitialize
    {
        const int StripHeight = 28;
        static readonly Color BorderColor = Color.FromArgb(59, 97, 156);
        int selectedTabIndex;

        public TabControl()
        {
            Tabs = new TabItemCollection(this);
            SetStyle(ControlStyles.ResizeRedraw, true);
        }

        public TabItemCollection Tabs { get; }
        public Font SelectedTabFont { get; set; }
        public eTabLayoutType TabLayoutType { get; set; }
        public bool CanReorderTabs { get; set; }

        /// <summary>Index in Tabs of the selected tab; may be set before the tabs are added.</summary>
        public int SelectedTabIndex
        {
            get { return selectedTabIndex; }
            set
            {
                if (selectedTabIndex == value)
                    return;
                selectedTabIndex = value;
                UpdatePanels();
            }
        }

        public TabItem SelectedTab
        {
            get { return selectedTabIndex >= 0 && selectedTabIndex < Tabs.Count ? Tabs[selectedTabIndex] : null; }
        }

        /// <summary>The area below the tab strip, where the panels are docked.</summary>
        public override Rectangle DisplayRectangle
        {
            get
            {
                Rectangle r = base.DisplayRectangle;
                return new Rectangle(r.X, r.Y + StripHeight, r.Width, Math.Max(0, r.Height - StripHeight));
            }
        }

        void ISupportInitialize.BeginInit() { }

        void ISupportInitialize.EndInit() { UpdatePanels(); }

        /// <summary>Shows the selected tab's panel and hides the other tabs' panels.</summary>
        internal void UpdatePanels()
        {
            foreach (TabItem tab in Tabs)
                if (tab.AttachedControl != null)
                    tab.AttachedControl.Visible = tab.IsSelected;
            Invalidate();
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            UpdatePanels();
        }

        /// <summary>Bounds of the header of Tabs[index] in the tab strip.</summary>
        Rectangle HeaderBounds(int index)
        {
            Font font = SelectedTabFont ?? Font;
            int x = 2;
            for (int i = 0; i < index; i++)
                x += TextRenderer.MeasureText(Tabs[i].Text, font).Width + 22;
            return new Rectangle(x, 3, TextRenderer.MeasureText(Tabs[index].Text, font).Width + 20, StripHeight - 3);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left || e.Y >= StripHeight)
                return;
            for (int i = 0; i < Tabs.Count; i++)
                if (HeaderBounds(i).Contains(e.Location))
                    SelectedTabIndex = i;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            using (Pen pen = new Pen(BorderColor))
            {
                g.DrawLine(pen, 0, StripHeight - 1, Width - 1, StripHeight - 1);
                for (int i = 0; i < Tabs.Count; i++)
                {
                    bool selected = Tabs[i].IsSelected;
                    Rectangle r = HeaderBounds(i);
                    using (Brush back = new SolidBrush(selected ? SystemColors.Window : Color.FromArgb(215, 230, 250)))
                        g.FillRectangle(back, r);
                    g.DrawRectangle(pen, r.X, r.Y, r.Width, r.Height - (selected ? 0 : 1));
                    if (selected)
                        using (Pen clear = new Pen(SystemColors.Window))
                            g.DrawLine(clear, r.X + 1, r.Bottom - 1, r.Right - 1, r.Bottom - 1);
                    TextRenderer.DrawText(g, Tabs[i].Text, selected && SelectedTabFont != null ? SelectedTabFont : Font, r, ForeColor,
                        TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix);
                }
            }
        }
    }

    /// <summary>The tabs of a TabControl; adding or removing one updates the control.</summary>
    public class TabItemCollection : Collection<TabItem>
    {
        readonly TabControl owner;

        internal TabItemCollection(TabControl owner) { this.owner = owner; }

        protected override void InsertItem(int index, TabItem item)
        {
            base.InsertItem(index, item);
            item.Owner = owner;
            owner.UpdatePanels();
        }

        protected override void SetItem(int index, TabItem item)
        {
            this[index].Owner = null;
            base.SetItem(index, item);
            item.Owner = owner;
            owner.UpdatePanels();
        }

        protected override void RemoveItem(int index)
        {
            this[index].Owner = null;
            base.RemoveItem(index);
            owner.UpdatePanels();
        }

        protected override void ClearItems()
        {
            foreach (TabItem tab in this)
                tab.Owner = null;
            base.ClearItems();
            owner.UpdatePanels();
        }
    }

    public class TabItem : Component
    {
        string text = "";
        Control attachedControl;

        public TabItem() { }

        /// <summary>Creates the tab and adds it to the container, which then disposes it.</summary>
        public TabItem(IContainer container) : this()
        {
            if (container != null)
                container.Add(this);
        }

        internal TabControl Owner { get; set; }

        public string Name { get; set; } = "";

        /// <summary>Caption shown on the tab header.</summary>
        public string Text
        {
            get { return text; }
            set { text = value ?? ""; Owner?.Invalidate(); }
        }

        /// <summary>The panel shown while this tab is selected.</summary>
        public Control AttachedControl
        {
            get { return attachedControl; }
            set
            {
                if (attachedControl == value)
                    return;
                attachedControl = value;
                TabControlPanel panel = value as TabControlPanel;
                if (panel != null)
                    panel.TabItem = this;
                Owner?.UpdatePanels();
            }
        }

        public bool IsSelected
        {
            get { return Owner != null && Owner.SelectedTab == this; }
        }
    }

    public class TabControlPanel : PanelEx
    {
        TabItem tabItem;

        public TabItem TabItem
        {
            get { return tabItem; }
            set
            {
                if (tabItem == value)
                    return;
                tabItem = value;
                if (value != null)
                    value.AttachedControl = this;
            }
        }
    }
}
