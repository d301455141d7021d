namespace Insurance
{
    partial class FaPiaoXiangQingDialog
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FaPiaoXiangQingDialog));
            this.IsZuoFei = new System.Windows.Forms.Label();
            this.ShiChang = new System.Windows.Forms.TextBox();
            this.PaiMaiDepartment = new System.Windows.Forms.TextBox();
            this.CarKind = new System.Windows.Forms.TextBox();
            this.CarManager = new System.Windows.Forms.TextBox();
            this.CarFactory = new System.Windows.Forms.TextBox();
            this.PaiMaiNaShuiRenNumber = new System.Windows.Forms.TextBox();
            this.CarShiBie = new System.Windows.Forms.TextBox();
            this.CarDengJi = new System.Windows.Forms.TextBox();
            this.CarPai = new System.Windows.Forms.TextBox();
            this.BeiZhu = new System.Windows.Forms.TextBox();
            this.ShiChangNaShuiRenNumber = new System.Windows.Forms.TextBox();
            this.ShiChangBankTel = new System.Windows.Forms.TextBox();
            this.PaiMaiBankTel = new System.Windows.Forms.TextBox();
            this.MailTel = new System.Windows.Forms.TextBox();
            this.BuyTel = new System.Windows.Forms.TextBox();
            this.MailCardCode = new System.Windows.Forms.TextBox();
            this.ShiChangBank = new System.Windows.Forms.TextBox();
            this.ShiChangAddress = new System.Windows.Forms.TextBox();
            this.PaiMaiBank = new System.Windows.Forms.TextBox();
            this.MailAddress = new System.Windows.Forms.TextBox();
            this.PaiMaiAddress = new System.Windows.Forms.TextBox();
            this.MailDepartment = new System.Windows.Forms.TextBox();
            this.BuyAddress = new System.Windows.Forms.TextBox();
            this.BuyCardCode = new System.Windows.Forms.TextBox();
            this.BuyDepartment = new System.Windows.Forms.TextBox();
            this.ShuiKongMa = new System.Windows.Forms.TextBox();
            this.JiDaDaiMa = new System.Windows.Forms.TextBox();
            this.JingShouRen = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.FuKuanJinE = new System.Windows.Forms.TextBox();
            this.KaPiaoDate = new System.Windows.Forms.DateTimePicker();
            this.FaPiaoDaiMa = new System.Windows.Forms.Label();
            this.FaPiaoNumber = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.QianZhang = new System.Windows.Forms.TextBox();
            this.FuKuanJinEDaXie = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.Cancel = new System.Windows.Forms.Button();
            this.txt_ShuoMing = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // IsZuoFei
            // 
            this.IsZuoFei.AutoSize = true;
            this.IsZuoFei.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.IsZuoFei.ForeColor = System.Drawing.Color.Red;
            this.IsZuoFei.Location = new System.Drawing.Point(343, 59);
            this.IsZuoFei.Name = "IsZuoFei";
            this.IsZuoFei.Size = new System.Drawing.Size(76, 21);
            this.IsZuoFei.TabIndex = 424;
            this.IsZuoFei.Text = "已作废";
            this.IsZuoFei.Visible = false;
            // 
            // ShiChang
            // 
            this.ShiChang.BackColor = System.Drawing.Color.White;
            this.ShiChang.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ShiChang.Location = new System.Drawing.Point(149, 405);
            this.ShiChang.Multiline = true;
            this.ShiChang.Name = "ShiChang";
            this.ShiChang.ReadOnly = true;
            this.ShiChang.Size = new System.Drawing.Size(242, 39);
            this.ShiChang.TabIndex = 423;
            this.ShiChang.TabStop = false;
            // 
            // PaiMaiDepartment
            // 
            this.PaiMaiDepartment.BackColor = System.Drawing.Color.White;
            this.PaiMaiDepartment.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.PaiMaiDepartment.Location = new System.Drawing.Point(146, 332);
            this.PaiMaiDepartment.Name = "PaiMaiDepartment";
            this.PaiMaiDepartment.ReadOnly = true;
            this.PaiMaiDepartment.Size = new System.Drawing.Size(625, 14);
            this.PaiMaiDepartment.TabIndex = 422;
            this.PaiMaiDepartment.TabStop = false;
            // 
            // CarKind
            // 
            this.CarKind.BackColor = System.Drawing.Color.White;
            this.CarKind.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.CarKind.Location = new System.Drawing.Point(603, 257);
            this.CarKind.Name = "CarKind";
            this.CarKind.ReadOnly = true;
            this.CarKind.Size = new System.Drawing.Size(168, 14);
            this.CarKind.TabIndex = 421;
            this.CarKind.TabStop = false;
            // 
            // CarManager
            // 
            this.CarManager.BackColor = System.Drawing.Color.White;
            this.CarManager.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.CarManager.Location = new System.Drawing.Point(603, 282);
            this.CarManager.Name = "CarManager";
            this.CarManager.ReadOnly = true;
            this.CarManager.Size = new System.Drawing.Size(168, 14);
            this.CarManager.TabIndex = 420;
            this.CarManager.TabStop = false;
            // 
            // CarFactory
            // 
            this.CarFactory.BackColor = System.Drawing.Color.White;
            this.CarFactory.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.CarFactory.Location = new System.Drawing.Point(380, 282);
            this.CarFactory.Name = "CarFactory";
            this.CarFactory.ReadOnly = true;
            this.CarFactory.Size = new System.Drawing.Size(144, 14);
            this.CarFactory.TabIndex = 419;
            this.CarFactory.TabStop = false;
            // 
            // PaiMaiNaShuiRenNumber
            // 
            this.PaiMaiNaShuiRenNumber.BackColor = System.Drawing.Color.White;
            this.PaiMaiNaShuiRenNumber.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.PaiMaiNaShuiRenNumber.Location = new System.Drawing.Point(572, 357);
            this.PaiMaiNaShuiRenNumber.Name = "PaiMaiNaShuiRenNumber";
            this.PaiMaiNaShuiRenNumber.ReadOnly = true;
            this.PaiMaiNaShuiRenNumber.Size = new System.Drawing.Size(199, 14);
            this.PaiMaiNaShuiRenNumber.TabIndex = 410;
            this.PaiMaiNaShuiRenNumber.TabStop = false;
            // 
            // CarShiBie
            // 
            this.CarShiBie.BackColor = System.Drawing.Color.White;
            this.CarShiBie.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.CarShiBie.Location = new System.Drawing.Point(147, 282);
            this.CarShiBie.Name = "CarShiBie";
            this.CarShiBie.ReadOnly = true;
            this.CarShiBie.Size = new System.Drawing.Size(157, 14);
            this.CarShiBie.TabIndex = 407;
            this.CarShiBie.TabStop = false;
            // 
            // CarDengJi
            // 
            this.CarDengJi.BackColor = System.Drawing.Color.White;
            this.CarDengJi.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.CarDengJi.Location = new System.Drawing.Point(378, 257);
            this.CarDengJi.Name = "CarDengJi";
            this.CarDengJi.ReadOnly = true;
            this.CarDengJi.Size = new System.Drawing.Size(148, 14);
            this.CarDengJi.TabIndex = 406;
            this.CarDengJi.TabStop = false;
            // 
            // CarPai
            // 
            this.CarPai.BackColor = System.Drawing.Color.White;
            this.CarPai.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.CarPai.Location = new System.Drawing.Point(147, 257);
            this.CarPai.Name = "CarPai";
            this.CarPai.ReadOnly = true;
            this.CarPai.Size = new System.Drawing.Size(157, 14);
            this.CarPai.TabIndex = 405;
            this.CarPai.TabStop = false;
            // 
            // BeiZhu
            // 
            this.BeiZhu.BackColor = System.Drawing.Color.White;
            this.BeiZhu.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.BeiZhu.Location = new System.Drawing.Point(147, 482);
            this.BeiZhu.Name = "BeiZhu";
            this.BeiZhu.ReadOnly = true;
            this.BeiZhu.Size = new System.Drawing.Size(625, 14);
            this.BeiZhu.TabIndex = 417;
            this.BeiZhu.TabStop = false;
            // 
            // ShiChangNaShuiRenNumber
            // 
            this.ShiChangNaShuiRenNumber.BackColor = System.Drawing.Color.White;
            this.ShiChangNaShuiRenNumber.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ShiChangNaShuiRenNumber.Location = new System.Drawing.Point(488, 405);
            this.ShiChangNaShuiRenNumber.Name = "ShiChangNaShuiRenNumber";
            this.ShiChangNaShuiRenNumber.ReadOnly = true;
            this.ShiChangNaShuiRenNumber.Size = new System.Drawing.Size(283, 14);
            this.ShiChangNaShuiRenNumber.TabIndex = 414;
            this.ShiChangNaShuiRenNumber.TabStop = false;
            // 
            // ShiChangBankTel
            // 
            this.ShiChangBankTel.BackColor = System.Drawing.Color.White;
            this.ShiChangBankTel.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ShiChangBankTel.Location = new System.Drawing.Point(603, 457);
            this.ShiChangBankTel.Name = "ShiChangBankTel";
            this.ShiChangBankTel.ReadOnly = true;
            this.ShiChangBankTel.Size = new System.Drawing.Size(168, 14);
            this.ShiChangBankTel.TabIndex = 416;
            this.ShiChangBankTel.TabStop = false;
            // 
            // PaiMaiBankTel
            // 
            this.PaiMaiBankTel.BackColor = System.Drawing.Color.White;
            this.PaiMaiBankTel.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.PaiMaiBankTel.Location = new System.Drawing.Point(604, 382);
            this.PaiMaiBankTel.Name = "PaiMaiBankTel";
            this.PaiMaiBankTel.ReadOnly = true;
            this.PaiMaiBankTel.Size = new System.Drawing.Size(168, 14);
            this.PaiMaiBankTel.TabIndex = 412;
            this.PaiMaiBankTel.TabStop = false;
            // 
            // MailTel
            // 
            this.MailTel.BackColor = System.Drawing.Color.White;
            this.MailTel.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.MailTel.Location = new System.Drawing.Point(603, 232);
            this.MailTel.Name = "MailTel";
            this.MailTel.ReadOnly = true;
            this.MailTel.Size = new System.Drawing.Size(168, 14);
            this.MailTel.TabIndex = 404;
            this.MailTel.TabStop = false;
            // 
            // BuyTel
            // 
            this.BuyTel.BackColor = System.Drawing.Color.White;
            this.BuyTel.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.BuyTel.Location = new System.Drawing.Point(603, 182);
            this.BuyTel.Name = "BuyTel";
            this.BuyTel.ReadOnly = true;
            this.BuyTel.Size = new System.Drawing.Size(168, 14);
            this.BuyTel.TabIndex = 400;
            this.BuyTel.TabStop = false;
            // 
            // MailCardCode
            // 
            this.MailCardCode.BackColor = System.Drawing.Color.White;
            this.MailCardCode.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.MailCardCode.Location = new System.Drawing.Point(546, 207);
            this.MailCardCode.Name = "MailCardCode";
            this.MailCardCode.ReadOnly = true;
            this.MailCardCode.Size = new System.Drawing.Size(225, 14);
            this.MailCardCode.TabIndex = 402;
            this.MailCardCode.TabStop = false;
            // 
            // ShiChangBank
            // 
            this.ShiChangBank.BackColor = System.Drawing.Color.White;
            this.ShiChangBank.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ShiChangBank.Location = new System.Drawing.Point(147, 457);
            this.ShiChangBank.Name = "ShiChangBank";
            this.ShiChangBank.ReadOnly = true;
            this.ShiChangBank.Size = new System.Drawing.Size(392, 14);
            this.ShiChangBank.TabIndex = 415;
            this.ShiChangBank.TabStop = false;
            // 
            // ShiChangAddress
            // 
            this.ShiChangAddress.BackColor = System.Drawing.Color.White;
            this.ShiChangAddress.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ShiChangAddress.Location = new System.Drawing.Point(488, 430);
            this.ShiChangAddress.Name = "ShiChangAddress";
            this.ShiChangAddress.ReadOnly = true;
            this.ShiChangAddress.Size = new System.Drawing.Size(283, 14);
            this.ShiChangAddress.TabIndex = 413;
            this.ShiChangAddress.TabStop = false;
            // 
            // PaiMaiBank
            // 
            this.PaiMaiBank.BackColor = System.Drawing.Color.White;
            this.PaiMaiBank.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.PaiMaiBank.Location = new System.Drawing.Point(147, 382);
            this.PaiMaiBank.Name = "PaiMaiBank";
            this.PaiMaiBank.ReadOnly = true;
            this.PaiMaiBank.Size = new System.Drawing.Size(392, 14);
            this.PaiMaiBank.TabIndex = 411;
            this.PaiMaiBank.TabStop = false;
            // 
            // MailAddress
            // 
            this.MailAddress.BackColor = System.Drawing.Color.White;
            this.MailAddress.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.MailAddress.Location = new System.Drawing.Point(147, 232);
            this.MailAddress.Name = "MailAddress";
            this.MailAddress.ReadOnly = true;
            this.MailAddress.Size = new System.Drawing.Size(392, 14);
            this.MailAddress.TabIndex = 403;
            this.MailAddress.TabStop = false;
            // 
            // PaiMaiAddress
            // 
            this.PaiMaiAddress.BackColor = System.Drawing.Color.White;
            this.PaiMaiAddress.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.PaiMaiAddress.Location = new System.Drawing.Point(147, 357);
            this.PaiMaiAddress.Name = "PaiMaiAddress";
            this.PaiMaiAddress.ReadOnly = true;
            this.PaiMaiAddress.Size = new System.Drawing.Size(334, 14);
            this.PaiMaiAddress.TabIndex = 409;
            this.PaiMaiAddress.TabStop = false;
            // 
            // MailDepartment
            // 
            this.MailDepartment.BackColor = System.Drawing.Color.White;
            this.MailDepartment.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.MailDepartment.Location = new System.Drawing.Point(147, 207);
            this.MailDepartment.Name = "MailDepartment";
            this.MailDepartment.ReadOnly = true;
            this.MailDepartment.Size = new System.Drawing.Size(269, 14);
            this.MailDepartment.TabIndex = 401;
            this.MailDepartment.TabStop = false;
            // 
            // BuyAddress
            // 
            this.BuyAddress.BackColor = System.Drawing.Color.White;
            this.BuyAddress.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.BuyAddress.Location = new System.Drawing.Point(147, 182);
            this.BuyAddress.Name = "BuyAddress";
            this.BuyAddress.ReadOnly = true;
            this.BuyAddress.Size = new System.Drawing.Size(392, 14);
            this.BuyAddress.TabIndex = 399;
            this.BuyAddress.TabStop = false;
            // 
            // BuyCardCode
            // 
            this.BuyCardCode.BackColor = System.Drawing.Color.White;
            this.BuyCardCode.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.BuyCardCode.Location = new System.Drawing.Point(546, 157);
            this.BuyCardCode.Name = "BuyCardCode";
            this.BuyCardCode.ReadOnly = true;
            this.BuyCardCode.Size = new System.Drawing.Size(225, 14);
            this.BuyCardCode.TabIndex = 398;
            this.BuyCardCode.TabStop = false;
            // 
            // BuyDepartment
            // 
            this.BuyDepartment.BackColor = System.Drawing.Color.White;
            this.BuyDepartment.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.BuyDepartment.Location = new System.Drawing.Point(147, 157);
            this.BuyDepartment.Name = "BuyDepartment";
            this.BuyDepartment.ReadOnly = true;
            this.BuyDepartment.Size = new System.Drawing.Size(269, 14);
            this.BuyDepartment.TabIndex = 397;
            this.BuyDepartment.TabStop = false;
            // 
            // ShuiKongMa
            // 
            this.ShuiKongMa.BackColor = System.Drawing.Color.White;
            this.ShuiKongMa.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ShuiKongMa.Location = new System.Drawing.Point(403, 108);
            this.ShuiKongMa.Multiline = true;
            this.ShuiKongMa.Name = "ShuiKongMa";
            this.ShuiKongMa.ReadOnly = true;
            this.ShuiKongMa.Size = new System.Drawing.Size(369, 35);
            this.ShuiKongMa.TabIndex = 396;
            this.ShuiKongMa.TabStop = false;
            // 
            // JiDaDaiMa
            // 
            this.JiDaDaiMa.BackColor = System.Drawing.Color.White;
            this.JiDaDaiMa.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.JiDaDaiMa.Location = new System.Drawing.Point(103, 108);
            this.JiDaDaiMa.Multiline = true;
            this.JiDaDaiMa.Name = "JiDaDaiMa";
            this.JiDaDaiMa.ReadOnly = true;
            this.JiDaDaiMa.Size = new System.Drawing.Size(260, 35);
            this.JiDaDaiMa.TabIndex = 395;
            this.JiDaDaiMa.TabStop = false;
            // 
            // JingShouRen
            // 
            this.JingShouRen.BackColor = System.Drawing.Color.White;
            this.JingShouRen.Location = new System.Drawing.Point(469, 518);
            this.JingShouRen.Name = "JingShouRen";
            this.JingShouRen.ReadOnly = true;
            this.JingShouRen.Size = new System.Drawing.Size(128, 21);
            this.JingShouRen.TabIndex = 384;
            this.JingShouRen.TabStop = false;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(412, 523);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(53, 12);
            this.label11.TabIndex = 393;
            this.label11.Text = "经手人：";
            // 
            // FuKuanJinE
            // 
            this.FuKuanJinE.BackColor = System.Drawing.Color.White;
            this.FuKuanJinE.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.FuKuanJinE.ForeColor = System.Drawing.Color.Red;
            this.FuKuanJinE.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.FuKuanJinE.Location = new System.Drawing.Point(603, 307);
            this.FuKuanJinE.Name = "FuKuanJinE";
            this.FuKuanJinE.ReadOnly = true;
            this.FuKuanJinE.Size = new System.Drawing.Size(169, 14);
            this.FuKuanJinE.TabIndex = 408;
            this.FuKuanJinE.TabStop = false;
            // 
            // KaPiaoDate
            // 
            this.KaPiaoDate.CustomFormat = "yyyy年MM月dd日";
            this.KaPiaoDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.KaPiaoDate.Location = new System.Drawing.Point(93, 73);
            this.KaPiaoDate.Name = "KaPiaoDate";
            this.KaPiaoDate.Size = new System.Drawing.Size(124, 21);
            this.KaPiaoDate.TabIndex = 0;
            this.KaPiaoDate.TabStop = false;
            // 
            // FaPiaoDaiMa
            // 
            this.FaPiaoDaiMa.AutoSize = true;
            this.FaPiaoDaiMa.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Bold);
            this.FaPiaoDaiMa.ForeColor = System.Drawing.Color.Red;
            this.FaPiaoDaiMa.Location = new System.Drawing.Point(585, 56);
            this.FaPiaoDaiMa.Name = "FaPiaoDaiMa";
            this.FaPiaoDaiMa.Size = new System.Drawing.Size(0, 17);
            this.FaPiaoDaiMa.TabIndex = 392;
            // 
            // FaPiaoNumber
            // 
            this.FaPiaoNumber.AutoSize = true;
            this.FaPiaoNumber.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Bold);
            this.FaPiaoNumber.ForeColor = System.Drawing.Color.Red;
            this.FaPiaoNumber.Location = new System.Drawing.Point(585, 76);
            this.FaPiaoNumber.Name = "FaPiaoNumber";
            this.FaPiaoNumber.Size = new System.Drawing.Size(0, 17);
            this.FaPiaoNumber.TabIndex = 391;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Font = new System.Drawing.Font("黑体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label25.Location = new System.Drawing.Point(289, 18);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(189, 20);
            this.label25.TabIndex = 390;
            this.label25.Text = "二手车销售统一发票";
            // 
            // QianZhang
            // 
            this.QianZhang.BackColor = System.Drawing.Color.White;
            this.QianZhang.Location = new System.Drawing.Point(115, 518);
            this.QianZhang.Name = "QianZhang";
            this.QianZhang.ReadOnly = true;
            this.QianZhang.Size = new System.Drawing.Size(273, 21);
            this.QianZhang.TabIndex = 418;
            this.QianZhang.TabStop = false;
            // 
            // FuKuanJinEDaXie
            // 
            this.FuKuanJinEDaXie.BackColor = System.Drawing.Color.White;
            this.FuKuanJinEDaXie.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.FuKuanJinEDaXie.ForeColor = System.Drawing.Color.Red;
            this.FuKuanJinEDaXie.Location = new System.Drawing.Point(147, 307);
            this.FuKuanJinEDaXie.Name = "FuKuanJinEDaXie";
            this.FuKuanJinEDaXie.ReadOnly = true;
            this.FuKuanJinEDaXie.Size = new System.Drawing.Size(408, 14);
            this.FuKuanJinEDaXie.TabIndex = 383;
            this.FuKuanJinEDaXie.TabStop = false;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(23, 520);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(89, 12);
            this.label10.TabIndex = 389;
            this.label10.Text = "开票单位签章：";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(25, 77);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 12);
            this.label4.TabIndex = 388;
            this.label4.Text = "开票日期：";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(521, 59);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 386;
            this.label1.Text = "发票代码：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(521, 79);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 387;
            this.label2.Text = "发票号码：";
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(24, 100);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(755, 405);
            this.pictureBox2.TabIndex = 394;
            this.pictureBox2.TabStop = false;
            // 
            // Cancel
            // 
            this.Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Cancel.Location = new System.Drawing.Point(679, 516);
            this.Cancel.Name = "Cancel";
            this.Cancel.Size = new System.Drawing.Size(75, 23);
            this.Cancel.TabIndex = 425;
            this.Cancel.Text = "关闭";
            this.Cancel.UseVisualStyleBackColor = true;
            this.Cancel.Click += new System.EventHandler(this.Cancel_Click);
            // 
            // txt_ShuoMing
            // 
            this.txt_ShuoMing.Location = new System.Drawing.Point(114, 545);
            this.txt_ShuoMing.Name = "txt_ShuoMing";
            this.txt_ShuoMing.Size = new System.Drawing.Size(483, 21);
            this.txt_ShuoMing.TabIndex = 426;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(22, 549);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(89, 12);
            this.label5.TabIndex = 427;
            this.label5.Text = "本张发票说明：";
            // 
            // FaPiaoXiangQingDialog
            // 
            this.AcceptButton = this.Cancel;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(801, 608);
            this.Controls.Add(this.txt_ShuoMing);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.Cancel);
            this.Controls.Add(this.IsZuoFei);
            this.Controls.Add(this.ShiChang);
            this.Controls.Add(this.PaiMaiDepartment);
            this.Controls.Add(this.CarKind);
            this.Controls.Add(this.CarManager);
            this.Controls.Add(this.CarFactory);
            this.Controls.Add(this.PaiMaiNaShuiRenNumber);
            this.Controls.Add(this.CarShiBie);
            this.Controls.Add(this.CarDengJi);
            this.Controls.Add(this.CarPai);
            this.Controls.Add(this.BeiZhu);
            this.Controls.Add(this.ShiChangNaShuiRenNumber);
            this.Controls.Add(this.ShiChangBankTel);
            this.Controls.Add(this.PaiMaiBankTel);
            this.Controls.Add(this.MailTel);
            this.Controls.Add(this.BuyTel);
            this.Controls.Add(this.MailCardCode);
            this.Controls.Add(this.ShiChangBank);
            this.Controls.Add(this.ShiChangAddress);
            this.Controls.Add(this.PaiMaiBank);
            this.Controls.Add(this.MailAddress);
            this.Controls.Add(this.PaiMaiAddress);
            this.Controls.Add(this.MailDepartment);
            this.Controls.Add(this.BuyAddress);
            this.Controls.Add(this.BuyCardCode);
            this.Controls.Add(this.BuyDepartment);
            this.Controls.Add(this.ShuiKongMa);
            this.Controls.Add(this.JiDaDaiMa);
            this.Controls.Add(this.JingShouRen);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.FuKuanJinE);
            this.Controls.Add(this.KaPiaoDate);
            this.Controls.Add(this.FaPiaoDaiMa);
            this.Controls.Add(this.FaPiaoNumber);
            this.Controls.Add(this.label25);
            this.Controls.Add(this.QianZhang);
            this.Controls.Add(this.FuKuanJinEDaXie);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.pictureBox2);
            this.Name = "FaPiaoXiangQingDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "发票详情";
            this.Load += new System.EventHandler(this.FaPiaoXiangQingDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label IsZuoFei;
        private System.Windows.Forms.TextBox ShiChang;
        private System.Windows.Forms.TextBox PaiMaiDepartment;
        private System.Windows.Forms.TextBox CarKind;
        private System.Windows.Forms.TextBox CarManager;
        private System.Windows.Forms.TextBox CarFactory;
        private System.Windows.Forms.TextBox PaiMaiNaShuiRenNumber;
        private System.Windows.Forms.TextBox CarShiBie;
        private System.Windows.Forms.TextBox CarDengJi;
        private System.Windows.Forms.TextBox CarPai;
        private System.Windows.Forms.TextBox BeiZhu;
        private System.Windows.Forms.TextBox ShiChangNaShuiRenNumber;
        private System.Windows.Forms.TextBox ShiChangBankTel;
        private System.Windows.Forms.TextBox PaiMaiBankTel;
        private System.Windows.Forms.TextBox MailTel;
        private System.Windows.Forms.TextBox BuyTel;
        private System.Windows.Forms.TextBox MailCardCode;
        private System.Windows.Forms.TextBox ShiChangBank;
        private System.Windows.Forms.TextBox ShiChangAddress;
        private System.Windows.Forms.TextBox PaiMaiBank;
        private System.Windows.Forms.TextBox MailAddress;
        private System.Windows.Forms.TextBox PaiMaiAddress;
        private System.Windows.Forms.TextBox MailDepartment;
        private System.Windows.Forms.TextBox BuyAddress;
        private System.Windows.Forms.TextBox BuyCardCode;
        private System.Windows.Forms.TextBox BuyDepartment;
        private System.Windows.Forms.TextBox ShuiKongMa;
        private System.Windows.Forms.TextBox JiDaDaiMa;
        private System.Windows.Forms.TextBox JingShouRen;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox FuKuanJinE;
        private System.Windows.Forms.DateTimePicker KaPiaoDate;
        private System.Windows.Forms.Label FaPiaoDaiMa;
        private System.Windows.Forms.Label FaPiaoNumber;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TextBox QianZhang;
        private System.Windows.Forms.TextBox FuKuanJinEDaXie;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Button Cancel;
        private System.Windows.Forms.TextBox txt_ShuoMing;
        private System.Windows.Forms.Label label5;
    }
}
