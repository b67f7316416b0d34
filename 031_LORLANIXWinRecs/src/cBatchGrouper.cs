/*
 * Runs a batch regrouping pass: it may first purge expired optimized grouper rows, then fetches a
 * list of record IDs using SQL taken from the settings. For each row it loads the record into a
 * module, recalculates its grouper results and writes the resulting commands through the shared
 * data access instance. Records of the DAD, SDS, NACRS and CCRS module types are regrouped in a
 * separate module fetched from the core controller by the row's AppID, while other types reuse the
 * injected Module. Progress is reported by one count event and then one progress event per record,
 * and the total duration is shown in a message window at the end.
 */
using System;
using System.Linq;
using System.Data;

using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Common;

namespace LORLANIX.WinRecs {
    public class cBatchGrouper : IBatchGrouper {
        #region Declarations
        /// <summary>
        /// Holds the result of the latest record list query; each Execute replaces it, and only its
        /// first table is read.
        /// </summary>
        private DataSet BatchDataSet { get; set; }
        #endregion-Declarations

        #region Constructor
        /// <summary>
        /// Stores the controller, the module used for non-clinical records and the settings;
        /// nothing is loaded until Execute is called.
        /// </summary>
        internal cBatchGrouper(ICoreController coreController, IModule module, cBatchGrouperSettings batchGrouperSettings) {
            CoreController = coreController;
            Module = module;
            Settings = batchGrouperSettings;
        }
        #endregion Constructor

        #region Properties
        protected ICoreController CoreController { get; set; }

        /// <summary>
        /// Keyed string settings; a key that was never set reads as an empty string.
        /// </summary>
        internal cBatchGrouperSettings Settings { get; set; }
        #endregion

        #region Events and Event Handling
        /// <summary>
        /// Raised once per run with the number of fetched rows, before any record is processed, so
        /// a listener can size its progress display.
        /// </summary>
        public event UpdateGrouperProgressCountHandler UpdateGrouperProgressCount;
        /// <summary>
        /// Raised after each processed record with the running count, 1 for the first, up to the
        /// row count sent by UpdateGrouperProgressCount.
        /// </summary>
        public event UpdateGrouperProgressHandler UpdateGrouperProgress;

        #endregion

        #region Public Methods

        #region IBatchGrouper Implementation
        public IModule Module { get; internal set; }

        /// <summary>
        /// Returns a fixed value without inspecting the batch or any state, as do the other Check
        /// methods below.
        /// </summary>
        public bool CheckBatchYear() {
            return true;
        }
        public bool CheckHasBatchRecordLocks() {
            return false;
        }
        public bool CheckEarlierDateRange() {
            return false;
        }
        public bool CheckModuleAccess() {
            return false;
        }
        public bool CheckModuleWriteAccess() {
            return false;
        }

