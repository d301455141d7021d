// Placeholders until the group's real classes land; each line goes when its class is written.
namespace Insurance
{
    public class PrintSetup : System.Windows.Forms.Form { }
    public class PrintParamter : System.Windows.Forms.Form { }
    public class PrintZuoBiao : System.Windows.Forms.UserControl { }
    public class PreContentDialog : System.Windows.Forms.Form { }
    public class PrintHelp : System.Windows.Forms.Form { }
}
