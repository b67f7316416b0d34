/*
 * Copies field values from the current module onto every database row whose record shares the
 * module's LinkKey. It builds parameterized update commands into one cCommands batch and runs them
 * with a single ExecuteStatements call. Before building the admit-date updates, it looks up a
 * reference date: first the earliest AdmitDate of a linked record of assessment type 26042, then
 * the earliest AdmitDate of another linked type-26041 record. If a date is found, the admit date
 * is copied only to visits dated before it; otherwise one broader admit-date update is used. Each
 * Update method reads its fields with GetFieldElementSystem at element index 1 and returns an
 * unexecuted command.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using System.Text;

namespace LORLANIX.ModuleManagement
{
    /// <summary>
    /// Stateless, so every call of Execute rebuilds its batch from the module passed in.
    /// </summary>
    internal static class cSaveSyncRecordsCCRS0A
    {
        /// <summary>
        /// A non-positive LinkKey leaves the database untouched. Otherwise exactly one of two
        /// admit-date branches is chosen, and the fixed list of other updates follows it in the
        /// batch.
        /// </summary>
        public static void Execute(IModule module)
        {
            // Every statement below filters on LinkID = LinkKey, so a zero or negative key would
            // match no real link; returning early skips even the date lookups.
            if (module.ModuleDataAccess.LinkKey <= 0) { return; }

            // This lookup runs before any command is built, because its result picks the
            // admit-date branch further down.
            string reDate = GetReEntryDate(module.ModuleDataAccess.LinkKey);

            cCommands update = new cCommands();
            update.Include(UpdateAA1(module));

            // Fallback when no type-26042 visit exists or its AdmitDate is empty: the second query
            // excludes the current RecordKey and the link's own record.
            if (!cCommonMethods.IsDate(reDate))
            {
                reDate = GetSecondAdmitDate(module.ModuleDataAccess.LinkKey, module.ModuleDataAccess.RecordKey);
            }

            // A valid date selects the two cut-off updates, which together touch the same ten
            // assessment types as UpdateAdmitDate but only visits before the date. Any other
            // value, including the empty string, selects the single update with no date cut-off.
            if (cCommonMethods.IsDate(reDate))
            {
                update.Include(UpdateAdmitDateVisit(module, reDate));
                update.Include(UpdateAdmitDateDisch(module, reDate));
            }
            else
            {
                update.Include(UpdateAdmitDate(module));
            }

            update.Include(UpdateRecordLinks(module));
            update.Include(UpdateRecord(module));
            update.Include(UpdateVisit(module));
            update.Include(UpdateRegisterNumber(module));
            update.Include(UpdateDemographic(module));
            update.Include(UpdateHCN(module));
            update.Include(UpdateSecAA(module));
            update.Include(UpdateSecA(module));
            update.Include(UpdateAbstract(module));

            // Nothing is written until this call, so the reads of GetReEntryDate and
            // GetSecondAdmitDate see the database as it was before this save.
            cDataAccess.GetInstance().ExecuteStatements(update);
        }

        /// <summary>
        /// Returns the earliest AdmitDate, as text, of any visit whose record has this LinkID and
        /// assessment type 26042. top 1 with ascending order picks the earliest. A null dataset, or
        /// one with no rows, gives an empty string.
        /// </summary>
        private static string GetReEntryDate(long linkID)
        {
            using (var sqlCommand = new Microsoft.Data.SqlClient.SqlCommand()
            {
                CommandText = "select top 1 AdmitDate from VH_Visit v with (nolock) inner join VH_Record r with (nolock) on v.RecordID = r.RecordID " +
                              "where r.LinkID = @lID and r.AssessmentType = 26042 order by AdmitDate asc "
            })
            {
                // LinkID is sent as a parameter, not concatenated, so the SQL text stays fixed.
                sqlCommand.Parameters.Add(new Microsoft.Data.SqlClient.SqlParameter("@lID", linkID));

                using (var ds = cDataAccess.GetInstance().RetrieveStatement(sqlCommand))
                {
                    if (ds == null || ds.Tables[0].Rows.Count == 0) { return ""; }
                    // A database NULL in AdmitDate becomes an empty string through
                    // DBNull.ToString, the same result as no row.
                    return ds.Tables[0].Rows[0][0].ToString();
                }
            }
        }

        private static string GetSecondAdmitDate(long linkID, long recordID)
        {
            // Get second assessment date

            using (var sqlCommand = new Microsoft.Data.SqlClient.SqlCommand()
            {
                CommandText = "select top 1 AdmitDate from VH_Visit v with (nolock) inner join VH_Record r with (nolock) on v.RecordID = r.RecordID " +
                              "where r.LinkID = @lID and r.RecordID <> @rID and r.RecordID <> r.LinkID and r.AssessmentType = 26041 order by AdmitDate asc "
            })
            {
                sqlCommand.Parameters.Add(new Microsoft.Data.SqlClient.SqlParameter("@lID", linkID));
                sqlCommand.Parameters.Add(new Microsoft.Data.SqlClient.SqlParameter("@rID", recordID));

                using (var ds = cDataAccess.GetInstance().RetrieveStatement(sqlCommand))
                {
                    // Assumes a non-null dataset has at least one table; only the row count is
                    // checked.
                    if (ds == null || ds.Tables[0].Rows.Count == 0) { return ""; }
                    return ds.Tables[0].Rows[0][0].ToString();
                }
            }
        }

        /// <summary>
        /// Sets AA1 on the CCRS_SecAA rows of all linked records to the module's FK200110 value.
        /// Rows that already hold that value are filtered out; rows with a null AA1 are included.
        /// </summary>
        private static ICommand UpdateAA1(IModule module)
        {
            long linkID = module.ModuleDataAccess.LinkKey;
            string aa1 = cCommonMethods.GetFieldElementSystem(module.Fields["FK200110"], 1);

            var sqlCommand = new cCommand(eCommandType.TextStatement,

                  "update aa set aa.AA1 = @aa1 from CCRS_SecAA aa inner join VH_Record r on aa.RecordID = r.RecordID " +
                 " where LinkID = @lID and (AA1 is null or AA1 <> @aa1) ", "");

            sqlCommand.Parameters.Include(new cParameter("@aa1", System.Data.DbType.String, 50, aa1));
            sqlCommand.Parameters.Include(new cParameter("@lID", System.Data.DbType.Int64, 0, linkID));

            return sqlCommand;
        }

        /// <summary>
        /// Admit-date update used when no reference date was found: every linked visit of the ten
        /// listed assessment types gets the FK200302 date. Visits are skipped when their status
        /// IsFileCreate is 27089 or their AdmitDate already equals the new date.
        /// </summary>
        private static ICommand UpdateAdmitDate(IModule module)
        {
            long linkID = module.ModuleDataAccess.LinkKey;
            string date = cCommonMethods.GetFieldElementSystem(module.Fields["FK200302"], 1);

            var sql = new StringBuilder();
            sql.Append("update v set v.AdmitDate = @aDate from VH_Visit v with(nolock) inner join VH_Record r with(nolock) on v.RecordID = r.RecordID inner join VH_Status s with(nolock) on v.RecordID = s.RecordID ");
            sql.Append("where r.LinkID = @lID and r.AssessmentType in (26043, 26044, 26045, 26046, 26047, 26048, 26049, 26050, 26051, 26052) ");
            // IsFileCreate null counts as not 27089, so visits with no file-create value are still
            // updated.
            sql.Append("and (s.IsFileCreate is null or s.IsFileCreate <> 27089) and (v.AdmitDate is null or v.AdmitDate <> @aDate) ");

            var sqlCommand = new cCommand(eCommandType.TextStatement, sql.ToString(), "");

            // The date travels as a string, so the SQL Server column type governs the conversion
            // and comparison.
            sqlCommand.Parameters.Include(new cParameter("@aDate", System.Data.DbType.String, 50, date));
            sqlCommand.Parameters.Include(new cParameter("@lID", System.Data.DbType.Int64, 0, linkID));

            return sqlCommand;
        }

        /// <summary>
        /// Cut-off variant for the assessment types tied to visits: it applies the FK200302 date
        /// only where VisitDate is earlier than rDate. For example, with rDate D, a visit dated
        /// before D is updated, while one on or after D keeps its AdmitDate.
        /// </summary>
        private static ICommand UpdateAdmitDateVisit(IModule module, string rDate)
        {
            long linkID = module.ModuleDataAccess.LinkKey; ;
            string date = cCommonMethods.GetFieldElementSystem(module.Fields["FK200302"], 1);

            var sql = new StringBuilder();
            sql.Append("update v set v.AdmitDate = @aDate from VH_Visit v with (nolock) inner join VH_Record r with (nolock) on v.RecordID = r.RecordID inner join VH_Status s with (nolock) on v.RecordID = s.RecordID ");
            sql.Append("where r.LinkID = @lID and r.AssessmentType in (26043,26044,26045,26046,26047,26048,26052) ");
            // Strictly less than, so a visit dated exactly on rDate is left unchanged.
            sql.Append("and v.VisitDate < @rDate and (s.IsFileCreate is null or s.IsFileCreate <> 27089) and (v.AdmitDate is null or v.AdmitDate <> @aDate)  ");

            var sqlCommand = new cCommand(eCommandType.TextStatement, sql.ToString(), "");

            sqlCommand.Parameters.Include(new cParameter("@rDate", System.Data.DbType.String, 50, rDate));
            sqlCommand.Parameters.Include(new cParameter("@aDate", System.Data.DbType.String, 50, date));
            sqlCommand.Parameters.Include(new cParameter("@lID", System.Data.DbType.Int64, 0, linkID));

            return sqlCommand;
        }

        /// <summary>
        /// Counterpart to UpdateAdmitDateVisit for types 26049–26051; the cut-off is compared
        /// against DischargeDate instead of VisitDate. Both methods use the same 27089 and
        /// unchanged-value filters.
        /// </summary>
        private static ICommand UpdateAdmitDateDisch(IModule module, string rDate)
        {
            long linkID = module.ModuleDataAccess.LinkKey; ;
            string date = cCommonMethods.GetFieldElementSystem(module.Fields["FK200302"], 1);

            var sql = new StringBuilder();
            sql.Append("update v set v.AdmitDate = @aDate from VH_Visit v with (nolock) inner join VH_Record r with (nolock) on v.RecordID = r.RecordID inner join VH_Status s with (nolock) on v.RecordID = s.RecordID ");
            sql.Append("where r.LinkID = @lID and r.AssessmentType in (26049, 26050, 26051) ");
            sql.Append("and v.DischargeDate < @rDate and (s.IsFileCreate is null or s.IsFileCreate <> 27089) and (v.AdmitDate is null or v.AdmitDate <> @aDate)  ");

            var sqlCommand = new cCommand(eCommandType.TextStatement, sql.ToString(), "");

            sqlCommand.Parameters.Include(new cParameter("@rDate", System.Data.DbType.String, 50, rDate));
            sqlCommand.Parameters.Include(new cParameter("@aDate", System.Data.DbType.String, 50, date));
            sqlCommand.Parameters.Include(new cParameter("@lID", System.Data.DbType.Int64, 0, linkID));

            return sqlCommand;
        }

        /// <summary>
        /// Writes the FK200103 and FK200104 values into RegionID and HospitalID of every VH_Record
        /// row in the link. There is no assessment-type filter and no unchanged-value check, so all
        /// rows are rewritten on each save.
        /// </summary>
        private static ICommand UpdateRecordLinks(IModule module)
        {
            long linkID = module.ModuleDataAccess.LinkKey; ;
            string regionID = cCommonMethods.GetFieldElementSystem(module.Fields["FK200103"], 1);
            string hospitalID = cCommonMethods.GetFieldElementSystem(module.Fields["FK200104"], 1);

            var sqlCommand = new cCommand(eCommandType.TextStatement, "update r set r.RegionID = @rID, r.HospitalID = @hID from VH_Record r where r.LinkID = @lID ", "");

            sqlCommand.Parameters.Include(new cParameter("@lID", System.Data.DbType.Int64, 0, linkID));
            sqlCommand.Parameters.Include(new cParameter("@rID", System.Data.DbType.Int64, 0, regionID));
            sqlCommand.Parameters.Include(new cParameter("@hID", System.Data.DbType.Int64, 0, hospitalID));

            return sqlCommand;
        }

        /// <summary>
        /// Copies FK200157 and FK200160 onto the linked records, except those of assessment types
        /// 26041 and 26042, which keep their own values.
        /// </summary>
        private static ICommand UpdateRecord(IModule module)
        {
            long linkID = module.ModuleDataAccess.LinkKey; ;
            string eid = cCommonMethods.GetFieldElementSystem(module.Fields["FK200157"], 1);
            string accre = cCommonMethods.GetFieldElementSystem(module.Fields["FK200160"], 1);

            var sqlCommand = new cCommand(eCommandType.TextStatement, "update r set r.UniversalEpisodeIdentifier = @epID, r.HospitalAccountRecord = @hAcc " +
                " from VH_Record r where r.LinkID = @lID and r.AssessmentType <> 26041 and r.AssessmentType <> 26042 ", "");

            sqlCommand.Parameters.Include(new cParameter("@epID", System.Data.DbType.String, 50, eid));
            sqlCommand.Parameters.Include(new cParameter("@hAcc", System.Data.DbType.String, 50, accre));
            sqlCommand.Parameters.Include(new cParameter("@lID", System.Data.DbType.Int64, 0, linkID));

            return sqlCommand;
        }

        /// <summary>
        /// Every visit in the link receives the FK200140 value as InstitutionNumber, whatever its
        /// assessment type.
        /// </summary>
        private static ICommand UpdateVisit(IModule module)
        {
            long linkID = module.ModuleDataAccess.LinkKey;
            string instNumber = cCommonMethods.GetFieldElementSystem(module.Fields["FK200140"], 1);

            var sqlCommand = new cCommand(eCommandType.TextStatement, "update v set v.InstitutionNumber = @inst from VH_Visit v inner join VH_Record r on v.RecordID = r.RecordID where r.LinkID = @lID ", "");

            sqlCommand.Parameters.Include(new cParameter("@lID", System.Data.DbType.Int64, 0, linkID));
            sqlCommand.Parameters.Include(new cParameter("@inst", System.Data.DbType.Int64, 0, instNumber));

            return sqlCommand;
        }

        /// <summary>
        /// Sets RegisterNumber only on linked visits whose AdmitDate equals the FK200302 date. This
        /// is the same value the admit-date updates write, so which visits match depends on those
        /// updates having run.
        /// </summary>
        private static ICommand UpdateRegisterNumber(IModule module)
        {
            long linkID = module.ModuleDataAccess.LinkKey;
            string regnum = cCommonMethods.GetFieldElementSystem(module.Fields["FK200212"], 1);
            string date = cCommonMethods.GetFieldElementSystem(module.Fields["FK200302"], 1);

            var sqlCommand = new cCommand(eCommandType.TextStatement,

                @"update v set v.RegisterNumber = @regNo from VH_Visit v inner join VH_Record r on v.RecordID = r.RecordID where AdmitDate = @aDate and r.LinkID = @lID ", "");

            sqlCommand.Parameters.Include(new cParameter("@aDate", System.Data.DbType.String, 50, date));
            sqlCommand.Parameters.Include(new cParameter("@regNo", System.Data.DbType.String, 50, regnum));
            sqlCommand.Parameters.Include(new cParameter("@lID", System.Data.DbType.Int64, 0, linkID));

            return sqlCommand;
        }

        /// <summary>
        /// Overwrites six demographic columns on every linked record's VH_Demographic row from the
        /// module's name, gender and birth-date fields. Gender is sent as Int32 and the birth date
        /// as a string of size 50.
        /// </summary>
        private static ICommand UpdateDemographic(IModule module)
        {
            long linkID = module.ModuleDataAccess.LinkKey;
            string maiden = cCommonMethods.GetFieldElementSystem(module.Fields["FK200205"], 1);
            string last = cCommonMethods.GetFieldElementSystem(module.Fields["FK200202"], 1);
            string middle = cCommonMethods.GetFieldElementSystem(module.Fields["FK200203"], 1);
            string first = cCommonMethods.GetFieldElementSystem(module.Fields["FK200204"], 1);
            string gender = cCommonMethods.GetFieldElementSystem(module.Fields["FK200120"], 1);
            string dob = cCommonMethods.GetFieldElementSystem(module.Fields["FK200121"], 1);

            var sqlCommand = new cCommand(eCommandType.TextStatement,

                  "update d set d.MaidenName = @maid, d.LastName = @last, d.MiddleName = @middle, d.FirstName = @first, " +
                  " d.Gender = @gender, d.BirthDate = @dob from VH_Demographic d inner join VH_Record r on d.RecordID = r.RecordID " +
                 " where r.LinkID = @lID ", "");

            sqlCommand.Parameters.Include(new cParameter("@lID", System.Data.DbType.Int64, 0, linkID));
            sqlCommand.Parameters.Include(new cParameter("@maid", System.Data.DbType.String, 50, maiden));
            sqlCommand.Parameters.Include(new cParameter("@last", System.Data.DbType.String, 50, last));
            sqlCommand.Parameters.Include(new cParameter("@middle", System.Data.DbType.String, 50, middle));
            sqlCommand.Parameters.Include(new cParameter("@first", System.Data.DbType.String, 50, first));
            sqlCommand.Parameters.Include(new cParameter("@gender", System.Data.DbType.Int32, 0, gender));
            sqlCommand.Parameters.Include(new cParameter("@dob", System.Data.DbType.String, 50, dob));

            return sqlCommand;
        }

        /// <summary>
        /// Copies FK200130–FK200132 onto the demographic rows of linked records other than type
        /// 26052. HCNProvince is sent as Int32, the other two values as strings.
        /// </summary>
        private static ICommand UpdateHCN(IModule module)
        {
            long linkID = module.ModuleDataAccess.LinkKey;
            string hcn = cCommonMethods.GetFieldElementSystem(module.Fields["FK200130"], 1);
            string hcnv = cCommonMethods.GetFieldElementSystem(module.Fields["FK200131"], 1);
            string hcnp = cCommonMethods.GetFieldElementSystem(module.Fields["FK200132"], 1);

            var sqlCommand = new cCommand(eCommandType.TextStatement,

                @"update d set HealthCareNumber = @hcn, HCNVersion = @hcnV, HCNProvince = @hcnP 
                    from VH_Demographic d inner join VH_Record r on d.RecordID = r.RecordID where r.LinkID = @lID and r.AssessmentType <> 26052 ", "");

            sqlCommand.Parameters.Include(new cParameter("@lID", System.Data.DbType.Int64, 0, linkID));
            sqlCommand.Parameters.Include(new cParameter("@hcn", System.Data.DbType.String, 50, hcn));
            sqlCommand.Parameters.Include(new cParameter("@hcnV", System.Data.DbType.String, 50, hcnv));
            sqlCommand.Parameters.Include(new cParameter("@hcnP", System.Data.DbType.Int32, 0, hcnp));

            return sqlCommand;

        }

        /// <summary>
        /// Writes FK200122 into BirthDateEstimated on every linked CCRS_SecAA row, with no
        /// unchanged-value filter.
        /// </summary>
        private static ICommand UpdateSecAA(IModule module)
        {
            long linkID = module.ModuleDataAccess.LinkKey;
            string birth = cCommonMethods.GetFieldElementSystem(module.Fields["FK200122"], 1);

            var sqlCommand = new cCommand(eCommandType.TextStatement, "update aa set aa.BirthDateEstimated = @bEst from CCRS_SecAA aa " +
                 " inner join VH_Record r on aa.RecordID = r.RecordID where r.LinkID = @lID ", "");

            sqlCommand.Parameters.Include(new cParameter("@lID", System.Data.DbType.Int64, 0, linkID));
            sqlCommand.Parameters.Include(new cParameter("@bEst", System.Data.DbType.Int32, 0, birth));

            return sqlCommand;
        }

        /// <summary>
        /// Copies FK200210 into MaritalStatus of each linked CCRS_SecA row, sent as Int32.
        /// </summary>
        private static ICommand UpdateSecA(IModule module)
        {
            long linkID = module.ModuleDataAccess.LinkKey;
            string marriage = cCommonMethods.GetFieldElementSystem(module.Fields["FK200210"], 1);

            var sqlCommand = new cCommand(eCommandType.TextStatement, "update a set a.MaritalStatus = @marital from CCRS_SecA a " +
                 " inner join VH_Record r on a.RecordID = r.RecordID where r.LinkID = @lID ", "");

            sqlCommand.Parameters.Include(new cParameter("@lID", System.Data.DbType.Int64, 0, linkID));
            sqlCommand.Parameters.Include(new cParameter("@marital", System.Data.DbType.Int32, 0, marriage));

            return sqlCommand;
        }

        /// <summary>
        /// Sets SiteNumber from FK200154 and SensitivityLevel from FK200156 on all linked
        /// CCRS_Abstract rows; both are sent as Int32.
        /// </summary>
        private static ICommand UpdateAbstract(IModule module)
        {
            long linkID = module.ModuleDataAccess.LinkKey;
            string site = cCommonMethods.GetFieldElementSystem(module.Fields["FK200154"], 1);
            string sens = cCommonMethods.GetFieldElementSystem(module.Fields["FK200156"], 1);

            var sqlCommand = new cCommand(eCommandType.TextStatement, "update a set a.SiteNumber = @site, SensitivityLevel = @sens from CCRS_Abstract a " +
                 " inner join VH_Record r on a.RecordID = r.RecordID where r.LinkID = @lID ", "");

            sqlCommand.Parameters.Include(new cParameter("@lID", System.Data.DbType.Int64, 0, linkID));
            sqlCommand.Parameters.Include(new cParameter("@site", System.Data.DbType.Int32, 0, site));
            sqlCommand.Parameters.Include(new cParameter("@sens", System.Data.DbType.Int32, 0, sens));

            return sqlCommand;
        }
    }
}
