/*
 * Builds and runs a search of up to 100 rows against the lookup table that a field's layout names.
 * It matches the criteria against UserCode, or UserCode or ValidateCode for the two ICD tables, or
 * UserDescription. Optional filters narrow the result by LookUpID, by validity dates against
 * today, and by the user's region and hospital links. CriteriaRegionLink and CriteriaHospitalLink
 * choose which column to filter on, based on how the layout's region or hospital table relates to
 * the lookup table.
 */
using System;
using System.Data;
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.WinRecs
{
    internal static class cGetLookUpDataEMT
    {
        /// <summary>
        /// field must carry FieldDetail.FieldLookUp.FieldLookUpLayout, and coreControlDetail must
        /// carry a User, because both are read without null checks.
        /// </summary>
        public static DataSet Execute(
            bool userCodeSearch
            , ICoreControlDetail coreControlDetail
            , IField field
            , string criteria
            )
        {
            return cDataAccess.GetInstance().RetrieveStatement(Command(userCodeSearch, coreControlDetail, field, criteria));
        }

        private static ICommand Command(
            bool userCodeSearch
            , ICoreControlDetail coreControlDetail
            , IField field
            , string criteria
            )
        {
            var layout = field.FieldDetail.FieldLookUp.FieldLookUpLayout;
            // Single quotes are doubled before the criteria is placed inside a quoted like
            // pattern, so O'Neil becomes O''Neil. A null criteria stays null, and StringBuilder
            // appends nothing for it, which produces like '%%' and matches every non-null value.
            var safeCriteria = criteria?.Replace("'", "''");
            var sb = new StringBuilder();

            //SELECT this regardless of user search by description or code.
            //Associated [LookUpId] must be accurate so that ModelA engine can perform
            //lookups on rows and not break
            sb.Append("select distinct top 100 UserCode, UserDescription, ");
            // The code column comes from the layout, while ValidateDescription, LookUpNote,
            // ValidFrom and ValidTo are fixed column names.
            sb.Append(layout.ValidateCodeColumn);
            sb.Append(" , ValidateDescription, LookUpNote, ValidFrom, ValidTo from ");
            sb.Append(layout.LookUpTableName);
            sb.Append(" l with(nolock) ");

            // The region table is joined only when it is a separate table. When it is the lookup
            // table itself, the region column is read from l directly, and CriteriaRegionLink then
            // filters on RegionID.
            if (coreControlDetail.User.RegionCount > 0
                && layout.RegionTableName.Length > 0
                && layout.RegionTableName != layout.LookUpTableName)
            {
                sb.Append(" left outer join ");
                sb.Append(layout.RegionTableName);
                sb.Append(" r on l.");
                sb.Append(layout.RecordKeyColumn);
                sb.Append(" = r.");
                sb.Append(layout.RecordKeyColumn);
            }

            // Hospital join, under the same three conditions as the region join above.
            if (coreControlDetail.User.HospitalCount > 0
                && layout.HospitalTableName.Length > 0
                && layout.HospitalTableName != layout.LookUpTableName)
            {
                sb.Append(" left outer join ");
                sb.Append(layout.HospitalTableName);
                sb.Append(" h on l.");
                sb.Append(layout.RecordKeyColumn);
                sb.Append(" = h.");
                sb.Append(layout.RecordKeyColumn);
            }

            // The parentheses group the UserCode and ValidateCode alternatives, so the and-filters
            // appended later apply to both of them.
            if (userCodeSearch
                && (layout.LookUpTableName == "ICD_Diagnosis10" || layout.LookUpTableName == "ICD_Interventions10")
                )
            {
                //BUSINESS RULE: Added DI as alternate in search criteria for user code search
                //This logic applies to ICD10CA ICD_Diagnosis sheet and ICD10CA ICD_Interventions sheet
                sb.Append(" where (UserCode like '%");
                sb.Append(safeCriteria);
                //UserCode changes to standardCode during validation if userCode not found
                //but validateCode found. In search, user is often looking for DI+
                //The reverse is when the user is looking for DI (but finds DI+)
                sb.Append("%' ");
                sb.Append(" or ValidateCode like '%");
                sb.Append(safeCriteria);
                sb.Append("%') ");
            }
            else if (userCodeSearch)
            {
                sb.Append(" where UserCode like '%");
                sb.Append(safeCriteria);
                sb.Append("%'");
            }
            else
            {
                // Searching by description is the default whenever userCodeSearch is false.
                sb.Append(" where UserDescription like '%");
                sb.Append(safeCriteria);
                sb.Append("%' ");
            }

            //Used in DAD+1 for case coding version and HIS version.
            //DISABLED IN CCI DAD AND IN ALL HIS MODULE VERSIONS
            if (field.FieldDetail.LookUpID > 0)
            {
                sb.Append(" and LookUpID = '");
                sb.Append(field.FieldDetail.LookUpID);
                sb.Append("'");
            }

            // Both date bounds are inclusive against today's date, formatted yyyy/MM/dd and passed
            // through FormatVarchar. A row is kept only if its from-date is on or before today and
            // its to-date is on or after today. An empty column name skips that bound.
            if (layout.ValidFromColumn.Length > 0)
            {
                sb.Append(" and ");
                sb.Append(layout.ValidFromColumn);
                sb.Append(" <= ");
                sb.Append(cCommonMethods.FormatVarchar(DateTime.Now.ToString("yyyy/MM/dd")));
            }

            if (layout.ValidToColumn.Length > 0)
            {
                sb.Append(" and ");
                sb.Append(layout.ValidToColumn);
                sb.Append(" >= ");
                sb.Append(cCommonMethods.FormatVarchar(
                    DateTime.Now.ToString("yyyy/MM/dd")));
            }

            // Unlike the join test, this has no check that the tables differ, so a region table
            // that is the lookup table still gets a filter, on l's RegionID.
            if (coreControlDetail.User.RegionCount > 0
                && layout.RegionTableName.Length > 0)
            {
                sb.Append(CriteriaRegionLink(coreControlDetail, layout));
            }

            if (coreControlDetail.User.HospitalCount > 0
                && layout.HospitalTableName.Length > 0)
            {
                sb.Append(CriteriaHospitalLink(coreControlDetail, layout));
            }

            // With top 100, this ordering decides which matches are returned: the 100 rows with
            // the lowest UserCode.
            sb.Append(" order by UserCode ");

            return new cCommand(eCommandType.StoredProcedure, sb.ToString());
        }

        /// <summary>
        /// Picks the column to test. For REGN_LookUp it is the lookup row's own RecordID; for a
        /// region table that is the lookup table it is RegionID; otherwise it is RegionLink from
        /// the joined table. Null and 0 always pass.
        /// </summary>
        private static string CriteriaRegionLink(ICoreControlDetail coreControlDetail, IFieldLookUpLayout fieldLookUp)
        {
            if (fieldLookUp.RegionTableName.Length == 0)
            {
                return "";
            }

            var sb = new StringBuilder();
            if (fieldLookUp.RegionTableName == "REGN_LookUp")
            {
                sb.Append(" and (l.RecordID is null or l.RecordID in (0 ");
            }
            else if (fieldLookUp.RegionTableName == fieldLookUp.LookUpTableName)
            {
                sb.Append(" and (RegionID is null or RegionID in (0 ");
            }
            else
            {
                sb.Append(" and (RegionLink is null or RegionLink in (0 ");
            }
            // Each link ID becomes another list entry, so links 4 and 9 give "in (0 ,4,9)) ".
            foreach (var item in coreControlDetail.User.UserRegionProfileLinks)
            {
                sb.Append(",");
                sb.Append(item.LinkID);
            }
            sb.Append(")) ");
            return sb.ToString();
        }

        /// <summary>
        /// Hospital counterpart of CriteriaRegionLink, using HOSP_LookUp, HospitalID and
        /// HospitalLink in the same three cases.
        /// </summary>
        private static string CriteriaHospitalLink(ICoreControlDetail coreControlDetail, IFieldLookUpLayout fieldLookUp)
        {
            if (fieldLookUp.HospitalTableName.Length == 0)
            {
                return "";
            }

            var sb = new StringBuilder();
            if (fieldLookUp.HospitalTableName == "HOSP_LookUp")
            {
                sb.Append(" and (l.RecordID is null or l.RecordID in (0 ");
            }
            else if (fieldLookUp.HospitalTableName == fieldLookUp.LookUpTableName)
            {
                sb.Append(" and (HospitalID is null or HospitalID in (0 ");
            }
            else
            {
                sb.Append(" and (HospitalLink is null or HospitalLink in (0 ");
            }
            foreach (var item in coreControlDetail.User.UserHospitalProfileLinks)
            {
                sb.Append(",");
                sb.Append(item.LinkID);
            }
            sb.Append(")) ");
            return sb.ToString();
        }
    }
}
