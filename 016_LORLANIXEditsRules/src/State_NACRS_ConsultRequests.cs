/*
 * Five rule states cover consult request date, time and service and consult arrival date and time,
 * each calling the fiscal-year method set from NACRS_StateMethodFactory. That method writes into
 * stateResults directly. Each state passes field FK30409 in its single FieldEdit() form plus the
 * plural FieldEdits() of neighbouring consult fields, so the date, time and service checks see one
 * another's values. When ExternalOccurrence is set, the occurrence index is forced to 0 before the
 * call.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class NACRS_ConsultRequestDateState : cState
{
    public NACRS_ConsultRequestDateState(IModule module, bool externalOccurrence) : base(module, "FK31503", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        // An external occurrence is always evaluated at index 0, whatever index the caller passed
        // in.
        if (ExternalOccurrence) occurrenceNumber = 0;
        // Request date (FK31503) is checked against request service FK31506 and request time
        // FK31504. It also gets the record status, which the two arrival checks do not receive.
        NACRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NACRS_ConsultRequestDate(stateResults, occurrenceNumber, Module.Fields["FK30409"].FieldEdit(), Module.Fields["FK31506"].FieldEdits(), Module.Fields["FK31504"].FieldEdits(), Module.ModuleElement.RecordElement[eRecordSettingKey.RecordStatus]);
    }
}

public class NACRS_ConsultRequestTimeState : cState
{
    public NACRS_ConsultRequestTimeState(IModule module, bool externalOccurrence) : base(module, "FK31504", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        if (ExternalOccurrence) occurrenceNumber = 0;
        NACRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NACRS_ConsultRequestTime(stateResults, occurrenceNumber, Module.Fields["FK30409"].FieldEdit(), Module.Fields["FK31503"].FieldEdits(), Module.Fields["FK31508"].FieldEdits(), Module.ModuleElement.RecordElement[eRecordSettingKey.RecordStatus]);
    }
}

public class NACRS_ConsultRequestServiceState : cState
{
    public NACRS_ConsultRequestServiceState(IModule module, bool externalOccurrence) : base(module, "FK31506", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        if (ExternalOccurrence) occurrenceNumber = 0;
        NACRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NACRS_ConsultRequestService(stateResults, occurrenceNumber, Module.Fields["FK30409"].FieldEdit(), Module.Fields["FK31504"].FieldEdits(), Module.ModuleElement.RecordElement[eRecordSettingKey.RecordStatus]);
    }
}

public class NACRS_ConsultArrivalDateState : cState
{
    public NACRS_ConsultArrivalDateState(IModule module, bool externalOccurrence) : base(module, "FK31507", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        if (ExternalOccurrence) occurrenceNumber = 0;
        // Arrival date and arrival time (FK31507, FK31508) each pass the other's field, so the
        // pair is checked in both directions, without record status.
        NACRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NACRS_ConsultArrivalDate(stateResults, occurrenceNumber, Module.Fields["FK30409"].FieldEdit(), Module.Fields["FK31508"].FieldEdits());
    }
}

public class NACRS_ConsultArrivalTimeState : cState
{
    public NACRS_ConsultArrivalTimeState(IModule module, bool externalOccurrence) : base(module, "FK31508", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        if (ExternalOccurrence) occurrenceNumber = 0;
        NACRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NACRS_ConsultArrivalTime(stateResults, occurrenceNumber, Module.Fields["FK30409"].FieldEdit(), Module.Fields["FK31507"].FieldEdits());
    }
}
