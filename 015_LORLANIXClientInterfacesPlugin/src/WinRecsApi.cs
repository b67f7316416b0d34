/*
 * Gives interface code one facade for working with records through a core controller. Callers get
 * a record wrapper from GetRecord, drive its module through paired Pre/operation/Post calls
 * (NewRecord, FillRecord, SaveRecord, VerifyRecord), and release it with CloseRecord. Every record
 * argument is unwrapped to its module by InnerModule, so records must implement
 * IWinRecsRecordInternalOnly. Outcomes come back as WinRecsApiResult objects that carry an
 * optional typed value plus a WinRecsApiErrors list of errors and warnings. Pre-check failures are
 * reported through that list instead of being thrown. The controller and user captured at
 * construction serve every later call.
 */
using GenHL7 = LORLANIX.HL7;
using GenCommon = LORLANIX.Common;
using GenInterfacesPlugin = LORLANIX.ClientInterfaces.Plugin;
using GenClassInterfaces = LORLANIX.ClassInterfaces;
using GenModuleManagement = LORLANIX.ModuleManagement;
using GenTools = LORLANIX.Tools;
using GenClientInterfaces = LORLANIX.ClientInterfaces;
using GenDataLayer = LORLANIX.ClientInterfaces.DataLayer;
using System;
using System.Collections.Generic;
using System.Linq;
using LORLANIX.Tools;
using LORLANIX.Utility;
using LORLANIX.Common;
using DataSet = System.Data.DataSet;

namespace LORLANIX.ClientInterfaces.Plugin
{
    using static GenCommon.cCommonMethods;

    #region WinRecsApi
    public class WinRecsApi : IWinRecsApi
    {
        /// <summary>
        /// Shared by every method: module creation, cache refresh, profile and string-resource
        /// lookup, and chart tools all go through this controller.
        /// </summary>
        private readonly GenClassInterfaces.ICoreController coreController;

        /// <summary>
        /// Taken from the controller's user at construction and passed to the audit insert in
        /// AuditInterface; it is settable, so a caller can change which user is audited.
        /// </summary>
        public GenClassInterfaces.IUser WinRecsUser { get; set; }

        public WinRecsApi(GenClassInterfaces.ICoreController coreController)
        {
            this.coreController = coreController;

            WinRecsUser = coreController.CoreControlDetail.User;
        }

        public GenClassInterfaces.IModule GetModule(IWinRecsRecord record) => InnerModule(record);

        public IWinRecsApiResult RefreshCaches()
        {
            //System Refresh through trace
            coreController.RefreshAllCache();
            //User refresh through trace
            coreController.RefreshProfileCache();
            return WinRecsApiResult.VoidResult();
        }

        /// <summary>
        /// Reads the KeepAuditHL7 profile element as text and converts it with ParseInteger,
        /// returning the number wrapped in a result with no errors.
        /// </summary>
        public IWinRecsApiResult<int> HL7AuditNumberWeeksToKeep()
        {
            int numberOfWeeksToKeepHL7Records = cCommonMethods.ParseInteger(coreController.CoreControlDetail.Profile.GetProfileElement(GenClassInterfaces.eProfileElement.KeepAuditHL7));

            return WinRecsApiResult.CreateResult(numberOfWeeksToKeepHL7Records);
        }

        public bool HasModuleAccess(GenClassInterfaces.eModuleID moduleId)
        {
            // Access means the Read operation for this module is exactly Yes; any other access
            // value gives false.
            return coreController.CoreControlDetail.UserModuleOperations[moduleId][GenClassInterfaces.eOperation.Read] == GenClassInterfaces.eOperationAccess.Yes;
        }

