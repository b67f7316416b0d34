using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Edit "09 01 52c" has no occurrence number, so its errors are not bound to one occurrence.
    /// </summary>
    public class DAD_ProviderType_09_01_52_C : cEdit
    {
        public DAD_ProviderType_09_01_52_C(IModule module, bool externalOccurrence) : base(module, "09 01 52c", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if (ExternalOccurrence)
            {
                // This zero affects only the local value, because the call below never passes it.
                occurrenceNumber = 0; // Mark it as extended occurrence, i.e. you see it only once no matter the quantity 
            }

            // The order FK11003, then FK10904, must match the rule set's parameters.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProviderType_09_01_52_C(messages,
       Module.Fields["FK11003"].FieldEdits(),
       Module.Fields["FK10904"].FieldEdits()
       );
        }
    }
}
