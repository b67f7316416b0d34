/*
 * Checks field FK200212 by running the A6b method of the CCRS state set chosen by the record's
 * fiscal year on the module ID, then including whatever it returns.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;
public class CCRS_RegisterNumber_A6b : cState
{
    public CCRS_RegisterNumber_A6b(IModule module, bool externalOccurrence) : base(module, "FK200212", externalOccurrence) { }
    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var results = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
            .CCRS_RegisterNumber_A6b(Module.ModuleElement.ModuleID); 
        stateResults.Include(results);
    }
}
