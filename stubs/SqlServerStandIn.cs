// Stand-in for SQL Server, which can't be had here: a DbProviderFactory whose connection hands every
// command on to Mono.Data.Sqlite (SQLite). Of the SQL Server dialect that LINQ to SQL sends for this
// project's queries, only the identity read after an INSERT is rewritten; the rest runs as it is.
using System.Data;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace BlogMVC.Stubs
{
    public sealed class SqlServerStandInFactory : DbProviderFactory
    {
        public static readonly SqlServerStandInFactory Instance = new SqlServerStandInFactory();

        public override DbConnection CreateConnection()
        {
            return new SqlServerStandInConnection();
        }
    }

    public sealed class SqlServerStandInConnection : DbConnection
    {
        internal readonly SqliteConnection Inner = new SqliteConnection();

        public override string ConnectionString
        {
            get { return Inner.ConnectionString; }
            set { Inner.ConnectionString = value; }
        }

        public override string Database { get { return Inner.Database; } }
        public override string DataSource { get { return Inner.DataSource; } }
        public override string ServerVersion { get { return Inner.ServerVersion; } }
        public override ConnectionState State { get { return Inner.State; } }

        public override void ChangeDatabase(string databaseName) { Inner.ChangeDatabase(databaseName); }
        public override void Open() { Inner.Open(); }
        public override void Close() { Inner.Close(); }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            return new SqlServerStandInTransaction(this, Inner.BeginTransaction(isolationLevel));
        }

        protected override DbCommand CreateDbCommand()
        {
            return new SqlServerStandInCommand(this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                Inner.Dispose();
            base.Dispose(disposing);
        }
    }

    public sealed class SqlServerStandInCommand : DbCommand
    {
        private const string IdentityRead = "SELECT CONVERT(Int,SCOPE_IDENTITY()) AS [value]";
        private readonly SqliteCommand _inner;
        private SqlServerStandInConnection _connection;
        private SqlServerStandInTransaction _transaction;

        internal SqlServerStandInCommand(SqlServerStandInConnection connection)
        {
            _connection = connection;
            _inner = connection.Inner.CreateCommand();
        }

        public override string CommandText
        {
            get { return _inner.CommandText; }
            // Unlike SqlCommand, which gives back the text exactly as it was assigned, reading
            // CommandText here returns the rewritten text, with the identity read replaced by
            // SQLite's last_insert_rowid query.
            set { _inner.CommandText = value == null ? null : value.Replace(IdentityRead, ";SELECT last_insert_rowid() AS [value]"); }
        }

        public override int CommandTimeout { get { return _inner.CommandTimeout; } set { _inner.CommandTimeout = value; } }
        public override CommandType CommandType { get { return _inner.CommandType; } set { _inner.CommandType = value; } }
        /// <summary>
        /// Unlike SqlCommand, where DesignTimeVisible starts true, this property starts false and
        /// is not passed on to the inner command.
        /// </summary>
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get { return _inner.UpdatedRowSource; } set { _inner.UpdatedRowSource = value; } }

        protected override DbConnection DbConnection
        {
            get { return _connection; }
            set
            {
                _connection = (SqlServerStandInConnection)value;
                _inner.Connection = _connection == null ? null : _connection.Inner;
            }
        }

        protected override DbParameterCollection DbParameterCollection { get { return _inner.Parameters; } }

        protected override DbTransaction DbTransaction
        {
            get { return _transaction; }
            set
            {
                _transaction = (SqlServerStandInTransaction)value;
                _inner.Transaction = _transaction == null ? null : _transaction.Inner;
            }
        }

        public override void Cancel() { _inner.Cancel(); }
        public override void Prepare() { _inner.Prepare(); }
        public override int ExecuteNonQuery() { return _inner.ExecuteNonQuery(); }
        public override object ExecuteScalar() { return _inner.ExecuteScalar(); }
        protected override DbParameter CreateDbParameter() { return _inner.CreateParameter(); }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            return _inner.ExecuteReader(behavior);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                _inner.Dispose();
            base.Dispose(disposing);
        }
    }

    public sealed class SqlServerStandInTransaction : DbTransaction
    {
        internal readonly SqliteTransaction Inner;
        private readonly SqlServerStandInConnection _connection;

        internal SqlServerStandInTransaction(SqlServerStandInConnection connection, SqliteTransaction inner)
        {
            _connection = connection;
            Inner = inner;
        }

        protected override DbConnection DbConnection { get { return _connection; } }
        public override IsolationLevel IsolationLevel { get { return Inner.IsolationLevel; } }
        public override void Commit() { Inner.Commit(); }
        public override void Rollback() { Inner.Rollback(); }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                Inner.Dispose();
            base.Dispose(disposing);
        }
    }
}
