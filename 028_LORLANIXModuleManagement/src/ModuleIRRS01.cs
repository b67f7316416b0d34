/*
 * Runs the life cycle of an inpatient rehabilitation assessment record on top of cModule: fill,
 * new, edit, save, delete, purge and verify. Each Pre/Post hook builds an operation element of
 * flags for the caller and then imports the base class's flags. Status codes kept in fields
 * FK704503, FK704504, FK704505 and FK704506 are written by Verify, PostNew and the SetPending
 * methods, and read back by VerifyType and the prompt checks. Two private flags carry state across
 * calls: IsUpdateFieldChange records how fields changed since the last fill, and IsSubmitFlagSet
 * makes PostSave release and close the record.
 */
using System;
using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.EditsRules;

namespace LORLANIX.ModuleManagement
{
    /// <summary>
    /// Used to manage inpatient rehabilitation assessment 
    /// </summary>
    internal class ModuleIRRS01 : cModule
    {
        /// <summary>
        /// Hands the base an IRRS_RuleSetFactory, marks FK700305 as the module title field, and
        /// starts with no tracked changes and no pending submit.
        /// </summary>
        internal ModuleIRRS01(long userID, ICoreController coreController, IModuleElement moduleElement, IModuleDataAccess moduleDataAccess, IModuleTrigger moduleTrigger,
                              IModuleGrouper moduleGrouper) :
            base(userID, coreController, moduleElement, moduleDataAccess, moduleTrigger, moduleGrouper, new IRRS_RuleSetFactory())
        {
            Fields["FK700305"].FieldDetail.ModuleTitleField = 1;
            IsUpdateFieldChange = 0;
            IsSubmitFlagSet = false;
        }

        /// <summary>
        /// 0 means no counted change, 1 means every counted change passed cCheckUpdateIRRS, and 2
        /// means one failed or the record is new; once 2 it stays 2 until Fill, because
        /// OnUpdateValue skips its check at 2.
        /// </summary>
        private int IsUpdateFieldChange { get; set; }
        /// <summary>
        /// Raised by SetPendingSubmit, SetPendingCorrect and SetPendingUpdate, cleared by Fill and
        /// PreNew, and read by PostSave.
        /// </summary>
        private bool IsSubmitFlagSet { get; set; }

        /// <summary>
        /// Reads the stored FK704503 code rather than running the edits, and never changes the
        /// second component from Pass.
        /// </summary>
        public override IVerifyType VerifyType
        {
            get
            {
                var verifyTypeState = new cVerifyType(eVerifyType.Pass, eVerifyType.Pass);
                // An idle module has no record, so it passes on both sides.
                if (ModuleElement.RecordElement.RecordState == eRecordState.Idle)
                {
                    return verifyTypeState;
                }
                // 335504 (set by PostNew) and 335501 (written by Verify on Pass or Idle) pass,
                // 335502 is Information, and anything else, including 335503 or an empty value, is
                // Error.
                switch (Fields["FK704503"].FieldElements[1][eFieldValueKey.System])
                {
                    case "335504":
                    case "335501":
                        verifyTypeState.VerifyTypeSystem = eVerifyType.Pass;
                        break;
                    case "335502":
                        verifyTypeState.VerifyTypeSystem = eVerifyType.Information;
                        break;
                    default:
                        verifyTypeState.VerifyTypeSystem = eVerifyType.Error;
                        break;
                }
                return verifyTypeState;
            }
        }

        /// <summary>
        /// The link and encounter keys are resolved before base.Fill runs, and the change counter
        /// is reset afterwards so that values set while loading do not count as user edits.
        /// </summary>
        public override void Fill()
        {
            IsSubmitFlagSet = false;
            IsNoVerify = false;
            // Element 0 becomes the link key and element 1 the encounter key.
            var linkingIDs = cGetLinkID.Execute(ModuleDataAccess.RecordKey);
            ModuleDataAccess.LinkKey = linkingIDs[0];
            ModuleDataAccess.EnctrKey = linkingIDs[1];
            base.Fill();
            IsUpdateFieldChange = 0;
        }