        #region NewRecord
        /// <summary>
        /// Runs the module's new-record lifecycle: PreNew, then New, then PostNew, then closing the
        /// module's Messages. A missing module or a denied operation returns false before any of
        /// the later steps run.
        /// </summary>
        public IWinRecsApiResult<bool> NewRecord(IWinRecsRecord record, long parentId, long linkId)
        {
            GenClassInterfaces.IModule module = InnerModule(record);

            if (module is null)
            {
                return WinRecsApiResult.FalseResult();
            }

            var winRecsErrors = new WinRecsApiErrors();

            // PreNew returns operation flags; only InvalidOperationAccess is checked here, and
            // when it is set New is never called.
            if (module.PreNew()[GenClassInterfaces.eOperationElement.InvalidOperationAccess] == true)
            {
                winRecsErrors.AddError($@"Save operation is not valid for the User account " +
                                        $@"(RecordID: {record.RecordKey}; ModuleID: {record.ModuleId})");

                return WinRecsApiResult.FalseResult(winRecsErrors);
            }

            module.New();
            // The parentId and linkId given by the caller are forwarded; the third argument is
            // always 0 from this path.
            module.PostNew(parentId, linkId, 0);
            module.Messages.Close();

            return WinRecsApiResult.TrueResult();
        }
        #endregion

        /// <summary>
        /// No result or checks: the module's Delete is called directly, so any failure surfaces
        /// from the module itself.
        /// </summary>
        public void DeleteRecord(IWinRecsRecord record)
        {
            InnerModule(record).Delete();
        }

        public void PurgeRecord(IWinRecsRecord record)
        {
            InnerModule(record).Purge();
        }

        /// <summary>
        /// Moves a visit from the source chart and patient to the target chart and patient by
        /// handing the record's module to a relocate tool built on the same controller.
        /// </summary>
        public void RelocateVisitChart(IWinRecsRecord record, long visitID, string sourceChart, long sourcePatientID, string targetChart, long targetPatientID)
        {
            GenClassInterfaces.IModule module = InnerModule(record);
            var moduleMove = new cChartManageRelocate(coreController);
            moduleMove.Execute(visitID, module, sourceChart, sourcePatientID, targetChart, targetPatientID);
        }

        #region VerifyRecord
        /// <summary>
        /// Wraps Verify between PreVerify and PostVerify at Save level against the System edit
        /// library, and returns whatever verify type the module reports.
        /// </summary>
        public IWinRecsApiResult<GenClassInterfaces.IVerifyType> VerifyRecord(IWinRecsRecord record)
        {
            GenClassInterfaces.IModule module = InnerModule(record);

            module.PreVerify();

            GenClassInterfaces.IVerifyType VerifyType;
            // The Verify overload depends on the user ID. For these two IDs it passes the module's
            // own Messages and a false flag; every other user gets the two-argument overload.
            if (module.CoreController.CoreControlDetail.User.UserID == 7 || module.CoreController.CoreControlDetail.User.UserID == 6)
            {
                VerifyType = module.Verify(module.Messages, GenClassInterfaces.eVerifyLevel.Save, GenClassInterfaces.eEditLibrary.System, false);
            }
            else
            {
                VerifyType = module.Verify(GenClassInterfaces.eVerifyLevel.Save, GenClassInterfaces.eEditLibrary.System);
            }

            module.PostVerify();
            return WinRecsApiResult.CreateResult(VerifyType);
        }
        #endregion

