/*
 * Final wizard page with read-only guidance. Finish and Cancel only close it, Next is disabled,
 * and Up opens a new SetupStep3 modally and closes this page when that returns.
 */
using System;
using System.Windows.Forms;

namespace Insurance
{
    /// <summary>
    /// Last step of the setup wizard: what to do next; 完成 closes it, and with it the steps
    /// still open underneath.
    /// </summary>
    public class SetupStep4 : Form
    {
        private RichTextBox richTextBox1;
        private GroupBox groupBox1;
        private Button bt_OK;
        private Button bt_Up;
        private Button bt_Down;
        private Button bt_Cancel;

        public SetupStep4()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.richTextBox1 = new RichTextBox();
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
            this.richTextBox1.Size = new System.Drawing.Size(457, 300);
            this.richTextBox1.Text = "设置已完成！接下来请按以下顺序使用本系统：\n\n"
                + "1．发票入库：在“发票管理—发票入库”中录入购进发票的发票代码和起止号码。\n\n"
                + "2．领取发票：在“发票管理—领取或退回发票”中把入库的发票领给开票人。\n\n"
                + "3．开据发票：开票人登录后，在“发票管理—开据发票”中填写发票内容，保存并打印。\n\n"
                + "开票前可在“系统设置—基础设置”中录入车辆类型、厂牌型号、买方和卖方单位等常用资料，开票时直接选择即可。";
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
            this.bt_OK.Location = new System.Drawing.Point(167, 359);
            this.bt_OK.Name = "bt_OK";
            this.bt_OK.Size = new System.Drawing.Size(75, 23);
            this.bt_OK.TabIndex = 1;
            this.bt_OK.Text = "完成";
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
            this.bt_Down.Enabled = false;
            this.bt_Down.Location = new System.Drawing.Point(323, 359);
            this.bt_Down.Name = "bt_Down";
            this.bt_Down.Size = new System.Drawing.Size(75, 23);
            this.bt_Down.TabIndex = 22;
            this.bt_Down.Text = "下一步";
            this.bt_Down.UseVisualStyleBackColor = true;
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
            // SetupStep4
            // 
            this.AcceptButton = this.bt_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(497, 402);
            this.Controls.Add(this.richTextBox1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.bt_OK);
            this.Controls.Add(this.bt_Up);
            this.Controls.Add(this.bt_Down);
            this.Controls.Add(this.bt_Cancel);
            this.Name = "SetupStep4";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "设置向导-4";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void bt_OK_Click(object sender, EventArgs e)
        {
            // Closing ends the ShowDialog call that opened this page; each step shown here closes
            // itself right after such a call returns.
            this.Close();
        }

        private void bt_Up_Click(object sender, EventArgs e)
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
