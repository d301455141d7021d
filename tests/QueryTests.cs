using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Mono.Data.Sqlite;
using Xunit;

namespace Insurance.Tests
{
    public class QueryTests
    {
        /// <summary>
        /// Every seeded invoice shares this code, so a number alone picks the invoice.
        /// </summary>
        const string DaiMa = "135081520003";
        static readonly DateTime Start = new DateTime(2024, 3, 1), End = new DateTime(2024, 3, 31);

        // March 2024 is the range: the first day, the last day late in the evening and a void are
        // inside; the 1st of April, February and the unused stock are not issued in it.
        public QueryTests()
        {
            TestDb.Reset();
            MainForm.USERNAME = "admin";
            MainForm.USERKIND = "系统管理员";
            // In the figures below, state 1 rows count as issued, state 3 as voided and state 0 as
            // unused stock.
            Add("00000001", "2024-02-20", "1", "2024-03-01 09:00:00", "1000", null);
            Add("00000002", "2024-02-20", "1", "2024-03-31 23:30:00", "200.5", null);
            Add("00000003", "2024-02-20", "3", "2024-03-15 10:00:00", "50", "2024-03-16 11:00:00");
            Add("00000004", "2024-02-20", "1", "2024-04-01 00:00:00", "999", null);
            Add("00000005", "2024-02-20", "0", null, null, null);
            Add("00000006", "2024-03-10", "0", null, null, null);
            // This one is issued and voided in February, so it shows in no March list or figure.
            Add("00000007", "2024-01-05", "3", "2024-02-10 10:00:00", "70", "2024-02-29 16:00:00");
            // Only 00000001 carries a service fee, which is the 30.00 total of the service fee
            // sheet.
            new CUntily().ExecSql("update Invoice set FuWuFei=30 where InvoiceNumber='00000001'");
        }

        static void Add(string number, string inDate, string state, string outDate, string money, string noDate)
        {
            CUntily cu = new CUntily();
            cu.ExecSql("insert into Invoice (InvoiceDaiMa,InvoiceNumber,InDate,InUserName,InvoiceState) values (?,?,?,'管理员',?)", DaiMa, number, inDate, state);
            if (outDate != null)
                cu.ExecSql("update Invoice set OutDate=?,KaiPiaoDate=?,FuKuanJinE=?,JingShouRen='管理员',BuyDepartment='张三',MailDepartment='李四',CarPai='冀A12345' where InvoiceNumber=?", outDate, outDate, money, number);
            if (noDate != null)
                cu.ExecSql("update Invoice set NoDate=?,NoUserName='管理员' where InvoiceNumber=?", noDate, number);
        }

        static void Range(object screen, DateTime start, DateTime end)
        {
            Ui.Get<DateTimePicker>(screen, "StartDate").Value = start;
            Ui.Get<DateTimePicker>(screen, "EndDate").Value = end;
        }

        static string[][] Sheet(string name)
        {
            // Sheets are read from the current folder, which TestDb.Reset sets to the output
            // folder. Cells are split at tabs.
            return File.ReadAllLines(name + ".txt").Select(l => l.Split('\t')).ToArray();
        }

        static string[] Column(DataGridView grid, int column)
        {
            // The cast throws if a cell holds anything but a string or null.
            return grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[column].Value).ToArray();
        }

        // Runs the action; the details dialog it opens is read (number, date, buyer, void mark) and closed.
        static List<string> Details(Action action)
        {
            // The poll runs on the UI thread. Its ticks are handled by the modal dialog's message
            // loop while the action waits. A dialog that never opens leaves the list empty.
            var seen = new List<string>();
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (FaPiaoXiangQingDialog f in Application.OpenForms.OfType<FaPiaoXiangQingDialog>().Where(f => f.Visible).ToList())
                {
                    seen.AddRange(new[] { Ui.Get<Control>(f, "FaPiaoNumber").Text, Ui.Get<DateTimePicker>(f, "KaPiaoDate").Value.ToString("yyyy-MM-dd"), Ui.Get<Control>(f, "BuyDepartment").Text, Ui.Get<Label>(f, "IsZuoFei").Visible ? "已作废" : "" });
                    f.Close();
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Dispose(); }
            return seen;
        }

