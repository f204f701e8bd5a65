// Stand-in for AdvancedDataGridView of the ADGV library (namespace Zuby.ADGV), which NuGet does not
// serve: a plain DataGridView with the members that loadBase uses. Its filters are the row filter
// of the DataView behind the grid.
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace Zuby.ADGV
{
    public class AdvancedDataGridView : DataGridView
    {
        public bool FilterAndSortEnabled { get; set; }
        public bool FilterStringChangedInvokeBeforeDatasourceUpdate { get; set; }
        public bool SortStringChangedInvokeBeforeDatasourceUpdate { get; set; }

        /// <summary>
        /// A new table whose columns have the names of the old one's keeps each column's header,
        /// visibility and style, as the .NET grid keeps them (Mono's makes the columns anew).
        /// </summary>
        public new object DataSource
        {
            get { return base.DataSource; }
            set
            {
                Dictionary<string, DataGridViewColumn> kept = new Dictionary<string, DataGridViewColumn>();
                foreach (DataGridViewColumn column in Columns)
                    kept[column.DataPropertyName] = column;
                base.DataSource = value;
                foreach (DataGridViewColumn column in Columns)
                {
                    DataGridViewColumn old;
                    if (kept.TryGetValue(column.DataPropertyName, out old))
                    {
                        column.HeaderText = old.HeaderText;
                        column.Visible = old.Visible;
                        column.DefaultCellStyle = old.DefaultCellStyle;
                    }
                }
            }
        }

        /// <summary>
        /// Removing a row of a bound grid deletes it from the table behind, as the .NET grid does.
        /// Mono's grid only drops the row from view, and fails on the current row.
        /// </summary>
        protected override DataGridViewRowCollection CreateRowsInstance()
        {
            return new BoundRows(this);
        }

        class BoundRows : DataGridViewRowCollection
        {
            public BoundRows(DataGridView grid) : base(grid)
            {
            }

            public override void Remove(DataGridViewRow dataGridViewRow)
            {
                DataRowView item = dataGridViewRow.DataBoundItem as DataRowView;
                if (item == null)
                    base.Remove(dataGridViewRow);
                else
                {
                    if (dataGridViewRow.Index == DataGridView.CurrentCellAddress.Y)
                        DataGridView.CurrentCell = null;
                    item.Delete();
                }
            }
        }

        /// <summary>
        /// Clears the row filter of the table behind the grid, so every row shows again.
        /// </summary>
        public void CleanFilter()
        {
            DataTable table = DataSource as DataTable;
            if (table != null)
                table.DefaultView.RowFilter = "";
        }
    }
}
