/*
 * Runs edit "M04 60A" by passing the messages and FieldEdit(1) of FK10606 and FK10304 to the
 * edit-method object for the fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// DAD edit for C# EditsRules 2020
    /// </summary>
    public class MADE_DAD_TransferFrom_M04_60_A : cEdit
    {
        public MADE_DAD_TransferFrom_M04_60_A(IModule module, bool externalOccurrence = false) : base(module, "M04 60A", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The shown TransferFrom edits share this pair of fields and differ only in the method
            // called; ?. skips the call when the factory returns null.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.TransferFrom_M04_60_A(messages, Module.Fields["FK10606"].FieldEdit(1), Module.Fields["FK10304"].FieldEdit(1));
        }
    }
}
