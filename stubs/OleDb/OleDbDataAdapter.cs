// Stand-in for System.Data.OleDb.OleDbDataAdapter and OleDbCommandBuilder: hands on to
// Mono.Data.Sqlite's SqliteDataAdapter and SqliteCommandBuilder (DataSet fill and update).
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbDataAdapter
    {
        internal readonly SqliteDataAdapter Inner;

        public OleDbDataAdapter(string selectCommandText, OleDbConnection selectConnection)
        {
            SelectCommand = new OleDbCommand(selectCommandText, selectConnection);
            Inner = new SqliteDataAdapter(SelectCommand.Inner);
        }

        public OleDbCommand SelectCommand { get; private set; }

        public int Fill(DataSet dataSet) { return OleDbException.Wrap(() => Inner.Fill(dataSet)); }
        public int Fill(DataSet dataSet, string srcTable) { return OleDbException.Wrap(() => Inner.Fill(dataSet, srcTable)); }
        public int Update(DataSet dataSet, string srcTable) { return OleDbException.Wrap(() => Inner.Update(dataSet, srcTable)); }
    }

    public sealed class OleDbCommandBuilder
    {
        readonly SqliteCommandBuilder inner;

        // Gives the adapter its INSERT/UPDATE/DELETE commands, made from its select.
        public OleDbCommandBuilder(OleDbDataAdapter adapter) { inner = new SqliteCommandBuilder(adapter.Inner); }
    }
}
