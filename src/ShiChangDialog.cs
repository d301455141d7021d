/*
 * Configures BaseDataList for Setup_ShiChang, keyed by ShiChangName, with five columns whose
 * headings are listed in the same order.
 */
namespace Insurance
{
    /// <summary>
    /// 二手车市场 (Setup_ShiChang), found by name.
    /// </summary>
    public class ShiChangDialog : BaseDataList
    {
        public ShiChangDialog()
            : base("二手车市场", "Setup_ShiChang", "ShiChangName", new string[] { "ShiChangName", "ShiChangAddress", "ShiBieHao", "ZhangHao", "Tel" }, new string[] { "二手车市场", "地址", "纳税人识别号", "开户银行、帐号", "电话" }, 1)
        {
        }
    }
}
