/*
 * Lists RecordID and EditName of the edits for one module, sorted by name, keeping only rows whose
 * IsDelete is null or 0.
 */
using System.Text;

using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.WinRecs
{
    static class cFetchEditEngineList
    {
        public static System.Data.DataSet Execute(eModuleID moduleID)
        {
            return cDataAccess.GetInstance().RetrieveStatement(Command(moduleID));
        }

        private static ICommand Command(eModuleID moduleID)
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("select RecordID,EditName from ENGN_Edit with(nolock)  where isnull(IsDelete, 0) = 0 and ModuleID = ");
            // The module enum is written into the SQL as its integer value.
            sb.Append((int)moduleID);
            // Rows with RuleID 0 or EditType 0 are left out of the list.
            sb.Append(" and RuleID <> 0 ");
            sb.Append(" and EditType <> 0 ");
            sb.Append(" order by EditName ");

            return new cCommand(eCommandType.TextStatement, sb.ToString());
        }
    }
}
