/*
 * Finds the latest submission or correction time among submitted records for one institution and
 * visit-date range. Execute returns an empty string for a zero institution or an invalid date.
 * Otherwise it returns the single value the query from Command yields.
 */
using LORLANIX.Common;
using LORLANIX.DataAccess;
using System.Text;

namespace LORLANIX.WinRecs
{
    internal static  class cGetLastFileDate_CIHI_IAR_MHRS
    {
        public static string Execute(int institutionNumber, string dateFrom, string dateTo)
        {
            if (institutionNumber == 0 || !cCommonMethods.IsDate(dateFrom) || !cCommonMethods.IsDate(dateTo))
                return "";

            using (var ds = cDataAccess.GetInstance().RetrieveStatement(Command(institutionNumber,dateFrom, dateTo)))
            {
                // The query aggregates with max inside isnull, so it returns one row even when
                // nothing matches; in that case the empty string comes from the query itself.
                if (ds == null || ds.Tables[0].Rows.Count == 0)
                    return  "";
                
                return ds.Tables[0].Rows[0][0].ToString();
            }
        } //Execute()

        private static LORLANIX.ClassInterfaces.ICommand Command(int institutionNumber, string dateFrom, string dateTo)
        {
            var sqlWhere = new StringBuilder();

            // Per row the corrected date and time win when the corrected date is valid, else the
            // submitted ones. Style 120 formats the maximum as yyyy-mm-dd hh:mi:ss, 19 characters,
            // which fits varchar(20).
            sqlWhere.Append(" select isnull(convert(varchar(20), max((case when isdate(DateCorrectedToCCIM) = 1 then ");
            sqlWhere.Append(" cast(DateCorrectedToCCIM + ' ' + TimeCorrectedToCCIM as datetime) else ");
            sqlWhere.Append(" cast(DateSubmittedToCCIM + ' ' +  TimeSubmittedToCCIM as datetime) end)), 120), '') ");
            sqlWhere.Append(" from VH_Record r with(nolock) inner join MHRS_IAR_CCIM s with(nolock) on r.RecordID = s.RecordID inner join VH_Visit v with(nolock)  on r.RecordID = v.RecordID ");
            sqlWhere.Append(" where (r.IsProfile is null or r.IsProfile = 0) and r.AppType = 300000 ");  //User selects institution, batch period, clinic year.
            sqlWhere.Append(" and s.IAR_CCIM_IsSubmitted = 312912 ");
            sqlWhere.Append(" and (isdate(DateCorrectedToCCIM) = 1 or isdate(DateSubmittedToCCIM) = 1) ");
            sqlWhere.Append(" and v.InstitutionNumber = ");
            sqlWhere.Append(institutionNumber);
            sqlWhere.Append(" and v.VisitDate between ");
            sqlWhere.Append(cCommonMethods.FormatVarchar(dateFrom));
            sqlWhere.Append(" and ");
            sqlWhere.Append(cCommonMethods.FormatVarchar(dateTo));

            return new cCommand(LORLANIX.ClassInterfaces.eCommandType.TextStatement, sqlWhere.ToString());
        } //Command()
    } //cGetLastFileDate_CIHI_IAR_MHRS
}
