/*
 * Checks edit "11 12 10" by asking DAD_EditMethodFactory for the checker that matches the record's
 * fiscal year. It hands that checker the message sink, an occurrence number and the FK11319 and
 * FK11323 field collections. Nothing runs when no checker exists for that year.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
    public class DAD_AnaestheticTechnique_11_12_10 : cEdit
    {
        public DAD_AnaestheticTechnique_11_12_10(IModule module, bool externalOccurrence)
        : base(module, "11 12 10", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // When the edit was built with externalOccurrence true, the caller's occurrence number
            // is replaced by 0 before it is forwarded.
            if (ExternalOccurrence)
                occurrenceNumber = 0;

            // The ?. operator skips the call when Create returns null for this fiscal year, so no
            // message is added in that case.
            DAD_EditMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .AnaestheticTechnique_11_12_10(messages
                    , occurrenceNumber
                    , Module.Fields["FK11319"].FieldEdits()
                    , Module.Fields["FK11323"].FieldEdits()
                    );
        }

    }
}
