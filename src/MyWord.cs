/*
 * Wraps one Word automation session around a single document: a constructor starts Word and adds a
 * document, either blank or based on a template path. The other methods then write and format text
 * at the application's current selection, build and fill tables, and set the page layout. Text and
 * tables go in wherever the selection sits, so the order of calls decides the layout. Both save
 * methods end by calling Quit, which closes the document and shuts Word, so the instance is not
 * meant to be used after a save.
 */
using System;
using Microsoft.Office.Interop.Word;
using System.Reflection;

namespace Insurance
{
    public class MyWord
    {
        public _Application oWord;
        public _Document oDoc;
        /// <summary>
        /// Holds Missing.Value and is passed by reference for every optional COM argument that is
        /// left at Word's default.
        /// </summary>
        public object oMissing;
        public MyWord()
        {
            try
            {
                // Set before Word starts, so Quit in the catch block also has it available for its
                // by-reference arguments.
                oMissing = Missing.Value;

                oWord = new ApplicationClass();

                oDoc = oWord.Documents.Add(ref oMissing, ref oMissing, ref oMissing, ref oMissing);
            }
            catch
            {
                // If starting Word or adding the document fails, Quit closes whatever was opened.
                // The exception is not rethrown, so the caller gets an object whose fields may be
                // null.
                Quit();
            }
        }
        public MyWord(string filename)
        {
            try
            {
                oMissing = Missing.Value;

                oWord = new ApplicationClass();

                // Documents.Add takes the template as a by-reference object, so the path is boxed
                // into a local first.
                object template = filename;
                oDoc = oWord.Documents.Add(ref template, ref oMissing, ref oMissing, ref oMissing);
                
            }
            catch
            {
                Quit();
            }
        }
        public void SaveFile(string filename)
        {
            object filename1 = filename;
            object docformat = WdSaveFormat.wdFormatDocumentDefault;
            oDoc.SaveAs(ref filename1, ref docformat,
                        ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                        ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                        ref oMissing, ref oMissing, ref oMissing, ref oMissing);
            // Saving ends the session.
            Quit();
        }
        public void SaveFile_PDF(string filename)
        {
            object filename1 = filename;
            object docformat = WdSaveFormat.wdFormatPDF;
            oDoc.SaveAs(ref filename1, ref docformat,
                        ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                        ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                        ref oMissing, ref oMissing, ref oMissing, ref oMissing);
            Quit();
        }
        public void Quit()
        {
            object oWdSaveOption;
            oWdSaveOption = WdSaveOptions.wdDoNotSaveChanges;
            // The null checks let Quit run after a constructor that failed partway, and
            // wdDoNotSaveChanges discards any edits made after the last save.
            if (oDoc != null)
                oDoc.Close(ref oWdSaveOption, ref oMissing, ref oMissing);
            if (oWord != null)
                oWord.Quit(ref oMissing, ref oMissing, ref oMissing);
        }
        public void DeleteTableRow(int row)
        {
            // Word collections are 1-based, so this always acts on the first table in the
            // document, and row counts from 1.
            Table oTable = oDoc.Tables[1];
            oTable.Rows[row].Delete();        
        }
        public void SetPage(int portrait)
        {
            // Only 0 gives landscape; any other value gives portrait.
            if (portrait == 0)
                oDoc.PageSetup.Orientation = WdOrientation.wdOrientLandscape;
            else
                oDoc.PageSetup.Orientation = WdOrientation.wdOrientPortrait;
            // The A4 sizes follow the orientation chosen: 29.7 by 21 cm across, 21 by 29.7 cm upright.
            oDoc.PageSetup.PageWidth = oWord.CentimetersToPoints(portrait == 0 ? 29.7f : 21.0f);
            oDoc.PageSetup.PageHeight = oWord.CentimetersToPoints(portrait == 0 ? 21.0f : 29.7f);
        }
        /// <summary>
        /// 要求在当前段落写入字符串
        /// </summary>
        /// <param name="str"></param>
        public void WriteString(string str)
        {
            // TypeText inserts at the selection and moves the selection past the new text, so
            // successive calls append text in order.
            oWord.Selection.TypeText(str);
            
        }