        [Fact]
        public void LookupOpensTheDetailsOrSaysWhy()
        {
            FaPiaoXiangQing f = new FaPiaoXiangQing();
            // An empty code and number, then an unknown number, each give exactly one message.
            Assert.Equal(new[] { "请输入发票代码和发票号码！" }, Ui.Answer(DialogResult.OK, () => Ui.Click(f, "Find_Click")));
            Ui.Get<TextBox>(f, "FaPiaoDaiMa").Text = DaiMa;
            Ui.Get<TextBox>(f, "FaPiaoNumber").Text = "00000099";
            Assert.Equal(new[] { "不存在该发票！" }, Ui.Answer(DialogResult.OK, () => Ui.Click(f, "Find_Click")));
            Ui.Get<TextBox>(f, "FaPiaoNumber").Text = "00000003";
            // The date shown is the issue date of the 15th, not the void date of the 16th, and the
            // void mark shows.
            Assert.Equal(new[] { "00000003", "2024-03-15", "张三", "已作废" }, Details(() => Ui.Click(f, "Find_Click")));
        }

        [Fact]
        public void VoidListShowsTheRangesVoidsByNoDate()
        {
            InvoiceZuoFeiList f = new InvoiceZuoFeiList();
            Range(f, Start, End);
            Ui.Click(f, "Find_Click");
            DataGridView grid = Ui.Get<DataGridView>(f, "dataGridView1");
            // Only the March void is listed, because 00000007 was voided on the 29th of February.
            // Column 3 is the void date.
            Assert.Equal(new[] { "00000003" }, Column(grid, 1));
            Assert.Equal("2024-03-16", grid.Rows[0].Cells[3].Value);
            Assert.Equal("作废份数：1", Ui.Get<Label>(f, "HeJi").Text);
            // The details open in either 日期格式 the program offers.
            new CUntily().ExecSql("update BaseSetup set DateFormat='yyyy-MM-dd'");
            Assert.Equal(new[] { "00000003", "2024-03-15", "张三", "已作废" }, Details(() => Ui.Call(f, "dataGridView1_CellDoubleClick", null, new DataGridViewCellEventArgs(0, 0))));
        }

        [Fact]
        public void StatisticsEqualReportDatasStatisticsSheet()
        {
            ReportData report = new ReportData();
            // Kind 1 writes the usage statistics sheet. Its figures start on the fourth line, in
            // the second column.
            Ui.Get<ComboBox>(report, "St_ReportKind").SelectedIndex = 1;
            Range(report, Start, End);
            Ui.Answer(DialogResult.Yes, () => Ui.Click(report, "MakeReport_Click"));
            string[] sheet = Sheet("发票使用情况统计表").Skip(3).Take(6).Select(r => r[1]).ToArray();

            InvoiceTongJi f = new InvoiceTongJi();
            Range(f, Start, End);
            Ui.Click(f, "Find_Click");
            string[] screen = Column(Ui.Get<DataGridView>(f, "dataGridView1"), 1);
            // Opening stock (unused, booked before), booked in range, issued in range (the void
            // counted, the 1st of April not), amount without the void, voided by NoDate, unused now.
            string[] figures = { "1", "1", "3", "1,200.50", "1", "2" };
            // 1000 + 200.5 = 1,200.50. The 50 of the void is left out of the amount, though the
            // void counts as issued. Screen and sheet must agree figure for figure.
            Assert.Equal(figures, screen);
            Assert.Equal(figures, sheet);
        }

        [Fact]
        public void LiuShuiListsCountsAndWritesItsSheet()
        {
            LiuShui f = new LiuShui();
            Range(f, Start, End);
            Ui.Click(f, "Find_Click");
            // The list is sorted because grid order is not part of the check. 00000002 at 23:30 on
            // the end day is in, and 00000004 at midnight on the 1st of April is out.
            Assert.Equal(new[] { "00000001", "00000002", "00000003" }, Column(Ui.Get<DataGridView>(f, "dataGridView1"), 1).OrderBy(n => n));
            string total = "开票份数：3  其中作废：1  合计：1,200.50";
            Assert.Equal(total, Ui.Get<Label>(f, "HeJi").Text);
            Ui.Answer(DialogResult.Yes, () => Ui.Click(f, "MakeReport_Click"));
            string[][] sheet = Sheet("发票使用情况明细表");
            // The sheet has seven lines, with the total line last.
            Assert.Equal(7, sheet.Length);
            // The void stays in the list with its 50.00 and the state 作废.
            Assert.Equal(new[] { DaiMa, "00000003", "50.00", "2024-03-15", "管理员", "作废" }, sheet.Single(r => r.Length > 1 && r[1] == "00000003"));
            Assert.Equal(total, sheet[6][0]);
        }

