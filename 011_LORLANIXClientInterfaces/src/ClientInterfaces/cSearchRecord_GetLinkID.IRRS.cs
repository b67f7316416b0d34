/*
 * Resolves a rehabilitation assessment to the visit record it links to, or reads stored cihi
 * identifiers for a patient or encounter. Each public method builds one cCommand holding fixed SQL
 * and string parameters and hands it to GetFirstRow, which runs it through the cDataAccess
 * instance and returns the resulting DataRow. The GetLinkIdRow overloads pick between a
 * direct-match query and a re-entry query that looks back to the latest earlier visit. No state is
 * kept between calls, so the methods may be called in any order. The string overloads return a row
 * without the EnctrID column, so column positions differ by overload.
 */
using LORLANIX.DataAccess;
using System;
using System.Data;
using System.Linq;

namespace LORLANIX.ClientInterfaces
{
    /// <summary>
    /// Finds the linked visit record for a rehabilitation assessment and fetches the national
    /// agency's patient and encounter identifiers. Every query returns at most one row, and a miss
    /// gives whatever ExecuteQuerySingleton returns for no rows.
    /// </summary>
    public static class cSearchRecord_GetLinkID_IRRS
    {
        /// <summary>
        /// Only assessment type "3" takes the re-entry path. Unlike the CCRS class, "03" does not.
        /// </summary>
        public static DataRow GetLinkIdRow(string chartNumber, string institutionNumber, string admitDate, string assessmentType, string encounterNumber = "")
        {
            // The test is an exact string match, so "03", " 3" or null all fall through to
            // Command. encounterNumber reaches only that direct-match query; the re-entry query
            // never sees it.
            var query = !string.IsNullOrEmpty(assessmentType) && assessmentType == "3" 
                ? CommandReEntry(chartNumber, institutionNumber, admitDate) : Command(chartNumber, institutionNumber, admitDate, encounterNumber);

            // At most one row comes back, because every query here selects top 1.
            return GetFirstRow(query);
        }

        /// <summary>
        /// Numeric overload with no encounterNumber, so a non-re-entry call can match only through
        /// admitDate.
        /// </summary>
        public static DataRow GetLinkIdRow(long chartNumber, long institutionNumber, string admitDate, string assessmentType)
        {
            // The same "3" test as the string overload. Here chartNumber is matched against
            // VH_Record.PatientID and institutionNumber against VH_Visit.InstitutionNumber, with
            // no CPI or interchange lookup.
            var query = !string.IsNullOrEmpty(assessmentType) && assessmentType == "3" ? 
                CommandReEntry(chartNumber, institutionNumber, admitDate) : Command(chartNumber, institutionNumber, admitDate);

            return GetFirstRow(query);
        }

        /// <summary>
        /// Adds assessmentRefDate, which lets a 700000/700002 visit match when that date falls on
        /// or after both its admit date and its A12 date.
        /// </summary>
        public static DataRow GetLinkIdRow(long chartNumber, long institutionNumber, string admitDate, string assessmentType, string assessmentRefDate, string encounterNumber)
        {
            // When assessmentType is "3", both assessmentRefDate and encounterNumber are dropped,
            // because the numeric re-entry query takes only the chart, institution and admit date.
            var query = !string.IsNullOrEmpty(assessmentType) && assessmentType == "3" ?
                CommandReEntry(chartNumber, institutionNumber, admitDate) : Command(chartNumber, institutionNumber, admitDate, assessmentRefDate, encounterNumber);

            return GetFirstRow(query);
        }

        /// <summary>
        /// Returns the first non-empty agency patient ID for the patient at this institution, taken
        /// in Occurrence order.
        /// </summary>
        public static DataRow GetIRRScihiPatientIDRow(long chartNumber, long institutionNumber)
        {
            // The returned row holds a single column, cihiPatientID.
            return GetFirstRow(CommandCIHIPatientID(chartNumber, institutionNumber));
        }

        /// <summary>
        /// Returns the first non-empty agency encounter ID among records sharing this LinkID and
        /// EnctrID, lowest RecordID first.
        /// </summary>
        public static DataRow GetIRRScihiEncounterIDRow(long linkID, long encID)
        {
            // encID is passed on as the @enctrID parameter and is matched against
            // VH_Record.EnctrID.
            return GetFirstRow(CommandCIHIEncounterID(linkID, encID));
        }

