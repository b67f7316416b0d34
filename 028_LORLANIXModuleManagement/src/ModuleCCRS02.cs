/*
 * Implements one record module as a set of lifecycle hooks (fill, new, edit, save, delete, verify)
 * that read and write coded status values held in Fields. Each Pre/Post hook builds a
 * cOperationElement of flags, merges the base class's flags into it through Import, and returns
 * the result. Verify stores the verification outcome as a code in FK203502, and the VerifyType
 * property turns that code back into a system verify level. During PreSave, CheckCompletePrompt
 * uses that level to choose the coding status written to FK203503. FK203504 holding "27089" drives
 * the file-creation checks that gate file correction on save and on delete.
 */
using System;
using System.Collections.Generic;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.EditsRules;
using LORLANIX.Common;

namespace LORLANIX.ModuleManagement
{
    /// <summary>
    /// Hands a new CCRS_RuleSetFactory to cModule along with the injected collaborators.
    /// </summary>
    internal class ModuleCCRS02 : cModule
    {
        internal ModuleCCRS02(long userID, ICoreController coreController,
            IModuleElement moduleElement, IModuleDataAccess moduleDataAccess,
            IModuleTrigger moduleTrigger, IModuleGrouper moduleGrouper) :
            base(userID, coreController, moduleElement, moduleDataAccess, moduleTrigger, moduleGrouper, new CCRS_RuleSetFactory())
        {
            // Runs after the base constructor, so Fields must already contain FK200211 here;
            // occurrence 1 of it is later read as the chart key in PostNew.
            Fields["FK200211"].FieldDetail.ModuleTitleField = 1;
        }

        public override IVerifyType VerifyType
        {
            get
            {
                // Both levels start Idle, and only the system level is changed below, so the other
                // level always stays Idle.
                cVerifyType verifyType = new cVerifyType(eVerifyType.Idle, eVerifyType.Idle);

                //no event
                if (ModuleElement.RecordElement.RecordState == eRecordState.New)
                    return verifyType;

                // Reads the code that Verify writes, so the two must agree: Idle or Warn is stored
                // as "27084" and read back as Idle, while Information is stored as "27082", falls
                // to the default branch and is read back as Critical.
                switch (Fields["FK203502"].FieldElements[1][eFieldValueKey.System])
                {
                    case "27081":   //"Unverified UB-04"
                    case "27084":
                        verifyType.VerifyTypeSystem = eVerifyType.Idle;
                        break;
                    case "27083":   //verified
                        verifyType.VerifyTypeSystem = eVerifyType.Error;
                        break;
                    // Covers "27082", an empty value and any other code.
                    default:    //missinginfo
                        verifyType.VerifyTypeSystem = eVerifyType.Critical;
                        break;
                }

                return verifyType;
            }
        }

        public override void Fill()
        {
            // Clears the flag that PreEdit, PreSave and PreVerify report before the record is
            // loaded.
            IsNoVerify = false;

            // ids[0] requires at least one link ID for the record key, because an empty List
            // throws on that index; LinkKey is set before base.Fill runs.
            List<long> ids = cGetLinkID.Execute(ModuleDataAccess.RecordKey);
            ModuleDataAccess.LinkKey = ids[0];

            base.Fill();
        }

        public override IOperationElement PostFill()
        {
            cOperationElement operationElement = new cOperationElement();
            // The lock-down date check takes the profile's ReportPath element for this record's
            // profile links.
            operationElement[eOperationElement.InvalidLockDownDate] = cCheckInvalidLockDownDate.Execute(CoreController.CoreControlDetail.Profile.GetProfileElement(
                ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.ReportPath), this);
            operationElement[eOperationElement.IsFileCreate] = CheckFileCreate();
            operationElement[eOperationElement.IsNoVerifyClinicHist] = CheckHistoricalNoVerify();
            operationElement.Import(base.PostFill());
            // Defaults the assessment only for module-owned records whose user-saved status is
            // still Unknown, keyed by FK200006 parsed as a long.
            if (ModuleOwner == eModuleOwner.Module && GetUserSaved() == eUserSavedStatus.Unknown)
            {
                string server = CoreController.CoreControlDetail.Profile.GetProfileElement(ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.SMTPServer);
                cDefaultAssessmentCCRS.Execute(this, cCommonMethods.ParseLong(Fields["FK200006"].FieldElements[1][eFieldValueKey.System]), server);
            }
            cDefaultCoderNumber.Execute(this, "FK200155");

            // Runs after the assessment and coder defaults, so entry stamping happens last in
            // PostFill.
            SetInputFields();
            DefaultVolume();

            return operationElement;
        }

