using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using System.Data;
using System.Text;

namespace LORLANIX.WinRecs.EditEngineControls
{
    /// <summary>
    /// Fetches the edit history from the system.
    /// </summary>
    internal static class cFetchEditHistory
    {

        /// <summary>
        /// Fetches the edit history
        /// </summary>
        /// <param name="engineRuleType">Rule type</param>
        /// <param name="recordID">Record ID</param>
        /// <param name="appID">App ID</param>
        /// <returns>The DataSet containing the Edit History. The caller must dispose of the data set.</returns>  
        public static DataSet Execute(eEngineRuleType engineRuleType, long recordID, eModuleID appID)
        {
            return cDataAccess.GetInstance().RetrieveStatement(Command(engineRuleType, recordID, appID));
        }


        /// <summary>
        /// Builds the command to the database.
        /// </summary>
        /// <param name="engineRuleType">Rule type</param>
        /// <param name="recordID">Record ID</param>
        /// <param name="appID">App ID</param>
        /// <returns></returns>
        private static ICommand Command(eEngineRuleType engineRuleType, long recordID, eModuleID appID)
        {
            var sb = new StringBuilder();
            //
            sb.Append(@"select (select l.UserDescription from U_Users l  with(nolock) where l.Code = a.UserID) as UserID, a.OperationTime ");
            sb.Append(@"from AUD_EMTOperation a  with(nolock) ");
            // Only successful updates are listed. Other audited operations on the same record are
            // left out.
            sb.Append(@"where a.Successful = 1 and a.Operation = ");
            sb.Append((int)eOperation.Update);
            sb.Append(@" and a.EngineRuleType = ");
            sb.Append((int)engineRuleType);
            sb.Append(@" and a.RecordID = ");
            sb.Append(recordID);    
            sb.Append(@" and a.AppID = ");
            sb.Append((int)appID);
            // Newest change first.
            sb.Append(@" order by a.OperationTime desc ");
            //
            return new cCommand(eCommandType.Sql, sb.ToString());
        }


    } // End Class
}
