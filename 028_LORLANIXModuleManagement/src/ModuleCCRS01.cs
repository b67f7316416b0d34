/*
 * Drives the lifecycle of one assessment record in a module form. New records get fixed starting
 * codes and are stamped with input date, time and user. Fill and PostNew set the link key first,
 * because the helpers that follow use it. Verify writes its result into status field FK203502, and
 * the VerifyType property reads it back, so Commands and CheckCompletePrompt see the last stored
 * outcome rather than a fresh one. Each Pre/Post hook builds an operation element of flags
 * (lockdown date, historical record, delete lock, prompts) and then imports the base class result.
 * cRUG_Values is a separate plain holder of five values.
 */
using System;
using System.Collections.Generic;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.EditsRules;

namespace LORLANIX.ModuleManagement
{
    /// <summary>
    /// Plain value holder with no behaviour of its own. The constructor is internal, so only this
    /// assembly creates instances.
    /// </summary>
    public class cRUG_Values
    {
        /// <summary>
        /// Strings start as "" rather than null, so a fresh instance can be read without null
        /// checks.
        /// </summary>
        internal cRUG_Values()
        {
            RUG_Index = 0;
            RUG_ID = 0;
            RUG = "";
            CMI = "";
            Desc = "";
        }


        public int RUG_Index { get; set; }
        public int RUG_ID { get; set; }
        public string RUG { get; set; }
        public string CMI { get; set; }
        public string Desc { get; set; }
    }

    /// <summary>
    /// Overrides the base module hooks for one record type. Most decisions compare occurrence 1 of
    /// a field's system value against fixed code strings.
    /// </summary>
    internal class ModuleCCRS01 : cModule
    {
        /// <summary>
        /// Passes its own rule-set factory to the base. It then indexes FK200211 straight away, so
        /// the base constructor must already have filled Fields with that key.
        /// </summary>
        internal ModuleCCRS01(long userID, ICoreController coreController, IModuleElement moduleElement, IModuleDataAccess moduleDataAccess, IModuleTrigger moduleTrigger, IModuleGrouper moduleGrouper)
            : base(userID, coreController, moduleElement, moduleDataAccess, moduleTrigger, moduleGrouper, new CCRS_RuleSetFactory())
        {
            Fields["FK200211"].FieldDetail.ModuleTitleField = 1;
        }

        /// <summary>
        /// Rebuilt on every read from FK203502, so it reflects whatever Verify or PostNew last
        /// stored there.
        /// </summary>
        public override IVerifyType VerifyType
        {
            get
            {
                cVerifyType verifyType = new cVerifyType(eVerifyType.Idle, eVerifyType.Idle);

                // While the record is being edited the stored status is ignored and both parts
                // report Idle.
                if (ModuleElement.RecordElement.RecordState == eRecordState.Edit)
                {
                    return verifyType;
                }

                switch (Fields["FK203502"].FieldElements[1][eFieldValueKey.System])
                {
                    case "27081":
                    case "27084": verifyType.VerifyTypeSystem = eVerifyType.Idle; break;
                    case "27083": verifyType.VerifyTypeSystem = eVerifyType.Warn; break; // stands for Loaded: no declared member of its own
                    // Any other stored code lands here, including "27082" and an empty value.
                    // After Verify stores "27082" for a Critical result, this reports Information.
                    default: verifyType.VerifyTypeSystem = eVerifyType.Information; break;
                }

                return verifyType;
            }
        }

        /// <summary>
        /// Clears the no-verify flag so a previous record's state does not carry over into this
        /// one.
        /// </summary>
        public override void Fill()
        {
            IsNoVerify = false;

            // The first link key returned becomes the module's link, and it must be set before
            // base.Fill loads data. An empty list makes the index throw before anything is filled.
            List<long> aryRecordLinkKeys = cGetLinkID.Execute(ModuleDataAccess.RecordKey);
            ModuleDataAccess.LinkKey = aryRecordLinkKeys[0];

            base.Fill();
        }

