/*
 * Checks, before a reset, that the settings name an institution and a valid date range, and that
 * at least one matching record is already marked with status 16082. Execute validates the settings
 * first, then runs the query built by Command. It shows an error when no row comes back, so it
 * returns true only when the query yields at least one row.
 */
namespace LORLANIX.WinRecs
{
    using System.Data;
    using System.Text;

    using LORLANIX.ClassInterfaces;
    using LORLANIX.Common;
    using LORLANIX.DataAccess;

    /// <summary>
    /// Windows Client Class
    /// </summary>
    /// <remarks>
    /// Methods detailed within
    /// <see cref="cCheckReSetFileSubmitCIHI_SDS.Execute"/>
    /// <see cref="cCheckReSetFileSubmitCIHI_SDS.Command"/>
    /// </remarks>
    internal static class cCheckReSetFileSubmitCIHI_SDS
    {
        public static bool Execute(IFileSettings fileSettings)
        {
            DataSet ds;

            // A parsed institution of 0 or either date failing IsDate returns false with no
            // message, unlike the empty-result case below.
            if (Common.cCommonMethods.ParseLong(fileSettings[eFileSetting.InstitutionSystem]) == 0 || !Common.cCommonMethods.IsDate(fileSettings[eFileSetting.DateFrom]) || !Common.cCommonMethods.IsDate(fileSettings[eFileSetting.DateTo]))
            {
                return false;
            }

            // The using block disposes the DataSet on both the empty and non-empty paths.
            using (ds = cDataAccess.GetInstance().RetrieveStatement(Command(fileSettings)))
            {
                if (ds == null || ds.Tables[0].Rows.Count == 0)
                {
                    cShowMessageWindow.Execute(eMessageType.Error, "There are no records to re-set in this batch period");

                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// Uses the same institution, profile, AppType and discharge-date filters as the updates in
        /// cReSetFileSubmitCIHI_SDS. It further keeps only non-deleted records with IsFileCreate
        /// 16082 that also have a matching CPI_Record through PatientID.
        /// </summary>
        private static ICommand Command(IFileSettings fileSettings)
        {
            StringBuilder builder = new();

            builder.Append(" select v.RecordID from VH_Record r with(nolock) ");
            builder.Append(" inner join VH_Status s with(nolock) ");
            builder.Append(" on r.RecordID = s.RecordID ");
            builder.Append(" inner join VH_Visit v with(nolock) ");
            builder.Append(" on r.RecordID = v.RecordID ");
            builder.Append("inner join CPI_Record c with(nolock) ");
            builder.Append(" on r.PatientID = c.RecordID");
            // A null IsProfile or IsDelete is treated the same as 0, so records with these flags
            // unset are kept.
            builder.Append(" where (r.IsProfile is null or r.IsProfile = 0) ");
            builder.Append(" and r.AppType = 20000 ");
            builder.Append(" and (r.IsDelete is null or r.IsDelete = 0) ");
            builder.Append(" and s.IsFileCreate = 16082 "); // File Created
            builder.Append(" and v.InstitutionNumber = ");
            builder.Append(Common.cCommonMethods.ParseLong(fileSettings[eFileSetting.InstitutionSystem]));
            // Between includes both ends, so discharges dated exactly DateFrom or DateTo count.
            builder.Append(" and v.DischargeDate between ");
            builder.Append(Common.cCommonMethods.FormatVarchar(fileSettings[eFileSetting.DateFrom]));
            builder.Append(" and ");
            builder.Append(Common.cCommonMethods.FormatVarchar(fileSettings[eFileSetting.DateTo]));

            return new cCommand(eCommandType.TextStatement, builder.ToString());
        }
    }
}
