using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  /// <summary>
  /// When DTID = A04, Funding to Education Provider [T3A:27] cannot be reported if an Education Provider [T2:01] is not reported (error), and cannot be reported for more than one education provider (warning) [Case Files].
  /// </summary>
  public class NACRS_ProjectField23_168a03
  : cEdit
  {
    /// <summary>
    /// Registers this edit under code "168a03". Its summary describes both an error case and a
    /// warning case, and the year-specific method decides which to record.
    /// </summary>
    public NACRS_ProjectField23_168a03(IModule module, bool externalOccurrence)
      : base(module, "168a03", externalOccurrence)
    { }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      // FK31228, FK31229 and FK31203 are passed as full lists, so the method can count how many
      // education providers appear across the occurrences.
      NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProjectField23_168a03(Module.ModuleElement.RecordElement[eRecordSettingKey.Module_CurrentRawRecord], messages, occurrenceNumber, Module.Fields["FK31228"].FieldEdits(), Module.Fields["FK31229"].FieldEdits(), Module.Fields["FK31203"].FieldEdits());
    }
  }
}
