// Stands in for Devart dotConnect for SQLite (Devart.Data.SQLite): the classes the AsDim table adapters use, each
// handing its calls on to Mono.Data.Sqlite. Parameters are named as in the SQL without the ':' prefix.
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace Devart.Data.SQLite
{
    /// <summary>Storage type of a parameter; the numbers are those the adapters cast (1, 2, 20).</summary>
    public enum SQLiteType { Int64 = 1, Integer = 1, Double = 2, Real = 2, Text = 3, Blob = 4, Int32 = 20 }

    public class SQLiteConnection : DbConnection
    {
        internal readonly SqliteConnection Inner = new SqliteConnection();

        public override string ConnectionString { get { return Inner.ConnectionString; } set { Inner.ConnectionString = value; } }
        public override string Database { get { return Inner.Database; } }
        public override string DataSource { get { return Inner.DataSource; } }
        public override string ServerVersion { get { return Inner.ServerVersion; } }
        public override ConnectionState State { get { return Inner.State; } }
        public override void Open() { Inner.Open(); }
        public override void Close() { Inner.Close(); }
        public override void ChangeDatabase(string databaseName) { Inner.ChangeDatabase(databaseName); }
        /// <summary>
        /// Hands back Mono's SqliteTransaction itself rather than a Devart SQLiteTransaction as the
        /// provider does, and SQLiteCommand depends on this when it casts its transaction.
        /// </summary>
        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) { return Inner.BeginTransaction(isolationLevel); }
        protected override DbCommand CreateDbCommand() { return new SQLiteCommand { Connection = this }; }
    }

    public class SQLiteParameter : DbParameter
    {
        internal readonly SqliteParameter Inner = new SqliteParameter();

        /// <summary>
        /// Only stored here. Unlike Devart's parameter, setting it changes neither DbType nor how
        /// Mono binds the value.
        /// </summary>
        public SQLiteType SQLiteType { get; set; }
        public override DbType DbType { get { return Inner.DbType; } set { Inner.DbType = value; } }
        public override ParameterDirection Direction { get { return Inner.Direction; } set { Inner.Direction = value; } }
        public override bool IsNullable { get { return Inner.IsNullable; } set { Inner.IsNullable = value; } }
        public override string ParameterName { get { return Inner.ParameterName; } set { Inner.ParameterName = value; } }
        public override int Size { get { return Inner.Size; } set { Inner.Size = value; } }
        public override string SourceColumn { get { return Inner.SourceColumn; } set { Inner.SourceColumn = value; } }
        public override bool SourceColumnNullMapping { get { return Inner.SourceColumnNullMapping; } set { Inner.SourceColumnNullMapping = value; } }
        public override DataRowVersion SourceVersion { get { return Inner.SourceVersion; } set { Inner.SourceVersion = value; } }
        public override object Value { get { return Inner.Value; } set { Inner.Value = value; } }
        public override void ResetDbType() { Inner.ResetDbType(); }
    }

    /// <summary>The parameters of one command, in the order added.</summary>
    public class SQLiteParameterCollection : DbParameterCollection
    {
        private readonly List<SQLiteParameter> list = new List<SQLiteParameter>();

        public override int Count { get { return list.Count; } }
        public override object SyncRoot { get { return ((ICollection)list).SyncRoot; } }
        public override int Add(object value) { list.Add((SQLiteParameter)value); return list.Count - 1; }
        public override void AddRange(System.Array values) { foreach (object value in values) Add(value); }
        public override void Clear() { list.Clear(); }
        public override bool Contains(object value) { return list.Contains(value as SQLiteParameter); }
        public override bool Contains(string value) { return IndexOf(value) >= 0; }
        public override void CopyTo(System.Array array, int index) { ((ICollection)list).CopyTo(array, index); }
        public override IEnumerator GetEnumerator() { return list.GetEnumerator(); }
        public override int IndexOf(object value) { return list.IndexOf(value as SQLiteParameter); }
        public override int IndexOf(string parameterName) { return list.FindIndex(p => p.ParameterName == parameterName); }
        public override void Insert(int index, object value) { list.Insert(index, (SQLiteParameter)value); }
        public override void Remove(object value) { list.Remove(value as SQLiteParameter); }
        public override void RemoveAt(int index) { list.RemoveAt(index); }
        public override void RemoveAt(string parameterName) { list.RemoveAt(IndexOf(parameterName)); }
        protected override DbParameter GetParameter(int index) { return list[index]; }
        protected override DbParameter GetParameter(string parameterName) { return list[IndexOf(parameterName)]; }
        protected override void SetParameter(int index, DbParameter value) { list[index] = (SQLiteParameter)value; }
        protected override void SetParameter(string parameterName, DbParameter value) { list[IndexOf(parameterName)] = (SQLiteParameter)value; }
    }

    /// <summary>A command whose connection, transaction and parameters are handed to a Mono command when it runs.</summary>
    public class SQLiteCommand : DbCommand
    {
        private readonly SqliteCommand inner = new SqliteCommand();
        private readonly SQLiteParameterCollection parameters = new SQLiteParameterCollection();
        private SQLiteConnection connection;
        private DbTransaction transaction;

        public override string CommandText { get { return inner.CommandText; } set { inner.CommandText = value; } }
        public override int CommandTimeout { get { return inner.CommandTimeout; } set { inner.CommandTimeout = value; } }
        public override CommandType CommandType { get { return inner.CommandType; } set { inner.CommandType = value; } }
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get { return inner.UpdatedRowSource; } set { inner.UpdatedRowSource = value; } }
        protected override DbConnection DbConnection { get { return connection; } set { connection = (SQLiteConnection)value; } }
        protected override DbParameterCollection DbParameterCollection { get { return parameters; } }
        protected override DbTransaction DbTransaction { get { return transaction; } set { transaction = value; } }

        public override void Cancel() { inner.Cancel(); }
        public override void Prepare() { Ready().Prepare(); }
        protected override DbParameter CreateDbParameter() { return new SQLiteParameter(); }
        public override int ExecuteNonQuery() { return Ready().ExecuteNonQuery(); }
        public override object ExecuteScalar() { return Ready().ExecuteScalar(); }
        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) { return Ready().ExecuteReader(behavior); }

        private SqliteCommand Ready()
        {
            SqliteConnection target = connection == null ? null : connection.Inner;
            if (inner.Connection != target) inner.Connection = target;
            inner.Transaction = (SqliteTransaction)transaction;
            inner.Parameters.Clear();
            foreach (SQLiteParameter parameter in parameters) inner.Parameters.Add(parameter.Inner);
            return inner;
        }
    }

    /// <summary>
    /// Adds nothing to DbDataAdapter: there are no constructors taking a command or connection and
    /// no SQLiteCommand-typed command properties, both of which Devart's adapter offers.
    /// </summary>
    public class SQLiteDataAdapter : DbDataAdapter
    {
    }
}
