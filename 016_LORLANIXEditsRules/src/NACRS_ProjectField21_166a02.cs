/*
 * Registers edit 166a02 with the cEdit base. Each validation forwards the current raw record, the
 * occurrence number and three field edit sets to the fiscal-year-specific edit method.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  /// <summary>
  /// When DTID = A04, Project Target Group cannot be ‘00’ or ‘01’ [Project Files].
  /// </summary>
  public class NACRS_ProjectField21_166a02
    : cEdit
  {
    public NACRS_ProjectField21_166a02(IModule module, bool externalOccurrence)
      : base(module, "166a02", externalOccurrence)
    { }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      // The argument order must match that method's parameters. A null factory result skips the
      // check.
      NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProjectField21_166a02(Module.ModuleElement.RecordElement[eRecordSettingKey.Module_CurrentRawRecord], messages, occurrenceNumber, Module.Fields["FK31226"].FieldEdits(), Module.Fields["FK31227"].FieldEdits(), Module.Fields["FK31203"].FieldEdits());
    }
  }
}
