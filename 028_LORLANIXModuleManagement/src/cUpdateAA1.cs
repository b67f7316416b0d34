/*
 * Propagates the module's FK200110 value to the database and to other open modules. Execute first
 * runs one update right away against CCRS_SecAA rows joined to VH_Record with AppType 200000,
 * keyed by the module's RecordKey as @LinkID. It then copies the value into every in-use CCRS
 * module whose FK200006 element 1 matches this module's. The in-memory copy writes a field only
 * when its value differs.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using System.Text;
using System.Linq;

namespace LORLANIX.ModuleManagement
{
    internal static class cUpdateAA1
    {
        public static void Execute(IModule module)
        {
            // The database statement runs before the in-memory propagation and is not batched with
            // it.
            cDataAccess.GetInstance().ExecuteStatement(UpdateSQL(module.ModuleDataAccess.RecordKey, module.Fields["FK200110"].FieldElements[1][eFieldValueKey.System]));
            UpdateOpenLinkedRecord(module);
        }

        private static ICommand UpdateSQL(long linkID, string aa1)
        {
            var sql = new StringBuilder();
            sql.AppendLine("update aa set AA1 = @AA1 ");
            sql.AppendLine("from CCRS_SecAA aa inner join VH_Record r on aa.RecordID = r.RecordID ");
            // Only AppType 200000 rows are updated. Rows whose AA1 already equals the new value
            // are skipped.
            sql.AppendLine("where r.LinkID = @LinkID and r.AppType = 200000 and (AA1 <> @AA1 or (AA1 is null and @AA1 is not null) or (AA1 is not null and @AA1 is null))"); 
            var sqlCommand = new cCommand(eCommandType.TextStatement, sql.ToString(), "");
            sqlCommand.Parameters.Include(new cParameter("@LinkID", System.Data.DbType.Int64, 0, linkID));
            // Size 0 leaves the string length unset here, unlike the size-50 strings used
            // elsewhere.
            sqlCommand.Parameters.Include(new cParameter("@AA1", System.Data.DbType.String, 0, aa1));

            return sqlCommand;
        }

        /// <summary>
        /// Matches open modules by the text of FK200006 element 1. If the calling module is among
        /// them, its value already equals aa1, so it is left alone.
        /// </summary>
        private static void UpdateOpenLinkedRecord(IModule module)
        {
            string aa1 = module.GetFieldElement("FK200110", 1).SystemValue;
            string linkID = module.GetFieldElement("FK200006", 1).SystemValue;

            // The predicate indexes FieldElements[1] of FK200006 on every in-use CCRS module it
            // tests.
            var modules = (from m in module.CoreController.FindModules(m => m.ModuleState == eModuleState.InUse
                                                                            && (int)m.ModuleElement.ModuleType == (int)eModuleType.CCRS
                                                                            && m.Fields["FK200006"].FieldElements[1][eFieldValueKey.System] == linkID)
                           select m).ToList();

            foreach (IModule m in modules)
            {
                IFieldElement aa1FE = m.GetFieldElement("FK200110", 1);

                // Assignment happens only on a difference, so modules already holding the value
                // are not touched.
                if (aa1FE.SystemValue != aa1)
                {
                    aa1FE[eFieldValueKey.System] = aa1;
                }
            }
        }
    }
}
