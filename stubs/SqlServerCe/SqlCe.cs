// Stand-in for SQL Server Compact, which is a Windows-only engine that can't be had here. It holds the
// members that LINQ to SQL calls for a ".sdf" data source and hands the work to SQLite (Mono.Data.Sqlite)
// on the .sdf file itself, rewriting the T-SQL that LINQ to SQL sends into SQLite's (see SqlRewriter).
using System.Data.Common;
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeProviderFactory : DbProviderFactory
    {
        public static readonly SqlCeProviderFactory Instance = new SqlCeProviderFactory();

        public override DbConnection CreateConnection() { return new SqlCeConnection(); }
        public override DbCommand CreateCommand() { return new SqlCeCommand(); }
        /// <summary>
        /// Parameters are SqliteParameter objects here, not SqlCeParameter as SQL Server Compact
        /// gives, so code casting to SqlCeParameter fails.
        /// </summary>
        public override DbParameter CreateParameter() { return new SqliteParameter(); }
    }

    public sealed class SqlCeConnection : DbConnection
    {
        internal readonly SqliteConnection Inner = new SqliteConnection();
        string connectionString;

        static SqlCeConnection()
        {
            SqliteFunction.RegisterFunction(typeof(SqlRewriter.ConvertDateTime));
        }

        public SqlCeConnection() { }
        public SqlCeConnection(string connectionString) { ConnectionString = connectionString; }

        internal static string FileOf(string connectionString)
        {
            return (string)new DbConnectionStringBuilder { ConnectionString = connectionString }["Data Source"];
        }

        public override string ConnectionString
        {
            get { return connectionString; }
            set
            {
                connectionString = value;
                // Only the Data Source key reaches SQLite, so any other key (a password, a maximum
                // size) has no effect here, unlike SQL Server Compact, which honors them.
                Inner.ConnectionString = "Data Source=" + FileOf(value) + ";FailIfMissing=True";
            }
        }

        public override string Database { get { return string.Empty; } }
        public override string DataSource { get { return FileOf(connectionString); } }
        public override string ServerVersion { get { return "3.5.0.0"; } }
        public override ConnectionState State { get { return Inner.State; } }
        public override void ChangeDatabase(string databaseName) { throw new NotSupportedException(); }
        public override void Open()
        {
            Inner.Open();
        }
        public override void Close() { Inner.Close(); }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            return new SqlCeTransaction(this, Inner.BeginTransaction());
        }

        protected override DbCommand CreateDbCommand() { return new SqlCeCommand { Connection = this }; }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                Inner.Dispose();
            base.Dispose(disposing);
        }
    }

    public sealed class SqlCeTransaction : DbTransaction
    {
        readonly SqlCeConnection connection;
        internal readonly SqliteTransaction Inner;

        internal SqlCeTransaction(SqlCeConnection connection, SqliteTransaction inner)
        {
            this.connection = connection;
            Inner = inner;
        }

        protected override DbConnection DbConnection { get { return connection; } }
        public override IsolationLevel IsolationLevel { get { return Inner.IsolationLevel; } }
        public override void Commit() { Inner.Commit(); }
        public override void Rollback() { Inner.Rollback(); }
    }

    public sealed class SqlCeCommand : DbCommand
    {
        readonly SqliteCommand inner = new SqliteCommand();
        SqlCeConnection connection;
        SqlCeTransaction transaction;

        public override string CommandText { get; set; }
        public override int CommandTimeout { get { return inner.CommandTimeout; } set { inner.CommandTimeout = value; } }
        public override CommandType CommandType { get { return inner.CommandType; } set { inner.CommandType = value; } }
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }
        protected override DbParameterCollection DbParameterCollection { get { return inner.Parameters; } }

        protected override DbConnection DbConnection
        {
            get { return connection; }
            set
            {
                connection = (SqlCeConnection)value;
                inner.Connection = connection == null ? null : connection.Inner;
            }
        }

        protected override DbTransaction DbTransaction
        {
            get { return transaction; }
            set
            {
                transaction = (SqlCeTransaction)value;
                inner.Transaction = transaction == null ? null : transaction.Inner;
            }
        }

        public override void Cancel() { inner.Cancel(); }
        public override void Prepare() { }
        protected override DbParameter CreateDbParameter() { return new SqliteParameter(); }

        void Rewrite()
        {
            inner.CommandText = SqlRewriter.Rewrite(CommandText);
        }

        public override int ExecuteNonQuery()
        {
            Rewrite();
            // An ALTER TABLE adding a foreign key comes back from SqlRewriter empty and is not
            // run, reporting 0 rows, so the constraint SQL Server Compact would add never exists
            // here.
            return inner.CommandText.Length == 0 ? 0 : inner.ExecuteNonQuery();
        }

        public override object ExecuteScalar()
        {
            Rewrite();
            return inner.ExecuteScalar();
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            Rewrite();
            return new SqlCeDataReader(inner.ExecuteReader(behavior));
        }
    }

    public sealed class SqlCeEngine : IDisposable
    {
        readonly string file;

        public SqlCeEngine(string connectionString) { file = SqlCeConnection.FileOf(connectionString); }

        public void CreateDatabase()
        {
            // An existing file gives an IOException here, where SQL Server Compact throws its own
            // SqlCeException.
            if (File.Exists(file))
                throw new IOException("The database file already exists: " + file);
            SqliteConnection.CreateFile(file);
        }

        public void Dispose() { }
    }
}
