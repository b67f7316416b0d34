/*
 * Check "M04 04B" resolves the fiscal year's edit methods and passes the messages with
 * FieldEdit(1) of FK10606 and FK10304.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_DAD_InstitutionFrom_04_04_B : cEdit
    {
        public MADE_DAD_InstitutionFrom_04_04_B(IModule module, bool externalOccurrence = false) : base(module, "M04 04B", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // It takes the same two fields, in the same order, as the TransferFrom_M04_60 edits.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.InstitutionFrom_04_04_B(messages, Module.Fields["FK10606"].FieldEdit(1), Module.Fields["FK10304"].FieldEdit(1));
        }
    }
}
