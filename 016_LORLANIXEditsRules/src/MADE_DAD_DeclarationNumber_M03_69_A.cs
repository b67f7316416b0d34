/*
 * Runs edit "M03 69A" by passing the messages and FieldEdit(1) of FK10603 and FK10108 to the
 * edit-method object for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// DAD edit for C# EditsRules 2020
    /// </summary>
    public class MADE_DAD_DeclarationNumber_M03_69_A : cEdit
    {
        public MADE_DAD_DeclarationNumber_M03_69_A(IModule module, bool externalOccurrence = false) : base(module, "M03 69A", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The call is split across lines after ?.; when the factory returns null, no argument
            // is evaluated and nothing is reported.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .DeclarationNumber_M03_69_A(messages, Module.Fields["FK10603"].FieldEdit(1), Module.Fields["FK10108"].FieldEdit(1));
        }
    }
}
