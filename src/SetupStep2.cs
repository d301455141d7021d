/*
 * Second wizard page: on load it copies four GetPrintParameter entries into fixed drop-down lists,
 * and OK writes all four selections back to BaseSetup in one update after a Yes confirmation. Up
 * and Next each open the neighbouring step modally and close this form only when that dialog
 * returns, so open forms stack up as the user moves between steps.
 */
using System;
using System.Windows.Forms;

namespace Insurance
{
    /// <summary>
    /// Second step of the setup wizard: how invoices print (BaseSetup's taoda, DateFormat,
    /// IsPrintNumber and erweima).
    /// </summary>
    public class SetupStep2 : Form
    {
        private RichTextBox richTextBox1;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private ComboBox TaoDa;
        private ComboBox DateFormat;
        private ComboBox IsPrintNumber;
        private ComboBox ErWeiMa;
        private GroupBox groupBox1;
        private Button bt_OK;
        private Button bt_Up;
        private Button bt_Down;
        private Button bt_Cancel;

        public SetupStep2()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.richTextBox1 = new RichTextBox();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.TaoDa = new ComboBox();
            this.DateFormat = new ComboBox();
            this.IsPrintNumber = new ComboBox();
            this.ErWeiMa = new ComboBox();
            this.groupBox1 = new GroupBox();
            this.bt_OK = new Button();
            this.bt_Up = new Button();
            this.bt_Down = new Button();
            this.bt_Cancel = new Button();
            this.SuspendLayout();
            // 
            // richTextBox1
            // 
            this.richTextBox1.BackColor = System.Drawing.SystemColors.Control;
            this.richTextBox1.BorderStyle = BorderStyle.None;
            this.richTextBox1.ForeColor = System.Drawing.Color.Red;
            this.richTextBox1.Location = new System.Drawing.Point(19, 12);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ReadOnly = true;
            this.richTextBox1.Size = new System.Drawing.Size(457, 49);
            this.richTextBox1.Text = "套打是指在已印好表格的发票纸上只打印发票内容；选“否”时连同发票表格一起打印。";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(41, 81);
            this.label1.Name = "label1";
            this.label1.Text = "套打发票：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(41, 113);
            this.label2.Name = "label2";
            this.label2.Text = "日期格式：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(41, 145);
            this.label3.Name = "label3";
            this.label3.Text = "打印发票代码和号码：";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(41, 177);
            this.label4.Name = "label4";
            this.label4.Text = "打印二维码：";
            // 
            // TaoDa
            // 
            this.TaoDa.DropDownStyle = ComboBoxStyle.DropDownList;
            this.TaoDa.Items.AddRange(new object[] { "是", "否" });
            this.TaoDa.Location = new System.Drawing.Point(170, 78);
            this.TaoDa.Name = "TaoDa";
            this.TaoDa.Size = new System.Drawing.Size(150, 20);
            this.TaoDa.TabIndex = 1;
            // 
            // DateFormat
            // 
            this.DateFormat.DropDownStyle = ComboBoxStyle.DropDownList;
            this.DateFormat.Items.AddRange(new object[] { "yyyy年MM月dd日", "yyyy-MM-dd" });
            this.DateFormat.Location = new System.Drawing.Point(170, 110);
            this.DateFormat.Name = "DateFormat";
            this.DateFormat.Size = new System.Drawing.Size(150, 20);
            this.DateFormat.TabIndex = 2;
            // 
            // IsPrintNumber
            // 
            this.IsPrintNumber.DropDownStyle = ComboBoxStyle.DropDownList;
            this.IsPrintNumber.Items.AddRange(new object[] { "是", "否" });
            this.IsPrintNumber.Location = new System.Drawing.Point(170, 142);
            this.IsPrintNumber.Name = "IsPrintNumber";
            this.IsPrintNumber.Size = new System.Drawing.Size(150, 20);
            this.IsPrintNumber.TabIndex = 3;
            // 
            // ErWeiMa
            // 
            this.ErWeiMa.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ErWeiMa.Items.AddRange(new object[] { "是", "否" });
            this.ErWeiMa.Location = new System.Drawing.Point(170, 174);
            this.ErWeiMa.Name = "ErWeiMa";
            this.ErWeiMa.Size = new System.Drawing.Size(150, 20);
            this.ErWeiMa.TabIndex = 4;
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(19, 346);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(458, 2);
            this.groupBox1.TabStop = false;
            // 
            // bt_OK
            // 
            this.bt_OK.Location = new System.Drawing.Point(347, 228);
            this.bt_OK.Name = "bt_OK";
            this.bt_OK.Size = new System.Drawing.Size(75, 23);
            this.bt_OK.TabIndex = 9;
            this.bt_OK.Text = "确定修改";
            this.bt_OK.UseVisualStyleBackColor = true;
            this.bt_OK.Click += new EventHandler(this.bt_OK_Click);
            // 
            // bt_Up
            // 
            this.bt_Up.Location = new System.Drawing.Point(245, 359);
            this.bt_Up.Name = "bt_Up";
            this.bt_Up.Size = new System.Drawing.Size(75, 23);
            this.bt_Up.TabIndex = 21;
            this.bt_Up.Text = "上一步";
            this.bt_Up.UseVisualStyleBackColor = true;
            this.bt_Up.Click += new EventHandler(this.bt_Up_Click);
            // 
            // bt_Down
            // 
            this.bt_Down.Location = new System.Drawing.Point(323, 359);
            this.bt_Down.Name = "bt_Down";
            this.bt_Down.Size = new System.Drawing.Size(75, 23);
            this.bt_Down.TabIndex = 22;
            this.bt_Down.Text = "下一步";
            this.bt_Down.UseVisualStyleBackColor = true;
            this.bt_Down.Click += new EventHandler(this.bt_Down_Click);
            // 
            // bt_Cancel
            // 
            this.bt_Cancel.Location = new System.Drawing.Point(401, 359);
            this.bt_Cancel.Name = "bt_Cancel";
            this.bt_Cancel.Size = new System.Drawing.Size(75, 23);
            this.bt_Cancel.TabIndex = 23;
            this.bt_Cancel.Text = "取消";
            this.bt_Cancel.UseVisualStyleBackColor = true;
            this.bt_Cancel.Click += new EventHandler(this.bt_Cancel_Click);
            // 
            // SetupStep2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(497, 402);
            this.Controls.Add(this.richTextBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.TaoDa);
            this.Controls.Add(this.DateFormat);
            this.Controls.Add(this.IsPrintNumber);
            this.Controls.Add(this.ErWeiMa);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.bt_OK);
            this.Controls.Add(this.bt_Up);
            this.Controls.Add(this.bt_Down);
            this.Controls.Add(this.bt_Cancel);
            this.Name = "SetupStep2";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "设置向导-2";
            this.Load += new EventHandler(this.SetupStep2_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void SetupStep2_Load(object sender, EventArgs e)
        {
            // GetPrintParameter order: 2 erweima, 3 taoda, 4 DateFormat, 5 IsPrintNumber.
            string[] parameter = new CUntily().GetPrintParameter();
            ErWeiMa.Text = parameter[2];
            TaoDa.Text = parameter[3];
            DateFormat.Text = parameter[4];
            IsPrintNumber.Text = parameter[5];
        }

        private void bt_OK_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("确定修改吗？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // The values follow the placeholder order taoda, DateFormat, IsPrintNumber,
                // erweima, which differs from the load order where erweima comes first.
                if (new CUntily().ExecSql("update BaseSetup set taoda=?,DateFormat=?,IsPrintNumber=?,erweima=?",
                    TaoDa.Text, DateFormat.Text, IsPrintNumber.Text, ErWeiMa.Text))
                    MessageBox.Show("打印参数设置成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void bt_Up_Click(object sender, EventArgs e)
        {
            // A new SetupStep1 is created, so its Load rereads the name from the database instead
            // of showing an earlier unsaved edit.
            SetupStep1 SetupStep1 = new SetupStep1();
            SetupStep1.ShowDialog();
            this.Close();
        }

        private void bt_Down_Click(object sender, EventArgs e)
        {
            SetupStep3 SetupStep3 = new SetupStep3();
            SetupStep3.ShowDialog();
            this.Close();
        }

        private void bt_Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
