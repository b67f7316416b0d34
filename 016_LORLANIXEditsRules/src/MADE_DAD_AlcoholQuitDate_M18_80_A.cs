/*
 * Check "M18 80A" resolves the fiscal year's edit methods and hands them the messages and
 * FK12024's FieldEdit(1); when Create returns null, the null-conditional call skips the check.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_DAD_AlcoholQuitDate_M18_80_A : cEdit
    {
        public MADE_DAD_AlcoholQuitDate_M18_80_A(IModule module, bool externalOccurrence = false) : base(module, "M18 80A", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // occurrenceNumber is not used, so every occurrence runs the same check.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.AlcoholQuitDate_M18_80_A(messages, Module.Fields["FK12024"].FieldEdit(1));
        }
    }
}
