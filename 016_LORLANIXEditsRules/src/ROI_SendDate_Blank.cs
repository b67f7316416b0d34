/*
 * Check ROI 000003 on the item send date. It passes the occurrence number, occurrence 1 of
 * FK2080904 and every occurrence of FK2080906 to the fiscal-year method object, so the rule can
 * look across all send entries.
 */
using System;
using LORLANIX.ClassInterfaces;
using LORLANIX.Utils.Logging;


namespace LORLANIX.EditsRules
{
    public class ROI_SendDate_Blank :
    cEdit
    {
        public ROI_SendDate_Blank(IModule module, bool externalOccurrence) : base(module, "ROI 000003", externalOccurrence)
        {
        }

        public override void Validate(System.Int32 occurrenceNumber, IMessages messages)
        {
            ROI_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear).SendDate_CheckBlank(messages, occurrenceNumber, Module.Fields["FK2080904"].FieldEdit(1),
                    Module.Fields["FK2080906"].FieldEdits());
        }
    }

}
