/*
 * Drives one IRRS assessment chart through its load, new, edit, save, verify, delete and purge
 * steps by overriding cModule hooks and keeping several status fields in step. Verify writes its
 * outcome into FK704503, and the VerifyType getter reads it back, so the save prompts and Commands
 * see the last stored result without verifying again. OnUpdateValue records in IsUpdateFieldChange
 * whether a changed field with a CIHI_ID is one that cCheckUpdateIRRS accepts (1) or not (2).
 * During PreSave, SetFileCorrection and the Check*Prompt helpers turn that flag into FK704506
 * codes. The SetPending* methods raise IsSubmitFlagSet, which makes PostSave close the record, and
 * Fill and PreNew clear it again.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.EditsRules;
using LORLANIX.Utility;
using System;
using System.Collections.Generic;
using System.Data;

namespace LORLANIX.ModuleManagement
{
    internal class ModuleIRRS0R : cModule
    {
        /// <summary>
        /// Hands the base an IRRS_RuleSetFactory together with the injected collaborators, then
        /// sets up this module's own field and flag state.
        /// </summary>
        internal ModuleIRRS0R(long userID, ICoreController coreController, IModuleElement moduleElement, IModuleDataAccess moduleDataAccess, IModuleTrigger moduleTrigger, IModuleGrouper moduleGrouper)
            : base(userID, coreController, moduleElement, moduleDataAccess, moduleTrigger, moduleGrouper, new IRRS_RuleSetFactory())
        {
            // Marks FK700305 as the field that supplies the module title.
            Fields["FK700305"].FieldDetail.ModuleTitleField = 1;
            // Both flags start cleared. Fill resets both again and PreNew resets the submit flag,
            // so state from a previous chart does not carry over.
            IsUpdateFieldChange = 0;
            IsSubmitFlagSet = false; //Bug 36029:Assessments in pend status are being archived instead of purged
        }

        /// <summary>
        /// Indicates whether an updatable field has changed
        /// </summary>
        private int IsUpdateFieldChange { get; set; }

        /// <summary>
        /// Indicates whether the chart has been set to a pending status
        /// </summary>
        private bool IsSubmitFlagSet { get; set; }

        #region ModuleVerify

        /// <summary>
        /// Gets the verify type based on the stored verify result of the assessment.
        /// </summary>
        public override IVerifyType VerifyType
        {
            get
            {
                // Starts as Idle/Idle. A chart whose record state is Idle returns this unchanged
                // without reading FK704503.
                cVerifyType verifyType = new cVerifyType(eVerifyType.Idle, eVerifyType.Idle);
                if (ModuleElement.RecordElement.RecordState == eRecordState.Idle)
                    return verifyType;

                // Reads back the code Verify stores. "335501" and the new-chart seed "335504" map
                // to Idle, "335502" maps to Warn, and anything else, including "335503" or an
                // empty field, maps to Error. So Information round-trips as Idle and Critical as
                // Error, and this getter yields only those three values.
                switch (Fields["FK704503"].FieldElements[1][eFieldValueKey.Input])
                {
                    case "335504": //Select
                    case "335501":
                        verifyType.VerifyTypeSystem = eVerifyType.Idle;
                        break;
                    case "335502":
                        verifyType.VerifyTypeSystem = eVerifyType.Warn;
                        break;
                    default:
                        verifyType.VerifyTypeSystem = eVerifyType.Error;
                        break;
                }
                return verifyType;
            }
        }

        #endregion ModuleVerify

        #region ModuleData

        public override void Fill()
        {
            //Bug #40797/9530 
            IsSubmitFlagSet = false;
            IsNoVerify = false;

            // The first item cGetLinkID returns becomes LinkKey and the second becomes EnctrKey,
            // so it must return at least two items or the list indexer throws. Both keys are set
            // before base.Fill runs.
            List<long> links = cGetLinkID.Execute(ModuleDataAccess.RecordKey);
            ModuleDataAccess.LinkKey = links[0];
            ModuleDataAccess.EnctrKey = links[1];
            base.Fill();
            // Cleared after base.Fill, so any change flag raised while values load is discarded
            // and a freshly loaded chart starts with no recorded field change.
            IsUpdateFieldChange = 0;
        }

        public override IOperationElement PostFill()
        {
            // Builds this module's flags first and imports the base flags afterwards. IsFileCreate
            // is true when FK704505 is "335522", and IsChartUpdatePending is true when FK704506 is
            // "335534".
            cOperationElement operationElement = new cOperationElement
            {
                [eOperationElement.IsChartUpdatePending] = CheckChartUpdatePending(),
                [eOperationElement.InvalidLockDownDate] = cCheckInvalidLockDownDate.Execute(CoreController.CoreControlDetail.Profile.GetProfileElement(ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.LockDownDate), this),
                [eOperationElement.IsFileCreate] = CheckFileCreate(), //SOLRENEX-4162
                [eOperationElement.IsNoVerifyClinicHist] = CheckHistoricalNoVerify(), //SOLRENEX-3858 //SOLRENEX-4162
            };
            operationElement.Import(base.PostFill());

            //SOLRENEX-3730 AIDT-9867 Assign coder
            cDefaultCoderNumber.Execute(this, "FK700407");
            // Runs after the flags are built. SetInputFields stamps only when FK704404 has no
            // valid date, so reopening a chart keeps its first stamp.
            SetInputFields(); //SOLRENEX-1002 
            DefaultVolume(); //SOLRENEX-1007

            return operationElement;
        }

        public override IOperationElement PreNew()
        {
            //Bug #40797/9530 
            IsSubmitFlagSet = false;
            IsNoVerify = false;

            // Asks for a default chart for the new record. The submit and no-verify flags have
            // just been cleared so a prior chart's state does not leak in.
            cOperationElement operationElement = new cOperationElement
            {
                [eOperationElement.NeedDefaultChart] = true,
            };
            operationElement.Import(base.PreNew());

            return operationElement;
        }

        public override IOperationElement PostNew(long parentID, long linkID, long enctrID)
        {
            // Both LinkKey and EnctrKey take parentID. The linkID and enctrID arguments only reach
            // base.PostNew.
            ModuleDataAccess.LinkKey = parentID; //SOLRENEX-925
            ModuleDataAccess.EnctrKey = parentID;
            // Seeds the starting codes. FK704506 "335531" is the value CheckUpdatePendingPrompt
            // writes back when no file is created, and FK704503 "335504" reads as Idle in
            // VerifyType.
            Fields["FK700001"].FieldElements[1][eFieldValueKey.Input] = "700000";
            Fields["FK700002"].FieldElements[1][eFieldValueKey.Input] = "700015";
            Fields["FK704502"].FieldElements[1][eFieldValueKey.Input] = "0";
            Fields["FK704506"].FieldElements[1][eFieldValueKey.Input] = "335531";
            Fields["FK704505"].FieldElements[1][eFieldValueKey.Input] = "335521";
            Fields["FK704504"].FieldElements[1][eFieldValueKey.Input] = "335514";
            Fields["FK704503"].FieldElements[1][eFieldValueKey.Input] = "335504";
            Fields["FK700110"].FieldElements[1][eFieldValueKey.System] = "330000";

            // Both fields take this chart's own record key. Commands later sends FK700103 as
            // @linkID.
            Fields["FK700103"].FieldElements[1][eFieldValueKey.Input] = ModuleDataAccess.RecordKey.ToString();
            Fields["FK700108"].FieldElements[1][eFieldValueKey.Input] = ModuleDataAccess.RecordKey.ToString();

            // Profile elements are set only when FK700111 parses to a positive number.
            if (cCommonMethods.ParseLong(Fields["FK700111"].FieldElements[1][eFieldValueKey.Input]) > 0)
                SetProfileElements(Fields["FK700111"]);

            // parentID is used as the patient ID. A non-positive value skips defaulting; otherwise
            // empty resident fields are filled from the central patient index record.
            cDefaultChartIRRS01.Execute(this, parentID);
            cDefaultCoderNumber.Execute(this, "FK700407"); //SOLRENEX-3730 AIDT-9867 Assign coder
            DefaultVolume(); //SOLRENEX-1007
            SetInputFields(); //SOLRENEX-1003
            // A new chart starts at 2, which OnUpdateValue never lowers. CheckUpdatePendingPrompt
            // and SetFileCorrection therefore treat it as having a non-updatable change until the
            // next Fill.
            IsUpdateFieldChange = 2;

            return base.PostNew(parentID, linkID, enctrID);
        }

        public override IOperationElement PreEdit()
        {
            // The historical no-save flag takes precedence. When CheckHistoricalNoSave holds,
            // IsNoVerifyClinicHist is not set at all; otherwise it carries IsNoVerify.
            cOperationElement operationElement = new cOperationElement
            {
                [eOperationElement.InvalidLockDownDate] = cCheckInvalidLockDownDate.Execute(CoreController.CoreControlDetail.Profile.GetProfileElement(ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.LockDownDate), this),
            };

            // SOLRENEX-3858 used to restrict chart edit
            if (CheckHistoricalNoSave())
                operationElement[eOperationElement.IsNoSaveClinicHist] = true;
            else
                operationElement[eOperationElement.IsNoVerifyClinicHist] = IsNoVerify;

            operationElement.Import(base.PreEdit());

            return operationElement;
        }

        public override IOperationElement PreSave()
        {
            // Before the prompts are evaluated, an interactive save on a created file may move
            // FK704506 from "335533" to "335532". Batch verification skips this step.
            if (!IsBatchVerify && CheckFileCorrectAuto())
                SetFileCorrection();

            // Initializer entries run in textual order, and the prompt checks write status fields
            // as they go. CheckSubmitPendingPrompt sets FK704504, then CheckUpdatePendingPrompt
            // may rewrite FK704506 before CheckCorrectPendingPrompt reads it. Example: with a
            // created file, IsUpdateFieldChange 2 and verify Idle, the update check sets "335532"
            // and returns false, and the correct check then returns true.
            cOperationElement operationElement = new cOperationElement
            {
                [eOperationElement.InvalidLockDownDate] = cCheckInvalidLockDownDate.Execute(CoreController.CoreControlDetail.Profile.GetProfileElement(ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.LockDownDate), this),
                [eOperationElement.WarnDuplicateRecord] = CheckDuplicate(),
                [eOperationElement.IsSubmitPendingPrompt] = CheckSubmitPendingPrompt(), //SOLRENEX-3835 //SOLRENEX-3858 //SOLRENEX-925
                [eOperationElement.IsUpdatePendingPrompt] = CheckUpdatePendingPrompt(), //SOLRENEX-3858 //SOLRENEX-4162
                [eOperationElement.IsCorrectPendingPrompt] = CheckCorrectPendingPrompt(), //SOLRENEX-3858 //SOLRENEX-4162
            };

            // SOLRENEX-3858 used to restrict chart save
            if (CheckHistoricalNoSave())
                operationElement[eOperationElement.IsNoSaveClinicHist] = true;
            else
                operationElement[eOperationElement.IsNoVerifyClinicHist] = IsNoVerify;

            operationElement.Import(base.PreSave());

            return operationElement;
        }

        public override ICommands Commands()
        {
            ICommands commands = base.Commands();
            // Adds the link error commands only when the stored verify result reads as Error and
            // FK704505 still holds "335521", the value PostNew seeds. FK700005's input is passed
            // along.
            if ((VerifyType.VerifyTypeSystem == eVerifyType.Error) && (Fields["FK704505"].FieldElements[1][eFieldValueKey.Input] == "335521"))//SOLRENEX-3858
                commands.Import(cSetAssessmentLinkErrorIRRS.Execute(ModuleDataAccess.LinkKey, ModuleDataAccess.RecordKey, Fields["FK700005"].FieldElements[1][eFieldValueKey.Input]));

            //Fix 37254 set current false on IRRS assessment in update
            cCommand command = new cCommand(eCommandType.TextStatement, "SetCurrentFlagIRRS", "");
            // The SetCurrentFlagIRRS statement is added on every call, with @linkID taken from
            // FK700103, which PostNew fills with the record key.
            command.Parameters.Include(new cParameter("@linkID", DbType.Int64, 0, cCommonMethods.GetFieldValidValue(this, "FK700103", 1)));
            commands.Include(command);

            return commands;
        }

        public override IOperationElement PostSave()
        {
            cOperationElement operationElement = new cOperationElement();
            operationElement.Import(base.PostSave());
            //Fix #33101 to Close the pending/final status assessment(report)
            if (IsSubmitFlagSet)
            {
                // After a SetPending* call, the saved chart is closed out of the module. RecordKey
                // is zeroed before the state, info, deleted and title events fire, so their
                // handlers see no record. IsSubmitFlagSet stays set until the next Fill or PreNew.
                ModuleAction = eModuleAction.Idle;
                Messages.Close();
                ModuleDataAccess.RecordKey = 0;
                OnUpdateRecordState(eRecordState.Idle);
                OnRecordInfoChanged();
                OnRecordDeleted();
                OnModuleTitleChanged(ModuleElement.ModuleTitle);
                IsUpdateValue = false;
            }

            return operationElement;
        }

        public override IOperationElement PreDelete()
        {
            cOperationElement operationElement = new cOperationElement
            {
                [eOperationElement.InvalidLockDownDate] = cCheckInvalidLockDownDate.Execute(CoreController.CoreControlDetail.Profile.GetProfileElement(ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.LockDownDate), this),
            };

            // A linked assessment takes precedence. The file-correct delete flag is checked only
            // when no link is found.
            if (cCheckAssessmentLink0A.Execute(ModuleDataAccess.LinkKey, ModuleDataAccess.RecordKey)) //SOLRENEX-873 //SOLRENEX-906
                operationElement[eOperationElement.AssessmentLink] = true;
            else if (CheckFileCorrectDelete()) //SOLRENEX-3371
                operationElement[eOperationElement.IsFileCorrectDelete] = true;

            operationElement.Import(base.PreDelete());

            return operationElement;
        }

        public override void Delete()
        {
            // Repeats the link check from PreDelete, so a linked chart is left in place even when
            // Delete is called directly. Otherwise the IRRS cleanup runs after the base delete.
            if (cCheckAssessmentLink0A.Execute(ModuleDataAccess.LinkKey, ModuleDataAccess.RecordKey)) //SOLRENEX-873 //SOLRENEX-906
                return;

            base.Delete();

            cRecordDeleteIRRS.Execute(this); //SOLRENEX-1687
        }

        public override void Purge()
        {
            // Hands the record and link keys to cPurgeIRRS without calling base.Purge.
            cPurgeIRRS.Execute(ModuleDataAccess.RecordKey, ModuleDataAccess.LinkKey); //Bug #34489
        }

        #endregion ModuleData

        #region ModuleVerify

        public override IOperationElement PreVerify()
        {
            //Bug #39493 not run edit flow
            cOperationElement operationElement = new cOperationElement
            {
                [eOperationElement.IsNoVerifyClinicHist] = IsNoVerify,
            };
            // Reports the current IsNoVerify value before the base pre-verify flags are imported.
            operationElement.Import(base.PreVerify());

            return operationElement;
        }

        public override IVerifyType Verify(eVerifyLevel verifyLevel, eEditLibrary editLibrary)
        {
            // Both shorter overloads forward to the four-argument form with allowDisableClear
            // true. This one uses the module's own Messages.
            return Verify(Messages, verifyLevel, editLibrary, true);
        }

        public override IVerifyType Verify(IMessages messages, eVerifyLevel verifyLevel, eEditLibrary editLibrary)
        {
            return Verify(messages, verifyLevel, editLibrary, true);
        }

        public override IVerifyType Verify(IMessages messages, eVerifyLevel verifyLevel, eEditLibrary editLibrary, bool allowDisableClear)
        {
            // Stores the base result in FK704503 so the VerifyType getter can read it later
            // without re-running verification. Results outside the listed cases leave the field as
            // it was.
            IVerifyType verifyType = base.Verify(messages, verifyLevel, editLibrary, allowDisableClear);

            switch (verifyType.VerifyTypeSystem)
            {
                case eVerifyType.Idle:
                case eVerifyType.Information:
                    Fields["FK704503"].FieldElements[1][eFieldValueKey.Input] = "335501";
                    break;
                case eVerifyType.Warn:
                    Fields["FK704503"].FieldElements[1][eFieldValueKey.Input] = "335502";
                    break;
                case eVerifyType.Error:
                case eVerifyType.Critical:
                    Fields["FK704503"].FieldElements[1][eFieldValueKey.Input] = "335503";
                    break;
            }

            return verifyType;
        }

        #endregion ModuleVerify

        #region View

        public override void SaveChartDefaultValue()
        {
            // Syncs patient data before encounter data.
            cSaveSyncPatientIRRS.Execute(this); //SOLRENEX-2499
            cSaveSyncEncounterIRRS.Execute(this); //SOLRENEX-2500
        }

        public override void SetComplete()
        {
            // Always sets FK704504 to "335511", but stamps the completion date and time only when
            // FK704407 lacks a valid date, so an earlier completion is kept.
            Fields["FK704504"].FieldElements[1][eFieldValueKey.Input] = "335511";
            if (!cCommonMethods.IsDate(Fields["FK704407"].FieldElements[1][eFieldValueKey.Input]))
            {
                Fields["FK704407"].FieldElements[1][eFieldValueKey.Input] = cCommonMethods.GetDateFormatWithBackSlash(DateTime.Now);
                Fields["FK704408"].FieldElements[1][eFieldValueKey.Input] = DateTime.Now.ToString("HH:mm");
            }
        }

        public override void SetPendingSubmit()
        {
            // Beyond completing, this sets FK704505 to "335523", records the current user in
            // FK700015 and raises IsSubmitFlagSet. "335523" also makes CheckSubmitPendingPrompt
            // return false on later saves.
            SetComplete();
            Fields["FK704505"].FieldElements[1][eFieldValueKey.Input] = "335523";
            Fields["FK700015"].FieldElements[1][eFieldValueKey.Input] = CoreController.CoreControlDetail.User.UserID.ToString();
            IsSubmitFlagSet = true;//Fix #33101
        }

        public override void SetPendingCorrect()
        {
            // FK704506 "335535" makes both CheckUpdatePendingPrompt and CheckCorrectPendingPrompt
            // return false without further changes.
            Fields["FK704506"].FieldElements[1][eFieldValueKey.Input] = "335535";
            Fields["FK700015"].FieldElements[1][eFieldValueKey.Input] = CoreController.CoreControlDetail.User.UserID.ToString();
            IsSubmitFlagSet = true;//Fix #33101
        }

        public override void SetPendingUpdate()
        {
            // Works like SetPendingCorrect but writes "335536", and FK700015 is not touched.
            Fields["FK704506"].FieldElements[1][eFieldValueKey.Input] = "335536";
            IsSubmitFlagSet = true;//Fix #33101
        }

        public override void SetFileCorrection()
        {
            // Does nothing when FK704506 is "335534". It also does nothing unless the file is
            // created and FK704506 is "335533". In that case IsUpdateFieldChange 2 moves the code
            // to "335532", while 1 or 0 leaves it at "335533".
            if (Fields["FK704506"].FieldElements[1][eFieldValueKey.Input] == "335534")
                return;

            if (CheckFileCreate() && (Fields["FK704506"].FieldElements[1][eFieldValueKey.Input] == "335533"))
            {
                if (IsUpdateFieldChange == 1)
                { Fields["FK704506"].FieldElements[1][eFieldValueKey.Input] = "335533"; return; }
                else if (IsUpdateFieldChange == 2)
                    Fields["FK704506"].FieldElements[1][eFieldValueKey.Input] = "335532";
            }
        }

        #endregion

        #region Field_Changed

        protected override void OnUpdateValue(IField field, IFieldElement fieldElement, bool valueChanged)
        {
            // Only real changes to fields with a CIHI_ID count, and once the flag is 2 it stays
            // there until Fill clears it. Example: a change to FK700304, which cCheckUpdateIRRS
            // accepts, sets 1; a later change to a CIHI field outside that list sets 2; any
            // further change keeps 2. The flag is set before base.OnUpdateValue runs.
            if (valueChanged && IsUpdateFieldChange != 2 && field.FieldDetail.CIHI_ID.Length > 0) // SOLRENEX-3371
            {
                if (!cCheckUpdateIRRS.Execute(field))
                    IsUpdateFieldChange = 2;
                else
                    IsUpdateFieldChange = 1;
            }
            base.OnUpdateValue(field, fieldElement, valueChanged);
        }

        #endregion

        #region Private

        private void SetInputFields()//SOLRENEX-1002
        {
            // Stamps the date, the HH:mm time and the user ID only for a module-owned chart with
            // no valid FK704404 date, so repeated calls from PostFill and PostNew stamp once.
            if ((ModuleOwner == eModuleOwner.Module) && !cCommonMethods.IsDate(Fields["FK704404"].FieldElements[1][eFieldValueKey.Input]))
            {
                Fields["FK704404"].FieldElements[1][eFieldValueKey.Input] = cCommonMethods.GetDateFormatWithBackSlash(DateTime.Now);
                Fields["FK704405"].FieldElements[1][eFieldValueKey.Input] = DateTime.Now.ToString("HH:mm");
                Fields["FK704406"].FieldElements[1][eFieldValueKey.Input] = CoreController.CoreControlDetail.User.UserID.ToString();
            }
        }

        private void DefaultVolume()
        {
        }

        private bool CheckDuplicate()
        {
            return false;
        }

        //SOLRENEX-3835 - Strike through set complete
        private bool CheckSubmitPendingPrompt()
        {
            //SOLRENEX-3823 //SOLRENEX-3890 //SOLRENEX-3858
            if (ModuleOwner != eModuleOwner.Module)
                return false;

            // For module-owned charts, this works out the FK704504 code from the stored verify
            // result and writes it back; other owners return false with no change. VerifyType
            // yields only Idle, Warn or Error, so one case always replaces the initial "335514".
            bool result = true;
            string chartingStatus = "335514";
            // SOLRENEX-3892 Bug #41087 fixed requirement An assessment with an error or warning cannot be completed
            switch (VerifyType.VerifyTypeSystem)
            {
                // An error result blocks the prompt.
                case eVerifyType.Error:
                    result = false;
                    chartingStatus = "335513";
                    break;
                case eVerifyType.Warn: //SOLRENEX-3891
                    // Warn keeps "335511" if it is already set and otherwise uses "335512".
                    // Example: Warn with "335514" stored gives "335512" and a true result unless
                    // the file is created.
                    if (Fields["FK704504"].FieldElements[1][eFieldValueKey.Input] == "335511")
                    { 
                        chartingStatus = "335511";
                    }
                    else
                    {
                        chartingStatus = "335512";
                    }
                        
                    // SOLRENEX-3667 when status set to 'Complete' the earlier completed date should be retained
                    if (Fields["FK704504"].FieldDetail.DefaultValue == "335511")
                        SetFinishDate("FK704407", "FK704408");
                    break;
                // Idle completes the chart when FK704504 is not yet "335511" or FK704407 lacks a
                // valid date.
                case eVerifyType.Idle: chartingStatus = "335511";
                    if (Fields["FK704504"].FieldElements[1][eFieldValueKey.Input] != "335511" ||
                        !cCommonMethods.IsDate(Fields["FK704407"].FieldElements[1][eFieldValueKey.Input]))
                        SetComplete();
                    break;
            }

            Fields["FK704504"].FieldElements[1][eFieldValueKey.Input] = chartingStatus;

            // Even without an error, a created file or a pending submit ("335523") suppresses the
            // prompt. FK704504 has already been written by this point.
            if (CheckFileCreate() || (Fields["FK704505"].FieldElements[1][eFieldValueKey.Input] == "335523"))//SOLRENEX-3858
                result = false;

            return result;
        }

        //SOLRENEX-3371
        protected override bool CheckFileCreate()
        {
            // This single test on FK704505 also decides CheckFileCorrectAuto and
            // CheckFileCorrectDelete.
            if (Fields["FK704505"].FieldElements[1][eFieldValueKey.Input] == "335522")
                return true;

            return false;
        }

        private bool CheckFileCorrectAuto()
        {
            if (CheckFileCreate())
                    return true;

            return false;
        }

        //SOLRENEX-3371
        private bool CheckChartUpdatePending()
        {
            if (Fields["FK704506"].FieldElements[1][eFieldValueKey.Input] == "335534")
                return true;

            return false;
        }

        //SOLRENEX-3371 //SOLRENEX-3858 //SOLRENEX-4162
        private bool CheckUpdatePendingPrompt()
        {
            // The checks run in order, and most exits rewrite FK704506. With no created file it
            // resets to "335531", and with IsUpdateFieldChange 2 it becomes "335532"; codes
            // "335532", "335535" and "335536" are left alone. Otherwise a flag of 1, or code
            // "335533" or "335534", prompts when verify is Idle or Warn, and anything else falls
            // through to "335533". Example: a created file with flag 0 and code "335531" gives
            // "335533" and false.
            if (!CheckFileCreate())
            {
                Fields["FK704506"].FieldElements[1][eFieldValueKey.Input] = "335531";
                return false;
            }

            if (IsUpdateFieldChange == 2)
            {
                Fields["FK704506"].FieldElements[1][eFieldValueKey.Input] = "335532";
                return false;
            }

            if (Fields["FK704506"].FieldElements[1][eFieldValueKey.Input] == "335532" ||
                Fields["FK704506"].FieldElements[1][eFieldValueKey.Input] == "335535" ||
                Fields["FK704506"].FieldElements[1][eFieldValueKey.Input] == "335536")
                return false;

            if ((IsUpdateFieldChange == 1) ||
                (Fields["FK704506"].FieldElements[1][eFieldValueKey.Input] == "335533") ||
                (Fields["FK704506"].FieldElements[1][eFieldValueKey.Input] == "335534"))
            {
                if ((VerifyType.VerifyTypeSystem == eVerifyType.Idle) ||
                    (VerifyType.VerifyTypeSystem == eVerifyType.Warn))
                    return true;
            }

            Fields["FK704506"].FieldElements[1][eFieldValueKey.Input] = "335533";
            return false;
        }

        //SOLRENEX-3371
        private bool CheckCorrectPendingPrompt()
        {
            // Prompts only for a created file that is not already at "335535" or "335536", and
            // only when the stored result is Idle or Warn.
            if (!CheckFileCreate() ||
                Fields["FK704506"].FieldElements[1][eFieldValueKey.Input] == "335535" ||
                Fields["FK704506"].FieldElements[1][eFieldValueKey.Input] == "335536")
                return false;

            if ((VerifyType.VerifyTypeSystem == eVerifyType.Idle) ||
                (VerifyType.VerifyTypeSystem == eVerifyType.Warn))
                return true;

            return false;
        }

        //SOLRENEX-3371
        private bool CheckFileCorrectDelete()
        {
            if (CheckFileCreate())
                return true;

            return false;
        }

        // SOLRENEX-3858 used to restrict chart edit and save
        private bool CheckHistoricalNoVerify()
        {
            // Passes the clinic search date as yyyy/MM/dd, together with the IRRS submission date,
            // to the historical check.
            return cCheckHistoricalVerify.Execute(cCommonMethods.GetClinicSearchDateBase(this).ToString("yyyy/MM/dd"), cCommonMethods.ClinicSubmissionDateIRRS);
        }

        //SOLRENEX-3858 used to restrict chart save
        private bool CheckHistoricalNoSave()
        {
            // Saving is blocked only when the chart is marked no-verify and the profile's
            // EditHistoricalDAD setting does not parse as true.
            return (IsNoVerify && !cCommonMethods.ParseBoolean(CoreController.CoreControlDetail.Profile.GetProfileElement(ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.EditHistoricalDAD)));
        }

        #endregion  
    }
}
