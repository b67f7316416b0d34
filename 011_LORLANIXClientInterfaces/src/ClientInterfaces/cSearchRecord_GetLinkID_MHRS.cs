/*
 * Looks up a single visit record for a patient chart and institution, matched by admit date or by
 * the MHRS_SecAA AA3 value (one overload also accepts an encounter number), and returns one row
 * holding the record id, the AA3 value and the admit date. Each public method builds a
 * parameterized command through a private Command overload and hands it to GetRow. GetRow runs the
 * command through the shared cDataAccess instance. The string overloads resolve chart and
 * institution through CPI_Record and INST_Interchange codes, while the long overload compares
 * directly against stored ids. Every query is limited to AppID 300000, and when several visits
 * match, the one with the highest VH_Visit record id is taken.
 */
using System;
using System.Data;
using System.Linq;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.ClientInterfaces
{
    public static class cSearchRecord_GetLinkID_MHRS
    {
        /// <summary>
        /// Matches on admit date or on the AA3 case number. An empty string for either value
        /// switches that criterion off, so passing both as empty matches nothing.
        /// </summary>
        public static DataRow GetLinkId(string chartNumber, string institutionNumber, string admitDate, string caseNumber)
        {
            return GetRow(Command(chartNumber, institutionNumber, admitDate, caseNumber));
        }

        /// <summary>
        /// Works like the four-argument lookup but adds an encounter number as a third alternative
        /// criterion. In this version the second column of the result row is named AA3.
        /// </summary>
        public static DataRow GetLinkId(string chartNumber, string institutionNumber, string admitDate, string caseNumber, string enc)
        {
            return GetRow(Command(chartNumber, institutionNumber, admitDate, caseNumber, enc));
        }

        /// <summary>
        /// The numbers are compared straight to VH_Record.PatientID and VH_Visit.InstitutionNumber,
        /// so they must be the stored internal ids rather than external chart or interchange codes.
        /// </summary>
        public static DataRow GetLinkId(long chartNumber, long institutionNumber, string admitDate, string caseNumber)
        {
            return GetRow(Command(chartNumber, institutionNumber, admitDate, caseNumber));
        }

        /// <summary>
        /// Fetches by record id alone. MHRS_SecAA is inner joined in this query, so a record
        /// without an MHRS_SecAA row returns no result.
        /// </summary>
        public static DataRow GetAA3(string recordID)
        {
            return GetRow(Command(recordID));
        }

        /// <summary>
        /// Runs the command for every lookup in this class. ExecuteQuerySingleton returns a single
        /// row for the command.
        /// </summary>
        private static DataRow GetRow(ICommand query)
        {
            return cDataAccess.GetInstance().ExecuteQuerySingleton(query);
        }

        /// <summary>
        /// The left join on MHRS_SecAA keeps visits that have no AA3 row, so an admit-date match
        /// still succeeds for them. The isnull calls turn a missing AA3 or admit date into an empty
        /// string. Example: chart C, admit date D, empty case number: only visits with AdmitDate D
        /// qualify, and the one with the highest record id is returned.
        /// </summary>
        private static ICommand Command(string chartNumber, string institutionNumber, string admitDate, string caseNumber)
        {
            cCommand command = new cCommand(eCommandType.ParameterizedQuery, @"
select top 1 VH_Record.RecordID, isnull(MHRS_SecAA.AA3, ''), isnull(VH_Visit.AdmitDate, '') from VH_Record with (nolock) 
inner join VH_Visit with (nolock) on VH_Record.RecordID = VH_Visit.RecordID 
inner join CPI_Record with (nolock) on VH_Record.PatientID = CPI_Record.RecordID 
inner join INST_LookUp with (nolock) on INST_LookUp.RecordID = VH_Visit.InstitutionNumber 
inner join INST_Interchange with (nolock) on INST_LookUp.RecordID = INST_Interchange.RecordID 
left join MHRS_SecAA with (nolock) on VH_Record.RecordID = MHRS_SecAA.RecordID 
where CPI_Record.ChartNumber = @chartNumber 
and ((VH_Visit.AdmitDate = @admitdate and @admitdate <> '') or (MHRS_SecAA.AA3 = @caseNumber and @caseNumber <> ''))
and INST_Interchange.InterchangeCode = @institutionNumber 
and VH_Record.AppID = 300000
order by VH_Visit.recordid desc");

            // Every value is bound as a string parameter of size 50. The @admitdate and
            // @caseNumber parameters each appear twice in the SQL, once for the match and once for
            // the empty check.
            command.Parameters.Include(new cParameter("@chartNumber", DbType.String, 50, chartNumber));
            command.Parameters.Include(new cParameter("@admitdate", DbType.String, 50, admitDate));
            command.Parameters.Include(new cParameter("@institutionNumber", DbType.String, 50, institutionNumber));
            command.Parameters.Include(new cParameter("@caseNumber", DbType.String, 50, caseNumber));

            return command;
        }

        /// <summary>
        /// A visit qualifies when any one of the three non-empty criteria matches: admit date, AA3
        /// or VH_Visit.EncounterNumber.
        /// </summary>
        private static ICommand Command(string chartNumber, string institutionNumber, string admitDate, string caseNumber, string enc)
        {
            cCommand command = new cCommand(eCommandType.ParameterizedQuery, @"
select top 1 VH_Record.RecordID, AA3 = isnull(MHRS_SecAA.AA3, ''), isnull(VH_Visit.AdmitDate, '') from VH_Record with (nolock) 
inner join VH_Visit with (nolock) on VH_Record.RecordID = VH_Visit.RecordID 
inner join CPI_Record with (nolock) on VH_Record.PatientID = CPI_Record.RecordID 
inner join INST_LookUp with (nolock) on INST_LookUp.RecordID = VH_Visit.InstitutionNumber 
inner join INST_Interchange with (nolock) on INST_LookUp.RecordID = INST_Interchange.RecordID 
left join MHRS_SecAA with (nolock) on VH_Record.RecordID = MHRS_SecAA.RecordID 
where CPI_Record.ChartNumber = @chartNumber 
and ((VH_Visit.AdmitDate = @admitdate and @admitdate <> '') or (MHRS_SecAA.AA3 = @caseNumber and @caseNumber <> '') or (VH_Visit.EncounterNumber = @enc and @enc <> ''))
and INST_Interchange.InterchangeCode = @institutionNumber 
and VH_Record.AppID = 300000
order by VH_Visit.recordid desc");

            command.Parameters.Include(new cParameter("@chartNumber", DbType.String, 50, chartNumber));
            command.Parameters.Include(new cParameter("@admitdate", DbType.String, 50, admitDate));
            command.Parameters.Include(new cParameter("@institutionNumber", DbType.String, 50, institutionNumber));
            command.Parameters.Include(new cParameter("@caseNumber", DbType.String, 50, caseNumber));
            command.Parameters.Include(new cParameter("@enc", DbType.String, 50, enc));

            return command;
        }

        /// <summary>
        /// This query has no CPI_Record or INST_Interchange joins, so the chart and institution
        /// values are matched against internal ids only.
        /// </summary>
        private static ICommand Command(long chartNumber, long institutionNumber, string admitDate, string caseNumber)
        {
            cCommand command = new cCommand(eCommandType.ParameterizedQuery, @"
select top 1 VH_Record.RecordID, isnull(MHRS_SecAA.AA3, ''), isnull(VH_Visit.AdmitDate, '') from VH_Record with (nolock) 
inner join VH_Visit with (nolock) on VH_Record.RecordID = VH_Visit.RecordID 
left join MHRS_SecAA with (nolock) on VH_Record.RecordID = MHRS_SecAA.RecordID 
where VH_Record.PatientID = @chartNumber 
and ((VH_Visit.AdmitDate = @admitdate and @admitdate <> '') or (MHRS_SecAA.AA3 = @caseNumber and @caseNumber <> ''))
and VH_Visit.InstitutionNumber = @institutionNumber 
and VH_Record.AppID = 300000
order by VH_Visit.recordid desc");

            command.Parameters.Include(new cParameter("@chartNumber", DbType.String, 50, chartNumber));
            command.Parameters.Include(new cParameter("@admitdate", DbType.String, 50, admitDate));
            command.Parameters.Include(new cParameter("@institutionNumber", DbType.String, 50, institutionNumber));
            command.Parameters.Include(new cParameter("@caseNumber", DbType.String, 50, caseNumber));

            return command;
        }

        /// <summary>
        /// MHRS_SecAA is inner joined here, so only records that have that section are found. The
        /// isnull on AA3 therefore covers only a null column value.
        /// </summary>
        private static ICommand Command(string recordID)
        {
            cCommand command = new cCommand(eCommandType.ParameterizedQuery, @"
select top 1 VH_Record.RecordID, isnull(MHRS_SecAA.AA3, ''), isnull(VH_Visit.AdmitDate, '') from VH_Record with (nolock) 
inner join VH_Visit with (nolock) on VH_Record.RecordID = VH_Visit.RecordID 
inner join MHRS_SecAA with (nolock) on VH_Record.RecordID = MHRS_SecAA.RecordID 
where VH_Record.RecordID = @RecordID 
and VH_Record.AppID = 300000
order by VH_Visit.recordid desc");

            command.Parameters.Include(new cParameter("@RecordID", DbType.String, 50, recordID));

            return command;
        }
    }
}
