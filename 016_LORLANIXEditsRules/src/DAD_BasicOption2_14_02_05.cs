/*
 * Runs rule "14 02 05" by delegating to the edit-method set selected from the record's fiscal
 * year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_BasicOption2_14_02_05 : cEdit
    {
        public DAD_BasicOption2_14_02_05(IModule module, bool externalOccurrence) : base(module, "14 02 05", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // A null result from Create means ?. short-circuits, so FK11503 is never read.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.BasicOption2_14_02_05(messages, Module.Fields["FK11503"].FieldEdit(1));
        }
    }
}
