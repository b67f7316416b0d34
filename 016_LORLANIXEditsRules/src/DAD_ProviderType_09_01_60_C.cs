using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Edit "09 01 60c" passes the occurrence number and every occurrence of FK11003 and FK10904.
    /// </summary>
    public class DAD_ProviderType_09_01_60_C : cEdit
    {
        public DAD_ProviderType_09_01_60_C(IModule module, bool externalOccurrence) : base(module, "09 01 60c", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if (ExternalOccurrence)
            {
                // A zero makes an external occurrence report at most once per record.
                occurrenceNumber = 0; // Mark it as extended occurrence, i.e. you see it only once no matter the quantity 
            }

            // When no rule set exists for the fiscal year, nothing is validated and no message is
            // added.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProviderType_09_01_60_C(messages, occurrenceNumber,
       Module.Fields["FK11003"].FieldEdits(),
       Module.Fields["FK10904"].FieldEdits()
       );
        }
    }
}
