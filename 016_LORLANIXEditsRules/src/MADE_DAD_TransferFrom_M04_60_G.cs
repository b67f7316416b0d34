/*
 * Runs edit "M04 60G" by giving FieldEdit(1) of FK10606 and FK10304, with the messages, to the
 * fiscal-year edit-method object.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// DAD edit for C# EditsRules 2020
    /// </summary>
    public class MADE_DAD_TransferFrom_M04_60_G : cEdit
    {
        public MADE_DAD_TransferFrom_M04_60_G(IModule module, bool externalOccurrence = false) : base(module, "M04 60G", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // If the factory returns null for the year, ?. skips the check and no message is
            // added.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.TransferFrom_M04_60_G(messages, Module.Fields["FK10606"].FieldEdit(1), Module.Fields["FK10304"].FieldEdit(1));
        }
    }
}
