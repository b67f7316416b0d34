// Stand-in (stubs/SqlClient): a SQL Server command; its T-SQL is translated (TSql) and run through Npgsql.
using System.Data;
using System.Data.Common;
using System.Data.SqlTypes;
using System.Text.RegularExpressions;
using Npgsql;

namespace Microsoft.Data.SqlClient
{
    public sealed class SqlCommand : DbCommand
    {
        private readonly SqlParameterCollection parameters = new SqlParameterCollection();

        public SqlCommand()
        {
        }

        public SqlCommand(string cmdText)
        {
            CommandText = cmdText;
        }

        public SqlCommand(string cmdText, SqlConnection connection) : this(cmdText)
        {
            Connection = connection;
        }

        public SqlCommand(string cmdText, SqlConnection connection, SqlTransaction transaction) : this(cmdText, connection)
        {
            Transaction = transaction;
        }

        public override string CommandText { get; set; } = "";

        public override int CommandTimeout { get; set; } = 30;

        public override CommandType CommandType { get; set; } = CommandType.Text;

        public override bool DesignTimeVisible { get; set; }

        public override UpdateRowSource UpdatedRowSource { get; set; } = UpdateRowSource.None;

        public new SqlConnection Connection { get; set; }

        public new SqlTransaction Transaction { get; set; }

        public new SqlParameterCollection Parameters => parameters;

        protected override DbConnection DbConnection
        {
            get => Connection;
            set => Connection = (SqlConnection)value;
        }

        protected override DbTransaction DbTransaction
        {
            get => Transaction;
            set => Transaction = (SqlTransaction)value;
        }

        protected override DbParameterCollection DbParameterCollection => parameters;

        public override void Cancel()
        {
        }

        public override void Prepare()
        {
        }

        public new SqlParameter CreateParameter() => new SqlParameter();

        protected override DbParameter CreateDbParameter() => CreateParameter();

        public override int ExecuteNonQuery()
        {
            if (CommandType == CommandType.StoredProcedure)
            {
                return Run(command =>
                {
                    using (NpgsqlDataReader reader = command.ExecuteReader())
                    {
                        ReadOutputs(reader);
                    }
                    return -1;
                }, batch => batch.Affected);
            }
            return Run(command => command.ExecuteNonQuery(), batch => batch.Affected);
        }

        public override object ExecuteScalar()
        {
            return Run(command =>
            {
                using (NpgsqlDataReader reader = command.ExecuteReader())
                {
                    object first = null;
                    do
                    {
                        if (reader.FieldCount > 0 && reader.Read())
                        {
                            first = reader.GetValue(0);
                            if (CommandType == CommandType.StoredProcedure)
                            {
                                ReadOutputs(reader, true);
                            }
                            break;
                        }
                    }
                    while (reader.NextResult());
                    return first;
                }
            }, batch => batch.Tables.FirstOrDefault(t => t.Rows.Count > 0)?.Rows[0][0]);
        }

        public new SqlDataReader ExecuteReader() => ExecuteReader(CommandBehavior.Default);

        public new SqlDataReader ExecuteReader(CommandBehavior behavior) => (SqlDataReader)ExecuteDbDataReader(behavior);

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) =>
            Run(command => new SqlDataReader(command.ExecuteReader(behavior)),
                batch => new SqlDataReader(new DataTableReader(batch.Tables.Count > 0 ? batch.Tables.ToArray() : new[] { new DataTable() })));

        /// <summary>
        /// Runs the command: a batch of plain statements as one PostgreSQL command (<paramref name="action"/>); a batch with
        /// T-SQL control flow statement by statement (<paramref name="interpreted"/> gets its result sets and row count).
        /// </summary>
        private T Run<T>(Func<NpgsqlCommand, T> action, Func<Batch, T> interpreted)
        {
            if (Connection == null)
            {
                throw new InvalidOperationException("ExecuteNonQuery: Connection property has not been initialized.");
            }
            try
            {
                List<TSqlNode> nodes = TSql.Parse(CommandText, CommandType, parameters);
                if (nodes.All(n => n.Kind == TSqlNodeKind.Sql))
                {
                    return action(NewCommand(string.Join(";\n", nodes.Select(n => n.Text)), null));
                }
                Batch batch = new Batch();
                Interpret(nodes, batch);
                return interpreted(batch);
            }
            catch (Exception ex) when (SqlException.Translate(ex) is SqlException sqlException)
            {
                throw sqlException;
            }
        }

        private sealed class Batch
        {
            internal List<DataTable> Tables { get; } = new List<DataTable>();

            internal Dictionary<string, object> Variables { get; } = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase) { [TSql.RowCount] = 0 };

            internal Dictionary<string, string> Types { get; } = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

