/*
 * Exports the records chosen by an interchange layout to a flat text file, then audits them and
 * updates their reciprocal billing flags. LoadRecords must run first: it loads and caches the
 * layout, builds a SQL query from the layout's batch-out script, and stores the matching record
 * IDs in recordIdList and RecordCount. ExportFile then checks the file name and the ID list, and
 * writes an optional header, one body per record and an optional footer. For every record it loads
 * the data, adds grouper values for some layouts, formats it and writes an audit row. Only after
 * the whole file is written does it run the batch audit and the billing-flag update over the same
 * ID list. Progress goes out through ProgressChanged, and problems are logged to the returned
 * message log instead of being thrown.
 */
#nullable disable

using LORLANIX.ClassInterfaces;
using LORLANIX.ClientInterfaces;
using LORLANIX.ClientInterfaces.Plugin;
using LORLANIX.Utility;
using LORLANIX.DataAccess;
using LORLANIX.HL7;
using LORLANIX.ModuleManagement;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using LORLANIX.Common;
using System.Data;
using LORLANIX.BatchInterchange.DataLayer;

namespace LORLANIX.BatchInterchange
{
    /// <summary>
    /// State persists between calls: the cached layout, the record ID list and the message log stay
    /// on the instance, so ExportFile always works from the list built by the most recent
    /// successful LoadRecords.
    /// </summary>
    public class BatchFileExporter
    {
        private readonly IUser loggedInUser;
        private readonly ICoreController coreController;
        private readonly InterchangeLayoutFactory interchangeLayoutFactory;
        private readonly BatchInterchangeContext batchInterchangeContext;
        private readonly IWinRecsApi api;
        /// <summary>
        /// Replaced on every ExportFile call; its BatchID tags both the per-record audit rows and
        /// the batch audit.
        /// </summary>
        private IInterchangeMessages interchangeMessages;
        /// <summary>
        /// Cache key for LoadLayout. It starts at 0, so on a new instance LoadLayout(0) returns the
        /// null layout without asking the factory.
        /// </summary>
        private int layoutId;
        private ILayoutSet layout;
        /// <summary>
        /// Null until LoadRecords succeeds. The writing loop, the batch audit and the billing-flag
        /// update all walk this same list.
        /// </summary>
        private IList<long> recordIdList;

        /// <summary>
        /// Raised once with the total and 0 before writing starts, then once after each record with
        /// the running count.
        /// </summary>
        public event EventHandler<InterchangeProgressChangedEventArgs> ProgressChanged;

        /// <summary>
        /// InstitutionNumber through IsCompletedOnly are used only for layouts 101 and 102, where
        /// they are appended in declaration order as comma-separated values after the batch-out
        /// script. Other layouts ignore them.
        /// </summary>
        public long InstitutionNumber { get; set; }

        public int BatchYear { get; set; }

        public long BatchPeriod { get; set; }

        public int IsCorrection { get; set; }

        public int IsResubmit { get; set; }

        public int IsCompletedOnly { get; set; }

        /// <summary>
        /// Reset to false at the start of each ExportFile. It becomes true only after the file is
        /// written, the records are audited and the billing flags are updated.
        /// </summary>
        public bool IsFileCreated { get; set; }

        /// <summary>
        /// Delegates with a new context from BatchInterchangeContext.Create().
        /// </summary>
        public BatchFileExporter(IUser loggedInUser) : this(loggedInUser, BatchInterchangeContext.Create())
        {
        }

        public BatchFileExporter(IUser loggedInUser, BatchInterchangeContext batchInterchangeContext)
        {
            this.loggedInUser = loggedInUser;
            this.batchInterchangeContext = batchInterchangeContext;
            this.coreController = new cCoreController();
            // This constructor owns its core controller and initializes it for a batch login
            // against MSSQL before the API wrapper is built on it.
            coreController.Initialize(false, eLogInType.Batch, false, eDataSource.MSSQL, "", "", "7");
            this.api = new WinRecsApi(coreController);

            // First, create the interchange layout factory
            IUserProfileLinks userProfileLinks = coreController.CoreControlDetail.User.UserHospitalProfileLinks;
            // The factory uses the shared data-access instance and the hospital profile links of
            // the core controller's user, not those of the loggedInUser argument.
            this.interchangeLayoutFactory = new InterchangeLayoutFactory(cDataAccess.GetInstance(), false, userProfileLinks);
        }

        /// <summary>
        /// Uses the caller's layout factory but still creates and initializes its own core
        /// controller.
        /// </summary>
        public BatchFileExporter(InterchangeLayoutFactory interchangeLayoutFactory, IUser loggedInUser, BatchInterchangeContext batchInterchangeContext)
        {
            this.loggedInUser = loggedInUser;
            this.interchangeLayoutFactory = interchangeLayoutFactory;
            this.batchInterchangeContext = batchInterchangeContext;
            this.coreController = new cCoreController();
            coreController.Initialize(false, eLogInType.Batch, false, eDataSource.MSSQL, "", "", "7");
            this.api = new WinRecsApi(coreController);
        }

