/*
 * Runs edit 11 01 05 by collecting six field edit sets, FK11309, FK11314, FK11311, FK11304,
 * FK11305 and FK11320, and passing them with the messages and the occurrence number to the
 * fiscal-year rule object.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_EpisodeStartDate_11_01_05 : cEdit
    {
        public DAD_EpisodeStartDate_11_01_05(IModule module, bool externalOccurrence)
            : base(module, "11 01 05", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The six sets are passed by position, so their order must match the rule method's
            // parameters; a null from Create skips every lookup.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.EpisodeStartDate_11_01_05(messages, occurrenceNumber,
                Module.Fields["FK11309"].FieldEdits(),
                Module.Fields["FK11314"].FieldEdits(),
                Module.Fields["FK11311"].FieldEdits(),
                Module.Fields["FK11304"].FieldEdits(),
                Module.Fields["FK11305"].FieldEdits(),
                Module.Fields["FK11320"].FieldEdits()
                );
        }
    }
}
