/*
 * Soft-deletes an edit by setting IsDelete to 1 on the ENGN_Edit row with the given RecordID. The
 * row stays in the table, and the list and count queries that require IsDelete null or 0 skip it.
 */
using System.Text;

using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.WinRecs
{
    static class cDeleteEditEngineList
    {
        public static void Execute(long recordID)
        {
            StringBuilder sb = new StringBuilder();

            sb.Append(" update ENGN_Edit set IsDelete = 1 where RecordID = ");
            sb.Append(recordID);

            cDataAccess.GetInstance().ExecuteStatement(new cCommand(eCommandType.TextStatement, sb.ToString()));
        }
    }
}