        public override IOperationElement PreNew()
        {
            IsNoVerify = false;
            cOperationElement operationElement = new cOperationElement();
            // Sets the default-link request before the base flags are merged in.
            operationElement[eOperationElement.NeedDefaultLink] = true;
            operationElement.Import(base.PreNew());
            return operationElement;
        }

        public override IOperationElement PostNew(long parentID, long linkID, long enctrID)
        {
            // Stores the caller's link ID as LinkKey, which Commands, PreDelete, Delete and Purge
            // later pass to their helpers.
            ModuleDataAccess.LinkKey = linkID;

            // Seeds the status codes of a new record: FK203502 "27081" reads back as Idle in
            // VerifyType, FK203503 "27085" is the status CheckCompletePrompt starts from, FK203504
            // "27090" is the value Commands tests, and FK203505 "27091" is replaced by "27092" in
            // SetFileCorrection.
            Fields["FK200002"].FieldElements[1][eFieldValueKey.System] = Convert.ToString(200000);
            Fields["FK200003"].FieldElements[1][eFieldValueKey.System] = Convert.ToString(200006);
            Fields["FK203506"].FieldElements[1][eFieldValueKey.System] = "0";
            Fields["FK203505"].FieldElements[1][eFieldValueKey.System] = "27091";
            Fields["FK203504"].FieldElements[1][eFieldValueKey.System] = "27090";
            Fields["FK203503"].FieldElements[1][eFieldValueKey.System] = "27085";
            Fields["FK203502"].FieldElements[1][eFieldValueKey.System] = "27081";
            Fields["FK200151"].FieldElements[1][eFieldValueKey.System] = "26044";
            // Copies the record key into FK200014 as text.
            Fields["FK200014"].FieldElements[1][eFieldValueKey.System] = Convert.ToString(ModuleDataAccess.RecordKey);
            Fields["FK200102"].FieldElements[1][eFieldValueKey.System] = "26002";
            Fields["FK200153"].FieldElements[1][eFieldValueKey.System] = "26055";
            // Only a positive FK200140 is reset; for example "5" becomes "0", while "0" or "-3" is
            // left as it is.
            if (cCommonMethods.ParseLong(Fields["FK200140"].FieldElements[1][eFieldValueKey.System]) > 0)
                Fields["FK200140"].FieldElements[1][eFieldValueKey.System] = "0";

            // The order matters: the base CCRS defaults come first, then the assessment defaults
            // using the SMTP server, then the chart defaults keyed by FK200211, so each step sees
            // the values written by the earlier ones.
            cDefaultCCRS.Execute(this, linkID);
            string server = CoreController.CoreControlDetail.Profile.GetProfileElement(ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.SMTPServer);
            cDefaultAssessmentCCRS.Execute(this, linkID, server);
            cDefaultChartCCRS0A.Execute(this, cCommonMethods.ParseLong(Fields["FK200211"].FieldElements[1][eFieldValueKey.System]));
            cDefaultCoderNumber.Execute(this, "FK200155");
            DefaultVolume();
            SetInputFields();

            // Returns the base result directly, with no flags of its own.
            return base.PostNew(parentID, linkID, enctrID);
        }

