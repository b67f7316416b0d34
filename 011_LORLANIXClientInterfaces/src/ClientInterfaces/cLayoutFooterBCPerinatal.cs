/*
 * Writes the closing line of a BC perinatal export for DAD or SDS records. It runs an ad hoc SQL
 * count of records that match fixed perinatal tests plus the visit layout's own criteria, and
 * formats the site number and the mother and infant counts into one comma-separated line. Execute
 * picks the path by module, and the module decides both the site-number field key and which query
 * text is built. The counts stay 0 when the query returns no row, and any other module type gets
 * only a line break.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using System.Text;
using LORLANIX.ClientInterfaces.Plugin;

namespace LORLANIX.ClientInterfaces
{
    public class cLayoutFooterBCPerinatal : ILayoutHeaderFooter
    {
        public string Execute(ILayoutSet layout, IWinRecsRecord record, ITransmission transmission, int recordCount = 0)
        {
            if(record.ModuleType == eModuleType.DAD)
            {
                return ExecuteDAD(layout, record, transmission, 0);
            }
            else if(record.ModuleType == eModuleType.SDS)
            {
                return ExecuteSDS(layout, record, transmission, 0);
            }
            else
            {
                return "\r\n";
            }
        }

        private string ExecuteDAD(ILayoutSet layout, IWinRecsRecord record, ITransmission transmission, int recordCount = 0)
        {
            GetMotherAndInfantCounts(layout, record, out int motherCount, out int infantCount);
            string bcWinsSiteId = GetInstitutionNumber(record);
            // Substring(1) drops the first character of the site id. For example, a site id "X123"
            // with 4 mothers and 5 infants gives 9,123,"B",4,5 followed by CRLF.
            return $"9,{bcWinsSiteId.Substring(1)},\"B\",{motherCount},{infantCount}\r\n";
        }

        private string ExecuteSDS(ILayoutSet layout, IWinRecsRecord record, ITransmission transmission, int recordCount = 0)
        {
            GetMotherAndInfantCounts(layout, record, out int motherCount, out int infantCount);
            string bcWinsSiteId = GetInstitutionNumber(record);
            // Same output format as the DAD footer; only the site-number field key and the count
            // query differ by module.
            return $"9,{bcWinsSiteId.Substring(1)},\"B\",{motherCount},{infantCount}\r\n";
        }

        private string GetInstitutionNumber(IWinRecsRecord record)
        {
            // The site number comes from a different field key per module; any other module yields
            // an empty string.
            return record.ModuleType == eModuleType.DAD 
                ? record.GetValidateValue("FK10014", 1) 
                : record.ModuleType == eModuleType.SDS 
                    ? record.GetValidateValue("FK20014", 1) 
                    : "";
        }
        
        private void GetMotherAndInfantCounts(ILayoutSet layout, IWinRecsRecord record, out int motherCount, out int infantCount)
        {
            motherCount = 0;
            infantCount = 0;
            // Uses the shared data-access instance rather than an injected one; the counts stay 0
            // if the query gives back no row.
            var db = cDataAccess.GetInstance();
            ICommand command = MotherAndInfantCountCommand(layout, record);

            var data = db.ExecuteQuerySingleton(command);
            if(data != null)
            {
                motherCount = data.ToInt( "MotherCount");
                infantCount = data.ToInt( "InfantCount");
            }
        }

        private ICommand MotherAndInfantCountCommand(ILayoutSet layout, IWinRecsRecord record)
        {
            string query;
            if(record.ModuleType == eModuleType.DAD)
            {
                query = MotherAndInfantCountQueryDAD(layout, record);
            }
            else if(record.ModuleType == eModuleType.SDS)
            {
                query = MotherAndInfantCountQuerySDS(layout, record);
            }
            else
            {
                // This branch is reached only for modules other than DAD and SDS, which Execute
                // never passes here, so in practice a command is always built.
                return null;
            }

            // TextAdHocQuery sends the assembled text with no parameters added, so every value in
            // it, including the criteria, is part of the SQL string.
            return new cCommand(eCommandType.TextAdHocQuery, query, "");
        }

        private string MotherAndInfantCountQueryDAD(ILayoutSet layout, IWinRecsRecord record)
        {
            // The inner query picks distinct records that pass either the first group of
            // patient-service and diagnosis tests or the same tests the CASE uses to label
            // infants. The middle query labels each row by the first CASE branch that matches, and
            // the outer query sums the labels. For example, age code 'D' with age number 10 counts
            // as an infant, while code 'M' with number 6 and no InstitutionFrom counts as a
            // mother, because that branch needs InstitutionFrom above 0. Diagnosis columns are not
            // selected, so distinct collapses rows that differ only by diagnosis.
            return $@"
select 
  MotherCount = sum(case RecordType when 'M' then 1 else 0 end)
, InfantCount = sum(case RecordType when 'I' then 1 else 0 end)
from
(
    select 
      RecordID 
    , PatientService 
    , AdmitCategory 
    , AdmissionAgeCode 
    , AdmissionAgeNumber 
    , InstitutionFrom 
    , RecordType = case
        when left(PatientService, 2) in ('54', '89') or AdmitCategory in ('N', 'S') 
        then 'I'
        when (AdmissionAgeCode = 'D' and AdmissionAgeNumber < 29) 
        then 'I'
        when (AdmissionAgeCode = 'D' and InstitutionFrom > 0 )
        then 'I'
        when (AdmissionAgeCode = 'M' and AdmissionAgeNumber < 12 and InstitutionFrom > 0 )
        then 'I'
        else 'M'
        end

    from 
    (
        select distinct 
          RecordID = VH_Record.RecordID
        , PatientService = LU_PatientServices.ValidateCode 
        , AdmitCategory = LU1.ValidateCode
        , AdmissionAgeCode = LU2.ValidateCode
        , AdmissionAgeNumber = DAD_Calculated.AdmissionAgeNumber
        , InstitutionFrom = isnull(DAD_Admission.InstitutionFrom, 0)
        from VH_Record with (nolock) 
        inner join VH_Visit with (nolock) on VH_Record.RecordID = VH_Visit.RecordID 
        inner join VH_Status with (nolock) on VH_Record.RecordID = VH_Status.RecordID 
        left join DAD_Admission with (nolock) on VH_Record.RecordID = DAD_Admission.RecordID 
        left join DAD_Calculated with (nolock) on VH_Record.RecordID = DAD_Calculated.RecordID 
        left join DAD_PatientService with (nolock) on VH_Record.RecordID = DAD_PatientService.RecordID
        left join DAD_Diagnosis with (nolock) on VH_Record.RecordID = DAD_Diagnosis.RecordID 
        left join LU_PatientServices with (nolock) on DAD_PatientService.PatientService = LU_PatientServices.RecordID 
        left join ICD_Diagnosis10 with (nolock) on DAD_Diagnosis.Code = ICD_Diagnosis10.RecordID
        left join LU_LookUps LU1 with (nolock) on DAD_Admission.AdmitCategory = LU1.RecordID 
        left join LU_LookUps LU2 with (nolock) on DAD_Calculated.AdmissionAgeCode = LU2.RecordID 
        where VH_Status.IsValid in (2061, 2062) 
        and VH_Record.AppType = 10000 
        and 
        (
            (
                (left(LU_PatientServices.ValidateCode, 2) in ('51', '53', '59')) 
                or 
                (
                    (left(ICD_Diagnosis10.ValidateCode, 3) between 'O10' and 'O99') 
                    and 
                    (substring(ICD_Diagnosis10.ValidateCode, 6, 1) = '4')
                ) 
                or 
                (ICD_Diagnosis10.ValidateCode in ('F530', 'F531', 'F538', 'F539', 'Z390', 'Z391', 'Z392'))
            ) 
            or 
            (
                ((left(LU_PatientServices.ValidateCode, 2) in ('54', '89')) or (LU1.ValidateCode in ('N', 'S'))) 
                or 
                (LU2.ValidateCode = 'D' and DAD_Calculated.AdmissionAgeNumber < 29) 
                or 
                (LU2.ValidateCode= 'D' and isnull(DAD_Admission.InstitutionFrom, 0) > 0 ) 
                or 
                (LU2.ValidateCode = 'M' and DAD_Calculated.AdmissionAgeNumber < 12 and isnull(DAD_Admission.InstitutionFrom, 0) > 0 )
            )
        )
        {GetCriteriaFilter(layout.VisitLayout, record)}
    ) data
) footer
";
        }

        private string MotherAndInfantCountQuerySDS(ILayoutSet layout, IWinRecsRecord record)
        {
            // Shares the DAD query's CASE labelling, but reads the SDS tables and uses its own
            // status and app-type values. It admits records only through the patient-service and
            // diagnosis tests, so infants are counted only among records that already pass those
            // tests.
            return $@"
select 
  MotherCount = sum(case RecordType when 'M' then 1 else 0 end)
, InfantCount = sum(case RecordType when 'I' then 1 else 0 end)
from
(
    select 
      RecordID 
    , PatientService 
    , AdmitCategory 
    , AdmissionAgeCode 
    , AdmissionAgeNumber 
    , InstitutionFrom 
    , RecordType = case
        when left(PatientService, 2) in ('54', '89') or AdmitCategory in ('N', 'S') 
        then 'I'
        when (AdmissionAgeCode = 'D' and AdmissionAgeNumber < 29) 
        then 'I'
        when (AdmissionAgeCode = 'D' and InstitutionFrom > 0 )
        then 'I'
        when (AdmissionAgeCode = 'M' and AdmissionAgeNumber < 12 and InstitutionFrom > 0 )
        then 'I'
        else 'M'
        end

    from 
    (
        select distinct 
          RecordID = VH_Record.RecordID
        , PatientService = LU_PatientServices.ValidateCode 
        , AdmitCategory = LU1.ValidateCode
        , AdmissionAgeCode = LU2.ValidateCode
        , AdmissionAgeNumber = SDS_Calculated.AdmissionAgeNumber
        , InstitutionFrom = isnull(SDS_Admission.InstitutionFrom, 0)
        from VH_Record with (nolock) 
        inner join VH_Visit with (nolock) on VH_Record.RecordID = VH_Visit.RecordID 
        inner join VH_Status with (nolock) on VH_Record.RecordID = VH_Status.RecordID 
        left join SDS_Admission with (nolock) on VH_Record.RecordID = SDS_Admission.RecordID 
        left join SDS_Calculated with (nolock) on VH_Record.RecordID = SDS_Calculated.RecordID 
        left join SDS_PatientService with (nolock) on VH_Record.RecordID = SDS_PatientService.RecordID
        left join SDS_Diagnosis with (nolock) on VH_Record.RecordID = SDS_Diagnosis.RecordID 
        left join LU_PatientServices with (nolock) on SDS_PatientService.PatientService = LU_PatientServices.RecordID 
        left join ICD_Diagnosis10 with (nolock) on SDS_Diagnosis.Code = ICD_Diagnosis10.RecordID
        left join LU_LookUps LU1 with (nolock) on SDS_Admission.AdmitCategory = LU1.RecordID 
        left join LU_LookUps LU2 with (nolock) on SDS_Calculated.AdmissionAgeCode = LU2.RecordID 
        where VH_Status.IsValid in (16061, 16062) 
        and VH_Record.AppType = 20000 
        and (
            (left(LU_PatientServices.ValidateCode, 2) in ('59')) 
            or (
                (left(ICD_Diagnosis10.ValidateCode, 3) between 'O10' and 'O99') 
                and 
                (substring(ICD_Diagnosis10.ValidateCode, 6, 1) = '4')
            ) 
            or 
                (ICD_Diagnosis10.ValidateCode in ('F530', 'F531', 'F538', 'F539', 'Z390', 'Z391', 'Z392'))
            ) 

        {GetCriteriaFilter(layout.VisitLayout, record)}
    ) data
) footer
";
        }

        private string GetCriteriaFilter(ILayout layout, IWinRecsRecord record)
        {
            // Each layout criterion adds " and Table.Column" followed by the text
            // GetFieldFormattedForSql returns for it, so the result attaches directly after the
            // fixed WHERE conditions. An empty criteria list returns an empty string and leaves
            // the query filtered only by those conditions.
            StringBuilder filters = new StringBuilder();

            foreach(ILayoutCriteria lc in layout.LayoutCriteriaElements)
            {
                // Criteria2 is passed for every criterion, with isBetween set only for Between
                // searches.
                bool isBetween = lc.SearchType == LayoutCriteriaSearchType.Between;
                filters.Append(" and ");
                filters.Append(record.GetFieldTableName(lc.FieldKey));
                filters.Append(".");
                filters.Append(record.GetFieldColumnName(lc.FieldKey));
                filters.Append(record.GetFieldFormattedForSql(lc.FieldKey, isBetween, lc.Criteria, lc.Criteria2));
            }

            return filters.ToString();
        }
    }
}
