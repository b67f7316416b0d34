/*
 * Lists field condition names that appear more than once among live rows of the same module. It
 * can be narrowed to one module, and rows come back sorted by name. There are no joins, so each
 * table row counts once.
 */
using System.Data;
using System.Text;
using LORLANIX.DataAccess;
using LORLANIX.ClassInterfaces;


namespace LORLANIX.WinRecs
{
    internal static class cFetchDuplicateFieldCondListEMT
    {
        public static DataSet Execute(eModuleID moduleID)
        {
            return cDataAccess.GetInstance().RetrieveStatement(Command(moduleID));
        }

        private static ICommand Command(eModuleID moduleID)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append(" select EditName, ModuleID from ENGN_FieldCondition with(nolock) where isnull(IsDelete, 0) = 0 ");

            // module ID filter
            if (moduleID != eModuleID.None)
            {
                // The module ID is written into the SQL text as its integer value.
                builder.Append(" and ModuleID = ");
                builder.Append((int)moduleID);
            }

            // count(EditName) counts only non-null names, so a null name never forms a duplicate
            // group. Two live rows named "X" in module 3 give one row.
            builder.Append(" group by ModuleID, EditName having count(EditName) > 1 ");
            builder.Append(" order by EditName ");

            return new cCommand(eCommandType.TextStatement, builder.ToString(), "");
        }
    }
}
