/*
 * Runs a caller-supplied SQL text statement through the injected data access. The result comes
 * back either as a whole DataSet or, read row by row, as the list of first-column values used as
 * record ids.
 */
using System;
using System.Collections.Generic;
using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.BatchInterchange.DataLayer
{
     internal class cFetchBatchRecordList
     {
        private readonly IDataAccess _db;

        public cFetchBatchRecordList(IDataAccess db)
        {
            _db = db;
        }

        public DataSet Execute(string batchRecordListSQL)
        {
            return _db.RetrieveStatement(new cCommand(eCommandType.TextStatement, batchRecordListSQL, ""));
        }

        public IEnumerable<long> GetRecordIdList(string batchRecordListSQL)
        {
            var result = new List<long>();
            var cmd = new cCommand(eCommandType.TextStatement, batchRecordListSQL, "");
            _db.ExecuteReader(cmd, record => 
            {
                // Only column 0 of each row is read, so the query must select the id first; a
                // DBNull or non-numeric value makes Convert.ToInt64 throw instead of being
                // skipped.
                var recordId = Convert.ToInt64(record.GetValue(0));
                result.Add(recordId);
            });
            return result;
        }

     }
}
