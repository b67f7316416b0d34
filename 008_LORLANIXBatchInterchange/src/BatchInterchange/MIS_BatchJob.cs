/*
 * Recodes visit records by copying coding from an earlier matching record of the same patient. Run
 * builds a date window and reads the job's configured MIS codes. It then selects candidate records
 * whose code's ValidateCode is in that list and whose admit date falls in the window. For each
 * row, ExecuteUpdate finds a source with GetRecentRecordID, loads the target through the API, runs
 * cAutoCodeVisit with the source id, sets the coder field, then verifies and saves. Errors go into
 * the messages object that Run creates first and returns on every path, and each row is logged as
 * a success or failure.
 */
using System;
using System.Data;
using System.Text;
using LORLANIX.Utils.Logging;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utility;
using LORLANIX.Common;
using LORLANIX.ClientInterfaces.Plugin;
using System.Collections.Generic;
using System.Linq;
using LORLANIX.ClientInterfaces;


namespace LORLANIX.BatchInterchange
{
     public class MIS_BatchJob: IBatchJob
    {
        readonly ILogger logger;
        readonly BatchJobContext context;
        readonly LayoutType layoutType;

        /// <summary>
        /// The logger is read from the context once here, so the job keeps using the logger the
        /// context held at construction.
        /// </summary>
        public MIS_BatchJob(BatchJobContext context, LayoutType layoutType)
        {
            this.context = context;
            this.layoutType = layoutType;
            this.logger = context.Logger;
        }

        public IInterchangeMessages Run()
        {
            var messages = context.CreateMessages();

            //set dates : last 12 months
            DateTime startDate = System.DateTime.Now;
            // Both bounds come from the local clock and are formatted as yyyy/MM/dd before
            // cCommonMethods.FormatDate. GetRecordList later wraps them with FormatVarchar and
            // compares them with v.AdmitDate using an inclusive SQL between.
            startDate = startDate.AddYears(-1);
            string fromDate = cCommonMethods.FormatDate(startDate.ToString("yyyy/MM/dd"));
            

            //enddate: yesterday
            DateTime endDate = System.DateTime.Now;
            endDate = endDate.AddDays(-1);

            string toDate = cCommonMethods.FormatDate(endDate.ToString("yyyy/MM/dd"));

            string misCodeList = GetMISCodeList();
            // An empty or all-blank code list ends the run before any record query, since
            // GetRecordList would otherwise build an empty in () list.
            if (misCodeList.Trim().Length == 0)
            {
                logger.Warning($"No MIS codes were found to process.");
                return messages;
            }

            logger.Message($"Processing {nameof(MIS_BatchJob)} between {fromDate:yyyy-MM-dd} and {toDate:yyyy-MM-dd} for MIS codes: {misCodeList}");

            int count = 0;
            int countSaved = 0;
            int countFailed = 0;

            StringBuilder sbFails = new StringBuilder();

            IWinRecsApi api = context.Api;

            // The DataSet is disposed when the loop finishes and also when the early return below
            // leaves the using block.
            using (var dsRecords = GetRecordList(fromDate, toDate, misCodeList))
            {
                // A null result and an empty first table both mean no work; the still empty
                // messages object is returned.
                if (dsRecords == null || dsRecords.Tables[0].Rows.Count == 0)
                {
                    logger.Warning("No records were found matching the MIS code requirements.");
                    return messages;
                }

                logger.Message($"{dsRecords.Tables[0].Rows.Count} records found to process for {nameof(MIS_BatchJob)}.");

                foreach (DataRow dr in dsRecords.Tables[0].Rows)
                {
                    // count is raised before processing, so it is the 1-based position of the row
                    // and appears in the success log.
                    count++;

                    //Record attributes needed for audit and matching
                    long recordID = cCommonMethods.ParseLong(dr["RecordID"].ToString());
                    // Ids are parsed from their string form; a region or hospital value that is
                    // not positive later switches off that filter in GetRecentRecordID.
                    long regionID = cCommonMethods.ParseLong(dr["RegionID"].ToString());
                    long hospitalID = cCommonMethods.ParseLong(dr["HospitalID"].ToString());
                    long patientID = cCommonMethods.ParseLong(dr["PatientID"].ToString());
                    string chartNumber = dr["ChartNumber"].ToString();
                    long misCode = cCommonMethods.ParseLong(dr["MISCode"].ToString());
                    string admitDate = dr["AdmitDate"].ToString();
                    string admitTime = dr["AdmitTime"].ToString();
                    string encounter = dr["EncounterNumber"].ToString();
                    string validateCode = dr["ValidateCode"].ToString();

                    logger.Header($"Processing ID {recordID}.");

                    // auditMessage identifies the visit in both the success log and, on failure,
                    // the sbFails text.
                    string auditMessage = $"{chartNumber} - {admitDate} {admitTime} -- {encounter} -- {validateCode}";

                    // ExecuteUpdate returns false on handled errors and on any exception, so one
                    // failing record does not stop the loop.
                    if (ExecuteUpdate(api, messages, recordID, regionID, hospitalID, patientID, misCode))
                    {
                        countSaved++;
                        logger.Message($"Success: {count}: {auditMessage}");
                    }
                    else
                    {
                        countFailed++;
                        sbFails.AppendLine(auditMessage);
                        logger.Error($"Fail: {auditMessage}");
                    }
                }
            }

            return messages;
        }

