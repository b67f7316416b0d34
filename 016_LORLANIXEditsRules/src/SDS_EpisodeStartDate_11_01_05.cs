/*
 * Runs edit "11 01 05" by passing the occurrence number and six field edit sets, FK21309, FK21314,
 * FK21311, FK21304, FK21305 and FK21320, to the edit-method object built for the record's fiscal
 * year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class SDS_EpisodeStartDate_11_01_05(IModule module, bool externalOccurrence) : cEdit(module, "11 01 05", externalOccurrence)
{
    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        // The callee receives the field edit sets in this fixed order, so reordering the arguments
        // changes which field each parameter receives.
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.EpisodeStartDate_11_01_05(messages, occurrenceNumber, Module.Fields[@"FK21309"].FieldEdits(), Module.Fields[@"FK21314"].FieldEdits(), Module.Fields[@"FK21311"].FieldEdits(), Module.Fields[@"FK21304"].FieldEdits(), Module.Fields[@"FK21305"].FieldEdits(), Module.Fields[@"FK21320"].FieldEdits());
    }
}
