/*
 * Check "M04 04A" resolves the fiscal year's edit methods and passes the messages and FK10304's
 * FieldEdit(1).
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_DAD_InstitutionFrom_04_04_A : cEdit
    {
        public MADE_DAD_InstitutionFrom_04_04_A(IModule module, bool externalOccurrence = false) : base(module, "M04 04A", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Nothing runs when Create returns null; occurrenceNumber is unused.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.InstitutionFrom_04_04_A(messages, Module.Fields["FK10304"].FieldEdit(1));
        }
    }
}
