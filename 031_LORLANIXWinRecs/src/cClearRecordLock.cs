/*
 * Removes LOCK_Record rows for visits of one institution whose visit date falls within a range.
 * Command builds a single delete from the three arguments, and Execute sends it through the data
 * access layer. Execute then returns true once ExecuteStatement returns.
 */
namespace LORLANIX.WinRecs
{
    using System.Text;

    using LORLANIX.ClassInterfaces;
    using LORLANIX.Common;
    using LORLANIX.DataAccess;

    /// <summary>
    /// Windows Client Class
    /// </summary>
    /// <remarks>
    /// Methods detailed within
    /// <see cref="cClearRecordLock.Execute"/>
    /// <see cref="cClearRecordLock.Command"/>
    /// </remarks>
    internal static class cClearRecordLock
    {
        public static bool Execute(int institutionNumber, string dateFrom, string dateTo)
        {
            cDataAccess.GetInstance().ExecuteStatement(Command(institutionNumber, dateFrom, dateTo));

            return true;
        }

        /// <summary>
        /// Only LOCK_Record rows are deleted. VH_Visit is joined solely to select records by
        /// institution and visit date, and its rows stay in place.
        /// </summary>
        private static ICommand Command(int institutionNumber, string dateFrom, string dateTo)
        {
            StringBuilder builder = new();

            builder.Append("delete ");
            builder.Append("[dbo].[LOCK_Record] ");
            builder.Append("from ");
            builder.Append("[dbo].[LOCK_Record] l inner join VH_Visit v");
            builder.Append(" on l.RecordID = v.RecordID ");
            builder.Append("where v.InstitutionNumber = ");
            builder.Append(institutionNumber);
            // This filters on VisitDate, not the DischargeDate used by the reset queries, and
            // between includes both end dates.
            builder.Append(" and v.VisitDate between ");
            builder.Append(cCommonMethods.FormatVarchar(dateFrom));
            builder.Append(" and ");
            builder.Append(cCommonMethods.FormatVarchar(dateTo));
            // The tab keeps this clause separated from the preceding quoted date in the SQL text.
            builder.Append("\tand AppType > 0 ");

            return new cCommand(eCommandType.TextStatement, builder.ToString());
        }
    }
}
