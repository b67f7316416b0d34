/*
 * Builds the database commands that replace the DAD_GrouperCMG rows for one record and fiscal year
 * with the values held in a module's repeating fields. Execute first adds a delete keyed on the
 * record key and fiscal year. It then adds one insert per occurrence, numbered from 1 up to the
 * element count of field FK18002. Each insert reads every mapped field at that same occurrence and
 * binds the element's System value to a named parameter. The commands are only collected and
 * returned; running them is left to whoever receives the list.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using System;
using System.Data.Common;
using System.Text;

namespace LORLANIX.ModuleManagement
{
    internal static class cSaveGrouperCMG
    {
        /// <summary>
        /// The delete is included before any insert. Run in that order, the record's old rows for
        /// the year are cleared first, whereas a delete run after the inserts would also remove the
        /// rows just written.
        /// </summary>
        public static ICommands Execute(IModule module)
        {
            ICommands Commands = new cCommands();
            Commands.Include(DeleteSQL(module));
            // Only FK18002's element count sets how many rows are written, with occurrences
            // running from 1 up to that count inclusive. With a count of 3 the list holds four
            // commands: the delete, then inserts for occurrences 1, 2 and 3. With a count of 0
            // only the delete remains, so saving clears the year's rows. Every other field is read
            // at the same occurrence, so each is expected to hold at least as many elements as
            // FK18002.
            for (int Occurrence = 1; Occurrence <= module.Fields["FK18002"].FieldElements.Count; Occurrence += 1)
            {
                Commands.Include(InsertSQL(module, Occurrence));
            }
            return Commands;
        }
        /// <summary>
        /// Removes every DAD_GrouperCMG row for this record key and fiscal year; rows for other
        /// years of the same record do not match the condition and stay.
        /// </summary>
        private static ICommand DeleteSQL(IModule module)
        {
            StringBuilder Sql = new StringBuilder();

            Sql.Append(" delete DAD_GrouperCMG where RecordID = @recordID and GrouperYear = @grouperYear");

            ICommand Command = new cCommand(eCommandType.TextStatement, Sql.ToString(), "");
            // RecordKey and FiscalYear are the same values InsertSQL binds to @recordID and
            // @grouperYear, so the delete targets exactly the set of rows the inserts rebuild.
            Command.Parameters.Include(new cParameter("@recordID", System.Data.DbType.Int64, 0, module.ModuleDataAccess.RecordKey));
            Command.Parameters.Include(new cParameter("@grouperYear", System.Data.DbType.Int64, 0, module.ModuleElement.RecordElement.FiscalYear));
            return Command;
        }
        /// <summary>
        /// Builds the insert for one occurrence, turning the element at index occurrence of each
        /// mapped field into one row keyed by record, occurrence and fiscal year.
        /// </summary>
        private static ICommand InsertSQL(IModule module, int occurrence)
        {
            StringBuilder Sql = new StringBuilder();

            // Each fragment starts with a space so the joined statement keeps its tokens apart.
            // The VALUES list pairs with these 27 columns by position, so a new column needs its
            // placeholder at the same place and a parameter of the same name below.
            Sql.Append(" insert into DAD_GrouperCMG (");
            Sql.Append("  RecordID ");
            Sql.Append(" ,Occurrence ");
            Sql.Append(" ,GrouperYear ");
            Sql.Append(" ,Diagnosis_Code ");
            Sql.Append(" ,Diagnosis_Type ");
            Sql.Append(" ,IntervCode ");
            Sql.Append(" ,CMG ");
            Sql.Append(" ,MCC ");
            Sql.Append(" ,CMG_RIW ");
            Sql.Append(" ,RIW_Dollar ");
            Sql.Append(" ,CMG_ELOS ");
            Sql.Append(" ,CMG_Trim ");
            Sql.Append(" ,CMG_Description ");
            Sql.Append(" ,CMGAgeCategory ");
            Sql.Append(" ,ComorbidityLevel ");
            Sql.Append(" ,FlaggedIntervFactorCount ");
            Sql.Append(" ,InterventionEventCount ");
            Sql.Append(" ,InpatientRIWAtypicalCode ");
            Sql.Append(" ,InterventionOOHCount ");
            Sql.Append(" ,InpatientRILevel ");
            Sql.Append(" ,CMG_Partition ");
            Sql.Append(" ,CMGTenthPercent ");
            Sql.Append(" ,CMGTwentyFifthPercent ");
            Sql.Append(" ,CMGFiftiethPercent ");
            Sql.Append(" ,BatchGroupDate ");
            Sql.Append(" ,IsFixed ");
            Sql.Append(" ,ExpiryDate ");
            Sql.Append(") values ( ");
            Sql.Append("  @recordID ");
            Sql.Append(" ,@occurrence ");
            Sql.Append(" ,@grouperYear ");
            Sql.Append(" ,@diagnosis_Code ");
            Sql.Append(" ,@diagnosis_Type ");
            Sql.Append(" ,@intervCode ");
            Sql.Append(" ,@cmg ");
            Sql.Append(" ,@mcc ");
            Sql.Append(" ,@cmg_RIW ");
            Sql.Append(" ,@riw_Dollar ");
            Sql.Append(" ,@cmg_ELOS ");
            Sql.Append(" ,@cmg_Trim ");
            Sql.Append(" ,@cmg_Description ");
            Sql.Append(" ,@cmgAgeCategory ");
            Sql.Append(" ,@comorbidityLevel ");
            Sql.Append(" ,@flaggedIntervFactorCount ");
            Sql.Append(" ,@interventionEventCount ");
            Sql.Append(" ,@inpatientRIWAtypicalCode ");
            Sql.Append(" ,@interventionOOHCount ");
            Sql.Append(" ,@inpatientRILevel ");
            Sql.Append(" ,@cmg_Partition ");
            Sql.Append(" ,@cmgTenthPercent ");
            Sql.Append(" ,@cmgTwentyFifthPercent ");
            Sql.Append(" ,@cmgFiftiethPercent ");
            Sql.Append(" ,@batchGroupDate ");
            Sql.Append(" ,@isFixed ");
            Sql.Append(" ,@expiryDate )");

            ICommand Command = new cCommand(eCommandType.TextStatement, Sql.ToString(), "");
            Command.Parameters.Include(new cParameter("@recordID", System.Data.DbType.Int64, 0, module.ModuleDataAccess.RecordKey));
            // The loop counter from Execute becomes the row's Occurrence, its 1-based position
            // among the record's results for the year.
            Command.Parameters.Include(new cParameter("@occurrence", System.Data.DbType.Int32, 0, occurrence));
            Command.Parameters.Include(new cParameter("@grouperYear", System.Data.DbType.Int32, 0, module.ModuleElement.RecordElement.FiscalYear));
            // Field keys follow the column order, running from FK18005 to FK18027 and then FK18030
            // for the last column; each parameter takes the System value of the element at this
            // occurrence.
            Command.Parameters.Include(new cParameter("@diagnosis_Code", System.Data.DbType.String, 50, module.Fields["FK18005"].FieldElements[occurrence][eFieldValueKey.System]));
            Command.Parameters.Include(new cParameter("@diagnosis_Type", System.Data.DbType.String, 50, module.Fields["FK18006"].FieldElements[occurrence][eFieldValueKey.System]));
            Command.Parameters.Include(new cParameter("@intervcode", System.Data.DbType.String, 50, module.Fields["FK18007"].FieldElements[occurrence][eFieldValueKey.System]));
            Command.Parameters.Include(new cParameter("@cmg", System.Data.DbType.String, 50, module.Fields["FK18008"].FieldElements[occurrence][eFieldValueKey.System]));
            Command.Parameters.Include(new cParameter("@mcc", System.Data.DbType.String, 50, module.Fields["FK18009"].FieldElements[occurrence][eFieldValueKey.System]));
            Command.Parameters.Include(new cParameter("@cmg_RIW", System.Data.DbType.String, 50, module.Fields["FK18010"].FieldElements[occurrence][eFieldValueKey.System]));
            Command.Parameters.Include(new cParameter("@riw_Dollar", System.Data.DbType.String, 50, module.Fields["FK18011"].FieldElements[occurrence][eFieldValueKey.System]));
            Command.Parameters.Include(new cParameter("@cmg_ELOS", System.Data.DbType.String, 50, module.Fields["FK18012"].FieldElements[occurrence][eFieldValueKey.System]));
            Command.Parameters.Include(new cParameter("@cmg_Trim", System.Data.DbType.String, 50, module.Fields["FK18013"].FieldElements[occurrence][eFieldValueKey.System]));
            // The description is the only string parameter given 255 as its third argument; every
            // other string gets 50.
            Command.Parameters.Include(new cParameter("@cmg_Description", System.Data.DbType.String, 255, module.Fields["FK18014"].FieldElements[occurrence][eFieldValueKey.System]));
            Command.Parameters.Include(new cParameter("@cmgAgecategory", System.Data.DbType.String, 50, module.Fields["FK18015"].FieldElements[occurrence][eFieldValueKey.System]));
            Command.Parameters.Include(new cParameter("@comorbidityLevel", System.Data.DbType.String, 50, module.Fields["FK18016"].FieldElements[occurrence][eFieldValueKey.System]));
            Command.Parameters.Include(new cParameter("@flaggedIntervFactorCount", System.Data.DbType.String, 50, module.Fields["FK18017"].FieldElements[occurrence][eFieldValueKey.System]));
            Command.Parameters.Include(new cParameter("@interventionEventCount", System.Data.DbType.String, 50, module.Fields["FK18018"].FieldElements[occurrence][eFieldValueKey.System]));
            Command.Parameters.Include(new cParameter("@inpatientRIWAtypicalCode", System.Data.DbType.String, 50, module.Fields["FK18019"].FieldElements[occurrence][eFieldValueKey.System]));
            Command.Parameters.Include(new cParameter("@interventionOOHCount", System.Data.DbType.String, 50, module.Fields["FK18020"].FieldElements[occurrence][eFieldValueKey.System]));
            Command.Parameters.Include(new cParameter("@inpatientRILevel", System.Data.DbType.String, 50, module.Fields["FK18021"].FieldElements[occurrence][eFieldValueKey.System]));
            Command.Parameters.Include(new cParameter("@cmg_Partition", System.Data.DbType.String, 50, module.Fields["FK18022"].FieldElements[occurrence][eFieldValueKey.System]));
            Command.Parameters.Include(new cParameter("@cmgTenthPercent", System.Data.DbType.String, 50, module.Fields["FK18023"].FieldElements[occurrence][eFieldValueKey.System]));
            Command.Parameters.Include(new cParameter("@cmgTwentyFifthPercent", System.Data.DbType.String, 50, module.Fields["FK18024"].FieldElements[occurrence][eFieldValueKey.System]));
            Command.Parameters.Include(new cParameter("@cmgFiftiethPercent", System.Data.DbType.String, 50, module.Fields["FK18025"].FieldElements[occurrence][eFieldValueKey.System]));
            // These last three parameters are the only field values bound as non-string types, two
            // dates and an integer. Like the key parameters, each gets 0 as its third argument,
            // and each element value is handed over as it is.
            Command.Parameters.Include(new cParameter("@batchGroupDate", System.Data.DbType.DateTime, 0, module.Fields["FK18026"].FieldElements[occurrence][eFieldValueKey.System]));
            Command.Parameters.Include(new cParameter("@isFixed", System.Data.DbType.Int32, 0, module.Fields["FK18027"].FieldElements[occurrence][eFieldValueKey.System]));
            Command.Parameters.Include(new cParameter("@expiryDate", System.Data.DbType.DateTime, 0, module.Fields["FK18030"].FieldElements[occurrence][eFieldValueKey.System]));
            return Command;
        }
    }
}
