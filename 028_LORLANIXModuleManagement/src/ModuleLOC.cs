/*
 * Specializes the generic module lifecycle for LOC records: the constructor gives the base class a
 * LOC rule-set factory, and the overrides hook into the new, fill, edit, save and delete steps.
 * New, PostFill and PostSave each copy the data-access record key into field FK2060001, so that
 * field holds the current key after each of those steps. PreEdit and PreSave put their own check
 * result into an operation element first and then import the base results. IsUpdateValue is
 * cleared by Close, PostFill and Save. The companion trigger class answers false for every field
 * trigger.
 */
using System;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.EditsRules;

namespace LORLANIX.ModuleManagement
{
    internal class ModuleLOC : cModule
    {
        internal ModuleLOC(
          long userID,
          ICoreController coreController,
          IModuleElement moduleElement,
          IModuleDataAccess moduleDataAccess,
          IModuleTrigger moduleTrigger,
          IModuleGrouper moduleGrouper)
        : base(
            userID,
            coreController,
            moduleElement,
            moduleDataAccess,
            moduleTrigger,
            moduleGrouper,
            new LOC_RuleSetFactory()) { }

        /// <summary>
        /// Builds a new verify-type object on every read, with Idle in both positions.
        /// </summary>
        public override IVerifyType VerifyType
        {
            get { return new cVerifyType(eVerifyType.Idle, eVerifyType.Idle); }
        }

        public override void Close()
        {
            // The update flag is reset before the base close logic runs.
            this.IsUpdateValue = false;
            base.Close();
        }

        public override void New()
        {
            base.New();
            // Because this runs after base.New(), the key overwrites whatever the base set in
            // element 1 of FK2060001; it is stored as its decimal string form.
            this.Fields["FK2060001"].FieldElements[1][eFieldValueKey.System] = this.ModuleDataAccess.RecordKey.ToString();
        }

        public override IOperationElement PostFill()
        {
            this.Fields["FK2060001"].FieldElements[1][eFieldValueKey.System] = this.ModuleDataAccess.RecordKey.ToString();

            cOperationElement operationElement = new cOperationElement();

            this.DefaultCoderNumber();

            // PostFill returns an empty operation element and, unlike PostSave and PreDelete, does
            // not call its base version.
            this.IsUpdateValue = false;

            return operationElement;
        }



        public override IOperationElement PostNew(long parentID, long linkID, long enctrID)
        {
            return base.PostNew(parentID, linkID, enctrID);
        }

        public override IOperationElement PreEdit()
        {
            // The lock-down-date check result is stored under the WarnDuplicateRecord key; the
            // lock-down date is looked up through this record's profile element links.
            cOperationElement operationElement = new cOperationElement
            {
                [eOperationElement.WarnDuplicateRecord] = cCheckInvalidLockDownDate.Execute(this.CoreController.CoreControlDetail.Profile.GetProfileElement(this.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.LockDownDate), this),
            };

            // Base pre-edit results are merged in after the local check.
            operationElement.Import(base.PreEdit());

            return operationElement;
        }

        public override IOperationElement PreSave()
        {
            // Element 1 of FK2060014 is parsed as the hospital link ID, which is then checked
            // against the core control detail.
            long hospitalLinkID = cCommonMethods.ParseLong(this.Fields["FK2060014"].FieldElements[1][eFieldValueKey.System]);

            cOperationElement operationElement = new cOperationElement
            {
                [eOperationElement.InvalidHospitalLink] = cCheckInvalidHospitalLink.Execute(this.CoreController.CoreControlDetail, hospitalLinkID),
            };

            operationElement.Import(base.PreSave());

            return operationElement;
        }

        public override bool Save()
        {
            // Save does not call base.Save(); it only clears the update flag, raises an Edit
            // record state and reports success.
            this.IsUpdateValue = false;
            this.OnUpdateRecordState(eRecordState.Edit);
            return true;
        }

        public override IOperationElement PostSave()
        {
            this.Fields["FK2060001"].FieldElements[1][eFieldValueKey.System] = this.ModuleDataAccess.RecordKey.ToString();

            cOperationElement operationElement = new cOperationElement();

            operationElement.Import(base.PostSave());

            return operationElement;
        }

        public override IOperationElement PreDelete()
        {
            cOperationElement operationElement = new cOperationElement();

            operationElement.Import(base.PreDelete());
            return operationElement;
        }


        public override void Purge()
        {
        }

        public override void SaveChartDefaultValue()
        {
        }

        public override void SetComplete()
        {
        }

        public override void SetFileCorrection()
        {
        }

        private void DefaultCoderNumber()
        {
        }

        protected override void SetRecordElementsFill()
        {
            IRecordElement recordElement = this.ModuleElement.RecordElement;

            // Stamps the local machine time at the moment the record elements are filled.
            recordElement.SearchDate = DateTime.Now;

            // set the other multioccurrence counts incase a future field enhancement. not required currently. ticket #42629
             this.SetMultiOccurrenceCounts();
        }

        private void SetMultiOccurrenceCounts()
        {
        }
    }

    internal class cModuleTriggerLOC : IModuleTrigger
    {
        internal cModuleTriggerLOC()
        {
        }

        /// <summary>
        /// Ignores both arguments and always returns false.
        /// </summary>
        public bool Execute(eFieldTrigger fieldTrigger, IModule module)
        {
            return false;
        }
    }
}
