/*
 * Runs Nova Scotia project-field edit 16 01 16 for one occurrence: Validate zeroes the occurrence
 * number for external occurrences, then hands it with seven fields to the fiscal year's method
 * set.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_NS_ProjectField1_16_01_16 : cEdit
    {
        public DAD_NS_ProjectField1_16_01_16(IModule module, bool externalOccurrence)
                : base(module, "16 01 16 NS", externalOccurrence)    
        { }

        public override void Validate(int occurrenceNumber, IMessages messages) 
        {
            // For an external-occurrence edit, 0 replaces whatever occurrenceNumber the caller
            // gave; for example, 2 becomes 0.
            if (ExternalOccurrence)
                occurrenceNumber = 0;

            // FK10014 and FK10903 are passed through FieldEdit(1), while FK11704, FK11723 to
            // FK11725 and FK11703 go through FieldEdits(), in a fixed order. A null from Create
            // skips it all.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .NS_ProjectField1_16_01_16(messages,
                                            occurrenceNumber,
                                            Module.Fields["FK10014"].FieldEdit(1),
                                            Module.Fields["FK10903"].FieldEdit(1),
                                            Module.Fields["FK11704"].FieldEdits(),
                                            Module.Fields["FK11723"].FieldEdits(),
                                            Module.Fields["FK11724"].FieldEdits(),
                                            Module.Fields["FK11725"].FieldEdits(),
                                            Module.Fields["FK11703"].FieldEdits()
                    );
        }
    }
}
