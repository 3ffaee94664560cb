// Stand-in for Telerik UI for WinForms (no registry serves it): the grid of ItemSaleAnalysis, a
// DataGridView in unbound mode. Setting DataSource to a DataTable copies its rows into the grid,
// each column showing the field named by its FieldName; a header click sorts the rows, through
// the CustomSorting event where the template enables it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.Data;

namespace Telerik.WinControls.Data
{
    public enum RadSortOrder { None, Ascending, Descending }
}

namespace Telerik.WinControls.UI
{
    public enum GridViewSelectionMode { CellSelect, FullRowSelect }

    public class GridViewDataColumn : DataGridViewColumn
    {
        public GridViewDataColumn(DataGridViewCell cellTemplate)
            : base(cellTemplate)
        {
            SortMode = DataGridViewColumnSortMode.Programmatic;
        }

        public string FieldName { get; set; }
        public RadSortOrder SortOrder { get; set; }

        public bool IsVisible
        {
            get { return Visible; }
            set { Visible = value; }
        }
    }

    public class GridViewTextBoxColumn : GridViewDataColumn
    {
        public GridViewTextBoxColumn()
            : base(new DataGridViewTextBoxCell())
        {
        }
    }

    public class GridViewImageColumn : GridViewDataColumn
    {
        public GridViewImageColumn()
            : base(new ImageCell())
        {
            SortMode = DataGridViewColumnSortMode.NotSortable;
        }

