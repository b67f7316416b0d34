/*
 * Checks field FK201007. Validate picks the rule set for the record's fiscal year, calls its
 * CCRS_SenseInitiative_F1d method and adds the result to stateResults.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;




public class CCRS_SenseInitiative_F1d : cState
{
    public CCRS_SenseInitiative_F1d(IModule module, bool externalOccurrence)
        : base(module, @"FK201007", externalOccurrence)
    {
    }
    
    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        
        // Arguments are taken in this order: FK200602, then FK201003, the key
        // CCRS_SenseInitiative_F1all checks. If Create returns null, Include gets null.
        var stateResult =CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_SenseInitiative_F1d(Module.ModuleElement.ModuleID,Module.Fields["FK200602"].FieldEdit(1),Module.Fields["FK201003"].FieldEdit(1));
        
        stateResults.Include(stateResult);
    }
}
