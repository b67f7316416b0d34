/*
 * Finds deleted non-profile records of application type 700000 whose EnctrID equals the module's
 * FK700108 value, leaving out the module's own record and any record with AppID 700000. Fetch
 * sends the text command from Command to the shared data-access instance. The DataSet it returns
 * holds the record ID, assessment type code, formatted visit date and time, and IsFileCreate code.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using System.Data;
using System.Text;

namespace LORLANIX.WinRecs
{
    #region cFetchOtherEnctrIDDelete_IRRS

    public static class cFetchOtherEnctrIDDelete_IRRS
    {
        #region Constructors and Destructors

        public static DataSet Fetch(IModule module)
        {
            return cDataAccess.GetInstance().RetrieveStatement(Command(module));
        }

        #endregion Constructors and Destructors

        #region Methods

        private static ICommand Command(IModule module)
        {
            string dateSQL = cCommonMethods.GetSQLDateFormat(module.CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.DateFormat));
            StringBuilder SQL = new StringBuilder();

            SQL.Append(" select r.RecordID, lu1.ValidateCode ");
            // VisitDate is returned as text in the user profile's date format, through
            // dbo.ConvertToDateString.
            SQL.Append($", dbo.ConvertToDateString(v.VisitDate, {dateSQL}) as VisitDate, v.VisitTime, lu2.ValidateCode ");
            SQL.Append(" from VH_Record r with(nolock) ");
            SQL.Append(" left join VH_Visit v  with(nolock) on r.RecordID = v.RecordID ");
            SQL.Append(" left join VH_Status s  with(nolock) on r.RecordID = s.RecordID ");
            SQL.Append(" left outer join LU_LookUps lu1 with(nolock) on lu1.RecordID = ISNULL(r.AssessmentType, 0) ");
            SQL.Append(" left outer join LU_LookUps lu2 with(nolock) on lu2.RecordID = ISNULL(s.IsFileCreate, 0) ");
            // The delete flag must be above zero here; a null counts as 0 and is left out, so only
            // records flagged as deleted are returned.
            SQL.Append(" where isnull(r.IsProfile, 0) = 0 and isnull(r.IsDelete, 0) > 0 and r.AppType = 700000 ");
            SQL.Append(" and r.AppID <> 700000  ");
            SQL.Append(" and r.RecordID <> ");
            // RecordKey is inserted as text, which keeps the current record out of its own list.
            SQL.Append(module.ModuleDataAccess.RecordKey);
            SQL.Append(" and r.EnctrID = ");
            // The first element's system value of FK700108 is parsed to give the encounter to
            // match, so every row shares that EnctrID.
            SQL.Append(cCommonMethods.ParseLong(module.Fields["FK700108"].FieldElements[0][eFieldValueKey.System]));

            return new cCommand(eCommandType.TextStatement, SQL.ToString());
        }

        #endregion Methods
    }

    #endregion cFetchOtherEnctrIDDelete_IRRS
}
