/*
 * Checks field FK200152 through the fiscal-year CCRS state methods. The AA9 check is called with
 * no arguments, so it gets no module ID, and its outcome goes to stateResults.Include.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;
public class CCRS_AssessmentType_AA9 : cState
{
    public CCRS_AssessmentType_AA9(IModule module, bool externalOccurrence) : base(module, "FK200152", externalOccurrence) { }
    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var results = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
            .CCRS_AssessmentType_AA9(); 
        stateResults.Include(results);
    }
}
