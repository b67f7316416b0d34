/*
 * Drives one assessment record through the cModule lifecycle by overriding its fill, new, edit,
 * save, delete, purge and verify hooks. Much of its state lives in field values rather than
 * members. Verify writes a status code into FK302701 and the VerifyType getter reads it back, so
 * Commands and CheckCompletePrompt see the outcome of the last Verify call. FK302703 holds a
 * progress code, and FK302704 decides whether the file-correction rules apply. LinkKey is set in
 * Fill from cGetLinkID and in PostNew from its argument; Save, Commands, PreDelete, Delete and
 * Purge pass it on to their helpers.
 */
using System;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.EditsRules;
using LORLANIX.ModuleManagement;


namespace LORLANIX.ModuleManagement
{
    #region Module Class

    internal class ModuleMHRSS : cModule
    {
        public ModuleMHRSS(long userID,
            ICoreController coreController,
            IModuleElement moduleElement,
            IModuleDataAccess moduleDataAccess,
            IModuleTrigger moduleTrigger,
            IModuleGrouper moduleGrouper)
            : base(userID, coreController, moduleElement, moduleDataAccess, moduleTrigger, moduleGrouper, new MHRS_RuleSetFactory())
        {
            // Set on each instance once the base constructor has run. FK300103 is also the field
            // that cDefaultChartMHRSA fills with the patient ID during PostNew.
            Fields["FK300103"].FieldDetail.ModuleTitleField = 1;
        }

        public override IVerifyType VerifyType
        {
            get
            {
                // Both parts start at Pass. Only VerifyTypeSystem is changed below, so the other
                // part is always Pass.
                cVerifyType verifyType = new cVerifyType(eVerifyType.Pass, eVerifyType.Pass);
                if (ModuleElement.RecordElement.RecordState == eRecordState.New)
                {
                    return verifyType;
                }
                // Maps the code last stored in FK302701 back to a verify type. "312704" (seeded by
                // PostNew) and "312701" (written by Verify on Pass or Warn) give Pass, and
                // "312702" gives Error. Anything else, such as "312703" from an Information or
                // Critical result, gives Information.
                switch (Fields["FK302701"].FieldElements[1][eFieldValueKey.System])
                {
                    case "312704":
                    case "312701":
                        verifyType.VerifyTypeSystem = eVerifyType.Pass;
                        break;
                    case "312702":
                        verifyType.VerifyTypeSystem = eVerifyType.Error;
                        break;
                    default:
                        verifyType.VerifyTypeSystem = eVerifyType.Information;
                        break;
                }
                return verifyType;
            }
        }

        public override void Fill()
        {
            IsNoVerify = false;
            // The first link ID returned for this record's key becomes LinkKey before base.Fill
            // runs, so the later hooks that pass LinkKey on use the link of the loaded record.
            var links = cGetLinkID.Execute(ModuleDataAccess.RecordKey);
            ModuleDataAccess.LinkKey = links[0];
            base.Fill();
        }

        public override IOperationElement PostFill()
        {
            cOperationElement operationElement = new cOperationElement();
            operationElement[eOperationElement.InvalidEditSubmit] = cCheckInvalidLockDownDate.Execute(CoreController.CoreControlDetail.Profile.GetProfileElement(ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.LockDownDate), this);
            operationElement[eOperationElement.IsFileCreate] = CheckFileCreate();
            operationElement[eOperationElement.IsNoVerifyClinicHist] = CheckHistoricalNoVerify();
            operationElement.Import(base.PostFill());

            // These defaults run after the flags are built and base.PostFill has been merged. The
            // coder number goes into FK302603, and SetInputFields stamps the entry date, time and
            // user only when they are not yet set.
            cDefaultCoderNumber.Execute(this, "FK302603");
            SetInputFields();
            DefaultVolume();
            return operationElement;
        }

        public override IOperationElement PreNew()
        {

            // IsNoVerify is cleared here and in Fill. PreEdit, PreSave and PreVerify report its
            // value.
            IsNoVerify = false;
            cOperationElement operationElement = new cOperationElement();
            operationElement[eOperationElement.NeedDefaultChart] = true;
            operationElement.Import(base.PreNew());
            return operationElement;
        }

