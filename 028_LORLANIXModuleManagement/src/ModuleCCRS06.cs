/*
 * Runs one CCRS record type through the cModule lifecycle by overriding its hooks: Fill and
 * PostFill load a record, PreNew and PostNew seed a new one, PreEdit, PreSave, Commands and
 * PostSave surround saving, PreDelete, Delete and Purge remove it, and PreVerify and Verify check
 * it. Each Pre/Post hook except PostNew builds a cOperationElement of flags and then imports the
 * base result into it. Shared state lives in Fields: Verify writes a status code into FK203502 and
 * the VerifyType property reads it back, while FK203503, FK203504 and FK203505 hold codes that
 * PostNew seeds and the save path rewrites. IsNoVerify, together with the AutoSearch profile
 * setting, decides whether edit and save fall into idle mode.
 */
namespace LORLANIX.ModuleManagement
{
    using System.Data;
    using System.Collections.Generic;
    using LORLANIX.Common;
    using LORLANIX.DataAccess;
    using LORLANIX.EditsRules;
    using LORLANIX.ClassInterfaces;

    internal class ModuleCCRS06 : cModule
    {
        /// <summary>
        /// Passes a new CCRS_RuleSetFactory to the base, so this module's edits come from that rule
        /// set.
        /// </summary>
        internal ModuleCCRS06(
        long userID
            , ICoreController coreController
            , IModuleElement moduleElement
            , IModuleDataAccess moduleDataAccess
            , IModuleTrigger moduleTrigger
            , IModuleGrouper moduleGrouper
            )
            : base(
            userID
                , coreController
                , moduleElement
                , moduleDataAccess
                , moduleTrigger
                , moduleGrouper
                , new CCRS_RuleSetFactory()
            )
        {
            // Marks FK200211 as the module title field. PostNew later parses the same field to
            // choose the chart defaults.
            this.Fields["FK200211"].FieldDetail.ModuleTitleField = 1;
        }

        /// <summary>
        /// Reads the status back from the stored FK203502 code instead of rerunning edits. A new
        /// record always reports Idle for both parts. Otherwise 27081 or 27084 give Idle, 27083
        /// gives Pass, and any other code gives Warn. That includes 27082, which Verify writes for
        /// both Warn and Critical. Only VerifyTypeSystem is changed here.
        /// </summary>
        public override IVerifyType VerifyType
        {
            get
            {
                cVerifyType _ = new cVerifyType(eVerifyType.Idle, eVerifyType.Idle);

                if (this.ModuleElement.RecordElement.RecordState == eRecordState.New)
                    return _;

                switch (this.Fields["FK203502"].FieldElements[1][eFieldValueKey.System])
                {
                    case "27081":
                    case "27084":
                        _.VerifyTypeSystem = eVerifyType.Idle;
                        break;
                    case "27083":
                        _.VerifyTypeSystem = eVerifyType.Pass;
                        break;
                    default:
                        _.VerifyTypeSystem = eVerifyType.Warn;
                        break;
                }
                return _;
            }
        }

        public override void Fill()
        {
            // Resetting IsNoVerify here and in PreNew means the later hooks see false unless
            // something sets it after loading.
            this.IsNoVerify = false;
            // Only the first entry of the returned list is used as LinkKey, so the list must hold
            // at least one ID or the indexing throws.
            List<long> sqlParm = cGetLinkID.Execute(this.ModuleDataAccess.RecordKey);
            this.ModuleDataAccess.LinkKey = sqlParm[0];
            base.Fill();
        }

