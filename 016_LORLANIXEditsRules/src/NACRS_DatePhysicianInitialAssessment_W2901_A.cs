using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  /// <summary>
  /// When Institution From [t1a08] in A, D or E and Service Category [t1ac09] = D with Arrival Time [t2:5000] < 11:00PM hours and > 05:10AM (overnight) [Case Files]
  /// </summary>
  public class NACRS_DatePhysicianInitialAssessment_W2901_A
    : cEdit
  {
    /// <summary>
    /// The class name ends in W2901_A, but the registered code is "W2901A" with no underscore, and
    /// messages use that code.
    /// </summary>
    public NACRS_DatePhysicianInitialAssessment_W2901_A(IModule module, bool externalOccurrence)
      : base(module, "W2901A", externalOccurrence)
    { }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      // Six single first-occurrence fields are passed in a fixed order. W2901B passes the
      // identical list, so the two variants differ only in the method called.
      NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DatePhysicianInitialAssessment_W2901_A(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.Module_CurrentRawRecord], Module.Fields["FK30209"].FieldEdit(1), Module.Fields["FK30409"].FieldEdit(1), Module.Fields["FK30502"].FieldEdit(1), Module.Fields["FK30503"].FieldEdit(1), Module.Fields["FK30210"].FieldEdit(1), Module.Fields["FK30211"].FieldEdit(1));
    }
  }
}
