using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  /// <summary>
  /// ED Referral - Referral Date > Date of Discharge
  /// If ED Referral > Discharge Date (FK30304 > FK30206) then invalid
  /// </summary>
  public class NACRS_ReferralDate_10405 : cEdit
  {
    public NACRS_ReferralDate_10405(IModule module, bool externalOccurrence)
        : base(module, "10405", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      // The referral date FK30304 comes first and the discharge date FK30206 second. Swapping them
      // would reverse the comparison. A null rule set for the fiscal year skips the check.
      NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ReferralDate_10405(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.AccessNumber],
          Module.Fields["FK30304"].FieldEdit(), Module.Fields["FK30206"].FieldEdit());
    }
  }
}
