/*
 * Imports an Access .mdb file chosen through bt_Browse. Both import buttons first go through
 * CanInput, which needs an existing file and a Yes; bt_Input then hands the path to InputBackup,
 * which refills every listed table, while bt_InputOld counts the old file's invoice rows and calls
 * InputOldData for Invoice. Exceptions from either path are caught and shown with their message,
 * and the dialog stays open until 返回.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Insurance
{
    /// <summary>
    /// 导入数据: brings back a backup of this version (every table) or the invoices of an old
    /// version's database file.
    /// </summary>
    public class InputDataDialog : Form
    {
        private Label label1;
        /// <summary>
        /// Read-only, so it only gets a path from the browse dialog; until then it is empty.
        /// </summary>
        private TextBox FilePath;
        private Button bt_Browse;
        private Button bt_Input;
        private Button bt_InputOld;
        private Button bt_Cancel;
        private Label label2;
        private IContainer components = null;

        public InputDataDialog()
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
            this.FilePath = new TextBox();
            this.bt_Browse = new Button();
            this.bt_Input = new Button();
            this.bt_InputOld = new Button();
            this.bt_Cancel = new Button();
            this.label2 = new Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(15, 28);
            this.label1.Name = "label1";
            this.label1.Text = "数据文件：";
            // 
            // FilePath
            // 
            this.FilePath.Location = new Point(80, 24);
            this.FilePath.Name = "FilePath";
            this.FilePath.ReadOnly = true;
            this.FilePath.Size = new Size(260, 21);
            // 
            // bt_Browse
            // 
            this.bt_Browse.Location = new Point(346, 23);
            this.bt_Browse.Name = "bt_Browse";
            this.bt_Browse.Size = new Size(60, 23);
            this.bt_Browse.Text = "浏览...";
            this.bt_Browse.UseVisualStyleBackColor = true;
            this.bt_Browse.Click += new EventHandler(this.bt_Browse_Click);
            // 
            // label2
            // 
            this.label2.Location = new Point(15, 60);
            this.label2.Name = "label2";
            this.label2.Size = new Size(390, 40);
            this.label2.Text = "导入备份：导入本软件备份的数据文件，现有的全部数据将被替换。\n导入旧版本数据：导入旧版本软件数据文件中的发票。";
            // 
            // bt_Input
            // 
            this.bt_Input.Location = new Point(60, 110);
            this.bt_Input.Name = "bt_Input";
            this.bt_Input.Size = new Size(90, 23);
            this.bt_Input.Text = "导入备份";
            this.bt_Input.UseVisualStyleBackColor = true;
            this.bt_Input.Click += new EventHandler(this.bt_Input_Click);
            // 
            // bt_InputOld
            // 
            this.bt_InputOld.Location = new Point(160, 110);
            this.bt_InputOld.Name = "bt_InputOld";
            this.bt_InputOld.Size = new Size(110, 23);
            this.bt_InputOld.Text = "导入旧版本数据";
            this.bt_InputOld.UseVisualStyleBackColor = true;
            this.bt_InputOld.Click += new EventHandler(this.bt_InputOld_Click);
            // 
            // bt_Cancel
            // 
            this.bt_Cancel.Location = new Point(280, 110);
            this.bt_Cancel.Name = "bt_Cancel";
            this.bt_Cancel.Size = new Size(75, 23);
            this.bt_Cancel.Text = "返回";
            this.bt_Cancel.UseVisualStyleBackColor = true;
            this.bt_Cancel.Click += new EventHandler(this.bt_Cancel_Click);
            // 
            // InputDataDialog
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(420, 150);
            this.Controls.Add(this.bt_Cancel);
            this.Controls.Add(this.bt_InputOld);
            this.Controls.Add(this.bt_Input);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.bt_Browse);
            this.Controls.Add(this.FilePath);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InputDataDialog";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "导入数据";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void bt_Browse_Click(object sender, EventArgs e)
        {
            OpenFileDialog filedlg = new OpenFileDialog();
            // Personal is the user's documents folder, and the filter shows only .mdb files.
            filedlg.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            filedlg.Filter = "数据库文件(*.mdb)|*.mdb";
            // On cancel the previous path is kept.
            if (filedlg.ShowDialog() == DialogResult.OK)
                FilePath.Text = filedlg.FileName;
        }

        /// <summary>
        /// A chosen file and a Yes to the question let an import go on.
        /// </summary>
        private bool CanInput(string question)
        {
            // File.Exists is false for an empty path too, so this also catches the case where
            // nothing was browsed; a file removed after browsing is caught here as well.
            if (!File.Exists(FilePath.Text))
            {
                MessageBox.Show("请先选择要导入的数据文件！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            return MessageBox.Show(question, "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }

        private void bt_Input_Click(object sender, EventArgs e)
        {
            if (!CanInput("导入后现有的全部数据将被替换，确实要导入吗？"))
                return;
            try
            {
                InputBackup(FilePath.Text);
                MessageBox.Show("数据导入成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception ex)
            {
                // An exception from any InputData call stops InputBackup at that table, and its
                // message follows the failure text.
                MessageBox.Show("导入失败！" + ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void bt_InputOld_Click(object sender, EventArgs e)
        {
            if (!CanInput("导入后现有的发票数据将被替换，确实要导入吗？"))
                return;
            try
            {
                CUntily cu = new CUntily();
                // The rows InputOldData reads; a file without the old InvoiceContent table throws
                // here, before anything is replaced (InputOldData itself would return silently).
                int count = cu.GetOldRecordCount(FilePath.Text, "", "Invoice a left join InvoiceContent b on a.InvoiceId=b.InvoiceId");
                cu.InputOldData(FilePath.Text, "Invoice");
                // count is read before the import; through the left join an invoice with several
                // InvoiceContent rows adds one per row, and one without any still adds one.
                MessageBox.Show("数据导入成功！共导入" + count + "张发票。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception ex)
            {
                MessageBox.Show("导入失败！" + ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Every table of a backup or of the copy an upgrade leaves (temp.mdb: Program.Main and
        /// 软件升级), with the defaults for columns the file lacks.
        /// </summary>
        internal static void InputBackup(string FileName)
        {
            // Internal and static so callers outside this dialog can run it with just a path. The
            // 22 calls run in this order on one CUntily; the third argument is null for tables
            // with no defaults and otherwise an array whose length differs per table, for example
            // 8 for BaseSetup, 7 for PrintSetup and 1 for RowHeight.
            CUntily cu = new CUntily();
            cu.InputData(FileName, "BaseSetup", new string[] { "是", "是", "是", "是", "yyyy年MM月dd日", "否", "是", "圆" });
            cu.InputData(FileName, "CaoGao", null);
            cu.InputData(FileName, "Departmentname", null);
            cu.InputData(FileName, "Invoice", null);
            cu.InputData(FileName, "PreContent", null);
            cu.InputData(FileName, "PrintSetup", new string[] { "0", "0", "241", "178", "", "10.5", "宋体" });
            cu.InputData(FileName, "RowHeight", new string[] { "7.71" });
            cu.InputData(FileName, "Setup_BeiZhu", null);
            cu.InputData(FileName, "Setup_Buy", null);
            cu.InputData(FileName, "Setup_CarKind", null);
            cu.InputData(FileName, "Setup_ChangPai", null);
            cu.InputData(FileName, "Setup_MailCardLength", new string[] { "0", "18" });
            cu.InputData(FileName, "Setup_Manage", null);
            cu.InputData(FileName, "Setup_PaiMaiDepartment", null);
            cu.InputData(FileName, "Setup_Sale", null);
            cu.InputData(FileName, "Setup_ShiChang", null);
            cu.InputData(FileName, "Users", new string[] { "1", "1", "普通", "", "", "1111001", "2015-01-31", "0", "18" });
            cu.InputData(FileName, "ZuoBiao", null);
            cu.InputData(FileName, "ZuoBiao_EWM", null);
            cu.InputData(FileName, "Setup_LianXiRen", null);
            cu.InputData(FileName, "Setup_DaiBanRen", null);
            cu.InputData(FileName, "Setup_ShuiLv", null);
        }

        /// <summary>
        /// 返回 closes without touching any data.
        /// </summary>
        private void bt_Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
