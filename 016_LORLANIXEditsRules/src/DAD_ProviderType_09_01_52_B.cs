using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Edit "09 01 52b" reports without an occurrence number. Only the field lists reach the rule
    /// set.
    /// </summary>
    public class DAD_ProviderType_09_01_52_B : cEdit
    {
        public DAD_ProviderType_09_01_52_B(IModule module, bool externalOccurrence) : base(module, "09 01 52b", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if (ExternalOccurrence)
            {
                // This zero affects only the local value, because the call below never passes it.
                occurrenceNumber = 0; // Mark it as extended occurrence, i.e. you see it only once no matter the quantity 
            }

            // FK11003 must come first. Both arguments are field lists, so the compiler cannot
            // catch a swap.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProviderType_09_01_52_B(messages,
        Module.Fields["FK11003"].FieldEdits(),
        Module.Fields["FK10904"].FieldEdits()
        );
        }
    }
}