        /// <summary>
        /// The flags are computed from the loaded record, then the base flags are merged in, and
        /// only then are defaults and input stamps applied.
        /// </summary>
        public override IOperationElement PostFill()
        {
            IOperationElement commands = new cOperationElement
            {
                [eOperationElement.IsUpdatePendingPrompt] = this.CheckChartUpdatePending(),
                [eOperationElement.IsIdleMode] = cCheckInvalidLockDownDate.Execute(CoreController.CoreControlDetail.Profile.GetProfileElement(ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.LockDownDate), this),
                [eOperationElement.IsFileCreate] = this.CheckFileCreate(),
                [eOperationElement.IsNoVerifyClinicHist] = CheckHistoricalNoVerify()
            };
            commands.Import(base.PostFill());
            // A module-owned record whose saved status is unknown gets defaults keyed on FK700108;
            // any other module-owned record loads the synced discharge data instead.
            if (ModuleOwner == eModuleOwner.Module && GetUserSaved() == eUserSavedStatus.Unknown)
            {
                cDefaultIRRS05.Execute(this, cCommonMethods.ParseLong(Fields["FK700108"].FieldElements[1][eFieldValueKey.System]));
            }
            else if (ModuleOwner == eModuleOwner.Module)
            {
                cLoadSyncDischargeIRRS.Execute(this);
            }
            cDefaultCoderNumber.Execute(this, "FK700407");
            SetInputFields();
            DefaultVolume();
            return commands;
        }

        /// <summary>
        /// A new record starts with no pending submit and asks the caller to default the chart.
        /// </summary>
        public override IOperationElement PreNew()
        {
            IsSubmitFlagSet = false;
            IsNoVerify = false;
            IOperationElement commands = new cOperationElement
            {
                [eOperationElement.NeedDefaultChart] = true
            };
            commands.Import(base.PreNew());
            return commands;
        }

        /// <summary>
        /// Seeds the status fields with their starting codes and copies the record key into
        /// FK700103 and FK700108, before the chart defaults run.
        /// </summary>
        public override IOperationElement PostNew(long parentID, long linkID, long enctrID)
        {
            ModuleDataAccess.LinkKey = parentID;
            ModuleDataAccess.EnctrKey = parentID;
            Fields["FK700001"].FieldElements[1][eFieldValueKey.System] = 700000.ToString();
            Fields["FK700002"].FieldElements[1][eFieldValueKey.System] = 700000.ToString();
            Fields["FK704502"].FieldElements[1][eFieldValueKey.System] = "0"; // IsModeActive
            Fields["FK704506"].FieldElements[1][eFieldValueKey.System] = "335531";
            Fields["FK704505"].FieldElements[1][eFieldValueKey.System] = "335521";
            Fields["FK704504"].FieldElements[1][eFieldValueKey.System] = "335514";
            // VerifyType reads 335504 as Pass until the first Verify overwrites it.
            Fields["FK704503"].FieldElements[1][eFieldValueKey.System] = "335504";
            Fields["FK700110"].FieldElements[1][eFieldValueKey.System] = "330001";
            Fields["FK700103"].FieldElements[1][eFieldValueKey.System] = ModuleDataAccess.RecordKey.ToString();
            Fields["FK700108"].FieldElements[1][eFieldValueKey.System] = ModuleDataAccess.RecordKey.ToString();
            // Profile elements are applied only when FK700111 parses to a number above zero.
            if (cCommonMethods.ParseLong(Fields["FK700111"].FieldElements[1][eFieldValueKey.System]) > 0)
            {
                SetProfileElements(Fields["FK700111"]);
            }
            cDefaultChartIRRS01.Execute(this, parentID);
            cDefaultCoderNumber.Execute(this, "FK700407");
            DefaultVolume();
            SetInputFields();
            // A new record counts as a full change, so later edits cannot lower the counter and a
            // later update check goes straight to 335532.
            IsUpdateFieldChange = 2;
            return base.PostNew(parentID, linkID, enctrID);
        }

        public override IOperationElement PreEdit()
        {
            IOperationElement commands = new cOperationElement();
            commands[eOperationElement.IsIdleMode] = cCheckInvalidLockDownDate.Execute(CoreController.CoreControlDetail.Profile.GetProfileElement(ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.LockDownDate), this);
            // Historical no-save blocks editing outright; otherwise the caller learns whether
            // verification is off for historical data.
            if (this.CheckHistoricalNoSave())
            {
                commands[eOperationElement.NoEditHistorical] = true;
            }
            else
            {
                commands[eOperationElement.IsNoVerifyClinicHist] = IsNoVerify;
            }
            commands.Import(base.PreEdit());
            return commands;
        }

