/*
 * Runs rule "14 07 05" by passing field FK11508's FieldEdit(1) result to the fiscal-year edit
 * methods.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_BasicOption7_14_07_05 : cEdit
    {
        public DAD_BasicOption7_14_07_05(IModule module, bool externalOccurrence) : base(module, "14 07 05", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // With no method set for the year, ?. skips the call and the field lookup.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.BasicOption7_14_07_05(messages, Module.Fields["FK11508"].FieldEdit(1));
        }
    }
}
