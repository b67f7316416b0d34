/*
 * Retrieves, as a DataSet, the non-profile records with AppType 100000 and an AppID other than
 * 100000 whose LinkID equals the record ID in FK100006. The module's own RecordKey is left out.
 * Fetch runs the SQL text that Command builds through the cDataAccess instance.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using System.Data;
using System.Text;

namespace LORLANIX.WinRecs
{
    public static class cFecthOther_VALREFEN
    {
        public static DataSet Fetch(IModule module)
        {
            DataSet set = cDataAccess.GetInstance().RetrieveStatement(Command(module));

            return set;
        }

        private static ICommand Command(IModule module)
        {
            string dateFormat = cCommonMethods.GetSQLDateFormat(module.CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.DateFormat));

            StringBuilder sbSelect = new StringBuilder();
            sbSelect.Append(" select r.RecordID, lu1.ValidateCode ");
            sbSelect.Append($", dbo.ConvertToDateString(v.VisitDate, {dateFormat}) as VisitDate, v.VisitTime, lu2.ValidateCode ");
            sbSelect.Append(" from VH_Record r with(nolock) ");
            sbSelect.Append(" left join VH_Visit v  with(nolock) on r.RecordID = v.RecordID ");
            sbSelect.Append(" left join VH_Status s  with(nolock) on r.RecordID = s.RecordID ");
            // Each LU_LookUps join turns an ID into its ValidateCode: lu1 for the record's
            // AssessmentType and lu2 for the status row's IsFileCreate. A null ID is matched as 0.
            sbSelect.Append(" left outer join LU_LookUps lu1 with(nolock) on lu1.RecordID = ISNULL(r.AssessmentType, 0) ");
            sbSelect.Append(" left outer join LU_LookUps lu2 with(nolock) on lu2.RecordID = ISNULL(s.IsFileCreate, 0) ");
            sbSelect.Append(" where isnull(r.IsProfile, 0) = 0 and r.AppType = 100000 and r.AppID <> 100000  ");
            sbSelect.Append(" and r.RecordID <> ");
            // RecordKey is appended as it stands, whereas the FK100006 value goes through
            // ParseLong first.
            sbSelect.Append(module.ModuleDataAccess.RecordKey);
            sbSelect.Append(" and r.LinkID = ");
            sbSelect.Append(cCommonMethods.ParseLong(module.Fields["FK100006"].FieldElements[0][eFieldValueKey.System]));

            return new cCommand(eCommandType.TextAdHocQuery, sbSelect.ToString(), "");
        }
    }
}
