/*
 * Lets an administrator list, add, change and delete rows of the Users table from a panel that
 * fills its container. Load calls FillList, which refills the grid and resets the entry fields.
 * Picking a grid row copies that user into the fields. The add and change buttons write the fields
 * back through CUntily with positional ? parameters, then call FillList again on success. The
 * Power column holds a flag string whose first four characters map to the four check boxes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Insurance
{
    /// <summary>
    /// 用户管理 (administrators): the users, their kind and the four rights MainForm reads from
    /// Power[0..3]; add, change, delete.
    /// </summary>
    public class UserManage : UserControl
    {
        private Label label6;
        private PictureBox pictureBox1;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label7;
        private TextBox UserName;
        private TextBox RealName;
        private TextBox PWD;
        private TextBox Tel;
        private ComboBox UserKind;
        private CheckBox Power0;
        private CheckBox Power1;
        private CheckBox Power2;
        private CheckBox Power3;
        private Button bt_Add;
        private Button bt_Change;
        private Button bt_Delete;
        private Label label8;
        private DataGridView dataGridView1;

        public UserManage()
        {
            InitializeComponent();
            // Fill docking lets the container set this control's height, which SizeChanged then
            // passes on to the user list.
            this.Dock = DockStyle.Fill;
        }

        private void InitializeComponent()
        {
            this.label6 = new Label();
            this.pictureBox1 = new PictureBox();
            this.groupBox1 = new GroupBox();
            this.groupBox2 = new GroupBox();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.label7 = new Label();
            this.UserName = new TextBox();
            this.RealName = new TextBox();
            this.PWD = new TextBox();
            this.Tel = new TextBox();
            this.UserKind = new ComboBox();
            this.Power0 = new CheckBox();
            this.Power1 = new CheckBox();
            this.Power2 = new CheckBox();
            this.Power3 = new CheckBox();
            this.bt_Add = new Button();
            this.bt_Change = new Button();
            this.bt_Delete = new Button();
            this.label8 = new Label();
            this.dataGridView1 = new DataGridView();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // label6
            this.label6.AutoSize = true;
            this.label6.BackColor = SystemColors.ActiveCaption;
            this.label6.ForeColor = SystemColors.ActiveCaptionText;
            this.label6.Location = new Point(12, 6);
            this.label6.Name = "label6";
            this.label6.Text = "用户管理";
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
            // UserName
            this.UserName.Location = new Point(80, 24);
            this.UserName.Name = "UserName";
            this.UserName.Size = new Size(150, 21);
            // label2
            this.label2.AutoSize = true;
            this.label2.Location = new Point(250, 28);
            this.label2.Name = "label2";
            this.label2.Text = "真实姓名";
            // RealName
            this.RealName.Location = new Point(313, 24);
            this.RealName.Name = "RealName";
            this.RealName.Size = new Size(150, 21);
            // label3
            this.label3.AutoSize = true;
            this.label3.Location = new Point(17, 58);
            this.label3.Name = "label3";
            this.label3.Text = "密码";
            // PWD
            this.PWD.Location = new Point(80, 54);
            this.PWD.Name = "PWD";
            this.PWD.PasswordChar = '*';
            this.PWD.Size = new Size(150, 21);
            // label4
            this.label4.AutoSize = true;
            this.label4.Location = new Point(250, 58);
            this.label4.Name = "label4";
            this.label4.Text = "电话";
            // Tel
            this.Tel.Location = new Point(313, 54);
            this.Tel.Name = "Tel";
            this.Tel.Size = new Size(150, 21);
            // label5
            this.label5.AutoSize = true;
            this.label5.Location = new Point(17, 88);
            this.label5.Name = "label5";
            this.label5.Text = "用户类型";
            // UserKind
            this.UserKind.DropDownStyle = ComboBoxStyle.DropDownList;
            this.UserKind.Items.AddRange(new object[] { "系统管理员", "普通" });
            this.UserKind.Location = new Point(80, 84);
            this.UserKind.Name = "UserKind";
            this.UserKind.Size = new Size(150, 20);
            // label7
            this.label7.AutoSize = true;
            this.label7.Location = new Point(17, 118);
            this.label7.Name = "label7";
            this.label7.Text = "权限";
            // Power0
            this.Power0.AutoSize = true;
            this.Power0.Location = new Point(80, 116);
            this.Power0.Name = "Power0";
            this.Power0.Text = "基础设置";
            // Power1
            this.Power1.AutoSize = true;
            this.Power1.Location = new Point(175, 116);
            this.Power1.Name = "Power1";
            this.Power1.Text = "打印设置";
            // Power2
            this.Power2.AutoSize = true;
            this.Power2.Location = new Point(270, 116);
            this.Power2.Name = "Power2";
            this.Power2.Text = "发票入库";
            // Power3
            this.Power3.AutoSize = true;
            this.Power3.Location = new Point(365, 116);
            this.Power3.Name = "Power3";
            this.Power3.Text = "统计查询";
            // bt_Add
            this.bt_Add.Location = new Point(490, 22);
            this.bt_Add.Name = "bt_Add";
            this.bt_Add.Size = new Size(75, 23);
            this.bt_Add.Text = "添加";
            this.bt_Add.Click += new EventHandler(this.bt_Add_Click);
            // bt_Change
            this.bt_Change.Location = new Point(490, 52);
            this.bt_Change.Name = "bt_Change";
            this.bt_Change.Size = new Size(75, 23);
            this.bt_Change.Text = "修改";
            this.bt_Change.Click += new EventHandler(this.bt_Change_Click);
            // bt_Delete
            this.bt_Delete.Location = new Point(490, 82);
            this.bt_Delete.Name = "bt_Delete";
            this.bt_Delete.Size = new Size(75, 23);
            this.bt_Delete.Text = "删除";
            this.bt_Delete.Click += new EventHandler(this.bt_Delete_Click);
            // label8
            this.label8.ForeColor = Color.Red;
            this.label8.Location = new Point(575, 26);
            this.label8.Name = "label8";
            this.label8.Size = new Size(85, 80);
            this.label8.Text = "修改用户时，密码不填则保留原密码。";
            // groupBox1
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.UserName);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.RealName);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.PWD);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.Tel);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.UserKind);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.Power0);
            this.groupBox1.Controls.Add(this.Power1);
            this.groupBox1.Controls.Add(this.Power2);
            this.groupBox1.Controls.Add(this.Power3);
            this.groupBox1.Controls.Add(this.bt_Add);
            this.groupBox1.Controls.Add(this.bt_Change);
            this.groupBox1.Controls.Add(this.bt_Delete);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Location = new Point(17, 38);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(673, 150);
            this.groupBox1.Text = "用户信息";
            // dataGridView1: user name, real name, kind, phone, then the hidden Power flags
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.BackgroundColor = SystemColors.ButtonFace;
            this.dataGridView1.Columns.Add("UserName", "用户名");
            this.dataGridView1.Columns.Add("RealName", "真实姓名");
            this.dataGridView1.Columns.Add("UserKind", "用户类型");
            this.dataGridView1.Columns.Add("Tel", "电话");
            this.dataGridView1.Columns.Add("Power", "权限");
            this.dataGridView1.Columns[4].Visible = false;
            this.dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.Location = new Point(19, 25);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new Size(633, 360);
            this.dataGridView1.SelectionChanged += new EventHandler(this.dataGridView1_SelectionChanged);
            // groupBox2
            this.groupBox2.Controls.Add(this.dataGridView1);
            this.groupBox2.Location = new Point(17, 194);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(673, 400);
            this.groupBox2.Text = "用户列表";
            // UserManage
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.pictureBox1);
            this.Name = "UserManage";
            this.Size = new Size(734, 640);
            this.Load += new EventHandler(this.UserManage_Load);
            this.SizeChanged += new EventHandler(this.UserManage_SizeChanged);
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            ((ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void UserManage_Load(object sender, EventArgs e)
        {
            FillList();
        }

        private void UserManage_SizeChanged(object sender, EventArgs e)
        {
            // The list ends 10 pixels above the bottom but never shrinks below 100; at the
            // designer height of 640 with a top of 194 it becomes 436, and the grid 396.
            groupBox2.Height = Math.Max(this.Height - groupBox2.Top - 10, 100);
            dataGridView1.Height = groupBox2.Height - 40;
        }

        /// <summary>
        /// Reloads the grid and empties the fields for the next user; a new user is 普通 until chosen otherwise.
        /// </summary>
        private void FillList()
        {
            CUntily cu = new CUntily();
            cu.FillDataGrid("select UserName,RealName,UserKind,Tel,Power from Users order by UserName", dataGridView1);
            // ClearSelection raises SelectionChanged with no selected row, which returns at once,
            // so the fields reset below are not overwritten.
            dataGridView1.ClearSelection();
            // These resets must come after the fill, because rows selected during the fill copy
            // their values into the fields.
            UserName.Text = RealName.Text = PWD.Text = Tel.Text = "";
            UserKind.SelectedIndex = 1;
            Power0.Checked = Power1.Checked = Power2.Checked = Power3.Checked = false;
        }

        /// <summary>
        /// The four rights as the first four flags, then the user's last three flags as they are.
        /// </summary>
        private string MakePower(string oldPower)
        {
            // oldPower needs at least seven characters or Substring throws; with Power0 and Power2
            // checked and oldPower "1100001", the result is "1010" + "001" = "1010001".
            return (Power0.Checked ? "1" : "0") + (Power1.Checked ? "1" : "0") + (Power2.Checked ? "1" : "0") + (Power3.Checked ? "1" : "0") + oldPower.Substring(4, 3);
        }

        private void bt_Add_Click(object sender, EventArgs e)
        {
            CUntily cu = new CUntily();
            // The name is trimmed for both checks and storage, while the password below is hashed
            // exactly as typed, spaces included.
            if (UserName.Text.Trim() == "")
            {
                MessageBox.Show("用户名不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            if (cu.IsExistUser(UserName.Text.Trim()))
            {
                MessageBox.Show("该用户名已存在！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // The trial period (EndDate, IsEnd) is the creating user's; the last flags are the default 001.
            string[] creator = cu.GetPower(MainForm.USERNAME);
            // creator[1] must parse as a date or DateTime.Parse throws; it is stored as yyyy-MM-dd
            // text, so the new user's period ends on the same day as the creator's.
            string endDate = DateTime.Parse(creator[1]).ToString("yyyy-MM-dd");
            // Values bind by position, so their order must match the column list; an empty
            // password field is still hashed and stored.
            if (cu.ExecSql("insert into Users (UserName,PWD,UserKind,RealName,Tel,Power,EndDate,IsEnd,DaiMaZhengLength) values (?,?,?,?,?,?,?,?,18)",
                UserName.Text.Trim(), cu.GetMd5(PWD.Text), UserKind.Text, RealName.Text.Trim(), Tel.Text.Trim(), MakePower("0000001"), endDate, creator[2]))
                FillList();
        }

        private void bt_Change_Click(object sender, EventArgs e)
        {
            CUntily cu = new CUntily();
            string name = UserName.Text.Trim();
            if (name == "")
            {
                MessageBox.Show("用户名不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            if (!cu.IsExistUser(name))
            {
                MessageBox.Show("该用户不存在！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // The stored flags are read so that their last three carry over unchanged; only the
            // first four follow the check boxes.
            string power = MakePower(cu.GetPower(name)[0]);
            bool done;
            // An empty password field keeps the old password.
            if (PWD.Text == "")
                done = cu.ExecSql("update Users set UserKind=?,RealName=?,Tel=?,Power=? where UserName=?", UserKind.Text, RealName.Text.Trim(), Tel.Text.Trim(), power, name);
            else
                done = cu.ExecSql("update Users set UserKind=?,RealName=?,Tel=?,Power=?,PWD=? where UserName=?", UserKind.Text, RealName.Text.Trim(), Tel.Text.Trim(), power, cu.GetMd5(PWD.Text), name);
            // A failed update leaves the grid and the fields as they were, so the entries can be
            // corrected and sent again.
            if (done)
                FillList();
        }

        private void bt_Delete_Click(object sender, EventArgs e)
        {
            if (dataGridView1.SelectedRows.Count == 0)
            {
                MessageBox.Show("请选择一行！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // The name comes from the selected grid row, not from the UserName field, so editing
            // the field does not change which user is deleted.
            string name = dataGridView1.SelectedRows[0].Cells[0].Value.ToString();
            if (name == MainForm.USERNAME)
            {
                MessageBox.Show("不能删除当前登录的用户！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else if (MessageBox.Show("确实要删除吗？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                CUntily cu = new CUntily();
                if (cu.ExecSql("delete from Users where UserName=?", name))
                    FillList();
            }
        }

        /// <summary>
        /// The picked user's values go into the fields; the password field stays empty. While
        /// FillList adds rows, a shown grid selects each new row before its cells hold values.
        /// </summary>
        private void dataGridView1_SelectionChanged(object sender, EventArgs e)
        {
            if (dataGridView1.SelectedRows.Count == 0)
                return;
            DataGridViewRow row = dataGridView1.SelectedRows[0];
            UserName.Text = Convert.ToString(row.Cells[0].Value);
            RealName.Text = Convert.ToString(row.Cells[1].Value);
            UserKind.Text = Convert.ToString(row.Cells[2].Value);
            Tel.Text = Convert.ToString(row.Cells[3].Value);
            PWD.Text = "";
            // Padding with four zeros lets an empty or short flag cell show unchecked boxes
            // instead of failing on the index; "1" becomes "10000" and checks only Power0.
            string power = Convert.ToString(row.Cells[4].Value) + "0000";
            Power0.Checked = power[0] == '1';
            Power1.Checked = power[1] == '1';
            Power2.Checked = power[2] == '1';
            Power3.Checked = power[3] == '1';
        }
    }
}