        /// <summary>
        /// Reuses the caller's core controller as it is, with no Initialize call, and takes the
        /// user from that controller.
        /// </summary>
        public BatchFileExporter(ICoreController coreController, InterchangeLayoutFactory interchangeLayoutFactory, BatchInterchangeContext batchInterchangeContext)
        {
            this.interchangeLayoutFactory = interchangeLayoutFactory;
            this.batchInterchangeContext = batchInterchangeContext;
            this.coreController = coreController;
            this.loggedInUser = coreController.CoreControlDetail.User;
            this.api = new WinRecsApi(coreController);
        }

        /// <summary>
        /// Set by LoadRecords from the fetched ID count and reused as the total in every progress
        /// event.
        /// </summary>
        public int RecordCount { get; protected set; }

        /// <summary>
        /// False before any layout is loaded and also when the factory returned a layout flagged as
        /// not found.
        /// </summary>
        public bool IsLayoutLoaded() => layout != null && !layout.IsLayoutNotFound;

        /// <summary>
        /// Returns the cached layout when the ID matches the last request, so LoadRecords followed
        /// by ExportFile with the same ID fetches it once. A not-found layout is cached the same
        /// way.
        /// </summary>
        public ILayoutSet LoadLayout(int layoutId)
        {
            if (this.layoutId == layoutId)
                return this.layout;
            this.layoutId = layoutId;
            layout = interchangeLayoutFactory.GetLayout(this.layoutId);
            return this.layout;
        }

