/*
 * Dropdown of one dictionary's entries. Setting DictIndex refills the items as DictItem objects
 * holding the key and the "key-name" text. InitValue selects the item with a matching key, and
 * GetDictKey reads the key of the selected item. Set DictIndex before InitValue, because InitValue
 * searches only the items present at that moment.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using pubField;

namespace PubControl
{
    /// <summary>
    /// 字典下拉框：条目来自字典 DictIndex，显示为“键-名称”
    /// </summary>
    public class UCcombox : ComboBoxEx
    {
        public enum DisplayModeType
        {
            ByVal
        }

        /// <summary>
        /// 字典条目：Text 为显示文字
        /// </summary>
        public class DictItem
        {
            public string Key;

            public string Text { get; set; }

            /// <summary>
            /// The combo box shows each item through ToString, so this is the text the user sees.
            /// </summary>
            public override string ToString()
            {
                return Text;
            }
        }

        private int dictIndex;
        private string initValue = "";

        public DisplayModeType DispMode { get; set; }

        public int DictIndex
        {
            get { return dictIndex; }
            set
            {
                dictIndex = value;
                Items.Clear();
                pubDictionary dict = pubDictionary.Instance;
                foreach (int i in dict.GetEntries(value))
                {
                    Items.Add(new DictItem { Key = dict.Data.GetFieldByNames("Key", i), Text = dict.GetDisplayText(i) });
                }
            }
        }

        public ComboBoxStyle DropDownStype
        {
            get { return DropDownStyle; }
            set { DropDownStyle = value; }
        }

        /// <summary>
        /// 预选的字典键
        /// </summary>
        public string InitValue
        {
            get { return initValue; }
            set
            {
                initValue = value;
                // The loop does not stop at the first match, so with duplicate keys the last one
                // is selected. With no match the current selection is left unchanged.
                for (int i = 0; i < Items.Count; i++)
                {
                    if (((DictItem)Items[i]).Key == value)
                    {
                        SelectedIndex = i;
                    }
                }
            }
        }

        /// <summary>
        /// 所选条目的字典键，未选时为空
        /// </summary>
        public string GetDictKey()
        {
            DictItem item = SelectedItem as DictItem;
            // SelectedItem is null when nothing is selected, which gives "".
            return item == null ? "" : item.Key;
        }
    }
}
