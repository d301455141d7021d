// Placeholders until the group's real classes land; each line goes when its class is written.
namespace Insurance
{
    public class FaPiaoXiangQing : System.Windows.Forms.UserControl { }
    public class InvoiceZuoFeiList : System.Windows.Forms.UserControl { }
    public class InvoiceTongJi : System.Windows.Forms.UserControl { }
    public class AllInvoiceDialog : System.Windows.Forms.Form { }
    public class InputDataDialog : System.Windows.Forms.Form { }
    public class DataInit : System.Windows.Forms.Form { }
}