        public override IOperationElement PreEdit()
        {
            cOperationElement operationElement = new cOperationElement();
            operationElement[eOperationElement.InvalidLockDownDate] = cCheckInvalidLockDownDate.Execute(CoreController.CoreControlDetail.Profile.GetProfileElement(
                ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.ReportPath), this);
            // A historical no-save takes precedence, and when it applies IsNoVerifyClinicHist is
            // left unset.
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
            // Runs the automatic correction before any flags are built, and skips it during batch
            // verify; CheckFileCorrectAuto is true exactly when FK203504 is "27089".
            if (!IsBatchVerify && CheckFileCorrectAuto())
                SetFileCorrection();

            cOperationElement operationElement = new cOperationElement();
            operationElement[eOperationElement.InvalidLockDownDate] = cCheckInvalidLockDownDate.Execute(CoreController.CoreControlDetail.Profile.GetProfileElement(
                ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.ReportPath), this);
            operationElement[eOperationElement.WarnDuplicateRecord] = CheckDuplicate();
            // Besides returning the prompt flag, this call overwrites FK203503 and may stamp
            // finish fields, all before base.PreSave runs.
            operationElement[eOperationElement.IsCompletePrompt] = CheckCompletePrompt();
            operationElement[eOperationElement.IsFileCorrectPrompt] = CheckFileCorrectPrompt();
            // Idle mode follows the admission-date check on FK200006 (as a long) and FK200302.
            operationElement[eOperationElement.IsIdleMode] = cCheckAdmissionDate.Execute(cCommonMethods.ParseLong(
                Fields["FK200006"].FieldElements[1][eFieldValueKey.System]), Fields["FK200302"].FieldElements[1][eFieldValueKey.System]);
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
            // Adds the assessment-link error commands only when the stored code reads back as
            // Critical and FK203504 still holds the "27090" that PostNew seeds.
            if (VerifyType.VerifyTypeSystem == eVerifyType.Critical &&Fields["FK203504"].FieldElements[1][eFieldValueKey.System] == "27090")
                commands.Import(cSetAssessmentLinkErrorCCRS.Execute(ModuleDataAccess.LinkKey,
                ModuleDataAccess.RecordKey, Fields["FK200007"].FieldElements[1][eFieldValueKey.System]));
            // Every save appends this stored-procedure call, passing FK200006 occurrence 1 as
            // @linkID rather than LinkKey.
            cCommand current = new cCommand(eCommandType.StoredProcedure, "SetCurrentFlagCCRS", "");
            current.Parameters.Include(new cParameter("@linkID", System.Data.DbType.Int64, 0, cCommonMethods.GetFieldValidValue(this, "FK200006", 1)));
            commands.Include(current);
            return commands;
        }

        public override IOperationElement PostSave()
        {
            cOperationElement operationElement = new cOperationElement();
            operationElement.Import(base.PostSave());
            return operationElement;
        }

        public override IOperationElement PreDelete()
        {
            cOperationElement operationElement = new cOperationElement();
            operationElement[eOperationElement.InvalidLockDownDate] = cCheckInvalidLockDownDate.Execute(CoreController.CoreControlDetail.Profile.GetProfileElement(
                ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.ReportPath), this);
            // An existing assessment link file puts the operation into idle mode, and in that case
            // the file-correct-delete check is not run.
            if (cCheckAssessmentLinkFileCCRS.Execute(ModuleDataAccess.LinkKey, ModuleDataAccess.RecordKey, Fields["FK200007"].FieldElements[1][eFieldValueKey.System]))
            {
                operationElement[eOperationElement.IsIdleMode] = true;
            }
            else if (CheckFileCorrectDelete())
            {
                operationElement[eOperationElement.IsFileCorrectDelete] = true;
            }
            operationElement.Import(base.PreDelete());
            return operationElement;
        }

        public override void Delete()
        {
            // Uses the same link-file check as PreDelete, so a record with a link file is not
            // deleted even if this method is called.
            if (cCheckAssessmentLinkFileCCRS.Execute(ModuleDataAccess.LinkKey, ModuleDataAccess.RecordKey, Fields["FK200007"].FieldElements[1][eFieldValueKey.System]))
                return;

            // The base deletion runs before the CCRS record cleanup.
            base.Delete();
            cRecordDeleteCCRS.Execute(this);
        }

