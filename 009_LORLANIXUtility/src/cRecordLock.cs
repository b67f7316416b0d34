using System.Data;
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.Utility;

/// <summary>
/// Record operation locking.
/// </summary>
public static class cRecordLock
    {
    #region Public Methods

    /// <summary>
    /// Insert a record lock.
    /// </summary>
    /// <param name="module">Current module instance.</param>
    /// <returns>Success indicator.</returns>
    public static bool Insert(IModule module)
        {
        // Inserting and reading locks require a user, since each lock row is keyed by user, module
        // type and record.
        if (module == null 
        || module.CoreController.CoreControlDetail == null
        || module.CoreController.CoreControlDetail.User == null)
            return false;
        
        ICommands commands = new cCommands();
        // The delete runs before the insert so that the same user, type and record have at most
        // one lock row.
        commands.Include(DeleteSQL(module)); // Remove any previous record.
        commands.Include(InsertSQL(module));

        cDataAccess.GetInstance().ExecuteStatements(commands);

        return true;
        }

    /// <summary>
    /// Clear a users record lock.
    /// </summary>
    /// <param name="user">Current user instance.</param>
    /// <returns>Success indicator.</returns>
    public static bool Clear(IUser user)
        {
        if (user == null)
            return false;

        cDataAccess.GetInstance().ExecuteStatement(ClearSQL(user.UserID));

        return true;
        }

    /// <summary>
    /// Clear a users record locks.
    /// </summary>
    /// <param name="userID">Current user key.</param>
    /// <returns>Success indicator.</returns>
    public static bool Clear(long userID)
        {
        // Removes every lock held by the user, across all module types and records.
        cDataAccess.GetInstance().ExecuteStatement(ClearSQL(userID));

        return true;
        }

    /// <summary>
    /// Clear specified record lock.
    /// </summary>
    /// <param name="module">Current module instance.</param>
    /// <returns>Success indicator.</returns>
    public static bool Delete(IModule module)
        {
        if (module == null 
        || module.CoreController.CoreControlDetail == null
        || module.CoreController.CoreControlDetail.User == null)
            return false;

        cDataAccess.GetInstance().ExecuteStatement(DeleteSQL(module));

        return true;
        }

    /// <summary>
    /// Check if any record lock record.
    /// </summary>
    /// <param name="module">Current module instance.</param>
    /// <returns>Has record lock indicator.</returns>
    public static eRecordState CheckRecord(IModule module)
        {
        // Idle is the result for no lock, including invalid input and an unparsable state.
        if (module == null 
        || module.CoreController.CoreControlDetail == null
        || module.CoreController.CoreControlDetail.User == null)
            return eRecordState.Idle;

        DataSet ds = cDataAccess.GetInstance().RetrieveStatement(CheckRecordSQL(module));
        
        using (ds)
            {
            // Only the first matching row is read when several other users hold locks.
            if (ds == null || ds.Tables[0].Rows.Count == 0)
                return eRecordState.Idle; // Interpreted as no lock.

            return cCommonMethods.ParseEnum<eRecordState>(ds.Tables[0].Rows[0]["State"].ToString(), eRecordState.Idle); // Interpreted as no lock.
            }
        }

    /// <summary>
    /// List any other user(s) currently holding a record lock.
    /// </summary>
    /// <param name="module">The current module instance.</param>
    /// <returns></returns>
    public static DataSet ListRecord(IModule module)
        {
        if (module == null 
        || module.CoreController.CoreControlDetail == null
        || module.CoreController.CoreControlDetail.User == null)
            return null;

        return cDataAccess.GetInstance().RetrieveStatement(ListRecordSQL(module));
        }

    /// <summary>
    /// Check if any batch record lock records.
    /// </summary>
    /// <param name="module">Current module instance.</param>
    /// <returns>Any overlapping batch indicator.</returns>
    public static bool CheckBatch(IModule module, IFileSettings fileSettings)
        {
        // Batch checks are handed to cBatchCheck; missing arguments return false, meaning no
        // conflict.
        if (fileSettings == null
        ||  module == null)
            return false;

        IBatchCheck iBatchCheck = new cBatchCheck();
        return iBatchCheck.Check(module, fileSettings);            
        }

    /// <summary>
    /// Check if any batch record lock records.
    /// </summary>
    /// <param name="moduleType">Module type of the batch.</param>
    /// <returns>Any overlapping batch indicator.</returns>
    public static bool CheckBatch(eModuleType moduleType, string careType, int instNumber, string dateFrom, string dateTo)
        {
        // NoModule means no conflict and skips the query.
        if (moduleType == eModuleType.None)
            return false;

        cBatchCheck iBatchCheck = new cBatchCheck();
        return iBatchCheck.Check(moduleType, careType, instNumber, dateFrom, dateTo);            
        }

    /// <summary>
    /// List any conflicting batch record lock records.
    /// </summary>
    /// <param name="module">The current module instance.</param>
    /// <returns>Conflicting batch expanded as batch batches.</returns>
    public static DataSet ListBatch(IModule module, IFileSettings fileSettings)
        {
        // Missing arguments return null rather than an empty data set.
        if (fileSettings == null
        ||  module == null)
            return null;

        IBatchCheck iBatchCheck = new cBatchCheck();
        return iBatchCheck.List(module, fileSettings);
        }

    #endregion
    #region Private Methods

    private static ICommand ClearSQL(long userID)
        {
        cCommand command = new cCommand(eCommandType.TextStatement, "delete [dbo].[LOCK_Record] where [UserID] = @userID ", "");
        // The user id is sent as a 32-bit integer, even though the property is a long.
        command.Parameters.Include(new cParameter("@userID", DbType.Int32, 0, userID));
        return command;
        }
    
    /// <summary>
    /// Build lock record insert SQL.
    /// </summary>
    /// <param name="module">Current module instance.</param>
    /// <returns></returns>
    private static ICommand InsertSQL(IModule module)
        {
        cCommand command = new cCommand(eCommandType.TextStatement, "insert into [dbo].[LOCK_Record] ([UserID],[AppType],[RecordID],[State]) values (@userID, @appType, @recordID, @state) ", "");
        command.Parameters.Include(new cParameter("@userID", DbType.Int32, 0, module.CoreController.CoreControlDetail.User.UserID));
        command.Parameters.Include(new cParameter("@appType", DbType.Int32, 0, (int)module.ModuleElement.ModuleType));
        command.Parameters.Include(new cParameter("@recordID", DbType.Int64, 0, module.ModuleDataAccess.RecordKey));
        command.Parameters.Include(new cParameter("@state", DbType.Int32, 0, (int)module.ModuleElement.RecordElement.RecordState));
        return command;
        }

    /// <summary>
    /// Build lock record delete SQL.
    /// </summary>
    /// <param name="module">Current module instance.</param>
    /// <returns></returns>
    private static ICommand DeleteSQL(IModule module)
        {
        cCommand command = new cCommand(eCommandType.TextStatement, "delete [dbo].[LOCK_Record] where [UserID] = @userID and [AppType] = @appType and [RecordID] = @recordID ", "");
        command.Parameters.Include(new cParameter("@userID", DbType.Int32, 0, module.CoreController.CoreControlDetail.User.UserID));
        command.Parameters.Include(new cParameter("@appType", DbType.Int32, 0, (int)module.ModuleElement.ModuleType));
        command.Parameters.Include(new cParameter("@recordID", DbType.Int64, 0, module.ModuleDataAccess.RecordKey));
        return command;
        }

    /// <summary>
    /// Build lock record check SQL.
    /// </summary>
    /// <param name="module">Current module instance.</param>
    /// <returns></returns>
    private static ICommand CheckRecordSQL(IModule module)
        {
        // Only locks held by other users are returned, so the current user's own lock never blocks
        // them.
        cCommand command = new cCommand(eCommandType.ParameterizedQuery, "select [State] from [dbo].[LOCK_Record] with (nolock) where [UserID] <> @userID and [AppType] = @appType and [RecordID] = @recordID ", "");
        command.Parameters.Include(new cParameter("@userID", DbType.Int32, 0, module.CoreController.CoreControlDetail.User.UserID));
        command.Parameters.Include(new cParameter("@appType", DbType.Int32, 0, (int)module.ModuleElement.ModuleType));
        command.Parameters.Include(new cParameter("@recordID", DbType.Int64, 0, module.ModuleDataAccess.RecordKey));
        return command;
        }

    /// <summary>
    /// Build lock record SQL.
    /// </summary>
    /// <param name="module">Current module instance.</param>
    /// <returns></returns>
    private static ICommand ListRecordSQL(IModule module)
        {
        StringBuilder sb = new StringBuilder();

        sb.Append(" select isnull(a.UserName, '') + ': ' + isnull(p.UserDescription, '') as [User] ");
        // State 3 is shown as Edit; every other state is shown as Read.
        sb.Append(" ,(case when l.State = 3 then 'Edit' else 'Read' end) as [State] ");
        sb.Append(" from [dbo].[LOCK_Record] l with (nolock) ");
        sb.Append(" left join USER_Authenticate a with (nolock) on l.UserID = a.RecordID ");
        sb.Append(" left join USER_Profile p with (nolock) on p.RecordID = a.RecordID ");
        sb.Append(" where l.[UserID] <> @userID and l.[AppType] = @appType and l.[RecordID] = @recordID ");

        cCommand command = new cCommand(eCommandType.ParameterizedQuery, sb.ToString(), "");
        command.Parameters.Include(new cParameter("@userID", DbType.Int32, 0, module.CoreController.CoreControlDetail.User.UserID));
        command.Parameters.Include(new cParameter("@appType", DbType.Int32, 0, (int)module.ModuleElement.ModuleType));
        command.Parameters.Include(new cParameter("@recordID", DbType.Int64, 0, module.ModuleDataAccess.RecordKey));
        return command;
        }

    #endregion
    }
