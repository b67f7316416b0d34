/*
 * Handles the lifecycle hooks of one record type on top of the shared module base. Each Pre or
 * Post hook builds a cOperationElement of flags from local checks and then imports the base
 * class's flags into it. Shared state is the Fields collection, read and written through element
 * 1's System value, plus IsNoVerify: Fill and PreNew clear it, PostFill may set it, and PreEdit,
 * PreSave and PreVerify read it. Verify writes its outcome into FK50203, which the VerifyType
 * getter decodes again. CheckCompletePrompt reads that getter during PreSave and writes FK50204.
 */
using System;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.EditsRules;

namespace LORLANIX.ModuleManagement
{
    internal class ModuleCJRRK : cModule
    {
        /// <summary>
        /// Gives the base a new CJRRK_RuleSetFactory along with the injected services, then marks
        /// FK50121 as the title field; the chart helpers also write the patient id into FK50121.
        /// </summary>
        internal ModuleCJRRK(
            long userID,
            ICoreController coreController,
            IModuleElement moduleElement,
            IModuleDataAccess moduleDataAccess,
            IModuleTrigger moduleTrigger,
            IModuleGrouper moduleGrouper)
            : base(userID, coreController, moduleElement, moduleDataAccess, moduleTrigger, moduleGrouper, new CJRRK_RuleSetFactory())
        {
            Fields["FK50121"].FieldDetail.ModuleTitleField = 1;
        }

        /// <summary>
        /// Derives the verify state from the stored FK50203 code rather than rerunning edits, and
        /// builds a new cVerifyType on each read. The EMT part is always Pass, and an idle record
        /// returns Pass for both parts.
        /// </summary>
        public override IVerifyType VerifyType
        {
            get
            {
                cVerifyType verifyType = new cVerifyType(eVerifyType.Pass, eVerifyType.Pass);
                if (ModuleElement.RecordElement.RecordState.Equals(eRecordState.Idle)) { return verifyType; }

                // Decodes the codes that SetSystemVerify writes, so Verify followed by a read
                // round-trips. Pass or Warn is stored as "6131" and reads back as Pass, Idle is
                // stored as "6132" and reads back as Idle, and Information or Error is stored as
                // "6133" and reads back as Information.
                switch (Fields["FK50203"].FieldElements[1][eFieldValueKey.System])
                {
                    case "6131":
                        verifyType.VerifyTypeSystem = eVerifyType.Pass;
                        break;

                    case "6132":
                        verifyType.VerifyTypeSystem = eVerifyType.Idle;
                        break;

                    // This also catches "6134", which PostNew seeds, so a record that has never
                    // been verified reads as Information.
                    default:
                        verifyType.VerifyTypeSystem = eVerifyType.Information;
                        break;
                }

                verifyType.VerifyTypeEMT = eVerifyType.Pass;
                return verifyType;
            }
        }

        /// <summary>
        /// Clears IsNoVerify before the base load so a value left from an earlier record cannot
        /// carry over; PostFill decides it afresh.
        /// </summary>
        public override void Fill()
        {
            IsNoVerify = false;
            base.Fill();
            SetRecordElements();
        }

        /// <summary>
        /// Stores IsProfile as "1" or "0" in FK59997. CheckHistoricalNoVerify sets IsNoVerify for
        /// an old fiscal year, and the later edit, save and verify hooks depend on that, so
        /// PostFill must run before them.
        /// </summary>
        public override IOperationElement PostFill()
        {
            Fields["FK59997"].FieldElements[1][eFieldValueKey.System] = Convert.ToInt32(ModuleElement.IsProfile).ToString();

            cOperationElement operationElement = new cOperationElement
            {
                [eOperationElement.InvalidLockDownDate] = cCheckInvalidLockDownDate.Execute(CoreController.CoreControlDetail.Profile.GetProfileElement(ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.LockDownDate), this),
                [eOperationElement.IsFileCreate] = CheckFileCreate(),
                [eOperationElement.IsNoSaveClinicHist] = CheckHistoricalNoVerify(),
            };

            operationElement.Import(base.PostFill());

            cDefaultCoderNumber.Execute(this, "FK50202");
            SetInputFields();
            return operationElement;
        }

