/*
 * Loads every import error row stored under one process ID from SDS_ImportErrorCIHI, sorted by
 * RecordID, and returns the DataSet without examining it. It reads back the columns written by
 * cSaveFileImportErrorCIHI_SDS, and uses ProcessID only as the filter.
 */
namespace LORLANIX.WinRecs
{
    using System;
    using System.Data;
    using System.Text;

    using LORLANIX.ClassInterfaces;
    using LORLANIX.DataAccess;

    /// <summary>
    /// Windows Client Class
    /// </summary>
    /// <remarks>
    /// Methods detailed within
    /// <see cref="cFetchFileImportErrorCIHI_SDS_List.Execute"/>
    /// <see cref="cFetchFileImportErrorCIHI_SDS_List.Command"/>
    /// </remarks>
    internal static class cFetchFileImportErrorCIHI_SDS_List
    {
        public static DataSet Execute(Int64 processID)
        {
            return cDataAccess.GetInstance().RetrieveStatement(Command(processID));
        }

        private static ICommand Command(Int64 processID)
        {
            StringBuilder builder = new();

            // The columns follow the same order as the insert in cSaveFileImportErrorCIHI_SDS,
            // minus ProcessID. Result column positions therefore match that insert with ProcessID
            // removed, for example FileName is the third column.
            builder.Append(" select " +
                        "[RecordID]" +
                        ",[ImportDate]" +
                        ",[FileName]" +
                        ",[FacilityNumber]" +
                        ",[FiscalYear]" +
                        ",[FiscalPeriod]" +
                        ",[BatchNumber]" +
                        ",[AbstractNumber]" +
                        ",[AbstractType]" +
                        ",[ErrorType]" +
                        ",[GroupCode]" +
                        ",[FieldCode]" +
                        ",[OccurrenceNumber]" +
                        ",[ErrorNumber]" +
                        ",[ErrorMessage]" +
                        ",[OriginalData]" +
                        ",[CIHIData]" +
                        ",[CoderNumber]" +
                        ",[DischargeDate]" +
                        ",[ChartNumber] ");
            builder.Append(" from SDS_ImportErrorCIHI  with(nolock) ");
            builder.Append("where ProcessID = ");
            builder.Append(processID);
            // Without an order by, SQL gives no defined row order. Sorting by RecordID makes the
            // order repeatable between calls.
            builder.Append(" order by RecordID");

            return new cCommand(eCommandType.TextStatement, builder.ToString());
        }
    }
}
