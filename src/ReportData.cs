/*
 * Builds invoice reports as Excel workbooks from an OleDb database whose SQL uses the Jet/Access
 * dialect: dates go between # marks and Format() is called inside the query. The user picks one of
 * three layouts and a date range, then presses the report button. MakeReport_Click turns the two
 * dates into a half-open day range and counts the matching rows with the helper's GetRecordCount.
 * It then streams the rows through a data reader and writes them cell by cell into a hidden Excel
 * instance, which is shown at the end. Each click creates its own helper object and its own Excel
 * application, and the form keeps no state of its own beyond its controls.
 */
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using System;
using System.Data.OleDb;

namespace Insurance
{
    /// <summary>
    /// Dialog form for the report. The position selected in St_ReportKind chooses which of the
    /// three report branches in MakeReport_Click runs. StartDate and EndDate bound the rows that
    /// branch reads.
    /// </summary>
    public class ReportData : Form
    {
        /// <summary>
        /// Its Click handler, MakeReport_Click, is the only code in this form that opens the
        /// database or Excel.
        /// </summary>
        private Button MakeReport;
        private Label label2;
        /// <summary>
        /// Inclusive last day of the range. Queries use the day after it with a strict less-than,
        /// while the printed headings show this date itself.
        /// </summary>
        private DateTimePicker EndDate;
        /// <summary>
        /// First day of the range. Load moves it to the first of its month. Only the date part
        /// reaches the queries, because it is formatted as yyyy-MM-dd.
        /// </summary>
        private DateTimePicker StartDate;
        private Label label1;
        private Button Cancel;
        private Label label3;
        /// <summary>
        /// The selected position, not the item text, picks the report: 0 for the first layout, 1
        /// for the second, 2 for the service-fee sheet. Reordering the items in InitializeComponent
        /// changes which report each entry produces.
        /// </summary>
        private ComboBox St_ReportKind;
        private Label label4;
        /// <summary>
        /// Designer container released in Dispose. InitializeComponent in this form never assigns
        /// it, so the null check in Dispose matters.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Follows the designer pattern: the container is released only when disposing is true and
        /// components is not null, and base.Dispose runs in every case.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Keep this call last and unconditional so that Form can release its own controls and
            // window handle after the container.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the nine controls, sets their layout and wiring, and hooks ReportData_Load to
        /// the form's Load event so the defaults are set before the form first shows. Tab order
        /// follows the TabIndex values, 150 to 159: the date pickers come before the buttons, and
        /// the layout combo, although placed on top, comes last. DropDownList style stops typing in
        /// the combo, so SelectedIndex is always a list position or -1. The pickers' custom display
        /// format only changes what the user sees; the queries format the values themselves.
        /// SuspendLayout and ResumeLayout/PerformLayout bracket the changes so the layout runs
        /// once.
        /// </summary>
        private void InitializeComponent()
        {
            MakeReport = new System.Windows.Forms.Button();
            label2 = new System.Windows.Forms.Label();
            EndDate = new System.Windows.Forms.DateTimePicker();
            StartDate = new System.Windows.Forms.DateTimePicker();
            label1 = new System.Windows.Forms.Label();
            Cancel = new System.Windows.Forms.Button();
            label3 = new System.Windows.Forms.Label();
            St_ReportKind = new System.Windows.Forms.ComboBox();
            label4 = new System.Windows.Forms.Label();
            SuspendLayout();
            // 
            // MakeReport
            // 
            MakeReport.Location = new System.Drawing.Point(151, 101);
            MakeReport.Name = "MakeReport";
            MakeReport.Size = new System.Drawing.Size(75, 23);
            MakeReport.TabIndex = 155;
            MakeReport.Text = "生成报表";
            MakeReport.UseVisualStyleBackColor = true;
            MakeReport.Click += new System.EventHandler(MakeReport_Click);
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(216, 57);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(65, 12);
            label2.TabIndex = 153;
            label2.Text = "结束日期：";
            // 
            // EndDate
            // 
            EndDate.CustomFormat = "yyyy年MM月dd日";
            EndDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            EndDate.Location = new System.Drawing.Point(281, 52);
            EndDate.Name = "EndDate";
            EndDate.Size = new System.Drawing.Size(124, 21);
            EndDate.TabIndex = 152;
            // 
            // StartDate
            // 
            StartDate.CustomFormat = "yyyy年MM月dd日";
            StartDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            StartDate.Location = new System.Drawing.Point(78, 53);
            StartDate.Name = "StartDate";
            StartDate.Size = new System.Drawing.Size(124, 21);
            StartDate.TabIndex = 151;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(15, 58);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(65, 12);
            label1.TabIndex = 150;
            label1.Text = "起始日期：";
            // 
            // Cancel
            // 
            Cancel.Location = new System.Drawing.Point(232, 101);
            Cancel.Name = "Cancel";
            Cancel.Size = new System.Drawing.Size(75, 23);
            Cancel.TabIndex = 156;
            Cancel.Text = "返回";
            Cancel.UseVisualStyleBackColor = true;
            Cancel.Click += new System.EventHandler(Cancel_Click);
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(15, 150);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(425, 12);
            label3.TabIndex = 157;
            label3.Text = "综合报表包括：发票使用情况明细表、发票使用情况统计表、服务费综合信息表";
            // 
            // St_ReportKind
            // 
            St_ReportKind.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            St_ReportKind.FormattingEnabled = true;
            St_ReportKind.Items.AddRange(new object[] { "综合报表-格式1", "综合报表-格式2", "服务费综合信息表" });
            St_ReportKind.Location = new System.Drawing.Point(78, 25);
            St_ReportKind.Name = "St_ReportKind";
            St_ReportKind.Size = new System.Drawing.Size(124, 20);
            St_ReportKind.TabIndex = 158;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(15, 28);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(65, 12);
            label4.TabIndex = 159;
            label4.Text = "报表格式：";
            // 
            // ReportData
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(466, 201);
            Controls.Add(St_ReportKind);
            Controls.Add(label3);
            Controls.Add(Cancel);
            Controls.Add(MakeReport);
            Controls.Add(label2);
            Controls.Add(EndDate);
            Controls.Add(StartDate);
            Controls.Add(label1);
            Controls.Add(label4);
            Name = "ReportData";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "生成综合报表";
            Load += new System.EventHandler(ReportData_Load);
            ResumeLayout(false);
            PerformLayout();

        }

