/*
 * Checks invoice stock-in through FaPiaoIn's handlers, the amount-in-capitals conversion of
 * Money.ConvertSum and the text filter of MyComboBox. Each test starts from a reset database with
 * admin logged in.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Insurance.Tests
{
    public class DataLayerTests
    {
        public DataLayerTests()
        {
            TestDb.Reset();
            MainForm.USERNAME = "admin";
        }

        /// <summary>
        /// Every box is answered Yes and only the last message is checked, so any confirmation
        /// shown before the completion notice is accepted.
        /// </summary>
        static FaPiaoIn StockIn(string daima, string from, string to)
        {
            FaPiaoIn f = new FaPiaoIn();
            var texts = Ui.Answer(DialogResult.Yes, () =>
            {
                Ui.Click(f, "FaPiaoIn_Load");
                Ui.Get<TextBox>(f, "FaPiaoDaiMa").Text = daima;
                Ui.Get<TextBox>(f, "FaPiaoNumber1").Text = from;
                Ui.Get<TextBox>(f, "FaPiaoNumber2").Text = to;
                Ui.Click(f, "Add_Click");
            });
            Assert.Equal("批量入库完成！\n\n请先领取发票再开据发票。", texts.Last());
            return f;
        }

        [Fact]
        public void StockInBooksTheRangeAndTheMonthGridShowsIt()
        {
            // Full-width digits from a Chinese input method are no invoice number.
            FaPiaoIn wide = new FaPiaoIn();
            Ui.Get<TextBox>(wide, "FaPiaoDaiMa").Text = "135081520003";
            Ui.Get<TextBox>(wide, "FaPiaoNumber1").Text = Ui.Get<TextBox>(wide, "FaPiaoNumber2").Text = "０００００１０１";
            Assert.Equal(new[] { "发票号码必须为8位数字！" }, Ui.Answer(DialogResult.Yes, () => Ui.Click(wide, "Add_Click")));

            FaPiaoIn f = StockIn("135081520003", "00000101", "00000150");
            DataGridView grid = Ui.Get<DataGridView>(f, "dataGridView2");
            // 00000101 to 00000150 inclusive is 50 invoices.
            Assert.Equal(50, grid.Rows.Count);
            Assert.Equal("00000101", grid.Rows[0].Cells[2].Value);
            Assert.Equal("未使用", grid.Rows[0].Cells[3].Value);
            Assert.Equal(DateTime.Now.ToString("yyyy-MM-dd"), grid.Rows[0].Cells[4].Value);
            Assert.Equal("管理员", grid.Rows[0].Cells[5].Value);
            // The #...# literal is the first day of the current month, so all 50 count as unused
            // and booked this month.
            Assert.Equal(50, new CUntily().GetRecordCount("InvoiceState=0 and InDate>=#" + DateTime.Now.ToString("yyyy-MM") + "-01#", "Invoice"));
        }

        [Fact]
        public void MoneyInCapitals()
        {
            Assert.Equal("贰拾陆万贰仟圆整", Money.ConvertSum("262000"));
            Assert.Equal("壹仟贰佰叁拾肆圆伍角陆分", Money.ConvertSum("1234.56"));
            // Each run of zeros inside a group reads as a single 零: 1 亿, 0001 万, 0010, then a 0 角
            // gives 零 before 伍分.
            Assert.Equal("壹亿零壹万零壹拾圆零伍分", Money.ConvertSum("100010010.05"));
            Assert.Equal("零圆整", Money.ConvertSum("0"));
            // Text that is no number gives an empty string.
            Assert.Equal("", Money.ConvertSum("abc"));
        }

        [Fact]
        public void MyComboBoxKeepsTheItemsThatContainTheText()
        {
            MyComboBox box = new MyComboBox();
            box.Items.Add(new ListItem("1", "525Li"));
            box.Items.Add(new ListItem("2", "A6L"));
            box.AddColumnName.Add("宝马 > ");
            box.AddColumnName.Add("奥迪 > ");
            // 宝马 occurs only in AddColumnName[0], so item 0 is kept though 525Li lacks it: each
            // item is matched together with the prefix at its own index.
            box.Text = "宝马";
            Ui.Call(box, "OnTextUpdate", EventArgs.Empty);
            Assert.Single(box.Items);
            Assert.Equal("525Li", box.Items[0].ToString());
            box.Text = "";
            Ui.Call(box, "OnTextUpdate", EventArgs.Empty);
            Assert.Equal(2, box.Items.Count);
        }
    }
}
