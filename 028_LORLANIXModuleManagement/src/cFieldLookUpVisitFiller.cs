/*
 * Builds and runs the visit query behind cFieldLookUpVisit: records from VH_Record joined to their
 * VH_Visit rows. The visit date is rendered as UserCode in the profile's date format, and region
 * and hospital IDs are shown as their lookup user codes.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using System.Data;
using System.Text;

namespace LORLANIX.ModuleManagement
{
    public static class cFieldLookUpVisitFiller
    {
        public static DataSet Execute(ICoreControlDetail coreControlDetail, IFieldLookUp fieldLookUp, int top, string clause)
        {
            return cDataAccess.GetInstance().RetrieveStatement(Command(coreControlDetail, fieldLookUp, top, clause));
        }

        private static ICommand Command(ICoreControlDetail coreControlDetail, IFieldLookUp fieldLookUp, int top, string clause)
        {
            // The profile's DateFormat is converted to a SQL format argument and interpolated into
            // the ConvertToDateString call below.
            var dateFormat = cCommonMethods.GetSQLDateFormat(coreControlDetail.Profile.GetProfileElement(eProfileElement.DateFormat));
            StringBuilder selectStatement = new StringBuilder();

            selectStatement.Append("select ");

            if (top > 0)
            {
                selectStatement.Append(" top ");
                selectStatement.Append(top);
                selectStatement.Append(" ");
            }

            // RecordID must stay the first column, because cFieldLookUpVisit.Count reads the key
            // from column index 0.
            selectStatement.AppendLine(" r.RecordID, ");
            // Each correlated subquery yields '' when no lookup row matches.
            selectStatement.AppendLine(" RegionID = isnull((select g.UserCode from dbo.REGN_LookUp g where r.RegionID = g.RecordID), ''), ");
            selectStatement.AppendLine(" HospitalID = isnull((select h.UserCode from dbo.HOSP_LookUp h where r.HospitalID = h.RecordID), ''), ");
            selectStatement.AppendLine($" UserCode = dbo.ConvertToDateString(v.VisitDate, {dateFormat}), ");
            selectStatement.AppendLine(" UserDescription = r.UserDescription, ");
            selectStatement.AppendLine(" [Visit Time] = v.VisitTime, ");
            selectStatement.AppendLine(" [ENC#] = v.EncounterNumber ");
            selectStatement.AppendLine(" from VH_Record r with (nolock) ");
            selectStatement.AppendLine(" inner join VH_Visit v with (nolock) on r.RecordID = v.RecordID ");
            // A null IsProfile or IsDelete counts as not a profile and not deleted, and rows with
            // AppID 0 are excluded. The caller's clause is added after " and " when it is
            // non-empty.
            selectStatement.AppendLine(" where (IsProfile is null or IsProfile = 0) and (IsDelete is null or IsDelete <> 1) and AppID <> 0 ");

            if (clause.Length > 0)
            {
                selectStatement.Append(" and ");
            }

            selectStatement.Append(clause);

            return new cCommand(eCommandType.TextAdHocQuery, selectStatement.ToString(), "");
        }
    }
}