        public override IOperationElement PostNew(long parentID, long linkID, long enctrID)
        {
            // LinkKey is stored first so that the later steps for this new record use the given
            // link.
            ModuleDataAccess.LinkKey = linkID;

            // Seeds the status fields of a new record. FK302701 "312704" reads as Pass in
            // VerifyType, and FK302703 "312724" matches the fallback code in CheckCompletePrompt.
            // FK302704 "312731" is not "312732", so CheckFileCreate stays false until that field
            // changes. FK300112 and FK300006 receive the record key as text.
            Fields["FK300002"].FieldElements[1][eFieldValueKey.System] = "300000";
            Fields["FK300003"].FieldElements[1][eFieldValueKey.System] = "300001";
            Fields["FK302706"].FieldElements[1][eFieldValueKey.System] = "0";
            Fields["FK302705"].FieldElements[1][eFieldValueKey.System] = "312741";
            Fields["FK302704"].FieldElements[1][eFieldValueKey.System] = "312731";
            Fields["FK302703"].FieldElements[1][eFieldValueKey.System] = "312724";
            Fields["FK302701"].FieldElements[1][eFieldValueKey.System] = "312704";
            Fields["FK300111"].FieldElements[1][eFieldValueKey.System] = "300007";
            Fields["FK300112"].FieldElements[1][eFieldValueKey.System] = ModuleDataAccess.RecordKey.ToString();
            Fields["FK300113"].FieldElements[1][eFieldValueKey.System] = "300052";
            Fields["FK300006"].FieldElements[1][eFieldValueKey.System] = ModuleDataAccess.RecordKey.ToString();

            // Profile elements are applied only when FK300211 parses to a number above zero.
            if (cCommonMethods.ParseLong(Fields["FK300211"].FieldElements[1][eFieldValueKey.System]) > 0)
            {
                SetProfileElements(Fields["FK300211"]);
            }
            
            // parentID is used as the patient ID; cDefaultChartMHRSA does nothing when it is zero
            // or negative.
            cDefaultChartMHRSA.Execute(this, parentID);
            
            cDefaultCoderNumber.Execute(this, "FK302603");
            DefaultVolume();
            SetInputFields();
            return base.PostNew(parentID, linkID, enctrID);
        }

