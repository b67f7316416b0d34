/*
 * Drives the lifecycle of one module record: loading, creating, editing, verifying, saving,
 * deleting and purging. Each step reads and writes occurrence 1 of coded fields in the shared
 * Fields collection. Verify writes its outcome into FK302701, and VerifyType later reads that code
 * back. CheckCompletePrompt turns that status into the assessment status in FK302703 during
 * PreSave. The value "312732" in FK302704 switches on the file-create and correction paths. Fill
 * or PostNew must set ModuleDataAccess.LinkKey first, because Commands, Save, PreDelete, Delete
 * and Purge pass it to their helper calls.
 */
using LORLANIX.ClassInterfaces;
using System;
using System.Collections.Generic;
using System.Data;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.Encryption;
using LORLANIX.EditsRules;


namespace LORLANIX.ModuleManagement
{
    /// <summary>
    /// Builds on cModule and hands the base constructor an MHRS_RuleSetFactory, so edits for this
    /// module come from that rule set.
    /// </summary>
    internal class ModuleMHRSD : cModule
    {
        public ModuleMHRSD(long userID, ICoreController coreController, IModuleElement moduleElement, IModuleDataAccess moduleDataAccess, IModuleTrigger moduleTrigger, IModuleGrouper moduleGrouper)
            : base(userID, coreController, moduleElement, moduleDataAccess, moduleTrigger, moduleGrouper, new MHRS_RuleSetFactory())
        {
            // Marks FK300103 as the title field for the module. PostNew also passes this field's
            // value to cDefaultChartMHRSA.
            this.Fields["FK300103"].FieldDetail.ModuleTitleField = 1;
        }

        /// <summary>
        /// Reads the status stored by the last Verify instead of running edits. For example,
        /// FK302701 = "312702" gives Critical. "312703", which Verify writes for Error and
        /// Information, falls to the default and gives Error. A new record always returns Pass for
        /// both parts.
        /// </summary>
        public override IVerifyType VerifyType
        {
            get
            {
                cVerifyType verifyType = new cVerifyType(eVerifyType.Pass, eVerifyType.Pass);

                if (this.ModuleElement.RecordElement.RecordState == eRecordState.New)
                {
                    return verifyType;
                }

                // Any code not listed here, including an empty value, reports Error.
                switch (this.Fields["FK302701"].FieldElements[1][eFieldValueKey.System])
                {
                    case "312704":
                    case "312701":
                        verifyType.VerifyTypeSystem = eVerifyType.Pass;
                        break;
                    case "312702":
                        verifyType.VerifyTypeSystem = eVerifyType.Critical;
                        break;
                    default:
                        verifyType.VerifyTypeSystem = eVerifyType.Error;
                        break;
                }

                return verifyType;
            }
        }

        public override void Fill()
        {
            // Clears the flag on every load. PreEdit, PreSave, PreVerify and CheckHistoricalNoSave
            // read it afterwards.
            this.IsNoVerify = false;

            List<long> linkIDList = cGetLinkID.Execute(this.ModuleDataAccess.RecordKey);
            // Uses the first link ID found for the record key. An empty list makes the List
            // indexer throw ArgumentOutOfRangeException.
            this.ModuleDataAccess.LinkKey = linkIDList[0];

            base.Fill();
        }

        public override IOperationElement PostFill()
        {
            cOperationElement operationElement = new cOperationElement
            {
                [eOperationElement.InvalidLockDownDate] = cCheckInvalidLockDownDate.Execute(
                    CoreController.CoreControlDetail.Profile.GetProfileElement(this.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.LockDownDate), this),
                [eOperationElement.IsFileCreate] = this.CheckFileCreate(),
                [eOperationElement.IsNoVerifyClinicHist] = this.CheckHistoricalNoVerify()
            };
            operationElement.Import(base.PostFill());

            // FK300006 is the value Commands sends as @linkID, and PostNew passes its linkID to
            // this same call, so here it is parsed as the link identifier.
            cDefaultMHRS.Execute(this, cCommonMethods.ParseLong(this.Fields["FK300006"].FieldElements[1][eFieldValueKey.System]));
            // Assessment defaults run only for records owned by the module whose user-saved status
            // is still Unknown. PostNew runs them without this check.
            if (this.ModuleOwner == eModuleOwner.Module && this.GetUserSaved() == eUserSavedStatus.Unknown)
            {
                // Reads the AllowPasswordAttempts profile element and passes it as the third
                // argument of cDefaultAssessmentMHRS.
                string allowAutomationValue = this.CoreController.CoreControlDetail.Profile.GetProfileElement(this.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.AllowPasswordAttempts);
                cDefaultAssessmentMHRS.Execute(this, cCommonMethods.ParseLong(this.Fields["FK300006"].FieldElements[1][eFieldValueKey.System]), allowAutomationValue);
            }

            cDefaultCoderNumber.Execute(this, "FK302603");
            // SetInputFields fills its fields only while FK302607 holds no date, so reloading
            // keeps the first stamp.
            this.SetInputFields();
            this.DefaultVolume();

            return operationElement;
        }

