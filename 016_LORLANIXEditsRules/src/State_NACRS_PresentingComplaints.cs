/*
 * Two rule states cover the presenting complaints list: its header (FK31601) and the complaint
 * entries (FK31603). Each forces occurrence 0 for external occurrences and calls the fiscal-year
 * method set, which writes into stateResults.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class NACRS_PresentingComplaintsListHeaderState : cState
{
    public NACRS_PresentingComplaintsListHeaderState(IModule module, bool externalOccurrence) : base(module, "FK31601", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        if (ExternalOccurrence) occurrenceNumber = 0;
        NACRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NACRS_PresentingComplaintsListHeader(stateResults, occurrenceNumber, Module.ModuleElement.RecordElement[eRecordSettingKey.SYSTEMVERSIONMODULE]);
    }
}

public class NACRS_PresentingComplaintState : cState
{
    public NACRS_PresentingComplaintState(IModule module, bool externalOccurrence) : base(module, "FK31603", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        if (ExternalOccurrence) occurrenceNumber = 0;
        // The complaint check takes discharge diagnosis FK31703 and field FK30014 as single values
        // beside its own FK31603 values. It is the counterpart of the discharge diagnosis state,
        // which passes FK31603.
        NACRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NACRS_PresentingComplaint(stateResults, occurrenceNumber, Module.ModuleElement.RecordElement[eRecordSettingKey.SYSTEMVERSIONMODULE], Module.ModuleElement.RecordElement[eRecordSettingKey.RecordStatus], Module.Fields["FK31703"].FieldEdit(), Module.Fields["FK30014"].FieldEdit(), Module.Fields["FK31603"].FieldEdits());
    }
}
