/*
 * Turns the program's ICommand descriptions into SqlCommand objects bound to a given connection
 * and an optional transaction. Create copies the command text and attaches the transaction. Build
 * then sets the timeout and command type and converts each IParameter through CreateParameter.
 * Type-specific helpers turn each parameter's text value into the value sent to SQL Server.
 */
using System;
using System.Data;
using Microsoft.Data.SqlClient;

namespace LORLANIX.DynamicLoad {
    /*
     * Creates a SQl Server Command Object using the ICommnad interface provided.
     */
    public static class cCreateCommandSQL {

        /*
        * Create a sql command with no paramaters with a transaction.
        */
        public static SqlCommand Create(SqlConnection sqlConnection, SqlTransaction sqlTransaction) {
            /* Create new SqlCommand object. */
            SqlCommand sqlCommand = new SqlCommand("", sqlConnection);

            /* Connect the command to a transaction. */
            if (sqlTransaction != null) {
                // The transaction must be set while the connection has one open, otherwise
                // executing the command fails.
                sqlCommand.Transaction = sqlTransaction;
            }

            /* Build sqlCommand with parameters provided.  */
            Build(null, sqlCommand);

            // Build returns at once for a null command, so this command keeps the default timeout,
            // the text command type and no parameters.
            return sqlCommand;
        }
        /*
         * Create a sql command with paramaters and a transaction.
         */
        public static SqlCommand Create(SqlConnection sqlConnection, ICommand command, SqlTransaction sqlTransaction) {

            // A blank command produces null instead of a SqlCommand, so a caller has to check for
            // null before executing.
            if (command.CommandText.Trim().Length == 0) {
                /* Statements skipped as no data is required to be posted. */
                return null;
            }

            /* Create new SqlCommand object from ICommand. */
            SqlCommand sqlCommand = new SqlCommand(command.CommandText, sqlConnection);

            /* Connect the command to a transaction. */
            if (sqlTransaction != null) {
                sqlCommand.Transaction = sqlTransaction;
            }

            /* Build sqlCommand with parameters provided.  */
            Build(command, sqlCommand);

            return sqlCommand;
        }

        private static void Build(ICommand command, SqlCommand sqlCommand) {

            if (command == null) {
                return;
            }

            // Allows each statement 300 seconds before it times out.
            sqlCommand.CommandTimeout = 300;
            // Any command type other than StoredProcedure is sent as plain text.
            sqlCommand.CommandType = command.CommandType == eCommandType.StoredProcedure ? CommandType.StoredProcedure : CommandType.Text;

            if (command.Parameters != null) {
                foreach (IParameter parameter in command.Parameters) {
                    SqlParameter sqlParameter = CreateParameter(parameter);
                    if (sqlParameter != null) {
                        sqlCommand.Parameters.Add(sqlParameter);
                    }
                }
            }
        }

        private static SqlParameter CreateParameter(IParameter parameter) {

            SqlParameter sqlParameter = new SqlParameter();
            sqlParameter.ParameterName = parameter.Name;
            sqlParameter.Direction = parameter.Direction;
            sqlParameter.DbType = parameter.DbType;
            sqlParameter.Size = parameter.Size;

            // Only Int32, DateTime and String are handled. Any other DbType returns null, and
            // Build leaves that parameter off the command without raising an error.
            switch (parameter.DbType) {
                case DbType.Int32:
                BuildParameterInt(parameter, sqlParameter);
                break;
                case DbType.DateTime:
                BuildParameterDate(parameter, sqlParameter);
                break;
                case DbType.String:
                BuildParameterString(parameter, sqlParameter);
                break;
                default:
                return null;
            }
            return sqlParameter;
        }

        private static void BuildParameterInt(IParameter parameter, SqlParameter sqlParam) {

            sqlParam.Value = 0;
            int intValue = 0;
            // Unparseable or empty text is sent as 0, not NULL.
            if (int.TryParse(parameter.Value, out intValue)) {
                sqlParam.Value = intValue;
            }
        }

        private static void BuildParameterDate(IParameter parameter, SqlParameter sqlParam) {

            sqlParam.Value = null;
            DateTime date = new DateTime();
            // Unparseable or empty text is sent as DBNull, so the column receives NULL. Parsing
            // uses the current culture.
            if (DateTime.TryParse(parameter.Value, out date)) {
                sqlParam.Value = date;
            } else {
                sqlParam.Value = DBNull.Value;
            }
        }

        private static void BuildParameterString(IParameter parameter, SqlParameter sqlParam) {
            // The text is passed through unchanged, with no conversion or trimming.
            sqlParam.Value = parameter.Value;
        }
    }
}
