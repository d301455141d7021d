/*
 * Runs the invoice life cycle through the screens' own handlers: stock-in with FaPiaoIn, receiving
 * and returning ranges with CatchInvoice, issuing and drafting with ShouFei, and voiding with
 * ZuoFei and LiuShui. Each test starts from a reset database with admin logged in and clears
 * MainForm's static current-invoice fields, which would otherwise carry over from one test to the
 * next. The helpers answer message boxes through Ui.Answer and read results back through CUntily,
 * Count and Column.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Insurance.Tests
{
    public class InvoiceTests
    {
        /// <summary>
        /// Twelve digits, the length the range checks ask for; one digit fewer is refused.
        /// </summary>
        const string Code = "135081520003";

        public InvoiceTests()
        {
            TestDb.Reset();
            MainForm.USERNAME = "admin";
            MainForm.USERKIND = "系统管理员";
            MainForm.m_FaPiaoDaiMa = MainForm.m_FaPiaoNumber = "";
        }

        /// <summary>Books 00000101-00000110 in through FaPiaoIn's own handler.</summary>
        static void StockIn()
        {
            FaPiaoIn f = new FaPiaoIn();
            Ui.Answer(DialogResult.Yes, () =>
            {
                Ui.Click(f, "FaPiaoIn_Load");
                Ui.Get<TextBox>(f, "FaPiaoDaiMa").Text = Code;
                Ui.Get<TextBox>(f, "FaPiaoNumber1").Text = "00000101";
                Ui.Get<TextBox>(f, "FaPiaoNumber2").Text = "00000110";
                Ui.Click(f, "Add_Click");
            });
        }

        /// <summary>Runs 领取 or 退回 on CatchInvoice for a user and range; returns the messages.</summary>
        static List<string> Catch(string handler, string user, string code, string from, string to)
        {
            CatchInvoice c = new CatchInvoice();
            Ui.Click(c, "CatchInvoice_Load");
            Ui.Get<ComboBox>(c, "LingPiaoRen").SelectedItem = user;
            Ui.Get<TextBox>(c, "FaPiaoDaiMa").Text = code;
            Ui.Get<TextBox>(c, "FaPiaoNumber1").Text = from;
            Ui.Get<TextBox>(c, "FaPiaoNumber2").Text = to;
            // Every box gets OK, so the list holds each message the handler showed, whether
            // success or refusal.
            return Ui.Answer(DialogResult.OK, () => Ui.Click(c, handler));
        }

        /// <summary>
        /// The messages shown while loading come back through texts, since a refusal to open
        /// appears there.
        /// </summary>
        static ShouFei OpenShouFei(out List<string> texts)
        {
            ShouFei s = new ShouFei();
            texts = Ui.Answer(DialogResult.OK, () => Ui.Click(s, "ShouFei_Load"));
            return s;
        }

        static void Set(ShouFei s, string field, string text)
        {
            Ui.Get<Control>(s, field).Text = text;
        }

        static string Field(ShouFei s, string field)
        {
            return Ui.Get<Control>(s, field).Text;
        }

        static string Column(string column, string number)
        {
            string[] x = new CUntily().GetInvoiceXiangQing(Code, number);
            // names lists the columns in the order of GetInvoiceXiangQing's result, so a name's
            // index picks its value; a name missing from the list gives -1, and x[-1] throws
            // IndexOutOfRangeException.
            string[] names = { "KaiPiaoDate", "JiDaDaiMa", "ShuiKongMa", "BuyDepartment", "BuyCardCode", "BuyAddress", "BuyTel", "MailDepartment",
                "MailCardCode", "MailAddress", "MailTel", "CarPai", "CarDengJi", "CarKind", "CarShiBie", "CarFactory", "CarManager", "FuKuanJinE" };
            return x[Array.IndexOf(names, column)];
        }

        static int Count(string condition, params string[] values)
        {
            // condition is a where clause on Invoice, and its ? marks take values in order.
            return new CUntily().GetRecordCount(condition, "Invoice", values);
        }

        [Fact]
        public void ReceiveThenReturn()
        {
            StockIn();
            Assert.Equal(new[] { "发票领取成功！共领取5张。" }, Catch("bt_LingQu_Click", "admin", Code, "00000101", "00000105"));
            // 00000101 to 00000105 is five invoices; the receiver's real name 管理员 is stored beside
            // the user name.
            Assert.Equal(5, Count("LingPiaoRen='admin' and LingPiaoRenName='管理员'"));
            Assert.Equal(new[] { "发票退回成功！共退回2张。" }, Catch("bt_TuiHui_Click", "admin", Code, "00000104", "00000105"));
            Assert.Equal(3, Count("LingPiaoRen='admin'"));
            // Returning 104 and 105 leaves three, none above 00000103.
            Assert.Equal(0, Count("LingPiaoRen='admin' and InvoiceNumber>'00000103'"));
        }

        [Fact]
        public void RangeRulesGiveTheirMessages()
        {
            StockIn();
            Assert.Equal("发票代码必须为12位数字！", Catch("bt_LingQu_Click", "admin", "13508152000", "00000101", "00000105").Single());
            Assert.Equal("发票号码必须为8位数字！", Catch("bt_LingQu_Click", "admin", Code, "101", "00000105").Single());
            Assert.Equal("结尾号码不能小于开始号码！", Catch("bt_LingQu_Click", "admin", Code, "00000105", "00000101").Single());
            // The stock holds only 00000101 to 00000110, so 201 to 205 has nothing to receive.
            Assert.Equal("该范围内没有可领取的发票！", Catch("bt_LingQu_Click", "admin", Code, "00000201", "00000205").Single());
            // Nothing has been received yet, so there is nothing to return.
            Assert.Equal("该范围内没有可退回的发票！", Catch("bt_TuiHui_Click", "admin", Code, "00000101", "00000105").Single());
            // No refused call set a receiver.
            Assert.Equal(0, Count("LingPiaoRen<>''"));
        }

        [Fact]
        public void NextInvoiceIsTheFirstUnusedOneOfTheReceiver()
        {
            List<string> texts;
            OpenShouFei(out texts);
            Assert.Equal("没有可开据的发票！\n\n请先领取发票再开据发票。", texts.Single());

            StockIn();
            // Inserted directly so that zhang can be picked as a receiver.
            new CUntily().ExecSql("insert into Users (UserName,PWD,UserKind,RealName,Power) values ('zhang','','普通','张三','1111001')");
            Catch("bt_LingQu_Click", "zhang", Code, "00000101", "00000102");
            Catch("bt_LingQu_Click", "admin", Code, "00000103", "00000104");
            // admin holds 103 and 104, and zhang holds 101 and 102; each user gets the first
            // unused number of their own, and load also stores it in MainForm.m_FaPiaoNumber.
            Assert.Equal("00000103", Field(OpenShouFei(out texts), "FaPiaoNumber"));
            Assert.Equal("00000103", MainForm.m_FaPiaoNumber);
            MainForm.USERNAME = "zhang";
            Assert.Equal("00000101", Field(OpenShouFei(out texts), "FaPiaoNumber"));
        }

        [Fact]
        public void IssueSavesPrintsAndMovesOn()
        {
            StockIn();
            Catch("bt_LingQu_Click", "admin", Code, "00000101", "00000105");
            CUntily cu = new CUntily();
            // One buyer row: name, address, card code and phone, which picking index 0 below fills
            // in.
            cu.ExecSql("insert into Setup_Buy values ('王先生','示例省示例市示例路1号','123456789012345678','13800000000')");
            // Defaults for the seller and seal fields that load is expected to fill.
            cu.ExecSql("update PreContent set MaiDepartment='示例甲公司', QiangZhang='示例甲公司'");
            cu.ExecSql("insert into Setup_CarKind (CarKind) values ('小型轿车')");

            List<string> texts;
            ShouFei s = OpenShouFei(out texts);
            Assert.Empty(texts);
            Assert.Equal(Code, MainForm.m_FaPiaoDaiMa);
            Assert.Equal("00000101", Field(s, "FaPiaoNumber"));
            Assert.Equal("示例甲公司", Field(s, "MailDepartment"));
            Assert.Equal("示例甲公司", Field(s, "QianZhang"));
            Assert.Equal("管理员", Field(s, "JingShouRen"));
            // The tax-control code is expected to equal MakeShuiKongMa for this code and number.
            Assert.Equal(cu.MakeShuiKongMa(Code, "00000101"), Field(s, "ShuiKongMa"));

            Ui.Get<ComboBox>(s, "BuyDepartment").SelectedIndex = 0;
            Assert.Equal("示例省示例市示例路1号", Field(s, "BuyAddress"));
            Assert.Equal("123456789012345678", Field(s, "BuyCardCode"));
            Ui.Get<ComboBox>(s, "CarKind").SelectedIndex = 0;
            Set(s, "FuKuanJinE", "262000");
            // Setup_ShuiLv holds 2 and 1 percent.
            Assert.Equal("贰拾陆万贰仟圆整", Field(s, "FuKuanJinEDaXie"));
            // 262000 × 2% = 5240.00 and 262000 × 1% = 2620.00.
            Assert.Equal("5240.00", Field(s, "ZengZhiShui"));
            Assert.Equal("2620.00", Field(s, "FuWuFei"));
            // The service fee is overwritten by hand; the saved row has 3000, not the 2620
            // computed.
            Set(s, "FuWuFei", "3000");

            // Yes answers the print confirmation, which is the only message.
            texts = Ui.Answer(DialogResult.Yes, () => Ui.Click(s, "bt_KaiPiao_Click"));
            Assert.Equal(new[] { "确定打印吗？" }, texts);
            Assert.Equal(1, Count("InvoiceNumber='00000101' and InvoiceState=1 and OutUserName='管理员' and FuWuFei=3000 and ZengZhiShui=5240 and OutDate>=?", DateTime.Now.ToString("yyyy-MM-dd")));
            Assert.Equal("王先生", Column("BuyDepartment", "00000101"));
            Assert.Equal("小型轿车", Column("CarKind", "00000101"));
            Assert.Equal("262000", Column("FuKuanJinE", "00000101"));
            Assert.Equal(cu.MakeShuiKongMa(Code, "00000101"), Column("ShuiKongMa", "00000101"));
            // After issuing, the form moves to the next unused number and clears the buyer.
            Assert.Equal("00000102", Field(s, "FaPiaoNumber"));
            Assert.Equal("", Field(s, "BuyDepartment"));
            // 发票作废 offers the invoice just printed.
            Assert.Equal("00000101", MainForm.m_FaPiaoNumber);

            // The same buyer picked again for the next invoice comes back with its name.
            Ui.Get<ComboBox>(s, "BuyDepartment").SelectedIndex = 0;
            Set(s, "FuKuanJinE", "1000");
            Ui.Answer(DialogResult.Yes, () => Ui.Click(s, "bt_KaiPiao_Click"));
            // Both name and address are saved for the second invoice too.
            Assert.Equal("王先生", Column("BuyDepartment", "00000102"));
            Assert.Equal("示例省示例市示例路1号", Column("BuyAddress", "00000102"));
        }

        [Fact]
        public void IssueChecksGiveTheirMessageAndSaveNothing()
        {
            StockIn();
            Catch("bt_LingQu_Click", "admin", Code, "00000101", "00000101");
            // Turns on the seller card-code length check with 18 digits.
            new CUntily().ExecSql("update Setup_MailCardLength set IsMailCard=1, MailCardLength=18");
            List<string> texts;
            ShouFei s = OpenShouFei(out texts);
            Func<string> issue = () => Ui.Answer(DialogResult.OK, () => Ui.Click(s, "bt_KaiPiao_Click")).Single();
            // The checks come in order: buyer, seller, empty total, non-numeric total, card-code
            // length; filling each field brings the next message.
            Assert.Equal("买方单位/个人不能为空！", issue());
            Set(s, "BuyDepartment", "王先生");
            Assert.Equal("卖方单位/个人不能为空！", issue());
            Set(s, "MailDepartment", "示例甲公司");
            Assert.Equal("车价合计不能为空！", issue());
            Set(s, "FuKuanJinE", "26万");
            Assert.Equal("车价合计必须为数字！", issue());
            Set(s, "FuKuanJinE", "262000");
            Set(s, "MailCardCode", "12345678901234567");
            Assert.Equal("卖方单位代码/身份证号码必须为18位！", issue());
            // All ten stocked invoices are still unused, so no refused issue saved anything.
            Assert.Equal(10, Count("InvoiceState=0"));
        }

        [Fact]
        public void DraftComesBack()
        {
            StockIn();
            Catch("bt_LingQu_Click", "admin", Code, "00000101", "00000102");
            List<string> texts;
            ShouFei s = OpenShouFei(out texts);
            Set(s, "BuyDepartment", "王先生");
            Set(s, "CarPai", "冀R12345");
            Set(s, "FuKuanJinE", "1234.56");
            // The picker gets a fixed day that the reopened draft must bring back.
            Ui.Get<DateTimePicker>(s, "KaiPiaoDate").Value = new DateTime(2024, 5, 6);
            Assert.Equal("草稿保存成功！", Ui.Answer(DialogResult.OK, () => Ui.Click(s, "bt_CaoGao_Click")).Single());

            s = OpenShouFei(out texts);
            // A newly opened ShouFei starts empty; the draft comes back only once it is picked in
            // CaoGaoList.
            Assert.Equal("", Field(s, "BuyDepartment"));
            Ui.Get<ComboBox>(s, "CaoGaoList").SelectedIndex = 0;
            // Picking the draft sets MainForm.m_caogaoid to something other than 0.
            Assert.NotEqual("0", MainForm.m_caogaoid);
            Assert.Equal("王先生", Field(s, "BuyDepartment"));
            Assert.Equal("冀R12345", Field(s, "CarPai"));
            // The capitals follow the restored amount of 1234.56.
            Assert.Equal("壹仟贰佰叁拾肆圆伍角陆分", Field(s, "FuKuanJinEDaXie"));
            Assert.Equal(new DateTime(2024, 5, 6), Ui.Get<DateTimePicker>(s, "KaiPiaoDate").Value.Date);
        }

        [Fact]
        public void VoidThenUnvoidInLiuShui()
        {
            StockIn();
            CUntily cu = new CUntily();
            // Marks 00000101 as issued now, directly and without ShouFei.
            cu.ExecSql("update Invoice set InvoiceState=1, OutDate=? where InvoiceNumber='00000101'", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            MainForm.m_FaPiaoDaiMa = Code;
            // ZuoFei loads with the static current invoice set here.
            MainForm.m_FaPiaoNumber = "00000101";
            ZuoFei z = new ZuoFei();
            Ui.Click(z, "ZuoFei_Load");
            // Yes answers the confirmation, and the success notice follows.
            Assert.Equal(new[] { "确实要作废该发票吗？", "发票作废成功！" }, Ui.Answer(DialogResult.Yes, () => Ui.Click(z, "bt_OK_Click")));
            Assert.Equal(1, Count("InvoiceNumber='00000101' and InvoiceState=3 and NoUserName='管理员' and NoDate>=?", DateTime.Now.ToString("yyyy-MM-dd")));
            // Voiding again is refused once the state is 3.
            Assert.Equal("该发票已作废！", Ui.Answer(DialogResult.OK, () => Ui.Click(z, "bt_OK_Click")).Single());
            Ui.Get<TextBox>(z, "FaPiaoNumber").Text = "00000201";
            // 00000201 was never stocked.
            Assert.Equal("不存在该发票！", Ui.Answer(DialogResult.OK, () => Ui.Click(z, "bt_OK_Click")).Single());

            LiuShui l = new LiuShui();
            using (Form host = new Form())
            {
                host.Controls.Add(l);
                // Shown on a host, as BaseDataTests' Show does, before Find is clicked.
                host.Show();
                Ui.Click(l, "Find_Click");
                DataGridView grid = Ui.Get<DataGridView>(l, "dataGridView1");
                // The voided invoice is listed first, with 作废 in the state column.
                Assert.Equal("作废", grid.Rows[0].Cells[5].Value);
                grid.Rows[0].Selected = true;
                Ui.Answer(DialogResult.Yes, () => Ui.Click(l, "NoZuoFei_Click"));
            }
            // Un-voiding leaves state 2, not the issued state 1 set at the start.
            Assert.Equal("2", cu.GetInvoiceState(Code, "00000101"));
        }
    }
}
