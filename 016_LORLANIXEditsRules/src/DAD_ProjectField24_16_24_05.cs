/*
 * Runs edit "16 24 05" on the FK11729 collection using the checker for the record's fiscal year.
 * The occurrence number is forwarded as given.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
    public class DAD_ProjectField24_16_24_05 : cEdit
    {
        /// <summary>
        /// The edit code is "16 24 05".
        /// </summary>
        public DAD_ProjectField24_16_24_05(IModule module, bool externalOccurrence)
        : base(module, "16 24 05", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // ExternalOccurrence is not read, so occurrenceNumber is never reset to 0.
            DAD_EditMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .ProjectField24_16_24_05(messages
                    , occurrenceNumber
                    , Module.Fields["FK11729"].FieldEdits()
                    );
        }

    }
}
