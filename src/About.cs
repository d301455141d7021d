/*
 * Shows a fixed About dialog whose department label is completed on load with CUntily's department
 * name; 确定, or Enter through AcceptButton, closes it.
 */
using System;
using System.Windows.Forms;

namespace Insurance
{
    /// <summary>
    /// Program name, version and the registered company name.
    /// </summary>
    public class About : Form
    {
        private Label label1;
        private Label label2;
        private Label DepartmentName;
        private Button bt_OK;

        public About()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.label2 = new Label();
            this.DepartmentName = new Label();
            this.bt_OK = new Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(30, 25);
            this.label1.Name = "label1";
            this.label1.Text = "二手车销售统一发票管理系统";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(32, 65);
            this.label2.Name = "label2";
            this.label2.Text = "版本：1.73";
            // 
            // DepartmentName
            // 
            this.DepartmentName.AutoSize = true;
            this.DepartmentName.Location = new System.Drawing.Point(32, 90);
            this.DepartmentName.Name = "DepartmentName";
            this.DepartmentName.Text = "单位名称：";
            // 
            // bt_OK
            // 
            this.bt_OK.Location = new System.Drawing.Point(270, 150);
            this.bt_OK.Name = "bt_OK";
            this.bt_OK.Size = new System.Drawing.Size(75, 23);
            this.bt_OK.Text = "确定";
            this.bt_OK.UseVisualStyleBackColor = true;
            this.bt_OK.Click += new EventHandler(this.bt_OK_Click);
            // 
            // About
            // 
            this.AcceptButton = this.bt_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(370, 190);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.DepartmentName);
            this.Controls.Add(this.bt_OK);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "About";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "关于本系统";
            this.Load += new EventHandler(this.About_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void About_Load(object sender, EventArgs e)
        {
            // The prefix is written again here, so the label holds it exactly once.
            DepartmentName.Text = "单位名称：" + new CUntily().GetDepartmentName();
        }

        private void bt_OK_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