        public override IOperationElement PreSave()
        {
            // Outside batch verification, a submitted record has its correction status adjusted
            // before the prompt checks read FK704506.
            if (!IsBatchVerify && this.CheckFileCorrectAuto())
            {
                this.SetFileCorrection();
            }
            // The initializer calls its checks in the listed order, and the submit, update and
            // correct checks each rewrite status fields as they go.
            IOperationElement commands = new cOperationElement
            {
                [eOperationElement.IsIdleMode] = cCheckInvalidLockDownDate.Execute(CoreController.CoreControlDetail.Profile.GetProfileElement(ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.LockDownDate), this),
                [eOperationElement.WarnDuplicateRecord] = this.CheckDuplicate(),
                [eOperationElement.IsSubmitPendingPrompt] = this.CheckSubmitPendingPrompt(),
                [eOperationElement.IsUpdatePendingPrompt] = this.CheckUpdatePendingPrompt(),
                [eOperationElement.IsCorrectPendingPrompt] = this.CheckCorrectPendingPrompt()
            };
            if (this.CheckHistoricalNoSave())
            {
                commands[eOperationElement.NoEditHistorical] = true;
            }
            else
            {
                commands[eOperationElement.IsNoVerifyClinicHist] = IsNoVerify;
            }
            commands.Import(base.PreSave());
            return commands;
        }

        /// <summary>
        /// Called after the prompts have settled the status codes.
        /// </summary>
        public override ICommands Commands()
        {
            var commands = base.Commands();
            // The link error command is added only when verification fails and FK704505 still
            // holds 335521, the value PostNew sets.
            if (VerifyType.VerifyTypeSystem == eVerifyType.Error && Fields["FK704505"].FieldElements[1][eFieldValueKey.System] == "335521")
            {
                commands.Import(cSetAssessmentLinkErrorIRRS.Execute(ModuleDataAccess.LinkKey, ModuleDataAccess.RecordKey, Fields["FK700005"].FieldElements[1][eFieldValueKey.System]));
            }

            // Always queued; @linkID takes the FK700103 value, which PostNew fills from the record
            // key.
            var cmdCurrentFlagIRRS = new cCommand(eCommandType.TextStatement, "SetCurrentFlagIRRS", "");
            cmdCurrentFlagIRRS.Parameters.Include(new cParameter("@linkID", DbType.Int64, 0, cCommonMethods.GetFieldValidValue(this, "FK700103", 1)));
            commands.Include(cmdCurrentFlagIRRS);
            return commands;
        }

        public override IOperationElement PostSave()
        {
            IOperationElement commands = new cOperationElement();
            commands.Import(base.PostSave());
            // After a SetPending method, the module returns to idle: messages close, the lock is
            // released, the key is zeroed and listeners are told that no record is loaded.
            if (IsSubmitFlagSet)
            {
                ModuleAction = eModuleAction.Save;
                Messages.Close();
                // The save locked the record; it is released while the key still names it, as closing a record does.
                LORLANIX.Utility.cRecordLock.Delete(this);
                ModuleDataAccess.RecordKey = 0;
                OnUpdateRecordState(eRecordState.Idle);
                OnRecordInfoChanged();
                OnRecordDeleted();
                OnModuleTitleChanged(ModuleElement.ModuleTitle);
                IsUpdateValue = false;
            }

            return commands;
        }

        public override IOperationElement PreDelete()
        {
            IOperationElement commands = new cOperationElement();
            commands[eOperationElement.IsIdleMode] = cCheckInvalidLockDownDate.Execute(CoreController.CoreControlDetail.Profile.GetProfileElement(ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.LockDownDate), this);

            // A linked assessment blocks the delete; only when none is found does a submitted
            // record raise the completion prompt.
            if (cCheckAssessmentLink0A.Execute(ModuleDataAccess.LinkKey, ModuleDataAccess.RecordKey))
            {
                commands[eOperationElement.InvalidDeleteLock] = true;
            }
            else if (this.CheckFileCorrectDelete())
            {
                commands[eOperationElement.IsCompletePrompt] = true;
            }

            commands.Import(base.PreDelete());

            return commands;
        }

