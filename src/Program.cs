/*
 * Starts the Windows Forms app, and when wininet reports a connection and Update.xml sits beside
 * the exe, it compares the Num attribute of the first Version element with the first entry of
 * gn.GetVersion(). If that entry is the larger number, it offers an upgrade that copies
 * Insurance.mdb to temp.mdb and to a timestamped backup, optionally saves a user-chosen copy,
 * launches ShengJi.exe and exits. On every start that gets past this, an existing temp.mdb is
 * imported through InputDataDialog.InputBackup and then deleted. Login is then shown modally, and
 * MainForm runs only if the login did not set isExit.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.Runtime.InteropServices;
using System.Data.Common;
using System.Data.OleDb;

namespace Insurance
{
    static class Program
    {
        /// <summary>
        /// A true result from this call gates the whole update check, so offline starts go straight
        /// to the temp.mdb import and login.
        /// </summary>
        [DllImport("wininet.dll")]
        private static extern bool InternetGetConnectedState(
        int Description, int ReservedValue);

        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // gn is only used here to supply the program-side version string.
            CUntily gn = new CUntily();
            
            if (InternetGetConnectedState(0, 0))
            {
                XmlTextReader xtr = null;
                try
                {
                    if (File.Exists(Application.StartupPath + "\\Update.xml"))
                    {
                        FileStream fs = new FileStream(Application.StartupPath + "\\Update.xml", FileMode.Open);
                        xtr = new XmlTextReader(fs);
                        // "0" stays if no Version element exists, so the compare treats the file
                        // as version 0; a Version element without Num gives null, which
                        // double.Parse rejects and the inner catch shows.
                        string xmlVersion = "0";
                        while (xtr.Read())
                        {
                            // Nodes are read in document order, so only the first Version element
                            // counts, e.g. <Version Num="2.0"/> yields "2.0".
                            if (xtr.Name == "Version")
                            {
                                xmlVersion = xtr.GetAttribute("Num");
                                break;
                            }
                        }
                        // The inner catch shows version or copy errors here, so xtr.Close below
                        // still runs; if the outer block throws, the finally closes the reader and
                        // its stream.
                        try
                        {
                            string ProgramVersion = gn.GetVersion()[0];
                            // For example, GetVersion()[0] "2.1" against Num "2.0" gives 2.1 > 2.0
                            // and offers the upgrade; equal values skip it, and a non-numeric
                            // string raises FormatException for the inner catch.
                            if (double.Parse(ProgramVersion) > double.Parse(xmlVersion))
                            {
                                string updatemessage = "新版本功能：\n开据发票时，车辆类型、厂牌型号、车辆管理所输入文字后系统自动过滤包含该文字的选项。";
                                if (MessageBox.Show("程序有新版本，现在就要升级吗？\n升级完成后，程序会自动启动，请耐心等待！\n\n" + updatemessage, "升级提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                {
                                    // temp.mdb is the marker that the import after the update
                                    // block looks for; overwrite is true so an earlier leftover is
                                    // replaced.
                                    File.Copy(Application.StartupPath + "\\Insurance.mdb", Application.StartupPath + "\\temp.mdb", true);
                                    // The yyyyMMddHHmmss stamp gives one file per second; two
                                    // copies in the same second overwrite each other.
                                    File.Copy(Application.StartupPath + "\\Insurance.mdb", Application.StartupPath + "\\数据备份" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".mdb", true);
                                    if (MessageBox.Show("升级前请先将数据备份，若升级后数据丢失，可将此备份导入。", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                    {
                                        String DirPath = AppDomain.CurrentDomain.BaseDirectory;//获取当前文件路径
                                        System.Windows.Forms.SaveFileDialog dlgSave = new System.Windows.Forms.SaveFileDialog();
                                        dlgSave.InitialDirectory = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                                        dlgSave.FileName = "Insurance_bak";
                                        dlgSave.Filter = "数据库文件(*.mdb)|*.mdb";
                                        if (dlgSave.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                                        {
                                            try
                                            {
                                                // A failed copy is only reported, and the upgrade
                                                // still goes on to start the updater.
                                                File.Copy(DirPath + "Insurance.mdb", dlgSave.FileName, true);
                                            }
                                            catch (Exception ex)
                                            {
                                                MessageBox.Show("备份失败！" + ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            }
                                        }
                                    }
                                    // Main ends here and leaves the program to the updater; the
                                    // migration below runs on the start that follows the upgrade.
                                    System.Diagnostics.Process.Start(Application.StartupPath + "\\ShengJi.exe");
                                    return;
                                }
                            }
                        }
                        catch (Exception e) { MessageBox.Show(e.ToString()); }
                        xtr.Close();
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("执行错误！" + ex.ToString(), "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                finally
                {
                    if (xtr != null) xtr.Close();
                }
            }
            // Deleting right after the import keeps a later start from importing the same copy
            // again.
            string DataBasePath = Path.Combine(Application.StartupPath, "temp.mdb");
            if (File.Exists(DataBasePath))
            {
                //需要初始化
                InputDataDialog.InputBackup(DataBasePath);
                
                File.Delete(DataBasePath);
            }

            // ShowDialog blocks until the login form closes, so isExit is read only after the user
            // has finished with it.
            Login Login = new Login();
            Login.ShowDialog();
            if (!Login.isExit)//如果退出程序，就不打开主页面
                Application.Run(new MainForm());
        }
    }
}