        /// <summary>
        /// Asks for a default chart only when the record is not a profile.
        /// </summary>
        public override IOperationElement PreNew()
        {
            IsNoVerify = false;
            cOperationElement operationElement = new cOperationElement
            {
                [eOperationElement.NeedDefaultChart] = !(ModuleElement.IsProfile)
            };
            operationElement.Import(base.PreNew());

            return operationElement;
        }

        /// <summary>
        /// Seeds a new record's codes, then copies patient data using parentID as the patient id;
        /// the copy is skipped when parentID is zero or negative. Unlike the other hooks, this one
        /// returns the base result without adding local flags.
        /// </summary>
        public override IOperationElement PostNew(long parentID, long linkID, long enctrID)
        {
            Fields["FK59997"].FieldElements[1][eFieldValueKey.System] = Convert.ToInt32(ModuleElement.IsProfile).ToString();
            // FK50002 and FK50003 both get 50000, the same number that CheckDuplicate passes as
            // the application type.
            Fields["FK50002"].FieldElements[1][eFieldValueKey.System] = 50000.ToString();
            Fields["FK50003"].FieldElements[1][eFieldValueKey.System] = 50000.ToString();
            Fields["FK50207"].FieldElements[1][eFieldValueKey.System] = "0";
            Fields["FK50206"].FieldElements[1][eFieldValueKey.System] = "6161";
            Fields["FK50205"].FieldElements[1][eFieldValueKey.System] = "6151";
            Fields["FK50102"].FieldElements[1][eFieldValueKey.System] = "6001";
            Fields["FK50105"].FieldElements[1][eFieldValueKey.System] = "6031";
            // Completion status starts at "6144", the value CheckCompletePrompt keeps when no case
            // changes it.
            Fields["FK50204"].FieldElements[1][eFieldValueKey.System] = "6144";
            Fields["FK50203"].FieldElements[1][eFieldValueKey.System] = "6134";
            Fields["FK50208"].FieldElements[1][eFieldValueKey.System] = "6168";
            cDefaultChartCJRRK.Execute(this, parentID);
            cDefaultCoderNumber.Execute(this, "FK50202");
            SetInputFields();
            return base.PostNew(parentID, linkID, enctrID);
        }

        /// <summary>
        /// The historical check relies on IsNoVerify as PostFill left it.
        /// </summary>
        public override IOperationElement PreEdit()
        {
            cOperationElement operationElement = new cOperationElement
            {
                [eOperationElement.InvalidLockDownDate] = cCheckInvalidLockDownDate.Execute(CoreController.CoreControlDetail.Profile.GetProfileElement(ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.LockDownDate), this),
                [eOperationElement.IsNoSaveClinicHist] = CheckHistoricalNoSave(),
            };
            operationElement.Import(base.PreEdit());

            return operationElement;
        }

        /// <summary>
        /// Applies the automatic file correction before the flags are built, and skips it during
        /// batch verify. Initializer entries run in the order written, so CheckCompletePrompt
        /// rewrites FK50204 before the base pre-save runs. Example: a record with FK50205 "6152"
        /// that is saved interactively first gets FK50206 set to "6162".
        /// </summary>
        public override IOperationElement PreSave()
        {
            if (!IsBatchVerify && CheckFileCorrectAuto())
            {
                SetFileCorrection();
            }

            cOperationElement operationElement = new cOperationElement
            {
                [eOperationElement.InvalidLockDownDate] = cCheckInvalidLockDownDate.Execute(CoreController.CoreControlDetail.Profile.GetProfileElement(ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.LockDownDate), this),
                [eOperationElement.WarnDuplicateRecord] = CheckDuplicate(),
                [eOperationElement.IsCompletePrompt] = CheckCompletePrompt(),
                [eOperationElement.IsFileCorrectPrompt] = CheckFileCorrectPrompt(),
                [eOperationElement.IsNoSaveClinicHist] = CheckHistoricalNoSave(),
            };
            operationElement.Import(base.PreSave());

            return operationElement;
        }

