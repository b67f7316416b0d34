/*
 * Maintains rows in the LOCK_Batch table, where each row marks one user as holding a batch for a
 * module type, care type, institution and date range, and tests whether such a row exists. Each
 * public method checks its input, builds an ICommand from a private SQL builder with the same
 * parameter names, and runs it through the cDataAccess instance. A true result means the statement
 * was sent; false means the input was rejected first. Insert always deletes the caller's matching
 * row before inserting, so a repeated call replaces the row instead of adding a second one. The
 * New region does the same work from an IModule and IFileSettings, adds a SubmitType column, lists
 * lock holders, and hands per-record checks to cBatchRecordLockCheck and cBatchRecordLockList.
 */
using System.Data;
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.Utility
{
    public static class cBatchLock
    {
        /// <summary>
        /// A null user returns false without touching the database; otherwise the work is delegated
        /// by UserID.
        /// </summary>
        public static bool Clear(IUser user)
        {
            if (user == null)
            {
                return false;
            }

            return Clear(user.UserID);
        }

        /// <summary>
        /// Removes every LOCK_Batch row for the user, whatever the module or dates. An ID of zero
        /// or below returns false and sends nothing. True only means the delete was issued, not
        /// that any row existed.
        /// </summary>
        public static bool Clear(long userID)
        {
            if (userID <= 0)
            {
                return false;
            }

            var commandManager = cDataAccess.GetInstance();
            commandManager.ExecuteStatement(ClearSQL(userID));
            return true;
        }

        /// <summary>
        /// Input is rejected when the module type is None, the institution is 0, or either date
        /// fails cCommonMethods.IsDate. Neither careType nor userID is checked here. Only a row
        /// whose six columns all equal the arguments is removed.
        /// </summary>
        public static bool Delete(long userID, eModuleType moduleType, string careType, long institutionNumber,
            string dateFrom, string dateTo)
        {
            if (moduleType == eModuleType.None || institutionNumber == 0 || !cCommonMethods.IsDate(dateFrom) ||
                !cCommonMethods.IsDate(dateTo))
            {
                return false;
            }

            var commandManager = cDataAccess.GetInstance();
            commandManager.ExecuteStatement(DeleteSQL(userID, moduleType, careType, institutionNumber, dateFrom, dateTo));
            return true;
        }

        /// <summary>
        /// Uses the same checks as Delete, so input that Delete would refuse never reaches the
        /// insert.
        /// </summary>
        public static bool Insert(long userID, eModuleType moduleType, string careType, long institutionNumber, string dateFrom, string dateTo)
        {
            if (moduleType == eModuleType.None || institutionNumber == 0 || !cCommonMethods.IsDate(dateFrom) ||
                !cCommonMethods.IsDate(dateTo))
            {
                return false;
            }

            // This removes the caller's own row with an identical key first, so calling Insert
            // twice leaves one row, not two. Delete's result is ignored because the same
            // validation has already passed.
            Delete(userID, moduleType, careType, institutionNumber, dateFrom, dateTo);

            var commandManager = cDataAccess.GetInstance();
            commandManager.ExecuteStatement(InsertSQL(userID, moduleType, careType, institutionNumber, dateFrom, dateTo));
            return true;
        }

        /// <summary>
        /// Returns true when a user other than userID holds a row with exactly this key, because
        /// the query excludes the caller's own rows. No input checks are made here.
        /// </summary>
        public static bool CheckBatch(long userID, eModuleType moduleType, string careType, int instNumber, string dateFrom, string dateTo)
        {
            // The using declaration disposes the DataSet once the row count has been read. A null
            // result counts as not locked.
            using var tempData = cDataAccess.GetInstance().RetrieveStatement(CheckBatchSQL(userID, moduleType, careType, instNumber, dateFrom, dateTo));
            if (tempData == null || tempData.Tables[0].Rows.Count == 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// The only filter is UserID, so this covers all of that user's batch locks.
        /// </summary>
        private static ICommand ClearSQL(long userID)
        {
            ICommand cmd = new cCommand(eCommandType.TextStatement, "");
            cmd.CommandText = "delete LOCK_Batch where [UserID] = @userID";
            cmd.Parameters.Include(new cParameter("@userID", DbType.Int32, 0, userID));
            return cmd;
        }

        /// <summary>
        /// The match uses equality on all six columns. A row for the same user with a different
        /// care type or date range is left in place.
        /// </summary>
        private static ICommand DeleteSQL(long userID, eModuleType moduleType, string careType, long institutionNumber, string dateFrom, string dateTo)
        {
            ICommand cmd = new cCommand(eCommandType.TextStatement, "");
            cmd.CommandText = "delete LOCK_Batch where [UserID] = @userID and [AppType] = @moduleType and [CareType] = @careType and [InstitutionNumber] = @institution and [DateFrom] = @dateFrom and [DateTo] = @dateTo ";
            cmd.Parameters.Include(new cParameter("@userID", DbType.Int32, 0, userID));
            cmd.Parameters.Include(new cParameter("@moduleType", DbType.Int32, 0, (int)moduleType));
            cmd.Parameters.Include(new cParameter("@careType", DbType.String, 50, careType));
            cmd.Parameters.Include(new cParameter("@institution", DbType.Int32, 0, institutionNumber));
            cmd.Parameters.Include(new cParameter("@dateFrom", DbType.DateTime, 0, dateFrom));
            cmd.Parameters.Include(new cParameter("@dateTo", DbType.DateTime, 0, dateTo));
            return cmd;
        }

        /// <summary>
        /// These are the same six columns and parameter names that DeleteSQL matches on. If a
        /// column is added to one, it has to be added to the other, or Insert's delete step will
        /// stop finding earlier rows.
        /// </summary>
        private static ICommand InsertSQL(long userID, eModuleType moduleType, string careType, long institutionNumber, string dateFrom, string dateTo)
        {
            var sbSQL = new StringBuilder();
            sbSQL.Append(" insert into LOCK_Batch ([UserID],[AppType],[CareType],[InstitutionNumber],[DateFrom],[DateTo]) ");
            sbSQL.Append(" values (@userID, @moduleType, @careType, @institution, @dateFrom, @dateTo) ");

            ICommand cmd = new cCommand(eCommandType.TextStatement, "");
            cmd.CommandText = sbSQL.ToString();
            cmd.Parameters.Include(new cParameter("@userID", DbType.Int32, 0, userID));
            cmd.Parameters.Include(new cParameter("@moduleType", DbType.Int32, 0, (int)moduleType));
            cmd.Parameters.Include(new cParameter("@careType", DbType.String, 50, careType));
            cmd.Parameters.Include(new cParameter("@institution", DbType.Int32, 0, institutionNumber));
            cmd.Parameters.Include(new cParameter("@dateFrom", DbType.DateTime, 0, dateFrom));
            cmd.Parameters.Include(new cParameter("@dateTo", DbType.DateTime,0, dateTo));
            return cmd;
        }

        /// <summary>
        /// This is built as a ParameterizedQuery, while the writes use TextStatement. `with
        /// (nolock)` is the SQL Server hint for reading without waiting on other transactions'
        /// locks, so rows written but not yet committed may be seen.
        /// </summary>
        private static ICommand CheckBatchSQL(long userID, eModuleType moduleType, string careType, int instNumber, string dateFrom, string dateTo)
        {
            ICommand cmd = new cCommand(eCommandType.ParameterizedQuery, "");
            cmd.CommandText =
                " select UserID from LOCK_Batch l with (nolock) where l.[UserID] <> @userID and l.[AppType] = @moduleType and l.[CareType] = @careType and l.[InstitutionNumber] = @institution and l.[DateFrom] = @dateFrom and l.[DateTo] = @dateTo ";
            cmd.Parameters.Include(new cParameter("@userID", DbType.Int32, 0, userID));
            cmd.Parameters.Include(new cParameter("@moduleType", DbType.Int32, 0, (int)moduleType));
            cmd.Parameters.Include(new cParameter("@careType", DbType.String, 50, careType));
            cmd.Parameters.Include(new cParameter("@institution", DbType.Int32, 0, instNumber));
            cmd.Parameters.Include(new cParameter("@dateFrom", DbType.DateTime, 0, dateFrom));
            cmd.Parameters.Include(new cParameter("@dateTo", DbType.DateTime, 0, dateTo));
            return cmd;
        }

        #region New

        /// <summary>
        /// Takes the user from module.CoreController and the key values from fileSettings. Unlike
        /// the overload that takes IDs, it only checks for null arguments and does not validate
        /// dates. SubmitType is part of the key.
        /// </summary>
        public static bool Insert(IModule module, IFileSettings fileSettings)
        {
            if (module == null || fileSettings == null)
            {
                return false;
            }

            // Deleting first keeps one row per user and key, as in the overload that takes IDs.
            // The delete and the insert are sent as two separate statements.
            cDataAccess.GetInstance().ExecuteStatement(DeleteSQL(module, fileSettings));

            cDataAccess.GetInstance().ExecuteStatement(InsertSQL(module, fileSettings));
            return true;
        }

        /// <summary>
        /// Returns false only when an argument is null. Matching includes SubmitType, so a row
        /// inserted with a different submit type survives.
        /// </summary>
        public static bool Delete(IModule module, IFileSettings fileSettings)
        {
            if (module == null || fileSettings == null)
            {
                return false;
            }

            cDataAccess.GetInstance().ExecuteStatement(DeleteSQL(module, fileSettings));
            return true;
        }

        /// <summary>
        /// The query here has no UserID or SubmitType filter, so the caller's own row counts. For
        /// example, after Insert(module, settings), calling CheckBatch(module, settings) returns
        /// true even when no other user holds the batch.
        /// </summary>
        public static bool CheckBatch(IModule module, IFileSettings fileSettings)
        {
            using var tempData = cDataAccess.GetInstance().RetrieveStatement(CheckBatchSQL(module, fileSettings));
            if (tempData == null || tempData.Tables[0].Rows.Count == 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// The caller gets the DataSet undisposed and must dispose it.
        /// </summary>
        public static DataSet ListBatch(IModule module, IFileSettings fileSettings)
        {
            return cDataAccess.GetInstance().RetrieveStatement(ListBatchSQL(module, fileSettings));
        }

        /// <summary>
        /// The per-record test is delegated to cBatchRecordLockCheck.Execute, which returns false
        /// for a null module or an unsupported module type.
        /// </summary>
        public static bool CheckRecord(IModule module)
        {
            return cBatchRecordLockCheck.Execute(module);
        }

        public static DataSet ListRecord(IModule module)
        {
            return cBatchRecordLockList.Execute(module);
        }

        /// <summary>
        /// The institution comes from the InstitutionDisplay setting and is sent as Int32. CareType
        /// and SubmitType are sent as strings of up to 50 characters.
        /// </summary>
        private static ICommand InsertSQL(IModule module, IFileSettings fileSettings)
        {
            var sbSQL = new StringBuilder();
            sbSQL.Append(" insert into LOCK_Batch ([UserID],[AppType],[CareType],[SubmitType],[InstitutionNumber],[DateFrom],[DateTo]) ");
            sbSQL.Append(" values (@userID, @moduleType, @careType, @submitType, @institution, @dateFrom, @dateTo) ");

            ICommand cmd = new cCommand(eCommandType.TextStatement, "");
            cmd.CommandText = sbSQL.ToString();
            cmd.Parameters.Include(new cParameter("@userID", DbType.Int32, 0, module.CoreController.CoreControlDetail.User.UserID));
            cmd.Parameters.Include(new cParameter("@moduleType", DbType.Int32, 0, (int)module.ModuleElement.ModuleType));
            cmd.Parameters.Include(new cParameter("@careType", DbType.String, 50, fileSettings[eFileSetting.CareType]));
            cmd.Parameters.Include(new cParameter("@submitType", DbType.String, 50, fileSettings[eFileSetting.SubmitType]));
            cmd.Parameters.Include(new cParameter("@institution", DbType.Int32, 0, fileSettings[eFileSetting.InstitutionDisplay]));
            cmd.Parameters.Include(new cParameter("@dateFrom", DbType.DateTime, 0, fileSettings[eFileSetting.DateFrom]));
            cmd.Parameters.Include(new cParameter("@dateTo", DbType.DateTime, 0, fileSettings[eFileSetting.DateTo]));
            return cmd;
        }

        /// <summary>
        /// Matches on seven columns, including SubmitType and the user from the module's core
        /// controller.
        /// </summary>
        private static ICommand DeleteSQL(IModule module, IFileSettings fileSettings)
        {
            ICommand cmd = new cCommand(eCommandType.TextStatement, "");
            cmd.CommandText =
                "delete LOCK_Batch where [UserID] = @userID and [AppType] = @moduleType and [CareType] = @careType and [SubmitType] = @submitType and [InstitutionNumber] = @institution and [DateFrom] = @dateFrom and [DateTo] = @dateTo ";
            cmd.Parameters.Include(new cParameter("@userID", DbType.Int32, 0, module.CoreController.CoreControlDetail.User.UserID));
            cmd.Parameters.Include(new cParameter("@moduleType", DbType.Int32, 0, (int)module.ModuleElement.ModuleType));
            cmd.Parameters.Include(new cParameter("@careType", DbType.String, 50, fileSettings[eFileSetting.CareType]));
            cmd.Parameters.Include(new cParameter("@submitType", DbType.String, 50, fileSettings[eFileSetting.SubmitType]));
            cmd.Parameters.Include(new cParameter("@institution", DbType.Int32, 0, fileSettings[eFileSetting.InstitutionDisplay]));
            cmd.Parameters.Include(new cParameter("@dateFrom", DbType.DateTime, 0, fileSettings[eFileSetting.DateFrom]));
            cmd.Parameters.Include(new cParameter("@dateTo", DbType.DateTime, 0, fileSettings[eFileSetting.DateTo]));
            return cmd;
        }

        /// <summary>
        /// Compares five columns only. The missing user filter is what makes CheckBatch(module,
        /// fileSettings) also count the caller's own row.
        /// </summary>
        private static ICommand CheckBatchSQL(IModule module, IFileSettings fileSettings)
        {
            ICommand cmd = new cCommand(eCommandType.ParameterizedQuery, "");
            cmd.CommandText =
                " select UserID from LOCK_Batch l with (nolock) where l.[AppType] = @moduleType and l.[CareType] = @careType and l.[InstitutionNumber] = @institution and l.[DateFrom] = @dateFrom and l.[DateTo] = @dateTo ";
            cmd.Parameters.Include(new cParameter("@moduleType", DbType.Int32, 0, (int)module.ModuleElement.ModuleType));
            cmd.Parameters.Include(new cParameter("@careType", DbType.String, 50, fileSettings[eFileSetting.CareType]));
            cmd.Parameters.Include(new cParameter("@institution", DbType.Int32, 0, fileSettings[eFileSetting.InstitutionDisplay]));
            cmd.Parameters.Include(new cParameter("@dateFrom", DbType.DateTime, 0, fileSettings[eFileSetting.DateFrom]));
            cmd.Parameters.Include(new cParameter("@dateTo", DbType.DateTime, 0, fileSettings[eFileSetting.DateTo]));
            return cmd;
        }

        /// <summary>
        /// The User column joins UserName and UserDescription with ': ', and isnull turns a missing
        /// part into an empty string. State is always the literal 'Batch'. Because the inner join
        /// compares p.RecordID, a lock whose user has no USER_Profile or USER_Authenticate row is
        /// not listed.
        /// </summary>
        private static ICommand ListBatchSQL(IModule module, IFileSettings fileSettings)
        {
            var sbSQL = new StringBuilder();
            sbSQL.Append(" select isnull(a.UserName, '') + ': ' + isnull(p.UserDescription, '') as [User], 'Batch' as [State] ");
            sbSQL.Append(" from [dbo].[LOCK_Batch] l with (nolock) left join USER_Profile p with (nolock) on l.UserID = p.RecordID inner join USER_Authenticate a with (nolock) on p.RecordID = a.RecordID ");
            sbSQL.Append(" where l.[AppType] = @moduleType and l.[CareType] = @careType and l.[InstitutionNumber] = @institution and l.[DateFrom] = @dateFrom and l.[DateTo] = @dateTo ");

            ICommand cmd = new cCommand(eCommandType.ParameterizedQuery, "");
            cmd.CommandText = sbSQL.ToString();
            cmd.Parameters.Include(new cParameter("@moduleType", DbType.Int32, 0, (int)module.ModuleElement.ModuleType));
            cmd.Parameters.Include(new cParameter("@careType", DbType.String, 50, fileSettings[eFileSetting.CareType]));
            cmd.Parameters.Include(new cParameter("@institution", DbType.Int32, 0, fileSettings[eFileSetting.InstitutionDisplay]));
            cmd.Parameters.Include(new cParameter("@dateFrom", DbType.DateTime, 0, fileSettings[eFileSetting.DateFrom]));
            cmd.Parameters.Include(new cParameter("@dateTo", DbType.DateTime, 0, fileSettings[eFileSetting.DateTo]));
            return cmd;
        }

        #endregion
    }
}
