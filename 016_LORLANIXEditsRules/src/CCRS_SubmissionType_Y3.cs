/*
 * Checks field FK200153 through the fiscal-year CCRS Y3 method. The method is called with no
 * arguments, so it gets no module ID, and its outcome is passed to stateResults.Include.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;
public class CCRS_SubmissionType_Y3 : cState
{
    public CCRS_SubmissionType_Y3(IModule module, bool externalOccurrence) : base(module, "FK200153", externalOccurrence) { }
    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var results = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
            .CCRS_SubmissionType_Y3(); 
        stateResults.Include(results);
    }
}