        /// <summary>
        /// Collects the lockdown-date, file-create and historical-verify flags first, then merges
        /// in the base flags.
        /// </summary>
        public override IOperationElement PostFill()
        {
            cOperationElement operationElement = new cOperationElement();

            operationElement[eOperationElement.InvalidLockDownDate] = cCheckInvalidLockDownDate.Execute(CoreController.CoreControlDetail.Profile.GetProfileElement(ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.LockDownDate), this);
            operationElement[eOperationElement.IsFileCreate] = CheckFileCreate();
            operationElement[eOperationElement.IsNoVerifyClinicHist] = CheckHistoricalNoVerify();
            operationElement.Import(base.PostFill());

            // Default assessment values are applied only when this module owns the form and the
            // saved state is still unknown. The link is parsed from FK200006.
            if (ModuleOwner == eModuleOwner.Module && GetUserSaved() == eUserSavedStatus.Unknown)
            {
                string useDefaultAssessment = CoreController.CoreControlDetail.Profile.GetProfileElement(ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.UseQueue);
                cDefaultAssessmentCCRS.Execute(this, Common.cCommonMethods.ParseLong(Fields["FK200006"].FieldElements[1][eFieldValueKey.System]), useDefaultAssessment);
            }

            cDefaultCoderNumber.Execute(this, "FK200155");

            // SetInputFields only stamps when FK203404 holds no valid date, so refilling an
            // existing record keeps its first stamp.
            SetInputFields();

            DefaultVolume();

            return operationElement;
        }

        public override IOperationElement PreNew()
        {
            // Reset here as in Fill, so PreEdit, PreSave and PreVerify do not report a stale
            // historical flag on the new record.
            IsNoVerify = false;

            cOperationElement operationElement = new cOperationElement();
            // A new assessment is picked from the chart's current assessment (its link), as the F5 search limits it.
            operationElement[eOperationElement.NeedDefaultLink] = true;
            operationElement.Import(base.PreNew());

            return operationElement;
        }

        public override IOperationElement PostNew(long parentID, long linkID, long enctrID)
        {
            // Set before the defaulting helpers below, and later read by Commands, PreDelete,
            // Delete and Purge.
            ModuleDataAccess.LinkKey = linkID;

            // Fixed starting codes. FK203502 "27081" makes VerifyType report Idle until the first
            // verify. FK203504 "27090" keeps CheckFileCreate false and allows the link-error
            // commands in Commands.
            Fields["FK200002"].FieldElements[1][eFieldValueKey.System] = "200000";
            Fields["FK200003"].FieldElements[1][eFieldValueKey.System] = "200005";
            Fields["FK203506"].FieldElements[1][eFieldValueKey.System] = "0";
            Fields["FK203505"].FieldElements[1][eFieldValueKey.System] = "27091";
            Fields["FK203504"].FieldElements[1][eFieldValueKey.System] = "27090";
            Fields["FK203503"].FieldElements[1][eFieldValueKey.System] = "27085";
            Fields["FK203502"].FieldElements[1][eFieldValueKey.System] = "27081";
            Fields["FK200151"].FieldElements[1][eFieldValueKey.System] = "26043";
            // Stores the record key as text in FK200014.
            Fields["FK200014"].FieldElements[1][eFieldValueKey.System] = ModuleDataAccess.RecordKey.ToString();
            Fields["FK200102"].FieldElements[1][eFieldValueKey.System] = "26002";
            Fields["FK200153"].FieldElements[1][eFieldValueKey.System] = "26055";
            // Only a value that parses above zero is reset to "0". Zero, negative or unparsable
            // values are left as they are.
            if (cCommonMethods.ParseLong(Fields["FK200140"].FieldElements[1][eFieldValueKey.System]) > 0)
            {
                Fields["FK200140"].FieldElements[1][eFieldValueKey.System] = "0";
            }

            // Order matters: general defaults, then assessment defaults from the link, then chart
            // defaults read from FK200211 after the earlier steps have run.
            cDefaultCCRS.Execute(this, linkID);

            string useDefaultAssessment = CoreController.CoreControlDetail.Profile.GetProfileElement(ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.UseQueue);
            cDefaultAssessmentCCRS.Execute(this, linkID, useDefaultAssessment);
            cDefaultChartCCRS0A.Execute(this, Common.cCommonMethods.ParseLong(Fields["FK200211"].FieldElements[1][eFieldValueKey.System]));
            cDefaultCoderNumber.Execute(this, "FK200155");
            DefaultVolume();
            SetInputFields();

            // Unlike the other hooks, the base result is returned directly with no flags of its
            // own.
            return base.PostNew(parentID, linkID, enctrID);
        }

