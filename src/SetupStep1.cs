/*
 * Shows the wizard's first page: it loads the stored department name and, after a non-blank check
 * and a Yes confirmation, writes the trimmed name back with one update on Departmentname. Next
 * opens SetupStep2 modally and closes this form only once that dialog returns. Up is disabled
 * because nothing comes before this step.
 */
using System;
using System.Windows.Forms;

namespace Insurance
{
    /// <summary>
    /// First step of the setup wizard: welcome and the company name (Departmentname row).
    /// </summary>
    public class SetupStep1 : Form
    {
        private RichTextBox richTextBox1;
        private Label label1;
        private TextBox DepartmentName;
        private GroupBox groupBox1;
        private Button bt_OK;
        private Button bt_Up;
        private Button bt_Down;
        private Button bt_Cancel;

        public SetupStep1()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.richTextBox1 = new RichTextBox();
            this.label1 = new Label();
            this.DepartmentName = new TextBox();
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
            this.richTextBox1.Location = new System.Drawing.Point(19, 12);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ReadOnly = true;
            this.richTextBox1.Size = new System.Drawing.Size(457, 110);
            this.richTextBox1.Text = "欢迎使用二手车销售统一发票管理系统！\n\n设置向导将引导您完成单位名称、发票打印方式和打印位置的设置。每一步修改后请点击“确定修改”保存，点击“下一步”继续。以后也可以在“帮助—设置向导”中再次打开本向导。";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(41, 150);
            this.label1.Name = "label1";
            this.label1.Text = "单位名称：";
            // 
            // DepartmentName
            // 
            this.DepartmentName.Location = new System.Drawing.Point(104, 146);
            this.DepartmentName.Name = "DepartmentName";
            this.DepartmentName.Size = new System.Drawing.Size(318, 21);
            this.DepartmentName.TabIndex = 1;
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
            this.bt_OK.Location = new System.Drawing.Point(347, 185);
            this.bt_OK.Name = "bt_OK";
            this.bt_OK.Size = new System.Drawing.Size(75, 23);
            this.bt_OK.TabIndex = 2;
            this.bt_OK.Text = "确定修改";
            this.bt_OK.UseVisualStyleBackColor = true;
            this.bt_OK.Click += new EventHandler(this.bt_OK_Click);
            // 
            // bt_Up
            // 
            this.bt_Up.Enabled = false;
            this.bt_Up.Location = new System.Drawing.Point(245, 359);
            this.bt_Up.Name = "bt_Up";
            this.bt_Up.Size = new System.Drawing.Size(75, 23);
            this.bt_Up.TabIndex = 21;
            this.bt_Up.Text = "上一步";
            this.bt_Up.UseVisualStyleBackColor = true;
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
            // SetupStep1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(497, 402);
            this.Controls.Add(this.richTextBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.DepartmentName);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.bt_OK);
            this.Controls.Add(this.bt_Up);
            this.Controls.Add(this.bt_Down);
            this.Controls.Add(this.bt_Cancel);
            this.Name = "SetupStep1";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "设置向导-1";
            this.Load += new EventHandler(this.SetupStep1_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void SetupStep1_Load(object sender, EventArgs e)
        {
            // The name is reloaded from the database on every load, so a reopened wizard shows the
            // stored name rather than an unsaved edit.
            DepartmentName.Text = new CUntily().GetDepartmentName();
        }

        private void bt_OK_Click(object sender, EventArgs e)
        {
            // Whitespace-only input counts as empty and is refused before any confirmation, so
            // this page cannot store a blank name.
            if (DepartmentName.Text.Trim() == "")
            {
                MessageBox.Show("单位名称不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (MessageBox.Show("确定修改吗？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // The name is trimmed again for the update, so edge spaces are not stored; the
                // success message appears only when ExecSql returns true.
                if (new CUntily().ExecSql("update Departmentname set departmentname=?", DepartmentName.Text.Trim()))
                    MessageBox.Show("单位名称设置成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void bt_Down_Click(object sender, EventArgs e)
        {
            // As in SetupStep3: this step stays open underneath until the next one closes.
            SetupStep2 SetupStep2 = new SetupStep2();
            SetupStep2.ShowDialog();
            this.Close();
        }

        private void bt_Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
