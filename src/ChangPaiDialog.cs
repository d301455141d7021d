namespace Insurance
{
    /// <summary>
    /// 厂牌型号 (Setup_ChangPai): brand and model; the same brand may have several models.
    /// </summary>
    public class ChangPaiDialog : BaseDataList
    {
        public ChangPaiDialog()
            : base("厂牌型号", "Setup_ChangPai", "ID", new string[] { "ChangPai", "XingHao" }, new string[] { "厂牌", "型号" }, 2)
        {
        }
    }
}
