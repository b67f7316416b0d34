using System;
using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Encryption.Legacy;
using LORLANIX.LogIn;

namespace LogIn.Tests
{
    /// <summary>
    /// The test user's rows in the PostgreSQL database behind the SQL Server stand-in (db/schema.sql), put back before
    /// each test. Its password rules come from its own hospital link, so the global W3_Elements rows do not matter.
    /// </summary>
    internal static class LoginDb
    {
        internal const int UserID = 9004;
        internal const int HospitalID = 9004;
        internal const string UserName = "LOGINTEST";
        internal const string Password = "Start#2024a";
        internal const string Server = "localhost";
        internal static readonly string Database = Environment.GetEnvironmentVariable("WINRECS_TEST_DB") ?? "winrecs";

        internal static void Connect() => cDataAccessFactory.Create(true, eDataSource.MSSQL, Server, Database);

        /// <summary>The user as the entry point's Authenticate handler sends it to LoginAuthenticator.</summary>
        internal static LoginElements SignIn(string password)
        {
            var elements = new LoginElements
            {
                DataSource = eDataSource.MSSQL,
                ServerName = Server,
                Database = Database,
                UserName = UserName,
                TryPasswordOld = cEncryptionOld.Encrypt(password),
                TryPasswordNew = cEncryptionNew.Encrypt(password)
            };
            new LoginAuthenticator().Authenticate(elements);
            return elements;
        }

        internal static void ResetUser(int passwordAttempt = 0)
        {
            Connect();
            ICommands commands = new cCommands();
            foreach (var table in new[] { "USER_Authenticate", "USER_Profile", "USER_Elements", "USER_HospitalLink" })
            {
                commands.Include(Command("delete from " + table + " where RecordID = @id"));
            }
            commands.Include(Command("delete from HOSP_Elements where RecordID = @hosp"));
            commands.Include(Command("insert into USER_Authenticate (RecordID, UserName, UserPassword, PasswordAttempt) values (@id, @name, @pswd, @attempt)"));
            commands.Include(Command("insert into USER_Profile (RecordID, LastName, FirstName, ValidFrom, ValidTo) values (@id, 'Tester', 'Lorna', dateadd(day, -1, getdate()), dateadd(day, 365, getdate()))"));
            commands.Include(Command("insert into USER_Elements (RecordID, KeyCode, KeyValue) values (@id, 'FirstPasswordAccess', 'False')"));
            commands.Include(Command("insert into USER_HospitalLink (RecordID, HospitalLink) values (@id, @hosp)"));
            foreach (var rule in new[] { "AllowPasswordAttempts=3", "PasswordMinimumSize=8", "PasswordSpecialCharacter=True", "PasswordNumericCharacter=True", "PasswordUpperCase=True", "PasswordSameUserName=True" })
            {
                var parts = rule.Split('=');
                var command = Command("insert into HOSP_Elements (RecordID, KeyCode, KeyValue) values (@hosp, @key, @value)");
                command.Parameters.Include(new cParameter("@key", DbType.String, 50, parts[0]));
                command.Parameters.Include(new cParameter("@value", DbType.String, 50, parts[1]));
                commands.Include(command);
            }
            foreach (var command in commands)
            {
                command.Parameters.Include(new cParameter("@name", DbType.String, 50, UserName));
                command.Parameters.Include(new cParameter("@pswd", DbType.String, 200, cEncryptionOld.Encrypt(Password)));
                command.Parameters.Include(new cParameter("@attempt", DbType.Int32, 0, passwordAttempt));
            }
            cDataAccess.GetInstance().ExecuteStatements(commands);
        }

        internal static int PasswordAttempt()
        {
            return Convert.ToInt32(cDataAccess.GetInstance().ExecuteScalar(Command("select PasswordAttempt from USER_Authenticate where RecordID = @id")));
        }

        private static ICommand Command(string sql)
        {
            var command = new cCommand(eCommandType.TextStatement, sql);
            command.Parameters.Include(new cParameter("@id", DbType.Int32, 0, UserID));
            command.Parameters.Include(new cParameter("@hosp", DbType.Int32, 0, HospitalID));
            return command;
        }
    }
}
