// Stand-in (stubs/SqlClient): data adapter and command builder over the stand-in's commands (PostgreSQL underneath).
using System.Data;
using System.Data.Common;

namespace Microsoft.Data.SqlClient
{
    public sealed class SqlDataAdapter : DbDataAdapter
    {
        public SqlDataAdapter()
        {
        }

        public SqlDataAdapter(SqlCommand selectCommand)
        {
            SelectCommand = selectCommand;
        }

        public SqlDataAdapter(string selectCommandText, SqlConnection selectConnection)
        {
            SelectCommand = new SqlCommand(selectCommandText, selectConnection);
        }

        public SqlDataAdapter(string selectCommandText, string selectConnectionString)
        {
            SelectCommand = new SqlCommand(selectCommandText, new SqlConnection(selectConnectionString));
        }

        public event EventHandler<RowUpdatingEventArgs> RowUpdating;

        public new SqlCommand SelectCommand
        {
            get => (SqlCommand)base.SelectCommand;
            set => base.SelectCommand = value;
        }

        public new SqlCommand InsertCommand
        {
            get => (SqlCommand)base.InsertCommand;
            set => base.InsertCommand = value;
        }

        public new SqlCommand UpdateCommand
        {
            get => (SqlCommand)base.UpdateCommand;
            set => base.UpdateCommand = value;
        }

        public new SqlCommand DeleteCommand
        {
            get => (SqlCommand)base.DeleteCommand;
            set => base.DeleteCommand = value;
        }

        protected override void OnRowUpdating(RowUpdatingEventArgs value) => RowUpdating?.Invoke(this, value);
    }

    public sealed class SqlCommandBuilder : DbCommandBuilder
    {
        public SqlCommandBuilder()
        {
            QuotePrefix = "\"";
            QuoteSuffix = "\"";
        }

        public SqlCommandBuilder(SqlDataAdapter adapter) : this()
        {
            DataAdapter = adapter;
        }

        public new SqlDataAdapter DataAdapter
        {
            get => (SqlDataAdapter)base.DataAdapter;
            set => base.DataAdapter = value;
        }

        public new SqlCommand GetInsertCommand() => (SqlCommand)base.GetInsertCommand();

        public new SqlCommand GetUpdateCommand() => (SqlCommand)base.GetUpdateCommand();

        public new SqlCommand GetDeleteCommand() => (SqlCommand)base.GetDeleteCommand();

        protected override void ApplyParameterInfo(DbParameter parameter, DataRow row, StatementType statementType, bool whereClause)
        {
        }

        protected override string GetParameterName(int parameterOrdinal) => "@p" + parameterOrdinal;

        protected override string GetParameterName(string parameterName) => "@" + parameterName;

        protected override string GetParameterPlaceholder(int parameterOrdinal) => "@p" + parameterOrdinal;

        protected override void SetRowUpdatingHandler(DbDataAdapter adapter)
        {
            if (adapter == base.DataAdapter)
            {
                ((SqlDataAdapter)adapter).RowUpdating -= Handler;
            }
            else if (adapter is SqlDataAdapter sqlAdapter)
            {
                sqlAdapter.RowUpdating += Handler;
            }
        }

        private void Handler(object sender, RowUpdatingEventArgs e) => RowUpdatingHandler(e);
    }
}
