/*
 * Decides whether a reset may go ahead for one institution system and discharge date range.
 * Execute first checks the three file settings without touching the database. It then runs a query
 * for matching visit records and tells the user when there are none. The filters match those of
 * the updates in cReSetFileSubmitCIHI_DAD, but this query also requires IsFileCreate 2082, a
 * record not marked deleted, and a joined CPI_Record row for the patient.
 */
using LORLANIX.ClassInterfaces;
using System.Text;
using LORLANIX.DataAccess;
using LORLANIX.Common;
using System.Data;

namespace LORLANIX.WinRecs
{
    internal static class cCheckReSetFileSubmitCIHI_DAD
    {
        public static bool Execute(IFileSettings fileSettings)
        {
            // Returns false with no message when ParseLong gives zero for the institution or when
            // either date fails IsDate. The information message below is shown only after a query
            // has run.
            if (cCommonMethods.ParseLong(fileSettings[eFileSetting.InstitutionSystem]) == 0 || !cCommonMethods.IsDate(fileSettings[eFileSetting.DateFrom]) || !cCommonMethods.IsDate(fileSettings[eFileSetting.DateTo]))
                return false;

            using var dataSet = cDataAccess.GetInstance().RetrieveStatement(Command(fileSettings));

            // A null result and an empty first table are handled the same way: both show the
            // message and return false.
            if (dataSet == null || dataSet.Tables[0].Rows.Count == 0)
            {
                cShowMessageWindow.Execute(eMessageType.Information, "There are no records to re-set in this batch period");
                return false;
            }
            return true;
        }
        #region Commands
        private static ICommand Command(IFileSettings fileSettings)
        {
            StringBuilder sqlStatement = new();
            sqlStatement.Append(" select v.RecordID from VH_Record r  with(nolock) inner join VH_Status s  with(nolock) on r.RecordID = s.RecordID inner join VH_Visit v with(nolock)  on r.RecordID = v.RecordID inner join CPI_Record c  with(nolock) on r.PatientID = c.RecordID ");
            sqlStatement.Append(" where (r.IsProfile is null or r.IsProfile = 0) and r.AppType = 10000 ");
            sqlStatement.Append(" and (r.IsDelete is null or r.IsDelete = 0) ");
            sqlStatement.Append(" and s.IsFileCreate = 2082 ");
            sqlStatement.Append(" and v.InstitutionNumber = ");
            sqlStatement.Append(cCommonMethods.ParseLong(fileSettings[eFileSetting.InstitutionSystem]));
            sqlStatement.Append(" and v.DischargeDate between ");
            sqlStatement.Append(cCommonMethods.FormatVarchar(fileSettings[eFileSetting.DateFrom]));
            sqlStatement.Append(" and ");
            sqlStatement.Append(cCommonMethods.FormatVarchar(fileSettings[eFileSetting.DateTo]));
            return new cCommand(eCommandType.TextAdHocQuery, sqlStatement.ToString());
        }
        #endregion
    }
}
