namespace Insurance
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton14 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton16 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton19 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton18 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton17 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton5 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton22 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton21 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton11 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton12 = new System.Windows.Forms.ToolStripButton();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.发票管理ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.发票入库ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.领取或退回发票ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.开票收费ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.发票作废ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.退出ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.统计查询ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.发票查询ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.发票使用流水帐ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.作废发票列表ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.发票使用明细表ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.生成综合报表ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.系统设置ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.用户设置ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.用户管理ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.密码设置ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.打印设置ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.页面设置ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.其他打印参数设置ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.打印坐标设置ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.发票内容预定ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.基础设置ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.车辆类型ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.厂牌型号ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.车辆管理所ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.经营拍卖单位ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.二手车市场ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.买方单位ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.卖方单位ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.数据维护ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.数据备份ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.数据压缩与修复ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.数据初始化ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.帮助ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.关于本系统ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.帮助文件ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.软件注册ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.软件升级ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.设置向导ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.使用方法简介ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.系统常ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem10 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem11 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem12 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem13 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem14 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem15 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem17 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem18 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem19 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem21 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.Menu_MingXi = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_ZuoFei_List = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_LiuShui = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_DataInit = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_KeShi = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_User = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_PWD = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_Print = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem24 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem25 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem26 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem28 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem29 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem30 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem31 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem20 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem23 = new System.Windows.Forms.ToolStripMenuItem();
            this.CarInformation = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_MenZhen_In = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_ZhuYuan_In = new System.Windows.Forms.ToolStripMenuItem();
            this.JiJiaQiInformation = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_MenZhen_ShouFei = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_ZhuYuan_ShouFei = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_Invoice_ZuoFei = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_ZhuYuan_XiangQing = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_MenZhen_XiangQing = new System.Windows.Forms.ToolStripMenuItem();
            this.TongJi = new System.Windows.Forms.ToolStripMenuItem();
            this.About = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_DataBak = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_DataRar = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_Hospital = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel4 = new System.Windows.Forms.ToolStripStatusLabel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.toolStrip1.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.AutoSize = false;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton14,
            this.toolStripSeparator7,
            this.toolStripButton16,
            this.toolStripButton19,
            this.toolStripButton18,
            this.toolStripButton17,
            this.toolStripButton5,
            this.toolStripSeparator6,
            this.toolStripButton22,
            this.toolStripButton21,
            this.toolStripButton11,
            this.toolStripSeparator8,
            this.toolStripButton12});
            this.toolStrip1.Location = new System.Drawing.Point(0, 25);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(802, 25);
            this.toolStrip1.TabIndex = 7;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButton14
            // 
            this.toolStripButton14.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton14.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton14.Image")));
            this.toolStripButton14.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton14.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton14.Name = "toolStripButton14";
            this.toolStripButton14.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton14.Text = "开据发票";
            this.toolStripButton14.Click += new System.EventHandler(this.ShouFei_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButton16
            // 
            this.toolStripButton16.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton16.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton16.Image")));
            this.toolStripButton16.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton16.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton16.Name = "toolStripButton16";
            this.toolStripButton16.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton16.Text = "查看发票详情";
            this.toolStripButton16.Click += new System.EventHandler(this.XiangQing_Click);
            // 
            // toolStripButton19
            // 
            this.toolStripButton19.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton19.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton19.Image")));
            this.toolStripButton19.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton19.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton19.Name = "toolStripButton19";
            this.toolStripButton19.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton19.Text = "发票开据明细表";
            this.toolStripButton19.Click += new System.EventHandler(this.LiuShui_Click);
            // 
            // toolStripButton18
            // 
            this.toolStripButton18.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton18.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton18.Image")));
            this.toolStripButton18.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton18.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton18.Name = "toolStripButton18";
            this.toolStripButton18.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton18.Text = "作废发票列表";
            this.toolStripButton18.Click += new System.EventHandler(this.ZuoFeiList_Click);
            // 
            // toolStripButton17
            // 
            this.toolStripButton17.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton17.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton17.Image")));
            this.toolStripButton17.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton17.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton17.Name = "toolStripButton17";
            this.toolStripButton17.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton17.Text = "发票使用情况统计表";
            this.toolStripButton17.Click += new System.EventHandler(this.TongJi_Click);
            // 
            // toolStripButton5
            // 
            this.toolStripButton5.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton5.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton5.Image")));
            this.toolStripButton5.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton5.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton5.Name = "toolStripButton5";
            this.toolStripButton5.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton5.Text = "生成综合报表";
            this.toolStripButton5.Click += new System.EventHandler(this.ReportList_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButton22
            // 
            this.toolStripButton22.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton22.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton22.Image")));
            this.toolStripButton22.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton22.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton22.Name = "toolStripButton22";
            this.toolStripButton22.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton22.Text = "数据备份";
            this.toolStripButton22.Click += new System.EventHandler(this.DataBak_Click);
            // 
            // toolStripButton21
            // 
            this.toolStripButton21.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton21.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton21.Image")));
            this.toolStripButton21.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton21.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton21.Name = "toolStripButton21";
            this.toolStripButton21.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton21.Text = "数据压缩与修复";
            this.toolStripButton21.Click += new System.EventHandler(this.DataRar_Click);
            // 
            // toolStripButton11
            // 
            this.toolStripButton11.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripButton11.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton11.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton11.Image")));
            this.toolStripButton11.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton11.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton11.Name = "toolStripButton11";
            this.toolStripButton11.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton11.Text = "退出系统";
            this.toolStripButton11.Click += new System.EventHandler(this.Quit_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButton12
            // 
            this.toolStripButton12.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton12.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton12.Image")));
            this.toolStripButton12.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton12.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton12.Name = "toolStripButton12";
            this.toolStripButton12.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton12.Text = "帮助文件";
            this.toolStripButton12.ToolTipText = "帮助文件";
            this.toolStripButton12.Click += new System.EventHandler(this.Help_Click);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.发票管理ToolStripMenuItem1,
            this.统计查询ToolStripMenuItem,
            this.系统设置ToolStripMenuItem,
            this.数据维护ToolStripMenuItem1,
            this.帮助ToolStripMenuItem1});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(802, 25);
            this.menuStrip1.TabIndex = 6;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // 发票管理ToolStripMenuItem1
            // 
            this.发票管理ToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.发票入库ToolStripMenuItem1,
            this.领取或退回发票ToolStripMenuItem,
            this.开票收费ToolStripMenuItem1,
            this.发票作废ToolStripMenuItem,
            this.toolStripSeparator5,
            this.退出ToolStripMenuItem});
            this.发票管理ToolStripMenuItem1.Name = "发票管理ToolStripMenuItem1";
            this.发票管理ToolStripMenuItem1.Size = new System.Drawing.Size(68, 21);
            this.发票管理ToolStripMenuItem1.Text = "发票管理";
            // 
            // 发票入库ToolStripMenuItem1
            // 
            this.发票入库ToolStripMenuItem1.Name = "发票入库ToolStripMenuItem1";
            this.发票入库ToolStripMenuItem1.Size = new System.Drawing.Size(160, 22);
            this.发票入库ToolStripMenuItem1.Text = "发票入库";
            this.发票入库ToolStripMenuItem1.Click += new System.EventHandler(this.InInvoice_Click);
            // 
            // 领取或退回发票ToolStripMenuItem
            // 
            this.领取或退回发票ToolStripMenuItem.Name = "领取或退回发票ToolStripMenuItem";
            this.领取或退回发票ToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.领取或退回发票ToolStripMenuItem.Text = "领取或退回发票";
            this.领取或退回发票ToolStripMenuItem.Click += new System.EventHandler(this.领取或退回发票ToolStripMenuItem_Click);
            // 
            // 开票收费ToolStripMenuItem1
            // 
            this.开票收费ToolStripMenuItem1.Name = "开票收费ToolStripMenuItem1";
            this.开票收费ToolStripMenuItem1.Size = new System.Drawing.Size(160, 22);
            this.开票收费ToolStripMenuItem1.Text = "开票收费";
            this.开票收费ToolStripMenuItem1.Click += new System.EventHandler(this.ShouFei_Click);
            // 
            // 发票作废ToolStripMenuItem
            // 
            this.发票作废ToolStripMenuItem.Name = "发票作废ToolStripMenuItem";
            this.发票作废ToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.发票作废ToolStripMenuItem.Text = "发票作废";
            this.发票作废ToolStripMenuItem.Click += new System.EventHandler(this.ZuoFeiInvoice_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(157, 6);
            // 
            // 退出ToolStripMenuItem
            // 
            this.退出ToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("退出ToolStripMenuItem.Image")));
            this.退出ToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.退出ToolStripMenuItem.Name = "退出ToolStripMenuItem";
            this.退出ToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.退出ToolStripMenuItem.Text = "退出";
            this.退出ToolStripMenuItem.Click += new System.EventHandler(this.Quit_Click);
            // 
            // 统计查询ToolStripMenuItem
            // 
            this.统计查询ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.发票查询ToolStripMenuItem,
            this.发票使用流水帐ToolStripMenuItem,
            this.作废发票列表ToolStripMenuItem,
            this.发票使用明细表ToolStripMenuItem,
            this.生成综合报表ToolStripMenuItem});
            this.统计查询ToolStripMenuItem.Name = "统计查询ToolStripMenuItem";
            this.统计查询ToolStripMenuItem.Size = new System.Drawing.Size(68, 21);
            this.统计查询ToolStripMenuItem.Text = "统计查询";
            // 
            // 发票查询ToolStripMenuItem
            // 
            this.发票查询ToolStripMenuItem.Name = "发票查询ToolStripMenuItem";
            this.发票查询ToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.发票查询ToolStripMenuItem.Text = "查看发票详情";
            this.发票查询ToolStripMenuItem.Click += new System.EventHandler(this.XiangQing_Click);
            // 
            // 发票使用流水帐ToolStripMenuItem
            // 
            this.发票使用流水帐ToolStripMenuItem.Name = "发票使用流水帐ToolStripMenuItem";
            this.发票使用流水帐ToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.发票使用流水帐ToolStripMenuItem.Text = "发票开据明细表";
            this.发票使用流水帐ToolStripMenuItem.Click += new System.EventHandler(this.LiuShui_Click);
            // 
            // 作废发票列表ToolStripMenuItem
            // 
            this.作废发票列表ToolStripMenuItem.Name = "作废发票列表ToolStripMenuItem";
            this.作废发票列表ToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.作废发票列表ToolStripMenuItem.Text = "作废发票列表";
            this.作废发票列表ToolStripMenuItem.Click += new System.EventHandler(this.ZuoFeiList_Click);
            // 
            // 发票使用明细表ToolStripMenuItem
            // 
            this.发票使用明细表ToolStripMenuItem.Name = "发票使用明细表ToolStripMenuItem";
            this.发票使用明细表ToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.发票使用明细表ToolStripMenuItem.Text = "发票使用情况统计表";
            this.发票使用明细表ToolStripMenuItem.Click += new System.EventHandler(this.TongJi_Click);
            // 
            // 生成综合报表ToolStripMenuItem
            // 
            this.生成综合报表ToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("生成综合报表ToolStripMenuItem.Image")));
            this.生成综合报表ToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.生成综合报表ToolStripMenuItem.Name = "生成综合报表ToolStripMenuItem";
            this.生成综合报表ToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.生成综合报表ToolStripMenuItem.Text = "生成综合报表";
            this.生成综合报表ToolStripMenuItem.Click += new System.EventHandler(this.ReportList_Click);
            // 
            // 系统设置ToolStripMenuItem
            // 
            this.系统设置ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.用户设置ToolStripMenuItem,
            this.打印设置ToolStripMenuItem,
            this.发票内容预定ToolStripMenuItem,
            this.基础设置ToolStripMenuItem});
            this.系统设置ToolStripMenuItem.Name = "系统设置ToolStripMenuItem";
            this.系统设置ToolStripMenuItem.Size = new System.Drawing.Size(68, 21);
            this.系统设置ToolStripMenuItem.Text = "系统设置";
            // 
            // 用户设置ToolStripMenuItem
            // 
            this.用户设置ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.用户管理ToolStripMenuItem,
            this.密码设置ToolStripMenuItem});
            this.用户设置ToolStripMenuItem.Name = "用户设置ToolStripMenuItem";
            this.用户设置ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.用户设置ToolStripMenuItem.Text = "用户设置";
            this.用户设置ToolStripMenuItem.Visible = false;
            // 
            // 用户管理ToolStripMenuItem
            // 
            this.用户管理ToolStripMenuItem.Name = "用户管理ToolStripMenuItem";
            this.用户管理ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.用户管理ToolStripMenuItem.Text = "用户管理";
            this.用户管理ToolStripMenuItem.Click += new System.EventHandler(this.用户管理ToolStripMenuItem_Click);
            // 
            // 密码设置ToolStripMenuItem
            // 
            this.密码设置ToolStripMenuItem.Name = "密码设置ToolStripMenuItem";
            this.密码设置ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.密码设置ToolStripMenuItem.Text = "密码修改";
            this.密码设置ToolStripMenuItem.Click += new System.EventHandler(this.密码修改ToolStripMenuItem_Click);
            // 
            // 打印设置ToolStripMenuItem
            // 
            this.打印设置ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.页面设置ToolStripMenuItem,
            this.其他打印参数设置ToolStripMenuItem,
            this.打印坐标设置ToolStripMenuItem});
            this.打印设置ToolStripMenuItem.Name = "打印设置ToolStripMenuItem";
            this.打印设置ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.打印设置ToolStripMenuItem.Text = "打印设置";
            // 
            // 页面设置ToolStripMenuItem
            // 
            this.页面设置ToolStripMenuItem.Name = "页面设置ToolStripMenuItem";
            this.页面设置ToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.页面设置ToolStripMenuItem.Text = "页面设置";
            this.页面设置ToolStripMenuItem.Click += new System.EventHandler(this.页面设置ToolStripMenuItem_Click);
            // 
            // 其他打印参数设置ToolStripMenuItem
            // 
            this.其他打印参数设置ToolStripMenuItem.Name = "其他打印参数设置ToolStripMenuItem";
            this.其他打印参数设置ToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.其他打印参数设置ToolStripMenuItem.Text = "其他打印参数设置";
            this.其他打印参数设置ToolStripMenuItem.Click += new System.EventHandler(this.其他打印参数设置ToolStripMenuItem_Click);
            // 
            // 打印坐标设置ToolStripMenuItem
            // 
            this.打印坐标设置ToolStripMenuItem.Name = "打印坐标设置ToolStripMenuItem";
            this.打印坐标设置ToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.打印坐标设置ToolStripMenuItem.Text = "打印坐标设置";
            this.打印坐标设置ToolStripMenuItem.Click += new System.EventHandler(this.打印坐标设置ToolStripMenuItem_Click);
            // 
            // 发票内容预定ToolStripMenuItem
            // 
            this.发票内容预定ToolStripMenuItem.Name = "发票内容预定ToolStripMenuItem";
            this.发票内容预定ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.发票内容预定ToolStripMenuItem.Text = "发票内容预定";
            this.发票内容预定ToolStripMenuItem.Click += new System.EventHandler(this.发票内容预定ToolStripMenuItem_Click);
            // 
            // 基础设置ToolStripMenuItem
            // 
            this.基础设置ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.车辆类型ToolStripMenuItem,
            this.厂牌型号ToolStripMenuItem,
            this.车辆管理所ToolStripMenuItem,
            this.经营拍卖单位ToolStripMenuItem,
            this.二手车市场ToolStripMenuItem,
            this.买方单位ToolStripMenuItem,
            this.卖方单位ToolStripMenuItem});
            this.基础设置ToolStripMenuItem.Name = "基础设置ToolStripMenuItem";
            this.基础设置ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.基础设置ToolStripMenuItem.Text = "基础设置";
            // 
            // 车辆类型ToolStripMenuItem
            // 
            this.车辆类型ToolStripMenuItem.Name = "车辆类型ToolStripMenuItem";
            this.车辆类型ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.车辆类型ToolStripMenuItem.Text = "车辆类型";
            this.车辆类型ToolStripMenuItem.Click += new System.EventHandler(this.车辆类型ToolStripMenuItem_Click);
            // 
            // 厂牌型号ToolStripMenuItem
            // 
            this.厂牌型号ToolStripMenuItem.Name = "厂牌型号ToolStripMenuItem";
            this.厂牌型号ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.厂牌型号ToolStripMenuItem.Text = "厂牌型号";
            this.厂牌型号ToolStripMenuItem.Click += new System.EventHandler(this.厂牌型号ToolStripMenuItem_Click);
            // 
            // 车辆管理所ToolStripMenuItem
            // 
            this.车辆管理所ToolStripMenuItem.Name = "车辆管理所ToolStripMenuItem";
            this.车辆管理所ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.车辆管理所ToolStripMenuItem.Text = "车辆管理所";
            this.车辆管理所ToolStripMenuItem.Click += new System.EventHandler(this.车辆管理所ToolStripMenuItem_Click);
            // 
            // 经营拍卖单位ToolStripMenuItem
            // 
            this.经营拍卖单位ToolStripMenuItem.Name = "经营拍卖单位ToolStripMenuItem";
            this.经营拍卖单位ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.经营拍卖单位ToolStripMenuItem.Text = "经营拍卖单位";
            this.经营拍卖单位ToolStripMenuItem.Click += new System.EventHandler(this.经营拍卖单位ToolStripMenuItem_Click);
            // 
            // 二手车市场ToolStripMenuItem
            // 
            this.二手车市场ToolStripMenuItem.Name = "二手车市场ToolStripMenuItem";
            this.二手车市场ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.二手车市场ToolStripMenuItem.Text = "二手车市场";
            this.二手车市场ToolStripMenuItem.Click += new System.EventHandler(this.二手车市场ToolStripMenuItem_Click);
            // 
            // 买方单位ToolStripMenuItem
            // 
            this.买方单位ToolStripMenuItem.Name = "买方单位ToolStripMenuItem";
            this.买方单位ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.买方单位ToolStripMenuItem.Text = "买方单位";
            this.买方单位ToolStripMenuItem.Click += new System.EventHandler(this.买方单位ToolStripMenuItem_Click);
            // 
            // 卖方单位ToolStripMenuItem
            // 
            this.卖方单位ToolStripMenuItem.Name = "卖方单位ToolStripMenuItem";
            this.卖方单位ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.卖方单位ToolStripMenuItem.Text = "卖方单位";
            this.卖方单位ToolStripMenuItem.Click += new System.EventHandler(this.卖方单位ToolStripMenuItem_Click);
            // 
            // 数据维护ToolStripMenuItem1
            // 
            this.数据维护ToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.数据备份ToolStripMenuItem,
            this.数据压缩与修复ToolStripMenuItem,
            this.数据初始化ToolStripMenuItem});
            this.数据维护ToolStripMenuItem1.Name = "数据维护ToolStripMenuItem1";
            this.数据维护ToolStripMenuItem1.Size = new System.Drawing.Size(68, 21);
            this.数据维护ToolStripMenuItem1.Text = "数据维护";
            // 
            // 数据备份ToolStripMenuItem
            // 
            this.数据备份ToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("数据备份ToolStripMenuItem.Image")));
            this.数据备份ToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.数据备份ToolStripMenuItem.Name = "数据备份ToolStripMenuItem";
            this.数据备份ToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.数据备份ToolStripMenuItem.Text = "数据备份";
            this.数据备份ToolStripMenuItem.Click += new System.EventHandler(this.DataBak_Click);
            // 
            // 数据压缩与修复ToolStripMenuItem
            // 
            this.数据压缩与修复ToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("数据压缩与修复ToolStripMenuItem.Image")));
            this.数据压缩与修复ToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.数据压缩与修复ToolStripMenuItem.Name = "数据压缩与修复ToolStripMenuItem";
            this.数据压缩与修复ToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.数据压缩与修复ToolStripMenuItem.Text = "数据压缩与修复";
            this.数据压缩与修复ToolStripMenuItem.Click += new System.EventHandler(this.DataRar_Click);
            // 
            // 数据初始化ToolStripMenuItem
            // 
            this.数据初始化ToolStripMenuItem.Name = "数据初始化ToolStripMenuItem";
            this.数据初始化ToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.数据初始化ToolStripMenuItem.Text = "数据初始化";
            this.数据初始化ToolStripMenuItem.Visible = false;
            this.数据初始化ToolStripMenuItem.Click += new System.EventHandler(this.DataInit_Click);
            // 
            // 帮助ToolStripMenuItem1
            // 
            this.帮助ToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.关于本系统ToolStripMenuItem,
            this.帮助文件ToolStripMenuItem,
            this.软件注册ToolStripMenuItem,
            this.软件升级ToolStripMenuItem,
            this.设置向导ToolStripMenuItem,
            this.使用方法简介ToolStripMenuItem,
            this.系统常ToolStripMenuItem});
            this.帮助ToolStripMenuItem1.Name = "帮助ToolStripMenuItem1";
            this.帮助ToolStripMenuItem1.Size = new System.Drawing.Size(44, 21);
            this.帮助ToolStripMenuItem1.Text = "帮助";
            // 
            // 关于本系统ToolStripMenuItem
            // 
            this.关于本系统ToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.关于本系统ToolStripMenuItem.Name = "关于本系统ToolStripMenuItem";
            this.关于本系统ToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
            this.关于本系统ToolStripMenuItem.Text = "关于本系统";
            this.关于本系统ToolStripMenuItem.Click += new System.EventHandler(this.About_Click);
            // 
            // 帮助文件ToolStripMenuItem
            // 
            this.帮助文件ToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("帮助文件ToolStripMenuItem.Image")));
            this.帮助文件ToolStripMenuItem.Name = "帮助文件ToolStripMenuItem";
            this.帮助文件ToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
            this.帮助文件ToolStripMenuItem.Text = "帮助文件";
            this.帮助文件ToolStripMenuItem.ToolTipText = "如何使用本系统";
            this.帮助文件ToolStripMenuItem.Click += new System.EventHandler(this.Help_Click);
            // 
            // 软件注册ToolStripMenuItem
            // 
            this.软件注册ToolStripMenuItem.Name = "软件注册ToolStripMenuItem";
            this.软件注册ToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F2;
            this.软件注册ToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
            this.软件注册ToolStripMenuItem.Text = "软件注册";
            this.软件注册ToolStripMenuItem.Click += new System.EventHandler(this.软件注册ToolStripMenuItem_Click);
            // 
            // 软件升级ToolStripMenuItem
            // 
            this.软件升级ToolStripMenuItem.Name = "软件升级ToolStripMenuItem";
            this.软件升级ToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
            this.软件升级ToolStripMenuItem.Text = "软件升级";
            this.软件升级ToolStripMenuItem.Click += new System.EventHandler(this.软件升级ToolStripMenuItem_Click);
            // 
            // 设置向导ToolStripMenuItem
            // 
            this.设置向导ToolStripMenuItem.Name = "设置向导ToolStripMenuItem";
            this.设置向导ToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
            this.设置向导ToolStripMenuItem.Text = "设置向导";
            this.设置向导ToolStripMenuItem.Click += new System.EventHandler(this.设置向导ToolStripMenuItem_Click);
            // 
            // 使用方法简介ToolStripMenuItem
            // 
            this.使用方法简介ToolStripMenuItem.Name = "使用方法简介ToolStripMenuItem";
            this.使用方法简介ToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
            this.使用方法简介ToolStripMenuItem.Text = "使用方法简介";
            this.使用方法简介ToolStripMenuItem.Click += new System.EventHandler(this.使用方法简介ToolStripMenuItem_Click);
            // 
            // 系统常ToolStripMenuItem
            // 
            this.系统常ToolStripMenuItem.Name = "系统常ToolStripMenuItem";
            this.系统常ToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F1;
            this.系统常ToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
            this.系统常ToolStripMenuItem.Text = "系统常见问题";
            this.系统常ToolStripMenuItem.Click += new System.EventHandler(this.系统常ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(158, 22);
            this.toolStripMenuItem4.Text = "数据初始化";
            this.toolStripMenuItem4.Visible = false;
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(122, 22);
            this.toolStripMenuItem5.Text = "打印设置";
            // 
            // toolStripMenuItem8
            // 
            this.toolStripMenuItem8.Name = "toolStripMenuItem8";
            this.toolStripMenuItem8.Size = new System.Drawing.Size(134, 22);
            this.toolStripMenuItem8.Text = "注册产品";
            // 
            // toolStripMenuItem9
            // 
            this.toolStripMenuItem9.Name = "toolStripMenuItem9";
            this.toolStripMenuItem9.Size = new System.Drawing.Size(134, 22);
            this.toolStripMenuItem9.Text = "帮助文件";
            this.toolStripMenuItem9.ToolTipText = "如何使用本系统";
            // 
            // toolStripMenuItem10
            // 
            this.toolStripMenuItem10.Name = "toolStripMenuItem10";
            this.toolStripMenuItem10.Size = new System.Drawing.Size(122, 22);
            this.toolStripMenuItem10.Text = "密码修改";
            // 
            // toolStripMenuItem11
            // 
            this.toolStripMenuItem11.Name = "toolStripMenuItem11";
            this.toolStripMenuItem11.Size = new System.Drawing.Size(122, 22);
            this.toolStripMenuItem11.Text = "用户设置";
            this.toolStripMenuItem11.Visible = false;
            // 
            // toolStripMenuItem12
            // 
            this.toolStripMenuItem12.Name = "toolStripMenuItem12";
            this.toolStripMenuItem12.Size = new System.Drawing.Size(122, 22);
            this.toolStripMenuItem12.Text = "科室名称";
            this.toolStripMenuItem12.Visible = false;
            // 
            // toolStripMenuItem13
            // 
            this.toolStripMenuItem13.Name = "toolStripMenuItem13";
            this.toolStripMenuItem13.Size = new System.Drawing.Size(124, 22);
            this.toolStripMenuItem13.Text = "住院发票";
            // 
            // toolStripMenuItem14
            // 
            this.toolStripMenuItem14.Name = "toolStripMenuItem14";
            this.toolStripMenuItem14.Size = new System.Drawing.Size(124, 22);
            this.toolStripMenuItem14.Text = "门诊发票";
            // 
            // toolStripMenuItem15
            // 
            this.toolStripMenuItem15.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem14,
            this.toolStripMenuItem13});
            this.toolStripMenuItem15.Name = "toolStripMenuItem15";
            this.toolStripMenuItem15.Size = new System.Drawing.Size(182, 22);
            this.toolStripMenuItem15.Text = "查看发票详情";
            // 
            // toolStripMenuItem17
            // 
            this.toolStripMenuItem17.Name = "toolStripMenuItem17";
            this.toolStripMenuItem17.Size = new System.Drawing.Size(182, 22);
            this.toolStripMenuItem17.Text = "发票开据明细表";
            // 
            // toolStripMenuItem18
            // 
            this.toolStripMenuItem18.Name = "toolStripMenuItem18";
            this.toolStripMenuItem18.Size = new System.Drawing.Size(182, 22);
            this.toolStripMenuItem18.Text = "作废发票列表";
            // 
            // toolStripMenuItem19
            // 
            this.toolStripMenuItem19.Name = "toolStripMenuItem19";
            this.toolStripMenuItem19.Size = new System.Drawing.Size(182, 22);
            this.toolStripMenuItem19.Text = "发票使用情况统计表";
            // 
            // toolStripMenuItem21
            // 
            this.toolStripMenuItem21.Name = "toolStripMenuItem21";
            this.toolStripMenuItem21.Size = new System.Drawing.Size(122, 22);
            this.toolStripMenuItem21.Text = "单位名称";
            this.toolStripMenuItem21.Visible = false;
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(119, 6);
            // 
            // Menu_MingXi
            // 
            this.Menu_MingXi.Name = "Menu_MingXi";
            this.Menu_MingXi.Size = new System.Drawing.Size(158, 22);
            this.Menu_MingXi.Text = "发票使用明细表";
            // 
            // Menu_ZuoFei_List
            // 
            this.Menu_ZuoFei_List.Name = "Menu_ZuoFei_List";
            this.Menu_ZuoFei_List.Size = new System.Drawing.Size(158, 22);
            this.Menu_ZuoFei_List.Text = "作废发票列表";
            // 
            // Menu_LiuShui
            // 
            this.Menu_LiuShui.Name = "Menu_LiuShui";
            this.Menu_LiuShui.Size = new System.Drawing.Size(158, 22);
            this.Menu_LiuShui.Text = "发票使用流水帐";
            // 
            // Menu_DataInit
            // 
            this.Menu_DataInit.Name = "Menu_DataInit";
            this.Menu_DataInit.Size = new System.Drawing.Size(158, 22);
            this.Menu_DataInit.Text = "数据初始化";
            // 
            // Menu_KeShi
            // 
            this.Menu_KeShi.Name = "Menu_KeShi";
            this.Menu_KeShi.Size = new System.Drawing.Size(122, 22);
            this.Menu_KeShi.Text = "科室名称";
            // 
            // Menu_User
            // 
            this.Menu_User.Name = "Menu_User";
            this.Menu_User.Size = new System.Drawing.Size(122, 22);
            this.Menu_User.Text = "用户管理";
            // 
            // Menu_PWD
            // 
            this.Menu_PWD.Name = "Menu_PWD";
            this.Menu_PWD.Size = new System.Drawing.Size(122, 22);
            this.Menu_PWD.Text = "密码修改";
            // 
            // Menu_Print
            // 
            this.Menu_Print.Name = "Menu_Print";
            this.Menu_Print.Size = new System.Drawing.Size(122, 22);
            this.Menu_Print.Text = "打印设置";
            // 
            // toolStripMenuItem24
            // 
            this.toolStripMenuItem24.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem25,
            this.toolStripMenuItem26});
            this.toolStripMenuItem24.Name = "toolStripMenuItem24";
            this.toolStripMenuItem24.Size = new System.Drawing.Size(122, 22);
            this.toolStripMenuItem24.Text = "发票入库";
            // 
            // toolStripMenuItem25
            // 
            this.toolStripMenuItem25.Name = "toolStripMenuItem25";
            this.toolStripMenuItem25.Size = new System.Drawing.Size(124, 22);
            this.toolStripMenuItem25.Text = "门诊发票";
            // 
            // toolStripMenuItem26
            // 
            this.toolStripMenuItem26.Name = "toolStripMenuItem26";
            this.toolStripMenuItem26.Size = new System.Drawing.Size(124, 22);
            this.toolStripMenuItem26.Text = "住院发票";
            // 
            // toolStripMenuItem28
            // 
            this.toolStripMenuItem28.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem29,
            this.toolStripMenuItem30});
            this.toolStripMenuItem28.Name = "toolStripMenuItem28";
            this.toolStripMenuItem28.Size = new System.Drawing.Size(122, 22);
            this.toolStripMenuItem28.Text = "开票收费";
            // 
            // toolStripMenuItem29
            // 
            this.toolStripMenuItem29.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItem29.Image")));
            this.toolStripMenuItem29.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripMenuItem29.Name = "toolStripMenuItem29";
            this.toolStripMenuItem29.Size = new System.Drawing.Size(124, 22);
            this.toolStripMenuItem29.Text = "门诊发票";
            // 
            // toolStripMenuItem30
            // 
            this.toolStripMenuItem30.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItem30.Image")));
            this.toolStripMenuItem30.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripMenuItem30.Name = "toolStripMenuItem30";
            this.toolStripMenuItem30.Size = new System.Drawing.Size(124, 22);
            this.toolStripMenuItem30.Text = "住院发票";
            // 
            // toolStripMenuItem31
            // 
            this.toolStripMenuItem31.Name = "toolStripMenuItem31";
            this.toolStripMenuItem31.Size = new System.Drawing.Size(122, 22);
            this.toolStripMenuItem31.Text = "发票作废";
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItem1.Image")));
            this.toolStripMenuItem1.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(158, 22);
            this.toolStripMenuItem1.Text = "数据压缩与修复";
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItem2.Image")));
            this.toolStripMenuItem2.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(158, 22);
            this.toolStripMenuItem2.Text = "数据备份";
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItem7.Image")));
            this.toolStripMenuItem7.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            this.toolStripMenuItem7.Size = new System.Drawing.Size(134, 22);
            this.toolStripMenuItem7.Text = "关于本系统";
            // 
            // toolStripMenuItem20
            // 
            this.toolStripMenuItem20.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItem20.Image")));
            this.toolStripMenuItem20.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripMenuItem20.Name = "toolStripMenuItem20";
            this.toolStripMenuItem20.Size = new System.Drawing.Size(182, 22);
            this.toolStripMenuItem20.Text = "生成综合报表";
            // 
            // toolStripMenuItem23
            // 
            this.toolStripMenuItem23.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItem23.Image")));
            this.toolStripMenuItem23.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripMenuItem23.Name = "toolStripMenuItem23";
            this.toolStripMenuItem23.Size = new System.Drawing.Size(122, 22);
            this.toolStripMenuItem23.Text = "退出";
            // 
            // CarInformation
            // 
            this.CarInformation.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Menu_MenZhen_In,
            this.Menu_ZhuYuan_In});
            this.CarInformation.Image = ((System.Drawing.Image)(resources.GetObject("CarInformation.Image")));
            this.CarInformation.Name = "CarInformation";
            this.CarInformation.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.A)));
            this.CarInformation.Size = new System.Drawing.Size(157, 22);
            this.CarInformation.Text = "发票入库";
            // 
            // Menu_MenZhen_In
            // 
            this.Menu_MenZhen_In.Name = "Menu_MenZhen_In";
            this.Menu_MenZhen_In.Size = new System.Drawing.Size(124, 22);
            this.Menu_MenZhen_In.Text = "门诊发票";
            // 
            // Menu_ZhuYuan_In
            // 
            this.Menu_ZhuYuan_In.Name = "Menu_ZhuYuan_In";
            this.Menu_ZhuYuan_In.Size = new System.Drawing.Size(124, 22);
            this.Menu_ZhuYuan_In.Text = "住院发票";
            // 
            // JiJiaQiInformation
            // 
            this.JiJiaQiInformation.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Menu_MenZhen_ShouFei,
            this.Menu_ZhuYuan_ShouFei});
            this.JiJiaQiInformation.Image = ((System.Drawing.Image)(resources.GetObject("JiJiaQiInformation.Image")));
            this.JiJiaQiInformation.Name = "JiJiaQiInformation";
            this.JiJiaQiInformation.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.S)));
            this.JiJiaQiInformation.Size = new System.Drawing.Size(157, 22);
            this.JiJiaQiInformation.Text = "开据发票";
            // 
            // Menu_MenZhen_ShouFei
            // 
            this.Menu_MenZhen_ShouFei.Name = "Menu_MenZhen_ShouFei";
            this.Menu_MenZhen_ShouFei.Size = new System.Drawing.Size(124, 22);
            this.Menu_MenZhen_ShouFei.Text = "门诊发票";
            // 
            // Menu_ZhuYuan_ShouFei
            // 
            this.Menu_ZhuYuan_ShouFei.Name = "Menu_ZhuYuan_ShouFei";
            this.Menu_ZhuYuan_ShouFei.Size = new System.Drawing.Size(124, 22);
            this.Menu_ZhuYuan_ShouFei.Text = "住院发票";
            // 
            // Menu_Invoice_ZuoFei
            // 
            this.Menu_Invoice_ZuoFei.Image = ((System.Drawing.Image)(resources.GetObject("Menu_Invoice_ZuoFei.Image")));
            this.Menu_Invoice_ZuoFei.Name = "Menu_Invoice_ZuoFei";
            this.Menu_Invoice_ZuoFei.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.D)));
            this.Menu_Invoice_ZuoFei.Size = new System.Drawing.Size(157, 22);
            this.Menu_Invoice_ZuoFei.Text = "发票作废";
            // 
            // Menu_ZhuYuan_XiangQing
            // 
            this.Menu_ZhuYuan_XiangQing.Name = "Menu_ZhuYuan_XiangQing";
            this.Menu_ZhuYuan_XiangQing.Size = new System.Drawing.Size(124, 22);
            this.Menu_ZhuYuan_XiangQing.Text = "住院发票";
            // 
            // Menu_MenZhen_XiangQing
            // 
            this.Menu_MenZhen_XiangQing.Name = "Menu_MenZhen_XiangQing";
            this.Menu_MenZhen_XiangQing.Size = new System.Drawing.Size(124, 22);
            this.Menu_MenZhen_XiangQing.Text = "门诊发票";
            // 
            // TongJi
            // 
            this.TongJi.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Menu_MenZhen_XiangQing,
            this.Menu_ZhuYuan_XiangQing});
            this.TongJi.Image = ((System.Drawing.Image)(resources.GetObject("TongJi.Image")));
            this.TongJi.Name = "TongJi";
            this.TongJi.Size = new System.Drawing.Size(158, 22);
            this.TongJi.Text = "查看发票详情";
            // 
            // About
            // 
            this.About.Image = ((System.Drawing.Image)(resources.GetObject("About.Image")));
            this.About.Name = "About";
            this.About.Size = new System.Drawing.Size(122, 22);
            this.About.Text = "关于系统";
            // 
            // Menu_DataBak
            // 
            this.Menu_DataBak.Image = ((System.Drawing.Image)(resources.GetObject("Menu_DataBak.Image")));
            this.Menu_DataBak.Name = "Menu_DataBak";
            this.Menu_DataBak.Size = new System.Drawing.Size(158, 22);
            this.Menu_DataBak.Text = "数据备份";
            // 
            // Menu_DataRar
            // 
            this.Menu_DataRar.Image = ((System.Drawing.Image)(resources.GetObject("Menu_DataRar.Image")));
            this.Menu_DataRar.Name = "Menu_DataRar";
            this.Menu_DataRar.Size = new System.Drawing.Size(158, 22);
            this.Menu_DataRar.Text = "数据压缩与恢复";
            // 
            // Menu_Hospital
            // 
            this.Menu_Hospital.Image = ((System.Drawing.Image)(resources.GetObject("Menu_Hospital.Image")));
            this.Menu_Hospital.Name = "Menu_Hospital";
            this.Menu_Hospital.Size = new System.Drawing.Size(122, 22);
            this.Menu_Hospital.Text = "单位名称";
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.toolStripStatusLabel2,
            this.toolStripStatusLabel3,
            this.toolStripStatusLabel4});
            this.statusStrip1.Location = new System.Drawing.Point(0, 521);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(802, 22);
            this.statusStrip1.TabIndex = 9;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(131, 17);
            this.toolStripStatusLabel1.Text = "toolStripStatusLabel1";
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.Margin = new System.Windows.Forms.Padding(50, 3, 0, 2);
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Size = new System.Drawing.Size(92, 17);
            this.toolStripStatusLabel2.Text = "当前版本：1.73";
            // 
            // toolStripStatusLabel3
            // 
            this.toolStripStatusLabel3.IsLink = true;
            this.toolStripStatusLabel3.Margin = new System.Windows.Forms.Padding(50, 3, 0, 2);
            this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
            this.toolStripStatusLabel3.Size = new System.Drawing.Size(172, 17);
            this.toolStripStatusLabel3.Text = "官网：http://www.zallalia.example";
            this.toolStripStatusLabel3.Click += new System.EventHandler(this.toolStripStatusLabel3_Click);
            // 
            // toolStripStatusLabel4
            // 
            this.toolStripStatusLabel4.Margin = new System.Windows.Forms.Padding(50, 3, 0, 2);
            this.toolStripStatusLabel4.Name = "toolStripStatusLabel4";
            this.toolStripStatusLabel4.Size = new System.Drawing.Size(32, 17);
            this.toolStripStatusLabel4.Text = "新闻";
            // 
            // splitContainer1
            // 
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 50);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.AutoScroll = true;
            this.splitContainer1.Panel1.BackColor = System.Drawing.Color.White;
            this.splitContainer1.Panel1.Controls.Add(this.treeView1);
            this.splitContainer1.Panel1MinSize = 100;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.AutoScroll = true;
            this.splitContainer1.Size = new System.Drawing.Size(802, 471);
            this.splitContainer1.SplitterDistance = 133;
            this.splitContainer1.SplitterWidth = 1;
            this.splitContainer1.TabIndex = 10;
            // 
            // treeView1
            // 
            this.treeView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.treeView1.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.treeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView1.FullRowSelect = true;
            this.treeView1.ItemHeight = 18;
            this.treeView1.Location = new System.Drawing.Point(0, 0);
            this.treeView1.Name = "treeView1";
            this.treeView1.Scrollable = false;
            this.treeView1.Size = new System.Drawing.Size(131, 469);
            this.treeView1.TabIndex = 0;
            this.treeView1.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeView1_NodeMouseClick);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(802, 543);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Name = "MainForm";
            this.Text = "二手车销售统一发票管理系统1.73 2017-02-23";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButton14;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripButton toolStripButton16;
        private System.Windows.Forms.ToolStripButton toolStripButton19;
        private System.Windows.Forms.ToolStripButton toolStripButton18;
        private System.Windows.Forms.ToolStripButton toolStripButton17;
        private System.Windows.Forms.ToolStripButton toolStripButton5;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripButton toolStripButton22;
        private System.Windows.Forms.ToolStripButton toolStripButton21;
        private System.Windows.Forms.ToolStripButton toolStripButton11;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripButton toolStripButton12;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 发票管理ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 发票入库ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 开票收费ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 发票作废ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem 退出ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 统计查询ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 发票查询ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 发票使用流水帐ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 作废发票列表ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 发票使用明细表ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 生成综合报表ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 系统设置ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 用户设置ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 打印设置ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 数据维护ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 数据备份ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 数据压缩与修复ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 数据初始化ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 帮助ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 关于本系统ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 帮助文件ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem7;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem8;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem9;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem10;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem11;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem12;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem13;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem14;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem15;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem17;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem18;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem19;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem20;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem21;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem23;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripMenuItem CarInformation;
        private System.Windows.Forms.ToolStripMenuItem Menu_MenZhen_In;
        private System.Windows.Forms.ToolStripMenuItem Menu_ZhuYuan_In;
        private System.Windows.Forms.ToolStripMenuItem JiJiaQiInformation;
        private System.Windows.Forms.ToolStripMenuItem Menu_MenZhen_ShouFei;
        private System.Windows.Forms.ToolStripMenuItem Menu_ZhuYuan_ShouFei;
        private System.Windows.Forms.ToolStripMenuItem Menu_Invoice_ZuoFei;
        private System.Windows.Forms.ToolStripMenuItem Menu_MingXi;
        private System.Windows.Forms.ToolStripMenuItem Menu_ZuoFei_List;
        private System.Windows.Forms.ToolStripMenuItem Menu_LiuShui;
        private System.Windows.Forms.ToolStripMenuItem Menu_ZhuYuan_XiangQing;
        private System.Windows.Forms.ToolStripMenuItem Menu_MenZhen_XiangQing;
        private System.Windows.Forms.ToolStripMenuItem TongJi;
        private System.Windows.Forms.ToolStripMenuItem About;
        private System.Windows.Forms.ToolStripMenuItem Menu_DataBak;
        private System.Windows.Forms.ToolStripMenuItem Menu_DataRar;
        private System.Windows.Forms.ToolStripMenuItem Menu_DataInit;
        private System.Windows.Forms.ToolStripMenuItem Menu_Hospital;
        private System.Windows.Forms.ToolStripMenuItem Menu_KeShi;
        private System.Windows.Forms.ToolStripMenuItem Menu_User;
        private System.Windows.Forms.ToolStripMenuItem Menu_PWD;
        private System.Windows.Forms.ToolStripMenuItem Menu_Print;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem24;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem25;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem26;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem28;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem29;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem30;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem31;
        private System.Windows.Forms.ToolStripMenuItem 软件注册ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 发票内容预定ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 用户管理ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 密码设置ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 基础设置ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 车辆类型ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 厂牌型号ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 车辆管理所ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 经营拍卖单位ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 二手车市场ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 买方单位ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 卖方单位ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 页面设置ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 其他打印参数设置ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 使用方法简介ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 系统常ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 领取或退回发票ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 软件升级ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 设置向导ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 打印坐标设置ToolStripMenuItem;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.TreeView treeView1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel3;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel4;
    }
}
