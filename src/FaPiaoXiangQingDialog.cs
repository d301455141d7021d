/*
 * Shows the details of one invoice, chosen by the code and number a caller puts in the two public
 * fields. On load it asks a CUntily helper whether that pair exists and then fetches its fields as
 * a string array. Each array position is copied into its own control. The amount in words is
 * derived from the amount, and the void label is shown for one status value.
 */
using System;
using System.Windows.Forms;

namespace Insurance
{
    public partial class FaPiaoXiangQingDialog : Form
    {
        public FaPiaoXiangQingDialog()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Set both fields before showing the form, because the Load handler reads them.
        /// </summary>
        public string InvoiceDaiMa = "";
        public string InvoiceNumber ="";
        private void FaPiaoXiangQingDialog_Load(object sender, EventArgs e)
        {
            CUntily untily = new CUntily();

            // When there is no match, a message appears and the handler returns, leaving the form
            // open with blank controls.
            if (!untily.IsExistTheInvoice(InvoiceDaiMa,InvoiceNumber))
            {
                MessageBox.Show("不存在该记录！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }


            // Entries are read by fixed index from 0 to 32. The array needs at least 33 entries in
            // this order, or Load throws IndexOutOfRangeException.
            string[] invoicexiangqing = untily.GetInvoiceXiangQing(InvoiceDaiMa,InvoiceNumber);
            FaPiaoDaiMa.Text = InvoiceDaiMa;
            FaPiaoNumber.Text = InvoiceNumber;

            // The date comes in the saved 日期格式; it is parsed as .NET's picker parses a Text, since
            // mono's picker reads a Text only in its own CustomFormat.
            KaPiaoDate.Value = DateTime.Parse(invoicexiangqing[0]);
            JiDaDaiMa.Text = invoicexiangqing[1];
            ShuiKongMa.Text = invoicexiangqing[2];

            BuyDepartment.Text = invoicexiangqing[3];
            BuyCardCode.Text =invoicexiangqing[4];
            BuyAddress.Text = invoicexiangqing[5];
            BuyTel.Text = invoicexiangqing[6];

            MailDepartment.Text = invoicexiangqing[7];
            MailCardCode.Text = invoicexiangqing[8];
            MailAddress.Text = invoicexiangqing[9];
            MailTel.Text = invoicexiangqing[10];

            CarPai.Text = invoicexiangqing[11];
            CarDengJi.Text = invoicexiangqing[12];
            CarKind.Text = invoicexiangqing[13];
            CarShiBie.Text = invoicexiangqing[14];
            CarFactory.Text = invoicexiangqing[15];
            CarManager.Text = invoicexiangqing[16];
            FuKuanJinE.Text = invoicexiangqing[17];
            // The amount in words is derived from the text just put into the figures box, so it
            // must stay after the line above.
            FuKuanJinEDaXie.Text = Money.ConvertSum(FuKuanJinE.Text);

            PaiMaiDepartment.Text =invoicexiangqing[18];
            PaiMaiAddress.Text =invoicexiangqing[19];
            PaiMaiNaShuiRenNumber.Text =invoicexiangqing[20];
            PaiMaiBank.Text =invoicexiangqing[21];
            PaiMaiBankTel.Text = invoicexiangqing[22];

            ShiChang.Text =invoicexiangqing[23];
            ShiChangNaShuiRenNumber.Text = invoicexiangqing[24];
            ShiChangAddress.Text = invoicexiangqing[25];
            ShiChangBank.Text = invoicexiangqing[26];
            ShiChangBankTel.Text =invoicexiangqing[27];

            BeiZhu.Text = invoicexiangqing[28];
            QianZhang.Text = invoicexiangqing[29];
            JingShouRen.Text = invoicexiangqing[30];
            // Only the exact string "3" shows the void label; any other value, null included,
            // hides it.
            if (invoicexiangqing[31] == "3")
            {
                IsZuoFei.Visible = true;
            }
            else
            {
                IsZuoFei.Visible = false;
            }

            txt_ShuoMing.Text = invoicexiangqing[32];

            // The close button is also the AcceptButton, so with focus here Enter closes the
            // dialog.
            Cancel.Focus();
        }

        private void Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
