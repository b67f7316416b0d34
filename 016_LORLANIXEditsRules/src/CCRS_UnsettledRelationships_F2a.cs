/*
 * Checks field FK201023, but only on "FA" records. There, Validate calls the fiscal-year rule
 * set's CCRS_UnsettledRelationships_F2a method and adds the result to stateResults.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;




public class CCRS_UnsettledRelationships_F2a : cState
{
    public CCRS_UnsettledRelationships_F2a(IModule module, bool externalOccurrence)
        : base(module, @"FK201023", externalOccurrence)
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
        
        // Arguments are taken in this order: FK200602, then FK201022, the key
        // CCRS_UnsettledRelationships_F2all checks. A null from Create gives Include null.
        var stateResult =CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_UnsettledRelationships_F2a(Module.ModuleElement.ModuleID,Module.Fields["FK200602"].FieldEdit(1),Module.Fields["FK201022"].FieldEdit(1));
        
        stateResults.Include(stateResult);
    }
}
