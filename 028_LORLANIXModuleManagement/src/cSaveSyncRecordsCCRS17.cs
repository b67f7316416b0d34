/*
 * Copies the FK200130–FK200132 values of the current module onto the VH_Demographic rows of every
 * record sharing its LinkKey, except records of assessment type 26052. Execute does nothing for a
 * zero or negative LinkKey; otherwise it runs a one-command batch immediately.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.ModuleManagement
{
    internal static class cSaveSyncRecordsCCRS17
    {
        public static void Execute(IModule module)
        {
            if (module.ModuleDataAccess.LinkKey <= 0) { return; }

            cCommands update = new cCommands();
            update.Include(UpdateHCN(module));

            cDataAccess.GetInstance().ExecuteStatements(update);
        }

        /// <summary>
        /// Builds the same statement as UpdateHCN in cSaveSyncRecordsCCRS0A. There is no
        /// unchanged-value check, so matching rows are rewritten on every call.
        /// </summary>
        private static ICommand UpdateHCN(IModule module)
        {
            long linkID = module.ModuleDataAccess.LinkKey;
            string hcn = cCommonMethods.GetFieldElementSystem(module.Fields["FK200130"], 1);
            string hcnv = cCommonMethods.GetFieldElementSystem(module.Fields["FK200131"], 1);
            string hcnp = cCommonMethods.GetFieldElementSystem(module.Fields["FK200132"], 1);

            var sqlCommand = new cCommand(eCommandType.TextStatement,

                @"update d set HealthCareNumber = @hcn, HCNVersion = @hcnV, HCNProvince = @hcnP 
                    from VH_Demographic d inner join VH_Record r on d.RecordID = r.RecordID where r.LinkID = @lID and r.AssessmentType <> 26052 ", "");

            sqlCommand.Parameters.Include(new cParameter("@lID", System.Data.DbType.Int64, 0, linkID));
            sqlCommand.Parameters.Include(new cParameter("@hcn", System.Data.DbType.String, 50, hcn));
            sqlCommand.Parameters.Include(new cParameter("@hcnV", System.Data.DbType.String, 50, hcnv));
            sqlCommand.Parameters.Include(new cParameter("@hcnP", System.Data.DbType.Int32, 0, hcnp));

            return sqlCommand;

        }
    }
}
