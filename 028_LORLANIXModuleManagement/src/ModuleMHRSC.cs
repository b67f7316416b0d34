using LORLANIX.ClassInterfaces;

namespace LORLANIX.ModuleManagement
{
    /// <summary>
    /// MHRS change in status: an assessment on a stay's link, so it takes its rules from the quarterly MHRSQ (the factory's find for C
    /// is Q's and D's, the chart's current assessment), not from the short stay MHRSS, which starts its own link; MHRSA does the same.
    /// </summary>
    internal class ModuleMHRSC : ModuleMHRSQ
    {
        internal ModuleMHRSC(long userID, ICoreController coreController, IModuleElement moduleElement,
            IModuleDataAccess moduleDataAccess, IModuleTrigger moduleTrigger, IModuleGrouper moduleGrouper)
            : base(userID, coreController, moduleElement, moduleDataAccess, moduleTrigger, moduleGrouper)
        {
        }

        public override IOperationElement PostNew(long parentID, long linkID, long enctrID)
        {
            IOperationElement operationElement = base.PostNew(parentID, linkID, enctrID);
            Fields[FieldKeysMHRS.ModuleID].FieldElements[1][eFieldValueKey.System] = ((int)eModuleID.CurrentMHRSC).ToString();
            return operationElement;
        }
    }
}
