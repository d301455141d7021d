// Placeholders until the group's real classes land; each line goes when its class is written.
namespace Insurance
{
    public class CatchInvoice : System.Windows.Forms.UserControl { }
    public class ShouFei : System.Windows.Forms.UserControl { }
    public class ZuoFei : System.Windows.Forms.Form { }
}
