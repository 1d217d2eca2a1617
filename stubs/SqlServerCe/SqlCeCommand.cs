// Náhrada (stand-in) za SQL Server Compact 3.5: příkaz, který T-SQL od LINQ to SQL upraví
// do podoby, jíž rozumí SQLite, a předává příkazy SQLite přes Mono.Data.Sqlite (SqliteCommand).
using System.Collections.Generic;
using System.Data.Common;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeCommand : DbCommand
    {
        private readonly SqliteCommand vnitrni = new SqliteCommand();
        private SqlCeConnection spojeni;
        private SqlCeTransaction transakce;

        public override string CommandText { get; set; } = "";
        // Nepředává se: SQLite čeká na zámek podle výchozího CommandTimeout (30 s) příkazu SqliteCommand.
        public override int CommandTimeout { get; set; }
        public override CommandType CommandType { get; set; } = CommandType.Text;
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }
        protected override DbConnection DbConnection { get => spojeni; set => spojeni = (SqlCeConnection)value; }
        protected override DbTransaction DbTransaction { get => transakce; set => transakce = (SqlCeTransaction)value; }
        protected override DbParameterCollection DbParameterCollection => vnitrni.Parameters;
        protected override DbParameter CreateDbParameter() => vnitrni.CreateParameter();
        public override void Cancel() => vnitrni.Cancel();
        public override void Prepare() { }

        public override int ExecuteNonQuery() => Priprav().ExecuteNonQuery();
        public override object ExecuteScalar() => Priprav().ExecuteScalar();
        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
            => new SqlCeDataReader(Priprav().ExecuteReader(behavior));

        private SqliteCommand Priprav()
        {
            if (CommandType != CommandType.Text) throw new NotSupportedException("Jen CommandType.Text.");
            if (spojeni?.Vnitrni == null) throw new InvalidOperationException("Spojení není otevřené.");
            vnitrni.Connection = spojeni.Vnitrni;
            vnitrni.Transaction = transakce?.Vnitrni;
            vnitrni.CommandText = PrelozSql(CommandText);
            return vnitrni;
        }

        private const RegexOptions Volby = RegexOptions.IgnoreCase | RegexOptions.CultureInvariant;

        // Převod T-SQL, které LINQ to SQL posílá v režimu SQL Server Compact, do SQL pro SQLite.
        internal static string PrelozSql(string sql)
        {
            sql = sql.Replace("[dbo].", "");
            // @@IDENTITY (i uvnitř CONVERT(BigInt, ...) níže) -> id posledního vloženého řádku.
            sql = sql.Replace("@@IDENTITY", "last_insert_rowid()");
            // CONVERT(typ, x) -> CAST(x AS typ).
            sql = ZamenVolani(sql, "CONVERT", a => "CAST(" + a[1] + " AS " + Regex.Replace(a[0], @"\(.*", "") + ")");

            // SELECT TOP (n) ...  ->  SELECT ... LIMIT n  (na konci téhož SELECTu).
            Match m;
            while ((m = Regex.Match(sql, @"\bSELECT\s+(?:DISTINCT\s+)?(TOP\s*\()", Volby)).Success)
            {
                int zacatekTop = m.Groups[1].Index;
                int konecN = Konec(sql, m.Index + m.Length);
                int konecSelectu = Konec(sql, konecN + 1);
                sql = sql.Substring(0, zacatekTop)
                    + sql.Substring(konecN + 1, konecSelectu - konecN - 1).TrimStart()
                    + " LIMIT " + sql.Substring(m.Index + m.Length, konecN - m.Index - m.Length)
                    + sql.Substring(konecSelectu);
            }
            return sql;
        }

        // Každé volání jmeno(a, b, ...) nahradí textem nahrada(argumenty); vnořená volání také.
        private static string ZamenVolani(string sql, string jmeno, Func<string[], string> nahrada)
        {
            var volani = new Regex(@"\b" + jmeno + @"\s*\(", Volby);
            for (Match m = volani.Match(sql); m.Success; m = volani.Match(sql, m.Index))
            {
                var carky = new List<int>();
                int zacatek = m.Index + m.Length, konec = Konec(sql, zacatek, carky);
                var argumenty = new List<string>();
                foreach (int carka in carky) { argumenty.Add(sql.Substring(zacatek, carka - zacatek).Trim()); zacatek = carka + 1; }
                argumenty.Add(sql.Substring(zacatek, konec - zacatek).Trim());
                sql = sql.Substring(0, m.Index) + nahrada(argumenty.ToArray()) + sql.Substring(Math.Min(konec + 1, sql.Length));
            }
            return sql;
        }

        // Od pozice od najde ')' na nejvyšší úrovni (nebo konec textu); přeskakuje '...' a [...].
        private static int Konec(string s, int od, List<int> carky = null)
        {
            int hloubka = 0;
            for (int i = od; i < s.Length; i++)
            {
                char c = s[i];
                if (c == '\'' || c == '[') { i = s.IndexOf(c == '[' ? ']' : '\'', i + 1); if (i < 0) break; }
                else if (c == '(') hloubka++;
                else if (c == ')') { if (hloubka == 0) return i; hloubka--; }
                else if (c == ',' && hloubka == 0) carky?.Add(i);
            }
            return s.Length;
        }
    }
}
