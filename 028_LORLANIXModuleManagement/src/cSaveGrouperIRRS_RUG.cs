/*
 * Replaces the IRRS_RUG row for one record with values read from the module's fields. Execute
 * returns a batch made of a delete by record key and an insert, which the caller executes. Unlike
 * the other save helpers, most values are bound as strings with explicit lengths of 10, 50 or 255.
 * Only the key and the two ID columns are numeric. Included in delete-then-insert order, a
 * repeated save replaces the stored row rather than duplicating it.
 */
using System;
using System.Text;

using System.Data;

using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.ModuleManagement;
using LORLANIX.Common;

namespace LORLANIX.ModuleManagement
{
    /// <summary>
    /// Holds no state; every call builds fresh commands from the module argument.
    /// </summary>
    internal static class cSaveGrouperIRRS_RUG
    {
        public static ICommands Execute(IModule module)
        {
            // The delete must precede the insert. In the reverse order, the delete would remove
            // the row just inserted, since both use the same RecordKey.
            cCommands anICommands = new cCommands();
            anICommands.Include(DeleteSQL(module));
            anICommands.Include(InsertSQL(module));
            return anICommands;
        }

        /// <summary>
        /// Clears existing rows for the record. If there are none, the delete affects zero rows,
        /// which is not an error.
        /// </summary>
        private static ICommand DeleteSQL(IModule module)
        {
            cCommand anICommand = new cCommand(eCommandType.TextStatement, @" delete IRRS_RUG where RecordID = @recordID ");
                        anICommand.Parameters.Include(new cParameter("@recordID", DbType.Int64, 0, module.ModuleDataAccess.RecordKey));
            return anICommand;
        }

