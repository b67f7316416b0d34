/*
 * Finds the most recent visit record for a chart and institution, limited to AppID 100000, and
 * returns its record id and admit date as a single row. Both GetLinkId overloads build a
 * parameterized command through a matching private Command and run it through GetRow on the shared
 * cDataAccess instance. The string overload maps external chart and institution codes through
 * CPI_Record and INST_Interchange and accepts any of three criteria. The long overload compares
 * internal ids directly and requires an exact admit date.
 */
using System;
using System.Data;
using System.Linq;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.ClientInterfaces
{
    public static class cSearchRecord_GetLinkID_VALREFEN
    {
        /// <summary>
        /// encounterNumber and universalEpisodeIdentifier default to empty, which switches their
        /// criteria off. With only an admit date supplied, the query matches on admit date alone.
        /// </summary>
        public static DataRow GetLinkId(string chartNumber, string institutionNumber, string admitDate, string encounterNumber = "", string universalEpisodeIdentifier = "")
        {
            return GetRow(Command(chartNumber, institutionNumber, admitDate, encounterNumber, universalEpisodeIdentifier));
        }

        /// <summary>
        /// This overload has no empty-string guard: the admit date must equal VH_Visit.AdmitDate
        /// exactly.
        /// </summary>
        public static DataRow GetLinkId(long chartNumber, long institutionNumber, string admitDate)
        {
            return GetRow(Command(chartNumber, institutionNumber, admitDate));
        }

        private static DataRow GetRow(ICommand query)
        {
            return cDataAccess.GetInstance().ExecuteQuerySingleton(query);
        }

        /// <summary>
        /// A visit qualifies when any non-empty criterion matches. Example: empty admit date,
        /// encounter number E, empty identifier: only visits with EncounterNumber E qualify, and
        /// the highest record id wins.
        /// </summary>
        private static ICommand Command(string chartNumber, string institutionNumber, string admitDate, string encounterNumber, string universalEpisodeIdentifier)
        {
            cCommand command = new cCommand(eCommandType.ParameterizedQuery, @"
select top 1 VH_Record.RecordID, VH_Visit.AdmitDate from VH_Record with (nolock) 
inner join VH_Visit with (nolock) on VH_Record.RecordID = VH_Visit.RecordID 
inner join CPI_Record with (nolock) on VH_Record.PatientID = CPI_Record.RecordID 
inner join INST_LookUp with (nolock) on INST_LookUp.RecordID = VH_Visit.InstitutionNumber 
inner join INST_Interchange with (nolock) on INST_LookUp.RecordID = INST_Interchange.RecordID 
where CPI_Record.ChartNumber = @chartNumber 
and ((VH_Visit.AdmitDate = @admitdate and @admitdate <> '') or (VH_Visit.EncounterNumber = @encounterNumber and @encounterNumber <> '') or (VH_Record.UniversalEpisodeIdentifier = @uei and @uei <> ''))
and INST_Interchange.InterchangeCode = @institutionNumber 
and VH_Record.AppID = 100000
order by VH_Visit.recordid desc");

            command.Parameters.Include(new cParameter("@chartNumber", DbType.String, 50, chartNumber));
            command.Parameters.Include(new cParameter("@admitdate", DbType.String, 50, admitDate));
            command.Parameters.Include(new cParameter("@institutionNumber", DbType.String, 50, institutionNumber));
            command.Parameters.Include(new cParameter("@encounterNumber", DbType.String, 50, encounterNumber));
            command.Parameters.Include(new cParameter("@UEI", DbType.String, 50, universalEpisodeIdentifier));

            return command;
        }

        private static ICommand Command(long chartNumber, long institutionNumber, string admitDate)
        {
            cCommand command = new cCommand(eCommandType.ParameterizedQuery, @"
select top 1 VH_Record.RecordID, VH_Visit.AdmitDate from VH_Record with (nolock) 
inner join VH_Visit with (nolock) on VH_Record.RecordID = VH_Visit.RecordID 
where VH_Record.PatientID = @chartNumber 
and VH_Visit.AdmitDate = @admitdate 
and VH_Visit.InstitutionNumber = @institutionNumber 
and VH_Record.AppID = 100000
order by VH_Visit.recordid desc");

            // The numeric ids are converted to text before binding because every parameter here is
            // declared as a string of size 50.
            command.Parameters.Include(new cParameter("@chartNumber", DbType.String, 50, chartNumber.ToString()));
            command.Parameters.Include(new cParameter("@admitdate", DbType.String, 50, admitDate));
            command.Parameters.Include(new cParameter("@institutionNumber", DbType.String, 50, institutionNumber.ToString()));

            return command;
        }
    }
}
