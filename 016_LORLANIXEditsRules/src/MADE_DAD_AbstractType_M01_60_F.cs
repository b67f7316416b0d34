/*
 * Runs edit "M01 60F" by passing the messages and FieldEdit(1) of FK10602 and FK10305 to the
 * fiscal-year edit-method object.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// DAD edit for C# EditsRules 2020
    /// </summary>
    public class MADE_DAD_AbstractType_M01_60_F : cEdit
    {
        public MADE_DAD_AbstractType_M01_60_F(IModule module, bool externalOccurrence = false) : base(module, "M01 60F", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // occurrenceNumber is ignored, and ?. turns a null factory result into a silent no-op.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.AbstractType_M01_60_F(messages, Module.Fields["FK10602"].FieldEdit(1), Module.Fields["FK10305"].FieldEdit(1));
        }
    }
}
