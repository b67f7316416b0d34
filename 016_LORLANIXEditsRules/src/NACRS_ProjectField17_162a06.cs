/*
 * Runs edit 162a06 by passing the access number, the messages and an occurrence number to the rule
 * set NACRS_EditMethodFactory returns for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  ////* Edit 162a06 */
  public class NACRS_ProjectField17_162a06 : cEdit
  {
    public NACRS_ProjectField17_162a06(IModule module, bool externalOccurrence)
        : base(module, "162a06", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      // An external occurrence sends 0 in place of the caller's occurrence number.
      if (ExternalOccurrence)
      {
        occurrenceNumber = 0;
      }
      // The fields are FK31203, FK31205, FK31220, FK31223 through FK31229 and finally FK30804;
      // unlike 162a02, FK31219 is not among them.
      NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProjectField17_162a06(Module.ModuleElement.RecordElement[eRecordSettingKey.AccessNumber], messages, occurrenceNumber,
          Module.Fields["FK31203"].FieldEdits(), Module.Fields["FK31205"].FieldEdits(), Module.Fields["FK31220"].FieldEdits(), Module.Fields["FK31223"].FieldEdits(),
          Module.Fields["FK31224"].FieldEdits(), Module.Fields["FK31225"].FieldEdits(), Module.Fields["FK31226"].FieldEdits(), Module.Fields["FK31227"].FieldEdits(),
          Module.Fields["FK31228"].FieldEdits(), Module.Fields["FK31229"].FieldEdits(), Module.Fields["FK30804"].FieldEdits());
    }
  }
}
