// Stand-in for SQL Server, which cannot run here: a DbProviderFactory whose connections are
// Mono.Data.Sqlite connections and whose commands hand their text to SQLite after rewriting only
// what SQLite lacks of the T-SQL the pages write ("SELECT TOP n ...", the "dbo." prefix, and quoted
// dates, which SQL Server reads as dates and SQLite would compare as text: they become yyyy-MM-dd HH:mm:ss).
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace SqlServerStandIn
{
    public sealed class SqlServerFactory : DbProviderFactory
    {
        public static readonly SqlServerFactory Instance = new SqlServerFactory();

        /// <summary>
        /// Connections are SqliteConnection rather than SQL Server connections, so the connection
        /// string must be one SQLite accepts.
        /// </summary>
        public override DbConnection CreateConnection() { return new SqliteConnection(); }
        public override DbCommand CreateCommand() { return new SqlServerCommand(); }
        public override DbParameter CreateParameter() { return new SqliteParameter(); }
    }

    public sealed class SqlServerCommand : DbCommand
    {
        static readonly Regex Top = new Regex(@"^\s*SELECT\s+TOP\s+(\d+)\s+(.*)$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
        static readonly Regex Dbo = new Regex(@"\bdbo\.", RegexOptions.IgnoreCase);
        static readonly Regex Literal = new Regex(@"'((?:[^']|'')*)'");
        static readonly Regex DateShape = new Regex(@"^(\d{4}[-/]\d{1,2}[-/]\d{1,2}|\d{1,2}/\d{1,2}/\d{4})( \d{1,2}:\d{2}(:\d{2})?)?$");
        readonly SqliteCommand inner = new SqliteCommand();

        static string Dated(Match literal)
        {
            DateTime date;
            string text = literal.Groups[1].Value;
            if (!DateShape.IsMatch(text) || !DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.None, out date)) return literal.Value;
            return "'" + date.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "'";
        }

        static string Rewrite(string sql)
        {
            sql = Literal.Replace(Dbo.Replace(sql, ""), Dated);
            // Only a TOP at the very start of the text becomes a LIMIT appended at the end. A TOP
            // inside a subquery, which SQL Server accepts, reaches SQLite unchanged.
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
