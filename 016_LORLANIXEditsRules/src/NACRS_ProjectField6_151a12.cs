/*
 * Registers edit 151a12 with the cEdit base. Each validation hands the current raw record, the
 * occurrence number and four field edit sets to the fiscal-year-specific edit method.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  /// <summary>
  /// When DTID = A04 or A10, Project Category cannot be greater than 1 [Project Files].
  /// </summary>
  public class NACRS_ProjectField6_151a12
    : cEdit
  {
    public NACRS_ProjectField6_151a12(IModule module, bool externalOccurrence)
      : base(module, "151a12", externalOccurrence)
    { }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      // If Create yields null for this fiscal year, the ?. skips the call and no message is
      // raised.
      NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProjectField6_151a12(Module.ModuleElement.RecordElement[eRecordSettingKey.Module_CurrentRawRecord], messages, occurrenceNumber, Module.Fields["FK31209"].FieldEdits(), Module.Fields["FK31206"].FieldEdits(), Module.Fields["FK31210"].FieldEdits(), Module.Fields["FK31203"].FieldEdits());
    }
  }
}
