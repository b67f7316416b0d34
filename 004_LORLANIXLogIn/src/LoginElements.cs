#nullable enable

using LORLANIX.DynamicLoad;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Encryption.Legacy;
using LORLANIX.Common;

using LORLANIX.Utils.Logging;

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Text;

namespace LORLANIX.LogIn
{
    /// <summary>
    /// This class holds and builds the elements and actions that work with the LogIn Proccess Dialogs.
    /// The elements are stored in different tables that hold values specific to the database.
    /// They are retrieved, validated, then stored in this object for the process to do its work and
    /// then discarded when the process stops.
    /// </summary>
    public class LoginElements
    {
        /// <summary>
        /// Constructor that sets sensible initial values to many of the properties.
        /// </summary>
        public LoginElements()
        {
            DataSource = eDataSource.MSSQL;
            LogInStatus = eLogInStatus.Fail;
            LogInMessage = "";
            HasNewPassword = false;
        }

        /// <summary>
        /// This property is set by the appropriate method and contains the name of
        /// server where the database exists.
        /// </summary>
        public string ServerName { get; set; }

        /// <summary>
        /// This property is set by the appropriate method and contains the name of
        /// the database that the server contains. This property is critical for making
        /// a successful connection.
        /// </summary>
        public string Database { get; set; }

        /// <summary>
        /// This property is set to true if the this is meant to be a Domain type LogIn.
        /// If so, all user names and passwords are ignored.
        /// </summary>
        public bool DomainLogin { get; set; }

        /// <summary>
        /// This property is set to true if this is so configured in the Domain elements.
        /// If so, the LogIn Select dialog is not shown and the first Hospital id is chosen as the LogIn id.
        /// </summary>
        public bool SkipScreenLogin { get; set; }

        /// <summary>
        /// This property is either set by the appropriate dialog or acquired by reading the Windows session
        /// when domain secuirity is asked for. It contains the text of the UserName that has or
        /// will access the services of the database.
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// This property is set to true if the user has a new encryption password. This is used to determine if the
        /// database contains the new password column.
        /// </summary>
        public bool HasNewPassword { get; set; }

        /// <summary>
        /// This property is either set by the appropriate dialog or acquired by reading the Windows session
        /// when domain secuirity is asked for. It contains the text of the password that has or
        /// will be used to access the services of the database.
        /// </summary>
        public string? TryPasswordOld { get; set; }

        /// <summary>
        /// This property is either set by the appropriate dialog or acquired by reading the Windows session
        /// when domain secuirity is asked for. It contains the text of the password that will replace the current
        /// password. It will be used to access the services of the database thereafter.
        /// </summary>
        public string? TryPasswordNew { get; set; }

        /// <summary>
        /// This property is set after successfully reading the database and is the internal ID of the user and his/her
        /// corresponding password and profile elements.
        /// </summary>
        public long UserID { get; private set; }

        /// <summary>
        /// This property is the old encrypted password for the user and is only for informational purposes.
        /// </summary>
        public string UserPasswordOld { get; private set; }

        /// <summary>
        /// This property is the new encrypted password for the user and is only for informational purposes.
        /// </summary>
        public string UserPasswordNew { get; private set; }

        /// <summary>
        /// This property is read from the database and is used for informational purposes.
        /// </summary>
        public string FirstName { get; private set; }

        /// <summary>
        /// This property is read from the database and is used for informational purposes.
        /// </summary>
        public string LastName { get; private set; }

        /// <summary>
        /// This property is the count of the number of times the current logged-in user has attempted to login.
        /// This value is used to prevent system abuse. 
        /// </summary>
        public int PasswordAttempts { get; private set; }

        /// <summary>
        /// This property is ised to tell the process the number of times a user is allowed to make a 
        /// failed password attempt before the login will halt and the system requires administrative attention.
        /// </summary>
        public int AllowPasswordAttempts { get; private set; }

        /// <summary>
        /// This property saves the password expiration date (as DateTime) from the database. It is compared to today's 
        /// DateTime value to see if the access password is still valid.
        /// </summary>
        public DateTime PasswordExpiryDate { get; private set; }

        /// <summary>
        /// This property saves the number of days before/after the password expiration date. If less than some
        /// time value, a warning may be posted to the user. If less than zero (password expired), the login will
        /// start the edit/change password dialog thread.
        /// </summary>
        public double PasswordExpiryDays { get; private set; }

