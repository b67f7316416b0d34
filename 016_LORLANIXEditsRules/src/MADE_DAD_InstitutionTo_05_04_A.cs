/*
 * Check "M05 04A" resolves the fiscal year's edit methods and passes the messages and FK10404's
 * FieldEdit(1).
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_DAD_InstitutionTo_05_04_A : cEdit
    {
        public MADE_DAD_InstitutionTo_05_04_A(IModule module, bool externalOccurrence = false) : base(module, "M05 04A", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Nothing runs when Create returns null; occurrenceNumber is unused.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.InstitutionTo_05_04_A(messages, Module.Fields["FK10404"].FieldEdit(1));
        }
    }
}
