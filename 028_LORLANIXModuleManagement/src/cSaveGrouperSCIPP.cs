/*
 * Produces the commands that replace a record's MHRS_SCIPP row with the module's current values.
 * Execute returns them unexecuted, leaving it to the caller to run them. The delete is included
 * before the insert, so running the set in order leaves a fresh row for the record instead of
 * adding one beside the old.
 */
using System;
using System.Text;
using System.Data;

using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.ModuleManagement
{
    internal static class cSaveGrouperSCIPP
    {
        public static ICommands Execute(IModule module)
        {
            // create commands
            cCommands cmds = new cCommands();
            cmds.Include(DeleteSQL(module));
            cmds.Include(InsertSQL(module));
            // return
            return cmds;
        }

        /// <summary>
        /// Removes every MHRS_SCIPP row for the module's RecordKey; when no row exists, it changes
        /// nothing.
        /// </summary>
        private static ICommand DeleteSQL(IModule module)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(" delete MHRS_SCIPP where RecordID = @recordID");
            // create command
            cCommand cmd = new cCommand(eCommandType.ParameterizedQuery, sb.ToString());
            // set parameters
            cmd.Parameters.Include(new cParameter("@recordID", DbType.Int64, 0, module.ModuleDataAccess.RecordKey));
            // return
            return cmd;
        }

        private static ICommand InsertSQL(IModule module)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(" insert into MHRS_SCIPP ([RecordID],[SCIPP_ID],[Category],[SCIPP_Group],[CMI_Weight]) ");
            sb.Append("  values (@rID,@scippID,@category,@scippGroup,@cmiWeight)");
            // create command
            cCommand cmd = new cCommand(eCommandType.ParameterizedQuery, sb.ToString());
            // set parameters
            cmd.Parameters.Include(new cParameter("@rID", DbType.Int64, 0, module.ModuleDataAccess.RecordKey));
            // Each value is the System entry of element 1 of its field. The two Int32 parameters
            // and the two 50-length string parameters follow the column order of the insert.
            cmd.Parameters.Include(new cParameter("@scippID", DbType.Int32, 0, module.Fields["FK303701"].FieldElements[1][eFieldValueKey.System]));

            cmd.Parameters.Include(new cParameter("@category", DbType.Int32, 0, module.Fields["FK303702"].FieldElements[1][eFieldValueKey.System]));

            cmd.Parameters.Include(new cParameter("@scippGroup", DbType.String, 50, module.Fields["FK303703"].FieldElements[1][eFieldValueKey.System]));

            cmd.Parameters.Include(new cParameter("@cmiWeight", DbType.String, 50, module.Fields["FK303704"].FieldElements[1][eFieldValueKey.System]));
            // return
            return cmd;
        }
    }
}
