/*
 * Manages who holds which unused invoices. On load, the user combo and the invoice grid are filled
 * through CUntily. Each button validates through IsRight and counts the matching Invoice rows. At
 * zero it stops with a message; otherwise it runs an update with the same where clause and
 * parameters, refills the grid and reports the count. Only rows in state 0 change: receiving needs
 * an empty LingPiaoRen, and returning needs it to equal the chosen user.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace Insurance
{
    /// <summary>
    /// 领取或退回发票: hands a range of unused invoices in stock to a user, who then issues them,
    /// or takes that user's unused ones of a range back.
    /// </summary>
    public class CatchInvoice : UserControl
    {
        private Label label6;
        private PictureBox pictureBox1;
        private GroupBox groupBox1;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private ComboBox LingPiaoRen;
        private TextBox FaPiaoDaiMa;
        private TextBox FaPiaoNumber1;
        private TextBox FaPiaoNumber2;
        private Button bt_LingQu;
        private Button bt_TuiHui;
        private DataGridView dataGridView1;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn Column4;

        public CatchInvoice()
        {
            InitializeComponent();
            // Filling the parent lets the grid, anchored top, bottom and left, stretch with the
            // screen height.
            this.Dock = DockStyle.Fill;
        }

        private void InitializeComponent()
        {
            this.label6 = new Label();
            this.pictureBox1 = new PictureBox();
            this.groupBox1 = new GroupBox();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.LingPiaoRen = new ComboBox();
            this.FaPiaoDaiMa = new TextBox();
            this.FaPiaoNumber1 = new TextBox();
            this.FaPiaoNumber2 = new TextBox();
            this.bt_LingQu = new Button();
            this.bt_TuiHui = new Button();
            this.dataGridView1 = new DataGridView();
            this.Column1 = new DataGridViewTextBoxColumn();
            this.Column2 = new DataGridViewTextBoxColumn();
            this.Column3 = new DataGridViewTextBoxColumn();
            this.Column4 = new DataGridViewTextBoxColumn();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBox1.SuspendLayout();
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
            this.label6.Text = "领取或退回发票";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = SystemColors.ActiveCaption;
            this.pictureBox1.Dock = DockStyle.Top;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(734, 23);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.LingPiaoRen);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.FaPiaoDaiMa);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.FaPiaoNumber1);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.FaPiaoNumber2);
            this.groupBox1.Controls.Add(this.bt_LingQu);
            this.groupBox1.Controls.Add(this.bt_TuiHui);
            this.groupBox1.Location = new Point(17, 38);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(673, 120);
            this.groupBox1.Text = "领取或退回发票";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(17, 28);
            this.label1.Name = "label1";
            this.label1.Text = "领 票 人";
            // 
            // LingPiaoRen
            // 
            this.LingPiaoRen.DropDownStyle = ComboBoxStyle.DropDownList;
            this.LingPiaoRen.Location = new Point(76, 24);
            this.LingPiaoRen.Name = "LingPiaoRen";
            this.LingPiaoRen.Size = new Size(283, 20);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(17, 60);
            this.label2.Name = "label2";
            this.label2.Text = "发票代码";
            // 
            // FaPiaoDaiMa
            // 
            this.FaPiaoDaiMa.Location = new Point(76, 56);
            this.FaPiaoDaiMa.Name = "FaPiaoDaiMa";
            this.FaPiaoDaiMa.Size = new Size(283, 21);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(17, 90);
            this.label3.Name = "label3";
            this.label3.Text = "发票号码";
            // 
            // FaPiaoNumber1
            // 
            this.FaPiaoNumber1.Location = new Point(76, 87);
            this.FaPiaoNumber1.Name = "FaPiaoNumber1";
            this.FaPiaoNumber1.Size = new Size(128, 21);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(210, 90);
            this.label4.Name = "label4";
            this.label4.Text = "至";
            // 
            // FaPiaoNumber2
            // 
            this.FaPiaoNumber2.Location = new Point(233, 87);
            this.FaPiaoNumber2.Name = "FaPiaoNumber2";
            this.FaPiaoNumber2.Size = new Size(126, 21);
            // 
            // bt_LingQu
            // 
            this.bt_LingQu.Location = new Point(373, 85);
            this.bt_LingQu.Name = "bt_LingQu";
            this.bt_LingQu.Size = new Size(75, 23);
            this.bt_LingQu.Text = "领取";
            this.bt_LingQu.Click += new EventHandler(this.bt_LingQu_Click);
            // 
            // bt_TuiHui
            // 
            this.bt_TuiHui.Location = new Point(454, 85);
            this.bt_TuiHui.Name = "bt_TuiHui";
            this.bt_TuiHui.Size = new Size(75, 23);
            this.bt_TuiHui.Text = "退回";
            this.bt_TuiHui.Click += new EventHandler(this.bt_TuiHui_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.BackgroundColor = SystemColors.ButtonFace;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] { this.Column1, this.Column2, this.Column3, this.Column4 });
            this.dataGridView1.Location = new Point(17, 170);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new Size(673, 480);
            this.dataGridView1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            // 
            // Column1
            // 
            this.Column1.HeaderText = "发票代码";
            this.Column1.Name = "Column1";
            // 
            // Column2
            // 
            this.Column2.HeaderText = "发票号码";
            this.Column2.Name = "Column2";
            // 
            // Column3
            // 
            this.Column3.HeaderText = "领票人";
            this.Column3.Name = "Column3";
            // 
            // Column4
            // 
            this.Column4.HeaderText = "使用状态";
            this.Column4.Name = "Column4";
            // 
            // CatchInvoice
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.pictureBox1);
            this.Name = "CatchInvoice";
            this.Size = new Size(734, 684);
            this.Load += new EventHandler(this.CatchInvoice_Load);
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void CatchInvoice_Load(object sender, EventArgs e)
        {
            CUntily cu = new CUntily();
            // The combo lists user names; as a drop-down list, its text stays empty until a name
            // is picked.
            cu.FillComboBox("select UserName from Users order by UserName", LingPiaoRen);
            FillDataGrid();
        }

        public void FillDataGrid()
        {
            // The state texts are FaPiaoIn's.
            new CUntily().FillDataGrid("select InvoiceDaiMa,InvoiceNumber,LingPiaoRenName,switch(InvoiceState=0,'未使用',InvoiceState=1,'已使用',InvoiceState=2,'已使用',InvoiceState=3,'已作废') from Invoice order by InvoiceDaiMa asc,InvoiceNumber asc", dataGridView1);
        }

        /// <summary>
        /// The checks FaPiaoIn makes on a range, and a receiver. Numbers of the same width compare
        /// as text in numeric order.
        /// </summary>
        private bool IsRight()
        {
            // The checks run in order and only the first failure is shown; 00000123 to 00000099
            // passes both patterns but fails the order check.
            string message = "";
            if (LingPiaoRen.Text == "")
                message = "请选择领票人！";
            else if (!Regex.IsMatch(FaPiaoDaiMa.Text, "^[0-9]{12}$"))
                message = "发票代码必须为12位数字！";
            else if (!Regex.IsMatch(FaPiaoNumber1.Text, "^[0-9]{8}$") || !Regex.IsMatch(FaPiaoNumber2.Text, "^[0-9]{8}$"))
                message = "发票号码必须为8位数字！";
            else if (string.CompareOrdinal(FaPiaoNumber1.Text, FaPiaoNumber2.Text) > 0)
                message = "结尾号码不能小于开始号码！";
            if (message == "") return true;
            MessageBox.Show(message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return false;
        }

        /// <summary>
        /// Gives the range's unused invoices that nobody has received yet to the receiver.
        /// </summary>
        private void bt_LingQu_Click(object sender, EventArgs e)
        {
            if (!IsRight()) return;
            CUntily cu = new CUntily();
            // An empty LingPiaoRen is what a return writes and what receiving requires; used or
            // voided invoices are never moved, whoever holds them.
            string where = "InvoiceDaiMa=? and InvoiceNumber>=? and InvoiceNumber<=? and InvoiceState=0 and LingPiaoRen=''";
            // Counting first supplies the number for the success message, since ExecSql only
            // reports success.
            int count = cu.GetRecordCount(where, "Invoice", FaPiaoDaiMa.Text, FaPiaoNumber1.Text, FaPiaoNumber2.Text);
            if (count == 0)
            {
                MessageBox.Show("该范围内没有可领取的发票！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // The two set values precede the three where values, in ? order; the user name goes
            // into LingPiaoRen and GetRealName's result into LingPiaoRenName, the column the grid
            // shows.
            if (cu.ExecSql("update Invoice set LingPiaoRen=?,LingPiaoRenName=? where " + where, LingPiaoRen.Text, cu.GetRealName(LingPiaoRen.Text), FaPiaoDaiMa.Text, FaPiaoNumber1.Text, FaPiaoNumber2.Text))
            {
                FillDataGrid();
                MessageBox.Show("发票领取成功！共领取" + count + "张。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Takes the receiver's unused invoices of the range back into stock.
        /// </summary>
        private void bt_TuiHui_Click(object sender, EventArgs e)
        {
            if (!IsRight()) return;
            CUntily cu = new CUntily();
            string where = "InvoiceDaiMa=? and InvoiceNumber>=? and InvoiceNumber<=? and InvoiceState=0 and LingPiaoRen=?";
            // The user is the fourth parameter, matching the last ? of this where clause.
            int count = cu.GetRecordCount(where, "Invoice", FaPiaoDaiMa.Text, FaPiaoNumber1.Text, FaPiaoNumber2.Text, LingPiaoRen.Text);
            if (count == 0)
            {
                MessageBox.Show("该范围内没有可退回的发票！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // Emptying both holder columns puts the invoices back where bt_LingQu's where clause
            // finds them again.
            if (cu.ExecSql("update Invoice set LingPiaoRen='',LingPiaoRenName='' where " + where, FaPiaoDaiMa.Text, FaPiaoNumber1.Text, FaPiaoNumber2.Text, LingPiaoRen.Text))
            {
                FillDataGrid();
                MessageBox.Show("发票退回成功！共退回" + count + "张。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
    }
}
