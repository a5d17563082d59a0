/*
 * Read-only grid with single full-row selection, wrapped in a user control. BindData binds
 * UcDataSource and titles each column from the interface table for TransCode. The titles are set
 * again whenever binding completes, and rows may also be added cell by cell without a data source.
 * SelectedIndex maps the chosen row back to its record number in the bound DataTable. A
 * double-click on a data row raises UcDoubleClick with the grid's cell arguments.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using pubField;

namespace PubControl
{
    /// <summary>
    /// 明细表格：绑定数据源时按交易码的接口定义显示列标题；SelectedIndex 为所选记录的序号
    /// </summary>
    public class UcShowDetail : UserControl
    {
        public DataGridView dgvSimeple = new DataGridView();
        public event DataGridViewCellEventHandler UcDoubleClick;

        public UcShowDetail()
        {
            dgvSimeple.Dock = DockStyle.Fill;
            dgvSimeple.ReadOnly = true;
            dgvSimeple.AllowUserToAddRows = false;
            dgvSimeple.AllowUserToDeleteRows = false;
            dgvSimeple.MultiSelect = false;
            dgvSimeple.RowHeadersVisible = false;
            dgvSimeple.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvSimeple.BackgroundColor = SystemColors.Window;
            dgvSimeple.CellDoubleClick += delegate(object sender, DataGridViewCellEventArgs e)
            {
                // RowIndex is -1 on the header row, so header double-clicks are not passed on.
                if (UcDoubleClick != null && e.RowIndex >= 0) UcDoubleClick(this, e);
            };
            // Runs after each binding, including rebinds, so the titles apply to the columns that
            // exist then. Clearing the selection keeps SelectedIndex at -1 until the user picks a
            // row.
            dgvSimeple.DataBindingComplete += delegate { SetHeaders(); dgvSimeple.ClearSelection(); };
            // 逐格填值的行在单元格有值后再定列宽（加行时单元格尚空）
            dgvSimeple.CellValueChanged += delegate { dgvSimeple.AutoResizeColumns(); };
            Controls.Add(dgvSimeple);
        }

        public string TransCode { get; set; }
        public object UcDataSource { get; set; }
        public bool IsShowDetail { get; set; }
        public bool IsShowNo { get; set; }
        public bool Sorted { get; set; }
        public string KeyColumnName { get; set; }
        public string StrPreHeader { get; set; }
        public object UcDataFormat { get; set; }

        public DataGridViewAutoSizeColumnsMode SetColumnSize
        {
            get { return dgvSimeple.AutoSizeColumnsMode; }
            set { dgvSimeple.AutoSizeColumnsMode = value; }
        }

        /// <summary>
        /// 所选行；绑定数据时为其在数据表中的记录号。-1 为未选。
        /// </summary>
        public int SelectedIndex
        {
            get
            {
                if (dgvSimeple.SelectedRows.Count == 0)
                {
                    return -1;
                }
                DataGridViewRow row = dgvSimeple.SelectedRows[0];
                DataRowView view = row.DataBoundItem as DataRowView;
                // When sorting reorders the grid, the table position is still returned; a table
                // row at position 5 shown first gives 5. Unbound rows give their grid index.
                return view == null ? row.Index : view.Row.Table.Rows.IndexOf(view.Row);
            }
            set
            {
                // The value is a grid row index, which equals the record number only while the
                // grid is unsorted. Values out of range, including -1, just leave nothing
                // selected.
                dgvSimeple.ClearSelection();
                if (value >= 0 && value < dgvSimeple.Rows.Count)
                {
                    dgvSimeple.Rows[value].Selected = true;
                }
            }
        }

        public void BindDatatoGrid(string interfaceCode)
        {
            TransCode = interfaceCode;
            BindData();
        }

        public void BindData()
        {
            // Setting null first forces a full rebind even when UcDataSource is the same object as
            // before.
            dgvSimeple.DataSource = null;
            dgvSimeple.DataSource = UcDataSource;
            SetHeaders();
        }

        public void ClearRows()
        {
            // A bound grid's Rows.Clear throws, so a bound grid is emptied by detaching its source
            // instead.
            if (dgvSimeple.DataSource != null)
            {
                dgvSimeple.DataSource = null;
            }
            else
            {
                dgvSimeple.Rows.Clear();
            }
        }

        private void SetHeaders()
        {
            if (dgvSimeple.DataSource == null)
            {
                return;
            }
            foreach (DataGridViewColumn col in dgvSimeple.Columns)
            {
                // GetTitle falls back to the field name when the interface table has no title for
                // this transaction code and field.
                col.HeaderText = pubInterface.GetTitle(TransCode, col.DataPropertyName);
                col.SortMode = Sorted ? DataGridViewColumnSortMode.Automatic : DataGridViewColumnSortMode.NotSortable;
            }
            dgvSimeple.AutoResizeColumns();
        }
    }
}