        public override void Delete()
        {
            // The same link check is repeated, so a call that skips PreDelete still returns
            // without deleting a linked record.
            if (cCheckAssessmentLink0A.Execute(ModuleDataAccess.LinkKey, ModuleDataAccess.RecordKey))
            {
                return;
            }
            base.Delete();
            cRecordDeleteIRRS.Execute(this);

        }

        /// <summary>
        /// Works only from the record and link keys, and does not call base.Purge.
        /// </summary>
        public override void Purge()
        {
            cPurgeIRRS.Execute(ModuleDataAccess.RecordKey, ModuleDataAccess.LinkKey);
        }

        public override IOperationElement PreVerify()
        {
            IOperationElement commands = new cOperationElement
            {
                [eOperationElement.IsNoVerifyClinicHist] = IsNoVerify
            };
            commands.Import(base.PreVerify());
            return commands;
        }

        public override IVerifyType Verify(eVerifyLevel verifyLevel, eEditLibrary editLibrary)
        {
            // Both short overloads pass allowDisableClear as true.
            return this.Verify(Messages, verifyLevel, editLibrary, true);
        }

        public override IVerifyType Verify(IMessages messages, eVerifyLevel verifyLevel, eEditLibrary editLibrary)
        {
            return this.Verify(messages, verifyLevel, editLibrary, true);
        }

        /// <summary>
        /// Stores the base result as a code in FK704503 so that VerifyType can report it later
        /// without verifying again.
        /// </summary>
        public override IVerifyType Verify(IMessages messages, eVerifyLevel verifyLevel, eEditLibrary editLibrary, bool allowDisableClear)
        {
            var verifyType = base.Verify(messages, verifyLevel, editLibrary, allowDisableClear);
            switch (verifyType.VerifyTypeSystem)
            {
                case eVerifyType.Pass:
                case eVerifyType.Idle:
                    Fields["FK704503"].FieldElements[1][eFieldValueKey.System] = "335501";
                    break;
                case eVerifyType.Information:
                    Fields["FK704503"].FieldElements[1][eFieldValueKey.System] = "335502";
                    break;
                // Warn and Error share 335503, so a Warn result reads back as Error through
                // VerifyType.
                case eVerifyType.Warn:
                case eVerifyType.Error:
                    Fields["FK704503"].FieldElements[1][eFieldValueKey.System] = "335503";
                    break;
            }
            return verifyType;
        }

        /// <summary>
        /// The patient is saved before the encounter.
        /// </summary>
        public override void SaveChartDefaultValue()
        {
            // Save patient.
            cSaveSyncPatientIRRS.Execute(this);

            // Save encounter.
            cSaveSyncEncounterIRRS.Execute(this);
        }

        public override void SetComplete()
        {
            // Marks FK704504 as 335511, which the prompt check notes as Completed; the finish date
            // and time are stamped only when FK704407 holds no valid date, so an existing finish
            // date is kept.
            Fields["FK704504"].FieldElements[1][eFieldValueKey.System] = "335511";
            if (!cCommonMethods.IsDate(Fields["FK704407"].FieldElements[1][eFieldValueKey.System]))
            {
                Fields["FK704407"].FieldElements[1][eFieldValueKey.System] = cCommonMethods.GetDateFormatWithBackSlash(DateTime.Now);
                Fields["FK704408"].FieldElements[1][eFieldValueKey.System] = DateTime.Now.ToString("HH:mm");
            }
        }

        public override void SetPendingSubmit()
        {
            // Completes first, then sets FK704505 to 335523, which makes CheckSubmitPendingPrompt
            // return false, and records the current user in FK700015.
            SetComplete();
            Fields["FK704505"].FieldElements[1][eFieldValueKey.System] = "335523";
            Fields["FK700015"].FieldElements[1][eFieldValueKey.System] = CoreController.CoreControlDetail.User.UserID.ToString();
            IsSubmitFlagSet = true;
        }

