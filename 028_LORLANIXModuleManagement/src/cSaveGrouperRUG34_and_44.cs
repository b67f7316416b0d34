/*
 * Builds, for one module record, a pair of SQL commands that replace that record's row in one of
 * two RUG grouper tables. Each static class returns a cCommands holding a delete keyed on the
 * record key, then an insert of twenty-four columns. The insert takes RecordID from the same key
 * and the other twenty-three values from a run of module fields. The two classes have the same
 * shape and differ only in the table name and the block of field keys they read.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.ModuleManagement
{
    /// <summary>
    /// Writes the grouper results to CCRS_RUGS_34, reading field keys FK202902 through FK202924.
    /// </summary>
    internal static class cSaveGrouperRUG34
    {
        /// <summary>
        /// Order matters: the delete is included before the insert so the row for this RecordID is
        /// cleared and then re-created. If the two were swapped, the delete would remove the row
        /// the insert had just written.
        /// </summary>
        public static ICommands Execute(IModule module)
        {
            cCommands commands = new cCommands();

            commands.Include(DeleteSQL(module));
            commands.Include(InsertSQL(module));

            return commands;
        }

        /// <summary>
        /// Matches on RecordID alone, so every existing row for the record is removed. On a first
        /// save nothing matches and the statement deletes nothing, which lets the following insert
        /// run against an empty slot.
        /// </summary>
        private static ICommand DeleteSQL(IModule module)
        {
            StringBuilder sb = new StringBuilder();

            // T-SQL accepts DELETE without FROM, so this is the same as "delete from
            // CCRS_RUGS_34". The leading space is harmless and matches the insert's style.
            sb.Append(" delete CCRS_RUGS_34 where RecordID = @recordID");

            cCommand command = new cCommand(eCommandType.TextStatement, sb.ToString(), "");

            // The size argument is 0 because Int64 is fixed-width; only the string parameters
            // below give a length.
            command.Parameters.Include(new cParameter("@recordID", DbType.Int64, 0, module.ModuleDataAccess.RecordKey));

            return command;
        }

        /// <summary>
        /// The column list and the values list are matched by position, not by name. Both hold
        /// twenty-four entries, and twenty-four parameters are added below. Adding or removing a
        /// column means editing the column list, the values list and the parameter list together,
        /// or values land in the wrong columns.
        /// </summary>
        private static ICommand InsertSQL(IModule module)
        {
            StringBuilder sb = new StringBuilder();

            sb.Append(" insert into CCRS_RUGS_34 (");
            // Square brackets are T-SQL quoted identifiers. Bracketed and unbracketed names here
            // refer to columns the same way.
            sb.Append(" RecordID,[ADL],[CMI_Weight1],[CMI_Weight2],[RUG_Description1],[RUG_Description2],[RUG_Group1],[RUG_Group2],[RUG_ID1],[RUG_ID2],Rehabilitation_CMI ");
            sb.Append(" ,Rehabilitation_Group,ExtensiveCare_CMI,ExtensiveCare_Group,SpecialCare_CMI,SpecialCare_Group,ComplexCare_CMI,ComplexCare_Group ");
            sb.Append(" ,ImpairedCognition_CMI,ImpairedCognition_Group,BehaviourProblems_CMI,BehaviourProblems_Group,PhysicalFunction_CMI,PhysicalFunction_Group) ");
            // Positional pairing, for example: the eleventh column, Rehabilitation_CMI, takes the
            // eleventh value, @rehabCMI, and the twelfth, Rehabilitation_Group, takes @rehabGroup.
            sb.Append("  values (@rID,@adl,@cmiWeight1,@cmiWeight2,@rugDescription1,@rugDescription2,@rugGroup1,@rugGroup2,@rugID1,@rugID2,@rehabCMI,@rehabGroup ");
            sb.Append("  ,@extCMI,@extGroup,@specCMI,@specGroup,@compCMI,@compGroup,@impCMI,@impGroup,@behCMI,@behGroup,@phyCMI,@phyGroup) ");

            cCommand command = new cCommand(eCommandType.TextStatement, sb.ToString(), "");

            // This is the same RecordKey the delete used under @recordID. The names differ only
            // because each command carries its own parameter set.
            command.Parameters.Include(new cParameter("@rID", DbType.Int64, 0, module.ModuleDataAccess.RecordKey));
            // Field keys run in order with the columns: FK202902 feeds ADL, FK202903 feeds
            // CMI_Weight1, and so on up to FK202924 for PhysicalFunction_Group. Each value is the
            // System entry of the field's element at key 1, passed as read with no conversion in
            // this method.
            command.Parameters.Include(new cParameter("@adl", DbType.String, 10, module.Fields["FK202902"].FieldElements[1][eFieldValueKey.System]));
            command.Parameters.Include(new cParameter("@cmiWeight1", DbType.String, 10, module.Fields["FK202903"].FieldElements[1][eFieldValueKey.System]));
            command.Parameters.Include(new cParameter("@cmiWeight2", DbType.String, 10, module.Fields["FK202904"].FieldElements[1][eFieldValueKey.System]));
            // The two description parameters are declared with length 255. ADL, the CMI weights
            // and the RUG groups use 10, and the care-category values from @rehabCMI onward use
            // 50.
            command.Parameters.Include(new cParameter("@rugDescription1", DbType.String, 255, module.Fields["FK202905"].FieldElements[1][eFieldValueKey.System]));
            command.Parameters.Include(new cParameter("@rugDescription2", DbType.String, 255, module.Fields["FK202906"].FieldElements[1][eFieldValueKey.System]));
            command.Parameters.Include(new cParameter("@rugGroup1", DbType.String, 10, module.Fields["FK202907"].FieldElements[1][eFieldValueKey.System]));
            command.Parameters.Include(new cParameter("@rugGroup2", DbType.String, 10, module.Fields["FK202908"].FieldElements[1][eFieldValueKey.System]));
            // The two RUG IDs are the only field-sourced parameters typed Int32; every other field
            // value is sent as DbType.String, including the CMI weights.
            command.Parameters.Include(new cParameter("@rugID1", DbType.Int32, 0, module.Fields["FK202909"].FieldElements[1][eFieldValueKey.System]));
            command.Parameters.Include(new cParameter("@rugID2", DbType.Int32, 0, module.Fields["FK202910"].FieldElements[1][eFieldValueKey.System]));
            command.Parameters.Include(new cParameter("@rehabCMI", DbType.String, 50, module.Fields["FK202911"].FieldElements[1][eFieldValueKey.System]));
            command.Parameters.Include(new cParameter("@rehabGroup", DbType.String, 50, module.Fields["FK202912"].FieldElements[1][eFieldValueKey.System]));
            command.Parameters.Include(new cParameter("@extCMI", DbType.String, 50, module.Fields["FK202913"].FieldElements[1][eFieldValueKey.System]));
            command.Parameters.Include(new cParameter("@extGroup", DbType.String, 50, module.Fields["FK202914"].FieldElements[1][eFieldValueKey.System]));
            command.Parameters.Include(new cParameter("@specCMI", DbType.String, 50, module.Fields["FK202915"].FieldElements[1][eFieldValueKey.System]));
            command.Parameters.Include(new cParameter("@specGroup", DbType.String, 50, module.Fields["FK202916"].FieldElements[1][eFieldValueKey.System]));
            command.Parameters.Include(new cParameter("@compCMI", DbType.String, 50, module.Fields["FK202917"].FieldElements[1][eFieldValueKey.System]));
            command.Parameters.Include(new cParameter("@compGroup", DbType.String, 50, module.Fields["FK202918"].FieldElements[1][eFieldValueKey.System]));
            command.Parameters.Include(new cParameter("@impCMI", DbType.String, 50, module.Fields["FK202919"].FieldElements[1][eFieldValueKey.System]));
            command.Parameters.Include(new cParameter("@impGroup", DbType.String, 50, module.Fields["FK202920"].FieldElements[1][eFieldValueKey.System]));
            command.Parameters.Include(new cParameter("@behCMI", DbType.String, 50, module.Fields["FK202921"].FieldElements[1][eFieldValueKey.System]));
            command.Parameters.Include(new cParameter("@behGroup", DbType.String, 50, module.Fields["FK202922"].FieldElements[1][eFieldValueKey.System]));
            command.Parameters.Include(new cParameter("@phyCMI", DbType.String, 50, module.Fields["FK202923"].FieldElements[1][eFieldValueKey.System]));
            command.Parameters.Include(new cParameter("@phyGroup", DbType.String, 50, module.Fields["FK202924"].FieldElements[1][eFieldValueKey.System]));

            return command;
        }
    }

    /// <summary>
    /// Writes to CCRS_RUGS_44 and reads field keys FK202802 through FK202824. The SQL, parameter
    /// names, types and sizes match cSaveGrouperRUG34, so a change to one class's columns usually
    /// needs the same change in the other.
    /// </summary>
    internal static class cSaveGrouperRUG44
    {
        /// <summary>
        /// The commands are returned in the same delete-then-insert order as in cSaveGrouperRUG34,
        /// for the same reason.
        /// </summary>
        public static ICommands Execute(IModule module)
        {
            cCommands commands = new cCommands();

            commands.Include(DeleteSQL(module));
            commands.Include(InsertSQL(module));

            return commands;
        }

        private static ICommand DeleteSQL(IModule module)
        {
            StringBuilder sb = new StringBuilder();

            // Clears every CCRS_RUGS_44 row for this record before the insert re-creates it; if
            // none exist, nothing is deleted.
            sb.Append(" delete CCRS_RUGS_44 where RecordID = @recordID");

            cCommand command = new cCommand(eCommandType.TextStatement, sb.ToString(), "");

            command.Parameters.Include(new cParameter("@recordID", DbType.Int64, 0, module.ModuleDataAccess.RecordKey));

            return command;
        }

        private static ICommand InsertSQL(IModule module)
        {
            StringBuilder sb = new StringBuilder();

            // Twenty-four columns are paired by position with twenty-four values, exactly as in
            // the RUG34 insert.
            sb.Append(" insert into CCRS_RUGS_44 (");
            sb.Append(" RecordID,[ADL],[CMI_Weight1],[CMI_Weight2],[RUG_Description1],[RUG_Description2],[RUG_Group1],[RUG_Group2],[RUG_ID1],[RUG_ID2],Rehabilitation_CMI ");
            sb.Append(" ,Rehabilitation_Group,ExtensiveCare_CMI,ExtensiveCare_Group,SpecialCare_CMI,SpecialCare_Group,ComplexCare_CMI,ComplexCare_Group ");
            sb.Append(" ,ImpairedCognition_CMI,ImpairedCognition_Group,BehaviourProblems_CMI,BehaviourProblems_Group,PhysicalFunction_CMI,PhysicalFunction_Group) ");
            sb.Append("  values (@rID,@adl,@cmiWeight1,@cmiWeight2,@rugDescription1,@rugDescription2,@rugGroup1,@rugGroup2,@rugID1,@rugID2,@rehabCMI,@rehabGroup ");
            sb.Append("  ,@extCMI,@extGroup,@specCMI,@specGroup,@compCMI,@compGroup,@impCMI,@impGroup,@behCMI,@behGroup,@phyCMI,@phyGroup) ");

            cCommand command = new cCommand(eCommandType.TextStatement, sb.ToString(), "");

            // The RecordID value again comes from module.ModuleDataAccess.RecordKey, so the
            // inserted row carries the key the delete matched on.
            command.Parameters.Include(new cParameter("@rID", DbType.Int64, 0, module.ModuleDataAccess.RecordKey));
            // Keys FK202802 to FK202824 follow the same column order as the FK2029xx keys in
            // cSaveGrouperRUG34: the last two digits step from 02 for ADL to 24 for
            // PhysicalFunction_Group.
            command.Parameters.Include(new cParameter("@adl", DbType.String, 10, module.Fields["FK202802"].FieldElements[1][eFieldValueKey.System]));
            command.Parameters.Include(new cParameter("@cmiWeight1", DbType.String, 10, module.Fields["FK202803"].FieldElements[1][eFieldValueKey.System]));
            command.Parameters.Include(new cParameter("@cmiWeight2", DbType.String, 10, module.Fields["FK202804"].FieldElements[1][eFieldValueKey.System]));
            command.Parameters.Include(new cParameter("@rugDescription1", DbType.String, 255, module.Fields["FK202805"].FieldElements[1][eFieldValueKey.System]));
            command.Parameters.Include(new cParameter("@rugDescription2", DbType.String, 255, module.Fields["FK202806"].FieldElements[1][eFieldValueKey.System]));
            command.Parameters.Include(new cParameter("@rugGroup1", DbType.String, 10, module.Fields["FK202807"].FieldElements[1][eFieldValueKey.System]));
            command.Parameters.Include(new cParameter("@rugGroup2", DbType.String, 10, module.Fields["FK202808"].FieldElements[1][eFieldValueKey.System]));
            // As in RUG34, only the two RUG IDs are sent as Int32, with size 0.
            command.Parameters.Include(new cParameter("@rugID1", DbType.Int32, 0, module.Fields["FK202809"].FieldElements[1][eFieldValueKey.System]));
            command.Parameters.Include(new cParameter("@rugID2", DbType.Int32, 0, module.Fields["FK202810"].FieldElements[1][eFieldValueKey.System]));
            command.Parameters.Include(new cParameter("@rehabCMI", DbType.String, 50, module.Fields["FK202811"].FieldElements[1][eFieldValueKey.System]));
            command.Parameters.Include(new cParameter("@rehabGroup", DbType.String, 50, module.Fields["FK202812"].FieldElements[1][eFieldValueKey.System]));
            command.Parameters.Include(new cParameter("@extCMI", DbType.String, 50, module.Fields["FK202813"].FieldElements[1][eFieldValueKey.System]));
            command.Parameters.Include(new cParameter("@extGroup", DbType.String, 50, module.Fields["FK202814"].FieldElements[1][eFieldValueKey.System]));
            command.Parameters.Include(new cParameter("@specCMI", DbType.String, 50, module.Fields["FK202815"].FieldElements[1][eFieldValueKey.System]));
            command.Parameters.Include(new cParameter("@specGroup", DbType.String, 50, module.Fields["FK202816"].FieldElements[1][eFieldValueKey.System]));
            command.Parameters.Include(new cParameter("@compCMI", DbType.String, 50, module.Fields["FK202817"].FieldElements[1][eFieldValueKey.System]));
            command.Parameters.Include(new cParameter("@compGroup", DbType.String, 50, module.Fields["FK202818"].FieldElements[1][eFieldValueKey.System]));
            command.Parameters.Include(new cParameter("@impCMI", DbType.String, 50, module.Fields["FK202819"].FieldElements[1][eFieldValueKey.System]));
            command.Parameters.Include(new cParameter("@impGroup", DbType.String, 50, module.Fields["FK202820"].FieldElements[1][eFieldValueKey.System]));
            command.Parameters.Include(new cParameter("@behCMI", DbType.String, 50, module.Fields["FK202821"].FieldElements[1][eFieldValueKey.System]));
            command.Parameters.Include(new cParameter("@behGroup", DbType.String, 50, module.Fields["FK202822"].FieldElements[1][eFieldValueKey.System]));
            command.Parameters.Include(new cParameter("@phyCMI", DbType.String, 50, module.Fields["FK202823"].FieldElements[1][eFieldValueKey.System]));
            command.Parameters.Include(new cParameter("@phyGroup", DbType.String, 50, module.Fields["FK202824"].FieldElements[1][eFieldValueKey.System]));

            return command;
        }
    }
}