        /// <summary>
        /// Shared by every query in the class. Any miss or failure behaviour comes from
        /// ExecuteQuerySingleton, since nothing is caught or checked here.
        /// </summary>
        private static DataRow GetFirstRow(ClassInterfaces.ICommand query)
        {
            // The cDataAccess instance is fetched on each call rather than held in a field.
            var ds = cDataAccess.GetInstance().ExecuteQuerySingleton(query);
            return ds;
        }

        /// <summary>
        /// For AppID 700000 the match uses VH_Visit.AdmitDate, and for 700002 it uses
        /// IRRS_SecA.A12. AppIDs 700005 and 700004 count only when the record is its own link
        /// (RecordID = LinkID).
        /// </summary>
        private static cCommand Command(string chartNumber, string institutionNumber, string admitDate, string encounterNumber)
        {
            // Ordering by A12, falling back to AdmitDate when A12 is null or empty, makes the
            // newest effective date win. This row has no EnctrID column, unlike the long
            // overloads, so column positions differ between overloads.
            var cmd = new cCommand(ClassInterfaces.eCommandType.ParameterizedQuery, string.Concat(@"
select top 1 RecordID = isnull(VH_Record.LinkID, VH_Record.RecordID), isnull(VH_Visit.RegisterNumber, ''), isnull(VH_Visit.AdmitDate, ''), 
    isnull(IRRS_Visit.cihiPatientID , '') as cihiPatientID, 
    isnull(IRRS_Visit.cihiEncounterID, '') as cihiEncounterID,
    VH_Record.AppID
from VH_Record with (nolock) 
inner join VH_Visit with (nolock) on VH_Record.RecordID = VH_Visit.RecordID 
inner join CPI_Record with (nolock) on VH_Record.PatientID = CPI_Record.RecordID 
inner join INST_LookUp with (nolock) on INST_LookUp.RecordID = VH_Visit.InstitutionNumber 
inner join INST_Interchange with (nolock) on INST_LookUp.RecordID = INST_Interchange.RecordID 
left join IRRS_SecA with (nolock) on VH_Record.RecordID = IRRS_SecA.RecordID 
left join IRRS_Visit with (nolock) on VH_Record.RecordID = IRRS_Visit.RecordID 
where CPI_Record.ChartNumber = @chartNumber 
and INST_Interchange.InterchangeCode = @institutionNumber 
and ((((((VH_Visit.AdmitDate = @admitdate and VH_Record.AppID = 700000) or (IRRS_SecA.A12 = @admitdate and VH_Record.AppID = 700002)) and @admitdate <> '') or (VH_Visit.EncounterNumber = @encounterNumber and @encounterNumber <> ''))
    and VH_Record.AppID in (700000, 700002))
    or
    (((VH_Visit.AdmitDate = @admitdate and @admitdate <> '') or (VH_Visit.EncounterNumber = @encounterNumber and @encounterNumber <> ''))
    and VH_Record.AppID in (700005, 700004)
    and VH_Record.RecordID = VH_Record.LinkID))
order by isnull(nullif(IRRS_SecA.A12, ''), VH_Visit.AdmitDate) desc, VH_Visit.recordid desc"
            ));

            // chartNumber is compared with CPI_Record.ChartNumber and institutionNumber with
            // INST_Interchange.InterchangeCode, so callers pass external codes rather than
            // internal record IDs. Every value is a string of up to 50 characters, so dates
            // compare as text.
            cmd.Parameters.Include(new cParameter("@chartNumber", DbType.String, 50, chartNumber));
            cmd.Parameters.Include(new cParameter("@admitdate", DbType.String, 50, admitDate));
            cmd.Parameters.Include(new cParameter("@institutionNumber", DbType.String, 50, institutionNumber));
            // An empty encounterNumber turns off the encounter branch through the "<> ''" guard.
            // In that case only the admit date can match.
            cmd.Parameters.Include(new cParameter("@encounterNumber", DbType.String, 50, encounterNumber));

            // The caller passes the command to GetFirstRow, which runs it.
            return cmd;
        }

