using System;
using System.Data;
using System.Text;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.ClassInterfaces;
using System.Linq;

namespace LORLANIX.Tools{
    /// <summary>
    /// Fetch the locked state of a visit
    /// </summary>
    public static class cAccessChartLock{
        /// <summary>
        /// Checks the locked state of the record id
        /// if locked returns true
        /// else returns false
        /// </summary>
        /// <returns>Locked State</returns>
        /// <param name="recordID">RecordID of the visit</param>
        public static bool Execute(long recordID){
            // Starts as locked and becomes unlocked only when no lock row exists for the record.
            Boolean locked = true;
            DataSet dataset = cDataAccess.GetInstance().RetrieveStatement(Command(recordID));
            using (dataset) {
                // A failed fetch returning null is treated as unlocked.
                if (dataset == null || dataset.Tables[0].Rows.Count == 0) {
                    locked = false;
                }
            } dataset = null;
            return locked;
        }
        /// <summary>
        /// Builds the command to be used to 
        /// check if a visit is locked
        /// </summary>
        /// <returns>SQL Command object</returns>
        /// <param name="recordID">RecordID of the visit</param>
        private static ICommand Command(long recordID) {
            StringBuilder commandString = new StringBuilder();
            // Any row for the record counts as a lock; the row contents are not inspected.
            commandString.Append("select * from [dbo].[CPI_ChartLocked] with (nolock) where RecordID = ");
            // recordID is a long, so appending it yields only digits in the SQL text.
            commandString.Append(recordID);
            return new cCommand(eCommandType.TextAdHocQuery, commandString.ToString(), "");
        }
    }
}
