/*
 * Checks field FK200131 with the fiscal-year CCRS HCNVersion method. The method receives the
 * module ID and the first edit of FK200132, which is the field the AA5b rule checks.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;
public class CCRS_HCNVersion : cState
{
    public CCRS_HCNVersion(IModule module, bool externalOccurrence) : base(module, "FK200131", externalOccurrence) { }
    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var results = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
            .CCRS_HCNVersion(Module.ModuleElement.ModuleID,
            Module.Fields["FK200132"].FieldEdit(1)); 
        stateResults.Include(results);
    }
}
