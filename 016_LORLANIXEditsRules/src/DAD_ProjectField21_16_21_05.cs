/*
 * Runs edit "16 21 05" on the FK11726 collection using the checker for the record's fiscal year.
 * The occurrence number is forwarded as received.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
    public class DAD_ProjectField21_16_21_05 : cEdit
    {
        /// <summary>
        /// The "b" variant of this edit also passes FK11727 and FK11703.
        /// </summary>
        public DAD_ProjectField21_16_21_05(IModule module, bool externalOccurrence)
        : base(module, "16 21 05", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // ExternalOccurrence is not consulted, so the occurrence number is never zeroed here.
            DAD_EditMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .ProjectField21_16_21_05(messages
                    , occurrenceNumber
                    , Module.Fields["FK11726"].FieldEdits()
                    );
        }

    }
}
