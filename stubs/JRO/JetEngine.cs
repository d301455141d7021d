// Stand-in for the COM class JRO.JetEngine (Jet compact and repair): CompactDatabase hands on to
// Mono.Data.Sqlite and writes a compacted copy of the source file with SQLite's VACUUM INTO.
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace JRO
{
    [ProgId("JRO.JetEngine")]
    public class JetEngine
    {
        // Both arguments are Jet connection strings; only their Data Source parts are used.
        public void CompactDatabase(string SourceConnection, string Destconnection)
        {
            using (SqliteConnection connection = new SqliteConnection("Data Source=" + DataSource(SourceConnection) + ";FailIfMissing=True"))
            {
                connection.Open();
                using (SqliteCommand command = new SqliteCommand("VACUUM INTO '" + DataSource(Destconnection).Replace("'", "''") + "'", connection))
                    command.ExecuteNonQuery();
            }
        }

        static string DataSource(string connectionString)
        {
            return Regex.Match(connectionString ?? "", @"Data Source\s*=\s*([^;]*)", RegexOptions.IgnoreCase).Groups[1].Value.Trim();
        }
    }
}
