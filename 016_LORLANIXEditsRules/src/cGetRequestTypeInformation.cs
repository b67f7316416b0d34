/*
 * Reads whether a request type is chargeable and whether it needs authorization, from
 * LU_ROI_RequestTypes by RecordID, with nulls returned as 0. Execute returns null for a type of 0
 * or less, and Command receives that same value under the name requesterID.
 */
using System.Data;
using LORLANIX.DataAccess;
using LORLANIX.ClassInterfaces;
using System.Text;

namespace LORLANIX.EditsRules
{
    public static class cGetRequestTypeInformation
    {
        #region Main
        public static DataSet Execute(long requestType)
        {
            if (requestType <= 0L)
            {
                return null;
            }

            return cDataAccess.GetInstance().RetrieveStatement(Command(requestType));
        }

        private static ICommand Command(long requesterID)
        {
            // SQL STATEMENT
            StringBuilder strSQL = new StringBuilder();

            strSQL.Append("select RequestChargeable = isnull([Chargeable], 0), AuthorizationRequired = isnull([AuthRequired], 0) from dbo.[LU_ROI_RequestTypes] with (nolock) where RecordID = ");
            // An unmatched type yields an empty table rather than zeros.
            strSQL.Append(requesterID);
            // RETURN COMMAND OBJECT
            return new cCommand(eCommandType.TextAdHocQuery, strSQL.ToString(), "");
        }
        #endregion
    }
}
