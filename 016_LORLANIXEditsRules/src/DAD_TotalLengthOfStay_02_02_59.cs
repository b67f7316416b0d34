/*
 * Edit rule "02 02 59", which passes the DADTwinsAllowed record setting followed by FK10302 and
 * FK10402, both from occurrence 1, to TotalLengthOfStay_02_02_59.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  public class DAD_TotalLengthOfStay_02_02_59 : cEdit
  {
    public DAD_TotalLengthOfStay_02_02_59(IModule module, bool externalOccurrence = false)
        : base(module, "02 02 59", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      // The arguments match 02 02 58 exactly, so any change to one argument list may need
      // mirroring.
      DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.TotalLengthOfStay_02_02_59(messages,
          Module.ModuleElement.RecordElement[eRecordSettingKey.DADTwinsAllowed], Module.Fields["FK10302"].FieldEdit(1), Module.Fields["FK10402"].FieldEdit(1));
    }
  }
}
