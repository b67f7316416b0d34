/*
 * Both edit rules look up the rule methods for the record's fiscal year through
 * DAD_EditMethodFactory and pass them the message sink and field values. The checking logic and
 * any messages live in the object that is returned, so these classes only choose which fields to
 * send and in what order.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  public class DAD_RegisterNumber_Stillbirth : cEdit
  {
    /// <summary>
    /// externalOccurrence defaults to false here, while the 01 10 06 constructor requires callers
    /// to supply it.
    /// </summary>
    public DAD_RegisterNumber_Stillbirth(IModule module, bool externalOccurrence = false)
        : base(module, "RegisterNumber_Stillbirth", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      // If the factory returns null for this fiscal year, the null-conditional call skips the
      // check and adds no message.
      DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.RegisterNumber_Stillbirth(messages, Module.Fields["FK10022"].FieldEdit(1),
          Module.Fields["FK10306"].FieldEdit(1));
    }
  }
  public class DAD_RegisterNumber_01_10_06 : cEdit
  {
    public DAD_RegisterNumber_01_10_06(IModule module, bool externalOccurrence)
        : base(module, "01 10 06", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      // Sends FK10022 alone; the Stillbirth rule above sends the same value paired with FK10306.
      DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.RegisterNumber_01_10_06(messages, Module.Fields["FK10022"].FieldEdit(1));
    }
  }
}
