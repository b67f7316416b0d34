/*
 * Deletes the single dbo.LOC_Activity row matching RecordID by building a text SQL statement and
 * running it through the shared cDataAccess instance.
 */
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.WinRecs
{
    internal static class cLOC_DeleteActivity
    {
        internal static bool Execute(long RecordID)
        {
            cDataAccess.GetInstance().ExecuteStatement(Command(RecordID));


            // Returns true unconditionally; nothing from ExecuteStatement is inspected here.
            return true;
        }

        private static ICommand Command(long RecordID)
        {
            StringBuilder sbSQL = new StringBuilder();

            sbSQL.AppendLine("delete from dbo.LOC_Activity where RecordID = " + RecordID.ToString());

            return new cCommand(eCommandType.TextStatement, sbSQL.ToString(), "");
        }
    }
}
