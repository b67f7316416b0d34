/*
 * Runs edit "16 22 05" on the FK11727 collection using the checker for the record's fiscal year.
 * The caller's occurrence number is passed through.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
    public class DAD_ProjectField22_16_22_05 : cEdit
    {
        /// <summary>
        /// The edit code is "16 22 05".
        /// </summary>
        public DAD_ProjectField22_16_22_05(IModule module, bool externalOccurrence)
        : base(module, "16 22 05", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The occurrence number is forwarded whatever ExternalOccurrence holds.
            DAD_EditMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .ProjectField22_16_22_05(messages
                    , occurrenceNumber
                    , Module.Fields["FK11727"].FieldEdits()
                    );
        }

    }
}
