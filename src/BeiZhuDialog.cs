namespace Insurance
{
    /// <summary>
    /// 备注 (Setup_BeiZhu): remarks offered when issuing an invoice.
    /// </summary>
    public class BeiZhuDialog : BaseDataList
    {
        public BeiZhuDialog()
            : base("备注", "Setup_BeiZhu", "ID", new string[] { "BeiZhu" }, new string[] { "备注" }, 1)
        {
        }
    }
}
