/*
 * Lists voided invoices (InvoiceState 3) whose NoDate falls in a picked date range, with their
 * count shown below the grid. Load moves the start picker to the first of the current month. Find
 * builds one condition string that both the grid query and the record count use, so the count
 * describes the rows listed. Double-clicking a row hands its first two cells, the invoice code and
 * number, to FaPiaoXiangQingDialog, which depends on the column order of the select in Find.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Insurance
{
    /// <summary>
    /// 作废发票列表: the invoices voided in a NoDate range, with their count.
    /// </summary>
    public class InvoiceZuoFeiList : UserControl
    {
        private Label label6;
        private PictureBox pictureBox1;
        private Label label1;
        private DateTimePicker StartDate;
        private Label label2;
        private DateTimePicker EndDate;
        private Button Find;
        private DataGridView dataGridView1;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn Column4;
        private DataGridViewTextBoxColumn Column5;
        private Label HeJi;
        private IContainer components = null;

        public InvoiceZuoFeiList()
        {
            InitializeComponent();
            this.Dock = DockStyle.Fill;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label6 = new Label();
            this.pictureBox1 = new PictureBox();
            this.label1 = new Label();
            this.StartDate = new DateTimePicker();
            this.label2 = new Label();
            this.EndDate = new DateTimePicker();
            this.Find = new Button();
            this.dataGridView1 = new DataGridView();
            this.Column1 = new DataGridViewTextBoxColumn();
            this.Column2 = new DataGridViewTextBoxColumn();
            this.Column3 = new DataGridViewTextBoxColumn();
            this.Column4 = new DataGridViewTextBoxColumn();
            this.Column5 = new DataGridViewTextBoxColumn();
            this.HeJi = new Label();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = SystemColors.ActiveCaption;
            this.label6.ForeColor = SystemColors.ActiveCaptionText;
            this.label6.Location = new Point(12, 6);
            this.label6.Name = "label6";
            this.label6.Text = "作废发票列表";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = SystemColors.ActiveCaption;
            this.pictureBox1.Dock = DockStyle.Top;
            this.pictureBox1.Location = new Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(830, 23);
            this.pictureBox1.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(21, 44);
            this.label1.Name = "label1";
            this.label1.Text = "作废日期：";
            // 
            // StartDate
            // 
            this.StartDate.CustomFormat = "yyyy年MM月dd日";
            this.StartDate.Format = DateTimePickerFormat.Custom;
            this.StartDate.Location = new Point(86, 40);
            this.StartDate.Name = "StartDate";
            this.StartDate.Size = new Size(121, 21);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(212, 44);
            this.label2.Name = "label2";
            this.label2.Text = "至";
            // 
            // EndDate
            // 
            this.EndDate.CustomFormat = "yyyy年MM月dd日";
            this.EndDate.Format = DateTimePickerFormat.Custom;
            this.EndDate.Location = new Point(234, 40);
            this.EndDate.Name = "EndDate";
            this.EndDate.Size = new Size(121, 21);
            // 
            // Find
            // 
            this.Find.Location = new Point(370, 39);
            this.Find.Name = "Find";
            this.Find.Size = new Size(70, 23);
            this.Find.Text = "查询";
            this.Find.UseVisualStyleBackColor = true;
            this.Find.Click += new EventHandler(this.Find_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.BackgroundColor = SystemColors.ButtonFace;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] { this.Column1, this.Column2, this.Column3, this.Column4, this.Column5 });
            this.dataGridView1.Location = new Point(21, 68);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new Size(618, 390);
            this.dataGridView1.CellDoubleClick += new DataGridViewCellEventHandler(this.dataGridView1_CellDoubleClick);
            this.Column1.HeaderText = "发票代码";
            this.Column1.Name = "Column1";
            this.Column2.HeaderText = "发票号码";
            this.Column2.Name = "Column2";
            this.Column3.HeaderText = "票面金额";
            this.Column3.Name = "Column3";
            this.Column4.HeaderText = "作废日期";
            this.Column4.Name = "Column4";
            this.Column5.HeaderText = "作废人";
            this.Column5.Name = "Column5";
            // 
            // HeJi
            // 
            this.HeJi.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.HeJi.AutoSize = true;
            this.HeJi.Location = new Point(21, 466);
            this.HeJi.Name = "HeJi";
            this.HeJi.Text = "作废份数：";
            // 
            // InvoiceZuoFeiList
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.HeJi);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.Find);
            this.Controls.Add(this.EndDate);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.StartDate);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.pictureBox1);
            this.Name = "InvoiceZuoFeiList";
            this.Size = new Size(830, 500);
            this.Load += new EventHandler(this.InvoiceZuoFeiList_Load);
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            ((ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void InvoiceZuoFeiList_Load(object sender, EventArgs e)
        {
            // As LiuShui: the range starts on the first of the current month.
            StartDate.Value = DateTime.Parse(StartDate.Value.ToString("yyyy-MM") + "-01");
        }

        private void Find_Click(object sender, EventArgs e)
        {
            // As LiuShui, the end bound is the day after the picked end date, used with "<".
            string start = StartDate.Value.ToString("yyyy-MM-dd");
            // Example: an end date on the 31st of a month becomes the 1st of the next month, so
            // with "<" every time on the 31st is still included.
            string end = EndDate.Value.AddDays(1).ToString("yyyy-MM-dd");
            // The two ? are filled in start-then-end order in both calls below, so start and end
            // must keep that order if the condition changes.
            string condition = "InvoiceState=3 and NoDate>=? and NoDate<?";
            CUntily cu = new CUntily();
            // The select lists exactly five fields to match the five grid columns defined in
            // InitializeComponent, and NoDate is formatted to a date-only string for display.
            cu.FillDataGrid("select InvoiceDaiMa,InvoiceNumber,FuKuanJinE,Format(NoDate,\"yyyy-MM-dd\"),NoUserName from Invoice where " + condition + " order by NoDate", dataGridView1, start, end);
            HeJi.Text = "作废份数：" + cu.GetRecordCount(condition, "Invoice", start, end);
        }

        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // The header row (-1) opens nothing.
            if (e.RowIndex == -1)
                return;
            FaPiaoXiangQingDialog dialog = new FaPiaoXiangQingDialog();
            // Cells 0 and 1 hold InvoiceDaiMa and InvoiceNumber only because the select lists them
            // first; reordering the select would send other values to the dialog.
            dialog.InvoiceDaiMa = dataGridView1.Rows[e.RowIndex].Cells[0].Value.ToString();
            dialog.InvoiceNumber = dataGridView1.Rows[e.RowIndex].Cells[1].Value.ToString();
            dialog.ShowDialog();
        }
    }
}
