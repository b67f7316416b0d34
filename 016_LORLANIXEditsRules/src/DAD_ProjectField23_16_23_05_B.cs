/*
 * Runs edit "16 23 05b" with the FK11728, FK11729 and FK11703 collections. The checker comes from
 * the record's fiscal year, and the occurrence number is forwarded unchanged.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
    public class DAD_ProjectField23_16_23_05_B : cEdit
    {
        /// <summary>
        /// The edit code is "16 23 05b".
        /// </summary>
        public DAD_ProjectField23_16_23_05_B(IModule module, bool externalOccurrence)
        : base(module, "16 23 05b", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The caller's occurrence number reaches the checker even for an external edit. A null
            // factory result skips the check.
            DAD_EditMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .ProjectField23_16_23_05_B(messages
                    , occurrenceNumber
                    , Module.Fields["FK11728"].FieldEdits()
                    , Module.Fields["FK11729"].FieldEdits()
                    , Module.Fields["FK11703"].FieldEdits()
                    );
        }

    }
}
