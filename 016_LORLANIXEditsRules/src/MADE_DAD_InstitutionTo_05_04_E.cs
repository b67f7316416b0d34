/*
 * Check "M05 04E" resolves the fiscal year's edit methods and passes the messages with
 * FieldEdit(1) of FK10607 and then FK10404.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_DAD_InstitutionTo_05_04_E : cEdit
    {
        public MADE_DAD_InstitutionTo_05_04_E(IModule module, bool externalOccurrence = false) : base(module, "M05 04E", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // It uses the same field order as most TransferTo_M05_60 edits.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.InstitutionTo_05_04_E(messages, Module.Fields["FK10607"].FieldEdit(1), Module.Fields["FK10404"].FieldEdit(1));
        }
    }
}
