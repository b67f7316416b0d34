/*
 * Runs edit "M05 60C" by handing FieldEdit(1) of FK10607 and FK10404, with the messages, to the
 * fiscal-year edit-method object.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// DAD edit for C# EditsRules 2020
    /// </summary>
    public class MADE_DAD_TransferTo_M05_60_C : cEdit
    {
        public MADE_DAD_TransferTo_M05_60_C(IModule module, bool externalOccurrence = false) : base(module, "M05 60C", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // occurrenceNumber is not used; a null factory result makes ?. skip the check.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.TransferTo_M05_60_C(messages, Module.Fields["FK10607"].FieldEdit(1), Module.Fields["FK10404"].FieldEdit(1));
        }
    }
}
