using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  /// <summary>
  /// ED Referral - Referral Date prior to Registration Date
  /// If ED Referral < Registration Date (FK30304 < FK30204) then invalid
  /// </summary>
  public class NACRS_ReferralDate_10403 : cEdit
  {
    public NACRS_ReferralDate_10403(IModule module, bool externalOccurrence)
        : base(module, "10403", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      // The referral date FK30304 comes first and the registration date FK30204 second. Swapping
      // them would reverse the comparison the summary describes. A null rule set for the fiscal
      // year skips the check.
      NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ReferralDate_10403(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.AccessNumber],
          Module.Fields["FK30304"].FieldEdit(), Module.Fields["FK30204"].FieldEdit());
    }
  }
}
