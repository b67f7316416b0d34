/*
 * Builds and runs one text SQL query that lists a patient's other non-profile, non-deleted records
 * of application type 700000. Each row carries lookup codes, region, hospital and institution
 * codes, a formatted visit date and a zero-padded encounter sequence. Fetch is the only entry
 * point: it passes the command from Command to the shared data-access instance and returns the
 * resulting DataSet. The useLink flag narrows the accepted assessment types and picks whether the
 * module's FK700103 or FK700108 value is excluded. Region and hospital filters come from module
 * fields and apply only when those fields parse above zero.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using System.Data;
using System.Text;

namespace LORLANIX.WinRecs
{
    #region cFecthEnctr_IRRS

    public static class cFecthEnctr_IRRS
    {
        #region Constructors and Destructors

        public static DataSet Fetch(IModule module, bool useLink)
        {
            // The command is built fresh on each call, so the field values read from the module
            // are the ones it holds at the moment of the call.
            return cDataAccess.GetInstance().RetrieveStatement(Command(module, useLink));
        }

        #endregion Constructors and Destructors

        private static ICommand Command(IModule module, bool useLink)
        {
            // The user profile's date format becomes the style argument for
            // dbo.ConvertToDateString below, so VisitDate comes back as display text.
            string dateSQL = cCommonMethods.GetSQLDateFormat(module.CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.DateFormat));
            StringBuilder SQL = new StringBuilder();

            SQL.Append(" select r.LinkID, r.EnctrID, r.RecordID ");
            // The when branches are tested in order: a discharge assessment code wins over a
            // discharge tracking code if both are set, and the assessment type code stands alone
            // when neither is set.
            SQL.Append(",case ");
            SQL.Append("when len(isnull(ldt.UserCode, '')) > 0 then lu1.UserCode + '-' + ldt.UserCode ");
            SQL.Append("when len(isnull(ltt.UserCode, '')) > 0 then lu1.UserCode + '-' + ltt.UserCode ");
            SQL.Append("else lu1.UserCode end as [Type] ");
            SQL.Append(",rl.UserCode, h.UserCode, i.UserCode ");
            SQL.Append($",dbo.ConvertToDateString(v.VisitDate, {dateSQL}) as VisitDate, v.VisitTime ");
            // The sequence is left-padded to three characters with zeros. Example: 7 becomes '7',
            // LEN 1, SPACE(2) gives '  7', and REPLACE turns it into '007'. A null sequence
            // becomes '0' and so '000'.
            SQL.Append(",v.EncounterNumber, REPLACE(SPACE(3 - LEN(ISNULL(CONVERT(VARCHAR(3), v.EncounterSequence), 0))) + ISNULL(CONVERT(VARCHAR(3), EncounterSequence), 0), ' ', '0') ");
            SQL.Append(" from VH_Record r with(nolock) ");
            SQL.Append(" left join VH_Visit v  with(nolock) on r.RecordID = v.RecordID ");
            SQL.Append(" left join IRRS_SecA isa with(nolock) on r.RecordID = isa.RecordID ");
            SQL.Append(" left join IRRS_Visit iv with(nolock) on r.RecordID = iv.RecordID ");
            // ISNULL maps a missing key to RecordID 0; as a left join, the row is kept with null
            // codes when no lookup matches.
            SQL.Append(" left outer join LU_LookUps lu1 with(nolock) on lu1.RecordID = ISNULL(r.AssessmentType, 0) ");
            SQL.Append(" left outer join REGN_LookUp rl with(nolock) on rl.RecordID = r.RegionID ");
            SQL.Append(" left outer join HOSP_LookUp h with(nolock) on h.RecordID = ISNULL(r.HospitalID, 0) ");
            SQL.Append(" left outer join INST_LookUp i with(nolock) on i.RecordID = ISNULL(v.InstitutionNumber, 0) ");
            SQL.Append(" left join LU_LookUps ldt with(nolock) on ldt.RecordID = isa.[DischAssessType] ");
            SQL.Append(" left join LU_LookUps ltt with(nolock) on ltt.RecordID = isa.[DischTrackType] ");
            // Null profile and delete flags count as 0, so records with those columns unset are
            // still listed.
            SQL.Append(" where isnull(r.IsProfile, 0) = 0 and isnull(r.IsDelete, 0) = 0 and r.AppType = 700000 ");
            SQL.Append(" and (r.AssessmentType in (330000, 330001, 330003) ");
            SQL.Append(" or (r.AssessmentType = 330005 and isnull(isa.DischAssessType, 0) in (330022, 330023)) ");
            SQL.Append(" or (r.AssessmentType = 330006 and isnull(isa.DischTrackType, 0) in (330032, 330033))) ");
            // These conditions are ANDed with the broader assessment-type test above, so with
            // useLink only this narrower set survives.
            if (useLink)
            {
                SQL.Append(" and (r.AssessmentType in (330000, 330001) ");
                SQL.Append(" or (r.AssessmentType = 330005 and isnull(isa.DischAssessType, 0) = 330023) ");
                SQL.Append(" or (r.AssessmentType = 330006 and isnull(isa.DischTrackType, 0) = 330033)) ");
                SQL.Append(" and r.LinkID <> ");
                SQL.Append(cCommonMethods.ParseLong(module.Fields["FK700103"].FieldElements[0][eFieldValueKey.System]));
            }
            else
            {
                // This repeats the test added above, so without useLink the accepted types are
                // unchanged; only the exclusion switches from LinkID to RecordID.
                SQL.Append(" and (r.AssessmentType in (330000, 330001, 330003) ");
                SQL.Append(" or (r.AssessmentType = 330005 and isnull(isa.DischAssessType, 0) in (330022, 330023)) ");
                SQL.Append(" or (r.AssessmentType = 330006 and isnull(isa.DischTrackType, 0) in (330032, 330033))) ");
                SQL.Append(" and r.RecordID <> ");
                SQL.Append(cCommonMethods.ParseLong(module.Fields["FK700108"].FieldElements[0][eFieldValueKey.System]));
            }
            SQL.Append(" and r.PatientID = ");
            SQL.Append(cCommonMethods.ParseLong(module.Fields["FK700305"].FieldElements[0][eFieldValueKey.System]));
            // A region value of 0 or less adds no filter. Otherwise records with that region or
            // with no region are kept; for example, FK700104 = 12 adds "and isnull(r.RegionID, 0)
            // in (0, 12)".
            if (cCommonMethods.ParseLong(module.Fields["FK700104"].FieldElements[0][eFieldValueKey.System]) > 0)
            {
                SQL.Append(" and isnull(r.RegionID, 0) in (0, ");
                SQL.Append(cCommonMethods.ParseLong(module.Fields["FK700104"].FieldElements[0][eFieldValueKey.System]));
                SQL.Append(") ");
            }
            // Hospital filtering follows the same rule as region: only a value above zero adds it,
            // and records with a null or 0 hospital still pass.
            if (cCommonMethods.ParseLong(module.Fields["FK700105"].FieldElements[0][eFieldValueKey.System]) > 0)
            {
                SQL.Append(" and isnull(r.HospitalID, 0) in (0, ");
                SQL.Append(cCommonMethods.ParseLong(module.Fields["FK700105"].FieldElements[0][eFieldValueKey.System]));
                SQL.Append(") ");
            }

            return new cCommand(eCommandType.TextStatement, SQL.ToString());
        }
    }
    #endregion cFecthEnctr_IRRS
}
