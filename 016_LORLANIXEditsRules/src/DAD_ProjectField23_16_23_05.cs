/*
 * Runs edit "16 23 05" on the FK11728 collection using the checker for the record's fiscal year.
 * The occurrence number is forwarded unchanged.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
    public class DAD_ProjectField23_16_23_05 : cEdit
    {
        /// <summary>
        /// The "b" variant adds FK11729 and FK11703.
        /// </summary>
        public DAD_ProjectField23_16_23_05(IModule module, bool externalOccurrence)
        : base(module, "16 23 05", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // No external reset occurs before the call.
            DAD_EditMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .ProjectField23_16_23_05(messages
                    , occurrenceNumber
                    , Module.Fields["FK11728"].FieldEdits()
                    );
        }

    }
}
