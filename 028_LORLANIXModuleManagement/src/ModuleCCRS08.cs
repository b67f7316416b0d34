/*
 * Adapts the shared module lifecycle to one record type whose state lives in string-coded values,
 * read and written through Fields[key].FieldElements[1][eFieldValueKey.System]. The base class
 * runs the Fill, New, Edit, Save, Delete and Verify hooks; each override here adds its own flags
 * to a cOperationElement and then imports the base result, or sets field defaults around the base
 * call. Field FK203502 links Verify, which writes it from the base verification result, to the
 * VerifyType property, which reads it back. Commands and CheckCompletePrompt in turn depend on
 * that property. IsNoVerify is reset to false in Fill and PreNew and is read by PreEdit, PreSave
 * and PreVerify.
 */
using System;
using System.Collections.Generic;
using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.EditsRules;
using LORLANIX.Utility;

namespace LORLANIX.ModuleManagement
{
    /// <summary>
    /// Module for this record type; it passes a new CCRS_RuleSetFactory to the base constructor
    /// along with the injected collaborators.
    /// </summary>
    internal class ModuleCCRS08 : cModule
    {
        internal ModuleCCRS08(long userID, ICoreController coreController, IModuleElement moduleElement, IModuleDataAccess moduleDataAccess, IModuleTrigger moduleTrigger, IModuleGrouper moduleGrouper)
            : base(userID, coreController, moduleElement, moduleDataAccess, moduleTrigger, moduleGrouper, new CCRS_RuleSetFactory())
        {
            // Runs after the base constructor has finished. The value of FK200211 set here is
            // later parsed and passed to cDefaultChartCCRS0A in PostNew.
            Fields["FK200211"].FieldDetail.ModuleTitleField = 1;
        }

        #region Properties

        /// <summary>
        /// VerifyType - derived from the stored verification status.
        /// </summary>
        public override IVerifyType VerifyType
        {
            get
            {
                // Both parts start at Pass, and only VerifyTypeSystem is changed below, so an Idle
                // record reports Pass on both.
                cVerifyType verifyType =
                    new cVerifyType(eVerifyType.Pass, eVerifyType.Pass);

                // No verification needed if there are no fields.
                if (ModuleElement.RecordElement.RecordState == eRecordState.Idle)
                    return verifyType;

                // Maps the code that Verify stored back to a result: 27081 and 27084 give Pass,
                // 27083 gives Error, and any other code gives Idle. For example, 27082, which
                // Verify writes for Critical, reads back as Idle. The 27081 that PostNew writes
                // makes a new record read as Pass.
                switch (Fields["FK203502"].FieldElements[1][eFieldValueKey.System])
                {
                    case "27081":
                    case "27084":
                        verifyType.VerifyTypeSystem = eVerifyType.Pass;
                        break;
                    case "27083":
                        verifyType.VerifyTypeSystem = eVerifyType.Error;
                        break;
                    default:
                        verifyType.VerifyTypeSystem = eVerifyType.Idle;
                        break;
                }

                return verifyType;
            }
        }
        #endregion

        #region Module Events
        /// <summary>
        /// Fill
        /// </summary>
        public override void Fill()
        {
            IsNoVerify = false;

            // Only the first link ID is used, so the list must hold at least one element, or the
            // index throws.
            List<long> linkIDs = cGetLinkID.Execute(ModuleDataAccess.RecordKey);
            // LinkKey is assigned before base.Fill() runs.
            ModuleDataAccess.LinkKey = linkIDs[0];

            // Do Fill
            base.Fill();
        }

