// Stand-in for Infragistics.Win.UltraWinGrid.ExcelExport: UltraGridExcelExporter writes a grid's columns
// and rows to a real .xls workbook through the NPOI package.
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace Infragistics.Win.UltraWinGrid.ExcelExport
{
    public class UltraGridExcelExporter
    {
        // One sheet: a header row of the visible column names, then one row per grid row.
        public void Export(UltraGrid grid, string fileName)
        {
            List<DataGridViewColumn> columns = new List<DataGridViewColumn>();
            grid.Bind();
            foreach (DataGridViewColumn column in grid.Columns)
                if (column.Visible)
                    columns.Add(column);
            columns.Sort((a, b) => a.DisplayIndex.CompareTo(b.DisplayIndex));

            HSSFWorkbook book = new HSSFWorkbook();
            ISheet sheet = book.CreateSheet("Sheet1");
            IRow header = sheet.CreateRow(0);
            for (int c = 0; c < columns.Count; c++)
                header.CreateCell(c).SetCellValue(columns[c].HeaderText);
            for (int r = 0; r < grid.RowCount; r++)
            {
                IRow row = sheet.CreateRow(r + 1);
                for (int c = 0; c < columns.Count; c++)
                {
                    object value = ((DataGridView)grid).Rows[r].Cells[columns[c].Index].Value;
                    row.CreateCell(c).SetCellValue(value == null ? "" : value.ToString());
                }
            }
            using (FileStream stream = File.Create(fileName))
                book.Write(stream);
        }
    }
}
