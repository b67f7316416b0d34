using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using System.Text;

namespace LORLANIX.WinRecs.EditEngineControls
{
    /// <summary>
    /// Deletes Editengine Logical list from the Database
    /// </summary>
    internal static class cDeleteEditLogicalList
    {

        /// <summary>
        /// Deletes the Edit Logical item.
        /// </summary>
        /// <param name="recordID">Edit Logical RecordID</param>
        public static bool Execute(long recordID)
        {
            var sb = new StringBuilder();
            // A soft delete: the row stays and IsDelete 1 hides it from the logic list and the use
            // checks.
            sb.Append(@" update ENGN_LogicalCondition set IsDelete = 1 where RecordID = ");
            sb.Append(recordID);
            //
            cDataAccess.GetInstance().ExecuteStatement(new cCommand(eCommandType.Sql, sb.ToString()));
            // Always returns true. An exception from ExecuteStatement reaches the caller instead.
            return true;
        }


    } // End Class
}
