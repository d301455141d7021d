using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace Insurance.Tests
{
    public class StartTests
    {
        public StartTests()
        {
            // No user is set here; each test that needs one sets USERNAME and USERKIND itself.
            TestDb.Reset();
        }

        /// <summary>The registration mark IsCorrentSearial reads, through a fresh key each time.</summary>
        static object Mark()
        {
            // Null when the key is missing. A new key per read sees the value as stored at that
            // moment.
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey("Software\\Insurance"))
                return key == null ? null : key.GetValue("mark_car");
        }

        static List<string> TryLogin(Login login, string name, string password, params Type[] closeForms)
        {
            Ui.Get<TextBox>(login, "UserName").Text = name;
            Ui.Get<TextBox>(login, "PassWord").Text = password;
            // Every message box is answered OK, and forms of the given types are closed and
            // reported by type name.
            return Ui.Answer(DialogResult.OK, () => Ui.Click(login, "bt_Login_Click"), closeForms);
        }

        static List<string> NodeTexts(TreeNodeCollection nodes)
        {
            var list = new List<string>();
            // The walk is depth first, a parent before its children, so texts from every level are
            // searched.
            foreach (TreeNode n in nodes) { list.Add(n.Text); list.AddRange(NodeTexts(n.Nodes)); }
            return list;
        }

        [Fact]
        public void LoginRefusesEmptyUnknownAndWrongPassword()
        {
            var login = new Login();
            // The same Login object takes all three tries, and each gives exactly one message.
            var texts = TryLogin(login, "", "").Concat(TryLogin(login, "nobody", "admin")).Concat(TryLogin(login, "admin", "wrong"));
            Assert.Equal(new[] { "请输入用户名！", "不存在该用户！", "密码错误！" }, texts);
            // isExit is still true after the three refusals.
            Assert.True(login.isExit);
        }

        [Fact]
        public void ExpiredTrialMarksTheUserOpensRegisterAndKeepsTheMainWindowShut()
        {
            MainForm.USERNAME = null;
            var login = new Login();
            // With the trial over, the message comes first and then Register opens. The user row
            // gets a 1 at index 2 of GetPower.
            Assert.Equal(new[] { "软件试用期已到，请注册软件后再使用！", "Register" }, TryLogin(login, "admin", "admin", typeof(Register)));
            Assert.Equal("1", new CUntily().GetPower("admin")[2]);
            Assert.True(login.isExit);
            // The refused start does not fill in USERNAME.
            Assert.Null(MainForm.USERNAME);
        }

        [Fact]
        public void RegisterRefusesAWrongCodeAndStoresNothing()
        {
            // The mark is read first, so the check below holds whether or not this machine already
            // has one.
            object before = Mark();
            var reg = new Register();
            Ui.Click(reg, "Register_Load");
            // The identification code is 10 characters long.
            Assert.Equal(10, Ui.Get<TextBox>(reg, "ShiBieMa").Text.Length);
            Assert.Equal(new[] { "请先连接网络，再进行在线注册！" }, Ui.Answer(DialogResult.OK, () => Ui.Click(reg, "bt_OnLine_Click")));

            Ui.Get<TextBox>(reg, "DepartmentName").Text = "示例公司";
            Ui.Get<TextBox>(reg, "YXQ").Text = "2030-12-31";
            Ui.Get<TextBox>(reg, "ZhuCeMa").Text = "AAAAA-BBBBB-CCCCC-DDDDD-EEEEE";
            Assert.Equal(new[] { "注册码错误，请与软件供应商联系！" }, Ui.Answer(DialogResult.OK, () => Ui.Click(reg, "bt_Register_Click")));
            // A wrong code stores neither the company name nor a registry mark.
            Assert.Equal("", new CUntily().GetDepartmentName());
            Assert.Equal(before, Mark());
        }

        [Fact]
        public void MainWindowFollowsKindAndRights()
        {
            MainForm.USERNAME = "admin";
            MainForm.USERKIND = "系统管理员";
            var admin = new MainForm();
            // With FirstUse true, the load opens SetupStep1, which is closed and reported.
            Properties.Settings.Default.FirstUse = true;
            Assert.Equal(new[] { "SetupStep1" }, Ui.Answer(DialogResult.OK, () => Ui.Click(admin, "MainForm_Load"), typeof(SetupStep1)));
            var nodes = NodeTexts(Ui.Get<TreeView>(admin, "treeView1").Nodes);
            foreach (string n in new[] { "用户管理", "页面设置", "车辆类型", "发票入库", "发票开据明细表", "数据初始化", "导入数据" })
                Assert.Contains(n, nodes);
            Assert.True(Ui.Get<ToolStripMenuItem>(admin, "基础设置ToolStripMenuItem").Enabled);

            // The nine values follow the Users column order, and the password is stored as its MD5
            // through GetMd5.
            new CUntily().ExecSql("insert into Users values (?,?,?,?,?,?,?,?,?)",
                "user1", new CUntily().GetMd5("1"), "普通", "用户一", "", "0000001", "2015-01-31", "0", "18");
            MainForm.USERNAME = "user1";
            MainForm.USERKIND = "普通";
            var user = new MainForm();
            // FirstUse false keeps the wizard shut for this load. It is set back in finally for
            // later tests.
            Properties.Settings.Default.FirstUse = false;
            try { Ui.Click(user, "MainForm_Load"); }
            finally { Properties.Settings.Default.FirstUse = true; }
            nodes = NodeTexts(Ui.Get<TreeView>(user, "treeView1").Nodes);
            foreach (string n in new[] { "用户管理", "页面设置", "车辆类型", "发票入库", "发票开据明细表", "数据初始化", "导入数据" })
                Assert.DoesNotContain(n, nodes);
            foreach (string n in new[] { "密码修改", "领取或退回发票", "开据发票", "发票作废", "查找发票", "数据备份", "数据压缩与修复" })
                Assert.Contains(n, nodes);
            // From the menu, an ordinary user gets neither base setup, stock entry nor the
            // combined report.
            Assert.False(Ui.Get<ToolStripMenuItem>(user, "基础设置ToolStripMenuItem").Enabled);
            Assert.False(Ui.Get<ToolStripMenuItem>(user, "发票入库ToolStripMenuItem1").Enabled);
            Assert.False(Ui.Get<ToolStripMenuItem>(user, "生成综合报表ToolStripMenuItem").Enabled);
        }

        [Fact]
        public void MainWindowKeepsWizardAndTreeStateBetweenStarts()
        {
            MainForm.USERNAME = "admin";
            MainForm.USERKIND = "系统管理员";
            var first = new MainForm();
            Properties.Settings.Default.FirstUse = true;
            try
            {
                Ui.Answer(DialogResult.OK, () => Ui.Click(first, "MainForm_Load"), typeof(SetupStep1));
                Ui.Get<TreeNode>(first, "SystemSetup").Collapse();
                // Closing saves the settings, and Reload reads them back from the file, so the
                // next load sees what was stored rather than what is held in memory.
                Ui.Call(first, "MainForm_FormClosed", null, null);
                Properties.Settings.Default.Reload();
                var next = new MainForm();
                // No wizard opens the second time because the first start cleared FirstUse.
                Assert.Empty(Ui.Answer(DialogResult.OK, () => Ui.Click(next, "MainForm_Load"), typeof(SetupStep1)));
                Assert.False(Ui.Get<TreeNode>(next, "SystemSetup").IsExpanded);
            }
            finally
            {
                // Both flags go back to true and are saved, so the user.config beside the tests
                // starts the next test as before.
                Properties.Settings.Default.FirstUse = Properties.Settings.Default.SystemNode = true;
                Properties.Settings.Default.Save();
            }
        }

        [Fact]
        public void WizardStepsSaveCompanyNameAndPrintChoices()
        {
            var step1 = new SetupStep1();
            Ui.Click(step1, "SetupStep1_Load");
            Assert.Equal(new[] { "单位名称不能为空！" }, Ui.Answer(DialogResult.OK, () => Ui.Click(step1, "bt_OK_Click")));
            Ui.Get<TextBox>(step1, "DepartmentName").Text = "示例甲公司";
            Assert.Equal(new[] { "确定修改吗？", "单位名称设置成功！" }, Ui.Answer(DialogResult.Yes, () => Ui.Click(step1, "bt_OK_Click")));
            Assert.Equal("示例甲公司", new CUntily().GetDepartmentName());

            var step2 = new SetupStep2();
            Ui.Click(step2, "SetupStep2_Load");
            Assert.Equal("是", Ui.Get<ComboBox>(step2, "TaoDa").Text);
            Assert.Equal("yyyy年MM月dd日", Ui.Get<ComboBox>(step2, "DateFormat").Text);
            Ui.Get<ComboBox>(step2, "TaoDa").Text = "否";
            Ui.Get<ComboBox>(step2, "DateFormat").Text = "yyyy-MM-dd";
            Ui.Get<ComboBox>(step2, "IsPrintNumber").Text = "是";
            Ui.Get<ComboBox>(step2, "ErWeiMa").Text = "否";
            Assert.Equal(new[] { "确定修改吗？", "打印参数设置成功！" }, Ui.Answer(DialogResult.Yes, () => Ui.Click(step2, "bt_OK_Click")));
            string[] p = new CUntily().GetPrintParameter();
            Assert.Equal(new[] { "否", "否", "yyyy-MM-dd", "是" }, new[] { p[2], p[3], p[4], p[5] });
        }

        /// <summary>Runs the action while the save dialog it opens is answered with the path.</summary>
        static void SaveAs(string path, Action action)
        {
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // The save dialog shows as a form of type DialogForm. Its private owner field is
                // the dialog object whose file name box and save button are driven here.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.GetType().Name == "DialogForm").ToList())
                {
                    object dialog = Ui.Get<object>(f, "owner");
                    Ui.Get<ComboBox>(dialog, "fileNameComboBox").Text = path;
                    Ui.Call(dialog, "OnClickOpenSaveButton", null, EventArgs.Empty);
                }
            };
            timer.Start();
            // Disposing in finally ends the poll even when the action throws.
            try { action(); }
            finally { timer.Dispose(); }
        }

        [Fact]
        public void BackupWritesTheChosenFileAndTheFixedCopyWhereTheUserMayWrite()
        {
            MainForm.USERNAME = "admin";
            MainForm.USERKIND = "系统管理员";
            var f = new MainForm();
            string chosen = Path.Combine(Path.GetTempPath(), "start_backup.mdb");
            // The fixed copy goes to the user's local application data folder.
            string fixedCopy = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Insurance_bak.mdb");
            foreach (string file in new[] { chosen, fixedCopy })
                if (File.Exists(file)) File.Delete(file);
            var node = new TreeNodeMouseClickEventArgs(Ui.Get<TreeNode>(f, "DataBakcup"), MouseButtons.Left, 1, 0, 0);
            // No message box opens during a backup.
            Assert.Empty(Ui.Answer(DialogResult.OK, () => SaveAs(chosen, () => Ui.Call(f, "treeView1_NodeMouseClick", null, node))));
            Assert.True(File.Exists(chosen));
            Assert.True(File.Exists(fixedCopy));
        }

        [Fact]
        public void CompactKeepsTheData()
        {
            new CUntily().ExecSql("insert into Setup_CarKind (CarKind) values (?)", "小型轿车");
            MainForm.USERNAME = "admin";
            MainForm.USERKIND = "系统管理员";
            var f = new MainForm();
            // Compacting runs from the menu and from the tree node, and each asks and then reports
            // success.
            Assert.Equal(new[] { "确实要压缩和修复数据库吗？", "成功压缩和修复数据库！" }, Ui.Answer(DialogResult.Yes, () => Ui.Click(f, "DataRar_Click")));
            var node = new TreeNodeMouseClickEventArgs(Ui.Get<TreeNode>(f, "DataRar"), MouseButtons.Left, 1, 0, 0);
            Assert.Equal(new[] { "确实要压缩和修复数据库吗？", "成功压缩和修复数据库！" }, Ui.Answer(DialogResult.Yes, () => Ui.Call(f, "treeView1_NodeMouseClick", null, node)));
            Assert.Equal(1, new CUntily().GetRecordCount("CarKind=?", "Setup_CarKind", "小型轿车"));
            // The temporary tempdb.mdb in the program folder is gone afterwards.
            Assert.False(File.Exists(AppDomain.CurrentDomain.BaseDirectory + "tempdb.mdb"));
        }
    }
}
