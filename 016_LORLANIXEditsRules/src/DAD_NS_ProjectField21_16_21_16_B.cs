/*
 * Runs Nova Scotia project-field edit 16 21 16 B for one occurrence, forwarding the occurrence
 * number and seven fields to the method set for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_NS_ProjectField21_16_21_16_B : cEdit
    {
        /// <summary>
        /// Hands the module, the code string and externalOccurrence to cEdit unchanged.
        /// </summary>
        public DAD_NS_ProjectField21_16_21_16_B(IModule module, bool externalOccurrence)
                : base(module, "16 21 16 NS", externalOccurrence)    
        { }

        public override void Validate(int occurrenceNumber, IMessages messages) 
        { 
            // An external-occurrence edit forwards 0 in place of the caller's occurrenceNumber; a
            // non-external one passes it through unchanged, for example 6 stays 6.
            if (ExternalOccurrence)
                occurrenceNumber = 0;

            // FK10014 is the only field read with FieldEdit(1); FK10903, FK11726 to FK11729 and
            // FK11703 are all passed through FieldEdits(), and FK11705 is not passed. A null from
            // Create means nothing is read or reported.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .NS_ProjectField21_16_21_16_B(messages,
                                                occurrenceNumber,
                                                Module.Fields["FK10014"].FieldEdit(1),
                                                Module.Fields["FK10903"].FieldEdits(),
                                                Module.Fields["FK11726"].FieldEdits(),
                                                Module.Fields["FK11727"].FieldEdits(),
                                                Module.Fields["FK11728"].FieldEdits(),
                                                Module.Fields["FK11729"].FieldEdits(),
                                                Module.Fields["FK11703"].FieldEdits()
                    );
        }
    }
}
