/*
 * Reads every CIHI import-error row stored under one process ID, ordered by RecordID. The rows
 * come back as a DataSet whose columns follow the select list.
 */
using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.WinRecs
{
    internal static class cFetchFileErrorImportCIHI_NACRS_List
    {
        public static DataSet Execute(long processID)
        {
            return cDataAccess.GetInstance().RetrieveStatement(Command(processID));
        }

        private static ICommand Command(long processID)
        {
            var sql = new System.Text.StringBuilder();

            sql.Append(" select [RecordID],[ImportDate],[FileName],[FacilityNumber],[FiscalYear],[FiscalPeriod],[AbstractNumber],[ErrorNumber],[ErrorMessage],[OriginalData],[CIHIData],[CoderNumber],[MISCode],[ChartNumber],[Gender],[BirthDate],[RegisterDate],[RegisterTime] ");
            // with(nolock) reads without shared locks, so rows from an insert that has not yet
            // committed may appear.
            sql.Append(" from NACRS_ImportErrorCIHI with(nolock) where ProcessID = ");
            // processID is a long, so the appended text is always a plain number.
            sql.Append(processID);
            sql.Append(" order by RecordID");

            return new cCommand(eCommandType.TextAdHocQuery, sql.ToString(), "");
        }
    }
}
