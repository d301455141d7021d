/*
 * ComboBox that narrows its list to the items whose shown text contains what the user typed. On
 * the first text edit it copies Items into allItems as the full set, and every edit refills Items
 * from that set. ShowText prefixes each item with the AddColumnName entry at the item's index in
 * the full set, and OnDrawItem paints the same prefixed text.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Insurance
{
    /// <summary>
    /// 输入文字后自动过滤包含该文字的选项的下拉框
    /// </summary>
    public class MyComboBox : ComboBox
    {
        /// <summary>
        /// 与各选项对应的前缀，如厂牌"宝马 > "，显示为前缀加选项文字
        /// </summary>
        public List<string> AddColumnName = new List<string>();
        private List<object> allItems;

        private string ShowText(object item)
        {
            // Before the first edit allItems is null, so the index comes from Items; after that it
            // comes from the full set, which keeps each prefix with its item while Items is
            // filtered.
            int i = allItems == null ? Items.IndexOf(item) : allItems.IndexOf(item);
            return (i >= 0 && i < AddColumnName.Count ? AddColumnName[i] : "") + item.ToString();
        }

        protected override void OnTextUpdate(EventArgs e)
        {
            base.OnTextUpdate(e);
            if (allItems == null)
            {
                allItems = new List<object>();
                foreach (object item in Items) allItems.Add(item);
            }
            string text = Text;
            Items.Clear();
            foreach (object item in allItems)
            {
                // The match is a case-sensitive substring test on prefix plus text, so typing part
                // of a prefix also keeps that item.
                if (ShowText(item).Contains(text)) Items.Add(item);
            }
            // The typed text and the caret position are restored after the list is refilled, so
            // typing continues where it stopped.
            Text = text;
            SelectionStart = text.Length;
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            if (e.Index < 0 || AddColumnName.Count == 0)
            {
                base.OnDrawItem(e);
                return;
            }
            e.DrawBackground();
            e.DrawFocusRectangle();
            e.Graphics.DrawString(ShowText(Items[e.Index]), e.Font, new SolidBrush(e.ForeColor), e.Bounds.X, e.Bounds.Y + 3);
        }
    }
}
