/*
 * Runs edit "10 03 75A" by giving the occurrence number and the FK21106 and FK21104 field edits to
 * the edit-method object built for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class SDS_DiagnosisCluster_10_03_75_A(IModule module, bool externalOccurrence) : cEdit(module, "10 03 75A", externalOccurrence)
{
    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        // The null-conditional call skips the check entirely when the factory returns null for
        // this fiscal year.
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DiagnosisCluster_10_03_75_A(messages, occurrenceNumber, Module.Fields["FK21106"].FieldEdits(), Module.Fields["FK21104"].FieldEdits());
    }
}
