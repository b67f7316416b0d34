/*
 * Runs Nova Scotia project-field edit 16 01 16 C for one occurrence, forwarding the occurrence
 * number and four fields to the method set for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Edit "16 01 16 C NS".
    /// </summary>
    public class DAD_NS_ProjectField1_16_01_16_C : cEdit
    {
        /// <summary>
        /// Callers must supply externalOccurrence; it decides below whether the occurrence number
        /// is kept.
        /// </summary>
        public DAD_NS_ProjectField1_16_01_16_C(IModule module, bool externalOccurrence)
                : base (module, "16 01 16 C NS", externalOccurrence)     
        { }

        public override void Validate(int occurrenceNumber, IMessages messages) 
        {
            // When the edit is external, the occurrence number forwarded is 0; otherwise the
            // caller's value, say 4, passes through unchanged.
            if (ExternalOccurrence)
                occurrenceNumber = 0;

            // This is the shortest of the 16 01 16 variants: FK10014 and FK10903 through
            // FieldEdit(1), then FK11704 and FK11703 through FieldEdits(). A null from Create
            // skips the call.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .NS_ProjectField1_16_01_16_C(messages,
                                                occurrenceNumber,
                                                Module.Fields["FK10014"].FieldEdit(1),
                                                Module.Fields["FK10903"].FieldEdit(1),
                                                Module.Fields["FK11704"].FieldEdits(),
                                                Module.Fields["FK11703"].FieldEdits()
                    );
        }
    }
}
