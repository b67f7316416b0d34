/*
 * Builds and runs a text SQL query returning the same columns as the encounter list in
 * cFecthEnctr_IRRS, for the patient's other non-profile, non-deleted records of application type
 * 700000. Fetch hands the command from Command to the shared data-access instance and returns its
 * DataSet. The module's own record, given by RecordKey, is always excluded. useLink chooses the
 * accepted assessment types and which module field is excluded, and showParent set to true drops
 * that exclusion. hasDisch keeps only records that some record with AppID 700004 or 700005 points
 * to through LinkID.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using System.Data;
using System.Text;

namespace LORLANIX.WinRecs
{
    #region cFecthLink_IRRS

    public static class cFecthLink_IRRS
    {
        #region Constructors and Destructors

        public static DataSet Fetch(IModule module, bool showParent, bool useLink, bool hasDisch)
        {
            return cDataAccess.GetInstance().RetrieveStatement(Command(module, showParent, useLink, hasDisch));
        }

        #endregion Constructors and Destructors

        private static ICommand Command(IModule module, bool showParent, bool useLink, bool hasDisch)
        {
            string dateSQL = cCommonMethods.GetSQLDateFormat(module.CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.DateFormat));
            StringBuilder SQL = new StringBuilder();

            SQL.Append(" select r.LinkID, r.EnctrID, r.RecordID ");
            SQL.Append(",case ");
            SQL.Append("when len(isnull(ldt.UserCode, '')) > 0 then lu1.UserCode + '-' + ldt.UserCode ");
            SQL.Append("when len(isnull(ltt.UserCode, '')) > 0 then lu1.UserCode + '-' + ltt.UserCode ");
            SQL.Append("else lu1.UserCode end as [Type] ");
            SQL.Append(",rl.UserCode, h.UserCode, i.UserCode ");
            SQL.Append($",dbo.ConvertToDateString(v.VisitDate, {dateSQL}) as VisitDate, v.VisitTime ");
            // Pads the encounter sequence to three digits with zeros, so 7 becomes '007' and a
            // null becomes '000'.
            SQL.Append(",v.EncounterNumber, REPLACE(SPACE(3 - LEN(ISNULL(CONVERT(VARCHAR(3), v.EncounterSequence), 0))) + ISNULL(CONVERT(VARCHAR(3), EncounterSequence), 0), ' ', '0') ");
            SQL.Append(" from VH_Record r with(nolock) ");
            SQL.Append(" left join VH_Visit v  with(nolock) on r.RecordID = v.RecordID ");
            SQL.Append(" left join IRRS_SecA isa with(nolock) on r.RecordID = isa.RecordID ");
            SQL.Append(" left join IRRS_Visit iv with(nolock) on r.RecordID = iv.RecordID ");
            SQL.Append(" left outer join LU_LookUps lu1 with(nolock) on lu1.RecordID = ISNULL(r.AssessmentType, 0) ");
            SQL.Append(" left outer join REGN_LookUp rl with(nolock) on rl.RecordID = r.RegionID ");
            SQL.Append(" left outer join HOSP_LookUp h with(nolock) on h.RecordID = ISNULL(r.HospitalID, 0) ");
            SQL.Append(" left outer join INST_LookUp i with(nolock) on i.RecordID = ISNULL(v.InstitutionNumber, 0) ");
            SQL.Append(" left join LU_LookUps ldt with(nolock) on ldt.RecordID = isa.[DischAssessType] ");
            SQL.Append(" left join LU_LookUps ltt with(nolock) on ltt.RecordID = isa.[DischTrackType] ");
            SQL.Append(" where isnull(r.IsProfile, 0) = 0 and isnull(r.IsDelete, 0) = 0 and r.AppType = 700000 ");
            // RecordKey goes into the text directly, and this exclusion applies whatever the flags
            // are.
            SQL.Append(" and r.RecordID <> ");
            SQL.Append(module.ModuleDataAccess.RecordKey);
            if (useLink)
            {
                SQL.Append(" and (r.AssessmentType in (330000, 330001) ");
                SQL.Append(" or (r.AssessmentType = 330005 and isnull(isa.DischAssessType, 0) = 330023) ");
                SQL.Append(" or (r.AssessmentType = 330006 and isnull(isa.DischTrackType, 0) = 330033)) ");
                // Only when showParent is false are records whose LinkID equals the module's
                // FK700103 value left out; with showParent true they stay in the result.
                if (!showParent)
                {
                    SQL.Append(" and r.LinkID <> ");
                    SQL.Append(cCommonMethods.ParseLong(module.Fields["FK700103"].FieldElements[0][eFieldValueKey.System]));
                }
            }
            else
            {
                // Without useLink the broader set of assessment types is accepted, including
                // 330003 and the 330022 and 330032 discharge codes.
                SQL.Append(" and (r.AssessmentType in (330000, 330001, 330003) ");
                SQL.Append(" or (r.AssessmentType = 330005 and isnull(isa.DischAssessType, 0) in (330022, 330023)) ");
                SQL.Append(" or (r.AssessmentType = 330006 and isnull(isa.DischTrackType, 0) in (330032, 330033))) ");
                // As in the useLink branch, showParent true keeps the record matching FK700108,
                // and false excludes it by RecordID.
                if (!showParent)
                {
                    SQL.Append(" and r.RecordID <> ");
                    SQL.Append(cCommonMethods.ParseLong(module.Fields["FK700108"].FieldElements[0][eFieldValueKey.System]));
                }
            }
            // The subquery collects LinkID values from records with AppID 700004 or 700005. Its
            // r.PatientID condition refers to the outer row, so the patient test is made against
            // the row being filtered.
            if (hasDisch)
            {
                SQL.Append("and r.RecordID in (select distinct LinkID from VH_Record where AppType = 700000 and AppID in (700004, 700005) and r.PatientID = ");
                SQL.Append(cCommonMethods.ParseLong(module.Fields["FK700305"].FieldElements[0][eFieldValueKey.System]));
                SQL.Append(") ");
            }
            // Every returned row belongs to the patient held in FK700305.
            SQL.Append(" and r.PatientID = ");
            SQL.Append(cCommonMethods.ParseLong(module.Fields["FK700305"].FieldElements[0][eFieldValueKey.System]));
            // A region value of 0 or less adds no filter; a positive value keeps rows with that
            // region or with none, for example "in (0, 12)" for 12.
            if (cCommonMethods.ParseLong(module.Fields["FK700104"].FieldElements[0][eFieldValueKey.System]) > 0)
            {
                SQL.Append(" and isnull(r.RegionID, 0) in (0, ");
                SQL.Append(cCommonMethods.ParseLong(module.Fields["FK700104"].FieldElements[0][eFieldValueKey.System]));
                SQL.Append(") ");
            }
            // A hospital value of 0 or less adds no filter; a positive value keeps rows with that
            // hospital or with no hospital.
            if (cCommonMethods.ParseLong(module.Fields["FK700105"].FieldElements[0][eFieldValueKey.System]) > 0)
            {
                SQL.Append(" and isnull(r.HospitalID, 0) in (0, ");
                SQL.Append(cCommonMethods.ParseLong(module.Fields["FK700105"].FieldElements[0][eFieldValueKey.System]));
                SQL.Append(") ");
            }

            return new cCommand(eCommandType.TextStatement, SQL.ToString());
        }
    }

    #endregion cFecthLink_IRRS
}
