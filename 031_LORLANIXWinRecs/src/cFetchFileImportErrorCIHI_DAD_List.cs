/*
 * Lists the import error rows saved under one process ID, the ID that
 * cGetFileImportErrorCIHI_DAD_ProcessID finds from a file name.
 */
using LORLANIX.ClassInterfaces;
using System.Text;
using LORLANIX.DataAccess;
using System.Data;

namespace LORLANIX.WinRecs
{
    internal static class cFetchFileImportErrorCIHI_DAD_List
    {
        /// <summary>
        /// The returned DataSet is not disposed here, so the caller owns it and should dispose it
        /// when done.
        /// </summary>
        public static DataSet Execute(long processID)
        {
            return cDataAccess.GetInstance().RetrieveStatement(Command(processID));
        }
        #region Commands
        private static ICommand Command(long processID)
        {
            StringBuilder sqlStatement = new();
            sqlStatement.Append(" select [RecordID],[ImportDate],[FileName],[FacilityNumber],[FiscalYear],[FiscalPeriod],[BatchNumber],[AbstractNumber],[AbstractType],[ErrorType],[GroupCode],[FieldCode],[OccurrenceNumber],[ErrorNumber],[ErrorMessage],[OriginalData],[CIHIData],[CoderNumber],[DischargeDate],[ChartNumber] ");
            sqlStatement.Append(" from DAD_ImportErrorCIHI  with(nolock) where ProcessID = ");
            sqlStatement.Append(processID);
            // Rows come back in ascending RecordID order. ProcessID is used only as the filter and
            // is not among the selected columns.
            sqlStatement.Append(" order by RecordID");
            return new cCommand(eCommandType.TextAdHocQuery, sqlStatement.ToString());
        }
        #endregion
    }
}
