using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  /// <summary>
  /// ED Referral - Referral Date > Admit Date
  /// If ED Referral > Admission Date (FK30304 > FK30210), then invalid
  /// </summary>
  public class NACRS_ReferralDate_10404 : cEdit
  {
    public NACRS_ReferralDate_10404(IModule module, bool externalOccurrence)
        : base(module, "10404", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      // The referral date FK30304 comes first and the admission date FK30210 second. Swapping them
      // would reverse the comparison. A null rule set for the fiscal year skips the check.
      NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ReferralDate_10404(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.AccessNumber],
          Module.Fields["FK30304"].FieldEdit(), Module.Fields["FK30210"].FieldEdit());
    }
  }
}
