/*
 * When the module has a positive link key, copies its discharge date onto the visit of each record
 * sharing that link, in one statement sent straight to the data access layer.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Common;
using System.Data;

namespace LORLANIX.ModuleManagement
{
    internal static class cSaveSyncRecordsNRSD
    {
        public static void Execute(IModule module)
        {
            if (module.ModuleDataAccess.LinkKey <= 0)
                return;

            ICommands commands = new cCommands();
            commands.Include(UpdateVisit(module));

            cDataAccess.GetInstance().ExecuteStatements(commands);
        }
        
        /// <summary>
        /// Records with AssessmentType 9001 keep their own discharge date; the module's own record
        /// is updated too unless it has that type.
        /// </summary>
        private static ICommand UpdateVisit(IModule module)
        {
            long linkID = module.ModuleDataAccess.LinkKey;
            string dischargeDate = cCommonMethods.GetFieldElementSystem(module.Fields["FK100905"], 1);
            
            ICommand command = new cCommand(eCommandType.TextStatement,
                " update v set v.DischargeDate = @dDate " +
                " from VH_Visit v " +
                " inner join VH_Record r on v.RecordID = r.RecordID " +
                " where r.AssessmentType <> 9001 and r.LinkID = @lID ",
                "");
            command.Parameters.Include(new cParameter("@lID", DbType.Int64, 0, linkID));
            command.Parameters.Include(new cParameter("@dDate", DbType.String, 50, dischargeDate));
            return command;
        }
    }
}
