/*
 * A statistics panel that fills its host. Load moves StartDate to the first of the month; Find
 * formats both pickers as yyyy-MM-dd, passes them to the static TongJi, and lists the six returned
 * values beside their names in the read-only grid. TongJi builds Access #date# filters on the
 * Invoice table from the two strings, running five GetRecordCount calls and one GetLiuShuiJinE.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Insurance
{
    /// <summary>
    /// 发票使用情况统计表: the six figures of ReportData's statistics sheet for a date range.
    /// </summary>
    public class InvoiceTongJi : UserControl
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
        private IContainer components = null;

        public InvoiceTongJi()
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
            this.label6.Text = "发票使用情况统计表";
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
            this.label1.Location = new Point(31, 44);
            this.label1.Name = "label1";
            this.label1.Text = "日期：";
            // 
            // StartDate
            // 
            this.StartDate.CustomFormat = "yyyy年MM月dd日";
            this.StartDate.Format = DateTimePickerFormat.Custom;
            this.StartDate.Location = new Point(72, 40);
            this.StartDate.Name = "StartDate";
            this.StartDate.Size = new Size(121, 21);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(202, 44);
            this.label2.Name = "label2";
            this.label2.Text = "至";
            // 
            // EndDate
            // 
            this.EndDate.CustomFormat = "yyyy年MM月dd日";
            this.EndDate.Format = DateTimePickerFormat.Custom;
            this.EndDate.Location = new Point(228, 40);
            this.EndDate.Name = "EndDate";
            this.EndDate.Size = new Size(121, 21);
            // 
            // Find
            // 
            this.Find.Location = new Point(363, 39);
            this.Find.Name = "Find";
            this.Find.Size = new Size(70, 23);
            this.Find.Text = "统计";
            this.Find.UseVisualStyleBackColor = true;
            this.Find.Click += new EventHandler(this.Find_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.BackgroundColor = SystemColors.ButtonFace;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] { this.Column1, this.Column2 });
            this.dataGridView1.Location = new Point(33, 76);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.Size = new Size(400, 165);
            this.Column1.HeaderText = "项目名称";
            this.Column1.Name = "Column1";
            this.Column2.HeaderText = "数量";
            this.Column2.Name = "Column2";
            // 
            // InvoiceTongJi
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.Find);
            this.Controls.Add(this.EndDate);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.StartDate);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.pictureBox1);
            this.Name = "InvoiceTongJi";
            this.Size = new Size(830, 500);
            this.Load += new EventHandler(this.InvoiceTongJi_Load);
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            ((ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void InvoiceTongJi_Load(object sender, EventArgs e)
        {
            // As ReportData: the range starts on the first of the current month.
            StartDate.Value = DateTime.Parse(StartDate.Value.ToString("yyyy-MM") + "-01");
        }

        private void Find_Click(object sender, EventArgs e)
        {
            // The same bounds as ReportData: the day after the picked end date, used with "<".
            string[] tongji = TongJi(new CUntily(), StartDate.Value.ToString("yyyy-MM-dd"), EndDate.Value.AddDays(1).ToString("yyyy-MM-dd"));
            string[] names = { "上期结余数量", "购进发票数量", "使用发票数量", "使用发票金额", "作废发票数量", "剩余发票数量" };
            // Cleared first so a second click replaces the rows instead of appending to them.
            dataGridView1.Rows.Clear();
            // names and TongJi's result both have six entries and are matched by index.
            for (int i = 0; i < names.Length; i++)
                dataGridView1.Rows.Add(names[i], tongji[i]);
        }

        /// <summary>
        /// The figures of the statistics sheet in the order of its rows: 上期结余, 购进, 使用, 使用金额,
        /// 作废, 剩余. ReportData's sheet and this screen both take them from here.
        /// </summary>
        internal static string[] TongJi(CUntily m_CUntily, string strStartDate, string strEndate)
        {
            // Carry-over counts invoices stored before the start that are in state 0 now; it is
            // not limited by the end date.
            int intSum1 = m_CUntily.GetRecordCount("InDate<#" + strStartDate + "#"+ " and InvoiceState=0","Invoice");
            string strSum1 = intSum1.ToString();
            int intSum2 = m_CUntily.GetRecordCount("InDate>=#" + strStartDate + "# and InDate<#" + strEndate + "# ", "Invoice");
            string strSum2 = intSum2.ToString();
            // Usage counts every state, voided ones included, while the amount below leaves out
            // state 3.
            int intUse = m_CUntily.GetRecordCount("OutDate>=#" + strStartDate + "# and OutDate<#" + strEndate + "# ","Invoice");
            string strUse = intUse.ToString();
            string strmoney1 = m_CUntily.GetLiuShuiJinE("OutDate>=#" + strStartDate + "# and OutDate<#" + strEndate + "# and InvoiceState<>3");

            int destory1 = m_CUntily.GetRecordCount("NoDate>=#" + strStartDate + "# and NoDate<#" + strEndate + "# and InvoiceState=3","Invoice");
            string destory11 = destory1.ToString();

            // Remaining ignores both dates: it is the current count of state 0.
            int remain1 = m_CUntily.GetRecordCount("InvoiceState=0","Invoice");
            string remain11 = remain1.ToString();
            return new string[] { strSum1, strSum2, strUse, strmoney1, destory11, remain11 };
        }
    }
}
