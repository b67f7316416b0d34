using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.Utility;

/// <summary>
/// Auditing for 'LogIn' activity.
/// </summary>
public static class cLogInAudit
    {
    #region Private Properties

    /// <summary>
    /// Holds only the most recent login row id for the whole process, and Update closes that row.
    /// </summary>
    private static Guid AuditID
        {
        get;
        set;
        }

    #endregion

    #region Public Methods

    /// <summary>
    /// Method to perform user login audit.
    /// </summary>
    /// <param name="successful">Login was successful or not.</param>
    /// <param name="userName">Logged in username.</param>
    /// <param name="invalidPassword">Any 'invalid' password supplied in the failed login attempt.</param>
    /// <returns></returns>
    public static bool Insert(int successful, string userName, string invalidPassword)
        {
        cDataAccess.GetInstance().ExecuteStatement(InsertSQL(successful, userName, invalidPassword));
        
        return true;
        }

    /// <summary>
    /// Method to complete use login audit (LogOut time).
    /// </summary>
    /// <returns></returns>
    public static bool Update()
        {
        // Before any Insert the id is an empty Guid, so the update matches no row.
        cDataAccess.GetInstance().ExecuteStatement(UpdateSQL());

        return true;
        }

    #endregion

    #region Private Methods

    private static ICommand InsertSQL(int successful, string userName, string invalidPassword)
        {
        // A new id is generated on each insert, so a later Update affects only the latest attempt.
        AuditID = Guid.NewGuid();

        System.Text.StringBuilder sb = new System.Text.StringBuilder();
        sb.Append("insert into [dbo].[AUD_LogInAttempts] ([AuditID],[Successful],[UserName],[InvalidPassword],[LogInTime]) values ('");
        sb.Append(AuditID);
        sb.Append("',");
        sb.Append(successful);
        sb.Append(", @userName, @invalidPassword, GetDate()) ");

        // The attempted password itself is never stored, only whether one was supplied.
        string storedPassword = string.IsNullOrEmpty(invalidPassword) ? "" : "********";

        cCommand command = new cCommand(eCommandType.TextStatement, sb.ToString(), "");
        command.Parameters.Include(new cParameter("@userName", DbType.String, 0, userName ?? ""));
        command.Parameters.Include(new cParameter("@invalidPassword", DbType.String, 0, storedPassword));
        return command;
        }

    private static ICommand UpdateSQL()
        {
        System.Text.StringBuilder sb = new System.Text.StringBuilder();
        sb.Append("update [dbo].[AUD_LogInAttempts] set [LogOutTime] = GetDate() where [AuditID] = '");
        sb.Append(AuditID);
        sb.Append("' ");        

        return new cCommand(eCommandType.TextStatement, sb.ToString(), "");
        }

    #endregion
    }