        /// <summary>
        /// Returns false only when fetching the ID list throws; in that case recordIdList and
        /// RecordCount keep their earlier values. Failures in the layout lookup, the record
        /// template or the SQL building are not caught here.
        /// </summary>
        public bool LoadRecords(int layoutId)
        {
            // Initialize layout based on the passed ID
            LoadLayout(layoutId);

            // Runs before the record template and query are built. It does work only for layouts
            // 10951 and 10952.
            SpecialProcess_Customer(layoutId);

            var moduleId = this.layout.ModuleId;

            // We need a WinRecsRecord instance to initialize the flat-file layout.
            var record = this.api.GetRecord(moduleId);

            // Query layout settings to construct SQL for obtaining list of eligible record IDs.
            var batchRecordListSQL = this.GetBatchRecordListSQL(record, layoutId);

            try
            {
                // Materialized once so that writing, auditing and flag updates all see the same
                // IDs in the same order.
                recordIdList = batchInterchangeContext.FetchBatchRecordList(batchRecordListSQL).ToList();

                this.RecordCount = recordIdList.Count();
            }
            catch
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Expects the same layoutId that was passed to LoadRecords, because the record IDs come
        /// from that earlier call and are not fetched again here. A missing name, an empty list or
        /// a file that cannot be opened is logged and returned rather than thrown.
        /// </summary>
        public IInterchangeMessages ExportFile(string file, int layoutId)
        {
            IsFileCreated = false;
            // Trimming makes a whitespace-only name fail validation and keeps surrounding spaces
            // out of the path.
            file = file?.Trim();
            LoadLayout(layoutId);

            // Created before validation so that validation errors have a log to go into; it is
            // keyed by the trimmed file name and the user ID.
            interchangeMessages = InitInterchangeMessages(file);

            // Short-circuits, so the record list is not checked when the name is already invalid.
            if (!FileIsValid(file, interchangeMessages) ||
                !HasRecordsToExport(interchangeMessages))
                    return interchangeMessages;

            // Auditing and flag updates run only after CreateFile returns true, so an early
            // failure leaves the records untouched.
            if (CreateFile(file, interchangeMessages))
            {
                this.AuditExportedRecords();

                this.SetReciprocalBillingFlag();
                IsFileCreated = true;
            }

            return interchangeMessages;
        }

        #region Export

        /// <summary>
        /// Uses the shared data-access instance, so the log and its BatchID come from the same
        /// database as the export.
        /// </summary>
        private IInterchangeMessages InitInterchangeMessages(string file)
        {
            return new InterchangeMessages(file, loggedInUser.UserID, cDataAccess.GetInstance());
        }

        private bool FileIsValid(string file, IInterchangeMessages interchangeMessages)
        {
            if (string.IsNullOrWhiteSpace(file))
            {
                // Zeros, an empty string and eModuleID.None fill the record-specific arguments,
                // because this error is not tied to a record.
                interchangeMessages.LogError("File name is missing", 0, "", 0, eModuleID.None, 0, 0, 0);
                return false;
            }
            return true;
        }

        private bool HasRecordsToExport(IInterchangeMessages interchangeMessages)
        {
            // Treats both a null list (LoadRecords never succeeded) and an empty result as nothing
            // to export.
            if ((recordIdList?.Count ?? 0) == 0)
            {
                interchangeMessages.LogError("There are no matching records to process for the selected batch criteria", 0, "", 0, eModuleID.None, 0, 0, 0);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns false only when the writer cannot be created; exceptions raised while loading or
        /// formatting a record propagate and leave a partly written file.
        /// </summary>
        private bool CreateFile(string file, IInterchangeMessages interchangeMessages)
        {
            // CreateFileStream returns null for an empty path or when opening fails; a using block
            // over null is legal, so the check inside handles it.
            using (var writer = CreateFileStream(file))
            {
                if (writer == null)
                {
                    interchangeMessages.LogError($"Failed to create file: {file}", 0, "", 0, eModuleID.None, 0, 0, 0);
                    return false;
                }

                var count = 0;
                this.OnInterchangeProgressStarted(this.RecordCount);
                int i = 0;
                bool firstLine = true;
                // A header or footer ID above zero means the layout defines one.
                bool hasHeader = layout.HeaderId > 0;
                bool hasFooter = layout.FooterId > 0;
                string footer = null;

                // Set RecountCount for count up billing flag.
                this.layout.RecountCount = recordIdList.Count;

                foreach (var recordId in recordIdList)
                {
                    // One-based sequence number handed to the raw input data: the first record
                    // gets 1.
                    i++;
                    // Create a local record instance and load data from DB for this recordId.
                    var record = api.GetRecord(this.layout.ModuleId);
                    api.FillRecord(record, recordId);
                    // Grouper values are added before formatting so that the layout can read them
                    // for layouts 12441 and 12442.
                    this.FillGrouperData(record, recordId);

                    // Construct raw input data on top of WinRecsRecord
                    var rawInputData = new WinRecsRecordRawInputData(record, i);

                    // The transaction must be created on the raw input data before the
                    // transmission is built from it.
                    this.interchangeLayoutFactory.CreateTransaction(rawInputData, this.layout.LayoutId);

                    var transmission = new TransmissionFactory().Create(rawInputData);
                    // The header and footer are both built from the first record's data. The
                    // header is written before that record's body, while the footer is held until
                    // every record is written.
                    if (firstLine)
                    {
                        firstLine = false;

                        if (hasHeader)
                        {
                            writer.Write(this.layout.ReadHeader(record, transmission));
                        }

                        if (hasFooter)
                        {
                            footer = this.layout.ReadFooter(record, transmission);
                        }
                    }

                    // Multi-line layouts split the body into fixed-width slots and write each
                    // non-empty one with a line terminator. Other layouts write the formatted text
                    // as is, with no terminator added.
                    if (this.CheckIsMultiLines())
                    {
                        string[] lines = this.GetLines(layout.Read(record, transmission));
                        for (int j = 0; j < lines.Length; j++)
                        {
                            if (!string.IsNullOrEmpty(lines[j]))
                            {
                                writer.WriteLine(lines[j]);
                            }
                        }
                    }
                    else
                    {
                        writer.Write(this.layout.Read(record, transmission));
                    }

                    // Free up contained record instance and all its derived object instances.
                    api.CloseRecord(record);

                    // One audit row per record, written as each record finishes and tagged with
                    // this export's batch ID.
                    cInterchangeAudit.Insert(
                        loggedInUser,
                        eProcessType.BatchOut,
                        interchangeMessages.BatchID,
                        recordId,
                        HL7EventType.None);

                    // Pre-increment, so the first record reports 1 and the last reports the full
                    // RecordCount.
                    this.OnInterchangeProgressChanged(++count);
                }
                // The footer is null when the layout has none, so nothing trails the last record.
                if (footer != null)
                {
                    writer.Write(footer);
                }
                // Flushes and closes explicitly before the using block disposes the writer.
                writer.Flush();
                writer.Close();
            }

            return true;
        }

        /// <summary>
        /// Runs once per exported record. useFacilityNo is true only for layout 101.
        /// </summary>
        private void SetReciprocalBillingFlag()
        {
            bool useFacilityNo = this.layout.LayoutId == 101;
            foreach (var recordId in recordIdList)
            {
                cUpdateReciproalBillFlag.Execute(recordId, useFacilityNo);
            } 
        }

        /// <summary>
        /// True only for the six layout IDs listed. Only these layouts go through GetLines.
        /// </summary>
        private bool CheckIsMultiLines()
        {
            bool isMultiLines = false;
            int lID = this.layout.LayoutId;
            switch (lID)
            {
                case 16773:
                case 16774:
                case 16775:
                case 16776:
                case 16777:
                case 16778:
                    isMultiLines = true;
                    break;
            }
            return isMultiLines;
        }

        /// <summary>
        /// Called only when CheckIsMultiLines is true, so the final branch is reached for 16777 and
        /// 16778.
        /// </summary>
        private string[] GetLines(string value)
        {
            if (this.layout.LayoutId == 16773 || this.layout.LayoutId == 16774)
            {
                return this.GetLines_Provider_AltaZa(value);
            }
            else if (this.layout.LayoutId == 16775 || this.layout.LayoutId == 16776)
            {
                return this.GetLines_Diagnosis_AltaZa(value);
            }
            else
            {
                return this.GetLines_Intervention_AltaZa(value);
            }
        }

        /// <summary>
        /// Cuts the value into 25 slices of 289 characters, so it needs at least 7225 characters. A
        /// slice is kept when the 10 characters starting at offset 25 are not all blank; otherwise
        /// its slot becomes "", which the writer skips. For example, a slice with only spaces in
        /// positions 25 to 34 produces no output line.
        /// </summary>
        private string[] GetLines_Provider_AltaZa(string value)
        {
            string[] lines = new string[25];
            int lineLength = 289;
            int pos = 0;
            int checkPos = 25;
            int checkLength = 10;
            for (int i = 0; i < 25; i++)
            {
                string line = value.Substring(pos, lineLength);
                if (line.Substring(checkPos, checkLength).Trim().Length > 0)
                {
                    lines[i] = line;
                }
                else
                {
                    lines[i] = "";
                }

                pos += lineLength;
            }
            return lines;
        }

        /// <summary>
        /// Same slicing with 25 slices of 109 characters (2725 in all), checking the 10 characters
        /// at offset 25.
        /// </summary>
        private string[] GetLines_Diagnosis_AltaZa(string value)
        {
            string[] lines = new string[25];
            int lineLength = 109;
            int pos = 0;
            int checkPos = 25;
            int checkLength = 10;
            for (int i = 0; i < 25; i++)
            {
                string line = value.Substring(pos, lineLength);
                if (line.Substring(checkPos, checkLength).Trim().Length > 0)
                {
                    lines[i] = line;
                }
                else
                {
                    lines[i] = "";
                }

                pos += lineLength;
            }
            return lines;
        }

        /// <summary>
        /// Same slicing with 25 slices of 290 characters (7250 in all), checking 15 characters at
        /// offset 25.
        /// </summary>
        private string[] GetLines_Intervention_AltaZa(string value)
        {
            string[] lines = new string[25];
            int lineLength = 290;
            int pos = 0;
            int checkPos = 25;
            int checkLength = 15;
            for (int i = 0; i < 25; i++)
            {
                string line = value.Substring(pos, lineLength);
                if (line.Substring(checkPos, checkLength).Trim().Length > 0)
                {
                    lines[i] = line;
                }
                else
                {
                    lines[i] = "";
                }

                pos += lineLength;
            }
            return lines;
        }

        #endregion Export

        /// <summary>
        /// Records the whole batch against the loaded layout and this export's batch ID, after the
        /// per-record audit rows from CreateFile.
        /// </summary>
        private void AuditExportedRecords()
        {
            batchInterchangeContext.AuditExportedRecords(this.layout, interchangeMessages.BatchID, recordIdList);

        }

        // Query layout settings to construct SQL for obtaining list of eligible record IDs.
        private string GetBatchRecordListSQL(IWinRecsRecord record, int layoutId)
        {
            // The query always starts with the layout's batch-out script. Layouts 101 and 102
            // follow it with six values, for example a script followed by " 7, 1, 3, 0, 0, 1".
            // Every other layout follows it with one " and table.column ..." clause per criteria
            // element, so its script must end where AND clauses can be added.
            var batchRecordListSQL = new StringBuilder();
            batchRecordListSQL.Append(this.layout.BatchOutScript);
            if (layoutId == 101 || layoutId == 102)
            {
                batchRecordListSQL.Append($" {InstitutionNumber}");
                batchRecordListSQL.Append($", {BatchYear}");
                batchRecordListSQL.Append($", {BatchPeriod}");
                batchRecordListSQL.Append($", {IsCorrection}");
                batchRecordListSQL.Append($", {IsResubmit}");
                batchRecordListSQL.Append($", {IsCompletedOnly}");
            }
            else
            {
                foreach (ILayoutCriteria layoutCriteria in this.layout.VisitLayout.LayoutCriteriaElements)
                {
                    var fieldKey = layoutCriteria.FieldKey;
                    var searchType = layoutCriteria.SearchType;

                    // BR: Search by description: if the criteria is 0 and the field is an LU, then Rec_XXX = '0' criteria not required.
                    if (searchType == LayoutCriteriaSearchType.IgnoreIfBlank)
                    {
                        // We know the searchType was lookup, and that layoutCriteria.Criteria could be anything
                        bool isValid = record.FieldIsLULookup(fieldKey);
                        // Skips blank or whitespace-only criteria for any field, and skips "0"
                        // only when the field is a lookup. For example, "0" on a lookup field adds
                        // no clause, while "0" on a non-lookup field becomes an equality test
                        // against 0.
                        if ((isValid &&
                            (layoutCriteria.Criteria == "0" ||
                             layoutCriteria.Criteria == "")) ||
                             string.IsNullOrWhiteSpace(layoutCriteria.Criteria))
                            continue;

                        // A criterion kept after the check above is filtered as a plain equality.
                        searchType = LayoutCriteriaSearchType.Equals;
                    }
                    var tableName = record.GetFieldTableName(fieldKey);
                    var columnName = record.GetFieldColumnName(fieldKey);
                    // Only a Between search makes the formatter use Criteria2 as the upper bound.
                    var isBetweenSearch = (searchType == LayoutCriteriaSearchType.Between);
                    var criteriaFormattedForSql = record.GetFieldFormattedForSql(layoutCriteria.FieldKey, isBetweenSearch, layoutCriteria.Criteria, layoutCriteria.Criteria2);
                    batchRecordListSQL.Append($" and {tableName}.{columnName} {criteriaFormattedForSql}");
                }
            }
            return batchRecordListSQL.ToString();
        }

        /// <summary>
        /// Works out the grouper year from the record's stored value. When that is empty, it uses
        /// the end date, where months 1 to 3 count toward the previous year: year Y with month 02
        /// gives Y-1, and month 04 gives Y. Module types other than DAD and NACRS, or a missing end
        /// date, give "0".
        /// </summary>
        private void FillGrouperData(IWinRecsRecord record, long recordID)
        {
            string batchYear = "";
            if (record.ModuleType == eModuleType.DAD)
            {
                batchYear = record.GetSystemValue("FK10015", 1);
            }
            else if (record.ModuleType == eModuleType.NACRS)
            {
                batchYear = record.GetSystemValue("FK30016", 1);
            }
            if (string.IsNullOrEmpty(batchYear))
            {
                string endDate = "";
                if (record.ModuleType == eModuleType.DAD)
                {
                    endDate = record.GetSystemValue("FK10007", 1);
                }
                else if (record.ModuleType == eModuleType.NACRS)
                {
                    endDate = record.GetSystemValue("FK30007", 1);
                }
                if (string.IsNullOrEmpty(endDate))
                {
                    batchYear = "0";
                }
                else
                {
                    // The year is read from the first four characters and the month from the two
                    // after them.
                    int year = cCommonMethods.ParseInteger(cCommonMethods.Left(endDate, 4));
                    int month = cCommonMethods.ParseInteger(cCommonMethods.SubString(endDate, 4, 2));
                    if (month >= 1 && month < 4)
                    {
                        year--;
                    }
                    batchYear = year.ToString();
                }                
            }
            // Switches on the layoutId field set by LoadLayout, not on a parameter. Layout 12441
            // loads CMG data for occurrence 1, 12442 loads CACS data for occurrences 1 and 2, and
            // every other layout adds nothing.
            switch (layoutId)
            {
                case 12441: // MIS D: OHIP CMG
                    this.LoadCMGData(record, recordID, batchYear, 1);
                    break;
                case 12442: // MIS D: OHIP CACS
                    this.LoadCACSData(record, recordID, batchYear, 1);
                    this.LoadCACSData(record, recordID, batchYear, 2);
                    break;
            }
        }

        /// <summary>
        /// Runs three grouper queries for the same record, year and occurrence. Each one fills its
        /// fields only when its first table has rows, and uses only the first row.
        /// </summary>
        private void LoadCMGData(IWinRecsRecord record, long recordID, string batchYear, int occurrence)
        {
            using (DataSet ds = cDataAccess.GetInstance().RetrieveStatement(this.Command("DAD_GrouperCMG", recordID, batchYear, occurrence)))
            {
                if (ds != null && ds.Tables[0].Rows.Count > 0)
                {
                    // Occurrence 1 is written into existing slots. For a higher occurrence, one
                    // new slot is added to each of the three groups when the record has fewer
                    // diagnosis occurrences than requested.
                    if(occurrence > 1)
                    {
                        int aDiagnosisOccurrences = record.GetOccurrenceCount("FK18002");
                        if (occurrence > aDiagnosisOccurrences)
                        {
                            record.CreateOccurrence("FK18002");
                            record.CreateOccurrence("FK18102");
                            record.CreateOccurrence("FK18152");
                        }
                    }

                    record.SetSystemValue("FK18003", occurrence, batchYear);
                    record.SetSystemValue("FK18005", occurrence, ds.Tables[0].Rows[0]["Diagnosis_Code"].ToString());
                    record.SetSystemValue("FK18006", occurrence, ds.Tables[0].Rows[0]["Diagnosis_Type"].ToString());
                    record.SetSystemValue("FK18007", occurrence, ds.Tables[0].Rows[0]["IntervCode"].ToString());
                    record.SetSystemValue("FK18008", occurrence, ds.Tables[0].Rows[0]["CMG"].ToString());
                    record.SetSystemValue("FK18009", occurrence, ds.Tables[0].Rows[0]["MCC"].ToString());
                    record.SetSystemValue("FK18010", occurrence, ds.Tables[0].Rows[0]["CMG_RIW"].ToString());
                    record.SetSystemValue("FK18011", occurrence, ds.Tables[0].Rows[0]["RIW_Dollar"].ToString());
                    record.SetSystemValue("FK18012", occurrence, ds.Tables[0].Rows[0]["CMG_ELOS"].ToString());
                    record.SetSystemValue("FK18013", occurrence, ds.Tables[0].Rows[0]["CMG_Trim"].ToString());
                    record.SetSystemValue("FK18014", occurrence, ds.Tables[0].Rows[0]["CMG_Description"].ToString());
                    record.SetSystemValue("FK18015", occurrence, ds.Tables[0].Rows[0]["CMGAgeCategory"].ToString());
                    record.SetSystemValue("FK18016", occurrence, ds.Tables[0].Rows[0]["ComorbidityLevel"].ToString());
                    record.SetSystemValue("FK18017", occurrence, ds.Tables[0].Rows[0]["FlaggedIntervFactorCount"].ToString());
                    record.SetSystemValue("FK18018", occurrence, ds.Tables[0].Rows[0]["InterventionEventCount"].ToString());
                    record.SetSystemValue("FK18019", occurrence, ds.Tables[0].Rows[0]["InpatientRIWAtypicalCode"].ToString());
                    record.SetSystemValue("FK18020", occurrence, ds.Tables[0].Rows[0]["InterventionOOHCount"].ToString());
                    record.SetSystemValue("FK18021", occurrence, ds.Tables[0].Rows[0]["InpatientRILevel"].ToString());
                    record.SetSystemValue("FK18022", occurrence, ds.Tables[0].Rows[0]["CMG_Partition"].ToString());
                    record.SetSystemValue("FK18023", occurrence, ds.Tables[0].Rows[0]["CMGTenthPercent"].ToString());
                    record.SetSystemValue("FK18024", occurrence, ds.Tables[0].Rows[0]["CMGTwentyFifthPercent"].ToString());
                    record.SetSystemValue("FK18025", occurrence, ds.Tables[0].Rows[0]["CMGFiftiethPercent"].ToString());
                }
            }
            // Fills the flagged-intervention fields for the same occurrence; it does not add
            // occurrences itself.
            using (DataSet ds = cDataAccess.GetInstance().RetrieveStatement(this.Command("DAD_GrouperCMG_FI", recordID, batchYear, occurrence)))
            {
                if (ds != null && ds.Tables[0].Rows.Count > 0)
                {
                    record.SetSystemValue("FK18103", occurrence, batchYear);
                    record.SetSystemValue("FK18105", occurrence, ds.Tables[0].Rows[0]["IntervAttStatus"].ToString());
                    record.SetSystemValue("FK18106", occurrence, ds.Tables[0].Rows[0]["IntervAttLocation"].ToString());
                    record.SetSystemValue("FK18107", occurrence, ds.Tables[0].Rows[0]["IntervAttExtent"].ToString());
                    record.SetSystemValue("FK18108", occurrence, ds.Tables[0].Rows[0]["IntervEpisode"].ToString());
                    record.SetSystemValue("FK18109", occurrence, ds.Tables[0].Rows[0]["InpatientRITotalFactor"].ToString());
                    record.SetSystemValue("FK18110", occurrence, ds.Tables[0].Rows[0]["ComorbidityTotalFactor"].ToString());
                    record.SetSystemValue("FK18111", occurrence, ds.Tables[0].Rows[0]["PreDeliveryFlag"].ToString());
                    record.SetSystemValue("FK18112", occurrence, ds.Tables[0].Rows[0]["FI_CardioversionFlag"].ToString());
                    record.SetSystemValue("FK18113", occurrence, ds.Tables[0].Rows[0]["FI_CellSaverFlag"].ToString());
                    record.SetSystemValue("FK18114", occurrence, ds.Tables[0].Rows[0]["FI_ChemotherapyFlag"].ToString());
                    record.SetSystemValue("FK18115", occurrence, ds.Tables[0].Rows[0]["FI_DialysisFlag"].ToString());
                    record.SetSystemValue("FK18116", occurrence, ds.Tables[0].Rows[0]["FI_HeartResuscitationFlag"].ToString());
                    record.SetSystemValue("FK18117", occurrence, ds.Tables[0].Rows[0]["FI_MechanicalVentGreat96Hours"].ToString());
                    record.SetSystemValue("FK18118", occurrence, ds.Tables[0].Rows[0]["FI_MechanicalVentLess96Hours"].ToString());
                    record.SetSystemValue("FK18119", occurrence, ds.Tables[0].Rows[0]["FI_FeedingTubeFlag"].ToString());
                    record.SetSystemValue("FK18120", occurrence, ds.Tables[0].Rows[0]["FI_ParacentesisFlag"].ToString());
                    record.SetSystemValue("FK18121", occurrence, ds.Tables[0].Rows[0]["FI_ParenteralNutritionFlag"].ToString());
                    record.SetSystemValue("FK18122", occurrence, ds.Tables[0].Rows[0]["FI_PleurocentesisFlag"].ToString());
                    record.SetSystemValue("FK18123", occurrence, ds.Tables[0].Rows[0]["FI_RadiotherapyFlag"].ToString());
                    record.SetSystemValue("FK18124", occurrence, ds.Tables[0].Rows[0]["FI_TracheostomyFlag"].ToString());
                    record.SetSystemValue("FK18125", occurrence, ds.Tables[0].Rows[0]["FI_VascularAccessDdeviceFlag"].ToString());
                    record.SetSystemValue("FK18126", occurrence, ds.Tables[0].Rows[0]["FI_BiopsyFlag"].ToString());
                    record.SetSystemValue("FK18127", occurrence, ds.Tables[0].Rows[0]["FI_EndoscopyFlag"].ToString());
                    record.SetSystemValue("FK18128", occurrence, ds.Tables[0].Rows[0]["FI_ECMOFlag"].ToString());
                    record.SetSystemValue("FK18129", occurrence, ds.Tables[0].Rows[0]["MedicalCMG"].ToString());
                    record.SetSystemValue("FK18130", occurrence, ds.Tables[0].Rows[0]["InpatientTypicalRIW"].ToString());
                    record.SetSystemValue("FK18131", occurrence, ds.Tables[0].Rows[0]["HL_CMG"].ToString());
                    record.SetSystemValue("FK18132", occurrence, ds.Tables[0].Rows[0]["CMGCareLevel"].ToString());
                    record.SetSystemValue("FK18133", occurrence, ds.Tables[0].Rows[0]["CMGProviderService"].ToString());
                    record.SetSystemValue("FK18134", occurrence, ds.Tables[0].Rows[0]["CMGProviderServiceGroup"].ToString());
                    record.SetSystemValue("FK18135", occurrence, ds.Tables[0].Rows[0]["CMGTransplantFlag"].ToString());
                }
            }
            // Fills the HIG fields for the same occurrence and also stores the batch year.
            using (DataSet ds = cDataAccess.GetInstance().RetrieveStatement(this.Command("DAD_GrouperHIG", recordID, batchYear, occurrence)))
            {
                if (ds != null && ds.Tables[0].Rows.Count > 0)
                {
                    record.SetSystemValue("FK18103", occurrence, batchYear);
                    record.SetSystemValue("FK18154", occurrence, ds.Tables[0].Rows[0]["HIG_Code"].ToString());
                    record.SetSystemValue("FK18155", occurrence, ds.Tables[0].Rows[0]["HIG_Weight"].ToString());
                    record.SetSystemValue("FK18156", occurrence, ds.Tables[0].Rows[0]["HIG_Description"].ToString());
                    record.SetSystemValue("FK18157", occurrence, ds.Tables[0].Rows[0]["HIG_AgeCategory"].ToString());
                    record.SetSystemValue("FK18158", occurrence, ds.Tables[0].Rows[0]["HIG_AtypicalCode"].ToString());
                    record.SetSystemValue("FK18159", occurrence, ds.Tables[0].Rows[0]["HIG_ELOS"].ToString());
                    record.SetSystemValue("FK18160", occurrence, ds.Tables[0].Rows[0]["HIG_FI_TotalCount"].ToString());
                    record.SetSystemValue("FK18161", occurrence, ds.Tables[0].Rows[0]["HIG_HomeCareFlag"].ToString());
                    record.SetSystemValue("FK18162", occurrence, ds.Tables[0].Rows[0]["HIG_MaternalAgeFlag"].ToString());
                    record.SetSystemValue("FK18163", occurrence, ds.Tables[0].Rows[0]["HIG_PalliativeCareFlag"].ToString());
                    record.SetSystemValue("FK18164", occurrence, ds.Tables[0].Rows[0]["HIG_OOHFlag"].ToString());
                    record.SetSystemValue("FK18165", occurrence, ds.Tables[0].Rows[0]["HIG_SCUFlag"].ToString());
                    record.SetSystemValue("FK18166", occurrence, ds.Tables[0].Rows[0]["HIG_LongStayTrimDays"].ToString());
                    record.SetSystemValue("FK18167", occurrence, ds.Tables[0].Rows[0]["HIG_ShortStayTrimDays"].ToString());
                }
            }
        }

        /// <summary>
        /// Runs two grouper queries. For occurrence 2 on a record with one intervention occurrence,
        /// 2 &gt; 1, so one slot is added to each of the two groups before the values are set.
        /// </summary>
        private void LoadCACSData(IWinRecsRecord record, long recordID, string batchYear, int occurrence)
        {
            using (DataSet ds = cDataAccess.GetInstance().RetrieveStatement(this.Command("NACRS_GrouperCACS", recordID, batchYear, occurrence)))
            {
                if (ds != null && ds.Tables[0].Rows.Count > 0)
                {
                    if (occurrence > 1)
                    {
                        int aInterventionOccurrences = record.GetOccurrenceCount("FK38002");
                        if (occurrence > aInterventionOccurrences)
                        {
                            record.CreateOccurrence("FK38002");
                            record.CreateOccurrence("FK38052");
                        }
                    }

                    record.SetSystemValue("FK38003", occurrence, batchYear);
                    record.SetSystemValue("FK38004", occurrence, ds.Tables[0].Rows[0]["InterventionCode"].ToString());
                    record.SetSystemValue("FK38005", occurrence, ds.Tables[0].Rows[0]["CACSCell"].ToString());
                    record.SetSystemValue("FK38006", occurrence, ds.Tables[0].Rows[0]["CACSDescription"].ToString());
                    record.SetSystemValue("FK38007", occurrence, ds.Tables[0].Rows[0]["MAC"].ToString());
                    record.SetSystemValue("FK38008", occurrence, ds.Tables[0].Rows[0]["ACW"].ToString());
                    record.SetSystemValue("FK38009", occurrence, ds.Tables[0].Rows[0]["ACW_HBAM"].ToString());
                    record.SetSystemValue("FK38010", occurrence, ds.Tables[0].Rows[0]["ACW_Base"].ToString());
                    record.SetSystemValue("FK38011", occurrence, ds.Tables[0].Rows[0]["AgeCategory"].ToString());
                    record.SetSystemValue("FK38012", occurrence, ds.Tables[0].Rows[0]["AnaestheticCategory"].ToString());
                    record.SetSystemValue("FK38013", occurrence, ds.Tables[0].Rows[0]["MITTotalCount"].ToString());
                    record.SetSystemValue("FK38014", occurrence, ds.Tables[0].Rows[0]["CACSInterventionStatus"].ToString());
                    record.SetSystemValue("FK38015", occurrence, ds.Tables[0].Rows[0]["CACSInterventionLocation"].ToString());
                    record.SetSystemValue("FK38016", occurrence, ds.Tables[0].Rows[0]["CACSInterventionExtent"].ToString());
                }
            }
            // Category and count fields alternate: category n goes to one key and its count to the
            // next, from FK38055/FK38056 up to FK38073/FK38074.
            using (DataSet ds = cDataAccess.GetInstance().RetrieveStatement(this.Command("NACRS_GrouperCACS_Investigative", recordID, batchYear, occurrence)))
            {
                if (ds != null && ds.Tables[0].Rows.Count > 0)
                {
                    record.SetSystemValue("FK38053", occurrence, batchYear);
                    record.SetSystemValue("FK38054", occurrence, ds.Tables[0].Rows[0]["CACSPartition"].ToString());

                    record.SetSystemValue("FK38055", occurrence, ds.Tables[0].Rows[0]["MIT_Category_01"].ToString());//FK38055
                    record.SetSystemValue("FK38057", occurrence, ds.Tables[0].Rows[0]["MIT_Category_02"].ToString());//FK38057
                    record.SetSystemValue("FK38059", occurrence, ds.Tables[0].Rows[0]["MIT_Category_03"].ToString());//FK38059
                    record.SetSystemValue("FK38061", occurrence, ds.Tables[0].Rows[0]["MIT_Category_04"].ToString());//FK38061
                    record.SetSystemValue("FK38063", occurrence, ds.Tables[0].Rows[0]["MIT_Category_05"].ToString());//FK38063
                    record.SetSystemValue("FK38065", occurrence, ds.Tables[0].Rows[0]["MIT_Category_06"].ToString());//FK38065
                    record.SetSystemValue("FK38067", occurrence, ds.Tables[0].Rows[0]["MIT_Category_07"].ToString());//FK38067
                    record.SetSystemValue("FK38069", occurrence, ds.Tables[0].Rows[0]["MIT_Category_08"].ToString());//FK38069
                    record.SetSystemValue("FK38071", occurrence, ds.Tables[0].Rows[0]["MIT_Category_09"].ToString());//FK38071
                    record.SetSystemValue("FK38073", occurrence, ds.Tables[0].Rows[0]["MIT_Category_10"].ToString());//FK38073

                    record.SetSystemValue("FK38056", occurrence, ds.Tables[0].Rows[0]["MIT_Category_Count_01"].ToString());//FK38056
                    record.SetSystemValue("FK38058", occurrence, ds.Tables[0].Rows[0]["MIT_Category_Count_02"].ToString());//FK38058
                    record.SetSystemValue("FK38060", occurrence, ds.Tables[0].Rows[0]["MIT_Category_Count_03"].ToString());//FK38060
                    record.SetSystemValue("FK38062", occurrence, ds.Tables[0].Rows[0]["MIT_Category_Count_04"].ToString());//FK38062
                    record.SetSystemValue("FK38064", occurrence, ds.Tables[0].Rows[0]["MIT_Category_Count_05"].ToString());//FK38064
                    record.SetSystemValue("FK38066", occurrence, ds.Tables[0].Rows[0]["MIT_Category_Count_06"].ToString());//FK38066
                    record.SetSystemValue("FK38068", occurrence, ds.Tables[0].Rows[0]["MIT_Category_Count_07"].ToString());//FK38068
                    record.SetSystemValue("FK38070", occurrence, ds.Tables[0].Rows[0]["MIT_Category_Count_08"].ToString());//FK38070
                    record.SetSystemValue("FK38072", occurrence, ds.Tables[0].Rows[0]["MIT_Category_Count_09"].ToString());//FK38072
                    record.SetSystemValue("FK38074", occurrence, ds.Tables[0].Rows[0]["MIT_Category_Count_10"].ToString());//FK38074
                }
            }
        }

        /// <summary>
        /// Builds an ad hoc SELECT on the given table filtered by record ID, grouper year and
        /// occurrence. A null or non-numeric batchYear parses to 0, so "" gives GrouperYear = 0.
        /// </summary>
        private ICommand Command(string table, long recordID, string batchYear, int occurrence)
        {
            int.TryParse(batchYear?.Trim(), out int grouperYear);
            string SQL = "select * from " + table
                         + " where RecordID = " + recordID
                         + " and GrouperYear = " + grouperYear
                         + " and Occurrence = " + occurrence + " ";
            return new cCommand(eCommandType.TextAdHocQuery, SQL, "");
        }

        #region Export file related method

        /// <summary>
        /// Returns null for an empty path or when opening throws, and CreateFile logs that as a
        /// failure. A name without an extension gets ".txt", so "out" becomes "out.txt", and an
        /// existing file is overwritten rather than appended to.
        /// </summary>
        private StreamWriter CreateFileStream(string filePath)
        {
            if (string.IsNullOrEmpty(filePath))
                return null;

            if (string.IsNullOrEmpty(Path.GetExtension(filePath)))
            {
                filePath += ".txt";
            }

            try
            {
                return new StreamWriter(filePath, false);
            }
            catch
            {
                // Ignore
            }

            return null;
        }

        /// <summary>
        /// Customer-specific preparation for layouts 10951 and 10952 only; every other ID does
        /// nothing.
        /// </summary>
        private void SpecialProcess_Customer(int layoutId)
        {
            switch (layoutId)
            {
                case 10951:
                case 10952:
                    cCreateBOStoreProcedure_CE.Execute(layoutId);
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Announces the total before any record is written, with progress 0.
        /// </summary>
        private void OnInterchangeProgressStarted(int count)
        {
            this.ProgressChanged?.Invoke(this, new InterchangeProgressChangedEventArgs(count, 0));
        }

        /// <summary>
        /// Reports progress against RecordCount, which LoadRecords sets.
        /// </summary>
        void OnInterchangeProgressChanged(int progress)
        {
            this.ProgressChanged?.Invoke(this, new InterchangeProgressChangedEventArgs(this.RecordCount, progress));
        }
        #endregion
    }
}
