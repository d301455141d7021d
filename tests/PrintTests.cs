using System;
using System.Windows.Forms;
using Xunit;

namespace Insurance.Tests
{
    // Print settings: page setup, print parameters, print coordinates, preset contents.
    public class PrintTests
    {
        /// <summary>
        /// Every test starts from the database the build made, signed in as the administrator, so
        /// no saved setting leaks from one test into the next.
        /// </summary>
        public PrintTests()
        {
            TestDb.Reset();
            MainForm.USERNAME = "admin";
            MainForm.USERKIND = "系统管理员";
        }

        [Fact]
        public void PageSetupSavesOffsetsSizeFontAndRowHeight()
        {
            PrintSetup form = new PrintSetup();
            Ui.Call(form, "PrintSetup_Load", null, EventArgs.Empty);
            // The load fills the boxes from the stored page setup, and 241 is that stored width.
            Assert.Equal("241", Ui.Get<TextBox>(form, "InvoiceWidth").Text);
            Ui.Get<TextBox>(form, "X").Text = "-5";
            Ui.Get<TextBox>(form, "Y").Text = "3.5";
            Ui.Get<TextBox>(form, "InvoiceWidth").Text = "240";
            Ui.Get<TextBox>(form, "FontSize").Text = "12";
            Ui.Get<ComboBox>(form, "FontKind").Text = "黑体";
            Ui.Get<TextBox>(form, "RowHeight").Text = "8";
            // Yes answers the save confirmation.
            Ui.Answer(DialogResult.Yes, () => Ui.Click(form, "bt_OK_Click"));

            CUntily cu = new CUntily();
            // GetPrintXY gives X, Y and the width as typed. The fourth value has no box on this
            // form and stays 178.
            Assert.Equal(new[] { "-5", "3.5", "240", "178" }, cu.GetPrintXY());
            Assert.Equal(12f, cu.GetFontSize());
            Assert.Equal("黑体", cu.GetFontKind());
            Assert.Equal(8f, cu.GetRowHeight());
        }

        [Fact]
        public void PageSetupRefusesAWidthThatIsNotAWholeNumber()
        {
            PrintSetup form = new PrintSetup();
            Ui.Call(form, "PrintSetup_Load", null, EventArgs.Empty);
            Ui.Get<TextBox>(form, "X").Text = "9";
            Ui.Get<TextBox>(form, "InvoiceWidth").Text = "240.5";
            var texts = Ui.Answer(DialogResult.Yes, () => Ui.Click(form, "bt_OK_Click"));

            // There is one refusal, naming whole numbers, and nothing is kept: the valid X of 9 is
            // dropped together with the width.
            Assert.Contains("整数", Assert.Single(texts));
            Assert.Equal(new[] { "0", "0", "241", "178" }, new CUntily().GetPrintXY());
        }

        [Fact]
        public void PrintParametersLoadAndSaveEveryColumn()
        {
            PrintParamter form = new PrintParamter();
            Ui.Call(form, "PrintParamter_Load", null, EventArgs.Empty);
            Assert.Equal("yyyy年MM月dd日", Ui.Get<ComboBox>(form, "DateFormat").Text);
            Assert.Equal("￥", Ui.Get<TextBox>(form, "XiaoXieJine").Text);
            Ui.Get<ComboBox>(form, "taoda").Text = "否";
            Ui.Get<ComboBox>(form, "erweima").Text = "否";
            Ui.Get<ComboBox>(form, "DateFormat").Text = "yyyy-MM-dd";
            Ui.Get<ComboBox>(form, "Yuan").Text = "元";
            Ui.Get<TextBox>(form, "XiaoXieJine").Text = "RMB";
            Ui.Get<ComboBox>(form, "XiaoXieBehind").Text = "是";
            Ui.Answer(DialogResult.OK, () => Ui.Click(form, "bt_OK_Click"));

            // As StartTests reads them, taoda, erweima and the date format sit at 2, 3 and 4. The
            // unit lands at 7 and the amount prefix at 12.
            Assert.Equal(new[] { "是", "是", "否", "否", "yyyy-MM-dd", "否", "是", "元", "是", "是", "否", "是", "RMB", "是" },
                new CUntily().GetPrintParameter());
        }

        [Fact]
        public void CoordinatesSaveAndGetZuoBiaoReadsThem()
        {
            PrintZuoBiao control = new PrintZuoBiao();
            Ui.Call(control, "PrintZuoBiao_Load", null, EventArgs.Empty);
            DataGridView grid = Ui.Get<DataGridView>(control, "dataGridView1");
            Assert.Equal(34, grid.Rows.Count);
            Assert.Equal("买方单位/个人", grid.Rows[4].Cells[1].Value);
            grid.Rows[4].Cells[2].Value = "60";
            grid.Rows[4].Cells[3].Value = "50";
            Ui.Get<TextBox>(control, "EWM_X").Text = "10.5";
            Ui.Get<TextBox>(control, "EWM_Width").Text = "7";
            Ui.Answer(DialogResult.OK, () => Ui.Click(control, "bt_Save_Click"));

            CUntily cu = new CUntily();
            int[,] zuobiao = cu.GetZuoBiao();
            // GetZuoBiao holds a row's X in [row, 0] and its Y in [row, 1]. Row 0 keeps its stored
            // 168.
            Assert.Equal(60, zuobiao[4, 0]);
            Assert.Equal(50, zuobiao[4, 1]);
            Assert.Equal(168, zuobiao[0, 0]);
            // The middle value has no box on this form and stays -31.
            Assert.Equal(new[] { "10.5", "-31", "7" }, cu.GetEWMXY());
        }

        [Fact]
        public void CoordinatesRefuseANumberThatIsNotWhole()
        {
            PrintZuoBiao control = new PrintZuoBiao();
            Ui.Call(control, "PrintZuoBiao_Load", null, EventArgs.Empty);
            DataGridView grid = Ui.Get<DataGridView>(control, "dataGridView1");
            grid.Rows[0].Cells[2].Value = "100";
            grid.Rows[4].Cells[2].Value = "4.5";
            var texts = Ui.Answer(DialogResult.OK, () => Ui.Click(control, "bt_Save_Click"));

            // The refusal names the label of the bad cell's row, and the valid 100 in row 0 is not
            // kept either.
            Assert.Contains("买方单位/个人", Assert.Single(texts));
            Assert.Equal(168, new CUntily().GetZuoBiao()[0, 0]);
        }

        [Fact]
        public void PresetContentsSaveAndGetPreContentReturnsThem()
        {
            PreContentDialog form = new PreContentDialog();
            Ui.Call(form, "PreContentDialog_Load", null, EventArgs.Empty);
            string[] names = { "MaiDepartment", "MaiCode", "MaiAddress", "MaiTel", "PaiDepartment", "PaiAddress", "PaiShiBieHao",
                "PaiBank", "PaiTel", "ShiChang", "ShiChangAddress", "ShiChangShiBieHao", "ShiChangBank", "ShiChangTel", "QiangZhang", "ManageName" };
            for (int i = 0; i < names.Length; i++)
            {
                // Each value ends in an apostrophe, so a quote character in the text must come
                // back unchanged.
                Ui.Get<TextBox>(form, names[i]).Text = "值" + i + "'";
            }
            Ui.Answer(DialogResult.OK, () => Ui.Click(form, "bt_OK_Click"));

            string[] content = new CUntily().GetPreContent();
            for (int i = 0; i < names.Length; i++)
            {
                // GetPreContent returns the values in the order of names.
                Assert.Equal("值" + i + "'", content[i]);
            }
        }
    }
}
