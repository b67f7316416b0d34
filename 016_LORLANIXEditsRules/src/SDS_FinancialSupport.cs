/*
 * Asks the fiscal-year rule set about the record's PERIODID and LHDID settings, then passes
 * whatever it returns to stateResults.Include.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class SDS_FinancialSupport : cState
{
    public SDS_FinancialSupport(IModule module, bool externalOccurrence) : base(module, "FK21613", externalOccurrence) { }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateMethods = SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

        // If Create returns null, Include receives null.
        stateResults.Include(stateMethods?.SDS_FinancialSupport(
            Module.ModuleElement.RecordElement[eRecordSettingKey.PERIODID],
            Module.ModuleElement.RecordElement[eRecordSettingKey.LHDID]));
    }
}
