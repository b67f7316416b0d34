/*
 * Checks field FK200210 by running the A5 method of the CCRS state set chosen by the record's
 * fiscal year on the module ID, then passing its outcome to Include.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;
public class CCRS_MaritalStatus_A5 : cState
{
    public CCRS_MaritalStatus_A5(IModule module, bool externalOccurrence) : base(module, "FK200210", externalOccurrence) { }
    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var results = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
            .CCRS_MaritalStatus_A5(Module.ModuleElement.ModuleID); 
        stateResults.Include(results);
    }
}