        /// <summary>
        /// The lock-down flag is always computed; a file-created record is also marked for
        /// correction and switched to idle mode.
        /// </summary>
        public override IOperationElement PreDelete()
        {
            cOperationElement operationElement = new cOperationElement();
            operationElement[eOperationElement.InvalidLockDownDate] = cCheckInvalidLockDownDate.Execute(this.CoreController.CoreControlDetail.Profile.GetProfileElement(this.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.LockDownDate), this);
            if (CheckFileCorrectDelete())
            {
                SetFileCorrection();
                operationElement[eOperationElement.IsIdleMode] = true;
            }
            operationElement.Import(base.PreDelete());

            return operationElement;
        }

        public override void Purge()
        {
            cPurgeCJRRK.Execute(ModuleDataAccess.RecordKey);
        }

        /// <summary>
        /// Reports IsNoVerify as it stands, without the EditHistoricalDAD override that
        /// CheckHistoricalNoSave applies.
        /// </summary>
        public override IOperationElement PreVerify()
        {
            cOperationElement operationElement = new cOperationElement
            {
                [eOperationElement.IsNoSaveClinicHist] = IsNoVerify
            };

            operationElement.Import(base.PreVerify());

            return operationElement;
        }

        /// <summary>
        /// Both shorter overloads route to the four-argument form with allowDisableClear set to
        /// true; this one passes the module's own Messages.
        /// </summary>
        public override IVerifyType Verify(eVerifyLevel verifyLevel, eEditLibrary editLibrary)
        {
            return Verify(Messages, verifyLevel, editLibrary, true);
        }

        public override IVerifyType Verify(
            IMessages messages,
            eVerifyLevel verifyLevel,
            eEditLibrary editLibrary)
        {
            return Verify(messages, verifyLevel, editLibrary, true);
        }

        public override IVerifyType Verify(
            IMessages messages,
            eVerifyLevel verifyLevel,
            eEditLibrary editLibrary,
            bool allowDisableClear)
        {
            // Whatever library the caller passes is replaced, so verification always runs the
            // System edits.
            editLibrary = eEditLibrary.System;
            IVerifyType verifyTypeReturn = base.Verify(messages, verifyLevel, editLibrary, allowDisableClear);
            // Stores the outcome in FK50203, where the VerifyType getter and CheckCompletePrompt
            // read it back.
            SetSystemVerify(verifyTypeReturn.VerifyTypeSystem);

            return verifyTypeReturn;
        }

        public override void SaveChartDefaultValue()
        {
            // Passes the patient id held in FK50121, parsed to a long.
            cSaveChartCJRRK.Execute(this, cCommonMethods.ParseLong(Fields["FK50121"].FieldElements[1][eFieldValueKey.System]));
        }

        public override void SetComplete()
        {
            // "6141" is the code that CheckCompletePrompt treats as already complete.
            Fields["FK50204"].FieldElements[1][eFieldValueKey.System] = "6141";            
        }

        public override void SetFileCorrection()
        {
            if (CheckFileCreate())
            {
                Fields["FK50206"].FieldElements[1][eFieldValueKey.System] = "6162";
            }
        }

        /// <summary>
        /// The fill, verify and save hooks all just refresh FK50001 with the record key.
        /// </summary>
        protected override void SetRecordElementsFill()
        {
            SetRecordElements();
        }

        protected override void SetRecordElementsVerify()
        {
            SetRecordElements();
        }

        protected override void SetRecordElementsSave()
        {
            SetRecordElements();
        }

        private void SetRecordElements()
        {
            Fields["FK50001"].FieldElements[1][eFieldValueKey.System] = this.ModuleDataAccess.RecordKey.ToString();
        }

        private void SetInputFields()
        {
        }