        /// <summary>
        /// Records are processed one at a time in list order, and nothing here catches exceptions,
        /// so a failure on one record stops the rest of the batch.
        /// </summary>
        public void Execute() {
            // Purging runs before the fetch and before the empty-list check, so it happens even
            // when no record is then regrouped.
            DeleteOptimizedData();

            DateTime startTime = DateTime.Now;

            // Each result row must supply a RecordID column and, for the clinical module types, an
            // AppID column.
            BatchDataSet = cFetchBatchRecordList.Execute(Settings[eBatchGrouperSetting.BatchRecordListSQL]);

            // A null DataSet or an empty first table ends the run without raising either progress
            // event or showing the duration message.
            if (BatchDataSet == null || BatchDataSet.Tables[0].Rows.Count == 0) {
                return;
            }

            int updateProgress = 0;
            OnUpdateGrouperProgressCount(BatchDataSet.Tables[0].Rows.Count);
            foreach (DataRow dataRow in BatchDataSet.Tables[0].Rows) {
                long appID = 0;

                // The branch depends on the injected Module's type, not on the row, so every row
                // of one run takes the same path.
                if (Module.ModuleElement.ModuleType == eModuleType.DAD ||
                    Module.ModuleElement.ModuleType == eModuleType.SDS ||
                    Module.ModuleElement.ModuleType == eModuleType.NACRS ||
                    Module.ModuleElement.ModuleType == eModuleType.CCRS) {
                    // AppID is cast to eModuleID in ExecuteRecordClinic, so it chooses which
                    // module the core controller returns for this record.
                    appID = cCommonMethods.ParseLong(dataRow["AppID"].ToString());
                    ExecuteRecordClinic(cCommonMethods.ParseLong(dataRow["RecordID"].ToString()),appID);
                } else {
                    ExecuteRecord(cCommonMethods.ParseLong(dataRow["RecordID"].ToString()));
                }
                // Pre-increment reports 1 after the first record, so the last event equals the row
                // count.
                OnUpdateGrouperProgress(++updateProgress);
            }

            //Record the duration of the build
            DateTime endTime = DateTime.Now;
            TimeSpan duration = endTime.Subtract(startTime);

            // Only whole TimeSpan components are shown; a run of 1 hour 2 minutes 3.9 seconds
            // displays as 0 Days, 1 Hours, 2 Minutes, 3 Seconds.
            cShowMessageWindow.Execute(eMessageType.Information, " - Duration: " + duration.Days.ToString() + " Days, " + duration.Hours.ToString() + " Hours, " + duration.Minutes.ToString() + " Minutes, " + duration.Seconds.ToString() + " Seconds");
        }
        #endregion

        #endregion

        #region Private Methods
        /// <summary>
        /// Only the CurrentDAD module purges, and its delete commands are executed at once as one
        /// batch, apart from any per-record save.
        /// </summary>
        private void DeleteOptimizedData() {

            if (Module.ModuleElement.ModuleID != eModuleID.CurrentDAD) {
                return;
            }

            ICommands commands = cDeleteOptimizedData.Execute();
            cDataAccess.GetInstance().ExecuteStatements(commands);
        }

        /// <summary>
        /// Reuses the single injected Module for every record: sets its RecordKey, fills,
        /// calculates, saves and closes it before the next record.
        /// </summary>
        private void ExecuteRecord(long recordID) {

            Module.ModuleDataAccess.RecordKey = recordID;

            // Fill must come after RecordKey is set, because the key decides which record is
            // loaded.
            Module.Fill();

            // StoreOptimizedData is read through ParseBoolean; any other module, or a false
            // setting, takes the plain Calculate path.
            if (Module.ModuleElement.ModuleID == eModuleID.CurrentDAD
                 && cCommonMethods.ParseBoolean(Settings[eBatchGrouperSetting.StoreOptimizedData])) {

                //Store all versions of the grouper
                Module.ModuleGrouper.OptimizeCalculate(Module);
            } else {
                //Store only the current version of the grouper
                Module.ModuleGrouper.Calculate(Module);
            }

            // On a change, both the batch group date and expiry date are stamped and the
            // correction flag update is added; otherwise only the batch group date is stamped
            // before saving.
            if (Module.ModuleGrouper.CheckChange(Module)) {

                DateTime saveStartTime = DateTime.Now;

                // The dates are stamped before Commands(Module) is requested, so commands built
                // from the module's fields can carry the new values.
                SetBatchGroupDate(Module);

                SetExpiryDate(Module);

                ICommands commands = Module.ModuleGrouper.Commands(Module);
                // SetFlagForCorrection returns null when no flag applies, and that null is handed
                // to Include unchanged.
                commands.Include(SetFlagForCorrection(Module));
                cDataAccess.GetInstance().ExecuteStatements(commands);

                //Record the duration of the save
                DateTime saveEndTime = DateTime.Now;
                TimeSpan saveDuration = saveEndTime.Subtract(saveStartTime);
            } else {
                //Store Optimize Data with no new entry - Batch Group Date

                //Record the duration of the save
                DateTime saveStartTime = DateTime.Now;

                // Even with no grouper change, the batch group date is refreshed and saved.
                SetBatchGroupDate(Module);

                ICommands commands = Module.ModuleGrouper.Commands(Module);
                cDataAccess.GetInstance().ExecuteStatements(commands);

                //Record the duration of the save
                DateTime saveEndTime = DateTime.Now;
                TimeSpan saveDuration = saveEndTime.Subtract(saveStartTime);
            }

            // Closing ends this record's use of the module before the next row resets RecordKey.
            Module.Close();
        }

