/*
 * Runs the given SQL text as a plain statement through the shared data access instance and returns
 * the resulting DataSet unchanged.
 */
using System;
using System.Data;


using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Common;

namespace LORLANIX.WinRecs {
    static class cFetchBatchRecordList {

        public static DataSet Execute(String batchRecordListSQL) {

            ICommand command = new cCommand(eCommandType.TextStatement, batchRecordListSQL);

            return cDataAccess.GetInstance().RetrieveStatement(command);


        }
    }
}
