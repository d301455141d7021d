namespace Insurance
{
    /// <summary>
    /// 车辆类型 (Setup_CarKind), offered when issuing an invoice.
    /// </summary>
    public class CarKindDialog : BaseDataList
    {
        public CarKindDialog()
            : base("车辆类型", "Setup_CarKind", "ID", new string[] { "CarKind" }, new string[] { "车辆类型" }, 1)
        {
        }
    }
}