        public override IOperationElement PostFill()
        {
            // The lock-down, file-create and historical flags are computed before the base result
            // is imported into the same element.
            var _ = new cOperationElement
            {
                [eOperationElement.InvalidRecordBatch] = cCheckInvalidLockDownDate.Execute(this.CoreController.CoreControlDetail.Profile.GetProfileElement(this.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.LockDownDate), this),
                [eOperationElement.IsFileCreate] = CheckFileCreate(),
                [eOperationElement.NoEditHistorical] = CheckHistoricalNoVerify()
            };
            _.Import(base.PostFill());

            // Field defaults are applied after the flags are built. SetInputFields only stamps
            // values when FK203404 holds no date, so reloading a record keeps its first stamp.
            cDefaultCoderNumber.Execute(this, "FK200155");

            this.SetInputFields();
            this.DefaultVolume();

            return _;
        }

        public override IOperationElement PreNew()
        {
            this.IsNoVerify = false;
            // Asks the caller to supply a default link. PostNew then receives that link as linkID
            // and stores it as LinkKey.
            var _ = new cOperationElement
            {
                [eOperationElement.NeedDefaultLink] = true
            };
            _.Import(base.PreNew());

            return _;
        }

        public override IOperationElement PostNew(long parentID, long linkID, long enctrID)
        {
            this.ModuleDataAccess.LinkKey = linkID;
            this.Fields["FK200002"].FieldElements[1][eFieldValueKey.System] = "200000";
            this.Fields["FK200003"].FieldElements[1][eFieldValueKey.System] = "200009";

            //Set file status
            this.Fields["FK203506"].FieldElements[1][eFieldValueKey.System] = "0";
            // These starting codes are the ones the rest of the class tests. FK203502 at 27081
            // reads as Idle in VerifyType, and FK203504 at 27090 is the value Commands checks.
            // Because that is not 27089, CheckFileCreate starts out false.
            this.Fields["FK203505"].FieldElements[1][eFieldValueKey.System] = "27091";
            this.Fields["FK203504"].FieldElements[1][eFieldValueKey.System] = "27090";
            this.Fields["FK203503"].FieldElements[1][eFieldValueKey.System] = "27085";
            this.Fields["FK203502"].FieldElements[1][eFieldValueKey.System] = "27081";

            this.Fields["FK200152"].FieldElements[1][eFieldValueKey.System] = "26049";
            // Stores the new record's own key as text in FK200014.
            this.Fields["FK200014"].FieldElements[1][eFieldValueKey.System] = this.ModuleDataAccess.RecordKey.ToString();
            this.Fields["FK200102"].FieldElements[1][eFieldValueKey.System] = "26005";
            this.Fields["FK200153"].FieldElements[1][eFieldValueKey.System] = "26055";

            // Any positive FK200140 value is reset to 0; zero or negative values stay.
            if (cCommonMethods.ParseLong(this.Fields["FK200140"].FieldElements[1][eFieldValueKey.System]) > 0)
                this.Fields["FK200140"].FieldElements[1][eFieldValueKey.System] = "0";

            // Link-based defaults run first. The chart defaults then use whatever FK200211 holds
            // at that point, and the coder number is defaulted last.
            cDefaultCCRS.Execute(this, linkID);
            cDefaultChartCCRS0A.Execute(this, cCommonMethods.ParseLong(this.Fields["FK200211"].FieldElements[1][eFieldValueKey.System]));
            cDefaultCoderNumber.Execute(this, "FK200155");

            this.DefaultVolume();
            this.SetInputFields();

            return base.PostNew(parentID, linkID, enctrID);
        }

        public override IOperationElement PreEdit()
        {
            var _ = new cOperationElement();
            _[eOperationElement.InvalidRecordBatch] = cCheckInvalidLockDownDate.Execute(this.CoreController.CoreControlDetail.Profile.GetProfileElement(this.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.LockDownDate), this);

            // Example: with IsNoVerify true and AutoSearch false, the record opens in idle mode.
            // With AutoSearch true, it stays editable, but NoEditHistorical is raised.
            if (CheckHistoricalNoSave())
                _[eOperationElement.IsIdleMode] = true;
            else
                _[eOperationElement.NoEditHistorical] = this.IsNoVerify;

            _.Import(base.PreEdit());
            return _;
        }