        /// <summary>
        /// Same AppID rules as the string version, but without an encounter-number fallback. An
        /// empty admitDate matches nothing.
        /// </summary>
        private static cCommand Command(long chartNumber, long institutionNumber, string admitDate)
        {
            // Columns in this row are RecordID, EnctrID, RegisterNumber, AdmitDate, cihiPatientID,
            // cihiEncounterID and AppID, one position later than the string overload from
            // RegisterNumber on. A 700000 row matches on AdmitDate and a 700002 row on A12.
            // Because IRRS_SecA is a left join, a 700002 row with no section A row has a null A12
            // and cannot match.
            var cmd = new cCommand(ClassInterfaces.eCommandType.ParameterizedQuery, string.Concat(@"
select top 1 RecordID = isnull(VH_Record.LinkID, VH_Record.RecordID), isnull(VH_Record.EnctrID, 0), isnull(VH_Visit.RegisterNumber, ''), isnull(VH_Visit.AdmitDate, ''), 
    isnull(IRRS_Visit.cihiPatientID , '') as cihiPatientID, 
    isnull(IRRS_Visit.cihiEncounterID, '') as cihiEncounterID,
    VH_Record.AppID
from VH_Record with (nolock) 
inner join VH_Visit with (nolock) on VH_Record.RecordID = VH_Visit.RecordID 
left join IRRS_SecA with (nolock) on VH_Record.RecordID = IRRS_SecA.RecordID 
left join IRRS_Visit with (nolock) on VH_Record.RecordID = IRRS_Visit.RecordID 
where VH_Record.PatientID = @chartNumber 
and VH_Visit.InstitutionNumber = @institutionNumber 
and ((((VH_Visit.AdmitDate = @admitdate and VH_Record.AppID = 700000) or (IRRS_SecA.A12 = @admitdate and VH_Record.AppID = 700002))
and @admitdate <> ''
and VH_Record.AppID in (700000, 700002)) or
    (VH_Visit.AdmitDate = @admitdate and @admitdate <> ''
    and VH_Record.AppID in (700005, 700004)
    and VH_Record.RecordID = VH_Record.LinkID))
order by isnull(nullif(IRRS_SecA.A12, ''), VH_Visit.AdmitDate)  desc, VH_Visit.recordid desc"
            ));

            // The long IDs are sent as text and compared with numeric ID columns, which relies on
            // the database converting them.
            cmd.Parameters.Include(new cParameter("@chartNumber", DbType.String, 50, chartNumber.ToString()));
            cmd.Parameters.Include(new cParameter("@admitdate", DbType.String, 50, admitDate));
            cmd.Parameters.Include(new cParameter("@institutionNumber", DbType.String, 50, institutionNumber.ToString()));

            return cmd;
        }

