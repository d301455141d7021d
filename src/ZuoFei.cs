/*
 * Voids one invoice: on load the code and number boxes are prefilled from MainForm's static
 * fields, and on 作废 the invoice's state is looked up, a missing or already voided (state 3)
 * invoice is refused, and after a Yes the row gets InvoiceState 3, the void time and the user's
 * real name.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Insurance
{
    /// <summary>
    /// 发票作废: voids one invoice by code and number, offering the one ShouFei last took.
    /// </summary>
    public class ZuoFei : Form
    {
        private Label label1;
        private Label label2;
        private TextBox FaPiaoDaiMa;
        private TextBox FaPiaoNumber;
        private Button bt_OK;
        private Button bt_Cancel;

        public ZuoFei()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.label2 = new Label();
            this.FaPiaoDaiMa = new TextBox();
            this.FaPiaoNumber = new TextBox();
            this.bt_OK = new Button();
            this.bt_Cancel = new Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(30, 28);
            this.label1.Name = "label1";
            this.label1.Text = "发票代码";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(30, 60);
            this.label2.Name = "label2";
            this.label2.Text = "发票号码";
            // 
            // FaPiaoDaiMa
            // 
            this.FaPiaoDaiMa.Location = new Point(90, 24);
            this.FaPiaoDaiMa.Name = "FaPiaoDaiMa";
            this.FaPiaoDaiMa.Size = new Size(180, 21);
            // 
            // FaPiaoNumber
            // 
            this.FaPiaoNumber.Location = new Point(90, 56);
            this.FaPiaoNumber.Name = "FaPiaoNumber";
            this.FaPiaoNumber.Size = new Size(180, 21);
            // 
            // bt_OK
            // 
            this.bt_OK.Location = new Point(114, 96);
            this.bt_OK.Name = "bt_OK";
            this.bt_OK.Size = new Size(75, 23);
            this.bt_OK.Text = "作废";
            this.bt_OK.Click += new EventHandler(this.bt_OK_Click);
            // 
            // bt_Cancel
            // 
            this.bt_Cancel.Location = new Point(195, 96);
            this.bt_Cancel.Name = "bt_Cancel";
            this.bt_Cancel.Size = new Size(75, 23);
            this.bt_Cancel.Text = "取消";
            this.bt_Cancel.Click += new EventHandler(this.bt_Cancel_Click);
            // 
            // ZuoFei
            // 
            this.AcceptButton = this.bt_OK;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(304, 140);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.FaPiaoDaiMa);
            this.Controls.Add(this.FaPiaoNumber);
            this.Controls.Add(this.bt_OK);
            this.Controls.Add(this.bt_Cancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ZuoFei";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "发票作废";
            this.Load += new EventHandler(this.ZuoFei_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void ZuoFei_Load(object sender, EventArgs e)
        {
            FaPiaoDaiMa.Text = MainForm.m_FaPiaoDaiMa;
            FaPiaoNumber.Text = MainForm.m_FaPiaoNumber;
        }

        private void bt_OK_Click(object sender, EventArgs e)
        {
            CUntily cu = new CUntily();
            // The trimmed values are used for both the lookup and the update, so spaces around
            // typed or prefilled text do not change which row matches.
            string daima = FaPiaoDaiMa.Text.Trim(), number = FaPiaoNumber.Text.Trim();
            // GetInvoiceState gives "9" when no such invoice exists.
            string state = cu.GetInvoiceState(daima, number);
            // Any state other than 9 or 3 goes on to the confirmation; if the user answers No or
            // ExecSql returns false, nothing is shown and the dialog stays open.
            if (state == "9")
                MessageBox.Show("不存在该发票！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            else if (state == "3")
                MessageBox.Show("该发票已作废！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            else if (MessageBox.Show("确实要作废该发票吗？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes
                && cu.ExecSql("update Invoice set InvoiceState=3,NoDate=?,NoUserName=? where InvoiceDaiMa=? and InvoiceNumber=?",
                    DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), cu.GetRealName(MainForm.USERNAME), daima, number))
            {
                MessageBox.Show("发票作废成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.Close();
            }
        }

        private void bt_Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
