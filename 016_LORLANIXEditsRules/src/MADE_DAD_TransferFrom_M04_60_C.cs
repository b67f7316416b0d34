/*
 * Runs edit "M04 60C" by giving FieldEdit(1) of FK10606 and FK10304, with the messages, to the
 * fiscal-year edit-method object.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// DAD edit for C# EditsRules 2020
    /// </summary>
    public class MADE_DAD_TransferFrom_M04_60_C : cEdit
    {
        public MADE_DAD_TransferFrom_M04_60_C(IModule module, bool externalOccurrence = false) : base(module, "M04 60C", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // occurrenceNumber is ignored; if no method object exists for the year, ?. skips the
            // check silently.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.TransferFrom_M04_60_C(messages, Module.Fields["FK10606"].FieldEdit(1), Module.Fields["FK10304"].FieldEdit(1));
        }
    }
}
