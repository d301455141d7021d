/*
 * Edits the print settings in a fixed dialog. Load fills the fields from CUntily's stored values
 * and lists the installed printers and fonts. 确定修改 parses every field, asks for confirmation, then
 * updates the PrintSetup table and the RowHeight table through two ExecSql calls. A failed parse
 * or a No answer leaves the dialog open with nothing written, and the dialog closes only when both
 * updates report success.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.Windows.Forms;

namespace Insurance
{
    /// <summary>
    /// 页面设置: the PrintSetup row that SetupStep3 edits (offsets, invoice size, printer, font)
    /// and the RowHeight row that the invoice print counts its rows in.
    /// </summary>
    public class PrintSetup : Form
    {
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label label8;
        private TextBox X;
        private TextBox Y;
        private TextBox InvoiceWidth;
        private TextBox InvoiceHeight;
        private ComboBox MoRenPrinter;
        private TextBox FontSize;
        private ComboBox FontKind;
        private TextBox RowHeight;
        private Button bt_OK;
        private Button bt_Cancel;

        public PrintSetup()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.label6 = new Label();
            this.label7 = new Label();
            this.label8 = new Label();
            this.X = new TextBox();
            this.Y = new TextBox();
            this.InvoiceWidth = new TextBox();
            this.InvoiceHeight = new TextBox();
            this.MoRenPrinter = new ComboBox();
            this.FontSize = new TextBox();
            this.FontKind = new ComboBox();
            this.RowHeight = new TextBox();
            this.bt_OK = new Button();
            this.bt_Cancel = new Button();
            this.SuspendLayout();
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new Point(17, 23);
            this.label7.Name = "label7";
            this.label7.Text = "请选择打印机：";
            // 
            // MoRenPrinter
            // 
            this.MoRenPrinter.DropDownStyle = ComboBoxStyle.DropDownList;
            this.MoRenPrinter.Location = new Point(112, 20);
            this.MoRenPrinter.Name = "MoRenPrinter";
            this.MoRenPrinter.Size = new Size(318, 20);
            this.MoRenPrinter.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(17, 55);
            this.label1.Name = "label1";
            this.label1.Text = "左边界(mm)：";
            // 
            // X
            // 
            this.X.Location = new Point(112, 52);
            this.X.Name = "X";
            this.X.Size = new Size(100, 21);
            this.X.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(235, 55);
            this.label2.Name = "label2";
            this.label2.Text = "上边界(mm)：";
            // 
            // Y
            // 
            this.Y.Location = new Point(330, 52);
            this.Y.Name = "Y";
            this.Y.Size = new Size(100, 21);
            this.Y.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(17, 87);
            this.label3.Name = "label3";
            this.label3.Text = "发票宽(mm)：";
            // 
            // InvoiceWidth
            // 
            this.InvoiceWidth.Location = new Point(112, 84);
            this.InvoiceWidth.Name = "InvoiceWidth";
            this.InvoiceWidth.Size = new Size(100, 21);
            this.InvoiceWidth.TabIndex = 4;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(235, 87);
            this.label4.Name = "label4";
            this.label4.Text = "发票高(mm)：";
            // 
            // InvoiceHeight
            // 
            this.InvoiceHeight.Location = new Point(330, 84);
            this.InvoiceHeight.Name = "InvoiceHeight";
            this.InvoiceHeight.Size = new Size(100, 21);
            this.InvoiceHeight.TabIndex = 5;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(17, 119);
            this.label5.Name = "label5";
            this.label5.Text = "字号：";
            // 
            // FontSize
            // 
            this.FontSize.Location = new Point(112, 116);
            this.FontSize.Name = "FontSize";
            this.FontSize.Size = new Size(100, 21);
            this.FontSize.TabIndex = 6;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(235, 119);
            this.label6.Name = "label6";
            this.label6.Text = "字体：";
            // 
            // FontKind
            // 
            this.FontKind.DropDownWidth = 150;
            this.FontKind.Location = new Point(330, 116);
            this.FontKind.Name = "FontKind";
            this.FontKind.Size = new Size(100, 20);
            this.FontKind.TabIndex = 7;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new Point(17, 151);
            this.label8.Name = "label8";
            this.label8.Text = "行高(mm)：";
            // 
            // RowHeight
            // 
            this.RowHeight.Location = new Point(112, 148);
            this.RowHeight.Name = "RowHeight";
            this.RowHeight.Size = new Size(100, 21);
            this.RowHeight.TabIndex = 8;
            // 
            // bt_OK
            // 
            this.bt_OK.Location = new Point(274, 190);
            this.bt_OK.Name = "bt_OK";
            this.bt_OK.Size = new Size(75, 23);
            this.bt_OK.TabIndex = 9;
            this.bt_OK.Text = "确定修改";
            this.bt_OK.Click += new EventHandler(this.bt_OK_Click);
            // 
            // bt_Cancel
            // 
            this.bt_Cancel.Location = new Point(355, 190);
            this.bt_Cancel.Name = "bt_Cancel";
            this.bt_Cancel.Size = new Size(75, 23);
            this.bt_Cancel.TabIndex = 10;
            this.bt_Cancel.Text = "取消";
            this.bt_Cancel.Click += new EventHandler(this.bt_Cancel_Click);
            // 
            // PrintSetup
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(452, 230);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.MoRenPrinter);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.X);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.Y);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.InvoiceWidth);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.InvoiceHeight);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.FontSize);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.FontKind);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.RowHeight);
            this.Controls.Add(this.bt_OK);
            this.Controls.Add(this.bt_Cancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PrintSetup";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "页面设置";
            this.Load += new EventHandler(this.PrintSetup_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void PrintSetup_Load(object sender, EventArgs e)
        {
            CUntily Untily = new CUntily();
            // GetPrintXY is read by position: 0 to 3 are left offset, top offset, width and
            // height, so it must return at least four items.
            string[] values = Untily.GetPrintXY();
            X.Text = values[0];
            Y.Text = values[1];
            InvoiceWidth.Text = values[2];
            InvoiceHeight.Text = values[3];

            // The printers are added before Text is set because MoRenPrinter is a DropDownList,
            // where setting Text can only pick a name already in Items.
            foreach (string printer in PrinterSettings.InstalledPrinters)
            {
                MoRenPrinter.Items.Add(printer);
            }
            // With no printer saved yet, the system default printer is offered, as SetupStep3 does.
            MoRenPrinter.Text = Untily.GetDePrinter() == "" ? Untily.GetDefaultPrint() : Untily.GetDePrinter();

            foreach (FontFamily ff in new System.Drawing.Text.InstalledFontCollection().Families)
            {
                FontKind.Items.Add(ff.Name);
            }
            // FontKind is not a DropDownList, so a stored font that is not installed here still
            // shows and is saved back unchanged.
            FontKind.Text = Untily.GetFontKind();
            // Both numbers are shown with the current culture and parsed back in bt_OK_Click with
            // the current culture, so an unchanged value comes back the same.
            FontSize.Text = Untily.GetFontSize().ToString();
            RowHeight.Text = Untily.GetRowHeight().ToString();

            // The tooltips give the sign rule for the two offsets, which may be negative.
            ToolTip t = new ToolTip();
            t.SetToolTip(X, "正值向右移动，负值向左移动。");
            t.SetToolTip(Y, "正值向下移动，负值向上移动。");
        }

        private void bt_OK_Click(object sender, EventArgs e)
        {
            double x, y, fontSize, rowHeight;
            int width, height;
            // Width and Height are whole millimetres, as the PrintSetup table keeps them.
            if (!double.TryParse(X.Text.Trim(), out x) || !double.TryParse(Y.Text.Trim(), out y)
                || !int.TryParse(InvoiceWidth.Text.Trim(), out width) || !int.TryParse(InvoiceHeight.Text.Trim(), out height)
                || !double.TryParse(FontSize.Text.Trim(), out fontSize) || !double.TryParse(RowHeight.Text.Trim(), out rowHeight))
            {
                // The chained || stops at the first failed parse, so this one message states every
                // field's rule rather than naming the field that failed.
                MessageBox.Show("左边界、上边界、字号和行高必须是数字，发票宽和发票高必须是整数！", "提示",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (MessageBox.Show("确定修改吗？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;

            CUntily Untily = new CUntily();
            // Doubles are written with the invariant culture, so a value typed as 1,5 under a
            // comma-decimal culture is stored as "1.5"; width and height are ints and need no
            // culture. The && runs the RowHeight update only when the PrintSetup update returns
            // true.
            if (Untily.ExecSql("update PrintSetup set X=?,Y=?,Width=?,Height=?,MoRenPrinter=?,FontSize=?,FontKind=?",
                    x.ToString(CultureInfo.InvariantCulture), y.ToString(CultureInfo.InvariantCulture),
                    width.ToString(), height.ToString(), MoRenPrinter.Text,
                    fontSize.ToString(CultureInfo.InvariantCulture), FontKind.Text)
                && Untily.ExecSql("update RowHeight set RowHeight=?", rowHeight.ToString(CultureInfo.InvariantCulture)))
            {
                MessageBox.Show("打印设置成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // Close runs only after both updates succeed; otherwise the entered values stay on
                // screen.
                this.Close();
            }
        }

        private void bt_Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
