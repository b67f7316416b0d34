/*
 * Runs edit "16 12 05c" with the FK11715 and FK11703 collections. The checker is chosen by fiscal
 * year, and the occurrence number is 0 when the edit is external.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
    public class DAD_ProjectField12_16_12_05_C : cEdit
    {
        /// <summary>
        /// The "16 12 05c" code separates this edit from "16 12 05b".
        /// </summary>
        public DAD_ProjectField12_16_12_05_C(IModule module, bool externalOccurrence)
        : base(module, "16 12 05c", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The caller's occurrence number is replaced by 0 for an external edit.
            if (ExternalOccurrence)
                occurrenceNumber = 0;

            // A null result from Create skips the check.
            DAD_EditMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .ProjectField12_16_12_05_C(messages
                    , occurrenceNumber
                    , Module.Fields["FK11715"].FieldEdits()
                    , Module.Fields["FK11703"].FieldEdits()
                    );
        }

    }
}
