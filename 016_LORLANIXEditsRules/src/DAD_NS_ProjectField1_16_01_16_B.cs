/*
 * Runs Nova Scotia project-field edit 16 01 16 B for one occurrence, forwarding the occurrence
 * number and five fields to the fiscal year's method set.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_NS_ProjectField1_16_01_16_B : cEdit
    {
        /// <summary>
        /// The code "16 01 16 B NS" puts the variant letter before the province, unlike the "NS B"
        /// codes of the obstetric edits.
        /// </summary>
        public DAD_NS_ProjectField1_16_01_16_B(IModule module, bool externalOccurrence)
                : base(module, "16 01 16 B NS", externalOccurrence)
        { }

        public override void Validate(int occurrenceNumber, IMessages messages) 
        {
            // External-occurrence edits forward 0 instead of the caller's occurrence number.
            if (ExternalOccurrence)
                occurrenceNumber = 0;

            // Compared with edit 16 01 16, FK11705 takes the place of FK11723 to FK11725. FK11703
            // still comes last, and a null from Create skips the call.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .NS_ProjectField1_16_01_16_B(messages,
                                                occurrenceNumber,
                                                Module.Fields["FK10014"].FieldEdit(1),
                                                Module.Fields["FK10903"].FieldEdit(1),
                                                Module.Fields["FK11704"].FieldEdits(),
                                                Module.Fields["FK11705"].FieldEdits(),
                                                Module.Fields["FK11703"].FieldEdits()
                    );
        }
    }
}