        /// <summary>
        /// Builds a twenty-four-column insert and binds one parameter per placeholder by name. The
        /// column and value lists are paired by position, so both must change together.
        /// </summary>
        private static ICommand InsertSQL(IModule module)
        {
            StringBuilder anInsertSQL = new StringBuilder();
			anInsertSQL.Append(" insert into IRRS_RUG ( ");
            // Brackets are optional for plain identifiers. RecordID and the later group columns
            // work the same unbracketed.
            anInsertSQL.Append(" RecordID ");
            anInsertSQL.Append(" ,[ADL] ");
            anInsertSQL.Append(" ,[CMI_Weight1] ");
            anInsertSQL.Append(" ,[RUG_ID1] ");
            anInsertSQL.Append(" ,[RUG_Group1] ");
            anInsertSQL.Append(" ,[RUG_Description1] ");
            anInsertSQL.Append(" ,[CMI_Weight2] ");
            anInsertSQL.Append(" ,[RUG_ID2] ");
            anInsertSQL.Append(" ,[RUG_Group2] ");
            anInsertSQL.Append(" ,[RUG_Description2] ");
            anInsertSQL.Append(" ,Rehabilitation_CMI ");
            anInsertSQL.Append(" ,Rehabilitation_Group ");
            anInsertSQL.Append(" ,ExtensiveServices_CMI ");
            anInsertSQL.Append(" ,ExtensiveServices_Group ");
            anInsertSQL.Append(" ,SpecialCare_CMI ");
            anInsertSQL.Append(" ,SpecialCare_Group ");
            anInsertSQL.Append(" ,ClinicallyComplex_CMI ");
            anInsertSQL.Append(" ,ClinicallyComplex_Group ");
            anInsertSQL.Append(" ,BehaviourProblems_CMI ");
            anInsertSQL.Append(" ,BehaviourProblems_Group ");
            anInsertSQL.Append(" ,ImpairedCognition_CMI ");
            anInsertSQL.Append(" ,ImpairedCognition_Group ");
            anInsertSQL.Append(" ,PhysicalFunctions_CMI ");
            // Closes the column list and opens the values list. Placeholders use short names
            // (@rh_cmi, @es_grp and so on), and each must match a parameter added below.
            anInsertSQL.Append(" ,PhysicalFunctions_Group ) values (");
            anInsertSQL.Append(" @recordID ");
            anInsertSQL.Append(" ,@adl ");
            anInsertSQL.Append(" ,@cmi1 ");
            anInsertSQL.Append(" ,@rugID1 ");
            anInsertSQL.Append(" ,@rugG1 ");
            anInsertSQL.Append(" ,@rugD1 ");
            anInsertSQL.Append(" ,@cmi2 ");
            anInsertSQL.Append(" ,@rugID2 ");
            anInsertSQL.Append(" ,@rugG2 ");
            anInsertSQL.Append(" ,@rugD2 ");
            // This fragment has no trailing space. The next one starts with a space, so the text
            // still reads " ,@rh_cmi ,@rh_grp ".
            anInsertSQL.Append(" ,@rh_cmi");
            anInsertSQL.Append(" ,@rh_grp ");
            anInsertSQL.Append(" ,@es_cmi ");
            anInsertSQL.Append(" ,@es_grp ");
            anInsertSQL.Append(" ,@sc_cmi ");
            anInsertSQL.Append(" ,@sc_grp ");
            anInsertSQL.Append(" ,@cc_cmi ");
            anInsertSQL.Append(" ,@cc_grp ");
            anInsertSQL.Append(" ,@bp_cmi ");
            anInsertSQL.Append(" ,@bp_grp ");
            anInsertSQL.Append(" ,@ic_cmi ");
            anInsertSQL.Append(" ,@ic_grp ");
            anInsertSQL.Append(" ,@pf_cmi ");
            anInsertSQL.Append(" ,@pf_grp ) ");
            cCommand anICommand = new cCommand(eCommandType.TextStatement, anInsertSQL.ToString());
            // The key is bound as Int64, the same value the delete used.
            anICommand.Parameters.Include(new cParameter("@recordID", DbType.Int64, 0,module.ModuleDataAccess.RecordKey));
            // The ADL value and the first CMI weight are bound as DbType.String with length 10,
            // not as numbers. The raw System value of element 1 is passed unchanged.
            anICommand.Parameters.Include(new cParameter("@adl", DbType.String, 10,module.Fields["FK703802"].FieldElements[1][eFieldValueKey.System]));
            anICommand.Parameters.Include(new cParameter("@cmi1", DbType.String, 10,module.Fields["FK703803"].FieldElements[1][eFieldValueKey.System]));
            // The two RUG IDs are the only Int32 values in this insert; they use size 0 like the
            // key.
            anICommand.Parameters.Include(new cParameter("@rugID1", DbType.Int32, 0,module.Fields["FK703804"].FieldElements[1][eFieldValueKey.System]));
            anICommand.Parameters.Include(new cParameter("@rugG1", DbType.String, 10,module.Fields["FK703805"].FieldElements[1][eFieldValueKey.System]));
            // The description parameters use length 255; the group codes use 10.
            anICommand.Parameters.Include(new cParameter("@rugD1", DbType.String, 255,module.Fields["FK703806"].FieldElements[1][eFieldValueKey.System]));
            anICommand.Parameters.Include(new cParameter("@cmi2", DbType.String, 10,module.Fields["FK703807"].FieldElements[1][eFieldValueKey.System]));
            anICommand.Parameters.Include(new cParameter("@rugID2", DbType.Int32, 0,module.Fields["FK703808"].FieldElements[1][eFieldValueKey.System]));
            anICommand.Parameters.Include(new cParameter("@rugG2", DbType.String, 10,module.Fields["FK703809"].FieldElements[1][eFieldValueKey.System]));
            anICommand.Parameters.Include(new cParameter("@rugD2", DbType.String, 255,module.Fields["FK703810"].FieldElements[1][eFieldValueKey.System]));
            // From here on, each category has a CMI parameter and a group parameter, both text of
            // length 50. The field keys run consecutively from FK703821 to FK703834 in column
            // order.
            anICommand.Parameters.Include(new cParameter("@rh_cmi", DbType.String, 50,module.Fields["FK703821"].FieldElements[1][eFieldValueKey.System]));
            anICommand.Parameters.Include(new cParameter("@rh_grp", DbType.String, 50,module.Fields["FK703822"].FieldElements[1][eFieldValueKey.System]));
            anICommand.Parameters.Include(new cParameter("@es_cmi", DbType.String, 50,module.Fields["FK703823"].FieldElements[1][eFieldValueKey.System]));
            anICommand.Parameters.Include(new cParameter("@es_grp", DbType.String, 50,module.Fields["FK703824"].FieldElements[1][eFieldValueKey.System]));
            anICommand.Parameters.Include(new cParameter("@sc_cmi", DbType.String, 50,module.Fields["FK703825"].FieldElements[1][eFieldValueKey.System]));
            anICommand.Parameters.Include(new cParameter("@sc_grp", DbType.String, 50,module.Fields["FK703826"].FieldElements[1][eFieldValueKey.System]));
            anICommand.Parameters.Include(new cParameter("@cc_cmi", DbType.String, 50,module.Fields["FK703827"].FieldElements[1][eFieldValueKey.System]));
            anICommand.Parameters.Include(new cParameter("@cc_grp", DbType.String, 50,module.Fields["FK703828"].FieldElements[1][eFieldValueKey.System]));
            anICommand.Parameters.Include(new cParameter("@bp_cmi", DbType.String, 50,module.Fields["FK703829"].FieldElements[1][eFieldValueKey.System]));
            anICommand.Parameters.Include(new cParameter("@bp_grp", DbType.String, 50,module.Fields["FK703830"].FieldElements[1][eFieldValueKey.System]));
            anICommand.Parameters.Include(new cParameter("@ic_cmi", DbType.String, 50,module.Fields["FK703831"].FieldElements[1][eFieldValueKey.System]));
            anICommand.Parameters.Include(new cParameter("@ic_grp", DbType.String, 50,module.Fields["FK703832"].FieldElements[1][eFieldValueKey.System]));
            anICommand.Parameters.Include(new cParameter("@pf_cmi", DbType.String, 50,module.Fields["FK703833"].FieldElements[1][eFieldValueKey.System]));
            // The last parameter, matching @pf_grp at the end of the values list.
            anICommand.Parameters.Include(new cParameter("@pf_grp", DbType.String, 50,module.Fields["FK703834"].FieldElements[1][eFieldValueKey.System]));
            return anICommand;
        }
    }
}
