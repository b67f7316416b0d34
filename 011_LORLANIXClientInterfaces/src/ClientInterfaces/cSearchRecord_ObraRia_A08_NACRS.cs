/*
 * Finds the newest visit record id for a chart number and institution code, either by admit date
 * and time or by encounter number. Only visits whose EncounterSequence is 0, 1 or null are
 * considered. The two Execute overloads each build a matching private Command and return the
 * DataSet from RetrieveStatement, which holds at most one row because of top 1. Both queries
 * resolve chart and institution codes through CPI_Record and INST_Interchange.
 */
using System;
using System.Data;
using System.Linq;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.ClientInterfaces
{
    public static class cSearchRecord_ObraRia_A08_NACRS
    {
        /// <summary>
        /// Admit date and admit time must both match exactly, along with chart and institution.
        /// </summary>
        public static DataSet Execute(string chartNumber, string institutionNumber, string admitDate, string admitTime)
        {
            return cDataAccess.GetInstance().RetrieveStatement(Command(chartNumber, institutionNumber, admitDate, admitTime));
        }

        /// <summary>
        /// Matches by encounter number instead of by admit date and time.
        /// </summary>
        public static DataSet Execute(string chartNumber, string institutionNumber, string encounterNumber)
        {
            return cDataAccess.GetInstance().RetrieveStatement(Command(chartNumber, institutionNumber, encounterNumber));
        }

        /// <summary>
        /// isnull maps a missing EncounterSequence to 0, so visits with no sequence are kept
        /// alongside sequence 1, while sequences of 2 or more are excluded. Ties are broken by the
        /// highest VH_Visit record id.
        /// </summary>
        private static ICommand Command(string chartNumber, string institutionNumber, string admitDate, string admitTime)
        {
            cCommand command = new cCommand(eCommandType.ParameterizedQuery, @"
select top 1 VH_Record.RecordID from VH_Record with (nolock) 
inner join VH_Visit with (nolock) on VH_Record.RecordID = VH_Visit.RecordID 
inner join CPI_Record with (nolock) on VH_Record.PatientID = CPI_Record.RecordID 
inner join INST_LookUp with (nolock) on INST_LookUp.RecordID = VH_Visit.InstitutionNumber 
inner join INST_Interchange with (nolock) on INST_LookUp.RecordID = INST_Interchange.RecordID 
where CPI_Record.ChartNumber = @chartNumber 
and VH_Visit.AdmitDate = @admitdate 
and INST_Interchange.InterchangeCode = @institutionNumber 
and VH_Visit.AdmitTime = @admittime 
and isnull(EncounterSequence, 0) in (0, 1)
order by VH_Visit.recordid desc");

            command.Parameters.Include(new cParameter("@chartNumber", DbType.String, 50, chartNumber));
            command.Parameters.Include(new cParameter("@admitdate", DbType.String, 50, admitDate));
            command.Parameters.Include(new cParameter("@institutionNumber", DbType.String, 50, institutionNumber));
            command.Parameters.Include(new cParameter("@admittime", DbType.String, 50, admitTime));

            return command;
        }

        /// <summary>
        /// When more than one visit has the encounter number, the ordering returns the latest admit
        /// date, then the latest admit time, then the highest record id. Example: two visits with
        /// encounter E on the same date at different times: the later time is returned.
        /// </summary>
        private static ICommand Command(string chartNumber, string institutionNumber, string encounterNumber)
        {
            cCommand command = new cCommand(eCommandType.ParameterizedQuery, @"
select top 1 VH_Record.RecordID from VH_Record with (nolock) 
inner join VH_Visit with (nolock) on VH_Record.RecordID = VH_Visit.RecordID 
inner join CPI_Record with (nolock) on VH_Record.PatientID = CPI_Record.RecordID 
inner join INST_LookUp with (nolock) on INST_LookUp.RecordID = VH_Visit.InstitutionNumber 
inner join INST_Interchange with (nolock) on INST_LookUp.RecordID = INST_Interchange.RecordID 
where CPI_Record.ChartNumber = @chartNumber 
and VH_Visit.EncounterNumber = @encounterNumber 
and INST_Interchange.InterchangeCode = @institutionNumber 
and isnull(EncounterSequence, 0) in (0, 1)
order by VH_Visit.AdmitDate desc, VH_Visit.AdmitTime desc, VH_Visit.recordid desc");

            // Each value is bound as a string of size 50 under the same names the SQL uses.
            command.Parameters.Include(new cParameter("@chartNumber", DbType.String, 50, chartNumber));
            command.Parameters.Include(new cParameter("@encounterNumber", DbType.String, 50, encounterNumber));
            command.Parameters.Include(new cParameter("@institutionNumber", DbType.String, 50, institutionNumber));

            return command;
        }
    }
}
