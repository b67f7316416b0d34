using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  /// <summary>
  /// Complete Record Indicator - Invalid Character
  /// NE value of Complete Record Indicator (FK30416) must be valid character
  /// </summary>
  public class NACRS_CompleteRecord_10804 : cEdit
  {
    public NACRS_CompleteRecord_10804(IModule module, bool externalOccurrence)
        : base(module, "10804", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      // Shares FK30416 with 10802 but checks the character, not the length. Per the summary, a
      // non-blank value must be a valid character. A null rule set skips the check.
      NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CompleteRecord_10804(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.AccessNumber],
          Module.Fields["FK30416"].FieldEdit());
    }
  }
}
