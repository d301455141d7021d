/*
 * Lists the invoices issued in a chosen date range in a grid with a totals line, and can export
 * that range to an Excel sheet, open a detail dialog for a row, or set a row's InvoiceState back
 * to 2. FillDataGrid and MakeReport_Click both read the two date pickers and build the same
 * Jet/Access SQL condition with #-delimited dates. They then ask CUntily for the rows, a total
 * count, a voided count and an amount string. FillDataGrid is public and is rerun after a state
 * change. On load the start date moves to the first of the month, and resizing keeps the grid and
 * totals panel stacked.
 */
namespace Insurance
{
    using System;
    using System.Data;
    using System.Data.OleDb;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.Windows.Forms;

    public class LiuShui : UserControl
    {
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker StartDate;
        private System.Windows.Forms.DateTimePicker EndDate;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button Find;
        private System.Windows.Forms.Button MakeReport;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Label HeJi;
        private System.Windows.Forms.Label FenShu;
        private System.Windows.Forms.Button XiangQing;
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// The grid receives these columns in the order Column1, Column3, Column4, Column6,
        /// Column5, Column2, which matches the six query fields by header: code, number, amount,
        /// date, operator, remark.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.Button NoZuoFei;
        /// <summary>
        /// Stays null unless something adds to it; Dispose only disposes it when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public LiuShui()
        {
            this.InitializeComponent();
            // Docking is set after InitializeComponent, so the control fills its parent whatever
            // size the designer gave it.
            base.Dock = DockStyle.Fill;
        }

        private void Find_Click(object sender, EventArgs e)
        {
            this.FillDataGrid();
        }

        public void FillDataGrid()
        {
            string strStartDate = this.StartDate.Value.ToString("yyyy-MM-dd");
            // One day is added and the queries use "<", so the whole end day is included. An end
            // date on the 10th gives the condition OutDate<#...-11#, which still matches times
            // late on the 10th.
            string strEndDate = this.EndDate.Value.AddDays(1.0).ToString("yyyy-MM-dd");
            CUntily utily = new CUntily();
            // The sixth field shows 作废 for InvoiceState 3 and an empty string otherwise; it fills
            // the grid's remark column.
            utily.FillDataGrid("select InvoiceDaiMa,InvoiceNumber,FuKuanJinE,Format(OutDate,\"yyyy-MM-dd\"),JingShouRen,iif(InvoiceState=3,\"作废\",\"\") from Invoice where OutDate>=#" + strStartDate + "# and OutDate<#" + strEndDate + "#", this.dataGridView1);
            // The total count includes voided invoices; the next query counts only state 3, and
            // the amount query leaves state 3 out.
            int count = utily.GetRecordCount("OutDate>=#" + strStartDate + "# and OutDate<#" + strEndDate + "#", "Invoice");
            int zuoFeiCount = utily.GetRecordCount("OutDate>=#" + strStartDate + "# and OutDate<#" + strEndDate + "# and InvoiceState=3", "Invoice");
            string jinE = utily.GetLiuShuiJinE("OutDate>=#" + strStartDate + "# and OutDate<#" + strEndDate + "# and InvoiceState<>3");
            this.HeJi.Text = "开票份数：" + count.ToString();
            // The voided part appears only when there is at least one. With 5 issued, 1 voided and
            // an amount of 300.00, the label reads 开票份数：5  其中作废：1  合计：300.00.
            if (zuoFeiCount != 0)
            {
                this.HeJi.Text = this.HeJi.Text + "  其中作废：" + zuoFeiCount.ToString();
            }
            this.HeJi.Text = this.HeJi.Text + "  合计：" + jinE;
        }

