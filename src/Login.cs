/*
 * Login dialog that checks a user name and password through CUntily, then, when no valid
 * registration is found, enforces the trial end before letting the user in. Every failed check
 * shows a message and returns early with the window still open. Only a full pass writes the name
 * and user kind into MainForm's static USERNAME and USERKIND and clears isExit before closing.
 */
using System;
using System.Windows.Forms;

namespace Insurance
{
    /// <summary>
    /// Login window: checks user name and password, then the licence (trial) check.
    /// </summary>
    public class Login : Form
    {
        private Label label3;
        private Label label1;
        private Label label2;
        private TextBox UserName;
        private TextBox PassWord;
        private Button bt_Login;
        private Button bt_Exit;

        /// <summary>
        /// Stays true unless the login passes, so closing the window also ends the program.
        /// </summary>
        public bool isExit = true;

        public Login()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.label3 = new Label();
            this.label1 = new Label();
            this.label2 = new Label();
            this.UserName = new TextBox();
            this.PassWord = new TextBox();
            this.bt_Login = new Button();
            this.bt_Exit = new Button();
            this.SuspendLayout();
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Bold);
            this.label3.Location = new System.Drawing.Point(40, 20);
            this.label3.Name = "label3";
            this.label3.Text = "二手车销售统一发票管理系统";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(60, 72);
            this.label1.Name = "label1";
            this.label1.Text = "用户名：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(60, 105);
            this.label2.Name = "label2";
            this.label2.Text = "密  码：";
            // 
            // UserName
            // 
            this.UserName.Location = new System.Drawing.Point(120, 68);
            this.UserName.Name = "UserName";
            this.UserName.Size = new System.Drawing.Size(180, 21);
            this.UserName.TabIndex = 0;
            // 
            // PassWord
            // 
            this.PassWord.Location = new System.Drawing.Point(120, 101);
            this.PassWord.Name = "PassWord";
            this.PassWord.PasswordChar = '*';
            this.PassWord.Size = new System.Drawing.Size(180, 21);
            this.PassWord.TabIndex = 1;
            // 
            // bt_Login
            // 
            this.bt_Login.Location = new System.Drawing.Point(120, 145);
            this.bt_Login.Name = "bt_Login";
            this.bt_Login.Size = new System.Drawing.Size(75, 23);
            this.bt_Login.TabIndex = 2;
            this.bt_Login.Text = "登录";
            this.bt_Login.UseVisualStyleBackColor = true;
            this.bt_Login.Click += new EventHandler(this.bt_Login_Click);
            // 
            // bt_Exit
            // 
            this.bt_Exit.Location = new System.Drawing.Point(225, 145);
            this.bt_Exit.Name = "bt_Exit";
            this.bt_Exit.Size = new System.Drawing.Size(75, 23);
            this.bt_Exit.TabIndex = 3;
            this.bt_Exit.Text = "退出";
            this.bt_Exit.UseVisualStyleBackColor = true;
            this.bt_Exit.Click += new EventHandler(this.bt_Exit_Click);
            // 
            // Login
            // 
            this.AcceptButton = this.bt_Login;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(370, 195);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.UserName);
            this.Controls.Add(this.PassWord);
            this.Controls.Add(this.bt_Login);
            this.Controls.Add(this.bt_Exit);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Login";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "用户登录";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void bt_Login_Click(object sender, EventArgs e)
        {
            CUntily cu = new CUntily();
            string name = UserName.Text.Trim();
            if (name == "")
            {
                MessageBox.Show("请输入用户名！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                UserName.Focus();
                return;
            }
            // Existence is checked before the password so the user is told whether the name is
            // unknown or only the password is wrong.
            if (!cu.IsExistUser(name))
            {
                MessageBox.Show("不存在该用户！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                UserName.Focus();
                return;
            }
            if (!cu.IsCorrectPWD(name, PassWord.Text))
            {
                MessageBox.Show("密码错误！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                PassWord.Focus();
                return;
            }
            // Without a valid registration the trial is over when IsEnd is 1 or today is past
            // EndDate (an unreadable date counts as past). The mark then stays set, and only a
            // registration that passes IsCorrentSearial lets the login go on.
            if (!cu.IsCorrentSearial())
            {
                string[] power = cu.GetPower(name);
                DateTime endDate;
                // The || short-circuits, so when the mark is already "1" the date is never parsed;
                // power must hold at least three entries, with the end date at index 1 and the
                // mark at index 2.
                if (power[2] == "1" || !DateTime.TryParse(power[1], out endDate) || DateTime.Today > endDate.Date)
                {
                    cu.UpdateEndMark(name);
                    MessageBox.Show("软件试用期已到，请注册软件后再使用！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    Register dlg = new Register();
                    dlg.ShowDialog();
                    // The registration is checked again after the Register dialog closes; if it
                    // still fails, the method returns with isExit left true.
                    if (!cu.IsCorrentSearial())
                        return;
                }
            }
            // These statics are set before Close, so they already hold the user when this window
            // is gone.
            MainForm.USERNAME = name;
            MainForm.USERKIND = cu.GetUserKind(name);
            isExit = false;
            this.Close();
        }

        private void bt_Exit_Click(object sender, EventArgs e)
        {
            isExit = true;
            this.Close();
        }
    }
}
