// Náhrada (stand-in) za SQL Server Compact 3.5: čtečka výsledků SQLite (Mono.Data.Sqlite).
// LINQ to SQL ji hledá podle jména System.Data.SqlServerCe.SqlCeDataReader v sestavení spojení
// a volá GetInt32/GetInt64/GetBoolean/GetDecimal/GetDateTime... podle mapovaného typu; SQLite
// však ukládá hodnoty po svém (celá čísla jako Int64, desetinná jako Double, data jako text),
// proto se hodnota převádí na požadovaný typ.
using System.Collections;
using System.Data.Common;
using System.Globalization;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeDataReader : DbDataReader
    {
        private static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        private readonly SqliteDataReader vnitrni;

        internal SqlCeDataReader(SqliteDataReader vnitrni) { this.vnitrni = vnitrni; }

        public override bool Read() => vnitrni.Read();
        public override bool NextResult() => vnitrni.NextResult();
        public override void Close() => vnitrni.Close();
        public override bool IsClosed => vnitrni.IsClosed;
        public override bool HasRows => vnitrni.HasRows;
        public override int FieldCount => vnitrni.FieldCount;
        public override int RecordsAffected => vnitrni.RecordsAffected;
        public override int Depth => 0;
        public override object this[int ordinal] => GetValue(ordinal);
        public override object this[string name] => GetValue(GetOrdinal(name));
        public override string GetName(int ordinal) => vnitrni.GetName(ordinal);
        public override int GetOrdinal(string name) => vnitrni.GetOrdinal(name);
        public override string GetDataTypeName(int ordinal) => vnitrni.GetDataTypeName(ordinal);
        public override Type GetFieldType(int ordinal) => vnitrni.GetFieldType(ordinal);
        public override bool IsDBNull(int ordinal) => vnitrni.IsDBNull(ordinal);
        public override object GetValue(int ordinal) => vnitrni.GetValue(ordinal);
        public override int GetValues(object[] values) => vnitrni.GetValues(values);
        public override IEnumerator GetEnumerator() => new DbEnumerator(this);

        /// <summary>
        /// These getters convert whatever SQLite stored instead of requiring the column's own type,
        /// so GetString on an integer column returns its invariant-culture text, where SQL Server
        /// Compact throws InvalidCastException; a stored Int64 outside Int32 range makes GetInt32
        /// throw OverflowException.
        /// </summary>
        public override bool GetBoolean(int ordinal) => Convert.ToBoolean(GetValue(ordinal), Inv);
        public override byte GetByte(int ordinal) => Convert.ToByte(GetValue(ordinal), Inv);
        public override char GetChar(int ordinal) => Convert.ToChar(GetValue(ordinal), Inv);
        public override short GetInt16(int ordinal) => Convert.ToInt16(GetValue(ordinal), Inv);
        public override int GetInt32(int ordinal) => Convert.ToInt32(GetValue(ordinal), Inv);
        public override long GetInt64(int ordinal) => Convert.ToInt64(GetValue(ordinal), Inv);
        public override float GetFloat(int ordinal) => Convert.ToSingle(GetValue(ordinal), Inv);
        public override double GetDouble(int ordinal) => Convert.ToDouble(GetValue(ordinal), Inv);
        public override decimal GetDecimal(int ordinal) => Convert.ToDecimal(GetValue(ordinal), Inv);
        public override string GetString(int ordinal) => Convert.ToString(GetValue(ordinal), Inv);
        public override Guid GetGuid(int ordinal) => vnitrni.GetGuid(ordinal);

        public override DateTime GetDateTime(int ordinal)
        {
            object hodnota = GetValue(ordinal);
            return hodnota is string text ? DateTime.Parse(text, Inv) : Convert.ToDateTime(hodnota, Inv);
        }

        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length)
            => vnitrni.GetBytes(ordinal, dataOffset, buffer, bufferOffset, length);
        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length)
            => vnitrni.GetChars(ordinal, dataOffset, buffer, bufferOffset, length);
    }
}
