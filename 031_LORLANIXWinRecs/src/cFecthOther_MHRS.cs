/*
 * Returns, as a DataSet, the records tied to the current record through LinkID. Command builds one
 * plain SQL text statement and Fetch runs it through the shared data-access instance. The query
 * keeps AppType 300000, skips AppID 300000 and 300001, and drops the currently loaded record by
 * its RecordKey.
 */
using System.Data;
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// Diğer butondan bağlanan kayıtlar - MHRS
    /// </summary>
    public static class cFecthOther_MHRS
    {
        #region Public Methods

        /// <summary>
        /// Execute the FetchLink command.
        /// </summary>
        /// <param name="module">The module.</param>
        /// <returns>
        /// The command return value.
        /// </returns>
        public static DataSet Fetch(IModule module)
        {
            return cDataAccess.GetInstance().RetrieveStatement(Command(module));
        }
        #endregion

        #region Private Methods
        private static ICommand Command(IModule module)
        {
            string dateformat = cCommonMethods.GetSQLDateFormat(module.CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.DateFormat));

            StringBuilder cmdSql = new StringBuilder();
            cmdSql.Append(" select r.RecordID, lu1.ValidateCode ");
            // The second ValidateCode comes from the lookup that matches VH_Status.IsFileCreate,
            // joined as 0 when null. It is returned alongside the assessment type code.
            cmdSql.Append($", dbo.ConvertToDateString(v.VisitDate, {dateformat}) as VisitDate, v.VisitTime, lu2.ValidateCode ");
            cmdSql.Append(" from VH_Record r with(nolock) ");
            cmdSql.Append(" left join VH_Visit v  with(nolock) on r.RecordID = v.RecordID ");
            cmdSql.Append(" left join VH_Status s  with(nolock) on r.RecordID = s.RecordID ");
            cmdSql.Append(" left outer join LU_LookUps lu1 with(nolock) on lu1.RecordID = ISNULL(r.AssessmentType, 0) ");
            cmdSql.Append(" left outer join LU_LookUps lu2 with(nolock) on lu2.RecordID = ISNULL(s.IsFileCreate, 0) ");
            cmdSql.Append(" where isnull(r.IsProfile, 0) = 0 and r.AppType = 300000 and r.AppID <> 300000 and r.AppID <> 300001 ");
            cmdSql.Append(" and r.RecordID <> ");
            // RecordKey is appended as it stands, while the link value on the next line is parsed
            // to long first.
            cmdSql.Append(module.ModuleDataAccess.RecordKey);
            cmdSql.Append(" and r.LinkID = ");
            // Keeps only records whose LinkID equals the FK300006 field value.
            cmdSql.Append(cCommonMethods.ParseLong(module.Fields["FK300006"].FieldElements[0][eFieldValueKey.System]));
            return new cCommand(eCommandType.TextStatement, cmdSql.ToString(), "");
        }
        #endregion
    }
}
