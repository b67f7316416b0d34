/*
 * Reads the stored NACRS import-error rows for one import process, ordered by RecordID, and hands
 * back the raw DataSet.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using System.Data;
using System.Text;

namespace LORLANIX.WinRecs
{
    internal static class cFetchFileImportErrorCIHI_NACRS_List
    {
        /// <summary>
        /// The caller receives the DataSet undisposed and owns it.
        /// </summary>
        public static DataSet Execute(long processID)
        {
            return cDataAccess.GetInstance().RetrieveStatement(Command(processID));
        }

        private static ICommand Command(long processID)
        {
            StringBuilder sql = new();

            sql.Append(" select [RecordID],[ImportDate],[FileName],[FacilityNumber],[FiscalYear],[FiscalPeriod],[AbstractNumber],[ErrorNumber],[ErrorMessage],[OriginalData],[CIHIData],[CoderNumber],[MISCode],[ChartNumber],[Gender],[BirthDate],[RegisterDate],[RegisterTime] " +
                " from NACRS_ImportErrorCIHI  with(nolock) where ProcessID = ");
            // processID is a long, so it is appended as digits: 42 gives "where ProcessID = 42".
            sql.Append(processID);
            sql.Append(" order by RecordID");

            return new cCommand(eCommandType.TextStatement, sql.ToString(), "");
        }
    }
}
