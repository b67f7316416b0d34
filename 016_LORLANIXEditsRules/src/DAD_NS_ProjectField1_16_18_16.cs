/*
 * Runs Nova Scotia project-field edit 16 18 16 for one occurrence: the occurrence number is zeroed
 * for external occurrences, then passed with seven fields to the fiscal year's method set.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_NS_ProjectField1_16_18_16 : cEdit
    {
        /// <summary>
        /// Callers must supply externalOccurrence; it decides whether the occurrence number passes
        /// through.
        /// </summary>
        public DAD_NS_ProjectField1_16_18_16(IModule module, bool externalOccurrence)
                : base(module, "16 18 16 NS", externalOccurrence)    
        { }

        public override void Validate(int occurrenceNumber, IMessages messages) 
        { 
            // An external-occurrence edit forwards 0, so a caller's 1 or 7 both arrive as 0.
            if (ExternalOccurrence)
                occurrenceNumber = 0;

            // The argument list matches that of edit 16 01 16 field for field; only the method
            // called differs. FieldEdit(1) serves FK10014 and FK10903, FieldEdits() the rest. A
            // null from Create skips everything.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .NS_ProjectField1_16_18_16(messages,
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
