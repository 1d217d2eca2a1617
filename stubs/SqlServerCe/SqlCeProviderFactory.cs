// Náhrada (stand-in) za SQL Server Compact 3.5: LINQ to SQL si ji vyžádá přes DbProviderFactories
// pod jménem "System.Data.SqlServerCe.3.5"; předává příkazy SQLite přes Mono.Data.Sqlite.
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeProviderFactory : DbProviderFactory
    {
        // DbProviderFactories hledá právě toto statické pole.
        public static readonly SqlCeProviderFactory Instance = new SqlCeProviderFactory();

        public override DbConnection CreateConnection() => new SqlCeConnection();
        public override DbCommand CreateCommand() => new SqlCeCommand();
        public override DbParameter CreateParameter() => new SqliteParameter();
    }
}
