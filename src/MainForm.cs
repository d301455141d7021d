/*
 * Runs the main window. On load it fills a navigation tree whose branches depend on the user's
 * kind and on a permission string, and it disables the matching menu items and toolbar buttons
 * when a permission is missing. Tree nodes, menu items and toolbar buttons lead to the same
 * screens. Each screen either replaces the single control in the split container's right pane or
 * opens as a modal dialog. Backup, compact and repair, and the upgrade path all work on
 * Insurance.mdb in the program folder. USERNAME and USERKIND must be set before the form loads,
 * and the expansion state of two branches is kept in application settings between runs.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Runtime.InteropServices;
using System.IO;
using System.Xml;
namespace Insurance
{
    public partial class MainForm : Form
    {
        public static string m_FaPiaoDaiMa = "";
        public static string m_FaPiaoNumber = "";
        public static string m_caogaoid="0";
        //通过引入动态链接库检查网络状态


        [DllImport("wininet.dll", EntryPoint = "InternetGetConnectedState")]
        private static extern bool InternetGetConnectedState(int Description, int ReservedValue);

        /// <summary>
        /// MainForm_Load reads both of these and the status bar shows USERNAME, so both must be
        /// assigned before the form is shown. GetPower receives USERNAME, and the admin checks
        /// compare USERKIND with an exact literal.
        /// </summary>
        public static string USERNAME;
        public static string USERKIND;
        /// <summary>
        /// Each node is its own instance held in a field, so treeView1_NodeMouseClick picks the
        /// action by reference equality, and two nodes with the same text would still be told
        /// apart. A node is built for every entry, but Load attaches only those the user may see,
        /// and a node that is never attached can never be clicked.
        /// </summary>
        TreeNode SystemSetup = new TreeNode("系统设置");
        TreeNode Users_Setup = new TreeNode("用户设置");
        TreeNode UserManage = new TreeNode("用户管理");
        TreeNode UpdatePWD = new TreeNode("密码修改");
        TreeNode Power_Setup = new TreeNode("权限设置");

        TreeNode Base_Setup = new TreeNode("基础设置");
        TreeNode CarKind = new TreeNode("车辆类型");
        TreeNode ChangPai = new TreeNode("厂牌型号");
        TreeNode CarManage = new TreeNode("车辆管理所");
        TreeNode PaiMaiDepartment = new TreeNode("经营拍卖单位");
        TreeNode ShiChang = new TreeNode("二手车市场");
        TreeNode BuyDepartment = new TreeNode("买方单位");
        TreeNode SaleDepartment = new TreeNode("卖方单位");
        TreeNode BeiZhuSetup = new TreeNode("备注");
        TreeNode LianXiRenSetup = new TreeNode("票务联系人");
        TreeNode DaiBanRenSetup = new TreeNode("票务代办人");
        TreeNode ZengZhiShuiSetup = new TreeNode("增值税率和服务费比例");

        TreeNode PrintFit = new TreeNode("打印设置");
        TreeNode PageSetup = new TreeNode("页面设置");
        TreeNode ParemeterSetup = new TreeNode("其他打印参数设置");
        TreeNode PreContent = new TreeNode("发票内容预定");
        TreeNode ZuoBiaoSetup = new TreeNode("打印坐标设置");

        TreeNode InvoiceManage = new TreeNode("发票管理");
        TreeNode InInvoice = new TreeNode("发票入库");
        TreeNode LingInvoice = new TreeNode("领取或退回发票");
        TreeNode KaiInvoice = new TreeNode("开据发票");
        TreeNode ZuoFeiInvoice = new TreeNode("发票作废");

        TreeNode TongJiInvoice = new TreeNode("统计查询");
        TreeNode InvoiceXiangQing = new TreeNode("查找发票");
        TreeNode InvoiceLiuShui = new TreeNode("发票开据明细表");
        TreeNode InvoiceZuoFeiList = new TreeNode("作废发票列表");
        TreeNode InvoiceTongJi = new TreeNode("发票使用情况统计表");
        TreeNode ReportData = new TreeNode("生成综合报表");
        TreeNode AllInvoiceContent = new TreeNode("输出所有发票内容");

        TreeNode DataWeiHu = new TreeNode("数据维护");
        TreeNode DataBakcup = new TreeNode("数据备份");
        TreeNode InputData = new TreeNode("导入数据");
        TreeNode DataInit = new TreeNode("数据初始化");
        TreeNode DataRar = new TreeNode("数据压缩与修复");

        TreeNode Help = new TreeNode("帮助");
        TreeNode StepSetup = new TreeNode("设置向导");
        TreeNode JianJie = new TreeNode("使用方法简介");
        TreeNode Problem = new TreeNode("系统常见问题");
        /// <summary>
        /// Only the designer controls are built here. The tree stays empty until MainForm_Load
        /// attaches the nodes.
        /// </summary>
        public MainForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builds the tree in a fixed top-level order: system settings, the InvoiceManage group,
        /// statistics, data maintenance, then help. Children are added inside each group according
        /// to the permission flags and the user kind.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            CUntily cu = new CUntily();
            // Only Power[0] is read, as a string of per-position flags where "1" grants access:
            // position 0 gates the Base_Setup children, 1 the PrintFit children, 2 InInvoice, and
            // 3 the TongJiInvoice children. It needs at least four characters, or one of the
            // Substring calls below throws and the rest of the load does not run. For example,
            // "1010" adds the base-data and InInvoice nodes and disables the print and statistics
            // items and buttons.
            string[] Power = cu.GetPower(USERNAME);
            treeView1.Nodes.Add(SystemSetup);
            SystemSetup.Nodes.Add(Users_Setup);
            SystemSetup.Nodes.Add(Base_Setup);
            SystemSetup.Nodes.Add(PrintFit);
            SystemSetup.Nodes.Add(PreContent);
            // The comparison is ordinal against the literal, so any other spelling, even with an
            // extra space, leaves the user without the UserManage node.
            if (USERKIND == "系统管理员")
            {
                Users_Setup.Nodes.Add(UserManage);
            }
            if (Power[0].Substring(1, 1) == "1")
            {
                PrintFit.Nodes.Add(PageSetup);
                PrintFit.Nodes.Add(ParemeterSetup);
                PrintFit.Nodes.Add(ZuoBiaoSetup);
            }
            else
            {
                // Without the flag the PrintFit node still appears but has no children, and these
                // menu items are switched off so the same screens cannot be reached from the menu.
                打印设置ToolStripMenuItem.Enabled = false;
                其他打印参数设置ToolStripMenuItem.Enabled = false;
            }
            // UpdatePWD is added for every user and comes after UserManage when that node is
            // present, so it is always the last child of Users_Setup.
            Users_Setup.Nodes.Add(UpdatePWD);
            if (Power[0].Substring(0, 1) == "1")
            {
                Base_Setup.Nodes.Add(CarKind);
                Base_Setup.Nodes.Add(ChangPai);
                Base_Setup.Nodes.Add(CarManage);
                Base_Setup.Nodes.Add(PaiMaiDepartment);
                Base_Setup.Nodes.Add(ShiChang);
                Base_Setup.Nodes.Add(BuyDepartment);
                Base_Setup.Nodes.Add(SaleDepartment);
                Base_Setup.Nodes.Add(BeiZhuSetup);
                Base_Setup.Nodes.Add(LianXiRenSetup);
                Base_Setup.Nodes.Add(DaiBanRenSetup);
                Base_Setup.Nodes.Add(ZengZhiShuiSetup);
            }
            else
                基础设置ToolStripMenuItem.Enabled = false;

            treeView1.Nodes.Add(InvoiceManage);
            // With flag 2 off, the InInvoice node is left out and its menu item is disabled. The
            // LingInvoice, KaiInvoice and ZuoFeiInvoice nodes below are added whatever the flags
            // say.
            if (Power[0].Substring(2, 1) == "1")
            {
                InvoiceManage.Nodes.Add(InInvoice);
            }
            else
                发票入库ToolStripMenuItem1.Enabled = false;
            InvoiceManage.Nodes.Add(LingInvoice);
            InvoiceManage.Nodes.Add(KaiInvoice);
            // KaiInvoice is the only node given a colour.
            KaiInvoice.ForeColor = Color.Red;
            InvoiceManage.Nodes.Add(ZuoFeiInvoice);
            // InvoiceXiangQing hangs under InvoiceManage and is added for every user, even when
            // flag 3 disables the menu item and toolbar button that open the same screen.
            InvoiceManage.Nodes.Add(InvoiceXiangQing);

            treeView1.Nodes.Add(TongJiInvoice);
            if (Power[0].Substring(3, 1) == "1")
            {
                TongJiInvoice.Nodes.Add(InvoiceLiuShui);
                TongJiInvoice.Nodes.Add(InvoiceZuoFeiList);
                TongJiInvoice.Nodes.Add(InvoiceTongJi);
                TongJiInvoice.Nodes.Add(ReportData);
                TongJiInvoice.Nodes.Add(AllInvoiceContent);
            }
            else
            {
                // The menu items and toolbar buttons call handlers that show the same screens as
                // the statistics nodes. Each one is disabled here along with the missing nodes.
                发票查询ToolStripMenuItem.Enabled = false;
                发票使用流水帐ToolStripMenuItem.Enabled = false;
                作废发票列表ToolStripMenuItem.Enabled = false;
                发票使用明细表ToolStripMenuItem.Enabled = false;
                生成综合报表ToolStripMenuItem.Enabled = false;
                toolStripButton5.Enabled = false;
                toolStripButton16.Enabled = false;
                toolStripButton17.Enabled = false;
                toolStripButton18.Enabled = false;
                toolStripButton19.Enabled = false;
            }
            treeView1.Nodes.Add(DataWeiHu);
            DataWeiHu.Nodes.Add(DataBakcup);

            // The designer starts the two menu items below hidden, and this is the only place they
            // become visible. DataInit and InputData join the maintenance branch only for this
            // kind.
            if (USERKIND == "系统管理员")
            {
                DataWeiHu.Nodes.Add(DataInit);
                DataWeiHu.Nodes.Add(InputData);
                数据初始化ToolStripMenuItem.Visible = true;
                用户设置ToolStripMenuItem.Visible = true;
            }
            // DataRar is added after the admin-only nodes, so it is the last child of DataWeiHu
            // for every user.
            DataWeiHu.Nodes.Add(DataRar);
            treeView1.Nodes.Add(Help);
            Help.Nodes.Add(StepSetup);
            Help.Nodes.Add(JianJie);
            Help.Nodes.Add(Problem);
            // ExpandAll opens every branch, and then the two saved flags below may collapse
            // SystemSetup and DataWeiHu again. All other branches are always open after load.
            treeView1.ExpandAll();
            // The setup wizard opens modally, so Load pauses here until the wizard closes.
            // MainForm_FormClosed sets FirstUse to false, so the wizard opens on load only until
            // the first normal close of the form.
            if (Insurance.Properties.Settings.Default.FirstUse)
            {
                SetupStep1 sp1 = new SetupStep1();
                sp1.ShowDialog();
            }
            // These flags are written by MainForm_FormClosed from IsExpanded, so each of the two
            // branches reopens the way it was left.
            if (Insurance.Properties.Settings.Default.SystemNode) SystemSetup.Expand(); else SystemSetup.Collapse();
            if (Insurance.Properties.Settings.Default.DataNode) DataWeiHu.Expand(); else DataWeiHu.Collapse();
            
            toolStripStatusLabel1.Text = "当前用户：" + USERNAME;
            // The second GetVersion entry is fetched only when a connection is reported. Offline,
            // the label keeps its designer text.
            if (InternetGetConnectedState(0, 0))
            {
                toolStripStatusLabel4.Text = cu.GetVersion()[1];
            }
        }

      

        /// <summary>
        /// Picks the action by which node field was clicked. NodeMouseClick fires for any mouse
        /// button, so a right click opens the same screen. Screens hosted in Panel2 replace
        /// whatever was there, because Clear runs before Add. Dialogs open modally over the pane
        /// and leave it as it is. Group nodes such as SystemSetup match no branch, so clicking one
        /// does nothing.
        /// </summary>
        private void treeView1_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Node == KaiInvoice)
            {
                // A new control is created on every click, so nothing typed on an earlier visit to
                // the screen is kept.
                splitContainer1.Panel2.Controls.Clear();
                splitContainer1.Panel2.Controls.Add(new ShouFei());
            }
            else if (e.Node == LingInvoice)
            {
                splitContainer1.Panel2.Controls.Clear();
                splitContainer1.Panel2.Controls.Add(new CatchInvoice());
            }
            else if (e.Node == UserManage)
            {
                splitContainer1.Panel2.Controls.Clear();
                splitContainer1.Panel2.Controls.Add(new UserManage());
            }
            else if (e.Node == UpdatePWD)
            {
                splitContainer1.Panel2.Controls.Clear();
                splitContainer1.Panel2.Controls.Add(new PWD());
            }
            else if (e.Node == CarKind)
            {
                splitContainer1.Panel2.Controls.Clear();
                splitContainer1.Panel2.Controls.Add(new CarKindDialog());
            }
            else if (e.Node == ChangPai)
            {
                splitContainer1.Panel2.Controls.Clear();
                splitContainer1.Panel2.Controls.Add(new ChangPaiDialog());
            }
            else if (e.Node == CarManage)
            {
                splitContainer1.Panel2.Controls.Clear();
                splitContainer1.Panel2.Controls.Add(new CarManageDialog());
            }

            else if (e.Node == PaiMaiDepartment)
            {
                splitContainer1.Panel2.Controls.Clear();
                splitContainer1.Panel2.Controls.Add(new PaiMaiDepartment());
            }

            else if (e.Node == BuyDepartment)
            {
                splitContainer1.Panel2.Controls.Clear();
                splitContainer1.Panel2.Controls.Add(new Setup_Buy());
            }
            else if (e.Node == SaleDepartment)
            {
                splitContainer1.Panel2.Controls.Clear();
                splitContainer1.Panel2.Controls.Add(new Setup_Sale());
            }
            else if (e.Node == ShiChang)
            {
                splitContainer1.Panel2.Controls.Clear();
                splitContainer1.Panel2.Controls.Add(new ShiChangDialog());
            }
            else if (e.Node == BeiZhuSetup)
            {
                splitContainer1.Panel2.Controls.Clear();
                splitContainer1.Panel2.Controls.Add(new BeiZhuDialog());
            }
            else if (e.Node == LianXiRenSetup)
            {
                // m_DlgKind is set before ShowDialog, so one dialog class serves both contact
                // nodes. The two branches differ only in this string.
                PiaoWuRen pw = new PiaoWuRen();
                pw.m_DlgKind = "LianXiRen";
                pw.ShowDialog();
            }
            else if (e.Node == DaiBanRenSetup)
            {
                PiaoWuRen pw = new PiaoWuRen();
                pw.m_DlgKind = "DaiBanRen";
                pw.ShowDialog();
            }
            else if (e.Node == ZengZhiShuiSetup)
            {
                ZengZhiShui zzs = new ZengZhiShui();
                zzs.ShowDialog();
            }
            else if (e.Node == PageSetup)
            {
                // The page and parameter settings open as modal dialogs, while the coordinate
                // settings below are hosted in Panel2.
                PrintSetup ps = new PrintSetup();
                ps.ShowDialog();
            }
            else if (e.Node == ParemeterSetup)
            {
                PrintParamter ps = new PrintParamter();
                ps.ShowDialog();
            }
            else if (e.Node == ZuoBiaoSetup)
            {
                splitContainer1.Panel2.Controls.Clear();
                splitContainer1.Panel2.Controls.Add(new PrintZuoBiao());
            }
            //新增发票内容预定
            else if (e.Node == PreContent)
            {
                PreContentDialog dlg = new PreContentDialog();
                dlg.ShowDialog();
            }
            //新增发票入库
            else if (e.Node == InInvoice)
            {
                splitContainer1.Panel2.Controls.Clear();
                splitContainer1.Panel2.Controls.Add(new FaPiaoIn());
            }
            //作废发票
            else if (e.Node == ZuoFeiInvoice)
            {
                ZuoFei Dlg = new ZuoFei();
                Dlg.ShowDialog();
            }

            else if (e.Node == InvoiceZuoFeiList)
            {
                splitContainer1.Panel2.Controls.Clear();
                splitContainer1.Panel2.Controls.Add(new InvoiceZuoFeiList());
            }
            else if (e.Node == InvoiceXiangQing)
            {
                splitContainer1.Panel2.Controls.Clear();
                splitContainer1.Panel2.Controls.Add(new FaPiaoXiangQing());
            }
            else if (e.Node == InvoiceTongJi)
            {
                splitContainer1.Panel2.Controls.Clear();
                splitContainer1.Panel2.Controls.Add(new InvoiceTongJi());
            }
            //明细表
            else if (e.Node == InvoiceLiuShui)
            {
                splitContainer1.Panel2.Controls.Clear();
                splitContainer1.Panel2.Controls.Add(new LiuShui());
            }
            //报表
            else if (e.Node == ReportData)
            {
                ReportData dlg = new ReportData();
                dlg.ShowDialog();
            }
            //输出所有发票内容
            else if (e.Node == AllInvoiceContent)
            {
                AllInvoiceDialog dlg = new AllInvoiceDialog();
                dlg.ShowDialog();
            }
            //数据备份
            else if (e.Node == DataBakcup)
            {
                string AppPath = AppDomain.CurrentDomain.BaseDirectory;
                SaveFileDialog filedlg = new SaveFileDialog();
                // Personal is the user's documents folder, where the save dialog opens with the
                // suggested name.
                filedlg.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                filedlg.FileName = "Insurance_bak";
                filedlg.Filter = "数据库文件(*.mdb)|*.mdb";
                if (filedlg.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        // Overwrite is true, so an existing file of that name is replaced. The
                        // second copy, to the user's local application data folder (any user may
                        // write there; it is made if missing) under a fixed name, is tried only
                        // after the first succeeds, and an error from either shows the same
                        // failure message.
                        System.IO.File.Copy(AppPath + "Insurance.mdb", filedlg.FileName, true);
                        string BakPath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
                        System.IO.Directory.CreateDirectory(BakPath);
                        System.IO.File.Copy(AppPath + "Insurance.mdb", BakPath + "/Insurance_bak.mdb", true);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("备份失败！" + ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            else if (e.Node == InputData)
            {
                InputDataDialog dlg = new InputDataDialog();
                dlg.ShowDialog();
            }
            //数据压缩与修复
            else if (e.Node == DataRar)
            {
                if (MessageBox.Show("确实要压缩和修复数据库吗？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    return;
                try
                {
                    string AppPath = AppDomain.CurrentDomain.BaseDirectory;

                    object[] oParam;
                    // Late-bound through the JRO ProgID, so no interop assembly is referenced:
                    // CreateObject gives the COM object on Windows and the program's own ProgId
                    // class under mono. If neither exists, it throws and the catch below reports it.
                    object oEng = Microsoft.VisualBasic.Interaction.CreateObject("JRO.JetEngine");
                    // The first string names the source and the second the destination, both with
                    // the same password, so the compacted copy is written as tempdb.mdb next to
                    // the original. The original is deleted and the copy renamed only after
                    // CompactDatabase returns. An exception from any step jumps to the catch, so a
                    // failed compact leaves Insurance.mdb in place.
                    oParam = new Object[2] { "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + AppPath + "Insurance.mdb;Jet OLEDB:Database Password=DB_PASSWORD_PLACEHOLDER;",
                                     "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + AppPath + "tempdb.mdb;Jet OLEDB:Engine Type=5;Jet OLEDB:Database Password=DB_PASSWORD_PLACEHOLDER;"};
                    oEng.GetType().InvokeMember("CompactDatabase", System.Reflection.BindingFlags.InvokeMethod, null, oEng, oParam);
                    //删除原数据库文件 
                    System.IO.File.Delete(AppPath + "Insurance.mdb");
                    //将压缩后的数据库文件改名为原数据库名字 
                    System.IO.File.Move(AppPath + "tempdb.mdb", AppPath + "Insurance.mdb");

                    // Reached only when compact, delete and move all succeeded. Only a COM object
                    // is released; the managed class under mono needs no release.
                    if (System.Runtime.InteropServices.Marshal.IsComObject(oEng))
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(oEng);
                    oEng = null;
                    MessageBox.Show("成功压缩和修复数据库！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                }
                catch (Exception ex)
                {
                    // Every failure in the compact, delete or rename steps ends here, and the
                    // exception message is appended to the fixed prompt.
                    MessageBox.Show("检查数据库是否已被其他程序打开，请关闭数据库后再执行此操作！" + ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            else if (e.Node == DataInit)
            {
                DataInit dlg = new DataInit();
                dlg.ShowDialog();
            }
            else if (e.Node == Problem)
            {
                // A relative file name resolves against the current directory and opens in
                // whatever program is associated with its extension (OpenDocument).
                OpenDocument("Problem.doc");
            }
            else if (e.Node == JianJie)
            {
                OpenDocument("usemethod.doc");
            }
            else if (e.Node == StepSetup)
            {
                // This opens the same wizard that Load shows on first use, here on demand from the
                // help branch.
                SetupStep1 sp1 = new SetupStep1();
                sp1.ShowDialog();
            }
        }

        /// <summary>
        /// The menu and toolbar handlers below repeat the tree branches one for one. A change to
        /// how a screen opens must be copied between each handler and its branch in
        /// treeView1_NodeMouseClick.
        /// </summary>
        private void InInvoice_Click(object sender, EventArgs e)
        {
            splitContainer1.Panel2.Controls.Clear();
            splitContainer1.Panel2.Controls.Add(new FaPiaoIn());
        }

        private void 领取或退回发票ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            splitContainer1.Panel2.Controls.Clear();
            splitContainer1.Panel2.Controls.Add(new CatchInvoice());
        }

        /// <summary>
        /// The toolbar's first button and the 开票收费 menu item both call this, so they open the same
        /// screen as the KaiInvoice node.
        /// </summary>
        private void ShouFei_Click(object sender, EventArgs e)
        {
            splitContainer1.Panel2.Controls.Clear();
            splitContainer1.Panel2.Controls.Add(new ShouFei());
        }

        private void ZuoFeiInvoice_Click(object sender, EventArgs e)
        {
            ZuoFei Dlg = new ZuoFei();
            // The dialog is modal, so the window is blocked until it closes, and Panel2 is not
            // touched.
            Dlg.ShowDialog();
        }

        private void Quit_Click(object sender, EventArgs e)
        {
            // Close raises FormClosed, where FirstUse and the expansion flags are saved.
            this.Close();
        }

        private void XiangQing_Click(object sender, EventArgs e)
        {
            splitContainer1.Panel2.Controls.Clear();
            splitContainer1.Panel2.Controls.Add(new FaPiaoXiangQing());
        }

        private void LiuShui_Click(object sender, EventArgs e)
        {
            splitContainer1.Panel2.Controls.Clear();
            splitContainer1.Panel2.Controls.Add(new LiuShui());
        }

        private void ZuoFeiList_Click(object sender, EventArgs e)
        {
            splitContainer1.Panel2.Controls.Clear();
            splitContainer1.Panel2.Controls.Add(new InvoiceZuoFeiList());
        }

        private void TongJi_Click(object sender, EventArgs e)
        {
            splitContainer1.Panel2.Controls.Clear();
            splitContainer1.Panel2.Controls.Add(new InvoiceTongJi());
        }

        private void ReportList_Click(object sender, EventArgs e)
        {
            // The dialog is modal, like the ReportData node, and it does not touch Panel2.
            ReportData dlg = new ReportData();
            dlg.ShowDialog();
        }

        private void DataBak_Click(object sender, EventArgs e)
        {
            // Same steps as the DataBakcup branch in treeView1_NodeMouseClick: the copy to the
            // chosen file comes first, then the second copy to local application data. Both
            // overwrite existing files, and one failure message covers either copy.
            string AppPath = AppDomain.CurrentDomain.BaseDirectory;
            SaveFileDialog filedlg = new SaveFileDialog();
            filedlg.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            filedlg.FileName = "Insurance_bak";
            filedlg.Filter = "数据库文件(*.mdb)|*.mdb";
            if (filedlg.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    System.IO.File.Copy(AppPath + "Insurance.mdb", filedlg.FileName, true);
                    string BakPath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
                    System.IO.Directory.CreateDirectory(BakPath);
                    System.IO.File.Copy(AppPath + "Insurance.mdb", BakPath + "/Insurance_bak.mdb", true);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("备份失败！" + ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void DataRar_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("确实要压缩和修复数据库吗？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                return;
            try
            {
                // Same steps as the DataRar branch, in the same order: compact into tempdb.mdb,
                // delete Insurance.mdb, then rename. The original is removed only after
                // CompactDatabase has returned.
                string AppPath = AppDomain.CurrentDomain.BaseDirectory;

                object[] oParam;
                object oEng = Microsoft.VisualBasic.Interaction.CreateObject("JRO.JetEngine");
                oParam = new Object[2] { "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + AppPath + "Insurance.mdb;Jet OLEDB:Database Password=DB_PASSWORD_PLACEHOLDER;",
                                             "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + AppPath + "tempdb.mdb;Jet OLEDB:Engine Type=5;Jet OLEDB:Database Password=DB_PASSWORD_PLACEHOLDER;"};
                oEng.GetType().InvokeMember("CompactDatabase", System.Reflection.BindingFlags.InvokeMethod, null, oEng, oParam);
                //删除原数据库文件 
                System.IO.File.Delete(AppPath + "Insurance.mdb");
                //将压缩后的数据库文件改名为原数据库名字 
                System.IO.File.Move(AppPath + "tempdb.mdb", AppPath + "Insurance.mdb");

                if (System.Runtime.InteropServices.Marshal.IsComObject(oEng))
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(oEng);
                oEng = null;
                MessageBox.Show("成功压缩和修复数据库！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception ex)
            {
                MessageBox.Show("检查数据库是否已被其他程序打开，请关闭数据库后再执行此操作！" + ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }



        private void DataInit_Click(object sender, EventArgs e)
        {
            // The designer hides this item, and Load shows it only for the admin kind. The
            // DataInit node follows the same rule.
            DataInit dlg = new DataInit();
            dlg.ShowDialog();
        }

        private void About_Click(object sender, EventArgs e)
        {
            About dlg = new About();
            dlg.ShowDialog();
        }

        /// <summary>
        /// Opens a document or web address in the program associated with it. Mono does not hand a
        /// file that is not executable to the desktop's opener, so it is handed to xdg-open here.
        /// </summary>
        private static void OpenDocument(string file)
        {
            // Only a Win32Exception leads to the second Start. An exception from that second Start
            // is not caught here and goes to the calling handler.
            try { System.Diagnostics.Process.Start(file); }
            catch (System.ComponentModel.Win32Exception) { System.Diagnostics.Process.Start("xdg-open", file); }
        }

        private void Help_Click(object sender, EventArgs e)
        {
            OpenDocument("help.chm");
        }

        private void 软件注册ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The designer binds F2 to this item, so the key opens the dialog while the item is
            // enabled.
            Register dlg = new Register();
            dlg.ShowDialog();
        }

        private void 用户管理ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            splitContainer1.Panel2.Controls.Clear();
            splitContainer1.Panel2.Controls.Add(new UserManage());
        }

        private void 密码修改ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // UpdatePWD has no permission gate, so this item works for every user.
            splitContainer1.Panel2.Controls.Clear();
            splitContainer1.Panel2.Controls.Add(new PWD());
        }
        //发票内容预定
        private void 发票内容预定ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PreContentDialog dlg = new PreContentDialog();
            dlg.ShowDialog();
        }

        private void 单位名称ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DepartmentSetup dlg = new DepartmentSetup();
            dlg.ShowDialog();
        }

        private void 车辆类型ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // This item and its base-data siblings are disabled together by disabling their parent
            // menu when flag 0 is off.
            splitContainer1.Panel2.Controls.Clear();
            splitContainer1.Panel2.Controls.Add(new CarKindDialog());
        }

        private void 厂牌型号ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            splitContainer1.Panel2.Controls.Clear();
            splitContainer1.Panel2.Controls.Add(new ChangPaiDialog());
        }

        private void 车辆管理所ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            splitContainer1.Panel2.Controls.Clear();
            splitContainer1.Panel2.Controls.Add(new CarManageDialog());
        }

        private void 经营拍卖单位ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            splitContainer1.Panel2.Controls.Clear();
            splitContainer1.Panel2.Controls.Add(new PaiMaiDepartment());
        }

        private void 二手车市场ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            splitContainer1.Panel2.Controls.Clear();
            splitContainer1.Panel2.Controls.Add(new ShiChangDialog());
        }


        private void 软件验证ToolStripMenuItem_Click(object sender, EventArgs e)
        {


        }

        private void 买方单位ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            splitContainer1.Panel2.Controls.Clear();
            splitContainer1.Panel2.Controls.Add(new Setup_Buy());
        }

        private void 卖方单位ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            splitContainer1.Panel2.Controls.Clear();
            splitContainer1.Panel2.Controls.Add(new Setup_Sale());
        }

        private void 页面设置ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Flag 1 off disables the parent print menu in Load, which keeps this item out of
            // reach.
            PrintSetup dlg = new PrintSetup();
            dlg.ShowDialog();
        }

        private void 其他打印参数设置ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PrintParamter dlg = new PrintParamter();
            dlg.ShowDialog();
        }

        /// <summary>
        /// Settings.Default.Save persists FirstUse and the two expansion flags, and MainForm_Load
        /// reads them back on the next start.
        /// </summary>
        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            //添加系统设置面板和数据维护面板的状态存储
            Insurance.Properties.Settings.Default.FirstUse = false;
            if (SystemSetup.IsExpanded) Insurance.Properties.Settings.Default.SystemNode = true;  else Insurance.Properties.Settings.Default.SystemNode = false;
            if (DataWeiHu.IsExpanded) Insurance.Properties.Settings.Default.DataNode = true;  else Insurance.Properties.Settings.Default.DataNode = false;
            Insurance.Properties.Settings.Default.Save();
        }

        private void 使用方法简介ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenDocument("usemethod.doc");
        }

        private void 系统常ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The designer binds F1 to this item.
            OpenDocument("Problem.doc");
        }

        /// <summary>
        /// The whole body runs only when a connection is reported, so a click while offline does
        /// nothing. Online, the user may confirm an upgrade, which reads Update.xml, makes the
        /// copies and starts ShengJi.exe. Every path that does not start the updater ends at the
        /// temp.mdb import at the bottom.
        /// </summary>
        private void 软件升级ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CUntily cu = new CUntily();
            if (InternetGetConnectedState(0, 0))
            {
                if (MessageBox.Show("确实要升级吗？\n\n升级完成后，程序会自动启动，请耐心等待！", "升级提示",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    XmlTextReader reader = null;
                    try
                    {
                        // When Update.xml is missing, the upgrade part is skipped with no message
                        // and control goes on to the temp.mdb import.
                        if (System.IO.File.Exists(Application.StartupPath + "\\" + "Update.xml"))
                        {
                            #region 解析更新文件
                            FileStream fs = new FileStream(Application.StartupPath + "\\" + "Update.xml", FileMode.Open);
                            reader = new XmlTextReader(fs);
                            reader.XmlResolver = null;
                            // Stays "0" when no element named Version is found, so any positive
                            // GetVersion value counts as newer. If the element has no Num
                            // attribute, xmlVersion becomes null and double.Parse throws.
                            string xmlVersion = "0";
                            while (reader.Read())
                            {
                                if (reader.Name == "Version")
                                {
                                    xmlVersion = reader.GetAttribute("Num");
                                    break;
                                }
                            }
                            #endregion

                            try
                            {
                                // The first GetVersion entry is compared as a number with the
                                // file's Num. For example, 5 against 4 gives true and starts the
                                // updater, while 4 against 4 falls to the else, which asks whether
                                // to upgrade anyway. Both strings go through double.Parse with the
                                // current culture, so their decimal separator must match it.
                                string ProgramVersion = cu.GetVersion()[0];

                                if (double.Parse(ProgramVersion) > double.Parse(xmlVersion))
                                {
                                    // temp.mdb is the snapshot the import further down reads back.
                                    // The copies go to the startup folder, where that import looks.
                                    System.IO.File.Copy(Application.StartupPath + "\\Insurance.mdb", Application.StartupPath + "\\temp.mdb", true);
                                    // The name carries the current time to the second as 14
                                    // digits. Two runs in the same second produce the same name,
                                    // and the later copy replaces the earlier because overwrite is
                                    // true.
                                    System.IO.File.Copy(Application.StartupPath + "\\Insurance.mdb", Application.StartupPath + "\\数据备份" + System.DateTime.Now.ToString("yyyyMMddHHmmss") + ".mdb", true);
                                    // Answering No skips only the optional copy to a place the
                                    // user picks. The two copies above are already made, and the
                                    // updater still starts.
                                    if (MessageBox.Show("升级前请先将数据备份，若升级后数据丢失，可将此备份导入。", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                                    {
                                        string AppPath = AppDomain.CurrentDomain.BaseDirectory;
                                        SaveFileDialog filedlg = new SaveFileDialog();
                                        filedlg.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                                        filedlg.FileName = "Insurance_bak";
                                        filedlg.Filter = "数据库文件(*.mdb)|*.mdb";
                                        if (filedlg.ShowDialog() == DialogResult.OK)
                                        {
                                            try
                                            {
                                                // Only the chosen file is written here.
                                                // DataBak_Click also writes a second copy to local
                                                // application data.
                                                System.IO.File.Copy(AppPath + "Insurance.mdb", filedlg.FileName, true);
                                            }
                                            catch (Exception ex)
                                            {
                                                MessageBox.Show("备份失败！" + ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            }
                                        }
                                    }
                                    // Process.Start returns at once; the handler ends here, so the
                                    // import below does not run while ShengJi.exe runs.
                                    System.Diagnostics.Process.Start(Application.StartupPath + "\\ShengJi.exe");
                                    return;
                                }
                                else
                                {
                                    // Same steps as the branch above, but only after the user
                                    // confirms. Answering No leaves the inner try and goes on to
                                    // reader.Close and then the temp.mdb import.
                                    if (MessageBox.Show("此程序已为最新版本，还需要继续升级吗？         ", "升级提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                    {
                                        System.IO.File.Copy(Application.StartupPath + "\\Insurance.mdb", Application.StartupPath + "\\temp.mdb", true);
                                        System.IO.File.Copy(Application.StartupPath + "\\Insurance.mdb", Application.StartupPath + "\\数据备份" + System.DateTime.Now.ToString("yyyyMMddHHmmss") + ".mdb", true);
                                        if (MessageBox.Show("升级前请先将数据备份，若升级后数据丢失，可将此备份导入。", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                                        {
                                            string AppPath = AppDomain.CurrentDomain.BaseDirectory;
                                            SaveFileDialog filedlg = new SaveFileDialog();
                                            filedlg.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                                            filedlg.FileName = "Insurance_bak";
                                            filedlg.Filter = "数据库文件(*.mdb)|*.mdb";
                                            if (filedlg.ShowDialog() == DialogResult.OK)
                                            {
                                                try
                                                {
                                                    System.IO.File.Copy(AppPath + "Insurance.mdb", filedlg.FileName, true);
                                                }
                                                catch (Exception ex)
                                                {
                                                    MessageBox.Show("备份失败！" + ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                }
                                            }
                                        }
                                        System.Diagnostics.Process.Start(Application.StartupPath + "\\ShengJi.exe");
                                        return;
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                // A parse or copy error is shown with its full exception text. The
                                // handler then carries on to the import below instead of
                                // returning.
                                MessageBox.Show(ex.ToString());
                            }
                            reader.Close();
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("执行错误！" + ex.ToString(), "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    finally
                    {
                        // This runs on every way out of the try, the early returns included, so
                        // the reader is closed even after the updater has been started.
                        if (reader != null) reader.Close();
                    }
                }
                // Runs on every click while online unless the updater was started above, so a
                // temp.mdb left by an earlier attempt is imported here too.
                string FileName = Path.Combine(Application.StartupPath, "temp.mdb");
                if (System.IO.File.Exists(FileName))
                {
                    // InputBackup makes one InputData call per table with the snapshot file, and a
                    // table the upgrade must carry over needs its own line there. The array is
                    // passed along with the name; null passes none.
                    InputDataDialog.InputBackup(FileName);
                    // The snapshot is deleted after the import, so the next click finds no
                    // temp.mdb and does not import the same file again.
                    System.IO.File.Delete(FileName);
                }
            }
        }

        private void 设置向导ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetupStep1 sp1 = new SetupStep1();
            // This opens the same modal wizard as the StepSetup node and the first-use check in
            // Load.
            sp1.ShowDialog();
        }

       

        //打印坐标设置
        private void 打印坐标设置ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            splitContainer1.Panel2.Controls.Clear();
            // Like the ZuoBiaoSetup node, this hosts the screen in Panel2 rather than as a dialog.
            // The page and parameter settings open as dialogs instead.
            splitContainer1.Panel2.Controls.Add(new PrintZuoBiao());
        }
        //公司网址
        private void toolStripStatusLabel3_Click(object sender, EventArgs e)
        {
            // The address goes through OpenDocument, so it opens in whatever handler the system
            // has for web addresses, with the same fallback used for documents.
            OpenDocument("http://www.zallalia.example");
        }

      
    }
}
