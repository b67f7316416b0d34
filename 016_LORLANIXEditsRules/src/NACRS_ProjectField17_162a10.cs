/*
 * Runs edit 162a10 by passing the access number, the messages and an occurrence number to the rule
 * set NACRS_EditMethodFactory returns for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  ////* Edit 162a10 */
  public class NACRS_ProjectField17_162a10 : cEdit
  {
    public NACRS_ProjectField17_162a10(IModule module, bool externalOccurrence)
        : base(module, "162a10", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      // For an external occurrence, 0 replaces the caller's occurrence number before the call.
      if (ExternalOccurrence)
      {
        occurrenceNumber = 0;
      }
      // FK31203, FK31220 and FK31223 through FK31229 go in as FieldEdits. The last argument,
      // FK30210, is passed as a single FieldEdit.
      NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProjectField17_162a10(Module.ModuleElement.RecordElement[eRecordSettingKey.AccessNumber], messages,
          occurrenceNumber, Module.Fields["FK31203"].FieldEdits(), Module.Fields["FK31220"].FieldEdits(),
          Module.Fields["FK31223"].FieldEdits(), Module.Fields["FK31224"].FieldEdits(), Module.Fields["FK31225"].FieldEdits(), Module.Fields["FK31226"].FieldEdits(),
          Module.Fields["FK31227"].FieldEdits(), Module.Fields["FK31228"].FieldEdits(), Module.Fields["FK31229"].FieldEdits(), Module.Fields["FK30210"].FieldEdit());
    }
  }
}