        /// <summary>
        /// Looks for another record of the same application type with IsProfile null or 0,
        /// excluding this record's id. It must match on patient, institution, visit date, record
        /// type, replacement type and side. A region or hospital that is null in the database
        /// matches any value. A profile module never reports a duplicate.
        /// </summary>
        private bool CheckDuplicate()
        {
            if (ModuleElement.IsProfile) { return false; }

            bool isDuplicate;

            ICommand cmdDuplicate = new cCommand(eCommandType.TextAdHocQuery, "", "");
            string commandText;
            commandText = " select r.RecordID from VH_Record r with (nolock) inner join VH_Visit v with (nolock) on r.RecordID = v.RecordID inner join CJRRK_Abstract a with (nolock) on r.RecordID = a.RecordID ";
            commandText += " where (r.IsProfile is null or r.IsProfile = @isProfile) and r.AppType = @appType ";
            commandText += " and r.RecordID <> @recordKey ";
            commandText += " and (r.RegionID is null or r.RegionID = @regionalLink) ";
            commandText += " and (r.HospitalID is null or r.HospitalID = @hospitalLink) ";
            commandText += " and r.PatientID = @patientID ";
            commandText += " and v.InstitutionNumber = @institutionNumber ";
            commandText += " and v.VisitDate = @visitDate ";
            commandText += " and a.RecordType = @recordType ";
            commandText += " and a.ReplacementType = @replacementType ";
            commandText += " and a.SideLocation = @sideLocation ";
            cmdDuplicate.CommandText = commandText;
            cmdDuplicate.Parameters.Include(new cParameter("@isProfile", System.Data.DbType.Int32, 0, 0));
            cmdDuplicate.Parameters.Include(new cParameter("@AppType", System.Data.DbType.Int32, 0, 50000));
            cmdDuplicate.Parameters.Include(new cParameter("@recordKey", System.Data.DbType.Int64, 0, cCommonMethods.IsNullDefaultZero(ModuleDataAccess.RecordKey.ToString())));
            cmdDuplicate.Parameters.Include(new cParameter("@regionalLink", System.Data.DbType.Int32, 0, cCommonMethods.IsNullDefaultZero(Fields["FK50012"].FieldElements[1][eFieldValueKey.System])));
            cmdDuplicate.Parameters.Include(new cParameter("@hospitalLink", System.Data.DbType.Int32, 0, cCommonMethods.IsNullDefaultZero(Fields["FK50013"].FieldElements[1][eFieldValueKey.System])));
            // The patient id and visit date go in as raw field strings, while the other numeric
            // fields first pass through IsNullDefaultZero.
            cmdDuplicate.Parameters.Include(new cParameter("@patientID", System.Data.DbType.Int64, 0, Fields["FK50121"].FieldElements[1][eFieldValueKey.System]));
            cmdDuplicate.Parameters.Include(new cParameter("@institutionNumber", System.Data.DbType.Int32, 0, cCommonMethods.IsNullDefaultZero(Fields["FK50120"].FieldElements[1][eFieldValueKey.System])));
            cmdDuplicate.Parameters.Include(new cParameter("@visitDate", System.Data.DbType.String, 50, Fields["FK50122"].FieldElements[1][eFieldValueKey.System]));
            cmdDuplicate.Parameters.Include(new cParameter("@recordType", System.Data.DbType.Int32, 0, cCommonMethods.IsNullDefaultZero(Fields["FK50102"].FieldElements[1][eFieldValueKey.System])));
            cmdDuplicate.Parameters.Include(new cParameter("@replacementType", System.Data.DbType.Int32, 0, cCommonMethods.IsNullDefaultZero(Fields["FK50124"].FieldElements[1][eFieldValueKey.System])));
            cmdDuplicate.Parameters.Include(new cParameter("@sideLocation", System.Data.DbType.Int32, 0, cCommonMethods.IsNullDefaultZero(Fields["FK50123"].FieldElements[1][eFieldValueKey.System])));
            isDuplicate = cCheckRecordDuplicate.Execute(cmdDuplicate);

            return isDuplicate;
        }

