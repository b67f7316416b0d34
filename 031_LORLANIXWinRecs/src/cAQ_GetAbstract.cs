/*
 * Builds and runs the query that lists records not yet in the abstract queue for one institution
 * and a visit date or range. Optional chart, encounter, care group, service, disposition, nurse
 * area and provider filters narrow the list. Execute runs the SQL text from Command through the
 * shared data access instance, and Temp returns the same text without running it. Command chooses
 * DAD, SDS or NACRS tables from the module type, caps the row count from the user's profile, and
 * hides records above the user's sensitivity level. IdList turns a comma-separated filter string
 * into a numeric IN list.
 */
namespace LORLANIX.WinRecs;

using ClassInterfaces;
using Common;
using DataAccess;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Text;

internal static class cAQ_GetAbstract
{
    internal static DataSet Execute(ICoreControlDetail coreControlDetail, long institutionNumber, string dateFrom,
        string dateTo, string amCareGroup, string chartNumber, string encounterNumber, long dispositionCode,
        long service, eModuleType moduleType, string nurseArea,  string provider)
    {
        return cDataAccess.GetInstance().RetrieveStatement(Command(coreControlDetail,
            institutionNumber, dateFrom, dateTo, amCareGroup, chartNumber, encounterNumber, dispositionCode, 
            service, moduleType, nurseArea, provider));
    }

    /// <summary>
    /// Returns only the generated SQL text, with no database call.
    /// </summary>
    internal static string Temp(
        ICoreControlDetail coreControlDetail, long institutionNumber, string dateFrom, string dateTo, string amCareGroup, string chartNumber, string encounterNumber, long dispositionCode, long service,
        eModuleType moduleType, string nurseArea, string provider)
    {
        return Command(coreControlDetail, institutionNumber, dateFrom, dateTo, amCareGroup, chartNumber, encounterNumber, dispositionCode, service, moduleType, nurseArea, provider).CommandText;
    }

