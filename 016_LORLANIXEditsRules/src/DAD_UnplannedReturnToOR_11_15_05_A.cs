/*
 * Edit 11 15 05a passes the FK11322 and FK11304 field edit collections, with the occurrence number
 * unchanged, to the rule set that DAD_EditMethodFactory.Create returns for the record's fiscal
 * year; a null rule set leaves messages untouched.
 */
using LORLANIX.ClassInterfaces;
namespace LORLANIX.EditsRules
{
    public class DAD_UnplannedReturnToOR_11_15_05_A : cEdit
    {
        public DAD_UnplannedReturnToOR_11_15_05_A(IModule module, bool externalOccurrence)
            : base(module, "11 15 05a", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.UnplannedReturnToOR_11_15_05_A(
                    messages, occurrenceNumber, Module.Fields["FK11322"].FieldEdits(), Module.Fields["FK11304"].FieldEdits());
        }
    }
}
