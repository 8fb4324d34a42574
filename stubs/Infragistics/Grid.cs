// Stand-in for Infragistics.Win.UltraWinGrid: UltraGrid built on the WinForms DataGridView, showing the
// columns and rows of its UltraDataSource, with row selection, edit mode, cell moves and cell update events.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinDataSource;

namespace Infragistics.Win.UltraWinGrid
{
    [Flags]
    public enum UltraGridState { InEdit = 1 }

    public enum UltraGridAction { EnterEditMode, ExitEditMode, AboveCell, BelowCell, PrevCell, NextCell }

    public class ColumnHeader
    {
        public int VisiblePosition { get; set; }
    }

    // A column's layout as the designer sets it, or a grid column reached through a cell.
    public class UltraGridColumn
    {
        public UltraGridColumn(string key)
        {
            Key = key;
            Header = new ColumnHeader();
        }

        public string Key { get; private set; }
        public ColumnHeader Header { get; private set; }
        public int Width { get; set; }
    }

    public class UltraGridColumnsCollection
    {
        internal readonly List<UltraGridColumn> List = new List<UltraGridColumn>();

        public void AddRange(object[] columns)
        {
            foreach (UltraGridColumn column in columns)
                List.Add(column);
        }
    }

    public class UltraGridBand
    {
        public UltraGridBand(string key, int parentIndex)
        {
            Key = key;
            Columns = new UltraGridColumnsCollection();
        }

        public string Key { get; private set; }
        public UltraGridColumnsCollection Columns { get; private set; }
    }

    public class BandsSerializer
    {
        internal readonly List<UltraGridBand> List = new List<UltraGridBand>();

        public void Add(UltraGridBand band) { List.Add(band); }
    }

    // The grid's look and its designer-set band layouts.
    public class UltraGridLayout
    {
        public UltraGridLayout(DataGridView grid)
        {
            Appearance = new Appearance();
            Appearance.Changed += delegate
            {
                if (!Appearance.BackColor.IsEmpty)
                {
                    grid.BackgroundColor = Appearance.BackColor;
                    grid.DefaultCellStyle.BackColor = Appearance.BackColor;
                }
                if (!Appearance.ForeColor.IsEmpty)
                    grid.DefaultCellStyle.ForeColor = Appearance.ForeColor;
            };
            BandsSerializer = new BandsSerializer();
        }

        public Appearance Appearance { get; private set; }
        public BandsSerializer BandsSerializer { get; private set; }
    }

    public class UltraGridCell
    {
        private readonly DataGridViewCell cell;

        internal UltraGridCell(DataGridViewCell cell, UltraGridRow row)
        {
            this.cell = cell;
            Row = row;
            Column = new UltraGridColumn(cell.OwningColumn.Name);
        }

        public UltraGridRow Row { get; private set; }
        public UltraGridColumn Column { get; private set; }

        // The shown text of the cell.
        public string Text
        {
            get
            {
                object value = cell.Value;
                return value == null || value is DBNull ? "" : value.ToString();
            }
        }
    }

    public class CellsCollection
    {
        private readonly UltraGridRow row;

        internal CellsCollection(UltraGridRow row) { this.row = row; }

        public UltraGridCell this[string key] { get { return new UltraGridCell(row.GridRow.Cells[key], row); } }
    }

    public class UltraGridRow
    {
        internal readonly DataGridViewRow GridRow;

        internal UltraGridRow(DataGridViewRow gridRow) { GridRow = gridRow; }

        public int Index { get { return GridRow.Index; } }
        public CellsCollection Cells { get { return new CellsCollection(this); } }

        public bool Selected
        {
            get { return GridRow.Selected; }
            set { GridRow.Selected = value; }
        }
    }

    public class RowsCollection
    {
        private readonly List<UltraGridRow> rows = new List<UltraGridRow>();

        internal RowsCollection(IEnumerable<DataGridViewRow> gridRows)
        {
            foreach (DataGridViewRow row in gridRows)
                rows.Add(new UltraGridRow(row));
            rows.Sort((a, b) => a.Index.CompareTo(b.Index));
        }

