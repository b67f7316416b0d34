/*
 * Two rule states cover the ED intervention pick list: the header (FK32501) and the entries
 * (FK32504). Both force occurrence 0 for external occurrences and call the fiscal-year method set
 * with the system version setting.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class NACRS_EDInterventionPickListHeaderState : cState
{
    public NACRS_EDInterventionPickListHeaderState(IModule module, bool externalOccurrence)
      : base(module, "FK32501", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        if (this.ExternalOccurrence)
            occurrenceNumber = 0;
        NACRS_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?.NACRS_EDInterventionPicklistHeader(stateResults, occurrenceNumber, this.Module.ModuleElement.RecordElement[eRecordSettingKey.SYSTEMVERSIONMODULE]);
    }
}

public class NACRS_EDInterventionPicklistState : cState
{
    public NACRS_EDInterventionPicklistState(IModule module, bool externalOccurrence)
      : base(module, "FK32504", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        if (this.ExternalOccurrence)
            occurrenceNumber = 0;
        // Only the entry state passes field values, its own FK32504 in plural form. The header
        // check depends on the system version alone.
        NACRS_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?.NACRS_EDInterventionPicklist(stateResults, occurrenceNumber, this.Module.ModuleElement.RecordElement[eRecordSettingKey.SYSTEMVERSIONMODULE], this.Module.Fields["FK32504"].FieldEdits());
    }
}
