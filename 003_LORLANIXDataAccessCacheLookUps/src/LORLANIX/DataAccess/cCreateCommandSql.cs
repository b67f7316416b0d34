/*
 * Turns the data layer's ICommand and its parameters into a SqlCommand bound to a given connection
 * and optional transaction. Create builds the SqlCommand, and Build copies the timeout and command
 * type onto it. AddParameter then walks the parameter list, and CreateParameter turns each
 * parameter into a SqlParameter through a per-DbType helper that coerces the value. A parameter
 * whose name is already on the SqlCommand, or whose DbType has no helper, is skipped rather than
 * added.
 */
using System;
using System.Data;
using Microsoft.Data.SqlClient;

// Internals
using LORLANIX.ClassInterfaces;


namespace LORLANIX.DataAccess
{
    public static class cCreateCommandSQL
    {
        /// <summary>
        /// Serializes calls to the Create overload that takes an ICommand; the overload without a
        /// command does not take this lock.
        /// </summary>
        private static readonly object syncRoot = new object();

        /// <summary>
        /// Returns a SqlCommand with empty text. Build receives null here, so the timeout, command
        /// type and parameters stay at SqlCommand defaults for the caller to set.
        /// </summary>
        public static SqlCommand Create(SqlConnection sqlConnection, SqlTransaction sqlTransaction = null)
        {
            SqlCommand command = new SqlCommand("", sqlConnection);

            if (sqlTransaction != null)
            {
                command.Transaction = sqlTransaction;
            }

            Build(null, command);

            return command;
        }


        public static SqlCommand Create(SqlConnection sqlConnection, ICommand command, SqlTransaction sqlTransaction = null)
        {
            lock (syncRoot)
            {
                // Text that is empty or only whitespace yields null instead of a command, so
                // callers must check the result.
                if (command.CommandText.Trim().Length == 0)
                {
                    return null;
                }

                SqlCommand sqlCommand = new SqlCommand(command.CommandText, sqlConnection);

                if (sqlTransaction != null)
                {
                    sqlCommand.Transaction = sqlTransaction;
                }

                Build(command, sqlCommand);

                return sqlCommand;
            }
        }

        /// <summary>
        /// This is public, so parameters can also be added to an existing SqlCommand. A command
        /// with null Parameters adds nothing.
        /// </summary>
        public static void AddParameter(ICommand command, SqlCommand sqlCommand)
        {
            SqlParameter param;
            string[] values;

            if (command.Parameters == null)
            {
                return;
            }

            // For value-list parameters every array element becomes its own parameter, named the
            // list's name followed by the element's index (@Ids0, @Ids1, ...).
            if (command.CommandType == eCommandType.ParameterizedQuery)
            {
                foreach (IParameter parameter in command.Parameters)
                {
                    // Example: a value list named @Ids holding {"7","9"} adds @Ids0 = "7" and
                    // @Ids1 = "9", each with the list's direction, DbType and size. The SQL text
                    // has to use those numbered names.
                    if (parameter.IsValueList == true)
                    {
                        //We know Value in this case is a string valued []
                        values = (string[])parameter.Value;

                        for (int i = 0; i < values.Length; i++)
                        {
                            param = CreateParameter(sqlCommand, new cParameter(parameter.Name + i, parameter.Direction, parameter.DbType, parameter.Size, values[i]));

                            if (param != null)
                            {
                                sqlCommand.Parameters.Add(param);
                            }
                        }
                    }
                    else
                    {
                        param = CreateParameter(sqlCommand, parameter);

                        if (param != null)
                        {
                            sqlCommand.Parameters.Add(param);
                        }
                    }
                }
            }
            else
            {
                // For stored procedures and the other non-parameterized types, IsValueList is
                // ignored and each parameter's value is passed whole.
                if (command.Parameters != null)
                {
                    foreach (IParameter parameter in command.Parameters)
                    {
                        param = CreateParameter(sqlCommand, parameter);

                        if (param != null)
                        {
                            sqlCommand.Parameters.Add(param);
                        }
                    }
                }
            }
        }


        /// <summary>
        /// A null command leaves the SqlCommand untouched, which is how the Create overload without
        /// a command gets a bare SqlCommand.
        /// </summary>
        private static void Build(ICommand command, SqlCommand sqlCommand)
        {
            if (command == null)
            {
                return ;
            }

            sqlCommand.CommandTimeout = command.CommandTimeout;

            // Every type other than StoredProcedure, ParameterizedQuery included, runs as plain
            // text.
            sqlCommand.CommandType = CommandType.Text;
            if (command.CommandType == eCommandType.StoredProcedure)
            {
                sqlCommand.CommandType = CommandType.StoredProcedure;
            }

            AddParameter(command, sqlCommand);
        }

        private static SqlParameter CreateParameter(SqlCommand sqlCommand, IParameter parameter)
        {
            return CreateParameter(sqlCommand, parameter, parameter.Value);
        }

