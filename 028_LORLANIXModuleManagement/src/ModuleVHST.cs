/*
 * Specialises cModule for one module type by wrapping each lifecycle hook (fill, new, edit, save,
 * delete, verify) around the base class's cOperationElement result and adding its own flags. The
 * lock-down date check, looked up through the record's profile links, feeds IsRecordSubmit in
 * PostFill, PreEdit, PreSave and PreDelete. PostNew seeds FK2050102 with 2050000, and PreEdit and
 * PreSave test that same value for InvalidEditSubmit. Every field access goes through element 1's
 * System value. Volume work runs only when the profile grants the matching module permissions.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.EditsRules;

namespace LORLANIX.ModuleManagement {
    /// <summary>
    /// Declares no fields of its own: all state lives in the Fields, profile and data-access
    /// members inherited from cModule, which the overrides read and write.
    /// </summary>
    internal class ModuleVHST : cModule {

        #region Constructor [Confirm]
        /// <summary>
        /// Passes a VHST_RuleSetFactory to cModule along with the injected collaborators, then sets
        /// ModuleTitleField to 1 on FK2050106. That step relies on the base constructor having
        /// already made the FK2050106 entry available in Fields.
        /// </summary>
        internal ModuleVHST(long userID, ICoreController coreController, IModuleElement moduleElement, IModuleDataAccess moduleDataAccess,
                                                        IModuleTrigger moduleTrigger, IModuleGrouper moduleGrouper)
            : base(userID, coreController, moduleElement, moduleDataAccess, moduleTrigger, moduleGrouper, new VHST_RuleSetFactory()) {

            //  Title
            Fields["FK2050106"].FieldDetail.ModuleTitleField = 1; //  FK2050106 - MergeCaseID
        }
        #endregion

        #region Properties / Verify [confirm]
        /// <summary>
        /// Builds a new cVerifyType from Idle for both arguments on every read, whatever the record
        /// state is. CheckCompletePrompt switches on its VerifyTypeSystem.
        /// </summary>
        public override IVerifyType VerifyType {
            get {
                eRecordState myRecordState = ModuleElement.RecordElement.RecordState;
                return new cVerifyType(eVerifyType.Idle, eVerifyType.Idle);
            }
        }
        #endregion

        #region Fill / Post Fill [confirm]
        public override void Fill() {
            base.Fill();
        }

        /// <summary>
        /// Starts from the base PostFill result, sets IsRecordSubmit from the lock-down date check,
        /// and then defaults the visit volume with the same DefaultVolume step that PostNew runs.
        /// </summary>
        public override IOperationElement PostFill() {
            IOperationElement operationElement = new cOperationElement();
            operationElement.Import(base.PostFill());

            // This key is set after Import. PreEdit, PreSave and PreDelete instead set their keys
            // in the initializer and import the base result afterwards.
            operationElement[eOperationElement.IsRecordSubmit] =
                                                    cCheckInvalidLockDownDate.Execute(CoreController.CoreControlDetail.Profile.GetProfileElement(
                                                                                ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.LockDownDate), this);
            DefaultVolume();
            
            return operationElement;
        }
        #endregion

        #region New / Post New [confirm]
        /// <summary>
        /// Sets NeedDefaultChart before merging the base PreNew flags. PostNew is where
        /// cDefaultChartVHST applies the chart.
        /// </summary>
        public override IOperationElement PreNew() {
            IOperationElement operationElement = new cOperationElement();

            operationElement[eOperationElement.NeedDefaultChart] = true;

            operationElement.Import(base.PreNew());

            return operationElement;
        }

        /// <summary>
        /// Writes fixed System values into element 1 of six fields, then applies chart defaults for
        /// parentID, then the visit volume, and only last calls base.PostNew. The base result is
        /// returned unchanged, and linkID and enctrID go straight to the base.
        /// </summary>
        public override IOperationElement PostNew(long parentID, long linkID, long enctrID) {
            //  Default values
            Fields["FK2050102"].FieldElements[1][eFieldValueKey.System] = (2050000).ToString();
            // FK2050102, set just above, and FK2050002 both get 2050000. PreEdit and PreSave raise
            // InvalidEditSubmit whenever FK2050102 no longer holds exactly that string.
            Fields["FK2050002"].FieldElements[1][eFieldValueKey.System] = (2050000).ToString();
            Fields["FK2050103"].FieldElements[1][eFieldValueKey.System] = "7046";
            Fields["FK2050506"].FieldElements[1][eFieldValueKey.System] = "0";     //  Flowsheet
            // 7254 is also the status CheckCompletePrompt falls back to when the verify type
            // matches none of its cases.
            Fields["FK2050503"].FieldElements[1][eFieldValueKey.System] = "7254"; //  NotStrtd
            Fields["FK2050502"].FieldElements[1][eFieldValueKey.System] = "5134";

            cDefaultChartVHST.Execute(this, parentID);

            DefaultVolume();

            return base.PostNew(parentID, linkID, enctrID);
        }
        #endregion

        #region Save / Post Save [confirmed]
        /// <summary>
        /// Merges the base PostSave result first, so the deficiency volume update runs only after
        /// the base save handling has returned.
        /// </summary>
        public override IOperationElement PostSave() {
            IOperationElement operationElement = new cOperationElement();
            operationElement.Import(base.PostSave());

            UpdateDeficiencyVolume();

            return operationElement;
        }
        #endregion

        #region Edit / Pre Edit [confirm]
        /// <summary>
        /// InvalidEditSubmit is true whenever FK2050102 differs from 2050000; for example, 2050001
        /// or an empty string both set it. IsRecordSubmit comes from the same lock-down date check
        /// that PostFill uses.
        /// </summary>
        public override IOperationElement PreEdit() {
            IOperationElement operationElement = new cOperationElement {
                [eOperationElement.InvalidEditSubmit] = (Fields["FK2050102"].FieldElements[1][eFieldValueKey.System] != (2050000).ToString()),
                [eOperationElement.IsRecordSubmit] = cCheckInvalidLockDownDate.Execute(CoreController.CoreControlDetail.Profile.GetProfileElement(
                                                                                ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.LockDownDate), this)
            };
            operationElement.Import(base.PreEdit());

            return operationElement;
        }
        #endregion

        #region Save / Pre Save [confirm]
        /// <summary>
        /// Adds the complete-prompt and duplicate flags to PreEdit's two checks.
        /// CheckCompletePrompt also rewrites FK2050503 as a side effect. Both helpers return false
        /// on every path, so those two flags are always false.
        /// </summary>
        public override IOperationElement PreSave() {
            IOperationElement operationElement = new cOperationElement {
                [eOperationElement.InvalidEditSubmit] = (Fields["FK2050102"].FieldElements[1][eFieldValueKey.System] != (2050000).ToString()),
                [eOperationElement.IsRecordSubmit] = cCheckInvalidLockDownDate.Execute(CoreController.CoreControlDetail.Profile.GetProfileElement(
                                                                                ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.LockDownDate), this),
                [eOperationElement.IsCompletePrompt] = CheckCompletePrompt(),
                [eOperationElement.WarnDuplicateRecord] = CheckDuplicate()
            };
            operationElement.Import(base.PreSave());

            return operationElement;
        }
        #endregion

        #region Delete / Pre Delete [confirm]
        /// <summary>
        /// Before delete only the lock-down date check applies; FK2050102 is not tested here.
        /// </summary>
        public override IOperationElement PreDelete() {
            IOperationElement operationElement = new cOperationElement {
                [eOperationElement.IsRecordSubmit] = cCheckInvalidLockDownDate.Execute(CoreController.CoreControlDetail.Profile.GetProfileElement(
                                                                                ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.LockDownDate), this)
            };
            operationElement.Import(base.PreDelete());
            return operationElement;
        }

        /// <summary>
        /// Replaces the base behaviour: base.Purge is not called, and cPurgeVHST receives only the
        /// current RecordKey.
        /// </summary>
        public override void Purge() {
            cPurgeVHST.Execute(ModuleDataAccess.RecordKey);
        }
        #endregion

        #region Verify /Pre Verify [confirm]
        public override IOperationElement PreVerify() {
            IOperationElement operationElement = new cOperationElement();
            operationElement.Import(base.PreVerify());

            return operationElement;
        }
        #endregion

        #region Save As Default Value [confirm]
        /// <summary>
        /// Parses FK2050106, the title field marked in the constructor, to a long with
        /// cCommonMethods.ParseLong and hands it to cSaveChartVHST along with this module.
        /// </summary>
        public override void SaveChartDefaultValue() {
            cSaveChartVHST.Execute(this, cCommonMethods.ParseLong(Fields["FK2050106"].FieldElements[1][eFieldValueKey.System]));
        }
        #endregion

        #region Set Complete [confirm]
        /// <summary>
        /// Called from CheckCompletePrompt's Idle branch, which then writes the same 7251 again
        /// after its switch.
        /// </summary>
        public override void SetComplete() {
            Fields["FK2050503"].FieldElements[1][eFieldValueKey.System] = "7251";      //  Complete 
        }
        #endregion

        //  There is no file correction.
        public override void SetFileCorrection() {
        }

        #region Private
        /// <summary>
        /// Returns false unconditionally, so PreSave's WarnDuplicateRecord is never raised.
        /// </summary>
        private bool CheckDuplicate() {
            return false;
        }

        /// <summary>
        /// Does nothing and returns false unless ModuleOwner is Module. Otherwise it picks
        /// FK2050503's status from VerifyTypeSystem and writes it back. Pass gives 7253. Delete
        /// keeps 7251 if the field already holds it and otherwise gives 7252. Idle gives 7251. Any
        /// other value leaves the initial 7254.
        /// </summary>
        private bool CheckCompletePrompt() {
            if (ModuleOwner != eModuleOwner.Module)
                return false;

            bool checkCompleteOption = false;

            string fileStatusID = "7254";

            switch (VerifyType.VerifyTypeSystem) {
                case eVerifyType.Pass: //  Promote encounter
                    {
                        checkCompleteOption = false;
                        fileStatusID = "7253";
                        break;
                    }
                case eVerifyType.Delete: //  Delete Encounter
                    {
                        if (Fields["FK2050503"].FieldElements[1][eFieldValueKey.System] == "7251")
                            fileStatusID = "7251";
                        else
                            fileStatusID = "7252";

                        break;
                    }
                case eVerifyType.Idle:
                    {
                        // checkCompleteOption is still false here, so this block always runs.
                        if (!checkCompleteOption) {
                            fileStatusID = "7251";

                            if (Fields["FK2050503"].FieldElements[1][eFieldValueKey.System] != "7251")
                                SetComplete();
                        }
                        break;
                    }
            }
            Fields["FK2050503"].FieldElements[1][eFieldValueKey.System] = fileStatusID;
            return checkCompleteOption;
        }

        #region Default Visit Volume [confirm]
        /// <summary>
        /// Runs cDefaultVisitVOL with this module and three field keys only when the profile's
        /// Volumes permission is anything but NONE. Both PostFill and PostNew call it.
        /// </summary>
        private void DefaultVolume() {
            if (CoreController.CoreControlDetail.Profile.ProfileCDKey[eModuleID.Volumes] != eCDKeyPermission.NONE)
                cDefaultVisitVOL.Execute(this, "FK2050106", "FK2050109", "FK2050105");       //  Assessment (VHAR), MergeCaseID, VolumeID (VOL), AcuityID, 
        }
        #endregion

        #region Update Deficiency Volume [confirm]
        /// <summary>
        /// Needs both the Volumes and the ChartDeficiency permissions to be other than NONE. It
        /// then passes RecordKey and FK2050109, parsed as a long, to cUpdateDeficiencyVOL.
        /// FK2050109 is also one of the keys DefaultVolume passes on.
        /// </summary>
        private void UpdateDeficiencyVolume() {
            if (CoreController.CoreControlDetail.Profile.ProfileCDKey[eModuleID.Volumes] != eCDKeyPermission.NONE &&
                CoreController.CoreControlDetail.Profile.ProfileCDKey[eModuleID.ChartDeficiency] != eCDKeyPermission.NONE)

                cUpdateDeficiencyVOL.Execute(ModuleDataAccess.RecordKey, cCommonMethods.ParseLong(Fields["FK2050109"].FieldElements[1][eFieldValueKey.System]));
        }
        #endregion

        #endregion
    }
}
