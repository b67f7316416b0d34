/*
 * Checks field FK201022, but only on "FA" records. Its key is the field the other
 * UnsettledRelationships rules read as their second input, and its result is added to
 * stateResults.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;




public class CCRS_UnsettledRelationships_F2all : cState
{
    public CCRS_UnsettledRelationships_F2all(IModule module, bool externalOccurrence)
        : base(module, @"FK201022", externalOccurrence)
    {
    }
    
    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        // Any other record type returns here, before any field is read or the factory is called,
        // so nothing is added.
        if (Module.ModuleElement.RecordElement[eRecordSettingKey.RecordType] != "FA")
        {
            return;
        }
        
        // Passes the module ID and FieldEdit(1) of FK200602. If Create returns null for the fiscal
        // year, ?. makes Include receive null.
        var stateResult =CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_UnsettledRelationships_F2all(Module.ModuleElement.ModuleID,Module.Fields["FK200602"].FieldEdit(1));
        
        stateResults.Include(stateResult);
    }
}
