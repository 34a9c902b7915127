// 替身：Microsoft.Office.Interop.Excel 的替身（不是 Excel 本身）。
// 只有 ExcelOperate 调用的成员：Application、Workbooks.Open、Worksheets、UsedRange、Cells、Value2、Close、Quit。
// 读取 .xls/.xlsx 交给 NuGet 包 ExcelDataReader；只读，不写回文件。
using System.Collections.Generic;
using System.IO;
using ExcelDataReader;

namespace Microsoft.Office.Interop.Excel
{
    public class Application
    {
        public bool Visible = false;
        public bool DisplayAlerts = true;
        public Workbooks Workbooks = new Workbooks();

        public void Quit()
        {
            // Excel's Quit ends the Excel application; here it only drops the opened workbooks.
            Workbooks = new Workbooks();
        }
    }

    public class Workbooks
    {
        public Workbook Open(string Filename)
        {
            Workbook wb = new Workbook();
            using (FileStream fs = File.Open(Filename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (IExcelDataReader reader = ExcelReaderFactory.CreateReader(fs))
            {
                do
                {
                    List<object[]> rows = new List<object[]>();
                    while (reader.Read())
                    {
                        object[] cells = new object[reader.FieldCount];
                        for (int i = 0; i < cells.Length; i++) cells[i] = reader.GetValue(i);
                        rows.Add(cells);
                    }
                    wb.Worksheets.Add(new Worksheet(rows));
                } while (reader.NextResult());
            }
            return wb;
        }
    }

    public class Workbook
    {
        public Sheets Worksheets = new Sheets();

        /// <summary>
        /// SaveChanges is ignored and nothing happens, whereas Excel closes the workbook.
        /// </summary>
        public void Close(object SaveChanges)
        {
        }
    }

    //工作表集合，序号从 1 开始
    public class Sheets : List<Worksheet>
    {
        public new object this[int Index]
        {
            get { return base[Index - 1]; }
        }
    }

    public class Worksheet
    {
        private readonly List<object[]> rows;

        internal Worksheet(List<object[]> rows)
        {
            this.rows = rows;
        }

        //已用区域：从第一行第一列到有数据的最后一行、最后一列
        public Range UsedRange
        {
            get
            {
                int iRows = 0, iCols = 0;
                for (int i = 0; i < rows.Count; i++)
                {
                    for (int j = 0; j < rows[i].Length; j++)
                    {
                        if (rows[i][j] != null && rows[i][j].ToString().Length > 0)
                        {
                            if (i + 1 > iRows) iRows = i + 1;
                            if (j + 1 > iCols) iCols = j + 1;
                        }
                    }
                }
                return new Range(this, iRows, iCols);
            }
        }

        public Range Cells
        {
            get { return new Range(this, rows.Count, 0); }
        }

        internal object Value(int row, int col)
        {
            if (row < 1 || row > rows.Count || col < 1 || col > rows[row - 1].Length) return null;
            return rows[row - 1][col - 1];
        }
    }

    public class Range
    {
        private readonly Worksheet sheet;
        private readonly int row, col;

        internal Range(Worksheet sheet, int row, int col)
        {
            this.sheet = sheet;
            this.row = row;
            this.col = col;
        }

        public Range Rows
        {
            get { return new Range(sheet, row, 0); }
        }

        public Range Columns
        {
            get { return new Range(sheet, col, 0); }
        }

        public int Count
        {
            // Returns the stored row number, so Rows.Count and Columns.Count give what Excel
            // gives, but Count on a range itself is not Excel's number of cells.
            get { return row; }
        }

        //单元格，行列序号从 1 开始
        public object this[object RowIndex, object ColumnIndex]
        {
            get { return new Range(sheet, (int)RowIndex, (int)ColumnIndex); }
        }

        //区域中的单元格（已用区域从 A1 开始，区域中的序号即表中的序号）
        public Range Cells
        {
            get { return this; }
        }

        public object Value2
        {
            get { return sheet.Value(row, col); }
        }
    }
}
