/*
 * Checks field FK201044, but only on "FA" records. There, Validate calls the fiscal-year rule
 * set's CCRS_PastRoles_F3c method and adds the result to stateResults.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;




public class CCRS_PastRoles_F3c : cState
{
    public CCRS_PastRoles_F3c(IModule module, bool externalOccurrence)
        : base(module, @"FK201044", externalOccurrence)
    {
    }
    
    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        // Any other record type returns here, before the factory is called, so stateResults gets
        // nothing for this field.
        if (Module.ModuleElement.RecordElement[eRecordSettingKey.RecordType] != "FA")
        {
            return;
        }
        
        // Passes the module ID and FieldEdit(1) of FK200602. A null from Create makes ?. hand null
        // to Include.
        var stateResult =CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_PastRoles_F3c(Module.ModuleElement.ModuleID,Module.Fields["FK200602"].FieldEdit(1));
        
        stateResults.Include(stateResult);
    }
}
