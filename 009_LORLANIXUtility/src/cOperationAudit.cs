/*
 * Writes one row to AUD_OperationAudit for each record operation. Insert checks its inputs and
 * then runs the statement from Command at once. Command builds that insert as literal SQL text
 * from the module's owner, type, ID and record key, plus the user, the success value and the
 * operation.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.Utility;

/// <summary>
/// Auditing for record 'Operation' activity.
/// </summary>
public static class cOperationAudit
    {
    #region Public Methods

    /// <summary>
    /// Method to perform user record operation audit.
    /// </summary>
    /// <param name="coreControlDetail">CoreControlDetail instance.</param>
    /// <param name="module">Module instance.</param>
    /// <param name="successful">Operation was successful or not.</param>
    /// <param name="functionAttempt">Operation attempted.</param>
    /// <returns></returns>
    public static bool Insert(ICoreControlDetail coreControlDetail, IModule module, int successful, eOperation functionAttempt)
        {
        // Returns false without writing anything when the control detail, its user or the module
        // is null. ModuleElement and ModuleDataAccess are not checked here.
        if (coreControlDetail == null || coreControlDetail.User == null || module == null)
            return false;

        cDataAccess.GetInstance().ExecuteStatement(Command(coreControlDetail.User, module, successful, functionAttempt));

        return true;
        }

    #endregion

    #region Private Methods

    private static ICommand Command(IUser user, IModule module, int successful, eOperation operation)
        {
        long userID = user.UserID;

        // For AutoCode modules, user 7 is recorded as user 3, as the inline comments name them.
        // All other owners and users are recorded unchanged.
        if (module.ModuleOwner == eModuleOwner.AutoCode 
        &&  userID == 7) // Template designer supervisor.
            userID = 3; // Supervisor administrator.

        System.Text.StringBuilder sb = new System.Text.StringBuilder();
        sb.Append("insert into [dbo].[AUD_OperationAudit] ([AuditID],[ModuleOwner],[ModuleType],[AppID],[RecordID],[UserID],[Successful],[Operation],[OperationTime]) values ('");
        // A fresh GUID per call gives each audit row its own AuditID.
        sb.Append(Guid.NewGuid());
        sb.Append("', ");
        // Enum values are stored as integers, so renumbering eModuleOwner, eModuleType, eModuleID
        // or eOperation would change what existing rows mean.
        sb.Append((int)module.ModuleOwner);
        sb.Append(", ");
        sb.Append((int)module.ModuleElement.ModuleType);
        sb.Append(", ");
        sb.Append((int)module.ModuleElement.ModuleID);
        sb.Append(", ");
        sb.Append(module.ModuleDataAccess.RecordKey);
        sb.Append(", ");
        sb.Append(userID);
        sb.Append(", ");
        sb.Append(successful);
        sb.Append(", ");
        sb.Append((int)operation);
        sb.Append(", GetDate()) ");

        return new cCommand(eCommandType.TextStatement, sb.ToString(), "");
        }
    #endregion
    }
