/*
 * Carries out IDataAccess on SQL Server, opening a new SqlConnection through CreateConnection for
 * most calls and disposing it when the call ends. Commands come from cCreateCommandSQL for
 * ICommand input, are built from a stored procedure name for the key and number generators, or are
 * used as given in the SqlCommand overloads. A deadlock (error 1205) is retried by calling the
 * same method again and counted in the shared DeadlockCount, which caps retries at 10 and is reset
 * after any success. Write methods pass errors on, while the DataSet and scalar reads return null
 * instead.
 */
using System;
using System.Data;
using Microsoft.Data.SqlClient;
using System.Threading.Tasks;

namespace LORLANIX.WinRecs.ReportSchedule
{
	/// <summary>
	/// Holds only the connection settings and the deadlock counter; no connection is kept between
	/// calls.
	/// </summary>
	public sealed class cDataAccessSQL : IDataAccess, IDisposable
	{
		internal cDataAccessSQL(string serverName, string databaseName)
		{
			DeadlockCount = 0;

			ServerName = serverName;
			DatabaseName = databaseName;

			// Built once per instance from the two names; MultipleActiveResultSets lets one
			// connection carry more than one open reader.
			ConnectionString = "Data Source=" + ServerName + ";Initial Catalog=" + DatabaseName + ";Persist Security Info=True;User ID=LORLANIXMain;Password=<password>;MultipleActiveResultSets=True";
		}
		
		public string ServerName { get; }
		public string DatabaseName { get; }
		
		private string ConnectionString { get; }
		
		private const int DEAD_LOCK_ATTEMPTS = 10;
		/// <summary>
		/// Shared by all methods: raised on each deadlock retry and set back to 0 after any
		/// success, so at most 10 retries run in a row before the method gives up.
		/// </summary>
		private int DeadlockCount;
		
		private SqlConnection CreateConnection()
		{
			// Opens the connection before returning it, so callers always get an open connection
			// and a connection failure surfaces here as an exception.
			SqlConnection result = new SqlConnection(this.ConnectionString);
			result.Open();
			return result;
		}

		#region IDataAccess Members

