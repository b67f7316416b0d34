/*
 * Checks edit "11 06 54 BC" for one occurrence. FK10014 goes as a single value, and seven
 * repeating field collections follow it, to the edit methods DAD_EditMethodFactory picks by fiscal
 * year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_BC_InterventionProviderNumber_11_06_54_2015 : cEdit
    {
        public DAD_BC_InterventionProviderNumber_11_06_54_2015(IModule module, bool externalOccurrence)
            : base(module, "11 06 54 BC", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // When this is an external occurrence, the index is forced to 0 before the call, so
            // the caller's occurrenceNumber has no effect.
            if (ExternalOccurrence)
                occurrenceNumber = 0;
            var mod = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            mod?.BC_InterventionProviderNumber_11_06_54_2015(messages, occurrenceNumber, Module.Fields["FK10014"].FieldEdit(1), Module.Fields["FK11316"].FieldEdits(), Module.Fields["FK11317"].FieldEdits(), Module.Fields["FK11304"].FieldEdits(), Module.Fields["FK11311"].FieldEdits(), Module.Fields["FK11320"].FieldEdits(), Module.Fields["FK11323"].FieldEdits(), Module.Fields["FK11309"].FieldEdits());
        }
    }
}
