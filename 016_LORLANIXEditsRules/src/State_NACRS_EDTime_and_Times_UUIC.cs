/*
 * Five rule states cover the clinical decision unit flag and its date and time in and out. Each
 * method returns a single result, which Validate then passes to stateResults.Include. None of
 * these states reads occurrenceNumber or ExternalOccurrence. Every call passes the system version
 * setting and field FK30417 as single values, and the date and time states also take the flag
 * FK31302, so their checks can depend on the flag value.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class NACRS_ClinicalDecisionUnitFlagState : cState
{
    public NACRS_ClinicalDecisionUnitFlagState(IModule module, bool externalOccurrence) : base(module, "FK31302", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        // The flag check is the only one here that gets the CIHIViolation record setting, and it
        // reads no other field of this group.
        var stateResult = NACRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NACRS_ClinicalDecisionUnitFlag(Module.ModuleElement.RecordElement[eRecordSettingKey.CIHIViolation], Module.ModuleElement.RecordElement[eRecordSettingKey.SYSTEMVERSIONMODULE], Module.Fields["FK30417"].FieldEdit());
        // If the factory has no method set for the fiscal year, stateResult is null and is still
        // passed to Include.
        stateResults.Include(stateResult);
    }
}

public class NACRS_ClinicalDecisionUnitDateInState : cState
{
    public NACRS_ClinicalDecisionUnitDateInState(IModule module, bool externalOccurrence) : base(module, "FK31303", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        // Date in is paired with time in FK31304, and time in is paired with date in FK31303. The
        // out states pair FK31305 and FK31306 the same way.
        var stateResult = NACRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NACRS_ClinicalDecisionUnitDateIn(Module.ModuleElement.RecordElement[eRecordSettingKey.SYSTEMVERSIONMODULE], Module.Fields["FK30417"].FieldEdit(), Module.Fields["FK31302"].FieldEdit(), Module.Fields["FK31304"].FieldEdit());
        stateResults.Include(stateResult);
    }
}

public class NACRS_ClinicalDecisionUnitTimeInState : cState
{
    public NACRS_ClinicalDecisionUnitTimeInState(IModule module, bool externalOccurrence) : base(module, "FK31304", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateResult = NACRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NACRS_ClinicalDecisionUnitTimeIn(Module.ModuleElement.RecordElement[eRecordSettingKey.SYSTEMVERSIONMODULE], Module.Fields["FK30417"].FieldEdit(), Module.Fields["FK31302"].FieldEdit(), Module.Fields["FK31303"].FieldEdit());
        stateResults.Include(stateResult);
    }
}

public class NACRS_ClinicalDecisionUnitDateOutState : cState
{
    public NACRS_ClinicalDecisionUnitDateOutState(IModule module, bool externalOccurrence) : base(module, "FK31305", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateResult = NACRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NACRS_ClinicalDecisionUnitDateOut(Module.ModuleElement.RecordElement[eRecordSettingKey.SYSTEMVERSIONMODULE], Module.Fields["FK30417"].FieldEdit(), Module.Fields["FK31302"].FieldEdit(), Module.Fields["FK31306"].FieldEdit());
        stateResults.Include(stateResult);
    }
}

public class NACRS_ClinicalDecisionUnitTimeOutState : cState
{
    public NACRS_ClinicalDecisionUnitTimeOutState(IModule module, bool externalOccurrence) : base(module, "FK31306", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        // As in the other four states, every field argument here is a single FieldEdit() value,
        // and no plural field sets are passed in this file.
        var stateResult = NACRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NACRS_ClinicalDecisionUnitTimeOut(Module.ModuleElement.RecordElement[eRecordSettingKey.SYSTEMVERSIONMODULE], Module.Fields["FK30417"].FieldEdit(), Module.Fields["FK31302"].FieldEdit(), Module.Fields["FK31305"].FieldEdit());
        stateResults.Include(stateResult);
    }
}
