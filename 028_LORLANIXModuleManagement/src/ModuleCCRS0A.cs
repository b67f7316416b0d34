using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.EditsRules;
using LORLANIX.GrouperEngine;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace LORLANIX.ModuleManagement
{
    /// <summary>
    /// Contains methods and functions for the CCRS0A Module.
    /// </summary>
    internal class ModuleCCRS0A : cModule
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ModuleCCRS0A"/> Class.
        /// </summary>
        /// <param name="userID">The User ID.</param>
        /// <param name="coreController">A reference to the cCoreController instance.</param>
        /// <param name="moduleElement">A reference to the cModuleElement instance.</param>
        /// <param name="moduleDataAccess">A reference to the cModuleDataAccess instance.</param>
        /// <param name="moduleTrigger">A reference to the cModuleTrigger instance.</param>
        /// <param name="moduleGrouper">A reference to the cModuleGrouper instance.</param>
        internal ModuleCCRS0A(long userID, ICoreController coreController, IModuleElement moduleElement, IModuleDataAccess moduleDataAccess, IModuleTrigger moduleTrigger, IModuleGrouper moduleGrouper)
            : base(userID, coreController, moduleElement, moduleDataAccess, moduleTrigger, moduleGrouper, new CCRS_RuleSetFactory())
        {
            Fields["FK200211"].FieldDetail.ModuleTitleField = 1;
        }

        /// <summary>
        /// Name of the VerifyType.
        /// </summary>
        public override IVerifyType VerifyType
        {
            get
            {
                IVerifyType verifyType = new cVerifyType(eVerifyType.Idle, eVerifyType.Idle);

                // A record that has not been saved yet always reports None/None, whatever FK203502
                // holds. This keeps the defaults set in PostNew from being read as a verify
                // result.
                if (ModuleElement.RecordElement.RecordState == eRecordState.New)
                    return verifyType;

                switch (Fields["FK203502"].FieldElements[1][eFieldValueKey.System])
                {
                    case "27081": // Incomplete
                    case "27084": // Quality Assurance
                        verifyType.VerifyTypeSystem = eVerifyType.Idle;
                        break;
                    case "27083": // Completed
                        verifyType.VerifyTypeSystem = eVerifyType.Pass;
                        break;
                    default: // Most versions
                        verifyType.VerifyTypeSystem = eVerifyType.Warn;
                        break;
                }

                return verifyType;
            }
        }

        /// <summary>
        /// Fills a new Record from the Database.
        /// </summary>
        public override void Fill()
        {
            IsNoVerify = false;

            // Only the first ID returned is used as the LinkKey. The list must hold at least one
            // entry, or indexing it throws before base.Fill runs.
            List<long> tempIDs = cGetLinkID.Execute(ModuleDataAccess.RecordKey);
            ModuleDataAccess.LinkKey = tempIDs[0];

            base.Fill();
        }

        /// <summary>
        /// Fills the Record from the Database.
        /// </summary>
        /// <returns>cOperationElement</returns>
        public override IOperationElement PostFill()
        {
            #region Local Variables
            cOperationElement operationElement = new cOperationElement();
            #endregion

            #region PostFill
            // Check Invalid Lock Down Date for OperationElement
            operationElement[eOperationElement.IsIdleMode] = cCheckInvalidLockDownDate.Execute(CoreController.CoreControlDetail.Profile.GetProfileElement(ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.LockDownDate), this);
            // Like the lock-down check, these two checks run before base.PostFill, so they see the
            // record as it was loaded.
            operationElement[eOperationElement.IsFileCorrectPrompt] = CheckFileCreate();
            operationElement[eOperationElement.IsNoVerifyClinicHist] = CheckHistoricalNoVerify();
            #endregion

            operationElement.Import(base.PostFill());

            #region Set Default Coder Number
            // The coder number and input stamps are applied after base.PostFill has run, so they
            // act on the loaded values.
            cDefaultCoderNumber.Execute(this, "FK200155");
            #endregion

            #region Set Input Fields
            SetInputFields();
            #endregion

            #region Default Volume
            DefaultVolume();
            #endregion

            return operationElement;
        }

        /// <summary>
        /// Determines the state of various options in the New mode.
        /// </summary>
        /// <returns>IOperationElement</returns>
        public override IOperationElement PreNew()
        {
            #region Local Variables
            cOperationElement operationElement = new cOperationElement();
            #endregion

            // The historical no-verify flag is cleared for each new record, so a value left over
            // from a record loaded earlier does not carry into it.
            IsNoVerify = false;

            operationElement[eOperationElement.NeedDefaultChart] = true;
            operationElement.Import(base.PreNew());

            return operationElement;
        }

        /// <summary>
        /// Sets up the Record through the New Chart functionality.
        /// </summary>
        /// <param name="parentID">The value of ParentID.</param>
        /// <param name="linkID">The value of LinkID.</param>
        /// <param name="enctrID">The value of EnctrID.</param>
        /// <returns>IOperationElement</returns>
        public override IOperationElement PostNew(long parentID, long linkID, long enctrID)
        {
            #region Initialize Variables
            // LinkKey is set before any defaults are written, because later steps (Commands,
            // PreDelete, Delete, Purge) read it.
            ModuleDataAccess.LinkKey = linkID;

            #region Set Field 2, 3
            // On a new record, FK200002 and FK200003 both start at 200000.
            Fields["FK200002"].FieldElements[1][eFieldValueKey.System] = 200000.ToString();
            Fields["FK200003"].FieldElements[1][eFieldValueKey.System] = 200000.ToString();
            #endregion

            #region Set Field 203506 = 0
            Fields["FK203506"].FieldElements[1][eFieldValueKey.System] = "0";
            #endregion

            #region Set Field 203505 = 27091
            Fields["FK203505"].FieldElements[1][eFieldValueKey.System] = "27091";
            #endregion

            #region Set Field 203504 = 27090
            Fields["FK203504"].FieldElements[1][eFieldValueKey.System] = "27090";
            #endregion

            #region Set Field 203503 = 27085
            Fields["FK203503"].FieldElements[1][eFieldValueKey.System] = "27085";
            #endregion

            #region Set Field 203502 = 27081
            // A new record starts with FK203502 = 27081, which VerifyType maps to None until the
            // record is first verified.
            Fields["FK203502"].FieldElements[1][eFieldValueKey.System] = "27081";
            #endregion

            #region Set Field 200150 = 26041
            Fields["FK200150"].FieldElements[1][eFieldValueKey.System] = "26041";
            #endregion

            #region Set Field 200014 = RecordKey
            // FK200014 and FK200006 both take the record key. Commands later passes FK200006 to
            // SetCurrentFlagCCRS as @linkID.
            Fields["FK200014"].FieldElements[1][eFieldValueKey.System] = ModuleDataAccess.RecordKey.ToString();
            #endregion

            #region Set Field 200102 = 26001
            Fields["FK200102"].FieldElements[1][eFieldValueKey.System] = "26001";
            #endregion

            #region Set Field 200153 = 26055
            Fields["FK200153"].FieldElements[1][eFieldValueKey.System] = "26055";
            #endregion

            #region Set Field 200006 = RecordKey
            Fields["FK200006"].FieldElements[1][eFieldValueKey.System] = ModuleDataAccess.RecordKey.ToString();
            #endregion

            #region Set Profile Elements for 200140
            // Profile elements are applied only when FK200140 parses to a value above zero. An
            // empty or non-numeric value is skipped, provided ParseLong returns zero or less for
            // those.
            if (cCommonMethods.ParseLong(Fields["FK200140"].FieldElements[1][eFieldValueKey.System]) > 0)
                SetProfileElements(Fields["FK200140"]);
            #endregion
            #endregion

            #region Set Chart
            // The chart defaults run after the field defaults above, so they can overwrite any of
            // them.
            cDefaultChartCCRS0A.Execute(this, parentID);
            #endregion

            #region Set Default Coder Number
            cDefaultCoderNumber.Execute(this, "FK200155");
            #endregion

            #region Default Volume
            DefaultVolume();
            #endregion

            #region Set Input Fields
            SetInputFields();
            #endregion

            // The base PostNew runs last, after every default has been set.
            return base.PostNew(parentID, linkID, enctrID);
        }

        /// <summary>
        /// Checks to see if there are any messages before editing the record.
        /// </summary>
        /// <returns>cOperationElement</returns>
        public override IOperationElement PreEdit()
        {
            #region Local Variables
            cOperationElement operationElement = new cOperationElement();
            #endregion

            #region PreEdit
            // Check Invalid Lock Down Date for OperationElement
            operationElement[eOperationElement.IsIdleMode] = cCheckInvalidLockDownDate.Execute(CoreController.CoreControlDetail.Profile.GetProfileElement(ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.LockDownDate), this);
            // When historical saving is not allowed for a no-verify record, ISR is raised instead
            // of NoVerify. The two flags are never set together.
            if (CheckHistoricalNoSave())
                operationElement[eOperationElement.IsIdleMode] = true;
            else
                operationElement[eOperationElement.IsNoVerifyClinicHist] = IsNoVerify;
            #endregion

            #region Module
            operationElement.Import(base.PreEdit());
            #endregion

            return operationElement;
        }

        /// <summary>
        /// Verifies and Saves the Module before the SaveAs, Save, and SaveNew methods.
        /// </summary>
        /// <returns>cOperationElement</returns>
        public override IOperationElement PreSave()
        {
            #region Set File Correct
            // File correction is applied automatically only outside batch verify. It runs before
            // the operation element is built, so the checks below see the corrected FK203505 and
            // FK200153.
            if (!IsBatchVerify && CheckFileCorrectAuto())
                SetFileCorrection();
            #endregion

            #region Local Variables
            cOperationElement operationElement = new cOperationElement();
            #endregion

            #region PreSave
            // Check Invalid Lock Down Date for OperationElement
            operationElement[eOperationElement.IsIdleMode] = cCheckInvalidLockDownDate.Execute(CoreController.CoreControlDetail.Profile.GetProfileElement(ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.LockDownDate), this);
            // Check if there are any Duplicates for OperationElement
            operationElement[eOperationElement.InvalidEditSubmit] = CheckDuplicate();
            // CheckCompletePrompt also writes FK203503 and may stamp completion times, so it
            // changes the record as well as returning the prompt flag.
            operationElement[eOperationElement.IsCompletePrompt] = CheckCompletePrompt();
            operationElement[eOperationElement.IsFileCorrectPrompt] = CheckFileCorrectPrompt();
            if (CheckHistoricalNoSave())
                operationElement[eOperationElement.IsIdleMode] = true;
            else
                operationElement[eOperationElement.IsNoVerifyClinicHist] = IsNoVerify;
            #endregion

            #region Module
            operationElement.Import(base.PreSave());
            #endregion

            return operationElement;
        }

        /// <summary>
        /// Commands that are done before the SaveAs, Save, and SaveNew methods.
        /// </summary>
        /// <returns>ICommands</returns>
        public override ICommands Commands()
        {
            #region Local Variables
            ICommands commands = base.Commands();
            #endregion

            #region Set AssessmentLink Error
            // An assessment-link error is queued only when the record verifies at Medium level and
            // FK203504 is still at its new-record default, 27090.
            if (VerifyType.VerifyTypeSystem == eVerifyType.Warn && Fields["FK203504"].FieldElements[1][eFieldValueKey.System] == "27090")
                commands.Import(cSetAssessmentLinkErrorCCRS.Execute(ModuleDataAccess.LinkKey, ModuleDataAccess.RecordKey, Fields["FK200007"].FieldElements[1][eFieldValueKey.System]));
            #endregion

            #region Set Current Flag
            cCommand setCurrentFlagCommand = new cCommand(eCommandType.StoredProcedure, "SetCurrentFlagCCRS");
            // The FK200006 value, set to the record key in PostNew, is passed as a 64-bit @linkID.
            setCurrentFlagCommand.Parameters.Include(new cParameter("@linkID", DbType.Int64, 0, cCommonMethods.GetFieldValidValue(this, "FK200006")));
            commands.Include(setCurrentFlagCommand);
            #endregion

            return commands;
        }

        /// <summary>
        /// Commands that are done after the SaveAs, Save, and SaveNew methods.
        /// </summary>
        /// <returns>cOperationElement</returns>
        public override IOperationElement PostSave()
        {
            #region Local Variables
            cOperationElement operationElement = new cOperationElement();
            #endregion

            #region PostSave
            // FK123013 of FK203504 is compared, not its FK123002 value. Both "0" and "N" count as
            // false and trigger the update.
            if (Fields["FK203504"].FieldElements[1][eFieldValueKey.System] == "0" || Fields["FK203504"].FieldElements[1][eFieldValueKey.System] == "N")
                cUpdateAA1.Execute(this);
            #endregion

            #region Module
            operationElement.Import(base.PostSave());
            #endregion

            return operationElement;
        }

        /// <summary>
        /// Checks to see if there are any messages before deleting the record.
        /// </summary>
        /// <returns>IOperationElement</returns>
        public override IOperationElement PreDelete()
        {
            #region Local Variables
            cOperationElement operationElement = new cOperationElement();
            #endregion

            #region PreDelete
            // Check Invalid Lock Down Date for OperationElement
            operationElement[eOperationElement.IsIdleMode] = cCheckInvalidLockDownDate.Execute(CoreController.CoreControlDetail.Profile.GetProfileElement(ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.LockDownDate), this);
            // The assessment-link check takes priority over the file-correct check. When the link
            // check hits, FileCorrectFlag is not set.
            if (cCheckAssessmentLink0A.Execute(ModuleDataAccess.LinkKey, ModuleDataAccess.RecordKey))
                operationElement[eOperationElement.AssessmentLink] = true;
            else if (CheckFileCorrectDelete())
                operationElement[eOperationElement.IsFileCorrectPrompt] = true;
            #endregion

            #region Module
            operationElement.Import(base.PreDelete());
            #endregion

            return operationElement;
        }

        /// <summary>
        /// Commands the record to delete from the database.
        /// </summary>
        public override void Delete()
        {
            #region Check for Delete
            // Delete repeats the link check on its own, so a linked record is left untouched even
            // if PreDelete's result was ignored. In that case the cascade is skipped too.
            if (cCheckAssessmentLink0A.Execute(ModuleDataAccess.LinkKey, ModuleDataAccess.RecordKey))
                return;

            base.Delete();
            #endregion

            #region Cascade Delete
            // The cascade runs only after base.Delete has completed without throwing.
            cRecordDeleteCCRS.Execute(this);
            #endregion
        }

        /// <summary>
        /// Commands the record to purge from the database.
        /// </summary>
        public override void Purge()
        {
            // Purge passes RecordKey first and LinkKey second, the reverse of the order used by
            // the assessment-link calls.
            cPurgeCCRS.Execute(ModuleDataAccess.RecordKey, ModuleDataAccess.LinkKey);
        }

        /// <summary>
        /// Checks to see if there are any messages before verifying the record.
        /// </summary>
        /// <returns>IOperationElement</returns>
        public override IOperationElement PreVerify()
        {
            #region Local Variables
            cOperationElement operationElement = new cOperationElement();
            #endregion

            #region PreVerify
            operationElement[eOperationElement.IsNoVerifyClinicHist] = IsNoVerify;
            #endregion

            #region Module
            operationElement.Import(base.PreVerify());
            #endregion

            return operationElement;
        }

        /// <summary>
        /// Verifies the Module.
        /// </summary>
        /// <param name="verifyLevel">The Verify Level used to process the edits.</param>
        /// <param name="editLibrary">The Edit Library used for the Verify.</param>
        /// <returns>IVerifyType</returns>
        public override IVerifyType Verify(eVerifyLevel verifyLevel, eEditLibrary editLibrary)
        {
            return Verify(this.Messages, verifyLevel, editLibrary, true);
        }

        /// <summary>
        /// Verifies the Module.
        /// </summary>
        /// <param name="messages">An instance of the cMessages class.</param>
        /// <param name="verifyLevel">The Verify Level used to process the edits.</param>
        /// <param name="editLibrary">The Edit Library used for the Verify.</param>
        /// <returns>IVerifyType</returns>
        public override IVerifyType Verify(IMessages messages, eVerifyLevel verifyLevel, eEditLibrary editLibrary)
        {
            return Verify(messages, verifyLevel, editLibrary, true);
        }

        /// <summary>
        /// Verifies the Module.
        /// </summary>
        /// <param name="messages">An instance of the cMessages class.</param>
        /// <param name="verifyLevel">The Verify Level used to process the edits.</param>
        /// <param name="editLibrary">The Edit Library used for the Verify.</param>
        /// <param name="allowDisableClear">Should the Edits allow for Clearing of Edits?</param>
        /// <returns>IVerifyType</returns>
        public override IVerifyType Verify(IMessages messages, eVerifyLevel verifyLevel, eEditLibrary editLibrary, bool allowDisableClear)
        {
            // The version code is stored after the base verify, based only on the system verify
            // level the base returned.
            IVerifyType verifyType = base.Verify(messages, verifyLevel, editLibrary, allowDisableClear);

            #region Set Version
            // Any other level leaves FK203502 as it was.
            switch (verifyType.VerifyTypeSystem)
            {
                case eVerifyType.Idle:
                case eVerifyType.Information: // stands for Unknown: no declared member of its own
                    Fields["FK203502"].FieldElements[1][eFieldValueKey.System] = "27084";
                    break;
                case eVerifyType.Pass:
                    Fields["FK203502"].FieldElements[1][eFieldValueKey.System] = "27083";
                    break;
                case eVerifyType.Critical: // stands for Minimum: no declared member of its own
                case eVerifyType.Warn:
                    Fields["FK203502"].FieldElements[1][eFieldValueKey.System] = "27082";
                    break;
            }
            #endregion

            return verifyType;
        }

        /// <summary>
        /// Saves Default Values on the Chart.
        /// </summary>
        public override void SaveChartDefaultValue()
        {
            cSaveSyncRecordsCCRS0A.Execute(this);
        }

        /// <summary>
        /// Sets the record's status to complete.
        /// </summary>
        public override void SetComplete()
        {
            Fields["FK203503"].FieldElements[1][eFieldValueKey.System] = "27088";

            // An existing finish date is never overwritten. Date and time are stamped only when
            // FK203407 does not hold a valid date.
            if (!cCommonMethods.IsDate(Fields["FK203407"].FieldElements[1][eFieldValueKey.System]))
            {
                // Both stamps come from separate DateTime.Now calls, so near midnight the time can
                // fall on the day after the date.
                Fields["FK203407"].FieldElements[1][eFieldValueKey.System] = cCommonMethods.GetDateFormatWithBackSlash(DateTime.Now);
                Fields["FK203408"].FieldElements[1][eFieldValueKey.System] = DateTime.Now.ToString("HH:mm");
            }
        }

        /// <summary>
        /// Sets the file correct state of the record.
        /// </summary>
        public override void SetFileCorrection()
        {
            // File correction applies only when FK203504 is 27089.
            if (CheckFileCreate())
            {
                Fields["FK203505"].FieldElements[1][eFieldValueKey.System] = "27092";
                Fields["FK200153"].FieldElements[1][eFieldValueKey.System] = "26056";
            }
        }

        /// <summary>
        /// Sets the Input Fields.
        /// </summary>
        private void SetInputFields()
        {
            // Input date, time and user are stamped only for electronic records, and only once:
            // when FK203404 already holds a valid date, nothing changes.
            if (ModuleOwner == eModuleOwner.Interface && !cCommonMethods.IsDate(Fields["FK203404"].FieldElements[1][eFieldValueKey.System]))
            {
                Fields["FK203404"].FieldElements[1][eFieldValueKey.System] = cCommonMethods.GetDateFormatWithBackSlash(DateTime.Now);
                Fields["FK203405"].FieldElements[1][eFieldValueKey.System] = DateTime.Now.ToString("HH:mm");
                Fields["FK203406"].FieldElements[1][eFieldValueKey.System] = CoreController.CoreControlDetail.User.UserID.ToString();
            }
        }

        #region Default Volume
        /// <summary>
        /// Default volume for models and tables.
        /// </summary>
        private void DefaultVolume()
        {
        }

        /// <summary>
        /// Checks to see if there are any duplicates.
        /// </summary>
        /// <returns>bool</returns>
        private bool CheckDuplicate()
        {
            bool isCancelSave = false;

            return isCancelSave;
        }

        /// <summary>
        /// Checks to see if the Module is complete.
        /// </summary>
        /// <returns>bool</returns>
        private bool CheckCompletePrompt()
        {
            #region Exclude Checking for Chart or Load Imaging
            // Records not owned electronically never prompt, and their processing status is left
            // as it is.
            if (ModuleOwner != eModuleOwner.Interface)
                return false;
            #endregion

            #region Local Variables
            bool promptUser = cCommonMethods.ParseBoolean(CoreController.CoreControlDetail.Profile.GetProfileElement(ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.PromptLoc));
            // When the verify level is Minimum or Unknown, no case below matches and FK203503 is
            // set to this value, 27085.
            string processingStatus = "27085"; // Changeable Processing Status
            #endregion

            #region Check Completeness of Module
            // This reads the VerifyType getter, so the level comes from FK203502 as Verify last
            // stored it, not from a fresh verify.
            switch (VerifyType.VerifyTypeSystem)
            {
                case eVerifyType.Warn: // Quality Assurance
                    promptUser = false;
                    // At Medium the user is never prompted, whatever the profile says.
                    processingStatus = "27086";
                    break;
                case eVerifyType.Pass: // Complete
                    // Complete keeps 27088 if it is already set and uses 27087 otherwise.
                    if (Fields["FK203503"].FieldElements[1][eFieldValueKey.System] == "27088")
                        processingStatus = "27088";
                    else processingStatus = "27087";

                    // This compares the field's configured default value, not its current value.
                    if (!promptUser && Fields["FK203503"].FieldDetail.DefaultValue == "27088")
                        SetFinishDate("FK203407", "FK203408");


                    break;
                case eVerifyType.Idle:
                    // At None, when no prompt is configured, the record is marked complete at
                    // once. SetComplete is called only when the status is not yet 27088 or the
                    // finish date is missing, so an existing finish stamp is kept.
                    if (!promptUser)
                    {
                        processingStatus = "27088";

                        if (Fields["FK203503"].FieldElements[1][eFieldValueKey.System] != "27088" || !cCommonMethods.IsDate(Fields["FK203407"].FieldElements[1][eFieldValueKey.System]))
                            SetComplete();
                    }

                    break;
            }
            #endregion

            #region Set Changeable Processing Status
            // This write always happens for electronic records. It overrides the 27088 that
            // SetComplete may have just written with the chosen status, which is 27088 itself in
            // that path.
            Fields["FK203503"].FieldElements[1][eFieldValueKey.System] = processingStatus;
            #endregion

            return promptUser;
        }

        /// <summary>
        /// Checks to see if the Module needs to be File Corrected.
        /// </summary>
        /// <returns>bool</returns>
        protected override bool CheckFileCreate()
        {
            if (Fields["FK203504"].FieldElements[1][eFieldValueKey.System] == "27089")
                return true;

            return false;
        }

        /// <summary>
        /// Checks to see if the Module needs to be automatically File Corrected.
        /// </summary>
        /// <returns>bool</returns>
        private bool CheckFileCorrectAuto()
        {
            if (CheckFileCreate())
                return true;

            return false;
        }

        /// <summary>
        /// Checks to see if the Module needs to be prompted to File Correct.
        /// </summary>
        /// <returns>bool</returns>
        private bool CheckFileCorrectPrompt()
        {
            return false;
        }

        /// <summary>
        /// Checks to see if the Module needs to be File Deleted.
        /// </summary>
        /// <returns>bool</returns>
        private bool CheckFileCorrectDelete()
        {
            if (CheckFileCreate())
                return true;

            return false;
        }

        /// <summary>
        /// Checks to see if the Module needs to be unverified when using Historical Dates.
        /// </summary>
        /// <returns>bool</returns>
        private bool CheckHistoricalNoVerify()
        {
            // The search date is formatted as yyyy/MM/dd before it is compared with the CCRS
            // submission date.
            return cCheckHistoricalVerify.Execute(cCommonMethods.GetClinicSearchDateBase(this).ToString("yyyy/MM/dd"), cCommonMethods.ClinicSubmissionDateCCRS);
        }

        /// <summary>
        /// Checks to see if the record can be saved when using Historical Dates.
        /// </summary>
        /// <returns>bool</returns>
        private bool CheckHistoricalNoSave()
        {
            // Saving is blocked only when the record is flagged no-verify and the HistoricalSave
            // profile element does not parse as true.
            return IsNoVerify && !cCommonMethods.ParseBoolean(CoreController.CoreControlDetail.Profile.GetProfileElement(ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.EditHistoricalDAD));
        }
        #endregion
    }
}
