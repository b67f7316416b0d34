/*
 * Reads the stored FIM motor and cognitive scores, rehab group, rehab patient group, weight and
 * stay values saved for one record in VALREFEN_FIM_RPG, returning the DataSet for the caller to
 * dispose.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using System;
using System.Data;
using System.Text;

namespace LORLANIX.ModuleManagement
{
    internal static class cFetchGrouperRPG
    {
        public static DataSet Execute(long recordID, Int32 grouperYear)
        {
            IDataAccess db = cDataAccess.GetInstance();
            return db.RetrieveStatement(Command(recordID, grouperYear));
        }

        private static ICommand Command(long recordID, Int32 grouperYear)
        {
            StringBuilder query = new StringBuilder();

            query.Append(" select FIM_Motor,FIM_Cognitive,RehabGroup,RehabPatientGroup,Weight,ShortStay,LongStay from VALREFEN_FIM_RPG with (nolock) where RecordID = ");
            // recordID is a long, so appending it writes only its digits into the statement text.
            query.Append(recordID);

            return new cCommand(eCommandType.TextStatement, query.ToString());
        }
    }
}
