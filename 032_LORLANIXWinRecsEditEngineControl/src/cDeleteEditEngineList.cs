using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using System.Text;

namespace LORLANIX.WinRecs.EditEngineControls
{
    /// <summary>
    /// Deletes Editengine list from the Database
    /// </summary>
    internal static class cDeleteEditEngineList
    {

        /// <summary>
        /// Deletes the Edit item.
        /// </summary>
        /// <param name="recordID">Edit RecordID</param>
        public static void Execute(long recordID)
        {
            var sb = new StringBuilder();
            // A soft delete: the row stays and IsDelete 1 hides it from the lists and the use
            // checks.
            sb.Append(@" update ENGN_Edit set IsDelete = 1 where RecordID = ");
            sb.Append(recordID);
            //
            cDataAccess.GetInstance().ExecuteStatement(new cCommand(eCommandType.Sql, sb.ToString()));
        }

    } // End Class
}