        /// <summary>
        /// This property is checked for after a successful login process completes. If true, the processes
        /// will require that the user change his/her password during the next opening routines.
        /// </summary>
        public bool FirstPasswordAccess { get; private set; }

        /// <summary>
        /// This property indicates the minimum number of characters that the password new pass word must contain.
        /// </summary>
        public int PasswordMinimumSize { get; private set; }

        /// <summary>
        /// This property when true, indicates that the new password must start with an alpha character.
        /// </summary>
        public bool PasswordStartAlpha { get; private set; }

        /// <summary>
        /// This property when true, indicates that the new password must contain at least one special character.
        /// </summary>
        public bool PasswordSpecialCharacter { get; private set; }

        /// <summary>
        /// This property when true, indicates that the new password must contain at least one numeric character.
        /// </summary>
        public bool PasswordNumericCharacter { get; private set; }

        /// <summary>
        /// This property when true, indicates that the new password must contain at least one alpha character.
        /// </summary>
        public bool PasswordAlphaCharacter { get; private set; }

        /// <summary>
        /// This property when true, indicates that the new password must contain at least one lower case character.
        /// </summary>
        public bool PasswordLowerCase { get; private set; }

        /// <summary>
        /// This property when true, indicates that the new password must contain at least one upper case character.
        /// </summary>
        public bool PasswordUpperCase { get; private set; }

        /// <summary>
        /// This property when true, indicates that the new password must not contain the same value as that
        /// of the previous.
        /// </summary>
        public bool PasswordSamePrevious { get; private set; }

        /// <summary>
        /// This property when true, indicates that the new password must not contain the same value as the User Name.
        /// </summary>
        public bool PasswordSameUserName { get; private set; }

        /// <summary>
        /// This property when true, indicates that the new password must not contain the same value as the 
        /// First Name field in the User Profile.
        /// </summary>
        public bool PasswordSameFirstName { get; private set; }

        /// <summary>
        /// This property when true, indicates that the new password must not contain the same value as the
        /// Last Name field in the User Profile.
        /// </summary>
        public bool PasswordSameLastName { get; private set; }

        /// <summary>
        /// This is a hold over from prior versions, if the data source is an MSWord document. 
        /// With DataSource = Database, it is always false.
        /// </summary>
        public eDataSource DataSource { get; set; }

        /// <summary>
        /// The major setting that determines if the log in was successful and the process should continue.
        /// </summary>
        public eLogInStatus LogInStatus { get; set; }

        /// <summary>
        /// A message that may be posted to the user or set on halt for additional information about
        /// the status of the login attempt.
        /// </summary>
        public string LogInMessage { get; set; }

        /// <summary>
        /// The master method that builds all of the properties for this object. The object build method gets called by the
        /// LoginProcess.Start-Method. If a halt condition is met, the LogInStatus property is set
        /// to the appropriate halt status value and the LogInMessage  may elaborate what went wrong.
        /// </summary>
        public bool Build()
        {
            // This must run before Fetch, because AuthenticateCommand picks its column list from
            // it and BuildAuthenticate reads UserPasswordNew only when it is true. Reading that
            // column when it does not exist would throw.
            HasNewPassword = CheckHasNewEncryption();

            // Fetch returns null for a domain login with no matching account. In that case nothing
            // is built and UserID stays 0.
            using (var ds = Fetch())
            {
                if (ds != null)
                {
                    BuildAuthenticate(ds.Tables[0]);
                    BuildUserProfile(ds.Tables[1]);
                    BuildUserElements(ds.Tables[2]);
                    // The first three tables are read by position, so their order must match the
                    // first three Include calls in Fetch. The element tables are read by name,
                    // which is the last argument given to their commands.
                    BuildProfileElements(ds.Tables["W3_Elements"], ds.Tables["REGN_Elements"], ds.Tables["HOSP_Elements"]);
                }
            }

            if (DomainLogin)
            {
                // Domain logins fail here rather than through LogInStatus. The caller only gets
                // false back.
                if (UserID <= 0)  // not there ... do nothing.
                {
                    return false;
                }
            }
            else
            {
                // Expiry is only worked out for name and password logins. For domain logins
                // PasswordExpiryDays keeps its default of 0.
                CalculatePasswordExpiryDays();
            }

            LogLogInElements();
            return true;
        }

