/*
 * Writes one AUD_Purge audit row for a NACRS record, where AppType and ModuleType are 30000 rather
 * than the 300000 used by the MHRS variant. Execute passes the statement built by Command straight
 * to the shared cDataAccess instance and returns nothing. The IDs, encounter and visit data,
 * delete reason and episode identifier come from VH_Record, VH_Visit and the newest audit row. The
 * remaining columns come from the caller's strings. Since the statement reads VH_Record and
 * VH_Visit, it only inserts something while those rows still exist.
 */
using LORLANIX.Common;
using LORLANIX.DataAccess;
using System.Text;
namespace LORLANIX.WinRecs
{
    public static class cAuditPurgeNACRS
    {
        public static void Execute
        (string dateformat, long userID, string coderNo, long appID, long recordID,
         string hospLink, string instNo, string chartNo, string patName, string encNo, string encSeq,
         string visitDate, string visitTime, string batYear, string batPer, string abstNo, string fileDate,
         string isComplete, string isValid, string isFile, string isCorrect, string delCoder, string delDate, string delTime, string deleteReason,
         string universalEpisodeIdentifier)
        {
            cDataAccess.GetInstance().ExecuteStatement(
                Command(dateformat, userID, coderNo, appID, recordID, hospLink, instNo, chartNo, patName, encNo, encSeq, visitDate, visitTime, batYear, batPer, abstNo, 
                        fileDate, isComplete, isValid, isFile, isCorrect, delCoder, delDate, delTime, deleteReason, universalEpisodeIdentifier));
        }

        /// <summary>
        /// Values are matched to insert columns by position, so the select list must keep the
        /// 29-column order. This statement differs from the MHRS one only in the 30000 filters and
        /// in the batch fields: BatchNumber gets null and AbstractNumber gets abstNo.
        /// </summary>
        private static ClassInterfaces.ICommand Command(
        string dateformat, long userID, string coderNo, long appID, long recordID,
        string hospLink, string instNo, string chartNo, string patName, string encNo, string encSeq,
        string visitDate, string visitTime, string batYear, string batPer, string abstNo, string fileDate,
        string isComplete, string isValid, string isFile, string isCorrect, string delCoder, string delDate, string delTime, string deleteReason,
        string universalEpisodeIdentifier)
        {
            StringBuilder sb = new StringBuilder();

            sb.Append(" insert into [AUD_Purge] ");
            sb.Append(" ([ModuleType],[AppID],[RecordID],[InstitutionNumber],[ChartNumber],[FullName],[EncounterNumber],[EncounterSequence],[VisitDate],[VisitTime] ");
            sb.Append(" ,[DeleteUserID],[DeleteCoder],[DeleteDate],[DeleteTime],[PurgeUserID],[PurgeCoder],[PurgeDate],[PurgeTime] ");
            sb.AppendLine(" ,[CIHIDateSent],[BatchYear],[BatchPeriod],[BatchNumber],[AbstractNumber],[IsComplete],[IsValid],[IsFileCreate],[IsFileCorrect],[DeleteReason],UniversalEpisodeIdentifier) ");
            sb.Append(" select r.AppType, r.AppID, r.RecordID, ");
            sb.Append(cCommonMethods.FormatVarchar(instNo));
            sb.Append(",");
            sb.Append(cCommonMethods.FormatVarchar(chartNo));
            sb.Append(",");
            // patName is cut to 100 characters with Left before it fills FullName. Both coder
            // strings below are limited to 50 the same way.
            sb.Append(cCommonMethods.FormatVarchar(cCommonMethods.Left(patName, 100)));
            sb.Append(",v.EncounterNumber,v.EncounterSequence,v.VisitDate,v.VisitTime");
            sb.Append(", a.UserID,");
            sb.Append(cCommonMethods.FormatVarchar(cCommonMethods.Left(delCoder, 50)));
            sb.Append(",");
            // The same audit OperationTime fills both DeleteDate and DeleteTime. Just after,
            // PurgeUserID and PurgeCoder come from the caller.
            sb.Append("a.OperationTime,a.OperationTime,");
            sb.Append(userID);
            sb.Append(",");
            sb.Append(cCommonMethods.FormatVarchar(cCommonMethods.Left(coderNo, 50)));
            sb.Append(", getdate(), getdate(),");

            // fileDate is converted from dateformat first. A value that IsDate rejects, such as a
            // blank or malformed entry, becomes null in CIHIDateSent.
            fileDate = cCommonMethods.FormatSystemDateBaseFormat(dateformat, fileDate);
            if (cCommonMethods.IsDate(fileDate))
            {
                sb.Append(cCommonMethods.FormatVarchar(fileDate));
            }
            else
            {
                sb.Append("null");
            }

            sb.Append(",");
            sb.Append(cCommonMethods.FormatVarchar(batYear));
            sb.Append(",");
            sb.Append(cCommonMethods.FormatVarchar(batPer));
            // The null fills BatchNumber, and abstNo, as given by the caller, fills
            // AbstractNumber.
            sb.Append(",null,");
            sb.Append(cCommonMethods.FormatVarchar(abstNo));
            sb.Append(",");
            sb.Append(cCommonMethods.FormatVarchar(isComplete));
            sb.Append(",");
            sb.Append(cCommonMethods.FormatVarchar(isValid));
            sb.Append(",");
            sb.Append(cCommonMethods.FormatVarchar(isFile));
            sb.Append(",");
            sb.Append(cCommonMethods.FormatVarchar(isCorrect));
            sb.AppendLine(",r.deleteReason,r.universalEpisodeIdentifier");

            // The derived tables are cross-joined, and each holds at most one row. The insert
            // therefore adds one row when the record, a visit and an Operation 5 audit row all
            // exist, and zero rows otherwise.
            sb.AppendLine($"from (select top 1 * from VH_Record where RecordID = {recordID} and AppType = 30000) r, ");
            sb.AppendLine($" (select top 1 * from VH_Visit where RecordID = {recordID}) v, ");
            // Descending OperationTime picks the latest such audit entry for the delete user and
            // time.
            sb.AppendLine($"(select top 1 * from AUD_OperationAudit where RecordID = {recordID} and ModuleType = 30000 and Operation = 5 order by OperationTime desc) a");

            return new cCommand(ClassInterfaces.eCommandType.TextStatement, sb.ToString());
        }
    }
}
