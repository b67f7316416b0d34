/*
 * Reads one surgical procedure from a transmission by its sub-occurrence number and turns it into
 * an insert into the DAD or SDS procedure table. Each layout element name is a field name with the
 * sub-occurrence appended, so sub-occurrence 2 reads elements such as ORSide2. CheckContent
 * decides whether the procedure holds any data, and Command builds the insert with the text values
 * bound as parameters.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.ClientInterfaces.CustomGALNEVIK.SurgicalScreen
{
    public class cSurgicalProcedureGALNEVIK
    {
        public cSurgicalProcedureGALNEVIK(Int32 subOccurrence, ILayout layout, ITransmission transmission)
        {
            this.OREpisodeSubOccurrence = subOccurrence.ToString();
            // Each lookup indexes LayoutElements by name, so the layout must define all seven
            // suffixed elements for this sub-occurrence.
            this.ORHAProcedure = layout.LayoutElements["ORHAProcedure" + subOccurrence.ToString()].GetValue(transmission);
            this.ORProcedureSurgeon = layout.LayoutElements["ORProcedureSurgeon" + subOccurrence.ToString()].GetValue(transmission);
            this.ORSeverity = layout.LayoutElements["ORSeverity" + subOccurrence.ToString()].GetValue(transmission);
            this.ORSide = layout.LayoutElements["ORSide" + subOccurrence.ToString()].GetValue(transmission);
            this.ORPS = layout.LayoutElements["ORPS" + subOccurrence.ToString()].GetValue(transmission);
            this.ORWound = layout.LayoutElements["ORWound" + subOccurrence.ToString()].GetValue(transmission);
            this.ORHAProcedureDescription = layout.LayoutElements["ORHAProcedureDescription" + subOccurrence.ToString()].GetValue(transmission);
        }

        public String OREpisodeSubOccurrence { get; set; }
        public String ORHAProcedure { get; set; }
        public String ORProcedureSurgeon { get; set; }
        public String ORSeverity { get; set; }
        public String ORSide { get; set; }
        public String ORPS { get; set; }
        public String ORWound { get; set; }
        public String ORHAProcedureDescription { get; set; }

 
        public bool CheckContent()
        {
            // Returns true as soon as any one of the seven text fields is non-empty.
            // OREpisodeSubOccurrence is not checked, because the constructor always sets it from
            // the number.
            if (this.ORHAProcedure.Length > 0 ||
                this.ORProcedureSurgeon.Length > 0 ||
                this.ORSeverity.Length > 0 ||
                this.ORSide.Length > 0 ||
                this.ORPS.Length > 0 ||
                this.ORWound.Length > 0 ||
                this.ORHAProcedureDescription.Length > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Callers pass the parent episode's URN so that the inserted row links to that episode.
        /// </summary>
        public ICommand Command(eModuleID moduleID, long recordID, long orURN)
        {
            StringBuilder command = new StringBuilder();
            // Current and history DAD both use the DAD table. Any module other than these and
            // current SDS yields a null command.
            if (moduleID == eModuleID.CurrentDAD || moduleID == eModuleID.HistoryDAD)
            {
                command.Append("insert into DAD_GALNEVIK_SurgicalProcedure ");
            }
            else if (moduleID == eModuleID.CurrentSDS)
            {
                command.Append("insert into SDS_GALNEVIK_SurgicalProcedure ");
            }
            else
            {
                return null;
            }
            command.Append("([RecordID], [ORURN], [OREpisodeSubOccurrence],[ORHAProcedure],[ORProcedureSurgeon],[ORSeverity],[ORSide],[ORPS],[ORWound],[ORHAProcedureDescription]) values (");
            // Record ID, URN and sub-occurrence are written into the text as literals. For record
            // 42, URN 7 and sub-occurrence 3, the values start (42,7,3,@ORHAProcedure and continue
            // with the other placeholders.
            command.Append(recordID);
            command.Append(",");
            command.Append(orURN);
            command.Append(",");
            command.Append(this.OREpisodeSubOccurrence);
            command.Append(",");
            command.Append("@ORHAProcedure,@ORProcedureSurgeon,@ORSeverity,@ORSide,@ORPS,@ORWound,@ORHAProcedureDescription");
            command.Append(")");
            var sqlCommand = new cCommand(eCommandType.TextStatement, command.ToString(), "");
            // Parameter names must match the placeholders above one for one.
            IncludeVarchar(sqlCommand, "@ORHAProcedure", this.ORHAProcedure);
            IncludeVarchar(sqlCommand, "@ORProcedureSurgeon", this.ORProcedureSurgeon);
            IncludeVarchar(sqlCommand, "@ORSeverity", this.ORSeverity);
            IncludeVarchar(sqlCommand, "@ORSide", this.ORSide);
            IncludeVarchar(sqlCommand, "@ORPS", this.ORPS);
            IncludeVarchar(sqlCommand, "@ORWound", this.ORWound);
            IncludeVarchar(sqlCommand, "@ORHAProcedureDescription", this.ORHAProcedureDescription);
            return sqlCommand;
        }

        private static void IncludeVarchar(cCommand command, string name, string value)
        {
            // Null text binds as DBNull and is stored as SQL NULL.
            command.Parameters.Include(new cParameter(name, DbType.AnsiString, 0, (object)value ?? DBNull.Value));
        }
    }
}
