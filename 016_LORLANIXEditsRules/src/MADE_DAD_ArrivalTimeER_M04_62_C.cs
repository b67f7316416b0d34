/*
 * Runs edit "M04 62C" with the same single input as "M04 62A", FieldEdit(1) of FK10605, but calls
 * a different method.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// DAD edit for C# EditsRules 2020
    /// </summary>
    public class MADE_DAD_ArrivalTimeER_M04_62_C : cEdit
    {
        public MADE_DAD_ArrivalTimeER_M04_62_C(IModule module, bool externalOccurrence = false) : base(module, "M04 62C", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // occurrenceNumber is ignored, and a null factory result makes ?. a no-op.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ArrivalTimeER_M04_62_C(messages, Module.Fields["FK10605"].FieldEdit(1));
        }
    }
}