        public override IOperationElement PostFill()
        {
            cOperationElement operationElement = new cOperationElement();

            // The same lockdown check, based on the ModuleCreateBehaviour profile element, is
            // repeated in PreEdit, PreSave and PreDelete.
            operationElement[eOperationElement.InvalidLockDownDate] = cCheckInvalidLockDownDate.Execute(CoreController.CoreControlDetail.Profile.GetProfileElement(ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.ModuleCreateBehaviour), this);
            operationElement[eOperationElement.IsFileCreate] = CheckFileCreate();
            // This result goes only into the operation element; IsNoVerify is not changed here.
            operationElement[eOperationElement.IsNoVerifyClinicHist] = CheckHistoricalNoVerify();

            // Do the PostFill
            operationElement.Import(base.PostFill());

            //CoderNumber
            cDefaultCoderNumber.Execute(this, "FK200155");

            // These run after the base PostFill has been imported, so they act on the filled field
            // values.
            SetInputFields();

            DefaultVolume();

            return operationElement;
        }

        /// <summary>
        /// Pre New
        /// </summary>
        /// <returns></returns>
        public override IOperationElement PreNew()
        {
            IsNoVerify = false;

            // Asks the caller for a default link. PostNew then receives that link as linkID.
            cOperationElement operationElement =
                new cOperationElement() { [eOperationElement.NeedDefaultLink] = true };

            // Do the Pre New
            operationElement.Import(base.PreNew());

            return operationElement;
        }

        /// <summary>
        /// PostNew
        /// </summary>
        /// <param name="parentID"></param>
        /// <param name="linkID"></param>
        /// <param name="enctrID"></param>
        /// <returns></returns>
        public override IOperationElement PostNew(long parentID, long linkID, long enctrID)
        {
            // LinkKey is set before the defaults below; cDefaultCCRS is also given the same linkID
            // directly.
            ModuleDataAccess.LinkKey = linkID;

            // Defaults
            Fields["FK200002"].FieldElements[1][eFieldValueKey.System] = 200000.ToString();
            // Each default is written as a string code, because every field value in this module
            // is held as text.
            Fields["FK200003"].FieldElements[1][eFieldValueKey.System] = 200011.ToString();
            Fields["FK203506"].FieldElements[1][eFieldValueKey.System] = "0";
            Fields["FK203505"].FieldElements[1][eFieldValueKey.System] = "27091";  //Status = Normal
            Fields["FK203504"].FieldElements[1][eFieldValueKey.System] = "27090";  //Status = Normal
            Fields["FK203503"].FieldElements[1][eFieldValueKey.System] = "27085";
            // 27081 is one of the codes that VerifyType maps to Pass, so a new record starts as
            // passing until Verify overwrites this.
            Fields["FK203502"].FieldElements[1][eFieldValueKey.System] = "27081";  //Status = Unverified

            Fields["FK200152"].FieldElements[1][eFieldValueKey.System] = "26051";  //HistoricalStatus

            // Copies the current record key into FK200014 as text.
            Fields["FK200014"].FieldElements[1][eFieldValueKey.System] = ModuleDataAccess.RecordKey.ToString();
            Fields["FK200102"].FieldElements[1][eFieldValueKey.System] = "26005";  //EncounterDataBlock = 26005	Long-term Care – Care item (US:Skilled Nursing Facility - Care Items)
            Fields["FK200153"].FieldElements[1][eFieldValueKey.System] = "26055"; //FileStatus = 26055	Normal
            // The value is reset to "0" only when it parses to a positive number; zero, negative
            // or unparsable values stay as they are.
            if (cCommonMethods.ParseLong(Fields["FK200140"].FieldElements[1][eFieldValueKey.System]) > 0)
                Fields["FK200140"].FieldElements[1][eFieldValueKey.System] = "0"; //DocumentCollatingOrderPoint = 0

            // Default PolicyNumber
            cDefaultCCRS.Execute(this, linkID);

            // Default ChartDefaultValue
            cDefaultChartCCRS0A.Execute(this, cCommonMethods.ParseLong(Fields["FK200211"].FieldElements[1][eFieldValueKey.System]));

            //CoderNumber
            cDefaultCoderNumber.Execute(this, "FK200155");

            // Runs after the chart and coder defaults, so SetInputFields sees those values.
            DefaultVolume();

            SetInputFields();

            //Do PostNew
            return base.PostNew(parentID, linkID, enctrID);
        }

