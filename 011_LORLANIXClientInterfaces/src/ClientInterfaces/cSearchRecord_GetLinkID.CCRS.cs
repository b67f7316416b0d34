/*
 * Looks up one visit record for a patient, institution and admit date, and returns its link
 * identifier, the AA1 value and the register number as a single row. Both public GetLinkIdRow
 * overloads pick one of four parameterized SQL builders, then pass the built command to
 * GetFirstRow, which runs it through the shared cDataAccess instance. The string overloads
 * identify the patient by chart number and the institution by interchange code through joins. The
 * long overloads compare directly against the stored PatientID and InstitutionNumber. An
 * assessment type of "9" or "09" switches to a re-entry query that finds the latest visit on or
 * before the admit date instead of an exact match.
 */
using LORLANIX.DataAccess;
using System;
using System.Data;
using System.Linq;

namespace LORLANIX.ClientInterfaces
{
    public static class cSearchRecord_GetLinkID_CCRS
    {
        /// <summary>
        /// The encounterNumber defaults to an empty string, so callers that omit it can only match
        /// on admit date.
        /// </summary>
        public static DataRow GetLinkIdRow(string chartNumber, string institutionNumber, string admitDate, string assessmentType, string encounterNumber = "")
        {
            // "9" or "09" selects CommandReEntry and ignores encounterNumber. Any other value,
            // including null or empty, selects Command. For example, "9" takes the re-entry query,
            // while "1" or "" takes the exact-match query.
            var query = !string.IsNullOrEmpty(assessmentType) && (assessmentType == "9" || assessmentType == "09") ?
                CommandReEntry(chartNumber, institutionNumber, admitDate) : Command(chartNumber, institutionNumber, admitDate, encounterNumber);

            return GetFirstRow(query);
        }

        /// <summary>
        /// This overload takes numeric keys that match VH_Record.PatientID and
        /// VH_Visit.InstitutionNumber directly, and it has no encounter-number option.
        /// </summary>
        public static DataRow GetLinkIdRow(long chartNumber, long institutionNumber, string admitDate, string assessmentType)
        {
            var query = !string.IsNullOrEmpty(assessmentType) && (assessmentType == "9" || assessmentType == "09") ?
                CommandReEntry(chartNumber, institutionNumber, admitDate) : Command(chartNumber, institutionNumber, admitDate);

            return GetFirstRow(query);
        }

        /// <summary>
        /// Returns whatever ExecuteQuerySingleton yields for the command, with no further checks on
        /// row or column count.
        /// </summary>
        private static DataRow GetFirstRow(ClassInterfaces.ICommand query)
        {
            var ds = cDataAccess.GetInstance().ExecuteQuerySingleton(query);
            return ds;
        }

        private static cCommand Command(string chartNumber, string institutionNumber, string admitDate, string encounterNumber)
        {
            // A visit matches when either its admit date or its encounter number equals a
            // non-empty argument. The empty-string guards stop a blank parameter from matching
            // blank columns. The first column is named RecordID but holds LinkID when it is
            // present. The AA1 and register number columns fall back to an empty string, and this
            // variant also returns AdmitDate as a fourth column.
            var cmd = new cCommand(ClassInterfaces.eCommandType.ParameterizedQuery, string.Concat(@"
select top 1 RecordID = isnull(VH_Record.LinkID, VH_Record.RecordID), isnull(CCRS_SecAA.AA1, ''), isnull(VH_Visit.RegisterNumber, ''), isnull(VH_Visit.AdmitDate, '') from VH_Record with (nolock) 
inner join VH_Visit with (nolock) on VH_Record.RecordID = VH_Visit.RecordID 
inner join CPI_Record with (nolock) on VH_Record.PatientID = CPI_Record.RecordID 
inner join INST_LookUp with (nolock) on INST_LookUp.RecordID = VH_Visit.InstitutionNumber 
inner join INST_Interchange with (nolock) on INST_LookUp.RecordID = INST_Interchange.RecordID 
left join CCRS_SecAA with (nolock) on VH_Record.RecordID = CCRS_SecAA.RecordID 
where CPI_Record.ChartNumber = @chartNumber 
and ((VH_Visit.AdmitDate = @admitdate and @admitdate <> '') or (VH_Visit.EncounterNumber = @encounterNumber and @encounterNumber <> ''))
and INST_Interchange.InterchangeCode = @institutionNumber 
and VH_Record.AppID in (200000, 200001)
order by VH_Visit.AdmitDate desc, VH_Visit.recordid desc"
            ));

            cmd.Parameters.Include(new cParameter("@chartNumber", DbType.String, 50, chartNumber));
            cmd.Parameters.Include(new cParameter("@admitdate", DbType.String, 50, admitDate));
            cmd.Parameters.Include(new cParameter("@institutionNumber", DbType.String, 50, institutionNumber));
            // Passing an empty encounterNumber turns off the encounter branch of the OR, so only
            // the admit date can match.
            cmd.Parameters.Include(new cParameter("@encounterNumber", DbType.String, 50, encounterNumber));

            return cmd;
        }

