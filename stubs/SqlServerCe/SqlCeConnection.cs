// Náhrada (stand-in) za SQL Server Compact 3.5: spojení na soubor .sdf, který je ve skutečnosti
// databáze SQLite; předává příkazy SQLite přes Mono.Data.Sqlite (SqliteConnection).
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeConnection : DbConnection
    {
        private string connectionString = "";
        internal SqliteConnection Vnitrni;

        public SqlCeConnection() { }
        public SqlCeConnection(string connectionString) { ConnectionString = connectionString; }

        public override string ConnectionString
        {
            get => connectionString;
            set => connectionString = value ?? "";
        }

        // Cesta k souboru: "Data Source" s rozvinutým |DataDirectory| a lomítky místo zpětných.
        public override string DataSource
        {
            get
            {
                var builder = new DbConnectionStringBuilder { ConnectionString = connectionString };
                string cesta = builder.TryGetValue("Data Source", out object hodnota) ? (string)hodnota : "";
                if (cesta.StartsWith("|DataDirectory|", StringComparison.OrdinalIgnoreCase))
                {
                    string adresar = AppDomain.CurrentDomain.GetData("DataDirectory") as string
                                     ?? AppDomain.CurrentDomain.BaseDirectory;
                    cesta = adresar.TrimEnd('/', '\\') + "/" + cesta.Substring("|DataDirectory|".Length).TrimStart('/', '\\');
                }
                return cesta.Replace('\\', '/');
            }
        }

        public override string Database => DataSource;
        public override string ServerVersion => "3.5.0.0";
        public override ConnectionState State => Vnitrni?.State ?? ConnectionState.Closed;

        public override void Open()
        {
            if (Vnitrni != null) throw new InvalidOperationException("Spojení už je otevřené.");
            // Only Data Source is taken from the connection string; other SQL Server Compact
            // keywords such as Password are ignored here, while the real connection applies them.
            var sqlite = new SqliteConnection("Data Source=" + DataSource + ";FailIfMissing=True");
            sqlite.Open();
            Vnitrni = sqlite;
            OnStateChange(new StateChangeEventArgs(ConnectionState.Closed, ConnectionState.Open));
        }

        public override void Close()
        {
            if (Vnitrni == null) return;
            Vnitrni.Dispose();
            Vnitrni = null;
            OnStateChange(new StateChangeEventArgs(ConnectionState.Open, ConnectionState.Closed));
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            if (Vnitrni == null) throw new InvalidOperationException("Spojení není otevřené.");
            // SQLite zná jen Serializable a ReadCommitted (odložený zámek).
            var uroven = isolationLevel == IsolationLevel.Serializable ? isolationLevel : IsolationLevel.ReadCommitted;
            return new SqlCeTransaction(this, Vnitrni.BeginTransaction(uroven));
        }

        protected override DbCommand CreateDbCommand() => new SqlCeCommand { Connection = this };

        public override void ChangeDatabase(string databaseName) => throw new NotSupportedException();

        protected override void Dispose(bool disposing)
        {
            if (disposing) Close();
            base.Dispose(disposing);
        }
    }
}