        /// <summary>
        /// Returns the configured codes as a comma-separated SQL list, or an empty string when none
        /// are set. Example: KeyValue rows 5, a blank and 7 yield FormatVarchar(5), then ", ", then
        /// FormatVarchar(7); the blank row is skipped and the trailing separator removed.
        /// </summary>
        private string GetMISCodeList()
        {
            StringBuilder sbCodes = new StringBuilder();

            // Only rows of job record 1000001 whose key code is one of the five listed names are
            // read.
            string codes = "select [KeyValue] from BAT_JobElements where [RecordID] = 1000001 and [KeyCode] in " +
                 "('MISCode1','MISCode2','MISCode3','MISCode4','MISCode5')";

            ICommand cmd = new cCommand(eCommandType.TextAdHocQuery, $"{codes}", "");

            using (DataSet ds = context.DB.RetrieveStatement(cmd))
            {
                if (ds == null || ds.Tables[0].Rows.Count == 0)
                {
                    return "";
                }

                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    string misCode = dr[0].ToString();
                    if (misCode.Trim().Length > 0)
                    {
                        sbCodes.Append(cCommonMethods.FormatVarchar(misCode));
                        sbCodes.Append(", ");
                    }
                }
                // Checking the last two characters first means an empty builder is left alone, so
                // no non-blank codes gives an empty string.
                if (cCommonMethods.Right(sbCodes.ToString(), 2) == ", ")
                {
                    sbCodes.Remove(sbCodes.Length - 2, 2);
                }
            }

            return sbCodes.ToString();
        }

        /// <summary>
        /// Builds the candidate query by concatenation. The dates are wrapped by FormatVarchar, but
        /// misCodes is inserted verbatim, so it must already be a formatted list as GetMISCodeList
        /// produces.
        /// </summary>
        private DataSet GetRecordList(string startDate, string endDate, string misCodes)
        {
            StringBuilder sbRecs = new StringBuilder();


            sbRecs.Append(" select r.RecordID, r.RegionID, r.HospitalID, r.PatientID, r.ChartNumber, v.MISCode, v.AdmitDate, v.AdmitTime, v.EncounterNumber, m.ValidateCode ");
            sbRecs.Append(" from VH_Record r inner join VH_Visit v on r.RecordID = v.RecordID inner join VH_Status s on r.RecordID = s.RecordID left join LU_MISCodes m on v.MISCode = m.RecordID ");
            // Candidates must have IsValid outside 3981 and 3982, while GetRecentRecordID only
            // accepts sources with IsValid in those two values.
            sbRecs.Append(" where r.AppType = 30000 and r.IsUserSave <> 2  and s.IsValid not in (3981, 3982) and s.IsFileCreate <> 4002 ");
            sbRecs.Append(" and v.AdmitDate between ");
            sbRecs.Append(cCommonMethods.FormatVarchar(startDate));
            sbRecs.Append(" and ");
            sbRecs.Append(cCommonMethods.FormatVarchar(endDate));
            sbRecs.Append(" and m.ValidateCode in (");
            sbRecs.Append(misCodes);
            sbRecs.Append(") ");



            ICommand cmd = new cCommand(eCommandType.TextAdHocQuery, $"{sbRecs.ToString()}", "");

            // Runs through cDataAccess.GetInstance() rather than context.DB; the caller owns and
            // disposes the returned DataSet.
            return cDataAccess.GetInstance().RetrieveStatement(cmd);
        }

