/*
 * Check "M18 67A" resolves the fiscal year's edit methods and passes the messages and FK12023's
 * FieldEdit(1).
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_DAD_SmokingPregnancy_M18_67_A : cEdit
    {
        public MADE_DAD_SmokingPregnancy_M18_67_A(IModule module, bool externalOccurrence = false) : base(module, "M18 67A", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Nothing runs when Create returns null; occurrenceNumber is unused.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SmokingPregnancy_M18_67_A(messages, Module.Fields["FK12023"].FieldEdit(1));
        }
    }
}
