/*
 * Runs edit "M01 60D": the fiscal-year edit-method object gets the messages, FieldEdit(1) of
 * FK10602, and the FieldEdits() collections of FK10903 and FK11104.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// DAD edit for C# EditsRules 2020
    /// </summary>
    public class MADE_DAD_AbstractType_M01_60_D : cEdit
    {
        public MADE_DAD_AbstractType_M01_60_D(IModule module, bool externalOccurrence = false) : base(module, "M01 60D", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // FK10602 goes in as one FieldEdit(1), while FK10903 and FK11104 go in as FieldEdits()
            // collections; the order must match the method's parameters.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.AbstractType_M01_60_D(messages, Module.Fields["FK10602"].FieldEdit(1), Module.Fields["FK10903"].FieldEdits(), Module.Fields["FK11104"].FieldEdits());
        }
    }
}
