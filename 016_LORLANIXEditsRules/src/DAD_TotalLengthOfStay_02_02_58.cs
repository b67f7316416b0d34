/*
 * Edit rule "02 02 58", which passes the DADTwinsAllowed record setting followed by FK10302 and
 * FK10402, both from occurrence 1, to TotalLengthOfStay_02_02_58.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  public class DAD_TotalLengthOfStay_02_02_58 : cEdit
  {
    public DAD_TotalLengthOfStay_02_02_58(IModule module, bool externalOccurrence = false)
        : base(module, "02 02 58", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      // The 02 02 59 rule sends identical arguments; only the method called differs.
      DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.TotalLengthOfStay_02_02_58(messages,
        Module.ModuleElement.RecordElement[eRecordSettingKey.DADTwinsAllowed], Module.Fields["FK10302"].FieldEdit(1), Module.Fields["FK10402"].FieldEdit(1));
    }
  }
}
