using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  /// <summary>
  /// When DTID = A04 or A10, Project Activity Type cannot be greater than 1 [Project Files].
  /// </summary>
  public class NACRS_ProjectField3_148a13
  : cEdit
  {
    /// <summary>
    /// Registers this edit under code "148a13". The base class keeps the code and the
    /// external-occurrence flag for every Validate call.
    /// </summary>
    public NACRS_ProjectField3_148a13(IModule module, bool externalOccurrence)
      : base(module, "148a13", externalOccurrence)
    { }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      // The arguments are positional: FK31203 comes before FK31206, so the two must stay in the
      // order the year-specific method expects.
      NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProjectField3_148a13(Module.ModuleElement.RecordElement[eRecordSettingKey.Module_CurrentRawRecord], messages, occurrenceNumber, Module.Fields["FK31203"].FieldEdits(), Module.Fields["FK31206"].FieldEdits());
    }
  }
}
