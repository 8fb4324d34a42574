// Stand-in for Infragistics.Win.UltraWinDataSource: UltraDataSource, a table of named columns and rows kept
// in a System.Data.DataTable that an UltraGrid shows.
using System;
using System.ComponentModel;
using System.Data;

namespace Infragistics.Win.UltraWinDataSource
{
    public class UltraDataColumn
    {
        public UltraDataColumn(string key) { Key = key; }

        public string Key { get; private set; }
    }

    public class UltraDataColumnsCollection
    {
        private readonly UltraDataSource owner;

        internal UltraDataColumnsCollection(UltraDataSource owner) { this.owner = owner; }

        public int Count { get { return owner.Table.Columns.Count; } }

        public UltraDataColumn Add(string key)
        {
            UltraDataColumn column = new UltraDataColumn(key);
            owner.Table.Columns.Add(key, typeof(string));
            owner.OnColumnsChanged();
            return column;
        }

        public void AddRange(object[] columns)
        {
            foreach (UltraDataColumn column in columns)
                Add(column.Key);
        }
    }

    public class UltraDataBand
    {
        internal UltraDataBand(UltraDataSource owner) { Columns = new UltraDataColumnsCollection(owner); }

        public UltraDataColumnsCollection Columns { get; private set; }
    }

    // One row; its cells are reached by column key or position.
    public class UltraDataRow
    {
        private readonly DataRow row;

        internal UltraDataRow(DataRow row) { this.row = row; }

        public int Index { get { return row.Table.Rows.IndexOf(row); } }

        public object this[string key]
        {
            get { return row[key]; }
            set { row[key] = value; }
        }

        public object this[int column]
        {
            get { return row[column]; }
            set { row[column] = value; }
        }
    }

    public class UltraDataRowsCollection
    {
        private readonly DataTable table;

        internal UltraDataRowsCollection(DataTable table) { this.table = table; }

        public int Count { get { return table.Rows.Count; } }
        public UltraDataRow this[int index] { get { return new UltraDataRow(table.Rows[index]); } }

        // A new row holding the values in column order.
        public UltraDataRow Add(object[] values)
        {
            return new UltraDataRow(table.Rows.Add(values));
        }

        // DataTable.Clear raises TableClearing, on which a grid showing the rows ends its edit.
        public void Clear() { table.Clear(); }
    }

    public class UltraDataSource : Component, ISupportInitialize
    {
        internal readonly DataTable Table = new DataTable("Band 0");

        // Raised when a column is added, so a grid showing this source takes it up.
        internal event EventHandler ColumnsChanged;

        public UltraDataSource()
        {
            Band = new UltraDataBand(this);
            Rows = new UltraDataRowsCollection(Table);
        }

        public UltraDataBand Band { get; private set; }
        public UltraDataRowsCollection Rows { get; private set; }

        internal void OnColumnsChanged() { ColumnsChanged?.Invoke(this, EventArgs.Empty); }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