        /// <summary>
        /// Warn is stored like Pass and Information like Error; any other value leaves FK50203
        /// unchanged, because the switch has no default.
        /// </summary>
        private void SetSystemVerify(eVerifyType verifyType)
        {
            switch (verifyType)
            {
                case eVerifyType.Pass:
                case eVerifyType.Warn: // stands for AutoPassPromptDisableClear: no declared member of its own
                    Fields["FK50203"].FieldElements[1][eFieldValueKey.System] = "6131";
                    break;

                case eVerifyType.Idle:
                    Fields["FK50203"].FieldElements[1][eFieldValueKey.System] = "6132";
                    break;

                case eVerifyType.Information: // stands for EditNotVerified: no declared member of its own
                case eVerifyType.Error:
                    Fields["FK50203"].FieldElements[1][eFieldValueKey.System] = "6133";
                    break;
            }
        }

        /// <summary>
        /// Returns whether to prompt and also writes FK50204. Information turns the prompt off and
        /// gives "6143". Idle keeps "6141" if the record is already complete, and gives "6142"
        /// otherwise. Pass with PromptLoc off gives "6141", and Pass with PromptLoc on keeps "6144"
        /// and returns true. Example: a Pass record under a profile with PromptLoc false ends with
        /// "6141" and returns false.
        /// </summary>
        private bool CheckCompletePrompt()
        {
            // Only the user's own module (the Modules menu's) gets a completion status or prompt.
            if (ModuleOwner != eModuleOwner.Module) { return false; }

            bool hasCompletePrompt = cCommonMethods.ParseBoolean(CoreController.CoreControlDetail.Profile.GetProfileElement(ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.PromptLoc));
            string completeResult = "6144";
            switch (VerifyType.VerifyTypeSystem)
            {
                case eVerifyType.Information: // stands for EditNotVerified: no declared member of its own
                    hasCompletePrompt = false;
                    completeResult = "6143";
                    break;

                case eVerifyType.Idle:
                    if (Fields["FK50204"].FieldElements[1][eFieldValueKey.System] == "6141")
                    {
                        completeResult = "6141";
                    }
                    else
                    {
                        completeResult = "6142";
                    }
                    break;

                case eVerifyType.Pass:
                    if (!hasCompletePrompt)
                    {
                        completeResult = "6141";
                        if (Fields["FK50204"].FieldElements[1][eFieldValueKey.System] != "6141")
                        {
                            SetComplete();
                        }
                    }
                    break;
            }

            Fields["FK50204"].FieldElements[1][eFieldValueKey.System] = completeResult;

            return hasCompletePrompt;
        }

        /// <summary>
        /// True only when FK50205 is "6152"; PostNew seeds "6151", so a new record starts out
        /// false.
        /// </summary>
        protected override bool CheckFileCreate()
        {
            if (Fields["FK50205"].FieldElements[1][eFieldValueKey.System] == "6152")
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Uses the same test as CheckFileCreate; PreSave relies on it to decide on automatic
        /// correction.
        /// </summary>
        private bool CheckFileCorrectAuto()
        {
            if (CheckFileCreate())
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Always false, so PreSave never raises IsFileCorrectPrompt here.
        /// </summary>
        private bool CheckFileCorrectPrompt()
        {
            return false;
        }

        /// <summary>
        /// Uses the same test as CheckFileCreate; PreDelete relies on it to choose correction and
        /// idle mode.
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
        /// Treats fiscal years 1 through 2012 as historical. For example, 2012 sets IsNoVerify and
        /// returns true, while 2013, 0 or a negative year return false. The false path leaves
        /// IsNoVerify untouched, which is why Fill and PreNew clear it first.
        /// </summary>
        private bool CheckHistoricalNoVerify()
        {
            int fiscalYear = ModuleElement.RecordElement.FiscalYear;
            if (fiscalYear <= 0 || fiscalYear > 2012)
            {
                return false;
            }

            IsNoVerify = true;
            return true;
        }

        /// <summary>
        /// Blocks saving only for a historical record whose profile does not grant
        /// EditHistoricalDAD.
        /// </summary>
        private bool CheckHistoricalNoSave()
        {
            return IsNoVerify && !cCommonMethods.ParseBoolean(CoreController.CoreControlDetail.Profile.GetProfileElement(ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.EditHistoricalDAD));
        }
    }
}