        private static cCommand Command(long chartNumber, long institutionNumber, string admitDate)
        {
            // This variant requires an exact admit-date match and has no empty-string guard. It
            // joins neither CPI_Record nor the institution tables, because the IDs are compared as
            // stored.
            var cmd = new cCommand(ClassInterfaces.eCommandType.ParameterizedQuery, string.Concat(@"
select top 1 RecordID = isnull(VH_Record.LinkID, VH_Record.RecordID), isnull(CCRS_SecAA.AA1, ''), isnull(VH_Visit.RegisterNumber, '') from VH_Record with (nolock) 
inner join VH_Visit with (nolock) on VH_Record.RecordID = VH_Visit.RecordID 
left join CCRS_SecAA with (nolock) on VH_Record.RecordID = CCRS_SecAA.RecordID 
where VH_Record.PatientID = @chartNumber 
and VH_Visit.AdmitDate = @admitdate 
and VH_Visit.InstitutionNumber = @institutionNumber 
and VH_Record.AppID in (200000, 200001)
order by VH_Visit.AdmitDate desc, VH_Visit.recordid desc"
            ));

            // The numeric IDs are converted to strings and sent as DbType.String. The database
            // then compares them against the PatientID and InstitutionNumber columns.
            cmd.Parameters.Include(new cParameter("@chartNumber", DbType.String, 50, chartNumber.ToString()));
            cmd.Parameters.Include(new cParameter("@admitdate", DbType.String, 50, admitDate));
            cmd.Parameters.Include(new cParameter("@institutionNumber", DbType.String, 50, institutionNumber.ToString()));

            return cmd;
        }