        public override IOperationElement PreSave()
        {
            // File correction changes fields before any flag is computed. It is skipped during
            // batch verification and only acts when FK203504 is 27089.
            if (!this.IsBatchVerify && CheckFileCorrectAuto())
                this.SetFileCorrection();

            var _ = new cOperationElement();
            _[eOperationElement.InvalidRecordBatch] = cCheckInvalidLockDownDate.Execute(this.CoreController.CoreControlDetail.Profile.GetProfileElement(this.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.LockDownDate), this);
            // CheckDuplicate returns false, so this flag is always false.
            _[eOperationElement.WarnDuplicateRecord] = CheckDuplicate();
            // CheckCompletePrompt also rewrites FK203503 while computing the prompt flag, so this
            // line changes the record as well as flagging it.
            _[eOperationElement.IsCompletePrompt] = CheckCompletePrompt();
            _[eOperationElement.IsFileCorrectPrompt] = CheckFileCorrectPrompt();
            // The record's admission date (a new record's is the link's, cDefaultCCRS) must still be an admission's or re-entry's
            // of the link, as in CCRS 05, 07 and 08.
            _[eOperationElement.InvalidAdmissionDate] = cCheckAdmissionDate.Execute(cCommonMethods.ParseLong(this.Fields["FK200006"].FieldElements[1][eFieldValueKey.System]), this.Fields["FK200302"].FieldElements[1][eFieldValueKey.System]);

            if (CheckHistoricalNoSave())
                _[eOperationElement.IsIdleMode] = true;
            else
                _[eOperationElement.NoEditHistorical] = this.IsNoVerify;

            _.Import(base.PreSave());
            return _;
        }

        public override ICommands Commands()
        {
            ICommands _ = base.Commands();

            // Link error commands are added only when the stored status reads as Warn and FK203504
            // still holds its PostNew value 27090.
            if (this.VerifyType.VerifyTypeSystem == eVerifyType.Warn && this.Fields["FK203504"].FieldElements[1][eFieldValueKey.System] == "27090")
                _.Import(cSetAssessmentLinkErrorCCRS.Execute(this.ModuleDataAccess.LinkKey, this.ModuleDataAccess.RecordKey, this.Fields["FK200007"].FieldElements[1][eFieldValueKey.System]));

            // Every save appends the SetCurrentFlagCCRS statement. Its @linkID parameter comes
            // from the valid value of FK200006, not from LinkKey.
            cCommand command = new cCommand(eCommandType.TextStatement, "SetCurrentFlagCCRS", "");
            command.Parameters.Include(new cParameter("@linkID", DbType.Int64, 0, cCommonMethods.GetFieldValidValue(this, "FK200006", 1)));
            _.Include(command);

            return _;
        }

        public override IOperationElement PostSave()
        {
            var _ = new cOperationElement();
            _.Import(base.PostSave());
            return _;
        }

        public override IOperationElement PreDelete()
        {
            var _ = new cOperationElement();
            _[eOperationElement.InvalidRecordBatch] = cCheckInvalidLockDownDate.Execute(this.CoreController.CoreControlDetail.Profile.GetProfileElement(this.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.LockDownDate), this);

            // An assessment link takes precedence: when one exists, the file-correct-delete flag
            // is not raised even if CheckFileCreate is true.
            if (cCheckAssessmentLinkFileCCRS.Execute(this.ModuleDataAccess.LinkKey, this.ModuleDataAccess.RecordKey, this.Fields["FK200007"].FieldElements[1][eFieldValueKey.System]))
                _[eOperationElement.AssessmentLink] = true;
            else if (CheckFileCorrectDelete())
                _[eOperationElement.IsFileCorrectDelete] = true;

            _.Import(base.PreDelete());
            return _;
        }

