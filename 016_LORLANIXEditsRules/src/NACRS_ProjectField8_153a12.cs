using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  /// <summary>
  /// When DTID = A04 or A10, Project Approval Status cannot be greater than 1 [Project Files].
  /// </summary>
  public class NACRS_ProjectField8_153a12
    : cEdit
  {
    /// <summary>
    /// Registers this edit under code "153a12". The module and the external-occurrence flag go
    /// unchanged to the base class.
    /// </summary>
    public NACRS_ProjectField8_153a12(IModule module, bool externalOccurrence)
      : base(module, "153a12", externalOccurrence)
    { }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      // The order is positional: FK31211, FK31206, FK31212, FK31203. Any change must match the
      // year-specific method's parameter list.
      NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProjectField8_153a12(Module.ModuleElement.RecordElement[eRecordSettingKey.Module_CurrentRawRecord], messages, occurrenceNumber, Module.Fields["FK31211"].FieldEdits(), Module.Fields["FK31206"].FieldEdits(), Module.Fields["FK31212"].FieldEdits(), Module.Fields["FK31203"].FieldEdits());
    }
  }
}