        /// <summary>
        /// A 700000/700002 row can match in three ways: exact admit date or A12, encounter number,
        /// or a reference date on or after its effective date. The effective date is A12 when that
        /// is non-empty and AdmitDate otherwise. For example, a 700000 row with no A12 has
        /// AdmitDate as its effective date, so the range test becomes refDate &gt;= AdmitDate.
        /// Several earlier visits can pass that test, and the order by then picks the one with the
        /// newest effective date.
        /// </summary>
        private static cCommand Command(long chartNumber, long institutionNumber, string admitDate, string assessmentRefDate, string encounterNumber)
        {
            // The 700005/700004 branch checks AdmitDate without an empty guard, so an empty
            // admitDate can still match rows whose stored AdmitDate is empty.
            var cmd = new cCommand(ClassInterfaces.eCommandType.ParameterizedQuery, string.Concat(@"
select top 1 RecordID = isnull(VH_Record.LinkID, VH_Record.RecordID), isnull(VH_Record.EnctrID, 0), isnull(VH_Visit.RegisterNumber, ''), isnull(VH_Visit.AdmitDate, ''), 
    isnull(IRRS_Visit.cihiPatientID , '') as cihiPatientID, 
    isnull(IRRS_Visit.cihiEncounterID, '') as cihiEncounterID,
    VH_Record.AppID
from VH_Record with (nolock) 
inner join VH_Visit with (nolock) on VH_Record.RecordID = VH_Visit.RecordID 
left join IRRS_SecA with (nolock) on VH_Record.RecordID = IRRS_SecA.RecordID 
left join IRRS_Visit with (nolock) on VH_Record.RecordID = IRRS_Visit.RecordID 
where VH_Record.PatientID = @chartNumber 
and VH_Visit.InstitutionNumber = @institutionNumber 
and ((((((VH_Visit.AdmitDate = @admitdate and VH_Record.AppID = 700000) or (IRRS_SecA.A12 = @admitdate and VH_Record.AppID = 700002)) and @admitdate <> '')
    or (@assessmentRefDate <> '' and @assessmentRefDate >= VH_Visit.AdmitDate and @assessmentRefDate >= isnull(nullif(IRRS_SecA.A12, ''), VH_Visit.AdmitDate)) 
    or (VH_Visit.EncounterNumber = @encounterNumber and @encounterNumber <> ''))
    and VH_Record.AppID in (700000, 700002)) or 
    (((VH_Visit.AdmitDate = @admitdate and VH_Record.AppID in (700005, 700004)) 
    or (VH_Visit.EncounterNumber = @encounterNumber and @encounterNumber <> ''))
    and VH_Record.AppID in (700005, 700004)
    and VH_Record.RecordID = VH_Record.LinkID))
order by isnull(nullif(IRRS_SecA.A12, ''), VH_Visit.AdmitDate)  desc, VH_Visit.recordid desc"
            ));

            // All five parameters are strings. The comparisons on @assessmentRefDate are therefore
            // text comparisons and need dates in a format that sorts as text.
            cmd.Parameters.Include(new cParameter("@chartNumber", DbType.String, 50, chartNumber.ToString()));
            cmd.Parameters.Include(new cParameter("@admitdate", DbType.String, 50, admitDate));
            cmd.Parameters.Include(new cParameter("@institutionNumber", DbType.String, 50, institutionNumber.ToString()));
            // An empty assessmentRefDate turns off the range branch through its "<> ''" guard,
            // which leaves only the exact-date and encounter matches.
            cmd.Parameters.Include(new cParameter("@assessmentRefDate", DbType.String, 50, assessmentRefDate));
            cmd.Parameters.Include(new cParameter("@encounterNumber", DbType.String, 50, encounterNumber));

            // Like the other builders, this only returns the command and does not run it.
            return cmd;
        }

