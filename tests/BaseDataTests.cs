/*
 * Drives the user, password, base-data list, ticket-agent and VAT screens through their own event
 * handlers, then checks the database through CUntily. xUnit makes a new instance for each test, so
 * the constructor resets the test database and logs in as admin before every test, and Dispose
 * closes the host form. Screens are either added to that host with Show or have their Load handler
 * called directly, and the texts returned by Ui.Answer are compared with the messages each step
 * should show.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace Insurance.Tests
{
    public class BaseDataTests : IDisposable
    {
        Form host = new Form();

        public BaseDataTests()
        {
            TestDb.Reset();
            MainForm.USERNAME = "admin";
            MainForm.USERKIND = "系统管理员";
        }

        public void Dispose()
        {
            host.Dispose();
        }

        /// <summary>Shows the screen as the main window does, so Load runs and the grid has a handle.</summary>
        T Show<T>(T screen) where T : Control
        {
            host.Controls.Add(screen);
            host.Show();
            return screen;
        }

        /// <summary>
        /// row is a 0-based index into dataGridView1; selecting it is what the screen under test
        /// reacts to, as the field checks after each Pick show.
        /// </summary>
        static void Pick(object screen, int row)
        {
            Ui.Get<DataGridView>(screen, "dataGridView1").Rows[row].Selected = true;
        }

        /// <summary>
        /// values go to textBoxes in order from index 0, so Fill(f, "", "A4") blanks the first box
        /// and sets the second; boxes past the last value keep their text, and more values than
        /// boxes throw IndexOutOfRangeException.
        /// </summary>
        static void Fill(BaseDataList list, params string[] values)
        {
            TextBox[] boxes = Ui.Get<TextBox[]>(list, "textBoxes");
            for (int i = 0; i < values.Length; i++)
                boxes[i].Text = values[i];
        }

        [Fact]
        public void UserManageAddsChangesDeletesAndTheNewUserLogsInWithTheRightsGiven()
        {
            CUntily cu = new CUntily();
            // Gives admin an end date and an IsEnd of 1; the asserts below expect the new user's
            // power[1] and power[2] to carry these same values.
            cu.ExecSql("update Users set EndDate=?,IsEnd=? where UserName=?", "2030-05-06", "1", "admin");
            UserManage f = Show(new UserManage());
            Ui.Get<TextBox>(f, "UserName").Text = "zhang";
            Ui.Get<TextBox>(f, "RealName").Text = "张三";
            Ui.Get<TextBox>(f, "PWD").Text = "123";
            Ui.Get<CheckBox>(f, "Power0").Checked = true;
            Ui.Get<CheckBox>(f, "Power2").Checked = true;
            Ui.Click(f, "bt_Add_Click");

            Assert.True(cu.IsCorrectPWD("zhang", "123"));
            Assert.Equal("普通", cu.GetUserKind("zhang"));
            string[] power = cu.GetPower("zhang");
            // The first three characters follow Power0 to Power2 and the next four are 0001 in
            // both checks: here 1,0,1 then 0001; after the change below, Power0 off and Power1 on
            // give 0,1,1 then 0001.
            Assert.StartsWith("1010001", power[0]);
            Assert.Equal(new DateTime(2030, 5, 6), DateTime.Parse(power[1]));
            Assert.Equal("1", power[2]);
            // Two rows: admin from the reset database and zhang; row 0 is admin and row 1 zhang,
            // as the delete checks below confirm.
            Assert.Equal(2, Ui.Get<DataGridView>(f, "dataGridView1").Rows.Count);

            // Picking the row fills the fields; an empty password keeps the old one.
            Pick(f, 1);
            Assert.Equal("zhang", Ui.Get<TextBox>(f, "UserName").Text);
            Assert.True(Ui.Get<CheckBox>(f, "Power2").Checked);
            Ui.Get<TextBox>(f, "RealName").Text = "张三丰";
            Ui.Get<ComboBox>(f, "UserKind").Text = "系统管理员";
            Ui.Get<CheckBox>(f, "Power0").Checked = false;
            Ui.Get<CheckBox>(f, "Power1").Checked = true;
            Ui.Click(f, "bt_Change_Click");
            Assert.True(cu.IsCorrectPWD("zhang", "123"));
            Assert.StartsWith("0110001", cu.GetPower("zhang")[0]);
            Assert.Equal("系统管理员", cu.GetUserKind("zhang"));
            Assert.Equal("张三丰", cu.GetRealName("zhang"));
            // Picked again so the fields hold zhang's saved values before the new password is
            // typed.
            Pick(f, 1);
            Ui.Get<TextBox>(f, "PWD").Text = "456";
            Ui.Click(f, "bt_Change_Click");
            Assert.True(cu.IsCorrectPWD("zhang", "456"));
            Assert.False(cu.IsCorrectPWD("zhang", "123"));

            // Not oneself; another user after the confirmation.
            Pick(f, 0);
            // The refusal is the only text, so no confirmation is shown when the picked user is
            // the one logged in.
            Assert.Equal(new[] { "不能删除当前登录的用户！" }, Ui.Answer(DialogResult.Yes, () => Ui.Click(f, "bt_Delete_Click")));
            Assert.True(cu.IsExistUser("admin"));
            Pick(f, 1);
            Assert.Equal(new[] { "确实要删除吗？" }, Ui.Answer(DialogResult.Yes, () => Ui.Click(f, "bt_Delete_Click")));
            Assert.False(cu.IsExistUser("zhang"));
            Assert.Equal(1, Ui.Get<DataGridView>(f, "dataGridView1").Rows.Count);
        }

        [Fact]
        public void UserManageRefusesAnEmptyOrExistingName()
        {
            // Not put on a host: calling UserManage_Load directly is enough here, as no row is
            // picked.
            UserManage f = new UserManage();
            Ui.Click(f, "UserManage_Load");
            Assert.Equal(new[] { "用户名不能为空！" }, Ui.Answer(DialogResult.OK, () => Ui.Click(f, "bt_Add_Click")));
            Ui.Get<TextBox>(f, "UserName").Text = "admin";
            Assert.Equal(new[] { "该用户名已存在！" }, Ui.Answer(DialogResult.OK, () => Ui.Click(f, "bt_Add_Click")));
            // A count of 1 is admin alone, so neither refused add wrote a row.
            Assert.Equal(1, new CUntily().GetRecordCount("", "Users"));
        }

        [Fact]
        public void PasswordChangeNeedsTheOldPasswordAndTwoEqualNewOnes()
        {
            PWD f = new PWD();
            Ui.Click(f, "PWD_Load");
            Assert.Equal("admin", Ui.Get<TextBox>(f, "UserName").Text);
            TextBox oldPwd = Ui.Get<TextBox>(f, "OldPWD"), newPwd = Ui.Get<TextBox>(f, "NewPWD"), newPwd2 = Ui.Get<TextBox>(f, "NewPWD2");
            oldPwd.Text = "wrong";
            // The checks come in order: the old password first, then an empty new one, then the
            // two new ones differing; each fix brings the next message.
            Assert.Equal(new[] { "原密码错误！" }, Ui.Answer(DialogResult.OK, () => Ui.Click(f, "bt_OK_Click")));
            oldPwd.Text = "admin";
            Assert.Equal(new[] { "新密码不能为空！" }, Ui.Answer(DialogResult.OK, () => Ui.Click(f, "bt_OK_Click")));
            newPwd.Text = "abc1";
            newPwd2.Text = "abc2";
            Assert.Equal(new[] { "两次输入的新密码不一致！" }, Ui.Answer(DialogResult.OK, () => Ui.Click(f, "bt_OK_Click")));
            CUntily cu = new CUntily();
            Assert.True(cu.IsCorrectPWD("admin", "admin"));
            newPwd2.Text = "abc1";
            Assert.Equal(new[] { "密码修改成功！" }, Ui.Answer(DialogResult.OK, () => Ui.Click(f, "bt_OK_Click")));
            Assert.True(cu.IsCorrectPWD("admin", "abc1"));
            Assert.False(cu.IsCorrectPWD("admin", "admin"));
        }

        [Fact]
        public void ListScreenAddsChangesAndDeletesRowsThatIssuingReads()
        {
            Setup_Buy f = Show(new Setup_Buy());
            // The first value is the name; the next three come back from GetBuyXiangQing in the
            // same order.
            Fill(f, "示例甲公司", "示例路1号", "123456789012345678", "13800000000");
            Ui.Click(f, "bt_Add_Click");
            Fill(f, "示例乙公司", "示例路2号", "", "");
            Ui.Click(f, "bt_Add_Click");
            DataGridView grid = Ui.Get<DataGridView>(f, "dataGridView1");
            Assert.Equal(2, grid.Rows.Count);
            CUntily cu = new CUntily();
            Assert.Equal(new[] { "示例路1号", "123456789012345678", "13800000000", null }, cu.GetBuyXiangQing("示例甲公司"));

            // Rows come in name order (乙 before 甲); a row keeps its own name when changed.
            Pick(f, 1);
            Assert.Equal("示例路1号", Ui.Get<TextBox[]>(f, "textBoxes")[1].Text);
            Ui.Get<TextBox[]>(f, "textBoxes")[1].Text = "示例路9号";
            Ui.Click(f, "bt_Change_Click");
            Assert.Equal("示例路9号", cu.GetBuyXiangQing("示例甲公司")[0]);

            Pick(f, 0);
            Ui.Answer(DialogResult.Yes, () => Ui.Click(f, "bt_Delete_Click"));
            Assert.Equal(1, grid.Rows.Count);
            // The grid's second cell holds the name; only 甲 is left after row 0, 乙, was deleted.
            Assert.Equal("示例甲公司", grid.Rows[0].Cells[1].Value);
            Assert.Equal(1, cu.GetRecordCount("", "Setup_Buy"));
        }

        [Fact]
        public void ListScreenRefusesAnEmptyNameAndADuplicate()
        {
            ChangPaiDialog f = new ChangPaiDialog();
            Ui.Click(f, "BaseDataList_Load");
            Fill(f, "", "A4");
            Assert.Equal(new[] { "厂牌不能为空！" }, Ui.Answer(DialogResult.OK, () => Ui.Click(f, "bt_Add_Click")));
            // 奥迪 with A4 and then with A6 are both accepted, so the duplicate check is on brand
            // and model together, not on the brand alone.
            Fill(f, "奥迪", "A4");
            Ui.Click(f, "bt_Add_Click");
            Fill(f, "奥迪", "A6");
            Ui.Click(f, "bt_Add_Click");
            Fill(f, "奥迪", "A4");
            Assert.Equal(new[] { "该厂牌型号已存在！" }, Ui.Answer(DialogResult.OK, () => Ui.Click(f, "bt_Add_Click")));
            // Changing A6 into A4 would repeat the other row.
            Pick(f, 1);
            Fill(f, "奥迪", "A4");
            Assert.Equal(new[] { "该厂牌型号已存在！" }, Ui.Answer(DialogResult.OK, () => Ui.Click(f, "bt_Change_Click")));
            // A6 still has one row, so the refused change left it as it was.
            Assert.Equal(1, new CUntily().GetRecordCount("XingHao=?", "Setup_ChangPai", "A6"));
        }

        [Fact]
        public void PiaoWuRenKindPicksItsTable()
        {
            PiaoWuRen f = new PiaoWuRen();
            // Set before Load, which the asserts show picks the title and the table that the inner
            // list writes to.
            f.m_DlgKind = "DaiBanRen";
            Ui.Click(f, "PiaoWuRen_Load");
            Assert.Equal("票务代办人", f.Text);
            BaseDataList list = Ui.Get<BaseDataList>(f, "m_List");
            Fill(list, "李四");
            Ui.Click(list, "bt_Add_Click");
            CUntily cu = new CUntily();
            Assert.Equal(1, cu.GetRecordCount("DaiBanRen=?", "Setup_DaiBanRen", "李四"));
            // Setup_LianXiRen stays empty, so only the table of the chosen kind got the row.
            Assert.Equal(0, cu.GetRecordCount("", "Setup_LianXiRen"));
        }

        [Fact]
        public void ZengZhiShuiSavesBothRatesAndRefusesANonNumber()
        {
            ZengZhiShui f = new ZengZhiShui();
            Ui.Click(f, "ZengZhiShui_Load");
            TextBox shuiLv = Ui.Get<TextBox>(f, "ShuiLv"), fuWuFeiLv = Ui.Get<TextBox>(f, "FuWuFeiLv");
            Assert.Equal("2", shuiLv.Text);
            Assert.Equal("1", fuWuFeiLv.Text);
            shuiLv.Text = "3.5";
            fuWuFeiLv.Text = "abc";
            // The service-fee rate fails its check, so nothing is saved, not even the valid 3.5,
            // as the next assert shows.
            Assert.Equal(new[] { "服务费比例必须为数字！" }, Ui.Answer(DialogResult.OK, () => Ui.Click(f, "bt_OK_Click")));
            CUntily cu = new CUntily();
            // GetFuWuFeiLv gives the tax rate first and the service-fee rate second, as the values
            // after saving confirm.
            Assert.Equal(new double[] { 2, 1 }, cu.GetFuWuFeiLv());
            fuWuFeiLv.Text = "1.2";
            Assert.Equal(new[] { "设置成功！" }, Ui.Answer(DialogResult.OK, () => Ui.Click(f, "bt_OK_Click")));
            Assert.Equal(new double[] { 3.5, 1.2 }, cu.GetFuWuFeiLv());
        }
    }
}
