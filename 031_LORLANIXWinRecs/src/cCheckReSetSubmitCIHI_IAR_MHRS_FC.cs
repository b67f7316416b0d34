/*
 * Checks whether an institution and visit-date range has any records the reset can act on. Execute
 * rejects a zero institution or an invalid date with a silent false. Otherwise it runs the query
 * from Command and returns true only when that query yields at least one row, showing an error
 * message otherwise.
 */
using LORLANIX.Common;
using LORLANIX.DataAccess;
using System;
using System.Text;

namespace LORLANIX.WinRecs
{
    internal static class cCheckReSetSubmitCIHI_IAR_MHRS_FC
    {
        public static Boolean Execute(int institutionNumber, string dateFrom, string dateTo)
        {
            if (institutionNumber == 0 || !cCommonMethods.IsDate(dateFrom) || !cCommonMethods.IsDate(dateTo))
                return false;
            
            using (var ds = cDataAccess.GetInstance().RetrieveStatement(Command(institutionNumber, dateFrom, dateTo)))
            {
                // A null DataSet is treated like an empty result, so the user sees the message in
                // both cases.
                if (ds == null || ds.Tables[0].Rows.Count == 0)
                {
                    cShowMessageWindow.Execute(LORLANIX.ClassInterfaces.eMessageType.Error, "There are no records to re-set in this batch period");
                    return false;
                }

                return true;
            }
        } //Execute()

        private static LORLANIX.ClassInterfaces.ICommand Command(int institutionNumber, string dateFrom, string dateTo)
        {
            var sqlWhere = new StringBuilder();

            // Selects records present in all three tables whose submission and correction codes
            // match, that have at least one valid CCIM date, and whose visit date falls between
            // the two dates inclusive.
            sqlWhere.Append(" select r.RecordID from VH_Record r with(nolock) inner join MHRS_IAR_CCIM s with(nolock) on r.RecordID = s.RecordID inner join VH_Visit v with(nolock)  on r.RecordID = v.RecordID ");
            sqlWhere.Append(" where (r.IsProfile is null or r.IsProfile = 0) and r.AppType = 300000 ");  //User selects institution, batch period, clinic year.
            sqlWhere.Append(" and s.IAR_CCIM_IsSubmitted = 312912 and s.IAR_CCIM_IsCorrected = 312921 ");
            sqlWhere.Append(" and (isdate(DateCorrectedToCCIM) = 1 or isdate(DateSubmittedToCCIM) = 1) ");
            sqlWhere.Append(" and v.InstitutionNumber = ");
            sqlWhere.Append(institutionNumber);
            sqlWhere.Append(" and v.VisitDate between ");
            sqlWhere.Append(cCommonMethods.FormatVarchar(dateFrom));
            sqlWhere.Append(" and ");
            sqlWhere.Append(cCommonMethods.FormatVarchar(dateTo));

            return new cCommand(LORLANIX.ClassInterfaces.eCommandType.TextStatement, sqlWhere.ToString());
        } //Command()
    } //cCheckReSetSubmitCIHI_IAR_MHRS_FC
}
