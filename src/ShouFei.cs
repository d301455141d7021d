/*
 * Builds the invoice-issuing panel in code. On load it reads the fee rates, fills the picker lists
 * and calls NextInvoice, which clears the form and takes the user's next unused invoice code and
 * number. Pickers fill detail boxes, and typing an amount refreshes the amount in capitals and
 * both fees. Issuing validates the input, updates that invoice's row, deletes any loaded draft,
 * prints through SetupStep3 and calls NextInvoice; saving a draft inserts a CaoGao row. The static
 * column arrays drive the SQL, the Controls[name] lookups and the print order, so control names
 * must equal column names.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;

namespace Insurance
{
    /// <summary>
    /// 开据发票: fills in the next unused invoice the current user received, saves it, prints it
    /// with SetupStep3's drawing code and moves on to the next one. Drafts keep the fields for
    /// later.
    /// </summary>
    public class ShouFei : UserControl
    {
        /// <summary>
        /// The content columns in GetCaoGao's order after KaiPiaoDate. Each has a field of the same
        /// name, and from BuyDepartment on they are also the order in which DrawInvoice prints them.
        /// </summary>
        private static readonly string[] CaoGaoColumns = { "JiDaDaiMa", "ShuiKongMa", "BuyDepartment", "BuyCardCode", "BuyAddress", "BuyTel",
            "MailDepartment", "MailCardCode", "MailAddress", "MailTel", "CarPai", "CarDengJi", "CarKind", "CarShiBie", "CarFactory", "CarManager",
            "FuKuanJinE", "PaiMaiDepartment", "PaiMaiAddress", "PaiMaiNaShuiRenNumber", "PaiMaiBank", "PaiMaiBankTel", "ShiChang",
            "ShiChangNaShuiRenNumber", "ShiChangAddress", "ShiChangBank", "ShiChangBankTel", "BeiZhu", "QianZhang", "JingShouRen" };
        /// <summary>
        /// The content columns that only an issued invoice keeps (CaoGao has none of them).
        /// </summary>
        private static readonly string[] InvoiceColumns = { "ShuoMing", "FuWuFei", "ZengZhiShui", "LianXiRen", "DaiBanRen" };
        /// <summary>
        /// The fields GetPreContent fills, in its order.
        /// </summary>
        private static readonly string[] PreContentFields = { "MailDepartment", "MailCardCode", "MailAddress", "MailTel", "PaiMaiDepartment",
            "PaiMaiAddress", "PaiMaiNaShuiRenNumber", "PaiMaiBank", "PaiMaiBankTel", "ShiChang", "ShiChangAddress", "ShiChangNaShuiRenNumber",
            "ShiChangBank", "ShiChangBankTel", "QianZhang", "CarManager" };

        private PictureBox pictureBox1;
        private Label label6;
        private Label FaPiaoDaiMa;
        private Label FaPiaoNumber;
        private DateTimePicker KaiPiaoDate;
        private TextBox JiDaDaiMa;
        private TextBox ShuiKongMa;
        private ComboBox BuyDepartment;
        private TextBox BuyCardCode;
        private TextBox BuyAddress;
        private TextBox BuyTel;
        private ComboBox MailDepartment;
        private TextBox MailCardCode;
        private TextBox MailAddress;
        private TextBox MailTel;
        private TextBox CarPai;
        private TextBox CarDengJi;
        private MyComboBox CarKind;
        private TextBox CarShiBie;
        private MyComboBox CarFactory;
        private MyComboBox CarManager;
        private TextBox FuKuanJinEDaXie;
        private TextBox FuKuanJinE;
        private ComboBox PaiMaiDepartment;
        private TextBox PaiMaiAddress;
        private TextBox PaiMaiNaShuiRenNumber;
        private TextBox PaiMaiBank;
        private TextBox PaiMaiBankTel;
        private ComboBox ShiChang;
        private TextBox ShiChangNaShuiRenNumber;
        private TextBox ShiChangAddress;
        private TextBox ShiChangBank;
        private TextBox ShiChangBankTel;
        private ComboBox BeiZhu;
        private TextBox QianZhang;
        private TextBox JingShouRen;
        private TextBox ShuoMing;
        private TextBox ZengZhiShui;
        private TextBox FuWuFei;
        private ComboBox LianXiRen;
        private ComboBox DaiBanRen;
        private MyComboBox CaoGaoList;
        private Button bt_CaoGao;
        private Button bt_KaiPiao;

        // Setup_ShuiLv's rates in percent: 增值税 and 服务费.
        private double[] ShuiLv;

        public ShouFei()
        {
            InitializeComponent();
            // Docking fills the host's area, while AutoScroll, set in InitializeComponent, lets
            // the fixed 820x640 layout scroll when the host is smaller.
            this.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Each input gets its Name through Add, and that name must equal its column in the static
        /// arrays, because the handlers find fields with Controls[column].
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // The title band as FaPiaoIn draws it.
            this.label6 = Add(new Label(), "label6", 12, 6, 53);
            this.label6.AutoSize = true;
            this.label6.BackColor = SystemColors.ActiveCaption;
            this.label6.ForeColor = SystemColors.ActiveCaptionText;
            this.label6.Text = "开据发票";
            this.pictureBox1 = Add(new PictureBox(), "pictureBox1", 0, 0, 820);
            this.pictureBox1.BackColor = SystemColors.ActiveCaption;
            this.pictureBox1.Dock = DockStyle.Top;
            this.pictureBox1.Height = 23;
            // The fields stand where FaPiaoXiangQingDialog puts them; the labels name the cells
            // that the dialog's background picture shows.
            Add(new Label(), "label25", 289, 30, 200).Text = "二手车销售统一发票";
            Controls["label25"].Font = new Font("黑体", 15F);
            Controls["label25"].Height = 22;
            Caption("开票日期：", 25, 77);
            this.KaiPiaoDate = Add(new DateTimePicker(), "KaiPiaoDate", 93, 73, 124);
            this.KaiPiaoDate.Format = DateTimePickerFormat.Custom;
            Caption("发票代码：", 521, 59);
            this.FaPiaoDaiMa = Add(new Label(), "FaPiaoDaiMa", 585, 56, 150);
            Caption("发票号码：", 521, 79);
            this.FaPiaoNumber = Add(new Label(), "FaPiaoNumber", 585, 76, 150);
            this.FaPiaoDaiMa.Font = this.FaPiaoNumber.Font = new Font("Verdana", 10F, FontStyle.Bold);
            this.FaPiaoDaiMa.ForeColor = this.FaPiaoNumber.ForeColor = Color.Red;
            Caption("机打代码\n机打号码\n机器编号", 24, 106);
            this.JiDaDaiMa = Add(new TextBox(), "JiDaDaiMa", 103, 104, 260);
            Caption("税控码", 365, 118);
            this.ShuiKongMa = Add(new TextBox(), "ShuiKongMa", 403, 104, 369);
            this.JiDaDaiMa.Multiline = this.ShuiKongMa.Multiline = true;
            this.JiDaDaiMa.Height = this.ShuiKongMa.Height = 42;
            this.ShuiKongMa.ReadOnly = true;
            Caption("买方单位/个人", 24, 157);
            this.BuyDepartment = Add(new ComboBox(), "BuyDepartment", 147, 153, 269);
            Caption("单位代码/身份证号码", 425, 157);
            this.BuyCardCode = Add(new TextBox(), "BuyCardCode", 546, 153, 225);
            Caption("买方单位/个人住址", 24, 182);
            this.BuyAddress = Add(new TextBox(), "BuyAddress", 147, 178, 392);
            Caption("电话", 570, 182);
            this.BuyTel = Add(new TextBox(), "BuyTel", 603, 178, 168);
            Caption("卖方单位/个人", 24, 207);
            this.MailDepartment = Add(new ComboBox(), "MailDepartment", 147, 203, 269);
            Caption("单位代码/身份证号码", 425, 207);
            this.MailCardCode = Add(new TextBox(), "MailCardCode", 546, 203, 225);
            Caption("卖方单位/个人住址", 24, 232);
            this.MailAddress = Add(new TextBox(), "MailAddress", 147, 228, 392);
            Caption("电话", 570, 232);
            this.MailTel = Add(new TextBox(), "MailTel", 603, 228, 168);
            Caption("车牌照号", 24, 257);
            this.CarPai = Add(new TextBox(), "CarPai", 147, 253, 157);
            Caption("登记证号", 318, 257);
            this.CarDengJi = Add(new TextBox(), "CarDengJi", 378, 253, 148);
            Caption("车辆类型", 545, 257);
            this.CarKind = Add(new MyComboBox(), "CarKind", 603, 253, 168);
            Caption("车架号/车辆识别代码", 24, 282);
            this.CarShiBie = Add(new TextBox(), "CarShiBie", 147, 278, 157);
            Caption("厂牌型号", 318, 282);
            this.CarFactory = Add(new MyComboBox(), "CarFactory", 378, 278, 148);
            Caption("转入地管理所", 529, 282);
            this.CarManager = Add(new MyComboBox(), "CarManager", 603, 278, 168);
            Caption("车价合计(大写)", 24, 307);
            this.FuKuanJinEDaXie = Add(new TextBox(), "FuKuanJinEDaXie", 147, 303, 408);
            this.FuKuanJinEDaXie.ReadOnly = true;
            Caption("小写", 570, 307);
            this.FuKuanJinE = Add(new TextBox(), "FuKuanJinE", 603, 303, 168);
            this.FuKuanJinEDaXie.ForeColor = this.FuKuanJinE.ForeColor = Color.Red;
            this.FuKuanJinE.TextChanged += new EventHandler(this.FuKuanJinE_TextChanged);
            Caption("经营、拍卖单位", 24, 332);
            this.PaiMaiDepartment = Add(new ComboBox(), "PaiMaiDepartment", 147, 328, 624);
            Caption("经营、拍卖单位地址", 24, 357);
            this.PaiMaiAddress = Add(new TextBox(), "PaiMaiAddress", 147, 353, 334);
            Caption("纳税人识别号", 492, 357);
            this.PaiMaiNaShuiRenNumber = Add(new TextBox(), "PaiMaiNaShuiRenNumber", 572, 353, 199);
            Caption("开户银行、帐号", 24, 382);
            this.PaiMaiBank = Add(new TextBox(), "PaiMaiBank", 147, 378, 392);
            Caption("电话", 570, 382);
            this.PaiMaiBankTel = Add(new TextBox(), "PaiMaiBankTel", 603, 378, 168);
            Caption("二手车市场", 24, 407);
            this.ShiChang = Add(new ComboBox(), "ShiChang", 147, 403, 242);
            Caption("纳税人识别号", 406, 407);
            this.ShiChangNaShuiRenNumber = Add(new TextBox(), "ShiChangNaShuiRenNumber", 488, 403, 283);
            Caption("地址", 452, 432);
            this.ShiChangAddress = Add(new TextBox(), "ShiChangAddress", 488, 428, 283);
            Caption("开户银行、帐号", 24, 457);
            this.ShiChangBank = Add(new TextBox(), "ShiChangBank", 147, 453, 392);
            Caption("电话", 570, 457);
            this.ShiChangBankTel = Add(new TextBox(), "ShiChangBankTel", 603, 453, 168);
            Caption("备注", 24, 482);
            this.BeiZhu = Add(new ComboBox(), "BeiZhu", 147, 478, 624);
            Caption("开票单位签章：", 23, 520);
            this.QianZhang = Add(new TextBox(), "QianZhang", 115, 516, 273);
            Caption("经手人：", 412, 520);
            this.JingShouRen = Add(new TextBox(), "JingShouRen", 469, 516, 128);
            Caption("本张发票说明：", 22, 547);
            this.ShuoMing = Add(new TextBox(), "ShuoMing", 114, 543, 483);
            Caption("增值税：", 22, 574);
            this.ZengZhiShui = Add(new TextBox(), "ZengZhiShui", 70, 570, 90);
            Caption("服务费：", 170, 574);
            this.FuWuFei = Add(new TextBox(), "FuWuFei", 218, 570, 90);
            Caption("票务联系人：", 318, 574);
            this.LianXiRen = Add(new ComboBox(), "LianXiRen", 390, 570, 100);
            Caption("票务代办人：", 500, 574);
            this.DaiBanRen = Add(new ComboBox(), "DaiBanRen", 572, 570, 100);
            Caption("草稿：", 22, 608);
            this.CaoGaoList = Add(new MyComboBox(), "CaoGaoList", 70, 604, 238);
            this.CaoGaoList.DropDownStyle = ComboBoxStyle.DropDownList;
            this.CaoGaoList.SelectedIndexChanged += new EventHandler(this.CaoGaoList_SelectedIndexChanged);
            this.bt_CaoGao = Add(new Button(), "bt_CaoGao", 615, 603, 75);
            this.bt_CaoGao.Text = "存草稿";
            this.bt_CaoGao.Click += new EventHandler(this.bt_CaoGao_Click);
            this.bt_KaiPiao = Add(new Button(), "bt_KaiPiao", 696, 603, 75);
            this.bt_KaiPiao.Text = "开票";
            this.bt_KaiPiao.Click += new EventHandler(this.bt_KaiPiao_Click);
            this.BuyDepartment.SelectedIndexChanged += new EventHandler(this.Picker_SelectedIndexChanged);
            this.MailDepartment.SelectedIndexChanged += new EventHandler(this.Picker_SelectedIndexChanged);
            this.PaiMaiDepartment.SelectedIndexChanged += new EventHandler(this.Picker_SelectedIndexChanged);
            this.ShiChang.SelectedIndexChanged += new EventHandler(this.Picker_SelectedIndexChanged);
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Name = "ShouFei";
            this.Size = new Size(820, 640);
            this.Load += new EventHandler(this.ShouFei_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Sets the name, location and width, adds the control to this panel and returns it with
        /// its own type so the caller can keep configuring it; the height stays the control's
        /// default unless set afterwards.
        /// </summary>
        private T Add<T>(T control, string name, int x, int y, int width) where T : Control
        {
            control.Name = name;
            control.Location = new Point(x, y);
            control.Width = width;
            this.Controls.Add(control);
            return control;
        }

        private void Caption(string text, int x, int y)
        {
            Label label = new Label();
            label.AutoSize = true;
            label.Location = new Point(x, y);
            label.Text = text;
            this.Controls.Add(label);
        }

        private void ShouFei_Load(object sender, EventArgs e)
        {
            CUntily cu = new CUntily();
            // ShuiLv has to be set before any amount is typed, because FuKuanJinE_TextChanged
            // indexes it directly.
            ShuiLv = cu.GetFuWuFeiLv();
            KaiPiaoDate.CustomFormat = cu.GetPrintParameter()[4];
            cu.FillComboBox("select DepartmentName from Setup_Buy", BuyDepartment);
            cu.FillComboBox("select DepartmentName from Setup_Sale", MailDepartment);
            cu.FillComboBox("select DepartmentName from Setup_PaiMaiDepartment", PaiMaiDepartment);
            cu.FillComboBox("select ShiChangName from Setup_ShiChang", ShiChang);
            cu.FillComboBox("select BeiZhu from Setup_BeiZhu", BeiZhu);
            cu.FillComboBox("select LianXiRen from Setup_LianXiRen", LianXiRen);
            cu.FillComboBox("select DaiBanRen from Setup_DaiBanRen", DaiBanRen);
            cu.FillMyComboBox("select ID,CarKind from Setup_CarKind", CarKind);
            cu.FillChangPai("select ChangPai,ID,XingHao from Setup_ChangPai", CarFactory);
            cu.FillMyComboBox("select ID,ManageName from Setup_Manage", CarManager);
            // Drafts are listed by buyer name, highest ID first; each item carries its CaoGao ID
            // as the value that CaoGaoList_SelectedIndexChanged reads.
            cu.FillMyComboBox("select ID,BuyDepartment from CaoGao order by ID desc", CaoGaoList);
            NextInvoice();
        }

        /// <summary>
        /// Clears the fields, fills in the preset contents and takes the next unused invoice the
        /// current user received, kept in MainForm.m_FaPiaoDaiMa / m_FaPiaoNumber.
        /// </summary>
        private void NextInvoice()
        {
            CUntily cu = new CUntily();
            // Every content field is cleared, with combo selections reset through SetText, so
            // nothing from the previous invoice or a loaded draft carries over.
            foreach (string column in CaoGaoColumns.Concat(InvoiceColumns))
                SetText(Controls[column], "");
            string[] pre = cu.GetPreContent();
            // pre is read by position, so GetPreContent must return its values in PreContentFields
            // order, with at least that many entries.
            for (int i = 0; i < PreContentFields.Length; i++)
                Controls[PreContentFields[i]].Text = pre[i];
            JingShouRen.Text = cu.GetRealName(MainForm.USERNAME);
            KaiPiaoDate.Value = DateTime.Now;
            // "0" means no draft is loaded; bt_KaiPiao_Click deletes a CaoGao row only when this
            // holds another ID.
            MainForm.m_caogaoid = "0";
            // The labels are emptied before the lookup so that, when no invoice is left,
            // FaPiaoNumber stays empty and bt_KaiPiao_Click refuses to issue.
            FaPiaoDaiMa.Text = FaPiaoNumber.Text = "";

            string id = cu.GetNoUsedFaPiaoID(MainForm.USERNAME);
            if (id == "")
            {
                MessageBox.Show("没有可开据的发票！\n\n请先领取发票再开据发票。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            string[] fapiao = cu.GetFaPiaoDaiMaAndNumber(id);
            MainForm.m_FaPiaoDaiMa = FaPiaoDaiMa.Text = fapiao[0];
            MainForm.m_FaPiaoNumber = FaPiaoNumber.Text = fapiao[1];
            // The third line, the machine number, is left for the user.
            JiDaDaiMa.Text = fapiao[0] + "\r\n" + fapiao[1] + "\r\n";
            ShuiKongMa.Text = cu.MakeShuiKongMa(fapiao[0], fapiao[1]);
        }

        /// <summary>
        /// A buyer, seller, auction company or market picked from its list fills in its details.
        /// </summary>
        private void Picker_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox picker = (ComboBox)sender;
            // Resetting a picker through SetText sets SelectedIndex to -1, which raises this event
            // as well; the guard ignores that case.
            if (picker.SelectedIndex < 0) return;
            CUntily cu = new CUntily();
            string name = picker.SelectedItem.ToString();
            // Any picker other than the first three is taken to be ShiChang, the only other one
            // wired to this handler. Each lookup must return its values in the order of the fields
            // passed to Fill, e.g. address, card code, tel for a buyer.
            if (picker == BuyDepartment)
                Fill(cu.GetBuyXiangQing(name), BuyAddress, BuyCardCode, BuyTel);
            else if (picker == MailDepartment)
                Fill(cu.GetSaleXiangQing(name), MailAddress, MailCardCode, MailTel);
            else if (picker == PaiMaiDepartment)
                Fill(cu.GetPaiMaiXiangQing(name), PaiMaiAddress, PaiMaiNaShuiRenNumber, PaiMaiBank, PaiMaiBankTel);
            else
                Fill(cu.GetShiChangXiangQing(name), ShiChangAddress, ShiChangNaShuiRenNumber, ShiChangBank, ShiChangBankTel);
        }

        /// <summary>
        /// Under mono a ComboBox keeps its SelectedIndex when its Text is set to another text, so
        /// picking that item again would raise no SelectedIndexChanged: the pick is cleared first.
        /// </summary>
        private static void SetText(Control field, string text)
        {
            if (field is ComboBox) ((ComboBox)field).SelectedIndex = -1;
            field.Text = text;
        }

        /// <summary>
        /// Copies values to fields by position; values needs at least as many entries as there are
        /// fields, and any extra entries are ignored.
        /// </summary>
        private static void Fill(string[] values, params Control[] fields)
        {
            for (int i = 0; i < fields.Length; i++)
                fields[i].Text = values[i];
        }

        /// <summary>
        /// The amount shows in capitals, and the two fees are amount x rate / 100 until edited.
        /// </summary>
        private void FuKuanJinE_TextChanged(object sender, EventArgs e)
        {
            FuKuanJinEDaXie.Text = Money.ConvertSum(FuKuanJinE.Text.Trim());
            double jine;
            // Text that does not parse leaves both fees as they were; with rates 3 and 0.5, an
            // amount of 100000 gives 3000.00 and 500.00.
            if (double.TryParse(FuKuanJinE.Text, out jine))
            {
                ZengZhiShui.Text = (jine * ShuiLv[0] / 100).ToString("F2");
                FuWuFei.Text = (jine * ShuiLv[1] / 100).ToString("F2");
            }
        }

        private void bt_KaiPiao_Click(object sender, EventArgs e)
        {
            CUntily cu = new CUntily();
            // When mailCard[0] is 1, the trimmed seller code must have exactly mailCard[1]
            // characters, e.g. [1, 18] refuses a 17-character code; any other first value skips
            // the check.
            int[] mailCard = cu.GetMailCardLength();
            double jine;
            string message = "";
            // Only the first failing check is reported, in this order: invoice present, buyer,
            // seller, amount given, amount numeric, seller code length.
            if (FaPiaoNumber.Text == "")
                message = "没有可开据的发票！\n\n请先领取发票再开据发票。";
            else if (BuyDepartment.Text.Trim() == "")
                message = "买方单位/个人不能为空！";
            else if (MailDepartment.Text.Trim() == "")
                message = "卖方单位/个人不能为空！";
            else if (FuKuanJinE.Text.Trim() == "")
                message = "车价合计不能为空！";
            else if (!double.TryParse(FuKuanJinE.Text.Trim(), out jine))
                message = "车价合计必须为数字！";
            else if (mailCard[0] == 1 && MailCardCode.Text.Trim().Length != mailCard[1])
                message = "卖方单位代码/身份证号码必须为" + mailCard[1] + "位！";
            if (message != "")
            {
                MessageBox.Show(message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // Code and number are taken now, because NextInvoice at the end overwrites both
            // labels.
            string daima = FaPiaoDaiMa.Text, number = FaPiaoNumber.Text;
            string[] columns = CaoGaoColumns.Concat(InvoiceColumns).ToArray();
            // Three leading values fill OutDate, OutUserName and KaiPiaoDate, then one per entry
            // of columns, then code and number for the where clause, matching the placeholders one
            // for one.
            List<string> values = new List<string> { DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), cu.GetRealName(MainForm.USERNAME), KaiPiaoDate.Value.ToString("yyyy-MM-dd") };
            foreach (string column in columns)
                values.Add(Controls[column].Text.Trim());
            values.Add(daima);
            values.Add(number);
            // Join puts "=?," between names and the trailing "=?" closes the last one, e.g. A and
            // B give A=?,B=?. When ExecSql returns false the method stops before touching the
            // draft or printing.
            if (!cu.ExecSql("update Invoice set InvoiceState=1,OutDate=?,OutUserName=?,KaiPiaoDate=?," + string.Join("=?,", columns) + "=? where InvoiceDaiMa=? and InvoiceNumber=?", values.ToArray()))
                return;
            // A draft that has been issued is used up.
            if (MainForm.m_caogaoid != "0")
            {
                cu.ExecSql("delete from CaoGao where ID=?", MainForm.m_caogaoid);
                cu.FillMyComboBox("select ID,BuyDepartment from CaoGao order by ID desc", CaoGaoList);
            }

            // Removing \r lets the \r\n written by NextInvoice split on \n, and the two extra
            // newlines give at least three parts, so jida[2] exists even if the user deleted the
            // line breaks; "A\r\nB\r\n" yields A, B and empty strings.
            string[] jida = (JiDaDaiMa.Text.Replace("\r", "") + "\n\n").Split('\n');
            // Eight header values come first: code, number, date in the configured format, the
            // three machine lines, ShuiKongMa and a one-line summary of code, number, date and
            // amount.
            List<string> printValues = new List<string> { daima, number, KaiPiaoDate.Value.ToString(KaiPiaoDate.CustomFormat), jida[0], jida[1], jida[2], ShuiKongMa.Text,
                "发票代码:" + daima + ",发票号码:" + number + ",日期:" + KaiPiaoDate.Value.ToString("yyyy-MM-dd") + ",金额:￥" + FuKuanJinE.Text.Trim() };
            // Skip(2) drops JiDaDaiMa and ShuiKongMa, already given above, so the content starts
            // at BuyDepartment as DrawInvoice prints it.
            foreach (string column in CaoGaoColumns.Skip(2))
                printValues.Add(Controls[column].Text.Trim());
            SetupStep3.PrintOut(delegate(object s, PrintPageEventArgs pe) { SetupStep3.DrawInvoice(pe.Graphics, printValues.ToArray()); });

            // This must run before the two assignments below, because it stores the next invoice's
            // code and number in the same MainForm fields.
            NextInvoice();
            // 发票作废 offers the invoice just printed, so a misprint can be voided at once.
            MainForm.m_FaPiaoDaiMa = daima;
            MainForm.m_FaPiaoNumber = number;
        }

        private void bt_CaoGao_Click(object sender, EventArgs e)
        {
            // A draft keeps only KaiPiaoDate and the CaoGaoColumns fields; the fee, note and
            // contact fields in InvoiceColumns are not saved.
            List<string> values = new List<string> { KaiPiaoDate.Value.ToString("yyyy-MM-dd") };
            foreach (string column in CaoGaoColumns)
                values.Add(Controls[column].Text.Trim());
            CUntily cu = new CUntily();
            // There is one ? per value, so the date plus 30 columns give 31 placeholders. Saving
            // does not set m_caogaoid, so the fields on screen are not tied to the new draft.
            if (cu.ExecSql("insert into CaoGao (KaiPiaoDate," + string.Join(",", CaoGaoColumns) + ") values (" + string.Join(",", Enumerable.Repeat("?", values.Count)) + ")", values.ToArray()))
            {
                cu.FillMyComboBox("select ID,BuyDepartment from CaoGao order by ID desc", CaoGaoList);
                MessageBox.Show("草稿保存成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void CaoGaoList_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CaoGaoList.SelectedIndex < 0) return;
            // Recording the ID here is what makes a later issue delete this draft.
            MainForm.m_caogaoid = ((ListItem)CaoGaoList.SelectedItem).Value;
            string[] caogao = new CUntily().GetCaoGao(MainForm.m_caogaoid);
            // ParseExact needs caogao[0] in exactly this year-month-day pattern and throws
            // FormatException otherwise.
            KaiPiaoDate.Value = DateTime.ParseExact(caogao[0], "yyyy年MM月dd日", null);
            // JiDaDaiMa and ShuiKongMa (1 and 2) stay those of the invoice on screen.
            for (int i = 3; i < caogao.Length; i++)
                SetText(Controls[CaoGaoColumns[i - 1]], caogao[i]);
        }
    }
}
