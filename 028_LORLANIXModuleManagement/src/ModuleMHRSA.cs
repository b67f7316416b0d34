using LORLANIX.ClassInterfaces;

namespace LORLANIX.ModuleManagement
{
    /// <summary>
    /// MHRS admission module. MHRSQ's code already reads the MHRSA keys and defaults (cDefaultChartMHRSA), so MHRSA takes its rules from it.
    /// Its New starts the record as the admission (AppID 300000, which the MHRS rules read as the link's admission) of the picked chart,
    /// and the record starts its own link, as MHRSS does.
    /// </summary>
    internal class ModuleMHRSA : ModuleMHRSQ
    {
        internal ModuleMHRSA(long userID, ICoreController coreController, IModuleElement moduleElement,
            IModuleDataAccess moduleDataAccess, IModuleTrigger moduleTrigger, IModuleGrouper moduleGrouper)
            : base(userID, coreController, moduleElement, moduleDataAccess, moduleTrigger, moduleGrouper)
        {
        }

        public override IOperationElement PreNew()
        {
            // An admission starts its link: New asks for the chart, not for the chart's current assessment as MHRSQ's does.
            IOperationElement operationElement = base.PreNew();
            operationElement[eOperationElement.NeedDefaultLink] = false;
            operationElement[eOperationElement.NeedDefaultChart] = true;
            return operationElement;
        }

        public override IOperationElement PostNew(long parentID, long linkID, long enctrID)
        {
            // MHRSQ's New reads the chart from the chart number field and takes its link from a previous assessment.
            Fields[FieldKeysMHRS.ChartNumber].FieldElements[1][eFieldValueKey.System] = parentID.ToString();
            IOperationElement operationElement = base.PostNew(parentID, ModuleDataAccess.RecordKey, enctrID);
            Fields[FieldKeysMHRS.ModuleID].FieldElements[1][eFieldValueKey.System] = ((int)eModuleID.CurrentMHRSA).ToString();
            Fields[FieldKeysMHRS.LinkID].FieldElements[1][eFieldValueKey.System] = ModuleDataAccess.RecordKey.ToString();
            return operationElement;
        }
    }
}
