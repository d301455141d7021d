/*
 * A small form that edits the company name: Load fills the box from GetDepartmentName, and OK
 * saves the trimmed text through a parameterised update.
 */
using System;
using System.Windows.Forms;

namespace Insurance
{
    /// <summary>
    /// Edits the company name in the Departmentname row.
    /// </summary>
    public class DepartmentSetup : Form
    {
        private Label label1;
        private TextBox DepartmentName;
        private Button bt_OK;
        private Button bt_Cancel;

        public DepartmentSetup()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.DepartmentName = new TextBox();
            this.bt_OK = new Button();
            this.bt_Cancel = new Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(25, 33);
            this.label1.Name = "label1";
            this.label1.Text = "单位名称：";
            // 
            // DepartmentName
            // 
            this.DepartmentName.Location = new System.Drawing.Point(95, 29);
            this.DepartmentName.Name = "DepartmentName";
            this.DepartmentName.Size = new System.Drawing.Size(250, 21);
            this.DepartmentName.TabIndex = 0;
            // 
            // bt_OK
            // 
            this.bt_OK.Location = new System.Drawing.Point(189, 70);
            this.bt_OK.Name = "bt_OK";
            this.bt_OK.Size = new System.Drawing.Size(75, 23);
            this.bt_OK.TabIndex = 1;
            this.bt_OK.Text = "确定";
            this.bt_OK.UseVisualStyleBackColor = true;
            this.bt_OK.Click += new EventHandler(this.bt_OK_Click);
            // 
            // bt_Cancel
            // 
            this.bt_Cancel.Location = new System.Drawing.Point(270, 70);
            this.bt_Cancel.Name = "bt_Cancel";
            this.bt_Cancel.Size = new System.Drawing.Size(75, 23);
            this.bt_Cancel.TabIndex = 2;
            this.bt_Cancel.Text = "取消";
            this.bt_Cancel.UseVisualStyleBackColor = true;
            this.bt_Cancel.Click += new EventHandler(this.bt_Cancel_Click);
            // 
            // DepartmentSetup
            // 
            this.AcceptButton = this.bt_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(375, 115);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.DepartmentName);
            this.Controls.Add(this.bt_OK);
            this.Controls.Add(this.bt_Cancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DepartmentSetup";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "单位名称";
            this.Load += new EventHandler(this.DepartmentSetup_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void DepartmentSetup_Load(object sender, EventArgs e)
        {
            DepartmentName.Text = new CUntily().GetDepartmentName();
        }

        private void bt_OK_Click(object sender, EventArgs e)
        {
            // Whitespace-only input counts as empty and is refused before any database call.
            if (DepartmentName.Text.Trim() == "")
            {
                MessageBox.Show("单位名称不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // With no where clause the update writes the name into every row of Departmentname;
            // when ExecSql returns false the form stays open.
            if (new CUntily().ExecSql("update Departmentname set departmentname=?", DepartmentName.Text.Trim()))
            {
                MessageBox.Show("单位名称设置成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.Close();
            }
        }

        private void bt_Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
