/*
 * Builds, without executing, the SELECT text for abstract records joined with their record, visit,
 * demographic and intervention lookup rows; the type argument picks which of two abstract tables
 * is read.
 */
using System.Text;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.ModuleManagement
{
    internal static class cSelectRecordCJRR
    {
        public static string Execute(string type)
        {
            StringBuilder SQLCommand = new StringBuilder();
            SQLCommand.Append("select ");
            SQLCommand.Append(" r.RecordID ");
            SQLCommand.Append(",r.PatientID ");
            SQLCommand.Append(",l1.ValidateCode ");
            SQLCommand.Append(",ca.RecordType ");
            SQLCommand.Append(",v.VisitDate  ");
            SQLCommand.Append(",ca.SideLocation ");
            SQLCommand.Append(",ca.ReplacementType ");
            // This expression has no alias, so its result column is unnamed and callers must read
            // it by position; a null IsDelete comes back as 0.
            SQLCommand.Append(",isnull(r.IsDelete, 0) ");
            SQLCommand.Append(",r.HospitalID ");
            SQLCommand.Append(",v.DiagnosisCode  ");
            SQLCommand.Append(",v.InterventionCode ");
            SQLCommand.Append(",r.VolumeID ");
            SQLCommand.Append(",ca.AbstractInstNumber ");
            SQLCommand.Append(",v.InstitutionNumber ");
            SQLCommand.Append(",v.AdmitDate ");
            SQLCommand.Append(",v.AdmitTime ");
            SQLCommand.Append(",v.DischargeDate ");
            SQLCommand.Append(",v.DischargeTime ");
            SQLCommand.Append(",ca.ProviderNumber ");
            SQLCommand.Append(",d.HealthCareNumber ");
            SQLCommand.Append(",d.HCNVersion ");
            SQLCommand.Append(",d.HCNProvince ");
            SQLCommand.Append(",d.Gender ");
            SQLCommand.Append(",d.BirthDate ");
            SQLCommand.Append(",d.MaidenName ");
            SQLCommand.Append(",d.LastName ");
            SQLCommand.Append(",d.MiddleName ");
            SQLCommand.Append(",d.FirstName ");
            SQLCommand.Append(",d.PostalCode ");
            SQLCommand.Append(",r.LinkID ");
            // Only the exact, case-sensitive string "H" selects CJRRH_Abstract; any other value,
            // including null, falls through to CJRRK_Abstract.
            if (type == "H")
            {
                SQLCommand.Append("from CJRRH_Abstract ca with (nolock) ");
            }
            else
            {
                SQLCommand.Append("from CJRRK_Abstract ca with (nolock) ");
            }
            // The inner join drops abstracts without a VH_Record row, while the left joins keep
            // abstracts lacking visit, demographic or intervention matches and leave those columns
            // null. NOLOCK reads without shared locks and can return uncommitted rows.
            SQLCommand.Append("inner join VH_Record r with (nolock) on ca.RecordID = r.RecordID ");
            SQLCommand.Append("left join VH_Visit v with (nolock) on ca.RecordID = v.RecordID ");
            SQLCommand.Append("left join VH_Demographic d with (nolock) on ca.RecordID = d.RecordID ");
            SQLCommand.Append("left join ICD_Interventions10 l1 with (nolock) on v.InterventionCode = l1.RecordID ");
            // No WHERE clause is appended here, so as returned the statement selects every joined
            // abstract row.
            return SQLCommand.ToString();
        }
    }
}
