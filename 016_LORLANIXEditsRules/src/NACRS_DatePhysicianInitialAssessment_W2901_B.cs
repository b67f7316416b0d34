using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  /// <summary>
  /// When Institution From [t1a08] in A, D or E and Service Category [t1ac09] in A, C, M, P, R, T with Arrival Time [t2:5000] < 11:00PM hours and > 05:10AM (overnight) [Case Files]
  /// </summary>
  public class NACRS_DatePhysicianInitialAssessment_W2901_B
    : cEdit
  {
    /// <summary>
    /// Registers this edit under code "W2901B". It pairs with W2901A and differs only in which
    /// service categories its summary covers.
    /// </summary>
    public NACRS_DatePhysicianInitialAssessment_W2901_B(IModule module, bool externalOccurrence)
      : base(module, "W2901B", externalOccurrence)
    { }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      // The arguments are the same six first-occurrence fields as W2901A. The year-specific method
      // applies its own service-category condition.
      NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DatePhysicianInitialAssessment_W2901_B(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.Module_CurrentRawRecord], Module.Fields["FK30209"].FieldEdit(1), Module.Fields["FK30409"].FieldEdit(1), Module.Fields["FK30502"].FieldEdit(1), Module.Fields["FK30503"].FieldEdit(1), Module.Fields["FK30210"].FieldEdit(1), Module.Fields["FK30211"].FieldEdit(1));
    }
  }
}