        /// <summary>
        /// The subquery finds the latest effective date among eligible visits for this patient and
        /// institution. For 700000/700005/700004 a visit counts when its AdmitDate is on or before
        /// admitDate; for 700002 its A12 must equal admitDate. Example: 700000 visits admitted on
        /// days 3 and 8 with admitDate day 6 give a maximum of day 3. The outer query joins rows
        /// whose AdmitDate or A12 equals that maximum, so more than one row can join. The order by
        /// then keeps the newest effective date and, within it, the highest RecordID.
        /// </summary>
        private static cCommand CommandReEntry(string chartNumber, string institutionNumber, string admitDate)
        {
            // IRRS_Visit joins on LinkID here, not RecordID, so the agency IDs come from the
            // linked parent record.
            var cmd = new cCommand(ClassInterfaces.eCommandType.TextAdHocQuery, string.Concat(@"
select top 1 RecordID = isnull(VH_Record.LinkID, VH_Record.RecordID), isnull(VH_Record.EnctrID, 0), isnull(VH_Visit.RegisterNumber, ''), isnull(VH_Visit.AdmitDate, ''), 
    isnull(IRRS_Visit.cihiPatientID , '') as cihiPatientID, 
    isnull(IRRS_Visit.cihiEncounterID, '') as cihiEncounterID,
    VH_Record.AppID
from VH_Record with (nolock) 
inner join VH_Visit with (nolock) on VH_Record.RecordID = VH_Visit.RecordID 
left join IRRS_SecA with (nolock) on VH_Record.RecordID = IRRS_SecA.RecordID 
left join IRRS_Visit with (nolock) on VH_Record.LinkID = IRRS_Visit.RecordID 
inner join 
    (select VH_Record.PatientID, VH_Visit.InstitutionNumber, max(isnull(nullif(IRRS_SecA.A12, ''), VH_Visit.AdmitDate)) as MaxAdmitDate from VH_Record with (nolock) 
    inner join VH_Visit with (nolock) on VH_Record.RecordID = VH_Visit.RecordID 
    inner join CPI_Record with (nolock) on VH_Record.PatientID = CPI_Record.RecordID 
    inner join INST_LookUp with (nolock) on INST_LookUp.RecordID = VH_Visit.InstitutionNumber 
    inner join INST_Interchange with (nolock) on INST_LookUp.RecordID = INST_Interchange.RecordID 
    left join IRRS_SecA with (nolock) on VH_Record.RecordID = IRRS_SecA.RecordID 
    where CPI_Record.ChartNumber = @chartNumber 
    and ((VH_Visit.AdmitDate <= @admitdate and VH_Record.AppID in (700000, 700005, 700004)) or (IRRS_SecA.A12 = @admitdate and VH_Record.AppID = 700002))
    and INST_Interchange.InterchangeCode = @institutionNumber 
    and (VH_Record.AppID in (700000, 700002) or (VH_Record.AppID in (700005, 700004) and VH_Record.RecordID = VH_Record.LinkID))
    group by VH_Record.PatientID, VH_Visit.InstitutionNumber
    ) m on VH_record.PatientID = m.PatientID and (VH_Visit.AdmitDate = m.MaxAdmitDate or IRRS_SecA.A12 = m.MaxAdmitDate) and VH_visit.InstitutionNumber = m.InstitutionNumber
where VH_Record.AppID in (700000, 700002) or (VH_Record.AppID in (700005, 700004) and VH_Record.RecordID = VH_Record.LinkID)
order by isnull(nullif(IRRS_SecA.A12, ''), VH_Visit.AdmitDate)  desc, VH_Visit.recordid desc"
            ));

            // The chart and institution codes go in as strings, as in the string Command. There is
            // no encounterNumber parameter because this query does not reference one.
            cmd.Parameters.Include(new cParameter("@chartNumber", DbType.String, 50, chartNumber));
            cmd.Parameters.Include(new cParameter("@admitdate", DbType.String, 50, admitDate));
            cmd.Parameters.Include(new cParameter("@institutionNumber", DbType.String, 50, institutionNumber));

            // The command is returned to GetLinkIdRow, which passes it to GetFirstRow.
            return cmd;
        }

        /// <summary>
        /// Numeric re-entry variant. Unlike the string version, IRRS_Visit joins on RecordID here,
        /// so the agency IDs come from the matched record itself.
        /// </summary>
        private static cCommand CommandReEntry(long chartNumber, long institutionNumber, string admitDate)
        {
            // The outer WHERE repeats the AppID rules because the join to m matches only on
            // patient, institution and date. Without it, 700005/700004 rows that are not their own
            // link, or rows from other applications, could be selected on the same date.
            var cmd = new cCommand(ClassInterfaces.eCommandType.ParameterizedQuery, string.Concat(@"
select top 1 RecordID = isnull(VH_Record.LinkID, VH_Record.RecordID), isnull(VH_Record.EnctrID, 0), isnull(VH_Visit.RegisterNumber, ''), isnull(VH_Visit.AdmitDate, ''), 
    isnull(IRRS_Visit.cihiPatientID , '') as cihiPatientID, 
    isnull(IRRS_Visit.cihiEncounterID, '') as cihiEncounterID,
    VH_Record.AppID
from VH_Record with (nolock) 
inner join VH_Visit with (nolock) on VH_Record.RecordID = VH_Visit.RecordID 
left join IRRS_SecA with (nolock) on VH_Record.RecordID = IRRS_SecA.RecordID 
left join IRRS_Visit with (nolock) on VH_Record.RecordID = IRRS_Visit.RecordID 
inner join 
    (select VH_Record.PatientID, VH_Visit.InstitutionNumber, max(isnull(nullif(IRRS_SecA.A12, ''), VH_Visit.AdmitDate)) as MaxAdmitDate 
    from VH_Record with (nolock) 
    inner join VH_Visit with (nolock) on VH_Record.RecordID = VH_Visit.RecordID 
    left join IRRS_SecA with (nolock) on VH_Record.RecordID = IRRS_SecA.RecordID 
    where VH_Record.PatientID = @chartNumber 
    and ((VH_Visit.AdmitDate <= @admitdate and VH_Record.AppID in (700000, 700005, 700004)) or (IRRS_SecA.A12 = @admitdate and VH_Record.AppID = 700002))
    and VH_Visit.InstitutionNumber = @institutionNumber 
    and (VH_Record.AppID in (700000, 700002) or (VH_Record.AppID in (700005, 700004) and VH_Record.RecordID = VH_Record.LinkID))
    group by VH_Record.PatientID, VH_Visit.InstitutionNumber
    ) m on VH_record.PatientID = m.PatientID and (VH_Visit.AdmitDate = m.MaxAdmitDate or IRRS_SecA.A12 = m.MaxAdmitDate) and VH_visit.InstitutionNumber = m.InstitutionNumber
where VH_Record.AppID in (700000, 700002) or (VH_Record.AppID in (700005, 700004) and VH_Record.RecordID = VH_Record.LinkID)
order by isnull(nullif(IRRS_SecA.A12, ''), VH_Visit.AdmitDate) desc, VH_Visit.recordid desc"
            ));

            // These are the same conversions as the other long overloads, with PatientID and
            // InstitutionNumber compared against text.
            cmd.Parameters.Include(new cParameter("@chartNumber", DbType.String, 50, chartNumber.ToString()));
            cmd.Parameters.Include(new cParameter("@admitdate", DbType.String, 50, admitDate));
            cmd.Parameters.Include(new cParameter("@institutionNumber", DbType.String, 50, institutionNumber.ToString()));

            // The returned command keeps the seven-column layout of the other long overloads, with
            // EnctrID at position 1.
            return cmd;
        }