		public bool CheckConnect()
		{
			// Success means only that a connection opened; any exception, whatever its kind,
			// yields false.
			try
			{
				using (this.CreateConnection())
				{
				}
			}
			catch
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// get new record key from 'NewRecordKey'
		/// </summary>
		public long GetNextRecordKey()
		{
			return this.DoGetNextKey("NewRecordKey");
		}

		/// <summary>
		/// get new lookup key  from 'NewLookUpKey'
		/// </summary>
		public long GetNextLookUpKey()
		{
			return this.DoGetNextKey("NewLookUpKey");
		}

		/// <summary>
		/// get new batch key  from 'NewBatchKey'
		/// </summary>
		public long GetNextBatchKey()
		{
			return this.DoGetNextKey("NewBatchKey");
		}

		public string GetNewChartNumberDefault()
		{
			try
			{
				using (var connection = this.CreateConnection())
				{
					string procedureName = "NewChartNumber";
					using (SqlCommand command = new SqlCommand(procedureName, connection))
					{
						command.CommandType = CommandType.StoredProcedure;
						command.CommandTimeout = 300;
						// The chart number comes back in a VarChar(50) output parameter; a NULL
						// output reads as an empty string through ToString.
						command.Parameters.Add("@newChart", SqlDbType.VarChar, 50).Direction = ParameterDirection.Output;
						command.ExecuteNonQuery();

						return command.Parameters["@newChart"].Value.ToString();
					}
				}
			}
			catch (Exception err)
			{
				throw (err);
			}
		}

		public string GetNewUniqueRegistrationDefault_CCRS(string institutionNumber)
		{
			try
			{
				using (var connection = CreateConnection())
				{
					string procedureName = "NextUniqueID_CCRS";
					using (SqlCommand command = new SqlCommand(procedureName, connection))
					{
						command.CommandType = CommandType.StoredProcedure;
						command.CommandTimeout = 300;
						// The institution number goes in as a VarChar of size 5, and the new ID
						// comes back through the output parameter.
						command.Parameters.Add("@institutionNumber", SqlDbType.VarChar, 5).Value = institutionNumber;
						command.Parameters.Add("@uniqueID", SqlDbType.VarChar, 50).Direction = ParameterDirection.Output;
						command.ExecuteNonQuery();

						return command.Parameters["@uniqueID"].Value.ToString();
					}
				}
			}
			catch (Exception err)
			{
				throw (err);
			}
		}

		public void ExecuteStatement(ICommand command)
		{
			try
			{
				// A null command or one with blank text is skipped, yet still counts as success
				// and resets the deadlock counter.
				if ((command != null) && (command.CommandText.Trim().Length > 0))
				{
					using (var connection = this.CreateConnection())
					using (SqlCommand sqlCommand = cCreateCommandSQL.Create(connection, command))
					{
						sqlCommand.ExecuteNonQuery();
					}

					// The ICommand is disposed only after the statement ran; on a deadlock the
					// same object is handed to the retry.
					command.Dispose();
				}

        this.DeadlockCount = 0;
      }
			catch (SqlException err)
			{
				// 1205 is the SQL Server deadlock-victim error; the retry runs the statement again
				// on a new connection.
				if ((err.Number == 1205) && (this.DeadlockCount < DEAD_LOCK_ATTEMPTS))
				{
					this.DeadlockCount++;
					this.ExecuteStatement(command);
				}
				else
				{
					throw (err);
				}
			}
			catch (Exception err)
			{
				throw (err);
			}
		}

		public void ExecuteStatements(ICommands commands)
		{
			// All commands share one connection and one transaction, so either every statement is
			// committed or none is.
			using (var connection = this.CreateConnection())
			using (SqlTransaction trans = connection.BeginTransaction())
			{
				try
				{
          foreach (ICommand command in commands)
          {
            if ((command != null) && (!string.IsNullOrWhiteSpace(command.CommandText)))
            {
              using (SqlCommand sqlCommand = cCreateCommandSQL.Create(connection, command, trans))
              {
                sqlCommand.ExecuteNonQuery();
              }
            }
          }

          trans.Commit();
          commands.Dispose();
          this.DeadlockCount = 0;
        }
				catch (SqlException err)
				{
					// Rollback runs only while the transaction still has a connection; a
					// transaction already ended by the server has none.
					if (trans.Connection != null) trans.Rollback();

					if ((err.Number == 1205) && (this.DeadlockCount < DEAD_LOCK_ATTEMPTS))
					{
						this.DeadlockCount++;
						// The whole batch is replayed from the first command inside a new
						// transaction.
						this.ExecuteStatements(commands);
					}
					else
					{
						throw (err);
					}
				}
				catch (Exception err)
				{
					trans.Rollback();

					throw (err);
				}
			}
		}

    public DataSet RetrieveStatement(ICommand command)
		{
			try
			{
				DataSet result = new DataSet();

				using (var connection = this.CreateConnection())
				using (SqlCommand sqlCommand = cCreateCommandSQL.Create(connection, command))
				using (SqlDataAdapter adapter = new SqlDataAdapter(sqlCommand))
				{
					adapter.Fill(result);
				}

        this.DeadlockCount = 0;
        return result;
			}
			catch (SqlException err)
			{
				if ((err.Number == 1205) && (this.DeadlockCount < DEAD_LOCK_ATTEMPTS))
				{
					this.DeadlockCount++;
					return this.RetrieveStatement(command);
				}

				// Failures, including a deadlock past the retry limit, come back as null rather
				// than as an exception.
				return null;
			}
			catch
			{
				return null;
			}
		}

		public DataSet RetrieveStatements(ICommands commands)
		{
			try
			{
				DataSet result = new DataSet();

				using (SqlConnection connection = this.CreateConnection())
				using (SqlCommand sqlCommand = new SqlCommand())
				using (SqlDataAdapter adapter = new SqlDataAdapter())
				{
					int index = 0;
					foreach (ICommand command in commands)
					{
						if (command != null)
						{
							// All commands are joined into one text batch, each followed by a
							// semicolon, and each command's parameters are added to the same
							// SqlCommand through AddParameter.
							sqlCommand.CommandText = sqlCommand.CommandText + command.CommandText + ";";
							cCreateCommandSQL.AddParameter(command, sqlCommand);

							// The adapter names result sets Table, Table1, Table2 and so on; index
							// counts only non-null commands, so with table names "A", "" and "C"
							// the sets end up as A, Table1 and C.
							string name = "Table" + (index > 0 ? index.ToString() : "");
							if (command.TableName.Length > 0)
							{
								adapter.TableMappings.Add(name, command.TableName);
							}

							index += 1;
						}
					}

					// Connection, type and a 300-second timeout are set only once the batch text
					// is complete.
					sqlCommand.Connection = connection;
					sqlCommand.CommandTimeout = 300;
					sqlCommand.CommandType = CommandType.Text;
					adapter.SelectCommand = sqlCommand;

					adapter.Fill(result);
				}

				commands.Dispose();
				this.DeadlockCount = 0;
				return result;
			}
			catch (SqlException err)
			{
				if ((err.Number == 1205) && (this.DeadlockCount < DEAD_LOCK_ATTEMPTS))
				{
					this.DeadlockCount++;
					return this.RetrieveStatements(commands);
				}

				return null;
			}
			catch
			{
				return null;
			}
		}

		public void ExecuteReader(ICommand command, Action<IDataRecord> action)
		{
			try
			{
				using (var connection = this.CreateConnection())
				using (SqlCommand sqlCommand = cCreateCommandSQL.Create(connection, command))
				{
					using (var reader = sqlCommand.ExecuteReader())
					{
						while (reader.Read())
						{
							// The reader is handed to the action once per row and is closed when
							// the loop ends, so it is valid only during each call.
							action(reader);
						}
					}
				}

        this.DeadlockCount = 0;
      }
			catch (SqlException err)
			{
				// Errors other than a retryable deadlock end the read silently, so the action may
				// have seen only some of the rows.
				if ((err.Number == 1205) && (this.DeadlockCount < DEAD_LOCK_ATTEMPTS))
				{
					this.DeadlockCount++;
					this.ExecuteReader(command, action);
				}
			}
			catch
			{
			}
		}

		public void ExecuteQuery(ICommand command, Action<DataRow> action)
		{
			// Only the first table of the result is walked; any further result sets are ignored.
			using (var result = this.RetrieveStatement(command))
			{
				if (result.Tables.Count > 0)
				{
					foreach (DataRow record in result.Tables[0].Rows)
					{
						action(record);
					}
				}
			}
		}

		public DataRow ExecuteQuerySingleton(ICommand command)
		{
			using (var result = this.RetrieveStatement(command))
			{
				if ((result.Tables.Count > 0) && (result.Tables[0].Rows.Count > 0))
				{
					// The row comes from a copy of the first table, so it is not tied to the
					// DataSet disposed at the end of this block.
					return result.Tables[0].Copy().Rows[0];
				}

				return null;
			}
		}

		public object ExecuteScalar(ICommand command)
		{
			try
			{
				object result = null;

				using (var conection = this.CreateConnection())
				using (SqlCommand sqlCommand = cCreateCommandSQL.Create(conection, command))
				{
					result = sqlCommand.ExecuteScalar();
				}

        this.DeadlockCount = 0;

        // A database NULL becomes null, so null here can mean no row, a NULL value or a failed
        // call.
        if (result == DBNull.Value) result = null;
        return result;
			}
			catch (SqlException err)
			{
				if ((err.Number == 1205) && (this.DeadlockCount < DEAD_LOCK_ATTEMPTS))
				{
					this.DeadlockCount++;
					return this.ExecuteScalar(command);
				}

				return null;
			}
			catch
			{
				return null;
			}
		}

		public IDbCommand CreateCommand()
		{
			// The returned command is bound to a newly opened connection that this method does not
			// close.
			var conection = this.CreateConnection();

			return conection.CreateCommand();
		}

		public int ExecuteNonQuery(ICommand command)
		{
			try
			{
				using (var conection = this.CreateConnection())
				using (SqlCommand sqlCommand = cCreateCommandSQL.Create(conection, command))
				{
					// Returns the row count SQL Server reports; no deadlock retry is made here and
					// every exception is passed on.
					return sqlCommand.ExecuteNonQuery();
				}
			}
			catch (SqlException err)
			{
				throw (err);
			}
			catch (Exception err)
			{
				throw (err);
			}
		}

    public async Task<int> ExecuteNonQueryAsync(ICommand command)
    {
      try
      {
        // The connection is opened synchronously; only the command execution is awaited.
        using (var connection = this.CreateConnection())
        using (SqlCommand sqlCommand = cCreateCommandSQL.Create(connection, command))
        {
          return await sqlCommand.ExecuteNonQueryAsync();
        }
      }
      catch (SqlException err)
      {
        throw (err);
      }
      catch (Exception err)
      {
        throw (err);
      }
    }

    #endregion IDataAccess Members

    #region Private Methods

    private long DoGetNextKey(string execute)
		{
			try
			{
				long result = 0;

				using (SqlConnection connection = this.CreateConnection())
				using (SqlCommand command = new SqlCommand(execute, connection))
				{
					command.CommandType = CommandType.StoredProcedure;
					command.CommandTimeout = 300;
					// The key is read from the procedure's RETURN value, declared as BigInt.
					command.Parameters.Add("return_value", SqlDbType.BigInt).Direction = ParameterDirection.ReturnValue;
					command.ExecuteNonQuery();

					// A missing or non-numeric return value, such as a NULL that reads as an empty
					// string, raises an exception naming the procedure.
					if (!long.TryParse(command.Parameters["return_value"].Value.ToString(), out result))
					{
						throw new Exception("Invalid return value from stored procedure: " + command.CommandText);
					}
				}

				return result;
			}
			catch (Exception err)
			{
				throw (err);
			}
		}
		#endregion Private Methods

		/// <summary>
		/// Empty, since the instance itself keeps no connection or other resource between calls.
		/// </summary>
		public void Dispose()
		{
		}


    #region for SqlCommand

    public void ExecuteStatement(SqlCommand command)
    {
      try
      {
        if ((command != null) && (command.CommandText.Trim().Length > 0))
        {
          // The caller's command takes this call's connection and is disposed, along with it, when
          // the block ends.
          using (var connection = this.CreateConnection())
          using (command)
          {
            command.Connection = connection;
            command.ExecuteNonQuery();
          }
        }

        this.DeadlockCount = 0;
      }
      catch (SqlException err)
      {
        if ((err.Number == 1205) && (this.DeadlockCount < DEAD_LOCK_ATTEMPTS))
        {
          this.DeadlockCount++;
          this.ExecuteStatement(command);
        }
        else
        {
          throw (err);
        }
      }
      catch (Exception err)
      {
        throw (err);
      }
    }

    public DataSet RetrieveStatement(SqlCommand command)
    {
      try
      {
        DataSet result = new DataSet();

        // Works as the ICommand overload, but the caller's SqlCommand is used directly and
        // disposed afterwards.
        using (var connection = this.CreateConnection())
        using (command)
        {
          command.Connection = connection;
          using (SqlDataAdapter adapter = new SqlDataAdapter(command))
          {
            adapter.Fill(result);
          }
        }

        this.DeadlockCount = 0;
        return result;
      }
      catch (SqlException err)
      {
        if ((err.Number == 1205) && (this.DeadlockCount < DEAD_LOCK_ATTEMPTS))
        {
          this.DeadlockCount++;
          return this.RetrieveStatement(command);
        }

        return null;
      }
      catch
      {
        return null;
      }
    }

    public object ExecuteScalar(SqlCommand command)
    {
      try
      {
        object result = null;

        // Behaves as the ICommand ExecuteScalar: a database NULL and any failure both give null.
        using (var connection = this.CreateConnection())
        using (command)
        {
          command.Connection = connection;
          result = command.ExecuteScalar();
        }

        this.DeadlockCount = 0;

        if (result == DBNull.Value) result = null;
        return result;
      }
      catch (SqlException err)
      {
        if ((err.Number == 1205) && (this.DeadlockCount < DEAD_LOCK_ATTEMPTS))
        {
          this.DeadlockCount++;
          return this.ExecuteScalar(command);
        }

        return null;
      }
      catch
      {
        return null;
      }
    }
    #endregion
  }
}
