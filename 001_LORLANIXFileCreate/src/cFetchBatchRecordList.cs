/*
 * Runs the given SQL as an ad hoc query and returns the DataSet without disposing it, so the
 * caller must dispose it.
 */
using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.FileCreate;

internal static class cFetchBatchRecordList
{
    public static DataSet Execute(string batchRecordListSQL)
    {
        return cDataAccess.GetInstance().RetrieveStatement(new cCommand(eCommandType.TextAdHocQuery, batchRecordListSQL, ""));
    }
}
