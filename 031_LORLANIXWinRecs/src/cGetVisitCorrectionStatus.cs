/*
 * Looks up the LU_LookUps ValidateCode that a record's VH_Status.IsCorrect points to. Execute
 * returns it passed through Left with 1 and upper-cased, or an empty string when the query finds
 * no row.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using System.Data;
using System.Text;

namespace LORLANIX.WinRecs
{
    /// <summary>
    ///  Fetches the correction status of the given recordID
    /// </summary>
    internal static class cGetVisitCorrectionStatus
    {
        public static string Execute(long recordID)
        {
            using DataSet ds = cDataAccess.GetInstance().RetrieveStatement(Command(recordID));
            // A null DataSet and an empty first table both give an empty string. The inner join
            // yields no row when either the status row or its lookup row is missing.
            if (ds == null || ds.Tables[0].Rows.Count == 0)
            {
                return "";
            }

            // Only the first column of the first row is read, even if more rows come back.
            return cCommonMethods.Left(ds.Tables[0].Rows[0][0].ToString(), 1).ToUpper();
        }

        private static ICommand Command(long recordID)
        {
            StringBuilder sbSelect = new StringBuilder();

            sbSelect.Append("select ValidateCode from LU_LookUps l with(nolock) ");
            sbSelect.Append("inner join VH_Status s with(nolock) ");
            sbSelect.Append("on l.RecordID = s.IsCorrect ");
            sbSelect.Append("where s.RecordID = ");
            sbSelect.Append(recordID);

            return new cCommand(eCommandType.TextStatement, sbSelect.ToString(), "");
        }
    }
}
