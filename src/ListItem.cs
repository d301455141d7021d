/*
 * Pairs a stored value with its display text; ToString returns Text, so a list control holding
 * these items shows the text while code reads Value.
 */
namespace Insurance
{
    /// <summary>
    /// 下拉列表项：值和显示的文字
    /// </summary>
    public class ListItem
    {
        public string Value;
        public string Text;

        public ListItem(string value, string text)
        {
            Value = value;
            Text = text;
        }

        public override string ToString()
        {
            return Text;
        }
    }
}
