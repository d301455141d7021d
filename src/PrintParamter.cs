/*
 * Edits the print options kept in the BaseSetup table using thirteen drop-down lists and one
 * free-text prefix box. On load, each box is filled by position from the string array that
 * CUntily.GetPrintParameter returns. On confirm, the box texts are read back in the same order and
 * bound to one update statement. Boxes() supplies that shared order, so the array index, the box
 * and the updated column must stay aligned. Cancel closes without writing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Insurance
{
    /// <summary>
    /// 其他打印参数设置: every column of the one BaseSetup row, in the order GetPrintParameter
    /// reads them (是/否 switches, date format, 圆/元, the small-amount prefix).
    /// </summary>
    public class PrintParamter : Form
    {
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label label8;
        private Label label9;
        private Label label10;
        private Label label11;
        private Label label12;
        private Label label13;
        private Label label14;
        private ComboBox bi;
        private ComboBox jine;
        private ComboBox erweima;
        private ComboBox taoda;
        private ComboBox DateFormat;
        private ComboBox IsPrintNumber;
        private ComboBox Zheng;
        private ComboBox Yuan;
        private ComboBox JiDaDaiMa;
        private ComboBox ShuiKongMa;
        private ComboBox WangLuoFaPiao;
        private ComboBox DaXieJine;
        private TextBox XiaoXieJine;
        private ComboBox XiaoXieBehind;
        private Button bt_OK;
        private Button bt_Cancel;

        public PrintParamter()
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
            this.label9 = new Label();
            this.label10 = new Label();
            this.label11 = new Label();
            this.label12 = new Label();
            this.label13 = new Label();
            this.label14 = new Label();
            this.bi = new ComboBox();
            this.jine = new ComboBox();
            this.erweima = new ComboBox();
            this.taoda = new ComboBox();
            this.DateFormat = new ComboBox();
            this.IsPrintNumber = new ComboBox();
            this.Zheng = new ComboBox();
            this.Yuan = new ComboBox();
            this.JiDaDaiMa = new ComboBox();
            this.ShuiKongMa = new ComboBox();
            this.WangLuoFaPiao = new ComboBox();
            this.DaXieJine = new ComboBox();
            this.XiaoXieJine = new TextBox();
            this.XiaoXieBehind = new ComboBox();
            this.bt_OK = new Button();
            this.bt_Cancel = new Button();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(17, 23);
            this.label1.Name = "label1";
            this.label1.Text = "按比例打印：";
            // 
            // bi
            // 
            this.bi.DropDownStyle = ComboBoxStyle.DropDownList;
            this.bi.Items.AddRange(new object[] { "是", "否" });
            this.bi.Location = new Point(150, 20);
            this.bi.Name = "bi";
            this.bi.Size = new Size(100, 20);
            this.bi.TabIndex = 0;
            this.label2.AutoSize = true;
            this.label2.Location = new Point(17, 53);
            this.label2.Name = "label2";
            this.label2.Text = "金额千分位：";
            // 
            // jine
            // 
            this.jine.DropDownStyle = ComboBoxStyle.DropDownList;
            this.jine.Items.AddRange(new object[] { "是", "否" });
            this.jine.Location = new Point(150, 50);
            this.jine.Name = "jine";
            this.jine.Size = new Size(100, 20);
            this.jine.TabIndex = 1;
            this.label3.AutoSize = true;
            this.label3.Location = new Point(17, 83);
            this.label3.Name = "label3";
            this.label3.Text = "打印二维码：";
            // 
            // erweima
            // 
            this.erweima.DropDownStyle = ComboBoxStyle.DropDownList;
            this.erweima.Items.AddRange(new object[] { "是", "否" });
            this.erweima.Location = new Point(150, 80);
            this.erweima.Name = "erweima";
            this.erweima.Size = new Size(100, 20);
            this.erweima.TabIndex = 2;
            this.label4.AutoSize = true;
            this.label4.Location = new Point(17, 113);
            this.label4.Name = "label4";
            this.label4.Text = "套打(不打印发票格式)：";
            // 
            // taoda
            // 
            this.taoda.DropDownStyle = ComboBoxStyle.DropDownList;
            this.taoda.Items.AddRange(new object[] { "是", "否" });
            this.taoda.Location = new Point(150, 110);
            this.taoda.Name = "taoda";
            this.taoda.Size = new Size(100, 20);
            this.taoda.TabIndex = 3;
            this.label5.AutoSize = true;
            this.label5.Location = new Point(17, 143);
            this.label5.Name = "label5";
            this.label5.Text = "日期格式：";
            // 
            // DateFormat
            // 
            this.DateFormat.DropDownStyle = ComboBoxStyle.DropDownList;
            this.DateFormat.Items.AddRange(new object[] { "yyyy年MM月dd日", "yyyy-MM-dd" });
            this.DateFormat.Location = new Point(150, 140);
            this.DateFormat.Name = "DateFormat";
            this.DateFormat.Size = new Size(100, 20);
            this.DateFormat.TabIndex = 4;
            this.label6.AutoSize = true;
            this.label6.Location = new Point(17, 173);
            this.label6.Name = "label6";
            this.label6.Text = "打印发票代码和号码：";
            // 
            // IsPrintNumber
            // 
            this.IsPrintNumber.DropDownStyle = ComboBoxStyle.DropDownList;
            this.IsPrintNumber.Items.AddRange(new object[] { "是", "否" });
            this.IsPrintNumber.Location = new Point(150, 170);
            this.IsPrintNumber.Name = "IsPrintNumber";
            this.IsPrintNumber.Size = new Size(100, 20);
            this.IsPrintNumber.TabIndex = 5;
            this.label7.AutoSize = true;
            this.label7.Location = new Point(17, 203);
            this.label7.Name = "label7";
            this.label7.Text = "大写金额后加“整”：";
            // 
            // Zheng
            // 
            this.Zheng.DropDownStyle = ComboBoxStyle.DropDownList;
            this.Zheng.Items.AddRange(new object[] { "是", "否" });
            this.Zheng.Location = new Point(150, 200);
            this.Zheng.Name = "Zheng";
            this.Zheng.Size = new Size(100, 20);
            this.Zheng.TabIndex = 6;
            this.label8.AutoSize = true;
            this.label8.Location = new Point(282, 23);
            this.label8.Name = "label8";
            this.label8.Text = "大写金额用：";
            // 
            // Yuan
            // 
            this.Yuan.DropDownStyle = ComboBoxStyle.DropDownList;
            this.Yuan.Items.AddRange(new object[] { "圆", "元" });
            this.Yuan.Location = new Point(415, 20);
            this.Yuan.Name = "Yuan";
            this.Yuan.Size = new Size(100, 20);
            this.Yuan.TabIndex = 7;
            this.label9.AutoSize = true;
            this.label9.Location = new Point(282, 53);
            this.label9.Name = "label9";
            this.label9.Text = "打印机打代码：";
            // 
            // JiDaDaiMa
            // 
            this.JiDaDaiMa.DropDownStyle = ComboBoxStyle.DropDownList;
            this.JiDaDaiMa.Items.AddRange(new object[] { "是", "否" });
            this.JiDaDaiMa.Location = new Point(415, 50);
            this.JiDaDaiMa.Name = "JiDaDaiMa";
            this.JiDaDaiMa.Size = new Size(100, 20);
            this.JiDaDaiMa.TabIndex = 8;
            this.label10.AutoSize = true;
            this.label10.Location = new Point(282, 83);
            this.label10.Name = "label10";
            this.label10.Text = "打印税控码：";
            // 
            // ShuiKongMa
            // 
            this.ShuiKongMa.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ShuiKongMa.Items.AddRange(new object[] { "是", "否" });
            this.ShuiKongMa.Location = new Point(415, 80);
            this.ShuiKongMa.Name = "ShuiKongMa";
            this.ShuiKongMa.Size = new Size(100, 20);
            this.ShuiKongMa.TabIndex = 9;
            this.label11.AutoSize = true;
            this.label11.Location = new Point(282, 113);
            this.label11.Name = "label11";
            this.label11.Text = "打印“网络发票”：";
            // 
            // WangLuoFaPiao
            // 
            this.WangLuoFaPiao.DropDownStyle = ComboBoxStyle.DropDownList;
            this.WangLuoFaPiao.Items.AddRange(new object[] { "是", "否" });
            this.WangLuoFaPiao.Location = new Point(415, 110);
            this.WangLuoFaPiao.Name = "WangLuoFaPiao";
            this.WangLuoFaPiao.Size = new Size(100, 20);
            this.WangLuoFaPiao.TabIndex = 10;
            this.label12.AutoSize = true;
            this.label12.Location = new Point(282, 143);
            this.label12.Name = "label12";
            this.label12.Text = "打印大写金额：";
            // 
            // DaXieJine
            // 
            this.DaXieJine.DropDownStyle = ComboBoxStyle.DropDownList;
            this.DaXieJine.Items.AddRange(new object[] { "是", "否" });
            this.DaXieJine.Location = new Point(415, 140);
            this.DaXieJine.Name = "DaXieJine";
            this.DaXieJine.Size = new Size(100, 20);
            this.DaXieJine.TabIndex = 11;
            this.label13.AutoSize = true;
            this.label13.Location = new Point(282, 173);
            this.label13.Name = "label13";
            this.label13.Text = "小写金额前缀：";
            // 
            // XiaoXieJine
            // 
            this.XiaoXieJine.Location = new Point(415, 170);
            this.XiaoXieJine.Name = "XiaoXieJine";
            this.XiaoXieJine.Size = new Size(100, 20);
            this.XiaoXieJine.TabIndex = 12;
            this.label14.AutoSize = true;
            this.label14.Location = new Point(282, 203);
            this.label14.Name = "label14";
            this.label14.Text = "小写金额向后顺延：";
            // 
            // XiaoXieBehind
            // 
            this.XiaoXieBehind.DropDownStyle = ComboBoxStyle.DropDownList;
            this.XiaoXieBehind.Items.AddRange(new object[] { "是", "否" });
            this.XiaoXieBehind.Location = new Point(415, 200);
            this.XiaoXieBehind.Name = "XiaoXieBehind";
            this.XiaoXieBehind.Size = new Size(100, 20);
            this.XiaoXieBehind.TabIndex = 13;
            // 
            // bt_OK
            // 
            this.bt_OK.Location = new Point(369, 235);
            this.bt_OK.Name = "bt_OK";
            this.bt_OK.Size = new Size(75, 23);
            this.bt_OK.TabIndex = 14;
            this.bt_OK.Text = "确定修改";
            this.bt_OK.Click += new EventHandler(this.bt_OK_Click);
            // 
            // bt_Cancel
            // 
            this.bt_Cancel.Location = new Point(450, 235);
            this.bt_Cancel.Name = "bt_Cancel";
            this.bt_Cancel.Size = new Size(75, 23);
            this.bt_Cancel.TabIndex = 15;
            this.bt_Cancel.Text = "取消";
            this.bt_Cancel.Click += new EventHandler(this.bt_Cancel_Click);
            // 
            // PrintParamter
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(545, 275);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.bi);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.jine);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.erweima);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.taoda);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.DateFormat);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.IsPrintNumber);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.Zheng);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.Yuan);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.JiDaDaiMa);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.ShuiKongMa);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.WangLuoFaPiao);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.DaXieJine);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.XiaoXieJine);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.XiaoXieBehind);
            this.Controls.Add(this.bt_OK);
            this.Controls.Add(this.bt_Cancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PrintParamter";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "其他打印参数设置";
            this.Load += new EventHandler(this.PrintParamter_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// The boxes in BaseSetup's column order, the order of GetPrintParameter and of the update.
        /// </summary>
        private Control[] Boxes()
        {
            // To add a setting, insert its box here at the same position its column takes in
            // GetPrintParameter's result and in the update's column list.
            return new Control[] { bi, jine, erweima, taoda, DateFormat, IsPrintNumber, Zheng, Yuan, JiDaDaiMa, ShuiKongMa, WangLuoFaPiao, DaXieJine, XiaoXieJine, XiaoXieBehind };
        }

        private void PrintParamter_Load(object sender, EventArgs e)
        {
            CUntily Untily = new CUntily();
            string[] Parameter = Untily.GetPrintParameter();
            Control[] boxes = Boxes();
            for (int i = 0; i < boxes.Length; i++)
            {
                // Parameter must have at least as many entries as there are boxes, or the indexing
                // throws.
                boxes[i].Text = Parameter[i];
            }
        }

        private void bt_OK_Click(object sender, EventArgs e)
        {
            Control[] boxes = Boxes();
            string[] values = new string[boxes.Length];
            for (int i = 0; i < boxes.Length; i++)
            {
                // A drop-down list's text is its chosen option, such as 是 or 否, so those strings
                // are what gets stored.
                values[i] = boxes[i].Text;
            }
            CUntily Untily = new CUntily();
            // The ? markers are filled in order from values. The statement has no WHERE clause, so
            // it writes every BaseSetup row. If ExecSql returns false, the form stays open with
            // the edits kept.
            if (Untily.ExecSql("update BaseSetup set bi=?,jine=?,erweima=?,taoda=?,DateFormat=?,IsPrintNumber=?,Zheng=?,Yuan=?,JiDaDaiMa=?,ShuiKongMa=?,WangLuoFaPiao=?,DaXieJine=?,XiaoXieJine=?,XiaoXieBehind=?", values))
            {
                MessageBox.Show("打印参数设置成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.Close();
            }
        }

        private void bt_Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