        public override IOperationElement PreNew()
        {
            this.IsNoVerify = false;

            // Asks the caller for a default link. The chosen link comes back to PostNew as linkID.
            cOperationElement operationElement = new cOperationElement { [eOperationElement.NeedDefaultLink] = true };
            operationElement.Import(base.PreNew());

            return operationElement;
        }

        public override IOperationElement PostNew(long parentID, long linkID, long enctrID)
        {
            // LinkKey is set before the field defaults because the helpers called below and later
            // hooks work against the link.
            this.ModuleDataAccess.LinkKey = linkID;

            this.Fields["FK300002"].FieldElements[1][eFieldValueKey.System] = "300000";
            this.Fields["FK300003"].FieldElements[1][eFieldValueKey.System] = "300004";
            this.Fields["FK302706"].FieldElements[1][eFieldValueKey.System] = "0";
            this.Fields["FK302705"].FieldElements[1][eFieldValueKey.System] = "312741";
            this.Fields["FK302704"].FieldElements[1][eFieldValueKey.System] = "312731";
            this.Fields["FK302703"].FieldElements[1][eFieldValueKey.System] = "312724";
            // "312704" is one of the codes VerifyType maps to Pass, so an unverified new record
            // does not report an error.
            this.Fields["FK302701"].FieldElements[1][eFieldValueKey.System] = "312704"; // Lock State
            this.Fields["FK300111"].FieldElements[1][eFieldValueKey.System] = "300005";
            // Ties FK300112 to this record's own key.
            this.Fields["FK300112"].FieldElements[1][eFieldValueKey.System] = this.ModuleDataAccess.RecordKey.ToString(); // set value equal to RecordKey
            this.Fields["FK300113"].FieldElements[1][eFieldValueKey.System] = "300052";
            // Only a positive parsed value is reset to "0". Zero or negative values stay as they
            // are.
            if (cCommonMethods.ParseLong(this.Fields["FK300211"].FieldElements[1][eFieldValueKey.System]) > 0)
                this.Fields["FK300211"].FieldElements[1][eFieldValueKey.System] = "0";

            cDefaultMHRS.Execute(this, linkID);
            string allowAutomationValue = this.CoreController.CoreControlDetail.Profile.GetProfileElement(this.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.AllowPasswordAttempts);
            cDefaultAssessmentMHRS.Execute(this, linkID, allowAutomationValue);
            // Reads FK300103 only after cDefaultMHRS and cDefaultAssessmentMHRS have run.
            cDefaultChartMHRSA.Execute(this, cCommonMethods.ParseLong(this.Fields["FK300103"].FieldElements[1][eFieldValueKey.System]));
            cDefaultCoderNumber.Execute(this, "FK302603");
            this.DefaultVolume();
            this.SetInputFields();
            // Returns the base result directly. No module-specific flags are added for a new
            // record.
            return base.PostNew(parentID, linkID, enctrID);
        }

        public override IOperationElement PreEdit()
        {
            cOperationElement operationElement = new cOperationElement();

            operationElement[eOperationElement.InvalidLockDownDate] = cCheckInvalidLockDownDate.Execute(
                    CoreController.CoreControlDetail.Profile.GetProfileElement(this.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.LockDownDate), this);
            // The two history flags exclude each other. When saving is blocked, the no-verify flag
            // is not set.
            if (this.CheckHistoricalNoSave())
            {
                operationElement[eOperationElement.IsNoSaveClinicHist] = true;
            }
            else
            {
                operationElement[eOperationElement.IsNoVerifyClinicHist] = this.IsNoVerify;
            }
            
            operationElement.Import(base.PreEdit());

            return operationElement;
        }

