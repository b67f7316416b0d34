/*
 * Reads one operating-room episode from a transmission by named layout elements, then builds its
 * ten procedure slots, and turns the episode into a parameterized insert for the DAD or SDS
 * episode table. The visit's Save calls Command once per episode with the module, record ID and a
 * running episode counter, then emits this episode's procedure inserts right after it. The URN is
 * stored as the raw transmission string. The visit uses that string for its delete filter and a
 * parsed number for the inserts.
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
    /// <summary>
    /// One operating-room episode read from a transmission, with up to ten procedures. Every layout
    /// element named here must exist in the layout, because each lookup goes straight to the
    /// indexer.
    /// </summary>
    public class cSurgicalEpisodeGALNEVIK
    {
        public cSurgicalEpisodeGALNEVIK(ILayout layout, ITransmission transmission)
        {
            // The URN stays a string here. Both the visit's delete and each procedure insert
            // depend on it, so leaving it empty or unparsable changes how those rows match.
            ORURN = layout.LayoutElements["ORUrn"].GetValue(transmission);
            ORStartDate = layout.LayoutElements["ORStartDate"].GetValue(transmission);
            ORStartTime = layout.LayoutElements["ORStartTime"].GetValue(transmission);
            OREndDate = layout.LayoutElements["OREndDate"].GetValue(transmission);
            OREndTime = layout.LayoutElements["OREndTime"].GetValue(transmission);
            ORLocation = layout.LayoutElements["ORLocation"].GetValue(transmission);
            ORAnesthetist = layout.LayoutElements["ORAnesthetist"].GetValue(transmission);
            ORAnestheticTechnique = layout.LayoutElements["ORAnestheticTechnique"].GetValue(transmission);
            ORBCDiagnosisCode = layout.LayoutElements["ORBCDiagnosisCode"].GetValue(transmission);
            ORPCATSDiagnosisCode = layout.LayoutElements["ORPCATSDiagnosisCode"].GetValue(transmission);
            ORType = layout.LayoutElements["ORType"].GetValue(transmission);
            ORPreopASA = layout.LayoutElements["ORPreopASA"].GetValue(transmission);
            ORPriority = layout.LayoutElements["ORPriority"].GetValue(transmission);
            ORSurgeryOutcome = layout.LayoutElements["ORSurgeryOutcome"].GetValue(transmission);
            OROHSNumber = layout.LayoutElements["OROHSNumber"].GetValue(transmission);
            ORScheduledDate = layout.LayoutElements["ORScheduledDate"].GetValue(transmission);
            ORScheduledTime = layout.LayoutElements["ORScheduledTime"].GetValue(transmission);
            ORCancelDate = layout.LayoutElements["ORCancelDate"].GetValue(transmission);
            ORCancelTime = layout.LayoutElements["ORCancelTime"].GetValue(transmission);
            ORCancelReason = layout.LayoutElements["ORCancelReason"].GetValue(transmission);
            // Procedures are read last. The collection is assigned only here, so it is never null
            // once the constructor returns.
            this.SetSurgicalProcedures(layout, transmission);
        }

        public String ORURN { get; set; }
        public String ORStartDate { get; set; }
        public String ORStartTime { get; set; }
        public String OREndDate { get; set; }
        public String OREndTime { get; set; }
        public String ORLocation { get; set; }
        public String ORAnesthetist { get; set; }
        public String ORAnestheticTechnique { get; set; }
        public String ORBCDiagnosisCode { get; set; }
        public String ORPCATSDiagnosisCode { get; set; }
        public String ORType { get; set; }
        public String ORPreopASA { get; set; }
        public String ORPriority { get; set; }
        public String ORSurgeryOutcome { get; set; }
        public String OROHSNumber { get; set; }
        public String ORScheduledDate { get; set; }
        public String ORScheduledTime { get; set; }
        public String ORCancelDate { get; set; }
        public String ORCancelTime { get; set; }
        public String ORCancelReason { get; set; }
        /// <summary>
        /// The visit's Save walks this collection after the episode insert, so the procedure rows
        /// land in the same batch as their episode.
        /// </summary>
        public cSurgicalProcedureFHAs SurgicalProcedureFHAs { get; private set; }

        private void SetSurgicalProcedures(ILayout layout, ITransmission transmission)
        {
            // A fresh collection is built on each call, so slots are never added twice.
            this.SurgicalProcedureFHAs = new cSurgicalProcedureFHAs();
            // Procedure slots run from 1 to 10 and are matched to layout elements by suffix, such
            // as ORHAProcedure1. Slots left empty are dropped by the collection, so the saved
            // sub-occurrence numbers can have gaps.
            for (Int32 index = 1; index <= 10; index++)
            {
                // Each slot reads seven elements named with its index as a suffix, so the layout
                // must define those names for all ten indexes.
                this.SurgicalProcedureFHAs.Include(new cSurgicalProcedureGALNEVIK(index, layout, transmission));
            }
        }

        /// <summary>
        /// Builds the insert for this episode into the DAD or SDS table. Any other module returns
        /// null, and the caller passes that null on to the command list.
        /// </summary>
        public ICommand Command(eModuleID moduleID, long recordID, int episode)
        {
            StringBuilder command = new StringBuilder();
            // Both DAD modules write to the same table, and only CurrentSDS selects the SDS table.
            // A visit with no matched record keeps its default module and takes the null branch.
            if (moduleID == eModuleID.CurrentDAD || moduleID == eModuleID.HistoryDAD)
            {
                command.Append("insert into DAD_GALNEVIK_SurgicalEpisode ");
            }
            else if (moduleID == eModuleID.CurrentSDS)
            {
                command.Append("insert into SDS_GALNEVIK_SurgicalEpisode ");
            }
            else
            {
                return null;
            }
            // The values list must keep this column order: record ID, URN and episode first, then
            // the nineteen placeholders in the same sequence.
            command.Append("([RecordID],[ORURN],[OREpisode],[ORStartDate],[ORStartTime],[OREndDate],[OREndTime],[ORLocation],[ORAnesthetist],[ORAnestheticTechnique],[ORBCDiagnosisCode],[ORPCATSDiagnosisCode],[ORType],[ORPreopASA],[ORPriority],[ORSurgeryOutcome],[OROHSNumber],[ORScheduledDate],[ORScheduledTime],[ORCancelDate],[ORCancelTime],[ORCancelReason]) values (");
            // The record ID, the parsed URN and the episode counter are numbers and go straight
            // into the text. Every value that comes from the transmission is passed as a
            // parameter.
            command.Append(recordID);
            command.Append(",");
            // This is the same parse the visit applies before passing the URN to each procedure's
            // Command, so the episode row and its procedure rows carry one numeric URN.
            command.Append(cCommonMethods.ParseLong(this.ORURN));
            command.Append(",");
            // The episode number is the counter from the visit's Save, not a transmission field.
            // The third episode added gets 3.
            command.Append(episode);
            command.Append(",");
            command.Append("@ORStartDate,@ORStartTime,@OREndDate,@OREndTime,@ORLocation,@ORAnesthetist,@ORAnestheticTechnique,@ORBCDiagnosisCode,@ORPCATSDiagnosisCode,@ORType,@ORPreopASA,@ORPriority,@ORSurgeryOutcome,@OROHSNumber,@ORScheduledDate,@ORScheduledTime,@ORCancelDate,@ORCancelTime,@ORCancelReason");
            command.Append(")");
            // A text statement still carries the parameters added below. Each name must match a
            // placeholder above exactly.
            var sqlCommand = new cCommand(eCommandType.TextStatement, command.ToString(), "");
            // A null field is sent as DBNull, so the column gets NULL rather than an empty string.
            IncludeVarchar(sqlCommand, "@ORStartDate", this.ORStartDate);
            IncludeVarchar(sqlCommand, "@ORStartTime", this.ORStartTime);
            IncludeVarchar(sqlCommand, "@OREndDate", this.OREndDate);
            IncludeVarchar(sqlCommand, "@OREndTime", this.OREndTime);
            IncludeVarchar(sqlCommand, "@ORLocation", this.ORLocation);
            IncludeVarchar(sqlCommand, "@ORAnesthetist", this.ORAnesthetist);
            IncludeVarchar(sqlCommand, "@ORAnestheticTechnique", this.ORAnestheticTechnique);
            IncludeVarchar(sqlCommand, "@ORBCDiagnosisCode", this.ORBCDiagnosisCode);
            IncludeVarchar(sqlCommand, "@ORPCATSDiagnosisCode", this.ORPCATSDiagnosisCode);
            IncludeVarchar(sqlCommand, "@ORType", this.ORType);
            IncludeVarchar(sqlCommand, "@ORPreopASA", this.ORPreopASA);
            IncludeVarchar(sqlCommand, "@ORPriority", this.ORPriority);
            IncludeVarchar(sqlCommand, "@ORSurgeryOutcome", this.ORSurgeryOutcome);
            IncludeVarchar(sqlCommand, "@OROHSNumber", this.OROHSNumber);
            IncludeVarchar(sqlCommand, "@ORScheduledDate", this.ORScheduledDate);
            IncludeVarchar(sqlCommand, "@ORScheduledTime", this.ORScheduledTime);
            IncludeVarchar(sqlCommand, "@ORCancelDate", this.ORCancelDate);
            IncludeVarchar(sqlCommand, "@ORCancelTime", this.ORCancelTime);
            IncludeVarchar(sqlCommand, "@ORCancelReason", this.ORCancelReason);
            return sqlCommand;
        }

        /// <summary>
        /// Every transmission value is sent as an AnsiString with size 0, and null is mapped to
        /// DBNull.Value.
        /// </summary>
        private static void IncludeVarchar(cCommand command, string name, string value)
        {
            command.Parameters.Include(new cParameter(name, DbType.AnsiString, 0, (object)value ?? DBNull.Value));
        }
    }
}
