/*
 * Builds SQL Server connections from a server name, a database name and the class's fixed login,
 * and checks a program password against a code derived from today's date. DCInitialize stores the
 * target names and opens the main connection through MainConnection, returning error text instead
 * of throwing. QuickConnection keeps a second connection that is closed and reopened whenever a
 * different database or server is requested. CheckPassword turns the digits of the squared date
 * into letters one at a time through GetLetter.
 */
namespace LORLANIX.GrouperEngine.DataAccess
{
    using System;
    using System.Data;
    using Microsoft.Data.SqlClient;
    using System.Text;
    using System.Windows.Forms;

    internal class DataConnection
    {
        private static string serverLoginName = "<db-user>";
        private static string serverLoginPassword = "<db-password>";
        /// <summary>
        /// Main connection, opened lazily by MainConnection and reused while it stays open.
        /// </summary>
        private SqlConnection conn = new SqlConnection();
        /// <summary>
        /// Used only by QuickConnection, so changing its target leaves the main connection
        /// untouched.
        /// </summary>
        private SqlConnection conn2 = new SqlConnection();
        /// <summary>
        /// Empty after a successful MainConnection call, otherwise the exception message.
        /// </summary>
        private string connectionError;
        private string dataSource;
        private string databaseName;
        private string serverName;

        /// <summary>
        /// Call this before MainConnection, since the connection string is built from the names
        /// stored here.
        /// </summary>
        public string DCInitialize(string DBName, string Server)
        {
            this.databaseName = DBName;
            this.serverName = Server;
            this.MainConnection();
            return this.connectionError;
        }

        public string DatabaseName
        {
            get
            {
                return this.databaseName;
            }
        }

        public string ServerName
        {
            get
            {
                return this.serverName;
            }
        }

        public SqlConnection MainConnection()
        {
            try
            {
                // The string is rebuilt and the connection opened only when it is not already
                // open, so repeated calls return the same live connection.
                if (this.conn.State != ConnectionState.Open)
                {
                    this.dataSource = "Data Source=" + this.serverName + ";Initial Catalog=" + this.databaseName + ";Persist Security Info=True;User ID=" + serverLoginName + ";Password=" + serverLoginPassword;
                    this.conn.ConnectionString = this.dataSource;
                    this.conn.Open();
                }
                this.connectionError = "";
            }
            catch (Exception exception)
            {
                // Failures are recorded here and not rethrown, so callers must inspect the
                // returned text; the unopened connection is still returned.
                this.connectionError = exception.Message.ToString() + "here now";
            }
            return this.conn;
        }
        public SqlConnection QuickConnection(string DBName,string Server)
        {
            if (this.conn2.State == ConnectionState.Open)
            {
                // If the open connection points at another database or server, it is closed so the
                // next block reopens it with the requested target.
                if ((this.conn2.Database.ToString() != DBName) || (this.conn2.DataSource.ToString() != Server))
                {
                    this.conn2.Close();
                }
            }
            if (this.conn2.State != ConnectionState.Open)
            {
                this.dataSource = "Data Source=" + Server + ";Initial Catalog=" + DBName + ";Persist Security Info=True;User ID=" + serverLoginName + ";Password=" + serverLoginPassword;
                this.conn2.ConnectionString = this.dataSource;
                this.conn2.Open();
            }
            return this.conn2;
        }

        public bool CheckPassword(string ProgramPassword)
        {
            bool flag = false;
            StringBuilder builder = new StringBuilder("");
            // Today's OLE Automation date becomes a whole day count, squared in a long; the first
            // eight digits of the square feed the code.
            long dateSquare = Convert.ToInt32(DateTime.Today.ToOADate());
            dateSquare *= dateSquare;
            string digits = dateSquare.ToString().Substring(0, 8).ToString();
            for (int i = 1; i <= digits.Length; i++)
            {
                int TheCharacter = Convert.ToInt32(digits.ToString().Substring(i - 1, 1));
                // These last two of the eight digits are the same at every position, so only the
                // digit and its position vary per letter.
                int CalcDigits = Convert.ToInt32(digits.ToString().Substring(digits.Length - 2, 2));
                builder.Append(this.GetLetter(TheCharacter, i, CalcDigits));
            }
            // Only the first eight characters of the supplied password are compared, and shorter
            // input fails.
            if (ProgramPassword != null && ProgramPassword.Length >= 8 && builder.ToString() == ProgramPassword.ToString().Substring(0, 8).ToString())
            {
                flag = true;
            }
            Console.WriteLine("Program Authentication: " + (flag ? "passed" : "failed"));
            return flag;
        }

        /// <summary>
        /// Example: digit 3, position 2, CalcDigits 47 gives step 29, offset 16 and value 48.
        /// Doubling gives 112. Halving with step 28, 26 and 23 gives 100, 92 and 85, which is 'U'.
        /// If CalcDigits is below 10, firstDigit and lastDigit are the same digit.
        /// </summary>
        private string GetLetter(int TheCharacter, int OffSet, int CalcDigits)
        {
            decimal step;
            decimal counter = 0M;
            decimal value = Convert.ToDecimal(TheCharacter);
            decimal offset = Convert.ToDecimal(OffSet);
            decimal calcDigits = Convert.ToDecimal(CalcDigits);
            decimal firstDigit = Convert.ToInt32(calcDigits.ToString().Substring(0, 1));
            decimal lastDigit = Convert.ToInt32(calcDigits.ToString().Substring(calcDigits.ToString().Length - 1, 1));
            step = (firstDigit * lastDigit) + 1M;
            offset *= lastDigit + 1M;
            value = value + offset + step;
            while (value < 65M)
            {
                value = (value * 2M) + offset;
            }
            while (value > 90M)
            {
                counter += 1M;
                step -= counter;
                value = (value / 2M) + step + offset;
                // Rounding and converting to int keeps each halving pass on whole numbers.
                value = Convert.ToInt32(decimal.Round(value, 1));
            }
            if (value < 65M)
            {
                // When halving overshoots below 65, offset divided by (lastDigit + 1) recovers the
                // position, which is added with firstDigit to 65.
                value = 65M + (offset / (lastDigit + 1M)) + firstDigit;
                value = Convert.ToInt32(decimal.Round(value, 1));
            }
            TheCharacter = Convert.ToInt32(decimal.Round(value, 1));
            return Convert.ToChar(TheCharacter).ToString();
        }
    }
}
