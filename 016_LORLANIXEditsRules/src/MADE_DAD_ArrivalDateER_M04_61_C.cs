/*
 * Runs edit "M04 61C" with the same single input as "M04 61A", FieldEdit(1) of FK10604, but calls
 * a different method.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// DAD edit for C# EditsRules 2020
    /// </summary>
    public class MADE_DAD_ArrivalDateER_M04_61_C : cEdit
    {
        public MADE_DAD_ArrivalDateER_M04_61_C(IModule module, bool externalOccurrence = false) : base(module, "M04 61C", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // occurrenceNumber is not used; a null factory result makes ?. skip the call.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ArrivalDateER_M04_61_C(messages, Module.Fields["FK10604"].FieldEdit(1));
        }
    }
}
