/*
 * Check "M18 67C" resolves the fiscal year's edit methods and passes the messages with
 * FieldEdit(1) of FK12023 and FK12011.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_DAD_SmokingPregnancy_M18_67_C : cEdit
    {
        public MADE_DAD_SmokingPregnancy_M18_67_C(IModule module, bool externalOccurrence = false) : base(module, "M18 67C", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Nothing runs when Create returns null; occurrenceNumber is ignored.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SmokingPregnancy_M18_67_C(messages, Module.Fields["FK12023"].FieldEdit(1), Module.Fields["FK12011"].FieldEdit(1));
        }
    }
}
