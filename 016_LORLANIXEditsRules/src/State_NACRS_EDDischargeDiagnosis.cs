/*
 * Three rule states cover the discharge diagnosis list: its data header, the diagnosis codes and
 * the SNOMED CT identifier. Each calls the fiscal-year method set, which writes into stateResults.
 * All pass the system version setting. Only the diagnosis state resets the occurrence to 0 for
 * external occurrences and passes the module ID.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class NACRS_EDDischargeDiagnosisDataHeaderState : cState
{
    public NACRS_EDDischargeDiagnosisDataHeaderState(IModule module, bool externalOccurrence) : base(module, "FK31701", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        NACRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NACRS_EDDischargeDiagnosisDataHeader(stateResults, occurrenceNumber, Module.ModuleElement.RecordElement[eRecordSettingKey.SYSTEMVERSIONMODULE]);
    }
}

public class NACRS_EDDischargeDiagnosisState : cState
{
    public NACRS_EDDischargeDiagnosisState(IModule module, bool externalOccurrence) : base(module, "FK31703", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        if (ExternalOccurrence) occurrenceNumber = 0;
        // Presenting complaint FK31603 goes in as a single value alongside this field's own
        // FK31703 values. The presenting complaint state does the mirror image and passes FK31703.
        NACRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NACRS_EDDischargeDiagnosis(stateResults, occurrenceNumber, Module.ModuleElement.ModuleID, Module.ModuleElement.RecordElement[eRecordSettingKey.SYSTEMVERSIONMODULE], Module.Fields["FK31603"].FieldEdit(), Module.Fields["FK31703"].FieldEdits());
    }
}

public class NACRS_SNOMED_CT_ID_DischargeState : cState
{
    public NACRS_SNOMED_CT_ID_DischargeState(IModule module, bool externalOccurrence) : base(module, "FK31705", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        NACRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NACRS_SNOMED_CD_ID_Discharge(stateResults, occurrenceNumber, Module.ModuleElement.RecordElement[eRecordSettingKey.SYSTEMVERSIONMODULE], Module.Fields["FK31705"].FieldEdits());
    }
}
