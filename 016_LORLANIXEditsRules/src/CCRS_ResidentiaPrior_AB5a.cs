/*
 * Holds six checks, one for each field key from FK200312 through FK200317. Each check runs through
 * the CCRS state methods chosen by the record's fiscal year and sends its outcome to
 * stateResults.Include. The AB5all class checks FK200312 with only the module ID. The AB5a to AB5e
 * classes each check their own key, but each also passes the HCN_TYPE record setting as a string
 * and the first edit of FK200312, so all five depend on that field's value. The classes share no
 * state with one another; they are linked only through Module.Fields.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

/// <summary>
/// Checks FK200312, the field whose first edit the five AB5 letter rules below all read and pass on
/// to their own checks.
/// </summary>
public class CCRS_ResidentiaPrior_AB5all : cState
{
    public CCRS_ResidentiaPrior_AB5all(IModule module, bool externalOccurrence) : base(module, "FK200312", externalOccurrence) { }
    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var results = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
            .CCRS_ResidentiaPrior_AB5all(Module.ModuleElement.ModuleID);
        stateResults.Include(results);
    }
}

/// <summary>
/// Checks FK200313. The FK200312 edit it passes is read from Module.Fields, not taken from an
/// AB5all object.
/// </summary>
public class CCRS_ResidentiaPrior_AB5a : cState
{
    public CCRS_ResidentiaPrior_AB5a(IModule module, bool externalOccurrence) : base(module, "FK200313", externalOccurrence) { }
    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var results = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
            .CCRS_ResidentiaPrior_AB5a(Module.ModuleElement.ModuleID,
            Module.ModuleElement.RecordElement[eRecordSettingKey.HCN_TYPE].ToString(),
            Module.Fields["FK200312"].FieldEdit(1));
        stateResults.Include(results);
    }
}

/// <summary>
/// Checks FK200314 with the same three arguments as AB5a; only the state method it calls differs.
/// </summary>
public class CCRS_ResidentiaPrior_AB5b : cState
{
    public CCRS_ResidentiaPrior_AB5b(IModule module, bool externalOccurrence) : base(module, "FK200314", externalOccurrence) { }
    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var results = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
            .CCRS_ResidentiaPrior_AB5b(Module.ModuleElement.ModuleID,
            Module.ModuleElement.RecordElement[eRecordSettingKey.HCN_TYPE].ToString(),
            Module.Fields["FK200312"].FieldEdit(1));
        stateResults.Include(results);
    }
}

/// <summary>
/// Checks FK200315 by passing the module ID, the HCN_TYPE string and the first FK200312 edit to the
/// AB5c method.
/// </summary>
public class CCRS_ResidentiaPrior_AB5c : cState
{
    public CCRS_ResidentiaPrior_AB5c(IModule module, bool externalOccurrence) : base(module, "FK200315", externalOccurrence) { }
    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var results = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
            .CCRS_ResidentiaPrior_AB5c(Module.ModuleElement.ModuleID,
            Module.ModuleElement.RecordElement[eRecordSettingKey.HCN_TYPE].ToString(),
            Module.Fields["FK200312"].FieldEdit(1));
        stateResults.Include(results);
    }
}

/// <summary>
/// Checks FK200316 with the same three arguments as AB5a; only the state method it calls differs.
/// </summary>
public class CCRS_ResidentiaPrior_AB5d : cState
{
    public CCRS_ResidentiaPrior_AB5d(IModule module, bool externalOccurrence) : base(module, "FK200316", externalOccurrence) { }
    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var results = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
            .CCRS_ResidentiaPrior_AB5d(Module.ModuleElement.ModuleID,
            Module.ModuleElement.RecordElement[eRecordSettingKey.HCN_TYPE].ToString(),
            Module.Fields["FK200312"].FieldEdit(1));
        stateResults.Include(results);
    }
}

/// <summary>
/// Checks FK200317 by passing the module ID, the HCN_TYPE string and the first FK200312 edit to the
/// AB5e method.
/// </summary>
public class CCRS_ResidentiaPrior_AB5e : cState
{
    public CCRS_ResidentiaPrior_AB5e(IModule module, bool externalOccurrence) : base(module, "FK200317", externalOccurrence) { }
    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var results = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
            .CCRS_ResidentiaPrior_AB5e(Module.ModuleElement.ModuleID,
            Module.ModuleElement.RecordElement[eRecordSettingKey.HCN_TYPE].ToString(),
            Module.Fields["FK200312"].FieldEdit(1));
        stateResults.Include(results);
    }
}