        public override IOperationElement PreSave()
        {
            // Automatic correction is skipped during batch verification. Otherwise it applies
            // whenever FK302704 is "312732".
            if (!this.IsBatchVerify && this.CheckFileCorrectAuto())
            {
                this.SetFileCorrection();
            }

            cOperationElement operationElement = new cOperationElement();
            operationElement[eOperationElement.InvalidLockDownDate] = cCheckInvalidLockDownDate.Execute(
                    CoreController.CoreControlDetail.Profile.GetProfileElement(this.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.LockDownDate), this);
            operationElement[eOperationElement.WarnDuplicateRecord] = this.CheckDuplicate();
            // IsIdleMode carries skipComplete. The call also writes FK302703 from the status that
            // the last Verify stored.
            operationElement[eOperationElement.IsIdleMode] = this.CheckCompletePrompt();
            operationElement[eOperationElement.FileCreated] = this.CheckFileCorrectPrompt();
            if (this.CheckHistoricalNoSave())
            {
                operationElement[eOperationElement.IsNoSaveClinicHist] = true;
            }
            else
            {
                operationElement[eOperationElement.IsNoVerifyClinicHist] = this.IsNoVerify;
            }

            operationElement.Import(base.PreSave());

            return operationElement;
        }

        public override ICommands Commands()
        {
            ICommands commands = base.Commands();
            // Link-error commands are added only when the stored status is Error and FK302704
            // still holds its new-record default "312731".
            if ((this.VerifyType.VerifyTypeSystem == eVerifyType.Error) && (this.Fields["FK302704"].FieldElements[1][eFieldValueKey.System] == "312731"))
            {
                commands.Import(cSetAssessmentLinkErrorMHRS.Execute(this.ModuleDataAccess.LinkKey, this.ModuleDataAccess.RecordKey, this.Fields["FK300007"].FieldElements[1][eFieldValueKey.System]));
            }

            // Queues the SetCurrentFlagMHRS stored procedure with the valid value of FK300006 as
            // @linkID, after the base commands.
            cCommand command = new cCommand(eCommandType.StoredProcedure, "SetCurrentFlagMHRS", "");
            command.Parameters.Include(new cParameter("@linkID", DbType.Int64, 0, cCommonMethods.GetFieldValidValue(this, "FK300006", 1)));
            commands.Include(command);

            return commands;
        }

        public override bool Save()
        {
            if (base.Save())
            {
                // The next assessment date is updated only after base.Save succeeds. A failed save
                // returns false and skips the update.
                cUpdateNextAssessmentDateMHRS.Execute(this.ModuleDataAccess.LinkKey, this.ModuleDataAccess.RecordKey, cCommonMethods.GetFieldValidValue(this, "FK300601", 1));
                return true;
            }

            return false;
        }

        public override IOperationElement PostSave()
        {
            cOperationElement operationElement = new cOperationElement();
            // Adds no flags of its own. It only passes on the base results.
            operationElement.Import(base.PostSave());
            return operationElement;
        }

        public override IOperationElement PreDelete()
        {
            cOperationElement operationElementPredelete = new cOperationElement();

            operationElementPredelete[eOperationElement.InvalidLockDownDate] = cCheckInvalidLockDownDate.Execute(
                    CoreController.CoreControlDetail.Profile.GetProfileElement(this.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.LockDownDate), this);
            // An assessment link file blocks deletion with InvalidDeleteLock. The file-correct
            // delete check runs only when no such lock exists.
            if (cCheckAssessmentLinkFileMHRS.Execute(this.ModuleDataAccess.LinkKey, this.ModuleDataAccess.RecordKey, this.Fields["FK300007"].FieldElements[1][eFieldValueKey.System]))
            {
                operationElementPredelete[eOperationElement.InvalidDeleteLock] = true;
            }
            else if (this.CheckFileCorrectDelete())
            {
                operationElementPredelete[eOperationElement.IsFileCorrectDelete] = true;
            }

            operationElementPredelete.Import(base.PreDelete());

            return operationElementPredelete;
        }

