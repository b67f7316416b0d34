/*
 * Builds the commands that replace the DAD_GrouperCMG_FI rows for one record and fiscal year,
 * following the same delete-then-insert pattern as cSaveGrouperCMG but with its own table and
 * field range. Execute adds one delete keyed on the record key and fiscal year. It then adds one
 * insert per occurrence, from 1 to the element count of field FK18102. Each insert binds the
 * record key, occurrence and fiscal year, plus the System value at that occurrence of each field
 * from FK18104 through FK18135, all as strings. Nothing is executed here; the returned list
 * decides nothing about when or how the commands run.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using System;
using System.Data.Common;
using System.Text;

namespace LORLANIX.ModuleManagement
{
    /// <summary>
    /// Holds no state. Each call builds new command and parameter objects from the module it is
    /// given, so two saves do not share them.
    /// </summary>
    internal static class cSaveGrouperCMG_FI
    {
        /// <summary>
        /// Fills the list with the delete first and the inserts after it, which is the order a
        /// replace needs. If the delete ran last it would also remove the new rows. Without the
        /// delete, rows from an earlier save with more occurrences would remain.
        /// </summary>
        public static ICommands Execute(IModule module)
        {
            ICommands Commands = new cCommands();
            Commands.Include(DeleteSQL(module));
            // Only FK18102 decides the row count. If it holds 2 elements, the list ends up as the
            // delete, insert 1 and insert 2. If it holds none, the result is the delete alone,
            // which empties this record's FI rows for the year. Fields FK18104 to FK18135 are read
            // at every occurrence up to that count, so each is expected to be at least as long.
            for (int Occurrence = 1; Occurrence <= module.Fields["FK18102"].FieldElements.Count; Occurrence += 1)
            {
                Commands.Include(InsertSQL(module, Occurrence));
            }
            return Commands;
        }
        /// <summary>
        /// Removes all DAD_GrouperCMG_FI rows for the record key and fiscal year; other years of
        /// the same record are untouched because the year is part of the condition.
        /// </summary>
        private static ICommand DeleteSQL(IModule module)
        {
            StringBuilder Sql = new StringBuilder();

            // This statement affects only the FI table; the rows that cSaveGrouperCMG deletes and
            // rewrites live in DAD_GrouperCMG.
            Sql.Append(" delete DAD_GrouperCMG_FI where RecordID = @recordID and GrouperYear = @grouperYear");

            ICommand Command = new cCommand(eCommandType.TextStatement, Sql.ToString(), "");
            // RecordKey and FiscalYear are read again in InsertSQL for the same parameter names,
            // so the delete matches exactly the record and year the inserts write.
            Command.Parameters.Include(new cParameter("@recordID", System.Data.DbType.Int64, 0, module.ModuleDataAccess.RecordKey));
            Command.Parameters.Include(new cParameter("@grouperYear", System.Data.DbType.Int64, 0, module.ModuleElement.RecordElement.FiscalYear));
            return Command;
        }
        /// <summary>
        /// Creates the insert for one occurrence of the FI results; Execute calls it once per
        /// occurrence, each time with the next number.
        /// </summary>
        private static ICommand InsertSQL(IModule module, int occurrence)
        {
            StringBuilder Sql = new StringBuilder();

            // Fragments carry leading spaces so words do not run together when joined. Columns,
            // placeholders and parameters number 35 each and pair up by position. A column added
            // in the middle therefore needs its placeholder at the same place in the VALUES list
            // and a parameter of the same name.
            Sql.Append(" insert into DAD_GrouperCMG_FI (");
            Sql.Append("  RecordID ");
            Sql.Append(" ,Occurrence ");
            Sql.Append(" ,GrouperYear ");
            Sql.Append(" ,CMGReturnCode ");
            Sql.Append(" ,IntervAttStatus ");
            Sql.Append(" ,IntervAttLocation ");
            Sql.Append(" ,IntervAttExtent ");
            Sql.Append(" ,IntervEpisode ");
            Sql.Append(" ,InpatientRITotalFactor ");
            Sql.Append(" ,ComorbidityTotalFactor ");
            Sql.Append(" ,PreDeliveryFlag ");
            Sql.Append(" ,FI_CardioversionFlag ");
            Sql.Append(" ,FI_CellSaverFlag ");
            Sql.Append(" ,FI_ChemotherapyFlag ");
            Sql.Append(" ,FI_DialysisFlag ");
            Sql.Append(" ,FI_HeartResuscitationFlag ");
            Sql.Append(" ,FI_MechanicalVentGreat96Hours ");
            Sql.Append(" ,FI_MechanicalVentLess96Hours ");
            Sql.Append(" ,FI_FeedingTubeFlag ");
            Sql.Append(" ,FI_ParacentesisFlag ");
            Sql.Append(" ,FI_ParenteralNutritionFlag ");
            Sql.Append(" ,FI_PleurocentesisFlag ");
            Sql.Append(" ,FI_RadiotherapyFlag ");
            Sql.Append(" ,FI_TracheostomyFlag ");
            Sql.Append(" ,FI_VascularAccessDdeviceFlag ");
            Sql.Append(" ,FI_BiopsyFlag ");
            Sql.Append(" ,FI_EndoscopyFlag ");
            Sql.Append(" ,FI_ECMOFlag ");
            Sql.Append(" ,MedicalCMG ");
            Sql.Append(" ,InpatientTypicalRIW ");
            Sql.Append(" ,HL_CMG ");
            Sql.Append(" ,CMGCareLevel ");
            Sql.Append(" ,CMGProviderService ");
            Sql.Append(" ,CMGProviderServiceGroup ");
            Sql.Append(" ,CMGTransplantFlag ");
            Sql.Append(") values ( ");
            Sql.Append("  @recordID ");
            Sql.Append(" ,@occurrence ");
            Sql.Append(" ,@grouperYear ");
            Sql.Append(" ,@cmgReturnCode ");
            Sql.Append(" ,@intervAttStatus ");
            Sql.Append(" ,@intervAttLocation ");
            Sql.Append(" ,@intervAttExtent ");
            Sql.Append(" ,@intervEpisode ");
            Sql.Append(" ,@inpatientRITotalFactor ");
            Sql.Append(" ,@comorbidityTotalFactor ");
            Sql.Append(" ,@preDeliveryFlag ");
            Sql.Append(" ,@fi_CardioversionFlag ");
            Sql.Append(" ,@fi_CellSaverFlag ");
            Sql.Append(" ,@fi_ChemotherapyFlag ");
            Sql.Append(" ,@fi_DialysisFlag ");
            Sql.Append(" ,@fi_HeartResuscitationFlag ");
            Sql.Append(" ,@fi_MechanicalVentGreat96Hours ");
            Sql.Append(" ,@fi_MechanicalVentLess96Hours ");
            Sql.Append(" ,@fi_FeedingTubeFlag ");
            Sql.Append(" ,@fi_ParacentesisFlag ");
            Sql.Append(" ,@fi_ParenteralNutritionFlag ");
            Sql.Append(" ,@fi_PleurocentesisFlag ");
            Sql.Append(" ,@fi_RadiotherapyFlag ");
            Sql.Append(" ,@fi_TracheostomyFlag ");
            Sql.Append(" ,@fi_VascularAccessDdeviceFlag ");
            Sql.Append(" ,@fi_BiopsyFlag ");
            Sql.Append(" ,@fi_EndoscopyFlag ");
            Sql.Append(" ,@fi_ECMOFlag ");
            Sql.Append(" ,@medicalCMG ");
            Sql.Append(" ,@inpatientTypicalRIW ");
            Sql.Append(" ,@HL_CMG ");
            Sql.Append(" ,@CMGCareLevel ");
            Sql.Append(" ,@CMGProviderService ");
            Sql.Append(" ,@CMGProviderServiceGroup ");
            Sql.Append(" ,@CMGTransplantFlag )");

            ICommand Command = new cCommand(eCommandType.TextStatement, Sql.ToString(), "");
            Command.Parameters.Include(new cParameter("@recordID", System.Data.DbType.Int64, 0, module.ModuleDataAccess.RecordKey));
            // Occurrence is the 1-based loop counter from Execute, so a record with three sets of
            // FI results gets rows numbered 1, 2 and 3 for that year.
            Command.Parameters.Include(new cParameter("@occurrence", System.Data.DbType.Int32, 0, occurrence));
            Command.Parameters.Include(new cParameter("@grouperYear", System.Data.DbType.Int32, 0, module.ModuleElement.RecordElement.FiscalYear));
            // Each remaining parameter takes the System value of the element at this occurrence.
            // Field keys run in one unbroken sequence from FK18104 to FK18135 in column order, 32
            // keys for 32 columns. Unlike cSaveGrouperCMG there are no date or integer columns
            // here, so each is bound as a string with 50 as its third argument.
            Command.Parameters.Include(new cParameter("@cmgReturnCode", System.Data.DbType.String, 50, module.Fields["FK18104"].FieldElements[occurrence][eFieldValueKey.System]));
            Command.Parameters.Include(new cParameter("@intervAttStatus", System.Data.DbType.String, 50, module.Fields["FK18105"].FieldElements[occurrence][eFieldValueKey.System]));
            Command.Parameters.Include(new cParameter("@intervAttLocation", System.Data.DbType.String, 50, module.Fields["FK18106"].FieldElements[occurrence][eFieldValueKey.System]));
            Command.Parameters.Include(new cParameter("@intervAttExtent", System.Data.DbType.String, 50, module.Fields["FK18107"].FieldElements[occurrence][eFieldValueKey.System]));
            Command.Parameters.Include(new cParameter("@intervEpisode", System.Data.DbType.String, 50, module.Fields["FK18108"].FieldElements[occurrence][eFieldValueKey.System]));
            Command.Parameters.Include(new cParameter("@inpatientRITotalFactor", System.Data.DbType.String, 50, module.Fields["FK18109"].FieldElements[occurrence][eFieldValueKey.System]));
            Command.Parameters.Include(new cParameter("@comorbidityTotalFactor", System.Data.DbType.String, 50, module.Fields["FK18110"].FieldElements[occurrence][eFieldValueKey.System]));
            Command.Parameters.Include(new cParameter("@preDeliveryFlag", System.Data.DbType.String, 50, module.Fields["FK18111"].FieldElements[occurrence][eFieldValueKey.System]));
            // The FI_ flag parameters, fed by FK18112 to FK18128, take the element value
            // unchanged, so whatever text the field holds at this occurrence is what the column
            // receives.
            Command.Parameters.Include(new cParameter("@fi_CardioversionFlag", System.Data.DbType.String, 50, module.Fields["FK18112"].FieldElements[occurrence][eFieldValueKey.System]));
            Command.Parameters.Include(new cParameter("@fi_CellSaverFlag", System.Data.DbType.String, 50, module.Fields["FK18113"].FieldElements[occurrence][eFieldValueKey.System]));
            Command.Parameters.Include(new cParameter("@fi_ChemotherapyFlag", System.Data.DbType.String, 50, module.Fields["FK18114"].FieldElements[occurrence][eFieldValueKey.System]));
            Command.Parameters.Include(new cParameter("@fi_DialysisFlag", System.Data.DbType.String, 50, module.Fields["FK18115"].FieldElements[occurrence][eFieldValueKey.System]));
            Command.Parameters.Include(new cParameter("@fi_HeartResuscitationFlag", System.Data.DbType.String, 50, module.Fields["FK18116"].FieldElements[occurrence][eFieldValueKey.System]));
            Command.Parameters.Include(new cParameter("@fi_MechanicalVentGreat96Hours", System.Data.DbType.String, 50, module.Fields["FK18117"].FieldElements[occurrence][eFieldValueKey.System]));
            Command.Parameters.Include(new cParameter("@fi_MechanicalVentLess96Hours", System.Data.DbType.String, 50, module.Fields["FK18118"].FieldElements[occurrence][eFieldValueKey.System]));
            Command.Parameters.Include(new cParameter("@fi_FeedingTubeFlag", System.Data.DbType.String, 50, module.Fields["FK18119"].FieldElements[occurrence][eFieldValueKey.System]));
            Command.Parameters.Include(new cParameter("@fi_ParacentesisFlag", System.Data.DbType.String, 50, module.Fields["FK18120"].FieldElements[occurrence][eFieldValueKey.System]));
            Command.Parameters.Include(new cParameter("@fi_ParenteralNutritionFlag", System.Data.DbType.String, 50, module.Fields["FK18121"].FieldElements[occurrence][eFieldValueKey.System]));
            Command.Parameters.Include(new cParameter("@fi_PleurocentesisFlag", System.Data.DbType.String, 50, module.Fields["FK18122"].FieldElements[occurrence][eFieldValueKey.System]));
            Command.Parameters.Include(new cParameter("@fi_RadiotherapyFlag", System.Data.DbType.String, 50, module.Fields["FK18123"].FieldElements[occurrence][eFieldValueKey.System]));
            Command.Parameters.Include(new cParameter("@fi_TracheostomyFlag", System.Data.DbType.String, 50, module.Fields["FK18124"].FieldElements[occurrence][eFieldValueKey.System]));
            Command.Parameters.Include(new cParameter("@fi_VascularAccessDdeviceFlag", System.Data.DbType.String, 50, module.Fields["FK18125"].FieldElements[occurrence][eFieldValueKey.System]));
            Command.Parameters.Include(new cParameter("@fi_BiopsyFlag", System.Data.DbType.String, 50, module.Fields["FK18126"].FieldElements[occurrence][eFieldValueKey.System]));
            Command.Parameters.Include(new cParameter("@fi_EndoscopyFlag", System.Data.DbType.String, 50, module.Fields["FK18127"].FieldElements[occurrence][eFieldValueKey.System]));
            Command.Parameters.Include(new cParameter("@fi_ECMOFlag", System.Data.DbType.String, 50, module.Fields["FK18128"].FieldElements[occurrence][eFieldValueKey.System]));
            // FK18129 to FK18135 fill the closing columns from MedicalCMG to CMGTransplantFlag.
            // Extending the row means adding the next field key, column name, placeholder and
            // parameter together, in matching positions.
            Command.Parameters.Include(new cParameter("@medicalCMG", System.Data.DbType.String, 50, module.Fields["FK18129"].FieldElements[occurrence][eFieldValueKey.System]));
            Command.Parameters.Include(new cParameter("@inpatientTypicalRIW", System.Data.DbType.String, 50, module.Fields["FK18130"].FieldElements[occurrence][eFieldValueKey.System]));
            Command.Parameters.Include(new cParameter("@HL_CMG", System.Data.DbType.String, 50, module.Fields["FK18131"].FieldElements[occurrence][eFieldValueKey.System]));
            Command.Parameters.Include(new cParameter("@CMGCareLevel", System.Data.DbType.String, 50, module.Fields["FK18132"].FieldElements[occurrence][eFieldValueKey.System]));
            Command.Parameters.Include(new cParameter("@CMGProviderService", System.Data.DbType.String, 50, module.Fields["FK18133"].FieldElements[occurrence][eFieldValueKey.System]));
            Command.Parameters.Include(new cParameter("@CMGProviderServiceGroup", System.Data.DbType.String, 50, module.Fields["FK18134"].FieldElements[occurrence][eFieldValueKey.System]));
            Command.Parameters.Include(new cParameter("@CMGTransplantFlag", System.Data.DbType.String, 50, module.Fields["FK18135"].FieldElements[occurrence][eFieldValueKey.System]));
            return Command;
        }
    }
}
