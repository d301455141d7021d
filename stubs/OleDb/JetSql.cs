// Stand-in for the Jet (Access) SQL dialect: rewrites the Jet SQL the program sends into SQLite SQL
// and registers the Jet functions it uses (Format, switch, isnull) with Mono.Data.Sqlite.
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    static class JetSql
    {
        static readonly Regex Functions = new Regex(@"\b(Format|switch|isnull)\s*\(", RegexOptions.IgnoreCase);
        static readonly Regex DeleteStar = new Regex(@"\bdelete\s+\*\s+from\b", RegexOptions.IgnoreCase);
        static readonly Regex Top = new Regex(@"^\s*select\s+top\s+(\d+)\s+(.*?)\s*;?\s*$", RegexOptions.IgnoreCase | RegexOptions.Singleline);

        internal static void Register()
        {
            SqliteFunction.RegisterFunction(typeof(JetFormat));
            SqliteFunction.RegisterFunction(typeof(JetSwitch));
            SqliteFunction.RegisterFunction(typeof(JetIsNull));
        }

        // Jet -> SQLite: "text" -> 'text', #date# -> 'yyyy-MM-dd[ HH:mm:ss]', delete * from -> delete from,
        // Format( / switch( / isnull( -> the registered Jet functions, select top N ... -> select ... limit N.
        public static string Rewrite(string sql)
        {
            if (string.IsNullOrEmpty(sql)) return sql;
            StringBuilder result = new StringBuilder(), code = new StringBuilder();
            for (int i = 0; i < sql.Length; i++)
            {
                char c = sql[i];
                int end = c == '\'' || c == '"' || c == '#' ? sql.IndexOf(c, i + 1) : -1;
                if (end < 0) { code.Append(c); continue; }
                result.Append(Code(code.ToString()));
                code.Clear();
                string text = sql.Substring(i + 1, end - i - 1);
                if (c == '#') text = DateText(DateTime.Parse(text, CultureInfo.InvariantCulture));
                result.Append('\'').Append(c == '\'' ? text : text.Replace("'", "''")).Append('\'');
                i = end;
            }
            result.Append(Code(code.ToString()));
            Match top = Top.Match(result.ToString());
            return top.Success ? "select " + top.Groups[2].Value + " limit " + top.Groups[1].Value : result.ToString();
        }

        static string Code(string code)
        {
            return Functions.Replace(DeleteStar.Replace(code, "delete from"), m => "Jet" + m.Groups[1].Value + "(");
        }

        // Dates are kept as text that sorts and compares as dates.
        internal static string DateText(DateTime d)
        {
            return d.ToString(d.TimeOfDay == TimeSpan.Zero ? "yyyy-MM-dd" : "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
        }

        internal static DateTime? ToDate(object value)
        {
            if (value is DateTime) return (DateTime)value;
            DateTime d;
            return value is string && DateTime.TryParse((string)value, CultureInfo.InvariantCulture, DateTimeStyles.None, out d) ? d : (DateTime?)null;
        }
    }

    // Format(value, "fmt"): a date (stored as text) or a number through .NET's format string.
    [SqliteFunction(Name = "JetFormat", Arguments = 2, FuncType = FunctionType.Scalar)]
    class JetFormat : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            object v = args[0];
            string fmt = Convert.ToString(args[1]);
            if (v == null || v is DBNull) return DBNull.Value;
            DateTime? d = JetSql.ToDate(v);
            if (d != null) return d.Value.ToString(fmt, CultureInfo.InvariantCulture);
            if (v is long || v is double) return Convert.ToDouble(v).ToString(fmt, CultureInfo.InvariantCulture);
            return Convert.ToString(v, CultureInfo.InvariantCulture);
        }
    }

    // switch(c1, v1, c2, v2, ...): the value after the first true condition, else Null.
    [SqliteFunction(Name = "JetSwitch", Arguments = -1, FuncType = FunctionType.Scalar)]
    class JetSwitch : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            for (int i = 0; i + 1 < args.Length; i += 2)
                if (args[i] != null && !(args[i] is DBNull) && Convert.ToDouble(args[i], CultureInfo.InvariantCulture) != 0) return args[i + 1];
            return DBNull.Value;
        }
    }

    // isnull(x): 1 when x is Null, else 0.
    [SqliteFunction(Name = "JetIsNull", Arguments = 1, FuncType = FunctionType.Scalar)]
    class JetIsNull : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            return args[0] == null || args[0] is DBNull ? 1L : 0L;
        }
    }
}
