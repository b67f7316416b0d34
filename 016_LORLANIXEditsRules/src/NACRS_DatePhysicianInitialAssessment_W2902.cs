using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  /// <summary>
  /// When Service Category [t1ac09] = A, Actual Date - Physician Initial Assessment [t2:7001-8001]  and Health Care Provider (Time) - Physician Initial Assessment [t2:8000-7000] must be reported (error) [Case Files]
  /// </summary>
  public class NACRS_DatePhysicianInitialAssessment_W2902 : cEdit
  {
    /// <summary>
    /// Registers this edit under code "W2902". It uses the same single-occurrence argument pattern
    /// as the other physician-assessment edits.
    /// </summary>
    public NACRS_DatePhysicianInitialAssessment_W2902(IModule module, bool externalOccurrence)
      : base(module, "W2902", externalOccurrence)
    { }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      // Only four first-occurrence fields are passed, and neither FK30209 nor FK30409, so any
      // service-category test must come from the raw record.
      NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DatePhysicianInitialAssessment_W2902(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.Module_CurrentRawRecord], Module.Fields["FK30502"].FieldEdit(1), Module.Fields["FK30503"].FieldEdit(1), Module.Fields["FK30210"].FieldEdit(1), Module.Fields["FK30211"].FieldEdit(1));
    }
  }
}
