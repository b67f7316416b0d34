/*
 * Check "M18 67B" resolves the fiscal year's edit methods and passes the messages, FK12023's
 * FieldEdit(1), FK10903's FieldEdits(), and FieldEdit(1) of FK10106 and FK10602.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_DAD_SmokingPregnancy_M18_67_B : cEdit
    {
        public MADE_DAD_SmokingPregnancy_M18_67_B(IModule module, bool externalOccurrence = false) : base(module, "M18 67B", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // These match the inputs of "M18 80B" except that FK12012 is absent.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SmokingPregnancy_M18_67_B(messages, Module.Fields["FK12023"].FieldEdit(1), Module.Fields["FK10903"].FieldEdits(), Module.Fields["FK10106"].FieldEdit(1), Module.Fields["FK10602"].FieldEdit(1));
        }
    }
}