        public override IOperationElement PreEdit()
        {
            cOperationElement operationElement = new cOperationElement();

            operationElement[eOperationElement.InvalidLockDownDate] = cCheckInvalidLockDownDate.Execute(CoreController.CoreControlDetail.Profile.GetProfileElement(ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.LockDownDate), this);

            // The two historical flags exclude each other. No-save wins when IsNoVerify is set and
            // the profile does not allow historical edits; otherwise the raw IsNoVerify is
            // reported.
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
            // File correction is applied automatically only outside batch verify and only while
            // FK203504 is "27089". It runs before the checks below so they see the corrected
            // fields.
            if (!this.IsBatchVerify && CheckFileCorrectAuto())
            {
                SetFileCorrection();
            }

            cOperationElement operationElement = new cOperationElement();
            operationElement[eOperationElement.InvalidLockDownDate] = cCheckInvalidLockDownDate.Execute(CoreController.CoreControlDetail.Profile.GetProfileElement(ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.LockDownDate), this);
            operationElement[eOperationElement.WarnDuplicateRecord] = CheckDuplicate();
            // Besides returning the prompt decision, CheckCompletePrompt rewrites FK203503 and may
            // stamp completion date and time, so saving always updates that status.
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

            // Link-error commands are added only when the stored status reads as Information and
            // FK203504 still holds its starting value "27090".
            if (VerifyType.VerifyTypeSystem == eVerifyType.Information && Fields["FK203504"].FieldElements[1][eFieldValueKey.System] == "27090")
            {
                commands.Import(cSetAssessmentLinkErrorCCRS.Execute(ModuleDataAccess.LinkKey, ModuleDataAccess.RecordKey, Fields["FK200007"].FieldElements[1][eFieldValueKey.System]));
            }

            // Always appended. The 64-bit @linkID parameter takes the validated value of
            // occurrence 1 of FK200006.
            cCommand command = new cCommand(eCommandType.TextStatement, "SetCurrentFlagCCRS", "");
            command.Parameters.Include(new cParameter("@linkID", System.Data.DbType.Int64, 0, cCommonMethods.GetFieldValidValue(this, "FK200006", 1)));
            commands.Include(command);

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
            operationElement[eOperationElement.InvalidLockDownDate] = cCheckInvalidLockDownDate.Execute(CoreController.CoreControlDetail.Profile.GetProfileElement(ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.LockDownDate), this);

            // A positive link-file check blocks deletion outright. The file-correct delete flag is
            // considered only when that check is false.
            if (cCheckAssessmentLinkFileCCRS.Execute(ModuleDataAccess.LinkKey, ModuleDataAccess.RecordKey, Fields["FK200007"].FieldElements[1][eFieldValueKey.System]))
            {
                operationElement[eOperationElement.InvalidDeleteLock] = true;
            }
            else if (this.CheckFileCorrectDelete())
            {
                operationElement[eOperationElement.IsFileCorrectDelete] = true;
            }

            operationElement.Import(base.PreDelete());
            return operationElement;
        }