            internal int Affected { get; set; } = -1;

            internal bool Returned { get; set; }
        }

        private void Interpret(List<TSqlNode> nodes, Batch batch)
        {
            foreach (TSqlNode node in nodes)
            {
                if (batch.Returned)
                {
                    return;
                }
                switch (node.Kind)
                {
                    case TSqlNodeKind.If:
                        Interpret(Holds(node.Text, batch) ? node.Then : node.Else, batch);
                        break;
                    case TSqlNodeKind.While:
                        while (!batch.Returned && Holds(node.Text, batch))
                        {
                            Interpret(node.Then, batch);
                        }
                        break;
                    case TSqlNodeKind.Declare:
                    case TSqlNodeKind.Set:
                        if (node.Type != null)
                        {
                            batch.Types[node.Variables[0]] = node.Type;
                        }
                        batch.Variables[node.Variables[0]] = node.Text == null ? DBNull.Value : NewCommand("SELECT " + node.Text, batch.Variables, batch.Types).ExecuteScalar() ?? DBNull.Value;
                        break;
                    case TSqlNodeKind.SelectAssign:
                    case TSqlNodeKind.Fetch:
                        using (NpgsqlDataReader reader = NewCommand(node.Text, batch.Variables, batch.Types).ExecuteReader())
                        {
                            // As in T-SQL, the variables keep their values when the query finds no row; the last row wins.
                            int status = -1;
                            while (reader.Read())
                            {
                                status = 0;
                                for (int i = 0; i < node.Variables.Count; i++)
                                {
                                    batch.Variables[node.Variables[i]] = reader.GetValue(i);
                                }
                            }
                            if (node.Kind == TSqlNodeKind.Fetch)
                            {
                                batch.Variables[TSql.FetchStatus] = status;
                            }
                        }
                        break;
                    case TSqlNodeKind.Return:
                        batch.Returned = true;
                        break;
                    case TSqlNodeKind.Exec:
                        // EXEC (@sql): the variable's text is a batch of its own, translated and run in turn.
                        Interpret(TSql.Parse(System.Convert.ToString(batch.Variables[node.Variables[0]]), CommandType.Text, parameters), batch);
                        break;
                    default:
                        using (NpgsqlDataReader reader = NewCommand(node.Text, batch.Variables, batch.Types).ExecuteReader())
                        {
                            int rows = 0;
                            do
                            {
                                if (reader.FieldCount > 0)
                                {
                                    DataTable table = new DataTable();
                                    for (int i = 0; i < reader.FieldCount; i++)
                                    {
                                        string name = reader.GetName(i);
                                        table.Columns.Add(table.Columns.Contains(name) ? name + i : name, reader.GetFieldType(i));
                                    }
                                    object[] values = new object[reader.FieldCount];
                                    while (reader.Read())
                                    {
                                        reader.GetValues(values);
                                        table.Rows.Add(values);
                                        rows++;
                                    }
                                    batch.Tables.Add(table);
                                }
                            }
                            while (reader.NextResult());
                            if (reader.RecordsAffected >= 0)
                            {
                                batch.Affected = Math.Max(batch.Affected, 0) + reader.RecordsAffected;
                            }
                            batch.Variables[TSql.RowCount] = Math.Max(rows, reader.RecordsAffected);
                        }
                        break;
                }
            }
        }

        private static NpgsqlTypes.NpgsqlDbType Declared(string type)
        {
            switch (Regex.Match(type, @"^\w+").Value.ToLowerInvariant())
            {
                case "bigint": return NpgsqlTypes.NpgsqlDbType.Bigint;
                case "int": case "integer": case "bit": return NpgsqlTypes.NpgsqlDbType.Integer;
                case "smallint": case "tinyint": return NpgsqlTypes.NpgsqlDbType.Smallint;
                case "decimal": case "numeric": case "money": case "float": case "real": return NpgsqlTypes.NpgsqlDbType.Numeric;
                case "datetime": case "smalldatetime": case "datetime2": case "date": return NpgsqlTypes.NpgsqlDbType.Timestamp;
                default: return NpgsqlTypes.NpgsqlDbType.Text;
            }
        }

        private bool Holds(string condition, Batch batch) =>
            System.Convert.ToInt32(NewCommand("SELECT CASE WHEN " + condition + " THEN 1 ELSE 0 END", batch.Variables, batch.Types).ExecuteScalar()) == 1;

        private NpgsqlCommand NewCommand(string text, Dictionary<string, object> variables, Dictionary<string, string> types = null)
        {
            NpgsqlCommand command = new NpgsqlCommand(text, Connection.Inner, Transaction?.Inner) { CommandTimeout = CommandTimeout };
            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Direction == ParameterDirection.Input || parameter.Direction == ParameterDirection.InputOutput)
                {
                    command.Parameters.Add(parameter.ToNpgsql());
                }
            }
            foreach (KeyValuePair<string, object> variable in variables ?? new Dictionary<string, object>())
            {
                if (!command.Parameters.Contains("@" + variable.Key))
                {
                    NpgsqlParameter parameter = new SqlParameter("@" + variable.Key, variable.Value).ToNpgsql();
                    if (variable.Value == DBNull.Value && types != null && types.TryGetValue(variable.Key, out string type))
                    {
                        // A variable with no value yet goes as its declared type, so that the server can use it (@x is null).
                        parameter.NpgsqlDbType = Declared(type);
                    }
                    command.Parameters.Add(parameter);
                }
            }
            return command;
        }

        /// <summary>Sets output and return-value parameters from the first row that a procedure (function) returned.</summary>
        private void ReadOutputs(NpgsqlDataReader reader, bool positioned = false)
        {
            if (!positioned && (reader.FieldCount == 0 || !reader.Read()))
            {
                return;
            }
            List<string> names = Enumerable.Range(0, reader.FieldCount).Select(reader.GetName).ToList();
            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Direction == ParameterDirection.Input)
                {
                    continue;
                }
                int index = names.FindIndex(n => string.Equals(n, parameter.BareName, StringComparison.OrdinalIgnoreCase));
                if (index < 0 && parameter.Direction == ParameterDirection.ReturnValue)
                {
                    index = names.FindIndex(n => parameters.IndexOf(n) < 0);
                }
                if (index >= 0)
                {
                    parameter.Value = reader.GetValue(index);
                }
            }
        }
    }

    public sealed class SqlDataReader : DbDataReader
    {
        private readonly DbDataReader inner;

        internal SqlDataReader(DbDataReader inner)
        {
            this.inner = inner;
        }

        public override object this[int ordinal] => inner[ordinal];

        public override object this[string name] => inner[name];

        public override int Depth => inner.Depth;

        public override int FieldCount => inner.FieldCount;

        public override bool HasRows => inner.HasRows;

        public override bool IsClosed => inner.IsClosed;

        public override int RecordsAffected => inner.RecordsAffected;

        public override bool GetBoolean(int ordinal) => Convert.ToBoolean(inner.GetValue(ordinal));

        public override byte GetByte(int ordinal) => Convert.ToByte(inner.GetValue(ordinal));

        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length) =>
            inner.GetBytes(ordinal, dataOffset, buffer, bufferOffset, length);

        public SqlBytes GetSqlBytes(int ordinal) => inner.IsDBNull(ordinal) ? SqlBytes.Null : new SqlBytes((byte[])inner.GetValue(ordinal));

        public override char GetChar(int ordinal) => inner.GetChar(ordinal);

        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length) =>
            inner.GetChars(ordinal, dataOffset, buffer, bufferOffset, length);

        public override string GetDataTypeName(int ordinal) => inner.GetDataTypeName(ordinal);

        public override DateTime GetDateTime(int ordinal) => inner.GetDateTime(ordinal);

        public override decimal GetDecimal(int ordinal) => Convert.ToDecimal(inner.GetValue(ordinal));

        public override double GetDouble(int ordinal) => Convert.ToDouble(inner.GetValue(ordinal));

        public override Type GetFieldType(int ordinal) => inner.GetFieldType(ordinal);

        public override float GetFloat(int ordinal) => Convert.ToSingle(inner.GetValue(ordinal));

        public override Guid GetGuid(int ordinal) => inner.GetGuid(ordinal);

        public override short GetInt16(int ordinal) => Convert.ToInt16(inner.GetValue(ordinal));

        public override int GetInt32(int ordinal) => Convert.ToInt32(inner.GetValue(ordinal));

        public override long GetInt64(int ordinal) => Convert.ToInt64(inner.GetValue(ordinal));

        public override string GetName(int ordinal) => inner.GetName(ordinal);

        public override int GetOrdinal(string name) => inner.GetOrdinal(name);

        public override DataTable GetSchemaTable() => inner.GetSchemaTable();

        public override string GetString(int ordinal) => Convert.ToString(inner.GetValue(ordinal));

        public override object GetValue(int ordinal) => inner.GetValue(ordinal);

        public override int GetValues(object[] values) => inner.GetValues(values);

        public override bool IsDBNull(int ordinal) => inner.IsDBNull(ordinal);

        public override bool NextResult() => inner.NextResult();

        public override bool Read() => inner.Read();

        public override void Close() => inner.Close();

        public override System.Collections.IEnumerator GetEnumerator() => new DbEnumerator(this);

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                inner.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
