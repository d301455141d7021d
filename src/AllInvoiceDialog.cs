/*
 * Exports every invoice issued in a picked date range to a Word document. The start picker opens
 * at the first day of the current month. On 输出, CUntily returns the invoices as string arrays; an
 * empty result stops with a message, and otherwise a save dialog picks the file. SaveFile then
 * drives MyWord in order: create the table, fill the header and rows, add borders, save.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Insurance
{
    /// <summary>
    /// 输出所有发票内容: every invoice issued in a date range goes into one Word table, a row each.
    /// </summary>
    public class AllInvoiceDialog : Form
    {
        private Label label1;
        private DateTimePicker StartDate;
        private Label label2;
        private DateTimePicker EndDate;
        private Button bt_OK;
        private Button bt_Cancel;
        private IContainer components = null;

        // The header row, in the column order of GetAllInvoiceXiangQing.
        private static readonly string[] Titles = { "开票日期", "发票代码", "发票号码", "机打代码", "税控码",
            "买方单位/个人", "买方单位代码/身份证号码", "买方单位/个人住址", "买方电话",
            "卖方单位/个人", "卖方单位代码/身份证号码", "卖方单位/个人住址", "卖方电话",
            "车牌照号", "登记证号", "车辆类型", "车架号/车辆识别代码", "厂牌型号", "转入地车辆管理所名称", "车价合计",
            "经营、拍卖单位", "经营、拍卖单位地址", "经营、拍卖单位纳税人识别号", "经营、拍卖单位开户银行、帐号", "经营、拍卖单位电话",
            "二手车市场", "二手车市场纳税人识别号", "二手车市场地址", "二手车市场开户银行、帐号", "二手车市场电话",
            "备注", "开票单位签章", "开票人", "本张发票说明", "状态" };

        public AllInvoiceDialog()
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
            this.StartDate = new DateTimePicker();
            this.label2 = new Label();
            this.EndDate = new DateTimePicker();
            this.bt_OK = new Button();
            this.bt_Cancel = new Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(15, 30);
            this.label1.Name = "label1";
            this.label1.Text = "开票日期：";
            // 
            // StartDate
            // 
            this.StartDate.CustomFormat = "yyyy年MM月dd日";
            this.StartDate.Format = DateTimePickerFormat.Custom;
            this.StartDate.Location = new Point(80, 26);
            this.StartDate.Name = "StartDate";
            this.StartDate.Size = new Size(124, 21);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(212, 30);
            this.label2.Name = "label2";
            this.label2.Text = "至";
            // 
            // EndDate
            // 
            this.EndDate.CustomFormat = "yyyy年MM月dd日";
            this.EndDate.Format = DateTimePickerFormat.Custom;
            this.EndDate.Location = new Point(235, 26);
            this.EndDate.Name = "EndDate";
            this.EndDate.Size = new Size(124, 21);
            // 
            // bt_OK
            // 
            this.bt_OK.Location = new Point(110, 70);
            this.bt_OK.Name = "bt_OK";
            this.bt_OK.Size = new Size(75, 23);
            this.bt_OK.Text = "输出";
            this.bt_OK.UseVisualStyleBackColor = true;
            this.bt_OK.Click += new EventHandler(this.bt_OK_Click);
            // 
            // bt_Cancel
            // 
            this.bt_Cancel.Location = new Point(195, 70);
            this.bt_Cancel.Name = "bt_Cancel";
            this.bt_Cancel.Size = new Size(75, 23);
            this.bt_Cancel.Text = "返回";
            this.bt_Cancel.UseVisualStyleBackColor = true;
            this.bt_Cancel.Click += new EventHandler(this.bt_Cancel_Click);
            // 
            // AllInvoiceDialog
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(380, 115);
            this.Controls.Add(this.bt_Cancel);
            this.Controls.Add(this.bt_OK);
            this.Controls.Add(this.EndDate);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.StartDate);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AllInvoiceDialog";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "输出所有发票内容";
            this.Load += new EventHandler(this.AllInvoiceDialog_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void AllInvoiceDialog_Load(object sender, EventArgs e)
        {
            // Keeps the year and month of the current value and puts day 1 in their place, so a
            // value on day 17 becomes day 1 of the same month; EndDate keeps the picker's default
            // of now.
            StartDate.Value = DateTime.Parse(StartDate.Value.ToString("yyyy-MM") + "-01");
        }

        private void bt_OK_Click(object sender, EventArgs e)
        {
            // GetAllInvoiceXiangQing takes KaiPiaoDate < its end, so it gets the day after the
            // picked end date and the whole end day is included.
            List<string[]> invoices = new CUntily().GetAllInvoiceXiangQing(StartDate.Value.Date, EndDate.Value.Date.AddDays(1));
            if (invoices.Count == 0)
            {
                MessageBox.Show("该时间段内没有开据的发票！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            SaveFileDialog filedlg = new SaveFileDialog();
            filedlg.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            filedlg.FileName = "发票内容";
            filedlg.Filter = "Word文档(*.doc)|*.doc";
            // The file is written only when the user confirms a name; cancelling leaves nothing
            // written.
            if (filedlg.ShowDialog() == DialogResult.OK)
                SaveFile(invoices, filedlg.FileName);
        }

        /// <summary>
        /// Writes the invoices as a landscape Word table, a header row and one row each, to the file.
        /// </summary>
        private void SaveFile(List<string[]> invoices, string filename)
        {
            try
            {
                MyWord word = new MyWord();
                word.SetPage(0);
                // One row more than there are invoices, for the header: three invoices give a
                // four-row table, with one column per title.
                Microsoft.Office.Interop.Word.Table table = word.CreateTable(invoices.Count + 1, Titles.Length);
                for (int j = 0; j < Titles.Length; j++)
                    word.SetCell(table, 1, j + 1, Titles[j]);
                // Invoice i goes to table row i + 2, since rows and columns count from 1 here and
                // row 1 holds the titles; each array must carry at least as many values as Titles
                // has entries.
                for (int i = 0; i < invoices.Count; i++)
                {
                    // The last column is InvoiceState: only a voided invoice gets a mark.
                    for (int j = 0; j < Titles.Length - 1; j++)
                        word.SetCell(table, i + 2, j + 1, invoices[i][j]);
                    // State 3 is the one CatchInvoice's list shows as 已作废; any other state leaves
                    // the cell empty.
                    word.SetCell(table, i + 2, Titles.Length, invoices[i][Titles.Length - 1] == "3" ? "作废" : "");
                }
                word.SetBorder(table);
                word.SaveFile(filename);
                MessageBox.Show("发票内容已输出到：" + filename, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch
            {
                MessageBox.Show("无法启动Word！\n\n可能是您的office软件没安装好。\n请安装完整版的office，并选择完全安装。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void bt_Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
