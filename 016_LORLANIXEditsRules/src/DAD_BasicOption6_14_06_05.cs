/*
 * Runs rule "14 06 05" by delegating to the edit-method set that the record's fiscal year selects.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_BasicOption6_14_06_05 : cEdit
    {
        public DAD_BasicOption6_14_06_05(IModule module, bool externalOccurrence) : base(module, "14 06 05", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // When Create yields null, ?. skips the call before FK11507 is read.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.BasicOption6_14_06_05(messages, Module.Fields["FK11507"].FieldEdit(1));
        }
    }
}
