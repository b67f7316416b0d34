/*
 * Runs Nova Scotia project-field edit 16 00 57 for one occurrence, forwarding the occurrence
 * number and three fields to the method set for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_NS_ProjectField_16_00_57 : cEdit
    {
        public DAD_NS_ProjectField_16_00_57(IModule module, bool externalOccurrence)
                : base (module, "16 00 57 NS", externalOccurrence)    
        { }

        public override void Validate(int occurrenceNumber, IMessages messages) 
        { 
            // External-occurrence edits forward 0 rather than the caller's occurrence number.
            if (ExternalOccurrence)
                occurrenceNumber =0;

            // FK10014 goes through FieldEdit(1), while FK10903 and FK11703 go through
            // FieldEdits(), after messages and the occurrence number. If Create returns null, the
            // call and all three lookups are skipped.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .NS_ProjectField_16_00_57(messages, 
                                            occurrenceNumber, 
                                            Module.Fields["FK10014"].FieldEdit(1), 
                                            Module.Fields["FK10903"].FieldEdits(), 
                                            Module.Fields["FK11703"].FieldEdits()
                    );
        }
    }
}
