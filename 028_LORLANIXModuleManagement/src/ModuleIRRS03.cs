/*
 * Specializes the shared cModule record lifecycle (fill, new, edit, save, delete, verify) for the
 * IRRS record type. Most of its state lives in status codes written to field element 1 of
 * FK704503, FK704504, FK704505 and FK704506, which later hooks read back to decide prompts and
 * defaults. Two private members carry state between calls. IsUpdateFieldChange is set by
 * OnUpdateValue and PostNew, reset by Fill, and read during PreSave. IsSubmitFlagSet is set by
 * SetPendingSubmit or SetPendingCorrect and makes PostSave close the record. Verify writes
 * FK704503 from the verify result, and the VerifyType property maps that code back to a result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.Utility;
using LORLANIX.Utils.Logging;
using LORLANIX.DataAccess;
using LORLANIX.EditsRules;
using LORLANIX.GrouperEngine;

namespace LORLANIX.ModuleManagement
{
    internal class ModuleIRRS03 : cModule
    {
        #region Constructors
        //********************************************************************
        /// <summary> Constructor </summary>
        /// <param name="userID">User ID</param>
        /// <param name="coreController">ICoreController object reference</param>
        /// <param name="moduleElement">IModuleElement object reference</param>
        /// <param name="moduleDataAccess">IModuleDataAccess object reference</param>
        /// <param name="moduleTrigger">IModuleTrigger object reference</param>
        /// <param name="moduleGrouper">IModuleGrouper object reference</param>
        //********************************************************************
        internal ModuleIRRS03(long userID, ICoreController coreController, IModuleElement moduleElement, IModuleDataAccess moduleDataAccess,
            IModuleTrigger moduleTrigger, IModuleGrouper moduleGrouper) :
            base(userID, coreController, moduleElement, moduleDataAccess, moduleTrigger, moduleGrouper, new IRRS_RuleSetFactory())
        {
            // Sets ModuleTitleField to 1 on FK700305; no other field's title flag is set in this
            // class.
            Fields["FK700305"].FieldDetail.ModuleTitleField = 1;
            // Both pieces of private state start cleared, so a module that is never filled still
            // behaves as if no field was edited and no submit is pending.
            IsUpdateFieldChange = 0;
            IsSubmitFlagSet = false;
        }
        #endregion

        #region Constants
        //********************************************************************
        /// <summary> Is Update Field Change Value </summary>
        //********************************************************************
        private int IsUpdateFieldChange { get; set; }
        //********************************************************************
        /// <summary> Flag check submit </summary>
        //********************************************************************
        private bool IsSubmitFlagSet { get; set; }
        #endregion

        #region Properties
        //********************************************************************
        /// <summary> Verify Type </summary>
        //********************************************************************
        public override IVerifyType VerifyType
        {
            // Recomputed from the field on every read, so the result always follows the latest
            // value written to FK704503, including writes made by Verify in the same save.
            get
            {
                // Only VerifyTypeSystem is changed below; the second constructor value stays Pass
                // on every path.
                IVerifyType verifyType = new cVerifyType(eVerifyType.Pass, eVerifyType.Pass);

                //UAT1-5410: HD Ambulatory visit - detailed analysis and editing 
                if (ModuleElement.RecordElement.RecordState == eRecordState.Idle)
                    return verifyType;

                // Round trip with Verify: Verify writes 335501 for Pass or Warn, 335502 for Idle
                // and 335503 for Error or Information. Read back, 335501 gives Pass, 335502 gives
                // Idle, and 335503 reaches the default and gives Information. A Warn result is
                // therefore read back as Pass, and an Error result as Information.
                switch ((string)this.Fields["FK704503"].FieldElements[1][eFieldValueKey.System])
                {
                    // The 335504 code that PostNew writes into a new record is also read back as
                    // Pass.
                    case "335504":
                    case "335501":
                        verifyType.VerifyTypeSystem = eVerifyType.Pass;
                        break;
                    case "335502":
                        verifyType.VerifyTypeSystem = eVerifyType.Idle;
                        break;
                    // Any other code, including an empty value, gives Information.
                    default:
                        verifyType.VerifyTypeSystem = eVerifyType.Information;
                        break;
                }
                // Because of the early return and this switch, the property only ever reports
                // Pass, Idle or Information.
                return verifyType;
            }
        }
        #endregion

        #region Methods
        #region Methods - Public
        //********************************************************************
        /// <summary> Module Fill </summary>
        //********************************************************************
        public override void Fill()
        {
            // Cleared before loading so that a submit flag left over from the previous record
            // cannot make PostSave close the record being loaded.
            IsSubmitFlagSet = false;
            IsNoVerify = false;

            // Get LinkID from RecordKey
            List<long> linkEnctrID = cGetLinkID.Execute(this.ModuleDataAccess.RecordKey);
            // The lookup result is indexed directly: element 0 is the link key and element 1 the
            // encounter key. A list with fewer than two entries throws ArgumentOutOfRangeException
            // here.
            this.ModuleDataAccess.LinkKey = linkEnctrID[0];
            this.ModuleDataAccess.EnctrKey = linkEnctrID[1];

            //UAT 1604 - need this to keep the fill from using MRN\CIS (for Canada)as the patient name
            base.Fill();
            // Reset after base.Fill rather than before it, so the loaded record always starts with
            // no counted edits, whatever happened during the fill.
            IsUpdateFieldChange = 0;
        }

        //********************************************************************
        /// <summary> Module Post Fill </summary>
        /// <returns>Operation Element</returns>
        //********************************************************************
        public override IOperationElement PostFill()
        {
            // new element
            cOperationElement operationElement = new cOperationElement
            {
                [eOperationElement.IsChartUpdatePending] = CheckChartUpdatePending(),
                [eOperationElement.InvalidLockDownDate] = cCheckInvalidLockDownDate.Execute(this.CoreController.CoreControlDetail.Profile.GetProfileElement(this.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.LockDownDate), this),

                [eOperationElement.IsFileCreate] = CheckFileCreate(),
                [eOperationElement.IsNoVerifyClinicHist] = CheckHistoricalNoVerify()
            };

            // parent element
            operationElement.Import(base.PostFill());

            // Both keys are parsed from the loaded fields rather than taken from ModuleDataAccess,
            // and they feed the defaulting calls below.
            long patientKey = cCommonMethods.ParseLong(Fields["FK700103"].FieldElements[1][eFieldValueKey.System]);
            long encounterKey = cCommonMethods.ParseLong(Fields["FK700108"].FieldElements[1][eFieldValueKey.System]);
            // Three cases. A module-owned record the user has not saved yet gets defaulted. A
            // module-owned record that has been saved reloads its synced patient, encounter and
            // discharge data. A record the module does not own gets neither.
            if (this.ModuleOwner == eModuleOwner.Module && this.GetUserSaved() == eUserSavedStatus.Unknown)
            {
                cDefaultIRRS01.Execute(this, patientKey, encounterKey);

                // Default 3M common field
                string profileElement = this.CoreController.CoreControlDetail.Profile.GetProfileElement(this.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.FieldDisableBehaviour);
                // The profile's FieldDisableBehaviour value is passed through so the assessment
                // defaulting can apply it.
                cDefaultAssessmentIRRS.Execute(this, patientKey, profileElement);

                cDefaultIRRS05.Execute(this, encounterKey);

            }
            else if (this.ModuleOwner == eModuleOwner.Module)
            {
                // The three sync loads run in the order patient, encounter, discharge.
                cLoadSyncPatientIRRS.Execute(this);
                cLoadSyncEncounterIRRS.Execute(this);
                cLoadSyncDischargeIRRS.Execute(this);
            }

            // default MRT
            cDefaultCoderNumber.Execute(this, "FK700407");

            // Stamps the input date, time and user only if they are not already filled; see
            // SetInputFields.
            SetInputFields();

            DefaultVolume();
            return operationElement;
        }

        //********************************************************************
        /// <summary> Module Pre New </summary>
        /// <returns>Operation Element</returns>
        //********************************************************************
        public override IOperationElement PreNew()
        {
            // Same resets as in Fill, so a new record never inherits the submit or no-verify state
            // of the record shown before it.
            IsSubmitFlagSet = false;
            IsNoVerify = false;

            //do the opposite of Pre-Save(Master and Auto-Save)
            //new element
            cOperationElement operationElement = new cOperationElement
            {
                [eOperationElement.NeedDefaultLink] = true
            };

            //parent element
            operationElement.Import(base.PreNew());
            // NeedDefaultLink is set before the base element is imported.
            return operationElement;
        }

        //********************************************************************
        /// <summary> Module Post New </summary>
        /// <param name="parentID">Parent ID</param>
        /// <param name="linkID">LinkID</param>
        /// <param name="enctrID">Encounter ID</param>
        /// <returns>Operation Element</returns>
        //********************************************************************
        public override IOperationElement PostNew(long parentID, long linkID, long enctrID)
        {
            //set key fields
            //case 1551 - corrected the following 2 lines so that the current record ID for assessment is correct 
            this.ModuleDataAccess.LinkKey = linkID;
            // The encounter key is taken from the module's current RecordKey, and the incoming
            // enctrID value is replaced before it is used.
            enctrID = this.ModuleDataAccess.RecordKey;
            this.ModuleDataAccess.EnctrKey = enctrID;
            // Status codes a new record starts with. 704506 gets 335531, 704505 gets 335521,
            // 704504 gets 335514 and 704503 gets 335504; VerifyType reads 335504 back as Pass.
            Fields["FK700001"].FieldElements[1][eFieldValueKey.System] = 700000.ToString();
            Fields["FK700002"].FieldElements[1][eFieldValueKey.System] = 700002.ToString();
            Fields["FK704502"].FieldElements[1][eFieldValueKey.System] = "0";
            Fields["FK704506"].FieldElements[1][eFieldValueKey.System] = "335531";
            // Review 
            Fields["FK704505"].FieldElements[1][eFieldValueKey.System] = "335521";
            // Data Ready
            Fields["FK704504"].FieldElements[1][eFieldValueKey.System] = "335514";
            //Default Verify Status to Not Verify
            Fields["FK704503"].FieldElements[1][eFieldValueKey.System] = "335504";
            //set chart collection status field
            Fields["FK700110"].FieldElements[1][eFieldValueKey.System] = "330003";
            //clear Reject field
            if (cCommonMethods.ParseLong(Fields["FK700111"].FieldElements[1][eFieldValueKey.System]) > 0)
                Fields["FK700111"].FieldElements[1][eFieldValueKey.System] = "0";

            //default new IRRS record
            cDefaultIRRS01.Execute(this, linkID, enctrID);

            // Default 3M common field
            string profileElement = this.CoreController.CoreControlDetail.Profile.GetProfileElement(this.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.FieldDisableBehaviour);
            // The assessment defaulting receives linkID in the position where PostFill passes the
            // parsed patient key.
            cDefaultAssessmentIRRS.Execute(this, linkID, profileElement);

            // The chart defaulting is keyed on FK700305 parsed as a long, so it runs after
            // cDefaultIRRS01 and the assessment defaulting above have had the chance to fill that
            // field.
            cDefaultChartIRRS01.Execute(this, cCommonMethods.ParseLong(Fields["FK700305"].FieldElements[1][eFieldValueKey.System]));

            // default MRT
            cDefaultCoderNumber.Execute(this, "FK700407");

            // Defaulting runs before SetInputFields, so that method's date check sees the
            // defaulted values.
            DefaultVolume();

            SetInputFields();

            // The value 2 freezes the counter, because OnUpdateValue only changes it while it is
            // not 2. It also makes the first PreSave on a created file set FK704506 to 335532 in
            // CheckUpdatePendingPrompt.
            IsUpdateFieldChange = 2;
            return base.PostNew(parentID, linkID, linkID);
        }

        //********************************************************************
        /// <summary> Module Pre Edit </summary>
        /// <returns>Operation Element</returns>
        //********************************************************************
        public override IOperationElement PreEdit()
        {
            // Built from scratch so that every flag set below is present before the base element
            // is imported.
            cOperationElement operationElement = new cOperationElement();

            // The lockdown check gets the profile's LockDownDate value and this module.
            operationElement[eOperationElement.InvalidLockDownDate] = cCheckInvalidLockDownDate.Execute(this.CoreController.CoreControlDetail.Profile.GetProfileElement(this.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.LockDownDate), this);

            // The two historical flags are exclusive: a record that may not be saved is marked
            // no-save, and only otherwise is the no-verify state reported.
            if (CheckHistoricalNoSave())
                operationElement[eOperationElement.IsNoSaveClinicHist] = true;
            else
                operationElement[eOperationElement.IsNoVerifyClinicHist] = IsNoVerify;

            // The base element is imported last.
            operationElement.Import(base.PreEdit());

            return operationElement;
        }

        //********************************************************************
        /// <summary> Module Pre Save </summary>
        /// <returns>Operation Element</returns>
        //********************************************************************
        public override IOperationElement PreSave()
        {
            //UAT 277, I3 defaulting should not run when the rule set is called via
            // a batch edit file correction
            if (!IsBatchVerify && CheckFileCorrectAuto())
                SetFileCorrection();

            // The optional file-correction step above runs before any check here, so any change it
            // makes to FK704506 is seen by CheckUpdatePendingPrompt.
            cOperationElement operationElement = new cOperationElement();

            operationElement[eOperationElement.InvalidLockDownDate] = cCheckInvalidLockDownDate.Execute(this.CoreController.CoreControlDetail.Profile.GetProfileElement(this.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.LockDownDate), this);
            // The duplicate-record warning comes from the private CheckDuplicate method below.
            operationElement[eOperationElement.WarnDuplicateRecord] = CheckDuplicate();
            // The order of these three calls matters. The submit check writes FK704504 and may
            // call SetComplete. The update check then rewrites FK704506, and the correct check
            // reads FK704506 afterwards. For example, with FK704505 at 335522, IsUpdateFieldChange
            // at 2 and VerifyType Pass, the update check sets 335532 and returns false, and the
            // correct check then returns true.
            operationElement[eOperationElement.IsSubmitPendingPrompt] = CheckSubmitPendingPrompt();
            operationElement[eOperationElement.IsUpdatePendingPrompt] = CheckUpdatePendingPrompt();
            operationElement[eOperationElement.IsCorrectPendingPrompt] = CheckCorrectPendingPrompt();

            // Same exclusive choice between no-save and no-verify as in PreEdit.
            if (CheckHistoricalNoSave())
                operationElement[eOperationElement.IsNoSaveClinicHist] = true;
            else
                operationElement[eOperationElement.IsNoVerifyClinicHist] = IsNoVerify;

            // The base element is imported last.
            operationElement.Import(base.PreSave());
            return operationElement;
        }

        //********************************************************************
        /// <summary> Commands events</summary>
        /// <returns> Commands object </returns>
        //********************************************************************
        public override ICommands Commands()
        {
            // The IRRS commands are added to the base command set.
            ICommands commands = base.Commands();

            // 3M Scenary 
            if (VerifyType.VerifyTypeSystem == eVerifyType.Information && Fields["FK704505"].FieldElements[1][eFieldValueKey.System] == "335521")
            {
                // Added only when VerifyType reports Information and FK704505 still holds 335521.
                // It uses the link key, the record key and FK700005.
                commands.Import(cSetAssessmentLinkErrorIRRS.Execute(ModuleDataAccess.LinkKey, ModuleDataAccess.RecordKey, Fields["FK700005"].FieldElements[1][eFieldValueKey.System]));
            }

            // Added on every save. The stored procedure's @linkID parameter is filled from the
            // valid value of FK700103, the same field PostFill parses as the patient key. The size
            // is given as 0.
            cCommand cmdSetCurrentIRRS = new cCommand(eCommandType.StoredProcedure, "SetCurrentFlagIRRS");
            cmdSetCurrentIRRS.Parameters.Include(new cParameter("@linkID", System.Data.DbType.Int64, 0, cCommonMethods.GetFieldValidValue(this, "FK700103", 1)));
            commands.Include(cmdSetCurrentIRRS);

            // The returned set holds the base commands, then the optional link-error commands,
            // then the SetCurrentFlagIRRS call.
            return commands;
        }

        //********************************************************************
        /// <summary> Module Post Save </summary>
        /// <returns>Operation Element</returns>
        //********************************************************************
        public override IOperationElement PostSave()
        {
            //new element
            cOperationElement operationElement = new cOperationElement();

            //parent element
            operationElement.Import(base.PostSave());

            //case22379 force close for submit
            if (IsSubmitFlagSet)
            {
                // Runs only after a submit or correction was requested. It returns the module to
                // idle, closes its messages and clears the record key before raising the events,
                // so event handlers see a key of 0.
                ModuleAction = eModuleAction.Idle;
                Messages.Close();

                //clear record key
                ModuleDataAccess.RecordKey = 0;

                //Fire all required event
                OnUpdateRecordState(eRecordState.Idle);
                // The events fire in this order: record state, record info, record deleted, module
                // title.
                OnRecordInfoChanged();
                OnRecordDeleted();
                OnModuleTitleChanged(ModuleElement.ModuleTitle);
                // IsSubmitFlagSet itself is not cleared here; Fill and PreNew clear it.
                IsUpdateValue = false;
            }


            // The base element was imported at the start of the method, before any close.
            return operationElement;
        }

        //********************************************************************
        /// <summary> Module Pre Delete </summary>
        /// <returns>Operation Element</returns>
        //********************************************************************
        public override IOperationElement PreDelete()
        {
            // Built from scratch so that every flag set below is present before the base element
            // is imported.
            cOperationElement operationElement = new cOperationElement();

            // The same lockdown check as in PreEdit and PreSave.
            operationElement[eOperationElement.InvalidLockDownDate] = cCheckInvalidLockDownDate.Execute(this.CoreController.CoreControlDetail.Profile.GetProfileElement(this.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.LockDownDate), this);

            // A record that passes the link-file check is reported as submitted, and the
            // file-correction check is then skipped. Otherwise, a record whose file was created
            // (FK704505 at 335522) is reported as pending a correction delete.
            if (cCheckAssessmentLinkFileIRRS.Execute(this.ModuleDataAccess.LinkKey, this.ModuleDataAccess.RecordKey, Fields["FK700005"].FieldElements[1][eFieldValueKey.System].ToString()))
                operationElement[eOperationElement.IsRecordSubmit] = true;
            else if (CheckFileCorrectDelete())
                operationElement[eOperationElement.IsCorrectPendingDelete] = true;

            // The base element is imported last.
            operationElement.Import(base.PreDelete());
            return operationElement;
        }

        //********************************************************************
        /// <summary>
        /// Delete Module
        /// </summary>
        //********************************************************************
        public override void Delete()
        {
            // Repeats the PreDelete check, so a record for which it returns true is not deleted
            // even when Delete is called without PreDelete.
            if (cCheckAssessmentLinkFileIRRS.Execute(this.ModuleDataAccess.LinkKey, this.ModuleDataAccess.RecordKey, Fields["FK700005"].FieldElements[1][eFieldValueKey.System].ToString()))
                return;

            // The IRRS post-delete action runs only after base.Delete returns.
            base.Delete();

            //perform post-delete action
            cRecordDeleteIRRS.Execute(this);
        }

        //********************************************************************
        /// <summary> Purge </summary>
        //********************************************************************
        public override void Purge()
        {
            // The arguments are passed in the order record key, then link key.
            cPurgeIRRS.Execute(this.ModuleDataAccess.RecordKey, this.ModuleDataAccess.LinkKey);
        }

        //********************************************************************
        /// <summary> Verify </summary>
        /// <returns>IOperationElement interface</returns>
        //********************************************************************
        public override IOperationElement PreVerify()
        {
            // Reports the no-verify state, then adds the base element.
            cOperationElement operationElement = new cOperationElement()
            {
                [eOperationElement.IsNoVerifyClinicHist] = IsNoVerify
            };

            // The base element is imported last.
            operationElement.Import(base.PreVerify());

            return operationElement;
        }

        //********************************************************************
        /// <summary> Verify </summary>
        //// <param name="verifyLevel">verifyLevel value</param>
        /// <param name="editLibrary">editLibrary value</param>
        /// <returns>IVerifyType interface</returns>
        //********************************************************************      
        public override IVerifyType Verify(eVerifyLevel verifyLevel, eEditLibrary editLibrary)
        {
            // Forwards with allowDisableClear true to the four-argument overload, which is the
            // only one that writes FK704503.
            return Verify(this.Messages, verifyLevel, editLibrary, true);
        }

        //********************************************************************
        /// <summary> Verify </summary>
        /// <param name="messages">Messages Object</param>
        //// <param name="verifyLevel">verifyLevel value</param>
        /// <param name="editLibrary">editLibrary value</param>
        /// <returns>IVerifyType interface</returns>
        //********************************************************************      
        public override IVerifyType Verify(IMessages messages, eVerifyLevel verifyLevel, eEditLibrary editLibrary)
        {
            // Same forwarding as above, but with the caller's message set.
            return Verify(messages, verifyLevel, editLibrary, true);
        }

        //********************************************************************
        /// <summary> Verify </summary>
        /// <param name="messages">Messages Object</param>
        //// <param name="verifyLevel">verifyLevel value</param>
        /// <param name="editLibrary">editLibrary value</param>
        /// <param name="allowDisableClear">AllowDisableClear Flag</param>
        /// <returns>IVerifyType interface</returns>
        //********************************************************************      
        public override IVerifyType Verify(IMessages messages, eVerifyLevel verifyLevel, eEditLibrary editLibrary, bool allowDisableClear)
        {
            // The base verify runs first, and its result is then stored as a status code in
            // FK704503 for VerifyType to read back.
            IVerifyType Result = base.Verify(messages, verifyLevel, editLibrary, allowDisableClear);
            // There is no default branch, so any other result leaves FK704503 unchanged.
            switch (Result.VerifyTypeSystem)
            {
                case eVerifyType.Pass:
                case eVerifyType.Warn:
                    Fields["FK704503"].FieldElements[1][eFieldValueKey.System] = "335501";
                    break;

                case eVerifyType.Idle:
                    Fields["FK704503"].FieldElements[1][eFieldValueKey.System] = "335502";
                    break;

                case eVerifyType.Error:
                case eVerifyType.Information: // stands for Incomplete: no declared member of its own
                    Fields["FK704503"].FieldElements[1][eFieldValueKey.System] = "335503";
                    break;
            }
            // The base result is returned unchanged, so a caller sees Warn even though the stored
            // code reads back as Pass.
            return Result;
        }

        //********************************************************************
        /// <summary> Save Chart Default Value</summary>
        //********************************************************************
        public override void SaveChartDefaultValue()
        {
            // Saves patient sync data, then encounter sync data.
            cSaveSyncPatientIRRS.Execute(this);
            cSaveSyncEncounterIRRS.Execute(this);
        }

        //********************************************************************
        /// <summary> Complete the record </summary>
        //********************************************************************
        public override void SetComplete()
        {
            // Sets FK704504 to 335511 on every call. The completion date and time are stamped only
            // when FK704407 does not hold a date, so an existing completion date is kept.
            Fields["FK704504"].FieldElements[1][eFieldValueKey.System] = "335511";
            if (!cCommonMethods.IsDate(Fields["FK704407"].FieldElements[1][eFieldValueKey.System]))
            {
                Fields["FK704407"].FieldElements[1][eFieldValueKey.System] = cCommonMethods.GetDateFormatWithBackSlash(DateTime.Now);
                // Uses 24-hour time with minutes, so 2:05 pm becomes 14:05.
                Fields["FK704408"].FieldElements[1][eFieldValueKey.System] = DateTime.Now.ToString("HH:mm");
            }
        }

        //********************************************************************
        /// <summary> Pending Submit </summary>
        //********************************************************************
        public override void SetPendingSubmit()
        {
            // Runs the completion step first, then marks FK704505 as 335523, the value that makes
            // CheckSubmitPendingPrompt return false.
            SetComplete();

            Fields["FK704505"].FieldElements[1][eFieldValueKey.System] = "335523";
            Fields["FK700015"].FieldElements[1][eFieldValueKey.System] = this.CoreController.CoreControlDetail.User.UserID.ToString();
            // Tells PostSave to close the record after the next save.
            IsSubmitFlagSet = true;
        }

        //********************************************************************
        /// <summary> Pending Correct </summary>
        //********************************************************************
        public override void SetPendingCorrect()
        {
            // 335535 makes both CheckUpdatePendingPrompt and CheckCorrectPendingPrompt return
            // false on later saves. The flag below also makes PostSave close the record.
            Fields["FK704506"].FieldElements[1][eFieldValueKey.System] = "335535";
            Fields["FK700015"].FieldElements[1][eFieldValueKey.System] = this.CoreController.CoreControlDetail.User.UserID.ToString();
            IsSubmitFlagSet = true;
        }

        //********************************************************************
        /// <summary> Pending Update </summary>
        //********************************************************************
        public override void SetPendingUpdate()
        {
            // 335536 suppresses both pending prompts like 335535, but the submit flag is not set,
            // so PostSave does not close the record.
            Fields["FK704506"].FieldElements[1][eFieldValueKey.System] = "335536";
        }

        //********************************************************************
        /// <summary> Set Correction Indicator </summary>
        //********************************************************************
        public override void SetFileCorrection()
        {
            // A record whose FK704506 holds 335534 is left unchanged.
            if (Fields["FK704506"].FieldElements[1][eFieldValueKey.System] == "335534")
                return;

            // Acts only when the file was created (FK704505 at 335522) and FK704506 holds 335533.
            // In that case an IsUpdateFieldChange of 2 moves FK704506 to 335532.
            if (CheckFileCreate() && Fields["FK704506"].FieldElements[1][eFieldValueKey.System] == "335533")
            {
                if (this.IsUpdateFieldChange == 1)
                    Fields["FK704506"].FieldElements[1][eFieldValueKey.System] = "335533";
                else if (this.IsUpdateFieldChange == 2)
                    Fields["FK704506"].FieldElements[1][eFieldValueKey.System] = "335532";
            }
        }
        #endregion

        #region Methods - Protected
        //********************************************************************
        /// <summary> On Update Value </summary>
        /// <param name="field">Field</param>
        /// <param name="fieldElement">Field Element</param>
        /// <param name="valueChanged">Value Changed</param>
        //********************************************************************
        protected override void OnUpdateValue(IField field, IFieldElement fieldElement, bool valueChanged)
        {
            // Only changed fields with a non-empty CIHI_ID are counted, and only while the counter
            // is not 2. The counter can move from 0 or 1 to 2 but never back. For example, a first
            // change that passes cCheckUpdateIRRS gives 1, a later change that fails gives 2, and
            // after that no change alters it until Fill resets it.
            if (valueChanged && IsUpdateFieldChange != 2 && field.FieldDetail.CIHI_ID.Length > 0)
            {
                if (cCheckUpdateIRRS.Execute(field))
                    this.IsUpdateFieldChange = 1;
                else
                    this.IsUpdateFieldChange = 2;
            }

            // The base handler runs for every update, whether or not it was counted.
            base.OnUpdateValue(field, fieldElement, valueChanged);
        }
        #endregion

        #region Methods - Private

        //********************************************************************
        /// <summary> Set Input Fields </summary>
        //********************************************************************
        private void SetInputFields()
        {
            // Stamps FK704404 (date), FK704405 (time) and FK704406 (current user ID) only for
            // module-owned records whose FK704404 is not yet a date. The stamp is therefore
            // written once and kept on later fills.
            if (this.ModuleOwner == eModuleOwner.Module && !cCommonMethods.IsDate(Fields["FK704404"].FieldElements[1][eFieldValueKey.System]))
            {
                Fields["FK704404"].FieldElements[1][eFieldValueKey.System] = cCommonMethods.GetDateFormatWithBackSlash(DateTime.Now);
                Fields["FK704405"].FieldElements[1][eFieldValueKey.System] = DateTime.Now.ToString("HH:mm");
                Fields["FK704406"].FieldElements[1][eFieldValueKey.System] = this.CoreController.CoreControlDetail.User.UserID.ToString();
            }
        }

        //********************************************************************
        /// <summary> Default Volume </summary>
        //********************************************************************
        private void DefaultVolume()
        {
        }

        //********************************************************************
        /// <summary> Check for Duplicate </summary>
        /// <returns>Check result</returns>
        //********************************************************************
        private bool CheckDuplicate()
        {
            return false;
        }

        //********************************************************************
        /// <summary> Check for Submit Pending Prompt </summary>
        /// <returns>Check result</returns>
        //********************************************************************
        private bool CheckSubmitPendingPrompt()
        {
            //UAT-1074 - Update server clone system to sync version for Archive\Re-open
            if (this.ModuleOwner != eModuleOwner.Module)
                return false;

            // The result starts as true and the status as 335514; the VerifyType switch below
            // overwrites one or both.
            bool result = true;
            string dataStatus = "335514"; // Incomplete

            // Outcomes: Information gives 335513 and no prompt. Idle keeps 335511 if already set
            // and otherwise gives 335512. Pass gives 335511 and calls SetComplete unless the
            // record already had 335511 and a completion date.
            switch (VerifyType.VerifyTypeSystem)
            {
                case eVerifyType.Information: // stands for Incomplete: no declared member of its own
                    result = false;
                    dataStatus = "335513"; // Not Ready
                    break;

                case eVerifyType.Idle:
                    // An already complete record keeps 335511, so its completion date is not
                    // touched.
                    if (Fields["FK704504"].FieldElements[1][eFieldValueKey.System] == "335511") //when record is complete, do not change the date complete
                        dataStatus = "335511";
                    else
                        dataStatus = "335512"; // Ready but not verified

                    //case 16569: for historical records only - set the data complete date and time to the default values           
                    if (Fields["FK704504"].FieldDetail.DefaultValue == "335511")
                        SetFinishDate("FK704407", "FK704408");
                    // SetFinishDate fills FK704407 and FK704408 only when the field's configured
                    // default value, not its current value, is 335511.
                    break;

                case eVerifyType.Pass:
                    dataStatus = "335511"; // Complete
                    //UAT-5307 - Completed date and time will only be set if not previously saved as complete
                    if ((Fields["FK704504"].FieldElements[1][eFieldValueKey.System] != "335511" ||
                        !cCommonMethods.IsDate(this.Fields["FK704407"].FieldElements[1][eFieldValueKey.System])))
                        SetComplete();
                    // When Pass finds the record already at 335511 with a valid date, SetComplete
                    // is skipped and the original completion stamp is kept.
                    break;
            }
            // Data Status: Incomplete, Ready but not verified, Complete
            Fields["FK704504"].FieldElements[1][eFieldValueKey.System] = dataStatus;

            // Check for File Create / Record Submit
            // File Update Expected & File Correction Expected
            if (CheckFileCreate() || Fields["FK704505"].FieldElements[1][eFieldValueKey.System] == "335523")
                result = false;

            // True only if VerifyType is not Information, no file was created (FK704505 is not
            // 335522) and no submit is pending (FK704505 is not 335523). For example, Pass with
            // FK704505 at 335521 returns true, and Pass with 335522 returns false.
            return result;
        }

        //********************************************************************
        /// <summary> Check for File Create </summary>
        /// <returns>true or false</returns>
        //********************************************************************
        protected override bool CheckFileCreate()
        {
            // An exact, case-sensitive string match; any other code, or an empty value, returns
            // false.
            if (Fields["FK704505"].FieldElements[1][eFieldValueKey.System] == "335522")
                return true;

            // The other file checks in this class build on this one.
            return false;
        }

        //********************************************************************
        /// <summary> Check for File Correction </summary>
        /// <returns>true or false</returns>
        //********************************************************************
        private bool CheckFileCorrectAuto()
        {
            // Returns the same result as CheckFileCreate.
            if (CheckFileCreate())
                return true;

            return false;
        }

        //********************************************************************
        /// <summary> 
        /// Check for Chart Update Pending
        /// </summary>
        /// <returns>true or false</returns>
        //********************************************************************
        private bool CheckChartUpdatePending()
        {
            // True only when FK704506 holds exactly 335534.
            if (Fields["FK704506"].FieldElements[1][eFieldValueKey.System] == "335534")
                return true;

            return false;
        }

        //********************************************************************
        /// <summary> Check for Update Pending Prompt </summary>
        /// <returns>Check result</returns>
        //********************************************************************
        private bool CheckUpdatePendingPrompt()
        {
            // File Status is Submitted?
            if (!CheckFileCreate())
            {
                // When no file was created, FK704506 is set back to 335531 and no prompt is shown.
                Fields["FK704506"].FieldElements[1][eFieldValueKey.System] = "335531"; // Corection Indicator: N/A
                return false;
            }

            // IsUpdateFieldChange is Manual Save? or Correction Indicator is "Manual Save"
            if (IsUpdateFieldChange == 2)
            {
                // A frozen counter (2) always records 335532 and suppresses the prompt.
                Fields["FK704506"].FieldElements[1][eFieldValueKey.System] = "335532";
                return false;
            }

            // Correction Indicator is Manual Save or Correction Pending or Submitted
            if (Fields["FK704506"].FieldElements[1][eFieldValueKey.System] == "335532" || Fields["FK704506"].FieldElements[1][eFieldValueKey.System] == "335535" || Fields["FK704506"].FieldElements[1][eFieldValueKey.System] == "335536")
                return false;

            // AutoSave or Chart update Expected or Chat update Pending or Chart updated
            if (IsUpdateFieldChange == 1 || Fields["FK704506"].FieldElements[1][eFieldValueKey.System] == "335533" || Fields["FK704506"].FieldElements[1][eFieldValueKey.System] == "335534")
            {
                // Record is Complete or verify status is No Verify
                if (VerifyType.VerifyTypeSystem == eVerifyType.Pass || VerifyType.VerifyTypeSystem == eVerifyType.Idle)
                    return true;
            }

            // All remaining cases fall through to here. For example, a created file with the
            // counter at 1 but VerifyType Information ends with FK704506 at 335533 and no prompt.
            Fields["FK704506"].FieldElements[1][eFieldValueKey.System] = "335533";
            return false;
        }

        //********************************************************************
        /// <summary> Check for Correct Pending Prompt </summary>
        /// <returns>Check result</returns>
        //********************************************************************
        private bool CheckCorrectPendingPrompt()
        {
            // File Status is Submitted?
            // Correction Indicator is Pending or Submitted
            if (!CheckFileCreate() || Fields["FK704506"].FieldElements[1][eFieldValueKey.System] == "335535" || Fields["FK704506"].FieldElements[1][eFieldValueKey.System] == "335536")
                return false;

            // Record is Complete
            // verify status is No Verify
            if (VerifyType.VerifyTypeSystem == eVerifyType.Pass || VerifyType.VerifyTypeSystem == eVerifyType.Idle)
                return true;

            // VerifyType Information gives no prompt.
            return false;
        }

        //********************************************************************
        /// <summary> Check for File Correct Delete </summary>
        /// <returns>true or false</returns>
        //********************************************************************
        private bool CheckFileCorrectDelete()
        {
            // Returns the same result as CheckFileCreate.
            if (CheckFileCreate())
                return true;

            return false;
        }

        /// <summary>
        /// Passes the clinic search base date to cCheckHistoricalVerify with the format yyyy/MM/dd,
        /// together with ClinicSubmissionDateIRRS. The slash in a .NET custom format string is
        /// replaced by the current culture's date separator, so the text can differ between
        /// cultures. PostFill uses the result as the historical no-verify flag.
        /// </summary>
        private bool CheckHistoricalNoVerify()
        {
            return cCheckHistoricalVerify.Execute(cCommonMethods.GetClinicSearchDateBase(this).ToString("yyyy/MM/dd"), cCommonMethods.ClinicSubmissionDateIRRS);
        }

        /// <summary>
        /// True only when the record is already marked no-verify and the profile's
        /// EditHistoricalDAD value parses to false. PreEdit and PreSave then report no-save instead
        /// of no-verify.
        /// </summary>
        private bool CheckHistoricalNoSave()
        {
            return IsNoVerify && !cCommonMethods.ParseBoolean(CoreController.CoreControlDetail.Profile.GetProfileElement(this.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.EditHistoricalDAD));
        }
        #endregion

        #endregion
    }
}