        public override void Delete()
        {
            // The same assessment link test guards the delete itself. A linked record is left
            // untouched, and cRecordDeleteCCRS runs only after base.Delete.
            if (cCheckAssessmentLinkFileCCRS.Execute(this.ModuleDataAccess.LinkKey, this.ModuleDataAccess.RecordKey, this.Fields["FK200007"].FieldElements[1][eFieldValueKey.System]))
                return;

            base.Delete();
            cRecordDeleteCCRS.Execute(this);
        }

        public override void Purge()
        {
            // Does not call base.Purge; removal is left entirely to cPurgeCCRS, using the record
            // key and link key.
            cPurgeCCRS.Execute(this.ModuleDataAccess.RecordKey, this.ModuleDataAccess.LinkKey);
        }

        public override IOperationElement PreVerify()
        {
            var _ = new cOperationElement
            {
                [eOperationElement.NoEditHistorical] = this.IsNoVerify
            };
            _.Import(base.PreVerify());
            return _;
        }

        public override IVerifyType Verify(eVerifyLevel verifyLevel, eEditLibrary editLibrary)
        {
            // Both shorter overloads forward to the four-argument form with allowDisableClear set
            // to true. This one uses the module's own Messages.
            return this.Verify(this.Messages, verifyLevel, editLibrary, true);
        }

        public override IVerifyType Verify(IMessages messages, eVerifyLevel verifyLevel, eEditLibrary editLibrary)
        {
            return this.Verify(messages, verifyLevel, editLibrary, true);
        }

        public override IVerifyType Verify(IMessages messages, eVerifyLevel verifyLevel, eEditLibrary editLibrary, bool allowDisableClear)
        {
            IVerifyType _ = base.Verify(messages, verifyLevel, editLibrary, allowDisableClear);
            // Stores the base result as a code that the VerifyType getter can read back. For
            // example, Warn stores 27082, which reads back as Warn; Idle stores 27084, which reads
            // back as Idle. Values not listed here leave FK203502 unchanged.
            switch (_.VerifyTypeSystem)
            {
                case eVerifyType.Idle:
                case eVerifyType.Information: // stands for VerifiedWithWarnings: no declared member of its own
                    this.Fields["FK203502"].FieldElements[1][eFieldValueKey.System] = "27084";
                    break;
                case eVerifyType.Pass:
                    this.Fields["FK203502"].FieldElements[1][eFieldValueKey.System] = "27083";
                    break;
                case eVerifyType.Critical:
                case eVerifyType.Warn:
                    this.Fields["FK203502"].FieldElements[1][eFieldValueKey.System] = "27082";
                    break;
            }
            return _;
        }

        public override void SaveChartDefaultValue()
        {
        }

        public override void SetComplete()
        {
            // Sets FK203503 to 27088. The finish date and time in FK203407 and FK203408 are
            // stamped only when FK203407 holds no date, so an existing finish stamp is kept.
            this.Fields["FK203503"].FieldElements[1][eFieldValueKey.System] = "27088";

            if (!cCommonMethods.IsDate(this.Fields["FK203407"].FieldElements[1][eFieldValueKey.System]))
            {
                this.Fields["FK203407"].FieldElements[1][eFieldValueKey.System] = cCommonMethods.GetDateFormatWithBackSlash(System.DateTime.Now);
                this.Fields["FK203408"].FieldElements[1][eFieldValueKey.System] = System.DateTime.Now.ToString("HH:mm");
            }
        }

        /// <summary>
        /// Changes fields only when CheckFileCreate is true, meaning FK203504 is 27089.
        /// </summary>
        public override void SetFileCorrection()
        {
            if (CheckFileCreate())
            {
                this.Fields["FK203505"].FieldElements[1][eFieldValueKey.System] = "27092";
                this.Fields["FK200153"].FieldElements[1][eFieldValueKey.System] = "26056";
            }
        }