        /// <summary>
        /// Each clinical record gets its own module from the core controller, marked for batch
        /// verification and always run through plain Calculate, never the optimized path.
        /// </summary>
        private void ExecuteRecordClinic(long recordID, long appID) {

            IModule clinical = CoreController.GetModule(eModuleOwner.Grouper, (eModuleID)appID) as IModule; 

            clinical.IsBatchVerify = true;
            clinical.ModuleDataAccess.RecordKey = recordID;

            clinical.Fill();
            clinical.ModuleGrouper.Calculate(clinical);

            // Unlike ExecuteRecord, nothing is saved when there is no change, and no dates or
            // correction flag are set.
            if (clinical.ModuleGrouper.CheckChange(clinical)) {

                DateTime saveStartTime = DateTime.Now;

                ICommands commands = clinical.ModuleGrouper.Commands(clinical);
                cDataAccess.GetInstance().ExecuteStatements(commands);

                //Record the duration of the save
                DateTime saveEndTime = DateTime.Now;
                TimeSpan saveDuration = saveEndTime.Subtract(saveStartTime);
            }

            // The module is closed after each record whether or not anything was saved.
            clinical.Close();
            clinical = null;
        }
        /// <summary>
        /// Picks a field group and a date field tag by module ID, then writes the current time into
        /// that field for each occurrence of the group.
        /// </summary>
        private void SetBatchGroupDate(IModule module) {
            IFieldGroup fieldGroup = null;
            String fieldTag = "";

            switch (module.ModuleElement.ModuleID) {
                case eModuleID.CurrentDAD:
                    fieldGroup = Module.Fields.GetFieldGroup((long)Module.Fields["FK18002"].FieldDetail.GroupID);
                    fieldTag = "FK18026";
                    break;
                case eModuleID.CurrentSDS:
                    fieldGroup = Module.Fields.GetFieldGroup((long)Module.Fields["FK28052"].FieldDetail.GroupID);
                    fieldTag = "FK28068";
                    break;
                case eModuleID.CurrentNACRS3:
                case eModuleID.CurrentNACRS1:
                    fieldGroup = Module.Fields.GetFieldGroup((long)Module.Fields["FK38002"].FieldDetail.GroupID);
                    fieldTag = "FK38018";
                    break;
            }

            // Four-digit year, two-digit month and day, and 24-hour time, so five past two in the
            // afternoon appears as 14:05.
            String currentDate = DateTime.Now.ToString("yyyy/MM/dd HH:mm");
            // Occurrences are 1-based; with three occurrences the loop writes elements 1, 2 and 3.
            for (var occurence = 1; occurence <= fieldGroup.GetOccurrenceCount(); occurence++) {
                Module.Fields[fieldTag].FieldElements[occurence][eFieldValueKey.Original] = currentDate;
            }
        }