        private void MakeReport_Click(object sender, EventArgs e)
        {
            string strStartDate = this.StartDate.Value.ToString("yyyy-MM-dd");
            string strEndDate = this.EndDate.Value.AddDays(1.0).ToString("yyyy-MM-dd");
            CUntily utily = new CUntily();
            // Only element 1 is used below, to choose how amounts are formatted.
            string[] strPrintParameter = utily.GetPrintParameter();
            string cmdText = "select InvoiceDaiMa,InvoiceNumber,FuKuanJinE,Format(OutDate,\"yyyy-MM-dd\"),JingShouRen,InvoiceState from Invoice where OutDate>=#" + strStartDate + "# and OutDate<#" + strEndDate + "#";
            if (MessageBox.Show("确实要生成报表吗？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // Every exception inside, whether from Excel or from the database, ends at the
                // single message below, which gives the error's own text too.
                Microsoft.Office.Interop.Excel.Application application = null;
                try
                {
                    // Excel stays hidden while the sheet is built and is shown only at the end.
                    application = new Microsoft.Office.Interop.Excel.ApplicationClass {
                        Visible = false
                    };
                    Microsoft.Office.Interop.Excel._Workbook workbook = application.Application.Workbooks.Add(true);
                    Microsoft.Office.Interop.Excel._Worksheet worksheet = (Microsoft.Office.Interop.Excel._Worksheet) workbook.Application.ActiveSheet;
                    worksheet.Name = "发票使用情况明细表";
                    // Row 1 holds the title, merged across columns A to F.
                    Microsoft.Office.Interop.Excel.Range range = worksheet.get_Range(application.Cells[1, 1], application.Cells[1, 6]);
                    range.Merge(0);
                    range.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                    range.VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                    range.Font.Bold = true;
                    range.Font.ColorIndex = 3;
                    range.Font.Size = 15;
                    range.RowHeight = 40;
                    range.Font.Name = "黑体";
                    application.Cells[1, 1] = "发票使用情况明细表";
                    range = worksheet.get_Range(application.Cells[2, 1], application.Cells[2, 6]);
                    range.Merge(0);
                    range.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                    range.VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                    range.Font.Size = 10;
                    range.RowHeight = 20;
                    // The sheet shows the end date as picked, not the one-day-later bound used in
                    // the queries.
                    application.Cells[2, 1] = "单位名称：" + utily.GetDepartmentName() + "    使用时间：" + this.StartDate.Value.ToString("yyyy-MM-dd") + "至" + this.EndDate.Value.ToString("yyyy-MM-dd") + "       报表日期：" + DateTime.Now.ToString("yyyy-MM-dd");
                    int count = utily.GetRecordCount("OutDate>=#" + strStartDate + "# and OutDate<#" + strEndDate + "#", "Invoice");
                    int zuoFeiCount = utily.GetRecordCount("OutDate>=#" + strStartDate + "# and OutDate<#" + strEndDate + "# and InvoiceState=3", "Invoice");
                    string jinE = utily.GetLiuShuiJinE("OutDate>=#" + strStartDate + "# and OutDate<#" + strEndDate + "# and InvoiceState<>3");
                    // Layout: row 3 holds column headers, rows 4 to count+3 hold data, and row
                    // count+4 holds the summary. With count 5, the bordered block covers rows 3 to
                    // 8 and the summary goes in row 9.
                    range = worksheet.get_Range(application.Cells[3, 1], application.Cells[count + 3, 6]);
                    range.Font.Size = 10;
                    range.RowHeight = 17;
                    range.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                    range.VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                    range.Borders.Weight = Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin;
                    range.Borders[Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeLeft].Weight = Microsoft.Office.Interop.Excel.XlBorderWeight.xlMedium;
                    range.Borders[Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeRight].Weight = Microsoft.Office.Interop.Excel.XlBorderWeight.xlMedium;
                    range.Borders[Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeBottom].Weight = Microsoft.Office.Interop.Excel.XlBorderWeight.xlMedium;
                    range.Borders[Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeTop].Weight = Microsoft.Office.Interop.Excel.XlBorderWeight.xlMedium;
                    // The text format "@" makes Excel keep the written strings as text instead of
                    // converting numeric-looking codes and numbers.
                    range.NumberFormat = "@";
                    range.ColumnWidth = 15;
                    ((Microsoft.Office.Interop.Excel.Range) application.Columns["F", Type.Missing]).ColumnWidth = 16;
                    application.Cells[3, 1] = "发票代码";
                    application.Cells[3, 2] = "发票号码";
                    application.Cells[3, 3] = "票面金额";
                    application.Cells[3, 4] = "开票日期";
                    application.Cells[3, 5] = "开票人";
                    application.Cells[3, 6] = "备注";
                    utily.DBOpen();
                    // The command runs on utily.DBConnection, so DBOpen must come first.
                    IDataReader reader = new OleDbCommand(cmdText, utily.DBConnection).ExecuteReader();
                    int row = 4;
                    while (reader.Read())
                    {
                        application.Cells[row, 1] = reader.GetValue(0).ToString();
                        application.Cells[row, 2] = reader.GetValue(1).ToString();
                        // The setting "是" selects N2, which adds group separators: 12345.6 becomes
                        // 12,345.60 under a comma-grouping culture, and F2 gives 12345.60.
                        // GetDouble expects FuKuanJinE to come back as a double.
                        if (strPrintParameter[1] == "是")
                        {
                            application.Cells[row, 3] = string.Format("{0:N2}", reader.GetDouble(2));
                        }
                        else
                        {
                            application.Cells[row, 3] = string.Format("{0:F2}", reader.GetDouble(2));
                        }
                        // The date was already formatted by the query; parsing and formatting it
                        // again normalises it to yyyy-MM-dd.
                        application.Cells[row, 4] = DateTime.Parse(reader.GetValue(3).ToString()).ToString("yyyy-MM-dd");
                        application.Cells[row, 5] = reader.GetValue(4).ToString();
                        // This query returns the raw state, so the 作废 label is decided here rather
                        // than in SQL.
                        application.Cells[row, 6] = (reader.GetValue(5).ToString() == "3") ? "作废" : "";
                        row++;
                    }
                    // The reader is closed before the connection it reads from.
                    reader.Close();
                    utily.DBClose();
                    range = worksheet.get_Range(application.Cells[count + 4, 1], application.Cells[count + 4, 6]);
                    range.Merge(0);
                    range.Font.Size = 10;
                    range.RowHeight = 20;
                    // The merged summary row is right-aligned, unlike the centred rows above it.
                    range.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignRight;
                    range.VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                    string strHeJi = "开票份数：" + count.ToString();
                    if (zuoFeiCount != 0)
                    {
                        strHeJi = strHeJi + "  其中作废：" + zuoFeiCount.ToString();
                    }
                    strHeJi = strHeJi + "  合计：" + jinE;
                    application.Cells[count + 4, 1] = strHeJi;
                    // Excel is handed to the user; clearing the reference leaves the open workbook
                    // with them.
                    application.Visible = true;
                    application = null;
                }
                catch (Exception ex)
                {
                    // Excel, if started, is shown with what was written, and the connection closed.
                    if (application != null) application.Visible = true;
                    // DBClose is called here even if the failure came before DBOpen.
                    utily.DBClose();
                    MessageBox.Show("无法启动Excel！\n\n可能是您的office软件没安装好。\n请安装完整版的office，并选择完全安装。\n\n" + ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        private void XiangQing_Click(object sender, EventArgs e)
        {
            // With FullRowSelect and MultiSelect off, at most one row can be selected, and the
            // code below reads it through CurrentRow.
            if (this.dataGridView1.SelectedRows.Count == 0)
            {
                MessageBox.Show("请选择一行！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else
            {
                // Cells 0 and 1 hold the invoice code and number, which together identify the
                // invoice for the dialog.
                string daiMa = this.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                string number = this.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                FaPiaoXiangQingDialog dialog = new FaPiaoXiangQingDialog {
                    InvoiceDaiMa = daiMa,
                    InvoiceNumber = number
                };
                // Shown modally, so this control waits until the dialog closes.
                dialog.ShowDialog();
            }
        }

        private void NoZuoFei_Click(object sender, EventArgs e)
        {
            if (this.dataGridView1.SelectedRows.Count == 0)
            {
                MessageBox.Show("请选择一行！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else if (MessageBox.Show("确实要反作废吗？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                string daiMa = this.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                string number = this.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                // Single quotes in the values are doubled so they stay inside the SQL string
                // literals.
                string strSql = "update Invoice set InvoiceState=2 where InvoiceDaiMa='" + daiMa.Replace("'", "''") + "' and InvoiceNumber='" + number.Replace("'", "''") + "'";
                // The grid and totals are refreshed only when ExecSql reports success.
                if (new CUntily().ExecSql(strSql))
                {
                    this.FillDataGrid();
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and places the controls and wires the event handlers. The sizes in hex are
        /// pixels: 0x26a is 618 wide and 0x283 is 643 high.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle style = new DataGridViewCellStyle();
            this.label6 = new Label();
            this.pictureBox1 = new PictureBox();
            this.label1 = new Label();
            this.StartDate = new DateTimePicker();
            this.EndDate = new DateTimePicker();
            this.label2 = new Label();
            this.Find = new Button();
            this.MakeReport = new Button();
            this.dataGridView1 = new DataGridView();
            this.Column1 = new DataGridViewTextBoxColumn();
            this.Column3 = new DataGridViewTextBoxColumn();
            this.Column4 = new DataGridViewTextBoxColumn();
            this.Column6 = new DataGridViewTextBoxColumn();
            this.Column5 = new DataGridViewTextBoxColumn();
            this.Column2 = new DataGridViewTextBoxColumn();
            this.HeJi = new Label();
            this.FenShu = new Label();
            this.XiangQing = new Button();
            this.panel1 = new Panel();
            this.NoZuoFei = new Button();
            ((System.ComponentModel.ISupportInitialize) this.pictureBox1).BeginInit();
            ((System.ComponentModel.ISupportInitialize) this.dataGridView1).BeginInit();
            this.panel1.SuspendLayout();
            base.SuspendLayout();
            this.label6.AutoSize = true;
            this.label6.BackColor = SystemColors.ActiveCaption;
            this.label6.ForeColor = SystemColors.ActiveCaptionText;
            this.label6.Location = new Point(12, 6);
            this.label6.Name = "label6";
            this.label6.Size = new Size(0x59, 12);
            this.label6.TabIndex = 130;
            this.label6.Text = "发票开据明细表";
            this.pictureBox1.BackColor = SystemColors.ActiveCaption;
            this.pictureBox1.Dock = DockStyle.Top;
            this.pictureBox1.Location = new Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(830, 0x17);
            this.pictureBox1.TabIndex = 0x81;
            this.pictureBox1.TabStop = false;
            this.label1.AutoSize = true;
            this.label1.Location = new Point(0x1f, 0x2c);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x29, 12);
            this.label1.TabIndex = 0x83;
            this.label1.Text = "日期：";
            this.StartDate.CustomFormat = "yyyy年MM月dd日";
            this.StartDate.Format = DateTimePickerFormat.Custom;
            this.StartDate.Location = new Point(0x48, 40);
            this.StartDate.Name = "StartDate";
            this.StartDate.Size = new Size(0x79, 0x15);
            this.StartDate.TabIndex = 0x84;
            this.EndDate.CustomFormat = "yyyy年MM月dd日";
            this.EndDate.Format = DateTimePickerFormat.Custom;
            this.EndDate.Location = new Point(0xe4, 40);
            this.EndDate.Name = "EndDate";
            this.EndDate.Size = new Size(0x79, 0x15);
            this.EndDate.TabIndex = 0x85;
            this.label2.AutoSize = true;
            this.label2.Location = new Point(0xca, 0x2c);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x11, 12);
            this.label2.TabIndex = 0x86;
            this.label2.Text = "至";
            this.Find.Location = new Point(0x163, 0x29);
            this.Find.Name = "Find";
            this.Find.Size = new Size(70, 0x17);
            this.Find.TabIndex = 0x87;
            this.Find.Text = "查询";
            this.Find.UseVisualStyleBackColor = true;
            this.Find.Click += new EventHandler(this.Find_Click);
            this.MakeReport.Location = new Point(0x1ab, 0x29);
            this.MakeReport.Name = "MakeReport";
            this.MakeReport.Size = new Size(70, 0x17);
            this.MakeReport.TabIndex = 0x88;
            this.MakeReport.Text = "生成报表";
            this.MakeReport.UseVisualStyleBackColor = true;
            this.MakeReport.Click += new EventHandler(this.MakeReport_Click);
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.BackgroundColor = SystemColors.ButtonFace;
            style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            style.BackColor = SystemColors.Control;
            style.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            style.ForeColor = SystemColors.WindowText;
            style.SelectionBackColor = SystemColors.Highlight;
            style.SelectionForeColor = SystemColors.HighlightText;
            style.WrapMode = DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = style;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] { this.Column1, this.Column3, this.Column4, this.Column6, this.Column5, this.Column2 });
            this.dataGridView1.EnableHeadersVisualStyles = false;
            this.dataGridView1.Location = new Point(0x15, 0x44);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowTemplate.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dataGridView1.RowTemplate.Height = 0x17;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.ShowEditingIcon = false;
            this.dataGridView1.Size = new Size(0x26a, 390);
            this.dataGridView1.TabIndex = 0x89;
            this.dataGridView1.CellDoubleClick += new DataGridViewCellEventHandler(this.dataGridView1_CellDoubleClick);
            this.Column1.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.Column1.FillWeight = 17f;
            this.Column1.HeaderText = "发票代码";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Column3.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.Column3.FillWeight = 17f;
            this.Column3.HeaderText = "发票号码";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Column4.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.Column4.FillWeight = 17f;
            this.Column4.HeaderText = "票面金额";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column4.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Column6.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.Column6.FillWeight = 17f;
            this.Column6.HeaderText = "开票日期";
            this.Column6.Name = "Column6";
            this.Column6.ReadOnly = true;
            this.Column6.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Column5.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.Column5.FillWeight = 17f;
            this.Column5.HeaderText = "操作员";
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            this.Column5.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Column2.HeaderText = "备注";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.HeJi.AutoSize = true;
            this.HeJi.Location = new Point(7, 9);
            this.HeJi.Name = "HeJi";
            this.HeJi.Size = new Size(0x29, 12);
            this.HeJi.TabIndex = 0x8b;
            this.HeJi.Text = "合计：";
            this.FenShu.AutoSize = true;
            this.FenShu.Location = new Point(0x72, 9);
            this.FenShu.Name = "FenShu";
            this.FenShu.Size = new Size(0, 12);
            this.FenShu.TabIndex = 140;
            this.XiangQing.Location = new Point(0x1f3, 0x29);
            this.XiangQing.Name = "XiangQing";
            this.XiangQing.Size = new Size(70, 0x17);
            this.XiangQing.TabIndex = 0x8e;
            this.XiangQing.Text = "发票详情";
            this.XiangQing.UseVisualStyleBackColor = true;
            this.XiangQing.Click += new EventHandler(this.XiangQing_Click);
            this.panel1.Controls.Add(this.HeJi);
            this.panel1.Controls.Add(this.FenShu);
            this.panel1.Location = new Point(0x15, 0x1d0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(0x26a, 0x1f);
            this.panel1.TabIndex = 0x8f;
            this.NoZuoFei.Location = new Point(0x23b, 0x29);
            this.NoZuoFei.Name = "NoZuoFei";
            this.NoZuoFei.Size = new Size(70, 0x17);
            this.NoZuoFei.TabIndex = 160;
            this.NoZuoFei.Text = "反作废";
            this.NoZuoFei.UseVisualStyleBackColor = true;
            this.NoZuoFei.Click += new EventHandler(this.NoZuoFei_Click);
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.AutoScroll = true;
            base.Controls.Add(this.NoZuoFei);
            base.Controls.Add(this.panel1);
            base.Controls.Add(this.XiangQing);
            base.Controls.Add(this.dataGridView1);
            base.Controls.Add(this.MakeReport);
            base.Controls.Add(this.Find);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.EndDate);
            base.Controls.Add(this.StartDate);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.label6);
            base.Controls.Add(this.pictureBox1);
            base.Name = "LiuShui";
            base.Size = new Size(830, 0x283);
            base.Load += new EventHandler(this.LiuShui_Load);
            base.SizeChanged += new EventHandler(this.LiuShui_SizeChanged);
            ((System.ComponentModel.ISupportInitialize) this.pictureBox1).EndInit();
            ((System.ComponentModel.ISupportInitialize) this.dataGridView1).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        private void LiuShui_Load(object sender, EventArgs e)
        {
            // DateTimePicker starts at the current date; rebuilding it as yyyy-MM-01 keeps the
            // year and month and sets the day to 1, so the 17th becomes the 1st.
            this.StartDate.Value = DateTime.Parse(this.StartDate.Value.ToString("yyyy-MM") + "-01");
        }

        private void LiuShui_SizeChanged(object sender, EventArgs e)
        {
            // The 110 pixels leave room for the header strip, the filter row and the totals panel.
            // At the designed height of 643 the grid gets 533, and the panel top is 68 + 533 + 5 =
            // 606.
            this.dataGridView1.Height = base.Height - 110;
            this.panel1.Top = (this.dataGridView1.Top + this.dataGridView1.Height) + 5;
        }

        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 for a double-click on the column header, which opens no dialog.
            if (e.RowIndex != -1)
            {
                string daiMa = this.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                string number = this.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                FaPiaoXiangQingDialog dialog = new FaPiaoXiangQingDialog {
                    InvoiceDaiMa = daiMa,
                    InvoiceNumber = number
                };
                dialog.ShowDialog();
            }
        }
    }
}
