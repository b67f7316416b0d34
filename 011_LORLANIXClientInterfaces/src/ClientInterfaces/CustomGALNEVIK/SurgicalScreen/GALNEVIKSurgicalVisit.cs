/*
 * Builds a surgical visit from a transmission, looks up its module and record ID, and rewrites its
 * surgical episodes and procedures. The constructor reads the identifying layout elements and then
 * resolves ModuleID and RecordID before any save. Save queues deletes for the record's URNs, an
 * interchange audit, inserts for every episode and procedure, and an operation audit, then runs
 * them in one ExecuteStatements call. ModuleID chooses between the DAD and SDS tables.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.Utility;
using LORLANIX.DataAccess;

namespace LORLANIX.ClientInterfaces.CustomGALNEVIK.SurgicalScreen
{
    public class GALNEVIKSurgicalVisit
    {
        public GALNEVIKSurgicalVisit(long batchID, ILayout layout, ITransmission transmission)
        {
            this.BatchID = batchID;
            this.InstitutionNumber = this.GetInstitutionNumber(layout.LayoutElements["10014"].GetValue(transmission));
            this.ChartNumber = layout.LayoutElements["10020"].GetValue(transmission);
            this.EncounterNumber = layout.LayoutElements["10507"].GetValue(transmission);
            this.AdmitDate = layout.LayoutElements["10302"].GetValue(transmission);
            this.AdmitTime = layout.LayoutElements["10303"].GetValue(transmission);
            // Must run after the identifiers above are set, because the lookup query binds chart,
            // institution and encounter number from this visit.
            this.SetRecordInfo();
            this.SurgicalEpisodeFHAs = new cSurgicalEpisodeFHAs();
        }

        private long BatchID { get; set; }
        public eModuleID ModuleID { get; set; }
        public long RecordID { get; set; }
        public string InstitutionNumber { get; set; }
        public string ChartNumber { get; set; }
        public string EncounterNumber { get; set; }
        public string AdmitDate { get; set; }
        public string AdmitTime { get; set; }
        public cSurgicalEpisodeFHAs SurgicalEpisodeFHAs { get; private set; }

        public long Save(IUser user)
        {
            // Episode numbers start at 1 and follow enumeration order: the first episode gets 1,
            // the second gets 2.
            int episode = 0;
            ICommands cmds = new cCommands();
            // The deletes come first, so saving the same URNs again replaces their rows instead of
            // adding to them. For a module other than DAD or SDS, these calls return null
            // commands.
            cmds.Include(this.DeleteEpisodes());
            cmds.Include(this.DeleteProcedures());
            cmds.Include(cInterchangeAudit.Command(user, eProcessType.User, BatchID, RecordID));
            foreach (cSurgicalEpisodeGALNEVIK en in SurgicalEpisodeFHAs)
            {
                cmds.Include(en.Command(ModuleID, RecordID, ++episode));
                foreach (cSurgicalProcedureGALNEVIK pr in en.SurgicalProcedureFHAs)
                {
                    // Each procedure is linked to its episode by the episode's ORURN, parsed as a
                    // long.
                    cmds.Include(pr.Command(ModuleID, RecordID, cCommonMethods.ParseLong(en.ORURN)));
                }
            }
            cmds.Include(SaveAudit());
            cDataAccess.GetInstance().ExecuteStatements(cmds);
            return 0;
        }

        private void SetRecordInfo()
        {
            DataRow result = cFetchSurgicalVisitGALNEVIK.Execute(this);
            if (result != null)
            {
                // Column 0 of the lookup row is AppID, parsed to a module ID with None as the
                // fallback, and column 1 is RecordID. With no matching row both keep their default
                // values, and a RecordID of 0 makes the visit collection refuse the visit.
                this.ModuleID = cCommonMethods.ParseEnum<eModuleID>(result[0].ToString(),eModuleID.None); 
                this.RecordID = cCommonMethods.ParseInteger(result[1].ToString());
            }
        }

        private string GetInstitutionNumber(string institutionNumber)
        {
            return institutionNumber;
        }

        private ICommand DeleteEpisodes()
        {
            StringBuilder command = new StringBuilder();
            if (ModuleID == eModuleID.CurrentDAD || ModuleID == eModuleID.HistoryDAD)
            {
                command.Append("delete DAD_GALNEVIK_SurgicalEpisode ");
            }
            else if (ModuleID == eModuleID.CurrentSDS)
            {
                command.Append("delete SDS_GALNEVIK_SurgicalEpisode ");
            }
            else
            {
                return null;
            }
            return this.WhereRecordAndUrns(command);
        }

        private ICommand WhereRecordAndUrns(StringBuilder command)
        {
            var urns = this.SurgicalEpisodeFHAs.Select(en => en.ORURN).ToList();
            command.Append(" where RecordID = ");
            command.Append(RecordID);
            // The literal '0' keeps the IN list valid when there are no episodes. With two URNs
            // the clause reads: where RecordID = 42 and ORURN in ('0',@ORURN0,@ORURN1).
            command.Append(" and ORURN in ('0'");
            for (int index = 0; index < urns.Count; index++)
            {
                command.Append(",@ORURN");
                command.Append(index);
            }
            command.Append(")");
            var sqlCommand = new cCommand(eCommandType.TextStatement, command.ToString(), "");
            for (int index = 0; index < urns.Count; index++)
            {
                // Parameter names match the placeholders by index, and a null URN is bound as
                // DBNull.
                sqlCommand.Parameters.Include(new cParameter("@ORURN" + index, DbType.AnsiString, 0, (object)urns[index] ?? DBNull.Value));
            }
            return sqlCommand;
        }

        private ICommand DeleteProcedures()
        {
            StringBuilder command = new StringBuilder();
            if (ModuleID == eModuleID.CurrentDAD || ModuleID == eModuleID.HistoryDAD)
            {
                command.Append("delete DAD_GALNEVIK_SurgicalProcedure ");
            }
            else if (ModuleID == eModuleID.CurrentSDS)
            {
                command.Append("delete SDS_GALNEVIK_SurgicalProcedure ");
            }
            else
            {
                return null;
            }
            return this.WhereRecordAndUrns(command);
        }

        private ICommand SaveAudit()
        {
            // SDS records get 20000 as both module type and app ID; all other modules get 10000.
            string moduleOwner = (ModuleID == eModuleID.CurrentSDS) ? "20000" : "10000";
            StringBuilder command = new StringBuilder();
            command.AppendLine("insert into[dbo].[AUD_OperationAudit]([AuditID], [ModuleType], [AppID], [RecordID], [UserID], [Successful], [Operation], [OperationTime], [ModuleOwner]) ");
            command.AppendLine($"select NEWID(), {moduleOwner}, {moduleOwner}, {RecordID}, 7, 1, 4, getdate(), 13 ");
            return new cCommand(eCommandType.TextStatement, command.ToString(), "");
        }
    }
}