        private static cCommand CommandReEntry(string chartNumber, string institutionNumber, string admitDate)
        {
            // The subquery finds, for the chart number and interchange code, the greatest admit
            // date that is not after @admitdate. The outer query joins back to the visits on that
            // date. For example, with visits on days A < B < C and @admitdate between B and C, day
            // B is chosen. If several records share that date, the one with the highest recordid
            // wins.
            var cmd = new cCommand(ClassInterfaces.eCommandType.ParameterizedQuery, string.Concat(@"
select top 1 RecordID = isnull(VH_Record.LinkID, VH_Record.RecordID), isnull(CCRS_SecAA.AA1, ''), isnull(VH_Visit.RegisterNumber, '') from VH_Record with (nolock) 
inner join VH_Visit with (nolock) on VH_Record.RecordID = VH_Visit.RecordID 
left join CCRS_SecAA with (nolock) on VH_Record.RecordID = CCRS_SecAA.RecordID 
inner join 
    (select VH_Record.PatientID, VH_Visit.InstitutionNumber, max(VH_Visit.AdmitDate) as MaxAdmitDate from VH_Record with (nolock) 
    inner join VH_Visit with (nolock) on VH_Record.RecordID = VH_Visit.RecordID 
    inner join CPI_Record with (nolock) on VH_Record.PatientID = CPI_Record.RecordID 
    inner join INST_LookUp with (nolock) on INST_LookUp.RecordID = VH_Visit.InstitutionNumber 
    inner join INST_Interchange with (nolock) on INST_LookUp.RecordID = INST_Interchange.RecordID 
    left join CCRS_SecAA with (nolock) on VH_Record.RecordID = CCRS_SecAA.RecordID 
    where CPI_Record.ChartNumber = @chartNumber 
    and VH_Visit.AdmitDate <= @admitdate 
    and INST_Interchange.InterchangeCode = @institutionNumber 
    and VH_Record.AppID in (200000, 200001)
    group by VH_Record.PatientID, VH_Visit.InstitutionNumber
    ) m on VH_record.PatientID = m.PatientID and VH_Visit.AdmitDate = m.MaxAdmitDate and VH_visit.InstitutionNumber = m.InstitutionNumber
where VH_Record.AppID in (200000, 200001)
order by VH_Visit.AdmitDate desc, VH_Visit.recordid desc"
            ));

            cmd.Parameters.Include(new cParameter("@chartNumber", DbType.String, 50, chartNumber));
            cmd.Parameters.Include(new cParameter("@admitdate", DbType.String, 50, admitDate));
            cmd.Parameters.Include(new cParameter("@institutionNumber", DbType.String, 50, institutionNumber));

            return cmd;
        }

        private static cCommand CommandReEntry(long chartNumber, long institutionNumber, string admitDate)
        {
            // This is the same re-entry logic as the string variant, but it filters the subquery
            // on stored PatientID and InstitutionNumber instead of chart number and interchange
            // code.
            var cmd = new cCommand(ClassInterfaces.eCommandType.ParameterizedQuery, string.Concat(@"
select top 1 RecordID = isnull(VH_Record.LinkID, VH_Record.RecordID), isnull(CCRS_SecAA.AA1, ''), isnull(VH_Visit.RegisterNumber, '') from VH_Record with (nolock) 
inner join VH_Visit with (nolock) on VH_Record.RecordID = VH_Visit.RecordID 
left join CCRS_SecAA with (nolock) on VH_Record.RecordID = CCRS_SecAA.RecordID 
inner join 
    (select VH_Record.PatientID, VH_Visit.InstitutionNumber, max(VH_Visit.AdmitDate) as MaxAdmitDate from VH_Record with (nolock) 
    inner join VH_Visit with (nolock) on VH_Record.RecordID = VH_Visit.RecordID 
    left join CCRS_SecAA with (nolock) on VH_Record.RecordID = CCRS_SecAA.RecordID 
    where VH_Record.PatientID = @chartNumber 
    and VH_Visit.AdmitDate <= @admitdate 
    and VH_Visit.InstitutionNumber = @institutionNumber 
    and VH_Record.AppID in (200000, 200001)
    group by VH_Record.PatientID, VH_Visit.InstitutionNumber
    ) m on VH_record.PatientID = m.PatientID and VH_Visit.AdmitDate = m.MaxAdmitDate and VH_visit.InstitutionNumber = m.InstitutionNumber
where VH_Record.AppID in (200000, 200001)
order by VH_Visit.AdmitDate desc, VH_Visit.recordid desc"
            ));

            // The long arguments are converted to strings here, just as in the exact-match numeric
            // command.
            cmd.Parameters.Include(new cParameter("@chartNumber", DbType.String, 50, chartNumber.ToString()));
            cmd.Parameters.Include(new cParameter("@admitdate", DbType.String, 50, admitDate));
            cmd.Parameters.Include(new cParameter("@institutionNumber", DbType.String, 50, institutionNumber.ToString()));

            return cmd;
        }
    }
}