        private void LogLogInElements()
        {
            StringBuilder sb = new();
            sb.AppendLine("Log In Elements:");
            foreach (var prop in GetType().GetProperties(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public))
            {
                // Any property holding a password or cipher must be listed here. Otherwise its
                // value is written to the log in plain form by the reflection loop below. The name
                // match ignores case.
                if (string.Compare(prop.Name, "UserPasswordOld", true) == 0
                    || string.Compare(prop.Name, "UserPasswordNew", true) == 0
                    || string.Compare(prop.Name, "TryPasswordOld", true) == 0
                    || string.Compare(prop.Name, "TryPasswordNew", true) == 0)
                {
                    sb.AppendLine($"    {prop.Name}: ************");
                }
                else
                {
                    sb.AppendLine($"    {prop.Name}: {prop.GetValue(this)}");
                }
            }
            Log.Message(sb.ToString());
        }

        private void BuildAuthenticate(DataTable? table)
        {
            // With no row, every authentication property keeps its default and UserID stays 0.
            if (table == null || table.Rows.Count == 0)
            {
                return;
            }

            // The unboxing cast needs the column to be a SQL int. A bigint column would throw
            // InvalidCastException even though UserID is a long.
            this.UserID = (int)table.Rows[0]["RecordID"];
            this.UserPasswordOld = table.Rows[0]["UserPassword"].ToString();
            this.UserPasswordNew = "";
            if (HasNewPassword)
            {
                this.UserPasswordNew = table.Rows[0]["UserPasswordNew"].ToString();
            }
            // The query wraps this column in isnull(..., 0), so the unboxing cast never meets
            // DBNull.
            this.PasswordAttempts = (int)table.Rows[0]["PasswordAttempt"];
            // The query returns this date as text in style 111 (yyyy/mm/dd). If no expiry is
            // stored it returns '2199/04/01'. If the profile is outside its ValidFrom/ValidTo
            // window it returns the date ten days before today.
            this.PasswordExpiryDate = cCommonMethods.ParseDateTime(table.Rows[0]["PasswordExpiryDate"].ToString());
        }

        private void BuildUserProfile(DataTable? table)
        {
            if (table == null || table.Rows.Count == 0)
            {
                return;
            }
            this.LastName = table.Rows[0]["LastName"].ToString();
            this.FirstName = table.Rows[0]["FirstName"].ToString();
        }

        private void BuildUserElements(DataTable? table)
        {
            for (int inx = 0; inx < table.Rows.Count; inx++)
            {
                var keyCode = table.Rows[inx]["KeyCode"].ToString();
                // Only FirstPasswordAccess is used, and the query already filters to that key. If
                // the key appears more than once, the last row read wins.
                if (keyCode == "FirstPasswordAccess")
                {
                    FirstPasswordAccess = cCommonMethods.ParseBoolean(table.Rows[inx]["KeyValue"].ToString());
                    continue;
                }
            }
        }

        private void BuildProfileElements(DataTable? globalElements, DataTable? regionElements, DataTable? hospitalElements)
        {
            string? GetKeyValue(DataTable? y, string keyCode)
            {
                // This is a DataTable filter expression, not SQL. The key comes from the fixed
                // list below, so it never holds a quote. Only the first matching row is used.
                var rows = y.Select("KeyCode='" + keyCode + "'");
                if (rows.Length == 0)
                {
                    return null; // not found
                }
             
                var val = rows[0]["KeyValue"];
                // A null or DBNull value counts as not set, so the next level down is used
                // instead.
                if (val != null && val != DBNull.Value)
                {
                    return val.ToString();
                }
                return null;
            }

            // These names must match the KeyCode lists in the three element queries and the cases
            // in SetProfileElements. A key missing from any of them is never applied.
            var keys = new List<string> {
                "AllowPasswordAttempts", "PasswordMinimumSize", "PasswordStartAlpha", "PasswordSpecialCharacter",
                "PasswordNumericCharacter", "PasswordAlphaCharacter", "PasswordLowerCase", "PasswordUpperCase",
                "PasswordSamePrevious", "PasswordSameUserName", "PasswordSameFirstName", "PasswordSameLastName"
            };

            foreach (var key in keys)
            {
                string? globalValue = GetKeyValue(globalElements, key);
                string? regionValue = GetKeyValue(regionElements, key);
                // Hospital overrides region, and region overrides global. For example, global
                // PasswordMinimumSize 8, no region value and hospital 10 gives 10. If no level
                // sets the key, null goes to the parse helper.
                string? keyValue = GetKeyValue(hospitalElements, key) ?? regionValue ?? globalValue;
                SetProfileElements(key, keyValue);
            }
        }

