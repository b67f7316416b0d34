/*
 * Runs the volume record's lifecycle hooks on top of cModule. The constructor passes a
 * VOL_RuleSetFactory to the base class, and each Pre/Post override builds its own operation flags
 * and then imports the base class's result into them. New records get their patient fields seeded
 * by cDefaultChartVOL. Edits, saves and deletes are each checked against the lockdown-date profile
 * value. Delete stops unless its location check passes; otherwise it purges the volume's rows
 * through cPurgeVOL before calling the base delete.
 */
using System.Windows.Forms;
using C = LORLANIX.ClassInterfaces;
using grouper = LORLANIX.GrouperEngine;
using RuleSet = LORLANIX.EditsRules;

namespace LORLANIX.ModuleManagement
{
    internal class ModuleVOL : cModule
    {
        internal ModuleVOL(long userID, C.ICoreController coreController, C.IModuleElement moduleElement, C.IModuleDataAccess moduleDataAccess, C.IModuleTrigger moduleTrigger, C.IModuleGrouper moduleGrouper)
            : base(userID, coreController, moduleElement, moduleDataAccess, moduleTrigger, moduleGrouper, new RuleSet.VOL_RuleSetFactory())
        {
            // FK2040104 is the field that PostNew fills with the patient ID and that
            // SaveChartDefaultValue reads back; here it is flagged as the module's title field.
            this.Fields["FK2040104"].FieldDetail.ModuleTitleField = 1;
        }
        public override C.IVerifyType VerifyType
        {
            get
            {
                C.eRecordState recordState = this.ModuleElement.RecordElement.RecordState;
                // Both arguments are Idle, so every call reports the same verify type.
                return new cVerifyType(C.eVerifyType.Idle, C.eVerifyType.Idle);
            }
        }

        public override void Fill()
        {
            base.Fill();
        }
        public override void Delete()
        {
            // Compares the location IDs in FK2040305 and FK2040303. A positive FK2040305 that
            // differs from FK2040303 shows a message and stops the delete, and no rows are
            // touched. Example: 12 and 7 stops here, while 0 and 7, or 7 and 7, goes on to the
            // purge.
            long permanentLocationID = Common.cCommonMethods.ParseLong(this.Fields["FK2040303"].FieldElements[1][C.eFieldValueKey.System]);
            long parentLocationID = Common.cCommonMethods.ParseLong(this.Fields["FK2040305"].FieldElements[1][C.eFieldValueKey.System]);
            if (parentLocationID > 0 && parentLocationID != permanentLocationID)
            {
                MessageBox.Show("Cannot purge this volume. Volume is not in Permanent Location", "Chart Volume", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            // Purge removes the volume's rows first, keyed on the same RecordKey, and only then
            // does the base delete run.
            Purge();
            base.Delete();
        }
        public override C.IOperationElement PreNew()
        {
            C.IOperationElement opElement = new cOperationElement();
            // The default-chart flag is set before the base flags are imported into the same
            // element.
            opElement[C.eOperationElement.NeedDefaultChart] = true;
            opElement.Import(base.PreNew());
            return opElement;
        }
        public override C.IOperationElement PostNew(long parentID, long linkID, long enctrID)
        {
            // These steps run before base.PostNew. FK2040306 is disabled, FK2040112 starts at "0",
            // and cDefaultChartVOL stores parentID in FK2040104 and copies patient values into
            // blank fields. A parentID of zero or less leaves those fields unchanged.
            this.Fields["FK2040306"].FieldElements[1].FieldEnabled = C.eFieldEnabled.Disable;
            this.Fields["FK2040112"].FieldElements[1][C.eFieldValueKey.System] = "0";
            cDefaultChartVOL.Execute(this, parentID);
            return base.PostNew(parentID, linkID, enctrID);
        }
        public override C.IOperationElement PreEdit()
        {
            C.IOperationElement opElement = new cOperationElement();
            // The lockdown date is resolved through cProfile.GetProfileElement for this record's
            // profile links, which tries user, institution, hospital and region values in turn
            // before a built-in default.
            opElement[C.eOperationElement.InvalidOperationAccess] = cCheckInvalidLockDownDate.Execute(this.CoreController.CoreControlDetail.Profile.GetProfileElement(this.ModuleElement.RecordProfileLinks.ProfileElementLinks, C.eProfileElement.LockDownDate), this);
            opElement.Import(base.PreEdit());
            return opElement;
        }
        public override C.IOperationElement PreSave()
        {
            // Once FK2040305 holds a non-blank value it is disabled; PostFill applies the same
            // rule when a record is loaded.
            if (Fields["FK2040305"].FieldElements[1][C.eFieldValueKey.System].Trim().Length > 0)
            {
                Fields["FK2040305"].FieldElements[1].FieldEnabled = C.eFieldEnabled.Disable;
            }

            C.IOperationElement opElement = new cOperationElement();
            opElement[C.eOperationElement.InvalidOperationAccess] = cCheckInvalidLockDownDate.Execute(this.CoreController.CoreControlDetail.Profile.GetProfileElement(this.ModuleElement.RecordProfileLinks.ProfileElementLinks, C.eProfileElement.LockDownDate), this);
            opElement[C.eOperationElement.WarnDuplicateRecord] = CheckDuplicate();
            opElement.Import(base.PreSave());
            return opElement;
        }
        public override C.IOperationElement PreDelete()
        {
            C.IOperationElement opElement = new cOperationElement();
            opElement[C.eOperationElement.InvalidOperationAccess] = cCheckInvalidLockDownDate.Execute(this.CoreController.CoreControlDetail.Profile.GetProfileElement(this.ModuleElement.RecordProfileLinks.ProfileElementLinks, C.eProfileElement.LockDownDate), this);
            opElement.Import(base.PreDelete());
            return opElement;
        }
        public override void Purge()
        {
            // Deletes by ModuleDataAccess.RecordKey; Delete calls this only after its location
            // check passes, and before base.Delete.
            cPurgeVOL.Execute(this.ModuleDataAccess.RecordKey);
        }
        public override C.IOperationElement PreVerify()
        {
            C.IOperationElement opElement = new cOperationElement();
            opElement.Import(base.PreVerify());
            return opElement;
        }
        public override void SaveChartDefaultValue()
        {
            // The patient ID passed on is the one PostNew stored in FK2040104.
            cSaveChartVOL.Execute(this, Common.cCommonMethods.ParseLong(Fields["FK2040104"].FieldElements[1][C.eFieldValueKey.System]));
        }
        public override void SetComplete()
        {
        }
        public override void SetFileCorrection()
        {
        }
        public override C.IOperationElement PostFill()
        {
            // A non-blank FK2040305 is disabled as the record loads. FK2040306 is disabled on
            // every load, matching PostNew.
            string dCIndicator = Fields["FK2040305"].FieldElements[1][C.eFieldValueKey.System];
            if(dCIndicator.Trim().Length > 0)
            {
                Fields["FK2040305"].FieldElements[1].FieldEnabled = C.eFieldEnabled.Disable;
            }

            Fields["FK2040306"].FieldElements[1].FieldEnabled = C.eFieldEnabled.Disable;
            C.IOperationElement opElement = new cOperationElement();
            opElement.Import(base.PostFill());
            return opElement;
        }
        private bool CheckDuplicate()
        {
            return false;
        }

    }
}
