/*
 * Runs edit "16 12 05b" with the FK11715 and FK11703 collections and the single FK10405 field. It
 * uses the checker for the record's fiscal year and zeroes the occurrence number for an external
 * edit.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
    public class DAD_ProjectField12_16_12_05_B : cEdit
    {
        /// <summary>
        /// This class shares the "16 12 05" base with the "c" variant, which drops FK10405.
        /// </summary>
        public DAD_ProjectField12_16_12_05_B(IModule module, bool externalOccurrence)
        : base(module, "16 12 05b", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // ExternalOccurrence true forces occurrence 0.
            if (ExternalOccurrence)
                occurrenceNumber = 0;

            // FK10405 is the only single-valued input, and it is passed last.
            DAD_EditMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .ProjectField12_16_12_05_B(messages
                    , occurrenceNumber
                    , Module.Fields["FK11715"].FieldEdits()
                    , Module.Fields["FK11703"].FieldEdits()
                    , Module.Fields["FK10405"].FieldEdit()
                    );
        }

    }
}
