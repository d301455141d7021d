/*
 * Dialog that edits the preset invoice values. Boxes fixes the order of the sixteen text boxes.
 * Load fills them by index from GetPreContent, and OK reads them back in the same order into the
 * update's ? placeholders, so the array order, the update's column order and GetPreContent's order
 * must all agree. The update has no where clause, so it writes every PreContent row.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Insurance
{
    /// <summary>
    /// 发票内容预定: the one PreContent row, the seller, auction, market, signature and vehicle
    /// office values that issuing an invoice starts with (GetPreContent).
    /// </summary>
    public class PreContentDialog : Form
    {
        private GroupBox groupBox1;
        private GroupBox groupBox4;
        private GroupBox groupBox2;
        private GroupBox groupBox3;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label label8;
        private Label label9;
        private Label label10;
        private Label label11;
        private Label label12;
        private Label label13;
        private Label label14;
        private Label label15;
        private Label label16;
        private TextBox MaiDepartment;
        private TextBox MaiCode;
        private TextBox MaiAddress;
        private TextBox MaiTel;
        private TextBox PaiDepartment;
        private TextBox PaiAddress;
        private TextBox PaiShiBieHao;
        private TextBox PaiBank;
        private TextBox PaiTel;
        private TextBox ShiChang;
        private TextBox ShiChangAddress;
        private TextBox ShiChangShiBieHao;
        private TextBox ShiChangBank;
        private TextBox ShiChangTel;
        private TextBox QiangZhang;
        private TextBox ManageName;
        private Button bt_OK;
        private Button bt_Cancel;

        public PreContentDialog()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.groupBox1 = new GroupBox();
            this.groupBox4 = new GroupBox();
            this.groupBox2 = new GroupBox();
            this.groupBox3 = new GroupBox();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.label6 = new Label();
            this.label7 = new Label();
            this.label8 = new Label();
            this.label9 = new Label();
            this.label10 = new Label();
            this.label11 = new Label();
            this.label12 = new Label();
            this.label13 = new Label();
            this.label14 = new Label();
            this.label15 = new Label();
            this.label16 = new Label();
            this.MaiDepartment = new TextBox();
            this.MaiCode = new TextBox();
            this.MaiAddress = new TextBox();
            this.MaiTel = new TextBox();
            this.PaiDepartment = new TextBox();
            this.PaiAddress = new TextBox();
            this.PaiShiBieHao = new TextBox();
            this.PaiBank = new TextBox();
            this.PaiTel = new TextBox();
            this.ShiChang = new TextBox();
            this.ShiChangAddress = new TextBox();
            this.ShiChangShiBieHao = new TextBox();
            this.ShiChangBank = new TextBox();
            this.ShiChangTel = new TextBox();
            this.QiangZhang = new TextBox();
            this.ManageName = new TextBox();
            this.bt_OK = new Button();
            this.bt_Cancel = new Button();
            this.groupBox1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.MaiDepartment);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.MaiCode);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.MaiAddress);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.MaiTel);
            this.groupBox1.Location = new Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(290, 150);
            this.groupBox1.Text = "卖方单位/个人";
            this.label1.AutoSize = true;
            this.label1.Location = new Point(8, 25);
            this.label1.Text = "名称：";
            this.MaiDepartment.Location = new Point(135, 22);
            this.MaiDepartment.Name = "MaiDepartment";
            this.MaiDepartment.Size = new Size(145, 21);
            this.MaiDepartment.TabIndex = 0;
            this.label2.AutoSize = true;
            this.label2.Location = new Point(8, 55);
            this.label2.Text = "代码/身份证号码：";
            this.MaiCode.Location = new Point(135, 52);
            this.MaiCode.Name = "MaiCode";
            this.MaiCode.Size = new Size(145, 21);
            this.MaiCode.TabIndex = 1;
            this.label3.AutoSize = true;
            this.label3.Location = new Point(8, 85);
            this.label3.Text = "住址：";
            this.MaiAddress.Location = new Point(135, 82);
            this.MaiAddress.Name = "MaiAddress";
            this.MaiAddress.Size = new Size(145, 21);
            this.MaiAddress.TabIndex = 2;
            this.label4.AutoSize = true;
            this.label4.Location = new Point(8, 115);
            this.label4.Text = "电话：";
            this.MaiTel.Location = new Point(135, 112);
            this.MaiTel.Name = "MaiTel";
            this.MaiTel.Size = new Size(145, 21);
            this.MaiTel.TabIndex = 3;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.label5);
            this.groupBox4.Controls.Add(this.QiangZhang);
            this.groupBox4.Controls.Add(this.label6);
            this.groupBox4.Controls.Add(this.ManageName);
            this.groupBox4.Location = new Point(12, 168);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new Size(290, 90);
            this.groupBox4.Text = "其他";
            this.label5.AutoSize = true;
            this.label5.Location = new Point(8, 25);
            this.label5.Text = "开票单位(签章)：";
            this.QiangZhang.Location = new Point(135, 22);
            this.QiangZhang.Name = "QiangZhang";
            this.QiangZhang.Size = new Size(145, 21);
            this.QiangZhang.TabIndex = 14;
            this.label6.AutoSize = true;
            this.label6.Location = new Point(8, 55);
            this.label6.Text = "转入地车辆管理所：";
            this.ManageName.Location = new Point(135, 52);
            this.ManageName.Name = "ManageName";
            this.ManageName.Size = new Size(145, 21);
            this.ManageName.TabIndex = 15;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.PaiDepartment);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.PaiAddress);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.PaiShiBieHao);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.PaiBank);
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Controls.Add(this.PaiTel);
            this.groupBox2.Location = new Point(310, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(290, 180);
            this.groupBox2.Text = "经营、拍卖单位";
            this.label7.AutoSize = true;
            this.label7.Location = new Point(8, 25);
            this.label7.Text = "名称：";
            this.PaiDepartment.Location = new Point(135, 22);
            this.PaiDepartment.Name = "PaiDepartment";
            this.PaiDepartment.Size = new Size(145, 21);
            this.PaiDepartment.TabIndex = 4;
            this.label8.AutoSize = true;
            this.label8.Location = new Point(8, 55);
            this.label8.Text = "地址：";
            this.PaiAddress.Location = new Point(135, 52);
            this.PaiAddress.Name = "PaiAddress";
            this.PaiAddress.Size = new Size(145, 21);
            this.PaiAddress.TabIndex = 5;
            this.label9.AutoSize = true;
            this.label9.Location = new Point(8, 85);
            this.label9.Text = "纳税人识别号：";
            this.PaiShiBieHao.Location = new Point(135, 82);
            this.PaiShiBieHao.Name = "PaiShiBieHao";
            this.PaiShiBieHao.Size = new Size(145, 21);
            this.PaiShiBieHao.TabIndex = 6;
            this.label10.AutoSize = true;
            this.label10.Location = new Point(8, 115);
            this.label10.Text = "开户银行、帐号：";
            this.PaiBank.Location = new Point(135, 112);
            this.PaiBank.Name = "PaiBank";
            this.PaiBank.Size = new Size(145, 21);
            this.PaiBank.TabIndex = 7;
            this.label11.AutoSize = true;
            this.label11.Location = new Point(8, 145);
            this.label11.Text = "电话：";
            this.PaiTel.Location = new Point(135, 142);
            this.PaiTel.Name = "PaiTel";
            this.PaiTel.Size = new Size(145, 21);
            this.PaiTel.TabIndex = 8;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label12);
            this.groupBox3.Controls.Add(this.ShiChang);
            this.groupBox3.Controls.Add(this.label13);
            this.groupBox3.Controls.Add(this.ShiChangAddress);
            this.groupBox3.Controls.Add(this.label14);
            this.groupBox3.Controls.Add(this.ShiChangShiBieHao);
            this.groupBox3.Controls.Add(this.label15);
            this.groupBox3.Controls.Add(this.ShiChangBank);
            this.groupBox3.Controls.Add(this.label16);
            this.groupBox3.Controls.Add(this.ShiChangTel);
            this.groupBox3.Location = new Point(310, 200);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new Size(290, 180);
            this.groupBox3.Text = "二手车市场";
            this.label12.AutoSize = true;
            this.label12.Location = new Point(8, 25);
            this.label12.Text = "名称：";
            this.ShiChang.Location = new Point(135, 22);
            this.ShiChang.Name = "ShiChang";
            this.ShiChang.Size = new Size(145, 21);
            this.ShiChang.TabIndex = 9;
            this.label13.AutoSize = true;
            this.label13.Location = new Point(8, 55);
            this.label13.Text = "地址：";
            this.ShiChangAddress.Location = new Point(135, 52);
            this.ShiChangAddress.Name = "ShiChangAddress";
            this.ShiChangAddress.Size = new Size(145, 21);
            this.ShiChangAddress.TabIndex = 10;
            this.label14.AutoSize = true;
            this.label14.Location = new Point(8, 85);
            this.label14.Text = "纳税人识别号：";
            this.ShiChangShiBieHao.Location = new Point(135, 82);
            this.ShiChangShiBieHao.Name = "ShiChangShiBieHao";
            this.ShiChangShiBieHao.Size = new Size(145, 21);
            this.ShiChangShiBieHao.TabIndex = 11;
            this.label15.AutoSize = true;
            this.label15.Location = new Point(8, 115);
            this.label15.Text = "开户银行、帐号：";
            this.ShiChangBank.Location = new Point(135, 112);
            this.ShiChangBank.Name = "ShiChangBank";
            this.ShiChangBank.Size = new Size(145, 21);
            this.ShiChangBank.TabIndex = 12;
            this.label16.AutoSize = true;
            this.label16.Location = new Point(8, 145);
            this.label16.Text = "电话：";
            this.ShiChangTel.Location = new Point(135, 142);
            this.ShiChangTel.Name = "ShiChangTel";
            this.ShiChangTel.Size = new Size(145, 21);
            this.ShiChangTel.TabIndex = 13;
            // 
            // bt_OK
            // 
            this.bt_OK.Location = new Point(444, 392);
            this.bt_OK.Name = "bt_OK";
            this.bt_OK.Size = new Size(75, 23);
            this.bt_OK.TabIndex = 16;
            this.bt_OK.Text = "确定";
            this.bt_OK.Click += new EventHandler(this.bt_OK_Click);
            // 
            // bt_Cancel
            // 
            this.bt_Cancel.Location = new Point(525, 392);
            this.bt_Cancel.Name = "bt_Cancel";
            this.bt_Cancel.Size = new Size(75, 23);
            this.bt_Cancel.TabIndex = 17;
            this.bt_Cancel.Text = "取消";
            this.bt_Cancel.Click += new EventHandler(this.bt_Cancel_Click);
            // 
            // PreContentDialog
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(614, 427);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.bt_OK);
            this.Controls.Add(this.bt_Cancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PreContentDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "发票内容预定";
            this.Load += new EventHandler(this.PreContentDialog_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The boxes in the column order of GetPreContent and of the update.
        /// </summary>
        private TextBox[] Boxes()
        {
            // Reordering this array or adding a box shifts every index used by Load and OK; its
            // sixteen entries must match the sixteen ? in the update.
            return new TextBox[] { MaiDepartment, MaiCode, MaiAddress, MaiTel, PaiDepartment, PaiAddress, PaiShiBieHao, PaiBank, PaiTel, ShiChang, ShiChangAddress, ShiChangShiBieHao, ShiChangBank, ShiChangTel, QiangZhang, ManageName };
        }

        private void PreContentDialog_Load(object sender, EventArgs e)
        {
            CUntily cu = new CUntily();
            string[] content = cu.GetPreContent();
            TextBox[] boxes = Boxes();
            for (int i = 0; i < boxes.Length; i++)
            {
                // content needs at least as many entries as there are boxes; index i goes to box
                // i, e.g. index 4 to PaiDepartment and index 15 to ManageName.
                boxes[i].Text = content[i];
            }
        }

        private void bt_OK_Click(object sender, EventArgs e)
        {
            TextBox[] boxes = Boxes();
            string[] values = new string[boxes.Length];
            for (int i = 0; i < boxes.Length; i++)
            {
                // Values are trimmed before saving, while Load shows them exactly as stored.
                values[i] = boxes[i].Text.Trim();
            }
            CUntily cu = new CUntily();
            if (cu.ExecSql("update PreContent set MaiDepartment=?,MaiCode=?,MaiAddress=?,MaiTel=?,PaiDepartment=?,PaiAddress=?,PaiShiBieHao=?,PaiBank=?,PaiTel=?,ShiChang=?,ShiChangAddress=?,ShiChangShiBieHao=?,ShiChangBank=?,ShiChangTel=?,QiangZhang=?,ManageName=?", values))
            {
                MessageBox.Show("发票内容预定成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // The dialog closes only after a successful update; when ExecSql returns false it
                // stays open with the edits intact.
                this.Close();
            }
        }

        private void bt_Cancel_Click(object sender, EventArgs e)
        {
            // Cancel closes without writing, so any edits are dropped.
            this.Close();
        }
    }
}
