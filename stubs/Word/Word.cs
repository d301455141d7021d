// Stand-in for Microsoft.Office.Interop.Word (no Office here): the document is kept in memory and
// SaveAs writes its text (paragraphs, then table rows with tab-separated cells) to the file, UTF-8.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace Microsoft.Office.Interop.Word
{
    public enum WdSaveFormat { wdFormatDocument = 0, wdFormatDocumentDefault = 16, wdFormatPDF = 17 }
    public enum WdSaveOptions { wdPromptToSaveChanges = -2, wdSaveChanges = -1, wdDoNotSaveChanges = 0 }
    public enum WdOrientation { wdOrientPortrait = 0, wdOrientLandscape = 1 }
    public enum WdParagraphAlignment { wdAlignParagraphLeft = 0, wdAlignParagraphCenter = 1, wdAlignParagraphRight = 2 }
    public enum WdLineSpacing { wdLineSpaceSingle = 0, wdLineSpaceExactly = 4 }
    public enum WdRowAlignment { wdAlignRowLeft = 0, wdAlignRowCenter = 1, wdAlignRowRight = 2 }
    public enum WdLineStyle { wdLineStyleNone = 0, wdLineStyleSingle = 1 }
    public enum WdLineWidth { wdLineWidth050pt = 4, wdLineWidth100pt = 8, wdLineWidth150pt = 12 }

    public class _Application
    {
        public _Application() { Documents = new Documents(this); Selection = new Selection(); }
        public Documents Documents { get; private set; }
        public Selection Selection { get; private set; }
        public float CentimetersToPoints(float Centimeters) { return Centimeters * 72f / 2.54f; }
        /// <summary>
        /// Does nothing in this stub, and SaveChanges is ignored; Word's Quit closes the
        /// application, saving open documents or not as that argument asks.
        /// </summary>
        public void Quit(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument) { }
    }

    public class ApplicationClass : _Application { }

    public class Documents
    {
        readonly _Application app;
        internal Documents(_Application app) { this.app = app; }
        public _Document Add(ref object Template, ref object NewTemplate, ref object DocumentType, ref object Visible)
        {
            // Every argument is ignored here, so no template is ever applied; Word's Documents.Add
            // builds the new document from Template.
            return app.Selection.Document = new _Document();
        }
    }

    public class _Document
    {
        internal readonly List<StringBuilder> Paragraphs = new List<StringBuilder> { new StringBuilder() };
        public _Document() { PageSetup = new PageSetup(); Tables = new Tables(); }
        public PageSetup PageSetup { get; private set; }
        public Tables Tables { get; private set; }

        /// <summary>
        /// Writes plain text whatever FileFormat says, so wdFormatPDF gives no PDF as it does in
        /// Word, and no font, alignment, spacing or border set on the other classes reaches the
        /// file.
        /// </summary>
        public void SaveAs(ref object FileName, ref object FileFormat, ref object LockComments, ref object Password,
            ref object AddToRecentFiles, ref object WritePassword, ref object ReadOnlyRecommended,
            ref object EmbedTrueTypeFonts, ref object SaveNativePictureFormat, ref object SaveFormsData,
            ref object SaveAsAOCELetter, ref object Encoding, ref object InsertLineBreaks,
            ref object AllowSubstitutions, ref object LineEnding, ref object AddBiDiMarks)
        {
            var lines = Paragraphs.Select(p => p.ToString())
                .Concat(Tables.List.SelectMany(t => t.Cells.Select(row => string.Join("\t", row.Select(c => c.Range.Text)))));
            File.WriteAllText((string)FileName, string.Join("\n", lines) + "\n", new UTF8Encoding(false));
        }

        /// <summary>
        /// Empty here; Word's Close closes the document.
        /// </summary>
        public void Close(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument) { }
    }

    public class PageSetup
    {
        public WdOrientation Orientation { get; set; }
        public float PageWidth { get; set; }
        public float PageHeight { get; set; }
    }

    public class Font
    {
        public string Name { get; set; }
        public float Size { get; set; }
        public int Bold { get; set; }
    }

    public class ParagraphFormat
    {
        public WdParagraphAlignment Alignment { get; set; }
        public WdLineSpacing LineSpacingRule { get; set; }
        public float LineSpacing { get; set; }
        public float SpaceBefore { get; set; }
        public float SpaceAfter { get; set; }
        public float FirstLineIndent { get; set; }
    }

    public class Range
    {
        public Range() { ParagraphFormat = new ParagraphFormat(); Text = ""; }
        public string Text { get; set; }
        public ParagraphFormat ParagraphFormat { get; private set; }
    }

    // Text typed goes into the document's last paragraph; TypeParagraph starts a new one.
    public class Selection
    {
        internal _Document Document;
        public Selection() { Font = new Font { Size = 10.5f }; ParagraphFormat = new ParagraphFormat(); Range = new Range(); }
        public Font Font { get; private set; }
        public ParagraphFormat ParagraphFormat { get; private set; }
        public Range Range { get; private set; }
        public void TypeText(string Text) { Document.Paragraphs.Last().Append(Text); }
        public void TypeParagraph() { Document.Paragraphs.Add(new StringBuilder()); }
    }

    public class Tables
    {
        internal readonly List<Table> List = new List<Table>();
        public Table this[int Index] { get { return List[Index - 1]; } }
        public Table Add(Range Range, int NumRows, int NumColumns, ref object DefaultTableBehavior, ref object AutoFitBehavior)
        {
            var table = new Table(NumRows, NumColumns);
            List.Add(table);
            return table;
        }
    }

    public class Cell
    {
        public Cell() { Range = new Range(); }
        public Range Range { get; private set; }
    }

    public class Table
    {
        internal readonly List<Cell[]> Cells = new List<Cell[]>();
        internal Table(int rows, int columns)
        {
            for (int r = 0; r < rows; r++) Cells.Add(Enumerable.Range(0, columns).Select(c => new Cell()).ToArray());
            Rows = new Rows(this); Borders = new Borders(); Range = new Range();
        }
        public Rows Rows { get; private set; }
        public Borders Borders { get; private set; }
        public Range Range { get; private set; }
        public Cell Cell(int Row, int Column) { return Cells[Row - 1][Column - 1]; }
        /// <summary>
        /// Empty here; in Word it selects the table.
        /// </summary>
        public void Select() { }
    }

    public class Rows
    {
        readonly Table table;
        internal Rows(Table table) { this.table = table; }
        public WdRowAlignment Alignment { get; set; }
        public Row this[int Index] { get { return new Row(table, Index); } }
    }

    public class Row
    {
        readonly Table table;
        readonly int index;
        internal Row(Table table, int index) { this.table = table; this.index = index; }
        public void Delete() { table.Cells.RemoveAt(index - 1); }
    }

    public class Borders
    {
        public WdLineStyle OutsideLineStyle { get; set; }
        public WdLineStyle InsideLineStyle { get; set; }
        public WdLineWidth OutsideLineWidth { get; set; }
        public WdLineWidth InsideLineWidth { get; set; }
    }
}
