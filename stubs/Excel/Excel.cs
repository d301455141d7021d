// Stand-in for Microsoft.Office.Interop.Excel (no Office here): cells are held in memory and every
// cell write rewrites "<sheet name>.txt" (tab-separated rows, UTF-8) in the current folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlHAlign { xlHAlignCenter = -4108, xlHAlignLeft = -4131, xlHAlignRight = -4152 }
    public enum XlVAlign { xlVAlignBottom = -4107, xlVAlignCenter = -4108, xlVAlignTop = -4160 }
    public enum XlBorderWeight { xlHairline = 1, xlThin = 2, xlMedium = -4138, xlThick = 4 }
    public enum XlBordersIndex { xlEdgeLeft = 7, xlEdgeTop = 8, xlEdgeBottom = 9, xlEdgeRight = 10 }

    public interface Application
    {
        bool Visible { get; set; }
        Application Application { get; }
        Workbooks Workbooks { get; }
        object ActiveSheet { get; }
        Range Cells { get; }
        Range Columns { get; }
    }

    public class ApplicationClass : Application
    {
        readonly Workbooks books;
        public ApplicationClass() { books = new Workbooks(this); }
        public bool Visible { get; set; }
        public Application Application { get { return this; } }
        public Workbooks Workbooks { get { return books; } }
        public object ActiveSheet { get { return books.Active == null ? null : books.Active.ActiveSheet; } }
        // Cells and Columns follow the active sheet, as in Excel.
        public Range Cells { get { return ((_Worksheet)ActiveSheet).Cells; } }
        /// <summary>
        /// Columns here is the same whole-sheet range as Cells, not a collection of columns as in
        /// Excel; a single column is picked only through the letter form of the indexer.
        /// </summary>
        public Range Columns { get { return ((_Worksheet)ActiveSheet).Cells; } }
    }

    public class Workbooks
    {
        readonly Application app;
        internal _Workbook Active;
        internal Workbooks(Application app) { this.app = app; }
        public _Workbook Add(object Template) { return Active = new _Workbook(app); }
    }

    public class _Workbook
    {
        internal _Worksheet ActiveSheetObject;
        internal _Workbook(Application app) { Application = app; Sheets = new Sheets(this); Sheets.Add(null, null, null, null); }
        public Application Application { get; private set; }
        public Sheets Sheets { get; private set; }
        public object ActiveSheet { get { return ActiveSheetObject; } }
    }

    public class Sheets
    {
        readonly _Workbook book;
        int count;
        internal Sheets(_Workbook book) { this.book = book; }
        // As in Excel, the new sheet becomes the active one.
        public object Add(object Before, object After, object Count, object Type)
        {
            // All four arguments are ignored in this stub and exactly one sheet is made, whereas
            // Excel adds Count sheets and places them by Before or After.
            return book.ActiveSheetObject = new _Worksheet(book, "Sheet" + ++count);
        }
    }

    public class _Worksheet
    {
        readonly _Workbook book;
        readonly SortedDictionary<int, SortedDictionary<int, string>> rows = new SortedDictionary<int, SortedDictionary<int, string>>();
        internal _Worksheet(_Workbook book, string name) { this.book = book; Name = name; }
        public string Name { get; set; }
        public Range Cells { get { return new Range(this, 1, 1, int.MaxValue, int.MaxValue); } }
        public void Activate() { book.ActiveSheetObject = this; }
        public Range get_Range(object Cell1, object Cell2)
        {
            Range a = (Range)Cell1, b = Cell2 as Range ?? a;
            return new Range(this, a.Row, a.Column, b.LastRow, b.LastColumn);
        }

        internal void Set(int row, int column, object value)
        {
            SortedDictionary<int, string> cells;
            if (!rows.TryGetValue(row, out cells)) rows[row] = cells = new SortedDictionary<int, string>();
            cells[column] = value == null ? "" : value.ToString();
            var text = new StringBuilder();
            for (int r = 1; rows.Count > 0 && r <= rows.Keys.Last(); r++)
            {
                if (rows.TryGetValue(r, out cells))
                    text.Append(string.Join("\t", Enumerable.Range(1, cells.Keys.Last()).Select(c => cells.ContainsKey(c) ? cells[c] : "")));
                text.Append("\n");
            }
            File.WriteAllText(Name + ".txt", text.ToString());
        }
    }

    public class Range
    {
        readonly _Worksheet sheet;
        internal readonly int Row, Column, LastRow, LastColumn;
        internal Range(_Worksheet sheet, int row, int column, int lastRow, int lastColumn)
        {
            this.sheet = sheet; Row = row; Column = column; LastRow = lastRow; LastColumn = lastColumn;
            Font = new Font(); Borders = new Borders();
        }

        // [row, column] is 1-based within the range; ["F", Missing] is a whole column (Columns).
        public object this[object RowIndex, object ColumnIndex]
        {
            get
            {
                var letters = RowIndex as string;
                if (letters != null)
                {
                    int c = letters.ToUpperInvariant().Aggregate(0, (n, ch) => n * 26 + ch - 'A' + 1);
                    return new Range(sheet, 1, c, int.MaxValue, c);
                }
                int r = Row + Convert.ToInt32(RowIndex) - 1, col = Column + Convert.ToInt32(ColumnIndex) - 1;
                return new Range(sheet, r, col, r, col);
            }
            set { sheet.Set(Row + Convert.ToInt32(RowIndex) - 1, Column + Convert.ToInt32(ColumnIndex) - 1, value); }
        }

        /// <summary>
        /// Merge does nothing in this stub, unlike Excel, which merges the range's cells into one.
        /// </summary>
        public void Merge(object Across) { }
        /// <summary>
        /// Font, borders, alignment, row height, column width, number format and wrapping are only
        /// stored on this object here; none of them reaches the written text file, whereas Excel
        /// applies them to the cells.
        /// </summary>
        public Font Font { get; private set; }
        public Borders Borders { get; private set; }
        public object HorizontalAlignment { get; set; }
        public object VerticalAlignment { get; set; }
        public object RowHeight { get; set; }
        public object ColumnWidth { get; set; }
        public object NumberFormat { get; set; }
        public object WrapText { get; set; }
    }

    public class Font
    {
        public object Bold { get; set; }
        public object ColorIndex { get; set; }
        public object Size { get; set; }
        public object Name { get; set; }
    }

    public class Border
    {
        public object Weight { get; set; }
    }

    public class Borders
    {
        readonly Dictionary<XlBordersIndex, Border> edges = new Dictionary<XlBordersIndex, Border>();
        public object Weight { get; set; }
        public Border this[XlBordersIndex Index]
        {
            get
            {
                Border b;
                if (!edges.TryGetValue(Index, out b)) edges[Index] = b = new Border();
                return b;
            }
        }
    }
}
