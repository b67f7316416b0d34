/*
 * Runs Nova Scotia project-field edit 16 18 06 for one occurrence, forwarding the occurrence
 * number and five fields to the method set for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_NS_ProjectField1_16_18_06 : cEdit
    {
        /// <summary>
        /// Registers the edit with cEdit as "16 18 06 NS".
        /// </summary>
        public DAD_NS_ProjectField1_16_18_06(IModule module, bool externalOccurrence)
                : base (module, "16 18 06 NS", externalOccurrence) 
        { }

        public override void Validate(int occurrenceNumber, IMessages messages) 
        { 
            // For an external occurrence, 0 is forwarded in place of the caller's number.
            if (ExternalOccurrence)
                occurrenceNumber = 0;

            // Unlike edit 16 18 16, this call passes no FK10903 and no FK11704: only FK10014, then
            // FK11723 to FK11725 and FK11703 as full sets. A null from Create skips it.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .NS_ProjectField1_16_18_06(messages,
                                            occurrenceNumber,
                                            Module.Fields["FK10014"].FieldEdit(1),
                                            Module.Fields["FK11723"].FieldEdits(),
                                            Module.Fields["FK11724"].FieldEdits(),
                                            Module.Fields["FK11725"].FieldEdits(),
                                            Module.Fields["FK11703"].FieldEdits()
                    );
        }
    }
}
