/*
 * A search panel that fills its host: Find trims the code and number, refuses blanks, asks CUntily
 * whether that invoice exists, and only then opens FaPiaoXiangQingDialog modally with both values
 * set.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Insurance
{
    /// <summary>
    /// 查找发票: an invoice code and number open the invoice's details.
    /// </summary>
    public class FaPiaoXiangQing : UserControl
    {
        private Label label6;
        private PictureBox pictureBox1;
        private Label label1;
        private Label label2;
        private TextBox FaPiaoDaiMa;
        private TextBox FaPiaoNumber;
        private Button Find;
        private IContainer components = null;

        public FaPiaoXiangQing()
        {
            InitializeComponent();
            // Set after InitializeComponent, so filling the parent replaces the 734×480 designer
            // size.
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
            this.label2 = new Label();
            this.FaPiaoDaiMa = new TextBox();
            this.FaPiaoNumber = new TextBox();
            this.Find = new Button();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = SystemColors.ActiveCaption;
            this.label6.ForeColor = SystemColors.ActiveCaptionText;
            this.label6.Location = new Point(12, 6);
            this.label6.Name = "label6";
            this.label6.Text = "查找发票";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = SystemColors.ActiveCaption;
            this.pictureBox1.Dock = DockStyle.Top;
            this.pictureBox1.Location = new Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(734, 23);
            this.pictureBox1.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(31, 60);
            this.label1.Name = "label1";
            this.label1.Text = "发票代码：";
            // 
            // FaPiaoDaiMa
            // 
            this.FaPiaoDaiMa.Location = new Point(100, 56);
            this.FaPiaoDaiMa.MaxLength = 12;
            this.FaPiaoDaiMa.Name = "FaPiaoDaiMa";
            this.FaPiaoDaiMa.Size = new Size(150, 21);
            this.FaPiaoDaiMa.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(31, 96);
            this.label2.Name = "label2";
            this.label2.Text = "发票号码：";
            // 
            // FaPiaoNumber
            // 
            this.FaPiaoNumber.Location = new Point(100, 92);
            this.FaPiaoNumber.MaxLength = 8;
            this.FaPiaoNumber.Name = "FaPiaoNumber";
            this.FaPiaoNumber.Size = new Size(150, 21);
            this.FaPiaoNumber.TabIndex = 1;
            // 
            // Find
            // 
            this.Find.Location = new Point(100, 130);
            this.Find.Name = "Find";
            this.Find.Size = new Size(75, 23);
            this.Find.TabIndex = 2;
            this.Find.Text = "查找";
            this.Find.UseVisualStyleBackColor = true;
            this.Find.Click += new EventHandler(this.Find_Click);
            // 
            // FaPiaoXiangQing
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.Find);
            this.Controls.Add(this.FaPiaoNumber);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.FaPiaoDaiMa);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.pictureBox1);
            this.Name = "FaPiaoXiangQing";
            this.Size = new Size(734, 480);
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void Find_Click(object sender, EventArgs e)
        {
            string daima = FaPiaoDaiMa.Text.Trim();
            string number = FaPiaoNumber.Text.Trim();
            // Both fields are required; MaxLength 12 and 8 only limit typing, so shorter or
            // non-digit values still reach the lookup.
            if (daima == "" || number == "")
            {
                MessageBox.Show("请输入发票代码和发票号码！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            if (!new CUntily().IsExistTheInvoice(daima, number))
            {
                MessageBox.Show("不存在该发票！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            FaPiaoXiangQingDialog dialog = new FaPiaoXiangQingDialog();
            // The same trimmed values that passed the existence check are handed to the dialog
            // before ShowDialog blocks.
            dialog.InvoiceDaiMa = daima;
            dialog.InvoiceNumber = number;
            dialog.ShowDialog();
        }
    }
}
