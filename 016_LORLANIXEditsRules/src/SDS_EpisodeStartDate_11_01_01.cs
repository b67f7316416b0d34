/*
 * Runs edit 11 01 01 by passing every occurrence of field FK21304, with the current occurrence
 * number, to the edit method picked for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class SDS_EpisodeStartDate_11_01_01 : cEdit
    {
        public SDS_EpisodeStartDate_11_01_01(IModule module, bool externalOccurrence) :
            base(module, "11 01 01", externalOccurrence) 
        {

        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // If the factory returns null for that year, the null-conditional call skips the
            // check.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.EpisodeStartDate_11_01_01(messages, occurrenceNumber, Module.Fields["FK21304"].FieldEdits());
        }
    }
}