    private static ICommand Command(ICoreControlDetail coreControlDetail, long institutionNumber, string dateFrom,
        string dateTo, string amCareGroup, string chartNumber, string encounterNumber, long dispositionCode,
        long service, eModuleType moduleType, string nurseArea, string provider)
    {
        string dateFormat = cCommonMethods.GetSQLDateFormat(coreControlDetail.Profile.GetProfileElement(eProfileElement.DateFormat));
        StringBuilder commandText = new StringBuilder();

        // The row cap comes from the profile; a value outside 1..999, such as 0 or 5000, becomes
        // 999.
        long numberToShow = cCommonMethods.ParseInteger(coreControlDetail.Profile.GetProfileElement(eProfileElement.Abstract_NumberOfRecords));

        if (numberToShow < 1 || numberToShow > 999)
        {
            numberToShow = 999;
        }

        // Unless multi-abstracting is set to 1 or the user is an admin, only one record is
        // offered. For example, a cap of 50 becomes 1 for a non-admin when the setting is 0.
        if (cCommonMethods.ParseInteger(coreControlDetail.Profile.GetProfileElement(eProfileElement.Abstract_IsMultiAbstracting)) != 1 && coreControlDetail.User.UserProfile.IsAdmin != eIsAdmin.YES)
        {
            numberToShow = 1;
        }

        // The select yields thirteen columns in the same order as cAQ_GetAbstractAssigned, so both
        // lists share one layout.
        commandText.AppendLine($"select top {numberToShow} r.RecordID, h.UserCode as Institution, cpi.ChartNumber, isnull(v.EncounterNumber, ''), ");
        
        // The fifth column is the MIS code for NACRS and the patient service code for every other
        // module.
        if (moduleType == eModuleType.NACRS)
        {
            commandText.Append("isnull(m.UserCode, ''), ");
        }
        else
        {
            commandText.Append("isnull(s.UserCode, ''), ");
        }

        // The profile date format is passed to dbo.ConvertToDateString, and the time text is
        // appended after a space.
        commandText.AppendLine($"dbo.ConvertToDateString(v.AdmitDate, {dateFormat}) + ' ' + isnull(v.AdmitTime, ''),  ");
        commandText.AppendLine($"dbo.ConvertToDateString(v.DischargeDate, {dateFormat}) + ' ' + isnull(v.DischargeTime, ''), ");
        commandText.AppendLine("isnull(l.UserCode, '') as Location, ");
        commandText.AppendLine("dispositioncode = d.UserCode, ");

        if (moduleType == eModuleType.NACRS)
        {
            // NACRS joins no nurse-area table, so an empty value keeps the column count unchanged.
            commandText.AppendLine("DischargeNurseArea = '', ");
        }
        else
        {
            commandText.AppendLine("DischargeNurseArea = LU_NurseAreas.UserCode, ");
        }
        
       
        commandText.AppendLine("PRVDR_LookUp.UserCode, ");

        // Only rows with no queue entry survive the Q.RecordID Is Null test, so q.AssignedTime is
        // null here and this column is always empty.
        commandText.AppendLine("AssignTime = isnull(left(convert(varchar(50), q.AssignedTime, 120), 16), ''), ");

        commandText.AppendLine("r.AppID ");
        // The right join keeps every record even without a queue row; the later null test on
        // Q.RecordID then keeps only the records that have none.
        commandText.AppendLine("from VH_AbstractQueue q right join VH_Record r with (nolock)  on q.RecordID = r.RecordID ");
        commandText.AppendLine("inner join VH_Visit v with (nolock) on r.RecordID = v.RecordID ");
        commandText.AppendLine("inner join VH_Status t with (nolock) on r.RecordID = t.RecordID ");
        commandText.AppendLine("inner join CPI_Record cpi with (nolock) on r.PatientID = cpi.RecordID ");
        commandText.AppendLine("inner join INST_LookUp h with (nolock) on h.RecordID = v.institutionnumber ");
        commandText.AppendLine("left join VOL_Management vm  with (nolock) on r.VolumeID = vm.RecordID ");
        commandText.AppendLine("left join LU_LOC_Location l with (nolock) on l.RecordID = vm.CurrentLocation ");
        commandText.AppendLine("left join LU_LookUps st with (nolock) on st.RecordID = t.IsValid ");
        commandText.AppendLine("left join LU_LookUps sm with (nolock) on sm.RecordID = t.IsFileCreate ");
        commandText.AppendLine("left join LU_LookUps sl with (nolock) on sl.RecordID = t.IsLiteSubmit ");
        commandText.AppendLine("left join LU_LookUps ssl with (nolock) on ssl.RecordID = cpi.SensitivityLevel ");

        
        // The NACRS branch defines m, d and p, while the other branch defines ps, dc, s, d and p.
        // Each later filter uses only aliases that exist in the chosen branch.
        if (moduleType == eModuleType.NACRS)
        {
            commandText.AppendLine("left join LU_MISCodes m with (nolock) on m.RecordID = v.miscode ");
            commandText.AppendLine("left join NACRS_Discharge with (nolock) on r.RecordID = NACRS_Discharge.RecordID ");
            commandText.AppendLine("left join LU_LookUps d with (nolock) on d.RecordID = NACRS_Discharge.VisitDisposition ");
            commandText.AppendLine("left join NACRS_Provider p with (nolock) on r.RecordID = p.RecordID and p.Occurrence = 1 ");
            commandText.AppendLine("left join PRVDR_LookUp with (nolock) on PRVDR_LookUp.RecordID = p.ProviderNumber ");
        }
        else
        {
            string moduleName;
            // Any module type other than NACRS and SDS, including Any, reads the DAD tables.
            if (moduleType == eModuleType.SDS)
                moduleName = "SDS";
            else
                moduleName = "DAD";

            commandText.AppendLine($"left join {moduleName}_PatientService ps with (nolock) on ps.RecordID = r.RecordID and ps.Occurrence = 1 ");
            commandText.AppendLine($"left join {moduleName}_Discharge dc with (nolock) on dc.RecordID = r.RecordID ");
            commandText.AppendLine("left join LU_PatientServices s with (nolock) on ps.PatientService = s.RecordID ");
            commandText.AppendLine("left join LU_LookUps d with (nolock) on d.RecordID = dc.DischargeDisposition ");
            commandText.AppendLine("left join LU_NurseAreas with (nolock) on LU_NurseAreas.RecordID = dc.DischargeNurseArea ");
            commandText.AppendLine($"left join {moduleName}_Provider p with (nolock) on r.RecordID = p.RecordID and p.Occurrence = 1 ");
            commandText.AppendLine("left join PRVDR_LookUp with (nolock) on PRVDR_LookUp.RecordID = p.ProviderNumber ");
        }

        commandText.AppendLine("where ");

        // Each optional filter ends in "and", so the institution condition, which is always added,
        // completes the clause. Single quotes are doubled before inlining, and chartNumber and
        // encounterNumber must not be null.
        if (chartNumber.Length > 0)
        {
            commandText.AppendLine($" cpi.ChartNumber = '{chartNumber.Replace("'", "''")}' and ");
        }

        if (encounterNumber.Length > 0)
        {
            commandText.AppendLine($" v.EncounterNumber = '{encounterNumber.Replace("'", "''")}' and ");
        }

        commandText.AppendLine($" v.InstitutionNumber = {institutionNumber}");

        // Equal dates give an exact match, otherwise an inclusive between; a null date becomes an
        // empty quoted string.
        if (dateFrom == dateTo)
        {
            commandText.AppendLine($" and v.VisitDate = '{dateFrom?.Replace("'", "''")}' ");
        }
        else
        {
            commandText.AppendLine($" and v.VisitDate between '{dateFrom?.Replace("'", "''")}' and '{dateTo?.Replace("'", "''")}' ");
        }

        // The care group filter applies only for NACRS, the only branch that joins m.
        if (amCareGroup.Length > 0 && moduleType == eModuleType.NACRS)
        {
            commandText.AppendLine($" and m.AmcareGroup = '{amCareGroup.Replace("'", "''")}'");
        }

        commandText.AppendLine(" and r.IsDelete not in (1, 3) ");

        if (service > 0 && moduleType != eModuleType.NACRS)
        {
            // Alias ps exists only in the DAD and SDS branch.
            commandText.AppendLine($" and ps.PatientService = {service} ");
        }

        // A zero or negative disposition code adds no filter; d is joined in both branches.
        if (dispositionCode > 0)
        {
            commandText.AppendLine($" and d.RecordID = {dispositionCode} ");
        }

        // For Any, the DAD joins are present but this filter is skipped.
        if (nurseArea.Trim().Length > 0)
        {
            // NODASH has no discharge nurse area
            if (moduleType == eModuleType.SDS || moduleType == eModuleType.DAD)
            {
                commandText.AppendLine($" and dc.DischargeNurseArea in {IdList(nurseArea)} ");
            }
        }

        // The provider filter applies to every module, since p is joined in both branches.
        if (provider.Trim().Length > 0)
        {
            commandText.AppendLine($" and p.ProviderNumber in {IdList(provider)} ");
        }

        // Besides being unqueued, a record qualifies when its status has no validate code. Failing
        // that, depending on r.AppType or r.AppID and the institution's validate code, its code
        // must not be one of the listed Y and W forms.
        commandText.AppendLine("and Q.RecordID Is Null and ");
        commandText.AppendLine("(st.ValidateCode is null or ");
        commandText.AppendLine("((r.AppType in (10000, 20000) and st.ValidateCode not in ('Y', 'W')) or ");
        commandText.AppendLine("((r.AppID = 30000 or (r.AppID = 30001 and h.ValidateCode like '5%')) and ");
        commandText.AppendLine("not (st.ValidateCode in ('Y', 'W') or st.ValidateCode like '%Y3' or st.ValidateCode like '%W3')) or ");
        commandText.AppendLine("(r.AppID in (30001, 30002, 30003) and st.ValidateCode not like 'Y%' and st.ValidateCode not like 'W%'))) ");

        // A positive user level admits patients whose numeric sensitivity code is at or below it;
        // for example, level 2 keeps 0, 1 and 2 and drops 3. A level of zero or less admits only
        // records with no code or code '0'.
        long sensitivityLevel = (long)coreControlDetail.User.UserProfile.SensitvityLevel;
        if (sensitivityLevel > 0)
        {
            commandText.AppendLine($" and isnull(dbo.ConvertToNumber(ssl.ValidateCode), 0) <= {sensitivityLevel} ");
        }
        else
        {
            commandText.AppendLine($" and isnull(ssl.ValidateCode, '0') = '0' ");
        }

        // DAD records appear only once they have a discharge date.
        if (moduleType == eModuleType.DAD)
            commandText.AppendLine(" and isnull(v.DischargeDate, '') <> '' ");

        commandText.AppendLine(" order by v.VisitDate, v.VisitTime, cpi.ChartNumber");

        return new cCommand(eCommandType.TextStatement, commandText.ToString());
    }

    /// <summary>
    /// Strips the outer parentheses, splits on commas, trims spaces and single quotes, and keeps
    /// only parts that parse as integers. For " ('12', x, 7) " the parts '12', x and 7 give "(12,
    /// 7)". If nothing parses, "(null)" is returned, and IN (null) matches no row, so the filter
    /// then excludes everything.
    /// </summary>
    private static string IdList(string values)
    {
        List<string> ids = new List<string>();

        foreach (string part in values.Trim().TrimStart('(').TrimEnd(')').Split(','))
        {
            string item = part.Trim().Trim('\'').Trim();

            if (long.TryParse(item, NumberStyles.Integer, CultureInfo.InvariantCulture, out long id))
            {
                ids.Add(id.ToString(CultureInfo.InvariantCulture));
            }
        }

        return ids.Count > 0 ? $"({string.Join(", ", ids)})" : "(null)";
    }
}
