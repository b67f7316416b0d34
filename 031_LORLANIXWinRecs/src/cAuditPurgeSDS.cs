using System.Text;

using LORLANIX.Common;
using LORLANIX.ClassInterfaces;

using LORLANIX.DataAccess;

namespace LORLANIX.WinRecs {
  /// <summary>
  /// Audit Purge SDS.
  /// </summary>
  public static class cAuditPurgeSDS {

    /// <summary>
    /// Execute.
    /// </summary>
    /// <param name="dateformat">The system date format created.</param>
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
    /// <param name="batYear">The batch year.</param>
    /// <param name="batPer">THe batch period.</param>
    /// <param name="batNo">The batch number.</param>
    /// <param name="abstNo">The abstract number.</param>
    /// <param name="fileDate">The date file created.</param>
    /// <param name="isComplete">The status that identify whether the chart is complete.</param>
    /// <param name="isValid">The status that identify whether the chart is valid.</param>
    /// <param name="isFile">The status that identify whether the chart file was created.</param>
    /// <param name="isCorrect">The status that identify whether the chart is correct.</param>
    /// <param name="delCoder">The user who deleted the record.</param>
    /// <param name="delDate">The delete date.</param>
    /// <param name="delTime">The delete time.</param>
    /// <param name="deleteReason">The reason of delete.</param>
    /// <param name="universalEpisodeIdentifier">The Universal Episode Identifier from VHParameters</param>
    public static void Execute(string dateformat,
                               long userID, string coderNo,
                               long recordID, string hospLink, string instNo, string chartNo, string patName,
                               string encNo, string encSeq, string visitDate, string visitTime,
                               string batYear, string batPer, string batNo, string abstNo, string fileDate,
                               string isComplete, string isValid, string isFile, string isCorrect,
                               string delCoder, string delDate, string delTime,
                               string deleteReason,
                               string universalEpisodeIdentifier) {

      // Run before cPurgeSDS: the insert reads VH_Record, VH_Visit and the delete audit, which the
      // purge removes.
      IDataAccess oda = cDataAccess.GetInstance();
      oda.ExecuteStatement(Command(dateformat,
                                   userID,
                                   coderNo,
                                   recordID, hospLink, instNo, chartNo, patName,
                                   encNo, encSeq, visitDate, visitTime,
                                   batYear, batPer, batNo, abstNo, fileDate,
                                   isComplete, isValid, isFile, isCorrect,
                                   delCoder, delDate, delTime,
                                   deleteReason,
                                   universalEpisodeIdentifier
                                  )
                          );
    }
    /// <summary>
    /// Command.
    /// </summary>
    /// <param name="dateformat">The system date format created.</param>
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
    /// <param name="batYear">The batch year.</param>
    /// <param name="batPer">The batch period.</param>
    /// <param name="batNo">The batch number.</param>
    /// <param name="abstNo">The abstract number.</param>
    /// <param name="fileDate">The date file created.</param>
    /// <param name="isComplete">The status that identify whether the chart is complete.</param>
    /// <param name="isValid">The status that identify whether the chart is valid.</param>
    /// <param name="isFile">The status that identify whether the chart file was created.</param>
    /// <param name="isCorrect">The status that identify whether the chart is correct.</param>
    /// <param name="delCoder">The user who deleted the record.</param>
    /// <param name="delDate">The delete date.</param>
    /// <param name="delTime">The delete time.</param>
    /// <param name="deleteReason">The reason of delete.</param>
    /// <param name="universalEpisodeIdentifier">The Universal Episode Identifier from VHParameters</param>
    /// <returns>Audit purge command.</returns>
    private static ICommand Command(string dateformat,
                                    long userID, string coderNo,
                                    long recordID, string hospLink, string instNo, string chartNo, string patName,
                                    string encNo, string encSeq, string visitDate, string visitTime,
                                    string batYear, string batPer, string batNo, string abstNo, string fileDate,
                                    string isComplete, string isValid, string isFile, string isCorrect,
                                    string delCoder, string delDate, string delTime,
                                    string deleteReason,
                                    string universalEpisodeIdentifier) {

      // The select is a cross join of three single-row subqueries, so a missing VH_Record row with
      // AppType 20000, a missing VH_Visit row, or no delete audit row writes no audit entry at
      // all.
      StringBuilder Sql = new StringBuilder();
      Sql.Append(" insert into [AUD_Purge] ");
      Sql.Append(" ([ModuleType],[AppID],[RecordID],[InstitutionNumber],[ChartNumber],[FullName],[EncounterNumber],[EncounterSequence],[VisitDate],[VisitTime] ");
      Sql.Append(" ,[DeleteUserID],[DeleteCoder],[DeleteDate],[DeleteTime],[PurgeUserID],[PurgeCoder],[PurgeDate],[PurgeTime] ");
      Sql.AppendLine(" ,[CIHIDateSent],[BatchYear],[BatchPeriod],[BatchNumber],[AbstractNumber],[IsComplete],[IsValid],[IsFileCreate],[IsFileCorrect],[DeleteReason],UniversalEpisodeIdentifier) ");
      // ModuleType and AppID come from the record itself, unlike the ROI audit which writes a
      // fixed code.
      Sql.Append(" select r.AppType, r.AppID, r.RecordID, ");
      Sql.Append(cCommonMethods.FormatVarchar(instNo));
      Sql.Append(",");
      Sql.Append(cCommonMethods.FormatVarchar(chartNo));
      Sql.Append(",");
      // Patient name is cut to 100 characters; both coder names are cut to 50.
      Sql.Append(cCommonMethods.FormatVarchar(cCommonMethods.Left(patName, 100)));
      Sql.Append(",");
      // Encounter and visit values are taken from VH_Visit; the encNo, encSeq, visitDate and
      // visitTime arguments are not used.
      Sql.Append("v.EncounterNumber,v.EncounterSequence,v.VisitDate,v.VisitTime,a.UserID,");
      Sql.Append(cCommonMethods.FormatVarchar(cCommonMethods.Left(delCoder, 50)));
      Sql.Append(",");
      // OperationTime of the latest delete fills both DeleteDate and DeleteTime; delDate and
      // delTime are not used.
      Sql.Append("a.OperationTime,a.OperationTime,");
      Sql.Append(userID);
      Sql.Append(",");
      Sql.Append(cCommonMethods.FormatVarchar(cCommonMethods.Left(coderNo, 50)));
      Sql.Append(", getdate(), getdate(),");
      // fileDate is first turned from the user's format into the base format; if the result is not
      // a valid date, CIHIDateSent is written as null instead of a bad string.
      fileDate = cCommonMethods.FormatSystemDateBaseFormat(dateformat, fileDate);
      if (cCommonMethods.IsDate(fileDate))
        Sql.Append(cCommonMethods.FormatVarchar(fileDate));
      else
        Sql.Append("null");
      Sql.Append(",");
      // Batch, abstract and status values are written as quoted text from the caller, in the same
      // order as the column list.
      Sql.Append(cCommonMethods.FormatVarchar(batYear));
      Sql.Append(",");
      Sql.Append(cCommonMethods.FormatVarchar(batPer));
      Sql.Append(",");
      Sql.Append(cCommonMethods.FormatVarchar(batNo));
      Sql.Append(",");
      Sql.Append(cCommonMethods.FormatVarchar(abstNo));
      Sql.Append(",");
      Sql.Append(cCommonMethods.FormatVarchar(isComplete));
      Sql.Append(",");
      Sql.Append(cCommonMethods.FormatVarchar(isValid));
      Sql.Append(",");
      Sql.Append(cCommonMethods.FormatVarchar(isFile));
      Sql.Append(",");
      Sql.Append(cCommonMethods.FormatVarchar(isCorrect));
      // DeleteReason and UniversalEpisodeIdentifier are read from the stored record; the matching
      // arguments are not used.
      Sql.AppendLine(",r.deleteReason,r.universalEpisodeIdentifier");
      Sql.AppendLine($"from (select top 1 * from VH_Record where RecordID = {recordID} and AppType = 20000) r, ");
      Sql.AppendLine($" (select top 1 * from VH_Visit where RecordID = {recordID}) v, ");
      // ModuleType 20000 must match the AppType filter above and the fetch query; Operation 5 with
      // descending time selects the latest delete.
      Sql.AppendLine($"(select top 1 * from AUD_OperationAudit where RecordID = {recordID} and ModuleType = 20000 and Operation = 5 order by OperationTime desc) a");
      return new cCommand(eCommandType.TextStatement, Sql.ToString(), "");
    }
  }

}
