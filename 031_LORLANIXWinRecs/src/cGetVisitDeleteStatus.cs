/*
 * Reads IsDelete for one VH_Record row and returns it as an integer. A null value, a missing row
 * or a null DataSet all give 0.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using System.Data;
using System.Text;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// Fetch the delete status of the given RecordID
    /// </summary>
    internal static class cGetVisitDeleteStatus
    {
        public static int Execute(long recordID)
        {
            using DataSet ds = cDataAccess.GetInstance().RetrieveStatement(Command(recordID));
            // isnull in the query already turns a null IsDelete into 0, so this branch covers only
            // a null DataSet or an unknown RecordID.
            if (ds == null || ds.Tables[0].Rows.Count == 0)
            {
                return 0;
            }

            // The value goes through ToString and then ParseInteger. The CCRS deleted list accepts
            // 1 and 3, the CJRRH list only 1.
            return cCommonMethods.ParseInteger(ds.Tables[0].Rows[0][0].ToString());
        }

        private static ICommand Command(long recordID)
        {
            StringBuilder sbSelect = new StringBuilder();

            sbSelect.Append("select isnull(IsDelete, 0) from VH_Record with(nolock) ");
            sbSelect.Append(" where RecordID = ");
            sbSelect.Append(recordID);

            return new cCommand(eCommandType.TextStatement, sbSelect.ToString(), "");
        }
    }
}
