/*
 * Seven rule states cover mental health legal status on arrival and up to three pairs of restraint
 * type and frequency (FK32015 to FK32020). Each fetches the fiscal-year method set and calls one
 * method with the record status and system version settings, plus earlier restraint values for the
 * restraint fields. The returned result goes to stateResults.Include. The field arguments form a
 * chain: each frequency reads the type in its own slot, and each later type reads the type and
 * frequency of the slot before it.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class NACRS_MHLegalStatusUponArrivalToEDState : cState
{
    public NACRS_MHLegalStatusUponArrivalToEDState(
      IModule module,
      bool externalOccurrence)
      : base(module, "FK32014", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        if (this.ExternalOccurrence)
            occurrenceNumber = 0;
        // Legal status is passed no field values, only the two record settings.
        IStateResult stateResult = NACRS_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?.NACRS_MHLegalStatusUponArrivalED(this.Module.ModuleElement.RecordElement[eRecordSettingKey.RecordStatus], this.Module.ModuleElement.RecordElement[eRecordSettingKey.SYSTEMVERSIONMODULE]);
        stateResults.Include(stateResult);
    }
}

public class NACRS_TypeOfRestraint01State : cState
{
    /// <summary>
    /// The base key shows which restraint field a state governs. Slot 01 is FK32015/FK32016, slot
    /// 02 is FK32017/FK32018 and slot 03 is FK32019/FK32020.
    /// </summary>
    public NACRS_TypeOfRestraint01State(IModule module, bool externalOccurrence)
      : base(module, "FK32015", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        if (this.ExternalOccurrence)
            occurrenceNumber = 0;
        // Type 01 is given its own field FK32015. It is the only state in this file that reads its
        // own key.
        IStateResult stateResult = NACRS_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?.NACRS_RestraintType01(this.Module.ModuleElement.RecordElement[eRecordSettingKey.RecordStatus], this.Module.ModuleElement.RecordElement[eRecordSettingKey.SYSTEMVERSIONMODULE], this.Module.Fields["FK32015"].FieldEdit());
        stateResults.Include(stateResult);
    }
}

public class NACRS_FrequencyOfRestraintUse01State : cState
{
    public NACRS_FrequencyOfRestraintUse01State(
      IModule module,
      bool externalOccurrence)
      : base(module, "FK32016", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        if (this.ExternalOccurrence)
            occurrenceNumber = 0;
        // Frequency 01 (FK32016) is validated from the type in FK32015, so any change to which
        // field holds that type has to be carried into this argument.
        IStateResult stateResult = NACRS_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?.NACRS_FrequencyOfRestraintUse01(this.Module.ModuleElement.RecordElement[eRecordSettingKey.RecordStatus], this.Module.ModuleElement.RecordElement[eRecordSettingKey.SYSTEMVERSIONMODULE], this.Module.Fields["FK32015"].FieldEdit());
        stateResults.Include(stateResult);
    }
}

public class NACRS_TypeOfRestraint02State : cState
{
    public NACRS_TypeOfRestraint02State(IModule module, bool externalOccurrence)
      : base(module, "FK32017", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        if (this.ExternalOccurrence)
            occurrenceNumber = 0;
        // Type 02 receives slot 01's type FK32015 and frequency FK32016, in that order, so the 02
        // check depends on slot 01's values.
        IStateResult stateResult = NACRS_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?.NACRS_RestraintType02(this.Module.ModuleElement.RecordElement[eRecordSettingKey.RecordStatus], this.Module.ModuleElement.RecordElement[eRecordSettingKey.SYSTEMVERSIONMODULE], this.Module.Fields["FK32015"].FieldEdit(), this.Module.Fields["FK32016"].FieldEdit());
        stateResults.Include(stateResult);
    }
}

public class NACRS_FrequencyOfRestraintUse02State : cState
{
    public NACRS_FrequencyOfRestraintUse02State(
      IModule module,
      bool externalOccurrence)
      : base(module, "FK32018", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        if (this.ExternalOccurrence)
            occurrenceNumber = 0;
        // Frequency 02 reads type 02 (FK32017), in the same way frequency 01 reads type 01.
        IStateResult stateResult = NACRS_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?.NACRS_FrequencyOfRestraintUse02(this.Module.ModuleElement.RecordElement[eRecordSettingKey.RecordStatus], this.Module.ModuleElement.RecordElement[eRecordSettingKey.SYSTEMVERSIONMODULE], this.Module.Fields["FK32017"].FieldEdit());
        stateResults.Include(stateResult);
    }
}

public class NACRS_TypeOfRestraint03State : cState
{
    public NACRS_TypeOfRestraint03State(IModule module, bool externalOccurrence)
      : base(module, "FK32019", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        if (this.ExternalOccurrence)
            occurrenceNumber = 0;
        // Type 03 shifts the same pattern one slot on, reading slot 02's type FK32017 and
        // frequency FK32018.
        IStateResult stateResult = NACRS_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?.NACRS_RestraintType03(this.Module.ModuleElement.RecordElement[eRecordSettingKey.RecordStatus], this.Module.ModuleElement.RecordElement[eRecordSettingKey.SYSTEMVERSIONMODULE], this.Module.Fields["FK32017"].FieldEdit(), this.Module.Fields["FK32018"].FieldEdit());
        stateResults.Include(stateResult);
    }
}

public class NACRS_FrequencyOfRestraintUse03State : cState
{
    public NACRS_FrequencyOfRestraintUse03State(
      IModule module,
      bool externalOccurrence)
      : base(module, "FK32020", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        if (this.ExternalOccurrence)
            occurrenceNumber = 0;
        // Frequency 03 reads type 03 (FK32019), which ends the chain. No state here reads FK32020.
        IStateResult stateResult = NACRS_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?.NACRS_FrequencyOfRestraintUse03(this.Module.ModuleElement.RecordElement[eRecordSettingKey.RecordStatus], this.Module.ModuleElement.RecordElement[eRecordSettingKey.SYSTEMVERSIONMODULE], this.Module.Fields["FK32019"].FieldEdit());
        stateResults.Include(stateResult);
    }
}
