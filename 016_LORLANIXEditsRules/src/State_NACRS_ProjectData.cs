/*
 * Six rule states cover project data fields 19 to 24, keyed FK31224 to FK31229, each calling the
 * fiscal-year method set, which writes into stateResults. All pass field FK31203 and their own
 * field in plural form. Fields 19 to 21 also pass FK31220, and fields 22 to 24 do not. None
 * adjusts occurrenceNumber, so an external occurrence keeps the caller's index, unlike the consult
 * and ED list states.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

/// <summary>
/// The class number and the key differ by a fixed step: field 19 is FK31224, field 20 is FK31225,
/// and so on up to field 24 as FK31229. Keep that mapping when adding a field.
/// </summary>
public class NACRS_ProjectDataField19 : cState
{
    public NACRS_ProjectDataField19(IModule module, bool externalOccurrence) : base(module, "FK31224", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        // The argument order is FK31203, then the field's own values, then FK31220. Swapping them
        // would hand the method the wrong field in each position.
        NACRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NACRS_ProjectDataField19(stateResults, occurrenceNumber, Module.Fields["FK31203"].FieldEdits(), Module.Fields["FK31224"].FieldEdits(), Module.Fields["FK31220"].FieldEdits());
    }
}

public class NACRS_ProjectDataField20 : cState
{
    public NACRS_ProjectDataField20(IModule module, bool externalOccurrence) : base(module, "FK31225", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        NACRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NACRS_ProjectDataField20(stateResults, occurrenceNumber, Module.Fields["FK31203"].FieldEdits(), Module.Fields["FK31225"].FieldEdits(), Module.Fields["FK31220"].FieldEdits());
    }
}

public class NACRS_ProjectDataField21 : cState
{
    public NACRS_ProjectDataField21(IModule module, bool externalOccurrence) : base(module, "FK31226", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        NACRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NACRS_ProjectDataField21(stateResults, occurrenceNumber, Module.Fields["FK31203"].FieldEdits(), Module.Fields["FK31226"].FieldEdits(), Module.Fields["FK31220"].FieldEdits());
    }
}

public class NACRS_ProjectDataField22 : cState
{
    public NACRS_ProjectDataField22(IModule module, bool externalOccurrence) : base(module, "FK31227", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        // From field 22 on, FK31220 is dropped, and only FK31203 and the field's own values are
        // passed.
        NACRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NACRS_ProjectDataField22(stateResults, occurrenceNumber, Module.Fields["FK31203"].FieldEdits(), Module.Fields["FK31227"].FieldEdits());
    }
}

public class NACRS_ProjectDataField23 : cState
{
    public NACRS_ProjectDataField23(IModule module, bool externalOccurrence) : base(module, "FK31228", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        NACRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NACRS_ProjectDataField23(stateResults, occurrenceNumber, Module.Fields["FK31203"].FieldEdits(), Module.Fields["FK31228"].FieldEdits());
    }
}

public class NACRS_ProjectDataField24 : cState
{
    public NACRS_ProjectDataField24(IModule module, bool externalOccurrence) : base(module, "FK31229", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        NACRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NACRS_ProjectDataField24(stateResults, occurrenceNumber, Module.Fields["FK31203"].FieldEdits(), Module.Fields["FK31229"].FieldEdits());
    }
}