        public override void Delete()
        {
            // Repeats the PreDelete lock check so the delete is skipped here even if a caller
            // ignores the InvalidDeleteLock flag. The base delete runs before the record-specific
            // cleanup.
            if (cCheckAssessmentLinkFileCCRS.Execute(ModuleDataAccess.LinkKey, ModuleDataAccess.RecordKey, Fields["FK200007"].FieldElements[1][eFieldValueKey.System]))
            {
                return;
            }

            base.Delete();
            cRecordDeleteCCRS.Execute(this);
        }

        public override void Purge()
        {
            // Does not call the base purge; purging is done entirely by this call, using the
            // record key and the link key.
            cPurgeCCRS.Execute(ModuleDataAccess.RecordKey, ModuleDataAccess.LinkKey);
        }

        public override IOperationElement PreVerify()
        {
            cOperationElement operationElement = new cOperationElement();
            operationElement[eOperationElement.IsNoVerifyClinicHist] = IsNoVerify;
            operationElement.Import(base.PreVerify());
            return operationElement;
        }

        public override IVerifyType Verify(eVerifyLevel verifyLevel, ClassInterfaces.eEditLibrary editLibrary)
        {
            // Uses the module's own Messages collection and allows disable-clear, matching the
            // next overload.
            return Verify(Messages, verifyLevel, editLibrary, true);
        }

        public override IVerifyType Verify(IMessages messages, eVerifyLevel verifyLevel, ClassInterfaces.eEditLibrary editLibrary)
        {
            return Verify(messages, verifyLevel, editLibrary, true);
        }

        public override IVerifyType Verify(IMessages messages, eVerifyLevel verifyLevel, ClassInterfaces.eEditLibrary editLibrary, bool allowDisableClear)
        {
            // The base result is mapped back into FK203502. Pass is stored as "27084", which
            // VerifyType later reads as Idle. Critical and Information share "27082", which reads
            // back as Information. Any other result leaves the field unchanged.
            IVerifyType verifyType = base.Verify(messages, verifyLevel, editLibrary, allowDisableClear);

            switch (verifyType.VerifyTypeSystem)
            {
                case eVerifyType.Idle:
                case eVerifyType.Pass: Fields["FK203502"].FieldElements[1][eFieldValueKey.System] = "27084"; break;
                case eVerifyType.Warn: Fields["FK203502"].FieldElements[1][eFieldValueKey.System] = "27083"; break; // stands for Loaded: no declared member of its own
                case eVerifyType.Critical: // stands for Partial: no declared member of its own
                case eVerifyType.Information: Fields["FK203502"].FieldElements[1][eFieldValueKey.System] = "27082"; break; // stands for Keyed: no declared member of its own
            }
            return verifyType;
        }

        public override void SaveChartDefaultValue()
        {
        }

        /// <summary>
        /// Marks FK203503 complete ("27088").
        /// </summary>
        public override void SetComplete()
        {
            Fields["FK203503"].FieldElements[1][eFieldValueKey.System] = "27088";

            // Date and time are stamped only when FK203407 lacks a valid date, so an earlier
            // completion moment is kept. The time is 24-hour, for example 14:05.
            if (!Common.cCommonMethods.IsDate(Fields["FK203407"].FieldElements[1][eFieldValueKey.System]))
            {
                Fields["FK203407"].FieldElements[1][eFieldValueKey.System] = Common.cCommonMethods.GetDateFormatWithBackSlash(System.DateTime.Now);
                Fields["FK203408"].FieldElements[1][eFieldValueKey.System] = System.DateTime.Now.ToString("HH:mm");
            }
        }

        public override void SetFileCorrection()
        {
            // Does nothing unless FK203504 is "27089".
            if (CheckFileCreate())
            {
                Fields["FK203505"].FieldElements[1][eFieldValueKey.System] = "27092";
                Fields["FK200153"].FieldElements[1][eFieldValueKey.System] = "26056";

                // Occurrences of FK202411 and FK202412 are paired by occurrence number. Only
                // entries whose partner holds "1" get "26056", so FK202412 must have every
                // occurrence that FK202411 has.
                foreach (IFieldElement fieldElement in Fields["FK202411"].FieldElements)
                {
                    if (Fields["FK202412"].FieldElements[fieldElement.OccurrenceNumber][eFieldValueKey.System] == "1")
                    {
                        fieldElement[eFieldValueKey.System] = "26056";
                    }
                }
            }
        }

