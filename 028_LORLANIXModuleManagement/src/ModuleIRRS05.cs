/*
 * Extends cModule to run one record through fill, new, edit, save, delete, purge and verify, and
 * keeps the record's status codes in a few fields: FK704503 for the verify outcome, FK704504 for
 * the finish status, FK704505 for the file state and FK704506 for the correction or update state.
 * Each Pre and Post override builds its own operation flags and then imports the base result into
 * them. Two private properties carry state between calls: IsUpdateFieldChange is written by
 * OnUpdateValue and read when deciding correction or update codes, and IsSubmitFlagSet is set by
 * the pending submit and correct setters and read by PostSave. Verify writes FK704503 and the
 * VerifyType getter reads it back, so the prompt checks in PreSave depend on the last stored
 * verify result.
 */
namespace LORLANIX.ModuleManagement
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Windows.Forms;

    using LORLANIX.ClassInterfaces;
    using LORLANIX.Common;
    using LORLANIX.DataAccess;
    using LORLANIX.EditsRules;
    using LORLANIX.GrouperEngine;
    using LORLANIX.Utility;

    /// <summary>
    /// Supplies an IRRS_RuleSetFactory to the base constructor, so verification in this module uses
    /// that rule set.
    /// </summary>
    internal class ModuleIRRS05 : cModule
    {
        #region Constructors and Destructors

        internal ModuleIRRS05(long userID, ICoreController coreController, IModuleElement moduleElement, IModuleDataAccess moduleDataAccess, IModuleTrigger moduleTrigger, IModuleGrouper moduleGrouper)
            : base(userID, coreController, moduleElement, moduleDataAccess, moduleTrigger, moduleGrouper, new IRRS_RuleSetFactory())
        {
            // Marks FK700305 with ModuleTitleField = 1 in its field detail; the same field's value
            // is passed to cDefaultChartIRRS01 in PostNew.
            Fields["FK700305"].FieldDetail.ModuleTitleField = 1;

            // Both trackers start cleared; Fill clears them again for each loaded record, and
            // PreNew clears the submit flag.
            IsUpdateFieldChange = 0;
            IsSubmitFlagSet = false;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Holds 0 when no tracked change has happened, 1 after a changed field that
        /// cCheckUpdateIRRS accepts, and 2 after one it rejects or after PostNew; once it reaches
        /// 2, OnUpdateValue leaves it there until Fill resets it.
        /// </summary>
        private int IsUpdateFieldChange { get; set; }

        /// <summary>
        /// Set to true only by SetPendingSubmit and SetPendingCorrect; when it is true, PostSave
        /// drops the module back to an empty new record.
        /// </summary>
        private bool IsSubmitFlagSet { get; set; }

        #endregion

        #region Module Methods

        public override IVerifyType VerifyType
        {
            get
            {
                // Both parts start as Idle, and a new record returns them unchanged, so a new
                // record never reports Warn.
                var result = new cVerifyType(eVerifyType.Idle, eVerifyType.Idle);

                if (ModuleElement.RecordElement.RecordState == eRecordState.New)
                {
                    return result;
                }

                // Reads back the code that Verify or PostNew stored. For example, Verify stores
                // 335503 for both Error and Warn, and that code falls to the default here, so both
                // come back as Warn. The PostNew seed 335504 and the code 335501 both read as
                // Idle.
                switch (Fields["FK704503"].FieldElements[1][eFieldValueKey.System])
                {
                    case "335504":
                    case "335501":
                        result.VerifyTypeSystem = eVerifyType.Idle;
                        break;

                    case "335502":
                        result.VerifyTypeSystem = eVerifyType.Pass;
                        break;

                    default:
                        {
                            result.VerifyTypeSystem = eVerifyType.Warn;
                        }
                        break;
                }

                return result;
            }
        }

        public override void Fill()
        {
            IsSubmitFlagSet = false;
            IsNoVerify = false;

            List<long> result;

            // The lookup must return at least two keys: index 0 becomes the link key and index 1
            // the encounter key, and both are set before base.Fill runs.
            result = cGetLinkID.Execute(ModuleDataAccess.RecordKey);

            ModuleDataAccess.LinkKey = result[0];
            ModuleDataAccess.EnctrKey = result[1];

            base.Fill();

            // The tracker is reset after base.Fill, so any change recorded while the base loads
            // the record is discarded.
            IsUpdateFieldChange = 0;
        }

        public override IOperationElement PostFill()
        {
            // These flags are computed before base.PostFill runs, and the base result is merged in
            // afterwards.
            var result = new cOperationElement
            {
                [eOperationElement.IsChartUpdatePending] = CheckChartUpdatePending(),
                [eOperationElement.InvalidLockDownDate] = cCheckInvalidLockDownDate.Execute(
                    CoreController.CoreControlDetail.Profile.GetProfileElement(
                        ModuleElement.RecordProfileLinks.ProfileElementLinks,
                        eProfileElement.DateFormat),
                    this),
                [eOperationElement.IsFileCreate] = CheckFileCreate(),
                [eOperationElement.IsNoVerifyClinicHist] = CheckHistoricalNoVerify()
            };

            result.Import(base.PostFill());

            // A module-owned record whose user-saved status is unknown is given defaults from the
            // patient and encounter IDs parsed from FK700103 and FK700108. Other module-owned
            // records reload their sync data instead, and records with any other owner skip both
            // steps.
            if (ModuleOwner == eModuleOwner.Module
                && GetUserSaved() == eUserSavedStatus.Unknown)
            {
                var patID = cCommonMethods.ParseLong(Fields["FK700103"].FieldElements[1][eFieldValueKey.System]);
                var encID = cCommonMethods.ParseLong(Fields["FK700108"].FieldElements[1][eFieldValueKey.System]);
                cDefaultIRRS01.Execute(this, patID, encID); //for patient and encounter (inpatient) level
                var autoAssessmentFlag = CoreController.CoreControlDetail.Profile.GetProfileElement(
                         ModuleElement.RecordProfileLinks.ProfileElementLinks,
                         eProfileElement.AutoSearch);
                cDefaultAssessmentIRRS.Execute(this, patID, autoAssessmentFlag);
            }
            else if (ModuleOwner == eModuleOwner.Module)
            {
                cLoadSyncPatientIRRS.Execute(this);
                cLoadSyncEncounterIRRS.Execute(this);
            }

            // The finish-by coder number, input stamps and volume defaults are applied for every
            // owner, after the branch above.
            cDefaultCoderNumber.Execute(this, "FK700407"); //for finish by
            SetInputFields();
            DefaultVolume();

            return result;
        }

        public override IOperationElement PreNew()
        {
            IsSubmitFlagSet = false;
            IsNoVerify = false;

            // Asks the caller to supply a default link before the new record is built.
            var result = new cOperationElement { [eOperationElement.NeedDefaultLink] = true };
            result.Import(base.PreNew());

            return result;
        }

        public override IOperationElement PostNew(long parentID, long linkID, long enctrID)
        {
            ModuleDataAccess.LinkKey = linkID;
            ModuleDataAccess.EnctrKey = enctrID;

            // Seeds the status codes of a new record. FK704503 gets 335504, which VerifyType reads
            // as Idle, and FK704504, FK704505 and FK704506 get the starting codes that the later
            // checks compare against.
            Fields["FK700001"].FieldElements[1][eFieldValueKey.System] = 700000.ToString();
            Fields["FK700002"].FieldElements[1][eFieldValueKey.System] = 700004.ToString();

            Fields["FK704502"].FieldElements[1][eFieldValueKey.System] = Convert.ToString(0);
            Fields["FK704506"].FieldElements[1][eFieldValueKey.System] = "335531";
            Fields["FK704505"].FieldElements[1][eFieldValueKey.System] = "335521";
            Fields["FK704504"].FieldElements[1][eFieldValueKey.System] = "335514";
            Fields["FK704503"].FieldElements[1][eFieldValueKey.System] = "335504";

            Fields["FK700110"].FieldElements[1][eFieldValueKey.System] = "330005"; //Clinical Review Stage = Fill
            // FK700111 is cleared only when it parses to a positive number; other values are left
            // as they are.
            if (cCommonMethods.ParseLong(Fields["FK700111"].FieldElements[1][eFieldValueKey.System]) > 0L)
            {
                Fields["FK700111"].FieldElements[1][eFieldValueKey.System] = "0";//avoid auto popup when replace new
            }

            // linkID takes the place that PostFill fills with the patient ID parsed from FK700103.
            cDefaultIRRS01.Execute(this, linkID, enctrID);

            var autoAssessmentFlag = CoreController.CoreControlDetail.Profile.GetProfileElement(
                 ModuleElement.RecordProfileLinks.ProfileElementLinks, 
                 eProfileElement.AutoSearch);
            cDefaultAssessmentIRRS.Execute(this, linkID, autoAssessmentFlag);

            cDefaultChartIRRS01.Execute(this, cCommonMethods.ParseLong(Fields["FK700305"].FieldElements[1][eFieldValueKey.System]));
            cDefaultCoderNumber.Execute(this, "FK700407"); //for finish by
            DefaultVolume();
            SetInputFields();

            // Setting 2 after all the defaults are applied stops OnUpdateValue from reclassifying
            // later edits. It also makes CheckUpdatePendingPrompt store 335532 once a file exists.
            IsUpdateFieldChange = 2; // avoid repeat calculat update

            return base.PostNew(parentID, linkID, enctrID);
        }

        public override IOperationElement PreEdit()
        {
            var result = new cOperationElement();

            result[eOperationElement.InvalidLockDownDate] = cCheckInvalidLockDownDate.Execute(
                CoreController.CoreControlDetail.Profile.GetProfileElement(
                    ModuleElement.RecordProfileLinks.ProfileElementLinks,
                    eProfileElement.DateFormat),
                this);

            // The historical no-save flag takes precedence; the no-verify flag is reported only
            // when saving is still allowed.
            if (CheckHistoricalNoSave())
            {
                result[eOperationElement.IsNoSaveClinicHist] = true;
            }
            else
            {
                result[eOperationElement.IsNoVerifyClinicHist] = IsNoVerify;
            }

            result.Import(base.PreEdit());

            return result;
        }

        public override IOperationElement PreSave()
        {
            // Automatic correction runs only outside batch verification, and only when FK704505
            // holds the file-create code 335522.
            if (IsBatchVerify == false
                && CheckFileCorrectAuto() == true)
            {
                SetFileCorrection();
            }

            var result = new cOperationElement();

            result[eOperationElement.InvalidLockDownDate] = cCheckInvalidLockDownDate.Execute(
                CoreController.CoreControlDetail.Profile.GetProfileElement(
                    ModuleElement.RecordProfileLinks.ProfileElementLinks,
                    eProfileElement.DateFormat),
                this);

            result[eOperationElement.WarnDuplicateRecord] = CheckDuplicate();

            // These checks must run in this order. The submit check rewrites FK704504, and the
            // update check rewrites FK704506, which the correct check then reads for 335535 and
            // 335536.
            result[eOperationElement.IsSubmitPendingPrompt] = CheckSubmitPendingPrompt();
            result[eOperationElement.IsUpdatePendingPrompt] = CheckUpdatePendingPrompt();
            result[eOperationElement.IsCorrectPendingPrompt] = CheckCorrectPendingPrompt();

            if (CheckHistoricalNoSave())
            {
                result[eOperationElement.IsNoSaveClinicHist] = true;
            }
            else
            {
                result[eOperationElement.IsNoVerifyClinicHist] = IsNoVerify;
            }

            result.Import(base.PreSave());

            return result;
        }

        public override ICommands Commands()
        {
            var result = base.Commands();
            // VerifyType is recomputed from FK704503 here. The assessment link commands are added
            // only for a Warn result while FK704505 still holds its new-record code 335521.
            if (VerifyType.VerifyTypeSystem == eVerifyType.Warn
                && Fields["FK704505"].FieldElements[1][eFieldValueKey.System] == "335521")
            {
                result.Import(
                    cSetAssessmentLinkErrorIRRS.Execute(
                        ModuleDataAccess.LinkKey,
                        ModuleDataAccess.RecordKey,
                        Fields["FK700005"].FieldElements[1][eFieldValueKey.System]));
            }

            // This stored procedure command is always appended. Its @linkID value comes from
            // FK700103, the field PostFill parses as the patient ID.
            var setCurrentFlagCommand = new cCommand(eCommandType.StoredProcedure, "SetCurrentFlagIRRS", "");
            setCurrentFlagCommand.Parameters.Include(new cParameter("@linkID", DbType.Int64, 0, cCommonMethods.GetFieldValidValue(this, "FK700103", 1)));
            result.Include(setCurrentFlagCommand);

            return result;
        }

        public override IOperationElement PostSave()
        {
            var result = new cOperationElement();

            result.Import(base.PostSave());

            // After a pending submit or correct, the module is turned back into an empty new
            // record: the record key becomes 0, the state, info, delete and title events are
            // raised, and the save prompt is turned off. The flag itself is cleared only by Fill
            // or PreNew.
            if (IsSubmitFlagSet)
            {
                ModuleAction = eModuleAction.Idle;
                Messages.Close();
                ModuleDataAccess.RecordKey = 0;
                OnUpdateRecordState(eRecordState.New);
                OnRecordInfoChanged();
                OnRecordDeleted();
                OnModuleTitleChanged(ModuleElement.ModuleTitle);
                IsUpdateValue = false; //no prompt save
            }

            return result;
        }

        public override IOperationElement PreDelete()
        {
            var result = new cOperationElement();

            result[eOperationElement.InvalidLockDownDate] = cCheckInvalidLockDownDate.Execute(
                CoreController.CoreControlDetail.Profile.GetProfileElement(
                    ModuleElement.RecordProfileLinks.ProfileElementLinks,
                    eProfileElement.DateFormat),
                this);

            // Deletion is locked when the assessment link check reports a linked file; otherwise
            // it is locked when a file has been created.
            if (cCheckAssessmentLinkFileIRRS.Execute(ModuleDataAccess.LinkKey,
                ModuleDataAccess.RecordKey,
                Fields["FK700005"].FieldElements[1][eFieldValueKey.System]))
            {
                result[eOperationElement.InvalidDeleteLock] = true;
            }
            else if (CheckFileCorrectDelete())
            {
                result[eOperationElement.InvalidDeleteLock] = true;
            }

            result.Import(base.PreDelete());

            return result;
        }

        public override void Delete()
        {
            // Delete repeats the link check, so a direct call without PreDelete still stops before
            // anything is removed; base.Delete runs before the IRRS-specific delete step.
            if (cCheckAssessmentLinkFileIRRS.Execute(ModuleDataAccess.LinkKey,
                ModuleDataAccess.RecordKey,
                Fields["FK700005"].FieldElements[1][eFieldValueKey.System]))
            {
                return;
            }

            base.Delete();
            cRecordDeleteIRRS.Execute(this);
        }

        public override void Purge()
        {
            // Purge hands both keys to cPurgeIRRS and does not call the base purge.
            cPurgeIRRS.Execute(ModuleDataAccess.RecordKey, ModuleDataAccess.LinkKey);
        }

        public override IOperationElement PreVerify()
        {
            var result = new cOperationElement { [eOperationElement.IsNoVerifyClinicHist] = IsNoVerify };

            result.Import(base.PreVerify());

            return result;
        }

        public override IVerifyType Verify(eVerifyLevel verifyLevel, eEditLibrary editLibrary)
        {
            // Both shorter overloads forward with allowDisableClear set to true, and this one also
            // uses the module's own Messages.
            return Verify(Messages, verifyLevel, editLibrary, true);
        }

        public override IVerifyType Verify(IMessages messages, eVerifyLevel verifyLevel, eEditLibrary editLibrary)
        {
            return Verify(messages, verifyLevel, editLibrary, true);
        }

        public override IVerifyType Verify(IMessages messages, eVerifyLevel verifyLevel, eEditLibrary editLibrary, bool allowDisableClear)
        {
            var result = base.Verify(messages, verifyLevel, editLibrary, allowDisableClear);

            // Stores the base outcome in FK704503, so the VerifyType getter can report it later.
            // Any outcome not listed here leaves the field unchanged.
            switch (result.VerifyTypeSystem)
            {
                case eVerifyType.Idle:
                case eVerifyType.Information: // stands for OK: no declared member of its own
                    Fields["FK704503"].FieldElements[1][eFieldValueKey.System] = "335501";
                    break;

                case eVerifyType.Pass:
                    Fields["FK704503"].FieldElements[1][eFieldValueKey.System] = "335502";
                    break;

                case eVerifyType.Error:
                case eVerifyType.Warn:
                    Fields["FK704503"].FieldElements[1][eFieldValueKey.System] = "335503";
                    break;
            }

            return result;
        }

        #endregion

        #region IRRS Methods

        public override void SaveChartDefaultValue()
        {
            cSaveSyncPatientIRRS.Execute(this);
            cSaveSyncEncounterIRRS.Execute(this);
            cSaveSyncDischargeIRRS.Execute(this);
        }

        public override void SetComplete()
        {
            // The finish date and time are stamped only when FK704407 is not already a date, so
            // completing the record again keeps the first stamp.
            Fields["FK704504"].FieldElements[1][eFieldValueKey.System] = "335511";

            if (!cCommonMethods.IsDate(Fields["FK704407"].FieldElements[1][eFieldValueKey.System]))
            {
                Fields["FK704407"].FieldElements[1][eFieldValueKey.System] = cCommonMethods.GetDateFormatWithBackSlash(System.DateTime.Now);
                Fields["FK704408"].FieldElements[1][eFieldValueKey.System] = System.DateTime.Now.ToString("HH:mm");
            }
            
        }

        public override void SetPendingSubmit()
        {
            // Completes the record first, then sets FK704505 to 335523; CheckSubmitPendingPrompt
            // treats that code as a reason not to prompt. The acting user ID is recorded in
            // FK700015.
            SetComplete();

            Fields["FK704505"].FieldElements[1][eFieldValueKey.System] = "335523"; //force insert ireport
            Fields["FK700015"].FieldElements[1][eFieldValueKey.System] = CoreController.CoreControlDetail.User.UserID.ToString();
            IsSubmitFlagSet = true;
        }

        public override void SetPendingCorrect()
        {
            // Records the acting user and sets the submit flag, so PostSave resets the module
            // after the save.
            Fields["FK704506"].FieldElements[1][eFieldValueKey.System] = "335535";
            Fields["FK700015"].FieldElements[1][eFieldValueKey.System] = CoreController.CoreControlDetail.User.UserID.ToString();
            IsSubmitFlagSet = true;
        }

        public override void SetPendingUpdate()
        {
            // Unlike the submit and correct setters, this leaves IsSubmitFlagSet alone, so
            // PostSave keeps the record open.
            Fields["FK704506"].FieldElements[1][eFieldValueKey.System] = "335536";
        }

        public override void SetFileCorrection()
        {
            // With FK704506 at 335534, the correction state is left untouched.
            if (Fields["FK704506"].FieldElements[1][eFieldValueKey.System] == "335534") // Pending update and not modification
            {
                return;
            }

            // Acts only when a file has been created and FK704506 holds 335533. A tracker value of
            // 2 moves the field to 335532, and a value of 0 leaves it as it is.
            if (CheckFileCreate()
                && Fields["FK704506"].FieldElements[1][eFieldValueKey.System] == "335533")
            {
                if (IsUpdateFieldChange == 1) //update from cDefaultChartIRRS01
                {
                   Fields["FK704506"].FieldElements[1][eFieldValueKey.System] = "335533"; // Pending update
                   return;
                }
                else if (IsUpdateFieldChange == 2) // standard edit
                {
                    Fields["FK704506"].FieldElements[1][eFieldValueKey.System] = "335532"; // Pending correction
                }
            }
        }

        protected override void OnUpdateValue(IField field, IFieldElement fieldElement, bool valueChanged)
        {
            // A change is tracked only when the value really changed, the tracker is not yet 2,
            // and the field has a non-empty CIHI_ID. A value of 1 can still become 2 on a later
            // edit, but 2 never goes back.
            if (valueChanged &&
                IsUpdateFieldChange != 2 && field.FieldDetail.CIHI_ID.Length > 0)
            {
                if (!cCheckUpdateIRRS.Execute(field)) // not update
                {
                    IsUpdateFieldChange = 2;
                }
                else // new record become update mode
                {
                    IsUpdateFieldChange = 1;
                }
            }

            // The base handler runs for every update, tracked or not.
            base.OnUpdateValue(field, fieldElement, valueChanged);
        }

        //for syncroom only
        private void SetInputFields()
        {
            // Only module-owned records are stamped, and only while FK704404 is not a date: date,
            // time as HH:mm, and user ID are written once.
            if (ModuleOwner == eModuleOwner.Module
                && !cCommonMethods.IsDate(Fields["FK704404"].FieldElements[1][eFieldValueKey.System]))
            {
                Fields["FK704404"].FieldElements[1][eFieldValueKey.System] = cCommonMethods.GetDateFormatWithBackSlash(System.DateTime.Now);
                Fields["FK704405"].FieldElements[1][eFieldValueKey.System] = System.DateTime.Now.ToString("HH:mm");
                Fields["FK704406"].FieldElements[1][eFieldValueKey.System] = CoreController.CoreControlDetail.User.UserID.ToString();
            }
        }

        private void DefaultVolume()
        {
        }

        private bool CheckDuplicate()
        {
            var result = false;

            return result;
        }

        private bool CheckSubmitPendingPrompt()
        {
            // Records with any other owner get no prompt, and their FK704504 is left unchanged.
            if (ModuleOwner != eModuleOwner.Module)//only sync
            {
                return false;
            }

            var result = true;
            var finishStatusPending = "335514";
            

            // VerifyType yields only Idle, Pass or Warn, so the starting 335514 is always
            // replaced. For example, with Idle and FK704504 at 335514, SetComplete stamps the date
            // if it is missing and sets 335511, which the line after the switch writes again.
            switch (VerifyType.VerifyTypeSystem)
            {
                case eVerifyType.Warn:
                    result = false;
                    finishStatusPending = "335513"; // pending validation
                    break;

                case eVerifyType.Pass: //only happen if user manually change it to Compete/Verifed
                    if (Fields["FK704504"].FieldElements[1][eFieldValueKey.System] == "335511")
                    {
                        finishStatusPending = "335511"; //do not allow user to reset date and time
                    }
                    else
                    {
                        finishStatusPending = "335512";
                    }

                    // The finish date is restamped only when the field's default value is 335511,
                    // whatever its current value is.
                    if (Fields["FK704504"].FieldDetail.DefaultValue == "335511") //new or pending validation
                    {
                        SetFinishDate("FK704407", "FK704408"); //update date time as manaully status complete
                    }
                    break;

                case eVerifyType.Idle:
                    finishStatusPending = "335511"; //force complete
                    if (Fields["FK704504"].FieldElements[1][eFieldValueKey.System] != "335511"
                        || !cCommonMethods.IsDate(Fields["FK704407"].FieldElements[1][eFieldValueKey.System]))
                    {
                        SetComplete(); //set date time as new as verify pass
                    }
                    break;
            }
            // The chosen finish status is written back even when the result is false, so this
            // check also changes the record.
            Fields["FK704504"].FieldElements[1][eFieldValueKey.System] = finishStatusPending;

            // The prompt is returned only for a module-owned record that is not in Warn, has no
            // created file, and was not forced with 335523.
            if (CheckFileCreate() || Fields["FK704505"].FieldElements[1][eFieldValueKey.System] == "335523") //prompt once if file create or force from ireports csv
            {
                result = false;
            }

            return result;
        }

        protected override bool CheckFileCreate()
        {
            // Only the code 335522 counts as a created file; CheckFileCorrectAuto and
            // CheckFileCorrectDelete return the same answer.
            if (Fields["FK704505"].FieldElements[1][eFieldValueKey.System] == "335522") //file create
            {
                return true;
            }
            return false;
        }

        private bool CheckFileCorrectAuto()
        {
            if (CheckFileCreate())
            {
                return true;
            }

            return false;
        }

        private bool CheckChartUpdatePending() //update mode
        {
            if (Fields["FK704506"].FieldElements[1][eFieldValueKey.System] == "335534")
            {
                return true;
            }

            return false;
        }

        private bool CheckUpdatePendingPrompt()
        {
            // With no file, FK704506 is reset to 335531 and no prompt is given.
            if (!CheckFileCreate()) // no file don't prompt
            {
                Fields["FK704506"].FieldElements[1][eFieldValueKey.System] = "335531";
                return false;
            }

            // A tracker value of 2 marks the edit as a correction, 335532, without prompting.
            if (IsUpdateFieldChange == 2) // system set correct
            {
                Fields["FK704506"].FieldElements[1][eFieldValueKey.System] = "335532";
                return false;
            }

            // When a correction or pending state is already stored, no prompt is given and the
            // code is kept.
            if (Fields["FK704506"].FieldElements[1][eFieldValueKey.System] == "335532"
                || Fields["FK704506"].FieldElements[1][eFieldValueKey.System] == "335535"
                || Fields["FK704506"].FieldElements[1][eFieldValueKey.System] == "335536") // correct! return once
            {
                return false;
            }

            // The prompt is given when the tracker is 1 or FK704506 holds 335533 or 335534, and
            // the verify result is Idle or Pass.
            if ((IsUpdateFieldChange == 1 || Fields["FK704506"].FieldElements[1][eFieldValueKey.System] == "335533" || Fields["FK704506"].FieldElements[1][eFieldValueKey.System] == "335534")
                && (VerifyType.VerifyTypeSystem == eVerifyType.Idle || VerifyType.VerifyTypeSystem == eVerifyType.Pass))
            {
                return true;
            }

            // Otherwise 335533 is stored. For example, a created file with tracker 0, code 335531
            // and result Pass gets no prompt on this save, but on the next save it matches the
            // prompt condition above.
            Fields["FK704506"].FieldElements[1][eFieldValueKey.System] = "335533";// chart without file

            return false;
        }

        private bool CheckCorrectPendingPrompt()
        {
            // FK704506 is read after CheckUpdatePendingPrompt has rewritten it during PreSave, so
            // both prompts can be true on the same save.
            if (!CheckFileCreate()
                || Fields["FK704506"].FieldElements[1][eFieldValueKey.System] == "335535"
                || Fields["FK704506"].FieldElements[1][eFieldValueKey.System] == "335536")
            {
                return false;
            }

            if (VerifyType.VerifyTypeSystem == eVerifyType.Idle || VerifyType.VerifyTypeSystem == eVerifyType.Pass)
            {
                return true;
            }

            return false;
        }

        private bool CheckFileCorrectDelete()
        {
            if (CheckFileCreate())
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// //historical record is way beyond clinic submission date
        /// </summary>
        private bool CheckHistoricalNoVerify()
        {
            // Compares the clinic search date, formatted as yyyy/MM/dd, with
            // ClinicSubmissionDateIRRS; PostFill reports the result as IsNoVerifyClinicHist.
            var result = cCheckHistoricalVerify.Execute(cCommonMethods.GetClinicSearchDateBase(this).ToString("yyyy/MM/dd"), cCommonMethods.ClinicSubmissionDateIRRS);

            return result;
        }

        /// <summary>
        /// //historical record for syncroom, no save at all!
        /// </summary>
        private bool CheckHistoricalNoSave()
        {
            // True only when IsNoVerify is set and the ViewDeleteRecord profile element parses as
            // false.
            var result = IsNoVerify && !cCommonMethods.ParseBoolean(CoreController.CoreControlDetail.Profile.GetProfileElement(
                ModuleElement.RecordProfileLinks.ProfileElementLinks,
                eProfileElement.ViewDeleteRecord));

            return result;
        }

        #endregion
    }
}
