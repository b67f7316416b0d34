/*
 * Checks edit "03 15 51 BC" by passing FK10014 and FK10215 to the edit methods picked for the
 * record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_BC_Ancillary15_03_15_51 : cEdit
    {
        public DAD_BC_Ancillary15_03_15_51(IModule module, bool externalOccurrence)
            : base(module, "03 15 51 BC", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            var mod = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // occurrenceNumber is ignored here. When Create returns null, the null-conditional
            // call skips the edit and no message is added.
            mod?.BC_Ancillary15_03_15_51(messages, Module.Fields["FK10014"].FieldEdit(1), Module.Fields["FK10215"].FieldEdit(1));
        }
    }
}
