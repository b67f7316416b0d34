/*
 * Checks edit "09 03 05 NL" by passing FK10014 and the FK11005 and FK11003 collections, with an
 * occurrence number, to the fiscal-year edit methods.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_NL_ProviderService_09_03_05 : cEdit
    {
        public DAD_NL_ProviderService_09_03_05(IModule module, bool externalOccurrence)
            : base(module, "09 03 05 NL", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // For an external occurrence, the rule is always given occurrence 0.
            if (ExternalOccurrence)
                occurrenceNumber = 0;
            var mod = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            mod?.NL_ProviderService_09_03_05(messages, occurrenceNumber, Module.Fields["FK10014"].FieldEdit(1), Module.Fields["FK11005"].FieldEdits(), Module.Fields["FK11003"].FieldEdits());
        }
    }
}
