/*
 * Validates edit "13 02 08 BC" by passing FK10014 and the FK11403 collection, with an occurrence
 * number, to the edit methods DAD_EditMethodFactory returns for the fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_BC_SpecialCareUnit_13_02_08_2015 : cEdit
    {
        public DAD_BC_SpecialCareUnit_13_02_08_2015(IModule module, bool externalOccurrence)
            : base(module, "13 02 08 BC", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // For an external occurrence, the number becomes 0 before the call.
            if (ExternalOccurrence)
                occurrenceNumber = 0;
            var mod = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            mod?.BC_SpecialCareUnit_13_02_08_2015(messages, occurrenceNumber, Module.Fields["FK10014"].FieldEdit(1), Module.Fields["FK11403"].FieldEdits());
        }
    }
}
