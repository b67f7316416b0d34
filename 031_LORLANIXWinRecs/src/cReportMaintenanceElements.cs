/*
 * Keeps one report lookup record in memory and moves it between the database and the maintenance
 * screens. Fill loads the LU_Reports row into a case-insensitive string dictionary, marks the
 * saved region and hospital links in two profile link sets, and loads the distribution schedule
 * rows into grid list 1. Save rebuilds the stored record from that in-memory state. It queues
 * deletes for all four tables and then inserts, and hands them all to one ExecuteStatements call.
 * Grid lists 0 and 1 get their fields in the constructor, and Clear, Fill and Save index both of
 * them. State changes go through OnUpdateRecordState, which stores the state and then raises
 * UpdateRecordState.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.Utils.Logging;
using LORLANIX.DataAccess;
namespace LORLANIX.WinRecs {
    /// <summary>
    /// ReportMaintenanceElements Class
    /// </summary>
    public class cReportMaintenanceElements : IMaintenanceElements {

        /// <summary>
        /// Holds the LU_Reports column values as text, keyed by column name. It is read and written
        /// only through the indexer, and DefaultElements copies it to another elements object.
        /// </summary>
        private Dictionary<string, string> dictionary;

        #region *** Constructors ***

        /// <summary>
        /// Runs the setup steps that the rest of the class depends on: both link sets are built,
        /// the work-area attributes are created, and grid lists 0 and 1 get their field definitions
        /// through SetUpInterchange and SetUpSchedule. Clear, BuildSchedule and SaveScheduleList
        /// index lists 0 and 1 by number, so those two calls must stay in the constructor.
        /// </summary>
        internal cReportMaintenanceElements(ICoreController coreController) {
            this.CoreController = coreController;
            this.UseMultipleWorkArea = true;
            this.MaintenanceWorkType = null;
            // The menu nodes and the validator each get the core controller; the validator also
            // gets this object, so it can read the record being edited.
            this.MaintenanceMenuNodes = new cReportMaintenanceMenuNodes(this.CoreController);
            // Each link set is built for its own profile level. BuildRegionLinks and
            // BuildHospitalLinks later mark entries as selected by record ID, and Save writes only
            // the selected entries.
            this.RegionalLinks = new cMaintenanceProfileLinks(true);
            this.RegionalLinks.Build(eMaintenanceProfileLink.Region);
            this.HospitalLinks = new cMaintenanceProfileLinks(true);
            this.HospitalLinks.Build(eMaintenanceProfileLink.Hospital);
            this.MaintenanceWorkAreaTypeAttributes = new cMaintenanceWorkAreaTypeAttributes();
            this.MaintenanceMultipleList = new cMaintenanceMultipleList();
            this.MaintenanceValidate = new cReportMaintenanceValidate(this.CoreController, this);
            this.Caption = "WinRecs Maintenance - Report ";
            cFetchLookUpLayout.Execute(316, this.MaintenanceWorkAreaTypeAttributes);
            // Nothing can have subscribed to UpdateRecordState while the constructor runs, so this
            // call only sets RecordState to Idle.
            this.OnUpdateRecordState(eMaintRecordState.Idle);
            // Keys ignore case: the column names that fill it (select *) come back in the database's case.
            this.dictionary = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            this.SetUpInterchange();
            this.SetUpSchedule();
        }

        #endregion

        #region *** IMaintenanceElements Implementations ***

        #region *** Public Properties ***

        public ICoreController CoreController { get; private set; }
        public bool UseMultipleWorkArea { get; private set; }
        /// <summary>
        /// Starts as null and can be set from outside; nothing in this class reads it.
        /// </summary>
        public IMaintenanceWorkType MaintenanceWorkType { get; set; }
        public IMaintenanceMenuNodes MaintenanceMenuNodes { get; private set; }
        public cMaintenanceProfileLinks RegionalLinks { get; private set; }
        public cMaintenanceProfileLinks HospitalLinks { get; private set; }
        public cMaintenanceWorkAreaTypeAttributes MaintenanceWorkAreaTypeAttributes { get; set; }
        public cMaintenanceMultipleList MaintenanceMultipleList { get; set; }
        public IMaintenanceValidate MaintenanceValidate { get; private set; }
        public string Caption { get; private set; }

        /// <summary>
        /// Built from two dictionary entries. For UserCode "ABC" and UserDescription "Monthly" the
        /// label is "ABC: Monthly". On a cleared record both keys are missing and the indexer
        /// returns "", so the label is just ": ".
        /// </summary>
        public string Label {
            get { return this["UserCode"] + ": " + this["UserDescription"]; }
        }

        /// <summary>
        /// Set to 0 by Clear, to a fresh lookup key by New and to the given ID by Fill. Every
        /// select, delete and insert statement in this class embeds it as the key.
        /// </summary>
        public long RecordID { get; private set; }
        public eMaintRecordState RecordState { get; set; }

        /// <summary>
        /// Reading a missing key gives "" rather than throwing. This is why Label and
        /// SaveLookUpTable can ask for any column, even on a new record. Writing adds the key first
        /// if it is absent. Because the dictionary ignores case, "usercode" and "UserCode" reach
        /// the same entry.
        /// </summary>
        public string this[string key] {
            get {
                if (this.dictionary.ContainsKey(key)) {
                    return this.dictionary[key];
                }
                else {
                    return "";
                }
            }
            set {
                if (!this.dictionary.ContainsKey(key)) {
                    this.dictionary.Add(key, "");
                }
                if (this.dictionary[key] != value) {
                    this.dictionary[key] = value;
                }
            }
        }

        #endregion

        #region *** Events ***

        /// <summary>
        /// UpdateRecordState is raised from OnUpdateRecordState on each state change, and
        /// MaintenanceTerminate is raised from OnMaintenanceTerminate. A raise with no handlers
        /// does nothing.
        /// </summary>
        public event UpdateMaintenanceStateEventHandler UpdateRecordState;
        public event MaintenanceTerminateEventHandler MaintenanceTerminate;

        #endregion

        #region *** Public Methods ***

        /// <summary>
        /// Creates a new work area object on each call, for the two report work-area kinds only.
        /// Any other enum value returns null, so callers must check the result.
        /// </summary>
        public IMaintenanceWorkAreaType GetWorkAreaType(eMaintenanceWorkAreaType maintenanceWorkAreaType) {
            switch (maintenanceWorkAreaType) {
                case eMaintenanceWorkAreaType.ReportInformation:
                    return new ReportInformation(this);
                case eMaintenanceWorkAreaType.ReportSchedule:
                    return new fReportSchedule(this);
                default:
                    return null;
            }
        }

        /// <summary>
        /// Returns null for every attributes object, so work areas can only be obtained through the
        /// enum overload.
        /// </summary>
        public IMaintenanceWorkAreaType GetWorkAreaType(cMaintenanceWorkAreaTypeAttributes maintenanceWorkAreaTypeAttributes) {
            return null;
        }

        /// <summary>
        /// Resets the record to an empty Idle state: values removed, RecordID 0, link selections
        /// reset, and both grid lists emptied. The state change raises UpdateRecordState before the
        /// links and grids are cleared.
        /// </summary>
        public void Clear() {
            this.dictionary.Clear();
            this.RecordID = 0;
            this.OnUpdateRecordState(eMaintRecordState.Idle);
            this.RegionalLinks.ReSet();
            this.HospitalLinks.ReSet();
            this.MaintenanceMultipleList[0].ClearValues();
            this.MaintenanceMultipleList[1].ClearValues();
        }

        /// <summary>
        /// Clears first, so nothing from the previous record carries into the new one. It then
        /// takes the next lookup key as RecordID and reports the New state. Nothing is written to
        /// the database until Save.
        /// </summary>
        public void New(long selectID) {
            this.Clear();
            this.RecordID = cDataAccess.GetInstance().GetNextLookUpKey();
            this.OnUpdateRecordState(eMaintRecordState.New);
        }

        /// <summary>
        /// RecordID must be set before the four Build calls, because each of their queries embeds
        /// it. The dictionary is emptied here, and BuildSchedule empties grid list 1 itself before
        /// reloading it.
        /// </summary>
        public void Fill(long recordID) {
            this.dictionary.Clear();
            this.RecordID = recordID;
            // A filled record is Read, as the other maintenance elements set it, so Edit is offered.
            this.OnUpdateRecordState(eMaintRecordState.Read);
            this.BuildLookUp();
            this.BuildRegionLinks();
            this.BuildHospitalLinks();
            this.BuildSchedule();
        }

        /// <summary>
        /// Deletes every stored row for RecordID and then inserts the current state. Links that are
        /// no longer selected and schedule rows that are no longer in the grid simply do not come
        /// back. For a new record the deletes match nothing. With 3 selected regions, 1 selected
        /// hospital and 2 schedule rows, the batch holds 4 deletes, 1 LU_Reports insert, 3 region
        /// inserts, 1 hospital insert and 2 schedule inserts, which is 11 statements.
        /// </summary>
        public void Save() {
            ICommands commands = new cCommands();
            commands.Include(this.DeleteLookUpTable());
            commands.Include(this.DeleteRegionTable());
            commands.Include(this.DeleteHospitalTable());
            commands.Include(this.DeleteScheduleValue());
            commands.Include(this.SaveLookUpTable());
            this.SaveRegionLinks(commands);
            this.SaveHospitalLinks(commands);
            this.SaveScheduleList(commands);
            cDataAccess.GetInstance().ExecuteStatements(commands);
        }

        /// <summary>
        /// The result depends only on the ClinicalObjectsMaintenance profile element, whatever
        /// accessCheck is passed in. Because the value is upper-cased first, both "F" and "f" grant
        /// access and any other value denies it.
        /// </summary>
        public bool CheckAccess(eAccessCheck accessCheck) {
            return (this.CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.ClinicalObjectsMaintenance).ToUpper() == "F");
        }

        /// <summary>
        /// Returns a new report search object on each call; GetQueryNew below always returns null.
        /// </summary>
        public IQuerySearch GetQuerySearch() {
            return new cReportQuerySearch(this.CoreController);
        }

        public IQuerySearch GetQueryNew() {
            return null;
        }

        /// <summary>
        /// Copies every stored value except RecordID into the target through its indexer, so the
        /// target keeps its own record ID. The key test ignores case, so "recordid" is skipped as
        /// well. Keys the target already has are overwritten, and its other keys are left as they
        /// were.
        /// </summary>
        public void DefaultElements(IMaintenanceElements elements) {
            foreach (KeyValuePair<string, string> pair in this.dictionary) {
                if (!pair.Key.Equals("RecordID", StringComparison.OrdinalIgnoreCase)) {
                    elements[pair.Key] = this[pair.Key];
                }
            }
        }

        /// <summary>
        /// Always false for reports.
        /// </summary>
        public bool NeedsInterchangeIn() {
            return false;
        }

        public void Terminate() {
        }

        #endregion

        #endregion

        #region *** Private Methods ***

        /// <summary>
        /// Grid list 0 gets a single InterchangeIn column, labelled from the string resources.
        /// Clear empties its values, while Fill and Save neither load nor write it.
        /// </summary>
        private void SetUpInterchange() {
            cMaintenanceMultipleGridFields fields = new cMaintenanceMultipleGridFields(this.CoreController);
            fields.Include(new cMaintenanceMultipleGridField("InterchangeIn", this.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.InterfaceValue]));
            this.MaintenanceMultipleList.Include(0, fields);
        }

        /// <summary>
        /// Grid list 1 gets one column per schedule field. These field names are the keys that
        /// BuildSchedule and SaveScheduleList use to index the list, so a rename here must be made
        /// in both of those methods too. Each column holds a System and a Display value for each
        /// occurrence.
        /// </summary>
        private void SetUpSchedule() {
            cMaintenanceMultipleGridFields fields = new cMaintenanceMultipleGridFields(this.CoreController);
            fields.Include(new cMaintenanceMultipleGridField("HospitalID", this.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.HospitalID]));
            fields.Include(new cMaintenanceMultipleGridField("EMailAddress", this.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.Email]));
            fields.Include(new cMaintenanceMultipleGridField("Printers", this.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.Printer]));
            fields.Include(new cMaintenanceMultipleGridField("PrintCopy", this.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.Copies]));
            fields.Include(new cMaintenanceMultipleGridField("FrequencySchedule", this.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.Schedule]));
            fields.Include(new cMaintenanceMultipleGridField("FrequencyDayMonth", this.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.DayOfMonth]));
            fields.Include(new cMaintenanceMultipleGridField("FrequencyDayWeek", this.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.DayOfWeek]));
            fields.Include(new cMaintenanceMultipleGridField("FrequencyHourDay", this.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.HourOfDay]));
            fields.Include(new cMaintenanceMultipleGridField("FrequencyTime", this.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.RunTime]));
            fields.Include(new cMaintenanceMultipleGridField("LastPrintDate", this.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.LastRunDate]));
            this.MaintenanceMultipleList.Include(1, fields);
        }

        /// <summary>
        /// The select * result set is handed to FillValuesByColumnName, and the using block
        /// disposes it afterwards.
        /// </summary>
        private void BuildLookUp() {
            using (DataSet set = this.GetLookUpDataSet()) {
                this.FillValuesByColumnName(set);
            }
        }

        /// <summary>
        /// For each row, the value in column 1 is parsed as a long and used as the key into
        /// RegionalLinks, and that entry is marked selected. Entries that were already selected
        /// stay selected.
        /// </summary>
        private void BuildRegionLinks() {
            DataSet regionDataSet = this.GetRegionDataSet();
            // A using block accepts a null DataSet and then skips Dispose, so the null check
            // inside it can return safely.
            using (regionDataSet) {
                if (regionDataSet == null) {
                    return;
                }
                for (int idx = 0; idx < regionDataSet.Tables[0].Rows.Count; idx++) {
                    this.RegionalLinks[cCommonMethods.ParseLong(regionDataSet.Tables[0].Rows[idx][1].ToString())].IsSelected = true;
                }
            }
        }

        /// <summary>
        /// Same steps as BuildRegionLinks, applied to the hospital link rows and HospitalLinks.
        /// </summary>
        private void BuildHospitalLinks() {
            DataSet hospitalDataSet = this.GetHospitalDataSet();
            using (hospitalDataSet) {
                if (hospitalDataSet == null) {
                    return;
                }
                for (int idx = 0; idx < hospitalDataSet.Tables[0].Rows.Count; idx++) {
                    this.HospitalLinks[cCommonMethods.ParseLong(hospitalDataSet.Tables[0].Rows[idx][1].ToString())].IsSelected = true;
                }
            }
        }

        /// <summary>
        /// Rebuilds grid list 1 with one occurrence per distribution row, in Occurrence order.
        /// NewValue adds an empty occurrence and returns its index, and that index addresses every
        /// field of the row. Each field's System value holds what Save writes back. Each Display
        /// value holds what the user sees: a UserCode taken from the query's subselects for the ID
        /// columns, or the same text for email and printers.
        /// </summary>
        private void BuildSchedule() {
            this.MaintenanceMultipleList[1].ClearValues();
            DataSet scheduleDataSet = this.GetScheduleDataSet();
            using (scheduleDataSet) {
                for (int idx = 0; idx < scheduleDataSet.Tables[0].Rows.Count; idx++) {
                    int occurrence = this.MaintenanceMultipleList[1].NewValue();
                    // Numeric IDs go through ParseLong and back to text, so System holds the plain
                    // number. The *Code columns supply the Display side.
                    this.MaintenanceMultipleList[1]["HospitalID"].MaintenanceMultipleGridFieldValues[occurrence][eMaintenanceMultipleGridFieldValue.System] = cCommonMethods.ParseLong(scheduleDataSet.Tables[0].Rows[idx]["HospitalID"].ToString()).ToString();
                    this.MaintenanceMultipleList[1]["HospitalID"].MaintenanceMultipleGridFieldValues[occurrence][eMaintenanceMultipleGridFieldValue.Display] = scheduleDataSet.Tables[0].Rows[idx]["HospitalCode"].ToString();
                    this.MaintenanceMultipleList[1]["EMailAddress"].MaintenanceMultipleGridFieldValues[occurrence][eMaintenanceMultipleGridFieldValue.System] = scheduleDataSet.Tables[0].Rows[idx]["EMailAddress"].ToString();
                    this.MaintenanceMultipleList[1]["EMailAddress"].MaintenanceMultipleGridFieldValues[occurrence][eMaintenanceMultipleGridFieldValue.Display] = scheduleDataSet.Tables[0].Rows[idx]["EMailAddress"].ToString();
                    this.MaintenanceMultipleList[1]["Printers"].MaintenanceMultipleGridFieldValues[occurrence][eMaintenanceMultipleGridFieldValue.System] = scheduleDataSet.Tables[0].Rows[idx]["Printers"].ToString();
                    this.MaintenanceMultipleList[1]["Printers"].MaintenanceMultipleGridFieldValues[occurrence][eMaintenanceMultipleGridFieldValue.Display] = scheduleDataSet.Tables[0].Rows[idx]["Printers"].ToString();
                    this.MaintenanceMultipleList[1]["PrintCopy"].MaintenanceMultipleGridFieldValues[occurrence][eMaintenanceMultipleGridFieldValue.System] = cCommonMethods.ParseLong(scheduleDataSet.Tables[0].Rows[idx]["PrintCopy"].ToString()).ToString();
                    this.MaintenanceMultipleList[1]["PrintCopy"].MaintenanceMultipleGridFieldValues[occurrence][eMaintenanceMultipleGridFieldValue.Display] = cCommonMethods.ParseLong(scheduleDataSet.Tables[0].Rows[idx]["PrintCopy"].ToString()).ToString();
                    this.MaintenanceMultipleList[1]["FrequencySchedule"].MaintenanceMultipleGridFieldValues[occurrence][eMaintenanceMultipleGridFieldValue.System] = cCommonMethods.ParseLong(scheduleDataSet.Tables[0].Rows[idx]["FrequencySchedule"].ToString()).ToString();
                    this.MaintenanceMultipleList[1]["FrequencySchedule"].MaintenanceMultipleGridFieldValues[occurrence][eMaintenanceMultipleGridFieldValue.Display] = scheduleDataSet.Tables[0].Rows[idx]["FrequencyScheduleCode"].ToString();
                    this.MaintenanceMultipleList[1]["FrequencyDayMonth"].MaintenanceMultipleGridFieldValues[occurrence][eMaintenanceMultipleGridFieldValue.System] = cCommonMethods.ParseLong(scheduleDataSet.Tables[0].Rows[idx]["FrequencyDayMonth"].ToString()).ToString();
                    this.MaintenanceMultipleList[1]["FrequencyDayMonth"].MaintenanceMultipleGridFieldValues[occurrence][eMaintenanceMultipleGridFieldValue.Display] = scheduleDataSet.Tables[0].Rows[idx]["FrequencyDayMonthCode"].ToString();
                    this.MaintenanceMultipleList[1]["FrequencyDayWeek"].MaintenanceMultipleGridFieldValues[occurrence][eMaintenanceMultipleGridFieldValue.System] = cCommonMethods.ParseLong(scheduleDataSet.Tables[0].Rows[idx]["FrequencyDayWeek"].ToString()).ToString();
                    this.MaintenanceMultipleList[1]["FrequencyDayWeek"].MaintenanceMultipleGridFieldValues[occurrence][eMaintenanceMultipleGridFieldValue.Display] = scheduleDataSet.Tables[0].Rows[idx]["FrequencyDayWeekCode"].ToString();
                    this.MaintenanceMultipleList[1]["FrequencyHourDay"].MaintenanceMultipleGridFieldValues[occurrence][eMaintenanceMultipleGridFieldValue.System] = cCommonMethods.ParseLong(scheduleDataSet.Tables[0].Rows[idx]["FrequencyHourDay"].ToString()).ToString();
                    this.MaintenanceMultipleList[1]["FrequencyHourDay"].MaintenanceMultipleGridFieldValues[occurrence][eMaintenanceMultipleGridFieldValue.Display] = scheduleDataSet.Tables[0].Rows[idx]["FrequencyHourDayCode"].ToString();
                    // The query turns a null FrequencyTime into "". A value that IsTime rejects,
                    // including "", leaves both Display and System blank, and Save then writes ''
                    // for it.
                    if (cCommonMethods.IsTime(scheduleDataSet.Tables[0].Rows[idx]["FrequencyTime"].ToString())) {
                        this.MaintenanceMultipleList[1]["FrequencyTime"].MaintenanceMultipleGridFieldValues[occurrence][eMaintenanceMultipleGridFieldValue.Display] = cCommonMethods.FormatTime(scheduleDataSet.Tables[0].Rows[idx]["FrequencyTime"].ToString());
                        this.MaintenanceMultipleList[1]["FrequencyTime"].MaintenanceMultipleGridFieldValues[occurrence][eMaintenanceMultipleGridFieldValue.System] = cCommonMethods.FormatTime(scheduleDataSet.Tables[0].Rows[idx]["FrequencyTime"].ToString());
                    }
                    else {
                        this.MaintenanceMultipleList[1]["FrequencyTime"].MaintenanceMultipleGridFieldValues[occurrence][eMaintenanceMultipleGridFieldValue.Display] = "";
                        this.MaintenanceMultipleList[1]["FrequencyTime"].MaintenanceMultipleGridFieldValues[occurrence][eMaintenanceMultipleGridFieldValue.System] = "";
                    }
                    // The query returns LastPrintDate as "yyyy/mm/dd hh:mi:ss", or "" when it is
                    // null. This line reformats that text ("" when it is no date), and the check
                    // below decides whether a usable date came out.
                    string lastPrintDate = cCommonMethods.FormatDateTime(scheduleDataSet.Tables[0].Rows[idx]["LastPrintDate"].ToString());
                    // A row with no usable date gets blank grid values, and SaveScheduleValue
                    // turns a blank value into SQL null.
                    if (cCommonMethods.IsDate(lastPrintDate)) {
                        // Display follows the user's DateFormat profile setting. System keeps the
                        // backslash date-time format, which SaveScheduleValue writes back
                        // unchanged.
                        this.MaintenanceMultipleList[1]["LastPrintDate"].MaintenanceMultipleGridFieldValues[occurrence][eMaintenanceMultipleGridFieldValue.Display] = cCommonMethods.FormatDateInput(this.CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.DateFormat), cCommonMethods.GetDateTimeFormatWithBackSlash(cCommonMethods.ParseDateTime(lastPrintDate)));
                        this.MaintenanceMultipleList[1]["LastPrintDate"].MaintenanceMultipleGridFieldValues[occurrence][eMaintenanceMultipleGridFieldValue.System] = cCommonMethods.GetDateTimeFormatWithBackSlash(cCommonMethods.ParseDateTime(lastPrintDate));
                    }
                    else {
                        this.MaintenanceMultipleList[1]["LastPrintDate"].MaintenanceMultipleGridFieldValues[occurrence][eMaintenanceMultipleGridFieldValue.Display] = "";
                        this.MaintenanceMultipleList[1]["LastPrintDate"].MaintenanceMultipleGridFieldValues[occurrence][eMaintenanceMultipleGridFieldValue.System] = "";
                    }
                }
            }
        }

        /// <summary>
        /// RecordID is a long, so the appended text contains only digits and possibly a minus sign.
        /// The with(nolock) hint makes SQL Server read without taking shared locks.
        /// </summary>
        private DataSet GetLookUpDataSet() {
            StringBuilder statement = new StringBuilder();
            statement.Append("select * from LU_Reports with(nolock)  where RecordID = ");
            statement.Append(this.RecordID);
            return cDataAccess.GetInstance().RetrieveStatement(new cCommand(eCommandType.TextStatement, statement.ToString()));
        }

        /// <summary>
        /// Returns every stored region link row for the record, for BuildRegionLinks to read by
        /// column position.
        /// </summary>
        private DataSet GetRegionDataSet() {
            StringBuilder statement = new StringBuilder();
            statement.Append("select * from LU_Reports_RegionLink with(nolock)  where RecordID = ");
            statement.Append(this.RecordID);
            return cDataAccess.GetInstance().RetrieveStatement(new cCommand(eCommandType.TextStatement, statement.ToString()));
        }

        /// <summary>
        /// Returns every stored hospital link row for the record, for BuildHospitalLinks to read by
        /// column position.
        /// </summary>
        private DataSet GetHospitalDataSet() {
            StringBuilder statement = new StringBuilder();
            statement.Append("select * from LU_Reports_HospitalLink with(nolock)  where RecordID = ");
            statement.Append(this.RecordID);
            return cDataAccess.GetInstance().RetrieveStatement(new cCommand(eCommandType.TextStatement, statement.ToString()));
        }

        /// <summary>
        /// Returns the distribution rows together with display codes. Each top 1 subselect turns an
        /// ID into a single UserCode. When there is no match the column is DBNull, and its ToString
        /// gives "". Printers and FrequencyTime are wrapped in isnull so they arrive as text rather
        /// than DBNull.
        /// </summary>
        private DataSet GetScheduleDataSet() {
            StringBuilder statement = new StringBuilder();
            statement.Append("select l.Occurrence, RecordID, RegionID, HospitalID, HospitalCode = (select top 1 UserCode from HOSP_LookUp  with(nolock) where HOSP_LookUp.RecordID = l.HospitalID), ");
            statement.Append("EMailAddress, Printers = isnull(Printers, ''), PrintCopy, ");
            statement.Append("FrequencySchedule, FrequencyScheduleCode = (select top 1 UserCode from LU_Maintenance  with(nolock) where LU_Maintenance.RecordID = l.FrequencySchedule), ");
            statement.Append("FrequencyDayMonth, FrequencyDayMonthCode = (select top 1 UserCode from LU_Maintenance  with(nolock) where LU_Maintenance.RecordID = l.FrequencyDayMonth), ");
            statement.Append("FrequencyDayWeek, FrequencyDayWeekCode = (select top 1 UserCode from LU_Maintenance with(nolock)  where LU_Maintenance.RecordID = l.FrequencyDayWeek), ");
            statement.Append("FrequencyHourDay, FrequencyHourDayCode = (select top 1 UserCode from LU_Maintenance  with(nolock) where LU_Maintenance.RecordID = l.FrequencyHourDay), ");
            statement.Append("FrequencyTime = isnull(FrequencyTime, ''), ");
            // Style 111 gives yyyy/mm/dd and style 114 gives hh:mi:ss:mmm; left(..., 8) keeps
            // hh:mi:ss. A null LastPrintDate makes the whole concatenation null, and isnull turns
            // that into "".
            statement.Append("LastPrintDate = isnull(convert(varchar(20), LastPrintDate, 111) + ' ' + left(convert(varchar(20), LastPrintDate, 114), 8), '') ");
            statement.Append("from LU_ReportDistribution l  with(nolock) where l.RecordID = ");
            statement.Append(this.RecordID);
            // Sorting by Occurrence keeps the grid rows in the order in which they were saved.
            statement.Append(" order by l.Occurrence ");
            return cDataAccess.GetInstance().RetrieveStatement(new cCommand(eCommandType.TextStatement, statement.ToString()));
        }

        /// <summary>
        /// Removes the record's LU_Reports row, so SaveLookUpTable can insert it again with the
        /// same RecordID.
        /// </summary>
        private ICommand DeleteLookUpTable() {
            StringBuilder statement = new StringBuilder();
            statement.Append("delete dbo.LU_Reports where RecordID = ");
            statement.Append(this.RecordID);
            return new cCommand(eCommandType.TextStatement, statement.ToString());
        }

        /// <summary>
        /// Writes one LU_Reports row from the dictionary. The 19 column names and the 19 appended
        /// values must stay in the same order. ID and flag columns go through ParseLong, and text
        /// columns go through FormatVarchar. A key the dictionary lacks reads as "" through the
        /// indexer.
        /// </summary>
        private ICommand SaveLookUpTable() {
            StringBuilder statement = new StringBuilder();
            statement.Append("insert into LU_Reports (RecordID, RegionID, HospitalID, FilterLink, UserCode, ValidateCode, UserDescription, ValidateDescription, ValidFrom, ValidTo, ");
            statement.Append("ReportPath, AppID, RoleID, EMailFormat, AutoLaunch, AutoLaunchLoad, InterfaceOut, AutoLaunchSave, InstitutionNumber) values (");
            statement.Append(this.RecordID);
            statement.Append(",");
            statement.Append(cCommonMethods.ParseLong(this["RegionID"]));
            statement.Append(",");
            statement.Append(cCommonMethods.ParseLong(this["HospitalID"]));
            statement.Append(",");
            statement.Append(cCommonMethods.ParseLong(this["FilterLink"]));
            statement.Append(",");
            statement.Append(cCommonMethods.FormatVarchar(this["UserCode"]));
            statement.Append(",");
            statement.Append(cCommonMethods.FormatVarchar(this["ValidateCode"]));
            statement.Append(",");
            statement.Append(cCommonMethods.FormatVarchar(this["UserDescription"]));
            statement.Append(",");
            statement.Append(cCommonMethods.FormatVarchar(this["ValidateDescription"]));
            statement.Append(",");
            // ValidFrom and ValidTo are converted with FormatDateDataType first and then passed
            // through FormatVarchar like the other text columns.
            statement.Append(cCommonMethods.FormatVarchar(cCommonMethods.FormatDateDataType(this["ValidFrom"])));
            statement.Append(",");
            statement.Append(cCommonMethods.FormatVarchar(cCommonMethods.FormatDateDataType(this["ValidTo"])));
            statement.Append(",");
            statement.Append(cCommonMethods.FormatVarchar(this["ReportPath"]));
            statement.Append(",");
            statement.Append(cCommonMethods.ParseLong(this["AppID"]));
            statement.Append(",");
            statement.Append(cCommonMethods.ParseLong(this["RoleID"]));
            statement.Append(",");
            statement.Append(cCommonMethods.ParseLong(this["EMailFormat"]));
            statement.Append(",");
            statement.Append(cCommonMethods.ParseLong(this["AutoLaunch"]));
            statement.Append(",");
            statement.Append(cCommonMethods.ParseLong(this["AutoLaunchLoad"]));
            statement.Append(",");
            statement.Append(cCommonMethods.ParseLong(this["InterfaceOut"]));
            statement.Append(",");
            statement.Append(cCommonMethods.ParseLong(this["AutoLaunchSave"]));
            statement.Append(",");
            statement.Append(cCommonMethods.ParseLong(this["InstitutionNumber"]));
            statement.Append(")");
            return new cCommand(eCommandType.TextStatement, statement.ToString());
        }

        /// <summary>
        /// Clears all region links for the record, so that only the currently selected ones are
        /// inserted by SaveRegionLinks.
        /// </summary>
        private ICommand DeleteRegionTable() {
            StringBuilder statement = new StringBuilder();
            statement.Append("delete LU_Reports_RegionLink where [RecordID] = ");
            statement.Append(this.RecordID);
            return new cCommand(eCommandType.TextStatement, statement.ToString());
        }

        /// <summary>
        /// Clears all hospital links for the record, so that only the currently selected ones are
        /// inserted by SaveHospitalLinks.
        /// </summary>
        private ICommand DeleteHospitalTable() {
            StringBuilder statement = new StringBuilder();
            statement.Append("delete LU_Reports_HospitalLink where [RecordID] = ");
            statement.Append(this.RecordID);
            return new cCommand(eCommandType.TextStatement, statement.ToString());
        }

        /// <summary>
        /// Queues one insert per selected region entry, keyed by that entry's RecordID. With
        /// nothing selected, no rows are written and the earlier delete leaves the table empty for
        /// this record.
        /// </summary>
        private void SaveRegionLinks(ICommands commands) {
            foreach (cMaintenanceProfileLink link in this.RegionalLinks) {
                if (link.IsSelected) {
                    commands.Include(this.SaveRegionLink(link.RecordID));
                }
            }
        }

        /// <summary>
        /// Builds the insert statement for one region link. Both values are longs, so no quoting is
        /// needed.
        /// </summary>
        private ICommand SaveRegionLink(long linkID) {
            StringBuilder statement = new StringBuilder();
            statement.Append("insert into LU_Reports_RegionLink ([RecordID],[RegionLink]) values (");
            statement.Append(this.RecordID);
            statement.Append(",");
            statement.Append(linkID);
            statement.Append(")");
            return new cCommand(eCommandType.TextStatement, statement.ToString());
        }

        /// <summary>
        /// Queues one insert per selected hospital entry, with the same behaviour as
        /// SaveRegionLinks.
        /// </summary>
        private void SaveHospitalLinks(ICommands commands) {
            foreach (cMaintenanceProfileLink link in this.HospitalLinks) {
                if (link.IsSelected) {
                    commands.Include(this.SaveHospitalLink(link.RecordID));
                }
            }
        }

        /// <summary>
        /// Builds the insert statement for one hospital link from two long values.
        /// </summary>
        private ICommand SaveHospitalLink(long linkID) {
            StringBuilder statement = new StringBuilder();
            statement.Append("insert into LU_Reports_HospitalLink([RecordID],[HospitalLink]) values (");
            statement.Append(this.RecordID);
            statement.Append(",");
            statement.Append(linkID);
            statement.Append(")");
            return new cCommand(eCommandType.TextStatement, statement.ToString());
        }

        /// <summary>
        /// Removes all distribution rows for the record before SaveScheduleList inserts the grid's
        /// rows.
        /// </summary>
        private ICommand DeleteScheduleValue() {
            StringBuilder statement = new StringBuilder();
            statement.Append("delete dbo.LU_ReportDistribution where RecordID = ");
            statement.Append(this.RecordID);
            return new cCommand(eCommandType.TextStatement, statement.ToString());
        }

        /// <summary>
        /// Occurrences are numbered from 1 through Occurrences inclusive. The loop counter is
        /// written as the Occurrence column, so the saved rows are numbered 1 to n in grid order. A
        /// grid with 3 rows writes occurrences 1, 2 and 3. Only System values are saved, and the
        /// numeric fields go through ParseLong.
        /// </summary>
        private void SaveScheduleList(ICommands commands) {
            for (int occurrence = 1; occurrence <= this.MaintenanceMultipleList[1].Occurrences; occurrence++) {
                long hospitalID = cCommonMethods.ParseLong(this.MaintenanceMultipleList[1]["HospitalID"].MaintenanceMultipleGridFieldValues[occurrence][eMaintenanceMultipleGridFieldValue.System]);
                string email = this.MaintenanceMultipleList[1]["EMailAddress"].MaintenanceMultipleGridFieldValues[occurrence][eMaintenanceMultipleGridFieldValue.System];
                string printer = this.MaintenanceMultipleList[1]["Printers"].MaintenanceMultipleGridFieldValues[occurrence][eMaintenanceMultipleGridFieldValue.System];
                long copy = cCommonMethods.ParseLong(this.MaintenanceMultipleList[1]["PrintCopy"].MaintenanceMultipleGridFieldValues[occurrence][eMaintenanceMultipleGridFieldValue.System]);
                long schedule = cCommonMethods.ParseLong(this.MaintenanceMultipleList[1]["FrequencySchedule"].MaintenanceMultipleGridFieldValues[occurrence][eMaintenanceMultipleGridFieldValue.System]);
                long dayOfMonth = cCommonMethods.ParseLong(this.MaintenanceMultipleList[1]["FrequencyDayMonth"].MaintenanceMultipleGridFieldValues[occurrence][eMaintenanceMultipleGridFieldValue.System]);
                long dayOfWeek = cCommonMethods.ParseLong(this.MaintenanceMultipleList[1]["FrequencyDayWeek"].MaintenanceMultipleGridFieldValues[occurrence][eMaintenanceMultipleGridFieldValue.System]);
                long hourOfDay = cCommonMethods.ParseLong(this.MaintenanceMultipleList[1]["FrequencyHourDay"].MaintenanceMultipleGridFieldValues[occurrence][eMaintenanceMultipleGridFieldValue.System]);
                string frequencyRunTime = this.MaintenanceMultipleList[1]["FrequencyTime"].MaintenanceMultipleGridFieldValues[occurrence][eMaintenanceMultipleGridFieldValue.System];
                string lastPrintDate = this.MaintenanceMultipleList[1]["LastPrintDate"].MaintenanceMultipleGridFieldValues[occurrence][eMaintenanceMultipleGridFieldValue.System];
                commands.Include(this.SaveScheduleValue(occurrence, hospitalID, email, printer, copy, schedule, dayOfMonth, dayOfWeek, hourOfDay, frequencyRunTime, lastPrintDate));
            }
        }

        /// <summary>
        /// Builds the insert for one distribution row. Numbers are appended as they are, and text
        /// values are wrapped in single quotes after EscapeQuotes. A printer named "Bay's printer"
        /// becomes 'Bay''s printer'. A null string makes EscapeQuotes return null, StringBuilder
        /// appends nothing for it, and the column receives ''.
        /// </summary>
        private ICommand SaveScheduleValue(int occurrence, long hospitalID, string email, string printer, long copy, long schedule, long dayOfMonth, long dayOfWeek, long hourOfDay, string runTime, string lastPrintDate) {
            StringBuilder statement = new StringBuilder();
            statement.Append("insert into dbo.LU_ReportDistribution(RecordID, Occurrence, HospitalID, EMailAddress, Printers, PrintCopy, FrequencySchedule, FrequencyDayMonth, FrequencyDayWeek, FrequencyHourDay, FrequencyTime, LastPrintDate) values (");
            statement.Append(this.RecordID);
            statement.Append(",");
            statement.Append(occurrence);
            statement.Append(",");
            statement.Append(hospitalID.ToString());
            statement.Append(",'");
            statement.Append(EscapeQuotes(email));
            statement.Append("','");
            statement.Append(EscapeQuotes(printer));
            statement.Append("',");
            statement.Append(copy.ToString());
            statement.Append(",");
            statement.Append(schedule.ToString());
            statement.Append(",");
            statement.Append(dayOfMonth.ToString());
            statement.Append(",");
            statement.Append(dayOfWeek.ToString());
            statement.Append(",");
            statement.Append(hourOfDay.ToString());
            statement.Append(",'");
            statement.Append(EscapeQuotes(runTime));
            statement.Append("',");
            // A LastPrintDate that is blank or only spaces is stored as SQL null rather than as an
            // empty string.
            if (lastPrintDate.Trim().Length > 0) {
                statement.Append("'" + EscapeQuotes(lastPrintDate) + "'");
            }
            else {
                statement.Append("null");
            }
            statement.Append(")");
            return new cCommand(eCommandType.TextStatement, statement.ToString());
        }

        /// <summary>
        /// Doubles each single quote, which is how a quote is written inside a SQL string literal.
        /// A null value is passed through as null.
        /// </summary>
        private static string EscapeQuotes(string value) {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// RecordState is set before the event is raised, so handlers that read RecordState see the
        /// new value. With no handlers attached, only the property changes.
        /// </summary>
        protected void OnUpdateRecordState(eMaintRecordState recordState) {
            this.RecordState = recordState;
            if (this.UpdateRecordState != null) {
                this.UpdateRecordState(recordState);
            }
        }

        /// <summary>
        /// Raises MaintenanceTerminate only when at least one handler is attached.
        /// </summary>
        private void OnMaintenanceTerminate() {
            if (this.MaintenanceTerminate != null) {
                this.MaintenanceTerminate();
            }
        }

        #endregion
    }
}
