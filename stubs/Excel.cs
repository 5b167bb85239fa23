// Stand-in for Excel's object model (Microsoft.Office.Interop.Excel) as a chart's data sheet:
// one sheet "Sheet1" of cell texts, with only the members that the add-in calls. Excel cannot
// run here; see README.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlReferenceStyle { xlA1 = 1 }
    public enum XlRowCol { xlColumns = 2 }

    public class Workbook
    {
        internal Microsoft.Office.Interop.PowerPoint.Application App;
        private readonly List<Worksheet> sheets = new List<Worksheet>();

        /// <summary>A chart's workbook with PowerPoint's default chart data in A1:D5.</summary>
        internal static Workbook NewChartWorkbook(Microsoft.Office.Interop.PowerPoint.Application app)
        {
            Workbook wb = new Workbook { App = app };
            Worksheet sheet = new Worksheet(wb);
            string[][] data =
            {
                new[] { "", "Series 1", "Series 2", "Series 3" },
                new[] { "Category 1", "4.3", "2.4", "2" },
                new[] { "Category 2", "2.5", "4.4", "2" },
                new[] { "Category 3", "3.5", "1.8", "3" },
                new[] { "Category 4", "4.5", "2.8", "5" },
            };
            for (int r = 0; r < data.Length; r++)
                for (int c = 0; c < data[r].Length; c++) sheet.Set(r + 1, c + 1, data[r][c]);
            wb.sheets.Add(sheet);
            return wb;
        }

        public Sheets Worksheets { get { return new Sheets(sheets); } }
        /// <summary>The data stays with the chart; closing the editor changes nothing here.</summary>
        public void Close(object SaveChanges = null) { }
    }

    public class Sheets
    {
        private readonly List<Worksheet> list;
        internal Sheets(List<Worksheet> list) { this.list = list; }
        /// <summary>
        /// Only an index counted from 1 is taken here, so a sheet name such as "Sheet1" fails in
        /// Convert.ToInt32, unlike Excel, whose Sheets also accepts a name.
        /// </summary>
        public Worksheet this[object index] { get { return list[Convert.ToInt32(index) - 1]; } }
    }

    public class Worksheet
    {
        private readonly Workbook book;
        private readonly Dictionary<Tuple<int, int>, string> cells = new Dictionary<Tuple<int, int>, string>();
        internal int SelectedRow = 1, SelectedColumn = 1;
        internal Worksheet(Workbook book) { this.book = book; }

        /// <summary>Range["A1"] or Range["A1", "D5"].</summary>
        public RangeIndexer Range { get { return new RangeIndexer(this); } }
        /// <summary>Cells[row, column], counted from 1.</summary>
        public CellsIndexer Cells { get { return new CellsIndexer(this); } }

        internal string Get(int r, int c) { string v; return cells.TryGetValue(Tuple.Create(r, c), out v) ? v : ""; }
        internal void Set(int r, int c, string v)
        {
            if (string.IsNullOrEmpty(v)) cells.Remove(Tuple.Create(r, c)); else cells[Tuple.Create(r, c)] = v;
        }

        /// <summary>Pastes the copied table's cell texts at the selected cell.</summary>
        public void Paste(object Destination = null, object Link = null)
        {
            Microsoft.Office.Interop.PowerPoint.Shape copied = book.App.ClipboardShapes.FirstOrDefault(s => s.Table != null);
            if (copied == null) return;
            string[,] t = copied.Table.Cells;
            for (int r = 0; r < t.GetLength(0); r++)
                for (int c = 0; c < t.GetLength(1); c++) Set(SelectedRow + r, SelectedColumn + c, t[r, c]);
        }
    }

    public class RangeIndexer
    {
        private readonly Worksheet sheet;
        internal RangeIndexer(Worksheet sheet) { this.sheet = sheet; }
        public Range this[object Cell1, object Cell2 = null]
        {
            get
            {
                int r1, c1, r2, c2;
                // Each argument must be a single cell, so "A1:D5" in one string or a whole column
                // such as "A:A" makes int.Parse throw, unlike Excel, which accepts both.
                Excel.Range.Parse(Cell1.ToString(), out r1, out c1);
                Excel.Range.Parse((Cell2 ?? Cell1).ToString(), out r2, out c2);
                return new Range(sheet, Math.Min(r1, r2), Math.Min(c1, c2), Math.Max(r1, r2), Math.Max(c1, c2));
            }
        }
    }

    public class CellsIndexer
    {
        private readonly Worksheet sheet;
        internal CellsIndexer(Worksheet sheet) { this.sheet = sheet; }
        public Range this[int RowIndex, int ColumnIndex] { get { return new Range(sheet, RowIndex, ColumnIndex, RowIndex, ColumnIndex); } }
    }

    public class Range
    {
        private readonly Worksheet sheet;
        private readonly int r1, c1, r2, c2;
        internal Range(Worksheet sheet, int r1, int c1, int r2, int c2) { this.sheet = sheet; this.r1 = r1; this.c1 = c1; this.r2 = r2; this.c2 = c2; }

        /// <summary>"A1" or "$A$1" to a row and column counted from 1.</summary>
        internal static void Parse(string a1, out int row, out int column)
        {
            string s = a1.Replace("$", "").ToUpperInvariant();
            int i = 0;
            column = 0;
            while (i < s.Length && char.IsLetter(s[i])) column = column * 26 + (s[i++] - 'A' + 1);
            row = int.Parse(s.Substring(i));
        }

        internal static string ColumnName(int column)
        {
            string name = "";
            for (; column > 0; column = (column - 1) / 26) name = (char)('A' + (column - 1) % 26) + name;
            return name;
        }

        /// <summary>Address[rowAbsolute, columnAbsolute, xlA1]: "$D$3" when both are absolute.</summary>
        public AddressIndexer Address { get { return new AddressIndexer(this); } }

        internal string A1(bool rowAbsolute, bool columnAbsolute)
        {
            // Only the top-left cell is written, so a multi-cell range gives "$A$1" where Excel
            // gives "$A$1:$D$5".
            return (columnAbsolute ? "$" : "") + ColumnName(c1) + (rowAbsolute ? "$" : "") + r1;
        }

        public void ClearContents()
        {
            for (int r = r1; r <= r2; r++) for (int c = c1; c <= c2; c++) sheet.Set(r, c, "");
        }

        /// <summary>The stand-in keeps no cell formats, so there is nothing to clear.</summary>
        public void ClearFormats() { }

        public void Select() { sheet.SelectedRow = r1; sheet.SelectedColumn = c1; }
    }

    public class AddressIndexer
    {
        private readonly Range range;
        internal AddressIndexer(Range range) { this.range = range; }
        public string this[object RowAbsolute = null, object ColumnAbsolute = null, XlReferenceStyle ReferenceStyle = XlReferenceStyle.xlA1]
        {
            get { return range.A1(IsTrue(RowAbsolute), IsTrue(ColumnAbsolute)); }
        }

        private static bool IsTrue(object o) { return o == null || (o is bool ? (bool)o : Convert.ToDouble(o) != 0); }
    }
}
