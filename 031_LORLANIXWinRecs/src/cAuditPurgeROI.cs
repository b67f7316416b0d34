using System.Text;

using LORLANIX.Common;
using LORLANIX.ClassInterfaces;

using LORLANIX.DataAccess;

namespace LORLANIX.WinRecs {
  /// <summary>
  /// Audit Purge ROI.
  /// </summary>
  public static class cAuditPurgeROI {

    /// <summary>
    /// Execute audit purge ROI.
    /// </summary>
    /// <param name="dateformat">The system date format created.</param>
    /// <param name="userID">The user ID.</param>
    /// <param name="coderNo">The coder name.</param>
    /// <param name="recordID">The current record ID.</param>
    /// <param name="hospLink">The hospital link.</param>
    /// <param name="chartNo">The chart number.</param>
    /// <param name="patName">The patient name.</param>
    /// <param name="reqNo">The request number.</param>
    /// <param name="delCoder">The user who deleted the record.</param>
    /// <param name="delDate">The delete date.</param>
    /// <param name="delTime">The delete time.</param>
    /// <param name="deleteReason">The reason of delete.</param>
    public static void Execute(string dateformat,
                               long userID, string coderNo,
                               long recordID, string hospLink, string chartNo, string patName,
                               string reqNo,
                               string delCoder, string delDate, string delTime,
                               string deleteReason) {

      // Writes one audit row per call; run this before cPurgeROI, because the insert selects from
      // ROI_Record and finds nothing once that row is gone.
      IDataAccess oda = cDataAccess.GetInstance();
      oda.ExecuteStatement(Command(dateformat,
                                   userID,
                                   coderNo,
                                   recordID, hospLink, chartNo, patName,
                                   reqNo,
                                   delCoder, delDate, delTime,
                                   deleteReason
                                  )
                          );
    }
    /// <summary>
    /// Audit purge command.
    /// </summary>
    /// <param name="dateformat">The system date format created.</param>
    /// <param name="userID">The user ID.</param>
    /// <param name="coderNo">The coder name.</param>
    /// <param name="recordID">The current record ID.</param>
    /// <param name="hospLink">The hospital link.</param>
    /// <param name="chartNo">The chart number.</param>
    /// <param name="patName">The patient name.</param>
    /// <param name="reqNo">The request number.</param>
    /// <param name="delCoder">The user who deleted the record.</param>
    /// <param name="delDate">The delete date.</param>
    /// <param name="delTime">The delete time.</param>
    /// <param name="deleteReason">The reason of delete.</param>
    /// <returns>A audit purge command.</returns>
    private static ICommand Command(string dateformat,
                                    long userID, string coderNo,
                                    long recordID, string hospLink, string chartNo, string patName,
                                    string reqNo,
                                    string delCoder, string delDate, string delTime,
                                    string deleteReason) {

      // The insert uses select rather than values, so if ROI_Record has no row for recordID, or no
      // delete audit row exists, the cross join is empty and no audit entry is written.
      StringBuilder Sql = new StringBuilder();
      Sql.Append(" insert into [AUD_Purge] ");
      Sql.Append(" ([ModuleType],[AppID],[RecordID],[ChartNumber],[FullName],[EncounterNumber] ");
      Sql.AppendLine(" ,[DeleteUserID],[DeleteCoder],[DeleteDate],[DeleteTime],[PurgeUserID],[PurgeCoder],[PurgeDate],[PurgeTime],[DeleteReason]) ");
      // 2080000 is written into both ModuleType and AppID, and is the same module code the fetch
      // query and the audit lookup filter on.
      Sql.Append(" select AppType = 2080000, AppID = 2080000, r.RecordID, ");
      Sql.Append(cCommonMethods.FormatVarchar(chartNo));
      Sql.Append(",");
      // The patient name is cut to 100 characters and the deleting coder and purging coder to 50
      // each before quoting.
      Sql.Append(cCommonMethods.FormatVarchar(cCommonMethods.Left(patName, 100)));
      Sql.Append(",");
      Sql.Append(cCommonMethods.FormatVarchar(reqNo));
      // The deleting user comes from the newest delete audit row, not from the delCoder argument,
      // which only fills DeleteCoder.
      Sql.Append(", a.UserID,");
      Sql.Append(cCommonMethods.FormatVarchar(cCommonMethods.Left(delCoder, 50)));
      Sql.Append(",");
      // OperationTime fills both DeleteDate and DeleteTime; delDate and delTime are accepted but
      // not used here.
      Sql.Append("a.OperationTime,a.OperationTime,");
      Sql.Append(userID);
      Sql.Append(",");
      Sql.Append(cCommonMethods.FormatVarchar(cCommonMethods.Left(coderNo, 50)));
      // getdate() fills both PurgeDate and PurgeTime with server time at insert.
      Sql.Append(", getdate(), getdate()");
      // The delete reason is read from the stored record; the deleteReason argument is not used.
      Sql.AppendLine(",r.deleteReason");
      Sql.AppendLine($"from (select top 1 * from ROI_Record where RecordID = {recordID}) r, ");
      // Operation = 5 with descending OperationTime picks the latest delete event when a record
      // was deleted more than once.
      Sql.AppendLine($"(select top 1 * from AUD_OperationAudit where RecordID = {recordID} and ModuleType = 2080000 and Operation = 5 order by OperationTime desc) a");
      return new cCommand(eCommandType.TextStatement, Sql.ToString(), "");
    }
  }

}
