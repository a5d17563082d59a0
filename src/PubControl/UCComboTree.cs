/*
 * Tree dropdown backed by the dictionary: assigning DictIndex rebuilds the nodes from that
 * dictionary's entries, and GetDictKey returns the key of the chosen second-level node.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using pubField;

namespace PubControl
{
    /// <summary>
    /// 树形字典下拉框：一级条目为字典中没有上级的键，二级条目挂在其上级键下
    /// </summary>
    public class UCComboTree : ComboTree
    {
        private int dictIndex;

        public UCComboTree(IContainer container)
        {
            container.Add(this);
        }

        public string InitValue { get; set; }

        public int DictIndex
        {
            get { return dictIndex; }
            set
            {
                dictIndex = value;
                Nodes.Clear();
                pubDictionary dict = pubDictionary.Instance;
                foreach (int i in dict.GetEntries(value))
                {
                    string parent = dict.Data.GetFieldByNames("Parent", i);
                    // A child entry must come after its parent in file order, because the parent
                    // is looked up by name among the top-level nodes already added.
                    TreeNodeCollection nodes = parent == "" ? Nodes : Nodes[parent].Nodes;
                    string key = dict.Data.GetFieldByNames("Key", i);
                    // The key is used as the node name, which the parent lookup above relies on,
                    // and as the Tag, which GetDictKey returns.
                    nodes.Add(key, dict.GetDisplayText(i)).Tag = key;
                }
            }
        }

        /// <summary>
        /// 所选二级条目的字典键；未选或选的是一级条目时为空
        /// </summary>
        public string GetDictKey()
        {
            return SelectedNode != null && SelectedNode.Level == 1 ? (string)SelectedNode.Tag : "";
        }
    }
}
