/*
 * Reads back every import-error row recorded under one process ID from SDS_ImportErrorCIHI as a
 * DataSet, ordered by RecordID. Command builds the select text and Execute runs it through the
 * shared data-access instance.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using System.Data;
using System.Text;

namespace LORLANIX.WinRecs;

internal static class cFetchFileErrorImportCIHI_SDS_List
{
    public static DataSet Execute(long processID)
    {
        return cDataAccess.GetInstance().RetrieveStatement(Command(processID));
    }

    static ICommand Command(long processID)
    {
        var sql = new StringBuilder();
        sql.Append(" select [RecordID],[ImportDate],[FileName],[FacilityNumber],[FiscalYear],[FiscalPeriod],[BatchNumber],[AbstractNumber],[AbstractType],[ErrorType],[GroupCode],[FieldCode],[OccurrenceNumber],[ErrorNumber],[ErrorMessage],[OriginalData],[CIHIData],[CoderNumber],[DischargeDate],[ChartNumber] ");
        sql.Append(" from SDS_ImportErrorCIHI  with(nolock) where ProcessID = ");
        // The long is appended as plain digits, so the ID needs no quoting in the SQL text.
        sql.Append(processID);
        sql.Append(" order by RecordID");

        return new cCommand(eCommandType.StoredProcedure, sql.ToString(), "");
    }
}
