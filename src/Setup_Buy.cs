/*
 * Configures BaseDataList for the Setup_Buy table, keyed by DepartmentName, with four columns
 * shown under headings given in the same order.
 */
namespace Insurance
{
    /// <summary>
    /// 买方单位 (Setup_Buy), found by name.
    /// </summary>
    public class Setup_Buy : BaseDataList
    {
        public Setup_Buy()
            : base("买方单位", "Setup_Buy", "DepartmentName", new string[] { "DepartmentName", "DepartmentAddress", "CardCode", "Tel" }, new string[] { "买方单位/个人", "住址", "单位代码/身份证号码", "电话" }, 1)
        {
        }
    }
}
