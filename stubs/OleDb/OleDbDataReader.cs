// Stand-in for System.Data.OleDb.OleDbDataReader: hands on to Mono.Data.Sqlite's SqliteDataReader;
// GetInt32/GetDouble/GetString convert the value, as SQLite gives Int64/Double/DateTime/String.
using System.Globalization;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbDataReader : IDataReader
    {
        readonly SqliteDataReader r;
        internal OleDbDataReader(SqliteDataReader reader) { r = reader; }

        public int FieldCount { get { return r.FieldCount; } }
        public bool Read() { return r.Read(); }
        public void Close() { r.Close(); }
        public void Dispose() { r.Dispose(); }
        public object GetValue(int i) { return r.GetValue(i); }
        public object this[int i] { get { return GetValue(i); } }
        public object this[string name] { get { return GetValue(GetOrdinal(name)); } }
        public bool IsDBNull(int i) { return r.IsDBNull(i); }
        /// <summary>
        /// Unlike OleDb, which throws InvalidCastException unless the column already holds that
        /// type, the Get methods here convert the value, so text "12" gives 12 from GetInt32 and
        /// date text is parsed by GetDateTime.
        /// </summary>
        public int GetInt32(int i) { return Convert.ToInt32(GetValue(i), CultureInfo.InvariantCulture); }
        public long GetInt64(int i) { return Convert.ToInt64(GetValue(i), CultureInfo.InvariantCulture); }
        public double GetDouble(int i) { return Convert.ToDouble(GetValue(i), CultureInfo.InvariantCulture); }
        public string GetString(int i) { return Convert.ToString(GetValue(i)); }
        public DateTime GetDateTime(int i) { return Convert.ToDateTime(GetValue(i)); }
        public string GetName(int i) { return r.GetName(i); }
        public int GetOrdinal(string name) { return r.GetOrdinal(name); }

        // The rest of IDataReader, handed on unchanged.
        int IDataReader.Depth { get { return r.Depth; } }
        bool IDataReader.IsClosed { get { return r.IsClosed; } }
        int IDataReader.RecordsAffected { get { return r.RecordsAffected; } }
        DataTable IDataReader.GetSchemaTable() { return r.GetSchemaTable(); }
        bool IDataReader.NextResult() { return r.NextResult(); }
        bool IDataRecord.GetBoolean(int i) { return Convert.ToBoolean(GetValue(i)); }
        byte IDataRecord.GetByte(int i) { return Convert.ToByte(GetValue(i)); }
        long IDataRecord.GetBytes(int i, long o, byte[] b, int bo, int n) { return r.GetBytes(i, o, b, bo, n); }
        char IDataRecord.GetChar(int i) { return r.GetChar(i); }
        long IDataRecord.GetChars(int i, long o, char[] b, int bo, int n) { return r.GetChars(i, o, b, bo, n); }
        IDataReader IDataRecord.GetData(int i) { return ((IDataRecord)r).GetData(i); }
        string IDataRecord.GetDataTypeName(int i) { return r.GetDataTypeName(i); }
        decimal IDataRecord.GetDecimal(int i) { return Convert.ToDecimal(GetValue(i)); }
        Type IDataRecord.GetFieldType(int i) { return r.GetFieldType(i); }
        float IDataRecord.GetFloat(int i) { return Convert.ToSingle(GetValue(i)); }
        Guid IDataRecord.GetGuid(int i) { return r.GetGuid(i); }
        short IDataRecord.GetInt16(int i) { return Convert.ToInt16(GetValue(i)); }
        int IDataRecord.GetValues(object[] values) { return r.GetValues(values); }
    }
}
