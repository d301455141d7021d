// Placeholders until the group's real classes land; each line goes when its class is written.
namespace Insurance
{
    public class Login : System.Windows.Forms.Form { public bool isExit = true; }
    public class Register : System.Windows.Forms.Form { }
    public class About : System.Windows.Forms.Form { }
    public class DepartmentSetup : System.Windows.Forms.Form { }
    public class SetupStep1 : System.Windows.Forms.Form { }
    public class SetupStep2 : System.Windows.Forms.Form { }
    public class SetupStep4 : System.Windows.Forms.Form { }
}