        /// <summary>
        /// Pre Edit
        /// </summary>
        /// <returns></returns>
        public override IOperationElement PreEdit()
        {
            cOperationElement operationElement = new cOperationElement();

            //Check Lockdown
            operationElement[eOperationElement.InvalidLockDownDate] = cCheckInvalidLockDownDate.Execute(CoreController.CoreControlDetail.Profile.GetProfileElement(ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.ModuleCreateBehaviour), this);

            // A historical no-save takes precedence; when it applies, the no-verify flag is not
            // set at all.
            if (CheckHistoricalNoSave())
            {
                operationElement[eOperationElement.IsNoSaveClinicHist] = true;
            }
            else
            {
                //Check NonVerify
                operationElement[eOperationElement.IsNoVerifyClinicHist] = IsNoVerify;
            }

            // Do the Pre Edit
            operationElement.Import(base.PreEdit());

            return operationElement;
        }

        /// <summary>
        /// Pre Save
        /// </summary>
        /// <returns></returns>
        public override IOperationElement PreSave()
        {
            // Automatic file correction is skipped during batch verification. Otherwise, when
            // FK203504 is 27089, SetFileCorrection rewrites FK203505 and FK200153 before any of
            // the checks below read the fields.
            if (!IsBatchVerify)
            {
                if (CheckFileCorrectAuto())
                    SetFileCorrection();
            }

            // The checks that follow have side effects: CheckCompletePrompt can rewrite completion
            // status FK203503 and stamp a completion date and time before the base PreSave runs.
            cOperationElement operationElement = new cOperationElement();

            //Check Lockdown
            operationElement[eOperationElement.InvalidLockDownDate] = cCheckInvalidLockDownDate.Execute(CoreController.CoreControlDetail.Profile.GetProfileElement(ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.ModuleCreateBehaviour), this);

            // Check for duplicates
            operationElement[eOperationElement.WarnDuplicateRecord] = CheckDuplicate();

            //Check Complete
            operationElement[eOperationElement.IsCompletePrompt] = CheckCompletePrompt();

            //Check CorrectAdjustment
            operationElement[eOperationElement.IsFileCorrectPrompt] = CheckFileCorrectPrompt();

            //Check Admission Date
            operationElement[eOperationElement.InvalidAdmissionDate] = cCheckAdmissionDate.Execute(cCommonMethods.ParseLong(Fields["FK200006"].FieldElements[1][eFieldValueKey.System]),
                                                                                                                           Fields["FK200302"].FieldElements[1][eFieldValueKey.System]);
            // Same precedence as PreEdit: IsNoSaveClinicHist replaces IsNoVerifyClinicHist when
            // the historical record may not be saved.
            if (CheckHistoricalNoSave())
            {
                operationElement[eOperationElement.IsNoSaveClinicHist] = true;
            }
            else
            {
                //Check NonVerify
                operationElement[eOperationElement.IsNoVerifyClinicHist] = IsNoVerify;
            }
            // Do the PreSave
            operationElement.Import(base.PreSave());

            return operationElement;
        }

        /// <summary>
        /// Commands
        /// </summary>
        /// <returns></returns>
        public override ICommands Commands()
        {
            // Base commands come first; the commands added here are appended after them.
            ICommands commands = base.Commands();

            //デイサービス計画書（変更）に作成連携
            if (VerifyType.VerifyTypeSystem == eVerifyType.Idle &&
                Fields["FK203504"].FieldElements[1][eFieldValueKey.System] == "27090")
            {
                // Added only when the stored verification reads back as Idle (for example, code
                // 27082) and FK203504 still holds 27090, the value PostNew sets by default.
                commands.Import(cSetAssessmentLinkErrorCCRS.Execute(ModuleDataAccess.LinkKey, ModuleDataAccess.RecordKey, Fields["FK200007"].FieldElements[1][eFieldValueKey.System]));
            }

            // This statement is included on every call, after any link-error commands. Its @linkID
            // parameter is taken from field FK200006 through GetFieldValidValue.
            cCommand Command = new cCommand(eCommandType.TextStatement, "SetCurrentFlagCCRS");
            Command.Parameters.Include(new cParameter("@linkID", DbType.Int64, 0, cCommonMethods.GetFieldValidValue(this, "FK200006", 1)));
            commands.Include(Command);

            return commands;
        }