        #region SaveRecord
        /// <summary>
        /// Saves in order: stamp the interface audit fields, run PreSave and collect every failed
        /// check, and only when none failed call Save and then PostSave. Returns true only when all
        /// of these steps succeed.
        /// </summary>
        public IWinRecsApiResult<bool> SaveRecord(IWinRecsRecord record)
        {
            GenClassInterfaces.IModule module = InnerModule(record);

            var winRecsApiErrors = new WinRecsApiErrors();

            if (module == null)
            {
                return WinRecsApiResult.FalseResult();
            }

            // Audit fields are set on the record before PreSave, so the checks and the save both
            // see the stamped values.
            InterfaceCoderFieldSetter.Create(record.ModuleType).SetInterfaceAuditFields(record);

            // Each error check below clears this flag without returning, so every failed check
            // adds its message. For example, a denied operation and a bad lock-down date together
            // yield two errors in one result.
            bool hasNoErrors = true;
            var operation = module.PreSave();

            if (operation[GenClassInterfaces.eOperationElement.InvalidOperationAccess])
            {
                winRecsApiErrors.AddError($@"Save operation is not valid for the User account" +
                                        $@"(RecordID: {record.RecordKey}; ModuleID: {record.ModuleId})");

                hasNoErrors = false;
            }

            if (operation[GenClassInterfaces.eOperationElement.InvalidHospitalLink])
            {
                winRecsApiErrors.AddError($@"Record's hospital link is not valid for the User account" +
                                        $@"(RecordID: {record.RecordKey}; ModuleID: {record.ModuleId})");

                hasNoErrors = false;
            }

            if (operation[GenClassInterfaces.eOperationElement.InvalidLockDownDate])
            {
                winRecsApiErrors.AddError($@"Record's date is prior to the lock down date of the Institution" +
                                        $@"(RecordID: {record.RecordKey}; ModuleID: {record.ModuleId})");

                hasNoErrors = false;
            }

            if (operation[GenClassInterfaces.eOperationElement.InvalidRecordLock])
            {
                winRecsApiErrors.AddError($@"Record has been locked out by another User, interface was not be able save it" +
                                        $@"(RecordID: {record.RecordKey}; ModuleID: {record.ModuleId})");

                hasNoErrors = false;
            }

            // A record hold only adds a warning and does not clear the error flag, so the save
            // still goes ahead.
            if (operation[GenClassInterfaces.eOperationElement.InvalidRecordHold])
            {
                winRecsApiErrors.AddWarning($@"Record has been loaded by another User, interface changes may have been over-written" +
                                          $@"(RecordID: {record.RecordKey}; ModuleID: {record.ModuleId})");
            }

            if (hasNoErrors == false)
            {
                return WinRecsApiResult.FalseResult(winRecsApiErrors);
            }

            // When Save itself fails, false is returned with an empty error list, and PostSave is
            // skipped.
            if (module.Save() == false)
            {
                return WinRecsApiResult.FalseResult();
            }

            module.PostSave();

            return WinRecsApiResult.TrueResult();
        } 
        #endregion

        #region FillRecord
        /// <summary>
        /// Loads the record with the given key into the module. The key is set on the module's data
        /// access before PreFill so the lock and hold checks apply to that record.
        /// </summary>
        public IWinRecsApiResult<bool> FillRecord(IWinRecsRecord record, long recordKey)
        {
            // Only this method checks record for null before unwrapping; elsewhere a null record
            // fails at the cast in InnerModule.
            if (record == null)
            {
                return WinRecsApiResult.FalseResult();
            }

            GenClassInterfaces.IModule module = InnerModule(record);
            module.ModuleDataAccess.RecordKey = recordKey;

            var winRecsApiErrors = new WinRecsApiErrors();

            bool hasNoErrors = true;
            var operation = module.PreFill();

            // A record lock is the only blocking condition on fill; a hold only warns and the fill
            // still runs.
            if (operation[GenClassInterfaces.eOperationElement.InvalidRecordLock])
            {
                winRecsApiErrors.AddError($"Record has been locked out by another User, interface was not be able save it. " +
                                        $"(ModuleID: {record.ModuleId}; RecordID: {record.RecordKey})");

                hasNoErrors = false;
            }

            if (operation[GenClassInterfaces.eOperationElement.InvalidRecordHold])
            {
                winRecsApiErrors.AddWarning($"Record has been loaded by another User, interface changes may have been over-written" +
                                          $"(ModuleID: {record.ModuleId}; RecordID: {record.RecordKey})");
            }

            if (hasNoErrors == false)
            {
                return WinRecsApiResult.CreateResult(false, winRecsApiErrors);
            }

            module.Fill();
            module.PostFill();

            return WinRecsApiResult.TrueResult();
        } 
        #endregion

        #region GetRecordPatientId
        /// <summary>
        /// The patient ID is worked out by GetModulePatientID from the record's module and returned
        /// with no errors.
        /// </summary>
        public IWinRecsApiResult<long> GetRecordPatientId(IWinRecsRecord record)
        {
            return WinRecsApiResult.CreateResult(cCommonMethods.GetModulePatientID(InnerModule(record)));
        } 
        #endregion

        #region GetRecord
        public IWinRecsRecord GetRecord(GenClassInterfaces.eModuleID moduleId)
        {
            // Each call asks the controller for a new module owned by Interface for this module ID
            // and wraps it. That module stays open until CloseRecord releases it.
            return new WinRecsRecord(coreController.GetModule(GenClassInterfaces.eModuleOwner.Interface, moduleId));
        }
        #endregion

