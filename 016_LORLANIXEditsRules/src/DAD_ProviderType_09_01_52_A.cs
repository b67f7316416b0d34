using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Edit "09 01 52a" takes no occurrence number. The zeroing below therefore has no effect on
    /// the call.
    /// </summary>
    public class DAD_ProviderType_09_01_52_A : cEdit
    {
        public DAD_ProviderType_09_01_52_A(IModule module, bool externalOccurrence) : base(module, "09 01 52a", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if (ExternalOccurrence)
            {
                // This zero affects only the local value, because the call below never passes it.
                occurrenceNumber = 0; // Mark it as extended occurrence, i.e. you see it only once no matter the quantity 
            }

            // The lists go in the order FK11003, then FK10904. Swapping them would check the wrong
            // fields with no compile error.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProviderType_09_01_52_A(messages,
       Module.Fields["FK11003"].FieldEdits(),
       Module.Fields["FK10904"].FieldEdits()
       );
        }
    }
}