        /// <summary>
        /// Post Save
        /// </summary>
        /// <returns></returns>
        public override IOperationElement PostSave()
        {
            cOperationElement operationElement = new cOperationElement();

            // Do the PostSave
            operationElement.Import(base.PostSave());

            return operationElement;
        }

        /// <summary>
        /// Pre Delete
        /// </summary>
        /// <returns></returns>
        public override IOperationElement PreDelete()
        {
            cOperationElement operationElement = new cOperationElement();

            //Check Lockdown
            operationElement[eOperationElement.InvalidLockDownDate] = cCheckInvalidLockDownDate.Execute(CoreController.CoreControlDetail.Profile.GetProfileElement(ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.ModuleCreateBehaviour), this);

            // A record tied to an assessment link file is flagged first; in that case the
            // file-correction delete check is not evaluated.
            if (cCheckAssessmentLinkFileCCRS.Execute(ModuleDataAccess.LinkKey, ModuleDataAccess.RecordKey, Fields["FK200007"].FieldElements[1][eFieldValueKey.System]))
            {
                //Cannot Delete AssessmentLinkFile 
                operationElement[eOperationElement.AssessmentLink] = true;
            }
            else if (CheckFileCorrectDelete())
            {
                operationElement[eOperationElement.IsFileCorrectDelete] = true;
            }

            // Do the PreDelete
            operationElement.Import(base.PreDelete());

            return operationElement;
        }

        /// <summary>
        /// Delete applies the same assessment-link guard and returns without any effect when it
        /// holds. Otherwise the base delete runs first and the CCRS-specific delete after it.
        /// </summary>
        public override void Delete()
        {
            //Cannot Delete AssessmentLinkFile 
            if (cCheckAssessmentLinkFileCCRS.Execute(ModuleDataAccess.LinkKey, ModuleDataAccess.RecordKey, Fields["FK200007"].FieldElements[1][eFieldValueKey.System]))
                return;

            base.Delete();

            cRecordDeleteCCRS.Execute(this);
        }

        public override void Purge()
        {
            // Purge does not call base.Purge(); it hands the record key and then the link key to
            // cPurgeCCRS.
            cPurgeCCRS.Execute(ModuleDataAccess.RecordKey, ModuleDataAccess.LinkKey);
        }

        /// <summary>
        /// Pre Verify
        /// </summary>
        /// <returns></returns>
        public override IOperationElement PreVerify()
        {
            cOperationElement operationElement =
                new cOperationElement() { [eOperationElement.IsNoVerifyClinicHist] = IsNoVerify };

            // Verify Base
            operationElement.Import(base.PreVerify());

            return operationElement;
        }

        /// <summary>
        /// Verify at a specific level, in a library.
        /// </summary>
        /// <param name="verifyLevel"></param>
        /// <param name="editLibrary"></param>
        /// <returns></returns>
        public override IVerifyType Verify(eVerifyLevel verifyLevel, eEditLibrary editLibrary)
        {
            // Both shorter overloads forward to the four-argument version with allowDisableClear
            // set to true.
            return Verify(this.Messages, verifyLevel, editLibrary, true);
        }

        /// <summary>
        /// Verify at a specific level, in a library.
        /// </summary>
        /// <param name="verifyLevel"></param>
        /// <param name="editLibrary"></param>
        /// <returns></returns>
        public override IVerifyType Verify(IMessages messages, eVerifyLevel verifyLevel, eEditLibrary editLibrary)
        {
            return Verify(messages, verifyLevel, editLibrary, true);
        }

