/*
 * Three rule states cover ED investigative technology: a header (FK32551), the technology entries
 * (FK32554) and the count of technologies performed (FK32555). Each forces occurrence 0 for
 * external occurrences and calls the fiscal-year method set, which records into stateResults. The
 * header gets only the system version, while the other two also get the record status.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class NACRS_EDInvestigativeTechnologyHeaderState : cState
{
    public NACRS_EDInvestigativeTechnologyHeaderState(
      IModule module,
      bool externalOccurrence)
      : base(module, "FK32551", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        if (this.ExternalOccurrence)
            occurrenceNumber = 0;
        NACRS_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?.NACRS_EDInvestigativeTechnologyHeader(stateResults, occurrenceNumber, this.Module.ModuleElement.RecordElement[eRecordSettingKey.SYSTEMVERSIONMODULE]);
    }
}

public class NACRS_EDInvestigativeTechnologyState : cState
{
    public NACRS_EDInvestigativeTechnologyState(IModule module, bool externalOccurrence)
      : base(module, "FK32554", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        if (this.ExternalOccurrence)
            occurrenceNumber = 0;
        // The technology and count states pass the same two fields in the same order, FK32554 then
        // FK32555, so each check sees both the entries and the count field.
        NACRS_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?.NACRS_EDInvestigativeTechnology(stateResults, occurrenceNumber, this.Module.ModuleElement.RecordElement[eRecordSettingKey.RecordStatus], this.Module.ModuleElement.RecordElement[eRecordSettingKey.SYSTEMVERSIONMODULE], this.Module.Fields["FK32554"].FieldEdits(), this.Module.Fields["FK32555"].FieldEdits());
    }
}

public class NACRS_EDNumberInvestigativeTechnologiesPerformedState : cState
{
    public NACRS_EDNumberInvestigativeTechnologiesPerformedState(
      IModule module,
      bool externalOccurrence)
      : base(module, "FK32555", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        if (this.ExternalOccurrence)
            occurrenceNumber = 0;
        // This call differs from the one in the technology state only in the method invoked. Keep
        // the two argument lists in step when changing either.
        NACRS_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?.NACRS_EDNumberInvestigativeTechnologiesPerformed(stateResults, occurrenceNumber, this.Module.ModuleElement.RecordElement[eRecordSettingKey.RecordStatus], this.Module.ModuleElement.RecordElement[eRecordSettingKey.SYSTEMVERSIONMODULE], this.Module.Fields["FK32554"].FieldEdits(), this.Module.Fields["FK32555"].FieldEdits());
    }
}