        public override IOperationElement PreEdit()
        {
            cOperationElement operationElement = new cOperationElement();
            operationElement[eOperationElement.InvalidEditSubmit] = cCheckInvalidLockDownDate.Execute(CoreController.CoreControlDetail.Profile.GetProfileElement(ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.LockDownDate), this);
            if (CheckHistoricalNoSave())
            {
                operationElement[eOperationElement.NoEditHistorical] = true;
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
            // Automatic file correction runs only outside batch verification and only when
            // FK302704 is "312732". It happens before any of the checks below read the fields.
            if (!IsBatchVerify && CheckFileCorrectAuto())
            {
                SetFileCorrection();
            }
            cOperationElement operationElement = new cOperationElement();
            operationElement[eOperationElement.InvalidEditSubmit] = cCheckInvalidLockDownDate.Execute(CoreController.CoreControlDetail.Profile.GetProfileElement(ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.LockDownDate), this);
            operationElement[eOperationElement.IsCompletePrompt] = CheckDuplicate();
            // CheckCompletePrompt is also called for its side effects. It writes a progress code
            // into FK302703 and can stamp the completion date through SetComplete or
            // SetFinishDate.
            operationElement[eOperationElement.IsCompletePrompt] = CheckCompletePrompt();
            operationElement[eOperationElement.IsFileCorrectPrompt] = CheckFileCorrectPrompt();
            if (CheckHistoricalNoSave())
            {
                operationElement[eOperationElement.NoEditHistorical] = true;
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
            
            // Extra link commands are added only when the stored status reads as Information (for
            // example FK302701 = "312703") and FK302704 still holds the "312731" value seeded by
            // PostNew.
            if (VerifyType.VerifyTypeSystem == eVerifyType.Information &&
                Fields["FK302704"].FieldElements[1][eFieldValueKey.System] == "312731")
            {
                commands.Import(cSetAssessmentLinkErrorMHRS.Execute(ModuleDataAccess.LinkKey, ModuleDataAccess.RecordKey, Fields["FK300007"].FieldElements[1][eFieldValueKey.System]));
            }

            // SetCurrentFlagMHRS is added on every call. Its @linkID comes from FK300006, which
            // PostNew sets to the record key and cDefaultMHRS overwrites with the link ID.
            cCommand command1 = new cCommand(eCommandType.TextStatement, "SetCurrentFlagMHRS", "");
            command1.Parameters.Include(new cParameter("@linkID", System.Data.DbType.Int64, 0, cCommonMethods.GetFieldValidValue(this, "FK300006")));
            commands.Include(command1);
            return commands;
        }

        public override bool Save()
        {
            // The next assessment date is updated only after base.Save succeeds; a failed base
            // save returns false and skips it.
            if (base.Save())
            {
                cUpdateNextAssessmentDateMHRS.Execute(ModuleDataAccess.LinkKey, ModuleDataAccess.RecordKey, cCommonMethods.GetFieldValidValue(this, "FK300601"));
                return true;
            }
            return false;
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
            operationElement[eOperationElement.InvalidEditSubmit] = cCheckInvalidLockDownDate.Execute(CoreController.CoreControlDetail.Profile.GetProfileElement(ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.LockDownDate), this);
            // When cCheckAssessmentLink0A reports true, idle mode is flagged and the
            // file-correction lock check is skipped. Delete uses the same check to return without
            // deleting.
            if (cCheckAssessmentLink0A.Execute(ModuleDataAccess.LinkKey, ModuleDataAccess.RecordKey))
            {
                operationElement[eOperationElement.IsIdleMode] = true;
            }
            else
            {
                if (CheckFileCorrectDelete())
                {
                    operationElement[eOperationElement.InvalidDeleteLock] = true;
                }
            }
            operationElement.Import(base.PreDelete());
            return operationElement;
        }

        public override void Delete()
        {
            if (cCheckAssessmentLink0A.Execute(ModuleDataAccess.LinkKey, ModuleDataAccess.RecordKey))
            {
                return;
            }
            base.Delete();

            cRecordDeleteMHRS.Execute(this);
        }

        public override void Purge()
        {
            // base.Purge is not called; purging is left entirely to cPurgeMHRS with the record and
            // link keys.
            cPurgeMHRS.Execute(ModuleDataAccess.RecordKey, ModuleDataAccess.LinkKey);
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
            // Both shorter overloads forward to the four-argument version with allowDisableClear
            // set to true; this one uses the module's own Messages.
            return Verify(Messages, verifyLevel, editLibrary, true);
        }

        public override IVerifyType Verify(IMessages messages, eVerifyLevel verifyLevel, eEditLibrary editLibrary)
        {
            return Verify(messages, verifyLevel, editLibrary, true);
        }

        public override IVerifyType Verify(IMessages messages, eVerifyLevel verifyLevel, eEditLibrary editLibrary, bool allowDisableClear)
        {
            // Writes the base result into FK302701 so that the VerifyType getter can report it
            // later without verifying again. For example, Warn stores "312701", which the getter
            // reads as Pass, and Critical stores "312703", which it reads as Information.
            IVerifyType verifyType = base.Verify(messages, verifyLevel, editLibrary, allowDisableClear);
            switch (verifyType.VerifyTypeSystem)
            {
                case eVerifyType.Pass:
                case eVerifyType.Warn:
                    Fields["FK302701"].FieldElements[1][eFieldValueKey.System] = "312701";
                    break;
                case eVerifyType.Error:
                    Fields["FK302701"].FieldElements[1][eFieldValueKey.System] = "312702";
                    break;
                case eVerifyType.Information: // stands for SaveData: no declared member of its own
                case eVerifyType.Critical:
                    Fields["FK302701"].FieldElements[1][eFieldValueKey.System] = "312703";
                    break;
            }

            return verifyType;
        }

        public override void SaveChartDefaultValue()
        {
        }

        public override void SetComplete()
        {
            // Sets the progress code to "312721". The date and time are stamped only when FK302610
            // does not already hold a valid date, so an earlier date is kept; the time is in
            // 24-hour HH:mm form.
            Fields["FK302703"].FieldElements[1][eFieldValueKey.System] = "312721";
            if (!cCommonMethods.IsDate(Fields["FK302610"].FieldElements[1][eFieldValueKey.System]))
            {
                Fields["FK302610"].FieldElements[1][eFieldValueKey.System] = cCommonMethods.GetDateFormatWithBackSlash(DateTime.Now);
                Fields["FK302611"].FieldElements[1][eFieldValueKey.System] = DateTime.Now.ToString("HH:mm");
            }
        }

        public override void SetFileCorrection()
        {
            if (CheckFileCreate())
            {
                Fields["FK302705"].FieldElements[1][eFieldValueKey.System] = "312742";
                Fields["FK300113"].FieldElements[1][eFieldValueKey.System] = "300053";
            }
            // Occurrences are paired by OccurrenceNumber. If occurrence 2 of FK302361 is "1",
            // occurrence 2 of FK302360 becomes "300053" and the others keep their values. This
            // loop runs whether or not CheckFileCreate holds.
            foreach (IFieldElement fieldElement in Fields["FK302360"].FieldElements)
            {
                if (Fields["FK302361"].FieldElements[fieldElement.OccurrenceNumber][eFieldValueKey.System] == "1")
                    fieldElement[eFieldValueKey.System] = "300053";
            }
        }

        #region private methods
        private void SetInputFields()
        {
            // Stamps the entry date, time and current user ID only for module-owned instances
            // whose FK302607 is not yet a valid date, so later fills do not overwrite them.
            if (ModuleOwner == eModuleOwner.Module && !cCommonMethods.IsDate(Fields["FK302607"].FieldElements[1][eFieldValueKey.System]))       
            {
                Fields["FK302607"].FieldElements[1][eFieldValueKey.System] = cCommonMethods.GetDateFormatWithBackSlash(DateTime.Now);
                Fields["FK302608"].FieldElements[1][eFieldValueKey.System] = DateTime.Now.ToString("HH:mm");
                Fields["FK302609"].FieldElements[1][eFieldValueKey.System] = CoreController.CoreControlDetail.User.UserID.ToString();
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
        /// Returns the profile's PromptLoc flag (forced to false for Information) and rewrites
        /// FK302703 from the status last stored by Verify. With Pass, PromptLoc false and FK302703
        /// = "312724", it calls SetComplete, stores "312721" and returns false. With Pass and
        /// PromptLoc true, it stores "312724" and returns true.
        /// </summary>
        private bool CheckCompletePrompt()
        {
            // Instances not owned as Module neither prompt nor change FK302703.
            if (ModuleOwner != eModuleOwner.Module)
            {
                return false;
            }

            bool promptAlways = cCommonMethods.ParseBoolean(CoreController.CoreControlDetail.Profile.GetProfileElement(ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.PromptLoc));
            // This fallback code is kept for Pass when prompting and for verify types not listed
            // below, such as Warn or Critical.
            string progressStatus = "312724";
            switch (VerifyType.VerifyTypeSystem)
            {
                case eVerifyType.Information: // stands for SaveData: no declared member of its own
                    promptAlways = false;
                    progressStatus = "312723";
                    break;
                // Error keeps "312721" if it was already set and otherwise stores "312722". The
                // finish date is stamped only when not prompting and the field's default value is
                // "312721".
                case eVerifyType.Error:
                    if (Fields["FK302703"].FieldElements[1][eFieldValueKey.System] == "312721")
                        progressStatus = "312721";
                    else
                        progressStatus = "312722";
                    if (!promptAlways && Fields["FK302703"].FieldDetail.DefaultValue == "312721")
                        SetFinishDate("FK302610", "FK302611");
                    break;
                case eVerifyType.Pass:
                    if (!promptAlways)
                    {
                        progressStatus = "312721";

                        // SetComplete is skipped only when the code is already "312721" and
                        // FK302610 holds a valid date.
                        if (Fields["FK302703"].FieldElements[1][eFieldValueKey.System] != "312721" ||
                        !cCommonMethods.IsDate(Fields["FK302610"].FieldElements[1][eFieldValueKey.System]))
                        {
                            SetComplete();
                        }
                    }
                    break;
            }
            Fields["FK302703"].FieldElements[1][eFieldValueKey.System] = progressStatus;
            return promptAlways;
        }

        protected override bool CheckFileCreate()
        {
            // File-creation rules apply only when FK302704 is "312732". CheckFileCorrectAuto and
            // CheckFileCorrectDelete return this same test.
            if (Fields["FK302704"].FieldElements[1][eFieldValueKey.System] == "312732")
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
            return cCheckHistoricalVerify.Execute(cCommonMethods.GetClinicSearchDateBase(this).ToString("yyyy/MM/dd"), cCommonMethods.ClinicSubmissionDateMHRS);
        }

        private bool CheckHistoricalNoSave()
        {
            // True only when IsNoVerify is set and the profile's PromptLoc flag is false. PreEdit
            // and PreSave then raise NoEditHistorical instead of passing IsNoVerify on.
            return IsNoVerify && !cCommonMethods.ParseBoolean(CoreController.CoreControlDetail.Profile.GetProfileElement(ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.PromptLoc));
        }
        #endregion
    }

	#endregion

}
