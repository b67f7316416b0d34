/*
 * Runs edit 10001 by asking NACRS_EditMethodFactory for the rule set of the record's fiscal year.
 * It passes that rule set the record's access, clinic and triage values, field FK30413 and the
 * FK30704 fields.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  public class NACRS_GlasgowComaScale_10001 : cEdit
  {
    public NACRS_GlasgowComaScale_10001(IModule module, bool externalOccurrence)
        : base(module, "10001", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      if (ExternalOccurrence)
      {
        occurrenceNumber = 0;
      }
      // Because of ?., when Create returns null for the fiscal year, no check runs and the method
      // simply returns.
      NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.GlasgowComaScale_10001(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.AccessNumber],
          Module.ModuleElement.RecordElement[eRecordSettingKey.ClinicNumber], Module.ModuleElement.RecordElement[eRecordSettingKey.TriageCategory],
          Module.Fields["FK30413"].FieldEdit(), Module.Fields["FK30704"].FieldEdits());
    }
  }
}
