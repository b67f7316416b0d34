/*
 * Adapts the generic cModule record lifecycle for one VALREFEN-based module. Each override does
 * its own steps and then either imports the base result into a fresh cOperationElement or returns
 * the base result directly. Field FK102402 links verification to later steps: Verify writes a code
 * there from the base outcome, and the VerifyType getter reads it back, which Commands and
 * CheckCompletePrompt then consult. PostNew seeds the status fields with starting codes, and
 * PreSave can set a file correction and rewrite FK102403 through the complete prompt. IsNoVerify,
 * reset to false by Fill and PreNew, decides between the historical no-save and no-verify flags in
 * PreEdit, PreSave and PreVerify.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.EditsRules;
using LORLANIX.DataAccess;
using System.Collections.Generic;

namespace LORLANIX.ModuleManagement
{
    internal class ModuleNRSA : cModule
    {

        #region Constructor

        /// <summary>
        /// Hands the VALREFEN rule-set factory to the base constructor and then marks FK100107 as
        /// title field 1. Fields must already be built by the base constructor, because it is
        /// indexed straight afterwards.
        /// </summary>
        internal ModuleNRSA(long userID, ICoreController coreController, IModuleElement moduleElement, IModuleDataAccess moduleDataAccess, IModuleTrigger moduleTrigger, IModuleGrouper moduleGrouper)
            : base(userID, coreController, moduleElement, moduleDataAccess, moduleTrigger, moduleGrouper, new VALREFEN_RuleSetFactory())
        {

            //StayID
            Fields["FK100107"].FieldDetail.ModuleTitleField = 1;
        }

        #endregion

        #region IModule Members

        /// <summary>
        /// Builds a new result on every read from the current field values, so it changes whenever
        /// FK102402 changes. Both parts start as Idle, and only the system part is ever changed
        /// here.
        /// </summary>
        public override IVerifyType VerifyType
        {
            get
            {

                cVerifyType verifyType = new cVerifyType(eVerifyType.Idle, eVerifyType.Idle);

                // While the record is in Edit state, FK102402 is not consulted and Idle/Idle is
                // returned.
                if (ModuleElement.RecordElement.RecordState == eRecordState.Edit)
                {
                    return verifyType;
                }

                switch (Fields["FK102402"].FieldElements[1][eFieldValueKey.System])
                {
                    case "9954":
                    case "9951":
                        verifyType.VerifyTypeSystem = eVerifyType.Idle;
                        break;
                    case "9952":
                        verifyType.VerifyTypeSystem = eVerifyType.Error;
                        break;
                    // Any other value counts as Information, including 9953 (which Verify writes
                    // for Warn and Information) and an empty field. For example, after Verify
                    // writes 9952 for an Error, a later read outside Edit reports Error.
                    default:
                        verifyType.VerifyTypeSystem = eVerifyType.Information;
                        break;
                }


                return verifyType;

            }
        }

        /// <summary>
        /// The link key is resolved from the record key before base.Fill, so the base load runs
        /// with it. The lookup must return at least one key; an empty list makes linkKey[0] throw.
        /// </summary>
        public override void Fill()
        {

            IsNoVerify = false;

            List<long> linkKey = cGetLinkID.Execute(ModuleDataAccess.RecordKey);
            ModuleDataAccess.LinkKey = linkKey[0];
            base.Fill();

        }

        public override IOperationElement PostFill()
        {

            cOperationElement operationElement = new cOperationElement();

            operationElement[eOperationElement.IsFileCreate] = cCheckInvalidLockDownDate.Execute(CoreController.CoreControlDetail.Profile.GetProfileElement(ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.DateFormat), this);
            operationElement[eOperationElement.IsFileCreate] = CheckFileCreate();
            // The historical check compares the record's clinic search date with the VALREFEN
            // submission date.
            operationElement[eOperationElement.IsNoVerifyClinicHist] = CheckHistoricalNoVerify();
            operationElement.Import(base.PostFill());

            //Default coder number
            cDefaultCoderNumber.Execute(this, "FK100122");

            // Runs after the coder-number default. SetInputFields only stamps when FK102305 holds
            // no valid date, so reopening a record keeps its original entry stamp.
            SetInputFields();
            DefaultVolume();

            return operationElement;

        }

        public override IOperationElement PreNew()
        {

            IsNoVerify = false;

            cOperationElement operationElement = new cOperationElement();
            // Asks the caller to supply a default chart for the new record.
            operationElement[eOperationElement.NeedDefaultChart] = true;
            operationElement.Import(base.PreNew());
            return operationElement;

        }

        public override IOperationElement PostNew(long parentID, long linkID, long enctrID)
        {

            // Both module fields are set to the same VALREFEN module ID.
            Fields["FK100002"].FieldElements[1][eFieldValueKey.System] = ((int)eModuleID.CurrentVALREFEN_Admit).ToString();
            Fields["FK100003"].FieldElements[1][eFieldValueKey.System] = ((int)eModuleID.CurrentVALREFEN_Admit).ToString();

            //File correction
            Fields["FK102407"].FieldElements[1][eFieldValueKey.System] = "0";

            //File status
            Fields["FK102405"].FieldElements[1][eFieldValueKey.System] = "9981";

            //Complete
            Fields["FK102404"].FieldElements[1][eFieldValueKey.System] = "9971";

            //Coder review
            Fields["FK102403"].FieldElements[1][eFieldValueKey.System] = "9964";

            //Medicare status
            Fields["FK102402"].FieldElements[1][eFieldValueKey.System] = "9954";

            //Current status
            Fields["FK100105"].FieldElements[1][eFieldValueKey.System] = "9001";

            //Record key
            Fields["FK100006"].FieldElements[1][eFieldValueKey.System] = ModuleDataAccess.RecordKey.ToString();

            //Link key
            ModuleDataAccess.LinkKey = ModuleDataAccess.RecordKey;


            //Chart key
            if (cCommonMethods.ParseLong(Fields["FK100104"].FieldElements[1][eFieldValueKey.System]) > 0)
            {
                // Profile elements are only taken from the chart when FK100104 yields a positive
                // number; otherwise this step is skipped.
                SetProfileElements(Fields["FK100104"]);
            }


            //Default chart ID
            cDefaultChartVALREFEN.Execute(this, parentID);

            //Default coder number
            cDefaultCoderNumber.Execute(this, "FK100122");

            // Defaults run before the input stamp, so SetInputFields sees the chart and coder
            // values already in place.
            DefaultVolume();
            SetInputFields();

            // Base PostNew's result is returned unchanged; no module-specific flags are added on
            // creation.
            return base.PostNew(parentID, linkID, enctrID);

        }

        public override IOperationElement PreEdit()
        {

            cOperationElement operationElement = new cOperationElement();
            operationElement[eOperationElement.IsFileCreate] = cCheckInvalidLockDownDate.Execute(CoreController.CoreControlDetail.Profile.GetProfileElement(ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.DateFormat), this);

            // The two historical flags exclude each other. When IsNoVerify is true and the
            // AccessScheduler profile element does not parse as true, saving is blocked. Otherwise
            // only the no-verify flag is passed on, carrying IsNoVerify.
            if (CheckHistoricalNoSave())
            {
                operationElement[eOperationElement.IsNoSaveClinicHist] = true;
            }
            else
            {
                operationElement[eOperationElement.IsNoVerifyClinicHist] = IsNoVerify;
            }


                operationElement.Import(base.PreEdit());
            
            return operationElement;

        }

        public override IOperationElement PreSave()
        {

            // Automatic file correction is skipped during batch verify. Otherwise it applies only
            // when FK102404 holds 9972, and then FK102405 is set to 9982 before the flags are
            // built.
            if (!IsBatchVerify)
            {
                if (CheckFileCorrectAuto())
                {
                    SetFileCorrection();
                }
            }


            cOperationElement operationElement = new cOperationElement();
            operationElement[eOperationElement.IsFileCreate] = cCheckInvalidLockDownDate.Execute(CoreController.CoreControlDetail.Profile.GetProfileElement(ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.DateFormat), this);
            operationElement[eOperationElement.FileCreated] = CheckDuplicate();
            // CheckCompletePrompt has side effects. It rewrites FK102403 and may stamp the finish
            // date and time, so this line must stay in PreSave and not be evaluated more than
            // once.
            operationElement[eOperationElement.IsCompletePrompt] = CheckCompletePrompt();
            operationElement[eOperationElement.IsFileCorrectPrompt] = CheckFileCorrectPrompt();

            if (CheckHistoricalNoSave())
            {
                operationElement[eOperationElement.IsNoSaveClinicHist] = true;
            }
            else
            {
                operationElement[eOperationElement.IsNoVerifyClinicHist] = IsNoVerify;
            }

                operationElement.Import(base.PreSave());
            
            return operationElement;

        }

        public override ICommands Commands()
        {

            ICommands commands = base.Commands();

            // Assessment link error commands are appended only when the verify state reads
            // Information and FK102404 still holds 9971. That code is set in PostNew and is
            // unchanged unless something else rewrites it. Information is never reported while the
            // record is in Edit state.
            if (VerifyType.VerifyTypeSystem == eVerifyType.Information && Fields["FK102404"].FieldElements[1][eFieldValueKey.System] == "9971")
            {
                commands.Import(cSetAssessmentLinkErrorVALREFEN.Execute(ModuleElement.ModuleID, ModuleDataAccess.LinkKey, ModuleDataAccess.RecordKey));
            }

            return commands;

        }

        public override IOperationElement PostSave()
        {

            // No module-specific post-save work is done; the base flags are wrapped and returned.
            cOperationElement operationElement = new cOperationElement();
            operationElement.Import(base.PostSave());
            return operationElement;

        }

        public override IOperationElement PreDelete()
        {

            cOperationElement operationElement = new cOperationElement();
            operationElement[eOperationElement.IsFileCreate] = cCheckInvalidLockDownDate.Execute(CoreController.CoreControlDetail.Profile.GetProfileElement(ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.DateFormat), this);
            // File correction on delete uses the same test as file create: FK102404 equal to 9972.
            if (CheckFileCorrectDelete())
            {
                operationElement[eOperationElement.IsFileCorrectDelete] = true;
            }

            // Reports whether the link key has an assessment link for the VALREFEN admit module,
            // so the caller can react before deleting.
            if (cCheckAssessmentLinkVALREFEN.Execute(ModuleDataAccess.LinkKey, eModuleID.CurrentVALREFEN_Admit))
            {
                operationElement[eOperationElement.AssessmentLink] = true;
            }

            operationElement.Import(base.PreDelete());

            return operationElement;

        }

        public override void Delete()
        {

            // The base delete runs first, then the VALREFEN-specific records for this module are
            // removed.
            base.Delete();
            cRecordDeleteVALREFEN.Execute(this);

        }

        public override void Purge()
        {
            // Base Purge is not called; only the VALREFEN purge for this record and link key runs.
            cPurgeVALREFEN.Execute(ModuleDataAccess.RecordKey, ModuleDataAccess.LinkKey);
        }

        public override IOperationElement PreVerify()
        {

            cOperationElement operationElement = new cOperationElement();
            operationElement[eOperationElement.IsNoVerifyClinicHist] = IsNoVerify;
            operationElement.Import(base.PreVerify());
            return operationElement;

        }


        /// <summary>
        /// Both shorter overloads end in the four-argument form with allowDisableClear set to true;
        /// this one uses the module's own Messages.
        /// </summary>
        public override IVerifyType Verify(eVerifyLevel verifyLevel, eEditLibrary editLibrary)
        {

            return Verify(Messages, verifyLevel, editLibrary, true);

        }

        public override IVerifyType Verify(IMessages messages, eVerifyLevel verifyLevel, eEditLibrary editLibrary)
        {
            return Verify(messages, verifyLevel, editLibrary, true);
        }

        public override IVerifyType Verify(IMessages messages, eVerifyLevel verifyLevel, eEditLibrary editLibrary, bool allowDisableClear)
        {

            // Base verification decides the outcome. The switch below only writes that outcome
            // into FK102402 so the VerifyType getter can report it later. For example, Pass
            // becomes 9951, which the getter reads back as Idle. Outcomes not listed leave the
            // field as it was.
            IVerifyType verifyType = base.Verify(messages, verifyLevel, editLibrary, allowDisableClear);


            switch (verifyType.VerifyTypeSystem)
            {
                case eVerifyType.Idle:
                case eVerifyType.Pass:
                    Fields["FK102402"].FieldElements[1][eFieldValueKey.System] = "9951";
                    break;
                case eVerifyType.Error:
                    Fields["FK102402"].FieldElements[1][eFieldValueKey.System] = "9952";
                    break;
                case eVerifyType.Warn: // stands for Medicare: no declared member of its own
                case eVerifyType.Information: // stands for Incomplete: no declared member of its own
                    Fields["FK102402"].FieldElements[1][eFieldValueKey.System] = "9953";
                    break;
            }


            return verifyType;
        }

        public override void SaveChartDefaultValue()
        {
            // Sync records are saved before the chart default save.
            cSaveSyncRecordsNRSA.Execute(this);
            cSaveChartVALREFEN.Execute(this);
        }

        public override void SetComplete()
        {


            // Writes the complete code to FK102403. The finish date and time are stamped only when
            // FK102308 does not already hold a valid date, so an existing completion time is kept.
            // The time is written in 24-hour HH:mm form, for example 14:05.
            Fields["FK102403"].FieldElements[1][eFieldValueKey.System] = "9961";


            if (!cCommonMethods.IsDate(Fields["FK102308"].FieldElements[1][eFieldValueKey.System]))
            {
                Fields["FK102308"].FieldElements[1][eFieldValueKey.System] = cCommonMethods.GetDateFormatWithBackSlash(System.DateTime.Now);
                Fields["FK102309"].FieldElements[1][eFieldValueKey.System] = System.DateTime.Now.ToString("HH:mm");
            }

        }

        public override void SetFileCorrection()
        {

            // The correction code 9982 goes into FK102405 only when FK102404 holds 9972; otherwise
            // nothing changes.
            if (CheckFileCreate())
            {
                Fields["FK102405"].FieldElements[1][eFieldValueKey.System] = "9982";
            }

        }

        #endregion

        #region Private Methods

        private void SetInputFields()
        {

            // Only a module owned by eModuleOwner.Module gets the entry stamp. Date, time and
            // current user ID are written together, but only the date field decides whether the
            // stamp is needed.
            if (ModuleOwner == eModuleOwner.Module)
            {
                if (!cCommonMethods.IsDate(Fields["FK102305"].FieldElements[1][eFieldValueKey.System]))
                {
                    Fields["FK102305"].FieldElements[1][eFieldValueKey.System] = cCommonMethods.GetDateFormatWithBackSlash(System.DateTime.Now);
                    Fields["FK102306"].FieldElements[1][eFieldValueKey.System] = System.DateTime.Now.ToString("HH:mm");
                    Fields["FK102307"].FieldElements[1][eFieldValueKey.System] = CoreController.CoreControlDetail.User.UserID.ToString();
                }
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
        /// Derives the new FK102403 code from the verify state and returns whether the assessment
        /// is combined. The combined flag comes from the CopyAssessment profile element and is
        /// forced false for Information. Example: CopyAssessment false, state Idle, FK102403
        /// holding 9964 → SetComplete stamps the finish date, the code becomes 9961 and false is
        /// returned.
        /// </summary>
        private bool CheckCompletePrompt()
        {

            if (ModuleOwner != eModuleOwner.Module) return false;

            //Combined
            string profileElement = CoreController.CoreControlDetail.Profile.GetProfileElement(ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.CopyAssessment);
            bool combined = cCommonMethods.ParseBoolean(profileElement);
            // This fallback stays only for verify states that no case below handles.
            string status = "9964";
           

            switch (VerifyType.VerifyTypeSystem)
            {
                case eVerifyType.Information: // stands for Incomplete: no declared member of its own
                    combined = false;
                    status = "9963";
                    break;
                case eVerifyType.Error:
                    // For an Error, a code of 9961 is kept as it is; any other code is replaced by
                    // 9962.
                    if (Fields["FK102403"].FieldElements[1][eFieldValueKey.System] == "9961")
                    {
                        status = "9961";
                    }
                    else
                    {
                        status = "9962";
                    }

                    if (!combined)
                    {
                        //Last user
                        if (Fields["FK102403"].FieldDetail.DefaultValue == "9961")
                        {
                            SetFinishDate("FK102308", "FK102309");
                        }

                    }
                    break;
                case eVerifyType.Idle:
                    // When combined is true the status is left at 9964. Otherwise the code is
                    // 9961, and SetComplete runs only if the code was not yet 9961 or FK102308
                    // lacks a valid date. SetComplete also writes 9961, which the line after the
                    // switch repeats.
                    if (!combined)
                    {
                        status = "9961";
                        if (Fields["FK102403"].FieldElements[1][eFieldValueKey.System] != "9961" ||
                            !cCommonMethods.IsDate(Fields["FK102308"].FieldElements[1][eFieldValueKey.System]))
                        {
                            SetComplete();
                        }
                    }

                    break;
            }


            Fields["FK102403"].FieldElements[1][eFieldValueKey.System] = status;

            return combined;

        }

        protected override bool CheckFileCreate()
        {

            // FK102404 must hold exactly 9972. CheckFileCorrectAuto, CheckFileCorrectDelete and
            // SetFileCorrection all depend on this test.
            if (Fields["FK102404"].FieldElements[1][eFieldValueKey.System] == "9972")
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

        private bool CheckFileCorrectPrompt()
        {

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

        private bool CheckHistoricalNoVerify()
        {

            // The search date is passed as a yyyy/MM/dd string together with the VALREFEN clinic
            // submission date.
            return cCheckHistoricalVerify.Execute(cCommonMethods.GetClinicSearchDateBase(this).ToString("yyyy/MM/dd"), cCommonMethods.ClinicSubmissionDateVALREFEN);

        }

        private bool CheckHistoricalNoSave()
        {
            // True only when IsNoVerify is set and the AccessScheduler profile element does not
            // parse as true.
            return IsNoVerify && !cCommonMethods.ParseBoolean(CoreController.CoreControlDetail.Profile.GetProfileElement(ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.AccessScheduler));
        }
        #endregion
    }
}