        private void SetProfileElements(string keyCode, string? keyValue)
        {
            // Keys without a case are ignored.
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

        private void CalculatePasswordExpiryDays()
        {
            double days = 16;
            // Only the date part of today is used, so the time of the login does not shift the
            // result.
            DateTime nowDate = DateTime.Now.Date;
            Log.Message($"Password Expiration Date (as Date): Date:{PasswordExpiryDate:yyyy-MM-dd}");
            Log.Message($"Attempted Login Date: {nowDate:yyyy-MM-dd}");

            // A negative result means the password has expired. For example, a profile outside its
            // validity window gets an expiry ten days before today, which gives -10.
            var diff = PasswordExpiryDate.Subtract(nowDate);
            days = diff.TotalDays;
            Log.Message($"Total password expiration days: {days}");
            PasswordExpiryDays = days;
        }

        private bool CheckHasNewEncryption()
        {
            // This checks the schema, not the data. A returned row means USER_Authenticate has the
            // UserPasswordNew column.
            using (var ds = cDataAccess.GetInstance().RetrieveStatement(new cCommand(eCommandType.TextAdHocQuery, "select column_name from information_schema.columns where table_name = 'USER_Authenticate' and column_name = 'UserPasswordNew'", "")))
            {
                if (ds?.Tables[0].Rows.Count == 0)
                {
                    return false;
                }

                return true;
            }
        }

        private DataSet? Fetch()
        {
            // RecordID 0 tells every command below to find the user by UserName. A non-zero value
            // makes them find the user by record.
            int RecordID = 0;
            if (DomainLogin)
            {
                RecordID = GetUserID();
                if (RecordID <= 0)
                {
                    return null; // quit now
                }
            }

            ICommands commands = new cCommands();
            // Order matters here. The first three results are read by index in Build, as Tables[0]
            // to Tables[2].
            commands.Include(AuthenticateCommand(RecordID));
            commands.Include(UserProfileCommand(RecordID));
            commands.Include(UserElementCommand(RecordID));
            commands.Include(GlobalElementCommand());
            commands.Include(RegionElementCommand(RecordID));
            commands.Include(HospitalElementCommand(RecordID));

            return cDataAccess.GetInstance().RetrieveStatements(commands);
        }

        /// <summary>
        /// This method looks up the record of the current domain log-in by its UserName and
        /// checks the stored pass code against it.
        /// </summary>
        private int GetUserID()
        {
            int RecordID = -1;
            var ds = cDataAccess.GetInstance().RetrieveStatement(GetUserByDomainCommand());
            if (ds != null && ds.Tables[0].Rows.Count > 0)
            {
                var domainPass = ds.Tables[0].Rows[0][2].ToString();  // UserName 
                var cipherText = ds.Tables[0].Rows[0][3].ToString();  // Password cipher
                var skipLogin = ds.Tables[0].Rows[0][4].ToString();  // Skip log-in screen
                // The newer cipher is tried first. A match on the older one still signs the user
                // in, but it also triggers a rewrite of the stored codes.
                if (cEncryptionNew.Encrypt(domainPass) == cipherText)   // the new encryption
                {
                    RecordID = int.Parse(ds.Tables[0].Rows[0][0].ToString());
                }
                else if (cEncryptionOld.Encrypt(domainPass) == cipherText) // old encryption need to convert to new encryption pass code
                {
                    RecordID = int.Parse(ds.Tables[0].Rows[0][0].ToString());
                    // This rewrites every active domain entry that still holds an old cipher, not
                    // just the current user's entry.
                    ConvertToEncryptNew();
                }
                // The login screen is skipped only for a matched account whose setting is exactly
                // "1".
                if (RecordID > 0 && skipLogin == "1")
                {
                    SkipScreenLogin = true;
                }
                else
                {
                    SkipScreenLogin = false;
                }
            }
            return RecordID;
        }

        /// <summary>
        /// Convert old encryption password to new encryption password and update the password cipher.
        /// </summary>
        private void ConvertToEncryptNew()
        {
            var ds = cDataAccess.GetInstance().RetrieveStatement(GetUserDomainListCommand());
            if (ds != null && ds.Tables[0].Rows.Count > 0)
            {
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    var RecordId = int.Parse(ds.Tables[0].Rows[i][0].ToString());
                    var keyCode = ds.Tables[0].Rows[i][1].ToString();
                    var domainPass = ds.Tables[0].Rows[i][2].ToString();  // UserName 
                    // Rows already holding the new cipher, or matching neither cipher, are left as
                    // they are. Running this again changes nothing.
                    if (ds.Tables[0].Rows[i][3].ToString() == cEncryptionOld.Encrypt(domainPass))
                    {
                        var newPassCode = cEncryptionNew.Encrypt(domainPass);
                        cDataAccess.GetInstance().ExecuteStatement(UpdateNewPassCodeCommand(RecordId, keyCode, newPassCode));
                    }
                }
            }
        }

