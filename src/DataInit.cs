/*
 * A confirm-then-clear dialog for the invoice tables. bt_OK asks a Yes/No question, runs both
 * deletes as one transaction through CUntily, then counts what is left in Invoice and CaoGao to
 * choose between the success and failure messages; bt_Cancel only closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Insurance
{
    /// <summary>
    /// 数据初始化: empties the invoice data (Invoice, CaoGao); users, settings and base data stay.
    /// </summary>
    public class DataInit : Form
    {
        private Label label1;
        private Button bt_OK;
        private Button bt_Cancel;
        private IContainer components = null;

        public DataInit()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.bt_OK = new Button();
            this.bt_Cancel = new Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new Point(20, 20);
            this.label1.Name = "label1";
            this.label1.Size = new Size(330, 50);
            this.label1.Text = "数据初始化将清空全部发票数据（发票入库、领取、开据、作废记录及草稿），用户、打印设置和基础数据保留。初始化前请先备份数据。";
            // 
            // bt_OK
            // 
            this.bt_OK.Location = new Point(100, 85);
            this.bt_OK.Name = "bt_OK";
            this.bt_OK.Size = new Size(75, 23);
            this.bt_OK.Text = "初始化";
            this.bt_OK.UseVisualStyleBackColor = true;
            this.bt_OK.Click += new EventHandler(this.bt_OK_Click);
            // 
            // bt_Cancel
            // 
            this.bt_Cancel.Location = new Point(190, 85);
            this.bt_Cancel.Name = "bt_Cancel";
            this.bt_Cancel.Size = new Size(75, 23);
            this.bt_Cancel.Text = "返回";
            this.bt_Cancel.UseVisualStyleBackColor = true;
            this.bt_Cancel.Click += new EventHandler(this.bt_Cancel_Click);
            // 
            // DataInit
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(370, 125);
            this.Controls.Add(this.bt_Cancel);
            this.Controls.Add(this.bt_OK);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DataInit";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "数据初始化";
            this.ResumeLayout(false);
        }

        private void bt_OK_Click(object sender, EventArgs e)
        {
            // Any answer other than Yes returns before anything is deleted.
            if (MessageBox.Show("确实要初始化数据吗？\n\n初始化后全部发票数据将被清空，且不能恢复！", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
                return;
            CUntily cu = new CUntily();
            // Both tables are emptied in one transaction, so a failure leaves both as they were.
            cu.ExecuteSqlTran(new List<string> { "delete from Invoice", "delete from CaoGao" });
            // ExecuteSqlTran also returns 0 for tables already empty, so the result is read back.
            if (cu.GetRecordCount("", "Invoice") + cu.GetRecordCount("", "CaoGao") == 0)
            {
                // The dialog closes only when both counts are zero; after a failure it stays open
                // for another try or for 返回.
                MessageBox.Show("数据初始化完成！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                Close();
            }
            else
                MessageBox.Show("数据初始化失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void bt_Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