        /// <summary>
        /// Uses the same group lookup as SetBatchGroupDate but writes a different field tag for
        /// each module.
        /// </summary>
        private void SetExpiryDate(IModule module) {
            IFieldGroup fieldGroup = null;
            String fieldTag = "";

            switch (module.ModuleElement.ModuleID) {
                case eModuleID.CurrentDAD:
                    fieldGroup = Module.Fields.GetFieldGroup((long)Module.Fields["FK18002"].FieldDetail.GroupID);
                    fieldTag = "FK18030";
                    break;
                case eModuleID.CurrentSDS:
                    fieldGroup = Module.Fields.GetFieldGroup((long)Module.Fields["FK28052"].FieldDetail.GroupID);
                    fieldTag = "FK28070";
                    break;
                case eModuleID.CurrentNACRS3:
                case eModuleID.CurrentNACRS1:
                    fieldGroup = Module.Fields.GetFieldGroup((long)Module.Fields["FK38002"].FieldDetail.GroupID);
                    fieldTag = "FK38020";
                    break;
            }

            for (var occurence = 1; occurence <= fieldGroup.GetOccurrenceCount(); occurence++) {
                // If PurgeOptimizedDataAfter parses as a date, its text is copied unchanged into
                // each occurrence; otherwise the field is set to an empty string.
                if (cCommonMethods.IsDate(Settings[eBatchGrouperSetting.PurgeOptimizedDataAfter])) {
                    Module.Fields[fieldTag].FieldElements[occurence][eFieldValueKey.Original] = Settings[eBatchGrouperSetting.PurgeOptimizedDataAfter].ToString();
                } else {
                    Module.Fields[fieldTag].FieldElements[occurence][eFieldValueKey.Original] = "";
                }

            }
        }

        /// <summary>
        /// Builds an update of VH_Status.IsCorrect for the module's current record, or returns null
        /// when FlagForCorrection is not exactly "1" or the module's checks on first-occurrence
        /// field values end early.
        /// </summary>
        private ICommand SetFlagForCorrection(IModule module) {
            if (Settings[eBatchGrouperSetting.FlagForCorrection] != "1") {
                return null;
            }

            // Stays "0" for module IDs the switch does not list, and the update is then still
            // built with that value.
            String isCorrectFlag = "0"; ;

            switch (module.ModuleElement.ModuleID) {
                case eModuleID.CurrentDAD:
                    if (Module.Fields["FK12604"].FieldElements[1][eFieldValueKey.Original] == "2081" ||
                        Module.Fields["FK12605"].FieldElements[1][eFieldValueKey.Original] == "2092") {
                        return null;
                    }
                    isCorrectFlag = "2092";
                    break;
                case eModuleID.CurrentSDS:
                    if (Module.Fields["FK22604"].FieldElements[1][eFieldValueKey.Original] == "16081" ||
                        Module.Fields["FK22605"].FieldElements[1][eFieldValueKey.Original] == "16092") {
                        return null;
                    }
                    isCorrectFlag = "16092";
                    break;
                case eModuleID.CurrentNACRS1:
                    // For NACRS the first field must hold one specific value to continue, whereas
                    // for DAD and SDS a match on it stops the update; in every case a second field
                    // already holding the target flag returns null.
                    if (Module.Fields["FK32304"].FieldElements[1][eFieldValueKey.Original] != "4003" ||
                        Module.Fields["FK32305"].FieldElements[1][eFieldValueKey.Original] == "4015") {
                        return null;
                    }
                    isCorrectFlag = "4015";
                    break;
                case eModuleID.CurrentNACRS3:
                    if (Module.Fields["FK32304"].FieldElements[1][eFieldValueKey.Original] != "4002" ||
                        Module.Fields["FK32305"].FieldElements[1][eFieldValueKey.Original] == "4012") {
                        return null;
                    }
                    isCorrectFlag = "4012";
                    break;
            }

            // The flag and record key are passed as parameters, so the SQL text itself never
            // changes.
            cCommand updateStatement = new cCommand(eCommandType.TextAdHocQuery, 
                                "update VH_Status set IsCorrect = @isCorrect where RecordID = @recordID");
            updateStatement.Parameters.Include(new cParameter("@isCorrect", DbType.Int32, 0, isCorrectFlag));
            updateStatement.Parameters.Include(new cParameter("@recordID", DbType.Int64, 0, module.ModuleDataAccess.RecordKey));
            return updateStatement;
        }
        #region Event handling
        protected void OnUpdateGrouperProgressCount(int count) {
            // Does nothing when no handler is attached.
            UpdateGrouperProgressCount?.Invoke(count);
        }

        protected void OnUpdateGrouperProgress(int progress) {
            UpdateGrouperProgress?.Invoke(progress);
        }

        #endregion Event Handling
        #endregion Private Methods
    }
}