        [Fact]
        public void ReportDataWritesItsThreeFormats()
        {
            ReportData report = new ReportData();
            ComboBox kind = Ui.Get<ComboBox>(report, "St_ReportKind");
            Range(report, Start, End);
            var messages = new List<string>();
            for (int i = 0; i < 3; i++)
            {
                kind.SelectedIndex = i;
                messages.AddRange(Ui.Answer(DialogResult.Yes, () => Ui.Click(report, "MakeReport_Click")));
            }
            // Each kind asks once and shows no other message.
            Assert.Equal(3, messages.Count(m => m == "确实要生成报表吗？"));
            Assert.Equal(3, messages.Count);

            string[][] kaiju = Sheet("二手车销售统一发票开具信息表");
            // Rows follow the issue date, not the number, and a void is marked with a leading
            // asterisk.
            Assert.Equal(new[] { "00000001", "* 00000003", "00000002" }, kaiju.Skip(3).Take(3).Select(r => r[3]));
            Assert.Equal(new[] { "", "合计", "", "", "1,200.50" }, kaiju[6].Take(5));
            // The row holds the opening stock, the stock booked, the number issued with its void
            // count, and the stock left.
            Assert.Equal(new[] { "1", "1", "3 作废1张", "2" }, Sheet("二手车销售统一发票领用存月报表")[3]);

            Assert.Equal("开票份数：3  其中作废：1  合计：1,200.50", Sheet("发票使用情况明细表")[6][0]);

            string[][] fuwu = Sheet("服务费综合信息表");
            // The void is not in the service fee sheet. The total row carries the 30 fee of
            // 00000001 in column 10.
            Assert.Equal(new[] { "00000001", "00000002" }, fuwu.Skip(3).Take(2).Select(r => r[8]));
            Assert.Equal(new[] { "合计", "30.00", "0.00" }, new[] { fuwu[5][0], fuwu[5][10], fuwu[5][11] });
        }

        [Fact]
        public void ExportWritesOneTableRowPerInvoice()
        {
            AllInvoiceDialog f = new AllInvoiceDialog();
            Range(f, new DateTime(2024, 4, 2), new DateTime(2024, 4, 30));
            // The 2nd to the 30th of April holds no issue, since 00000004 falls on the 1st.
            Assert.Equal(new[] { "该时间段内没有开据的发票！" }, Ui.Answer(DialogResult.OK, () => Ui.Click(f, "bt_OK_Click")));

            string file = Path.Combine(Path.GetTempPath(), "query_export.doc");
            // The end passed is the 1st of April, so the invoice at 23:30 on the 31st is inside.
            List<string[]> invoices = new CUntily().GetAllInvoiceXiangQing(Start, End.AddDays(1));
            Ui.Answer(DialogResult.OK, () => Ui.Call(f, "SaveFile", invoices, file));
            string[][] rows = File.ReadAllLines(file).Where(l => l.Contains("\t")).Select(l => l.Split('\t')).ToArray();
            // Only lines with tabs belong to the table: a header row and one row per invoice.
            Assert.Equal(4, rows.Length);
            Assert.Equal(new[] { "开票日期", "发票代码", "发票号码" }, rows[0].Take(3));
            Assert.Equal(new[] { "00000001", "00000002", "00000003" }, rows.Skip(1).Select(r => r[2]).OrderBy(n => n));
            // Column 34 marks the void.
            Assert.Equal("作废", rows.Single(r => r[2] == "00000003")[34]);
        }