        public int Count { get { return rows.Count; } }
        public UltraGridRow this[int index] { get { return rows[index]; } }
    }

    public class Selected
    {
        private readonly UltraGrid grid;

        internal Selected(UltraGrid grid) { this.grid = grid; }

        // The selected rows in grid order.
        public RowsCollection Rows
        {
            get
            {
                List<DataGridViewRow> list = new List<DataGridViewRow>();
                grid.Bind();
                foreach (DataGridViewRow row in grid.SelectedRows)
                    list.Add(row);
                return new RowsCollection(list);
            }
        }
    }

    public class CellEventArgs : EventArgs
    {
        public CellEventArgs(UltraGridCell cell) { Cell = cell; }

        public UltraGridCell Cell { get; private set; }
    }

    public class BeforeCellUpdateEventArgs : EventArgs
    {
        public BeforeCellUpdateEventArgs(UltraGridCell cell) { Cell = cell; }

        public UltraGridCell Cell { get; private set; }
    }

    public class AfterSelectChangeEventArgs : EventArgs
    {
        public AfterSelectChangeEventArgs(Type type) { Type = type; }

        // The kind of thing now selected (rows here).
        public Type Type { get; private set; }
    }

    public delegate void CellEventHandler(object sender, CellEventArgs e);
    public delegate void BeforeCellUpdateEventHandler(object sender, BeforeCellUpdateEventArgs e);
    public delegate void AfterSelectChangeEventHandler(object sender, AfterSelectChangeEventArgs e);

    public class UltraGrid : DataGridView
    {
        private object dataSource;

        public event BeforeCellUpdateEventHandler BeforeCellUpdate;
        public event CellEventHandler AfterCellUpdate;
        public event AfterSelectChangeEventHandler AfterSelectChange;

        public UltraGrid()
        {
            DisplayLayout = new UltraGridLayout(this);
            Selected = new Selected(this);
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        }

        public UltraGridLayout DisplayLayout { get; private set; }
        public Selected Selected { get; private set; }
        public bool SupportThemes { get; set; }

        public new RowsCollection Rows
        {
            get
            {
                List<DataGridViewRow> list = new List<DataGridViewRow>();
                Bind();
                foreach (DataGridViewRow row in base.Rows)
                    list.Add(row);
                return new RowsCollection(list);
            }
        }

        // An UltraDataSource is shown through its table; columns added later are taken up.
        public new object DataSource
        {
            get { return dataSource; }
            set
            {
                dataSource = value;
                UltraDataSource source = value as UltraDataSource;
                if (source != null)
                {
                    // The real grid drops an edit and its current cell when its rows go.
                    source.Table.TableClearing += delegate { CancelEdit(); CurrentCell = null; };
                    source.ColumnsChanged += delegate { Rebind(() => { base.DataSource = null; base.DataSource = source.Table; }); };
                    Rebind(() => base.DataSource = source.Table);
                }
                else
                    Rebind(() => base.DataSource = value);
            }
        }

        // The base grid selects its first row by itself whenever it binds (a source set, a window
        // made); an UltraGrid does not, so the rows selected before stay selected, unannounced.
        private bool rebinding;

        private void Rebind(Action bind)
        {
            List<int> selected = new List<int>();
            foreach (DataGridViewRow row in SelectedRows)
                selected.Add(row.Index);
            rebinding = true;
            bind();
            ClearSelection();
            foreach (int index in selected)
                if (index < base.Rows.Count)
                    base.Rows[index].Selected = true;
            rebinding = false;
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            Rebind(() => base.OnHandleCreated(e));
        }

        protected override void OnBindingContextChanged(EventArgs e)
        {
            Rebind(() => base.OnBindingContextChanged(e));
        }

        // The base grid takes up its source's rows only once it has a window, which a grid on a
        // tab not yet shown lacks; the rows are there for the program all the same.
        internal void Bind()
        {
            if (!IsHandleCreated)
                CreateHandle();
        }

        public UltraGridState CurrentState
        {
            get { return IsCurrentCellInEditMode ? UltraGridState.InEdit : 0; }
        }

