/*
 * Specializes cModule for one IRRS assessment record and keeps its workflow state as numeric code
 * strings in the first element of fields such as IsValid, IsComplete, IsRecordSubmit and
 * IsRecordCorrect. The framework's lifecycle hooks work through it in stages. Fill or PostNew
 * loads keys and seeds defaults, and OnUpdateValue records how far edits reach. Verify writes the
 * outcome code that the VerifyType getter reads back, and PreSave's prompt checks rewrite
 * completion and correction codes before the base save. Two private properties carry state between
 * hooks: the edit level kept by OnUpdateValue, and a submit flag that makes PostSave close the
 * record.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.EditsRules;
using System;
using System.Collections.Generic;
using System.Data;

namespace LORLANIX.ModuleManagement
{
    /// <summary>
    /// IRRS - CIHI general assessment.
    /// </summary>
    internal class ModuleIRRS04 : cModule
    {
        /// <summary>
        /// Creates an instance of ModuleIRRS04.
        /// </summary>
        /// <param name="userID">The current user ID.</param>
        /// <param name="coreController">The core controller interface.</param>
        /// <param name="moduleElement">The module element interface.</param>
        /// <param name="moduleDataAccess">The module data access interface.</param>
        /// <param name="moduleTrigger">The module trigger interface.</param>
        /// <param name="moduleGrouper">The module grouper interface.</param>
        internal ModuleIRRS04(
            long userID, 
            ICoreController coreController, 
            IModuleElement moduleElement, 
            IModuleDataAccess moduleDataAccess, 
            IModuleTrigger moduleTrigger, 
            IModuleGrouper moduleGrouper) : 
            base(
                userID, 
                coreController, 
                moduleElement, 
                moduleDataAccess, 
                moduleTrigger, 
                moduleGrouper,
                new IRRS_RuleSetFactory())
        { 
            // Passes the rule-set factory to the base, sets ModuleTitleField to 1 on the
            // CaseRecordNum detail, and starts with edit level 0 and no pending submit or
            // correction request.
            Fields[FieldKeysIRRS_LTC.CaseRecordNum].FieldDetail.ModuleTitleField = 1;
            IsUpdateFieldChange = 0;
            IsSubmitFlagSet = false;
        }

        /// <summary>
        /// Update check type of IRRS CIHI general assessment module.
        /// </summary>
        private int IsUpdateFieldChange { get; set; }
        /// <summary>
        /// Set only by SetPendingSubmit and SetPendingCorrect. PostSave reads it to close the
        /// record, and only the constructor, Fill and PreNew clear it again; PostSave itself does
        /// not.
        /// </summary>
        private bool IsSubmitFlagSet { get; set; }
        /// <summary>
        /// Reports the stored verification outcome without running edits by reading back the
        /// IsValid code that Verify writes. For example, a Verify result of Warn stores "335501"
        /// and this getter then returns Pass. An Error stores "335503", which falls to the default
        /// branch and gives Idle. The user-facing half of the pair is always Pass.
        /// </summary>
        public override IVerifyType VerifyType
        {
            get
            {
                cVerifyType verifyType = new(eVerifyType.Pass, eVerifyType.Pass);
                // A record opened read-only reports Pass for both halves, whatever its stored
                // code.
                if (ModuleElement.RecordElement.RecordState == eRecordState.Read)
                {
                    return verifyType;
                }

                // "335504" is the code PostNew seeds, so a new record that was never verified
                // reads as Pass. Any code not listed, including an empty value, reads as Idle.
                switch (Fields[FieldKeysIRRS_LTC.IsValid].FieldElements[1][eFieldValueKey.System])
                {
                    case "335504":
                    case "335501":
                        verifyType.VerifyTypeSystem = eVerifyType.Pass;
                        break;
                    case "335502":
                        verifyType.VerifyTypeSystem = eVerifyType.Information;
                        break;
                    default:
                        verifyType.VerifyTypeSystem = eVerifyType.Idle;
                        break;
                }

                return verifyType;
            }
        }

        /// <summary>
        /// Clears the submit and no-verify flags and resolves the link and encounter keys for the
        /// current RecordKey through cGetLinkID, taking the first item as link and the second as
        /// encounter. It stores both on the data access object before base.Fill runs.
        /// </summary>
        public override void Fill()
        {
            IsSubmitFlagSet = false;
            IsNoVerify = false;

            List<long> linkEncrKey = cGetLinkID.Execute(ModuleDataAccess.RecordKey);
            ModuleDataAccess.LinkKey = linkEncrKey[0];
            ModuleDataAccess.EnctrKey = linkEncrKey[1];

            base.Fill();

            // Reset after base.Fill so the record starts at edit level 0. If the base load raises
            // OnUpdateValue, any level recorded during it is discarded here.
            IsUpdateFieldChange = 0;
        }

        /// <summary>
        /// Collects the status flags needed after loading: a pending chart update when
        /// IsRecordCorrect is "335534", the lock-down date check, file created (IsRecordSubmit
        /// "335522") and the historical no-verify rule. It then merges the base result and fills
        /// defaults.
        /// </summary>
        public override IOperationElement PostFill()
        {
            cOperationElement operations = new()
            {
                [eOperationElement.IsChartUpdatePending] = CheckChartUpdatePending(),
                [eOperationElement.InvalidLockDownDate] = cCheckInvalidLockDownDate.Execute(CoreController.CoreControlDetail.Profile.GetProfileElement(ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.LockDownDate), this),
                [eOperationElement.FileCreated] = CheckFileCreate(),
                [eOperationElement.IsNoVerifyClinicHist] = CheckHistoricalNoVerify()
            };
            operations.Import(base.PostFill());
       
            // The link and encounter IDs come from the loaded fields, not from ModuleDataAccess,
            // and only the defaulting calls below use them.
            long chartLinkID = cCommonMethods.ParseLong(Fields[FieldKeysIRRS_LTC.LinkID].FieldElements[1][eFieldValueKey.System]);
            long encrID = cCommonMethods.ParseLong(Fields[FieldKeysIRRS_LTC.EnctrID].FieldElements[1][eFieldValueKey.System]);

            // Only a Grouper-owned module gets defaults here. A record whose user-saved status is
            // New is initialized, using the profile's institution type for the assessment prefill.
            // Any other Grouper record reloads its patient, encounter and discharge data instead.
            if ((ModuleOwner == eModuleOwner.Grouper) && (GetUserSaved() == eUserSavedStatus.New))
            {
                // Initialize new module.
                cDefaultIRRS01.Execute(this, chartLinkID, encrID);   
                string assessmentTypePrefill = CoreController.CoreControlDetail.Profile.GetProfileElement(ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.InstitutionType);
                cDefaultAssessmentIRRS.Execute(this, chartLinkID, assessmentTypePrefill);
                cDefaultIRRS05.Execute(this, encrID);
            }
            else if (ModuleOwner == eModuleOwner.Grouper)
            {
                // Online nursing submission.
                cLoadSyncPatientIRRS.Execute(this);
                cLoadSyncEncounterIRRS.Execute(this);
                cLoadSyncDischargeIRRS.Execute(this);
            }

            // These run for every owner: the coder number default, then the input stamp (which
            // itself acts only for Grouper), then the volume default.
            cDefaultCoderNumber.Execute(this, FieldKeysIRRS_LTC.CoderNumber);

            SetInputFields();

            DefaultVolume();

            return operations;
        }

        /// <summary>
        /// Clears the submit and no-verify flags before a new record starts, requests a default
        /// link through NeedDefaultLink, then merges the base result.
        /// </summary>
        public override IOperationElement PreNew()
        {
            IsSubmitFlagSet = false;
            IsNoVerify = false;

            cOperationElement operations = new()
            {
                [eOperationElement.NeedDefaultLink] = true
            };
            operations.Import(base.PreNew());

            return operations;
        }

        /// <summary>
        /// Binds the new record to the supplied link and encounter keys. It then seeds the codes
        /// the later checks compare against: IsRecordSubmit "335521", IsRecordCorrect "335531",
        /// IsComplete "335514" and IsValid "335504".
        /// </summary>
        public override IOperationElement PostNew(long parentID, long linkID, long enctrID)
        {
            ModuleDataAccess.LinkKey = linkID;
            ModuleDataAccess.EnctrKey = enctrID;

            Fields[FieldKeysIRRS_LTC.ModuleType].FieldElements[1][eFieldValueKey.System] = 700000.ToString();
            Fields[FieldKeysIRRS_LTC.ModuleID].FieldElements[1][eFieldValueKey.System] = 700003.ToString();
            Fields[FieldKeysIRRS_LTC.IsDelete].FieldElements[1][eFieldValueKey.System] = "0";
            Fields[FieldKeysIRRS_LTC.IsRecordCorrect].FieldElements[1][eFieldValueKey.System] = "335531";
            Fields[FieldKeysIRRS_LTC.IsRecordSubmit].FieldElements[1][eFieldValueKey.System] = "335521";
            Fields[FieldKeysIRRS_LTC.IsComplete].FieldElements[1][eFieldValueKey.System] = "335514";
            Fields[FieldKeysIRRS_LTC.IsValid].FieldElements[1][eFieldValueKey.System] = "335504";
            Fields[FieldKeysIRRS_LTC.AssessmentType].FieldElements[1][eFieldValueKey.System] = "330004";
            // A positive institution number already in the field is cleared back to "0" before the
            // defaults run.
            if (cCommonMethods.ParseLong(Fields[FieldKeysIRRS_LTC.InstitutionNumber].FieldElements[1][eFieldValueKey.System]) > 0)
            {
                Fields[FieldKeysIRRS_LTC.InstitutionNumber].FieldElements[1][eFieldValueKey.System] = "0";
            }

            cDefaultIRRS01.Execute(this, linkID, enctrID);
            string assessmentTypePrefill = CoreController.CoreControlDetail.Profile.GetProfileElement(ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.InstitutionType);
            cDefaultAssessmentIRRS.Execute(this, linkID, assessmentTypePrefill);
            cDefaultChartIRRS01.Execute(this, cCommonMethods.ParseLong(Fields[FieldKeysIRRS_LTC.CaseRecordNum].FieldElements[1][eFieldValueKey.System]));
            cDefaultCoderNumber.Execute(this, FieldKeysIRRS_LTC.CoderNumber);
            DefaultVolume();
            SetInputFields();
            // Level 2 is set last, after the defaulting calls. OnUpdateValue never changes level
            // 2, so the level stays at 2 until the next Fill.
            IsUpdateFieldChange = 2;

            return base.PostNew(parentID, linkID, enctrID);
        }

        /// <summary>
        /// Before editing, reports the lock-down date check and then one of two states: historical
        /// no-save or, when saving is allowed, the current no-verify flag. It then merges the base
        /// result.
        /// </summary>
        public override IOperationElement PreEdit()
        {
            cOperationElement operations = new()
            {
                [eOperationElement.InvalidLockDownDate] = cCheckInvalidLockDownDate.Execute(CoreController.CoreControlDetail.Profile.GetProfileElement(ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.LockDownDate), this)
            };
            // When no-save applies, IsNoVerifyClinicHist is not set here at all, so the two flags
            // are reported as alternatives.
            if (CheckHistoricalNoSave())
            {
                operations[eOperationElement.IsNoSaveClinicHist] = true;
            }
            else
            {
                operations[eOperationElement.IsNoVerifyClinicHist] = IsNoVerify;
            }
            operations.Import(base.PreEdit());

            return operations;
        }

        /// <summary>
        /// Builds the pre-save prompts. The initializer entries run in the order written, and the
        /// prompt checks have side effects. CheckSubmitPendingPrompt rewrites IsComplete, and
        /// CheckUpdatePendingPrompt may rewrite IsRecordCorrect before CheckCorrectPendingPrompt
        /// reads it. Reordering them changes both the stored codes and the prompts.
        /// </summary>
        public override IOperationElement PreSave()
        {
            // Outside batch verification, a record whose file is created first has its correction
            // code adjusted by SetFileCorrection, before the prompt checks read it.
            if (!IsBatchVerify && CheckFileCorrectAuto())
            {
                SetFileCorrection();
            }

            // Example: with the file created and edit level 2, CheckUpdatePendingPrompt stores
            // "335532" and returns false. CheckCorrectPendingPrompt then sees "335532", which is
            // not one of its stop codes, and returns true if the stored result reads Pass or
            // Information.
            cOperationElement operations = new()
            {
                [eOperationElement.InvalidLockDownDate] = cCheckInvalidLockDownDate.Execute(CoreController.CoreControlDetail.Profile.GetProfileElement(ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.LockDownDate), this),
                [eOperationElement.WarnDuplicateRecord] = CheckDuplicate(),
                [eOperationElement.IsSubmitPendingPrompt] = CheckSubmitPendingPrompt(),
                [eOperationElement.IsUpdatePendingPrompt] = CheckUpdatePendingPrompt(),
                [eOperationElement.IsCorrectPendingPrompt] = CheckCorrectPendingPrompt()
            };
            // Makes the same choice between no-save and no-verify as PreEdit.
            if (CheckHistoricalNoSave())
            {
                operations[eOperationElement.IsNoSaveClinicHist] = true;
            }
            else
            {
                operations[eOperationElement.IsNoVerifyClinicHist] = IsNoVerify;
            }
            operations.Import(base.PreSave());

            return operations;
        }

        /// <summary>
        /// Adds to the base save commands. Assessment link error commands are imported only when
        /// the stored result reads Idle and IsRecordSubmit still carries the "335521" code that
        /// PostNew seeds. The SetCurrentFlagIRRS stored procedure is always appended.
        /// </summary>
        public override ICommands Commands()
        {
            ICommands commands = base.Commands();

            if ((VerifyType.VerifyTypeSystem == eVerifyType.Idle) && 
                (Fields[FieldKeysIRRS_LTC.IsRecordSubmit].FieldElements[1][eFieldValueKey.System] == "335521"))
            {
                // If not verified, set assessment link error flag.
                commands.Import(cSetAssessmentLinkErrorIRRS.Execute(ModuleDataAccess.LinkKey, ModuleDataAccess.RecordKey, Fields[FieldKeysIRRS_LTC.VisitDate].FieldElements[1][eFieldValueKey.System]));
            }

            // Set current record flag.
            cCommand updateCurrentFlag = new(eCommandType.StoredProcedure, "SetCurrentFlagIRRS", string.Empty);
            // The @linkID value is taken through GetFieldValidValue from the LinkID field, not
            // from ModuleDataAccess.LinkKey.
            updateCurrentFlag.Parameters.Include(new cParameter("@linkID", DbType.Int64, 0, cCommonMethods.GetFieldValidValue(this, FieldKeysIRRS_LTC.LinkID)));
            commands.Include(updateCurrentFlag);

            return commands;
        }

        /// <summary>
        /// After the base save, a record flagged by SetPendingSubmit or SetPendingCorrect is
        /// closed. The action goes idle, messages close, RecordKey becomes 0 and the state switches
        /// to Read. The info, deleted and title events then fire in that order, and IsUpdateValue
        /// is cleared.
        /// </summary>
        public override IOperationElement PostSave()
        {
            cOperationElement operations = new();
            operations.Import(base.PostSave());

            if (IsSubmitFlagSet)
            {
                ModuleAction = eModuleAction.Idle;
                Messages.Close();
                ModuleDataAccess.RecordKey = 0;
                OnUpdateRecordState(eRecordState.Read);
                OnRecordInfoChanged();
                OnRecordDeleted();
                OnModuleTitleChanged(ModuleElement.ModuleTitle);
                IsUpdateValue = false;
            }

            return operations;
        }

        /// <summary>
        /// Before deletion, reports the lock-down check and one of two prompts. It raises the
        /// correct-pending prompt when the assessment link file check matches; otherwise it raises
        /// the correct-pending-delete flag when the file is created. The first takes precedence.
        /// </summary>
        public override IOperationElement PreDelete()
        {
            cOperationElement operations = new()
            {
                [eOperationElement.InvalidLockDownDate] = cCheckInvalidLockDownDate.Execute(CoreController.CoreControlDetail.Profile.GetProfileElement(ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.LockDownDate), this)
            };
            if (cCheckAssessmentLinkFileIRRS.Execute(ModuleDataAccess.LinkKey, ModuleDataAccess.RecordKey, Fields[FieldKeysIRRS_LTC.VisitDate].FieldElements[1][eFieldValueKey.System]))
            {
                operations[eOperationElement.IsCorrectPendingPrompt] = true;
            }
            else if (CheckFileCorrectDelete())
            {
                operations[eOperationElement.IsCorrectPendingDelete] = true;
            }
            operations.Import(base.PreDelete());

            return operations;
        }

        /// <summary>
        /// Repeats PreDelete's first check. When it matches, nothing is deleted, and neither the
        /// base delete nor cRecordDeleteIRRS runs.
        /// </summary>
        public override void Delete()
        {
            // Check file link and assessment correctted for current CIHI record.
            if (cCheckAssessmentLinkFileIRRS.Execute(ModuleDataAccess.LinkKey, ModuleDataAccess.RecordKey, Fields[FieldKeysIRRS_LTC.VisitDate].FieldElements[1][eFieldValueKey.System]))
            {
                return;
            }

            // The base delete runs first, and cRecordDeleteIRRS receives this module after it.
            base.Delete();

            cRecordDeleteIRRS.Execute(this);
        }

        /// <summary>
        /// Hands the record and link keys to cPurgeIRRS and does not call base.Purge.
        /// </summary>
        public override void Purge()
        {
            cPurgeIRRS.Execute(ModuleDataAccess.RecordKey, ModuleDataAccess.LinkKey);
        }

        /// <summary>
        /// Adds only the current no-verify flag to the base pre-verify result.
        /// </summary>
        public override IOperationElement PreVerify()
        {
            cOperationElement operations = new()
            {
                [eOperationElement.IsNoVerifyClinicHist] = IsNoVerify
            };
            operations.Import(base.PreVerify());

            return operations;
        }

        /// <summary>
        /// Both short overloads pass allowDisableClear as true, and this one also uses the module's
        /// own Messages.
        /// </summary>
        public override IVerifyType Verify(eVerifyLevel verifyLevel, eEditLibrary editLibrary)
        {
            return Verify(Messages, verifyLevel, editLibrary, true);
        }
        public override IVerifyType Verify(IMessages messages, eVerifyLevel verifyLevel, eEditLibrary editLibrary)
        {
            return Verify(messages, verifyLevel, editLibrary, true);
        }
        /// <summary>
        /// Runs the base edits, then stores the outcome as an IsValid code for the VerifyType
        /// getter. Pass or Warn store "335501", Information stores "335502", and Error or Idle
        /// store "335503". Any other result leaves the code unchanged, and the base result is
        /// returned as it came.
        /// </summary>
        public override IVerifyType Verify(IMessages messages, eVerifyLevel verifyLevel, eEditLibrary editLibrary, bool allowDisableClear)
        {
            IVerifyType verifyType = base.Verify(messages, verifyLevel, editLibrary, allowDisableClear);

            switch (verifyType.VerifyTypeSystem)
            {
                case eVerifyType.Pass:
                case eVerifyType.Warn:
                    Fields[FieldKeysIRRS_LTC.IsValid].FieldElements[1][eFieldValueKey.System] = "335501";
                    break;
                case eVerifyType.Information: // stands for Complete: no declared member of its own
                    Fields[FieldKeysIRRS_LTC.IsValid].FieldElements[1][eFieldValueKey.System] = "335502";
                    break;
                case eVerifyType.Error:
                case eVerifyType.Idle:
                    Fields[FieldKeysIRRS_LTC.IsValid].FieldElements[1][eFieldValueKey.System] = "335503";
                    break;
                default:
                    break;
            }                

            return verifyType;
        }

        public override void SaveChartDefaultValue()
        {
            cSaveSyncPatientIRRS.Execute(this);
            cSaveSyncEncounterIRRS.Execute(this);
        }

        /// <summary>
        /// Sets IsComplete to "335511". It stamps the finish date and 24-hour time with the current
        /// clock only when the finish date field holds no valid date, so an existing finish date is
        /// kept.
        /// </summary>
        public override void SetComplete()
        {
            Fields[FieldKeysIRRS_LTC.IsComplete].FieldElements[1][eFieldValueKey.System] = "335511";
            if (!cCommonMethods.IsDate(Fields[FieldKeysIRRS_LTC.FinishDate].FieldElements[1][eFieldValueKey.System]))
            {
                Fields[FieldKeysIRRS_LTC.FinishDate].FieldElements[1][eFieldValueKey.System] = cCommonMethods.GetDateFormatWithBackSlash(DateTime.Now);
                Fields[FieldKeysIRRS_LTC.FinishTime].FieldElements[1][eFieldValueKey.System] = DateTime.Now.ToString("HH:mm");
            }
        }

        /// <summary>
        /// Marks completion, sets IsRecordSubmit to "335523" and records the current user as
        /// PendingCoder. It also raises the flag that makes PostSave close the record. The "335523"
        /// code also stops CheckSubmitPendingPrompt from prompting.
        /// </summary>
        public override void SetPendingSubmit()
        {
            SetComplete();
            Fields[FieldKeysIRRS_LTC.IsRecordSubmit].FieldElements[1][eFieldValueKey.System] = "335523";
            Fields[FieldKeysIRRS_LTC.PendingCoder].FieldElements[1][eFieldValueKey.System] = CoreController.CoreControlDetail.User.UserID.ToString();
            IsSubmitFlagSet = true;
        }

        /// <summary>
        /// Sets IsRecordCorrect to "335535" and the pending coder, then raises the same flag as
        /// SetPendingSubmit, so PostSave closes the record.
        /// </summary>
        public override void SetPendingCorrect()
        {
            Fields[FieldKeysIRRS_LTC.IsRecordCorrect].FieldElements[1][eFieldValueKey.System] = "335535";
            Fields[FieldKeysIRRS_LTC.PendingCoder].FieldElements[1][eFieldValueKey.System] = CoreController.CoreControlDetail.User.UserID.ToString();
            IsSubmitFlagSet = true;
        }

        /// <summary>
        /// Changes only IsRecordCorrect, to "335536". It leaves PendingCoder and the submit flag
        /// alone, so PostSave keeps the record open.
        /// </summary>
        public override void SetPendingUpdate()
        {
            Fields[FieldKeysIRRS_LTC.IsRecordCorrect].FieldElements[1][eFieldValueKey.System] = "335536";
        }

        /// <summary>
        /// Adjusts the correction code from the edit level, and never changes "335534" here. Only a
        /// created file whose code is "335533" is touched: edit level 2 moves it to "335532", while
        /// levels 0 and 1 leave it at "335533".
        /// </summary>
        public override void SetFileCorrection()
        {
            if (Fields[FieldKeysIRRS_LTC.IsRecordCorrect].FieldElements[1][eFieldValueKey.System] == "335534") 
            {
                return;
            }

            if (CheckFileCreate() && (Fields[FieldKeysIRRS_LTC.IsRecordCorrect].FieldElements[1][eFieldValueKey.System] == "335533"))
            {
                if (IsUpdateFieldChange == 1)
                {
                    Fields[FieldKeysIRRS_LTC.IsRecordCorrect].FieldElements[1][eFieldValueKey.System] = "335533";
                }
                else if (IsUpdateFieldChange == 2)
                {
                    Fields[FieldKeysIRRS_LTC.IsRecordCorrect].FieldElements[1][eFieldValueKey.System] = "335532";
                }
            }
        }

        /// <summary>
        /// Ovverride the value event on update value for checking whether it is a valid update field.
        /// </summary>
        /// <param name="field">The corresponding IField interface.</param>
        /// <param name="fieldElement">The corresponding IFieldElement interface.</param>
        /// <param name="valueChanged">The markup value changed by update value.</param>
        protected override void OnUpdateValue(IField field, IFieldElement fieldElement, bool valueChanged)
        {
            // Tracks the edit level in IsUpdateFieldChange: 0 after Fill, 1 when a changed field
            // has a CIHI_ID and cCheckUpdateIRRS accepts it, and 2 when the check rejects it. Once
            // level 2 is reached the check is skipped, so the level stays at 2 until the next
            // Fill. Unchanged values and fields with an empty CIHI_ID never affect the level.
            if (valueChanged && (IsUpdateFieldChange != 2) && (field.FieldDetail.CIHI_ID.Length > 0))
            {
                if (!cCheckUpdateIRRS.Execute(field))
                {
                    IsUpdateFieldChange = 2;
                }
                else
                {
                    IsUpdateFieldChange = 1;
                }
            }

            // The base handler runs for every update, whether or not the level changed.
            base.OnUpdateValue(field, fieldElement, valueChanged);
        }

        /// <summary>
        /// Stamps the input date, 24-hour time and current user as InputCoder, only for a
        /// Grouper-owned module whose InputDate holds no valid date. Later calls therefore keep the
        /// first stamp.
        /// </summary>
        private void SetInputFields()
        {
            if ((ModuleOwner == eModuleOwner.Grouper) && !cCommonMethods.IsDate(Fields[FieldKeysIRRS_LTC.InputDate].FieldElements[1][eFieldValueKey.System]))
            {
                Fields[FieldKeysIRRS_LTC.InputDate].FieldElements[1][eFieldValueKey.System] = cCommonMethods.GetDateFormatWithBackSlash(DateTime.Now);
                Fields[FieldKeysIRRS_LTC.InputTime].FieldElements[1][eFieldValueKey.System] = DateTime.Now.ToString("HH:mm");
                Fields[FieldKeysIRRS_LTC.InputCoder].FieldElements[1][eFieldValueKey.System] = CoreController.CoreControlDetail.User.UserID.ToString();
            }
        }

        private void DefaultVolume()
        {
        }

        private bool CheckDuplicate()
        {
            return false;
        }

        /// <summary>
        /// Sets the completion code for the save and decides whether to prompt for a pending
        /// submit, writing IsComplete on every Grouper save. Non-Grouper modules return false and
        /// change nothing.
        /// </summary>
        private bool CheckSubmitPendingPrompt()
        {
            if (ModuleOwner != eModuleOwner.Grouper)
            {
                return false;
            }

            // Starts with the prompt on and code "335514". A result with no case below keeps both
            // values, while Idle turns the prompt off and stores "335513".
            bool promptPendingUpdate = true;
            string submission = "335514";
            switch (VerifyType.VerifyTypeSystem)
            {
                case eVerifyType.Idle:
                    promptPendingUpdate = false;
                    submission = "335513";
                    break;
                case eVerifyType.Information: // stands for Complete: no declared member of its own
                    if (Fields[FieldKeysIRRS_LTC.IsComplete].FieldElements[1][eFieldValueKey.System] == "335511")
                    {
                        submission = "335511";
                    }
                    else 
                    {
                        submission = "335512";
                    }
                    
                    // For Information, a record already at "335511" keeps that code; otherwise it
                    // gets "335512". When the field's default value is "335511", the finish date
                    // and time are also set.
                    if (Fields[FieldKeysIRRS_LTC.IsComplete].FieldDetail.DefaultValue == "335511") 
                    {
                        // Quick complete.
                        SetFinishDate(FieldKeysIRRS_LTC.FinishDate, FieldKeysIRRS_LTC.FinishTime);
                    }
                    break;
                case eVerifyType.Pass:
                    submission = "335511";
                    // Pass always stores "335511". It calls SetComplete first if the record was
                    // not at "335511" or lacks a valid finish date, so a Pass save always leaves a
                    // finish date in place.
                    if ((Fields[FieldKeysIRRS_LTC.IsComplete].FieldElements[1][eFieldValueKey.System] != "335511") ||
                        !cCommonMethods.IsDate(Fields[FieldKeysIRRS_LTC.FinishDate].FieldElements[1][eFieldValueKey.System]))
                    {
                        // Record has not been marked complete, set complete.
                        SetComplete();
                    }
                    break;
                default:
                    break;
            }

            // Update IRRS submission status.
            Fields[FieldKeysIRRS_LTC.IsComplete].FieldElements[1][eFieldValueKey.System] = submission;

            // Check submission is already marked, and file is created.
            if (CheckFileCreate() || (Fields[FieldKeysIRRS_LTC.IsRecordSubmit].FieldElements[1][eFieldValueKey.System] == "335523"))
            {
                // Turns the prompt off once the file is created ("335522") or a submit is already
                // pending ("335523"). The completion code above has already been written by then.
                promptPendingUpdate = false;
            }

            return promptPendingUpdate;
        }

        /// <summary>
        /// Check the IRRS CIHI record file status is created.
        /// </summary>
        /// <returns>True if yes, otherwise false.</returns>
        protected override bool CheckFileCreate()
        {
            // "335522" is the only IsRecordSubmit code treated as file created.
            // CheckFileCorrectAuto and CheckFileCorrectDelete return this same result.
            if (Fields[FieldKeysIRRS_LTC.IsRecordSubmit].FieldElements[1][eFieldValueKey.System] == "335522")
            {
                return true;
            }

            return false;
        }

        private bool CheckFileCorrectAuto()
        {
            if ((CheckFileCreate()))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Reports a pending chart update only for the IsRecordCorrect code "335534", and PostFill
        /// exposes it as IsChartUpdatePending.
        /// </summary>
        private bool CheckChartUpdatePending()
        {
            if (Fields[FieldKeysIRRS_LTC.IsRecordCorrect].FieldElements[1][eFieldValueKey.System] == "335534")
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Decides the update prompt and rewrites IsRecordCorrect along the way, checking in order.
        /// Without a created file it stores "335531", and at edit level 2 it stores "335532". Codes
        /// "335532", "335535" and "335536" are left unchanged. All three of these cases return
        /// false.
        /// </summary>
        private bool CheckUpdatePendingPrompt()
        {
            if (!CheckFileCreate())
            {
                // File is not created, auto flag updates are not required.
                Fields[FieldKeysIRRS_LTC.IsRecordCorrect].FieldElements[1][eFieldValueKey.System] = "335531";
                return false;
            }
            else if (IsUpdateFieldChange == 2)
            {
                // Chart fields are updated only where in UI, auoto-flag as updates are not required.
                Fields[FieldKeysIRRS_LTC.IsRecordCorrect].FieldElements[1][eFieldValueKey.System] = "335532";
                return false;
            }
            else if ((Fields[FieldKeysIRRS_LTC.IsRecordCorrect].FieldElements[1][eFieldValueKey.System] == "335532") || 
                     (Fields[FieldKeysIRRS_LTC.IsRecordCorrect].FieldElements[1][eFieldValueKey.System] == "335535") || 
                     (Fields[FieldKeysIRRS_LTC.IsRecordCorrect].FieldElements[1][eFieldValueKey.System] == "335536"))
            {
                // Complete record flag updated to will not update, not required or is pending updates, no prompt.
                return false;
            }
            else
            {   // Prompt to flag CIHI record will update or will send corrections.
                // Prompts only when edits reached level 1 or the code is "335533" or "335534", and
                // the stored result reads Pass or Information. In that case it returns true
                // without writing. Every other case falls through and stores "335533", for example
                // a created file at level 0 with code "335531", or level 1 with a result of Idle.
                if ((IsUpdateFieldChange == 1) || 
                    (Fields[FieldKeysIRRS_LTC.IsRecordCorrect].FieldElements[1][eFieldValueKey.System] == "335533") || 
                    (Fields[FieldKeysIRRS_LTC.IsRecordCorrect].FieldElements[1][eFieldValueKey.System] == "335534"))
                {
                    if ((VerifyType.VerifyTypeSystem == eVerifyType.Pass) || 
                        (VerifyType.VerifyTypeSystem == eVerifyType.Information))
                    {
                        return true;    // Assessment is verified and complete.
                    }
                }
            }

            // Assessment fields are changed, but complete flag is not set, auto-set to pending correction status.
            Fields[FieldKeysIRRS_LTC.IsRecordCorrect].FieldElements[1][eFieldValueKey.System] = "335533";

            return false;
        }

        private bool CheckCorrectPendingPrompt()
        {
            // Prompts for correction only when the file is created, the code is not already
            // "335535" or "335536", and the stored result reads Pass or Information. It never
            // writes a field, and since PreSave calls it after CheckUpdatePendingPrompt, it sees
            // any code that check just stored.
            if (!CheckFileCreate() || 
                 (Fields[FieldKeysIRRS_LTC.IsRecordCorrect].FieldElements[1][eFieldValueKey.System] == "335535") || 
                 (Fields[FieldKeysIRRS_LTC.IsRecordCorrect].FieldElements[1][eFieldValueKey.System] == "335536"))
            {
                // File not created, already flagged as updates pending, no prompt.
                return false;
            }
            else
            {   // Prompt to flag CIHI record correction status.
                if ((VerifyType.VerifyTypeSystem == eVerifyType.Pass) || 
                    (VerifyType.VerifyTypeSystem == eVerifyType.Information))
                {
                    return true;    // Record is verified.
                }
            }

            return false;
        }

        /// <summary>
        /// Runs the same test as CheckFileCreate, and PreDelete uses it to raise
        /// IsCorrectPendingDelete.
        /// </summary>
        private bool CheckFileCorrectDelete()
        {
            if (CheckFileCreate())
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Passes the clinic search date, formatted as yyyy/MM/dd, together with
        /// ClinicSubmissionDateIRRS to cCheckHistoricalVerify. PostFill reports the result as
        /// IsNoVerifyClinicHist.
        /// </summary>
        private bool CheckHistoricalNoVerify()
        {
            return cCheckHistoricalVerify.Execute(cCommonMethods.GetClinicSearchDateBase(this).ToString("yyyy/MM/dd"), cCommonMethods.ClinicSubmissionDateIRRS);
        }

        /// <summary>
        /// Blocks saving only when IsNoVerify is set and the profile's EditHistoricalDAD element
        /// does not parse as true. With IsNoVerify false, this always returns false.
        /// </summary>
        private bool CheckHistoricalNoSave()
        {
            return (IsNoVerify && (!cCommonMethods.ParseBoolean(CoreController.CoreControlDetail.Profile.GetProfileElement(ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.EditHistoricalDAD))));
        }        
    }
}
