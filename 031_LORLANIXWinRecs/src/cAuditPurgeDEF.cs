/*
 * Writes one audit row into AUD_Purge for a record in DEF_Record, using a smaller set of 15
 * columns than the other purge-audit writers. Execute passes its arguments to Command, which
 * builds an INSERT ... SELECT. That statement combines caller strings with the record row and the
 * newest audit row of module 2070000, operation 5. It reads DEF_Record, so it must run before
 * cPurgeDEF.Execute deletes that row.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using System.Text;

namespace LORLANIX.WinRecs
{
    public static class cAuditPurgeDEF
    {
        #region public static void Execute(string dateformat, long userID, string coderNo, long recordID, string hospLink, string chartNo, string patName, string headerNo, string delCoder, string delDate, string delTime, string deleteReason)
        public static void Execute(
            string dateformat,
            long userID,
            string coderNo,
            long recordID,
            string hospLink,
            string chartNo,
            string patName,
            string headerNo,
            string delCoder,
            string delDate,
            string delTime,
            string deleteReason)
        {
            cDataAccess.GetInstance().ExecuteStatement(
                Command(
                    dateformat,
                    userID,
                    coderNo,
                    recordID,
                    hospLink,
                    chartNo,
                    patName,
                    headerNo,
                    delCoder,
                    delDate,
                    delTime,
                    deleteReason));
        }
        #endregion

        #region private static ICommand Command(string dateformat, long userID, string coderNo, long recordID, string hospLink, string chartNo, string patName, string headerNo, string delCoder, string delDate, string delTime, string deleteReason)
        /// <summary>
        /// Builds the SQL text, in which the 15 select values fill the 15 listed columns by
        /// position.
        /// </summary>
        private static ICommand Command(
            string dateformat,
            long userID,
            string coderNo,
            long recordID,
            string hospLink,
            string chartNo,
            string patName,
            string headerNo,
            string delCoder,
            string delDate,
            string delTime,
            string deleteReason)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(" insert into [AUD_Purge] ");
            sb.Append(" ([ModuleType],[AppID],[RecordID],[ChartNumber],[FullName],[EncounterNumber]");
            sb.AppendLine(" ,[DeleteUserID],[DeleteCoder],[DeleteDate],[DeleteTime],[PurgeUserID],[PurgeCoder],[PurgeDate],[PurgeTime],[DeleteReason]) ");

            // ModuleType and AppID are both written as the literal 2070000, the same value the
            // audit subquery filters on. The aliases in this select do not affect which column a
            // value lands in, because the insert maps by position.
            sb.Append(" select AppType = 2070000, AppID = 2070000, r.RecordID, ");
            sb.Append(cCommonMethods.FormatVarchar(chartNo));
            sb.Append(",");
            sb.Append(cCommonMethods.FormatVarchar(cCommonMethods.Left(patName, 100)));
            sb.Append(",");
            // headerNo fills the EncounterNumber column.
            sb.Append(cCommonMethods.FormatVarchar(headerNo));
            sb.Append(", a.UserID,");
            sb.Append(cCommonMethods.FormatVarchar(cCommonMethods.Left(delCoder, 50)));
            sb.Append(",");
            // DeleteDate and DeleteTime both receive the latest audit row's OperationTime.
            sb.Append("a.OperationTime,a.OperationTime,");
            sb.Append(userID);
            sb.Append(",");
            sb.Append(cCommonMethods.FormatVarchar(cCommonMethods.Left(coderNo, 50)));
            // PurgeDate and PurgeTime both come from getdate(). The comma that separates them from
            // DeleteReason is supplied by the next append.
            sb.Append(", getdate(), getdate()");
            sb.AppendLine(",r.deleteReason");
            // Only two derived tables are cross-joined here, with no visit table and no AppType
            // filter on DEF_Record. If either one is empty, no audit row is inserted.
            sb.AppendLine("from (select top 1 * from DEF_Record where RecordID = " + recordID + ") r, ");
            sb.AppendLine("(select top 1 * from AUD_OperationAudit where RecordID = " + recordID + " and ModuleType = 2070000 and Operation = 5 order by OperationTime desc) a");

            // Returns the text as a text statement for Execute to run.
            return new cCommand(eCommandType.TextStatement, sb.ToString(), string.Empty);
        }
        #endregion
    }
}
