// Stand-in for System.Data.OleDb's connection, transaction and exception (Jet is Windows-only and
// Mono has no OleDb): hands on to Mono.Data.Sqlite; "Data Source=" names the SQLite file.
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbConnection : IDisposable
    {
        internal readonly SqliteConnection Inner;

        static OleDbConnection() { JetSql.Register(); }

        // Provider, password and the other Jet parts are ignored; a missing file fails as under Jet.
        public OleDbConnection(string connectionString)
        {
            Inner = new SqliteConnection("Data Source=" + DataSource(connectionString) + ";FailIfMissing=True");
        }

        internal static string DataSource(string connectionString)
        {
            return Regex.Match(connectionString ?? "", @"Data Source\s*=\s*([^;]*)", RegexOptions.IgnoreCase).Groups[1].Value.Trim();
        }

        public void Open() { OleDbException.Wrap(() => { Inner.Open(); return 0; }); }
        public void Close() { Inner.Close(); }
        public void Dispose() { Inner.Dispose(); }
        public OleDbTransaction BeginTransaction() { return new OleDbTransaction(Inner.BeginTransaction()); }
    }

    public sealed class OleDbTransaction : IDisposable
    {
        internal readonly SqliteTransaction Inner;
        internal OleDbTransaction(SqliteTransaction inner) { Inner = inner; }
        public void Commit() { Inner.Commit(); }
        public void Rollback() { Inner.Rollback(); }
        public void Dispose() { Inner.Dispose(); }
    }

    public sealed class OleDbException : ExternalException
    {
        internal OleDbException(string message, Exception inner) : base(message, inner) { }

        // Runs a call and turns a SQLite error into an OleDbException, as the code catches those.
        internal static T Wrap<T>(Func<T> call)
        {
            try { return call(); }
            catch (SqliteException e) { throw new OleDbException(e.Message, e); }
        }
    }
}
