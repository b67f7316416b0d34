/*
 * Runs edit "M01 60B": the edit-method object for the record's fiscal year receives the messages
 * and FieldEdit(1) of FK10602 and FK10306.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// DAD edit for C# EditsRules 2020
    /// </summary>
    public class MADE_DAD_AbstractType_M01_60_B : cEdit
    {
        public MADE_DAD_AbstractType_M01_60_B(IModule module, bool externalOccurrence = false) : base(module, "M01 60B", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Arguments are positional, so FK10602 must stay before FK10306; a null factory result
            // makes ?. skip the edit.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.AbstractType_M01_60_B(messages, Module.Fields["FK10602"].FieldEdit(1), Module.Fields["FK10306"].FieldEdit(1));
        }
    }
}