        public override void SetPendingCorrect()
        {
            // The user is recorded in FK700015 as on submit, and PostSave will close the record.
            Fields["FK704506"].FieldElements[1][eFieldValueKey.System] = "335535";
            Fields["FK700015"].FieldElements[1][eFieldValueKey.System] = CoreController.CoreControlDetail.User.UserID.ToString();
            IsSubmitFlagSet = true;
        }

        public override void SetPendingUpdate()
        {
            // Unlike the other pending setters, this one records no user.
            Fields["FK704506"].FieldElements[1][eFieldValueKey.System] = "335536";
            IsSubmitFlagSet = true;
        }

        public override void SetFileCorrection()
        {
            // A 335534 status is left alone.
            if (Fields["FK704506"].FieldElements[1][eFieldValueKey.System] == "335534")
                return;
            // Acts only on a submitted record whose FK704506 is already 335533: a counter of 1
            // keeps 335533, a counter of 2 moves it to 335532, and a counter of 0 leaves it
            // unchanged.
            if (CheckFileCreate() && Fields["FK704506"].FieldElements[1][eFieldValueKey.System] == "335533")
            {
                if (IsUpdateFieldChange == 1)
                {
                    Fields["FK704506"].FieldElements[1][eFieldValueKey.System] = "335533";
                    return;
                }
                if (IsUpdateFieldChange == 2)
                {
                    Fields["FK704506"].FieldElements[1][eFieldValueKey.System] = "335532";
                }
            }
        }

        protected override void OnUpdateValue(IField field, IFieldElement fieldElement, bool valueChanged)
        {
            // Only real changes to fields with a non-empty CIHI_ID are counted, and nothing is
            // checked once the counter is 2. For example, a failing field sets 2, and a later
            // passing field cannot bring it back to 1.
            if (valueChanged && IsUpdateFieldChange != 2 && field.FieldDetail.CIHI_ID.Length > 0)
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
            base.OnUpdateValue(field, fieldElement, valueChanged);
        }

