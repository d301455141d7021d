// Placeholders until the group's real classes land; each line goes when its class is written.
namespace Insurance
{
    public class UserManage : System.Windows.Forms.UserControl { }
    public class PWD : System.Windows.Forms.UserControl { }
    public class CarKindDialog : System.Windows.Forms.UserControl { }
    public class ChangPaiDialog : System.Windows.Forms.UserControl { }
    public class CarManageDialog : System.Windows.Forms.UserControl { }
    public class PaiMaiDepartment : System.Windows.Forms.UserControl { }
    public class Setup_Buy : System.Windows.Forms.UserControl { }
    public class Setup_Sale : System.Windows.Forms.UserControl { }
    public class ShiChangDialog : System.Windows.Forms.UserControl { }
    public class BeiZhuDialog : System.Windows.Forms.UserControl { }
    public class PiaoWuRen : System.Windows.Forms.Form { public string m_DlgKind; }
    public class ZengZhiShui : System.Windows.Forms.Form { }
}
