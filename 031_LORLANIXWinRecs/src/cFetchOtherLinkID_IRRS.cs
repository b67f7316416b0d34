/*
 * Finds active non-profile records of application type 700000, other than the module's own record
 * and any with AppID 700000, that share the module's FK700103 value as LinkID. Fetch passes the
 * text command from Command to the shared data-access instance and returns the DataSet. Each row
 * carries the record ID, a combined type code, the visit date formatted with the profile's date
 * style, the visit time and the IsFileCreate code.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using System;
using System.Data;
using System.Linq;
using System.Text;

namespace LORLANIX.WinRecs
{
    #region cFetchOtherLinkID_IRRS

    public static class cFetchOtherLinkID_IRRS
    {
        #region Constructors and Destructors

        public static DataSet Fetch(IModule module)
        {
            return cDataAccess.GetInstance().RetrieveStatement(Command(module));
        }

        private static ICommand Command(IModule module)
        {
            string dateSQL = cCommonMethods.GetSQLDateFormat(module.CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.DateFormat));
            StringBuilder SQL = new StringBuilder();

            SQL.Append(" select r.RecordID ");
            SQL.Append(",case ");
            // The when branches are tested in order: a discharge assessment code wins over a
            // discharge tracking code, and with neither only the assessment type code shows.
            SQL.Append("when len(isnull(ldt.UserCode, '')) > 0 then lu1.UserCode + '-' + ldt.UserCode ");
            SQL.Append("when len(isnull(ltt.UserCode, '')) > 0 then lu1.UserCode + '-' + ltt.UserCode ");
            SQL.Append("else lu1.UserCode end as [Type] ");
            SQL.Append($", dbo.ConvertToDateString(v.VisitDate, {dateSQL}) as VisitDate, v.VisitTime, lu2.ValidateCode ");
            SQL.Append(" from VH_Record r with(nolock) ");
            SQL.Append(" left join VH_Visit v  with(nolock) on r.RecordID = v.RecordID ");
            SQL.Append(" left join VH_Status s  with(nolock) on r.RecordID = s.RecordID ");
            // IRRS_SecA supplies the discharge type keys that feed the ldt and ltt lookups used by
            // the Type column.
            SQL.Append(" left join IRRS_SecA isa with(nolock) on r.RecordID = isa.RecordID ");
            SQL.Append(" left outer join LU_LookUps lu1 with(nolock) on lu1.RecordID = ISNULL(r.AssessmentType, 0) ");
            SQL.Append(" left outer join LU_LookUps lu2 with(nolock) on lu2.RecordID = ISNULL(s.IsFileCreate, 0) ");
            SQL.Append(" left join LU_LookUps ldt with(nolock) on ldt.RecordID = isa.[DischAssessType] ");
            SQL.Append(" left join LU_LookUps ltt with(nolock) on ltt.RecordID = isa.[DischTrackType] ");
            // Null profile and delete flags count as 0, so rows with those flags unset still
            // qualify.
            SQL.Append(" where isnull(r.IsProfile, 0) = 0 and isnull(r.IsDelete, 0) = 0 and r.AppType = 700000 and r.AppID <> 700000  ");
            SQL.Append(" and r.RecordID <> ");
            // The module's RecordKey is inserted as text, so the record being viewed never lists
            // itself.
            SQL.Append(module.ModuleDataAccess.RecordKey);
            SQL.Append(" and r.LinkID = ");
            // The first element's system value of FK700103 is parsed to give the link to match;
            // every returned row carries that LinkID.
            SQL.Append(cCommonMethods.ParseLong(module.Fields["FK700103"].FieldElements[0][eFieldValueKey.System]));

            return new cCommand(eCommandType.TextStatement, SQL.ToString());
        }

        #endregion Constructors and Destructors
    }

    #endregion cFetchOtherLinkID_IRRS
}
