// Replacement of the DevComponents DotNetBar controls, written for this project on plain WinForms.
// This file: ListViewEx, ComboBoxEx (draws its own items, as the callers set OwnerDrawFixed),
// ComboItem, and ComboTree (a read-only text with a drop-down tree to pick a node from).
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Controls
{
    public class ListViewEx : ListView
    {
        public ElementStyle Border { get; } = new ElementStyle();
    }

    public class ComboBoxEx : ComboBox
    {
        /// <summary>As on Windows, the item height applies to owner-drawn items only; plain items take the font's height.</summary>
        public new int ItemHeight
        {
            get { return base.ItemHeight; }
            set { if (DrawMode != DrawMode.Normal) base.ItemHeight = value; }
        }

        /// <summary>Draws the item's display text (GetItemText), so owner-drawn items are not blank.</summary>
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0 && e.Index < Items.Count)
                using (Brush brush = new SolidBrush(e.ForeColor))
                using (StringFormat format = new StringFormat { LineAlignment = StringAlignment.Center, FormatFlags = StringFormatFlags.NoWrap })
                    e.Graphics.DrawString(GetItemText(Items[e.Index]), e.Font ?? Font, brush, e.Bounds, format);
            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }

        /// <summary>
        /// As on Windows, removing or clearing items changes the selection without raising
        /// SelectedIndexChanged; only setting the selection raises it.
        /// </summary>
        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            foreach (System.Diagnostics.StackFrame frame in new System.Diagnostics.StackTrace().GetFrames())
                if (frame.GetMethod().DeclaringType == typeof(ObjectCollection))
                    return;
            base.OnSelectedIndexChanged(e);
        }
    }

    /// <summary>Settings of ComboTree's drop-down button.</summary>
    public class DropDownButtonSettings
    {
        internal event EventHandler Changed;
        bool visible = true;

        public bool Visible
        {
            get { return visible; }
            set { visible = value; Changed?.Invoke(this, EventArgs.Empty); }
        }
    }

    /// <summary>
    /// A combo box whose list is a tree: a read-only text showing the selected node and a button
    /// that drops down the tree. Clicking a node's text (or Enter on it) selects it and closes the tree.
    /// </summary>
    public class ComboTree : UserControl
    {
        static readonly Font ArrowFont = new Font(FontFamily.GenericSansSerif, 6F);
        readonly TextBox textBox = new TextBox { ReadOnly = true, Dock = DockStyle.Fill, BackColor = SystemColors.Window };
        readonly Button button = new Button { Dock = DockStyle.Right, Width = 20, Text = "▼", Font = ArrowFont, TabStop = false };
        readonly TreeView tree = new TreeView { BorderStyle = BorderStyle.FixedSingle, HideSelection = false };
        readonly ToolStripDropDown dropDown = new ToolStripDropDown { Padding = Padding.Empty };
        readonly ToolStripControlHost host;
        TreeNode selectedNode;
        DateTime closedAt;

        public ComboTree()
        {
            host = new ToolStripControlHost(tree) { AutoSize = false, ControlAlign = ContentAlignment.TopLeft, Margin = Padding.Empty, Padding = Padding.Empty };
            dropDown.Items.Add(host);
            Controls.Add(textBox);
            Controls.Add(button);
            button.Click += (s, e) => ShowDropDown();
            textBox.MouseDown += (s, e) => ShowDropDown();
            tree.NodeMouseClick += (s, e) =>
            {
                if (e.Button == MouseButtons.Left && e.Node.Bounds.Contains(e.Location))
                    Pick(e.Node);
            };
            tree.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Enter && tree.SelectedNode != null)
                    Pick(tree.SelectedNode);
            };
            dropDown.Closed += (s, e) => closedAt = DateTime.Now;
            ButtonDropDown.Changed += (s, e) => button.Visible = ButtonDropDown.Visible;
        }

        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public DropDownButtonSettings ButtonDropDown { get; } = new DropDownButtonSettings();
        public eDotNetBarStyle Style { get; set; }

        /// <summary>Raised when SelectedNode changes.</summary>
        public event EventHandler SelectedIndexChanged;

        /// <summary>The nodes of the drop-down tree.</summary>
        public TreeNodeCollection Nodes
        {
            get { return tree.Nodes; }
        }

        /// <summary>The picked node, or null; setting it shows its Text and raises SelectedIndexChanged.</summary>
        public TreeNode SelectedNode
        {
            get { return selectedNode; }
            set
            {
                if (selectedNode == value)
                    return;
                selectedNode = value;
                Text = value == null ? "" : value.Text;
                tree.SelectedNode = value;
                OnSelectedIndexChanged(EventArgs.Empty);
            }
        }

        /// <summary>The text shown, the selected node's Text.</summary>
        public override string Text
        {
            get { return textBox.Text; }
            set { textBox.Text = value; base.Text = value; }
        }

        protected virtual void OnSelectedIndexChanged(EventArgs e)
        {
            SelectedIndexChanged?.Invoke(this, e);
        }

        void ShowDropDown()
        {
            if (dropDown.Visible || (DateTime.Now - closedAt).TotalMilliseconds < 200)
                return; // a click on the button or text that just closed the tree does not reopen it
            tree.Font = Font;
            tree.Size = host.Size = new Size(Math.Max(Width, 200), 260);
            dropDown.Show(this, new Point(0, Height));
            tree.Focus();
        }

        void Pick(TreeNode node)
        {
            dropDown.Close();
            SelectedNode = node;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                dropDown.Dispose();
            base.Dispose(disposing);
        }
    }
}

namespace DevComponents.Editors
{
    /// <summary>An item of ComboBoxEx; shows its Text.</summary>
    public class ComboItem
    {
        public string Text { get; set; } = "";

        public override string ToString()
        {
            return Text;
        }
    }
}
