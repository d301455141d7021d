// Stand-in for System.Data.OleDb.OleDbCommand and its parameters: hands on to Mono.Data.Sqlite's
// SqliteCommand, with the Jet SQL rewritten for SQLite (JetSql) and positional ? parameters.
using System.Data.Common;
using System.Globalization;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbCommand : IDisposable
    {
        internal readonly SqliteCommand Inner = new SqliteCommand();
        string commandText;
        OleDbConnection connection;

        public OleDbCommand() { Parameters = new OleDbParameterCollection(Inner.Parameters); }

        public OleDbCommand(string cmdText, OleDbConnection connection) : this()
        {
            CommandText = cmdText;
            Connection = connection;
        }

        public string CommandText
        {
            get { return commandText; }
            set { commandText = value; Inner.CommandText = JetSql.Rewrite(value); }
        }

        public OleDbConnection Connection
        {
            get { return connection; }
            set { connection = value; Inner.Connection = value == null ? null : value.Inner; }
        }

        public OleDbTransaction Transaction { set { Inner.Transaction = value == null ? null : value.Inner; } }

        public OleDbParameterCollection Parameters { get; private set; }

        public int ExecuteNonQuery() { return OleDbException.Wrap(() => Inner.ExecuteNonQuery()); }

        public OleDbDataReader ExecuteReader() { return new OleDbDataReader(OleDbException.Wrap(() => Inner.ExecuteReader())); }

        public void Dispose() { Inner.Dispose(); }
    }

    public sealed class OleDbParameterCollection
    {
        readonly SqliteParameterCollection inner;
        internal OleDbParameterCollection(SqliteParameterCollection inner) { this.inner = inner; }

        static readonly Regex LocalDate = new Regex(@"^\d{4}/\d{1,2}/\d{1,2}( \d{1,2}:\d{2}(:\d{2})?)?$");

        // OleDb parameters are positional whatever their name: an unnamed SQLite parameter binds to the next ?.
        // Jet reads a date given as local text (a DateTime's ToString() here, 2015/1/31 0:00:00) as a date;
        // SQLite would keep that text, so it is passed on as 'yyyy-MM-dd[ HH:mm:ss]' like every stored date.
        public DbParameter AddWithValue(string parameterName, object value)
        {
            DateTime d;
            if (value is string && LocalDate.IsMatch((string)value) && DateTime.TryParse((string)value, CultureInfo.InvariantCulture, DateTimeStyles.None, out d))
                value = JetSql.DateText(d);
            SqliteParameter p = new SqliteParameter { Value = value };
            inner.Add(p);
            return p;
        }
    }
}
