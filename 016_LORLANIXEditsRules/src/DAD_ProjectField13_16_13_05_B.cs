/*
 * Runs edit "16 13 05b" over nine collections: FK11716 to FK11720, FK11723 to FK11725, and
 * FK11703. It uses the checker for the record's fiscal year, and the occurrence number is zeroed
 * for an external edit.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
    public class DAD_ProjectField13_16_13_05_B : cEdit
    {
        /// <summary>
        /// The edit code is "16 13 05b". The "16 13 19" edit takes the same nine collections plus
        /// FK10402.
        /// </summary>
        public DAD_ProjectField13_16_13_05_B(IModule module, bool externalOccurrence)
        : base(module, "16 13 05b", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // ExternalOccurrence set means occurrence 0 is forwarded.
            if (ExternalOccurrence)
                occurrenceNumber = 0;

            // All nine inputs are FieldEdits() collections passed positionally. FK11703 is last
            // here, unlike in several sibling edits where it comes first or second.
            DAD_EditMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .ProjectField13_16_13_05_B(messages
                    , occurrenceNumber
                    , Module.Fields["FK11716"].FieldEdits()
                    , Module.Fields["FK11717"].FieldEdits()
                    , Module.Fields["FK11718"].FieldEdits()
                    , Module.Fields["FK11719"].FieldEdits()
                    , Module.Fields["FK11720"].FieldEdits()
                    , Module.Fields["FK11723"].FieldEdits()
                    , Module.Fields["FK11724"].FieldEdits()
                    , Module.Fields["FK11725"].FieldEdits()
                    , Module.Fields["FK11703"].FieldEdits()
                    );
        }

    }
}
