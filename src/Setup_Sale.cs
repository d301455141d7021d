/*
 * Same layout as the buyer list but for Setup_Sale: it is keyed by DepartmentName and has four
 * columns with headings in matching order.
 */
namespace Insurance
{
    /// <summary>
    /// 卖方单位 (Setup_Sale), found by name.
    /// </summary>
    public class Setup_Sale : BaseDataList
    {
        public Setup_Sale()
            : base("卖方单位", "Setup_Sale", "DepartmentName", new string[] { "DepartmentName", "DepartmentAddress", "CardCode", "Tel" }, new string[] { "卖方单位/个人", "住址", "单位代码/身份证号码", "电话" }, 1)
        {
        }
    }
}
