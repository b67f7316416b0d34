using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  /// <summary>
  /// ED Referral - Invalid Date
  /// If ED Referral  NE blank (FK30304), then must be a valid date.
  /// </summary>
  public class NACRS_ReferralDate_10402 : cEdit
  {
    public NACRS_ReferralDate_10402(IModule module, bool externalOccurrence)
         : base(module, "10402", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      // Only FK30304 is passed. Per the summary, a blank value is not flagged, and any other value
      // must be a valid date. A null rule set for the fiscal year skips the check.
      NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ReferralDate_10402(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.AccessNumber],
          Module.Fields["FK30304"].FieldEdit());
    }
  }
}