        //Respects Hospital then Region.  If no match(es) are found for both, then skip the record as a failure.
        private long GetRecentRecordID(long recordID, long regionID, long hospitalID, long patientID, long misCode)
        {
            // Returns the id of one other record of the same patient to copy coding from, or 0
            // when no row comes back.
            StringBuilder sbRecs = new StringBuilder();

            sbRecs.Append(" select top 1 r.RecordID from VH_Record r inner join VH_Visit v on r.RecordID = v.RecordID inner join VH_Status s on r.RecordID = s.RecordID ");
            // Sources must not be deleted, must have IsValid in the two listed values, and must
            // have an admit date fewer than 37 month boundaries before today, as SQL Server
            // datediff(m, ...) counts them.
            sbRecs.Append(" where r.AppType = 30000 and (r.IsDelete is null or r.IsDelete = 0) and s.IsValid in (3981, 3982) and datediff(m, v.AdmitDate, getdate()) < 37 ");
            sbRecs.Append(" and r.PatientID = ");
            sbRecs.Append(patientID);
            sbRecs.Append(" and r.RecordID <> ");
            // Excluding recordID keeps the target from being chosen as its own source.
            sbRecs.Append(recordID);
            //Get any other MIS code exactly, otherwise see if same ValidateCode exists
            sbRecs.Append(" and (v.MISCode = ");
            sbRecs.Append(misCode);
            sbRecs.Append(" or (v.MISCode <> ");
            sbRecs.Append(misCode);
            // This branch accepts a different MIS code only when its ValidateCode equals that of
            // the target's code and the source admit date lies within that code's ValidFrom to
            // ValidTo range.
            sbRecs.Append(" and v.MISCode in (select m.RecordID from LU_MISCodes m where v.Admitdate between m.ValidFrom and m.ValidTo and m.ValidateCode = (select top 1 n.ValidateCode from LU_MISCodes n where n.RecordID = ");
            sbRecs.Append(misCode);
            sbRecs.Append("))))");
            //Region and hospital matches.
            if (regionID > 0)
            {
                // With a positive regionID, a source must have the same region or none (null or
                // 0); the hospital filter below works the same way.
                sbRecs.Append("and (isnull(r.RegionID, 0) = 0 or isnull(r.RegionID, 0) = ");
                sbRecs.Append(regionID);
                sbRecs.Append(")");
            }
            if (hospitalID > 0)
            {
                sbRecs.Append("and (isnull(r.HospitalID, 0) = 0 or isnull(r.HospitalID, 0) = ");
                sbRecs.Append(hospitalID);
                sbRecs.Append(")");
            }
            // With top 1 this order picks the result: ascending RegionID, then HospitalID, then
            // the latest admit date; SQL Server sorts nulls first in ascending order.
            sbRecs.Append("order by r.RegionID, r.HospitalID, v.AdmitDate desc");

            ICommand cmd = new cCommand(eCommandType.TextAdHocQuery, $"{sbRecs.ToString()}", "");

            using (DataSet ds = cDataAccess.GetInstance().RetrieveStatement(cmd))
            {
                if (ds == null || ds.Tables[0].Rows.Count == 0)
                {
                    return 0;
                }
                // Only the first column of the first row is read, parsed with ParseLong.
                return cCommonMethods.ParseLong(ds.Tables[0].Rows[0][0].ToString());
            }
        }

        /// <summary>
        /// Copies coding onto recordID from the source that GetRecentRecordID finds. Returns true
        /// only after the record has been verified, saved and closed; any exception is caught
        /// without logging and gives false.
        /// </summary>
        private bool ExecuteUpdate(IWinRecsApi api, IInterchangeMessages messages, long recordID, long regionID, long hospitalID, long patientID, long misCode)
        {
            try
            {
                long recentRecordID = GetRecentRecordID(recordID, regionID, hospitalID, patientID, misCode);

                if (recentRecordID == 0)
                {
                    // Without a source no API record is opened; the error is logged with zeros and
                    // an empty string in the other positional arguments.
                    messages.LogError("Failed to find source record match for recordID: " + recordID.ToString(), 0, "", 0, 0, 0, 0, 0);
                    return false;
                }

                IWinRecsRecord codeRecord = api.GetRecord(eModuleID.CurrentNACRS3);
                // The module's current owner is kept before switching it to Interface, and is set
                // back once the save succeeds.
                eModuleOwner owner = api.GetModule(codeRecord).ModuleOwner;

                api.GetModule(codeRecord).ModuleOwner = eModuleOwner.Interface;

                // The target recordID is loaded, not the source. On error, only Error and Warning
                // entries are logged at their own level, and the method returns false.
                IWinRecsApiResult<bool> result = api.FillRecord(codeRecord, recordID);
                if (result.IsError)
                {
                    foreach (IWinRecsApiError error in result.Errors)
                    {
                        if (error.Level == WinRecsApiErrorLevel.Error)
                        {
                            messages.LogError(error.Message, 0, "", 0, 0, 0, 0, 0);
                        }
                        else if (error.Level == WinRecsApiErrorLevel.Warning)
                        {
                            messages.LogWarning(error.Message, 0, "", 0, 0, 0, 0, 0);
                        }
                    }

                    return false;
                }

                // The record enters edit mode before cAutoCodeVisit, built on the record's module,
                // runs with the source id recentRecordID.
                codeRecord.Edit();

                cAutoCodeVisit ac = new cAutoCodeVisit(api.GetModule(codeRecord));
                ac.Execute(recentRecordID);

                // The coder field is set after auto-coding and before VerifyRecord, so the verify
                // and save include it.
                SetCoderNumber(codeRecord);

                api.VerifyRecord(codeRecord);
                api.SaveRecord(codeRecord);
                // The owner is restored before CloseRecord releases the record.
                api.GetModule(codeRecord).ModuleOwner = owner;
                api.CloseRecord(codeRecord);

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Only NACRS module records get the coder field; for any other module type codeUserField
        /// stays empty and nothing is written.
        /// </summary>
        private void SetCoderNumber(IWinRecsRecord record)
        {
            string codeUserField = "";

            if (record.ModuleType == eModuleType.NACRS)
            {
                codeUserField = "FK30021"; //Medical Coder for Visit module
            }

            if (codeUserField.Length > 0)
            {
                record.SetSystemValue(codeUserField, 1, "3"); //Admin
            }
        }
    }
}