        [Fact]
        public void ImportBringsABackupBack()
        {
            CUntily cu = new CUntily();
            cu.ExecSql("insert into Setup_CarKind (CarKind) values (?)", "轿车");
            string backup = Path.Combine(Path.GetTempPath(), "query_backup.mdb");
            // The copy is taken after 轿车 was added, so only an import can bring it back after the
            // reset.
            File.Copy("Insurance.mdb", backup, true);
            TestDb.Reset();

            InputDataDialog f = new InputDataDialog();
            Assert.Equal(new[] { "请先选择要导入的数据文件！" }, Ui.Answer(DialogResult.Yes, () => Ui.Click(f, "bt_Input_Click")));
            Ui.Get<TextBox>(f, "FilePath").Text = backup;
            Assert.Equal("数据导入成功！", Ui.Answer(DialogResult.Yes, () => Ui.Click(f, "bt_Input_Click")).Last());
            // Invoices, base data and users all come back.
            Assert.Equal(7, cu.GetRecordCount("", "Invoice"));
            Assert.Equal(1, cu.GetRecordCount("CarKind=?", "Setup_CarKind", "轿车"));
            Assert.Equal(1, cu.GetRecordCount("UserName=?", "Users", "admin"));

            // A row this table cannot take (an ID that is no number) fails the import and leaves
            // the table as it was, and the database free for the next write.
            using (SqliteConnection c = new SqliteConnection("Data Source=" + backup))
            {
                c.Open();
                // The backup file opens as an SQLite database. The table is rebuilt with a text ID
                // that holds no number.
                new SqliteCommand("drop table Setup_CarKind; create table Setup_CarKind (ID text, CarKind text); insert into Setup_CarKind values ('一','货车')", c).ExecuteNonQuery();
            }
            Assert.StartsWith("导入失败！", Ui.Answer(DialogResult.Yes, () => Ui.Click(f, "bt_Input_Click")).Last());
            Assert.Equal(1, cu.GetRecordCount("CarKind=?", "Setup_CarKind", "轿车"));
            // An empty list means the delete raised no message box.
            Assert.Empty(Ui.Answer(DialogResult.OK, () => cu.ExecSql("delete from Setup_CarKind")));
        }

        [Fact]
        public void ImportOfAnOldVersionBringsItsInvoices()
        {
            // An old version keeps the invoice content in a table of its own, InvoiceContent.
            string old = Path.Combine(Path.GetTempPath(), "query_old.mdb");
            File.Copy("Insurance.mdb", old, true);
            using (SqliteConnection c = new SqliteConnection("Data Source=" + old))
            {
                c.Open();
                // Invoice keeps only the stock and state columns, and the full rows move to
                // InvoiceContent.
                new SqliteCommand("create table OldInvoice as select InvoiceID,InvoiceDaiMa,InvoiceNumber,InDate,InUserName,OutDate,OutUserName,InvoiceState,NoDate,NoUserName from Invoice;"
                    + "create table InvoiceContent as select * from Invoice; drop table Invoice; alter table OldInvoice rename to Invoice", c).ExecuteNonQuery();
            }
            string backup = Path.Combine(Path.GetTempPath(), "query_backup.mdb");
            File.Copy("Insurance.mdb", backup, true);
            TestDb.Reset();

            // A backup of this version is no old-version file: nothing is imported, and it says so.
            InputDataDialog f = new InputDataDialog();
            Ui.Get<TextBox>(f, "FilePath").Text = backup;
            Assert.StartsWith("导入失败！", Ui.Answer(DialogResult.Yes, () => Ui.Click(f, "bt_InputOld_Click")).Last());
            Ui.Get<TextBox>(f, "FilePath").Text = old;
            // All seven invoices come back, with the count in the message.
            Assert.Equal("数据导入成功！共导入7张发票。", Ui.Answer(DialogResult.Yes, () => Ui.Click(f, "bt_InputOld_Click")).Last());
            CUntily cu = new CUntily();
            Assert.Equal(7, cu.GetRecordCount("", "Invoice"));
            // In the old file the buyer, at index 3 of the details, exists only in InvoiceContent,
            // so that table was read.
            Assert.Equal("张三", cu.GetInvoiceXiangQing(DaiMa, "00000003")[3]);
            Assert.Equal("3", cu.GetInvoiceState(DaiMa, "00000003"));
        }

        [Fact]
        public void DataInitEmptiesInvoicesAndKeepsBaseData()
        {
            CUntily cu = new CUntily();
            cu.ExecSql("insert into CaoGao (BuyDepartment) values (?)", "张三");
            cu.ExecSql("insert into Setup_CarKind (CarKind) values (?)", "轿车");
            List<string> messages = Ui.Answer(DialogResult.Yes, () => Ui.Click(new DataInit(), "bt_OK_Click"));
            Assert.Equal("数据初始化完成！", messages.Last());
            // Both issued invoices and drafts are gone, while the car kind added before and the
            // one user stay.
            Assert.Equal(0, cu.GetRecordCount("", "Invoice") + cu.GetRecordCount("", "CaoGao"));
            Assert.Equal(1, cu.GetRecordCount("", "Setup_CarKind"));
            Assert.Equal(1, cu.GetRecordCount("", "Users"));
        }
    }
}
