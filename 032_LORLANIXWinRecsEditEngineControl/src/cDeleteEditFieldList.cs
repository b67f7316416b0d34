using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using System.Text;

namespace LORLANIX.WinRecs.EditEngineControls
{
    /// <summary>
    /// Deletes Editengine Field list from the Database
    /// </summary>
    internal static class cDeleteEditFieldList
    {
        /// <summary>
        /// Deletes the Edit Field item.
        /// </summary>
        /// <param name="recordID">Edit Field RecordID</param>
        public static bool Execute(long recordID)
        {
            var sb = new StringBuilder();
            // A soft delete: the row stays and IsDelete 1 hides it from the field list and the use
            // checks.
            sb.Append(@" update ENGN_FieldCondition set IsDelete = 1 where RecordID = ");
            sb.Append(recordID);
            //
            cDataAccess.GetInstance().ExecuteStatement(new cCommand(eCommandType.Sql, sb.ToString()));
            // Always returns true. An exception from ExecuteStatement reaches the caller instead.
            return true;
        }

    } // End Class
}
