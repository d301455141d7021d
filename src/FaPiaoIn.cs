/*
 * Enters batches of invoices into stock and lists the invoices stocked in one month. Add_Click
 * checks a 12-digit code and an 8-digit number range, asks for confirmation and rejects any
 * overlap with stored rows, then inserts one unused row per number in a single transaction through
 * CUntily. The month shown lives only as text in txt_ZhouQi: Load sets it, the up and down buttons
 * shift it, and FillDataGrid parses it to build the date filter for the grid and the summary
 * label. Delete_Click removes only selected rows whose state text is "未使用", from the database and
 * then from the grid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace Insurance
{
    public class FaPiaoIn : UserControl
    {
        private Label label6;
        private PictureBox pictureBox1;
        private Label label1;
        private Label label2;
        private Label label4;
        private TextBox FaPiaoDaiMa;
        private TextBox FaPiaoNumber1;
        private TextBox FaPiaoNumber2;
        private Button Add;
        private Button Delete;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private Label HeJi;
        private DataGridView dataGridView2;
        private TextBox Invoice_Name;
        private Label label3;
        private PictureBox pictureBox2;
        private PictureBox pictureBox3;
        private PictureBox pictureBox4;
        private Label label7;
        private RichTextBox richTextBox1;
        private Panel panel1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private DataGridViewTextBoxColumn Column6;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private Button bt_Down;
        private Button bt_Up;
        private TextBox txt_ZhouQi;
        private IContainer components = null;

        private Form2 fm2=new Form2();
        public static string FAPIAOKIND;
        public FaPiaoIn()
        {
            InitializeComponent();
            // Fill docking makes the host's resizes raise SizeChanged, which stretches the record
            // group, grid and footer panel.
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FaPiaoIn));
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            this.label6 = new Label();
            this.pictureBox1 = new PictureBox();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label4 = new Label();
            this.FaPiaoDaiMa = new TextBox();
            this.FaPiaoNumber1 = new TextBox();
            this.FaPiaoNumber2 = new TextBox();
            this.Add = new Button();
            this.Delete = new Button();
            this.groupBox1 = new GroupBox();
            this.richTextBox1 = new RichTextBox();
            this.Invoice_Name = new TextBox();
            this.label3 = new Label();
            this.pictureBox2 = new PictureBox();
            this.pictureBox3 = new PictureBox();
            this.pictureBox4 = new PictureBox();
            this.groupBox2 = new GroupBox();
            this.panel1 = new Panel();
            this.bt_Down = new Button();
            this.HeJi = new Label();
            this.bt_Up = new Button();
            this.label7 = new Label();
            this.txt_ZhouQi = new TextBox();
            this.dataGridView2 = new DataGridView();
            this.dataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new DataGridViewTextBoxColumn();
            this.Column6 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new DataGridViewTextBoxColumn();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((ISupportInitialize)(this.pictureBox4)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.panel1.SuspendLayout();
            ((ISupportInitialize)(this.dataGridView2)).BeginInit();
            this.SuspendLayout();
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = SystemColors.ActiveCaption;
            this.label6.ForeColor = SystemColors.ActiveCaptionText;
            this.label6.Location = new Point(12, 6);
            this.label6.Name = "label6";
            this.label6.Size = new Size(53, 12);
            this.label6.TabIndex = 35;
            this.label6.Text = "发票入库";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = SystemColors.ActiveCaption;
            this.pictureBox1.Dock = DockStyle.Top;
            this.pictureBox1.Location = new Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(734, 23);
            this.pictureBox1.TabIndex = 34;
            this.pictureBox1.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(17, 60);
            this.label1.Name = "label1";
            this.label1.Size = new Size(53, 12);
            this.label1.TabIndex = 36;
            this.label1.Text = "发票代码";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(17, 90);
            this.label2.Name = "label2";
            this.label2.Size = new Size(53, 12);
            this.label2.TabIndex = 37;
            this.label2.Text = "发票号码";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(210, 90);
            this.label4.Name = "label4";
            this.label4.Size = new Size(17, 12);
            this.label4.TabIndex = 39;
            this.label4.Text = "至";
            // 
            // FaPiaoDaiMa
            // 
            this.FaPiaoDaiMa.ImeMode = ImeMode.NoControl;
            this.FaPiaoDaiMa.Location = new Point(76, 56);
            this.FaPiaoDaiMa.Name = "FaPiaoDaiMa";
            this.FaPiaoDaiMa.Size = new Size(283, 21);
            this.FaPiaoDaiMa.TabIndex = 43;
            // 
            // FaPiaoNumber1
            // 
            this.FaPiaoNumber1.ImeMode = ImeMode.NoControl;
            this.FaPiaoNumber1.Location = new Point(76, 87);
            this.FaPiaoNumber1.Name = "FaPiaoNumber1";
            this.FaPiaoNumber1.Size = new Size(128, 21);
            this.FaPiaoNumber1.TabIndex = 44;
            // 
            // FaPiaoNumber2
            // 
            this.FaPiaoNumber2.ImeMode = ImeMode.NoControl;
            this.FaPiaoNumber2.Location = new Point(233, 87);
            this.FaPiaoNumber2.Name = "FaPiaoNumber2";
            this.FaPiaoNumber2.Size = new Size(126, 21);
            this.FaPiaoNumber2.TabIndex = 46;
            // 
            // Add
            // 
            this.Add.Location = new Point(373, 85);
            this.Add.Name = "Add";
            this.Add.Size = new Size(75, 23);
            this.Add.TabIndex = 48;
            this.Add.Text = "入库";
            this.Add.UseVisualStyleBackColor = true;
            this.Add.Click += new EventHandler(this.Add_Click);
            // 
            // Delete
            // 
            this.Delete.Location = new Point(454, 85);
            this.Delete.Name = "Delete";
            this.Delete.Size = new Size(75, 23);
            this.Delete.TabIndex = 49;
            this.Delete.Text = "删除";
            this.Delete.UseVisualStyleBackColor = true;
            this.Delete.Click += new EventHandler(this.Delete_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.richTextBox1);
            this.groupBox1.Controls.Add(this.Invoice_Name);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.FaPiaoNumber2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.Delete);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.Add);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.FaPiaoDaiMa);
            this.groupBox1.Controls.Add(this.FaPiaoNumber1);
            this.groupBox1.Controls.Add(this.pictureBox2);
            this.groupBox1.Controls.Add(this.pictureBox3);
            this.groupBox1.Controls.Add(this.pictureBox4);
            this.groupBox1.Location = new Point(17, 38);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(673, 130);
            this.groupBox1.TabIndex = 51;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "发票入库";
            // 
            // richTextBox1
            // 
            this.richTextBox1.BackColor = SystemColors.Control;
            this.richTextBox1.BorderStyle = BorderStyle.None;
            this.richTextBox1.ForeColor = Color.Red;
            this.richTextBox1.Location = new Point(374, 24);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.Size = new Size(278, 53);
            this.richTextBox1.TabIndex = 56;
            this.richTextBox1.Text = "入库时请核对发票代码及发票号码是否正确。发票未使用前可以删除，若已使用则不能删除。若想删除试验数据，可在数据维护中初始化数据。";
            // 
            // Invoice_Name
            // 
            this.Invoice_Name.Location = new Point(76, 24);
            this.Invoice_Name.Name = "Invoice_Name";
            this.Invoice_Name.ReadOnly = true;
            this.Invoice_Name.Size = new Size(283, 21);
            this.Invoice_Name.TabIndex = 51;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(17, 28);
            this.label3.Name = "label3";
            this.label3.Size = new Size(53, 12);
            this.label3.TabIndex = 50;
            this.label3.Text = "发票名称";
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = ((Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new Point(138, 75);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new Size(16, 15);
            this.pictureBox2.TabIndex = 52;
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = ((Image)(resources.GetObject("pictureBox3.Image")));
            this.pictureBox3.Location = new Point(114, 106);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new Size(16, 15);
            this.pictureBox3.TabIndex = 53;
            this.pictureBox3.TabStop = false;
            // 
            // pictureBox4
            // 
            this.pictureBox4.Image = ((Image)(resources.GetObject("pictureBox4.Image")));
            this.pictureBox4.Location = new Point(271, 106);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new Size(16, 15);
            this.pictureBox4.TabIndex = 54;
            this.pictureBox4.TabStop = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.panel1);
            this.groupBox2.Controls.Add(this.dataGridView2);
            this.groupBox2.Location = new Point(17, 174);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(673, 500);
            this.groupBox2.TabIndex = 52;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "发票入库记录";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.bt_Down);
            this.panel1.Controls.Add(this.HeJi);
            this.panel1.Controls.Add(this.bt_Up);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.txt_ZhouQi);
            this.panel1.Location = new Point(19, 463);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(633, 26);
            this.panel1.TabIndex = 57;
            // 
            // bt_Down
            // 
            this.bt_Down.Image = ((Image)(resources.GetObject("bt_Down.Image")));
            this.bt_Down.Location = new Point(186, 1);
            this.bt_Down.Name = "bt_Down";
            this.bt_Down.Size = new Size(22, 21);
            this.bt_Down.TabIndex = 59;
            this.bt_Down.UseVisualStyleBackColor = true;
            this.bt_Down.Click += new EventHandler(this.bt_Down_Click);
            // 
            // HeJi
            // 
            this.HeJi.AutoSize = true;
            this.HeJi.Location = new Point(213, 7);
            this.HeJi.Name = "HeJi";
            this.HeJi.Size = new Size(29, 12);
            this.HeJi.TabIndex = 53;
            this.HeJi.Text = "合计";
            // 
            // bt_Up
            // 
            this.bt_Up.Image = ((Image)(resources.GetObject("bt_Up.Image")));
            this.bt_Up.Location = new Point(91, 1);
            this.bt_Up.Name = "bt_Up";
            this.bt_Up.Size = new Size(22, 21);
            this.bt_Up.TabIndex = 58;
            this.bt_Up.UseVisualStyleBackColor = true;
            this.bt_Up.Click += new EventHandler(this.bt_Up_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new Point(2, 7);
            this.label7.Name = "label7";
            this.label7.Size = new Size(89, 12);
            this.label7.TabIndex = 56;
            this.label7.Text = "显示本月记录：";
            // 
            // txt_ZhouQi
            // 
            this.txt_ZhouQi.BackColor = Color.White;
            this.txt_ZhouQi.Location = new Point(113, 2);
            this.txt_ZhouQi.Name = "txt_ZhouQi";
            this.txt_ZhouQi.ReadOnly = true;
            this.txt_ZhouQi.Size = new Size(72, 21);
            this.txt_ZhouQi.TabIndex = 57;
            // 
            // dataGridView2
            // 
            this.dataGridView2.AllowUserToAddRows = false;
            this.dataGridView2.AllowUserToDeleteRows = false;
            this.dataGridView2.AllowUserToResizeRows = false;
            this.dataGridView2.BackgroundColor = SystemColors.ButtonFace;
            this.dataGridView2.BorderStyle = BorderStyle.None;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = SystemColors.Control;
            dataGridViewCellStyle1.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.dataGridView2.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView2.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView2.Columns.AddRange(new DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewTextBoxColumn3,
            this.Column6,
            this.dataGridViewTextBoxColumn4,
            this.dataGridViewTextBoxColumn5});
            this.dataGridView2.EnableHeadersVisualStyles = false;
            this.dataGridView2.Location = new Point(19, 25);
            this.dataGridView2.Name = "dataGridView2";
            this.dataGridView2.RowHeadersVisible = false;
            this.dataGridView2.RowTemplate.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dataGridView2.RowTemplate.Height = 23;
            this.dataGridView2.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView2.ShowEditingIcon = false;
            this.dataGridView2.Size = new Size(633, 432);
            this.dataGridView2.TabIndex = 51;
            this.dataGridView2.RowPrePaint += new DataGridViewRowPrePaintEventHandler(this.dataGridView2_RowPrePaint);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.FillWeight = 20.30457F;
            this.dataGridViewTextBoxColumn1.HeaderText = "编号";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn1.Visible = false;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn2.FillWeight = 20F;
            this.dataGridViewTextBoxColumn2.HeaderText = "发票代码";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn3.FillWeight = 20F;
            this.dataGridViewTextBoxColumn3.HeaderText = "发票号码";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // Column6
            // 
            this.Column6.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.Column6.FillWeight = 20F;
            this.Column6.HeaderText = "使用状态";
            this.Column6.Name = "Column6";
            this.Column6.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn4.FillWeight = 25F;
            this.dataGridViewTextBoxColumn4.HeaderText = "入库日期";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn5.FillWeight = 15F;
            this.dataGridViewTextBoxColumn5.HeaderText = "操作员";
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // FaPiaoIn
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoScrollMargin = new Size(15, 15);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.pictureBox1);
            this.Name = "FaPiaoIn";
            this.Size = new Size(734, 684);
            this.Load += new EventHandler(this.FaPiaoIn_Load);
            this.SizeChanged += new EventHandler(this.FaPiaoIn_SizeChanged);
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((ISupportInitialize)(this.pictureBox2)).EndInit();
            ((ISupportInitialize)(this.pictureBox3)).EndInit();
            ((ISupportInitialize)(this.pictureBox4)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((ISupportInitialize)(this.dataGridView2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void FaPiaoIn_Load(object sender, EventArgs e)
        {
            // The box is read-only, so this append is the only text it gets here.
            Invoice_Name.Text += "二手车销售统一发票";
            // Must run before FillDataGrid, which parses this text back into a date to pick the
            // month.
            txt_ZhouQi.Text = DateTime.Now.ToString("yyyy年MM月");
            FillDataGrid();
        }

        /// <summary>
        /// 在DataGrid中显示数据
        /// </summary>
        public void FillDataGrid()
        {
            CUntily cu = new CUntily();
            String strBeginTime, strEndTime, strWhere;
            // For month M of year Y this gives Y-M-01, and the end is the first of the next month;
            // AddMonths carries December into January of the following year.
            strBeginTime = DateTime.Parse(txt_ZhouQi.Text).ToString("yyyy-MM") + "-01";
            strEndTime = DateTime.Parse(txt_ZhouQi.Text).AddMonths(1).ToString("yyyy-MM") + "-01";
            // The # marks are Access date literals; the range is half-open, so the first day of
            // the next month is excluded.
            strWhere = "InDate>=#" + strBeginTime + "# and InDate<#" + strEndTime + "#";
            // switch turns state 0 into "未使用", 1 and 2 into "已使用" and 3 into "已作废". The fourth
            // grid column holds this text, and Delete_Click and RowPrePaint compare against it.
            cu.FillDataGrid("select InvoiceId,InVoiceDaiMa,InvoiceNumber,switch(InvoiceState=0,'未使用', InvoiceState=1,'已使用',InvoiceState=2,'已使用',InvoiceState=3,'已作废'),Format(InDate,\"yyyy-MM-dd\"),InUserName from Invoice where " + strWhere + " order by InVoiceDaiMa asc, InvoiceNumber asc", dataGridView2);
            // Shows all rows and all unused rows, then this month's grid row count and this
            // month's unused rows.
            HeJi.Text = "入库/库存:" + cu.GetRecordCount("", "Invoice") + "/" + cu.GetRecordCount("InvoiceState=0", "Invoice") + " 本月入库/库存:" + dataGridView2.Rows.Count + "/" + cu.GetRecordCount("InvoiceState=0 and " + strWhere, "Invoice");
        }

        private void FaPiaoIn_SizeChanged(object sender, EventArgs e)
        {
            // Leaves a 10-pixel bottom margin; the grid is 65 pixels shorter than its group so the
            // footer panel fits 5 pixels below it.
            groupBox2.Height = this.Height - groupBox2.Top - 10;
            dataGridView2.Height = groupBox2.Height - 65;
            panel1.Top = dataGridView2.Top + dataGridView2.Height + 5;
        }

         private void Add_Click(object sender, EventArgs e)
         {
             RuKu();
         }

         private void RuKu() {
             Cursor.Current = Cursors.WaitCursor;
             // Both formats are checked for the digits 0-9 (\d would also let full-width digits
             // through) before Convert.ToInt64, so the conversion cannot throw on bad input.
             if (!Regex.IsMatch(FaPiaoDaiMa.Text, "^[0-9]{12}$"))
             {
                 MessageBox.Show("发票代码必须为12位数字！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                 return;
             }
             else if (!Regex.IsMatch(FaPiaoNumber1.Text, "^[0-9]{8}$") || !Regex.IsMatch(FaPiaoNumber2.Text, "^[0-9]{8}$"))
             {
                 MessageBox.Show("发票号码必须为8位数字！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                 return;
             }
             CUntily cu = new CUntily();
             string strSql = "";
             if (MessageBox.Show("入库时请务必认真核对发票代码及发票号码是否正确。\n\n若输入错误，在发票未使用前可以删除后再重新入库。若已使用则不能删除。", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
             {
                 // The regex checks above allow only ASCII digits, so these conversions get
                 // exactly eight digits; leading zeros drop out, and MakeFaPiaoNumber gives the
                 // text stored for each value.
                 long beginNum = Convert.ToInt64(FaPiaoNumber1.Text.Trim());
                 long endNum = Convert.ToInt64(FaPiaoNumber2.Text.Trim());
                 // Equal bounds are allowed and insert a single invoice.
                 if (beginNum > endNum)
                 {
                     MessageBox.Show("结尾号码不能小于开始号码！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                     return;
                 }

                 //判断是否已存在
                 string faPiaoDaiMa = FaPiaoDaiMa.Text.Trim();
                 string faPiaoNumber = "";
                 int countNum = 0;

                 // InvoiceNumber is compared as text between the two 8-digit entries; any stored
                 // row with this code in the range rejects the whole batch.
                 countNum = cu.GetRecordCount("InvoiceDaiMa='" + faPiaoDaiMa + "' and InvoiceNumber>='" + FaPiaoNumber1.Text.Trim() + "' and InvoiceNumber<='" + FaPiaoNumber2.Text.Trim() + "'", "Invoice");
                 if (countNum > 0)
                 {
                     MessageBox.Show("您输入的发票号码在库存中已存在，请认真核对！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                     return;
                 }
                 List<string> SqlList = new List<string>();
                 string strdate = DateTime.Now.ToString("yyyy-MM-dd");
                 string zhidanren = cu.GetRealName(MainForm.USERNAME);
                 // A null name becomes empty, and apostrophes are doubled so the name can sit
                 // inside a SQL string literal.
                 string zhidanrenSql = (zhidanren ?? "").Replace("'", "''");
                 // Builds one insert per number, inclusive: 00000101 to 00000103 gives three
                 // statements, each with state 0 (unused).
                 while (beginNum <= endNum)
                 {
                     faPiaoNumber = cu.MakeFaPiaoNumber(beginNum);
                     strSql = "insert into Invoice (InvoiceDaiMa,InvoiceNumber,InDate,InUserName,InvoiceState) values ('" + FaPiaoDaiMa.Text + "','" + faPiaoNumber + "',#" + strdate + "#,'" + zhidanrenSql + "',0)";
                     SqlList.Add(strSql);
                     beginNum++;
                 }
                 try
                 {
                     // All inserts run as one transaction; the grid is reloaded only when the call
                     // returns a positive count, and an exception shows the failure message.
                     if (cu.ExecuteSqlTran(SqlList) > 0)
                     {

                         FillDataGrid();
                         MessageBox.Show("批量入库完成！\n\n请先领取发票再开据发票。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);

                     }
                 }
                 catch
                 {
                     MessageBox.Show("入库失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                     return;
                 }
                 Cursor.Current = Cursors.Arrow;

             }
         }

        private void Delete_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("确实要删除吗？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                string strId = "";
                for (int i = 0; i < dataGridView2.SelectedRows.Count; i++)
                {
                    // Rows whose state is not "未使用" are skipped, so used or voided invoices are
                    // never deleted; cell 0 is the hidden InvoiceId column.
                    if(dataGridView2.SelectedRows[i].Cells[3].Value.ToString()=="未使用")
                        strId += dataGridView2.SelectedRows[i].Cells[0].Value.ToString() + ",";
                }
                // If no selected row is unused the method returns without running SQL or showing a
                // message.
                if (strId.Trim() != "")
                    strId = strId.TrimEnd(',');
                else
                    return;
                string strSql = "delete from Invoice where InvoiceId in (" + strId + ")";
                CUntily cu = new CUntily();
                if (cu.ExecSql(strSql))
                {
                    // Walks the selection backwards because removing a row shrinks SelectedRows;
                    // going from the end keeps the indexes still to visit valid.
                    for (int i = dataGridView2.SelectedRows.Count; i > 0; i--)
                    {
                        if (dataGridView2.SelectedRows[i - 1].Cells[3].Value.ToString() == "未使用")
                            dataGridView2.Rows.RemoveAt(dataGridView2.SelectedRows[i - 1].Index);
                    }

                    // Repeats FillDataGrid's month filter and summary without reloading the grid,
                    // so the monthly count uses the rows left after removal.
                    String strBeginTime, strEndTime, strWhere;
                    strBeginTime = DateTime.Parse(txt_ZhouQi.Text).ToString("yyyy-MM") + "-01";
                    strEndTime = DateTime.Parse(txt_ZhouQi.Text).AddMonths(1).ToString("yyyy-MM") + "-01";
                    strWhere = "InDate>=#" + strBeginTime + "# and InDate<#" + strEndTime + "#";
                    HeJi.Text = "入库/库存:" + cu.GetRecordCount("", "Invoice") + "/" + cu.GetRecordCount("InvoiceState=0", "Invoice") + " 本月入库/库存:" + dataGridView2.Rows.Count + "/" + cu.GetRecordCount("InvoiceState=0 and " + strWhere, "Invoice");
                    MessageBox.Show("该批发票已被删除！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        private void ZhouQi_ValueChanged(object sender, EventArgs e)
        {
            FillDataGrid();
        }

        /// <summary>
        /// Colors only the state cell: green for unused, red for voided, and used rows keep the
        /// default color.
        /// </summary>
        private void dataGridView2_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            if (dataGridView2.Rows[e.RowIndex].Cells[3].Value.ToString() == "未使用")
                dataGridView2.Rows[e.RowIndex].Cells[3].Style.ForeColor = Color.Green;
            else if (dataGridView2.Rows[e.RowIndex].Cells[3].Value.ToString() == "已作废")
                dataGridView2.Rows[e.RowIndex].Cells[3].Style.ForeColor = Color.Red;
        }

        private void bt_Up_Click(object sender, EventArgs e)
        {
            // Moves the shown month back by one and reloads; AddMonths handles the year change at
            // January.
            txt_ZhouQi.Text = DateTime.Parse(txt_ZhouQi.Text).AddMonths(-1).ToString("yyyy年MM月");
            FillDataGrid();
        }

        private void bt_Down_Click(object sender, EventArgs e)
        {
            // Moves the shown month forward by one and reloads the grid and totals for it.
            txt_ZhouQi.Text = DateTime.Parse(txt_ZhouQi.Text).AddMonths(1).ToString("yyyy年MM月");
            FillDataGrid();
        }
    }
}