        /// <summary>An image cell that stays empty without an image, where Mono draws a red cross.</summary>
        private class ImageCell : DataGridViewImageCell
        {
            protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates cellState,
                object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
            {
                if (value == null)
                {
                    paintParts &= ~DataGridViewPaintParts.ContentForeground;
                }
                base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);
            }
        }
    }

    public class GridViewColumnCollection : IEnumerable
    {
        private readonly DataGridViewColumnCollection columns;

        internal GridViewColumnCollection(DataGridViewColumnCollection columns)
        {
            this.columns = columns;
        }

        public GridViewDataColumn this[int index]
        {
            get { return (GridViewDataColumn)columns[index]; }
        }

        public int Count
        {
            get { return columns.Count; }
        }

        public void AddRange(params GridViewDataColumn[] newColumns)
        {
            columns.AddRange(newColumns);
        }

        public IEnumerator GetEnumerator()
        {
            return columns.GetEnumerator();
        }
    }

    /// <summary>The grid's settings; each one is applied to the grid it belongs to.</summary>
    public class GridViewTemplate : ISupportInitialize
    {
        private readonly DataGridView grid;

        internal GridViewTemplate(DataGridView grid)
        {
            this.grid = grid;
        }

        public bool AllowAddNewRow
        {
            get { return grid.AllowUserToAddRows; }
            set { grid.AllowUserToAddRows = value; }
        }

        public bool ShowRowHeaderColumn
        {
            get { return grid.RowHeadersVisible; }
            set { grid.RowHeadersVisible = value; }
        }

        public GridViewSelectionMode SelectionMode
        {
            get { return grid.SelectionMode == DataGridViewSelectionMode.FullRowSelect ? GridViewSelectionMode.FullRowSelect : GridViewSelectionMode.CellSelect; }
            set { grid.SelectionMode = value == GridViewSelectionMode.FullRowSelect ? DataGridViewSelectionMode.FullRowSelect : DataGridViewSelectionMode.CellSelect; }
        }

        // The stand-in has no grouping panel and no context menus, so false is what it shows.
        public bool EnableGrouping { get; set; }
        public bool AllowCellContextMenu { get; set; }
        public bool AllowColumnHeaderContextMenu { get; set; }
        public bool EnableCustomSorting { get; set; }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class GridViewCellEventArgs : EventArgs
    {
        public GridViewCellEventArgs(int rowIndex, int columnIndex)
        {
            RowIndex = rowIndex;
            ColumnIndex = columnIndex;
        }

        public int RowIndex { get; private set; }
        public int ColumnIndex { get; private set; }
    }

    public delegate void GridViewCellEventHandler(object sender, GridViewCellEventArgs e);

    public class GridViewCustomSortingEventArgs : EventArgs
    {
        public GridViewCustomSortingEventArgs(GridViewDataColumn column, DataGridViewRow row1, DataGridViewRow row2)
        {
            Column = column;
            Row1 = row1;
            Row2 = row2;
        }

        public GridViewDataColumn Column { get; private set; }
        public DataGridViewRow Row1 { get; private set; }
        public DataGridViewRow Row2 { get; private set; }
        public int SortResult { get; set; }
    }

    public delegate void GridViewCustomSortingEventHandler(object sender, GridViewCustomSortingEventArgs e);

    public class RadGridView : DataGridView
    {
        private readonly GridViewTemplate masterTemplate;
        private readonly GridViewColumnCollection columns;
        private object dataSource;

        public RadGridView()
        {
            masterTemplate = new GridViewTemplate(this);
            columns = new GridViewColumnCollection(base.Columns);
            AllowUserToDeleteRows = false;
            AllowUserToResizeRows = false;
            BackgroundColor = SystemColors.Window;
        }

        public new event GridViewCellEventHandler CellDoubleClick;
        public event GridViewCustomSortingEventHandler CustomSorting;

        public GridViewTemplate MasterTemplate
        {
            get { return masterTemplate; }
        }

        public GridViewTemplate MasterGridViewTemplate
        {
            get { return masterTemplate; }
        }

        public new GridViewColumnCollection Columns
        {
            get { return columns; }
        }

        /// <summary>
        /// The table's rows are copied once, into unbound rows, so later changes to the table do
        /// not show in this stub; Telerik's grid stays bound to its source and also takes lists and
        /// other sources, not only a DataTable.
        /// </summary>
        public new object DataSource
        {
            get { return dataSource; }
            set
            {
                dataSource = value;
                Rows.Clear();
                DataTable table = value as DataTable;
                // Any source that is not a DataTable leaves the grid empty in this stub, where
                // Telerik shows the items of a list or other bindable source.
                if (table == null)
                {
                    return;
                }
                foreach (DataRow dataRow in table.Rows)
                {
                    object[] values = new object[columns.Count];
                    for (int i = 0; i < columns.Count; i++)
                    {
                        string field = columns[i].FieldName;
                        // Only columns the designer added are filled, by their FieldName; a field
                        // with no column is not shown, since this stub makes no columns of its own
                        // from the table.
                        if (field != null && table.Columns.Contains(field))
                        {
                            values[i] = dataRow[field];
                        }
                    }
                    Rows.Add(values);
                }
            }
        }

        protected override void OnCellDoubleClick(DataGridViewCellEventArgs e)
        {
            base.OnCellDoubleClick(e);
            if (CellDoubleClick != null)
            {
                CellDoubleClick(this, new GridViewCellEventArgs(e.RowIndex, e.ColumnIndex));
            }
        }

        protected override void OnColumnHeaderMouseClick(DataGridViewCellMouseEventArgs e)
        {
            base.OnColumnHeaderMouseClick(e);
            GridViewDataColumn column = columns[e.ColumnIndex];
            if (column.SortMode == DataGridViewColumnSortMode.NotSortable)
            {
                return;
            }
            RadSortOrder order = column.SortOrder == RadSortOrder.Ascending ? RadSortOrder.Descending : RadSortOrder.Ascending;
            foreach (GridViewDataColumn other in columns)
            {
                other.SortOrder = RadSortOrder.None;
                other.HeaderCell.SortGlyphDirection = SortOrder.None;
            }
            column.SortOrder = order;
            column.HeaderCell.SortGlyphDirection = order == RadSortOrder.Ascending ? SortOrder.Ascending : SortOrder.Descending;

            List<DataGridViewRow> rows = new List<DataGridViewRow>();
            foreach (DataGridViewRow row in Rows)
            {
                if (!row.IsNewRow)
                {
                    rows.Add(row);
                }
            }
            rows.Sort(delegate(DataGridViewRow row1, DataGridViewRow row2) { return CompareRows(column, row1, row2); });
            Rows.Clear();
            Rows.AddRange(rows.ToArray());
        }

        private int CompareRows(GridViewDataColumn column, DataGridViewRow row1, DataGridViewRow row2)
        {
            if (masterTemplate.EnableCustomSorting && CustomSorting != null)
            {
                GridViewCustomSortingEventArgs args = new GridViewCustomSortingEventArgs(column, row1, row2);
                CustomSorting(this, args);
                return args.SortResult;
            }
            int result = Comparer.Default.Compare(row1.Cells[column.Index].Value, row2.Cells[column.Index].Value);
            return column.SortOrder == RadSortOrder.Descending ? -result : result;
        }
    }
}
