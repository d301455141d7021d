/*
 * Dialog that shows and saves the VAT rate and the service fee share held in Setup_ShuiLv. Load
 * fills both boxes from CUntily.GetFuWuFeiLv, with element 0 as the VAT rate and element 1 as the
 * fee. OK checks that both parse as numbers, writes them back, and closes only when the update
 * succeeds.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Insurance
{
    /// <summary>
    /// 增值税率和服务费比例: the two percentages of Setup_ShuiLv that issuing an invoice applies to
    /// the amount.
    /// </summary>
    public class ZengZhiShui : Form
    {
        private Label label1;
        private Label label2;
        private TextBox ShuiLv;
        private TextBox FuWuFeiLv;
        private Button bt_OK;
        private Button bt_Cancel;

        public ZengZhiShui()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.label2 = new Label();
            this.ShuiLv = new TextBox();
            this.FuWuFeiLv = new TextBox();
            this.bt_OK = new Button();
            this.bt_Cancel = new Button();
            this.SuspendLayout();
            // label1
            this.label1.AutoSize = true;
            this.label1.Location = new Point(30, 33);
            this.label1.Name = "label1";
            this.label1.Text = "增值税率(%)";
            // label2
            this.label2.AutoSize = true;
            this.label2.Location = new Point(30, 68);
            this.label2.Name = "label2";
            this.label2.Text = "服务费比例(%)";
            // ShuiLv
            this.ShuiLv.Location = new Point(130, 29);
            this.ShuiLv.Name = "ShuiLv";
            this.ShuiLv.Size = new Size(120, 21);
            // FuWuFeiLv
            this.FuWuFeiLv.Location = new Point(130, 64);
            this.FuWuFeiLv.Name = "FuWuFeiLv";
            this.FuWuFeiLv.Size = new Size(120, 21);
            // bt_OK
            this.bt_OK.Location = new Point(94, 110);
            this.bt_OK.Name = "bt_OK";
            this.bt_OK.Size = new Size(75, 23);
            this.bt_OK.Text = "确定";
            this.bt_OK.Click += new EventHandler(this.bt_OK_Click);
            // bt_Cancel
            this.bt_Cancel.DialogResult = DialogResult.Cancel;
            this.bt_Cancel.Location = new Point(175, 110);
            this.bt_Cancel.Name = "bt_Cancel";
            this.bt_Cancel.Size = new Size(75, 23);
            this.bt_Cancel.Text = "取消";
            // ZengZhiShui
            this.AcceptButton = this.bt_OK;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.bt_Cancel;
            this.ClientSize = new Size(290, 155);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.ShuiLv);
            this.Controls.Add(this.FuWuFeiLv);
            this.Controls.Add(this.bt_OK);
            this.Controls.Add(this.bt_Cancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ZengZhiShui";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "增值税率和服务费比例";
            this.Load += new EventHandler(this.ZengZhiShui_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void ZengZhiShui_Load(object sender, EventArgs e)
        {
            CUntily cu = new CUntily();
            double[] rates = cu.GetFuWuFeiLv();
            ShuiLv.Text = rates[0].ToString();
            FuWuFeiLv.Text = rates[1].ToString();
        }

        private void bt_OK_Click(object sender, EventArgs e)
        {
            double rate;
            // rate serves only as the TryParse target for both checks; the saved values are the
            // trimmed texts, not the parsed numbers, and parsing follows the current culture.
            if (!double.TryParse(ShuiLv.Text.Trim(), out rate))
            {
                MessageBox.Show("增值税率必须为数字！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            if (!double.TryParse(FuWuFeiLv.Text.Trim(), out rate))
            {
                MessageBox.Show("服务费比例必须为数字！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            CUntily cu = new CUntily();
            // With no where clause, the update sets every row of Setup_ShuiLv; on failure the
            // dialog stays open with the entered values.
            if (cu.ExecSql("update Setup_ShuiLv set ShuiLv=?,FuWuFeiLv=?", ShuiLv.Text.Trim(), FuWuFeiLv.Text.Trim()))
            {
                MessageBox.Show("设置成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.Close();
            }
        }
    }
}