        private void SetInputFields()
        {
            // Runs only when this module owns the form and no input date exists yet, stamping the
            // date, 24-hour time and current user ID together.
            if (ModuleOwner == eModuleOwner.Module && !Common.cCommonMethods.IsDate(Fields["FK203404"].FieldElements[1][eFieldValueKey.System]))
            {
                Fields["FK203404"].FieldElements[1][eFieldValueKey.System] = Common.cCommonMethods.GetDateFormatWithBackSlash(System.DateTime.Now);
                Fields["FK203405"].FieldElements[1][eFieldValueKey.System] = System.DateTime.Now.ToString("HH:mm");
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
            // When another owner hosts the module, there is no prompt and FK203503 is left
            // untouched.
            if (ModuleOwner != eModuleOwner.Module)
            {
                return false;
            }

            // The profile setting decides the prompt. The stored code starts as "27085", which
            // stays only when no case below changes it, for example Idle with the prompt on.
            bool completePrompt = cCommonMethods.ParseBoolean(CoreController.CoreControlDetail.Profile.GetProfileElement(ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.PromptLoc));
            string value = "27085";

            switch (VerifyType.VerifyTypeSystem)
            {
                // Information never prompts and stores "27086".
                case eVerifyType.Information: // stands for Keyed: no declared member of its own
                    completePrompt = false;
                    value = "27086";
                    break;

                // A status already at "27088" is kept; otherwise "27087" is stored. The finish
                // date is set only when no prompt is shown and the field's default value is
                // "27088".
                case eVerifyType.Warn: // stands for Loaded: no declared member of its own
                    if (Fields["FK203503"].FieldElements[1][eFieldValueKey.System] == "27088")
                    {
                        value = "27088";
                    }
                    else
                    {
                        value = "27087";
                    }

                    if (!completePrompt && Fields["FK203503"].FieldDetail.DefaultValue == "27088")
                    {
                        SetFinishDate("FK203407", "FK203408");
                    }
                    break;

                // With the prompt off, the status becomes "27088", and SetComplete runs unless the
                // record is already "27088" with a valid completion date. With the prompt on, the
                // status is left at "27085".
                case eVerifyType.Idle:
                    if (!completePrompt)
                    {
                        value = "27088";

                        if (Fields["FK203503"].FieldElements[1][eFieldValueKey.System] != "27088" || !cCommonMethods.IsDate(Fields["FK203407"].FieldElements[1][eFieldValueKey.System]))
                        {
                            SetComplete();
                        }
                    }
                    break;
            }

            // Always written, so every branch above ends with exactly one stored code.
            Fields["FK203503"].FieldElements[1][eFieldValueKey.System] = value;
            return completePrompt;
        }

        /// <summary>
        /// True only for code "27089". CheckFileCorrectAuto and CheckFileCorrectDelete return this
        /// same result.
        /// </summary>
        protected override bool CheckFileCreate()
        {
            if (Fields["FK203504"].FieldElements[1][eFieldValueKey.System] == "27089")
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
            // The custom format's "/" is replaced by the current culture's date separator, so the
            // text passed on depends on culture settings.
            return cCheckHistoricalVerify.Execute(Common.cCommonMethods.GetClinicSearchDateBase(this).ToString("yyyy/MM/dd"), Common.cCommonMethods.ClinicSubmissionDateCCRS);
        }

        private bool CheckHistoricalNoSave()
        {
            // True only when the record is flagged no-verify and the profile setting for editing
            // historical records parses as false.
            return IsNoVerify && !cCommonMethods.ParseBoolean(CoreController.CoreControlDetail.Profile.GetProfileElement(ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.EditHistoricalDAD));
        }
    }
}