        public bool PerformAction(UltraGridAction action)
        {
            switch (action)
            {
                case UltraGridAction.EnterEditMode: return CurrentCell != null && BeginEdit(true);
                case UltraGridAction.ExitEditMode: return EndEdit();
                case UltraGridAction.AboveCell: return MoveTo(0, -1);
                case UltraGridAction.BelowCell: return MoveTo(0, 1);
                case UltraGridAction.PrevCell: return MoveTo(-1, 0);
                case UltraGridAction.NextCell: return MoveTo(1, 0);
            }
            return false;
        }

        // Makes the cell a number of columns and rows away the current one, if it exists.
        private bool MoveTo(int columns, int rows)
        {
            if (CurrentCell == null)
                return false;
            int column = CurrentCell.ColumnIndex + columns;
            int row = CurrentCell.RowIndex + rows;
            if (column < 0 || column >= ColumnCount || row < 0 || row >= RowCount)
                return false;
            CurrentCell = base.Rows[row].Cells[column];
            return true;
        }

        // Lays the columns out as the designer's bands say; rows stay in data source order.
        protected override void OnDataBindingComplete(DataGridViewBindingCompleteEventArgs e)
        {
            base.OnDataBindingComplete(e);
            foreach (DataGridViewColumn column in Columns)
            {
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
                foreach (UltraGridBand band in DisplayLayout.BandsSerializer.List)
                    foreach (UltraGridColumn layout in band.Columns.List)
                        if (layout.Key == column.Name)
                        {
                            column.Width = layout.Width;
                            column.DisplayIndex = Math.Min(layout.Header.VisiblePosition, ColumnCount - 1);
                        }
            }
        }

        // The grid's own KeyDown, so that keys can reach the owner without the grid acting on them too.
        public new event KeyEventHandler KeyDown;

        protected override void OnKeyDown(KeyEventArgs e)
        {
            KeyDown?.Invoke(this, e);
            base.OnKeyDown(e);
        }

        // While a cell is edited, Return, the arrows and F9 go only to KeyDown for the owner to act on;
        // Return always does, instead of moving down.
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            Keys key = keyData & Keys.KeyCode;
            bool editKey = key == Keys.Up || key == Keys.Down || key == Keys.Left || key == Keys.Right || key == Keys.F9;
            if (key == Keys.Return || (IsCurrentCellInEditMode && editKey))
            {
                KeyDown?.Invoke(this, new KeyEventArgs(keyData));
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        // Mono's base grid also starts editing on Ctrl+letter keys (Ctrl+C, Ctrl+V); the real grid
        // leaves those to the owner's KeyDown.
        protected override void OnCellBeginEdit(DataGridViewCellCancelEventArgs e)
        {
            if ((ModifierKeys & Keys.Control) != 0)
                e.Cancel = true;
            base.OnCellBeginEdit(e);
        }

        // An edit that changes the text raises BeforeCellUpdate while the old value is still held.
        protected override void OnCellValidating(DataGridViewCellValidatingEventArgs e)
        {
            base.OnCellValidating(e);
            if (!IsCurrentCellInEditMode || e.RowIndex < 0)
                return;
            DataGridViewCell cell = base.Rows[e.RowIndex].Cells[e.ColumnIndex];
            string old = cell.Value == null || cell.Value is DBNull ? "" : cell.Value.ToString();
            if (!string.Equals(old, Convert.ToString(e.FormattedValue)))
                BeforeCellUpdate?.Invoke(this, new BeforeCellUpdateEventArgs(new UltraGridCell(cell, new UltraGridRow(cell.OwningRow))));
        }

        protected override void OnCellValueChanged(DataGridViewCellEventArgs e)
        {
            base.OnCellValueChanged(e);
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
                return;
            DataGridViewCell cell = base.Rows[e.RowIndex].Cells[e.ColumnIndex];
            AfterCellUpdate?.Invoke(this, new CellEventArgs(new UltraGridCell(cell, new UltraGridRow(cell.OwningRow))));
        }

        protected override void OnSelectionChanged(EventArgs e)
        {
            base.OnSelectionChanged(e);
            if (!rebinding)
                AfterSelectChange?.Invoke(this, new AfterSelectChangeEventArgs(typeof(UltraGridRow)));
        }
    }
}
