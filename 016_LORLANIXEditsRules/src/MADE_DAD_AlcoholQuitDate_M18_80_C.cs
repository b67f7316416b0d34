/*
 * Check "M18 80C" resolves the fiscal year's edit methods and compares inputs by passing the
 * messages with FieldEdit(1) of FK12024 and FK10402.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_DAD_AlcoholQuitDate_M18_80_C : cEdit
    {
        public MADE_DAD_AlcoholQuitDate_M18_80_C(IModule module, bool externalOccurrence = false) : base(module, "M18 80C", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The check does nothing when Create returns null; occurrenceNumber is ignored.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.AlcoholQuitDate_M18_80_C(messages, Module.Fields["FK12024"].FieldEdit(1), Module.Fields["FK10402"].FieldEdit(1));
        }
    }
}