        /// <summary>
        /// Stamps the ready date, time and user once, only for module-owned records whose FK704404
        /// holds no valid date.
        /// </summary>
        private void SetInputFields()
        {
            // Ready Info
            if (ModuleOwner == eModuleOwner.Module && !cCommonMethods.IsDate(Fields["FK704404"].FieldElements[1][eFieldValueKey.System]))
            {
                Fields["FK704404"].FieldElements[1][eFieldValueKey.System] = cCommonMethods.GetDateFormatWithBackSlash(DateTime.Now);
                Fields["FK704405"].FieldElements[1][eFieldValueKey.System] = DateTime.Now.ToString("HH:mm");
                Fields["FK704406"].FieldElements[1][eFieldValueKey.System] = CoreController.CoreControlDetail.User.UserID.ToString();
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
        /// Derives the FK704504 status from the current verify result and asks for a submit prompt
        /// unless the result is Error, the record is already submitted, or a submit is pending.
        /// </summary>
        private bool CheckSubmitPendingPrompt()
        {
            if (ModuleOwner != eModuleOwner.Module)
            {
                return false;
            }
            var isPromptDialog = true;
            var status = "335514";
            // Warn falls through the switch and keeps 335514, the starting value, with the prompt
            // still on.
            switch (this.VerifyType.VerifyTypeSystem)
            {
                case eVerifyType.Error:
                    isPromptDialog = false;
                    status = "335513";
                    break;
                case eVerifyType.Information:
                    if (Fields["FK704504"].FieldElements[1][eFieldValueKey.System] == "335511")
                    {
                        status = "335511"; // Completed
                    }
                    else
                    {
                        status = "335512"; // Flagged
                    }
                    // The finish date is set only when the field's configured default is 335511,
                    // whatever the current status is.
                    if (Fields["FK704504"].FieldDetail.DefaultValue == "335511")
                    {
                        this.SetFinishDate("FK704407", "FK704408");
                    }
                    break;
                case eVerifyType.Pass:
                    status = "335511"; // Completed
                    // On Pass, SetComplete runs when the status is not yet Completed or FK704407
                    // holds no valid date.
                    if (Fields["FK704504"].FieldElements[1][eFieldValueKey.System] != "335511" || !cCommonMethods.IsDate(Fields["FK704407"].FieldElements[1][eFieldValueKey.System]))
                    {
                        this.SetComplete();
                    }
                    break;
            }
            Fields["FK704504"].FieldElements[1][eFieldValueKey.System] = status;
            // Checked after the status is written, so a submitted record still has its status
            // refreshed.
            if (this.CheckFileCreate() || Fields["FK704505"].FieldElements[1][eFieldValueKey.System] == "335523")
            {
                isPromptDialog = false;
            }
            return isPromptDialog;
        }

        protected override bool CheckFileCreate()
        {
            if (Fields["FK704505"].FieldElements[1][eFieldValueKey.System] == "335522")  // Submitted
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Same test as CheckFileCreate.
        /// </summary>
        private bool CheckFileCorrectAuto()
        {
            if (this.CheckFileCreate())
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// PostFill uses this to warn that an update is pending on the chart.
        /// </summary>
        private bool CheckChartUpdatePending()
        {
            if (Fields["FK704506"].FieldElements[1][eFieldValueKey.System] == "335534")
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Manages FK704506 for submitted records. For example, with status 335531, a counter of 0
        /// and Pass, the first save sets 335533 with no prompt; the next save finds 335533 and
        /// prompts.
        /// </summary>
        private bool CheckUpdatePendingPrompt()
        {
            // A record that is not submitted is reset to 335531 with no prompt.
            if (!this.CheckFileCreate())
            {
                Fields["FK704506"].FieldElements[1][eFieldValueKey.System] = "335531";
                return false;
            }
            if (IsUpdateFieldChange == 2)
            {
                Fields["FK704506"].FieldElements[1][eFieldValueKey.System] = "335532"; // Pending Update after Save
                return false;
            }
            // An update already pending, or a pending correct or update, gets no further prompt.
            if (Fields["FK704506"].FieldElements[1][eFieldValueKey.System] == "335532" || Fields["FK704506"].FieldElements[1][eFieldValueKey.System] == "335535" || Fields["FK704506"].FieldElements[1][eFieldValueKey.System] == "335536")
            {
                return false;
            }

            // The prompt is offered only on a Pass or Information result; any other result, like a
            // record with no counted change, falls through and is set to 335533.
            if (IsUpdateFieldChange == 1 || Fields["FK704506"].FieldElements[1][eFieldValueKey.System] == "335533" || Fields["FK704506"].FieldElements[1][eFieldValueKey.System] == "335534")
            {
                switch (VerifyType.VerifyTypeSystem)
                {
                    case eVerifyType.Pass:
                    case eVerifyType.Information:
                        return true;
                }
            }

            Fields["FK704506"].FieldElements[1][eFieldValueKey.System] = "335533"; // Update Flag is on (Register date is expired)
            return false;
        }

        private bool CheckCorrectPendingPrompt()
        {
            // The prompt is offered for a submitted record that is not already pending correct or
            // update, and only on a Pass or Information result.
            if (!CheckFileCreate() || Fields["FK704506"].FieldElements[1][eFieldValueKey.System] == "335535" || Fields["FK704506"].FieldElements[1][eFieldValueKey.System] == "335536")
            {
                return false;
            }

            switch (VerifyType.VerifyTypeSystem)
            {
                case eVerifyType.Pass:
                case eVerifyType.Information:
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Same test as CheckFileCreate; PreDelete uses it to raise the completion prompt.
        /// </summary>
        private bool CheckFileCorrectDelete()
        {
            if (this.CheckFileCreate())
            {
                return true;
            }
            return false;
        }

        private bool CheckHistoricalNoVerify()
        {
            // The clinic search date is passed as yyyy/MM/dd together with the submission date
            // setting.
            return cCheckHistoricalVerify.Execute(cCommonMethods.GetClinicSearchDateBase(this).ToString("yyyy/MM/dd"), cCommonMethods.ClinicSubmissionDateIRRS);
        }

        private bool CheckHistoricalNoSave()
        {
            // Historical records can be saved only by users whose AccessUserProfile profile
            // element is true.
            return IsNoVerify && !cCommonMethods.ParseBoolean(CoreController.CoreControlDetail.Profile.GetProfileElement(ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.AccessUserProfile));
        }
    }
}