        public override void Delete()
        {
            // Repeats the lock check, so calling Delete without PreDelete still leaves a locked
            // record untouched. The method returns silently.
            if (cCheckAssessmentLinkFileMHRS.Execute(this.ModuleDataAccess.LinkKey, this.ModuleDataAccess.RecordKey, this.Fields["FK300007"].FieldElements[1][eFieldValueKey.System]))
            {
                return;
            }

            base.Delete();

            // Runs the module-specific removal after the base deletion has completed.
            cRecordDeleteMHRS.Execute(this);
        }

        public override void Purge()
        {
            // Does not call base.Purge. All purging goes through cPurgeMHRS with the record and
            // link keys.
            cPurgeMHRS.Execute(this.ModuleDataAccess.RecordKey, this.ModuleDataAccess.LinkKey);
        }

        public override IOperationElement PreVerify()
        {
            cOperationElement operationElement = new cOperationElement
            {
                [eOperationElement.IsNoVerifyClinicHist] = this.IsNoVerify
            };
            operationElement.Import(base.PreVerify());
            return operationElement;
        }

        public override IVerifyType Verify(eVerifyLevel verifyLevel, eEditLibrary editLibrary)
        {
            // Both shorter overloads forward here with allowDisableClear set to true.
            return Verify(this.Messages, verifyLevel, editLibrary, true);
        }

        public override IVerifyType Verify(IMessages messages, eVerifyLevel verifyLevel, eEditLibrary editLibrary)
        {
            return Verify(messages, verifyLevel, editLibrary, true);
        }

        public override IVerifyType Verify(IMessages messages, eVerifyLevel verifyLevel, eEditLibrary editLibrary, bool allowDisableClear)
        {
            // Stores the base outcome in FK302701 for VerifyType to read back. A Warn result is
            // stored as "312701", so VerifyType later reports it as Pass. Any other outcome leaves
            // the field unchanged.
            IVerifyType verifyType = base.Verify(messages, verifyLevel, editLibrary, allowDisableClear);
            switch (verifyType.VerifyTypeSystem)
            {
                case eVerifyType.Pass:
                case eVerifyType.Warn:
                    this.Fields["FK302701"].FieldElements[1][eFieldValueKey.System] = "312701";
                    break;
                case eVerifyType.Critical: // stands for FailedBatch: no declared member of its own
                    this.Fields["FK302701"].FieldElements[1][eFieldValueKey.System] = "312702";
                    break;
                case eVerifyType.Information: // stands for Diagnosis: no declared member of its own
                case eVerifyType.Error:
                    this.Fields["FK302701"].FieldElements[1][eFieldValueKey.System] = "312703";
                    break;
            }

            return verifyType;
        }

        public override void SaveChartDefaultValue()
        {
            // Overrides the base with no action, so no chart default value is saved for this
            // module.
            return;
        }

        public override void SetComplete()
        {
            // Sets the completed code. The date and time are stamped only when FK302610 does not
            // already hold a valid date, so an earlier completion time is kept.
            this.Fields["FK302703"].FieldElements[1][eFieldValueKey.System] = "312721";

            if (!cCommonMethods.IsDate(this.Fields["FK302610"].FieldElements[1][eFieldValueKey.System]))
            {
                this.Fields["FK302610"].FieldElements[1][eFieldValueKey.System] = cCommonMethods.GetDateFormatWithBackSlash(DateTime.Now);
                this.Fields["FK302611"].FieldElements[1][eFieldValueKey.System] = DateTime.Now.ToString("HH:mm");
            }
        }

        public override void SetFileCorrection()
        {
            // Applies only on the file-create path. It replaces the new-record defaults "312741"
            // and "300052" written in PostNew.
            if (this.CheckFileCreate())
            {
                this.Fields["FK302705"].FieldElements[1][eFieldValueKey.System] = "312742";
                this.Fields["FK300113"].FieldElements[1][eFieldValueKey.System] = "300053";

                // Pairs each occurrence of FK302360 with the FK302361 occurrence of the same
                // number. Only occurrences whose partner is "1" are set to "300053".
                foreach (IFieldElement fieldElement in this.Fields["FK302360"].FieldElements)
                {
                    if (this.Fields["FK302361"].FieldElements[fieldElement.OccurrenceNumber][eFieldValueKey.System] == "1")
                    {
                        fieldElement[eFieldValueKey.System] = "300053";
                    }
                }
            }
        }