        /// <summary>
        /// Only builds the controls. The default layout and the start of the month are applied
        /// later, in ReportData_Load, when the form loads.
        /// </summary>
        public ReportData()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Closes the dialog. Any Excel window opened by an earlier click is not tied to this form
        /// and stays open.
        /// </summary>
        private void Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Runs one of three branches based on St_ReportKind.SelectedIndex. With any other index,
        /// such as -1, nothing happens. Each branch asks for confirmation, then follows the same
        /// steps: build the query and the row count from the same date filter, write a title, an
        /// info row, a header and the data rows, and add a footer whose row number is computed from
        /// that count. Data rows begin on sheet row 4, so the row after the data is intSum + 4.
        /// </summary>
        private void MakeReport_Click(object sender, EventArgs e)
        {
            // Start of the range at midnight. The time of day the picker holds is dropped by the
            // format.
            string strStartDate = StartDate.Value.ToString("yyyy-MM-dd");
            // Moves the end one day forward so that the strict OutDate < test still includes the
            // whole chosen end day, times included. If EndDate shows day D, the text is D+1, and
            // every OutDate on D, up to just before midnight, passes.
            string strEndate = EndDate.Value.AddDays(1).ToString("yyyy-MM-dd");
            // Second layout: a detail sheet of every invoice issued in the range, voided ones
            // included, followed by a statistics sheet placed in front of it.
            if (St_ReportKind.SelectedIndex == 1)
            {
                // A new helper for this click only. The count, amount and department calls below
                // all go through it, and so does the connection the reader uses.
                CUntily m_CUntily = new CUntily();
                // Element 1 of the print parameters chooses the amount format. When it equals 是,
                // N2 is used, with group separators (12345.6 becomes 12,345.60); otherwise F2 is
                // used (12345.60).
                string[] strPrintParameter = m_CUntily.GetPrintParameter();
                // The filter here matches the intSum count below, so the reader returns exactly
                // intSum rows.
                string strsql = "select InvoiceDaiMa,InvoiceNumber,FuKuanJinE,Format(OutDate,\"yyyy-MM-dd\"),JingShouRen,InvoiceState from Invoice where OutDate>=#" + strStartDate + "# and OutDate<#" + strEndate + "#";
                // Answering No returns before Excel or the database is touched.
                if (MessageBox.Show("确实要生成报表吗？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // Declared outside the try block so the catch block can show whatever Excel
                    // instance was already started.
                    Microsoft.Office.Interop.Excel.Application xlApp = null;
                    try
                    {
                       
                        // Starts a new Excel process through interop. It stays hidden while the
                        // cells are written cell by cell.
                        xlApp = new Microsoft.Office.Interop.Excel.ApplicationClass();
                        xlApp.Visible = false;
                        // New workbook. Its active sheet becomes the detail sheet. Every later
                        // xlApp.Cells and xlApp.Columns call resolves against whichever sheet is
                        // active at that moment.
                        Microsoft.Office.Interop.Excel._Workbook xlBook = xlApp.Workbooks.Add(true);
                        Microsoft.Office.Interop.Excel._Worksheet xlSheet = (Microsoft.Office.Interop.Excel._Worksheet)xlBook.ActiveSheet;
                        xlSheet.Name = "发票使用情况明细表";
                        // Title row: A1 to F1 are merged into one cell, then the title goes into
                        // A1, the top-left cell that holds a merged range's value.
                        Microsoft.Office.Interop.Excel.Range range = xlSheet.get_Range(xlApp.Cells[1, 1], xlApp.Cells[1, 6]);
                        range.Merge(0);
                        range.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                        range.VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                        range.Font.Bold = true;
                        range.Font.ColorIndex = 3;
                        range.Font.Size = 15;
                        // Two statements share this line: the row height of 40, then the heading
                        // font.
                        range.RowHeight = 40; range.Font.Name = "黑体";
                        xlApp.Cells[1, 1] = "发票使用情况明细表";
                        //合并   
                        range = xlSheet.get_Range(xlApp.Cells[2, 1], xlApp.Cells[2, 6]);
                        // Row 2, A to F, merged and centred, holds the info line below.
                        range.Merge(0);
                        range.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                        range.VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                        range.Font.Size = 10;
                        range.RowHeight = 20;
                        // Department name, the range as the user chose it (the real EndDate, not
                        // the one-day-later value used in the queries), and today's date.
                        xlApp.Cells[2, 1] = "单位名称：" + m_CUntily.GetDepartmentName() + "    使用时间：" + StartDate.Value.ToString("yyyy-MM-dd") + "至" + EndDate.Value.ToString("yyyy-MM-dd") + "       报表日期：" + DateTime.Now.ToString("yyyy-MM-dd");
                        // Number of data rows. The row placement of the summary below depends on
                        // it, so it must use the same filter as the reader's query.
                        int intSum = m_CUntily.GetRecordCount("OutDate>=#" + strStartDate + "# and OutDate<#" + strEndate + "#", "Invoice");
                        // Rows in the range with InvoiceState 3. The code treats this state as 作废
                        // when labelling rows.
                        int intDestory = m_CUntily.GetRecordCount("OutDate>=#" + strStartDate + "# and OutDate<#" + strEndate + "# and InvoiceState=3", "Invoice");
                        // Total amount over rows that are not in state 3. It is a string from the
                        // helper and is placed in the summary text unchanged.
                        string strmoney= m_CUntily.GetLiuShuiJinE("OutDate>=#" + strStartDate + "# and OutDate<#" + strEndate + "# and InvoiceState<>3");
                        // Grid from the header row 3 down to the last data row, intSum + 3. With
                        // intSum = 5, this is rows 3 to 8, six columns wide. Medium outer edges
                        // with thin inner lines follow.
                        range = xlSheet.get_Range(xlApp.Cells[3, 1], xlApp.Cells[intSum + 3, 6]);
                        range.Font.Size = 10;
                        range.RowHeight = 17;
                        range.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                        range.VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                        range.Borders.Weight = Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin;
                        range.Borders[Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeLeft].Weight = Microsoft.Office.Interop.Excel.XlBorderWeight.xlMedium;
                        range.Borders[Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeTop].Weight = Microsoft.Office.Interop.Excel.XlBorderWeight.xlMedium;
                        range.Borders[Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeRight].Weight = Microsoft.Office.Interop.Excel.XlBorderWeight.xlMedium;
                        range.Borders[Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeBottom].Weight = Microsoft.Office.Interop.Excel.XlBorderWeight.xlMedium;
                        // Text format "@" stores every value in the grid as text. Invoice codes
                        // keep leading zeros, and the amounts are text as well, not numbers.
                        range.NumberFormat = "@";
                        // Sets A to F to width 15; the next line widens F, taken from the active
                        // sheet, to 16.
                        range.ColumnWidth = 15;
                        ((Microsoft.Office.Interop.Excel.Range)xlApp.Columns["F", Type.Missing]).ColumnWidth = 16;
                        // Header row 3. The six columns match the positions 0 to 5 of the query's
                        // select list.
                        xlApp.Cells[3, 1] = "发票代码";
                        xlApp.Cells[3, 2] = "发票号码";
                        xlApp.Cells[3, 3] = "票面金额";
                        xlApp.Cells[3, 4] = "开票日期";
                        xlApp.Cells[3, 5] = "开票人";
                        xlApp.Cells[3, 6] = "备注";
                        // The connection has to be open before the command runs on DBConnection.
                        // It is closed only after the reader is closed.
                        m_CUntily.DBOpen();
                        OleDbCommand oCmd = new OleDbCommand(strsql, m_CUntily.DBConnection);
                        OleDbDataReader reader = oCmd.ExecuteReader();
                        // Sheet row for the first record, directly under the header.
                        int i = 4;
                        while (reader.Read())
                        {
                            xlApp.Cells[i, 1] = reader.GetValue(0).ToString();
                            xlApp.Cells[i, 2] = reader.GetValue(1).ToString();
                            // The same print parameter check as above, applied to each amount.
                            // GetDouble needs the column to arrive as a double; any other type
                            // throws, and the catch block handles it.
                            if (strPrintParameter[1] == "是")
                                xlApp.Cells[i, 3] = string.Format("{0:N2}", reader.GetDouble(2));
                            else
                                xlApp.Cells[i, 3] = string.Format("{0:F2}", reader.GetDouble(2));
                            // Column 3 is already yyyy-MM-dd text from Format() in the query. It
                            // is parsed and formatted again, so a null date becomes an empty
                            // string, fails to parse, and ends in the catch block.
                            xlApp.Cells[i, 4] = DateTime.Parse(reader.GetValue(3).ToString()).ToString("yyyy-MM-dd");
                            xlApp.Cells[i, 5] = reader.GetValue(4).ToString();
                            // A state of 3 gives the label 作废 in the remark column; every other
                            // state leaves the column blank.
                            xlApp.Cells[i, 6] = (reader.GetValue(5).ToString() == "3" ? "作废" : "");
                            i++;
                        }
                        // Closed before DBClose because the reader holds the connection.
                        reader.Close();
                        m_CUntily.DBClose();
                        // Summary row intSum + 4 sits right below the last data row, outside the
                        // bordered grid. It is merged across A to F and right-aligned.
                        range = xlSheet.get_Range(xlApp.Cells[intSum + 4, 1], xlApp.Cells[intSum + 4, 6]);
                        range.Merge(0);
                        range.Font.Size = 10;
                        range.RowHeight = 20;
                        range.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignRight;
                        range.VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                        // With 10 issued and 2 voided, the text reads 开票份数：10  其中作废：2
                        // 合计：<amount>. The voided part is left out when the count is 0.
                        string str = "开票份数："+intSum.ToString();
                        if (intDestory != 0)
                            str += "  其中作废：" + intDestory.ToString();
                        str += "  合计：" + strmoney;
                        xlApp.Cells[intSum + 4, 1] = str;
                        // Excel is shown here, before the statistics sheet is written, so the user
                        // watches the second sheet being filled.
                        xlApp.Visible = true;

                        // With every argument missing, Sheets.Add puts the new sheet before the
                        // active detail sheet, so it becomes the first tab.
                        Microsoft.Office.Interop.Excel._Worksheet xlSheet1 = (Microsoft.Office.Interop.Excel._Worksheet)xlBook.Sheets.Add(System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value);
                        xlSheet1.Name = "发票使用情况统计表";
                        // Makes the unqualified xlApp.Cells and xlApp.Columns calls below write to
                        // this sheet rather than to the detail sheet.
                        xlSheet1.Activate();
                        // Title across three columns, A to C, the width of this sheet's table.
                        range = xlSheet1.get_Range(xlApp.Cells[1, 1], xlApp.Cells[1, 3]);
                        range.Merge(0);
                        range.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                        range.VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                        range.Font.Bold = true;
                        range.Font.ColorIndex = 3;
                        range.Font.Size = 15;
                        range.RowHeight = 40;
                        range.Font.Name = "黑体";
                        xlApp.Cells[1, 1] = "发票使用情况统计表";
                        //合并   
                        range = xlSheet1.get_Range(xlApp.Cells[2, 1], xlApp.Cells[2, 3]);
                        range.Merge(0);
                        range.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                        range.VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                        range.Font.Size = 10;
                        range.RowHeight = 20;
                        // The same info line as on the detail sheet.
                        xlApp.Cells[2, 1] = "单位名称：" + m_CUntily.GetDepartmentName() + "    使用时间：" + StartDate.Value.ToString("yyyy-MM-dd") + "至" + EndDate.Value.ToString("yyyy-MM-dd") + "       报表日期：" + DateTime.Now.ToString("yyyy-MM-dd");
                        // Rows 3 to 9: one header row and six item rows.
                        range = xlSheet1.get_Range(xlApp.Cells[3, 1], xlApp.Cells[9, 3]);
                        range.Font.Size = 10;
                        range.RowHeight = 17;
                        range.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                        range.VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                        range.Borders.Weight = Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin;
                        range.Borders[Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeLeft].Weight = Microsoft.Office.Interop.Excel.XlBorderWeight.xlMedium;
                        range.Borders[Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeTop].Weight = Microsoft.Office.Interop.Excel.XlBorderWeight.xlMedium;
                        range.Borders[Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeRight].Weight = Microsoft.Office.Interop.Excel.XlBorderWeight.xlMedium;
                        range.Borders[Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeBottom].Weight = Microsoft.Office.Interop.Excel.XlBorderWeight.xlMedium;
                        range.NumberFormat = "@";
                        // Sets A to C to width 16; B and C are widened next, which leaves A at 16.
                        range.ColumnWidth = 16;
                        ((Microsoft.Office.Interop.Excel.Range)xlApp.Columns["B", Type.Missing]).ColumnWidth = 35;
                        ((Microsoft.Office.Interop.Excel.Range)xlApp.Columns["C", Type.Missing]).ColumnWidth = 30;
                        // The item labels in rows 4 to 9 are fixed, and their order must match the
                        // order of the tongji array read below. The 备注 column stays empty.
                        xlApp.Cells[3, 1] = "项目名称";
                        xlApp.Cells[3, 2] = "数量";
                        xlApp.Cells[3, 3] = "备注";
                        xlApp.Cells[4, 1] = "上期结余数量";
                        xlApp.Cells[5, 1] = "购进发票数量";
                        xlApp.Cells[6, 1] = "使用发票数量";
                        xlApp.Cells[7, 1] = "使用发票金额";
                        xlApp.Cells[8, 1] = "作废发票数量";
                        xlApp.Cells[9, 1] = "剩余发票数量";
                        // The six figures come from InvoiceTongJi.TongJi, which the 发票使用情况统计表
                        // screen shows too, so the sheet and the screen agree for the same range.
                        string[] tongji = InvoiceTongJi.TongJi(m_CUntily, strStartDate, strEndate);
                        // tongji[0] to tongji[5] go to rows 4 to 9 in that order. Changing the
                        // array's order relabels the figures.
                        string strSum1 = tongji[0], strSum2 = tongji[1], strUse = tongji[2], strmoney1 = tongji[3], destory11 = tongji[4], remain11 = tongji[5];
                        xlApp.Cells[4, 2] = strSum1;
                        xlApp.Cells[5, 2] = strSum2;
                        xlApp.Cells[6, 2] = strUse;
                        xlApp.Cells[7, 2] = strmoney1;
                        xlApp.Cells[8, 2] = destory11;
                        xlApp.Cells[9, 2] = remain11;
                        // Only drops this method's references. Excel stays open and visible with
                        // the workbook unsaved, because nothing here calls Save or Quit.
                        xlBook = null;
                        xlSheet = null;
                        xlSheet1 = null;
                        xlApp = null;
                    }
                    catch (Exception ex)
                    {
                        // Any exception in the block, including database errors, ends here with
                        // this message about Excel not starting and the error's own text. Excel,
                        // if started, is shown with what was written, and the connection closed.
                        if (xlApp != null) xlApp.Visible = true;
                        // The connection is closed here too, so an error raised while the reader
                        // was open does not leave it open.
                        m_CUntily.DBClose();
                        MessageBox.Show("无法启动Excel！\n\n可能是您的office软件没安装好。\n请安装完整版的office，并选择完全安装。\n\n" + ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }
            else if(St_ReportKind.SelectedIndex == 0)
            {
                // First layout: a 13-column detail sheet listing every invoice issued in the
                // range, followed by a stock summary sheet in front of it.
                CUntily m_CUntily = new CUntily();
                string[] strPrintParameter = m_CUntily.GetPrintParameter();
                // Voided rows are included and sorted by issue time. The loop reads the eight
                // fields by position 0 to 7, so the order of the select list must not change.
                string strsql = "select Format(KaiPiaoDate,\"yyyy-MM-dd\"), InvoiceDaiMa,InvoiceNumber,FuKuanJinE,CarFactory,CarPai,CarShiBie,InvoiceState from Invoice where OutDate>=#" + strStartDate + "# and OutDate<#" + strEndate + "# order by OutDate";
                if (MessageBox.Show("确实要生成报表吗？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    Microsoft.Office.Interop.Excel.Application xlApp = null;
                    try
                    {

                        xlApp = new Microsoft.Office.Interop.Excel.ApplicationClass();
                        xlApp.Visible = false;
                        Microsoft.Office.Interop.Excel._Workbook xlBook = xlApp.Workbooks.Add(true);
                        Microsoft.Office.Interop.Excel._Worksheet xlSheet = (Microsoft.Office.Interop.Excel._Worksheet)xlBook.ActiveSheet;
                        xlSheet.Name = "二手车销售统一发票开具信息表";
                        // The title spans all 13 columns, A to M.
                        Microsoft.Office.Interop.Excel.Range range = xlSheet.get_Range(xlApp.Cells[1, 1], xlApp.Cells[1, 13]);
                        range.Merge(0);
                        range.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                        range.VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                        range.Font.Bold = true;
                        range.Font.ColorIndex = 3;
                        range.Font.Size = 15;
                        range.RowHeight = 40; range.Font.Name = "黑体";
                        xlApp.Cells[1, 1] = "二手车销售统一发票开具信息表";

                        // Row 2 is split: A to G holds the department, and H to M holds the
                        // right-aligned range.
                        range = xlSheet.get_Range(xlApp.Cells[2, 1], xlApp.Cells[2, 7]);
                        range.Merge(0);
                        range.VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                        range.Font.Size = 10;
                        range.RowHeight = 20;
                        // The text goes into A2, the top-left cell of the merged A2 to G2 block.
                        xlApp.Cells[2, 1] = "单位名称：" + m_CUntily.GetDepartmentName();

                        range = xlSheet.get_Range(xlApp.Cells[2, 8], xlApp.Cells[2, 13]);
                        range.Merge(0);
                        range.VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                        range.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignRight;
                        range.Font.Size = 10;
                        range.RowHeight = 20;
                        // H2 is the top-left cell of the second merged block, so the range text
                        // must be written there.
                        xlApp.Cells[2, 8] =  "使用时间："+ StartDate.Value.ToString("yyyy-MM-dd") + "至" + EndDate.Value.ToString("yyyy-MM-dd");

                        // Same filter as the query without ORDER BY, so the count equals the
                        // number of rows the reader returns.
                        int intSum = m_CUntily.GetRecordCount("OutDate>=#" + strStartDate + "# and OutDate<#" + strEndate + "#", "Invoice");
                        // Grid rows 3 to intSum + 4. Unlike the second layout, this includes the
                        // 合计 row. With intSum = 5, data fills rows 4 to 8, 合计 is row 9, and the
                        // signature row 10 stays outside the grid.
                        range = xlSheet.get_Range(xlApp.Cells[3, 1], xlApp.Cells[intSum + 4, 13]);
                        range.Font.Size = 10;
                        range.RowHeight = 17;
                        range.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                        range.VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                        range.Borders.Weight = Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin;
                        range.Borders[Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeLeft].Weight = Microsoft.Office.Interop.Excel.XlBorderWeight.xlMedium;
                        range.Borders[Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeTop].Weight = Microsoft.Office.Interop.Excel.XlBorderWeight.xlMedium;
                        range.Borders[Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeRight].Weight = Microsoft.Office.Interop.Excel.XlBorderWeight.xlMedium;
                        range.Borders[Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeBottom].Weight = Microsoft.Office.Interop.Excel.XlBorderWeight.xlMedium;
                        range.NumberFormat = "@";
                        // Wrapping lets long text grow the row height instead of spilling into
                        // narrow columns such as A, whose width is 5.
                        range.WrapText = true;

                        ((Microsoft.Office.Interop.Excel.Range)xlApp.Columns["A", Type.Missing]).ColumnWidth = 5;
                        ((Microsoft.Office.Interop.Excel.Range)xlApp.Columns["B", Type.Missing]).ColumnWidth = 12;
                        ((Microsoft.Office.Interop.Excel.Range)xlApp.Columns["C", Type.Missing]).ColumnWidth = 12;
                        ((Microsoft.Office.Interop.Excel.Range)xlApp.Columns["D", Type.Missing]).ColumnWidth = 10;
                        ((Microsoft.Office.Interop.Excel.Range)xlApp.Columns["E", Type.Missing]).ColumnWidth = 10;
                        ((Microsoft.Office.Interop.Excel.Range)xlApp.Columns["F", Type.Missing]).ColumnWidth = 10;
                        ((Microsoft.Office.Interop.Excel.Range)xlApp.Columns["G", Type.Missing]).ColumnWidth = 10;
                        ((Microsoft.Office.Interop.Excel.Range)xlApp.Columns["H", Type.Missing]).ColumnWidth = 10;
                        ((Microsoft.Office.Interop.Excel.Range)xlApp.Columns["I", Type.Missing]).ColumnWidth = 16;
                        ((Microsoft.Office.Interop.Excel.Range)xlApp.Columns["J", Type.Missing]).ColumnWidth = 16;
                        ((Microsoft.Office.Interop.Excel.Range)xlApp.Columns["K", Type.Missing]).ColumnWidth = 16;
                        ((Microsoft.Office.Interop.Excel.Range)xlApp.Columns["L", Type.Missing]).ColumnWidth = 10;
                        ((Microsoft.Office.Interop.Excel.Range)xlApp.Columns["M", Type.Missing]).ColumnWidth = 10;

                        // Thirteen headers. Only some are filled from the query; the loop writes
                        // the others as empty strings.
                        xlApp.Cells[3, 1] = "序号";
                        xlApp.Cells[3, 2] = "发票开具日期";
                        xlApp.Cells[3, 3] = "发票代码";
                        xlApp.Cells[3, 4] = "发票号码";
                        xlApp.Cells[3, 5] = "发票金额";
                        xlApp.Cells[3, 6] = "代征增值税";
                        xlApp.Cells[3, 7] = "完税证明出具机关";
                        xlApp.Cells[3, 8] = "完税证明所列税额";
                        xlApp.Cells[3, 9] = "车型及号牌";
                        xlApp.Cells[3, 10] = "机动车发动机号";
                        xlApp.Cells[3, 11] = "机动车车架号";
                        xlApp.Cells[3, 12] = "购买原价";
                        xlApp.Cells[3, 13] = "原购买日期";
                        m_CUntily.DBOpen();
                        OleDbCommand oCmd = new OleDbCommand(strsql, m_CUntily.DBConnection);
                        OleDbDataReader reader = oCmd.ExecuteReader();
                        // irow is the sheet row and irow1 the running serial number. Both start on
                        // the first record and stay one apart in meaning, not in value.
                        int irow = 4;
                        int irow1 = 1;
                        while (reader.Read())
                        {
                            xlApp.Cells[irow, 1] = irow1.ToString();
                            irow1++;
                            xlApp.Cells[irow, 2] = reader.GetValue(0).ToString();
                            xlApp.Cells[irow, 3] = reader.GetValue(1).ToString();
                            // In this layout, a "* " prefix on the invoice number is the only mark
                            // of a state-3 row. Such rows still take a serial number and are
                            // counted in intSum.
                            if (reader.GetValue(7).ToString() == "3")
                                xlApp.Cells[irow, 4] = "* " + reader.GetValue(2).ToString();
                            else
                                xlApp.Cells[irow, 4] = reader.GetValue(2).ToString();
                            // The same amount formatting rule as in the second layout. Voided rows
                            // show their amount too.
                            if (strPrintParameter[1] == "是")
                                xlApp.Cells[irow, 5] = string.Format("{0:N2}", reader.GetDouble(3));
                            else
                                xlApp.Cells[irow, 5] = string.Format("{0:F2}", reader.GetDouble(3));
                           
                            // Columns F, G, H, J, L and M have no query source and are written as
                            // empty strings.
                            xlApp.Cells[irow, 6] = "";
                            xlApp.Cells[irow, 7] = "";
                            xlApp.Cells[irow, 8] = "";
                            xlApp.Cells[irow, 9] = reader.GetValue(4).ToString()+" "+ reader.GetValue(5).ToString();
                            xlApp.Cells[irow, 10] = "";
                            // Column K holds CarShiBie.
                            xlApp.Cells[irow, 11] = reader.GetValue(6).ToString();
                            xlApp.Cells[irow, 12] = "";
                            xlApp.Cells[irow, 13] = "";
                            irow++;
                        }
                        reader.Close();
                        m_CUntily.DBClose();

                        // The 合计 row. Its amount comes from GetLiuShuiJinE over non-voided rows
                        // only, so it can be less than the sum of the amounts listed above it when
                        // some rows are marked "* ".
                        xlApp.Cells[intSum + 4, 2] = "合计";
                        xlApp.Cells[intSum + 4, 5] = m_CUntily.GetLiuShuiJinE("OutDate>=#" + strStartDate + "# and OutDate<#" + strEndate + "# and InvoiceState<>3");
                        // Signature row intSum + 5, below the grid, split into three merged
                        // blocks: A to F, G to J and K to M. Each label goes in its block's first
                        // cell.
                        range = xlSheet.get_Range(xlApp.Cells[intSum + 5, 1], xlApp.Cells[intSum + 5, 6]);
                        range.Merge(0);
                        range.RowHeight = 20;
                        range.Font.Size = 10;
                        xlApp.Cells[intSum + 5, 1] = "制表：";
                        range = xlSheet.get_Range(xlApp.Cells[intSum + 5, 7], xlApp.Cells[intSum + 5, 10]);
                        range.Merge(0);
                        range.Font.Size = 10;
                        xlApp.Cells[intSum + 5, 7] = "审核：";
                        range = xlSheet.get_Range(xlApp.Cells[intSum + 5, 11], xlApp.Cells[intSum + 5, 13]);
                        range.Merge(0);
                        range.Font.Size = 10;
                        // Today's date in the Chinese year/month/day format, which differs from
                        // the yyyy-MM-dd used elsewhere.
                        xlApp.Cells[intSum + 5, 11] = "填报日期：" +DateTime.Now.ToString("yyyy年MM月dd日");
                        // Styled after the data is written. The height of 25 must come after the
                        // grid-wide height of 17 set earlier, or it would be overwritten.
                        range = xlSheet.get_Range(xlApp.Cells[3, 1], xlApp.Cells[3, 13]);
                        range.RowHeight = 25;
                       
                        range.Font.Bold = true;


                        // This sheet is added in front of the detail sheet and activated for the
                        // same reason as the other layout's statistics sheet: xlApp.Cells follows
                        // the active sheet.
                        Microsoft.Office.Interop.Excel._Worksheet xlSheet1 = (Microsoft.Office.Interop.Excel._Worksheet)xlBook.Sheets.Add(System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value);
                        // Name of the stock summary sheet, which becomes the first tab.
                        xlSheet1.Name = "二手车销售统一发票领用存月报表";
                        xlSheet1.Activate();
                        // Title across A to D, the four columns of this table.
                        range = xlSheet1.get_Range(xlApp.Cells[1, 1], xlApp.Cells[1, 4]);
                        range.Merge(0);
                        range.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                        range.VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                        range.Font.Bold = true;
                        range.Font.ColorIndex = 3;
                        range.Font.Size = 15;
                        range.RowHeight = 40;
                        range.Font.Name = "黑体";
                        xlApp.Cells[1, 1] = "二手车销售统一发票领用存月报表";


                        range = xlSheet1.get_Range(xlApp.Cells[2, 1], xlApp.Cells[2, 4]);
                        range.Merge(0);
                        range.VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                        range.Font.Size = 10;
                        range.RowHeight = 20;
                        // A single info line holding both the department and the range, merged
                        // across A to D.
                        xlApp.Cells[2, 1] = "填报单位：" + m_CUntily.GetDepartmentName()+"    使用时间："+StartDate.Value.ToString("yyyy-MM-dd")+"至"+EndDate.Value.ToString("yyyy-MM-dd");
                        // Rows 3 to 5 are bordered: header, figures, and an empty row 5.
                        range = xlSheet1.get_Range(xlApp.Cells[3, 1], xlApp.Cells[5, 4]);
                        range.Font.Size = 10;
                        range.RowHeight = 17;
                        range.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                        range.VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                        range.Borders.Weight = Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin;
                        range.Borders[Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeLeft].Weight = Microsoft.Office.Interop.Excel.XlBorderWeight.xlMedium;
                        range.Borders[Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeTop].Weight = Microsoft.Office.Interop.Excel.XlBorderWeight.xlMedium;
                        range.Borders[Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeRight].Weight = Microsoft.Office.Interop.Excel.XlBorderWeight.xlMedium;
                        range.Borders[Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeBottom].Weight = Microsoft.Office.Interop.Excel.XlBorderWeight.xlMedium;
                        range.NumberFormat = "@";
                        // Sets A to D to width 20. The three lines after it set B, C and D to the
                        // same value.
                        range.ColumnWidth = 20;
                        ((Microsoft.Office.Interop.Excel.Range)xlApp.Columns["B", Type.Missing]).ColumnWidth = 20;
                        ((Microsoft.Office.Interop.Excel.Range)xlApp.Columns["C", Type.Missing]).ColumnWidth = 20;
                        ((Microsoft.Office.Interop.Excel.Range)xlApp.Columns["D", Type.Missing]).ColumnWidth = 20;

                        // Opening stock, received, used, closing stock: one figure per column in
                        // row 4.
                        xlApp.Cells[3, 1] = "期初结存";
                        xlApp.Cells[3, 2] = "本期领购";
                        xlApp.Cells[3, 3] = "本期使用";
                        xlApp.Cells[3, 4] = "期末结存";
                        // Opening stock: invoices received before the start whose state is 0 at
                        // the time the report runs.
                        string strSum1 = m_CUntily.GetRecordCount("InDate<#" + strStartDate + "#"+ " and InvoiceState=0","Invoice").ToString();
                        // Invoices received in the range, whatever their state, using InDate.
                        string strSum2 = m_CUntily.GetRecordCount("InDate>=#" + strStartDate + "# and InDate<#" + strEndate + "# ", "Invoice").ToString();
                        // Invoices issued in the range, voided ones included, using OutDate.
                        string strUse = m_CUntily.GetRecordCount("OutDate>=#" + strStartDate + "# and OutDate<#" + strEndate + "# ","Invoice").ToString();
                        string strmoney1 = m_CUntily.GetLiuShuiJinE("OutDate>=#" + strStartDate + "# and OutDate<#" + strEndate + "# and InvoiceState<>3");
                        // Voided in the range, filtered on NoDate and state 3. It counts by void
                        // date, not by issue date, so it can differ from the voided rows on the
                        // detail sheet.
                        string destory11 = m_CUntily.GetRecordCount("NoDate>=#" + strStartDate + "# and NoDate<#" + strEndate + "# and InvoiceState=3","Invoice").ToString();
                        // Every state-0 row, with no date filter. The closing figure reflects
                        // stock at the time the report runs, not at EndDate.
                        string remain11 = m_CUntily.GetRecordCount("InvoiceState=0","Invoice").ToString();
                        xlApp.Cells[4, 1] = strSum1;
                        xlApp.Cells[4, 2] = strSum2;
                        xlApp.Cells[4, 3] = strUse;
                        // destory11 came from an int's ToString, so parsing it back cannot fail.
                        // With 10 used and 2 voided, the cell becomes "10 作废2张"; otherwise it
                        // keeps the plain count.
                        if (int.Parse(destory11) > 0)
                            xlApp.Cells[4, 3] = strUse + " 作废" + destory11+"张";
                        xlApp.Cells[4, 4] = remain11;

                        // Signature row 6, just below the bordered rows, with one label per cell
                        // in A and B and the date merged across C and D.
                        range = xlSheet1.get_Range(xlApp.Cells[6, 1], xlApp.Cells[6, 1]);
                        range.RowHeight = 20;
                        range.Font.Size = 10;
                        xlApp.Cells[6, 1] = "制表：";

                        range = xlSheet1.get_Range(xlApp.Cells[6, 2], xlApp.Cells[6, 2]);
                        range.Font.Size = 10;
                        range.VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                        range.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
                        xlApp.Cells[6, 2] = "审核：";
                        // C6 and D6 are merged and right-aligned, and the date goes into C6, the
                        // merged block's first cell.
                        range = xlSheet1.get_Range(xlApp.Cells[6, 3], xlApp.Cells[6, 4]);
                        range.Merge(0);
                        range.RowHeight = 20;
                        range.Font.Size = 10;
                        range.VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                        range.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignRight;
                        xlApp.Cells[6, 3] = "填报日期："+DateTime.Now.ToString("yyyy年MM月dd日");
                        // In this layout Excel is shown only after both sheets are complete.
                        xlApp.Visible = true;

                        // As in the other layouts, the workbook stays open in Excel and unsaved.
                        xlSheet1 = null;
                        xlBook = null;
                        xlSheet = null;
                        xlApp = null;
                    }
                    catch (Exception ex)
                    {
                        // As above: Excel is shown, the connection closed, the error named.
                        if (xlApp != null) xlApp.Visible = true;
                        m_CUntily.DBClose();
                        MessageBox.Show("无法启动Excel！\n\n可能是您的office软件没安装好。\n请安装完整版的office，并选择完全安装。\n\n" + ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }
            else if (St_ReportKind.SelectedIndex == 2)
            {
                // Service-fee sheet: a single sheet of non-voided invoices with collected and
                // uncollected fees split into two columns.
                CUntily m_CUntily = new CUntily();
                string[] strPrintParameter = m_CUntily.GetPrintParameter();
                // Voided rows are filtered out in SQL and sorted by invoice number. The loop reads
                // the eleven fields by position 0 to 10.
                string strsql = "select JingShouRen,LianXiRen,DaiBanRen,MailDepartment,CarPai,Format(KaiPiaoDate,\"yyyy-MM-dd\"), InvoiceDaiMa,InvoiceNumber,ZengZhiShui,FuWuFei,ShuoMing from Invoice where InvoiceState<>3 and OutDate>=#" +strStartDate+"# and OutDate<#"+ strEndate + "# order by InvoiceNumber";
                if (MessageBox.Show("确实要生成报表吗？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    Microsoft.Office.Interop.Excel.Application xlApp = null;
                    try
                    {

                        xlApp = new Microsoft.Office.Interop.Excel.ApplicationClass();
                        xlApp.Visible = false;
                        Microsoft.Office.Interop.Excel._Workbook xlBook = xlApp.Workbooks.Add(true);
                        Microsoft.Office.Interop.Excel._Worksheet xlSheet = (Microsoft.Office.Interop.Excel._Worksheet)xlBook.ActiveSheet;
                        xlSheet.Name = "服务费综合信息表";
                        Microsoft.Office.Interop.Excel.Range range = xlSheet.get_Range(xlApp.Cells[1, 1], xlApp.Cells[1, 13]);
                        range.Merge(0);
                        range.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                        range.VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                        range.Font.Bold = true;
                        range.Font.ColorIndex = 3;
                        range.Font.Size = 15;
                        range.RowHeight = 40; range.Font.Name = "黑体";
                        xlApp.Cells[1, 1] = "服务费综合信息表";

                        range = xlSheet.get_Range(xlApp.Cells[2, 1], xlApp.Cells[2, 7]);
                        range.Merge(0);
                        range.VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                        range.Font.Size = 10;
                        range.RowHeight = 20;
                        xlApp.Cells[2, 1] = "单位名称：" + m_CUntily.GetDepartmentName();

                        range = xlSheet.get_Range(xlApp.Cells[2, 8], xlApp.Cells[2, 13]);
                        range.Merge(0);
                        range.VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                        range.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignRight;
                        range.Font.Size = 10;
                        range.RowHeight = 20;
                        xlApp.Cells[2, 8] = "使用时间：" + StartDate.Value.ToString("yyyy-MM-dd") + "至" + EndDate.Value.ToString("yyyy-MM-dd");

                        // Same filter as the query, including InvoiceState<>3, so the count
                        // matches the rows read.
                        int intSum = m_CUntily.GetRecordCount("InvoiceState<>3 and OutDate>=#"+strStartDate+"# and OutDate<#"+strEndate+"#", "Invoice");
                        // Grid rows 3 to intSum + 4, which includes the 合计 row. With intSum = 4,
                        // data fills rows 4 to 7 and 合计 is row 8.
                        range = xlSheet.get_Range(xlApp.Cells[3, 1], xlApp.Cells[intSum + 4, 13]);
                        range.Font.Size = 10;
                        range.RowHeight = 17;
                        range.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                        range.VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                        range.Borders.Weight = Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin;
                        range.Borders[Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeLeft].Weight = Microsoft.Office.Interop.Excel.XlBorderWeight.xlMedium;
                        range.Borders[Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeTop].Weight = Microsoft.Office.Interop.Excel.XlBorderWeight.xlMedium;
                        range.Borders[Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeRight].Weight = Microsoft.Office.Interop.Excel.XlBorderWeight.xlMedium;
                        range.Borders[Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeBottom].Weight = Microsoft.Office.Interop.Excel.XlBorderWeight.xlMedium;
                        range.NumberFormat = "@";
                        range.WrapText = true;

                        ((Microsoft.Office.Interop.Excel.Range)xlApp.Columns["A", Type.Missing]).ColumnWidth = 5;
                        ((Microsoft.Office.Interop.Excel.Range)xlApp.Columns["B", Type.Missing]).ColumnWidth = 10;
                        ((Microsoft.Office.Interop.Excel.Range)xlApp.Columns["C", Type.Missing]).ColumnWidth = 10;
                        ((Microsoft.Office.Interop.Excel.Range)xlApp.Columns["D", Type.Missing]).ColumnWidth = 10;
                        ((Microsoft.Office.Interop.Excel.Range)xlApp.Columns["E", Type.Missing]).ColumnWidth = 15;
                        ((Microsoft.Office.Interop.Excel.Range)xlApp.Columns["F", Type.Missing]).ColumnWidth = 10;
                        ((Microsoft.Office.Interop.Excel.Range)xlApp.Columns["G", Type.Missing]).ColumnWidth = 12;
                        ((Microsoft.Office.Interop.Excel.Range)xlApp.Columns["H", Type.Missing]).ColumnWidth = 12;
                        ((Microsoft.Office.Interop.Excel.Range)xlApp.Columns["I", Type.Missing]).ColumnWidth = 12;
                        ((Microsoft.Office.Interop.Excel.Range)xlApp.Columns["J", Type.Missing]).ColumnWidth = 12;
                        ((Microsoft.Office.Interop.Excel.Range)xlApp.Columns["K", Type.Missing]).ColumnWidth = 10;
                        ((Microsoft.Office.Interop.Excel.Range)xlApp.Columns["L", Type.Missing]).ColumnWidth = 10;
                        ((Microsoft.Office.Interop.Excel.Range)xlApp.Columns["M", Type.Missing]).ColumnWidth = 15;

                        // The headers are written after the grid's text format and borders, so
                        // they take those settings.
                        xlApp.Cells[3, 1] = "序号";
                        xlApp.Cells[3, 2] = "票务管理人";
                        xlApp.Cells[3, 3] = "票务联系人";
                        xlApp.Cells[3, 4] = "票务代办人";
                        xlApp.Cells[3, 5] = "卖方单位";
                        xlApp.Cells[3, 6] = "号牌";
                        xlApp.Cells[3, 7] = "发票开具日期";
                        xlApp.Cells[3, 8] = "发票代码";
                        xlApp.Cells[3, 9] = "发票号码";
                        xlApp.Cells[3, 10] = "代征增值税（元）";
                        xlApp.Cells[3, 11] = "已收服务费金额（元）";
                        xlApp.Cells[3, 12] = "未收服务费金额（元）";
                        xlApp.Cells[3, 13] = "服务情况说明";
                        m_CUntily.DBOpen();
                        OleDbCommand oCmd = new OleDbCommand(strsql, m_CUntily.DBConnection);
                        OleDbDataReader reader = oCmd.ExecuteReader();
                        // irow starts on the first row under the header, and irow1 numbers the
                        // records from 1.
                        int irow = 4;
                        int irow1 = 1;
                        // money1 is the VAT amount and money2 the fee for the current record. sum1
                        // collects fees above 0 and sum2 the rest.
                        double money1, money2,sum1,sum2;
                        money1 = 0;
                        money2 = 0;
                        sum1 = 0;
                        sum2 = 0;
                        while (reader.Read())
                        {
                            xlApp.Cells[irow, 1] = irow1.ToString();
                            irow1++;
                            xlApp.Cells[irow, 2] = reader.GetValue(0).ToString();
                            xlApp.Cells[irow, 3] = reader.GetValue(1).ToString();
                            xlApp.Cells[irow, 4] = reader.GetValue(2).ToString();
                            xlApp.Cells[irow, 5] = reader.GetValue(3).ToString();
                            xlApp.Cells[irow, 6] = reader.GetValue(4).ToString();

                            xlApp.Cells[irow, 7] = reader.GetValue(5).ToString();
                            xlApp.Cells[irow, 8] = reader.GetValue(6).ToString();
                            xlApp.Cells[irow, 9] = reader.GetValue(7).ToString();

                            // Parsing the value's string form means a null field becomes an empty
                            // string and throws FormatException, which ends in the catch block.
                            // Parsing also follows the current culture.
                            money1 = double.Parse(reader.GetValue(8).ToString());
                            money2 = double.Parse(reader.GetValue(9).ToString());
                            xlApp.Cells[irow, 10] = money1.ToString("f2");
                            
                            // A fee of 50 goes to column K and sum1. A fee of 0 or less goes to
                            // column L and sum2, so a 0 fee shows as 0.00 under 未收.
                            if (money2 > 0)
                            {
                                xlApp.Cells[irow, 11] = money2.ToString("f2");
                                sum1 += money2;
                            }
                            else
                            {
                                xlApp.Cells[irow, 12] = money2.ToString("f2");
                                sum2 += money2;
                            }
                            // Column M takes ShuoMing unchanged.
                            xlApp.Cells[irow, 13] = reader.GetValue(10).ToString();
                            irow++;
                        }
                        reader.Close();
                        m_CUntily.DBClose();

                        // Here the 合计 label sits in column A, while the first layout puts it in
                        // column B.
                        xlApp.Cells[intSum + 4, 1] = "合计";
                        xlApp.Cells[intSum + 4, 11] = sum1.ToString("f2");
                        xlApp.Cells[intSum + 4, 12] = sum2.ToString("f2");
                        // The same three-block signature row as the first layout, in row intSum +
                        // 5, below the grid.
                        range = xlSheet.get_Range(xlApp.Cells[intSum + 5, 1], xlApp.Cells[intSum + 5, 6]);
                        range.Merge(0);
                        range.RowHeight = 20;
                        range.Font.Size = 10;
                        xlApp.Cells[intSum + 5, 1] = "制表：";
                        range = xlSheet.get_Range(xlApp.Cells[intSum + 5, 7], xlApp.Cells[intSum + 5, 10]);
                        range.Merge(0);
                        range.Font.Size = 10;
                        xlApp.Cells[intSum + 5, 7] = "审核：";
                        range = xlSheet.get_Range(xlApp.Cells[intSum + 5, 11], xlApp.Cells[intSum + 5, 13]);
                        range.Merge(0);
                        range.Font.Size = 10;
                        xlApp.Cells[intSum + 5, 11] = "填报日期：" + DateTime.Now.ToString("yyyy年MM月dd日");
                        // Header styling comes after the data for the same reason as in the first
                        // layout: the grid's height of 17 was set first.
                        range = xlSheet.get_Range(xlApp.Cells[3, 1], xlApp.Cells[3, 13]);
                        range.RowHeight = 25;

                        range.Font.Bold = true;
                        
                        // Column L from the first data row through the 合计 row gets font color
                        // index 3, which separates it from the collected column.
                        range = xlSheet.get_Range(xlApp.Cells[4, 12], xlApp.Cells[intSum + 4, 12]);
                        range.Font.ColorIndex = 3;
                        // Excel is shown only after the single sheet is complete.
                        xlApp.Visible = true;


                        // Local references dropped; Excel stays open with the unsaved workbook.
                        xlBook = null;
                        xlSheet = null;
                        xlApp = null;
                    }
                    catch (Exception ex)
                    {
                        // As above: Excel is shown, the connection closed, the error named.
                        if (xlApp != null) xlApp.Visible = true;
                        // Closes the connection even if the error came from the reader loop.
                        m_CUntily.DBClose();
                        MessageBox.Show("无法启动Excel！\n\n可能是您的office软件没安装好。\n请安装完整版的office，并选择完全安装。\n\n" + ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }
        }

        /// <summary>
        /// Sets the defaults before the form is first shown: the first layout, and a start date on
        /// the first of the month the picker holds.
        /// </summary>
        private void ReportData_Load(object sender, EventArgs e)
        {
            // Preselects the first layout, so pressing the button right away always runs a branch
            // rather than falling through with -1.
            this.St_ReportKind.SelectedIndex = 0;
            // Rebuilds the date as its year and month plus "-01" and parses it back, which gives
            // midnight on the first. A picker on day 17 moves to day 1 of the same month, and
            // EndDate keeps its value.
            StartDate.Value = DateTime.Parse(StartDate.Value.ToString("yyyy-MM") + "-01");

            CUntily m_CUntily = new CUntily();
            // Runs after SelectedIndex is set, so any change it makes to the list or the selection
            // decides which branch the first click runs.
            m_CUntily.FormatComboBox(St_ReportKind);
        }
    }
}
