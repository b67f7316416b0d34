/*
 * Runs edit "M01 60C" by passing the messages and FieldEdit(1) of FK10602 and FK10014 to the
 * fiscal-year edit-method object.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// DAD edit for C# EditsRules 2020
    /// </summary>
    public class MADE_DAD_AbstractType_M01_60_C : cEdit
    {
        public MADE_DAD_AbstractType_M01_60_C(IModule module, bool externalOccurrence = false) : base(module, "M01 60C", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The field keys are looked up by string at each call; if the factory gives null, ?.
            // skips the edit.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.AbstractType_M01_60_C(messages, Module.Fields["FK10602"].FieldEdit(1), Module.Fields["FK10014"].FieldEdit(1));
        }
    }
}