        public override void Purge()
        {
            // Purges by record and link key without calling base.Purge.
            cPurgeCCRS.Execute(ModuleDataAccess.RecordKey, ModuleDataAccess.LinkKey);
        }

        public override IOperationElement PreVerify()
        {
            cOperationElement operationElement = new cOperationElement();
            operationElement[eOperationElement.IsNoVerifyClinicHist] = IsNoVerify;
            operationElement.Import(base.PreVerify());
            return operationElement;
        }

        public override IVerifyType Verify(eVerifyLevel verifyLevel, eEditLibrary editLibrary)
        {
            // Uses the module's own Messages and always allows the disable-clear.
            return Verify(Messages, verifyLevel, editLibrary, true);
        }

        public override IVerifyType Verify(IMessages messages, eVerifyLevel verifyLevel, eEditLibrary editLibrary)
        {
            // Forwards with allowDisableClear set to true.
            return Verify(messages, verifyLevel, editLibrary, true);
        }

        public override IVerifyType Verify(IMessages messages, eVerifyLevel verifyLevel, eEditLibrary editLibrary, bool allowDisableClear)
        {
            IVerifyType verifyType = base.Verify(messages, verifyLevel, editLibrary, allowDisableClear);
            // Maps the base result to a stored code: Idle or Warn becomes "27084", Error becomes
            // "27083", and Information or Critical becomes "27082"; any other level leaves
            // FK203502 unchanged.
            switch (verifyType.VerifyTypeSystem)
            {
                case eVerifyType.Idle:
                case eVerifyType.Warn: // stands for Noncritical: no declared member of its own
                    Fields["FK203502"].FieldElements[1][eFieldValueKey.System] = "27084";
                    break;
                case eVerifyType.Error: // stands for NoncriticalNonTypical: no declared member of its own
                    Fields["FK203502"].FieldElements[1][eFieldValueKey.System] = "27083";
                    break;
                case eVerifyType.Information: // stands for NoncriticalTypical: no declared member of its own
                case eVerifyType.Critical:
                    Fields["FK203502"].FieldElements[1][eFieldValueKey.System] = "27082";
                    break;
            }

            return verifyType;
        }

        public override void SaveChartDefaultValue()
        {

        }

        public override void SetComplete()
        {
            // Marks the coding status complete but stamps the finish date and 24-hour time only
            // when FK203407 does not already hold a date, so an existing finish date is kept.
            Fields["FK203503"].FieldElements[1][eFieldValueKey.System] = "27088";
            if (!cCommonMethods.IsDate(Fields["FK203407"].FieldElements[1][eFieldValueKey.System]))
            {
                Fields["FK203407"].FieldElements[1][eFieldValueKey.System] = cCommonMethods.GetDateFormatWithBackSlash(DateTime.Now);
                Fields["FK203408"].FieldElements[1][eFieldValueKey.System] = DateTime.Now.ToString("HH:mm");
            }
        }

        public override void SetFileCorrection()
        {
            // Applies the correction only when FK203504 is "27089".
            if (CheckFileCreate())
            {
                Fields["FK203505"].FieldElements[1][eFieldValueKey.System] = "27092";
                Fields["FK200153"].FieldElements[1][eFieldValueKey.System] = "26056";
                // Walks every occurrence of FK202411 and, where FK202412 at the same occurrence
                // number is "1", sets it to "26056"; other occurrences are untouched.
                foreach (IFieldElement fieldElement in Fields["FK202411"].FieldElements)
                {
                    if (Fields["FK202412"].FieldElements[fieldElement.OccurrenceNumber][eFieldValueKey.System] == "1")
                        fieldElement[eFieldValueKey.System] = "26056";
                }
            }
        }