        private static SqlParameter CreateParameter(SqlCommand sqlCommand, IParameter parameter, object useValue)
        {
            SqlParameter sqlParam;


            // When names repeat, the first parameter added wins. Later ones are skipped without
            // any error, including a value-list element whose numbered name matches an existing
            // parameter.
            if (CheckParameterExists(sqlCommand, parameter))
            {
                return null;
            }


            sqlParam = new SqlParameter();

            sqlParam.ParameterName = parameter.Name;
            sqlParam.Direction = parameter.Direction;
            sqlParam.DbType = parameter.DbType;
            sqlParam.Size = parameter.Size;


            // Turning null into DBNull here means each helper receives DBNull.Value rather than
            // null.
            useValue  = useValue == null ? DBNull.Value : useValue;

            switch (parameter.DbType)
            {
                case DbType.Guid:
                    BuildParameterGuid(parameter, sqlParam, useValue);
                    break;
                case DbType.Int32:
                    BuildParameterInt(parameter, sqlParam, useValue);
                    break;
                case DbType.Int64:
                    BuildParameterLong(parameter, sqlParam, useValue);
                    break;
                case DbType.DateTime:
                    BuildParameterDate(parameter, sqlParam, useValue);
                    break;
                case DbType.AnsiString:
                case DbType.String:
                    BuildParameterString(parameter, sqlParam, useValue);
                    break;
                case DbType.Double:
                    BuildParameterDouble(parameter, sqlParam, useValue);
                    break;
                case DbType.Xml:
                    BuildParameterXml(parameter, sqlParam, useValue);
                    break;
                case DbType.Binary:
                    BuildParameterBinary(parameter, sqlParam, useValue);
                    break;
                // Any other DbType, such as Boolean or Decimal, makes this return null, and the
                // caller then leaves that parameter out.
                default:
                    return null;
            }

            return sqlParam;
        }
        

        private static void BuildParameterGuid(IParameter parameter, SqlParameter sqlParam, object useValue)
        {
            // Assigning SqlDbType also resets DbType to the matching value. The value itself is
            // passed as is, with no conversion.
            sqlParam.SqlDbType = SqlDbType.UniqueIdentifier;

            sqlParam.Value = useValue;
        }

        private static void BuildParameterInt(IParameter parameter, SqlParameter sqlParam, object useValue)
        {
            sqlParam.SqlDbType = SqlDbType.Int;

            // Zero is the fallback: a value whose text does not parse as an int, such as "abc" or
            // 3.5 (text "3.5"), is sent as 0 rather than raising an error.
            sqlParam.Value = 0;

            if (useValue == DBNull.Value || useValue == null)
            {
                sqlParam.Value = DBNull.Value;
                return ;
            }

            int intVal;

            if (int.TryParse(useValue.ToString(), out intVal))
            {
                sqlParam.Value = intVal;
            }
        }

        private static void BuildParameterLong(IParameter parameter, SqlParameter sqlParam, object useValue)
        {
            sqlParam.SqlDbType = SqlDbType.BigInt;

            // This follows the same fallback as the int case: "12" becomes 12L, and unparsable
            // text becomes 0.
            sqlParam.Value = 0;

            if (useValue == DBNull.Value || useValue == null)
            {
                sqlParam.Value = DBNull.Value;
                return;
            }

            long longVal;

            if (long.TryParse(useValue.ToString(), out longVal))
            {
                sqlParam.Value = longVal;
            }
        }

        private static void BuildParameterDate(IParameter parameter, SqlParameter sqlParam, object useValue)
        {
            // No SqlDbType is set, so the DateTime DbType copied earlier stays in effect. The text
            // of DBNull is empty and fails to parse, so null input and unparsable text both end up
            // as DBNull.
            sqlParam.Value = DBNull.Value;

            DateTime dateVal;

            if (useValue is DateTime)
            {
                sqlParam.Value = useValue;
            }
            else if (DateTime.TryParse(useValue.ToString(), out dateVal))
            {
                sqlParam.Value = dateVal;
            }
        }

        private static void BuildParameterString(IParameter parameter, SqlParameter sqlParam, object useValue)
        {
            // Both String and AnsiString are sent as VarChar, with the Size copied earlier.
            sqlParam.SqlDbType = SqlDbType.VarChar;

            sqlParam.Value = useValue;
        }

        private static void BuildParameterDouble(IParameter parameter, SqlParameter sqlParam, object useValue)
        {
            if (useValue == DBNull.Value)
            {
                sqlParam.Value = DBNull.Value;
                return;
            }

            sqlParam.Value = 0;

            double dblValue;
            // Unparsable text falls back to 0. TryParse uses the current culture, so "1,5" and
            // "1.5" may read differently depending on that culture.
            if (double.TryParse(useValue.ToString(), out dblValue)) 
            {
                sqlParam.Value = dblValue;
            }
        }

        private static void BuildParameterXml(IParameter parameter, SqlParameter sqlParam, object useValue)
        {
            if (useValue == DBNull.Value)
            {
                sqlParam.Value = DBNull.Value;
                return;
            }

            // The cast throws InvalidCastException unless the value is already a SqlXml; strings
            // are not converted.
            sqlParam.Value = (System.Data.SqlTypes.SqlXml)useValue;
        }

        private static void BuildParameterBinary(IParameter parameter, SqlParameter sqlParam, object useValue)
        {
            if (useValue == DBNull.Value)
            {
                sqlParam.Value = DBNull.Value;
                return;
            }

            // Likewise, the value must already be a byte array, or the cast throws.
            sqlParam.Value = (byte[])useValue;
        }

        private static bool CheckParameterExists(SqlCommand sqlCommand, IParameter parameter)
        {
            foreach (SqlParameter item in sqlCommand.Parameters)
            {
                if (item.ParameterName == parameter.Name)
                {
                    return true;
                }
            }

            return false;
        }
    }
}
