/*
 * Runs Nova Scotia project-field edit 16 21 06 for one occurrence, forwarding the occurrence
 * number and six fields to the method set chosen for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_NS_ProjectField21_16_21_06 : cEdit
    {
        /// <summary>
        /// Registers the edit with cEdit under "16 21 06 NS".
        /// </summary>
        public DAD_NS_ProjectField21_16_21_06(IModule module, bool externalOccurrence)
                : base (module, "16 21 06 NS", externalOccurrence)    
        { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // When the edit is external, the caller's occurrenceNumber is replaced by 0 before the
            // call; for instance, 3 becomes 0.
            if (ExternalOccurrence)
                occurrenceNumber = 0;

            // FK10014 is read with FieldEdit(1), and FK11726 to FK11729 and FK11703 with
            // FieldEdits(); no FK10903 value is passed. If Create returns null, the ?. skips the
            // call and every lookup.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .NS_ProjectField21_16_21_06(messages,
                                            occurrenceNumber,
                                            Module.Fields["FK10014"].FieldEdit(1),
                                            Module.Fields["FK11726"].FieldEdits(),
                                            Module.Fields["FK11727"].FieldEdits(),
                                            Module.Fields["FK11728"].FieldEdits(),
                                            Module.Fields["FK11729"].FieldEdits(),
                                            Module.Fields["FK11703"].FieldEdits()
                    );
        }
    }
}
