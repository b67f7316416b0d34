/*
 * Runs edit "16 04 05b" with the FK11707, FK11706, FK11708 and FK11703 collections. The checker
 * comes from the record's fiscal year, and the occurrence number is zeroed for an external edit.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
    public class DAD_ProjectField4_16_04_05_B : cEdit
    {
        /// <summary>
        /// The edit code is "16 04 05b".
        /// </summary>
        public DAD_ProjectField4_16_04_05_B(IModule module, bool externalOccurrence)
        : base(module, "16 04 05b", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The occurrence number becomes 0 for an external edit.
            if (ExternalOccurrence)
                occurrenceNumber = 0;

            // FK11706 appears second here but first in the "16 03 05b" edit, so each checker's
            // parameter order must be followed separately.
            DAD_EditMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .ProjectField4_16_04_05_B(messages
                    , occurrenceNumber
                    , Module.Fields["FK11707"].FieldEdits()
                    , Module.Fields["FK11706"].FieldEdits()
                    , Module.Fields["FK11708"].FieldEdits()
                    , Module.Fields["FK11703"].FieldEdits()
                    );
        }

    }
}