        public void SetFont(string FontName, int FontSize, int Bold)
        {
            oWord.Selection.Font.Name = FontName;
            oWord.Selection.Font.Size = FontSize;
            oWord.Selection.Font.Bold = Bold;    //设置为粗体
        }

        public void SetXAlignment(int Alignment)
        {
            // Only 0 centres the paragraph; 1 and every other value align it left.
            switch (Alignment)
            {
                case 0:    //居中
                    //字符将居中对齐。
                    oWord.Selection.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;
                    break;
                case 1:    //左对齐
                    //字符将与左文本边距对齐。
                    oWord.Selection.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphLeft;
                    break;
                default:
                    //字符将与左文本边距对齐。
                    oWord.Selection.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphLeft;
                    break;
                   
            }
        }
        public void HuanHang()
        {
            // Ends the current paragraph, so later text and paragraph formatting apply to a new
            // paragraph.
            oWord.Selection.TypeParagraph();

        }
        /// <summary>
        /// 设置行距=行距+字体
        /// </summary>
        /// <param name="LineHeight"></param>
        public void SetLineHeight(float LineHeight)
        {
            oWord.Selection.ParagraphFormat.LineSpacingRule = WdLineSpacing.wdLineSpaceExactly;
            // The exact spacing is LineHeight plus the current font size in points, so SetFont
            // should come first. For example, a 12 pt font with LineHeight 6 gives 18 pt.
            oWord.Selection.ParagraphFormat.LineSpacing = LineHeight+oWord.Selection.Font.Size;
        }
        /// <summary>
        /// 设置段前距
        /// </summary>
        /// <param name="LineHeight">以磅为单位的数字</param>
        public void SetLineHeightBefore(float LineHeight)
        {
            oWord.Selection.ParagraphFormat.SpaceBefore = LineHeight;
        }
        /// <summary>
        /// 设置段后距
        /// </summary>
        /// <param name="LineHeight">以磅为单位的数字</param>
        public void SetLineHeightAfter(float LineHeight)
        {
            oWord.Selection.ParagraphFormat.SpaceAfter = LineHeight;
        }
        public void SetSuoJin(float nWord)
        {
            // FirstLineIndent is measured in points, so multiplying by the font size indents by
            // about nWord characters. For example, 2 at 12 pt gives 24 pt.
            oWord.Selection.ParagraphFormat.FirstLineIndent = nWord * oWord.Selection.Font.Size;    //首行缩进

        }
        /// <summary>
        /// 生成表格,居中
        /// </summary>
        /// <param name="row"></param>
        /// <param name="column"></param>
        /// <returns></returns>
        public Table CreateTable(int row, int column)
        {
            // The table is inserted at the selection's range. Selecting it afterwards moves the
            // selection onto the table, so later selection-based formatting acts on the table.
            Table newTable = oDoc.Tables.Add(oWord.Selection.Range,row,column,ref oMissing,ref oMissing);
            newTable.Select();
            newTable.Rows.Alignment = WdRowAlignment.wdAlignRowCenter;
            return newTable;
        }
        public void SetCell(Table table1,int row, int column, string str)
        {
            // Row and column count from 1, and assigning Text replaces the cell's contents.
            table1.Cell(row, column).Range.Text = str;
        }
        /// <summary>
        /// 设置表格框线
        /// </summary>
        /// <param name="table1"></param>
        public void SetBorder(Table table1)
        {
            table1.Borders.OutsideLineStyle = WdLineStyle.wdLineStyleSingle;    //外框线
            table1.Borders.InsideLineStyle = WdLineStyle.wdLineStyleSingle;     //内框线
            table1.Borders.OutsideLineWidth = WdLineWidth.wdLineWidth150pt;
            table1.Borders.InsideLineWidth = WdLineWidth.wdLineWidth100pt;
        }
        public void SetCellWidth(Table table1, int width)
        {
        }
        public void SetTableLineHeight(Table table1, float height)
        {
            // Exact spacing is applied to every paragraph in the table's range. The height is used
            // as given, with no font size added as SetLineHeight does.
            table1.Range.ParagraphFormat.LineSpacingRule = WdLineSpacing.wdLineSpaceExactly;
            table1.Range.ParagraphFormat.LineSpacing = height;
        }
    }
}
