/*
 * Loads all stored CIHI DAD import error rows for one process ID as a DataSet, ordered by
 * RecordID. Execute passes the ad hoc SQL built in Command to the shared cDataAccess instance.
 */
using System.Data;
using System.Text;

using LORLANIX.DataAccess;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    internal static class cFetchFileErrorImportCIHI_DAD_List
    {
        public static DataSet Execute(long processID)
        {
            return cDataAccess.GetInstance().RetrieveStatement(Command(processID));
        }

        private static ICommand Command(long processID)
        {
            StringBuilder sql = new StringBuilder();

            sql.Append(" select [RecordID],[ImportDate],[FileName],[FacilityNumber],[FiscalYear],[FiscalPeriod],[BatchNumber],[AbstractNumber],[AbstractType],[ErrorType],[GroupCode],[FieldCode],[OccurrenceNumber],[ErrorNumber],[ErrorMessage],[OriginalData],[CIHIData],[CoderNumber],[DischargeDate],[ChartNumber] ");
            // The process ID is a long, so it is appended as a bare number with no quoting.
            sql.Append(" from DAD_ImportErrorCIHI  with(nolock) where ProcessID = ");
            sql.Append(processID);
            sql.Append(" order by RecordID");

            return new cCommand(eCommandType.TextAdHocQuery, sql.ToString(), "");
        }
    }
}