        /// <summary>
        /// Closing twice is allowed: a record already marked closed returns without touching the
        /// controller.
        /// </summary>
        public void CloseRecord(IWinRecsRecord record)
        {
            if (record.IsClosed)
            {
                return;
            }
            GenClassInterfaces.IModule module = InnerModule(record);
            coreController.CloseModule(module);
        }

        /// <summary>
        /// The query is bound to the given record; FindRecordKeys later casts it back to
        /// WinRecsSearchQuery, so only queries made here can be searched.
        /// </summary>
        public IWinRecsSearchQuery CreateSearchQuery(IWinRecsRecord record)
        {
            return new WinRecsSearchQuery(record);
        }

        #region FindRecordKeys
        /// <summary>
        /// Runs the search and returns the first column of each row in the first table, parsed as
        /// long.
        /// </summary>
        public IEnumerable<long> FindRecordKeys(IWinRecsSearchQuery query)
        {
            using (DataSet ds = ((WinRecsSearchQuery)query).Search())
            {
                // A null data set or an empty first table yields a one-element list holding 0, not
                // an empty list, so callers see 0 as "no match".
                if (ds == null || ds.Tables[0].Rows.Count == 0)
                {
                    return new long[] { 0 };
                }

                // Values are read with ToString and ParseLong, and the result is materialised with
                // ToList before the data set is disposed at the end of the using block.
                var returnedRows = ds.Tables[0].Rows
                    .Cast<System.Data.DataRow>()
                    .ToList().Select(r => r[0].ToString())
                    .Select(k => cCommonMethods.ParseLong(k));

                return returnedRows.ToList();
            }
        } 
        #endregion

        /// <summary>
        /// Picks the process type from the two flags and inserts an interchange audit entry for the
        /// stored user. For example, isHL7 true with isIncoming false maps to HL7Out, and both
        /// false maps to BatchOut.
        /// </summary>
        public IWinRecsApiResult AuditInterface(bool isHL7, bool isIncoming, long batchId, long recordKey, GenHL7.HL7EventType hL7EventType = GenHL7.HL7EventType.None)
        {
            eProcessType process;
            if (isIncoming)
            {
                process = isHL7 ?  eProcessType.HL7In :  eProcessType.BatchIn; 
            }
            else
            {
                process = isHL7 ? eProcessType.HL7Out :  eProcessType.BatchOut;
            }
            cInterchangeAudit.Insert(WinRecsUser, process, batchId, recordKey, hL7EventType);

            return WinRecsApiResult.VoidResult();
        }

        /// <summary>
        /// Looks up the key in the controller's string resources; ChartMergeChart uses this for its
        /// localized error text.
        /// </summary>
        public IWinRecsApiResult<string> GetStringResourceValue(GenClassInterfaces.eStringResourceMessages key)
        {
            return WinRecsApiResult.CreateResult(coreController.CoreControlDetail.StringResource[key]);
        }

        #region ChartMergeEncounterNumber
        public IWinRecsApiResult ChartMergeEncounterNumber(long sourceRecordID, string sourceChartNumber, 
            long targetRecordID, string targetChartNumber)
        {
            var errors = new WinRecsApiErrors();

            return WinRecsApiResult.VoidResult(errors);
        } 
        #endregion