        private void SetInputFields()
        {
            // Stamps the entry date, time and current user ID once, only for module-owned records
            // and only while FK203404 is not a date.
            if (ModuleOwner == eModuleOwner.Module &&!cCommonMethods.IsDate(Fields["FK203404"].FieldElements[1][eFieldValueKey.System]))
            {
                Fields["FK203404"].FieldElements[1][eFieldValueKey.System] = cCommonMethods.GetDateFormatWithBackSlash(DateTime.Now);
                Fields["FK203405"].FieldElements[1][eFieldValueKey.System] = DateTime.Now.ToString("HH:mm");
                Fields["FK203406"].FieldElements[1][eFieldValueKey.System] = CoreController.CoreControlDetail.User.UserID.ToString();
            }
        }

        private void DefaultVolume()
        {
        }

        private bool CheckDuplicate()
        {
            return false;
        }

        private bool CheckCompletePrompt()
        {
            // Records owned by anything other than the module get no prompt and keep their coding
            // status.
            if (ModuleOwner != eModuleOwner.Module)
                return false;

            // isAlerted starts from the profile element parsed as a boolean, and it decides
            // whether the record is completed now or only prompted.
            bool isAlerted = cCommonMethods.ParseBoolean(CoreController.CoreControlDetail.Profile.GetProfileElement(
                ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.ReportPath));
            string codeStatusDescription = "27085";     //To Code
            // Example: a profile value of false with an Idle level sets status "27088", calls
            // SetComplete if the record is not already complete or has no finish date, and returns
            // false; a Critical level always gives "27086" with no prompt.
            switch(VerifyType.VerifyTypeSystem)
            {
                case eVerifyType.Critical:
                    isAlerted = false;
                    codeStatusDescription = "27086";    //Pending
                    break;
                case eVerifyType.Error: // stands for NoncriticalNonTypical: no declared member of its own
                    // An Error level keeps "27088" if the record is already complete, and
                    // otherwise gives "27087".
                    if (Fields["FK203503"].FieldElements[1][eFieldValueKey.System] == "27088")
                        codeStatusDescription = "27088";
                    else
                        codeStatusDescription = "27087";
                    if (!isAlerted && Fields["FK203503"].FieldDetail.DefaultValue == "27088")
                        SetFinishDate("FK203407", "FK203408");     //VV
                    break;
                case eVerifyType.Idle:
                    if (!isAlerted)
                    {
                        codeStatusDescription = "27088";    //Complete
                        if (Fields["FK203503"].FieldElements[1][eFieldValueKey.System] != "27088" || !cCommonMethods.IsDate(Fields["FK203407"].FieldElements[1][eFieldValueKey.System]))
                            SetComplete();      //VV
                    }
                    break;
            }
            // Written on every branch; levels without a case, and new records that read as Idle,
            // use the code chosen above.
            Fields["FK203503"].FieldElements[1][eFieldValueKey.System] = codeStatusDescription;

            return isAlerted;
        }

        protected override bool CheckFileCreate()
        {
            // Shared by CheckFileCorrectAuto, CheckFileCorrectDelete, PostFill and
            // SetFileCorrection, so a change here affects all of them.
            if (Fields["FK203504"].FieldElements[1][eFieldValueKey.System] == "27089")
                return true;

            return false;
        }

        private bool CheckFileCorrectAuto()
        {
            if (CheckFileCreate())
                return true;

            return false;
        }

        private bool CheckFileCorrectPrompt()
        {
            return false;
        }

        private bool CheckFileCorrectDelete()
        {
            if (CheckFileCreate())
                return true;

            return false;
        }

        private bool CheckHistoricalNoVerify()
        {
            // Passes the clinic search base date formatted as yyyy/MM/dd with the CCRS submission
            // date.
            return cCheckHistoricalVerify.Execute(cCommonMethods.GetClinicSearchDateBase(this).ToString("yyyy/MM/dd"), cCommonMethods.ClinicSubmissionDateCCRS);
        }

        private bool CheckHistoricalNoSave()
        {
            // True only when IsNoVerify is set and the profile's ClearDisabledVerify element does
            // not parse as true.
            return IsNoVerify && (!cCommonMethods.ParseBoolean(CoreController.CoreControlDetail.Profile.GetProfileElement(
                ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.ClearDisabledVerify)));
        }
    }
}
