/*
 * Looks up the start and end dates of a batch for one record ID and batch year in
 * LU_MaintBatchDateRangeBC. It returns the DataSet from the data access layer as received.
 */
namespace LORLANIX.WinRecs
{
    using System;
    using System.Data;
    using System.Text;

    using LORLANIX.ClassInterfaces;
    using LORLANIX.Common;
    using LORLANIX.DataAccess;

    /// <summary>
    /// Windows Client Class
    /// </summary>
    /// <remarks>
    /// Methods detailed within
    /// <see cref="cFetchBatchPeriodDates.Execute"/>
    /// <see cref="cFetchBatchPeriodDates.Command"/>
    /// </remarks>
    internal static class cFetchBatchPeriodDates
    {
        /// <summary>
        /// Nothing here checks the row count or disposes the DataSet, so both are left to the
        /// caller.
        /// </summary>
        public static DataSet Execute(Int32 recordID, Int32 batchYear)
        {
            return cDataAccess.GetInstance().RetrieveStatement(Command(recordID, batchYear));
        }

        private static ICommand Command(Int32 recordID, Int32 batchYear)
        {
            StringBuilder builder = new();

            // Both arguments are integers, so they are appended into the SQL text without quotes.
            builder.Append(" select StartDate,EndDate from LU_MaintBatchDateRangeBC with(nolock)  where RecordID = ");
            builder.Append(recordID);
            builder.Append(" and BatchYear = ");
            builder.Append(batchYear);

            return new cCommand(eCommandType.TextStatement, builder.ToString());
        }
    }
}
