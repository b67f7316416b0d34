/*
 * Runs edit "M01 60E" with the same arguments as "M01 60D": FieldEdit(1) of FK10602 plus the
 * FieldEdits() of FK10903 and FK11104.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// DAD edit for C# EditsRules 2020
    /// </summary>
    public class MADE_DAD_AbstractType_M01_60_E : cEdit
    {
        public MADE_DAD_AbstractType_M01_60_E(IModule module, bool externalOccurrence = false) : base(module, "M01 60E", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Only the method called differs from M01_60_D; a null factory result makes ?. skip
            // the edit without adding messages.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.AbstractType_M01_60_E(messages, Module.Fields["FK10602"].FieldEdit(1), Module.Fields["FK10903"].FieldEdits(), Module.Fields["FK11104"].FieldEdits());
        }
    }
}