        private void SetInputFields()
        {
            // Stamps the input date, time and current user ID once, and only for records owned by
            // the module.
            if (this.ModuleOwner == eModuleOwner.Module)
            {
                if (!cCommonMethods.IsDate(this.Fields["FK302607"].FieldElements[1][eFieldValueKey.System]))
                {
                    this.Fields["FK302607"].FieldElements[1][eFieldValueKey.System] = cCommonMethods.GetDateFormatWithBackSlash(DateTime.Now);
                    this.Fields["FK302608"].FieldElements[1][eFieldValueKey.System] = DateTime.Now.ToString("HH:mm");
                    this.Fields["FK302609"].FieldElements[1][eFieldValueKey.System] = this.CoreController.CoreControlDetail.User.UserID.ToString();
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

        private bool CheckCompletePrompt()
        {
            if (this.ModuleOwner != eModuleOwner.Module)
            {
                return false;
            }

            // Reads the ShowCompleteDAD profile element. When it parses true, Pass results do not
            // mark the record complete.
            bool skipComplete = cCommonMethods.ParseBoolean(
                this.CoreController.CoreControlDetail.Profile.GetProfileElement(this.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.ShowCompleteDAD));

            // "312724" is the new-record default. It is kept for Warn, Information and Pass when
            // skipComplete is true.
            string assessmentStatus = "312724";
            switch (this.VerifyType.VerifyTypeSystem)
            {
                // Error forces skipComplete to false and stores "312723".
                case eVerifyType.Error:
                    skipComplete = false;
                    assessmentStatus = "312723";
                    break;
                case eVerifyType.Critical: // stands for FailedBatch: no declared member of its own
                    // A Critical result keeps "312721" when the record is already complete and
                    // otherwise stores "312722". A finish date is set only when the field's
                    // default is "312721" and completion is not skipped.
                    if (this.Fields["FK302703"].FieldElements[1][eFieldValueKey.System] == "312721")
                    {
                        assessmentStatus = "312721";
                    }
                    else
                    {
                        assessmentStatus = "312722";
                    }

                    if (!skipComplete && (this.Fields["FK302703"].FieldDetail.DefaultValue == "312721"))
                    {
                        this.SetFinishDate("FK302610", "FK302611");
                    }
                    break;
                case eVerifyType.Pass:
                    if (!skipComplete)
                    {
                        assessmentStatus = "312721";
                        // On Pass, SetComplete runs when the record is not yet "312721" or
                        // FK302610 has no valid date. The status still ends as "312721".
                        if ((this.Fields["FK302703"].FieldElements[1][eFieldValueKey.System] != "312721") || (!cCommonMethods.IsDate(this.Fields["FK302610"].FieldElements[1][eFieldValueKey.System])))
                        {
                            this.SetComplete();
                        }
                    }
                    break;
            }
            // This final write replaces any value set earlier in the method, including the one
            // from SetComplete.
            this.Fields["FK302703"].FieldElements[1][eFieldValueKey.System] = assessmentStatus;

            return skipComplete;
        }

        protected override bool CheckFileCreate()
        {
            // "312732" in FK302704 is the only value that opens the file-create path.
            if (this.Fields["FK302704"].FieldElements[1][eFieldValueKey.System] == "312732")
            {
                return true;
            }

            return false;
        }

        private bool CheckFileCorrectAuto()
        {
            // Uses the same test as CheckFileCreate. PreSave calls it to decide on automatic
            // correction.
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
            // Uses the same test as CheckFileCreate. PreDelete calls it to raise
            // IsFileCorrectDelete.
            if (CheckFileCreate())
            {
                return true;
            }

            return false;
        }

        private bool CheckHistoricalNoVerify()
        {
            // Formats the clinic search date as yyyy/MM/dd and compares it with
            // ClinicSubmissionDateMHRS. PostFill uses the result for IsNoVerifyClinicHist.
            return cCheckHistoricalVerify.Execute(cCommonMethods.GetClinicSearchDateBase(this).ToString("yyyy/MM/dd"), cCommonMethods.ClinicSubmissionDateMHRS);
        }

        private bool CheckHistoricalNoSave()
        {
            // Blocks saving only when IsNoVerify is set and the EditHistoricalDAD profile element
            // does not parse to true.
            return this.IsNoVerify && !cCommonMethods.ParseBoolean(
                this.CoreController.CoreControlDetail.Profile.GetProfileElement(this.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.EditHistoricalDAD));
        }
    }
}