        private void SetInputFields()
        {
            // Stamps the current date, the time as HH:mm, and the current user ID. This happens
            // only when the module owns the record and FK203404 holds no date.
            if (this.ModuleOwner == eModuleOwner.Module && !cCommonMethods.IsDate(this.Fields["FK203404"].FieldElements[1][eFieldValueKey.System]))
            {
                this.Fields["FK203404"].FieldElements[1][eFieldValueKey.System] = cCommonMethods.GetDateFormatWithBackSlash(System.DateTime.Now);
                this.Fields["FK203405"].FieldElements[1][eFieldValueKey.System] = System.DateTime.Now.ToString("HH:mm");
                this.Fields["FK203406"].FieldElements[1][eFieldValueKey.System] = this.CoreController.CoreControlDetail.User.UserID.ToString();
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
        /// Example: when the module owns the record, the status is Idle and PromptLoc is false,
        /// FK203503 becomes 27088, SetComplete stamps a missing finish date, and false is returned.
        /// When the status is Warn, no prompt is shown and FK203503 becomes 27086.
        /// </summary>
        private bool CheckCompletePrompt()
        {
            if (this.ModuleOwner != eModuleOwner.Module)
                return false;

            bool isPrompt = cCommonMethods.ParseBoolean(this.CoreController.CoreControlDetail.Profile.GetProfileElement(this.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.PromptLoc));
            string completeValue = "27085";
            switch (this.VerifyType.VerifyTypeSystem)
            {
                case eVerifyType.Warn:
                    isPrompt = false;
                    completeValue = "27086";
                    break;
                case eVerifyType.Pass:
                    if (this.Fields["FK203503"].FieldElements[1][eFieldValueKey.System] == "27088")
                        completeValue = "27088";
                    else
                        completeValue = "27087";

                    // A finish date is set here only when no prompt is shown and the field's
                    // configured default is 27088.
                    if (!isPrompt && this.Fields["FK203503"].FieldDetail.DefaultValue == "27088")
                        SetFinishDate("FK203407", "FK203408");
                    break;
                case eVerifyType.Idle:
                    if (!isPrompt)
                    {
                        completeValue = "27088";

                        if (this.Fields["FK203503"].FieldElements[1][eFieldValueKey.System] != "27088" || !cCommonMethods.IsDate(this.Fields["FK203407"].FieldElements[1][eFieldValueKey.System]))
                            this.SetComplete();
                    }
                    break;
            }
            // This overwrites FK203503 in every case, even after SetComplete. When PromptLoc is
            // true and the status is Idle, the code falls back to 27085.
            this.Fields["FK203503"].FieldElements[1][eFieldValueKey.System] = completeValue;
            return isPrompt;
        }

        protected override bool CheckFileCreate()
        {
            // Only the FK203504 code 27089 counts. CheckFileCorrectAuto and CheckFileCorrectDelete
            // both return this same test.
            if (this.Fields["FK203504"].FieldElements[1][eFieldValueKey.System] == "27089")
                return true;
            else
                return false;
        }

        private bool CheckFileCorrectAuto()
        {
            if (CheckFileCreate())
                return true;
            else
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
            else
                return false;
        }

        private bool CheckHistoricalNoVerify()
        {
            // Passes the record's clinic search date, formatted yyyy/MM/dd, to
            // cCheckHistoricalVerify together with ClinicSubmissionDateCCRS. PostFill reports the
            // result as NoEditHistorical.
            return cCheckHistoricalVerify.Execute(cCommonMethods.GetClinicSearchDateBase(this).ToString("yyyy/MM/dd"), cCommonMethods.ClinicSubmissionDateCCRS);
        }

        private bool CheckHistoricalNoSave()
        {
            // Idle mode needs both IsNoVerify set and AutoSearch off. If either condition is
            // missing, PreEdit and PreSave raise NoEditHistorical from IsNoVerify instead.
            return this.IsNoVerify && !cCommonMethods.ParseBoolean(this.CoreController.CoreControlDetail.Profile.GetProfileElement(this.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.AutoSearch));
        }
    }
}
