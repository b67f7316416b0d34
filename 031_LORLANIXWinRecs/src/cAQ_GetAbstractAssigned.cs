/*
 * Builds and runs the query listing records held in the abstract queue by one coder, ordered by
 * visit date, visit time and chart number. Records whose IsDelete is 1 or 3 are excluded. Unlike
 * cAQ_GetAbstract, it takes no filters and is not tied to one module. Instead, it joins the DAD,
 * SDS and NACRS tables side by side and lets OR conditions pick whichever module's rows exist for
 * each record.
 */
namespace LORLANIX.WinRecs;

using ClassInterfaces;
using Common;
using DataAccess;
using System.Data;
using System.Text;

internal static class cAQ_GetAbstractAssigned
{
    internal static DataSet Execute(ICoreControlDetail coreControlDetail, long coder)
    {
        return cDataAccess.GetInstance().RetrieveStatement(Command(coreControlDetail, coder));
    }

    private static ICommand Command(ICoreControlDetail coreControlDetail, long coder)
    {
        string dateFormat = cCommonMethods.GetSQLDateFormat(coreControlDetail.Profile.GetProfileElement(eProfileElement.DateFormat));
        StringBuilder commandText = new StringBuilder();

        // The profile row cap follows the same 1..999 rule, but non-multi-abstracting users are
        // not forced down to one record.
        long numberToShow = cCommonMethods.ParseInteger(coreControlDetail.Profile.GetProfileElement(eProfileElement.Abstract_NumberOfRecords));

        if (numberToShow <= 0 || numberToShow > 999)
        {
            numberToShow = 999;
        }

        commandText.AppendLine($"select top {numberToShow} r.RecordID, h.UserCode as Institution, cpi.ChartNumber, isnull(v.EncounterNumber, ''), ");
        // AppType 30000 takes its fifth column from the MIS code, and every other type takes it
        // from the patient service.
        commandText.AppendLine("isnull((case when r.AppType = 30000 then m.UserCode else s.UserCode end), ''), ");
        commandText.AppendLine($"AdmitDate = dbo.ConvertToDateString(v.AdmitDate, {dateFormat}) + ' ' + isnull(v.AdmitTime, ''),  ");
        commandText.AppendLine($"DischargeDAte = dbo.ConvertToDateString(v.DischargeDate, {dateFormat}) + ' ' + isnull(v.DischargeTime, ''), ");
        commandText.AppendLine("Location = isnull(l.UserCode, ''), ");
        commandText.AppendLine("DispositionCode = isnull(d.UserCode, ''), ");
        commandText.AppendLine("NurseArea = isnull(LU_NurseAreas.UserCode, ''), ");
        commandText.AppendLine("MainProvider = isnull(PRVDR_LookUp.UserCode, ''), ");
        // Every row here has a queue entry, so AssignTime shows the assignment time as the first
        // 16 characters of style 120, which is down to the minute.
        commandText.AppendLine("AssignTime = isnull(left(convert(varchar(50), q.AssignedTime, 120), 16), ''), ");
        commandText.AppendLine("r.AppID ");
        // The inner join from the queue limits rows to queued records, and the coder filter below
        // narrows them to one coder.
        commandText.AppendLine("from VH_AbstractQueue q inner join VH_Record r with (nolock)  on q.RecordID = r.RecordID ");
        commandText.AppendLine("inner join VH_Visit v with (nolock) on r.RecordID = v.RecordID ");
        commandText.AppendLine("inner join VH_Status t with (nolock) on r.RecordID = t.RecordID ");
        commandText.AppendLine("inner join CPI_Record cpi with (nolock) on r.PatientID = cpi.RecordID ");
        commandText.AppendLine("inner join INST_LookUp h with (nolock) on h.RecordID = v.institutionnumber ");
        commandText.AppendLine("left join VOL_Management vm  with (nolock) on r.VolumeID = vm.RecordID ");
        commandText.AppendLine("left join LU_LOC_Location l with (nolock) on l.RecordID = vm.CurrentLocation ");
        commandText.AppendLine("left join LU_MISCodes m with (nolock) on m.RecordID = v.miscode ");

        commandText.AppendLine("left join DAD_PatientService ps with (nolock) on ps.RecordID = r.RecordID and ps.Occurrence = 1 ");
        commandText.AppendLine("left join SDS_PatientService ps_d with (nolock) on ps_d.RecordID = r.RecordID and ps_d.Occurrence = 1 ");
        // A service row matches through either the DAD or the SDS patient service of the record.
        commandText.AppendLine("left join LU_PatientServices s with (nolock) on ps.PatientService = s.RecordID or ps_d.PatientService = s.RecordID ");

        commandText.AppendLine("left join DAD_Discharge d_c with (nolock) on d_c.RecordID = r.RecordID ");
        commandText.AppendLine("left join NACRS_Discharge n_c with (nolock) on r.RecordID = n_c.RecordID ");
        commandText.AppendLine("left join SDS_Discharge s_c with (nolock) on r.RecordID = s_c.RecordID ");
        // Nurse area comes from the DAD or SDS discharge; the NACRS discharge is not used for it.
        commandText.AppendLine("left join LU_NurseAreas with (nolock) on LU_NurseAreas.RecordID = d_c.DischargeNurseArea or LU_NurseAreas.RecordID = s_c.DischargeNurseArea ");
        // Disposition matches the DAD or SDS discharge disposition or the NACRS visit disposition.
        commandText.AppendLine("left join LU_LookUps d with (nolock) on d.RecordID = d_c.DischargeDisposition or d.RecordID = n_c.VisitDisposition or d.RecordID = s_c.DischargeDisposition");

        commandText.AppendLine("left join DAD_Provider d_p with (nolock) on r.RecordID = d_p.RecordID and d_p.Occurrence = 1 ");
        commandText.AppendLine("left join NACRS_Provider n_p with (nolock) on r.RecordID = n_p.RecordID and n_p.Occurrence = 1 ");
        commandText.AppendLine("left join SDS_Provider s_p with (nolock) on r.RecordID = s_p.RecordID and s_p.Occurrence = 1 ");
        // Only the first-occurrence provider of each module is joined, and the lookup matches any
        // of the three.
        commandText.AppendLine("left join PRVDR_LookUp with (nolock) on PRVDR_LookUp.RecordID = d_p.ProviderNumber or PRVDR_LookUp.RecordID = n_p.ProviderNumber or PRVDR_LookUp.RecordID = s_p.ProviderNumber");

        commandText.AppendLine($"where q.coder = {coder} and r.isDelete not in (1, 3) ");
        commandText.AppendLine("order by v.VisitDate, v.VisitTime, cpi.ChartNumber");

        return new cCommand(eCommandType.TextStatement, commandText.ToString());
    }    
}
