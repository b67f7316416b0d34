/*
 * Runs Nova Scotia project-number edit 16 99 08 for one occurrence, using FK10014 and FK11703.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_NS_ProjectNumber_16_99_08 : cEdit
    {
        public DAD_NS_ProjectNumber_16_99_08(IModule module, bool externalOccurrence)
                : base (module, "16 99 08 NS", externalOccurrence)    
        { }

        public override void Validate(int occurrenceNumber, IMessages messages) 
        { 
            // For an external occurrence, 0 replaces the caller's occurrenceNumber.
            if (ExternalOccurrence)
                occurrenceNumber = 0;

            // The arguments are messages, the occurrence number, FK10014 through FieldEdit(1) and
            // FK11703 through FieldEdits(); a null from Create skips the call.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .NS_ProjectNumber_16_99_08(messages, occurrenceNumber, Module.Fields["FK10014"].FieldEdit(1), Module.Fields["FK11703"].FieldEdits());
        }
    }
}
