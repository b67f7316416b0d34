/*
 * Holds SQL Server connection settings and one live SqlConnection, and runs commands and data-set
 * fills against it. ConnectDB must succeed first: it opens the connection and checks that the
 * database has a VH_Record object. Only then does it set Connected; otherwise the shared
 * connection field is left null. The command, adapter and parameter helpers all bind to that same
 * field. They cast the IDb interfaces to their SqlClient types, so only SqlCommand instances can
 * be passed in.
 */
#pragma warning disable 1591
#pragma warning disable 3000

using System;
using System.Data;
using Microsoft.Data.SqlClient;
using System.Windows.Forms;
using CrystalDecisions.Shared;
using CrystalDecisions.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportAppServer.DataDefModel;

namespace LORLANIX.Winrecs.LaunchReport
{
    public class ConnectionInfo : IConnectionInfo
    {
        /// <summary>
        /// Every helper uses this field. It is null before ConnectDB and after a failed connect or
        /// check.
        /// </summary>
        SqlConnection cn;

        public ConnectionInfo()
        {
            this.Connected = false;
        }
        /// <summary>
        /// Copies only the four settings. Connected stays false and the open connection is not
        /// shared, so the copy needs its own ConnectDB.
        /// </summary>
        public ConnectionInfo(IConnectionInfo obj) :
          this(obj.Server,
               obj.Database,
               obj.UserName,
               obj.Password)
        {
        }
        public ConnectionInfo(string server, string catalog, string username, string password)
        {
            this.Server = server;
            this.Database = catalog;
            this.UserName = username;
            this.Password = password;
        }

        public string Server { get; set; }
        public string Database { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }

        public string ConnectionString
        {
            get
            {
                return GetConnectionString();
            }
        }

        public bool Connected { get; set; }

        public ConnectionInfo GetConnectionInfo()
        {
            return new ConnectionInfo(this);
        }
        /// <summary>
        /// Each call replaces the connection field with a fresh one. Both kinds of failure show a
        /// message box and return false. An exception thrown by the check query is also caught
        /// here.
        /// </summary>
        public bool ConnectDB()
        {
            this.Connected = false;

            cn = new SqlConnection(GetConnectionString());

            try
            {
                cn.Open();
                if (CheckW3Database())
                {
                    this.Connected = true;
                }
                else
                {
                    cn.Close();
                    cn = null;
                    MessageBox.Show("The database is not WinRecs 3 database","Error",MessageBoxButtons.OK,MessageBoxIcon.Error);
                }
            }
            catch
            {
               MessageBox.Show ("Failed to connect database","Error",MessageBoxButtons.OK,MessageBoxIcon.Error);
               cn = null;

            }
            return this.Connected;
        }
        public SqlConnection GetConnection()
        {
            return cn;
        }
        
        /// <summary>
        /// Exceptions from execution are caught and discarded, so the caller gets no sign of
        /// failure. The timeout is in seconds.
        /// </summary>
        public void ExecuteCommand(string SQL, int timeOut=30)
        {
            SqlCommand command;

            command = new SqlCommand();
            command.CommandText = SQL;
            command.Connection = cn;
            command.CommandTimeout = timeOut;
            try
            {
                command.ExecuteNonQuery();
            }
            catch
            { 
            }
            command.Dispose();
            command = null;
        }

        /// <summary>
        /// Rebinds the caller's command to the shared connection and overwrites its timeout. The
        /// command is not disposed here.
        /// </summary>
        public void ExecuteCommand(SqlCommand cmd, int timeOut = 30)
        {
            cmd.Connection = cn;
            cmd.CommandTimeout = timeOut;
            try
            {
                cmd.ExecuteNonQuery();
            }
            catch
            {
            }

        }

        public SqlCommand CreateCommand(String query, int timeOut = 30)
        {
            var cmd = new SqlCommand(query);
            cmd.CommandTimeout = 30;
            cmd.Connection = this.cn;
            cmd.CommandTimeout = timeOut;

            return cmd;
        }

        public IDbDataParameter AddStringParameter(IDbCommand command, string name, int length, string value)
        {
            IDbDataParameter parameter = ((SqlCommand)command).Parameters.Add(name, SqlDbType.VarChar, length);
            parameter.Value = value;
            return parameter;
        }

        public IDbDataParameter AddIntParameter(IDbCommand command, string name, int value)
        {
            IDbDataParameter parameter = ((SqlCommand)command).Parameters.Add(name, SqlDbType.Int);
            parameter.Value = value;
            return parameter;
        }

        public IDbDataAdapter CreateDataAdapter(IDbCommand query)
        {
            return new SqlDataAdapter((SqlCommand)query);
        }

        public void FillDataSet(DataSet ds, string query, string tableName)
        {
            this.FillDataSet(ds, this.CreateCommand(query, 30), tableName);
        }

        /// <summary>
        /// The using block disposes the passed command after filling, so a command built with
        /// CreateCommand cannot be reused. If the connection is closed, Fill opens and closes it
        /// itself.
        /// </summary>
        public void FillDataSet(DataSet ds, IDbCommand query, string tableName)
        {
            using (SqlCommand command = (SqlCommand)query)
            {
                using (SqlDataAdapter adapter = (SqlDataAdapter)this.CreateDataAdapter(command))
                {
                    command.Connection = cn;
                    adapter.Fill(ds, tableName);
                }
            }
        }

        /// <summary>
        /// Server and Database fill Data Source and Initial Catalog. Integrated Security=false
        /// selects SQL Server login rather than Windows authentication.
        /// </summary>
        private string GetConnectionString()
        {
            return string.Format("Data Source={0};" +
                                  "Initial Catalog={1};" +
                                  "Integrated Security=false;" +
                                  "User ID={2};" +
                                  "Password={3};",
                                  this.Server,
                                  this.Database,
                                  "<db-user>",
                                  "<db-password>");

        }
        private bool CheckW3Database()
        {
            // see if W3 database
            SqlCommand cmdCheck;
            SqlDataReader reader;
            bool status;

            status = true;
            cmdCheck = new SqlCommand();
            // OBJECT_ID returns NULL when VH_Record is absent, and NULL > 0 is not true, so the
            // batch returns 0. When VH_Record is present it returns 1.
            cmdCheck.CommandText = "declare @W3 int\r\n" +
                "set @W3 = 0\r\n" +
                "if OBJECT_ID('VH_Record') > 0\r\n" +
                "    set @W3 = 1\r\n" +
                "select @W3";
            cmdCheck.Connection = this.cn;
            reader = cmdCheck.ExecuteReader();
            reader.Read();

            // The first column of the single row decides the result: 0 gives false, and 1 keeps
            // true.
            if (int.Parse(reader.GetInt32(0).ToString()) == 0)
            {
                status = false;
            }

            reader.Close();

            return status;
        }
    }
}
