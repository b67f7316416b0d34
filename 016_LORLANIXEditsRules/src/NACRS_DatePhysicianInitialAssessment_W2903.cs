using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  /// <summary>
  /// When Institution From [t1a08] in ‘A’, ‘D’ or 'E' and Service Category [t1ac09] = ‘R’ with Arrival Time [t2:5000] < 8:00 AM [Case Files]
  /// </summary>
  public class NACRS_DatePhysicianInitialAssessment_W2903: cEdit
  {
    /// <summary>
    /// Registers this edit under code "W2903". The module and the external-occurrence flag pass
    /// unchanged to the base class.
    /// </summary>
    public NACRS_DatePhysicianInitialAssessment_W2903(IModule module, bool externalOccurrence)
      :base(module, "W2903", externalOccurrence)
    { }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      // The four first-occurrence fields are the same as in W2902. The method selected for the
      // fiscal year supplies the arrival-time condition.
      NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DatePhysicianInitialAssessment_W2903(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.Module_CurrentRawRecord], Module.Fields["FK30502"].FieldEdit(1), Module.Fields["FK30503"].FieldEdit(1), Module.Fields["FK30210"].FieldEdit(1), Module.Fields["FK30211"].FieldEdit(1));
    }
  }
}
