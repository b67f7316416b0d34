/*
 * Check ROI 000004 validates the extension-noticed field FK2080809 and the extension-days field
 * FK2080810 together. It reads occurrence 1 of each and ignores the occurrence number passed in.
 * The rule itself lives in the fiscal-year method object from ROI_EditMethodFactory.
 */
using System;
using LORLANIX.ClassInterfaces;
using LORLANIX.Utils.Logging;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    //--------------------------------------------
    // RequestInformationType and Authorization
    //ROI 000004
    public class ROI_ExtensionDays_Check :
    cEdit
    {
        public ROI_ExtensionDays_Check(IModule module, bool externalOccurrence) : base(module, "ROI 000004", externalOccurrence)
        {
        }

        public override void Validate(System.Int32 occurrenceNumber, IMessages messages)
        {
            ROI_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear).ExtensionDays_Check(messages, Module.Fields["FK2080809"].FieldEdit(1), Module.Fields["FK2080810"].FieldEdit(1));
        }
    }

}
