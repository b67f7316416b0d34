/*
 * Runs the Nova Scotia intervention-provider-number edit for one occurrence: Validate rewrites the
 * occurrence number for external occurrences, then hands it with eight fields to the fiscal year's
 * method set.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_NS_InterventionProviderNumber_11_06_54 : cEdit
    {
        public DAD_NS_InterventionProviderNumber_11_06_54(IModule module, bool externalOccurrence)
            : base(module, "11 06 54 NS", externalOccurrence) 
        { }

        public override void Validate(int occurrenceNumber, IMessages messages) 
        { 
            // For an external-occurrence edit, the caller's occurrenceNumber is discarded and 0 is
            // forwarded; a call with 3 therefore passes 0, while a non-external edit passes 3
            // unchanged.
            if (ExternalOccurrence)
                occurrenceNumber = 0;

            // The occurrence number comes right after messages. FK10014 is read with FieldEdit(1)
            // and the seven intervention fields with FieldEdits(), all in a fixed order. A null
            // from Create skips the whole call.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .NS_InterventionProviderNumber_11_06_54(
                            messages,
                            occurrenceNumber,
                            Module.Fields["FK10014"].FieldEdit(1),
                            Module.Fields["FK11316"].FieldEdits(),
                            Module.Fields["FK11317"].FieldEdits(),
                            Module.Fields["FK11304"].FieldEdits(),
                            Module.Fields["FK11311"].FieldEdits(),
                            Module.Fields["FK11320"].FieldEdits(),
                            Module.Fields["FK11323"].FieldEdits(),
                            Module.Fields["FK11309"].FieldEdits()
                    );
        }
    }
}
