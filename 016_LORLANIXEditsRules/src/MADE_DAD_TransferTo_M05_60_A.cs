/*
 * Runs edit "M05 60A" by passing the messages and FieldEdit(1) of FK10607 and FK10404 to the
 * edit-method object for the fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// DAD edit for C# EditsRules 2020
    /// </summary>
    public class MADE_DAD_TransferTo_M05_60_A : cEdit
    {
        public MADE_DAD_TransferTo_M05_60_A(IModule module, bool externalOccurrence = false) : base(module, "M05 60A", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The TransferTo edits here use this field pair, except H; ?. skips the call when the
            // factory returns null.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.TransferTo_M05_60_A(messages, Module.Fields["FK10607"].FieldEdit(1), Module.Fields["FK10404"].FieldEdit(1));
        }
    }
}