        private ICommand AuthenticateCommand(int RecordID)
        {
            StringBuilder sb = new();
            if (HasNewPassword)
            {
                sb.Append(" select u.RecordID, u.UserName, u.UserPassword, u.UserPasswordNew, isnull(u.PasswordAttempt, 0) as PasswordAttempt, ");
            }
            else
            {
                sb.Append(" select u.RecordID, u.UserName, u.UserPassword, isnull(u.PasswordAttempt, 0) as PasswordAttempt, ");
            }

            sb.Append(" isnull(u.PasswordChangeDays, 0) as PasswordChangeDays, ");
            // When today falls outside the profile's ValidFrom/ValidTo window, the expiry is
            // reported as ten days ago, so the login sees an expired password. When no expiry is
            // stored, it is reported as '2199/04/01'.
            sb.Append(" (case when getdate() not between p.ValidFrom and p.ValidTo then convert(varchar(20), dateadd(day, -10, getdate()), 111) else isnull(convert(varchar(20), u.PasswordExpiryDate, 111), '2199/04/01') end) as PasswordExpiryDate ");
            sb.Append(" from USER_Authenticate u inner join USER_Profile p on u.RecordID = p.RecordID where ");
            // A non-zero RecordID only comes from a matched domain lookup.
            if (RecordID != 0)
            {
                sb.Append($"u.RecordID = {RecordID} ");
            }
            else
            {
                sb.Append("u.UserName = ");
                sb.Append(cCommonMethods.FormatVarchar(UserName));
            }

            return new cCommand(eCommandType.TextAdHocQuery, sb.ToString(), "");
        }

        private ICommand UserProfileCommand(int RecordID)
        {
            StringBuilder sb = new();
            sb.Append(" select u.[LastName], u.[FirstName] from USER_Profile u ");
            if (RecordID != 0)
            {
                sb.Append($"where u.RecordID = {RecordID} ");
            }
            else
            {
                sb.Append(" inner join USER_Authenticate a on u.RecordID = a.RecordID where a.[UserName] = ");
                sb.Append(cCommonMethods.FormatVarchar(UserName));
            }

            return new cCommand(eCommandType.TextAdHocQuery, sb.ToString(), "");
        }

        private ICommand UserElementCommand(int RecordID)
        {
            StringBuilder sb = new();
            sb.Append(" select u.KeyCode, u.KeyValue from USER_Elements u ");
            // The join to USER_Authenticate is only needed to filter by UserName.
            if (RecordID == 0) // by username
            {
                sb.Append("inner join USER_Authenticate a on u.RecordID = a.RecordID ");
            }
            sb.Append("where u.KeyCode in ('FirstPasswordAccess') and ");

            if (RecordID != 0)  // by recordID
            {
                sb.Append($"u.RecordID = {RecordID} ");
            }
            else
            {
                sb.Append("a.[UserName] = ");
                sb.Append($"{cCommonMethods.FormatVarchar(UserName)}");
            }

            return new cCommand(eCommandType.TextAdHocQuery, sb.ToString(), "");
        }

        private ICommand GlobalElementCommand()
        {
            // If W3_Elements does not exist, an empty result with the same three columns comes
            // back. The named table is therefore still there for Build to read.
            return new cCommand(
                eCommandType.TextAdHocQuery,
                  @"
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
"
                ,"W3_Elements"
                );
        }

