/*
 * Runs rule "14 01 05" by handing field FK11502's FieldEdit(1) result to the fiscal-year edit
 * methods.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_BasicOption1_14_01_05 : cEdit
    {
        public DAD_BasicOption1_14_01_05(IModule module, bool externalOccurrence) : base(module, "14 01 05", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // When the factory returns null, ?. skips the call and its field lookup.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.BasicOption1_14_01_05(messages, Module.Fields["FK11502"].FieldEdit(1));
        }
    }
}
