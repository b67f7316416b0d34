/*
 * Returns the current patient's other MHRS records as a DataSet. Command builds one plain SQL text
 * statement from the profile date format and the FK300006, FK300103, FK300101 and FK300102 field
 * values, and Fetch passes it to the shared data-access instance. The region and hospital filters
 * are added only when their field values are positive.
 */
using System.Data;
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// Linkli kayıtlar - MHRS
    /// </summary>
    public static class cFecthLink_MHRS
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
            // The result has one row per record and visit pair because visits are left-joined, so
            // a record with no visit still appears with null visit columns.
            return cDataAccess.GetInstance().RetrieveStatement(Command(module));
        }
        #endregion

        #region Private Methods
        private static ICommand Command(IModule module)
        {
            // The SQL date format comes from the user profile and is written into the statement
            // text, so dbo.ConvertToDateString returns VisitDate in that format.
            string dateformat = cCommonMethods.GetSQLDateFormat(module.CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.DateFormat));

            StringBuilder cmdSql = new StringBuilder();
            cmdSql.Append(" select r.RecordID, rl.ValidateCode, h.ValidateCode, i.ValidateCode ");
            cmdSql.Append($", dbo.ConvertToDateString(v.VisitDate, {dateformat}) as VisitDate, v.VisitTime ");
            // Pads EncounterSequence to three digits: for 7, SPACE(2) + '7' gives '  7', and
            // replacing the spaces gives '007'.
            cmdSql.Append(" , v.EncounterNumber, REPLACE(SPACE(3 - LEN(ISNULL(CONVERT(VARCHAR(3), v.EncounterSequence), 0))) + ISNULL(CONVERT(VARCHAR(3), EncounterSequence), 0), ' ', '0') ");
            cmdSql.Append(" from VH_Record r with(nolock) ");
            cmdSql.Append(" left join VH_Visit v  with(nolock) on r.RecordID = v.RecordID ");
            cmdSql.Append(" left outer join REGN_LookUp rl with(nolock) on rl.RecordID = r.RegionID ");
            cmdSql.Append(" left outer join HOSP_LookUp h with(nolock) on h.RecordID = ISNULL(r.HospitalID, 0) ");
            cmdSql.Append(" left outer join INST_LookUp i with(nolock) on i.RecordID = ISNULL(v.InstitutionNumber, 0) ");
            cmdSql.Append(" where isnull(r.IsProfile, 0) = 0 and r.AppType = 300000 and r.AppID = 300000  ");
            cmdSql.Append(" and r.RecordID <> ");
            // Excludes the record whose ID is held in FK300006. Field values are parsed to long
            // before they are appended to the SQL.
            cmdSql.Append(cCommonMethods.ParseLong(module.Fields["FK300006"].FieldElements[0][eFieldValueKey.System]));
            cmdSql.Append(" and r.PatientID = ");
            cmdSql.Append(cCommonMethods.ParseLong(module.Fields["FK300103"].FieldElements[0][eFieldValueKey.System]));
            // When FK300101 is zero or less, no region filter is added. When it is positive,
            // records with a null or 0 region also match.
            if (cCommonMethods.ParseLong(module.Fields["FK300101"].FieldElements[0][eFieldValueKey.System]) > 0)
            {
                cmdSql.Append(" and isnull(r.RegionID, 0) in (0, ");
                cmdSql.Append(cCommonMethods.ParseLong(module.Fields["FK300101"].FieldElements[0][eFieldValueKey.System]));
                cmdSql.Append(") ");
            }
            if (cCommonMethods.ParseLong(module.Fields["FK300102"].FieldElements[0][eFieldValueKey.System]) > 0)
            {
                cmdSql.Append(" and isnull(r.HospitalID, 0) in (0, ");
                cmdSql.Append(cCommonMethods.ParseLong(module.Fields["FK300102"].FieldElements[0][eFieldValueKey.System]));
                cmdSql.Append(") ");
            }
            return new cCommand(eCommandType.TextStatement, cmdSql.ToString(), "");
        }
        #endregion
    }
}
