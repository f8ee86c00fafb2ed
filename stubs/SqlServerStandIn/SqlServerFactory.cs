// Stand-in for SQL Server, which cannot run here: a DbProviderFactory whose connections are
// Mono.Data.Sqlite connections and whose commands hand their text to SQLite after rewriting only
// what SQLite lacks of the T-SQL the pages write ("SELECT TOP n ..." and the "dbo." prefix).
using System.Data;
using System.Data.Common;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace SqlServerStandIn
{
    public sealed class SqlServerFactory : DbProviderFactory
    {
        public static readonly SqlServerFactory Instance = new SqlServerFactory();

        public override DbConnection CreateConnection() { return new SqliteConnection(); }
        public override DbCommand CreateCommand() { return new SqlServerCommand(); }
        public override DbParameter CreateParameter() { return new SqliteParameter(); }
    }

    public sealed class SqlServerCommand : DbCommand
    {
        static readonly Regex Top = new Regex(@"^\s*SELECT\s+TOP\s+(\d+)\s+(.*)$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
        static readonly Regex Dbo = new Regex(@"\bdbo\.", RegexOptions.IgnoreCase);
        readonly SqliteCommand inner = new SqliteCommand();

        static string Rewrite(string sql)
        {
            sql = Dbo.Replace(sql, "");
            return Top.Replace(sql, "SELECT $2 LIMIT $1");
        }

        public override string CommandText { get; set; }
        public override int CommandTimeout { get { return inner.CommandTimeout; } set { inner.CommandTimeout = value; } }
        public override CommandType CommandType { get { return inner.CommandType; } set { inner.CommandType = value; } }
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get { return inner.UpdatedRowSource; } set { inner.UpdatedRowSource = value; } }
        protected override DbConnection DbConnection { get { return inner.Connection; } set { inner.Connection = (SqliteConnection)value; } }
        protected override DbParameterCollection DbParameterCollection { get { return inner.Parameters; } }
        protected override DbTransaction DbTransaction { get { return inner.Transaction; } set { inner.Transaction = (SqliteTransaction)value; } }

        SqliteCommand Prepared()
        {
            inner.CommandText = Rewrite(CommandText);
            return inner;
        }

        public override void Cancel() { inner.Cancel(); }
        public override void Prepare() { Prepared().Prepare(); }
        protected override DbParameter CreateDbParameter() { return new SqliteParameter(); }
        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) { return Prepared().ExecuteReader(behavior); }
        public override int ExecuteNonQuery() { return Prepared().ExecuteNonQuery(); }
        public override object ExecuteScalar() { return Prepared().ExecuteScalar(); }
        protected override void Dispose(bool disposing) { if (disposing) inner.Dispose(); base.Dispose(disposing); }
    }
}