        /// <summary>
        /// Rows with a null or empty agency ID are skipped, so the result holds a real ID or no row
        /// at all.
        /// </summary>
        private static cCommand CommandCIHIPatientID(long chartNumber, long institutionNumber)
        {
            // The row with the lowest Occurrence that has a usable ID wins. A patient with no
            // non-empty cihiPatientID at this institution yields no row.
            var cmd = new cCommand(ClassInterfaces.eCommandType.ParameterizedQuery, string.Concat(@"
select top 1 cihiPatientID
from CPI_IRRS with (nolock) 
where RecordID = @chartNumber and InstitutionNumber = @institutionNumber and isnull(cihiPatientID, '') <> ''
order by Occurrence"
            ));

            // chartNumber is matched against CPI_IRRS.RecordID, not against a chart-number column.
            cmd.Parameters.Include(new cParameter("@chartNumber", DbType.String, 50, chartNumber.ToString()));
            cmd.Parameters.Include(new cParameter("@institutionNumber", DbType.String, 50, institutionNumber.ToString()));

            // The command goes back to GetIRRScihiPatientIDRow, which runs it.
            return cmd;
        }

        /// <summary>
        /// The ID values are sent as strings and compared against the LinkID and EnctrID columns.
        /// </summary>
        private static cCommand CommandCIHIEncounterID(long linkID, long enctrID)
        {
            // The inner join means only records that have an IRRS_Visit row are considered. Among
            // records sharing the LinkID and EnctrID, the first one in RecordID order with a
            // non-empty cihiEncounterID supplies the value.
            var cmd = new cCommand(ClassInterfaces.eCommandType.ParameterizedQuery, string.Concat(@"
select top 1 cihiEncounterID
from VH_Record with (nolock) 
    inner join IRRS_Visit with (nolock) on VH_Record.RecordID = IRRS_Visit.RecordID 
where LinkID = @linkID and EnctrID = @enctrID and isnull(cihiEncounterID, '') <> ''
order by VH_Record.RecordID"
            ));

            // Both IDs are converted to strings, so the comparison against LinkID and EnctrID
            // relies on the database converting them.
            cmd.Parameters.Include(new cParameter("@linkID", DbType.String, 50, linkID.ToString()));
            cmd.Parameters.Include(new cParameter("@enctrID", DbType.String, 50, enctrID.ToString()));

            // The single-column result is returned to GetIRRScihiEncounterIDRow, which runs it.
            return cmd;
        }
    }
}