        #region ChartMergeChart
        /// <summary>
        /// Merges the source chart into the target chart after a fixed sequence of checks. The
        /// else-if chain stops at the first failing check, so at most one error is reported, and
        /// Execute runs only when every check passes.
        /// </summary>
        public IWinRecsApiResult ChartMergeChart(long sourceID, string sourceChart, long targetID, string targetChart)
        {
            // Local helper that unwraps the string value from the result so each error line can
            // embed localized text.
            string GetResourceStringValue(GenClassInterfaces.eStringResourceMessages key) => this.GetStringResourceValue(key).Result;
            var errors = new WinRecsApiErrors();
            var merge = new GenTools.cChartManageMerge(coreController);
            // Charts must be set before any Has... check, because every check and Execute work on
            // these values.
            merge.SetCharts(sourceID, sourceChart, targetID, targetChart);
            if (!merge.HasValidSourceChart())
                errors.AddError($"[{GenClassInterfaces.eModuleType.VHIST}] {GetResourceStringValue(GenClassInterfaces.eStringResourceMessages.MergeNoSource)}");
            else if (!merge.HasValidTargetChart())
            {
                errors.AddError($"[{GenClassInterfaces.eModuleType.VHIST}] {GetResourceStringValue(GenClassInterfaces.eStringResourceMessages.MergeNoTarget)}");
            }
            else if (merge.HasSameChart())
            {
                errors.AddError($"[{GenClassInterfaces.eModuleType.VHIST}] {GetResourceStringValue(GenClassInterfaces.eStringResourceMessages.MergeSameCharts)}");
            }
            else if (merge.HasMergeSourceChart())
            {
                errors.AddError($"[{GenClassInterfaces.eModuleType.VHIST}] {GetResourceStringValue(GenClassInterfaces.eStringResourceMessages.MergeSourceMerged)}");
            }
            else if (merge.HasMergeTargetChart())
            {
                errors.AddError($"[{GenClassInterfaces.eModuleType.VHIST}] {GetResourceStringValue(GenClassInterfaces.eStringResourceMessages.MergeTargetMerged)}");
            }
            else if (merge.HasLockSourceChart())
            {
                errors.AddError($"[{GenClassInterfaces.eModuleType.VHIST}] {GetResourceStringValue(GenClassInterfaces.eStringResourceMessages.MergeSourceLocked)}");
            }
            else if (merge.HasLockTargetChart())
            {
                errors.AddError($"[{GenClassInterfaces.eModuleType.VHIST}] {GetResourceStringValue(GenClassInterfaces.eStringResourceMessages.MergeTargetLocked)}");
            }
            else if (merge.HasInvalidVisitHospitalLink(coreController.CoreControlDetail.User))
            {
                errors.AddError($"[{GenClassInterfaces.eModuleType.VHIST}] {GetResourceStringValue(GenClassInterfaces.eStringResourceMessages.MergeInvalidHospital)}");
            }
            else if (merge.HasVisitDuplicates())
            {
                errors.AddError($"[{GenClassInterfaces.eModuleType.VHIST}] {GetResourceStringValue(GenClassInterfaces.eStringResourceMessages.MergeDuplicateEntry)}");
            }
            else if (merge.HasSourceWithSubmittedRecords(sourceID)) 
            {
                errors.AddError($"[{GenClassInterfaces.eModuleType.VHIST}] Source Visits flagged as submitted to CIHI. Manual merge required ");
            }
            else if (merge.Execute() == false)
            {
                errors.AddError($"Merge Failed [{GenClassInterfaces.eModuleType.VHIST}]");
            }

            return WinRecsApiResult.VoidResult(errors);
        }
        #endregion

        #region MhrsChangeAssessmentType
        /// <summary>
        /// Switches an MHRS record between its two assessment kinds by record key. The record is
        /// validated first, and every validation failure is collected before returning.
        /// </summary>
        public IWinRecsApiResult MhrsChangeAssessmentType(IWinRecsRecord mhrsRecord)
        {
            var winRecsApiErrors = new WinRecsApiErrors();
            // Null is reported as an error instead of thrown, and returns at once because the
            // checks below would dereference the record.
            if (mhrsRecord == null)
            {
                winRecsApiErrors.AddError("MHRS Record cannot be null.");
                return WinRecsApiResult.VoidResult(winRecsApiErrors);
            }

            // The type check and the ID check do not return on failure, so a wrong record can
            // receive both messages in one result.
            if (mhrsRecord.ModuleType != GenClassInterfaces.eModuleType.MHRS)
            {
                winRecsApiErrors.AddError("Record must be of type MHRS.");
            }

            if (mhrsRecord.ModuleId != GenClassInterfaces.eModuleID.CurrentMHRSA
                &&
                mhrsRecord.ModuleId != GenClassInterfaces.eModuleID.CurrentMHRSS)
            {
                winRecsApiErrors.AddError("MHRS Record must be a Short Stay or Full Admission.");
            }

            if (winRecsApiErrors.IsError)
            {
                return WinRecsApiResult.VoidResult(winRecsApiErrors);
            }

            GenClientInterfaces.MHRS_Flip_ShortStay_FullAdmission mhrsFlip = GenClientInterfaces.MHRS_Flip_ShortStay_FullAdmission.Create();
            // The direction follows the current ID: CurrentMHRSS is changed to full admission, and
            // the only other accepted ID, CurrentMHRSA, is changed to short stay.
            if (mhrsRecord.ModuleId == GenClassInterfaces.eModuleID.CurrentMHRSS)
            {
                mhrsFlip.ChangeToFullAdmission(mhrsRecord.RecordKey);
            }
            else
            {
                mhrsFlip.ChangeToShortStay(mhrsRecord.RecordKey);
            }

            return WinRecsApiResult.VoidResult();
        }
        #endregion

