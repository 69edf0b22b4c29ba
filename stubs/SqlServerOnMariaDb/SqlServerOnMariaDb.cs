// Stand-in for SQL Server, which no registry serves here: a small ADO.NET provider that LINQ to SQL is
// handed as its connection. It forwards the work to MariaDB through MySqlConnector and rewrites the few
// T-SQL forms that LINQ to SQL emits into MariaDB's:
//   [name]                                      -> `name`, with the schema qualifier [dbo]. dropped
//   SELECT TOP (n) ...                          -> SELECT ... LIMIT n
//   EXEC @RETURN_VALUE = [dbo].[proc] @A = @p0  -> CALL proc(@p0); @RETURN_VALUE stays in the command's
//                                                  parameters with 0, what a SQL Server procedure returns
// It reports a SQL Server 2008 version, so LINQ to SQL speaks its Sql2008 dialect.
// It joins no System.Transactions transaction: under Mono the web host leaves a TransactionScope that never
// completes on one of its threads at start-up, and the writes of every request served on that thread would
// stay uncommitted in it. The application itself opens none.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Text.RegularExpressions;
using MySqlConnector;

namespace SqlServerOnMariaDb
{
    public sealed class SqlServerOnMariaDbFactory : DbProviderFactory
    {
        public static readonly SqlServerOnMariaDbFactory Instance = new SqlServerOnMariaDbFactory();

        public override DbConnection CreateConnection()
        {
            return new SqlServerOnMariaDbConnection();
        }
    }

    public sealed class SqlServerOnMariaDbConnection : DbConnection
    {
        private readonly MySqlConnection inner = new MySqlConnection();

        public SqlServerOnMariaDbConnection()
        {
            inner.StateChange += (sender, e) => OnStateChange(e);
        }

        public override string ConnectionString
        {
            get { return inner.ConnectionString; }
            set { inner.ConnectionString = new MySqlConnectionStringBuilder(value) { AutoEnlist = false }.ConnectionString; }
        }

        public override string Database { get { return inner.Database; } }
        public override string DataSource { get { return inner.DataSource; } }
        public override string ServerVersion { get { return "10.50.1600"; } }
        public override ConnectionState State { get { return inner.State; } }

        public override void ChangeDatabase(string databaseName) { inner.ChangeDatabase(databaseName); }
        public override void Open() { inner.Open(); }
        public override void Close() { inner.Close(); }
        public override void EnlistTransaction(System.Transactions.Transaction transaction) { }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            return inner.BeginTransaction(isolationLevel);
        }

        protected override DbCommand CreateDbCommand()
        {
            return new SqlServerOnMariaDbCommand(inner.CreateCommand(), this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) inner.Dispose();
            base.Dispose(disposing);
        }
    }

    public sealed class SqlServerOnMariaDbCommand : DbCommand
    {
        private static readonly Regex Exec = new Regex(@"^\s*EXEC\s+@RETURN_VALUE\s*=\s*(\S+)(.*)$", RegexOptions.Singleline | RegexOptions.IgnoreCase);
        private static readonly Regex Top = new Regex(@"^(\s*SELECT\s+)TOP\s*\((\d+)\)\s*", RegexOptions.IgnoreCase);
        private static readonly Regex Name = new Regex(@"\[([^\]]*)\]");
        private readonly MySqlCommand inner;
        private DbConnection connection;

        public SqlServerOnMariaDbCommand(MySqlCommand inner, DbConnection connection)
        {
            this.inner = inner;
            this.connection = connection;
        }

        public override string CommandText { get; set; }
        public override int CommandTimeout { get { return inner.CommandTimeout; } set { inner.CommandTimeout = value; } }
        public override CommandType CommandType { get { return inner.CommandType; } set { inner.CommandType = value; } }
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get { return inner.UpdatedRowSource; } set { inner.UpdatedRowSource = value; } }
        protected override DbConnection DbConnection { get { return connection; } set { connection = value; } }
        protected override DbParameterCollection DbParameterCollection { get { return inner.Parameters; } }
        protected override DbTransaction DbTransaction { get { return inner.Transaction; } set { inner.Transaction = (MySqlTransaction)value; } }

        public override void Cancel() { inner.Cancel(); }
        public override void Prepare() { }
        protected override DbParameter CreateDbParameter() { return inner.CreateParameter(); }

        public override int ExecuteNonQuery() { return Run(inner.ExecuteNonQuery); }
        public override object ExecuteScalar() { return Run(inner.ExecuteScalar); }
        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) { return Run(() => inner.ExecuteReader(behavior)); }

        /// <summary>Turns LINQ to SQL's T-SQL into MariaDB's.</summary>
        public static string Rewrite(string sql)
        {
            Match exec = Exec.Match(sql);
            if (exec.Success)
            {
                var arguments = exec.Groups[2].Value.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)
                    .Select(a => a.Substring(a.IndexOf('=') + 1).Trim());
                sql = "CALL " + exec.Groups[1].Value + "(" + string.Join(", ", arguments) + ")";
            }
            sql = Regex.Replace(sql, @"\[dbo\]\.", "", RegexOptions.IgnoreCase);
            Match top = Top.Match(sql);
            if (top.Success)
            {
                sql = top.Groups[1].Value + sql.Substring(top.Length) + " LIMIT " + top.Groups[2].Value;
            }
            return Name.Replace(sql, "`$1`");
        }

        private T Run<T>(Func<T> execute)
        {
            inner.CommandText = Rewrite(CommandText);
            List<MySqlParameter> returnValues = inner.Parameters.Cast<MySqlParameter>().Where(p => p.Direction != ParameterDirection.Input).ToList();
            returnValues.ForEach(p => inner.Parameters.Remove(p));
            try
            {
                return execute();
            }
            finally
            {
                foreach (MySqlParameter p in returnValues)
                {
                    p.Value = 0;
                    inner.Parameters.Add(p);
                }
            }
        }
    }
}
