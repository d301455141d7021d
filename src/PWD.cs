/*
 * Password-change panel for the user held in MainForm.USERNAME, which Load copies into the
 * read-only name box. The OK click checks the old password, requires a non-empty new password
 * typed the same twice, and only then updates the Users row with the value from GetMd5. The boxes
 * are cleared only when ExecSql reports success.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Insurance
{
    /// <summary>
    /// 密码修改: the logged-in user (MainForm.USERNAME) changes the own password.
    /// </summary>
    public class PWD : UserControl
    {
        private Label label6;
        private PictureBox pictureBox1;
        private GroupBox groupBox1;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private TextBox UserName;
        private TextBox OldPWD;
        private TextBox NewPWD;
        private TextBox NewPWD2;
        private Button bt_OK;

        public PWD()
        {
            InitializeComponent();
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
            this.UserName = new TextBox();
            this.OldPWD = new TextBox();
            this.NewPWD = new TextBox();
            this.NewPWD2 = new TextBox();
            this.bt_OK = new Button();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // label6
            this.label6.AutoSize = true;
            this.label6.BackColor = SystemColors.ActiveCaption;
            this.label6.ForeColor = SystemColors.ActiveCaptionText;
            this.label6.Location = new Point(12, 6);
            this.label6.Name = "label6";
            this.label6.Text = "密码修改";
            // pictureBox1
            this.pictureBox1.BackColor = SystemColors.ActiveCaption;
            this.pictureBox1.Dock = DockStyle.Top;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(734, 23);
            this.pictureBox1.TabStop = false;
            // label1
            this.label1.AutoSize = true;
            this.label1.Location = new Point(17, 28);
            this.label1.Name = "label1";
            this.label1.Text = "用户名";
            // label2
            this.label2.AutoSize = true;
            this.label2.Location = new Point(17, 58);
            this.label2.Name = "label2";
            this.label2.Text = "原密码";
            // label3
            this.label3.AutoSize = true;
            this.label3.Location = new Point(17, 88);
            this.label3.Name = "label3";
            this.label3.Text = "新密码";
            // label4
            this.label4.AutoSize = true;
            this.label4.Location = new Point(17, 118);
            this.label4.Name = "label4";
            this.label4.Text = "确认新密码";
            // UserName
            this.UserName.Location = new Point(100, 24);
            this.UserName.Name = "UserName";
            this.UserName.ReadOnly = true;
            this.UserName.Size = new Size(180, 21);
            this.UserName.TabStop = false;
            // OldPWD
            this.OldPWD.Location = new Point(100, 54);
            this.OldPWD.Name = "OldPWD";
            this.OldPWD.PasswordChar = '*';
            this.OldPWD.Size = new Size(180, 21);
            // NewPWD
            this.NewPWD.Location = new Point(100, 84);
            this.NewPWD.Name = "NewPWD";
            this.NewPWD.PasswordChar = '*';
            this.NewPWD.Size = new Size(180, 21);
            // NewPWD2
            this.NewPWD2.Location = new Point(100, 114);
            this.NewPWD2.Name = "NewPWD2";
            this.NewPWD2.PasswordChar = '*';
            this.NewPWD2.Size = new Size(180, 21);
            // bt_OK
            this.bt_OK.Location = new Point(205, 148);
            this.bt_OK.Name = "bt_OK";
            this.bt_OK.Size = new Size(75, 23);
            this.bt_OK.Text = "确定";
            this.bt_OK.Click += new EventHandler(this.bt_OK_Click);
            // groupBox1
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.UserName);
            this.groupBox1.Controls.Add(this.OldPWD);
            this.groupBox1.Controls.Add(this.NewPWD);
            this.groupBox1.Controls.Add(this.NewPWD2);
            this.groupBox1.Controls.Add(this.bt_OK);
            this.groupBox1.Location = new Point(17, 38);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(310, 185);
            this.groupBox1.Text = "密码修改";
            // PWD
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.pictureBox1);
            this.Name = "PWD";
            this.Size = new Size(734, 600);
            this.Load += new EventHandler(this.PWD_Load);
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void PWD_Load(object sender, EventArgs e)
        {
            UserName.Text = MainForm.USERNAME;
        }

        private void bt_OK_Click(object sender, EventArgs e)
        {
            CUntily cu = new CUntily();
            // The old password is checked first, so a wrong one shows its message even when the
            // new fields are also empty or differ.
            if (!cu.IsCorrectPWD(MainForm.USERNAME, OldPWD.Text))
            {
                MessageBox.Show("原密码错误！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            if (NewPWD.Text == "")
            {
                MessageBox.Show("新密码不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            if (NewPWD.Text != NewPWD2.Text)
            {
                MessageBox.Show("两次输入的新密码不一致！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // The ? values are passed in statement order: the hashed new password first, then the
            // user name.
            if (cu.ExecSql("update Users set PWD=? where UserName=?", cu.GetMd5(NewPWD.Text), MainForm.USERNAME))
            {
                OldPWD.Text = NewPWD.Text = NewPWD2.Text = "";
                MessageBox.Show("密码修改成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
    }
}
