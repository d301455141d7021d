/*
 * Shows Setup_Manage in the base data list: its ManageName column, found by ID, may not repeat.
 */
namespace Insurance
{
    /// <summary>
    /// 车辆管理所 (Setup_Manage).
    /// </summary>
    public class CarManageDialog : BaseDataList
    {
        public CarManageDialog()
            : base("车辆管理所", "Setup_Manage", "ID", new string[] { "ManageName" }, new string[] { "车辆管理所名称" }, 1)
        {
        }
    }
}
