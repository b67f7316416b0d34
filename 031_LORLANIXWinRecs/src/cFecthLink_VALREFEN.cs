/*
 * Retrieves, as a DataSet, the patient's other non-profile records whose AppType and AppID are
 * both 100000, with their visit details. Command builds ad-hoc SQL from the module's profile and
 * field values, and Fetch runs it through the cDataAccess instance. Each FK field is read at
 * element 0, so that element must exist.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using System.Data;
using System.Text;

namespace LORLANIX.WinRecs
{
    public static class cFecthLink_VALREFEN
    {
        public static DataSet Fetch(IModule module)
        {
            DataSet set = cDataAccess.GetInstance().RetrieveStatement(Command(module));

            return set;
        }

        private static ICommand Command(IModule module)
        {
            // The profile's date format becomes the format argument for dbo.ConvertToDateString,
            // so VisitDate comes back as text in that format.
            string dateFormat = cCommonMethods.GetSQLDateFormat(module.CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.DateFormat));

            StringBuilder sbSelect = new StringBuilder();
            sbSelect.Append(" select r.RecordID, rl.ValidateCode, h.ValidateCode, i.ValidateCode ");
            sbSelect.Append($", dbo.ConvertToDateString(v.VisitDate, {dateFormat}) as VisitDate, v.VisitTime ");
            // Left-pads EncounterSequence with zeros to three characters. For example, 7 gives
            // '7', SPACE(2) makes '  7', and REPLACE yields '007'. A null sequence becomes '000'.
            sbSelect.Append(" , v.EncounterNumber, REPLACE(SPACE(3 - LEN(ISNULL(CONVERT(VARCHAR(3), v.EncounterSequence), 0))) + ISNULL(CONVERT(VARCHAR(3), EncounterSequence), 0), ' ', '0') ");
            sbSelect.Append(" from VH_Record r with(nolock) ");
            sbSelect.Append(" left join VH_Visit v  with(nolock) on r.RecordID = v.RecordID ");
            sbSelect.Append(" left outer join REGN_LookUp rl with(nolock) on rl.RecordID = r.RegionID ");
            // A null HospitalID or InstitutionNumber is joined as 0, so it matches only a lookup
            // row with RecordID 0; otherwise that ValidateCode is null.
            sbSelect.Append(" left outer join HOSP_LookUp h with(nolock) on h.RecordID = ISNULL(r.HospitalID, 0) ");
            sbSelect.Append(" left outer join INST_LookUp i with(nolock) on i.RecordID = ISNULL(v.InstitutionNumber, 0) ");
            sbSelect.Append(" where isnull(r.IsProfile, 0) = 0 and r.AppType = 100000 and r.AppID = 100000  ");
            sbSelect.Append(" and r.RecordID <> ");
            sbSelect.Append(cCommonMethods.ParseLong(module.Fields["FK100006"].FieldElements[0][eFieldValueKey.System]));
            sbSelect.Append(" and r.PatientID = ");
            sbSelect.Append(cCommonMethods.ParseLong(module.Fields["FK100107"].FieldElements[0][eFieldValueKey.System]));

            // This filter applies only when FK100102 is positive. With 5, the clause reads 'in (0,
            // 5)', which keeps records in region 5 and records with no region. FK100103 filters
            // hospitals the same way.
            if (cCommonMethods.ParseLong(module.Fields["FK100102"].FieldElements[0][eFieldValueKey.System]) > 0)
            {
                sbSelect.Append(" and isnull(r.RegionID, 0) in (0, ");
                sbSelect.Append(cCommonMethods.ParseLong(module.Fields["FK100102"].FieldElements[0][eFieldValueKey.System]));
                sbSelect.Append(") ");
            }

            if (cCommonMethods.ParseLong(module.Fields["FK100103"].FieldElements[0][eFieldValueKey.System]) > 0)
            {
                sbSelect.Append(" and isnull(r.HospitalID, 0) in (0, ");
                sbSelect.Append(cCommonMethods.ParseLong(module.Fields["FK100103"].FieldElements[0][eFieldValueKey.System]));
                sbSelect.Append(") ");
            }

            return new cCommand(eCommandType.TextAdHocQuery, sbSelect.ToString(), "");
        }   
    }
}