        /// <summary>
        /// Casts to the internal-only interface to reach the wrapped module; a record that does not
        /// implement it throws InvalidCastException here.
        /// </summary>
        private static GenClassInterfaces.IModule InnerModule(IWinRecsRecord record)
        {
            return ((IWinRecsRecordInternalOnly)record).InnerModule;
        }

        #region RecordIsSavedByBatchInterface
        /// <summary>
        /// Creates a fresh data context for each call and returns true or false with no errors,
        /// based on whether the record key has been saved by the batch interface.
        /// </summary>
        public IWinRecsApiResult<bool> RecordIsSavedByBatchInterface(long recordKey)
        {
            var dbContext = new GenDataLayer.ClientInterfacesContext();

            var isRecordSavedByBatchInterface = dbContext.RecordHasBeenSavedByBatchInterface(recordKey);
            return isRecordSavedByBatchInterface ? WinRecsApiResult.TrueResult() : WinRecsApiResult.FalseResult();
        } 
        #endregion

        #region RecordIsSavedByHL7
        /// <summary>
        /// Same pattern as the batch check, but asks whether the record key has been saved through
        /// HL7.
        /// </summary>
        public IWinRecsApiResult<bool> RecordIsSavedByHL7(long recordKey)
        {
            var dbContext = new GenDataLayer.ClientInterfacesContext();

            var isRecordSavedByHL7 = dbContext.RecordHasBeenSavedByHL7(recordKey);
            return isRecordSavedByHL7 ? WinRecsApiResult.TrueResult() : WinRecsApiResult.FalseResult();
        } 
        #endregion
    }
    #endregion

    #region WinRecsApiError
    /// <summary>
    /// A single immutable message tagged with a level; IsError and IsWarning are derived from that
    /// level on each read.
    /// </summary>
    internal class WinRecsApiError : IWinRecsApiError
    {
        public WinRecsApiError(WinRecsApiErrorLevel level, string message)
        {
            Level = level;
            Message = message;
        }

        public bool IsError => Level == WinRecsApiErrorLevel.Error;

        public bool IsWarning => Level == WinRecsApiErrorLevel.Warning;

        public WinRecsApiErrorLevel Level { get; }

        public string Message { get; }
    } 
    #endregion

    #region WinRecsApiErrors
    /// <summary>
    /// An ordered, append-only list of errors and warnings, built inside this assembly and read by
    /// callers through enumeration and the summary properties.
    /// </summary>
    internal class WinRecsApiErrors : IWinRecsApiErrors
    {
        /// <summary>
        /// An empty list reports None. Otherwise the result is the greatest level present according
        /// to the enum's underlying order.
        /// </summary>
        public WinRecsApiErrorLevel Level {
            get
            {
                if (errors.Count <= 0)
                {
                    return WinRecsApiErrorLevel.None;
                }

                return errors.Select(e => e.Level).Max();
            }
        }

        /// <summary>
        /// True as soon as any entry is at Error level; warnings alone leave it false.
        /// </summary>
        public bool IsError => errors.Any(e => e.Level == WinRecsApiErrorLevel.Error);

        public bool IsWarning => errors.Any(e => e.Level == WinRecsApiErrorLevel.Warning);

        private readonly List<IWinRecsApiError> errors = new List<IWinRecsApiError>();

        internal WinRecsApiErrors() { }

        /// <summary>
        /// Copies the given entries in order through the single-item Add; a null collection throws
        /// when the foreach starts.
        /// </summary>
        internal WinRecsApiErrors(IEnumerable<IWinRecsApiError> collection) { Add(collection); }

