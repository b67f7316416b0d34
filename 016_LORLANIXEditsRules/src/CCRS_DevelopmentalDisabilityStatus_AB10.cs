/*
 * Holds two checks, on fields FK200332 and FK200333, each run through the CCRS state methods
 * chosen by the record's fiscal year, with the outcome passed to stateResults.Include. Both checks
 * pass the module ID and the record's HCN_TYPE setting converted to a string. The AB10b check also
 * passes the first edit of FK200332, the field that the AB10a class checks. The two classes share
 * no state: AB10b reaches that field only through Module.Fields.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class CCRS_DevelopmentalDisabilityStatus_AB10a : cState
{
    public CCRS_DevelopmentalDisabilityStatus_AB10a(IModule module, bool externalOccurrence) : base(module, "FK200332", externalOccurrence) { }
    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var results = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
            .CCRS_DevelopmentalDisabilityStatus_AB10a(Module.ModuleElement.ModuleID,
            Module.ModuleElement.RecordElement[eRecordSettingKey.HCN_TYPE].ToString()); 
        stateResults.Include(results);
    }
}

public class CCRS_DevelopmentalDisabilityStatus_AB10b : cState
{
    public CCRS_DevelopmentalDisabilityStatus_AB10b(IModule module, bool externalOccurrence) : base(module, "FK200333", externalOccurrence) { }
    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var results = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
            .CCRS_DevelopmentalDisabilityStatus_AB10b(Module.ModuleElement.ModuleID,
            Module.ModuleElement.RecordElement[eRecordSettingKey.HCN_TYPE].ToString(),
            Module.Fields["FK200332"].FieldEdit(1)); 
        stateResults.Include(results);
    }
}
