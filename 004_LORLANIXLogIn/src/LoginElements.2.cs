/*
 * Loads everything the login needs to know about one user from the database and keeps it as
 * properties. The caller fills ServerName, Database, UserName and TryPassword, then calls Build.
 * Build sends six queries in one batch through Fetch and reads the returned tables in the same
 * order: authentication, profile name, user-level elements, then global, region and hospital
 * password rules. The password rules are merged so a hospital value wins over a region value,
 * which wins over a global one. Build then works out the days left until password expiry and logs
 * every public property, with both password values masked.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using LORLANIX.DynamicLoad;
using LORLANIX.Utils.Logging;

namespace LORLANIX.LogIn
{
    internal class LoginElements
    {
        private static readonly ILogger Log = LORLANIX.Utils.Logging.Log.GetLogger();

        /// <summary>
        /// Starts in a failed state with an empty message, so LogInStatus reads Fail until
        /// something sets it, and callers can test LogInMessage.Length without a null check.
        /// </summary>
        public LoginElements()
        {
            DataSource = eDataSource.None;
            LogInStatus = eLogInStatus.Fail;
            LogInMessage = "";
        }

        /// <summary>
        /// Log In properties - Start
        /// </summary>
        public string ServerName { get; set; }
        public string Database { get; set; }
        public string UserName { get; set; }
        /// <summary>
        /// LoginEntryPoint stores the encrypted form of the typed password here; it is masked in
        /// the log output.
        /// </summary>
        public string TryPassword { get; set; }
        /// <summary>
        /// Log In properties - End
        /// </summary>
        /// 
        /// <summary>
        /// Authenticate properties - Start
        /// </summary>
        public long UserID { get; private set; }
        /// <summary>
        /// Stored password value read from the UserPassword column of USER_Authenticate; masked in
        /// the log output like TryPassword.
        /// </summary>
        public string UserPassword { get; private set; }
        /// <summary>
        /// Authenticate properties - End
        /// </summary>
        /// 
        /// <summary>
        /// User Profile Properties - Start
        /// </summary>
        public string FirstName { get; private set; }
        public string LastName { get; private set; }
        /// <summary>
        /// User Profile Properties - End
        /// </summary>
        /// 
        /// <summary>
        /// User Elements Properties - Start
        /// </summary>
        public int PasswordAttempts { get; private set; }
        /// <summary>
        /// Filled, like the password rule properties below, by SetProfileElements from the merged
        /// hospital, region or global value.
        /// </summary>
        public int AllowPasswordAttempts { get; private set; }
        /// <summary>
        /// Read as yyyy/mm/dd text from the authenticate query, which returns ten days ago when the
        /// profile is outside its validity window and a far-future date when the column is null.
        /// </summary>
        public DateTime PasswordExpiryDate { get; private set; }
        /// <summary>
        /// Days from today's date to PasswordExpiryDate, negative once that date has passed.
        /// </summary>
        public double PasswordExpiryDays { get; private set; }
        /// <summary>
        /// Taken from the FirstPasswordAccess row of USER_Elements; stays false when no such row
        /// exists.
        /// </summary>
        public bool FirstPasswordAccess { get; private set; }
        /// <summary>
        /// User Elements Properties - End
        /// </summary>
        /// 
        /// <summary>
        /// Profile Elements Properties - Start
        /// </summary>
        public int PasswordMinimumSize { get; private set; }
        public bool PasswordStartAlpha { get; private set; }
        public bool PasswordSpecialCharacter { get; private set; }
        public bool PasswordNumericCharacter { get; private set; }
        public bool PasswordAlphaCharacter { get; private set; }
        public bool PasswordLowerCase { get; private set; }
        public bool PasswordUpperCase { get; private set; }
        public bool PasswordSamePrevious { get; private set; }
        public bool PasswordSameUserName { get; private set; }
        public bool PasswordSameFirstName { get; private set; }
        public bool PasswordSameLastName { get; private set; }
        /// <summary>
        /// Profile Elements Properties - End
        /// </summary>
        /// 
        /// <summary>
        /// Access Properties - Start
        /// </summary>
        public eDataSource DataSource { get; set; }
        /// <summary>
        /// Build never changes this; LoginEntryPoint reads it after LoginAuthenticator runs to
        /// choose between failure, a password change and success.
        /// </summary>
        public eLogInStatus LogInStatus { get; set; }
        public string LogInMessage { get; set; }
        /// <summary>
        /// Access Properties - End
        /// </summary>

        public bool Build()
        {
            // Fetch includes the commands in a fixed order, and the first three tables are read by
            // position, so adding or reordering commands in Fetch changes what these indexes point
            // at. The last three tables are read by the names given to their commands.
            using (DataSet result = Fetch())
            {
                //This will determine the authenticity of the user account
                BuildAuthenticate(result.Tables[0]);
                //This will get the LastName and FirstName
                BuildUserProfile(result.Tables[1]);
                //This will get the elements at the user level
                BuildUserElements(result.Tables[2]);
                //This will get elements at the global, region and hospital level
                BuildProfileElements(result.Tables["W3_Elements"], result.Tables["REGN_Elements"], result.Tables["HOSP_Elements"]);
            }

            //Calculate the password expiry days
            CalculatePasswordExpiryDays();
            
            // Logging the Login Elements
            LogLogInElements();

            // Returns true on every path that does not throw; an unknown user shows up only as
            // default property values, such as UserID 0.
            return true;
        }

        /// <summary>
        /// Logging all the properties of this class
        /// </summary>
        private void LogLogInElements()
        {
            StringBuilder builder = new StringBuilder();
            builder.AppendLine("Log In Elements:");
            // Reflection picks up every public instance property, so a new property is logged
            // automatically, and any new secret property must be added to the masking check below
            // or its value will be written to the log.
            PropertyInfo[] properties = GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public);
            foreach (PropertyInfo property in properties)
            {
                // The third argument makes the name match case-insensitive; only these two
                // properties are replaced by asterisks.
                if (String.Compare(property.Name, "UserPassword", true) == 0 ||
                    String.Compare(property.Name, "TryPassword", true) == 0)
                {
                    builder.AppendLine($"    {property.Name}: ************");
                    continue;
                }
                // Values are written in their default string form, and null values appear as empty
                // text.
                builder.AppendLine($"    {property.Name}: {property.GetValue(this)}");
            }
            Log.Message(builder.ToString());
        }
        
        /// <summary>
        /// Building properties in the Authenticate Class
        /// </summary>
        /// <param name="table">DataTable that will contain the data</param>
        private void BuildAuthenticate(DataTable table)
        {
            // No row means the user name was not found, or the user has no USER_Profile row
            // because of the inner join; the properties then keep their defaults.
            if (table == null || table.Rows.Count == 0)
                return;
            // Unboxing requires RecordID to arrive as a 32-bit int; the widening to long happens
            // after the cast.
            UserID = (int) table.Rows[0]["RecordID"];
            UserPassword = table.Rows[0]["UserPassword"].ToString();
            // The query wraps this column in isnull(..., 0), so the value is never DBNull here.
            PasswordAttempts = (int) table.Rows[0]["PasswordAttempt"];
            PasswordExpiryDate = cCommonMethods.ParseDateTime(table.Rows[0]["PasswordExpiryDate"].ToString());
        }

        /// <summary>
        /// Building properties in the User Profile Class
        /// </summary>
        /// <param name="table">DataTable that will contain the data</param>
        private void BuildUserProfile(DataTable table)
        {
            // The names stay null when the user has no profile row.
            if (table == null || table.Rows.Count == 0)
                return;
            LastName = table.Rows[0]["LastName"].ToString();
            FirstName = table.Rows[0]["FirstName"].ToString();
        }
        
        /// <summary>
        /// Building properties in the User Element Class
        /// </summary>
        /// <param name="table">DataTable that will contain the data</param>
        private void BuildUserElements(DataTable table)
        {
            int index = table.Rows.Count;
            // Scans every row, so if several rows carry FirstPasswordAccess the last one wins; the
            // query requests only that key.
            for (int i = 0; i < index; i++)
            {
                if (table.Rows[i]["KeyCode"].ToString() == "FirstPasswordAccess")
                    FirstPasswordAccess = cCommonMethods.ParseBoolean(table.Rows[i]["KeyValue"].ToString());
            }
        }

        /// <summary>
        /// Building properties in the Password Class
        /// </summary>
        private void BuildProfileElements(DataTable globalElements, DataTable regionElements, DataTable hospitalElements)
        {
            // Returns the KeyValue of the first row whose KeyCode matches, or null when there is
            // no such row or the value is DBNull, so an empty level falls through to the next one
            // in the ?? chain below.
            string GetKeyValue(DataTable x, string keyCode)
            {
                DataRow[] result = x.Select("KeyCode='" + keyCode + "'");
                if (result.Length == 0)
                    return null;

                object keyValue = result[0]["KeyValue"];
                return (keyValue != null && keyValue != DBNull.Value) 
                    ? keyValue.ToString() 
                    : null;
            }

            // A key added here must also be added to the KeyCode lists in the three element
            // queries and to the switch in SetProfileElements.
            List<string> keys = new List<string>()
            {
                "AllowPasswordAttempts",
                "PasswordMinimumSize",
                "PasswordStartAlpha",
                "PasswordSpecialCharacter",
                "PasswordNumericCharacter",
                "PasswordAlphaCharacter",
                "PasswordLowerCase",
                "PasswordUpperCase",
                "PasswordSamePrevious",
                "PasswordSameUserName",
                "PasswordSameFirstName",
                "PasswordSameLastName"
            };

            foreach (string key in keys)
            {
                string global = GetKeyValue(globalElements, key);
                string region = GetKeyValue(regionElements, key);
                string hospital = GetKeyValue(hospitalElements, key);
                // Hospital overrides region, which overrides global. Example: global
                // PasswordMinimumSize 8, no region row and hospital 10 gives 10; with no hospital
                // row it gives 8. If no level has a value, null is passed to the parse helpers.
                string keyValue = (hospital ?? region ?? global);
                SetProfileElements(key, keyValue);
            }
        }

        /// <summary>
        /// Converts the merged text to the typed property for one key; a key with no case is
        /// ignored.
        /// </summary>
        private void SetProfileElements(string keyCode, string keyValue)
        {
            switch (keyCode)
            {
                case "AllowPasswordAttempts":
                    AllowPasswordAttempts = cCommonMethods.ParseInteger(keyValue);
                    break;
                case "PasswordMinimumSize":
                    PasswordMinimumSize = cCommonMethods.ParseInteger(keyValue);
                    break;
                case "PasswordStartAlpha":
                    PasswordStartAlpha = cCommonMethods.ParseBoolean(keyValue);
                    break;
                case "PasswordSpecialCharacter":
                    PasswordSpecialCharacter = cCommonMethods.ParseBoolean(keyValue);
                    break;
                case "PasswordNumericCharacter":
                    PasswordNumericCharacter = cCommonMethods.ParseBoolean(keyValue);
                    break;
                case "PasswordAlphaCharacter":
                    PasswordAlphaCharacter = cCommonMethods.ParseBoolean(keyValue);
                    break;
                case "PasswordLowerCase":
                    PasswordLowerCase = cCommonMethods.ParseBoolean(keyValue);
                    break;
                case "PasswordUpperCase":
                    PasswordUpperCase = cCommonMethods.ParseBoolean(keyValue);
                    break;
                case "PasswordSamePrevious":
                    PasswordSamePrevious = cCommonMethods.ParseBoolean(keyValue);
                    break;
                case "PasswordSameUserName":
                    PasswordSameUserName = cCommonMethods.ParseBoolean(keyValue);
                    break;
                case "PasswordSameFirstName":
                    PasswordSameFirstName = cCommonMethods.ParseBoolean(keyValue);
                    break;
                case "PasswordSameLastName":
                    PasswordSameLastName = cCommonMethods.ParseBoolean(keyValue);
                    break;
            }
        }

        /// <summary>
        /// Calculating how many days left before the password expiry
        /// </summary>
        private void CalculatePasswordExpiryDays()
        {
            double passwordExpiryDays = 16.0;
            // Today's date at midnight, so for a date-only expiry five days ahead the result is
            // 5.0, and for yesterday it is -1.0.
            DateTime now = DateTime.Now.Date;

            Log.Message($"Password Expiration Date (as Date): Date:{PasswordExpiryDate:yyyy-MM-dd}");
            Log.Message($"Attempted Login Date: {now:yyyy-MM-dd}");

            TimeSpan result = PasswordExpiryDate.Subtract(now);
            passwordExpiryDays = result.TotalDays;

            Log.Message($"Total password expiration days: {passwordExpiryDays}");

            PasswordExpiryDays = passwordExpiryDays;
        }
        
        /// <summary>
        /// Fetching the log in data of the user from the database
        /// </summary>
        /// <returns>DataSet with one table per command</returns>
        private DataSet Fetch()
        {
            // Command order fixes the order of tables in the returned DataSet that Build relies
            // on: authenticate, profile, user elements, then global, region and hospital.
            ICommands commands = new cCommands();
            commands.Include(AuthenticateCommand());
            commands.Include(UserProfileCommand());
            commands.Include(UserElementCommand());

            commands.Include(GlobalElementCommand());
            commands.Include(RegionElementCommand());
            commands.Include(HospitalElementCommand());

            // All six statements go to the shared data access instance in one call; Build's using
            // block disposes the result.
            return cDataAccess.GetInstance().RetrieveStatements(commands);
        }

        private ICommand AuthenticateCommand()
        {
            StringBuilder stmt = new StringBuilder();

            stmt.Append(" select u.RecordID, u.UserName, u.UserPassword, isnull(u.PasswordAttempt, 0) as PasswordAttempt, ");
            stmt.Append(" isnull(u.PasswordChangeDays, 0) as PasswordChangeDays, ");
            // If today is outside the profile's ValidFrom to ValidTo range, the expiry date is
            // forced to ten days ago, which makes PasswordExpiryDays about -10. A null expiry
            // becomes a far-future date. Style 111 formats the date as yyyy/mm/dd text for
            // ParseDateTime.
            stmt.Append(" (case when getdate() not between p.ValidFrom and p.ValidTo then convert(varchar(20), dateadd(day, -10, getdate()), 111) else isnull(convert(varchar(20), u.PasswordExpiryDate, 111), '2199/04/01') end) as PasswordExpiryDate ");
            stmt.Append(
                        " from USER_Authenticate u inner join USER_Profile p on u.RecordID = p.RecordID where u.UserName = ");
            stmt.Append("@UserName");

            cCommand command = new cCommand(eCommandType.SQLStatement, stmt.ToString());
            // The same 50-character @UserName parameter is attached to each per-user command.
            command.Parameters.Include(new cParameter("@UserName", ParameterDirection.Input, DbType.String, 50, UserName));
            return command;
        }

        private ICommand UserProfileCommand()
        {
            StringBuilder stmt = new StringBuilder();

            stmt.Append(" select u.[LastName], u.[FirstName] from USER_Profile u ");
            stmt.Append(" inner join USER_Authenticate a on u.RecordID = a.RecordID ");
            stmt.Append(" where a.[UserName] = ");
            stmt.Append("@UserName");

            cCommand command = new cCommand(eCommandType.SQLStatement, stmt.ToString());
            command.Parameters.Include(new cParameter("@UserName", ParameterDirection.Input, DbType.String, 50, UserName));
            return command;
        }
        private ICommand UserElementCommand()
        {
            StringBuilder stmt = new StringBuilder();

            stmt.Append(
                " select u.KeyCode, u.KeyValue from USER_Elements u inner join USER_Authenticate a on u.RecordID = a.RecordID ");
            // Only the FirstPasswordAccess key is requested, which is the one BuildUserElements
            // looks for.
            stmt.Append(" where u.KeyCode in ('FirstPasswordAccess') and a.[UserName] = ")
                .Append("@UserName");

            cCommand command = new cCommand(eCommandType.SQLStatement, stmt.ToString());
            command.Parameters.Include(new cParameter("@UserName", ParameterDirection.Input, DbType.String, 50, UserName));
            return command;
        }

        private ICommand GlobalElementCommand()
        {
            // When W3_Elements does not exist, an empty result with the same three columns is
            // returned, so Build still finds a table by that name. Otherwise the select runs
            // through sp_executesql, whose text is compiled only when the table exists. RecordID
            // is fixed at -1 for global rows, and no user parameter is needed.
            string sql = @"
if object_id(N'W3_Elements') is null
	select top 0 RecordID = -1, KeyCode = convert(varchar(50), ''), KeyValue = convert(varchar(1000), '')
else
	exec sp_executesql N'
	select RecordID = -1, KeyCode, KeyValue 
	from W3_Elements 
	where KeyCode in (
		''AllowPasswordAttempts'',
		''PasswordMinimumSize'',
		''PasswordStartAlpha'',
		''PasswordSpecialCharacter'',
		''PasswordNumericCharacter'',
		''PasswordAlphaCharacter'',
		''PasswordLowerCase'',
		''PasswordUpperCase'',
		''PasswordSamePrevious'',
		''PasswordSameUserName'',
		''PasswordSameFirstName'',
		''PasswordSameLastName'');'
";
            // Build reads this result by the name given here.
            return new cCommand(eCommandType.SQLStatement, sql, "W3_Elements");
        }

        private ICommand RegionElementCommand()
        {
            // @UserID stays null when the user name is unknown, so the join returns no rows. A
            // user linked to more than one region gets an empty result (top 0 keeps the columns),
            // so the region level is skipped and global values apply. A user with exactly one link
            // gets that region's rules.
            string sql = @"
declare @UserID int;
select @UserID = RecordID 
from USER_Authenticate 
where UserName = @UserName;

if(select count(*) from USER_RegionLink where RecordID = @UserID) > 1
	select top 0 RecordID, KeyCode, KeyValue 
	from REGN_Elements ;
else 
	select e.RecordID, e.KeyCode, e.KeyValue 
	from REGN_Elements e join USER_RegionLink l on e.RecordID = l.RegionLink
	where l.RecordID = @UserID
	and KeyCode in (
		'AllowPasswordAttempts',
		'PasswordMinimumSize',
		'PasswordStartAlpha',
		'PasswordSpecialCharacter',
		'PasswordNumericCharacter',
		'PasswordAlphaCharacter',
		'PasswordLowerCase',
		'PasswordUpperCase',
		'PasswordSamePrevious',
		'PasswordSameUserName',
		'PasswordSameFirstName',
		'PasswordSameLastName');
";
            cCommand command = new cCommand(eCommandType.SQLStatement, sql, "REGN_Elements");
            command.Parameters.Include(new cParameter("@UserName", ParameterDirection.Input, DbType.String, 50, UserName));
            return command;
        }

        private ICommand HospitalElementCommand()
        {
            // Same pattern as the region query, at hospital level: a user linked to more than one
            // hospital gets no hospital rows, so region or global values apply.
            string sql = string.Format(@"
declare @UserID int;
select @UserID = RecordID 
from USER_Authenticate 
where UserName = @UserName;

if(select count(*) from USER_HospitalLink where RecordID = @UserID) > 1
	select top 0 RecordID, KeyCode, KeyValue 
	from HOSP_Elements ;
else 
	select e.RecordID, e.KeyCode, e.KeyValue 
	from HOSP_Elements e join USER_HospitalLink l on e.RecordID = l.HospitalLink
	where l.RecordID = @UserID
	and KeyCode in (
		'AllowPasswordAttempts',
		'PasswordMinimumSize',
		'PasswordStartAlpha',
		'PasswordSpecialCharacter',
		'PasswordNumericCharacter',
		'PasswordAlphaCharacter',
		'PasswordLowerCase',
		'PasswordUpperCase',
		'PasswordSamePrevious',
		'PasswordSameUserName',
		'PasswordSameFirstName',
		'PasswordSameLastName');
", UserName ?? "null");
            cCommand command = new cCommand(eCommandType.SQLStatement, sql, "HOSP_Elements");
            command.Parameters.Include(new cParameter("@UserName", ParameterDirection.Input, DbType.String, 50, UserName));
            return command;
        }
    }
}