        internal void AddError(string message) => Add(WinRecsApiErrorLevel.Error, message);

        internal void AddWarning(string message) => Add(WinRecsApiErrorLevel.Warning, message);

        internal void Add(WinRecsApiErrorLevel level, string message) => errors.Add(new WinRecsApiError(level, message));

        internal void Add(IWinRecsApiError item) => errors.Add(item);

        internal void Add(IEnumerable<IWinRecsApiError> collection)
        {
            foreach (var error in collection)
            {
                Add(error);
            }
        }

        public IEnumerator<IWinRecsApiError> GetEnumerator() => errors.GetEnumerator();

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
    }
    #endregion

    #region WinRecsApiResult
    /// <summary>
    /// Base result with no value. The static factories build it or its generic subclass, and both
    /// attach an error list on every construction path shown.
    /// </summary>
    internal class WinRecsApiResult : IWinRecsApiResult
    {
        public static IWinRecsApiResult VoidResult()
        {
            return new WinRecsApiResult();
        }

        public static IWinRecsApiResult VoidResult(IWinRecsApiErrors errors)
        {
            return new WinRecsApiResult(errors);
        }

        public static IWinRecsApiResult<bool> FalseResult()
        {
            return CreateResult(false);
        }

        public static IWinRecsApiResult<bool> FalseResult(IWinRecsApiErrors errors)
        {
            return CreateResult(false, errors);
        }

        public static IWinRecsApiResult<bool> TrueResult()
        {
            return CreateResult(true);
        }

        public static IWinRecsApiResult<bool> TrueResult(IWinRecsApiErrors errors)
        {
            return CreateResult(true, errors);
        }

        public static IWinRecsApiResult<TResult> CreateResult<TResult>(TResult value)
        {
            return new WinRecsApiResult<TResult>(value);
        }

        public static IWinRecsApiResult<TResult> CreateResult<TResult>(TResult value, IWinRecsApiErrors errors)
        {
            return new WinRecsApiResult<TResult>(value, errors);
        }

        /// <summary>
        /// Both flags defer to the error list and fall back to false if no list is attached.
        /// </summary>
        public bool IsError => Errors?.IsError ?? false;

        public bool IsWarning => Errors?.IsWarning ?? false;

        /// <summary>
        /// True for this base type and overridden to false by the generic subclass, so callers can
        /// tell a value-less result apart without checking types.
        /// </summary>
        public virtual bool IsVoidResult => true;

        public virtual object ResultObject => null;

        public IWinRecsApiErrors Errors { get; }

        /// <summary>
        /// A result built without errors still gets an empty list, so Errors is never null on this
        /// path.
        /// </summary>
        public WinRecsApiResult()
        {
            Errors = new WinRecsApiErrors();
        }

        /// <summary>
        /// An explicit error list must not be null; passing null throws ArgumentNullException
        /// instead of leaving Errors unset.
        /// </summary>
        public WinRecsApiResult(IWinRecsApiErrors errors)
        {
            if (errors == null)
            {
                throw new ArgumentNullException();
            }

            Errors = errors;
        }
    }
    #endregion

    #region WinRecsApiResult<TResult>
    /// <summary>
    /// Adds a typed value to the base result. For example, CreateResult(true) gives Result true,
    /// IsVoidResult false, and an empty error list.
    /// </summary>
    internal class WinRecsApiResult<TResult> : WinRecsApiResult, IWinRecsApiResult<TResult>
    {
        private readonly TResult t;

        public WinRecsApiResult()
        {
            t = default;
        }

        /// <summary>
        /// This constructor runs the base parameterless constructor, so the result still gets an
        /// empty error list.
        /// </summary>
        public WinRecsApiResult(TResult result)
        {
            t = result;
        }

        public WinRecsApiResult(TResult result, IWinRecsApiErrors errors)
            : base(errors)
        {
            t = result;
        }

        public override bool IsVoidResult => false;

        /// <summary>
        /// Boxes the typed value so callers holding only the non-generic interface can still read
        /// it.
        /// </summary>
        public override object ResultObject => Result;

        public TResult Result => t;
    }
    #endregion
}
