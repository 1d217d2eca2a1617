// Náhrada (stand-in) za SQL Server Compact 3.5: transakce obalující transakci SQLite
// (Mono.Data.Sqlite). Connection vrací náhradní spojení, jinak ji LINQ to SQL odmítne.
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeTransaction : DbTransaction
    {
        private readonly SqlCeConnection spojeni;
        internal readonly SqliteTransaction Vnitrni;

        internal SqlCeTransaction(SqlCeConnection spojeni, SqliteTransaction vnitrni)
        {
            this.spojeni = spojeni;
            Vnitrni = vnitrni;
        }

        protected override DbConnection DbConnection => spojeni;
        public override IsolationLevel IsolationLevel => Vnitrni.IsolationLevel;
        public override void Commit() => Vnitrni.Commit();
        public override void Rollback() => Vnitrni.Rollback();

        protected override void Dispose(bool disposing)
        {
            if (disposing) Vnitrni.Dispose();
            base.Dispose(disposing);
        }
    }
}
