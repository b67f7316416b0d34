/*
 * Runs edit "M04 61D" by passing the messages and FieldEdit(1) of FK10604 and FK10302 to the
 * fiscal-year edit-method object.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// DAD edit for C# EditsRules 2020
    /// </summary>
    public class MADE_DAD_ArrivalDateER_M04_61_D : cEdit
    {
        public MADE_DAD_ArrivalDateER_M04_61_D(IModule module, bool externalOccurrence = false) : base(module, "M04 61D", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Positional order is FK10604 then FK10302; a null factory result makes ?. skip the
            // edit.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ArrivalDateER_M04_61_D(messages, Module.Fields["FK10604"].FieldEdit(1), Module.Fields["FK10302"].FieldEdit(1));
        }
    }
}
