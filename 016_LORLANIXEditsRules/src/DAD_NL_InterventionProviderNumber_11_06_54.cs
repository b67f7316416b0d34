/*
 * Edit "11 06 54 NL" uses the same inputs as "11 06 54 BC". FK10014 goes with the FK11316,
 * FK11317, FK11304, FK11311, FK11320, FK11323 and FK11309 collections and an occurrence number.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_NL_InterventionProviderNumber_11_06_54 : cEdit
    {
        public DAD_NL_InterventionProviderNumber_11_06_54(IModule module, bool externalOccurrence)
            : base(module, "11 06 54 NL", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // An external occurrence is checked as occurrence 0, so the number passed in is
            // dropped.
            if (ExternalOccurrence)
                occurrenceNumber = 0;
            var mod = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            mod?.NL_InterventionProviderNumber_11_06_54(messages, occurrenceNumber, Module.Fields["FK10014"].FieldEdit(1), Module.Fields["FK11316"].FieldEdits(), Module.Fields["FK11317"].FieldEdits(), Module.Fields["FK11304"].FieldEdits(), Module.Fields["FK11311"].FieldEdits(), Module.Fields["FK11320"].FieldEdits(), Module.Fields["FK11323"].FieldEdits(), Module.Fields["FK11309"].FieldEdits());
        }
    }
}
