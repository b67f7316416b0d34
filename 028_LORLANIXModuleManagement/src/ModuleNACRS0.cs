using LORLANIX.ClassInterfaces;

namespace LORLANIX.ModuleManagement
{
    /// <summary>
    /// NACRS0 record module (id from the factory's module element). It shares the NACRS field set, edits and status codes of its sibling NACRS1, which the factory also builds without a grouper.
    /// </summary>
    internal class ModuleNACRS0 : ModuleNACRS1
    {
        internal ModuleNACRS0(long userID, ICoreController coreController, IModuleElement moduleElement,
            IModuleDataAccess moduleDataAccess, IModuleTrigger moduleTrigger, IModuleGrouper moduleGrouper)
            : base(userID, coreController, moduleElement, moduleDataAccess, moduleTrigger, moduleGrouper)
        {
        }

        /// <summary>
        /// A new record of this module is a Clinic Lite record: its module id, link and lite status as the change to NACRS
        /// Clinic Lite writes them (031 cMenuActionNACRS), which the level 0 submission load selects on (IsLiteSubmit 4550).
        /// </summary>
        public override IOperationElement PostNew(long parentID, long linkID, long enctrID)
        {
            IOperationElement operations = base.PostNew(parentID, linkID, enctrID);
            Fields["FK30003"].FieldElements[1][eFieldValueKey.System] = ((int)eModuleID.CurrentNACRS0).ToString();
            Fields["FK30004"].FieldElements[1][eFieldValueKey.System] = "7004";
            Fields["FK32309"].FieldElements[1][eFieldValueKey.System] = "4550";
            return operations;
        }

        /// <summary>
        /// A submitted level 0 visit is IsFileCreate 4002 (031 FC_NACRS0_CIHI_SubmitData) and its pending correction 4012 (the
        /// level 0 correction file's selection, 001 cFileLayoutCorrectCIHI_NACRS0; 028 cRecordDelete and 031
        /// cReSetModuleFlags_NACRS pair them so), not level 1's 4003 and 4015: its save, delete and Set Correction Pending mark it.
        /// </summary>
        protected override bool CheckFileCreate() => Fields["FK32304"].FieldElements[1][eFieldValueKey.System] == "4002";

        public override void SetFileCorrection()
        {
            if (!IsBatchVerify && CheckFileCreate())
            {
                Fields["FK32305"].FieldElements[1][eFieldValueKey.System] = "4012";
            }
        }
    }
}