        private ICommand RegionElementCommand(int RecordID)
        {
            // @RecordID 0 means the user is resolved by @UserName. A user linked to more than one
            // region gets no rows, so the global values apply. Exactly one link gives that
            // region's values. No link gives no rows.
            cCommand command = new cCommand(
                eCommandType.ParameterizedQuery,
                  @"
declare @UserID int;
if @RecordID <> 0
    set @UserID = @RecordID
else 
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
"
                ,"REGN_Elements"
                );
            command.Parameters.Include(new cParameter("@UserName", ParameterDirection.Input, DbType.String, 50, UserName));
            // RecordID is passed as text for an Int32 parameter. The SQL compares it to 0 to
            // choose between lookup by record and lookup by name.
            command.Parameters.Include(new cParameter("@RecordID", ParameterDirection.Input, DbType.Int32, 50, RecordID.ToString()));
            return command;
        }

        private ICommand HospitalElementCommand(int RecordID)
        {
            // This follows the same rules as the region query, using hospital links. A user linked
            // to several hospitals falls back to the region values, then to the global values.
            string sql = string.Format(
                  @"
declare @UserID int;
if @RecordID <> 0
    set @UserID = @RecordID
else 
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
"
                , UserName ?? "null");
            cCommand command = new cCommand(eCommandType.ParameterizedQuery, sql, "HOSP_Elements");
            command.Parameters.Include(new cParameter("@UserName", ParameterDirection.Input, DbType.String, 50, UserName));
            command.Parameters.Include(new cParameter("@RecordID", ParameterDirection.Input, DbType.Int32, 50, RecordID.ToString()));
            return command;
        }

        private ICommand GetUserByDomainCommand()
        {
            StringBuilder sb = new();
            sb.AppendLine(" select a.RecordID, KeyCode, KeyValue, ");
            // The LIKE pattern 'NTAuth_' matches exactly one character after NTAuth, so NTAuthPass
            // rows are never matched here. Each NTAuth entry is paired with the NTAuthPass entry
            // that shares its last character, for example NTAuth2 with NTAuthPass2.
            sb.AppendLine("    Pass = isnull((select top 1 b.KeyValue from USER_Elements b where a.RecordID = b.RecordID and b.KeyCode = 'NTAuthPass' + right(a.KeyCode, 1)), ''), ");
            sb.AppendLine("    SkipLoginScreen = isnull((select top 1 c.KeyValue from USER_Elements c where a.RecordID = c.RecordID and c.KeyCode = 'SkipLoginScreen'), '') ");
            // Only profiles whose validity window includes the current time are returned.
            sb.AppendLine("from USER_Elements a inner join USER_Profile p on a.RecordID = p.RecordID and getdate() between validfrom and validto ");
            sb.AppendLine($"where KeyCode like 'NTAuth_' and KeyValue = {cCommonMethods.FormatVarchar(UserName)} ");
            return new cCommand(eCommandType.TextAdHocQuery, sb.ToString(), "");
        }

        private ICommand GetUserDomainListCommand()
        {
            StringBuilder sb = new();
            sb.AppendLine("select a.RecordID, KeyCode, KeyValue, ");
            sb.AppendLine("Pass = isnull((select top 1 b.KeyValue from USER_Elements b where a.RecordID = b.RecordID and b.KeyCode = 'NTAuthPass' + right(a.KeyCode, 1)), '') ");
            sb.AppendLine("from USER_Elements a inner join USER_Profile p on a.RecordID = p.RecordID and getdate() between validfrom and validto ");
            // This covers every active user with a non-empty domain account, not just the one
            // logging in.
            sb.AppendLine("where KeyCode like 'NTAuth_' and isnull(KeyValue, '') <> '' ");
            return new cCommand(eCommandType.TextAdHocQuery, sb.ToString(), "");
        }

        private ICommand UpdateNewPassCodeCommand(long recordID, string keyCode, string keyValue)
        {
            StringBuilder sb = new();
            sb.AppendLine("update USER_Elements ");
            // Single quotes are doubled so the cipher text stays inside one SQL string literal.
            sb.AppendLine($"set KeyValue = '{keyValue.Replace("'","''")}' ");
            // This updates the pass code that pairs with the account key through their shared last
            // character, for example NTAuth3 with NTAuthPass3.
            sb.AppendLine($"where recordID = {recordID} and KeyCode = 'NTAuthPass{cCommonMethods.Right(keyCode, 1)}' ");
            return new cCommand(eCommandType.TextStatement, sb.ToString(), "");
        }

        private static readonly ILogger Log = LORLANIX.Utils.Logging.Log.GetLogger();
    }
}
