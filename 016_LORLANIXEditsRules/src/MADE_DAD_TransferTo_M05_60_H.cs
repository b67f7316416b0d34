/*
 * Runs edit "M05 60H" by passing the messages and FieldEdit(1) of FK10607 and FK10405 to the
 * edit-method object for the fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// DAD edit for C# EditsRules 2020
    /// </summary>
    public class MADE_DAD_TransferTo_M05_60_H : cEdit
    {
        public MADE_DAD_TransferTo_M05_60_H(IModule module, bool externalOccurrence = false) : base(module, "M05 60H", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Unlike the other TransferTo edits here, the second argument is FK10405 rather than
            // FK10404; ?. skips the call on a null factory result.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.TransferTo_M05_60_H(messages, Module.Fields["FK10607"].FieldEdit(1), Module.Fields["FK10405"].FieldEdit(1));
        }
    }
}