        /// <summary>
        /// Verify at a specific level, in a library.
        /// </summary>
        /// <param name="verifyLevel"></param>
        /// <param name="editLibrary"></param>
        /// <returns></returns>
        public override IVerifyType Verify(IMessages messages, eVerifyLevel verifyLevel, eEditLibrary editLibrary, bool allowDisableClear)
        {
            // The base result is returned unchanged; this override only records it in FK203502.
            // Pass and Information store 27084, Error stores 27083, and Critical and Idle store
            // 27082. Any other result leaves the field as it was. When read back through
            // VerifyType, a Critical result becomes Idle.
            IVerifyType verifyType = base.Verify(messages, verifyLevel, editLibrary, allowDisableClear);

            switch (verifyType.VerifyTypeSystem)
            {
                case eVerifyType.Pass:
                case eVerifyType.Information: // stands for VerifyNoCheck: no declared member of its own
                    Fields["FK203502"].FieldElements[1][eFieldValueKey.System] = "27084";
                    break;

                case eVerifyType.Error:
                    Fields["FK203502"].FieldElements[1][eFieldValueKey.System] = "27083";
                    break;

                case eVerifyType.Critical:
                case eVerifyType.Idle:
                    Fields["FK203502"].FieldElements[1][eFieldValueKey.System] = "27082";
                    break;
            }

            return verifyType;
        }

        /// <summary>
        /// SaveChartDefaultValue
        /// </summary>
        public override void SaveChartDefaultValue()
        {
            //No ChartDefaultValue
        }

        /// <summary>
        /// SetComplete
        /// </summary>
        public override void SetComplete()
        {
            // The completion date and time are stamped only when FK203407 does not already hold a
            // date, so an earlier completion date is kept. The time uses the 24-hour HH:mm format.
            Fields["FK203503"].FieldElements[1][eFieldValueKey.System] = "27088";  //CompleteStatus = 27088 Complete

            if (!cCommonMethods.IsDate(Fields["FK203407"].FieldElements[1][eFieldValueKey.System]))
            {
                Fields["FK203407"].FieldElements[1][eFieldValueKey.System] = cCommonMethods.GetDateFormatWithBackSlash(DateTime.Now);
                Fields["FK203408"].FieldElements[1][eFieldValueKey.System] = DateTime.Now.ToString("HH:mm");
            }
        }

        /// <summary>
        /// SetFileCorrection
        /// </summary>
        public override void SetFileCorrection()
        {
            // Rewrites the two status fields only when CheckFileCreate holds, that is, when
            // FK203504 is 27089.
            if (CheckFileCreate())
            {
                Fields["FK203505"].FieldElements[1][eFieldValueKey.System] = "27092";
                Fields["FK200153"].FieldElements[1][eFieldValueKey.System] = "26056";
            }
        }

        private void SetInputFields()
        {
            // The input date, time and person are stamped only for batch-created files that have
            // no valid input date yet. Called from both PostFill and PostNew.
            if (ModuleOwner == eModuleOwner.FileCreateBatch && !cCommonMethods.IsDate(Fields["FK203404"].FieldElements[1][eFieldValueKey.System]))
            {
                Fields["FK203404"].FieldElements[1][eFieldValueKey.System] = cCommonMethods.GetDateFormatWithBackSlash(DateTime.Now); //InputDate = Now
                Fields["FK203405"].FieldElements[1][eFieldValueKey.System] = DateTime.Now.ToString("HH:mm");  //InputTime = Now
                Fields["FK203406"].FieldElements[1][eFieldValueKey.System] = CoreController.CoreControlDetail.User.UserID.ToString(); //InputPerson
            }
        }

        private void DefaultVolume()
        {
        }
        #endregion
        #region Checks

        private bool CheckDuplicate()
        {
            return false;
        }

