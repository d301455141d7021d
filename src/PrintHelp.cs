/*
 * Shows a fixed-size, read-only dialog of help text on correcting invoice print position through
 * printer, margin and paper-size settings; its button closes it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Insurance
{
    /// <summary>
    /// Help on the print position, opened by SetupStep3's "发票打偏了怎么办" link.
    /// </summary>
    public class PrintHelp : Form
    {
        private RichTextBox richTextBox1;
        private Button bt_OK;

        public PrintHelp()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.richTextBox1 = new RichTextBox();
            this.bt_OK = new Button();
            this.SuspendLayout();
            // 
            // richTextBox1
            // 
            this.richTextBox1.BackColor = SystemColors.Control;
            this.richTextBox1.BorderStyle = BorderStyle.None;
            this.richTextBox1.Location = new Point(15, 15);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ReadOnly = true;
            this.richTextBox1.Size = new Size(430, 230);
            this.richTextBox1.Text = "发票打偏了怎么办？\n\n"
                + "1、默认打印机：先在“请选择打印机”中选择打印发票用的打印机，点击“确定修改”保存。"
                + "打印发票样张时，保存的打印机会被设为系统默认打印机；未选择时，使用系统默认打印机。\n\n"
                + "2、左边界：整张发票左右移动的距离(毫米)。正值向右移动，负值向左移动。\n"
                + "    上边界：整张发票上下移动的距离(毫米)。正值向下移动，负值向上移动。\n"
                + "    若是负值，要输入负号，如：-5。\n\n"
                + "3、发票宽、发票高：发票纸张的宽度和高度(毫米，整数)，二手车销售统一发票为 241 × 178。\n\n"
                + "4、修改后请点击“确定修改”，再打印发票样张核对，直到位置合适为止。"
                + "个别项目打偏时，可在“打印坐标设置”中调整该项的横坐标和宽度。";
            // 
            // bt_OK
            // 
            this.bt_OK.Location = new Point(370, 255);
            this.bt_OK.Name = "bt_OK";
            this.bt_OK.Size = new Size(75, 23);
            this.bt_OK.Text = "确定";
            this.bt_OK.Click += new EventHandler(this.bt_OK_Click);
            // 
            // PrintHelp
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(460, 290);
            this.Controls.Add(this.richTextBox1);
            this.Controls.Add(this.bt_OK);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PrintHelp";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "打印问题";
            this.ResumeLayout(false);
        }

        private void bt_OK_Click(object sender, EventArgs e)
        {
            // Closing only dismisses the help; nothing is saved.
            this.Close();
        }
    }
}
