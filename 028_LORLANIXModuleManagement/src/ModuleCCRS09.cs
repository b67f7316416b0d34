/*
 * Specializes the generic module lifecycle for one record type, whose field values are held as
 * code strings under keys such as FK203502. Most lifecycle overrides build a cOperationElement
 * with their own flags and then import the base result, so the caller gets both sets of entries.
 * FK203502 is the shared status field: Verify writes a code into it from the rules outcome, and
 * the VerifyType property reads it back, so that stored outcome steers Commands and
 * CheckCompletePrompt later. Fill sets LinkKey before base.Fill runs. Deletion is refused by both
 * PreDelete and Delete when the assessment link check succeeds.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.EditsRules;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace LORLANIX.ModuleManagement
{
    /// <summary>
    /// Hands the base a new CCRS_RuleSetFactory instance along with the injected collaborators.
    /// </summary>
    internal class ModuleCCRS09 : cModule
    {
        internal ModuleCCRS09(Int64 userID, ICoreController coreController, IModuleElement moduleElement, IModuleDataAccess moduleDataAccess,
            IModuleTrigger moduleTrigger, IModuleGrouper moduleGrouper)
            : base(userID, coreController, moduleElement, moduleDataAccess, moduleTrigger, moduleGrouper, new CCRS_RuleSetFactory())
        {
            // Sets ModuleTitleField to 1 on the FK200211 detail at construction, before any fill
            // or new call.
            this.Fields["FK200211"].FieldDetail.ModuleTitleField = 1;
        }

        #region public methods

        /// <summary>
        /// Derives the system verify level from the stored status code instead of rerunning rules;
        /// the user part stays Idle in every case.
        /// </summary>
        public override IVerifyType VerifyType
        {
            get
            {
                cVerifyType verifyType = new cVerifyType(eVerifyType.Idle, eVerifyType.Idle);

                // A new record has no stored status yet, so both parts are returned as Idle.
                if (this.ModuleElement.RecordElement.RecordState == eRecordState.New)
                    return verifyType;

                // Reads the first element's system value. Example: a stored 27083 yields Critical,
                // and 27081 or 27084 yields Idle. The 27082 that Verify writes for Pass or Warn,
                // or any other value, yields Warn.
                switch (this.Fields["FK203502"].FieldElements[1][eFieldValueKey.System])
                {
                    case "27081":
                    case "27084":
                        verifyType.VerifyTypeSystem = eVerifyType.Idle;
                        break;
                    case "27083":
                        verifyType.VerifyTypeSystem = eVerifyType.Critical;
                        break;
                    default:
                        verifyType.VerifyTypeSystem = eVerifyType.Warn;
                        break;
                }

                return verifyType;
            }
        }

        public override void Fill()
        {
            // Reset on each fill; PreEdit, PreSave and PreVerify report this flag later.
            IsNoVerify = false;

            // Only the first returned ID becomes LinkKey, and it is set before base.Fill runs. The
            // list needs at least one entry, or the indexer throws.
            List<Int64> linkIDs = cGetLinkID.Execute(ModuleDataAccess.RecordKey);
            ModuleDataAccess.LinkKey = linkIDs[0];

            base.Fill();
        }

        public override IOperationElement PostFill()
        {
            // The lock-down date, file-create state and historical no-verify state are computed
            // first, then the base post-fill entries are merged in.
            cOperationElement opElement = new cOperationElement()
            {
                [eOperationElement.InvalidLockDownDate] = cCheckInvalidLockDownDate.Execute(CoreController.CoreControlDetail.Profile.GetProfileElement(ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.LockDownDate), this),
                [eOperationElement.IsFileCreate] = CheckFileCreate(),
                [eOperationElement.IsNoVerifyClinicHist] = CheckHistoricalNoVerify()
            };

            opElement.Import(base.PostFill());

            // Coder number, input-field and volume defaults run after the base post-fill.
            // SetInputFields only stamps a missing entry date, so a loaded date is kept.
            cDefaultCoderNumber.Execute(this, "FK200155");
            this.SetInputFields();
            this.DefaultVolume();

            return opElement;
        }

        public override IOperationElement PreNew()
        {
            // Reset for the new record, as in Fill.
            this.IsNoVerify = false;

            cOperationElement opElement = new cOperationElement()
            {
                [eOperationElement.NeedDefaultLink] = true
            };

            opElement.Import(base.PreNew());
            return opElement;
        }

        public override IOperationElement PostNew(Int64 parentID, Int64 linkID, Int64 enctrID)
        {
            // The passed linkID becomes LinkKey before the defaults run; Commands later reads
            // LinkKey for the assessment link commands.
            this.ModuleDataAccess.LinkKey = linkID;

            this.Fields["FK200002"].FieldElements[1][eFieldValueKey.System] = "200000";
            this.Fields["FK200003"].FieldElements[1][eFieldValueKey.System] = "200001";

            //fixed values
            this.Fields["FK203506"].FieldElements[1][eFieldValueKey.System] = "0";
            // Initial status codes. FK203502's 27081 reads back as Idle through VerifyType, and
            // FK203504's 27090 is the value Commands tests for and CheckFileCreate treats as not
            // file-create.
            this.Fields["FK203505"].FieldElements[1][eFieldValueKey.System] = "27091";
            this.Fields["FK203504"].FieldElements[1][eFieldValueKey.System] = "27090";
            this.Fields["FK203503"].FieldElements[1][eFieldValueKey.System] = "27085";
            this.Fields["FK203502"].FieldElements[1][eFieldValueKey.System] = "27081";
            this.Fields["FK200150"].FieldElements[1][eFieldValueKey.System] = "26042";
            // FK200014 receives the record key as text.
            this.Fields["FK200014"].FieldElements[1][eFieldValueKey.System] = ModuleDataAccess.RecordKey.ToString();
            this.Fields["FK200102"].FieldElements[1][eFieldValueKey.System] = "26001";
            this.Fields["FK200153"].FieldElements[1][eFieldValueKey.System] = "26055";

            // A positive parsed FK200140 is reset to 0; a value that parses to zero or less is
            // left as it is.
            if (cCommonMethods.ParseLong(this.Fields["FK200140"].FieldElements[1][eFieldValueKey.System]) > 0)
            {
                this.Fields["FK200140"].FieldElements[1][eFieldValueKey.System] = "0";
            }

            cDefaultCCRS09.Execute(this, linkID);
            // Runs after cDefaultCCRS09, so it reads whatever FK200211 holds at that point, parsed
            // as a long.
            cDefaultChartCCRS0A.Execute(this, cCommonMethods.ParseLong(this.Fields["FK200211"].FieldElements[1][eFieldValueKey.System]));

            // Repeats the PostFill defaults before the base PostNew result is returned.
            cDefaultCoderNumber.Execute(this, "FK200155");
            this.DefaultVolume();
            this.SetInputFields();

            return base.PostNew(parentID, linkID, enctrID);
        }

        public override IOperationElement PreEdit()
        {
            cOperationElement opElement = new cOperationElement()
            {
                [eOperationElement.InvalidLockDownDate] = cCheckInvalidLockDownDate.Execute(CoreController.CoreControlDetail.Profile.GetProfileElement(ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.LockDownDate), this)
            };

            // When no-save holds, only IsNoSaveClinicHist is flagged. IsNoVerifyClinicHist is set
            // only in the other branch, so this method never sets both.
            if (this.CheckHistoricalNoSave())
            {
                opElement[eOperationElement.IsNoSaveClinicHist] = true;
            }
            else
            {
                opElement[eOperationElement.IsNoVerifyClinicHist] = this.IsNoVerify;
            }

            opElement.Import(base.PreEdit());
            return opElement;
        }

        public override IOperationElement PreSave()
        {
            // Batch verification skips automatic file correction. Otherwise a file-create state
            // switches FK203505 and FK200153 before the checks below read the fields.
            if (!IsBatchVerify)
            {
                if (this.CheckFileCorrectAuto())
                {
                    this.SetFileCorrection();
                }
            }

            cOperationElement opElement = new cOperationElement();

            opElement[eOperationElement.InvalidLockDownDate] = cCheckInvalidLockDownDate.Execute(CoreController.CoreControlDetail.Profile.GetProfileElement(ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.LockDownDate), this);
            opElement[eOperationElement.WarnDuplicateRecord] = this.CheckDuplicate();
            // CheckCompletePrompt has side effects: it rewrites FK203503 and may stamp completion
            // date and time. Because it runs inside PreSave, those changes go into the save.
            opElement[eOperationElement.IsCompletePrompt] = this.CheckCompletePrompt();
            opElement[eOperationElement.IsFileCorrectPrompt] = this.CheckFileCorrectPrompt();

            if (this.CheckHistoricalNoSave())
            {
                opElement[eOperationElement.IsNoSaveClinicHist] = true;
            }
            else
            {
                opElement[eOperationElement.IsNoVerifyClinicHist] = this.IsNoVerify;
            }

            opElement.Import(base.PreSave());
            return opElement;
        }

        public override ICommands Commands()
        {
            // Starts from the base command set and adds this module's commands to it.
            ICommands commands = base.Commands();

            // Warn here comes from the stored FK203502 code, meaning 27082 or any unrecognized
            // value. The link error commands are added only when FK203504 also still holds the
            // 27090 set in PostNew.
            if (this.VerifyType.VerifyTypeSystem == eVerifyType.Warn && this.Fields["FK203504"].FieldElements[1][eFieldValueKey.System] == "27090")
            {
                //CCRS78c
                //Add the ECT link with missing quality assessment for each newly created ECT.
                commands.Import(cSetAssessmentLinkErrorCCRS.Execute(this.ModuleDataAccess.LinkKey, this.ModuleDataAccess.RecordKey, this.Fields["FK200007"].FieldElements[1][eFieldValueKey.System]));
            }

            // Queued on every call. The @linkID value comes from the first element of FK200006
            // through GetFieldValidValue, not from LinkKey.
            cCommand command = new cCommand(eCommandType.StoredProcedure, "SetCurrentFlagCCRS", "");
            command.Parameters.Include(new LORLANIX.DataAccess.cParameter("@linkID", DbType.Int64, 0, cCommonMethods.GetFieldValidValue((IModule)this, "FK200006", 1)));
            commands.Include(command);
            return commands;
        }

        public override IOperationElement PostSave()
        {
            cOperationElement opElement = new cOperationElement();
            opElement.Import(base.PostSave());
            return opElement;
        }

        public override IOperationElement PreDelete()
        {
            cOperationElement opElement = new cOperationElement()
            {
                [eOperationElement.InvalidLockDownDate] = cCheckInvalidLockDownDate.Execute(CoreController.CoreControlDetail.Profile.GetProfileElement(ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.LockDownDate), this)
            };

            // A positive assessment link check sets InvalidDeleteLock and takes precedence. The
            // file-correct delete flag is checked only when that lock is absent.
            if (cCheckAssessmentLinkFileCCRS.Execute(ModuleDataAccess.LinkKey, ModuleDataAccess.RecordKey, this.Fields["FK200007"].FieldElements[1][eFieldValueKey.System]))
            {
                opElement[eOperationElement.InvalidDeleteLock] = true;
            }
            else if (this.CheckFileCorrectDelete())
            {
                opElement[eOperationElement.IsFileCorrectDelete] = true;
            }

            opElement.Import(base.PreDelete());
            return opElement;
        }

        public override void Delete()
        {
            //first check with fixed message
            if (cCheckAssessmentLinkFileCCRS.Execute(ModuleDataAccess.LinkKey, ModuleDataAccess.RecordKey, this.Fields["FK200007"].FieldElements[1][eFieldValueKey.System]))
            {
                // The same check repeats here, so Delete makes no change even if PreDelete's lock
                // was not honoured: both base.Delete and the sync call are skipped.
                return;
            }

            //primary delete
            base.Delete();

            //CCRS52: Synchornize from UI to UEs
            //AND 
            //CCRS57: Synchornize from UI to ECT
            cRecordDeleteCCRS.Execute(this);
        }

        public override void Purge()
        {
            // Does not call base.Purge; both keys go straight to cPurgeCCRS.
            cPurgeCCRS.Execute(ModuleDataAccess.RecordKey, ModuleDataAccess.LinkKey);
        }

        public override IOperationElement PreVerify()
        {
            cOperationElement opElement = new cOperationElement()
            {
                [eOperationElement.IsNoVerifyClinicHist] = this.IsNoVerify,
            };
            opElement.Import(base.PreVerify());
            return opElement;
        }

        public override IVerifyType Verify(eVerifyLevel verifyLevel, eEditLibrary editLibrary)
        {
            // Both shorter overloads forward to the full overload with allowDisableClear set to
            // true, using the module's own Messages when none is passed.
            return this.Verify(Messages, verifyLevel, editLibrary, true);
        }

        public override IVerifyType Verify(IMessages messages, eVerifyLevel verifyLevel, eEditLibrary editLibrary)
        {
            return this.Verify(messages, verifyLevel, editLibrary, true);
        }

        public override IVerifyType Verify(IMessages messages, eVerifyLevel verifyLevel, eEditLibrary editLibrary, bool allowDisableClear)
        {
            // Base verification runs first, then its system level is stored in FK203502 so the
            // VerifyType property can read it later without re-verifying. Example: a base Pass
            // stores 27082, which VerifyType maps back to Warn, not Pass.
            IVerifyType verifyType = base.Verify(messages, verifyLevel, editLibrary, allowDisableClear);

            // Levels not listed below leave FK203502 unchanged.
            switch (verifyType.VerifyTypeSystem)
            {
                case eVerifyType.Information: // stands for Pre: no declared member of its own
                case eVerifyType.Idle:
                    this.Fields["FK203502"].FieldElements[1][eFieldValueKey.System] = "27084";
                    break;
                case eVerifyType.Critical:
                    this.Fields["FK203502"].FieldElements[1][eFieldValueKey.System] = "27083";
                    break;
                case eVerifyType.Pass:
                case eVerifyType.Warn:
                    this.Fields["FK203502"].FieldElements[1][eFieldValueKey.System] = "27082";
                    break;
            }

            return verifyType;
        }

        /// <summary>
        /// Saves the chart default values.
        /// </summary>
        public override void SaveChartDefaultValue()
        {
            // Chart default values are saved by cSaveSyncRecordsCCRS09, which receives this
            // module.
            cSaveSyncRecordsCCRS09.Execute(this);
        }

        #endregion

        #region private methods

        public override void SetComplete()
        {
            //Set Complete status to the HC assessment.

            this.Fields["FK203503"].FieldElements[1][eFieldValueKey.System] = "27088";

            // The date and HH:mm time are stamped only when FK203407 holds no valid date, so an
            // existing completion date and time are kept while the status is still forced to
            // 27088.
            if (!cCommonMethods.IsDate(this.Fields["FK203407"].FieldElements[1][eFieldValueKey.System]))
            {
                this.Fields["FK203407"].FieldElements[1][eFieldValueKey.System] = cCommonMethods.GetDateFormatWithBackSlash(DateTime.Now);
                this.Fields["FK203408"].FieldElements[1][eFieldValueKey.System] = DateTime.Now.ToString("HH:mm");
            }
        }

        public override void SetFileCorrection()
        {
            // Applies only in the file-create state, when FK203504 holds 27089.
            if (this.CheckFileCreate())
            {
                this.Fields["FK203505"].FieldElements[1][eFieldValueKey.System] = "27092";
                this.Fields["FK200153"].FieldElements[1][eFieldValueKey.System] = "26056";
            }
        }

        /// <summary>
        /// Set the default input fields
        /// </summary>
        private void SetInputFields()
        {
            // Only module-owned records that lack a valid FK203404 date are stamped. Date, HH:mm
            // time and the current user ID are written together, so an existing entry is never
            // overwritten here.
            if (this.ModuleOwner == eModuleOwner.Module && !cCommonMethods.IsDate(this.Fields["FK203404"].FieldElements[1][eFieldValueKey.System]))
            {
                this.Fields["FK203404"].FieldElements[1][eFieldValueKey.System] = cCommonMethods.GetDateFormatWithBackSlash(DateTime.Now);
                this.Fields["FK203405"].FieldElements[1][eFieldValueKey.System] = DateTime.Now.ToString("HH:mm");
                this.Fields["FK203406"].FieldElements[1][eFieldValueKey.System] = base.CoreController.CoreControlDetail.User.UserID.ToString();
            }
        }

        private void DefaultVolume()
        { 
            
        }

        /// <summary>
        /// Checks the duplicate.
        /// </summary>
        /// <returns>If is self, true; others, false.</returns>
        private Boolean CheckDuplicate()
        {
            return false;
        }

        /// <summary>
        /// Checks the complete prompt.
        /// </summary>
        /// <remarks>
        /// 1.	From the 8 required fields’ edit rules, offer prompt if no errors, when data entry is performed in UEs systems, and the clinic has appropriate permission to set complete level of assessments within the clinic site (UI and UE), and from and within 3-5 minutes before the data is saved as system pre or post saved or the form is closed.
        /// 2.	Clinic data entry without set complete permission and trained UEs data entry do not have this prompt. 
        /// 3.	Once offered, do not offer again in the same session. Subsequently, the assessment may be set complete by checking the corresponding field, or through ABS conversion tool, or nightly batch-run, or data import.
        /// 4.	Nightly batch-run also includes set complete attempt, but no prompt. It will run through edit checks or rules engine to verify whether the 8 required data items have no errors. 
        /// </remarks>
        private Boolean CheckCompletePrompt()
        {
            // Other owners get no prompt. The early return comes before the status write, so
            // FK203503 is left untouched.
            if (this.ModuleOwner != eModuleOwner.Module)
            {
                return false;
            }

            // Starts from the SetCorrectCCRS profile permission. The switch can clear it (Warn)
            // but never sets it.
            Boolean allow = cCommonMethods.ParseBoolean(CoreController.CoreControlDetail.Profile.GetProfileElement(ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.SetCorrectCCRS));

            String status = "27085";
            // VerifyType here is read back from the stored FK203502 code, not from a fresh
            // verification.
            switch (VerifyType.VerifyTypeSystem)
            {
                case eVerifyType.Warn:
                    allow = false;
                    status = "27086";
                    break;
                case eVerifyType.Critical:
                    // Critical keeps 27088 if it is already set and otherwise uses 27087. When
                    // permission is off and the field's default value is 27088, the finish date
                    // and time are also stamped through SetFinishDate.
                    if (this.Fields["FK203503"].FieldElements[(int)1][eFieldValueKey.System] == "27088")
                    {
                        status = "27088";
                    }
                    else
                    {
                        status = "27087";
                    }

                    if (!allow && this.Fields["FK203503"].FieldDetail.DefaultValue == "27088")
                    {
                        SetFinishDate("FK203407", "FK203408");
                    }
                    break;
                case eVerifyType.Idle:
                    // Idle without permission completes the record automatically: status becomes
                    // 27088. SetComplete runs only if FK203503 is not already 27088 or FK203407
                    // lacks a date. Example: with permission on, Idle keeps status 27085 and
                    // returns true, so the prompt is offered.
                    if (!allow)
                    {
                        status = "27088";
                        if (this.Fields["FK203503"].FieldElements[(int)1][eFieldValueKey.System] != "27088" || !cCommonMethods.IsDate(this.Fields["FK203407"].FieldElements[(int)1][eFieldValueKey.System]))
                        {
                            this.SetComplete();
                        }
                    }
                    break;
            }

            // The computed status overwrites FK203503 on every module-owned path, including after
            // SetComplete has already written 27088.
            this.Fields["FK203503"].FieldElements[1][eFieldValueKey.System] = status;
            return allow;
        }

        protected override Boolean CheckFileCreate()
        {
            // True exactly when FK203504 holds 27089. Since PostNew sets 27090, a new record
            // starts out false.
            if (this.Fields["FK203504"].FieldElements[1][eFieldValueKey.System] == "27089")
            { return true; }
            else
            { return false; }
        }

        private Boolean CheckFileCorrectAuto()
        {
            // Automatic correction applies exactly in the file-create state, and
            // CheckFileCorrectDelete uses the same test.
            if (CheckFileCreate())
            {
                return true;
            }
            return false;
        }

        private Boolean CheckFileCorrectPrompt()
        {
            return false;
        }

        private Boolean CheckFileCorrectDelete()
        {
            if (CheckFileCreate())
            {
                return true;
            }
            return false;
        }

        private Boolean CheckHistoricalNoVerify()
        {
            // Passes the clinic search base date, formatted as yyyy/MM/dd, together with the CCRS
            // submission date to the historical check.
            return cCheckHistoricalVerify.Execute(cCommonMethods.GetClinicSearchDateBase(this).ToString("yyyy/MM/dd"), cCommonMethods.ClinicSubmissionDateCCRS);
        }

        private Boolean CheckHistoricalNoSave()
        {
            // No-save requires IsNoVerify to be set and the ChartMask profile element to parse as
            // false.
            return IsNoVerify && !cCommonMethods.ParseBoolean(CoreController.CoreControlDetail.Profile.GetProfileElement(ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.ChartMask));
        }
        #endregion
    }
} 
