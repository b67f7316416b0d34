/*
 * Pushes the date read from field FK200302 onto related VH_Visit rows, and then pushes identifier
 * fields onto VH_Record and VH_Visit rows, for every record that shares the current LinkKey.
 * Execute first reads two dates from the database: the nearest later admit date on an assessment
 * type 26042 row, and the latest earlier admit date on a type 26041 or 26042 row. It then picks
 * one of two sets of UPDATE builders, either open-ended or capped below that later date. Each
 * builder reads the same module keys and field values and returns an unexecuted cCommand. Execute
 * collects them in one cCommands and submits them through a single ExecuteStatements call.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using Microsoft.Data.SqlClient;
using System.Data;
using System.Text;

namespace LORLANIX.ModuleManagement
{
    internal static class cSaveSyncRecordsCCRS09
    {
        /// <summary>
        /// Nothing is written until the final ExecuteStatements call; the two lookups and
        /// CheckDischargeDate only read, and they decide which commands are included.
        /// </summary>
        public static void Execute(IModule module)
        {
            // Every query and update filters on r.LinkID, so without a positive LinkKey there is
            // no group of rows to work on and the method returns before touching the database.
            if (module.ModuleDataAccess.LinkKey <= 0)
            {
                return;
            }
            // Returns an empty string when no later type 26042 admit date exists, which sends
            // control to the open-ended branch below.
            string ReEntryDate = GetLaterReEntryDate(module);
            // Only used by CheckDischargeDate to decide whether the same-day discharge update is
            // added.
            string PreviousAdmitDate = GetPreviousAdmitDate(module);
            cCommands ccAll = new cCommands();
            // An empty or non-date ReEntryDate fails IsDate, so rows are updated without an upper
            // date bound; otherwise each update stops below the re-entry date.
            if (!cCommonMethods.IsDate(ReEntryDate))
            {
                //If there is no later reentry date then update the admit date to the current
                ccAll.Include(UpdateAdmitDateVisitA3(module));
                ccAll.Include(UpdateAdmitDateVisitZ12(module));
                ccAll.Include(UpdateAdmitDateDisch(module));
                // Adds UpdateAdmitDateDischSameG only when a discharge-type row exists whose
                // AdmitDate equals the previous admit date.
                if (CheckDischargeDate(module, PreviousAdmitDate))
                {
                    //Only update the Discharge on the same 'day' record if the A1A2 has changed from previous record
                    ccAll.Include(UpdateAdmitDateDischSameG(module));
                }
            }
            else
            {
                //If there is a later reentry date then update the admit date only on records before the reentry date
                ccAll.Include(UpdateAdmitDateVisitA3(module, ReEntryDate));
                ccAll.Include(UpdateAdmitDateVisitZ12(module, ReEntryDate));
                ccAll.Include(UpdateAdmitDateDisch(module, ReEntryDate));
                // This branch uses the L variant, which matches same-day discharge rows with a
                // lower RecordID instead of a higher one.
                if (CheckDischargeDate(module, PreviousAdmitDate))
                {
                    //Only update the Discharge on the same 'day' record if the A1A2 has changed from previous record
                    ccAll.Include(UpdateAdmitDateDischSameL(module));
                }
            }
            //Update all trks for same Hosp Acc/Epid
            ccAll.Include(UpdateRecord(module));
            // These two updates match rows by AdmitDate = the new date, so they come after the
            // admit-date updates. If statements run in the order included, rows just moved onto
            // the new date are matched as well.
            ccAll.Include(UpdateRegisterNumber(module));
            cDataAccess.GetInstance().ExecuteStatements(ccAll);
        }

        /// <summary>
        /// Finds the earliest AdmitDate strictly after the new date among type 26042 rows for this
        /// link; the ascending order plus top 1 picks the nearest one.
        /// </summary>
        private static string GetLaterReEntryDate(IModule module)
        {
            long Link = module.ModuleDataAccess.LinkKey;
            string Date = cCommonMethods.GetFieldElementSystem(module.Fields["FK200302"]);

            SqlCommand scmd = new SqlCommand($"select top 1 v.AdmitDate from VH_Visit v with (nolock) inner join VH_Record r with (nolock) on v.RecordID = r.RecordID where r.LinkID = @lID and r.AssessmentType = 26042 and v.AdmitDate > @aDate order by v.AdmitDate asc ");
            scmd.Parameters.Add(new SqlParameter("@lID", Link));
            scmd.Parameters.Add(new SqlParameter("@aDate", Date));

            using DataSet ds = cDataAccess.GetInstance().RetrieveStatement(scmd);
            // No match yields an empty string, which Execute treats as "no later re-entry".
            if (ds == null || ds.Tables[0].Rows.Count == 0)
            {
                return "";
            }
            // A NULL column value converts to an empty string through DBNull.ToString, so the
            // caller only has to handle a string.
            return ds.Tables[0].Rows[0][0].ToString();
        }

        /// <summary>
        /// Returns the greatest AdmitDate strictly before the new date among type 26041 and 26042
        /// rows for this link.
        /// </summary>
        private static string GetPreviousAdmitDate(IModule module)
        {
            long Link = module.ModuleDataAccess.LinkKey;
            string Date = cCommonMethods.GetFieldElementSystem(module.Fields["FK200302"]);

            // An aggregate with no GROUP BY returns exactly one row even when nothing matches,
            // holding NULL, so the empty-row check below rarely applies.
            SqlCommand scmd = new SqlCommand($"select top 1 max(v.AdmitDate) from VH_Visit v with (nolock) inner join VH_Record r with (nolock) on v.RecordID = r.RecordID where r.LinkID = @lID and r.AssessmentType in (26041, 26042) and v.AdmitDate < @aDate ");
            scmd.Parameters.Add(new SqlParameter("@lID", Link));
            scmd.Parameters.Add(new SqlParameter("@aDate", Date));

            using DataSet ds = cDataAccess.GetInstance().RetrieveStatement(scmd);
            if (ds == null || ds.Tables[0].Rows.Count == 0)
            {
                return "";
            }
            // A NULL maximum becomes an empty string here and is passed on unchanged to
            // CheckDischargeDate.
            return ds.Tables[0].Rows[0][0].ToString();
        }

        /// <summary>
        /// True when at least one type 26049, 26050 or 26051 row for this link has an AdmitDate
        /// equal to previousDate; a null DataSet or zero rows gives false.
        /// </summary>
        private static bool CheckDischargeDate(IModule module, string previousDate)
        {
            long Link = module.ModuleDataAccess.LinkKey;

            SqlCommand scmd = new SqlCommand($"select r.RecordID from VH_Visit v with (nolock) inner join VH_Record r with (nolock) on v.RecordID = r.RecordID where r.LinkID = @lID and r.AssessmentType in (26049, 26050, 26051) and v.AdmitDate = @pDate ");
            scmd.Parameters.Add(new SqlParameter("@lID", Link));
            scmd.Parameters.Add(new SqlParameter("@pDate", previousDate));
            using DataSet ds = cDataAccess.GetInstance().RetrieveStatement(scmd);
            return !(ds == null || ds.Tables[0].Rows.Count == 0);
        }

        /// <summary>
        /// Open-ended update for types 26043 to 26048, used when there is no later re-entry date.
        /// </summary>
        private static ICommand UpdateAdmitDateVisitA3(IModule module)//Date greater than the new admit date for std 'A' types 
        {
            long Record = module.ModuleDataAccess.RecordKey;
            long Link = module.ModuleDataAccess.LinkKey;
            string Date = cCommonMethods.GetFieldElementSystem(module.Fields["FK200302"]);

            StringBuilder sb = new StringBuilder();
            sb.Append("update v set v.AdmitDate = @aDate from VH_Visit v with (nolock) inner join VH_Record r with (nolock) on v.RecordID = r.RecordID inner join VH_Status s with (nolock) on v.RecordID = s.RecordID ");
            sb.Append("where r.LinkID = @lID and r.AssessmentType in (26043,26044,26045,26046,26047,26048) ");
            // Rows dated after the new date are updated; on the same date only rows with a higher
            // RecordID are updated. For example, with RecordKey 35, a same-day row with RecordID
            // 40 changes and one with RecordID 30 keeps its date. The final condition skips rows
            // that already hold the date.
            sb.Append("and (s.IsFileCreate is null or s.IsFileCreate <> 27089) and (v.VisitDate > @aDate or (v.VisitDate = @aDate and r.RecordID > @rID)) and (v.AdmitDate is null or v.AdmitDate <> @aDate) ");
            cCommand cc = new cCommand(eCommandType.TextStatement, sb.ToString());
            cc.Parameters.Include(new cParameter("@aDate", DbType.String, 50, Date));
            cc.Parameters.Include(new cParameter("@lID", DbType.Int64, 0, Link));
            cc.Parameters.Include(new cParameter("@rID", DbType.Int64, 0, Record));
            return cc;
        }

        /// <summary>
        /// Open-ended update for type 26052 rows, used when there is no later re-entry date.
        /// </summary>
        private static ICommand UpdateAdmitDateVisitZ12(IModule module)//Date greater than the new admit date for move types 26052
        {
            long Record = module.ModuleDataAccess.RecordKey;
            long Link = module.ModuleDataAccess.LinkKey;
            string Date = cCommonMethods.GetFieldElementSystem(module.Fields["FK200302"]);

            StringBuilder sb = new StringBuilder();
            sb.Append("update v set v.AdmitDate = @aDate from VH_Visit v with (nolock) inner join VH_Record r with (nolock) on v.RecordID = r.RecordID inner join VH_Status s with (nolock) on v.RecordID = s.RecordID ");
            sb.Append("where r.LinkID = @lID and r.AssessmentType = 26052 ");
            // Unlike the A3 update, this uses >= with no RecordID test, so every type 26052 row on
            // the new date is updated whatever its RecordID. The @rID parameter is supplied but
            // the statement text does not reference it.
            sb.Append("and (s.IsFileCreate is null or s.IsFileCreate <> 27089) and v.VisitDate >= @aDate and (v.AdmitDate is null or v.AdmitDate <> @aDate)   ");
            cCommand cc = new cCommand(eCommandType.TextStatement, sb.ToString());
            cc.Parameters.Include(new cParameter("@aDate", DbType.String, 50, Date));
            cc.Parameters.Include(new cParameter("@lID", DbType.Int64, 0, Link));
            cc.Parameters.Include(new cParameter("@rID", DbType.Int64, 0, Record));
            return cc;
        }

        /// <summary>
        /// Discharge-type rows are selected by DischargeDate rather than VisitDate, and only when
        /// it falls strictly after the new date.
        /// </summary>
        private static ICommand UpdateAdmitDateDisch(IModule module)//Discharge Date greater than the new admit date
        {
            long Link = module.ModuleDataAccess.LinkKey;
            string Date = cCommonMethods.GetFieldElementSystem(module.Fields["FK200302"]);

            StringBuilder sb = new StringBuilder();
            sb.Append("update v set v.AdmitDate = @aDate from VH_Visit v with (nolock) inner join VH_Record r with (nolock) on v.RecordID = r.RecordID inner join VH_Status s with (nolock) on v.RecordID = s.RecordID ");
            sb.Append("where r.LinkID = @lID and r.AssessmentType in (26049, 26050, 26051) ");
            sb.Append("and (s.IsFileCreate is null or s.IsFileCreate <> 27089) and v.DischargeDate > @aDate and (v.AdmitDate is null or v.AdmitDate <> @aDate) ");
            cCommand cc = new cCommand(eCommandType.TextStatement, sb.ToString());
            cc.Parameters.Include(new cParameter("@aDate", DbType.String, 50, Date));
            cc.Parameters.Include(new cParameter("@lID", DbType.Int64, 0, Link));

            return cc;
        }

        /// <summary>
        /// Discharge rows dated exactly on the new date are updated only if their RecordID is above
        /// the current record's; for example, with RecordKey 35, RecordID 36 is updated and
        /// RecordID 34 is not.
        /// </summary>
        private static ICommand UpdateAdmitDateDischSameG(IModule module)//Discharge Date equal to the new admit date on later records
        {
            long Record = module.ModuleDataAccess.RecordKey;
            long Link = module.ModuleDataAccess.LinkKey;
            string Date = cCommonMethods.GetFieldElementSystem(module.Fields["FK200302"]);

            StringBuilder sb = new StringBuilder();
            sb.Append("update v set v.AdmitDate = @aDate from VH_Visit v with (nolock) inner join VH_Record r with (nolock) on v.RecordID = r.RecordID inner join VH_Status s with (nolock) on v.RecordID = s.RecordID ");
            sb.Append("where r.LinkID = @lID and r.AssessmentType in (26049, 26050, 26051) ");
            sb.Append("and (s.IsFileCreate is null or s.IsFileCreate <> 27089) and v.DischargeDate = @aDate and r.RecordID > @rID and (v.AdmitDate is null or v.AdmitDate <> @aDate) ");
            cCommand cc = new cCommand(eCommandType.TextStatement, sb.ToString());
            cc.Parameters.Include(new cParameter("@aDate", DbType.String, 50, Date));
            cc.Parameters.Include(new cParameter("@lID", DbType.Int64, 0, Link));
            cc.Parameters.Include(new cParameter("@rID", DbType.Int64, 0, Record));

            return cc;
        }

        /// <summary>
        /// Same rules as the open-ended A3 update, plus an exclusive upper bound, so visits on or
        /// after the re-entry date keep their own admit date.
        /// </summary>
        private static ICommand UpdateAdmitDateVisitA3(IModule module, string reEntryDate)//Date greater than the new admit date and before the reentry date for std 'A' types
        {
            long Record = module.ModuleDataAccess.RecordKey;
            long Link = module.ModuleDataAccess.LinkKey;
            string Date = cCommonMethods.GetFieldElementSystem(module.Fields["FK200302"]);

            StringBuilder sb = new StringBuilder();
            sb.Append("update v set v.AdmitDate = @aDate from VH_Visit v with (nolock) inner join VH_Record r with (nolock) on v.RecordID = r.RecordID inner join VH_Status s with (nolock) on v.RecordID = s.RecordID ");
            sb.Append("where r.LinkID = @lID and r.AssessmentType in (26043,26044,26045,26046,26047,26048) ");
            // The upper bound is strict: a row whose VisitDate equals @rDate falls outside the
            // range and is left unchanged.
            sb.Append("and (s.IsFileCreate is null or s.IsFileCreate <> 27089) and (v.VisitDate > @aDate or (v.VisitDate = @aDate and r.RecordID > @rID)) and v.VisitDate < @rDate and (v.AdmitDate is null or v.AdmitDate <> @aDate) ");
            cCommand cc = new cCommand(eCommandType.TextStatement, sb.ToString());
            cc.Parameters.Include(new cParameter("@aDate", DbType.String, 50, Date));
            cc.Parameters.Include(new cParameter("@rDate", DbType.String, 50, reEntryDate));
            cc.Parameters.Include(new cParameter("@lID", DbType.Int64, 0, Link));
            cc.Parameters.Include(new cParameter("@rID", DbType.Int64, 0, Record));
            return cc;
        }

        /// <summary>
        /// Same rules as the open-ended type 26052 update, limited to visits before the re-entry
        /// date.
        /// </summary>
        private static ICommand UpdateAdmitDateVisitZ12(IModule module, string reEntryDate)//Date greater than the new admit date and before the reentry date for move types 26052
        {
            long Record = module.ModuleDataAccess.RecordKey;
            long Link = module.ModuleDataAccess.LinkKey;
            string Date = cCommonMethods.GetFieldElementSystem(module.Fields["FK200302"]);

            StringBuilder sb = new StringBuilder();
            sb.Append("update v set v.AdmitDate = @aDate from VH_Visit v with (nolock) inner join VH_Record r with (nolock) on v.RecordID = r.RecordID inner join VH_Status s with (nolock) on v.RecordID = s.RecordID ");
            sb.Append("where r.LinkID = @lID and r.AssessmentType = 26052 ");
            // The range is inclusive at the new date and exclusive at the re-entry date, so a row
            // on the re-entry date is not updated.
            sb.Append("and (s.IsFileCreate is null or s.IsFileCreate <> 27089) and v.VisitDate >= @aDate and v.VisitDate < @rDate and (v.AdmitDate is null or v.AdmitDate <> @aDate)   ");
            cCommand cc = new cCommand(eCommandType.TextStatement, sb.ToString());
            cc.Parameters.Include(new cParameter("@aDate", DbType.String, 50, Date));
            cc.Parameters.Include(new cParameter("@rDate", DbType.String, 50, reEntryDate));
            cc.Parameters.Include(new cParameter("@lID", DbType.Int64, 0, Link));
            cc.Parameters.Include(new cParameter("@rID", DbType.Int64, 0, Record));
            return cc;
        }

        /// <summary>
        /// Discharge rows are updated only when DischargeDate lies strictly between the new date
        /// and the re-entry date; both ends are excluded.
        /// </summary>
        private static ICommand UpdateAdmitDateDisch(IModule module, string reEntryDate)//Discharge Date greater than the new admit date and before the reentrydate
        {
            long Link = module.ModuleDataAccess.LinkKey;
            string Date = cCommonMethods.GetFieldElementSystem(module.Fields["FK200302"]);

            StringBuilder sb = new StringBuilder();
            sb.Append("update v set v.AdmitDate = @aDate from VH_Visit v with (nolock) inner join VH_Record r with (nolock) on v.RecordID = r.RecordID inner join VH_Status s with (nolock) on v.RecordID = s.RecordID ");
            sb.Append("where r.LinkID = @lID and r.AssessmentType in (26049, 26050, 26051) ");
            sb.Append("and (s.IsFileCreate is null or s.IsFileCreate <> 27089) and v.DischargeDate > @aDate and v.DischargeDate < @rDate and (v.AdmitDate is null or v.AdmitDate <> @aDate) ");
            cCommand cc = new cCommand(eCommandType.TextStatement, sb.ToString());
            cc.Parameters.Include(new cParameter("@aDate", DbType.String, 50, Date));
            cc.Parameters.Include(new cParameter("@rDate", DbType.String, 50, reEntryDate));
            cc.Parameters.Include(new cParameter("@lID", DbType.Int64, 0, Link));

            return cc;
        }

        /// <summary>
        /// The mirror of UpdateAdmitDateDischSameG for the re-entry branch: same-day discharge rows
        /// with a lower RecordID than the current record are updated. For example, with RecordKey
        /// 35, RecordID 34 is updated and RecordID 36 is not.
        /// </summary>
        private static ICommand UpdateAdmitDateDischSameL(IModule module)//Discharge Date equal to the new admit date on earlier records
        {
            long Record = module.ModuleDataAccess.RecordKey;
            long Link = module.ModuleDataAccess.LinkKey;
            string Date = cCommonMethods.GetFieldElementSystem(module.Fields["FK200302"]);

            StringBuilder sb = new StringBuilder();
            sb.Append("update v set v.AdmitDate = @aDate from VH_Visit v with (nolock) inner join VH_Record r with (nolock) on v.RecordID = r.RecordID inner join VH_Status s with (nolock) on v.RecordID = s.RecordID ");
            sb.Append("where r.LinkID = @lID and r.AssessmentType in (26049, 26050, 26051) ");
            sb.Append("and (s.IsFileCreate is null or s.IsFileCreate <> 27089) and v.DischargeDate = @aDate and r.RecordID < @rID and (v.AdmitDate is null or v.AdmitDate <> @aDate) ");
            cCommand cc = new cCommand(eCommandType.TextStatement, sb.ToString());
            cc.Parameters.Include(new cParameter("@aDate", DbType.String, 50, Date));
            cc.Parameters.Include(new cParameter("@lID", DbType.Int64, 0, Link));
            cc.Parameters.Include(new cParameter("@rID", DbType.Int64, 0, Record));

            return cc;
        }

        /// <summary>
        /// Writes FK200157 into UniversalEpisodeIdentifier and FK200160 into HospitalAccountRecord
        /// on every record for this link whose visit AdmitDate equals the new date, except type
        /// 26041 rows. The IsFileCreate filter used by the admit-date updates is not applied here.
        /// </summary>
        private static ICommand UpdateRecord(IModule module)//All records for the updated Hospital Accounts/Epids
        {
            long Link = module.ModuleDataAccess.LinkKey;
            string Date = cCommonMethods.GetFieldElementSystem(module.Fields["FK200302"]);
            string Epid = cCommonMethods.GetFieldElementSystem(module.Fields["FK200157"]);
            string HospAcc = cCommonMethods.GetFieldElementSystem(module.Fields["FK200160"]);

            cCommand cc = new cCommand(eCommandType.TextStatement, "update r set r.UniversalEpisodeIdentifier = @epID, r.HospitalAccountRecord = @hAcc from VH_Record r inner join VH_Visit v on r.RecordID = v.RecordID where v.AdmitDate = @aDate and r.LinkID = @lID and r.AssessmentType <> 26041 ");
            cc.Parameters.Include(new cParameter("@epID", DbType.String, 50, Epid));
            cc.Parameters.Include(new cParameter("@hAcc", DbType.String, 50, HospAcc));
            cc.Parameters.Include(new cParameter("@aDate", DbType.String, 50, Date));
            cc.Parameters.Include(new cParameter("@lID", DbType.Int64, 0, Link));

            return cc;
        }

        /// <summary>
        /// Writes FK200212 into VH_Visit.RegisterNumber on every visit for this link whose
        /// AdmitDate equals the new date, except type 26041 rows. As with UpdateRecord, no
        /// IsFileCreate filter is applied.
        /// </summary>
        private static ICommand UpdateRegisterNumber(IModule module)//All reg numbers for the updated Hospital Accounts/Epids
        {
            long Link = module.ModuleDataAccess.LinkKey;
            string HospAcc = cCommonMethods.GetFieldElementSystem(module.Fields["FK200212"]);
            string Date = cCommonMethods.GetFieldElementSystem(module.Fields["FK200302"]);

            cCommand cc = new cCommand(eCommandType.TextStatement, "update v set v.RegisterNumber = @regNo from VH_Visit v inner join VH_Record r on v.RecordID = r.RecordID where AdmitDate = @aDate and r.LinkID = @lID and r.AssessmentType <> 26041 ");
            cc.Parameters.Include(new cParameter("@regNo", DbType.String, 50, HospAcc));
            cc.Parameters.Include(new cParameter("@aDate", DbType.String, 50, Date));
            cc.Parameters.Include(new cParameter("@lID", DbType.Int64, 0, Link));

            return cc;
        }
    }
}
