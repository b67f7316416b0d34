using System.Text;

using LORLANIX.Common;
using LORLANIX.ClassInterfaces;

using LORLANIX.DataAccess;

namespace LORLANIX.WinRecs {
  /// <summary>
  /// Audit Purge VH.
  /// </summary>
  public static class cAuditPurgeVH {

    /// <summary>
    /// Execute.
    /// </summary>
    /// <param name="dateformat">The system date created.</param>
    /// <param name="userID">The user ID.</param>
    /// <param name="coderNo">The coder name.</param>
    /// <param name="recordID">The current record ID.</param>
    /// <param name="hospLink">The hospital link.</param>
    /// <param name="instNo">The institution number.</param>
    /// <param name="chartNo">The chart number.</param>
    /// <param name="patName">The patient name.</param>
    /// <param name="encNo">The encounter number.</param>
    /// <param name="encSeq">The encounter sequence.</param>
    /// <param name="visitDate">The visit date.</param>
    /// <param name="visitTime">The visit time.</param>
    /// <param name="isComplete">The status that identify whether the chart is complete.</param>
    /// <param name="isValid">The status that identify whether the chart is valid.</param>
    /// <param name="delCoder">The user who deleted the record.</param>
    /// <param name="delDate">The delete date.</param>
    /// <param name="delTime">THe delete time.</param>
    /// <param name="deleteReason">The reason of delete.</param>
    /// <param name="universalEpisodeIdentifier">The Universal Episode Identifier from VHParameters</param>
    public static void Execute(string dateformat,
                               long userID, string coderNo,
                               long recordID, string hospLink, string instNo, string chartNo, string patName,
                               string encNo, string encSeq, string visitDate, string visitTime,
                               string isComplete, string isValid,
                               string delCoder, string delDate, string delTime,
                               string deleteReason,
                               string universalEpisodeIdentifier) {

      // Run before the record's tables are purged, since the insert reads VH_Record, VH_Visit and
      // the delete audit.
      IDataAccess oda = cDataAccess.GetInstance();
      oda.ExecuteStatement(Command(dateformat,
                                   userID,
                                   coderNo,
                                   recordID, hospLink, instNo, chartNo, patName,
                                   encNo, encSeq, visitDate, visitTime,
                                   isComplete, isValid,
                                   delCoder, delDate, delTime,
                                   deleteReason,
                                   universalEpisodeIdentifier
                                  )
                          );
    }
    /// <summary>
    /// Command.
    /// </summary>
    /// <param name="dateformat">The system date created.</param>
    /// <param name="userID">The user ID.</param>
    /// <param name="coderNo">The coder name.</param>
    /// <param name="recordID">The current record ID.</param>
    /// <param name="hospLink">The hospital link.</param>
    /// <param name="instNo">The institution number.</param>
    /// <param name="chartNo">The chart number.</param>
    /// <param name="patName">The patient name.</param>
    /// <param name="encNo">The encounter number.</param>
    /// <param name="encSeq">The encounter sequence.</param>
    /// <param name="visitDate">The visit date.</param>
    /// <param name="visitTime">The visit time.</param>
    /// <param name="isComplete">The status that identify whether the chart is complete.</param>
    /// <param name="isValid">The status that identify whether the chart is valid.</param>
    /// <param name="delCoder">The user who deleted the record.</param>
    /// <param name="delDate">The delete date.</param>
    /// <param name="delTime">The delete time.</param>
    /// <param name="deleteReason">The reason of delete.</param>
    /// <param name="universalEpisodeIdentifier">The Universal Episode Identifier from VHParameters</param>
    /// <returns>A audit purge command.</returns>
    private static ICommand Command(string dateformat,
                                    long userID, string coderNo,
                                    long recordID, string hospLink, string instNo, string chartNo, string patName,
                                    string encNo, string encSeq, string visitDate, string visitTime,
                                    string isComplete, string isValid,
                                    string delCoder, string delDate, string delTime,
                                    string deleteReason,
                                    string universalEpisodeIdentifier) {

      // Cross join of three top-1 subqueries: if the VH_Record row with AppType 2050000, the
      // VH_Visit row or the delete audit is missing, nothing is inserted.
      StringBuilder Sql = new StringBuilder();
      Sql.Append(" insert into [AUD_Purge] ");
      Sql.Append(" ([ModuleType],[AppID],[RecordID],[InstitutionNumber],[ChartNumber],[FullName],[EncounterNumber],[EncounterSequence],[VisitDate],[VisitTime] ");
      Sql.AppendLine(" ,[DeleteUserID],[DeleteCoder],[DeleteDate],[DeleteTime],[PurgeUserID],[PurgeCoder],[PurgeDate],[PurgeTime],[IsComplete],[IsValid],[DeleteReason],UniversalEpisodeIdentifier) ");
      // ModuleType and AppID are copied from the stored record.
      Sql.Append(" select r.AppType, r.AppID, r.RecordID, ");
      Sql.Append(cCommonMethods.FormatVarchar(instNo));
      Sql.Append(",");
      Sql.Append(cCommonMethods.FormatVarchar(chartNo));
      Sql.Append(",");
      // Patient name is cut to 100 characters, coder names to 50.
      Sql.Append(cCommonMethods.FormatVarchar(cCommonMethods.Left(patName, 100)));
      Sql.Append(",");
      // Encounter and visit values come from VH_Visit; the matching arguments are not used.
      Sql.Append("v.EncounterNumber,v.EncounterSequence,v.VisitDate,v.VisitTime,a.UserID,");
      Sql.Append(cCommonMethods.FormatVarchar(cCommonMethods.Left(delCoder, 50)));
      Sql.Append(",");
      // The latest delete OperationTime fills both DeleteDate and DeleteTime; delDate and delTime
      // are not used.
      Sql.Append("a.OperationTime,a.OperationTime,");
      Sql.Append(userID);
      Sql.Append(",");
      Sql.Append(cCommonMethods.FormatVarchar(cCommonMethods.Left(coderNo, 50)));
      // getdate() stamps PurgeDate and PurgeTime with server time.
      Sql.Append(", getdate(), getdate(),");
      Sql.Append(cCommonMethods.FormatVarchar(isComplete));
      Sql.Append(",");
      Sql.Append(cCommonMethods.FormatVarchar(isValid));
      // DeleteReason and UniversalEpisodeIdentifier are read from the stored record.
      Sql.AppendLine(",r.deleteReason,r.universalEpisodeIdentifier");
      Sql.AppendLine($"from (select top 1 * from VH_Record where RecordID = {recordID} and AppType = 2050000) r, ");
      Sql.AppendLine($" (select top 1 * from VH_Visit where RecordID = {recordID}) v, ");
      // ModuleType 2050000 must match the AppType filter on VH_Record; Operation 5 picks delete
      // events, newest first.
      Sql.AppendLine($"(select top 1 * from AUD_OperationAudit where RecordID = {recordID} and ModuleType = 2050000 and Operation = 5 order by OperationTime desc) a");
      return new cCommand(eCommandType.TextStatement, Sql.ToString(), "");
    }
  }

}