        /// <summary>
        /// Returns whether to prompt, and also rewrites FK203503 for batch-created files. For other
        /// owners it returns false and leaves the status alone.
        /// </summary>
        private bool CheckCompletePrompt()
        {
            //引き当て処理
            if (ModuleOwner != eModuleOwner.FileCreateBatch)
                return false;

            // The prompt starts from the ShowCompleteCCRS profile setting; the verification result
            // below can turn it off.
            bool prompt = cCommonMethods.ParseBoolean(CoreController.CoreControlDetail.Profile.GetProfileElement(ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.ShowCompleteCCRS));

            string completeStatus = "27085"; //Incomplete

            // VerifyType reads FK203502, so the outcome depends on whether Verify has run since
            // the last change. That property yields only Pass, Error or Idle, so the three cases
            // cover every result.
            switch (VerifyType.VerifyTypeSystem)
            {
                case eVerifyType.Idle:
                    prompt = false;
                    completeStatus = "27086";  //Incomplete（ComCompleteFlag = 1）
                    break;

                case eVerifyType.Error:
                    {
                        // On Error, a status that is already 27088 is kept; any other status
                        // becomes 27087.
                        completeStatus =
                            Fields["FK203503"].FieldElements[1][eFieldValueKey.System] == "27088" ?
                            "27088" : "27087";  //Complete

                        // SetFinishDate is called only when no prompt will be shown and the
                        // field's configured default is 27088.
                        if (!prompt && Fields["FK203503"].FieldDetail.DefaultValue == "27088")    //=27088（未完了→完了に更新した場合）
                            SetFinishDate("FK203407", "FK203408");
                    }

                    break;

                case eVerifyType.Pass:
                    {
                        // On Pass with a prompt pending, nothing is completed here and the status
                        // falls back to 27085. Without a prompt, the record is completed, and
                        // SetComplete runs unless the status is already 27088 and a date is
                        // present.
                        if (!prompt)
                        {
                            completeStatus = "27088";  //Complete

                            if (Fields["FK203503"].FieldElements[1][eFieldValueKey.System] != "27088" ||
                                !cCommonMethods.IsDate(Fields["FK203407"].FieldElements[1][eFieldValueKey.System]))
                                SetComplete();
                        }
                    }
                    break;
            }

            // Written for every batch-created file, whatever the case above chose.
            Fields["FK203503"].FieldElements[1][eFieldValueKey.System] = completeStatus;

            return prompt;
        }

        protected override bool CheckFileCreate()
        {
            // PostNew sets FK203504 to 27090, so a new record reports false until this field
            // changes to 27089.
            if (Fields["FK203504"].FieldElements[1][eFieldValueKey.System] == "27089")
                return true;

            return false;
        }

        private bool CheckFileCorrectAuto()
        {
            // Uses the same condition as CheckFileCreate; PreSave uses it to decide on automatic
            // correction.
            if (CheckFileCreate())
                return true;

            return false;
        }

        /// <summary>
        /// FileCorrectionPrompt
        /// </summary>
        /// <returns></returns>
        private bool CheckFileCorrectPrompt()
        {
            return false;
        }

        private bool CheckFileCorrectDelete()
        {
            // Uses the same condition as CheckFileCreate; PreDelete uses it to raise
            // IsFileCorrectDelete.
            if (CheckFileCreate())
                return true;

            return false;
        }

        private bool CheckHistoricalNoVerify()
        {
            // Compares the clinic search base date, formatted as yyyy/MM/dd, with the CCRS
            // submission date. PostFill uses the result as its historical no-verify flag.
            return cCheckHistoricalVerify.Execute(cCommonMethods.GetClinicSearchDateBase(this).ToString("yyyy/MM/dd"), cCommonMethods.ClinicSubmissionDateCCRS);
        }

        private bool CheckHistoricalNoSave()
        {
            // Saving is blocked only when IsNoVerify is set and the EditHistoricalCCRS profile
            // setting does not parse as true.
            return IsNoVerify &&
                !cCommonMethods.ParseBoolean(CoreController.CoreControlDetail.Profile.GetProfileElement(ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.EditHistoricalCCRS));
        }

        #endregion
    }
}
