/*
 * Base data list for auction units over Setup_PaiMaiDepartment, with DepartmentName as the key
 * column; the five field names and five headers pair up by position.
 */
namespace Insurance
{
    /// <summary>
    /// 经营拍卖单位 (Setup_PaiMaiDepartment), found by name.
    /// </summary>
    public class PaiMaiDepartment : BaseDataList
    {
        public PaiMaiDepartment()
            : base("经营拍卖单位", "Setup_PaiMaiDepartment", "DepartmentName", new string[] { "DepartmentName", "DepartmentAddress", "ShiBieHao", "ZhangHao", "Tel" }, new string[] { "经营、拍卖单位", "地址", "纳税人识别号", "开户银行、帐号", "电话" }, 1)
        {
        }
    }
}
