/*
 * Registers the software from a fixed dialog. Load shows the machine code and the stored company
 * name and expiry date. 在线注册 checks the connection, fills the date and code from GetZhuCeMa, then
 * runs the 注册 handler. 注册 normalises the date, compares the typed code with MakeSearial, and
 * stores the result. The database row is updated first, and the registry value is written only if
 * ExecSql returns true; the dialog closes only on success.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.Win32;

namespace Insurance
{
    /// <summary>
    /// Software registration: the code must equal MakeSearial of company name and expiry date;
    /// only then are the Departmentname row and the registry mark that IsCorrentSearial reads
    /// stored.
    /// </summary>
    public class Register : Form
    {
        /// <summary>
        /// Only the bool result is used; both arguments are passed as 0.
        /// </summary>
        [DllImport("wininet.dll", EntryPoint = "InternetGetConnectedState")]
        private static extern bool InternetGetConnectedState(int Description, int ReservedValue);

        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private TextBox ShiBieMa;
        private TextBox DepartmentName;
        private TextBox YXQ;
        private TextBox ZhuCeMa;
        private Button bt_OnLine;
        private Button bt_Register;
        private Button bt_Cancel;

        public Register()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.ShiBieMa = new TextBox();
            this.DepartmentName = new TextBox();
            this.YXQ = new TextBox();
            this.ZhuCeMa = new TextBox();
            this.bt_OnLine = new Button();
            this.bt_Register = new Button();
            this.bt_Cancel = new Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(30, 28);
            this.label1.Name = "label1";
            this.label1.Text = "机器码：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(30, 61);
            this.label2.Name = "label2";
            this.label2.Text = "单位名称：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(30, 94);
            this.label3.Name = "label3";
            this.label3.Text = "有效期：";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(30, 127);
            this.label4.Name = "label4";
            this.label4.Text = "注册码：";
            // 
            // ShiBieMa
            // 
            this.ShiBieMa.Location = new System.Drawing.Point(100, 24);
            this.ShiBieMa.Name = "ShiBieMa";
            this.ShiBieMa.ReadOnly = true;
            this.ShiBieMa.Size = new System.Drawing.Size(260, 21);
            // 
            // DepartmentName
            // 
            this.DepartmentName.Location = new System.Drawing.Point(100, 57);
            this.DepartmentName.Name = "DepartmentName";
            this.DepartmentName.Size = new System.Drawing.Size(260, 21);
            this.DepartmentName.TabIndex = 0;
            // 
            // YXQ
            // 
            this.YXQ.Location = new System.Drawing.Point(100, 90);
            this.YXQ.Name = "YXQ";
            this.YXQ.Size = new System.Drawing.Size(260, 21);
            this.YXQ.TabIndex = 1;
            // 
            // ZhuCeMa
            // 
            this.ZhuCeMa.Location = new System.Drawing.Point(100, 123);
            this.ZhuCeMa.Name = "ZhuCeMa";
            this.ZhuCeMa.Size = new System.Drawing.Size(260, 21);
            this.ZhuCeMa.TabIndex = 2;
            // 
            // bt_OnLine
            // 
            this.bt_OnLine.Location = new System.Drawing.Point(100, 165);
            this.bt_OnLine.Name = "bt_OnLine";
            this.bt_OnLine.Size = new System.Drawing.Size(75, 23);
            this.bt_OnLine.TabIndex = 3;
            this.bt_OnLine.Text = "在线注册";
            this.bt_OnLine.UseVisualStyleBackColor = true;
            this.bt_OnLine.Click += new EventHandler(this.bt_OnLine_Click);
            // 
            // bt_Register
            // 
            this.bt_Register.Location = new System.Drawing.Point(193, 165);
            this.bt_Register.Name = "bt_Register";
            this.bt_Register.Size = new System.Drawing.Size(75, 23);
            this.bt_Register.TabIndex = 4;
            this.bt_Register.Text = "注册";
            this.bt_Register.UseVisualStyleBackColor = true;
            this.bt_Register.Click += new EventHandler(this.bt_Register_Click);
            // 
            // bt_Cancel
            // 
            this.bt_Cancel.Location = new System.Drawing.Point(285, 165);
            this.bt_Cancel.Name = "bt_Cancel";
            this.bt_Cancel.Size = new System.Drawing.Size(75, 23);
            this.bt_Cancel.TabIndex = 5;
            this.bt_Cancel.Text = "取消";
            this.bt_Cancel.UseVisualStyleBackColor = true;
            this.bt_Cancel.Click += new EventHandler(this.bt_Cancel_Click);
            // 
            // Register
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(400, 215);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.ShiBieMa);
            this.Controls.Add(this.DepartmentName);
            this.Controls.Add(this.YXQ);
            this.Controls.Add(this.ZhuCeMa);
            this.Controls.Add(this.bt_OnLine);
            this.Controls.Add(this.bt_Register);
            this.Controls.Add(this.bt_Cancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Register";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "软件注册";
            this.Load += new EventHandler(this.Register_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void Register_Load(object sender, EventArgs e)
        {
            CUntily cu = new CUntily();
            ShiBieMa.Text = cu.GetShiBieMa();
            // Index 0 is the company name and index 1 the expiry date.
            string[] depandyxq = cu.GetDepartmentAndYXQ();
            DepartmentName.Text = depandyxq[0];
            YXQ.Text = depandyxq[1];
        }

        /// <summary>
        /// Fetches expiry date and code for the company name from the maker's server, then
        /// registers with them as 注册 does.
        /// </summary>
        private void bt_OnLine_Click(object sender, EventArgs e)
        {
            if (!InternetGetConnectedState(0, 0))
            {
                MessageBox.Show("请先连接网络，再进行在线注册！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            try
            {
                // A null at index 1 is the not-found signal; otherwise index 0 is taken as the
                // expiry date and index 1 as the code.
                string[] zhucema = new CUntily().GetZhuCeMa(DepartmentName.Text.Trim());
                if (zhucema[1] == null)
                {
                    MessageBox.Show("没有找到该单位的注册信息！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                YXQ.Text = zhucema[0];
                // Trimmed because bt_Register_Click compares the code exactly.
                ZhuCeMa.Text = zhucema[1].Trim();
            }
            catch (Exception ex)
            {
                // Any exception from the lookup ends here with nothing registered.
                MessageBox.Show("在线注册失败！" + ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // Runs the same validation and storing as 注册 on the values just filled in.
            bt_Register_Click(sender, e);
        }

        private void bt_Register_Click(object sender, EventArgs e)
        {
            CUntily cu = new CUntily();
            string name = DepartmentName.Text.Trim();
            string yxq = YXQ.Text.Trim();
            if (name == "")
            {
                MessageBox.Show("请输入单位名称！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // GetDepartmentAndYXQ gives the date back as yyyy-MM-dd, so the code is checked
            // against that form of it.
            DateTime date;
            // An empty date is allowed and is passed to MakeSearial as "".
            if (yxq != "")
            {
                if (!DateTime.TryParse(yxq, out date))
                {
                    MessageBox.Show("有效期格式不正确，如：2020-12-31", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                // E.g. "2020/12/31" and "2020-1-5" parse and become "2020-12-31" and "2020-01-05",
                // so only the date itself matters, not how it was typed. Parsing follows the
                // current culture.
                yxq = date.ToString("yyyy-MM-dd");
            }
            string searial = cu.MakeSearial(new string[] { name, yxq });
            // Exact, case-sensitive match after trimming.
            if (ZhuCeMa.Text.Trim() != searial)
            {
                MessageBox.Show("注册码错误，请与软件供应商联系！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // If the update fails, the registry is not touched and the dialog stays open.
            if (!cu.ExecSql("update Departmentname set departmentname=?,yxq=?", name, yxq))
                return;
            // CreateSubKey opens the key or creates it. The value stored is the computed code,
            // which equals the typed one at this point.
            RegistryKey key = Registry.CurrentUser.CreateSubKey("Software\\Insurance");
            key.SetValue("mark_car", searial);
            key.Close();
            MessageBox.Show("注册成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            this.Close();
        }

        private void bt_Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
