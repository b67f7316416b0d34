/*
 * Copies discharge details from the current module onto the other IRRS records of the same
 * encounter and runs the changes at once. Execute first returns without doing anything when the
 * link or encounter key is not positive, or when the module fails the field and module-type check.
 * Otherwise it builds three commands: a VH_Visit update, an IRRS_SecR update, and an IRRS_SecR
 * insert for records that lack a row. It runs them through the shared cDataAccess instance. All
 * three select records by AppType 700000 and the module's encounter key.
 */
using System;
using System.Linq;

using System.Data;

using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.ClassInterfaces;
using LORLANIX.ModuleManagement;

namespace LORLANIX.ModuleManagement
{
	internal static class cSaveSyncDischargeIRRS
    {
        public static void Execute(IModule module)
        {
            // Both keys must be greater than zero. Zero or negative values stop the sync before
            // any field is read.
            if (module.ModuleDataAccess.LinkKey <= 0 || module.ModuleDataAccess.EnctrKey <= 0 )
            {
                return;
            }
            // && binds tighter than ||, so this returns when the FK704505 value differs from
            // "335522", or when the module is neither CurrentIRRS_05 nor CurrentIRRS_06.
            if (cCommonMethods.GetFieldElementSystem(module.Fields["FK704505"], 1) != "335522"
                || module.ModuleElement.ModuleID != eModuleID.CurrentIRRS_05 && module.ModuleElement.ModuleID != eModuleID.CurrentIRRS_06)
            {
                return;
            }
            cCommands anICommands = new cCommands();
            
            anICommands.Include(UpdateVH_Visit(module));
            anICommands.Include(UpdateIRRS_SecR(module));
            anICommands.Include(InsertIRRS_SecR(module));
            
            // Unlike the grouper helpers, which return their batches, this method executes the
            // commands itself and returns nothing.
            cDataAccess.GetInstance().ExecuteStatements(anICommands);
        }

        private static ICommand UpdateVH_Visit(IModule module)
        {
            Int64 rEnctrKey = module.ModuleDataAccess.EnctrKey;
            string rDC = cCommonMethods.GetFieldElementSystem(module.Fields["FK703402"], 1);
            // Sets DischargeDate, taken from FK703402 and bound as text, on every matching record
            // except the one whose RecordID equals the encounter key.
            cCommand anICommand = new cCommand(eCommandType.TextStatement, @" update t set " 
                            +" t.DischargeDate = @dd " 
                            + " from VH_Visit t inner join VH_Record r on t.RecordID = r.RecordID "
                            + " where r.AppType = 700000 "
                            + " and r.EnctrID = @eID " 
                            + " and r.RecordID <> @eID ");
            anICommand.Parameters.Include(new cParameter("@eID", DbType.Int64, 0, rEnctrKey));
            anICommand.Parameters.Include(new cParameter("@dd", DbType.String, 50, rDC));
            return anICommand;
        }

        private static ICommand UpdateIRRS_SecR(IModule module)
        {
            Int64 rEnctrKey = module.ModuleDataAccess.EnctrKey;
            string rR2 = cCommonMethods.GetFieldElementSystem(module.Fields["FK703403"], 1);
            string rR4 = cCommonMethods.GetFieldElementSystem(module.Fields["FK703405"], 1);
            // Overwrites R2 and R4 only on IRRS_SecR rows that already exist. It uses the same
            // record filter, including the RecordID <> @eID exclusion.
            cCommand anICommand = new cCommand(eCommandType.TextStatement, @" update t set "
                            + " t.R2 = @r2"
                            + " ,t.R4 = @r4 " 
                            + " from IRRS_SecR t inner join VH_Record r on t.RecordID = r.RecordID "
                            + " where r.AppType = 700000 "
                            + " and r.EnctrID = @eID "
                            + " and r.RecordID <> @eID ");
            anICommand.Parameters.Include(new cParameter("@eID", DbType.Int64, 0, rEnctrKey));
            // R2 is a code (GACH, exp, ...), bound as text; R4, a facility number, as Int32.
            anICommand.Parameters.Include(new cParameter("@r2", DbType.String, 50, rR2));
            anICommand.Parameters.Include(new cParameter("@r4", DbType.Int32, 0, rR4));
            return anICommand;
        }

        private static ICommand InsertIRRS_SecR(IModule module)
        {
            Int64 rEnctrKey = module.ModuleDataAccess.EnctrKey;
            string rR2 = cCommonMethods.GetFieldElementSystem(module.Fields["FK703403"], 1);
            string rR4 = cCommonMethods.GetFieldElementSystem(module.Fields["FK703405"], 1);

            // Adds an IRRS_SecR row carrying the same R2 and R4 values for each matching record
            // that has none yet. The NOT EXISTS test keeps existing rows from getting a second
            // one. This filter has no RecordID <> @eID condition.
            cCommand anICommand = new cCommand(eCommandType.TextStatement, @" insert into IRRS_SecR (RecordID, R2, R4) " 
                            + " select r.RecordID, @r2, @r4 "
                            + " from VH_Record r left join IRRS_SecR t on t.RecordID = r.RecordID " 
                            + " where r.AppType = 700000 "
                            + " and r.EnctrID = @eID " 
                            + " and not exists (select 1 from IRRS_SecR er where er.RecordID = r.RecordID) ");
            anICommand.Parameters.Include(new cParameter("@eID", DbType.Int64, 0, rEnctrKey));
            anICommand.Parameters.Include(new cParameter("@r2", DbType.String, 50, rR2));
            anICommand.Parameters.Include(new cParameter("@r4", DbType.Int32, 0, rR4));
            return anICommand;
        }
    }
}
