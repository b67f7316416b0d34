using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Edit "09 01 60a" reads every occurrence of FK11003 and FK10904.
    /// </summary>
    public class DAD_ProviderType_09_01_60_A : cEdit
    {
        public DAD_ProviderType_09_01_60_A(IModule module, bool externalOccurrence) : base(module, "09 01 60a", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if (ExternalOccurrence)
            {
                // With an external occurrence, a zero here makes the rule set report the error
                // once, whatever the count.
                occurrenceNumber = 0; // Mark it as extended occurrence, i.e. you see it only once no matter the quantity 
            }

            // The argument order must match the rule set's signature, because both field lists
            // share one type.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProviderType_09_01_60_A(messages, occurrenceNumber,
       Module.Fields["FK11003"].FieldEdits(),
       Module.Fields["FK10904"].FieldEdits()
       );
        }
    }
}
