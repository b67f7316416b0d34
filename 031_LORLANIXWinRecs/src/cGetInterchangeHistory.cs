/*
 * Loads a record's interchange history as one table with five columns: a process-type label, the
 * process date formatted with the profile's date format, the process time, the user description,
 * and a state of 'User Saved' or 'System'. Execute returns null without querying when the record
 * ID is zero or less. Otherwise it runs the statement built by Command through cDataAccess.
 */
using LORLANIX.Common;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using System;
using System.Data;
using System.Text;

namespace LORLANIX.WinRecs
{
    internal static class cGetInterchangeHistory
    {
        public static DataSet Execute(ICoreController coreController,
                                      Int64 recordID)
        {
            if (recordID <= 0) return null;
            return cDataAccess.GetInstance().RetrieveStatement(Command(coreController, recordID));
        }

        /// <summary>
        /// Types 1 to 5 map to fixed labels, and any other type gives an empty string. The state is
        /// 'User Saved' when an audit row for the same record passes the operation, success and
        /// module-owner filters and has an operation time at or before the process date and time,
        /// compared in whole minutes by datediff. Otherwise the state is 'System'. The left join
        /// keeps history rows whose user has no profile, giving a null user description. Rows come
        /// newest first.
        /// </summary>
        private static ICommand Command(ICoreController coreController,
                                        Int64 recordID)
        {
            string dateFormat = cCommonMethods.GetSQLDateFormat(coreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.DateFormat));
          
            StringBuilder sb = new StringBuilder();

            sb.Append("select case ");
            sb.Append(" when i.Type = 1 then 'Batch Interface In' ");
            sb.Append(" when i.Type = 2 then 'HL7 Interface In' ");
            sb.Append(" when i.Type = 3 then '2.0 Conversion' ");
            sb.Append(" when i.Type = 4 then 'Batch Clone' ");
            sb.Append(" when i.Type = 5 then 'Batch Out' ");
            sb.Append(" else '' end as ProcessType, ");
            sb.Append($" dbo.ConvertToDateString(i.ProcessDate, {dateFormat}) as ProcessDate, ");
            sb.Append(" i.ProcessTime, l.UserDescription as UserID, ");
            sb.Append(" isnull((select top 1 'User Saved' from AUD_OperationAudit a where a.RecordID = i.RecordID and (a.ModuleOwner is null or a.ModuleOwner in (0,11)) and a.Operation = 4 and a.Successful = 1 and datediff(n, convert(datetime, i.ProcessDate + ' ' + i.ProcessTime), a.OperationTime) <= 0), 'System') ");
            sb.Append(" from VH_InterchangeHistory i with(nolock) left join USER_Profile l with(nolock) on l.RecordID = i.UserID where i.RecordID = @recordID ");
            sb.Append(" order by i.ProcessDate desc, i.ProcessTime desc ");

            cCommand command = new cCommand(eCommandType.TextStatement, sb.ToString(), "");
            // The record ID is bound as the @recordID parameter referenced in the where clause.
            command.Parameters.Include(new cParameter("@recordID", DbType.Int32, 0, recordID));
            return command;
        }
    }
}
