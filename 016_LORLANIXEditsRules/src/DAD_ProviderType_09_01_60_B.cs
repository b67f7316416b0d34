using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Edit "09 01 60b" passes the occurrence number along with all occurrences of FK11003 and
    /// FK10904.
    /// </summary>
    public class DAD_ProviderType_09_01_60_B : cEdit
    {
        public DAD_ProviderType_09_01_60_B(IModule module, bool externalOccurrence) : base(module, "09 01 60b", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if (ExternalOccurrence)
            {
                // A zero collapses repeated external occurrences into a single reported error.
                occurrenceNumber = 0; // Mark it as extended occurrence, i.e. you see it only once no matter the quantity 
            }

            // A null from the factory for an unsupported fiscal year silently skips the edit.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProviderType_09_01_60_B(messages, occurrenceNumber,
       Module.Fields["FK11003"].FieldEdits(),
       Module.Fields["FK10904"].FieldEdits()
       );
        }
    }
}
