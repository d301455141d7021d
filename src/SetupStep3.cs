/*
 * Lets the user pick the invoice printer, print offsets, paper size and value font, saves them to
 * the PrintSetup table, and prints invoices with those settings. On load the form fills its fields
 * from the values CUntily returns, and bt_OK writes them all back with one UPDATE. Printing goes
 * through the static PrintOut. It makes the saved printer the Windows default, sets a custom paper
 * size and attaches a PrintPage handler, which calls the static DrawInvoice to draw the page.
 * PrintOut and DrawInvoice read every setting again through CUntily and never touch this form's
 * fields, so a sample prints with the saved settings, not with edits that bt_OK has not yet
 * stored.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.Windows.Forms;
using ThoughtWorks.QRCode.Codec;
using System.Management;

namespace Insurance
{
	/// <summary>
	/// Third step of the setup wizard; Previous and Next open steps 2 and 4 as dialogs.
	/// </summary>
	public class SetupStep3 : System.Windows.Forms.Form
	{
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button bt_Up;
        private System.Windows.Forms.Button bt_Cancel;
        private System.Windows.Forms.Button bt_Down;
        private System.Windows.Forms.Button bt_OK;
        private System.Windows.Forms.Label f1;
        /// <summary>
        /// Font name list; bt_OK saves the selection, which DrawInvoice uses with the saved size
        /// for the black field values, while the form's own labels keep fixed fonts.
        /// </summary>
        private System.Windows.Forms.ComboBox FontKind;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox FontSize;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// Printer chooser. bt_OK saves its text as MoRenPrinter, and PrintOut later makes the
        /// printer of that name the system default.
        /// </summary>
        private System.Windows.Forms.ComboBox MoRenPrinter;
        private System.Windows.Forms.Label label7;
        /// <summary>
        /// Paper height in millimetres; after saving, PrintOut converts it into the custom
        /// PaperSize height.
        /// </summary>
        private System.Windows.Forms.TextBox InvoiceHeight;
        private System.Windows.Forms.TextBox InvoiceWidth;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        /// <summary>
        /// Top offset in millimetres as text, possibly negative; DrawInvoice adds it to its fixed
        /// 32 mm origin.
        /// </summary>
        private System.Windows.Forms.TextBox Y;
        /// <summary>
        /// Left offset in millimetres as text, possibly negative; DrawInvoice adds it to its fixed
        /// 20 mm origin.
        /// </summary>
        private System.Windows.Forms.TextBox X;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private Button bt_Print;
        private Label label3;
        private Label label8;
        private RichTextBox richTextBox1;
        private LinkLabel printproblem;
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

		public SetupStep3()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer-created components are released only on an explicit Dispose, not when
			// called from the finalizer.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            this.panel2 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.bt_Up = new System.Windows.Forms.Button();
            this.bt_Cancel = new System.Windows.Forms.Button();
            this.bt_Down = new System.Windows.Forms.Button();
            this.bt_OK = new System.Windows.Forms.Button();
            this.f1 = new System.Windows.Forms.Label();
            this.FontKind = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.FontSize = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.MoRenPrinter = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.InvoiceHeight = new System.Windows.Forms.TextBox();
            this.InvoiceWidth = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.Y = new System.Windows.Forms.TextBox();
            this.X = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.bt_Print = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.printproblem = new System.Windows.Forms.LinkLabel();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Location = new System.Drawing.Point(475, 339);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(11, 13);
            this.panel2.TabIndex = 117;
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(19, 346);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(458, 2);
            this.groupBox1.TabIndex = 116;
            this.groupBox1.TabStop = false;
            // 
            // bt_Up
            // 
            this.bt_Up.Location = new System.Drawing.Point(245, 359);
            this.bt_Up.Name = "bt_Up";
            this.bt_Up.Size = new System.Drawing.Size(75, 23);
            this.bt_Up.TabIndex = 21;
            this.bt_Up.Text = "上一步";
            this.bt_Up.UseVisualStyleBackColor = true;
            this.bt_Up.Click += new System.EventHandler(this.bt_Up_Click);
            // 
            // bt_Cancel
            // 
            this.bt_Cancel.Location = new System.Drawing.Point(401, 359);
            this.bt_Cancel.Name = "bt_Cancel";
            this.bt_Cancel.Size = new System.Drawing.Size(75, 23);
            this.bt_Cancel.TabIndex = 23;
            this.bt_Cancel.Text = "取消";
            this.bt_Cancel.UseVisualStyleBackColor = true;
            this.bt_Cancel.Click += new System.EventHandler(this.bt_Cancel_Click);
            // 
            // bt_Down
            // 
            this.bt_Down.Location = new System.Drawing.Point(323, 359);
            this.bt_Down.Name = "bt_Down";
            this.bt_Down.Size = new System.Drawing.Size(75, 23);
            this.bt_Down.TabIndex = 22;
            this.bt_Down.Text = "下一步";
            this.bt_Down.UseVisualStyleBackColor = true;
            this.bt_Down.Click += new System.EventHandler(this.bt_Down_Click);
            // 
            // bt_OK
            // 
            this.bt_OK.Location = new System.Drawing.Point(347, 228);
            this.bt_OK.Name = "bt_OK";
            this.bt_OK.Size = new System.Drawing.Size(75, 23);
            this.bt_OK.TabIndex = 9;
            this.bt_OK.Text = "确定修改";
            this.bt_OK.UseVisualStyleBackColor = true;
            this.bt_OK.Click += new System.EventHandler(this.bt_OK_Click);
            // 
            // f1
            // 
            this.f1.AutoSize = true;
            this.f1.Location = new System.Drawing.Point(53, 196);
            this.f1.Name = "f1";
            this.f1.Size = new System.Drawing.Size(269, 12);
            this.f1.TabIndex = 136;
            this.f1.Text = "字体范例1234567890ABCDEFGHIJKLMNOPQRSTUVWXYZ";
            // 
            // FontKind
            // 
            this.FontKind.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.FontKind.DropDownWidth = 150;
            this.FontKind.FormattingEnabled = true;
            this.FontKind.Location = new System.Drawing.Point(322, 163);
            this.FontKind.Name = "FontKind";
            this.FontKind.Size = new System.Drawing.Size(100, 20);
            this.FontKind.TabIndex = 7;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(282, 166);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(41, 12);
            this.label9.TabIndex = 133;
            this.label9.Text = "字体：";
            // 
            // FontSize
            // 
            this.FontSize.Location = new System.Drawing.Point(104, 163);
            this.FontSize.Name = "FontSize";
            this.FontSize.Size = new System.Drawing.Size(100, 21);
            this.FontSize.TabIndex = 6;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(65, 166);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(41, 12);
            this.label4.TabIndex = 132;
            this.label4.Text = "字号：";
            // 
            // MoRenPrinter
            // 
            this.MoRenPrinter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.MoRenPrinter.FormattingEnabled = true;
            this.MoRenPrinter.Location = new System.Drawing.Point(104, 78);
            this.MoRenPrinter.Name = "MoRenPrinter";
            this.MoRenPrinter.Size = new System.Drawing.Size(318, 20);
            this.MoRenPrinter.TabIndex = 1;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(17, 81);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(89, 12);
            this.label7.TabIndex = 129;
            this.label7.Text = "请选择打印机：";
            // 
            // InvoiceHeight
            // 
            this.InvoiceHeight.Location = new System.Drawing.Point(322, 136);
            this.InvoiceHeight.Name = "InvoiceHeight";
            this.InvoiceHeight.Size = new System.Drawing.Size(100, 21);
            this.InvoiceHeight.TabIndex = 5;
            // 
            // InvoiceWidth
            // 
            this.InvoiceWidth.Location = new System.Drawing.Point(104, 136);
            this.InvoiceWidth.Name = "InvoiceWidth";
            this.InvoiceWidth.Size = new System.Drawing.Size(100, 21);
            this.InvoiceWidth.TabIndex = 4;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(270, 139);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 128;
            this.label5.Text = "发票高：";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(53, 139);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 127;
            this.label6.Text = "发票宽：";
            // 
            // Y
            // 
            this.Y.ImeMode = System.Windows.Forms.ImeMode.Close;
            this.Y.Location = new System.Drawing.Point(322, 110);
            this.Y.Name = "Y";
            this.Y.Size = new System.Drawing.Size(100, 21);
            this.Y.TabIndex = 3;
            // 
            // X
            // 
            this.X.ImeMode = System.Windows.Forms.ImeMode.Close;
            this.X.Location = new System.Drawing.Point(104, 110);
            this.X.Name = "X";
            this.X.Size = new System.Drawing.Size(100, 21);
            this.X.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(270, 113);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 119;
            this.label2.Text = "上边界：";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(53, 113);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 118;
            this.label1.Text = "左边界：";
            // 
            // bt_Print
            // 
            this.bt_Print.Location = new System.Drawing.Point(248, 228);
            this.bt_Print.Name = "bt_Print";
            this.bt_Print.Size = new System.Drawing.Size(93, 23);
            this.bt_Print.TabIndex = 8;
            this.bt_Print.Text = "打印发票样张";
            this.bt_Print.UseVisualStyleBackColor = true;
            this.bt_Print.Click += new System.EventHandler(this.bt_Print_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(210, 113);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(17, 12);
            this.label3.TabIndex = 138;
            this.label3.Text = "mm";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(428, 113);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(17, 12);
            this.label8.TabIndex = 139;
            this.label8.Text = "mm";
            // 
            // richTextBox1
            // 
            this.richTextBox1.BackColor = System.Drawing.SystemColors.Control;
            this.richTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBox1.ForeColor = System.Drawing.Color.Red;
            this.richTextBox1.Location = new System.Drawing.Point(19, 12);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.Size = new System.Drawing.Size(457, 49);
            this.richTextBox1.TabIndex = 140;
            this.richTextBox1.Text = "先选择打印机，再打印发票样张，如果发票打偏了，可通过设置左边界和上边界的数值来调整发票的打印位置。左边界和上边界可以是正值或负值，若是负值，要输入负号，如：-5";
            // 
            // printproblem
            // 
            this.printproblem.AutoSize = true;
            this.printproblem.Location = new System.Drawing.Point(17, 364);
            this.printproblem.Name = "printproblem";
            this.printproblem.Size = new System.Drawing.Size(101, 12);
            this.printproblem.TabIndex = 11;
            this.printproblem.TabStop = true;
            this.printproblem.Text = "发票打偏了怎么办";
            this.printproblem.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.printproblem_LinkClicked);
            // 
            // SetupStep3
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(497, 402);
            this.Controls.Add(this.printproblem);
            this.Controls.Add(this.richTextBox1);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.bt_Print);
            this.Controls.Add(this.f1);
            this.Controls.Add(this.FontKind);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.FontSize);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.MoRenPrinter);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.InvoiceHeight);
            this.Controls.Add(this.InvoiceWidth);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.Y);
            this.Controls.Add(this.X);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.bt_Up);
            this.Controls.Add(this.bt_Cancel);
            this.Controls.Add(this.bt_Down);
            this.Controls.Add(this.bt_OK);
            this.Name = "SetupStep3";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "设置向导-3";
            this.Load += new System.EventHandler(this.SetupStep3_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		private void SetupStep3_Load(object sender, System.EventArgs e)
		{
			CUntily Untily = new CUntily();

            // Index 0 to 3 are left offset, top offset, paper width and paper height in
            // millimetres; PrintOut and DrawInvoice read the same array in the same order.
            string[] values = Untily.GetPrintXY();

            X.Text = values[0];
            Y.Text = values[1];
            InvoiceWidth.Text = values[2];
            InvoiceHeight.Text = values[3];

            //屏蔽 TextBox 右键菜单
            ContextMenu cm = new ContextMenu();
            X.ContextMenu = cm;
            Y.ContextMenu = cm;

            //获得默认打印机
            PrintDocument pd = new PrintDocument();

            // When no printer is stored yet, the name a fresh PrintDocument starts with (the
            // system default printer) is written with its quotes doubled, so the second
            // GetDePrinter call below returns that name instead of an empty string.
            if (Untily.GetDePrinter() == "")
            {
                //如果没有设置默认打印机，将本机默认打印机插入数据库
                Untily.ExecSql("update PrintSetup set MoRenPrinter='" + pd.PrinterSettings.PrinterName.Replace("'", "''") + "'");
            }
           
            // The list is filled before the saved name is applied, since a DropDownList combo can
            // only show one of its own items; setting Text then selects the item with that name.
            foreach (string defaultPrinter in System.Drawing.Printing.PrinterSettings.InstalledPrinters)
            {
                MoRenPrinter.Items.Add(defaultPrinter);
            }
            MoRenPrinter.Text = Untily.GetDePrinter();


            // The stored size is shown as text and parsed back with double.Parse when bt_OK saves.
            FontSize.Text = Untily.GetFontSize().ToString();

            // Every installed font family is listed by name, and then the saved font name is
            // selected the same way as the printer.
            System.Drawing.Text.InstalledFontCollection ifc = new System.Drawing.Text.InstalledFontCollection();
            System.Drawing.FontFamily[] ffs = ifc.Families;
            foreach (System.Drawing.FontFamily ff in ffs)
            {
                    FontKind.Items.Add(ff.Name);
            }
            FontKind.Text= Untily.GetFontKind();

            Untily.FormatComboBox(MoRenPrinter);

			Untily.FormatComboBox(FontKind);

            //设置鼠标悬停提示内容
            ToolTip t = new ToolTip();
            t.SetToolTip(X, "正值向右移动，负值向左移动。");
            t.SetToolTip(Y, "正值向下移动，负值向上移动。");
            t.SetToolTip(bt_Print, "打印发票样张，如果发票位置偏了，可调整左边界和上边界。");



            // Replaces the Close mode set in InitializeComponent, turning the IME on in half-width
            // mode for both offset boxes.
            Y.ImeMode = ImeMode.OnHalf;
            X.ImeMode = ImeMode.OnHalf;
              

        }

		private void bt_OK_Click(object sender, System.EventArgs e)
		{
			// Nothing is written unless the user answers Yes.
			if (MessageBox.Show("确定修改吗？","提示",
				MessageBoxButtons.YesNo,MessageBoxIcon.Question)==DialogResult.Yes)
			{
				CUntily Untily = new CUntily();
				try
				{
                    // Each number is parsed in the current culture and written in the invariant
                    // one, so the SQL always gets a dot as decimal separator: an entered -5
                    // becomes X=-5 and 2.5 becomes Y=2.5. Text values are put in quoted literals
                    // with single quotes doubled. The whole statement is built before ExecSql, so
                    // a field that is empty or not a number throws here and nothing is stored. The
                    // UPDATE has no WHERE, so it sets these columns on every row of PrintSetup.
                    string insertStr = "update PrintSetup set X=" + double.Parse(X.Text.Trim()).ToString(CultureInfo.InvariantCulture)
                        + ",Y=" + double.Parse(Y.Text.Trim()).ToString(CultureInfo.InvariantCulture)
                        + ",Width=" + double.Parse(InvoiceWidth.Text.Trim()).ToString(CultureInfo.InvariantCulture)
                        + ",Height=" + double.Parse(InvoiceHeight.Text.Trim()).ToString(CultureInfo.InvariantCulture)
                        + ",MoRenPrinter='" + MoRenPrinter.Text.Replace("'", "''")
                        + "',FontSize=" + double.Parse(FontSize.Text).ToString(CultureInfo.InvariantCulture)
                        + ",FontKind='" + FontKind.Text.Replace("'", "''") + "'";

					Untily.ExecSql(insertStr);
					MessageBox.Show("打印设置成功！","提示",
                    MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
				}
				catch
				{
					// Any exception, from parsing or from ExecSql, ends in this single failure
					// message.
					MessageBox.Show("打印设置失败！","提示",
						MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
				}
			}
		}

		private void bt_Up_Click(object sender, System.EventArgs e)
		{
			// The previous step opens modally, so this form stays open behind it and closes only
			// after that dialog returns; the wizard steps nest rather than replace each other.
			SetupStep2 SetupStep2 = new SetupStep2();
			SetupStep2.ShowDialog();
			this.Close();
		}

		private void bt_Down_Click(object sender, System.EventArgs e)
		{
			// Same pattern for the next step: this form closes only once step 4 is closed.
			SetupStep4 SetupStep4 = new SetupStep4();
			SetupStep4.ShowDialog();
			this.Close();
		}

		private void bt_Cancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

        private void printproblem_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            
            // Help opens modeless, so the user can keep editing the settings while it is shown.
            PrintHelp h = new PrintHelp();
            h.Show();
        }

        //强制打印
        private void bt_Print_Click(object sender, EventArgs e)
        {
            // Hands PrintOut the handler that draws fixed sample data, so the sample shows the
            // saved layout, offsets and font.
            PrintOut(this.pd_PrintPage);
        }

        /// <summary>
        /// Prints one page drawn by printPage on the saved printer and paper size, after asking.
        /// ShouFei prints its invoices through this too.
        /// </summary>
        public static void PrintOut(PrintPageEventHandler printPage)
        {
            CUntily Untily = new CUntily();
            // Saved printer name, then offsets and paper size in GetPrintXY's order.
            string strName = Untily.GetDePrinter();
            string[] ZhiBiao = Untily.GetPrintXY();





            // WMI lists the printers. The first one whose name equals the saved name, ignoring
            // case, becomes the Windows default through its SetDefaultPrinter method. If none
            // matches, the default stays as it was.
            ManagementObjectSearcher searcher = new

            ManagementObjectSearcher("SELECT * FROM Win32_Printer");



            ManagementObjectCollection objCol = searcher.Get();



            foreach (ManagementObject obj in objCol)

            {

                string name = obj["Name"].ToString();

                if (string.Compare(name, strName, true) == 0)

                {

                    obj.InvokeMethod("SetDefaultPrinter", null);

                    break;

                }

            }
            foreach (ManagementObject obj in objCol)

            {

                Console.WriteLine(obj["Name"].ToString());

            }
            // The question comes after the switch, so answering No still leaves the saved printer
            // as the system default.
            if (MessageBox.Show("确定打印吗？","提示", MessageBoxButtons.YesNo,MessageBoxIcon.Question)
                ==DialogResult.Yes)
            {
                double Rate = 25.4;

                // A new PrintDocument starts on the system default printer; PrinterName is never
                // set here, so the switch above is what picks the printer.
                PrintDocument p = new PrintDocument();
                // The document name is what the print queue shows for this job.
                p.DocumentName = "二手车销售统一发票";
                // Mono's libgdiplus puts printed text in points whatever the page unit, while lines
                // and pictures go in hundredths of an inch (seen: the text came out 100/72 too large
                // and too far right and down). Under mono the page is therefore drawn in points,
                // scaled by 0.72 so that one unit is still a hundredth of an inch; then both agree.
                if (Type.GetType("Mono.Runtime") == null)
                    p.PrintPage += printPage;
                else
                    p.PrintPage += delegate(object sender, PrintPageEventArgs e)
                    {
                        e.Graphics.PageUnit = GraphicsUnit.Point;
                        e.Graphics.ScaleTransform(0.72f, 0.72f);
                        printPage(sender, e);
                    };

                //设置页

                PaperSize ps = new PaperSize();


                // RawKind 0 marks the paper as custom, so the Width and Height set below apply.
                ps.RawKind = 0;
                // PaperSize takes hundredths of an inch, so millimetres are multiplied by 100 and
                // divided by 25.4, then truncated. For example, 241 mm gives 24100 / 25.4 = 948.8,
                // which becomes 948. The sizes are read as double.Parse reads them in bt_OK, so a
                // saved 241.5 gives 950.
                ps.Width = (int)(100 * double.Parse(ZhiBiao[2]) / Rate);
                ps.Height = (int)(100 * double.Parse(ZhiBiao[3]) / Rate);
                // Set on DefaultPageSettings, so each page of this document gets the custom size.
                p.DefaultPageSettings.PaperSize = ps;


                try
                {

                    // Print raises PrintPage on this thread, so any exception from printPage
                    // also lands in this catch. That includes a short ZuoBiao or a bad number, and
                    // both show the printer error message.
                    p.Print();


                }

                catch
                {
                    MessageBox.Show("打印机错误！请设置默认打印机。", "提示",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }

            }
        }
        //打印画面

        private void pd_PrintPage(object sender, PrintPageEventArgs e)
        {
            // Fixed sample values in DrawInvoice's index order. Index 22 is plain digits because
            // DrawInvoice parses it with double.Parse for the amount box.
            DrawInvoice(e.Graphics, new string[] { "135081520003", "15002387", "2016-09-22", "135081520003", "15002387", "560023792",
                "T34+>H$@ffg-&^>df<S]sfj<f+34+8G", "发票代码:135081520003,发票号码:15002387,日期:2016-11-18,金额:￥262000",
                "王先生", "123456789012345678", "示例甲公司", "13800000000", "示例甲公司", "123456789012345678", "示例省示例市示例路1号", "13800000000",
                "冀R12345", "360006605689", "小型轿车", "LBVCU3108DSG02267", "宝马牌BMW7201LL(BMW525Li)", "廊坊市车管所", "262000",
                "示例乙商行", "示例省示例市示例路1号", "91000000000000000X", "示例银行6222000000000000", "13800000000",
                "示例甲公司", "91000000000000000X", "示例省示例市示例路1号", "示例银行6222000000000000", "13800000000", "备注", "示例甲公司", "王先生" });
        }

        /// <summary>
        /// Draws one invoice: the sample (pd_PrintPage) or one issued by ShouFei. values: 0 invoice
        /// code, 1 invoice number, 2 date, 3-5 machine code, number and machine number, 6 tax
        /// control code, 7 QR text, 8-35 the fields of ZuoBiao rows 4 to 32 (buyer ... issuer, in
        /// GetCaoGao's column order), the amount (22) serving rows 18 and 19.
        /// </summary>
        public static void DrawInvoice(Graphics gp, string[] values)
        {
            CUntily Untily = new CUntily();
            // Print switches held as 是/否 text: 2 adds the QR code, 3 set to 否 draws the brown
            // frame and labels, 5 prints code and number at 168 mm, 10 adds the 网络发票 heading, and
            // 1 and 12 shape the amount.
            string[] Parameter = Untily.GetPrintParameter();
            //取得左边界和上边界

            string[] ZhiBiao = Untily.GetPrintXY();
            // Each ZuoBiao row holds a field's left edge (column 0) and width (column 1) in
            // millimetres from the frame origin; every value below is placed through ConvertXY on
            // them.
            int[,] ZuoBiao = Untily.GetZuoBiao();
            double Rate = 25.4;

            float Left, Top;
            Left = (float)(System.Convert.ToDouble(ZhiBiao[0]));
            Top = (float)(System.Convert.ToDouble(ZhiBiao[1]));


            float x, y;
            // Origin is 20 mm in and 32 mm down plus the offsets, in hundredths of an inch: a left
            // offset of -5 gives 100 * 15 / 25.4 = 59.06, a top offset of 0 gives 3200 / 25.4 =
            // 125.98.
            x = (float)(100 * (Left + 20) / Rate);
            y = (float)(100 * (Top + 32) / Rate);

            // f1 is for the fixed brown labels. fHeader, built from the saved font name and size,
            // draws the filled-in values; the invoice code and number use fb4, and fb3 is for the
            // title.
            Font f1 = new Font("宋体", 10.5f);

            Font fHeader;
            fHeader = new Font(Untily.GetFontKind(), Untily.GetFontSize());

            // Brown is used for the form's own text and lines, black for the data.
            SolidBrush bcolor = new SolidBrush(Color.Brown);
            SolidBrush bPrint = new SolidBrush(Color.Black);
            StringFormat Format = new StringFormat();
            Format.Alignment = StringAlignment.Center;
            Format.LineAlignment = StringAlignment.Center;

            // Values start at their box's left edge, centred vertically; NoClip lets long text run
            // past the box instead of being cut off.
            StringFormat FormatLeft = new StringFormat();
            FormatLeft.Alignment = StringAlignment.Near;
            FormatLeft.LineAlignment = StringAlignment.Center;
            FormatLeft.FormatFlags = StringFormatFlags.NoClip;

            // Centred across but top-aligned, for two-line labels drawn as two calls 0.2 mm and
            // 3.6 mm below a row top.
            StringFormat FormatFyLeft = new StringFormat();
            FormatFyLeft.Alignment = StringAlignment.Center;
            FormatFyLeft.LineAlignment = StringAlignment.Near;
            Font fb3 = new Font("黑体", 15);
            Font fb4 = new Font("微软雅黑", 12);

            Pen PenBlue = new Pen(bcolor);

            Pen PenBlueBold = new Pen(bcolor);
            PenBlueBold.Width = 2;
            // Row height is stored in millimetres; the frame is 17 rows tall, and each row below
            // sits at y + rowHeight * row.
            Single rowHeight=ConvertXY(Untily.GetRowHeight());

            //添加发票代码，发票号码
            if (Parameter[5] == "是")
            {
                // With Parameter[5] on, code and number sit 13 and 8 mm above the frame at 168 mm,
                // whether or not the frame is drawn.
                gp.DrawString(values[0],fb4,
                    bPrint, new RectangleF(x + ConvertXY(168), y - ConvertXY(13), ConvertXY(50), ConvertXY(5)), FormatLeft);
                gp.DrawString(values[1],fb4,
                    bPrint, new RectangleF(x + ConvertXY(168), y - ConvertXY(8), ConvertXY(50), ConvertXY(5)), FormatLeft);
            }

            // The brown frame, lines and labels appear only when Parameter[3] is 否; otherwise only
            // the black data is printed.
            if (Parameter[3]=="否")
            {
                // Outer box, 200 mm wide and 17 rows high, with the 2-unit pen.
                gp.DrawRectangle(PenBlueBold, x, y, ConvertXY(200), rowHeight * 17);

                gp.DrawString("二 手 车 销 售 统 一 发 票\n发  票  联", fb3, bcolor,
                     new RectangleF(x, y - ConvertXY(23), ConvertXY(200), ConvertXY(15)), Format);

                gp.DrawString("发票代码：", f1, bcolor,
                        new RectangleF(x + ConvertXY(150), y - ConvertXY(13), ConvertXY(50), ConvertXY(5)), FormatLeft);
                gp.DrawString(values[0],fb4,
                    bPrint, new RectangleF(x + ConvertXY(168), y - ConvertXY(13), ConvertXY(50), ConvertXY(5)), FormatLeft);
                // With Parameter[5] off, the number goes at ZuoBiao row 0; with it on, the number
                // was already drawn above, so only its label is added.
                if (Parameter[5] == "否")
                {
                    gp.DrawString("发票号码：", f1, bcolor,
                        new RectangleF(x + ConvertXY(150), y - ConvertXY(8), ConvertXY(50), ConvertXY(5)), FormatLeft);
                    gp.DrawString(values[1],fb4,
                        bPrint, new RectangleF(x + ConvertXY(ZuoBiao[0, 0]), y - ConvertXY(8), ConvertXY(ZuoBiao[0, 1]), ConvertXY(5)), FormatLeft);
                }
                else
                {
                    gp.DrawString("发票号码：", f1, bcolor,
                    new RectangleF(x + ConvertXY(150), y - ConvertXY(8), ConvertXY(50), ConvertXY(5)), FormatLeft);
                }

                gp.DrawString("开票日期：", f1, bcolor,
                    new RectangleF(x + ConvertXY(1), y - ConvertXY(5), ConvertXY(25), ConvertXY(5)), Format);

                //画线
                int n;
                // Horizontal rules under rows 3 to 16 (n + 3). The rule at row 14 (n = 11) starts
                // at 102 mm, leaving the left cell over rows 13 and 14 whole for the two-row 二手车市场
                // label.
                for (n = 0; n < 14; n++)
                {
                    if (n==11)
                    {
                        gp.DrawLine(PenBlue, x + ConvertXY(102), y + rowHeight * (n + 3), x + ConvertXY(200), y + rowHeight * (n + 3));
                    }
                    else
                    {
                        gp.DrawLine(PenBlue, x, y + rowHeight * (n + 3), x + ConvertXY(200), y + rowHeight * (n + 3));
                    }
                }


                // Vertical dividers, each given by its millimetre column and the rows it spans;
                // the 40 mm one, for example, runs from row 3 to 16 and separates the field labels
                // from their values.
                gp.DrawLine(PenBlue, x + ConvertXY(21), y, x + ConvertXY(21), y + rowHeight * 3);
                gp.DrawLine(PenBlue, x + ConvertXY(40), y + rowHeight * 3, x + ConvertXY(40), y + rowHeight * 16);
                gp.DrawLine(PenBlue, x + ConvertXY(75), y + rowHeight * 7, x + ConvertXY(75), y + rowHeight * 9);
                gp.DrawLine(PenBlue, x + ConvertXY(92.5), y, x + ConvertXY(92.5), y + rowHeight * 3);
                gp.DrawLine(PenBlue, x + ConvertXY(93), y + rowHeight * 7, x + ConvertXY(93), y + rowHeight * 9);
                gp.DrawLine(PenBlue, x + ConvertXY(100), y, x + ConvertXY(100), y + rowHeight * 3);
                gp.DrawLine(PenBlue, x + ConvertXY(102), y + rowHeight * 13, x + ConvertXY(102), y + rowHeight * 15);
                gp.DrawLine(PenBlue, x + ConvertXY(106), y + rowHeight * 3, x + ConvertXY(106), y + rowHeight * 4);
                gp.DrawLine(PenBlue, x + ConvertXY(106), y + rowHeight * 5, x + ConvertXY(106), y + rowHeight * 6);
                gp.DrawLine(PenBlue, x + ConvertXY(120), y + rowHeight * 13, x + ConvertXY(120), y + rowHeight * 15);
                gp.DrawLine(PenBlue, x + ConvertXY(127), y + rowHeight * 11, x + ConvertXY(127), y + rowHeight * 12);
                gp.DrawLine(PenBlue, x + ConvertXY(135), y + rowHeight * 7, x + ConvertXY(135), y + rowHeight * 9);
                gp.DrawLine(PenBlue, x + ConvertXY(145), y + rowHeight * 3, x + ConvertXY(145), y + rowHeight * 7);
                gp.DrawLine(PenBlue, x + ConvertXY(145), y + rowHeight * 9, x + ConvertXY(145), y + rowHeight * 10);
                gp.DrawLine(PenBlue, x + ConvertXY(145), y + rowHeight * 11, x + ConvertXY(145), y + rowHeight * 12);
                gp.DrawLine(PenBlue, x + ConvertXY(157), y + rowHeight * 4, x + ConvertXY(157), y + rowHeight * 5);
                gp.DrawLine(PenBlue, x + ConvertXY(157), y + rowHeight * 6, x + ConvertXY(157), y + rowHeight * 10);
                gp.DrawLine(PenBlue, x + ConvertXY(157), y + rowHeight * 12, x + ConvertXY(157), y + rowHeight * 13);
                gp.DrawLine(PenBlue, x + ConvertXY(157), y + rowHeight * 15, x + ConvertXY(157), y + rowHeight * 16);
                gp.DrawLine(PenBlue, x + ConvertXY(169), y + rowHeight * 12, x + ConvertXY(169), y + rowHeight * 13);
                gp.DrawLine(PenBlue, x + ConvertXY(169), y + rowHeight * 15, x + ConvertXY(169), y + rowHeight * 16);



                // Rows 0 to 2 form the header block: machine code labels in the first 21 mm, tax
                // control code label at 92.5 mm.
                gp.DrawString("机打代码\n机打号码\n机器编号", f1, bcolor,
                        new RectangleF(x, y , ConvertXY(21), rowHeight * 3), Format);

                gp.DrawString("税\n控\n码", f1, bcolor,
                        new RectangleF(x + ConvertXY(92.5), y, ConvertXY(8), rowHeight * 3), Format);





                // Left-column labels of rows 3 to 12, one per row in array order, each centred in
                // a 40 mm cell.
                string[] Str = {"买 方 单 位 / 个 人", "买方单位 / 个人住址",
                "卖 方 单 位 / 个 人", "卖方单位 / 个人住址", "车    牌   照    号",
                                       "车架号/车辆识别代码", "车 价 合 计 (大 写)", "经 营 、拍 卖 单 位",
                                       "经营 、拍卖单位地址", "开 户 银 行 、帐 号"};

                for (n = 0; n < Str.Length; n++)
                {
                    gp.DrawString(Str[n], f1, bcolor,
                        new RectangleF(x, y + rowHeight * (3 + n), ConvertXY(40), rowHeight), Format);
                }

                //二手车市场
                gp.DrawString("二  手  车   市  场", f1, bcolor,
                    new RectangleF(x, y + rowHeight * 13, ConvertXY(40), rowHeight * 2), Format);
                //开户银行
                gp.DrawString("开 户 银 行 、帐 号", f1, bcolor,
                    new RectangleF(x, y + rowHeight * 15, ConvertXY(40), rowHeight), Format);

                //备注
                gp.DrawString("备 注：", f1, bcolor,
                    new RectangleF(x, y + rowHeight * 16, ConvertXY(17), rowHeight), Format);


                //单位代码/身份证号码
                gp.DrawString("单位代码/身份证号码", f1, bcolor,
                    new RectangleF(x + ConvertXY(106), y + rowHeight * 3, ConvertXY(39), rowHeight), Format);

                gp.DrawString("单位代码/身份证号码", f1, bcolor,
                    new RectangleF(x + ConvertXY(106), y + rowHeight * 5, ConvertXY(39), rowHeight), Format);



                //电话
                gp.DrawString("电话", f1, bcolor,
                    new RectangleF(x + ConvertXY(145), y + rowHeight * 4, ConvertXY(12), rowHeight), Format);
                gp.DrawString("电话", f1, bcolor,
                   new RectangleF(x + ConvertXY(145), y + rowHeight * 6, ConvertXY(12), rowHeight), Format);

                //登记证号
                gp.DrawString("登记证号", f1, bcolor,
                    new RectangleF(x + ConvertXY(75), y + rowHeight * 7, ConvertXY(18), rowHeight), Format);

                //厂牌证号
                gp.DrawString("厂牌证号", f1, bcolor,
                    new RectangleF(x + ConvertXY(75), y + rowHeight * 8, ConvertXY(18), rowHeight), Format);


                //车辆类型
                gp.DrawString("车辆类型", f1, bcolor,
                    new RectangleF(x + ConvertXY(135), y + rowHeight * 7, ConvertXY(22), rowHeight), Format);
                gp.DrawString("转入地车辆", f1, bcolor,
                    new RectangleF(x + ConvertXY(135), y + rowHeight * 8 + ConvertXY(0.2), ConvertXY(22), ConvertXY(5)), FormatFyLeft);
                gp.DrawString("管理所名称", f1, bcolor,
                    new RectangleF(x + ConvertXY(135), y + rowHeight * 8 + ConvertXY(3.6), ConvertXY(22), ConvertXY(5)), FormatFyLeft);
                gp.DrawString("小写", f1, bcolor,
                    new RectangleF(x + ConvertXY(145), y + rowHeight * 9, ConvertXY(12), rowHeight), Format);


                //发票联角模块

                gp.DrawString("纳税人", f1, bcolor,
                    new RectangleF(x + ConvertXY(127), y + rowHeight * 11 + ConvertXY(0.2), ConvertXY(18), ConvertXY(5)), FormatFyLeft);
                gp.DrawString("识别号", f1, bcolor,
                new RectangleF(x + ConvertXY(127), y + rowHeight * 11 + ConvertXY(3.6), ConvertXY(18), ConvertXY(5)), FormatFyLeft);
                gp.DrawString("电话", f1, bcolor,
                    new RectangleF(x + ConvertXY(157), y + rowHeight * 12, ConvertXY(12), rowHeight), Format);
                gp.DrawString("电话", f1, bcolor,
                    new RectangleF(x + ConvertXY(157), y + rowHeight * 15, ConvertXY(12), rowHeight), Format);
                gp.DrawString("纳税人", f1, bcolor,
                    new RectangleF(x + ConvertXY(102), y + rowHeight * 13 + ConvertXY(0.2), ConvertXY(18), ConvertXY(5)), FormatFyLeft);
                gp.DrawString("识别号",f1, bcolor,
                    new RectangleF(x + ConvertXY(102), y + rowHeight * 13 + ConvertXY(3.6), ConvertXY(18), ConvertXY(5)), FormatFyLeft);
                gp.DrawString("地  址", f1, bcolor,
                    new RectangleF(x + ConvertXY(102), y + rowHeight * 14, ConvertXY(18), rowHeight), Format);
                // Row 17 lies below the frame and holds the issuing unit and drawer labels.
                gp.DrawString("开票单位(签章)", f1, bcolor,
                    new RectangleF(x, y + rowHeight * 17, ConvertXY(31), rowHeight), Format);
                gp.DrawString("开票人", f1, bcolor,
                    new RectangleF(x + ConvertXY(135), y + rowHeight * 17, ConvertXY(14), rowHeight), Format);

              
            }

            // The heading sits 20 mm above the frame, taking its left edge from ZuoBiao row 7 and
            // its width from row 1.
            if (Parameter[10] == "是")
            {
                gp.DrawString("网络发票", fHeader,
                    bPrint, new RectangleF(x + ConvertXY(ZuoBiao[7, 0]), y - ConvertXY(20), ConvertXY(ZuoBiao[1, 1]), ConvertXY(5)), FormatLeft);
            }
                
                // The date and header values print whether or not the frame does: the date 5 mm
                // above the frame, values 3 to 5 in rows 0, 1 and 2 of ZuoBiao row 2's column, and
                // the tax control code spanning all three rows.
                gp.DrawString(values[2], fHeader,
                    bPrint, new RectangleF(x + ConvertXY(ZuoBiao[1, 0]), y - ConvertXY(5), ConvertXY(ZuoBiao[1, 1]), ConvertXY(5)), FormatLeft);
                gp.DrawString(values[3], fHeader,
                    bPrint, new RectangleF(x + ConvertXY(ZuoBiao[2, 0]), y , ConvertXY(ZuoBiao[2, 1]), rowHeight), FormatLeft);
                gp.DrawString(values[4],fHeader,
                    bPrint, new RectangleF(x + ConvertXY(ZuoBiao[2, 0]), y + rowHeight, ConvertXY(ZuoBiao[2, 1]), rowHeight), FormatLeft);
                gp.DrawString(values[5], fHeader,
                    bPrint, new RectangleF(x + ConvertXY(ZuoBiao[2, 0]), y + rowHeight * 2, ConvertXY(ZuoBiao[2, 1]), rowHeight), FormatLeft);

                gp.DrawString(values[6], fHeader,
                    bPrint, new RectangleF(x + ConvertXY(ZuoBiao[3, 0]), y, ConvertXY(ZuoBiao[3, 1]) , rowHeight * 3), FormatLeft);

            //生成二维码

            if (Parameter[2] == "是")
            {
                //防伪码xy
                string[] EWM = Untily.GetEWMXY();

                // EWM gives the code's left and top offsets in millimetres from the origin (0 and
                // 1) and the QR version (2); the image is moved 1 mm further down. Encoding is
                // byte mode over UTF-8 with error correction M and a scale of 2.
                QRCodeEncoder qrCodeEncoder = new QRCodeEncoder();
                qrCodeEncoder.QRCodeEncodeMode = ThoughtWorks.QRCode.Codec.QRCodeEncoder.ENCODE_MODE.BYTE;
                qrCodeEncoder.QRCodeScale = 2;
                qrCodeEncoder.QRCodeVersion = Int32.Parse(EWM[2]);
                qrCodeEncoder.QRCodeErrorCorrect = ThoughtWorks.QRCode.Codec.QRCodeEncoder.ERROR_CORRECTION.M;
                Bitmap image;
                string encoderContent = values[7];
                image = qrCodeEncoder.Encode(encoderContent, System.Text.Encoding.UTF8);
                gp.DrawImage(image, x + ConvertXY(Double.Parse(EWM[0])), y + ConvertXY(Double.Parse(EWM[1])) + ConvertXY(1));
                // The bitmap is released right after drawing, once per page.
                image.Dispose();
            }


                    // Two or three values share a form row, each with its own ZuoBiao row for left
                    // edge and width; values 16, 17 and 18, for example, all sit in row 7.
                    gp.DrawString(values[8], fHeader,
                    bPrint, new RectangleF(x + ConvertXY(ZuoBiao[4, 0]), y + rowHeight * 3, ConvertXY(ZuoBiao[4, 1]), rowHeight), FormatLeft);
                    gp.DrawString(values[9], fHeader,
                    bPrint, new RectangleF(x + ConvertXY(ZuoBiao[5, 0]), y + rowHeight * 3, ConvertXY(ZuoBiao[5, 1]), rowHeight), FormatLeft);
                    gp.DrawString(values[10], fHeader,
                    bPrint, new RectangleF(x + ConvertXY(ZuoBiao[6, 0]), y + rowHeight * 4, ConvertXY(ZuoBiao[6, 1]), rowHeight), FormatLeft);
                    gp.DrawString(values[11], fHeader,
                    bPrint, new RectangleF(x + ConvertXY(ZuoBiao[7, 0]), y + rowHeight * 4, ConvertXY(ZuoBiao[7, 1]), rowHeight), FormatLeft);
                    gp.DrawString(values[12], fHeader,
                    bPrint, new RectangleF(x + ConvertXY(ZuoBiao[8, 0]), y + rowHeight * 5, ConvertXY(ZuoBiao[8, 1]), rowHeight), FormatLeft);
                    gp.DrawString(values[13], fHeader,
                    bPrint, new RectangleF(x + ConvertXY(ZuoBiao[9, 0]), y + rowHeight * 5, ConvertXY(ZuoBiao[9, 1]), rowHeight), FormatLeft);
                    gp.DrawString(values[14], fHeader,
                    bPrint, new RectangleF(x + ConvertXY(ZuoBiao[10, 0]), y + rowHeight * 6, ConvertXY(ZuoBiao[10, 1]), rowHeight), FormatLeft);
                    gp.DrawString(values[15], fHeader,
                    bPrint, new RectangleF(x + ConvertXY(ZuoBiao[11, 0]), y + rowHeight * 6, ConvertXY(ZuoBiao[11, 1]), rowHeight), FormatLeft);
                    gp.DrawString(values[16], fHeader,
                    bPrint, new RectangleF(x + ConvertXY(ZuoBiao[12, 0]), y + rowHeight * 7, ConvertXY(ZuoBiao[12, 1]), rowHeight), FormatLeft);
                    gp.DrawString(values[17], fHeader,
                    bPrint, new RectangleF(x + ConvertXY(ZuoBiao[13, 0]), y + rowHeight * 7, ConvertXY(ZuoBiao[13, 1]), rowHeight), FormatLeft);
                    gp.DrawString(values[18], fHeader,
                    bPrint, new RectangleF(x + ConvertXY(ZuoBiao[14, 0]), y + rowHeight * 7, ConvertXY(ZuoBiao[14, 1]), rowHeight), FormatLeft);
                    gp.DrawString(values[19], fHeader,
                    bPrint, new RectangleF(x + ConvertXY(ZuoBiao[15, 0]), y + rowHeight * 8, ConvertXY(ZuoBiao[15, 1]), rowHeight), FormatLeft);
                    gp.DrawString(values[20], fHeader,
                    bPrint, new RectangleF(x + ConvertXY(ZuoBiao[16, 0]), y + rowHeight * 8, ConvertXY(ZuoBiao[16, 1]), rowHeight), FormatLeft);
                    gp.DrawString(values[21], fHeader,
                    bPrint, new RectangleF(x + ConvertXY(ZuoBiao[17, 0]), y + rowHeight * 8, ConvertXY(ZuoBiao[17, 1]), rowHeight), FormatLeft);
                    // The amount comes in as text. Money.ConvertSum's result for it goes at
                    // ZuoBiao row 18, and the next call parses the same text with double.Parse, so
                    // an amount that is not a number throws out of DrawInvoice.
                    gp.DrawString(Money.ConvertSum(values[22]), fHeader,
                    bPrint, new RectangleF(x + ConvertXY(ZuoBiao[18, 0]), y + rowHeight * 9, ConvertXY(ZuoBiao[18, 1]), rowHeight), FormatLeft);
                    // Parameter[1] (BaseSetup.jine) holds 是/否 and picks the amount's format as
                    // GetLiuShuiJinE does: 是 gives "{0:N2}" (262,000.00), anything else "{0:F2}"
                    // (262000.00). Parameter[12] goes in front.
                    gp.DrawString(Parameter[12]+string.Format(Parameter[1]=="是" ? "{0:N2}" : "{0:F2}",double.Parse(values[22])), fHeader,
                    bPrint, new RectangleF(x + ConvertXY(ZuoBiao[19, 0]), y + rowHeight * 9, ConvertXY(ZuoBiao[19, 1]), rowHeight), FormatLeft);
                    gp.DrawString(values[23], fHeader,
                    bPrint, new RectangleF(x + ConvertXY(ZuoBiao[20, 0]), y + rowHeight * 10, ConvertXY(ZuoBiao[20, 1]), rowHeight), FormatLeft);
                    gp.DrawString(values[24], fHeader,
                    bPrint, new RectangleF(x + ConvertXY(ZuoBiao[21, 0]), y + rowHeight * 11, ConvertXY(ZuoBiao[21, 1]), rowHeight), FormatLeft);
                    gp.DrawString(values[25], fHeader,
                    bPrint, new RectangleF(x + ConvertXY(ZuoBiao[22, 0]), y + rowHeight * 11, ConvertXY(ZuoBiao[22, 1]), rowHeight), FormatLeft);
                    gp.DrawString(values[26], fHeader,
                    bPrint, new RectangleF(x + ConvertXY(ZuoBiao[23, 0]), y + rowHeight * 12, ConvertXY(ZuoBiao[23, 1]), rowHeight), FormatLeft);
                    gp.DrawString(values[27], fHeader,
                    bPrint, new RectangleF(x + ConvertXY(ZuoBiao[24, 0]), y + rowHeight * 12, ConvertXY(ZuoBiao[24, 1]), rowHeight), FormatLeft);
                    // This value gets a two-row box, matching the 二手车市场 cell over rows 13 and 14.
                    gp.DrawString(values[28], fHeader,
                    bPrint, new RectangleF(x + ConvertXY(ZuoBiao[25, 0]), y + rowHeight * 13, ConvertXY(ZuoBiao[25, 1]), rowHeight * 2), FormatLeft);
                    gp.DrawString(values[29], fHeader,
                    bPrint, new RectangleF(x + ConvertXY(ZuoBiao[26, 0]), y + rowHeight * 13, ConvertXY(ZuoBiao[26, 1]), rowHeight), FormatLeft);
                    gp.DrawString(values[30], fHeader,
                    bPrint, new RectangleF(x + ConvertXY(ZuoBiao[27, 0]), y + rowHeight * 14, ConvertXY(ZuoBiao[27, 1]), rowHeight), FormatLeft);
                    gp.DrawString(values[31], fHeader,
                    bPrint, new RectangleF(x + ConvertXY(ZuoBiao[28,0]), y + rowHeight * 15, ConvertXY(ZuoBiao[28, 1]), rowHeight), FormatLeft);
                    gp.DrawString(values[32], fHeader,
                    bPrint, new RectangleF(x + ConvertXY(ZuoBiao[29, 0]), y + rowHeight * 15, ConvertXY(ZuoBiao[29, 1]), rowHeight), FormatLeft);
                    gp.DrawString(values[33],fHeader,
                    bPrint, new RectangleF(x + ConvertXY(ZuoBiao[30, 0]), y + rowHeight * 16, ConvertXY(ZuoBiao[30, 1]), rowHeight), FormatLeft);

                    // The last two values sit in row 17, below the frame, next to the issuing unit
                    // and drawer labels.
                    gp.DrawString(values[34], fHeader,
                   bPrint, new RectangleF(x + ConvertXY(ZuoBiao[31, 0]), y + rowHeight * 17, ConvertXY(ZuoBiao[31, 1]), rowHeight), FormatLeft);
                    gp.DrawString(values[35], fHeader,
                   bPrint, new RectangleF(x + ConvertXY(ZuoBiao[32, 0]), y + rowHeight * 17, ConvertXY(ZuoBiao[32, 1]), rowHeight), FormatLeft);

            // Fonts, brushes, pens and formats hold GDI handles: each page gives its own back.
            f1.Dispose(); fHeader.Dispose(); fb3.Dispose(); fb4.Dispose(); bcolor.Dispose(); bPrint.Dispose();
            PenBlue.Dispose(); PenBlueBold.Dispose(); Format.Dispose(); FormatLeft.Dispose(); FormatFyLeft.Dispose();
        }

        #region  数字验证

        /// <summary>
        /// Returns an empty string for zero and otherwise two fixed decimals in the current
        /// culture, so 3.456 gives 3.46.
        /// </summary>
        private string ConvertToString(double m)
        {
            if (m == 0) return ""; else return m.ToString("f2");
        }

        #endregion


        #region 坐标转换
        /// <summary>
        /// 毫米坐标转换
        /// </summary>
        /// <param name="zuobiao"></param>
        /// <returns></returns>
        private static float ConvertXY(double zuobiao)
        {
            // 25.4 mm make 100 units, so 5 mm gives 500 / 25.4 = 19.69; this matches the
            // hundredths-of-an-inch unit DrawInvoice draws in.
            return (float)(100 * zuobiao / 25.4);
        }
        #endregion
    }
}
