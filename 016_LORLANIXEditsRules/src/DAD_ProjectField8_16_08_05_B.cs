/*
 * Runs edit "16 08 05b" with the FK11711, FK11706, FK11712 and FK11703 collections. The checker
 * comes from the record's fiscal year, and the occurrence number is 0 for an external edit.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
    public class DAD_ProjectField8_16_08_05_B : cEdit
    {
        /// <summary>
        /// The edit code is "16 08 05b". The "16 08 05 ON" edit uses FK11711 with a different set
        /// of companions.
        /// </summary>
        public DAD_ProjectField8_16_08_05_B(IModule module, bool externalOccurrence)
        : base(module, "16 08 05b", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // An external edit sends occurrence 0.
            if (ExternalOccurrence)
                occurrenceNumber = 0;

            // The argument order must match ProjectField8_16_08_05_B's parameters on the checker.
            DAD_EditMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .ProjectField8_16_08_05_B(messages
                    , occurrenceNumber
                    , Module.Fields["FK11711"].FieldEdits()
                    , Module.Fields["FK11706"].FieldEdits()
                    , Module.Fields["FK11712"].FieldEdits()
                    , Module.Fields["FK11703"].FieldEdits()
                    );
        }

    }
}
