using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  /// <summary>
  /// Complete Record Indicator - Invalid Field Length
  /// If not 1 in length, then invalid.
  /// </summary>
  public class NACRS_CompleteRecord_10802 : cEdit
  {
    public NACRS_CompleteRecord_10802(IModule module, bool externalOccurrence)
        : base(module, "10802", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      // Only FK30416 is passed. Per the summary, any length other than 1 is invalid. If the
      // factory finds no rule set for the fiscal year, nothing is checked.
      NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CompleteRecord_10802(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.AccessNumber],
          Module.Fields["FK30416"].FieldEdit());
    }
  }
}
