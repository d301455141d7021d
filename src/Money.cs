/*
 * Turns a numeric string into the Chinese capital-character amount written on invoices. ConvertSum
 * rounds to fen, writes the yuan digits left to right from the Digit, Unit and Section tables,
 * folds each run of zeros into a single 零, and then appends 角 and 分, or 整.
 */
using System;

namespace Insurance
{
    /// <summary>
    /// 金额转换为中文大写
    /// </summary>
    class Money
    {
        private static readonly string[] Digit = { "零", "壹", "贰", "叁", "肆", "伍", "陆", "柒", "捌", "玖" };
        private static readonly string[] Unit = { "", "拾", "佰", "仟" };
        private static readonly string[] Section = { "", "万", "亿", "万" };

        /// <summary>
        /// 将小写金额转换为大写金额，例如 262000 为 贰拾陆万贰仟圆整
        /// </summary>
        /// <param name="str">小写金额</param>
        /// <returns>大写金额，不是数字时为空</returns>
        public static string ConvertSum(string str)
        {
            decimal d;
            if (!decimal.TryParse(str, out d)) return "";
            string result = d < 0 ? "负" : "";
            d = Math.Round(Math.Abs(d), 2);
            long yuan = (long)decimal.Truncate(d);
            // Example: 12.05 gives yuan 12 and fen 5.
            int fen = (int)((d - yuan) * 100);

            string num = yuan.ToString();
            string integer = "";
            bool zero = false;
            for (int i = 0; i < num.Length; i++)
            {
                // p is the digit's power of ten; p % 4 picks 拾, 佰 or 仟 within a group of four, and
                // p / 4 picks the group suffix.
                int p = num.Length - 1 - i;
                int n = num[i] - '0';
                if (n == 0)
                    zero = true;
                else
                {
                    if (zero) integer += Digit[0];
                    zero = false;
                    integer += Digit[n] + Unit[p % 4];
                }
                //万、亿位，整段为零时不写
                if (p % 4 == 0 && p > 0 && (yuan / (long)Math.Pow(10000, p / 4)) % 10000 != 0)
                    integer += Section[p / 4];
            }

            if (yuan == 0 && fen == 0) return result + "零圆整";
            if (yuan > 0) result += integer + "圆";
            if (fen / 10 > 0) result += Digit[fen / 10] + "角";
            else if (yuan > 0 && fen > 0) result += Digit[0];
            if (fen % 10 > 0) result += Digit[fen % 10] + "分";
            else result += "整";
            return result;
        }
    }
}
